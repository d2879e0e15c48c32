/*
 * Drives one touchable control of the options screen. onGUIDown drops repeated touches, starts a
 * grow-and-shrink pulse on the quad and passes the touch to the OptionPanel under UI/MainMenu.
 * Update advances that pulse and an optional alpha blink on each frame. The panel assigns each
 * instance its option through SetButtonIndex while it sets itself up.
 */
using UnityEngine;

public class OptionButtonControl : MonoBehaviour
{
    private GUIQuadObj quadObject;
    private GameObject buttonObject;
    private OptionPanel optionPanel;

    /// <summary>
    /// The option this control stands for, assigned by OptionPanel.InitUI; until then it holds the
    /// enum's zero value, Back.
    /// </summary>
    private OptionPanel.Option index;
    /// <summary>
    /// Option of the last touch that ran to the end of onGUIDown; Update reads it when a pulse
    /// finishes, and SetScaleChange clears it to None.
    /// </summary>
    private OptionPanel.Option hitIndex;
    private Touch lastTouch;

    private bool scaleChange = false;
    private bool scaleLoop = false;
    private bool scaleDown = false;
    private bool alphaChange = false;
    private bool fadeDir = false;

    private Vector2 scaleOriginal = new Vector2();

    private float fadeSpeed = 0.15f;
    private float changeSpeed = 0.07f;
    /// <summary>
    /// Time.time of the last touch that onGUIDown accepted.
    /// </summary>
    private float m_lastTouchTime = 0.0f;

    private void Awake()
    {
        useGUILayout = false;
        buttonObject = gameObject;
        quadObject = buttonObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        // GameObject.Find sees only active objects, so UI/MainMenu must be active when this Awake
        // runs.
        optionPanel = GameObject.Find("UI/MainMenu").GetComponent(typeof(OptionPanel)) as OptionPanel;
    }

    // Use this for initialization
    void Start()
    {
        scaleOriginal = quadObject.Scale;
    }

    // Update is called once per frame
    void Update()
    {
        if (alphaChange)
        {
            Color spriteColor;
            spriteColor = quadObject.Tint;

            // Alpha moves 0.15 per frame and turns at 0 and 1. After SetAlphaChange sets it to 1
            // with fadeDir false, the first step clamps at 1 and turns, and the seventh step
            // reaches 0.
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
                // The shrink step is fixed and not scaled by scaleOriginal: at 0.07 it is 0.056
                // per frame, so from 1.25 the fifth step falls below 1 and is clamped to the
                // original.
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
                // With the default changeSpeed of 0.07 and an original scale of 1, the grow steps
                // give 1.07, 1.14 and 1.21; the fourth passes the test below and is clamped to
                // 1.25.
                spriteScale += new Vector2(scaleOriginal.x, scaleOriginal.y) * changeSpeed;
                if (spriteScale.x >= scaleOriginal.x * 1.25f || spriteScale.y >= scaleOriginal.y * 1.25f)
                {
                    spriteScale = new Vector2(scaleOriginal.x, scaleOriginal.y) * 1.25f;

                    scaleDown = true;
                }
            }

            quadObject.Scale = spriteScale;

            // The pulse has finished only after the shrink returns to the original scale. Looping
            // restarts it, and a Back hit is then handed to the panel as a back press.
            if (!scaleChange)
            {
                if (scaleLoop) scaleChange = true;

                switch (hitIndex)
                {
                    case OptionPanel.Option.Back:
                        optionPanel.TouchOnOption(OptionPanel.Option.Back, lastTouch);
                        break;
                    default:
                        break;
                }
            }
        }
    }

    public void SetAlphaChange(bool enable)
    {
        // Alpha goes back to opaque both when the blink starts and when it stops.
        alphaChange = enable;

        Color spriteColor;
        spriteColor = quadObject.Tint;
        spriteColor.a = 1;
        quadObject.Tint = spriteColor;
    }

    public void SetScaleChange(bool enable, bool loop)
    {
        scaleChange = enable;
        scaleLoop = loop;
        // changeSpeed stays 0.02 for every later pulse, tap pulses included; from scale 1 the grow
        // phase then needs thirteen frames to reach 1.25.
        changeSpeed = 0.02f;
        // Clearing hitIndex keeps the end of a looping pulse from sending a Back press.
        hitIndex = OptionPanel.Option.None;
    }

    public void SetButtonIndex(OptionPanel.Option _index)
    {
        index = _index;
    }

    public void onGUIDown(Touch pTouch)
    {
        // A touch less than 0.2 s after the last accepted one is ignored, and the timestamp is
        // left as it was.
        if (Time.time - m_lastTouchTime < 0.2) 
        {
            return;
        }

        m_lastTouchTime = Time.time; 

        lastTouch = pTouch;
        // A tapped Back only pulses and plays the arrow sound, and returns before hitIndex is
        // assigned.
        if (pTouch.tapCount > 0)
        {
            scaleChange = true;

            switch (index)
            {
                case OptionPanel.Option.Back:
                    optionPanel.PlayTrack(SoundManager.Track.UIArrow);
                    return;
                default:
                    break;
            }
        }

        // Bars cancel any pulse and move their fill to the touch at once; Back and Reset go to the
        // panel, which for Reset opens or answers the confirmation.
        switch (index)
        {
            case OptionPanel.Option.Back:
                scaleChange = true;
                optionPanel.TouchOnOption(index, pTouch);
                break;
            case OptionPanel.Option.BarSFX:
                scaleChange = false;
                optionPanel.AdjustBar(OptionPanel.Option.BarSFX, lastTouch);
                break;
            case OptionPanel.Option.BarMusic:
                scaleChange = false;
                optionPanel.AdjustBar(OptionPanel.Option.BarMusic, lastTouch);
                break;

            case OptionPanel.Option.BarSen:
                scaleChange = false;
                optionPanel.AdjustBar(OptionPanel.Option.BarSen, lastTouch);
                break;
            case OptionPanel.Option.ResetButton:
                optionPanel.PlayTrack(SoundManager.Track.UIArrow);
                optionPanel.TouchOnOption(index, pTouch);
                scaleChange = true;
                break;
            default:
                break;
        }
        hitIndex = index;
    }

    public void onGUIMoved(Touch pTouch)
    {
        // For a bar the panel keeps adjusting whichever bar the drag started on.
        optionPanel.TouchOnOption(index, pTouch);
    }
}
