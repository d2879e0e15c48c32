/*
 * Drives one battle-menu button: it animates the button's quad and turns a touch into a call on
 * the BattlePanel at UI/Head2Head. Start has to run before anything else, because it caches the
 * quad, that panel and the starting scale the pulse returns to. A tap sets scaleChange, and Update
 * then grows the quad to 1.25 times that scale and shrinks it back. Most buttons act at once, but
 * Back waits until the pulse ends and only then opens the main menu.
 */
using UnityEngine;

public class BattleButtonControl : MonoBehaviour
{
	/// <summary>
	/// Alpha step per frame while blinking; from full alpha the button reaches 0 on the seventh
	/// frame, where 1 - 7 × 0.15 clamps to 0.
	/// </summary>
	private float fadeSpeed = 0.15f;
	private float changeSpeed = 0.07f;

	private GUIQuadObj quadObject;
	private GameObject buttonObject;
	private BattlePanel.Battle index;

	private bool alphaChange;
	private bool fadeDir;
	
	private bool scaleChange;
	private bool scaleDown;
	private Vector2 scaleOriginal = new Vector2();
	private BattlePanel currentPanel;
	
	// Use this for initialization
	void Awake ()
	{
		useGUILayout = false;
	}
	
	void Start ()
	{
		buttonObject = gameObject;
		quadObject = buttonObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		currentPanel = (GameObject.Find("UI/Head2Head").GetComponent(typeof(BattlePanel))) as BattlePanel;
		scaleOriginal = quadObject.Scale;
	}
	// Update is called once per frame
	void Update ()
	{
		if(alphaChange){
			Color colorValue = quadObject.Tint;
			
			// fadeDir true means fading out, and the direction flips at each clamped end, so the
			// blink runs until SetAlphaChange(false) is called.
			if(fadeDir == true){
				colorValue.a -= fadeSpeed;
				
				if(colorValue.a <= 0){
					colorValue.a = 0;
					fadeDir = false;
				}
			}else{
				colorValue.a += fadeSpeed;
				
				if(colorValue.a >= 1){
					colorValue.a = 1;
					fadeDir = true;
				}
			}
						
			quadObject.Tint = colorValue;
		}else if(scaleChange){
			Vector2 scale = quadObject.Scale;
			
			if(scaleDown == true){
				// The shrink step is a fixed 0.056 per axis, while growth scales with the start
				// size. For a start scale of (1,1) the pulse goes 1.07, 1.14, 1.21, clamps at
				// 1.25, then 1.194 down to 1.026 and snaps back to 1.
				scale -= (new Vector2(1, 1)  *changeSpeed) * 0.8f;
				
				if(scale.x <= scaleOriginal.x * 1 || scale.y <= scaleOriginal.y * 1){
					scale = new Vector2(scaleOriginal.x, scaleOriginal.y);
					scaleDown = false;
					scaleChange = false;
				}		
			}else{
				scale += new Vector2(scaleOriginal.x, scaleOriginal.y) * changeSpeed;
				
				if(scale.x >= scaleOriginal.x * 1.25f || scale.y >= scaleOriginal.y * 1.25f){
					scale = new Vector2(scaleOriginal.x, scaleOriginal.y) * 1.25f;
					scaleDown = true;
				}
			}
			
			quadObject.Scale = scale;			
			
			// The pulse has just ended, and Back has been waiting for this point. A default Touch
			// has tapCount 0, so onGUIDown skips the pulse branch and runs the switch to the main
			// menu.
			if(scaleChange == false){
				if(index == BattlePanel.Battle.Back){
					onGUIDown(new Touch());
				}	
			}
			
		}
	}
	
	/// <summary>
	/// Alpha is reset to full whether enable is true or false, so a stopped blink leaves the button
	/// opaque and a new one starts from full.
	/// </summary>
	public void SetAlphaChange(bool enable){
		alphaChange = enable;
		Color colorValue = quadObject.Tint;
		colorValue.a = 1;
		quadObject.Tint = colorValue;
	}
	
	public void SetScaleChange(bool enable){
		scaleChange = enable;
	}
	
	public void SetButtonIndex(BattlePanel.Battle _index){
		index = _index;
	}
	private float m_lastTouchTime = 0;
	
	public void onGUIDown(Touch pTouch){
		
		// A touch within 0.2 s of the last recorded one does not refresh the timestamp and runs no
		// action except Back, so quick repeat taps only play the sound and the pulse.
		if(Time.time - m_lastTouchTime < 0.2)
		{
			if (pTouch.tapCount>0)
            {
				scaleChange = true;
				if(index == BattlePanel.Battle.Back){
					return;
				}
			}
			
			currentPanel.PlayTrack(SoundManager.Track.UIArrow);
			
			switch(index){
			case BattlePanel.Battle.Back:
				currentPanel.GetMainMenu().SetUI(MainMenuPanel.UI.MainMenu);
				break;	
			
			}
		}else{
			m_lastTouchTime = Time.time;
			
			if (pTouch.tapCount>0)
			{
				scaleChange = true;
				if(index == BattlePanel.Battle.Back){
					return;
				}
			}
			
			currentPanel.PlayTrack(SoundManager.Track.UIArrow);
			switch(index){
			case BattlePanel.Battle.Back:
				currentPanel.GetMainMenu().SetUI(MainMenuPanel.UI.MainMenu);
				break;
			case BattlePanel.Battle.Left:			
				currentPanel.SetLevel(false);
				break;
			case BattlePanel.Battle.Right:	
				currentPanel.SetLevel(true);
				break;
			case BattlePanel.Battle.TurnLeft:				
				currentPanel.SetTurn(false);
				currentPanel.SetText(BattlePanel.BattleFont.Turn, currentPanel.GetTurn() + TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_ROUNDS));
				break;
			case BattlePanel.Battle.TurnRight:
				currentPanel.SetTurn(true);
				currentPanel.SetText(BattlePanel.BattleFont.Turn, currentPanel.GetTurn() + TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_ROUNDS));
				break;
			case BattlePanel.Battle.Start:
				// StageLock is false only for a locked stage 9, and then Start does nothing beyond
				// the sound. On a first play, an unlocked stage opens the About screen instead of
				// loading the scene.
				if(currentPanel.GetMainMenu().FirstPlay()){
					
					if(currentPanel.StageLock()){
						currentPanel.activeMenu(false);
						currentPanel.GetMainMenu().SetUI(MainMenuPanel.UI.About);
					}
				}else{
		                            
					if(currentPanel.StageLock()){
						currentPanel.activeMenu(false);
						currentPanel.GetMainMenu().SwitchScene(GameCanvas.SCENE_INDEX.INGAME_01);
					}
				}
				
				break;
			case BattlePanel.Battle.Switch:			
				currentPanel.SwitchView();
				break;
				//for level panel
			case BattlePanel.Battle.Zone01:			
				// Each zone starts at a multiple of three, matching BattlePanel's three stages per
				// zone.
				currentPanel.SetLevel(0);
				break;
			case BattlePanel.Battle.Zone02:			
				currentPanel.SetLevel(3);
				break;
			case BattlePanel.Battle.Zone03:			
				currentPanel.SetLevel(6);
				break;
			case BattlePanel.Battle.Zone04:			
				currentPanel.SetLevel(9);
				break;
			}		
		}
	}	
}
