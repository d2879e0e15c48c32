/*
 * Runs the options screen: it lists the five option controls and five text labels, shows or hides
 * the screen, and turns touches on the three bars into fill widths and master volumes. Button
 * controls call TouchOnOption and AdjustBar, and lastAdjustBar ties a drag to the bar where it
 * began. Fill widths are percentages of bar[0].Width. RestoreSetting rebuilds fills and volumes
 * from PlayerProfile when the screen opens, and leaving through SetUI saves the widths back before
 * MainMenuPanel takes over.
 */
using System.Collections;
using System;

using UnityEngine;

public class OptionPanel : MonoBehaviour
{
    /// <summary>
    /// Values 0 to 4 also index buttonName and allButton, so the path order must follow this enum.
    /// </summary>
    public enum Option
    {
        None = -1,
        Back = 0,
        BarSFX = 1,
        BarMusic = 2,
        BarSen = 3,
        ResetButton = 4,
    }

    /// <summary>
    /// Values index allFont, which InitUI fills in fontName order; both must keep the same order.
    /// </summary>
    public enum OptionFont
    {
        Option,
        Restore,
        Title,
        Text17,
        Button,
    }

    private ArrayList allButton;
    private ArrayList allFont;
    /// <summary>
    /// Set by InitUI, so only the first of the Awake and Start calls builds the lists.
    /// </summary>
    private bool inited = false;
    /// <summary>
    /// The bar a drag is bound to; None means none is bound yet. Once set, only a Began touch on a
    /// bar or SetLastAjust replaces it.
    /// </summary>
    private Option lastAdjustBar = Option.None;
    private MainMenuPanel menuMain = null;
    private PlayerProfile playerProfile = null;
    private SoundManager soundManager = null;
    private GameObject menuFontOption = null;

    private string[] buttonName;

    private string[] fontName =
    {
        "Option",
        "Restore",
        "Title",
        "Text17",
        "Button",
    };

    /// <summary>
    /// True while the reset confirmation is shown; Back and ResetButton then answer it instead of
    /// acting normally.
    /// </summary>
    private bool drawConfirm = false;
    /// <summary>
    /// Screen x where every fill starts; 203 is used until RestoreSetting reads the position from
    /// InterfaceBuilder.
    /// </summary>
    private int barStartX = 203;

    // button component
    private GUIQuadObj barMusic = null;
    /// <summary>
    /// These fill quads show each setting by their width; they are separate from the touch quads
    /// kept in bar.
    /// </summary>
    private GUIQuadObj barSFX = null;
    private GUIQuadObj barSen = null;
    private GUIQuadObj optionBG = null;
	private GUIQuadObj optionBGMirror = null;
	private GUIQuadObj optionBGUpper = null;
	private GUIQuadObj optionBGUpperMirror = null;
	private GUIQuadObj bgGrey01 = null;
	private GUIQuadObj bgGrey02 = null;
	private GUIQuadObj bgGrey03 = null;
	private GUIQuadObj bgTitle = null;
    /// <summary>
    /// Touch quads of the three bar controls in SFX, Music, Sen order; bar[0].Width is the full 100
    /// percent width for all three fills.
    /// </summary>
    private GUIQuadObj[] bar = null;

    #region Mono

    private void Awake()
    {
        useGUILayout = false;

        if (!inited)
        {
            InitUI();
        }
    }

    // Use this for initialization
    private void Start()
    {
        if (!inited)
        {
            InitUI();
        }
    }

    #endregion

    #region public

    public void activeMenu(bool enable)
    {
        // barMusic is read further down, so InitUI must have run before this call.
        gameObject.SetActiveRecursively(enable);

        // Cached after the first lookup; UIFont/Option must be active then, since GameObject.Find
        // skips inactive objects.
        if (!menuFontOption)
            menuFontOption = GameObject.Find("UIFont/Option");

        menuFontOption.SetActiveRecursively(enable);
		
        barMusic.gameObject.transform.parent.gameObject.SetActiveRecursively(enable);
        // force resume
        (barMusic.gameObject.transform.parent.gameObject.GetComponent(typeof(InterfaceBuilder)) as InterfaceBuilder).ForceStart();
    }

