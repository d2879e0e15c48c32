/*
 * Runs the opening splash once the licence check reports licensed. The logo quads fade in, hold,
 * then fade out, and a prompt asks whether to play with sound. Update advances the fade in fixed
 * steps at most once every FADE_SPEED seconds. uiState moves from 0 (fading) to 1 (sound prompt)
 * to 2 (loading), and SetUI draws each state. A press on either sound button arrives through
 * TouchOnSplash, which may mute both volumes before the loading screen is shown and the main menu
 * scene is requested.
 */
using UnityEngine;

public class Splash : MonoBehaviour
{
	public enum SplashButton
	{
	    SoundOn = 0,
	    SoundOff,
	}
	
	/// <summary>
	/// Serves both as the minimum seconds between fade steps and as the default alpha change per
	/// step.
	/// </summary>
	private const float FADE_SPEED = 0.1f;
	
	private GUIQuadObj quadObject;
	private GameCanvas gameCanvas;
	private PlayerProfile playerProfile;
	private TouchController touchController;
	
	private float lastTime = 0.0f;
	private float stateTime = 0.0f;
	private float alpha = 0.0f;
	private bool alphaChange = false;
	/// <summary>
	/// Alpha added or removed per step; a touch during the fade raises it to four times FADE_SPEED.
	/// </summary>
	private float fadeSpeed = FADE_SPEED;
	private bool fadeDir = false;
	private GUIQuadObj loading;
	private GUIQuadObj loadingLogo;
	private GUIQuadObj loadingLogo_1;
	private GUIQuadObj loadingCopyright;
	private GUIQuadObj loadingCopyright_1;
	private GUITextObj fontLoading;
		
	/// <summary>
	/// 0 while fading, 1 while the sound prompt is shown, 2 once loading has started.
	/// </summary>
	int uiState;
	GUITextObj soundText;
	GameObject soundOn,soundOff;
	
