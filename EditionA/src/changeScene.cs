/*
 * Shows a loading screen between scenes and then starts loading the scene stored in
 * GameCanvas.bufferScene. Awake looks up the splash and loading quads, a black overlay and two
 * text objects by their paths in the hierarchy. Start chooses which of them are visible from
 * GameCanvas.lastScene. The first Update then prints load info and asks the game canvas to switch
 * scenes.
 */
using UnityEngine;

public class changeScene : MonoBehaviour
{
    GameCanvas gameCanvas;

    GUIQuadObj splashLoading;
    GUIQuadObj splashLogo;
    GUIQuadObj mainMenuLoading;
    GUIQuadObj splashCopyright;
    GUITexture blackLayer;

    GUITextObj fontLoading;
    GUITextObj fontCopyright;

    /// <summary>
    /// Counts Update calls since Start reset it to zero. Only the value 1 triggers the switch.
    /// </summary>
    int count;

    /// <summary>
    /// GameObject.Find returns null for a missing path, and calling GetComponent on that null
    /// throws here. A present object without the component instead leaves the field null, and the
    /// code fails later in Start.
    /// </summary>
    void Awake()
    {
        gameCanvas =
            GameObject.Find("GameScript").
            GetComponent(typeof(GameCanvas)) as GameCanvas;

        splashLoading = GameObject.Find("UI/Splash/Logo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        mainMenuLoading = GameObject.Find("UI/MainMenu/Loading").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        splashLogo = GameObject.Find("UI/SplashLogo/MainLogo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        splashCopyright = GameObject.Find("UI/Copyright/Logo").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        blackLayer = GameObject.Find("UI/BlackPlane").GetComponent(typeof(GUITexture)) as GUITexture;

        fontLoading = GameObject.Find("UIFont/MainMenu/Loading").GetComponent(typeof(GUITextObj)) as GUITextObj;
        fontCopyright = GameObject.Find("UIFont/MainMenu/Copyright").GetComponent(typeof(GUITextObj)) as GUITextObj;

        useGUILayout = false;
    }


    void Start()
    {
        count = 0;
        // Coming from the splash shows the splash quads. Coming from the menu or any in-game scene
        // shows only the main-menu loading quad over an opaque black layer. Any other lastScene
        // value leaves every object as the scene set it.
        switch (GameCanvas.lastScene)
        {
            case GameCanvas.SCENE_INDEX.SPLASH:
                splashLoading.Visible = true;
                splashLogo.Visible = true;
                splashCopyright.Visible = true;

                fontLoading.Text = TextBuilder.GetText(TextBuilder.TEXT_STRING.LOADING);
                fontLoading.Position = TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.LOADING_SPLASH);

                fontCopyright.Position = TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.SPLASH_COPYRIGHT);

                break;

            case GameCanvas.SCENE_INDEX.MAINMENU:
            case GameCanvas.SCENE_INDEX.INGAME_01:
            case GameCanvas.SCENE_INDEX.INGAME_02:
            case GameCanvas.SCENE_INDEX.INGAME_03:
            case GameCanvas.SCENE_INDEX.INGAME_04:
                blackLayer.color = new Color(0f, 0f, 0f, 1f);

                mainMenuLoading.Visible = true;
                splashLoading.Visible = false;
                splashLogo.Visible = false;
                splashCopyright.Visible = false;

                fontLoading.Text = TextBuilder.GetText(TextBuilder.TEXT_STRING.LOADING);
                fontLoading.Position = TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.LOADING_MAINMENU);

                fontCopyright.Position = TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.SPLASH_COPYRIGHT);
                break;
        }


        SceneManager.RemoveInstance();
    }

    void Update()
    {
        count++;

        // Comparing for equality runs the switch exactly once, on the first Update. Later frames
        // only keep incrementing count.
        if (count == 1)
        {
            gameCanvas.PrintLoadInfo();
            gameCanvas.SwitchScene(GameCanvas.bufferScene, false);
        }
    }

}
