using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GameCanvas : MonoBehaviour
{
	/// <summary>
	/// Scene indices: 0 splash, 1 main menu, 2 to 5 gameplay, 6 loading step.
	/// </summary>
	public static int lastScene = 0;
	public static int bufferScene = 0;
	public static int nextScene = 0;
	public static bool drawTapSplash = true;

	public static int nextLevel;						//start scene
	public static int playMode;							//start scene
	public static int turnLimit;						//start scene
	public static bool loadPlayer;						//load player from feedback

	private MainCamera mainCamera;							//maincamera
	private InGamePanel inGamePanel;						//in game panel
	private SceneManager sceneManager;						//scene manager
	private MainMenuPanel menuMain;							//main menu panel
	private PlayerProfile playerProfile;					//player profile
	private bool sceneSwitch = false;						//force switch scene

	private int forceCounter = 0;


	public virtual void Start () 
	{
		//every ramdom will be the same , this help to create the same combination
		UnityEngine.Random.seed = 10;

		//config iPhone setting
		iPhoneSettings.screenOrientation = iPhoneScreenOrientation.Landscape;
		iPhoneSettings.screenCanDarken = false;

		LoadScene();
	}

	public virtual void Update ()
	{
		//force change scene if going 
		if(sceneSwitch)
		{
			//delay some time to change scene
			++forceCounter;
			
			// Waits six frames after a switch request before loading, giving the loading screen
			// time to draw.
			if(forceCounter > 5)
			{
				sceneSwitch = false;
				AppLoadLevel();
				forceCounter = 0;
			}
		}
	}

	public virtual void SwitchScene (int scene) 
	{
		bufferScene = scene;
		lastScene = nextScene;
		nextScene = scene;
		sceneSwitch = true;

		//disable splash screen again
		if(nextScene >= 2 && nextScene <= 5) 
		{
			if(nextScene == 2) 
			{
				switch (nextLevel)
				{
				case 0:
				case 1:
				case 2:
					nextScene = 2;
					break;

				case 3:
				case 4:
				case 5:
					nextScene = 3;
					break;

				case 6:
				case 7:
				case 8:
					nextScene = 4;
					break;

				case 9:
					nextScene = 5;
					break;
				}

				bufferScene = nextScene;
			}

			drawTapSplash = false;
		}
		else if(nextScene != 0)
		{
			//turn black
			if(lastScene >= 2 && lastScene <= 5)
			{
				// inGamePanel is set only by LoadScene in gameplay scenes, so this needs a prior
				// gameplay scene.
				inGamePanel.DrawLoading(true,false);
			}
		}

		//go to the intro scene
		if(lastScene != 6) nextScene = 6;

	}

	public virtual void AppLoadLevel () 
	{
		Application.LoadLevel(nextScene);
	}

	public virtual void LoadScene () {
		playerProfile = (PlayerProfile)GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile));

		//gameplay scene
		if(nextScene >= 2 && nextScene <= 5) 
		{
			//set up all setting
			sceneManager = (SceneManager)GameObject.Find("GameScript/Scene").GetComponent(typeof(SceneManager));

			sceneManager.SetUpScene(playMode,nextLevel,turnLimit);

			mainCamera = (MainCamera)GameObject.Find("GameScript").GetComponent(typeof(MainCamera));
			
			inGamePanel = (InGamePanel)GameObject.Find("InGameUI").GetComponent(typeof(InGamePanel));
		}
		//splash scene
		else if(nextScene == 0) 
		{
		}
	}

	/// <summary>
	/// Destroys every loaded component, including this one's own objects, and logs the count.
	/// </summary>
	public virtual void Release () {
		print("******************");
		print("component");

		int counter = 0;

		//remove all Component , stop problem
		UnityEngine.Object[] all = Resources.FindObjectsOfTypeAll(typeof(Component));
		foreach (Component comp in all) 
		{
			if(comp) 
			{
				++counter;

				Destroy (comp);
			}
		}

		print("Total removed component "+counter);
		print("******************");
	}

	public virtual void PrintLoadInfo () {

		//if not iPhone, quit
		if(Application.platform != RuntimePlatform.IPhonePlayer) return;

		bool allPrint = true;

		if(allPrint) print("All "+Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Object)).Length);
		print("Textures " + Resources.FindObjectsOfTypeAll(typeof(Texture)).Length);
		print("AudioClips " + Resources.FindObjectsOfTypeAll(typeof(AudioClip)).Length);
		print("Meshes " + Resources.FindObjectsOfTypeAll(typeof(Mesh)).Length);
		print("Materials " + Resources.FindObjectsOfTypeAll(typeof(Material)).Length);
		print("GameObjects " + Resources.FindObjectsOfTypeAll(typeof(GameObject)).Length);
		print("Components " + Resources.FindObjectsOfTypeAll(typeof(Component)).Length);
		
		//find all game object
		int counter = 0;
		UnityEngine.Object[] all = Resources.FindObjectsOfTypeAll(typeof(GameObject));
		foreach (GameObject o in all) 
		{
			if (o) 
			{
				++counter;
			}
		}

		print("******************");
		print("Loaded gameObject " + counter);
		print("******************");

		//find all component
		counter = 0;
		all = Resources.FindObjectsOfTypeAll(typeof(Component));
		foreach (Component o in all) 
		{
			if (o) counter ++;
		}

		print("******************");
		print("Loaded component "+counter);
		print("******************");

		//find all texture
		all = Resources.FindObjectsOfTypeAll(typeof(Texture));
		counter = 0;
		foreach (Texture o in all) 
		{
			if (o) 
			{
				++counter;
			}
		}
		
		print("******************");
		print("Loaded textures "+counter);
		print("******************");

		all = Resources.FindObjectsOfTypeAll(typeof(AudioClip));
		counter = 0;
		foreach (AudioClip o in all) 
		{
			if (o) 
			{
				++counter;
			}
		}
		
		print("******************");
		print("Loaded audioClips "+counter);
		print("******************");


	}

	public virtual void DisableAllRenderer (bool disable) {
		UnityEngine.Object[] ren = Resources.FindObjectsOfTypeAll(typeof(Renderer));
		int j = 0;
		foreach (Renderer r in ren) 
		{
			if(r) 
			{
				++j;
				// True disables renderers and GUI textures and false enables them.
				r.enabled = !disable;
			}
		}
		
		UnityEngine.Object[] renderers = Resources.FindObjectsOfTypeAll(typeof(GUITexture));
		j = 0;
		foreach (GUITexture r in renderers) 
		{
			if(r) 
			{
				++j;
				r.enabled = !disable;
			}
		}
	}
}
