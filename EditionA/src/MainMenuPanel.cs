/*
 * Runs the main menu scene. Start looks up scene objects by path, picks resolution-specific logo,
 * loading and splash quads, hides the sub-panels, starts menu audio and hides buttons that do not
 * belong to the current edition. currentUI is a small state machine: TouchOnButton turns a tapped
 * button into an ID, ProcessMenuButton maps that ID to a camera slide, a scene switch or SetUI,
 * and SetUI opens or closes the matching panel. On Android a native banner is shown whenever the
 * logo is made visible and hidden when the logo is hidden. Update also hides it 20 seconds after
 * showing.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
 
public class MainMenuPanel : MonoBehaviour
{
    /// <summary>
    /// Native entry points in the javabridge library; each returns a pointer that is read as an
    /// ANSI string.
    /// </summary>
    [DllImport("javabridge")]
    private static extern IntPtr ShowAds();

    [DllImport("javabridge")]
    private static extern IntPtr HideAds();

	[ DllImport( "javabridge" ) ]
  	private static extern IntPtr UpdateViewBottomRight();

	/// <summary>
	/// True between _ShowAds and _HideAds; together with timeAdsStartShown it drives the 20-second
	/// auto-hide in Update.
	/// </summary>
	private bool						isShown 			= false;
    private float						timeAdsStartShown   = 0;

	private GUIQuadObj					logo;
	private GUIQuadObj					logoHD;
	private GUIQuadObj					loading;
	
	private	Vector2						menuStartPosition					= new Vector2(240.0f,160.0f);
	private BattlePanel					menuBattle							;
	private	OptionPanel					menuOption							;
	private	AboutPanel					menuAbout							;
	private	RankingPanel					menuRank							;
	private	FullVersionPanel					menuFullVersion							;
	
	private GUITextObj						fontLoading							;
	private FontControl						fontCopyright						;
	
	
	private	PlayerProfile				playerProfile						;
	private MenuCamera					menuCamera							;
	private GameCanvas					gameCanvas							;
	private SoundManager				soundManager						;
	private MainMenuTouchControl		mainMenuTouchControl				;
	private GUITexture					blackLayer							;
	private GUITexture					testImage							;
	private UI							currentUI							;
	private int							buttonID							;
  
	private GUIQuadObj[] 				splash						;
	private GUIQuadObj 					splashLogo					;
	private GUIQuadObj 					copyrightLogo;
	private GUIQuadObj					tapToStart					;
	
	
	private				bool			drawSplash							= false;
	
	
    private void _ShowAds()
    {
        Debug.Log("Show Ads");
		
		// The native call is made only on Android, but the shown flag and timestamp update on
		// every platform, so the ad timing logic runs everywhere.
		if( Application.platform == RuntimePlatform.Android ) {
			IntPtr ptr = ShowAds();
			string result = Marshal.PtrToStringAnsi(ptr);
		}
		
		timeAdsStartShown = Time.time;
		isShown = true;
    }

    private void _HideAds()
    {
        Debug.Log("Hide Ads");
		
		if( Application.platform == RuntimePlatform.Android ) {
			IntPtr ptr = HideAds();
			string result = Marshal.PtrToStringAnsi(ptr);
		}
		
		isShown = false;
    }
  	
	/// <summary>
	/// Moves the banner position only; it does not change isShown.
	/// </summary>
	private void _ShowAdsAtBottomRight()
  	{
		Debug.Log("ShowAdsAtBottomRight");
		
		if( Application.platform == RuntimePlatform.Android ) {
		    IntPtr ptr = UpdateViewBottomRight();
		    String result = Marshal.PtrToStringAnsi(ptr);
		}
  	}
	
	// Use this for initialization
	void Start ()
	{	
		useGUILayout	= false;

		_ShowAdsAtBottomRight();

		// Records this scene as the last one on the shared GameCanvas.
		GameCanvas.lastScene = GameCanvas.SCENE_INDEX.MAINMENU;
		currentUI				= UI.MainMenu										;
		menuCamera				= (MenuCamera)GameObject.Find("GameScript/Camera").GetComponent(typeof(MenuCamera));
		gameCanvas				= (GameCanvas)GameObject.Find("GameScript").GetComponent(typeof(GameCanvas));
		mainMenuTouchControl	= (MainMenuTouchControl)GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuTouchControl));
		soundManager			= SoundManager.GetInstance();
		
		fontLoading		= (GUITextObj)GameObject.Find("UIFont/MainMenu/Loading").GetComponent(typeof(GUITextObj));
		fontLoading.Position =  TextBuilder.GetTextPos( TextBuilder.TEXT_STRING.LOADING_MAINMENU);
		
		
		blackLayer = (GUITexture)GameObject.Find("UI/BlackPlane").GetComponent(typeof(GUITexture));
		
		playerProfile = PlayerProfile.GetInstance();

		// Four resolutions use the _ipad_ assets and also get an HD logo. The
		// 320x240_480320Resource case and any other resolution leave logoHD null, which
		// SetLogoVisible checks for.
		switch( Version.BestFitResolution )
		{
		case SupportedResolution.Resolution1024x600 :
		case SupportedResolution.Resolution1024x768 :
		case SupportedResolution.Resolution320x240 :
		case SupportedResolution.Resolution800x480 :
			loading = (GUIQuadObj)GameObject.Find("UI/_ipad_Loading/Loading").GetComponent(typeof(GUIQuadObj));
			logo = (GUIQuadObj)GameObject.Find("UI/_ipad_Texture3/Logo").GetComponent(typeof(GUIQuadObj));
			// The logo's parent is activated here so the logo can be shown later.
			logo.gameObject.transform.parent.gameObject.active = true;
			logoHD = (GUIQuadObj)GameObject.Find("UI/MainMenu/LogoHD_ipad").GetComponent(typeof(GUIQuadObj));
			splash = new GUIQuadObj[] {
				(GUIQuadObj)GameObject.Find("UI/_ipad_Splash/Splash01").GetComponent(typeof(GUIQuadObj))};
			copyrightLogo = (GUIQuadObj)GameObject.Find("UI/Copyright/Logo").GetComponent(typeof(GUIQuadObj));
			splashLogo = (GUIQuadObj)GameObject.Find("UI/_ipad_SplashLogo/MainLogo").GetComponent(typeof(GUIQuadObj));
			tapToStart = (GUIQuadObj)GameObject.Find("UI/_ipad_Texture2/TapStart").GetComponent(typeof(GUIQuadObj));
			break;
		case SupportedResolution.Resolution320x240_480320Resource :
			loading = (GUIQuadObj)GameObject.Find("UI/MainMenu/Loading").GetComponent(typeof(GUIQuadObj));
			logo = (GUIQuadObj)GameObject.Find("UI/MainMenu/Logo").GetComponent(typeof(GUIQuadObj));
			logoHD = null;
			splash = new GUIQuadObj[] {
			(GUIQuadObj)GameObject.Find("UI/_ipad_Splash/Splash01").GetComponent(typeof(GUIQuadObj))};
			copyrightLogo = (GUIQuadObj)GameObject.Find("UI/Copyright/Logo").GetComponent(typeof(GUIQuadObj));
			splashLogo = (GUIQuadObj)GameObject.Find("UI/_ipad_SplashLogo/MainLogo").GetComponent(typeof(GUIQuadObj));
			tapToStart = (GUIQuadObj)GameObject.Find("UI/OnScreenUI/TapStart").GetComponent(typeof(GUIQuadObj));
			break;			
		default :
			loading = (GUIQuadObj)GameObject.Find("UI/MainMenu/Loading").GetComponent(typeof(GUIQuadObj));
			logo = (GUIQuadObj)GameObject.Find("UI/_ipad_SplashLogoLeft/MainLogo").GetComponent(typeof(GUIQuadObj));
			logoHD = null;
			splash = new GUIQuadObj[] {
				(GUIQuadObj)GameObject.Find("UI/_ipad_Splash/Splash01").GetComponent(typeof(GUIQuadObj))};
				copyrightLogo = (GUIQuadObj)GameObject.Find("UI/Copyright/Logo").GetComponent(typeof(GUIQuadObj));
				splashLogo = (GUIQuadObj)GameObject.Find("UI/_ipad_SplashLogo/MainLogo").GetComponent(typeof(GUIQuadObj));
				tapToStart = (GUIQuadObj)GameObject.Find("UI/OnScreenUI/TapStart").GetComponent(typeof(GUIQuadObj));
			break;
		}
		
		// The loading indicator starts hidden; it is shown only when SwitchScene runs.
		DrawLoading(false);
		
		// Each sub-panel except the option panel is hidden at startup.
		menuBattle = (BattlePanel)GameObject.Find("UI/Head2Head").GetComponent(typeof(BattlePanel));
		menuBattle.activeMenu(false);
		menuOption = (OptionPanel)GameObject.Find("UI/MainMenu").GetComponent(typeof(OptionPanel));
		menuAbout = (AboutPanel)GameObject.Find("UI/About").GetComponent(typeof(AboutPanel));
		menuAbout.activeMenu(false);
		menuRank = (RankingPanel)GameObject.Find("UI/Ranking").GetComponent(typeof(RankingPanel));
		menuRank.activeMenu(false);
		menuFullVersion = (FullVersionPanel)GameObject.Find("UI/FullVersion").GetComponent(typeof(FullVersionPanel));
		menuFullVersion.activeMenu(false);
		
		// StartMainMenu shows the logo only when no tap splash is pending. If one is pending, the
		// splash is drawn and the logo, and with it the banner, stays hidden until the first touch
		// dismisses the splash.
		StartMainMenu();	
		
		if( GameCanvas.drawTapSplash )
		{
			DrawSplash(true);
			SetLogoVisible(false);
		}
		
		// The full edition hides the quick play and full version buttons (IDs 6 and 7); the other
		// edition hides single player, head-to-head and ranking (IDs 1 to 3).
		if( Version.IS_FULL_VERSION)
		{
			GameObject.Find("Resource/Button/menub6_quickplay/menub_quickplay").active = false;
			GameObject.Find("Resource/Button/menub7_full/menub_full").active = false;
		}
		else
		{
			GameObject.Find("Resource/Button/menub1_singleplayer/menub_singleplayer").active = false;
			GameObject.Find("Resource/Button/menub2_head2head/menub_head2head").active = false;
			GameObject.Find("Resource/Button/menub3_ranking/menub_ranking").active = false;
		}
	}
	
	/// <summary>
	/// Initialises sound, starts the menu music and applies the saved volumes. Settings are divided
	/// by 100, so a stored 80 becomes a master volume of 0.8.
	/// </summary>
	public void StartMainMenu()
	{
		if( GameCanvas.drawTapSplash == false )
			SetLogoVisible(true);
		
		soundManager.InitSound();
		soundManager.PlayMenuBackGound();
		soundManager.SetMasterVolume(SoundManager.SoundType.SFX, playerProfile.GetGameSetting(PlayerProfile. GAME_SETTING_FIELD.SE_VOLUME)/100.0f);
		soundManager.SetMasterVolume(SoundManager.SoundType.BGMusic, playerProfile.GetGameSetting(PlayerProfile. GAME_SETTING_FIELD.BG_VOLUME)/100.0f);
	}
	
	public void SetFirstPlay(bool play )
	{
		playerProfile.SetFirstPlay( play );
	}
	
	public bool FirstPlay(){
		return playerProfile.GetFirstPlay();
	}

	public UI GetCurrentInterface()
	{
		return currentUI ;
	}
	
	public void TouchOnButton( RaycastHit buttonObject  ){
		
		if(buttonObject.transform.gameObject.tag == "PlayerShip")
			return;
		
		// The button ID is the sixth character of the parent's name: for menub6_quickplay,
		// Substring(5,1) is "6", giving 6. A parent name shorter than six characters, or one
		// without a digit there, makes this throw.
		buttonID = Convert.ToInt32(buttonObject.transform.parent.name.Substring(5,1));

		// The menu action runs before the press animation, which replaces idle with a single play
		// of down.
		ProcessMenuButton();
		
		buttonObject.collider.GetComponent<Animation>().Stop("idle");
		buttonObject.collider.GetComponent<Animation>().Play("down");
		buttonObject.collider.GetComponent<Animation>().wrapMode = WrapMode.Once;
	}
	
	public void PlayTrack(SoundManager.Track index)
	{
		soundManager.PlayTrack(index); 
		
	}
	
	public void SwitchScene(int scene)
	{
		SwitchScene((GameCanvas.SCENE_INDEX)scene);
	}

	/// <summary>
	/// Shows the loading overlay over an opaque black layer and releases sound, then hands the
	/// scene change to GameCanvas.
	/// </summary>
	public void SwitchScene(GameCanvas.SCENE_INDEX scene)
	{	
		DrawLoading(true);
		soundManager.Release();
		gameCanvas.SwitchScene( scene );
	}
	
	public void Update()
	{
		// Hides the banner once it has been up for more than 20 seconds.
		if (isShown)
		{
			if (Time.time-timeAdsStartShown > 20.0f)
			{
				_HideAds();
			}
		}
	}
	
	public void SetUI( UI toUI )
	{
		// The tap-to-start prompt is hidden on every transition.
		tapToStart.Visible = false;

		// Transitions are keyed on the current and target screen. Pairs not listed do nothing
		// here, yet currentUI still becomes toUI at the end.
		switch( currentUI )
		{
		case UI.MainMenu :
			switch(toUI)
			{	
			case UI.Single :
				gameCanvas.PrintLoadInfo( 	);
				menuBattle.activeMenu(true);
				menuBattle.SetUI(MainMenuPanel.UI.Single);
				GameCanvas.playMode = SceneManager.Mode.Single;
				break;
			case UI.Battle :
				menuBattle.activeMenu(true);
				menuBattle.SetUI(MainMenuPanel.UI.Battle);
				GameCanvas.playMode = SceneManager.Mode.Battle;
				break;
			case UI.Option :
				menuOption.activeMenu(true);
				menuOption.SetUI(MainMenuPanel.UI.Option);
				// Re-enables touch input, which MainMenuTouchControl turns off when it forwards a
				// button press.
				mainMenuTouchControl.enabled = true;

				break;					
			case UI.About :						
				menuAbout.activeMenu(true);
				menuAbout.SetTab(AboutPanel.AboutTab.About);
				menuAbout.SetUI(MainMenuPanel.UI.About);
				break;	
			case UI.Rank :						
				menuRank.activeMenu(true);				
				menuRank.SetUI(MainMenuPanel.UI.Rank);
				break;	
			case UI.FullVersion :						
				menuFullVersion.activeMenu(true);				
				menuFullVersion.SetUI(MainMenuPanel.UI.FullVersion);
				break;	
			}
			break;
		case UI.Single :
		case UI.Battle :
			switch(toUI)
			{	
			case UI.MainMenu :
				menuBattle.activeMenu(false);
				SetLogoVisible( true );
				menuCamera.SlideCamera( UI.MainMenu );
				mainMenuTouchControl.enabled = true;
				break;
			case UI.About :	
				menuAbout.activeMenu(true);
				// From a play setup screen, About opens on the single-player tutorial tab at page
				// 0 instead of the About tab.
				menuAbout.SetTutPage(0);
				menuAbout.SetTab(AboutPanel.AboutTab.SingleTutorial);
				menuAbout.SetUI(MainMenuPanel.UI.About);
				break;
			}
			break;
		case UI.Option :
			switch(toUI)
			{	
			case UI.MainMenu :
				SetLogoVisible(true);
				menuCamera.SlideCamera( UI.MainMenu );
				// The option panel is deactivated only for these three resolutions; elsewhere it
				// stays active while the camera slides back.
				if( Version.BestFitResolution == SupportedResolution.Resolution1024x600 
					|| Version.BestFitResolution == SupportedResolution.Resolution1024x768 
					|| Version.BestFitResolution == SupportedResolution.Resolution320x240 )
						menuOption.activeMenu(false);
				break;
			}
			break;
			
		case UI.About :
			switch(toUI)
			{	
			case UI.MainMenu :				
				menuAbout.activeMenu(false);
				SetLogoVisible(true);
				menuCamera.SlideCamera( UI.MainMenu );
				mainMenuTouchControl.enabled = true;
				break;
			}
			break;
		case UI.Rank :
			switch(toUI)
			{	
			case UI.MainMenu :				
				menuRank.activeMenu(false);
				SetLogoVisible(true);
				menuCamera.SlideCamera( UI.MainMenu );
				mainMenuTouchControl.enabled = true;
				break;
			}
			break;
		case UI.FullVersion :
			switch(toUI)
			{	
			// Unlike the other returns, no camera slide happens here; opening this panel through
			// button 7 did not slide the camera either.
			case UI.MainMenu :				
				menuFullVersion.activeMenu(false);
				SetLogoVisible(true);
				mainMenuTouchControl.enabled = true;
				break;
			}
			break;
		}
		currentUI = toUI;		
	}
	
	
	/// <summary>
	/// Acts only while on the main menu. Buttons 1 to 5 hide the logo and slide the camera toward
	/// their screen, 6 starts the INGAME_02 scene, and 7 opens the full version panel directly
	/// through SetUI.
	/// </summary>
	public void ProcessMenuButton()
	{
		switch( currentUI )
		{
		case UI.MainMenu :
			switch( buttonID )
			{		
			case 1 :
				SetLogoVisible(false);
				menuCamera.SlideCamera( UI.Single );
				break;
			case 2 :
				SetLogoVisible(false);
				menuCamera.SlideCamera( UI.Battle );

				break;
			case 3 :
				SetLogoVisible(false);
				menuCamera.SlideCamera( UI.Rank );
				break;
			case 4 :
				SetLogoVisible(false);
				menuCamera.SlideCamera( UI.Option );
				break;

			case 5 :
				SetLogoVisible(false);
				menuCamera.SlideCamera( UI.About );
				break;

			case 6 :
				SetLogoVisible(false);
				SwitchScene( GameCanvas.SCENE_INDEX.INGAME_02 );
				break;

			case 7 :
				SetLogoVisible(false);
				SetUI( UI.FullVersion );
				break;

			}
			break;
		}
		
		// After button 6, SetUI(MainMenu) runs whatever the current screen; from the main menu,
		// that only hides the prompt and keeps currentUI at MainMenu.
		if( buttonID > 5)
		{
			if(buttonID == 6) {
				SetUI( UI.MainMenu );
			}
		}
	}
	
	public bool GetDrawSplash()
	{
		return drawSplash;
	}
	/// <summary>
	/// Hiding leaves the loading parent active and the black layer's colour unchanged; only showing
	/// sets the layer to opaque black.
	/// </summary>
	public void DrawLoading( bool enable )
	{
		if( enable == true )
		{
			loading.gameObject.transform.parent.gameObject.active = true;
			loading.Visible = true;
			fontLoading.Enabled = true;
			
			blackLayer.color = new Color(0.0f,0.0f,0.0f,1.0f);
		}
		else
		{
			loading.Visible = false;
			fontLoading.Enabled = false;
		}
		
		
	}
	
	public void DrawSplash( bool enable )
	{
		// Read by MainMenuTouchControl, whose next touch begin dismisses the splash and shows the
		// logo instead of picking buttons.
		drawSplash = enable;
		
		splashLogo.gameObject.transform.parent.gameObject.active = enable;
		splashLogo.Visible = enable;
		
		for(int i=0;i<splash.Length;i++)
		{
			splash[i].gameObject.transform.parent.gameObject.active = enable;
			splash[i].gameObject.active = enable;
			splash[i].Visible = enable;
		}
		
		copyrightLogo.gameObject.active = enable;
		copyrightLogo.gameObject.active = enable;
		copyrightLogo.Visible = enable;
		
		
		// The prompt's parent and object are activated along with it, and its OptionButtonControl
		// scale effect is started or stopped to match.
		tapToStart.gameObject.transform.parent.gameObject.active = enable;
		tapToStart.gameObject.active = enable;
		tapToStart.Visible = enable;
		(tapToStart.GetComponent( typeof(OptionButtonControl) ) as OptionButtonControl).SetScaleChange( enable , true );
		
	}
	
	/// <summary>
	/// Ties the banner to the logo: showing the logo shows ads if none are up, and hiding it hides
	/// them. The parent is activated when showing but is not deactivated when hiding.
	/// </summary>
	public void SetLogoVisible( bool _visible)
	{
		logo.Visible = _visible;
		if( _visible == true)
		{
			logo.gameObject.transform.parent.gameObject.active = _visible;
            if (isShown == false)
                _ShowAds();
		}
		else
		{
            if (isShown == true)
                _HideAds();
		}
		
		if( logoHD != null )
		logoHD.Visible = _visible;
	}

	/// <summary>
	/// MainMenu is 0 and the rest follow in order, 1 to 6. These are screen states, not the button
	/// IDs that ProcessMenuButton reads.
	/// </summary>
	public enum UI
	{
		MainMenu = 0,
		Single,
		Battle,
		Option,
		About,
		Rank,
		FullVersion,
	}
}
