/*
 * Shows a loading display matched to the scene being left, then on its second frame asks
 * GameCanvas to switch to GameCanvas.bufferScene. Start picks the display from
 * GameCanvas.lastScene, and Update counts frames so the switch waits one frame.
 */
using UnityEngine;

#pragma warning disable 109
#pragma warning disable 114

[System.Serializable]
public class changeScene : MonoBehaviour {
    private GameCanvas gameCanvas;
    private GUIQuadObj splashLoading;
    private GUIQuadObj mainMenuLoading;
    private GUITexture blackLayer;
    private GUITextObj fontLoading;
    private int count;
    public virtual void Awake() {
        gameCanvas = GameObject.Find("GameScript").GetComponent<GameCanvas>();
        splashLoading = GameObject.Find("UI/Splash/Loading").GetComponent<GUIQuadObj>();
        mainMenuLoading = GameObject.Find("UI/MainMenu/Loading").GetComponent<GUIQuadObj>();
        blackLayer = GameObject.Find("UI/BlackPlane").GetComponent<GUITexture>();
        fontLoading = GameObject.Find("UIFont/MainMenu/Loading").GetComponent<GUITextObj>();
    }
    public virtual void Start() {
        float alpha = Time.time;
        bool dir = true;
        count = 0;
        // Scene 0 shows the splash loading quad with the label at y 50. Scenes 1 through 5 cover
        // the screen with an opaque black layer, show the main-menu loading quad, and put the
        // label at y 45. Any other value changes nothing.
        switch (GameCanvas.lastScene) {
            case 0:
                splashLoading.Visible = true;
                fontLoading.Text = "Loading";
                fontLoading.Location = new Vector2(245, 50);
                break;
            case 1:
                blackLayer.color = new Color(0, 0, 0, 1);
                mainMenuLoading.Visible = true;
                fontLoading.Text = "Loading";
                fontLoading.Location = new Vector2(245, 45);
                break;
            case 2: case 3: case 4: case 5:
                blackLayer.color = new Color(0, 0, 0, 1);
                mainMenuLoading.Visible = true;
                fontLoading.Text = "Loading";
                fontLoading.Location = new Vector2(245, 45);
                break;
        }
    }
	public virtual void Update () {
        count++;
        // The first Update only counts, so at least one frame is drawn with the loading display
        // before the switch. The switch happens on the second Update.
        if (count > 1) {
            gameCanvas.PrintLoadInfo();
            gameCanvas.SwitchScene(GameCanvas.bufferScene);
            // The switch is requested once; this object goes with the scene.
            enabled = false;
        }
	}
    public virtual void Main () {}
}
