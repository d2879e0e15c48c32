/*
 * A MonoBehaviour that drives scene changes for the game and reports level start and end events to
 * a native "javabridge" library on Android. Static fields hold the scene, level, mode and license
 * state, so they carry over when a new scene is loaded. `SwitchScene` records the target, picks
 * the in-game scene from `nextLevel`, sends the matching stat event and sets `sceneSwitch`. A few
 * frames later, `Update` calls `AppLoadLevel`, which loads the level by index. When that scene
 * starts, `Start` calls `LoadScene`, which sets up the `SceneManager` for in-game scenes.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Lives on a scene object, and each scene load makes a new instance, so its per-instance fields
/// reset while its static fields keep their values.
/// </summary>
public class GameCanvas : MonoBehaviour {

    // in-game scene id
	public enum SCENE_INDEX
	{
		/// <summary>
		/// Each value is cast to int and passed to Application.LoadLevel, so the order must match
		/// the build's scene index list.
		/// </summary>
		SPLASH = 0,
		MAINMENU = 1,
		INGAME_01 = 2,
		INGAME_02 = 3,
		INGAME_03 = 4,
		INGAME_04 = 5,
		IN_BETWEEN = 6
	}

    // Debug
    private static int i = 0;

    /// <summary>
    /// Each import returns a pointer to an ANSI string from the native library; the wrappers below
    /// call these only when running on Android.
    /// </summary>
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_StartSingleLevel1();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_StartSingleLevel2();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_StartSingleLevel3();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_StartSingleLevel4();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_EndSingleLevel1();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_EndSingleLevel2();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_EndSingleLevel3();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_EndSingleLevel4();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_StartBattleLevel1();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_StartBattleLevel2();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_StartBattleLevel3();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_StartBattleLevel4();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_EndBattleLevel1();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_EndBattleLevel2();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_EndBattleLevel3();
    [DllImport("javabridge")]
    private static extern IntPtr SendAppStatRequest_EndBattleLevel4();

    /// <summary>
    /// Logs the event with the running counter `i`, then, only on Android, calls the native
    /// function and converts its returned pointer with Marshal.PtrToStringAnsi; the other wrappers
    /// follow the same pattern without the counter.
    /// </summary>
    private void _SendAppStatRequest_StartSingleLevel1()
    {
        Debug.Log("StartSingleLevel1: " + i++);

        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_StartSingleLevel1();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    private void _SendAppStatRequest_StartSingleLevel2()
    {
        Debug.Log("StartSingleLevel2");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_StartSingleLevel2();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    private void _SendAppStatRequest_StartSingleLevel3()
    {
        Debug.Log("StartSingleLevel3");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_StartSingleLevel3();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    private void _SendAppStatRequest_StartSingleLevel4()
    {
        Debug.Log("StartSingleLevel4");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_StartSingleLevel4();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    /// <summary>
    /// End wrappers for single levels are chosen by `SwitchScene` from the scene being left, so
    /// each end call pairs with the start call made when that scene was entered.
    /// </summary>
    private void _SendAppStatRequest_EndSingleLevel1()
    {
        Debug.Log("EndSingleLevel1");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_EndSingleLevel1();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    private void _SendAppStatRequest_EndSingleLevel2()
    {
        Debug.Log("EndSingleLevel2");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_EndSingleLevel2();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    private void _SendAppStatRequest_EndSingleLevel3()
    {
        Debug.Log("EndSingleLevel3");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_EndSingleLevel3();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    private void _SendAppStatRequest_EndSingleLevel4()
    {
        Debug.Log("EndSingleLevel4");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_EndSingleLevel4();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    private void _SendAppStatRequest_StartBattleLevel1()
    {
        Debug.Log("StartBattleLevel1");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_StartBattleLevel1();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    
    private void _SendAppStatRequest_StartBattleLevel2()
    {
        Debug.Log("StartBattleLevel2");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_StartBattleLevel2();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }
   
    private void _SendAppStatRequest_StartBattleLevel3()
    {
        Debug.Log("StartBattleLevel3");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_StartBattleLevel3();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }
    private void _SendAppStatRequest_StartBattleLevel4()
    {
        Debug.Log("StartBattleLevel4");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_StartBattleLevel4();
            String result = Marshal.PtrToStringAnsi(ptr);
        }
    }

    private void _SendAppStatRequest_EndBattleLevel1()
    {
        Debug.Log("EndBattleLevel1");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_EndBattleLevel1();
            String result = Marshal.PtrToStringAnsi(ptr);

        }
    }

    private void _SendAppStatRequest_EndBattleLevel2()
    {
        Debug.Log("EndBattleLevel2");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_EndBattleLevel2();
            String result = Marshal.PtrToStringAnsi(ptr);

        }
    }

    private void _SendAppStatRequest_EndBattleLevel3()
    {
        Debug.Log("EndBattleLevel3");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_EndBattleLevel3();
            String result = Marshal.PtrToStringAnsi(ptr);

        }
    }

    private void _SendAppStatRequest_EndBattleLevel4()
    {
        Debug.Log("EndBattleLevel4");
        if (Application.platform == RuntimePlatform.Android)
        {
            IntPtr ptr = SendAppStatRequest_EndBattleLevel4();
            String result = Marshal.PtrToStringAnsi(ptr);

        }
    }

    /// <summary>
    /// Assigned only in `LoadScene` when the current scene is in-game; `SwitchScene` uses it when
    /// leaving an in-game scene.
    /// </summary>
    private InGamePanel inGamePanel;

    /// <summary>
    /// Scene Management
    /// </summary>
    private SceneManager sceneManager;

    /// <summary>
    /// Menus
    /// </summary>
    private MainMenuPanel menuMain;

	/// <summary>
	/// Set by `SwitchScene` and cleared by `Update` once the delayed load fires.
	/// </summary>
	private bool sceneSwitch = false;
	/// <summary>
	/// The value `nextScene` held before the latest `SwitchScene`, which is the scene being left.
	/// </summary>
	public static SCENE_INDEX lastScene;
	/// <summary>
	/// Holds the real destination while `nextScene` is redirected to IN_BETWEEN, so the in-between
	/// scene can read where to go next.
	/// </summary>
	public static SCENE_INDEX bufferScene;
	/// <summary>
	/// The scene that `AppLoadLevel` will load, and also what `LoadScene` checks in the newly
	/// started scene.
	/// </summary>
	public static SCENE_INDEX nextScene;
	/// <summary>
	/// Expected range is 0 to 9: 0–2 give INGAME_01, 3–5 give INGAME_02, 6–8 give INGAME_03 and 9
	/// gives INGAME_04. Any other value leaves INGAME_01 and sends no start event.
	/// </summary>
	public static int nextLevel;
	public static SceneManager.Mode playMode;
	public static int turnLimit;
	public static bool loadPlayer;
	/// <summary>
	/// Counts Update frames after a switch request; it is reset after each load.
	/// </summary>
	private int forceCounter;
	/// <summary>
	/// Starts true and is set to false once any in-game scene is chosen.
	/// </summary>
	public static bool drawTapSplash = true;

    /// <summary>
    /// Static, so the license is checked only while it still reads NotYetCheckd, which happens once
    /// per app run rather than on every scene load.
    /// </summary>
    public static CheckLiscense.LiscenseState liscenseState;

	// Use this for initialization
	void Start () {
        // The popup is shown both when the app is not licensed and when the server cannot be
        // reached, and hidden only for other results. Every branch needs a "UI/Popup" object with
        // a LiscensePopup component in the first scene.
        if (liscenseState == CheckLiscense.LiscenseState.NotYetCheckd)
        {
            liscenseState = CheckLiscense.Check();
            LiscensePopup l;

            if (liscenseState == CheckLiscense.LiscenseState.NotLiscensed)
            {
                l = GameObject.Find("UI/Popup").GetComponent(typeof(LiscensePopup)) as LiscensePopup;
                l.activeMenu(true);
            }
            else if (liscenseState == CheckLiscense.LiscenseState.CannotAscessServer)
            {
                l = GameObject.Find("UI/Popup").GetComponent(typeof(LiscensePopup)) as LiscensePopup;
                l.activeMenu(true);
            }
            else
            {
                l = GameObject.Find("UI/Popup").GetComponent(typeof(LiscensePopup)) as LiscensePopup;
                l.activeMenu(false);
            }
        }

        // A fixed seed makes UnityEngine.Random produce the same sequence on every launch.
        useGUILayout = false;
		// set up static random seed
		UnityEngine.Random.seed = 10;

        // Locks the screen to landscape and turns off all autorotation, so FixedUpdate alone flips
        // between the two landscape sides.
        iPhoneSettings.screenOrientation = iPhoneScreenOrientation.LandscapeLeft;
        iPhoneSettings.screenCanDarken = false;
        iPhoneKeyboard.autorotateToPortrait = false;
        iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
        iPhoneKeyboard.autorotateToLandscapeLeft = false;
        iPhoneKeyboard.autorotateToLandscapeRight = false;

        // Must run after the static scene fields have been set by an earlier SwitchScene; on the
        // first scene, nextScene defaults to SPLASH and nothing is set up.
        LoadScene();
    }

    void FixedUpdate()
    {
        // Follows the device only into LandscapeLeft or LandscapeRight. Portrait and face-up
        // readings leave the current orientation unchanged.
        if (DeviceInput.deviceOrientation == DeviceOrientation.LandscapeLeft && iPhoneSettings.screenOrientation != iPhoneScreenOrientation.LandscapeLeft)
        {
            iPhoneSettings.screenOrientation = iPhoneScreenOrientation.LandscapeLeft;
        }
        if (DeviceInput.deviceOrientation == DeviceOrientation.LandscapeRight && iPhoneSettings.screenOrientation != iPhoneScreenOrientation.LandscapeRight)
        {
            iPhoneSettings.screenOrientation = iPhoneScreenOrientation.LandscapeRight;
        }
    }

    // Update is called once per frame
	void Update () {
        // On Android the Escape key quits at once, and the return skips any pending scene switch.
        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
            return;
        }

		// scene switch
		if (sceneSwitch) {
			// The load fires on the sixth Update after the request, when forceCounter reaches 6,
			// not in the frame that called SwitchScene.
			forceCounter++;
			if(forceCounter > 5){
				sceneSwitch = false;
				AppLoadLevel();
				forceCounter = 0;
			}
		}
	}

	/// <summary>
	/// Example: on the main menu (nextScene was MAINMENU) with nextLevel = 4, calling
	/// SwitchScene(INGAME_01, true) sets lastScene = MAINMENU, maps to INGAME_02, sends
	/// StartSingleLevel2 and sets bufferScene = INGAME_02. Because lastScene is not IN_BETWEEN,
	/// nextScene becomes IN_BETWEEN, so scene 6 is loaded first. A later SwitchScene(INGAME_02)
	/// from there keeps INGAME_02.
	/// </summary>
	public void SwitchScene (SCENE_INDEX scene, bool isChooseNextLevel){
        bufferScene = scene;
        // Must be read before nextScene is overwritten, because it records the scene being left.
        lastScene = nextScene;
        nextScene = scene;

        sceneSwitch = true;

        if (nextScene >= SCENE_INDEX.INGAME_01 && nextScene <= SCENE_INDEX.INGAME_04)
        {
            // Level mapping and start events happen only when INGAME_01 is requested with
            // isChooseNextLevel true. Asking for INGAME_02–04 directly goes to that scene with no
            // start event.
            if (nextScene == SCENE_INDEX.INGAME_01 && isChooseNextLevel)
            {
                // START
                switch (nextLevel)
                {
                    case 0:
                    case 1:
                    case 2:
                        nextScene = SCENE_INDEX.INGAME_01;
                        _SendAppStatRequest_StartSingleLevel1();
                        break;
                    case 3:
                    case 4:
                    case 5:
                        nextScene = SCENE_INDEX.INGAME_02;
                        _SendAppStatRequest_StartSingleLevel2();
                        break;
                    case 6:
                    case 7:
                    case 8:
                        nextScene = SCENE_INDEX.INGAME_03;
                        _SendAppStatRequest_StartSingleLevel3();
                        break;
                    case 9:
                        nextScene = SCENE_INDEX.INGAME_04;
                        _SendAppStatRequest_StartSingleLevel4();
                        break;
                }
                // Keeps bufferScene on the mapped scene rather than the requested INGAME_01.
                bufferScene = nextScene;
            }
            drawTapSplash = false;
        }
        else if (nextScene != SCENE_INDEX.SPLASH)
        {
            // -out
            if (lastScene >= SCENE_INDEX.INGAME_01 && lastScene <= SCENE_INDEX.INGAME_04)
            {
                // Only single-level end events are sent here, chosen by the scene being left.
                if (lastScene == SCENE_INDEX.INGAME_01)
                {
                    _SendAppStatRequest_EndSingleLevel1();
                }
                else if (lastScene == SCENE_INDEX.INGAME_02)
                {
                    _SendAppStatRequest_EndSingleLevel2();
                }
                else if (lastScene == SCENE_INDEX.INGAME_03)
                {
                    _SendAppStatRequest_EndSingleLevel3();
                }
                else if (lastScene == SCENE_INDEX.INGAME_04)
                {
                    _SendAppStatRequest_EndSingleLevel4();
                }
                
                // Relies on inGamePanel having been found by LoadScene in that in-game scene.
                inGamePanel.DrawLoading(true, false);
            }
        }


        // Any switch made from outside IN_BETWEEN is routed through IN_BETWEEN, including switches
        // back to SPLASH or the menu. Only a switch made from IN_BETWEEN goes straight to its
        // target.
        if (lastScene != SCENE_INDEX.IN_BETWEEN)
        {
            nextScene = SCENE_INDEX.IN_BETWEEN;
        }
	}

    /// <summary>
    /// Treats an INGAME_01 request as "choose the scene from nextLevel".
    /// </summary>
    public void SwitchScene(SCENE_INDEX scene)
    {
        SwitchScene(scene, true);
    }

    public void SwitchScene(int scene)
    {
        // The int is cast straight to SCENE_INDEX with no range check.
        SwitchScene((SCENE_INDEX)scene);
    }

	/// <summary>
	/// Removes the SoundManager instance before loading, then loads nextScene by its build index.
	/// </summary>
	public void AppLoadLevel()
	{
        // Unload Sound Manager
        SoundManager.RemoveInstance();

        // Load Fresh Scene
		Application.LoadLevel((int)nextScene);
	}

	public void LoadScene()
	{
		// Only in-game scenes get a SceneManager setup; menu, splash and in-between scenes skip
		// this. The scene must contain an "InGameUI" object with an InGamePanel.
		if (nextScene >= SCENE_INDEX.INGAME_01 && nextScene <= SCENE_INDEX.INGAME_04)
		{
			// Setup Scene Manager
			sceneManager = SceneManager.GetInstance();
			// Uses the statics playMode, nextLevel and turnLimit, which must be set before the
			// switch that led here.
			sceneManager.SetUpScene((int)playMode, nextLevel, turnLimit);

            inGamePanel = (InGamePanel)GameObject.Find("InGameUI").GetComponent(typeof(InGamePanel));
		}
    }

    /// <summary>
    /// Dev Only Debug Resource
    /// </summary>
    public void Release()
    {
        Debug.Log("******************");
        Debug.Log("component");
        int count = 0;
        // FindObjectsOfTypeAll also returns inactive objects and loaded assets, so this destroys
        // every non-null Component it reports, not only those in the active scene.
        UnityEngine.Object[] objs = Resources.FindObjectsOfTypeAll(typeof(Component));
        foreach (UnityEngine.Object oj in objs)
        {
            if (oj != null)
            {
                count++;
                DestroyObject((Component)oj);
            }
        }
        Debug.Log("Total removed component " + count);
        Debug.Log("******************");
    }

    public void PrintLoadInfo()
    {
        // Logs only when running on an iPhone player; on other platforms it returns at once.
        if (Application.platform != RuntimePlatform.IPhonePlayer)
        {
            return;
        }

        // These first lines log raw array lengths, while the loops below count only non-null
        // entries of each type.
        Debug.Log("All " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Object)).Length);
        Debug.Log("Textures " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Texture)).Length);
        Debug.Log("AudioClips " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.AudioClip)).Length);
        Debug.Log("Meshes " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Mesh)).Length);
        Debug.Log("Materials " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Material)).Length);
        Debug.Log("GameObjects " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.GameObject)).Length);
        Debug.Log("Components " + Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Component)).Length);

    
		int count = 0;
		UnityEngine.Object[] objs = Resources.FindObjectsOfTypeAll(typeof(GameObject));
		foreach (UnityEngine.Object oj in objs)
		{
			if (oj != null)
			{
				count++;
			}
		}
		Debug.Log("******************");
		Debug.Log("Loaded gameObject " + count);
		Debug.Log("******************");

		count = 0;
		objs = Resources.FindObjectsOfTypeAll(typeof(Component));
		foreach (UnityEngine.Object oj in objs)
		{
			if (oj != null)
			{
				count++;
			}
		}
		Debug.Log("******************");
		Debug.Log("Loaded component " + count);
		Debug.Log("******************");

        objs = Resources.FindObjectsOfTypeAll(typeof(Texture));
        count = 0;
        foreach (UnityEngine.Texture oj in objs)
        {
            if (oj != null)
            {
                count++;
            }
        }
        Debug.Log("******************");
        Debug.Log("Loaded textures " + count);
        Debug.Log("******************");

        objs = Resources.FindObjectsOfTypeAll(typeof(AudioClip));
        count = 0;
        foreach (UnityEngine.Object oj in objs)
        {
            if (oj != null)
            {
                count++;
            }
        }
        Debug.Log("******************");
        Debug.Log("Loaded audioClips " + count);
        Debug.Log("******************");
    }

    private void DisableAllRenderer(bool disable)
    {
        // Sets enabled to the opposite of `disable` on every Renderer and then every GUITexture
        // that FindObjectsOfTypeAll returns, including inactive ones.
        UnityEngine.Object[] objs = Resources.FindObjectsOfTypeAll(typeof(Renderer));
        int count = 0;
        foreach (UnityEngine.Object oj in objs)
        {
            if (oj != null)
            {
                count++;
                ((Renderer)oj).enabled = !disable;
            }
        }

        objs = Resources.FindObjectsOfTypeAll(typeof(GUITexture));
        count = 0;
        foreach (UnityEngine.Object oj in objs)
        {
            if (oj != null)
            {
                count++;
                ((GUITexture)oj).enabled = !disable;
            }
        }
    }
}