	void Awake()
	{
			useGUILayout = false;
			gameCanvas = GameObject.Find("GameScript").GetComponent(typeof(GameCanvas)) as GameCanvas;
			touchController = GameObject.Find("GameScript").GetComponent(typeof(TouchController)) as TouchController;
			playerProfile = PlayerProfile.GetInstance();
			
			quadObject = GameObject.Find("UI/MainMenu/Logo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			loadingLogo = GameObject.Find("UI/SplashLogo/MainLogo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			loadingLogo_1 = GameObject.Find("UI/SplashLogo_1/MainLogo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			loadingCopyright = GameObject.Find("UI/Copyright/Logo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			loadingCopyright_1 = GameObject.Find("UI/Copyright_1/Logo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			loadingLogo.enabled = true;
			quadObject.enabled = true;
		
			loading = GameObject.Find("UI/Copyright_2/Logo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			fontLoading = GameObject.Find("UIFont/MainMenu/Loading").GetComponent(typeof(GUITextObj)) as GUITextObj;
		
			lastTime = Time.time;
		
			// TouchController is switched off here and not switched back on anywhere in this
			// class.
			touchController.enabled = false;
		alphaChange = true;
		
		soundText = GameObject.Find("UIFont/MainMenu/SoundText").GetComponent(typeof(GUITextObj)) as GUITextObj;
		
		soundOn = GameObject.Find("UI/SplashButton/SoundOn");
		(soundOn.GetComponent(typeof(SplashButtonControl)) as SplashButtonControl).SetButtonIndex(SplashButton.SoundOn);		
		
		soundOff = GameObject.Find("UI/SplashButton/SoundOff");
		(soundOff.GetComponent(typeof(SplashButtonControl)) as SplashButtonControl).SetButtonIndex(SplashButton.SoundOff);
	}
						
	void Start()
	{
		loadingLogo.Visible = false;
		quadObject.Visible = true;
		loadingCopyright.Visible = false;
		// Both logo quads start fully transparent so Update can fade them in from zero.
		quadObject.Tint = new Color(quadObject.Tint.r,quadObject.Tint.g,quadObject.Tint.b,0);
		loadingLogo.Tint = new Color(loadingLogo.Tint.r,loadingLogo.Tint.g,loadingLogo.Tint.b,0);
		
		soundText.Text = "";
		soundText.Position = TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.SPLASH_ENABLE_SOUND);
	}
	
	void Update()
	{
		// Limits the fade to one step per 0.1 seconds, so its length does not depend on frame
		// rate.
		if(Time.time - lastTime < FADE_SPEED) return;
		lastTime = Time.time;
		
		// lastTime has already moved on, but until the licence state is Liscensed the splash stays
		// frozen at its current alpha.
		if(GameCanvas.liscenseState != CheckLiscense.LiscenseState.Liscensed) return;
		
		if(uiState != 0) return;
		else if(alphaChange)
		{
			Color tempColor = quadObject.Tint;
			Color tempColorLogo = loadingLogo.Tint;
			if(tempColor.a == 1f)
			{
				// Holds at full opacity for 1 / fadeSpeed * FADE_SPEED seconds. That is 1 second
				// at the default speed (1 / 0.1 * 0.1), and 0.25 seconds once a touch has raised
				// fadeSpeed to 0.4.
				if(Time.time - stateTime < 1f / fadeSpeed * FADE_SPEED) return;
				else tempColor.a -= fadeSpeed;
			}
			else if(fadeDir)
			{
				tempColor.a -= fadeSpeed;
				if(tempColor.a <= 0f)
				{
					tempColor.a = 0f;
					fadeDir = false;
					alphaChange = false;
				}
			}
			else if(!fadeDir)
			{
				tempColor.a += fadeSpeed;
				// Clamping to exactly 1 lets the == check above start the hold, and stateTime
				// marks when the hold began.
				if(tempColor.a >= 1f)
				{
					tempColor.a = 1f;
					fadeDir = true;
					stateTime = Time.time;
				}
			}
			//logo
			if(tempColorLogo.a == 1f)
			{
				if(Time.time - stateTime < 1f / fadeSpeed * FADE_SPEED) return;
				else tempColorLogo.a -= fadeSpeed;
			}
			else if(fadeDir)
			{
				tempColorLogo.a -= fadeSpeed;
				if(tempColorLogo.a <= 0f)
				{
					tempColorLogo.a = 0f;
					fadeDir = false;
					alphaChange = false;
				}
			}
			else if(!fadeDir)
			{
				tempColorLogo.a += fadeSpeed;
				if(tempColorLogo.a >= 1f)
				{
					tempColorLogo.a = 1f;
					fadeDir = true;
					stateTime = Time.time;
				}
			}
			quadObject.Tint = tempColor;
			// Both quads receive the main quad's tint, so they fade in step.
			loadingLogo.Tint = tempColor;
			if(DeviceInput.touchCount > 0)
			{
				// A touch makes the remaining fade four times faster.
				fadeSpeed = FADE_SPEED*4;
			}
		}
		else
		{
			// Reached on the first step after the fade-out sets alphaChange to false; it moves on
			// to the sound prompt.
			quadObject.Visible = false;
			loadingLogo.Visible = false;
			uiState = 1;
			SetUI();
		}
	}
	
	public void TouchOnSplash(SplashButton index)
	{
		switch(index)
		{	
		case SplashButton.SoundOn: //능률 사운드 가동
			uiState = 2;
			SetUI();
			break;
		case SplashButton.SoundOff: //능률 무음
			// Muting stores both the effect and music volumes as 0 in the profile before loading
			// goes on.
			playerProfile.SetGameSetting(PlayerProfile.GAME_SETTING_FIELD.SE_VOLUME, 0);
			playerProfile.SetGameSetting(PlayerProfile.GAME_SETTING_FIELD.BG_VOLUME, 0);
			uiState = 2;
			SetUI();
			break;
		}
	}
	
	public void SetUI()
	{
		switch(uiState)
		{
			case 1:
			soundText.Text = TextBuilder.GetText(TextBuilder.TEXT_STRING.SPLASH_ENABLE_SOUND);
			
			((GUIQuadObj)soundOn.GetComponent(typeof(GUIQuadObj))).Visible = true;
			((GUIQuadObj)soundOff.GetComponent(typeof(GUIQuadObj))).Visible = true;
			
			break;
			case 2:
			
			soundText.Text = "";
				
			((GUIQuadObj)soundOn.GetComponent(typeof(GUIQuadObj))).Visible = false;
			((GUIQuadObj)soundOff.GetComponent(typeof(GUIQuadObj))).Visible = false;
				
			quadObject.Visible = false;
			GameObject.Find("UI/Copyright").transform.position = new Vector3(0,0,50);
		
			loadingLogo_1.Visible = true;
			loadingCopyright.Visible = true;
		
			loading.Visible = true;
			fontLoading.Text = TextBuilder.GetText(TextBuilder.TEXT_STRING.SPLASH_LOADING);
			fontLoading.Position = TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.SPLASH_LOADING);
			// The main menu scene is requested only after the loading text has been placed.
			gameCanvas.SwitchScene(GameCanvas.SCENE_INDEX.MAINMENU);
			break;
		}
	}
}
