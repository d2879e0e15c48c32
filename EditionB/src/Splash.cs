/*
 * Runs the opening splash: the logo fades in, holds, and fades out on a timer, then a prompt asks
 * about music and sound effects, and the player's answer starts loading the next scene. Awake
 * caches every scene object it drives and gives the two SplashButtonControl buttons their indices,
 * which they later pass back through TouchOnSplash. Update advances the fade while uiState is 0
 * and moves to state 1 when the fade ends. TouchOnSplash moves to state 2, and SetUI applies
 * whichever state is current.
 */
using UnityEngine;

#pragma warning disable 109
#pragma warning disable 114

[System.Serializable]
public class Splash : MonoBehaviour {
    private GUIQuadMgr quadMgr;
    private GUIQuadObj quadObject;
    private GameCanvas gameCanvas;
    private PlayerProfile playerProfile;
    private TouchController touchController;
    private SoundManager soundManager;
    private float lastTime;
    /// <summary>
    /// Time at which the logo reached full alpha; the one-second hold before the fade-out is
    /// measured from it.
    /// </summary>
    private float stateTime;
    private float alpha;
    private bool alphaChange;
    /// <summary>
    /// False while fading in, true while fading out; it starts false, so the logo fades in first.
    /// </summary>
    private bool fadeDir;
    private float fadeSpeed = 0.1f;
    private GUIQuadObj loading;
    private GUITextObj fontLoading;
    /// <summary>
    /// 0 while the logo fades, 1 while the sound prompt shows, 2 once a button has been chosen.
    /// </summary>
    private int uiState;
    private GUITextObj soundText;
    private GameObject soundOn;
    private GameObject soundOff;
    public virtual void Awake() {
        gameCanvas = GameObject.Find("GameScript").GetComponent<GameCanvas>();
        touchController = GameObject.Find("GameScript").GetComponent<TouchController>();
        soundManager = GameObject.Find("GameScript").GetComponent<SoundManager>();
        playerProfile = GameObject.Find("GameScript").GetComponent<PlayerProfile>();
        quadObject = GameObject.Find("Splash/Logo").GetComponent<GUIQuadObj>();
        quadObject.enabled = true;
        quadMgr = GameObject.Find("Splash/Logo").transform.parent.GetComponent<GUIQuadMgr>();
        loading = GameObject.Find("UI/MainMenu/Loading").GetComponent<GUIQuadObj>();
        fontLoading = GameObject.Find("UIFont/MainMenu/Loading").GetComponent<GUITextObj>();
        lastTime = Time.time;
        touchController.enabled = false;
        alphaChange = true;
        soundText = GameObject.Find("UIFont/MainMenu/SoundText").GetComponent<GUITextObj>();
        soundOn = GameObject.Find("UI/SplashButton/SoundOn");
        (soundOn.GetComponent<SplashButtonControl>()).SetButtonIndex(0);
        soundOff = GameObject.Find("UI/SplashButton/SoundOff");
        (soundOff.GetComponent<SplashButtonControl>()).SetButtonIndex(1);
    }
    public virtual void Start() {
        quadObject.Visible = true;
        // The logo starts fully transparent, so the first Update ticks fade it in.
        int alpha = 0;
        Color c;
        c = quadObject.Tint;
        c.a = alpha;
        quadObject.Tint = c;
        soundText.Text = string.Empty;
        soundText.Location = new Vector2(240, 230);
    }
    public virtual void Update() {
        bool dir = true;
        // The fade steps on a fixed 0.08 s tick rather than every frame. At 0.1 per step, the
        // fade-in takes about ten ticks, roughly 0.8 s, and the fade-out takes about the same.
        if (Time.time - lastTime >= 0.08f) {
            lastTime = Time.time;
            if (uiState == 0) {
                if (alphaChange) {
                    Color c = quadObject.Tint;
                    // The exact comparison works because the fade-in clamps alpha to 1.0f. The
                    // logo is then held for one second from stateTime, and the first step after
                    // that drops it to 0.9, so the fade-out branch takes over.
                    if (c.a == 1) {
                        if (Time.time - stateTime >= 1) {
                            c.a -= fadeSpeed;
                        } else {
                            // Returning here skips writing the tint, which keeps the alpha at
                            // exactly 1 for the next tick's check.
                            return;
                        }
                    } else if (fadeDir == dir) {
                        c.a -= fadeSpeed;
                        if (c.a <= 0) {
                            c.a = 0;
                            fadeDir = false;
                            // Clearing alphaChange ends the fade; on the next tick Update moves to
                            // the sound prompt.
                            alphaChange = false;
                        }
                    } else {
                        c.a += fadeSpeed;
                        if (c.a >= 1.0f) {
                            c.a = 1.0f;
                            fadeDir = true;
                            stateTime = Time.time;
                        }
                    }
                    quadObject.Tint = c;
                } else {
                    uiState = 1;
                    SetUI();
                }
            }
        }
    }
    public virtual void TouchOnSplash(int index) {
        switch (index) {
            case 0:
                uiState = 2;
                SetUI();
                break;
            case 1:
                // The off choice stores zero in game settings 0 and 1 before loading, while index
                // 0 leaves them unchanged.
                playerProfile.SetGameSetting(0, 0);
                playerProfile.SetGameSetting(1, 0);
                uiState = 2;
                SetUI();
                break;
        }
    }
    public virtual void SetUI() {
        switch (uiState) {
            case 1:
                soundText.Text = "Enable music and SFX?";
                (soundOn.GetComponent<GUIQuadObj>()).Visible = true;
                (soundOff.GetComponent<GUIQuadObj>()).Visible = true;
                break;
            case 2:
                soundText.Text = string.Empty;
                (soundOn.GetComponent<GUIQuadObj>()).Visible = false;
                (soundOff.GetComponent<GUIQuadObj>()).Visible = false;
                // Turns off rendering through the logo's parent GUIQuadMgr and shows the loading
                // quad and label before asking GameCanvas for scene 1.
                quadMgr.RendererEnabled(false);
                loading.Visible = true;
                fontLoading.Text = "Loading";
                fontLoading.Location = new Vector2(245, 50);
                gameCanvas.SwitchScene(1);
                break;
            default:
                break;
        }
    }
    public virtual void Main () {}
}
