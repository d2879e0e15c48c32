/*
 * Handles one control of the ranking screen. A touch starts a grow-and-shrink pulse and plays a
 * sound, then acts on the RankingPanel under UI/Ranking: it switches tabs, pages medals, returns
 * to the main menu or opens a web page in the device browser. Update runs the per-frame blink and
 * pulse, and when a Back pulse ends it calls onGUIDown again, so the menu change follows the
 * animation. Version.IS_FULL_VERSION decides which actions exist.
 */
using System;

using UnityEngine;

public class RankingButtonControl : MonoBehaviour
{
    private GUIQuadObj quadObject;
    private GameObject buttonObject;
    /// <summary>
    /// Which ranking control this is, set through SetButtonIndex; until then it holds the enum's
    /// default value.
    /// </summary>
    private RankingPanel.Rank index;

    private bool alphaChange = false;
    private bool fadeDir = false;
    private bool scaleChange = false;
    private bool scaleDown = false;

    private Vector2 scaleOriginal = new Vector2();

    private float fadeSpeed = 0.15f;
    private float changeSpeed = 0.07f;

    private RankingPanel currentPanel = null;

    /// <summary>
    /// Time.time of the last touch accepted outside the 0.2 s window; touches inside the window
    /// leave it unchanged.
    /// </summary>
    private float m_lastTouchTime = 0.0f;

    private void Awake()
    {
        useGUILayout = false;
    }

    // Use this for initialization
    void Start()
    {
        // References are cached in Start, not Awake, so SetAlphaChange needs Start to have run,
        // and UI/Ranking must be active for GameObject.Find.
        buttonObject = gameObject;

        quadObject = buttonObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        currentPanel = GameObject.Find("UI/Ranking").GetComponent(typeof(RankingPanel)) as RankingPanel;

        scaleOriginal = quadObject.Scale;
    }

    // Update is called once per frame
    void Update()
    {
        if (alphaChange)
        {
            Color spriteColor;
            spriteColor = quadObject.Tint;

            if (fadeDir)
            {
                spriteColor.a -= fadeSpeed;
                if (spriteColor.a <= 0)
                {
                    spriteColor.a = 0;
                    fadeDir = false;
                }
            }
            else
            {
                spriteColor.a += fadeSpeed;
                if (spriteColor.a >= 1)
                {
                    spriteColor.a = 1;
                    fadeDir = true;
                }
            }
            quadObject.Tint = spriteColor;
        }
        if (scaleChange)
        {
            Vector2 spriteScale;
            spriteScale = quadObject.Scale;

            if (scaleDown)
            {
                // The shrink takes off a fixed 0.056 per frame at changeSpeed 0.07, whatever
                // scaleOriginal is. The grow adds 7 percent of the original per frame and clamps
                // at 1.25 times it.
                spriteScale -= new Vector2(1, 1) * changeSpeed * 0.8f;

                if (spriteScale.x <= scaleOriginal.x * 1 || spriteScale.y <= scaleOriginal.y * 1.0f)
                {
                    spriteScale = new Vector2(scaleOriginal.x, scaleOriginal.y);

                    scaleDown = false;
                    scaleChange = false;
                }
            }
            else
            {
                spriteScale += new Vector2(scaleOriginal.x, scaleOriginal.y) * changeSpeed;

                if (spriteScale.x >= scaleOriginal.x * 1.25f || spriteScale.y >= scaleOriginal.y * 1.25f)
                {
                    spriteScale = new Vector2(scaleOriginal.x, scaleOriginal.y) * 1.25f;

                    scaleDown = true;
                }
            }

            quadObject.Scale = spriteScale;

            // When the Back pulse ends, an empty Touch with tapCount 0 is replayed so navigation
            // runs after the animation. The pulse lasts longer than 0.2 s, so it takes the later
            // branch, which returns to the menu as the early one does.
            if (!scaleChange)
            {
                if (index == RankingPanel.Rank.BackButton)
                {
                    onGUIDown(new Touch());
                }
            }
        }
    }

    public void SetAlphaChange(bool enable)
    {
        // The colour is kept and alpha goes back to 1, whether the blink starts or stops.
        alphaChange = enable;

        Color spriteColor;
        spriteColor = quadObject.Tint;
        quadObject.Tint = new Color(spriteColor.r, spriteColor.g, spriteColor.b, 1);
    }

    public void SetButtonIndex(RankingPanel.Rank _index)
    {
        index = _index;
    }

    public void onGUIDown(Touch pTouch)
    {
        // Inside the window a tap only pulses, and Back stops there. A touch with tapCount 0, such
        // as the one Update replays, plays the sound and for Back returns to the main menu; other
        // controls get only the sound.
        if ((Time.time - m_lastTouchTime) < 0.2)
        {
            if (pTouch.tapCount > 0)
            {
                scaleChange = true;

                if (index == RankingPanel.Rank.BackButton)
                {
                    return;
                }
            }

            currentPanel.PlayTrack(SoundManager.Track.UIArrow);

            switch (index)
            {
                case RankingPanel.Rank.BackButton:
                    currentPanel.GetMainMenu().SetUI(MainMenuPanel.UI.MainMenu);
                    break;
            }
            return;
        }

        m_lastTouchTime = Time.time; 

        // A real tap on Back waits for its pulse to end before navigating; other controls pulse
        // and act at once.
        if (pTouch.tapCount > 0)
        {
            scaleChange = true;

            if (index == RankingPanel.Rank.BackButton)
            {
                return;
            }
        }

        currentPanel.PlayTrack(SoundManager.Track.UIArrow);

        // The full version switches tabs, pages medals and puts the web page behind ConfirmButton;
        // otherwise only Back works and BGRed opens the web page.
        if (Version.IS_FULL_VERSION)
        {
            switch (index)    
            {
                case RankingPanel.Rank.BackButton:
                    currentPanel.GetMainMenu().SetUI(MainMenuPanel.UI.MainMenu);
                    break;
    
                case RankingPanel.Rank.BGRed:
                    // The pulse this tap started is cancelled, and SetUI redraws the screen with
                    // the new tab.
                    scaleChange = false;	
				    currentPanel.SetTab(RankingPanel.RankTab.Rank);
	                currentPanel.SetUI(MainMenuPanel.UI.Rank);
                    break;
                case RankingPanel.Rank.BGYellow:
                    scaleChange = false;
                    currentPanel.SetTab(RankingPanel.RankTab.Medal);
	                currentPanel.SetUI(MainMenuPanel.UI.Rank);          
                    break;
    
                case RankingPanel.Rank.RightButton:
                    // SetMedal gets true for RightButton and false for LeftButton, followed by a
                    // redraw.
                    currentPanel.SetMedal(true);
                    currentPanel.SetUI(MainMenuPanel.UI.Rank);
                    break;
                case RankingPanel.Rank.LeftButton:
                    currentPanel.SetMedal(false);
                    currentPanel.SetUI(MainMenuPanel.UI.Rank);
                    break;
    
                case RankingPanel.Rank.ConfirmButton:
                    // Opens a fixed web address in the external browser.
                    Application.OpenURL("http://m.gamestudio.example/");
                    break;
            }
        }
        else
        {
            switch (index)
            {
                case RankingPanel.Rank.BackButton:
                    currentPanel.GetMainMenu().SetUI(MainMenuPanel.UI.MainMenu);
                    break;
                case RankingPanel.Rank.BGRed:
                    Application.OpenURL("http://m.gamestudio.example/");
                    break;
            }
        }
    }
}