    public void InitUI()
    {
        inited = true;

        menuMain = GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel)) as MainMenuPanel;

        playerProfile = PlayerProfile.GetInstance();
        soundManager = SoundManager.GetInstance();

        // initial button list
        allButton = new ArrayList();

        // These four resolutions take the bars from the UI/_ipad_Texture2 group, and all others
        // take the copies under UI/MainMenu; Back and Reset come from UI/MainMenu in both cases.
        if( (// 1024 x 768
            Version.BestFitResolution == SupportedResolution.Resolution1024x768 ||
            Version.BestFitResolution == SupportedResolution.Resolution1024x600 ||
            Version.BestFitResolution == SupportedResolution.Resolution800x480 ||
            Version.BestFitResolution == SupportedResolution.Resolution320x240 ) )
        {
            buttonName = new string[]
            {
                "UI/MainMenu/BackButton",
                "UI/_ipad_Texture2/BarSFX",
                "UI/_ipad_Texture2/BarMusic",
                "UI/_ipad_Texture2/BarSen",
                "UI/MainMenu/ResetButton",
            };
            barSFX = GameObject.Find("UI/_ipad_Texture2/Bar01").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
            barMusic = GameObject.Find("UI/_ipad_Texture2/Bar02").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
            barSen = GameObject.Find("UI/_ipad_Texture2/Bar03").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        }
        else
        {
            buttonName = new string[]
            {
                "UI/MainMenu/BackButton",
                "UI/MainMenu/BarSFX",
                "UI/MainMenu/BarMusic",
                "UI/MainMenu/BarSen",
                "UI/MainMenu/ResetButton",
            };
            barSFX = GameObject.Find("UI/MainMenu/Bar01").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
            barMusic = GameObject.Find("UI/MainMenu/Bar02").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
            barSen = GameObject.Find("UI/MainMenu/Bar03").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        }

        // 初始所有按鈕物件
        InGamePanel.ActionButton actionButton;

        // Each control learns its option from its position, so buttonName[i] must name the object
        // for Option value i.
        for (int i = 0; i <= 4; ++i)
        {
            actionButton = new InGamePanel.ActionButton();
            actionButton.actionButton = GameObject.Find(buttonName[i]);
            actionButton.actionIndex = i;

            (
				actionButton.actionButton.GetComponent(typeof(OptionButtonControl)) as OptionButtonControl).SetButtonIndex((Option)i);

            allButton.Add(actionButton);
        }

        // initial font list
        allFont = new ArrayList();

        // Each fontName entry must be an active child of UIFont/Option with a FontControl, or
        // GetComponent is called on null.
        for (int i = 0; i <= 4; ++i)
        {
            FontControl tFontControl = GameObject.Find("UIFont/Option/" + fontName[i]).GetComponent(typeof(FontControl)) as FontControl;
            allFont.Add(tFontControl);
        }
        // find component
        bgTitle = GameObject.Find("UI/MainMenu/BGRed").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        optionBG = GameObject.Find("UI/MainMenu/BG").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		optionBGMirror = GameObject.Find("UI/MainMenu/BG_mirror").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		optionBGUpper = GameObject.Find("UI/MainMenu/BG_upper").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		optionBGUpperMirror = GameObject.Find("UI/MainMenu/BG_uppermirror").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		bgGrey01 = GameObject.Find("UI/MainMenu/BGGrey1").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		bgGrey02 = GameObject.Find("UI/MainMenu/BGGrey2").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		bgGrey03 = GameObject.Find("UI/MainMenu/BGGrey3").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		
		
        bar = new GUIQuadObj[3];
        for (int i = 0; i < 3; ++i)
        {
            // allButton[1] to allButton[3] are BarSFX, BarMusic and BarSen, so bar holds their
            // quads in that order.
            bar[i] = (allButton[1 + i] as InGamePanel.ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			
        }
    }

    public void SetUI(MainMenuPanel.UI index)
    {
        float preParDistanceWidth;
        GUIQuadObj pre;

        if (index == MainMenuPanel.UI.Option)
        {
            {
                bgTitle.Visible = true;
                optionBG.Visible = true;
				optionBGMirror.Visible = true;
				optionBGUpper.Visible = true;
				optionBGUpperMirror.Visible = true;
				bgGrey01.Visible = true;
				bgGrey02.Visible = true;
				bgGrey03.Visible = true;
                barMusic.Visible = true;
                barSFX.Visible = true;
                barSen.Visible = true;
                ((allButton[0] as InGamePanel.ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                ((allButton[4] as InGamePanel.ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;

                bar[0].Visible = true;
                bar[1].Visible = true;
                bar[2].Visible = true;

                SetPos(OptionFont.Option, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.OPTION_CHOICES));
                SetText(OptionFont.Option, TextBuilder.GetText(TextBuilder.TEXT_STRING.OPTION_CHOICES));
                SetPos(OptionFont.Title, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.OPTION));
                SetText(OptionFont.Title, TextBuilder.GetText(TextBuilder.TEXT_STRING.OPTION));

                barSFX.Location = new Vector2(barStartX + Mathf.CeilToInt((float)(barSFX.Width / 2)), barSFX.Location.y);
                barMusic.Location = new Vector2(barStartX + Mathf.CeilToInt((float)(barMusic.Width / 2)), barMusic.Location.y);
                barSen.Location = new Vector2(barStartX + Mathf.CeilToInt((float)(barSen.Width / 2)), barSen.Location.y);

                // On opening, every fill width, fill position and both volumes are reloaded from
                // the stored profile values.
                RestoreSetting();
            }
        }
        else
        {
            pre = null;
            bgTitle.Visible = false;
            optionBG.Visible = false;
			optionBGMirror.Visible = false;
			optionBGUpper.Visible = false;
			optionBGUpperMirror.Visible = false;
			bgGrey01.Visible = false;
			bgGrey02.Visible = false;
			bgGrey03.Visible = false;
            barMusic.Visible = false;
            barSFX.Visible = false;
            barSen.Visible = false;
            ((allButton[0] as InGamePanel.ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
            ((allButton[4] as InGamePanel.ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;

            bar[0].Visible = false;
            bar[1].Visible = false;
            bar[2].Visible = false;

            SetText(OptionFont.Option, string.Empty);
            SetText(OptionFont.Restore, string.Empty);
            SetText(OptionFont.Title, string.Empty);

            // Saves each fill as a whole percentage of bar[0].Width, so a 150-wide fill on a
            // 200-wide bar stores 75. i is cast to GAME_SETTING_FIELD, so fields 0, 1 and 2 belong
            // to SFX, Music and Sen.
            for (int i = 0; i <= 2; ++i)
            {
                if (i == 0)
                {
                    pre = barSFX;
                }
                else if (i == 1)
                {
                    pre = barMusic;
                }
                else if (i == 2)
                {
                    pre = barSen;
                }
                preParDistanceWidth = pre.Width;

                playerProfile.SetGameSetting((PlayerProfile.GAME_SETTING_FIELD)i, Mathf.RoundToInt((preParDistanceWidth / bar[0].Width) * 100));
            }

            // The settings are written before the main menu is shown.
            menuMain.SetUI(MainMenuPanel.UI.MainMenu);
        }
    }

    // 播放音效
    public void PlayTrack(SoundManager.Track index)
    {
        menuMain.PlayTrack(index);
    }

    public void DrawBackMenu(bool draw)
    {
        // Both confirmation labels get position and text on every call; when hiding, the else
        // branch blanks them again.
        SetPos(OptionFont.Text17, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.OPTION_BACK_MSG));
        SetPos(OptionFont.Button, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.OPTION_BACK_BUTTON));
        SetText(OptionFont.Button, TextBuilder.GetText(TextBuilder.TEXT_STRING.OPTION_BACK_BUTTON));
        SetText(OptionFont.Text17, TextBuilder.GetText(TextBuilder.TEXT_STRING.OPTION_BACK_MSG));
        drawConfirm = draw;

        // Fills and touch quads hide together while the confirmation is up and come back when it
        // closes.
        barMusic.Visible = !drawConfirm;
        barSFX.Visible = !drawConfirm;
        barSen.Visible = !drawConfirm;

        bar[0].Visible = !drawConfirm;
        bar[1].Visible = !drawConfirm;
        bar[2].Visible = !drawConfirm;

        if (drawConfirm)
        {
            SetText(OptionFont.Restore, string.Empty);
            SetText(OptionFont.Option, string.Empty);
        }
        else
        {
            SetText(OptionFont.Text17, string.Empty);
            SetText(OptionFont.Button, string.Empty);
            SetText(OptionFont.Option, TextBuilder.GetText(TextBuilder.TEXT_STRING.OPTION_CHOICES));
        }
    }

    public void RestoreSetting()
    {
        // Inverse of the save in SetUI: width = bar[0].Width * setting / 100, so 75 on a 200-wide
        // bar gives 150. Each fill is then placed half its width, times Scale.x, right of
        // barStartX.
        GUIQuadObj bar = null;

        for (int i = 0; i <= 2; ++i)
        {
            if (i == 0)
            {
                bar = barSFX;
            }
            else if (i == 1)
            {
                bar = barMusic;
            }
            else if (i == 2)
            {
                bar = barSen;
            }

            // This refreshes barStartX from the SFX touch position, and AdjustBar and SetUI use
            // that value later.
            barStartX = (int)InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH).x;
            bar.Width = (int)(((float)this.bar[0].Width) * playerProfile.GetGameSetting((PlayerProfile.GAME_SETTING_FIELD)i) / 100);
            bar.Location = new Vector2(barStartX + (bar.Width / 2) * bar.Scale.x, bar.Location.y);
        }

        // Settings are percentages, so 75 gives a master volume of 0.75; the Sen bar sets only a
        // width and no volume.
        soundManager.SetMasterVolume(SoundManager.SoundType.SFX, playerProfile.GetGameSetting(PlayerProfile.GAME_SETTING_FIELD.SE_VOLUME) / 100.0f);
        soundManager.SetMasterVolume(SoundManager.SoundType.BGMusic, playerProfile.GetGameSetting(PlayerProfile.GAME_SETTING_FIELD.BG_VOLUME) / 100.0f);
    }

    public void TouchOnOption(Option buttonIndex, Touch lastTouch)
    {
        switch (buttonIndex)
        {
            // None carries on a drag of the bar bound in lastAdjustBar; if no bar is bound, the
            // touch is ignored.
            case Option.None:
                // proceed mouse move event
                if (this.lastAdjustBar != Option.None)
                {
                    AdjustBar(this.lastAdjustBar, lastTouch);
                }
                break;
            // Back first closes an open confirmation; otherwise it saves the settings and leaves
            // through SetUI.
            case Option.Back:
                if (drawConfirm)
                {
                    DrawBackMenu(false);
                }
                else
                {
                    SetUI(MainMenuPanel.UI.MainMenu);
                }
                break;
            case Option.BarSFX:
            case Option.BarMusic:
            case Option.BarSen:
                // Began binds the touched bar; later phases keep an existing binding, so a drag
                // that slides onto another bar keeps moving the one it began on.
                if (lastTouch.phase == TouchPhase.Began)
                {
                    lastAdjustBar = buttonIndex;
                }
                else
                {
                    if (this.lastAdjustBar == Option.None)
                    {
                        lastAdjustBar = buttonIndex;
                    }
                }
                AdjustBar(lastAdjustBar, lastTouch);
                break;
            // The first press opens the confirmation; a press while it is open closes it and
            // reloads the stored settings through RestoreSetting.
            case Option.ResetButton:
                if (drawConfirm)
                {
                    DrawBackMenu(false);
                    RestoreSetting();
                }
                else
                {
                    DrawBackMenu(true);
                }
                break;
            default:
                break;
        }
    }

    public void AdjustBar(Option index, Touch lastTouch)
    {
        // Only BarSFX, BarMusic and BarSen select a fill, and callers pass one of these.
        GUIQuadObj bar = null;

        if (index == Option.BarSFX)
        {
            bar = barSFX;
        }
        else if (index == Option.BarMusic)
        {
            bar = barMusic;
        }
        else if (index == Option.BarSen)
        {
            bar = barSen;
        }
        Vector2 touchPos;
        touchPos = lastTouch.position;

        // On iPhone 4 and fourth-generation iPod touch the touch is scaled to 480x320 units: on a
        // 960x640 screen the factors are 0.5, so x 706 becomes 353.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            int width = Screen.width;
            int height = Screen.height;

            float px = 480.0f / width;
            float py = 320.0f / height;

            if (iPhoneSettings.generation == iPhoneGeneration.iPhone4
                || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen)
            {
                touchPos.x = touchPos.x * px;
                touchPos.y = touchPos.y * py;
            }
        }
        
        float preparDistanceWidth = bar.Width;
        // The += line reduces to touchPos.x - barStartX, which is then clamped to 0..bar[0].Width
        // and divided by Scale.x. With barStartX 203, a 200-wide full bar and scale 1, x 353 gives
        // 150 and x 500 gives 200.
        if (lastTouch.phase == TouchPhase.Moved)
        {
            preparDistanceWidth += touchPos.x - barStartX - preparDistanceWidth;
            preparDistanceWidth = Mathf.Max(0,preparDistanceWidth);
            preparDistanceWidth = Mathf.Min(preparDistanceWidth,this.bar[0].Width);
            preparDistanceWidth = preparDistanceWidth / bar.Scale.x; 
            bar.Width = (int)preparDistanceWidth;
        }
        else if (lastTouch.phase == TouchPhase.Began)
        {
            // As in a drag: a touch left of the start gives an empty bar, and the width is divided by Scale.
            bar.Width = (int)(Mathf.Max(0, Mathf.Min(touchPos.x - barStartX, this.bar[0].Width)) / bar.Scale.x);
        }

        // Every phase, including those that leave the width as it was, moves the fill to half its
        // scaled width right of barStartX and applies the volume again.
        bar.Location = new Vector2(barStartX + Mathf.CeilToInt((float)(bar.Width / 2)) * bar.Scale.x, bar.Location.y);

        preparDistanceWidth = bar.Width;
        
        // set volume
        if (index == Option.BarSFX)
        {
            // Volume is the fraction of bar[0].Width, so a width of 150 gives 0.75; the Sen width
            // is stored only when SetUI leaves the screen.
            soundManager.SetMasterVolume(SoundManager.SoundType.SFX, preparDistanceWidth / this.bar[0].Width);
        }
        else if (index == Option.BarMusic)
        {
            soundManager.SetMasterVolume(SoundManager.SoundType.BGMusic, preparDistanceWidth / this.bar[0].Width);
        }
    }
	
	/// <summary>
	/// Lets a caller bind or clear the dragged bar; None ends the binding that TouchOnOption uses.
	/// </summary>
	public void SetLastAjust(Option index)
	{
		lastAdjustBar = index;
	}

    public void SetText(OptionFont fontIndex, string text)
    {
        (allFont[(int)fontIndex] as FontControl).SetText(text);
    }

    public void SetPos(OptionFont fontIndex, Vector2 pos)
    {
        (allFont[(int)fontIndex] as FontControl).GetTextObject().Position = pos;
    }

    public void SetFontColor(OptionFont fontIndex, Color colorValue)
    {
        (allFont[(int)fontIndex] as FontControl).GetTextObject().FontColor = colorValue;
    }

    #endregion
}
