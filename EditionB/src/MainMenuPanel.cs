/*
 * Runs the main menu. On Start it looks up its camera, canvas, sound, touch-control, profile and
 * sub-panel components by scene path. It then hides the loading text and the head-to-head, about
 * and ranking panels, starts menu audio, and shows the tap-to-start splash when
 * GameCanvas.drawTapSplash is set. A touch on a menu button goes through TouchOnButton, which
 * reads the button number from its parent's name and lets ProcessMenuButton slide the camera.
 * SetUI switches panels by the pair of current and target screen numbers, and SwitchScene shows
 * the loading overlay and releases sound before handing the scene change to GameCanvas.
 */
using System;

using UnityEngine;
using Random = UnityEngine.Random;

[System.SerializableAttribute]
public class MainMenuPanel : MonoBehaviour
{
	Vector2 menuStartPosition = new Vector2(240, 160);

	//UI Object
	PlayerProfile playerProfile;
	MenuCamera menuCamera;
	GameCanvas gameCanvas;
	SoundManager soundManager;
	MainMenuTouchControl mainMenuTouchControl;
	
	GUITexture blackLayer;
	GUITexture testImage;
	/// <summary>
	/// Screen now shown: 0 main menu, 1 and 2 the battle panel with playMode 0 and 1, 3 options, 4
	/// about, 5 ranking, matching the panels SetUI opens for each target.
	/// </summary>
	int currentUI = 0;
	/// <summary>
	/// Digit taken from the touched button's parent name; 1 to 5 pick a camera slide on the main
	/// menu and 6 returns to the main menu from any screen.
	/// </summary>
	int buttonID = 0;
	
	//ON Menu
	GUIQuadObj logo;
	GUIQuadObj loading;


	BattlePanel menuBattle;
	OptionPanel menuOption;
	AboutPanel menuAbout;
	RankingPanel menuRank;
	
	//Loading
	FontControl fontLoading;

	//Splash
	GUIQuadObj[] splash= new GUIQuadObj[7];
	GUIQuadObj tapToStart;

	bool  drawSplash = false;
	
	public virtual void Start ()
	{
		currentUI = 0;
		menuCamera = GameObject.Find("GameScript/Camera").GetComponent("MenuCamera") as MenuCamera;

		gameCanvas = GameObject.Find("GameScript").GetComponent("GameCanvas") as  GameCanvas;

		mainMenuTouchControl = (MainMenuTouchControl)(GameObject.Find("GameScript/MainMenu")).GetComponent(typeof(MainMenuTouchControl));
		soundManager =(SoundManager)GameObject.Find("GameScript").GetComponent(typeof(SoundManager));
		
		//===MainMenu UI===
		logo = (GameObject.Find("UI/MainMenu/Logo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		loading = (GameObject.Find("UI/MainMenu/Loading").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		fontLoading = (FontControl)GameObject.Find("UIFont/MainMenu/Loading").GetComponent(typeof(FontControl));
		//==========
		
		//===Black Plane===
		blackLayer = (GUITexture)(GameObject.Find("UI/BlackPlane")).GetComponent(typeof(GUITexture));
		//=================
		
		playerProfile =(PlayerProfile)(GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile)));

		// Loading quad and text start hidden; SwitchScene turns them back on.
		DrawLoading(false);
		
		//==========
		splash[0] = (GameObject.Find("UI/Theme2/Splash01").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		splash[1] = (GameObject.Find("UI/Theme2/Splash02").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		splash[2] = (GameObject.Find("UI/Theme3/Splash03").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		splash[3] = (GameObject.Find("UI/Theme3/Splash04").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		splash[4] = (GameObject.Find("UI/Theme3/Splash05").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		splash[5] = (GameObject.Find("UI/Theme3/Splash06").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		splash[6] = (GameObject.Find("UI/Theme3/Splash07").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		tapToStart = (GameObject.Find("UI/OnScreenUI/TapStart").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
		//==========


		menuBattle = GameObject.Find("UI/Head2Head").GetComponent(typeof(BattlePanel)) as BattlePanel;
		// Sub-panels start inactive; SetUI switches each on when its screen is chosen.
		menuBattle.activeMenu(false);
		
		// The options panel sits on the same UI/MainMenu object and is not deactivated here.
		menuOption = GameObject.Find("UI/MainMenu").GetComponent(typeof(OptionPanel)) as OptionPanel;	
	
		menuAbout = GameObject.Find("UI/About").GetComponent(typeof(AboutPanel)) as AboutPanel;
		menuAbout.activeMenu(false);
		
		menuRank = GameObject.Find("UI/Ranking").GetComponent(typeof(RankingPanel)) as RankingPanel;
		menuRank.activeMenu(false);
	
		// Menu audio and logo come up before the splash is laid over them.
		StartMainMenu();
		if(GameCanvas.drawTapSplash) {
			DrawSplash(true);
		}
		
	}

	public virtual void StartMainMenu()
	{
		logo.Visible = true;
		// Sound is set up before the menu track plays; stored settings 0 and 1 set the master
		// volumes of channels 0 and 1, each divided by 100.
		soundManager.InitSound(1);
		soundManager.PlayMenuBackGound();
		soundManager.SetMasterVolume(0,playerProfile.GetGameSetting(0)/100);
		soundManager.SetMasterVolume(1,playerProfile.GetGameSetting(1)/100);
	}

	public virtual void SetFirstPlay(bool play)
	{
		playerProfile.SetFirstPlay(play);
	}
	
	public virtual bool FirstPlay()
	{
		return playerProfile.GetFirstPlay();
	}
	
	public virtual int GetCurrentInterface()
	{
		return currentUI;
	}
	
	public virtual void TouchOnButton(RaycastHit buttonObject)
	{
		String buttonName;
		// Touches on the player ship are not menu buttons and are ignored.
		if (buttonObject.transform.gameObject.tag == "PlayerShip")
			return;
		buttonName = (buttonObject.transform.parent).name;
		// The sixth character of the parent's name is the button number, so a name with '3' at
		// index 5 gives buttonID 3; the name must be at least six characters long or Substring
		// throws.
		buttonID = UnityScript.Lang.UnityBuiltins.parseInt(buttonName.Substring(5,1));
		// ProcessMenuButton reads buttonID, so it must run after the line above; the press
		// animation plays once afterwards.
		ProcessMenuButton();
		((Animation)buttonObject.collider.GetComponent(typeof(Animation))).Stop("idle");
		((Animation)buttonObject.collider.GetComponent(typeof(Animation))).Play("down");
		((Animation)buttonObject.collider.GetComponent(typeof(Animation))).wrapMode = WrapMode.Once;
	}
	
	public virtual void PlayTrack(int index)
	{
		soundManager.PlayTrack(index);
	}

	public virtual void SwitchScene(int scene)
	{
		// The overlay is shown and sound released before GameCanvas changes the scene.
		DrawLoading(true);
		soundManager.Release();
		
		gameCanvas.SwitchScene(scene);
		
	}
	
	public virtual void SetUI(int toUI)
	{
		// Each case handles one pair of current and target screen; a pair without a case changes
		// no objects, yet currentUI still takes the target at the end.
		switch (currentUI) {
			case 0:
				switch (toUI)
				{
					case 1:
						tapToStart.Visible = false;
						gameCanvas.PrintLoadInfo();
						menuBattle.activeMenu(true);
						menuBattle.SetUI(1);
						// playMode is static on GameCanvas, so the chosen mode outlives this
						// panel.
						GameCanvas.playMode = 0;
						break;
					case 2:
						tapToStart.Visible = false;
						menuBattle.activeMenu(true);
						menuBattle.SetUI(2);
						GameCanvas.playMode = 1;
						break;
					case 3:
						// Options is not activated like the other panels; it only gets its screen
						// number, and touch control is switched on.
						menuOption.SetUI(3);
						mainMenuTouchControl.enabled = true;
						break;
					case 4:
						menuAbout.activeMenu(true);
						menuAbout.SetTab(0);
						menuAbout.SetUI(4);
						break;
					case 5:
						menuRank.activeMenu(true);
						menuRank.SetUI(5);
						break;
				}
				break;
			case 1:
				switch (toUI)
				{
					case 0:
						logo.Visible = true;
						menuCamera.SlideCamera(0);
						menuBattle.activeMenu(false);
						mainMenuTouchControl.enabled = true;
						break;
					case 4:
						menuAbout.activeMenu(true);
						// About opened from a battle screen shows tab 3 at tutorial page 0, while
						// from the main menu it opens on tab 0; the battle panel is left active.
						menuAbout.SetTutPage(0);
						menuAbout.SetTab(3);
						menuAbout.SetUI(4);
						break;
				}
				break;
			case 2:
				switch (toUI)
				{
					case 0:
						logo.Visible = true;
						menuCamera.SlideCamera(0);
						menuBattle.activeMenu(false);
						mainMenuTouchControl.enabled = true;
						break;
					case 4:
						menuAbout.activeMenu(true);
						menuAbout.SetTutPage(0);
						menuAbout.SetTab(3);
						menuAbout.SetUI(4);
						break;
				}
				break;
			case 3:
				switch (toUI)
				{
					case 0:
						// Back from options restores only the logo and camera; touch control is
						// left as it was.
						logo.Visible = true;
						menuCamera.SlideCamera(0);
						break;
				}
				break;
			case 4:
				switch (toUI)
				{
					case 0:
						logo.Visible = true;
						menuCamera.SlideCamera(0);
						menuAbout.activeMenu(false);
						mainMenuTouchControl.enabled = true;
						break;	
				}
				break;
			case 5:
				switch (toUI)
				{
					case 0:
						logo.Visible = true;
						menuCamera.SlideCamera(0);
						menuRank.activeMenu(false);
						mainMenuTouchControl.enabled = true;
						break;	
				}
				break;
		}
		
		currentUI = toUI;
	}
	
	public virtual void ProcessMenuButton()
	{
		// Only the main menu reacts to buttons 1 to 5. Each hides the logo and slides the camera,
		// with positions differing from the button number for 3, 4 and 5 (3 to 5, 4 to 3, 5 to 4);
		// currentUI is not changed here.
		switch (currentUI)
		{
			case 0:
				switch (buttonID)
				{
					case 1:
						logo.Visible = false;
						menuCamera.SlideCamera(1);
						break;
					case 2:
						logo.Visible = false;
						menuCamera.SlideCamera(2);
						break;
					case 3:
						logo.Visible = false;
						menuCamera.SlideCamera(5);
						break;
					case 4:
						logo.Visible = false;
						menuCamera.SlideCamera(3);
						break;
					case 5:
						logo.Visible = false;
						menuCamera.SlideCamera(4);
						break;
				}
				break;
		}
		
		switch (buttonID)
		{
			// Button 6 goes back to the main menu whatever screen is current.
			case 6:
				SetUI(0);
				break;
		}
	}
	
	//////////////////////////////   SPLASH ///////////////////////////////////
	public virtual bool GetDrawSplash()
	{
		return drawSplash;
	}
	
	public virtual void DrawLoading( bool enable)
	{
		if(enable) {
			loading.Visible  = true;
			fontLoading.GetTextObject().Enabled =true;
			// Only enabling touches the black layer, making it fully opaque; disabling leaves its
			// colour unchanged.
			blackLayer.color = new Color(0,0,0,1);
				
		}else {
			loading.Visible  = false;
			fontLoading.GetTextObject().Enabled =false;
			
		}
		
	}
	
	public virtual void DrawSplash(bool enable)
	{
		drawSplash = enable;
		// Walks all seven splash quads, switching each parent object too, since a child under an
		// inactive parent does not show.
		for (int i = 0; i < 7; i++)
		{
			splash[i].gameObject.transform.parent.gameObject.active = enable;
			splash[i].gameObject.active = enable;
			splash[i].Visible = enable;
		}
		// The tap-to-start quad is switched with the splash, and its looping scale pulse is
		// started or stopped with it.
		tapToStart.gameObject.transform.parent.gameObject.active = enable;
		tapToStart.gameObject.active = enable;
		tapToStart.Visible = enable;
		((OptionButtonControl)tapToStart.GetComponent(typeof(OptionButtonControl))).SetScaleChange(enable, true);
	}
	
	public virtual void Main()
	{
		
	}
}
