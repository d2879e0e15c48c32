/*
 * Drives the in-game HUD: overlays, action buttons, option sliders, name entry and ranking. Awake
 * finds every object named in buttonName and FontName and stores them in allButton and allFont in
 * list order, so the bare numbers used everywhere else (11, 25, 28, font 0, font 17) are positions
 * in those two lists. SetInGameInterface is the hub for each GameState. It hides the old
 * actionList, builds a new one, writes the texts, redraws the action points through SetPoint and
 * shows the new list. ButtonControl reads actionList through GetButtonArea to turn touches into
 * commands. Update fades the set-up and turn messages and advances the scene state. inOption
 * tracks the option overlay: 0 closed, 1 options, 2 quit prompt.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class InGamePanel : MonoBehaviour
{
    /// <summary>
    /// Start of the message fade window that Update measures from. SetStaticUI and the
    /// WaitSwapPlayer, WaitSetUp and PlayingMsg cases of SetInGameInterface reset it to Time.time.
    /// </summary>
    private float lastTime = 60.0f;
    /// <summary>
    /// Length in seconds of the message window. It stays 2.5 only until WaitSetUp sets it to 3.5 or
    /// PlayingMsg sets it to 1.0.
    /// </summary>
    private float fadeOutTime = 2.5f;

    private int actionBorder = 10;
    private Vector2 actionPosition = new Vector2(0, 260);
    private Vector2 actionOffset = new Vector2(20, 0);
    private Vector2 actionSize = new Vector2(60, 40);

    /// <summary>
    /// The buttons offered in the current state, in a fixed order. ButtonControl stores a touched
    /// button's position in this list as its hitIndex, and SetPoint dims entries by position, so
    /// the push order in SetInGameInterface is part of the contract.
    /// </summary>
    private Array actionList;
    /// <summary>
    /// One ActionButton per buttonName entry. Slot i holds the object named buttonName[i], and its
    /// actionIndex and ButtonControl index are both i.
    /// </summary>
    private Array allButton;
    /// <summary>
    /// One FontControl per FontName entry, addressed by position through SetText, SetFontPos and
    /// SetFontColor.
    /// </summary>
    private Array allFont;

    /// <summary>
    /// Five runtime copies of the ActionPoint button. SetPoint shows one for each remaining action
    /// point.
    /// </summary>
    private GameObject[] pointList;

    /// <summary>
    /// Mirrors the GameState last handled by SetInGameInterface. PlayingMsg, AIPhase, InputName and
    /// ShowRanking leave it unchanged. SetPoint reads it to decide which points pulse and which
    /// actions dim.
    /// </summary>
    private InGameUI uiState;

    private GameObject topBar;
    private GameObject bgObject;
    private GameObject underBox;
    private GameObject playerBox;
    /// <summary>
    /// Ship type of the target, captured when AttackShip is entered. SetPoint uses it to look up
    /// the ship size that an attack costs.
    /// </summary>
    private int shipType;

    /// <summary>
    /// Set only by DrawPause and returned by GetPause.
    /// </summary>
    private bool currentPause = false;

    private ShipData shipData;

    private TouchController touchController;
    private PlayerProfile playerProfile;
    private SoundManager soundManager;

    /// <summary>
    /// Full-screen dimming layer. Alpha is 0.4 under overlays and messages, 1 on the loading screen
    /// and 0 during play.
    /// </summary>
    private GUITexture blackLayer;
    private GUITexture pausePlane;
    private Color originalColor;

    private GUIQuadObj loading;
    private GameObject tapToStart;
    private FontControl fontLoading;

    /// <summary>
    /// Four score digit quads, Score01 to Score04, with slot 0 the thousands and slot 3 the ones.
    /// </summary>
    private GUIQuadObj[] score;
    /// <summary>
    /// Two turn digit quads, Turn01 and Turn02, with slot 0 the tens.
    /// </summary>
    private GUIQuadObj[] turn;

    /// <summary>
    /// Option overlay state: 0 closed, 1 options, 2 quit prompt. GetOptionEnable returns it, and
    /// ButtonControl treats any non-zero value as option mode.
    /// </summary>
    private int inOption = 0;
    /// <summary>
    /// True only while the option screen itself (state 1) is open. The quit prompt leaves it false.
    /// </summary>
    private bool optionEnable = false;
    /// <summary>
    /// Under box and background visibility saved on entering options and restored on closing them.
    /// </summary>
    private bool drawUnderBox = false;
    private bool drawBG = false;

    /// <summary>
    /// barMusic, barSFX and barSen are the adjustable fills. Their widths hold the current
    /// settings.
    /// </summary>
    private GUIQuadObj barMusic;
    private GUIQuadObj barSFX;
    private GUIQuadObj barSen;
    /// <summary>
    /// Screen x of the left edge shared by all three fills.
    /// </summary>
    private int barStartX = 203;
    /// <summary>
    /// Full-width track quads taken from buttons 22 to 24. bar[0].Width is used as the 100 percent
    /// width for all three fills.
    /// </summary>
    private GUIQuadObj[] bar;
    /// <summary>
    /// Bar index (22 to 24) that drag events currently adjust, or -1 when none is grabbed.
    /// </summary>
    private int lastAdjustBar = -1;

    /// <summary>
    /// Keyboard case. TouchInputName's shift key toggles it and redraws the letter rows.
    /// </summary>
    private bool cap = true;
    /// <summary>
    /// Name typed on the name entry screen, at most 8 characters (see AddString).
    /// </summary>
    private string playerName = "";
    private GUIQuadObj nameBox;
    /// <summary>
    /// Screen positions of the four keyboard text rows, fonts 7 to 10.
    /// </summary>
    private Vector2 keyBoard01Pos = new Vector2(70,200);
    private Vector2 keyBoard02Pos = new Vector2(40,165);
    private Vector2 keyBoard03Pos = new Vector2(70,130);
    private Vector2 keyBoard04Pos = new Vector2(100,95);

    private GUIQuadObj[] rankBG;
    private GUIQuadObj rankLine;

    /// <summary>
    /// Position in this list is the button index used throughout. BackButton is 3, EndTurn 5, Pause
    /// 8, StartButton 11, MainButton 21, the bar buttons 22 to 24, OptionBack 25 and PopupEndTurn
    /// 28. Inserting a name shifts every hardcoded index after it.
    /// </summary>
    private Array buttonName = new Array(new object[] {
        "ActionBar",
        "ActionPoint",
        "AttackButton",
        "BackButton",
        "DropButton",
        "EndTurn",
        "FireButton",
        "MoveButton",
        "Pause",
        "RotateLeft",
        "RotateRight",
        "StartButton",
        "TopBar",
        "Weapon01",
        "Weapon02",
        "Medal01Back",
        "Medal01",
        "Medal02Back",
        "Medal02",
        "Medal03Back",
        "Medal03",
        "MainButton",
        "BarSFX" ,
        "BarMusic",
        "BarSen",
        "OptionBack" ,
        "DeleteButton",
        "ShiftButton",
        "PopupEndTurn"
    });

    /// <summary>
    /// Position in this list is the font index used by SetText and the others. For example, 0 is
    /// the main message, 2 the button label, 17 the second message line and 19 the pause text.
    /// </summary>
    private Array FontName = new Array(new object[] {
        "Text16",
        "Text27",
        "Button",
        "Player1Score",
        "Player2Score",
        "Option",
        "Name",
        "KeyBoard01",
        "KeyBoard02",
        "KeyBoard03",
        "KeyBoard04",
        "Rank5",
        "Rank5Name",
        "Rank5Score",
        "Rank10",
        "Rank10Name",
        "Rank10Score",
        "Text16_2",
        "TurnName",
        "Pause"
    });

    private SceneManager scene;

    // Gathers the scene's in-game objects by name, as the newer edition's InGamePanel does.
    public void Awake()
    {
        // Each lookup assumes the named object exists. GameObject.Find returns null for a missing
        // one, and GetComponent on that null then throws.
        scene = (SceneManager)GameObject.Find("GameScript/Scene").GetComponent(typeof(SceneManager));
        shipData = (ShipData)GameObject.Find("ShipData").GetComponent(typeof(ShipData));
        touchController = (TouchController)GameObject.Find("GameScript").GetComponent(typeof(TouchController));
        playerProfile = (PlayerProfile)GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile));
        soundManager = (SoundManager)GameObject.Find("GameScript").GetComponent(typeof(SoundManager));

        blackLayer = (GUITexture)GameObject.Find("InGameUI/BlackPlane").GetComponent(typeof(GUITexture));
        // The dim layer starts at 40 percent black. Start then makes it opaque through
        // DrawLoading.
        blackLayer.color = new Color(0,0,0,0.4f);
        pausePlane = (GUITexture)GameObject.Find("InGameUI/PausePlane").GetComponent(typeof(GUITexture));

        // Starts empty, so ActiveButton and GetButtonArea work before any state has built a list.
        actionList = new Array();
        allButton = new Array();
        for(int i = 0; i < buttonName.length; ++i)
        {
            ActionButton newButton = new ActionButton();
            // Buttons are looked up under "GUI/" by name. Each one needs both a GUIQuadObj and a
            // ButtonControl, or the next lines fail.
            newButton.actionButton = GameObject.Find("GUI/" + buttonName[i]);
            newButton.actionIndex = i;
            newButton.quadObj = (GUIQuadObj)newButton.actionButton.GetComponent(typeof(GUIQuadObj));
            newButton.buttonControl = (ButtonControl)newButton.actionButton.GetComponent(typeof(ButtonControl));
            // Gives each ButtonControl its own slot number. ButtonControl compares this index with
            // actionIndex values to find its place in actionList.
            newButton.buttonControl.SetButtonIndex(i);
            allButton.push(newButton);
        }

        allFont = new Array();
        for(int i = 0; i < FontName.length; ++i)
            allFont.push(GameObject.Find("Font/" + FontName[i]).GetComponent(typeof(FontControl)));
        // The loading text is kept apart from allFont, so ClearAllFont never clears it.
        fontLoading = (FontControl)GameObject.Find("Font/Loading").GetComponent(typeof(FontControl));

        score = new GUIQuadObj[4];
        for(int i = 1; i <= 4; ++i)
            score[i-1] = (GUIQuadObj)GameObject.Find("GUI/Score0"+i).GetComponent(typeof(GUIQuadObj));
        turn = new GUIQuadObj[2];
        for(int i = 1; i <= 2; ++i)
            turn[i-1] = (GUIQuadObj)GameObject.Find("GUI/Turn0"+i).GetComponent(typeof(GUIQuadObj));

        bgObject = GameObject.Find("GUI/BG");
        topBar = GameObject.Find("GUI/TopBar");
        underBox = GameObject.Find("GUI/UnderBox");
        playerBox = GameObject.Find("GUI/PlayerButton");
        loading = (GUIQuadObj)GameObject.Find("InGameUI/Loading_Option/Loading").GetComponent(typeof(GUIQuadObj));
        tapToStart = GameObject.Find("InGameUI/Loading_Option/TapToStart");

        barSFX = (GUIQuadObj)GameObject.Find("InGameUI/GUI/Bar01").GetComponent(typeof(GUIQuadObj));
        barMusic = (GUIQuadObj)GameObject.Find("InGameUI/GUI/Bar02").GetComponent(typeof(GUIQuadObj));
        barSen = (GUIQuadObj)GameObject.Find("InGameUI/GUI/Bar03").GetComponent(typeof(GUIQuadObj));
        bar = new GUIQuadObj[3];
        for(int i = 0; i < 3; ++i)
            bar[i] = (allButton[22+i] as ActionButton).quadObj;

        nameBox = (GUIQuadObj)GameObject.Find("InGameUI/Loading_Option/NameBox").GetComponent(typeof(GUIQuadObj));
        rankLine = (GUIQuadObj)GameObject.Find("InGameUI/Loading_Option/RankLine").GetComponent(typeof(GUIQuadObj));
        rankBG = new GUIQuadObj[6];
        for(int i = 1; i <= 6; ++i)
            rankBG[i-1] = (GUIQuadObj)GameObject.Find("InGameUI/Loading_Option/RankBG0"+i).GetComponent(typeof(GUIQuadObj));

        // The action point row is five copies of the ActionPoint button.
        pointList = new GameObject[5];
        for(int i = 0; i < 5; ++i)
            pointList[i] = (GameObject)Instantiate((allButton[1] as ActionButton).actionButton);
    }

    public void Start()
    {
        // Opens on the loading screen with the tap prompt and puts the scene in WaitLoading.
        // TapLoading leaves it.
        DrawLoading(true,true);
    }

    /// <summary>
    /// Shows the permanent HUD once the loading screen closes: top bar, Pause, End Turn, player
    /// box, and the score and turn digits with their positions. It then loads the saved slider
    /// widths and restarts the fade timer.
    /// </summary>
    public void SetStaticUI()
    {
        GameObject loadingOption = GameObject.Find("InGameUI/Loading_Option");

        Vector2 tmpPos;
        tmpPos = Vector2.zero;

        int layerIndex = -1;
        // Sets the Loading_Option group's z to layerIndex, -1, and keeps its x and y.
        loadingOption.transform.position = new Vector3(loadingOption.transform.position.x,loadingOption.transform.position.y, layerIndex);
        (topBar.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;

        tmpPos = Vector2.zero;
        (allButton[8] as ActionButton).quadObj.Visible = true;
        tmpPos = new Vector2(445,292);
        (allButton[5] as ActionButton).quadObj.Visible = true;
        (allButton[1] as ActionButton).quadObj.SetPos(tmpPos);

        (playerBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
        ShowScore(true);
        ShowTurn(true);

        // Score digits step 15 px from x = 353; turn digits from x = 63.
        for(int i = 1; i <= 4 ; ++i)
        {
            // i from 1 to 4 gives x = 353, 368, 383 and 398 at y 280.
            score[i-1].SetPos(new Vector2(338+i*15,280));
        }

        for(int i = 1; i <= 2; ++i)
        {
            // i = 1 gives x 63 and i = 2 gives x 78.
            turn[i-1].SetPos(new Vector2(48+i*15,280));
        }
        // Sets the three slider fills from the stored profile settings before any option screen is
        // drawn.
        RestoreSetting();

        // Starts the message window, so the first WaitSetUp message fades from now.
        lastTime = Time.time;
    }

    /// <summary>
    /// Three modes. (true, true) is the start screen with a looping Tap To Start. (true, false) is
    /// a plain Loading overlay that hides the whole HUD. Enable false hides the loading graphics
    /// and tap prompt only. GameCanvas.SwitchScene calls it with (true, false) when leaving a
    /// gameplay scene.
    /// </summary>
    public void DrawLoading(bool enable,bool start)
    {
        // Unity objects compare false when unassigned or destroyed, so drawing is skipped until
        // both exist.
        if(!loading || !fontLoading)
            return;

        if(enable)
        {
            loading.Visible = true;
            fontLoading.GetTextObject().Enabled = true;
            // Fully opaque black covers the scene while loading.
            blackLayer.color= new Color(0,0,0,1);
            (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
            (allButton[25] as ActionButton).quadObj.Visible = false;
            fontLoading.GetTextObject().Location = new Vector2(245,45);
            if(start)
            {
                // A start load waits for a tap; TapLoading then moves to WaitSetUp.
                scene.SetGameState(GameState.WaitLoading);
                // Font 0 goes to (200,40) and is left empty on the start screen.
                SetFontPos(0,new Vector2(200,40));
                fontLoading.GetTextObject().Text = "";
                (tapToStart.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                (tapToStart.GetComponent(typeof(ButtonControl)) as ButtonControl).SetScaleChange(true,true);
            }
            else
            {
                // Clears fonts 0 to 18 first, so no game text stays over the Loading label.
                ClearAllFont();
                fontLoading.GetTextObject().Text = "Loading";
                (allButton[11] as ActionButton).quadObj.Visible = false;
                (allButton[3] as ActionButton).quadObj.Visible = false;
                ShowScore(false);
                ShowTurn(false);
                ShowTurnName(false);
                (playerBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                // Buttons 0..20 cover the action bar, weapons and medals; option, keyboard and
                // popup buttons from 21 up are left to their own code.
                for(int i = 0; i <= 20; ++i)
                    (allButton[i] as ActionButton).quadObj.Visible = false;
                for(int i = 0; i < 5; ++i)
                    (pointList[i].GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                // Ranking graphics are hidden too, for loading entered from the ranking screen.
                rankLine.Visible = false;
                for(int i = 1; i <= 6; ++i)
                    rankBG[i-1].Visible = false;
            }
        }
        else
        {
            loading.Visible = false;
            (tapToStart.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
            // Clears the loading text but leaves blackLayer as it was. The next state sets its own
            // alpha.
            fontLoading.GetTextObject().Text = "";		
        }
    }

    /// <summary>
    /// Leaves the loading screen and starts set-up. ButtonControl calls this from every Start and
    /// from a touch while the state is WaitLoading.
    /// </summary>
    public void TapLoading()
    {
        DrawLoading(false, false);
        SetStaticUI();
        // The state field is written directly and then again through SetGameState on the next
        // line.
        scene.inGameState = GameState.WaitSetUp;
        // Font 0 is emptied before the set-up state writes its message.
        SetText(0, "");
        // Shows the set-up message and starts the timer that moves on to SetUp.
        scene.SetGameState(GameState.WaitSetUp);
    }

    public void SaveLastState()
    {
        if(!currentPause)
        {
        }
    }

    public void RestoreLastState()
    {
    }

    public bool GetPause()
    {
        return currentPause;
    }

    public void DrawPause(bool enable)
    {
        // Logs the requested pause flag.
        print(enable);
        currentPause = enable;
        if(enable)
        {
            // An opaque pause plane with the pause text, font 19, centred at (240,160). Turning
            // pause off clears the text and makes the plane transparent.
            pausePlane.color= new Color(0,0,0,1);
            SetFontPos(19,new Vector2(240,160));
            SetText(19,"Pasue");
        }
        else
        {
            SetText(19,"");
            pausePlane.color= new Color(0,0,0,0);
        }
    }

    /// <summary>
    /// Returns the 0, 1 or 2 overlay state, not the optionEnable flag.
    /// </summary>
    public int GetOptionEnable()
    {
        return inOption;
    }

    /// <summary>
    /// Switches the overlay to option. 0 closes it, 1 opens the option sliders and 2 is used for
    /// the quit prompt that DrawBackMenu then draws. The first block draws the new screen, and the
    /// branches after it act on the change from the old inOption.
    /// </summary>
    public void DrawOption(int option)
    {
        if(option == 1)
        {
            optionEnable = true;
            // Font 5 holds the three slider labels, and font 0 is reused as the Main Menu button
            // label.
            SetFontPos(5,new Vector2(170,230));
            SetText(5,"SFX\n\nMusic\n\nSensitivity");
            SetText(0,"Main Menu");
            SetFontPos(0,new Vector2(205,48));
            (allButton[21] as ActionButton).quadObj.SetPos(new Vector2(190,20));
            barMusic.Visible = optionEnable;
            barSFX.Visible = optionEnable;
            barSen.Visible = optionEnable;
            // Puts each fill's centre at barStartX plus half its width so the fill stays anchored
            // on the left.
            int tmpX = barStartX + Mathf.CeilToInt(barSFX.Width/2);
            Vector2 tmpPos;
            tmpPos = barSFX.Location;
            tmpPos.x = tmpX;
            barSFX.Location = tmpPos;

            tmpX = barStartX + Mathf.CeilToInt(barMusic.Width/2);
            tmpPos = barMusic.Location;
            tmpPos.x = tmpX;
            barMusic.Location = tmpPos;

            tmpX = barStartX + Mathf.CeilToInt(barSen.Width/2);
            tmpPos = barSen.Location;
            tmpPos.x = tmpX;
            barSen.Location = tmpPos;
        }
        else
        {
            optionEnable = false;
            SetText(5,"");
            SetText(0,"");
        }
        // Hides the current action buttons while options are open and shows them otherwise. For
        // option 2 this shows them again, and case 21 of TouchOnOption hides them once more
        // through DrawBackMenu(true).
        ActiveButton(!optionEnable);
        (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = optionEnable;
        (allButton[21] as ActionButton).quadObj.Visible = optionEnable;
        (allButton[25] as ActionButton).quadObj.Visible = optionEnable;
        // The three tracks follow the option screen's visibility, like their fills below.
        bar[0].Visible = optionEnable;
        bar[1].Visible = optionEnable;
        bar[2].Visible = optionEnable;
        barMusic.Visible = optionEnable;
        barSFX.Visible = optionEnable;
        barSen.Visible = optionEnable;
        // inOption still holds the previous state here; it is overwritten only at the end, so
        // these branches act on the transition old to new.
        if(inOption == 0)
        {
            // Only the change from 0 to 1 saves the under box and background state.
            if(option == 1)
            {
                // Visibility of the under box and background is remembered on entering options so
                // closing can put them back as they were.
                drawUnderBox = (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible;
                // Read before the background is forced visible a few lines below, so it holds the
                // state from before options opened.
                drawBG = (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible;
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = !optionEnable;
            }
        }
        else if(inOption == 1)
        {
            // Only the change from 1 to 0 restores the screen and saves the slider values. Closing
            // from 1 to 2 saves nothing.
            if(option == 0)
            {
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = drawUnderBox;
                (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = drawBG;
                // Redraws the action points since ActiveButton above reset every button tint to
                // opaque.
                SetPoint();
                float value;
                GUIQuadObj tmpBar = null;
                // barIndex 0, 1 and 2 save SFX, Music and Sensitivity, the same order
                // RestoreSetting reads them in.
                for(int barIndex = 0; barIndex <= 2; ++barIndex)
                {
                    if(barIndex == 0) tmpBar = barSFX;
                    else if(barIndex == 1) tmpBar = barMusic;
                    else if(barIndex == 2) tmpBar = barSen;

                    value = tmpBar.Width; 
                    // Passed as a 0..1 fraction of the full bar width; SetGameSetting stores it
                    // as 0..100, the scale that RestoreSetting divides by 100.
                    playerProfile.SetGameSetting(barIndex,value/bar[0].Width);
                }
            }
        }
        else
        {
            // Leaving the quit prompt (state 2) hides it and shows the background and option
            // button again.
            DrawBackMenu(false);
            (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
            (allButton[25] as ActionButton).quadObj.Visible = true;		
        }

        // Any open overlay (options or quit prompt) dims the screen at 40 percent black.
        if(option > 0)
            blackLayer.color = new Color(0,0,0,0.4f);
        else
            blackLayer.color = new Color(0,0,0,0);

        // Must come last: the branches above compare against the previous value.
        inOption = option;
    }

    /// <summary>
    /// Draws or removes the quit prompt. It shows the background, StartButton (11) as the confirm
    /// button and OptionBack (25). Font 2 gets the Confirm label even when the prompt is hidden,
    /// and the hide branch then clears it.
    /// </summary>
    public void DrawBackMenu(bool draw)
    {
        (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = draw;
        (allButton[11] as ActionButton).quadObj.Visible = draw;
        (allButton[25] as ActionButton).quadObj.Visible = draw;

        SetFontPos(0,new Vector2(100,180));
        SetFontPos(2,new Vector2(390,55));
        SetText(2,"Confirm");
        if(draw)
        {
            SetText(0,"Are you sure you want to quit the game?\nCurrent game progress will be lost!");
            // Hides the action list and resets its tint, so only the prompt's buttons stay
            // visible.
            ActiveButton(false);
        }
        else
        {
            SetText(0,"");
            SetText(2,"");
            // Font 0 is cleared and then set to the option screen's Main Menu label.
            SetText(0,"Main Menu");
            // Puts font 0 back where DrawOption draws the Main Menu label.
            SetFontPos(0,new Vector2(205,48));
        }
    }

    /// <summary>
    /// Sets each fill's width and centre from the stored 0 to 100 settings. SetStaticUI calls it
    /// once when the HUD first appears.
    /// </summary>
    public void RestoreSetting()
    {
        GUIQuadObj tmpBar = null;
        for(int barIndex = 0; barIndex <= 2; ++barIndex)
        {
            if(barIndex == 0) tmpBar = barSFX;
            else if(barIndex == 1) tmpBar = barMusic;
            else if(barIndex == 2) tmpBar = barSen;
            // Profile settings are read as a 0..100 percentage: 50 with a 200-wide bar gives a
            // 100-wide fill.
            tmpBar.Width = (int)(bar[0].Width*playerProfile.GetGameSetting(barIndex)/100);
            // Centre x = left edge plus half the width. Width 100 puts the centre at 253.
            int tmpX = barStartX + tmpBar.Width/2;
            Vector2 tmpPos;
            tmpPos = tmpBar.Location;
            tmpPos.x = tmpX;
            tmpBar.Location = tmpPos;
        }
    }

    /// <summary>
    /// Handles touches while an overlay is up or on the option buttons. It comes from
    /// ButtonControl, either on touch-down for 22 to 24 or when a press pulse ends. Indices not
    /// listed here are ignored.
    /// </summary>
    public void TouchOnOption(int buttonIndex, Touch lastTouch)
    {
        switch(buttonIndex)
        {
            // -1 comes in when the touch is not on any listed button. It keeps dragging the bar
            // grabbed earlier, if one is.
            case -1:
                if(lastAdjustBar != -1)
                    AdjustBar(lastAdjustBar,lastTouch);
            break;
            case 22:
            case 23:
            case 24:
                // The bar grabbed on touch-down (or first reached, if none was) stays the target for
                // later Moved events, even once the finger leaves that bar's button area (case -1).
                if(lastTouch.phase == TouchPhase.Began || lastAdjustBar == -1)	
                    lastAdjustBar = buttonIndex;

                AdjustBar(lastAdjustBar,lastTouch);
                break;
            // The MainButton moves from options to the quit prompt: inOption becomes 2 and the
            // prompt is drawn.
            case 21://back button
                DrawOption(2);
                DrawBackMenu(true);
                // Track 2 is played as the button sound here and in cases 25 and 8.
                soundManager.PlayTrack(2);
                break;
            case 11://main menu
                // Confirming on StartButton (11) returns to scene 1 through the scene manager.
                scene.SwitchScene(1);
                break;
            case 25://Option
                // With options open, (1+1)%2 = 0 closes them. From the quit prompt or a closed
                // overlay, the prompt is removed and options open.
                if(optionEnable)
                    DrawOption((GetOptionEnable()+1)%2);
                else
                {
                    DrawBackMenu(false);
                    DrawOption(1);
                }
                soundManager.PlayTrack(2);
                break;
            case 8://Pause
                // Toggles between closed and options: 0 gives 1 and 1 gives 0. From the quit
                // prompt, (2+1)%2 = 1 opens options.
                DrawOption((GetOptionEnable()+1)%2);
                soundManager.PlayTrack(2);
                break;
        }
    }

    /// <summary>
    /// Sets one slider's fill from the touch x. Only 22, 23 and 24 select a fill, and any other
    /// index leaves tmpBar null. Only Moved and Began change the width. Other phases only set the
    /// centre and volume again from the current width.
    /// </summary>
    public void AdjustBar(int index, Touch lastTouch) 
    {
        GUIQuadObj tmpBar = null;
        if(index == 22) tmpBar = barSFX;
        else if(index == 23) tmpBar = barMusic;
        else if(index == 24) tmpBar = barSen;

        float barWidth = tmpBar.Width;
        if(lastTouch.phase == TouchPhase.Moved)
        {
            // Adding (touchX - barStartX) - barWidth to barWidth leaves barWidth equal to touchX -
            // barStartX; the fill follows the finger's offset from the bar's left edge.
            barWidth += (lastTouch.position.x - barStartX) - barWidth;
            // Clamped to 0..full bar width so a drag past either end cannot give a negative or
            // oversized fill.
            barWidth = Mathf.Max(0,barWidth);
            barWidth = Mathf.Min(barWidth,bar[0].Width);
            // The clamped width is truncated to an int before it is stored.
            tmpBar.Width = (int)barWidth;
        }
        else if(lastTouch.phase == TouchPhase.Began)	
        {
            // On touch-down only the upper bound is applied, so a tap left of barStartX gives a
            // negative width here.
            tmpBar.Width = (int)Mathf.Min(lastTouch.position.x - barStartX,bar[0].Width);
        }
        // The quad is positioned by its centre, so x = barStartX + width/2 keeps the left edge
        // fixed at barStartX; width 120 puts the centre at 263.
        int tmpX = barStartX + Mathf.CeilToInt(tmpBar.Width/2);
        Vector2 tmpPos;
        tmpPos = tmpBar.Location;
        tmpPos.x = tmpX;
        tmpBar.Location = tmpPos;
        // Read back from the stored int width, so the volume matches what is drawn. 150 of 200
        // gives 0.75.
        barWidth = tmpBar.Width;
        // Only SFX (22) and Music (23) change volume live; Sensitivity (24) is stored only when
        // the option screen is closed.
        if(index == 22)
            soundManager.SetMasterVolume(0,barWidth/bar[0].Width);
        else if(index == 23)
            soundManager.SetMasterVolume(1, barWidth/bar[0].Width);
    }

    /// <summary>
    /// Sets which bar later drag events adjust. -1 means none.
    /// </summary>
    public void SetLastAjust(int index)
    {
        lastAdjustBar = index;
    }

    /// <summary>
    /// Name entry buttons. 11 saves the name and shows the ranking, 26 deletes the last character
    /// and 27 toggles case. Letter keys are not handled here: AddString appends them.
    /// </summary>
    public void TouchInputName(int index,Touch lastTouch)
    {
        switch(index)
        {
            case 11:
                // The name, possibly empty, goes to the profile before the state moves to
                // ShowRanking.
                playerProfile.SetupName(playerName);
                scene.SetGameState(GameState.ShowRanking);
                break;
            case 26://backspace
                // Backspace on an empty name does nothing.
                if(playerName.Length > 0)
                {
                    playerName = playerName.Substring(0,playerName.Length-1);
                    SetText(6,playerName);
                }
                break;
            case 27: //shift
                // Toggles case and redraws rows 8 to 10. Row 7, the digits, is the same in both
                // cases.
                cap = !cap;
                if(cap)
                {
                    SetText(7,"1\t2\t3\t4\t5\t6\t7\t8\t9\t0");
                    SetText(8,"Q\tW\tE\tR\tT\tY\tU\tI\tO\tP");
                    SetText(9,"A\tS\tD\tF\tG\tH\tJ\tK\tL");
                    SetText(10,"Z\tX\tC\tV\tB\tN\tM");
                }
                else
                {
                    SetText(7,"1\t2\t3\t4\t5\t6\t7\t8\t9\t0");
                    SetText(8,"q\tw\te\tr\tt\ty\tu\ti\to\tp");
                    SetText(9,"a\ts\td\tf\tg\th\tj\tk\tl");
                    SetText(10,"z\tx\tc\tv\tb\tn\tm");
                }
                break;
        }
    }

    public bool GetCap()
    {
        return cap;
    }

    public void AddString(string addString)
    {
        // Names are capped at 8 characters; extra input is ignored.
        if(playerName.Length >= 8)
            return;
        // Appends the whole string and then redraws font 6. The cap above checks only the length
        // before appending.
        playerName += addString;
        SetText(6,playerName);
    }

    /// <summary>
    /// Any touch on the ranking screen returns to scene 1. Neither argument is read.
    /// </summary>
    public void TouchRank(int index,Touch lastTouch)
    {
        scene.SwitchScene(1);
    }

    /// <summary>
    /// Saves the ranking through the profile and then draws ranks 1 to 10 in two columns. Each
    /// column is three fonts: numbers, names and scores.
    /// </summary>
    public void DrawRank(bool enable)
    {
        playerProfile.SaveRanking();
        (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
        rankLine.Visible = true;
        SetText(0,"Ranking");
        SetFontPos(0, new Vector2(220,240));	
        for(int i = 1; i <= 6; ++i)
            rankBG[i-1].Visible = true;
        Profile tmpProfile = null;
        string rankingNumber = "";
        string rankingName = "";
        string rankingScore = "";
        // Ranks 1-5 fill the left column, 6-10 the right; GetRanking must return an entry for
        // every index 0..9.
        for(int i = 0; i < 5; ++i)
        {
            tmpProfile = playerProfile.GetRanking(i);
            // Each entry adds one line to each of the three column strings, so numbers, names and
            // scores line up row by row: "1.\n2.\n..."
            rankingNumber += (i+1) + ".\n";
            rankingName += tmpProfile.name + "\n";
            rankingScore += tmpProfile.score + "\n";
        }
        SetText(11,rankingNumber);
        // The left column uses fonts 11 to 13 at x 50, 70 and 220. The right column uses fonts 14
        // to 16 at x 260, 290 and 430, all at y 210.
        SetFontPos(11,new Vector2(50,210));	

        SetText(12,rankingName);
        SetFontPos(12,new Vector2(70,210));	

        SetText(13,rankingScore);
        SetFontPos(13,new Vector2(220,210));

        rankingNumber = "";
        rankingName = "";
        rankingScore = "";
        for(int i = 5; i < 10; ++i)
        {
            tmpProfile = playerProfile.GetRanking(i);
            rankingNumber += (i+1) + ".\n";
            rankingName += tmpProfile.name + "\n";
            rankingScore += tmpProfile.score + "\n";
        }
        SetText(14,rankingNumber);
        SetFontPos(14,new Vector2(260,210));

        SetText(15,rankingName);
        SetFontPos(15,new Vector2(290,210));
        SetText(16,rankingScore);
        SetFontPos(16,new Vector2(430,210));

        (allButton[11] as ActionButton).quadObj.Visible = true;
        (allButton[11] as ActionButton).quadObj.SetPos(new Vector2(190,20));
        SetFontPos(2,new Vector2(240,55));	
    }

    public void Update()
    {
        // Only the two message states animate. In every other state Update does nothing.
        switch(scene.inGameState)
        {
            case GameState.WaitSetUp:
            case GameState.PlayingMsg:

                float currentTime = Time.time;
                // Seconds since the message state began, from lastTime set on entry.
                float diffTime = currentTime - lastTime;
                float fadeValue;
                // After fadeOutTime the message is fully shown once more and the game advances;
                // this branch runs every frame the state stays WaitSetUp/PlayingMsg, but
                // SetGameState moves it on.
                if(diffTime > fadeOutTime)
                {
                    // Fonts 0, 17 and 1 and the PopupEndTurn tint are set back to opaque, so the
                    // next message does not start faded.
                    SetFontColor(0,new Color(1, 1, 1, 1));
                    SetFontColor(17,new Color(1, 1, 1, 1));
                    SetFontColor(1,new Color(1, 1, 1, 1));
                    float tmpAlpha = 1;
                    Color tmpColor = (allButton[28] as ActionButton).quadObj.Tint;
                    tmpColor.a = tmpAlpha;
                    (allButton[28] as ActionButton).quadObj.Tint = tmpColor;
                    // PlayingMsg always goes to Playing; setup messages go to Playing once setup
                    // is finished, otherwise to ship placement.
                    if(scene.inGameState == GameState.PlayingMsg)
                        scene.SetGameState(GameState.Playing);
                    else if(scene.GetFinishSetup())
                        scene.SetGameState(GameState.Playing);
                    else
                        scene.SetGameState(GameState.SetUp);

                }
                else if(diffTime > fadeOutTime*0.5f)
                {
                    // Text fades over the second half of the window; Lerp clamps t to 1, so with
                    // fadeOutTime 3.5 the fade ends 1 s after the midpoint.
                    fadeValue = Mathf.Lerp(1,0,diffTime-fadeOutTime*0.5f);
                    // With fadeOutTime 1.0, t runs from 0 at 0.5 s to 0.5 at 1.0 s. Alpha only
                    // reaches 0.5 before the window ends and the state moves on.
                    SetFontColor(0,new Color(1, 1, 1, fadeValue));
                    SetFontColor(17,new Color(1, 1, 1, fadeValue));
                    SetFontColor(1,new Color(1, 1, 1, fadeValue));
                    float tmpAlpha = fadeValue;
                    Color tmpColor = (allButton[28] as ActionButton).quadObj.Tint;
                    tmpColor.a = tmpAlpha;
                    (allButton[28] as ActionButton).quadObj.Tint = tmpColor;
                    if(diffTime > fadeOutTime*0.8f)

                    {
                        // The dim layer starts fading from 0.4 at 80 percent of the window.
                        fadeValue = Mathf.Lerp(0.4f,0,diffTime-fadeOutTime*0.8f); 
                        // With fadeOutTime 1.0 this starts at 0.8 s and reaches 0.32 at 1.0 s. The
                        // next state then sets the layer itself.
                        blackLayer.color = new Color(0,0,0,fadeValue);		
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Sets the HUD for a new state. It first hides the old list (ActiveButton(false) also makes
    /// its tints opaque) and shows the turn name. Each case then builds actionList, texts and
    /// overlay alpha, and the code after the switch redraws points, dims Pause and End Turn, and
    /// shows the new list.
    /// </summary>
    public void SetInGameInterface(GameState inGameState)
    {
        ActionButton quad;
        ActiveButton(false);


        Vector2 tmpPos = Vector2.zero;
        ShowTurnName(true);
        switch(inGameState)
        {
            case GameState.WaitSwapPlayer:
                uiState = InGameUI.WaitSwapPlayer;
                actionList = new Array();
                // The list order is StartButton (11) and then BackButton (3). ButtonControl
                // reports these touches as hitIndex 0 and 1.
                actionList.push(allButton[11]);
                actionList.push(allButton[3]);
                (actionList[0] as ActionButton).quadObj.SetPos(new Vector2(45,30));
                (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                blackLayer.color = new Color(0,0,0,0.4f);
                // Phase 0 gives 1. The same variable is assigned again in the WaitSetUp section,
                // because all switch sections share one scope.
                int nextPhase = scene.GetCurrentPhase()+1;			
                // Player number about to play: phase 0 gives (0+1)%2+1 = 2, phase 1 gives 1.
                int realPlayer = (scene.GetCurrentPhase()+1)%2+1;	
                if(scene.GetFinishSetup())
                {
                    // Play mode 1 uses the two-player wording, and other modes the computer
                    // wording.
                    if(scene.GetPlayMode() == 1)
                    {
                        if((nextPhase) == 1)
                        {
                            SetFontPos(0,new Vector2(120,180));
                            SetText(0,"Player "+nextPhase+" - Your turn is now over. \n\n Player "+realPlayer +" - Get ready to go!");
                        }
                        else
                        {
                            SetFontPos(0,new Vector2(120,180));
                            SetText(0,"Player "+nextPhase+" - Your turn is now over. \n\n Player "+realPlayer +" - Get ready to go!");
                        }
                    }
                    else
                    {
                        // With points left the prompt asks to end the turn. With none it announces
                        // the computer's turn.
                        if(scene.GetActionPoint() > 0)
                        {
                            SetFontPos(0,new Vector2(200,160));
                            SetText(0,"End turn?");		
                        }
                        else
                        {
                            SetFontPos(0,new Vector2(180,160));
                            SetText(0,"Computer's turn");
                        }
                    }
                }
                else
                {
                    if(scene.GetPlayMode() == 1)
                    {
                        if(scene.GetCurrentPhase() == 0)
                        {
                            SetText(0,"Player 1 - Pass the device to Player 2");
                            SetFontPos(0,new Vector2(120,160));
                        }
                        else
                        {
                            SetText(0,"Player 2 - Pass the device back to Player 1");
                            SetFontPos(0,new Vector2(100,160));
                        }
                    }
                    else
                    {
                        SetText(0,"Bombs away! Let the battle begin!");
                        SetFontPos(0,new Vector2(120,160));
                        (allButton[2] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 1);
                    }
                }
                // Every WaitSwapPlayer screen labels its confirm button OK at (390,55).
                SetText(2,"OK");
                SetFontPos(2,new Vector2(390,55));	
                // Restarts the fade timer that Update measures against.
                lastTime = Time.time;
                break;
            case GameState.FirstPlaying:
            case GameState.SwapPlayer:
                // FirstPlaying and SwapPlayer clear the overlay and leave no action buttons.
                uiState = InGameUI.SwapPlayer;
                (allButton[28] as ActionButton).quadObj.Visible = false;
                (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                blackLayer.color = new Color(0,0,0,0);
                actionList = new Array();
                SetText(0,"");
                SetText(17,"");
                SetText(2,"");
                break;
            case GameState.WaitSetUp:
                uiState = InGameUI.WaitSetUp;
                actionList = new Array();
                (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                blackLayer.color = new Color(0,0,0,0.4f);
                // Setup messages stay longer (3.5 s) than the turn message (1.0 s set under
                // PlayingMsg).
                fadeOutTime = 3.5f;

                // Without braces each else pairs with the nearest if. Mode 1 chooses between its
                // two messages, and the outer else covers every other mode with its own pair.
                if(scene.GetPlayMode() == 1)
                    if(!scene.GetFinishSetup())
                    {
                        (allButton[28] as ActionButton).quadObj.SetPos(new Vector2(225,120));
                        (allButton[28] as ActionButton).quadObj.Visible = true;
                        // Phase 0 shows "Player 1".
                        nextPhase = scene.GetCurrentPhase()+1;
                        SetText(0,"Player "+nextPhase+" - Place your ships at any desired spots.");
                        SetFontPos(0,new Vector2(80,180));
                        SetText(17,"Tap          to confirm.");
                        SetFontPos(17,new Vector2(185,140));
                    }
                    else
                    {
                        SetText(0,"The battle will begin immediately!");
                        SetFontPos(0,new Vector2(120,160));
                    }
                else
                    if(!scene.GetFinishSetup())
                    {
                        SetText(0,"Position your fleet starting formation");
                        SetText(17,"Tap          to confirm.");
                        (allButton[28] as ActionButton).quadObj.SetPos(new Vector2(220,120));
                        (allButton[28] as ActionButton).quadObj.Visible = true;
                        SetFontPos(0,new Vector2(110,180));
                        SetFontPos(17,new Vector2(180,140));
                    }
                    else
                    {
                        SetText(0,"Bombs away! Let the battle begin!");
                        SetFontPos(0,new Vector2(130,160));
                    }
                // Font 2 is only moved here. Its text is whatever an earlier state left, or empty.
                SetFontPos(2,new Vector2(390,55));
                lastTime = Time.time;
                break;
            case GameState.SetUp:
                uiState = InGameUI.SetUp;
                SetText(17,"");
                SetText(2,"");
                actionList = new Array();
                // While options are open, font 0 holds the Main Menu label and the background is
                // part of the option screen, so neither is touched.
                if(!optionEnable)
                {
                    (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                    SetText(0,"");
                }

                blackLayer.color = new Color(0,0,0,0);
                (allButton[28] as ActionButton).quadObj.Visible = false;
                // Unity objects compare false when missing or destroyed, so the under box is
                // hidden only if it exists.
                if(underBox)
                    (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                break;
            // uiState is left unchanged. The message shows on font 1 and fades over 1.0 s in
            // Update.
            case GameState.PlayingMsg:
                blackLayer.color = new Color(0,0,0,0.4f);
                SetText(1,"Your turn");
                SetFontPos(1,new Vector2(200,170));
                lastTime = Time.time;
                fadeOutTime = 1.0f;
                break;
            case GameState.Playing:
                uiState = InGameUI.Normal;
                SetText(0,"");
                SetText(1,"");
                SetText(2,"");
                // Normal play has an empty action list. The actions appear once a ship is
                // targeted.
                actionList = new Array();
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                if(!optionEnable)
                {
                    (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                    SetText(0,"");
                }

                blackLayer.color = new Color(0,0,0,0);		
                break;
            case GameState.TargetShipMove:
                uiState = InGameUI.TargetShipMove;
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                actionList = new Array();
                // The order is Back, Move, Attack. Attack (entry 2) starts at half alpha, and
                // SetPoint dims it again in this state.
                actionList.push(allButton[3]);
                actionList.push(allButton[7]);
                actionList.push(allButton[2]);
                (actionList[2] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	
                tmpPos = new Vector2(21.5f,18);
                (actionList[0] as ActionButton).quadObj.SetPos(tmpPos);
                (actionList[0] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 1);	
                SetText(2,"");
                break;
            // Same order as TargetShipMove: Back, Move, Attack.
            case GameState.TargetShipFull:
                uiState = InGameUI.TargetShipFull;
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                actionList = new Array();
                actionList.push(allButton[3]);
                actionList.push(allButton[7]);
                tmpPos = new Vector2(21.5f,18);
                (allButton[3]as ActionButton).quadObj.SetPos(tmpPos);
                tmpPos = new Vector2(186,15);
                actionList.push(allButton[2]);
                (allButton[13]as ActionButton).quadObj.SetPos(tmpPos);
                // When the target ship's state is 2, Move and Attack are both dimmed.
                if((int)(scene.GetTargetShip().GetComponent(typeof(ShipController)) as ShipController).GetState() == 2)
                {
                    (actionList[1] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	
                    (actionList[2] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	
                }
                break;
            // The order is Back, Drop, RotateRight, RotateLeft. A touch's hitIndex is its position
            // here, so reordering these pushes changes which command a button sends.
            case GameState.MoveShip:
                uiState = InGameUI.MoveShip;
                actionList = new Array();
                quad = new ActionButton(); 
                actionList.push(allButton[3]);
                actionList.push(allButton[4]);
                actionList.push(allButton[10]);
                actionList.push(allButton[9]);
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                break;
            // The order is Back, Weapon01 (moved to (106,15)) and Weapon02.
            case GameState.SelectWeapon:
                uiState = InGameUI.SelectWeapon;
                actionList = new Array();
                actionList.push(allButton[3]);
                tmpPos = new Vector2(106,15);
                actionList.push(allButton[13]);
                (allButton[13]as ActionButton).quadObj.SetPos(tmpPos);
                actionList.push(allButton[14]);
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                break;
            case GameState.AttackShip:
                uiState = InGameUI.AttackShip;
                // The ship type is stored so SetPoint can charge an attack the ship's size in
                // points.
                shipType = ((scene.GetTargetShip().GetComponent(typeof(ShipController)) as ShipController).shipType);
                actionList = new Array();
                actionList.push(allButton[3]);
                // The order is Back, Fire, Weapon01 and Weapon02. SetPoint relies on entries 2 and
                // 3 being the two weapons.
                actionList.push(allButton[6]);
                tmpPos = new Vector2(106,15);
                actionList.push(allButton[13]);
                (allButton[13]as ActionButton).quadObj.SetPos(tmpPos);
                actionList.push(allButton[14]);
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                break;
            // No buttons while a bomb is in flight.
            case GameState.BombFlying:
                uiState = InGameUI.BombFlying;
                actionList = new Array();
                (underBox.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                break;
            // uiState keeps the previous value while the computer plays.
            case GameState.AIPhase:
                (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
                blackLayer.color = new Color(0,0,0,0);
                actionList = new Array();
                SetText(0,"");
                SetText(2,"");
                break;

            // Only StartButton (11) is offered, labelled OK, over the dimmed background.
            case GameState.GameEnd:
                uiState = InGameUI.GameEnd;
                actionList = new Array();
                string medalText = null;
                int[] medalList;
                int medalCount;
                int i;
                actionList = new Array();
                actionList.push(allButton[11]);
                (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                blackLayer.color = new Color(0,0,0,0.4f);
                SetText(2,"OK");
                SetFontPos(2,new Vector2(390,55));
                

                // Font 1, the headline, is tinted gold-yellow for the result.
                SetFontColor(1,new Color(1,0.82f,0,1));
                SetFontPos(1,new Vector2(180,245));
                // A winPlayer of 0 or 1 is the winner's index. Any other value is treated as a
                // draw.
                int winPlayer = scene.GetWinPlayer();
                int drawPhaseNum = winPlayer+1;
                // Mode 0 is the single-player result, with medals and player 1's score only.
                if(scene.GetPlayMode() == 0)
                {
                    if(winPlayer >= 0 && winPlayer < 2)
                    {
                        medalList = scene.GetMedalList();
                        medalCount = scene.GetMedalCount();
                        // Medals are drawn only when player 0 wins and at least one medal was
                        // earned.
                        if(medalCount > 0 && winPlayer == 0)
                        {
                            medalText = "CONGRATULATIONS!\n";
                            medalText += "You have won ";
                            soundManager.PlayTrack(8);
                            for(i = 0; i < 3 ; ++i)
                                GetQuadObj(15+medalList[i]+(i*2)).Visible = true;
                            switch(medalCount)
                            {
                                case 1:
                                    medalText += "a new medal.";
                                    SetFontPos(0,new Vector2(140,215));
                                    break;
                                case 2:
                                    medalText += "new medals.";
                                    SetFontPos(0,new Vector2(140,215));
                                    break;
                                case 3:
                                    medalText += "new medals.";
                                    SetFontPos(0,new Vector2(140,215));
                                    break;
                            }
                        }
                        else
                        {
                            // medalText is still null here. C# string concatenation treats null as
                            // empty, so the text is just "No medals achieved".
                            medalText += "No medals achieved";
                            SetFontPos(0,new Vector2(175,200));
                            // With no medals, all three backs (15, 17, 19) are shown.
                            for(i = 0; i < 3 ; ++i)
                                GetQuadObj(15+(i*2)).Visible = true;
                        }
                        if(winPlayer == 0)
                        {
                            SetText(1,"You WIN!");
                            SetFontPos(1,new Vector2(190,245));
                        }
                        else
                        {
                            SetText(1,"You LOSE!");
                            SetFontPos(1,new Vector2(190,245));
                        }
                    }
                    else
                    {					
                        SetText(1,"It's a DRAW");
                        SetFontPos(1, new Vector2(170,245));
                        medalText += "No medals achieved";
                        SetFontPos(0,new Vector2(175,200));
                        for(i = 0; i < 3 ; ++i)
                            GetQuadObj(15+(i*2)).Visible = true;
                    }
                    // "d4" pads the score to four digits, so 42 shows as 0042.
                    SetText(3,"Player 1 score : "+scene.GetScore(0).ToString("d4")); 
                    SetFontPos(3,(new Vector2(170,50)));
                    SetText(0,medalText);
                }
                else
                {
                    if(winPlayer < 2 && winPlayer >= 0)
                    {
                        SetText(1,"Player "+drawPhaseNum+ " WINS!"); 
                        SetFontPos(1,new Vector2(170,245));
                    }
                    else
                    {
                        winPlayer += 1;
                        SetText(1,"It's a DRAWN"); 
                        SetFontPos(1, new Vector2(170,245));
                    }	 		
                    // Two-player scores are shown unpadded, with player 2's score on font 4 below.
                    SetText(3,"Player 1 score : "+scene.GetScore(0)); 
                    SetFontPos(3,new Vector2(180,175));
                    SetText(4,"Player 2 score : "+scene.GetScore(1)); 
                    SetFontPos(4,(new Vector2(180,125)));
                    SetFontPos(0,new Vector2(240,165));
                }
                break;
            // Switches from the result to name entry. It clears the result fonts and hides all six
            // medal quads.
            case GameState.InputName:
                SetText(0,"");
                SetText(1,"");
                SetText(3,"");
                SetText(4,"");	
                actionList = new Array();
                for(i = 0; i < 3 ; ++i)
                {
                    GetQuadObj(15+(i*2)).Visible = false;
                    GetQuadObj(16+(i*2)).Visible = false;
                }
                // The touch controller is turned back on for typing.
                touchController.enabled = true;
                (bgObject.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                SetFontPos(6,new Vector2(240,240));
                SetText(2,"OK");
                SetFontPos(2,new Vector2(240,55));	
                // Shows the name box, OK (11), Shift (27) and Delete (26). The keyboard rows are
                // drawn in the case set by cap.
                nameBox.Visible = true;
                (allButton[11] as ActionButton).quadObj.Visible = true;
                (allButton[11] as ActionButton).quadObj.SetPos(new Vector2(190,20));
                (allButton[27] as ActionButton).quadObj.Visible = true;
                (allButton[26] as ActionButton).quadObj.Visible = true;
                if(cap)
                {
                    SetText(7,"1\t2\t3\t4\t5\t6\t7\t8\t9\t0");
                    SetText(8,"Q\tW\tE\tR\tT\tY\tU\tI\tO\tP");
                    SetText(9,"A\tS\tD\tF\tG\tH\tJ\tK\tL");
                    SetText(10,"Z\tX\tC\tV\tB\tN\tM");
                }
                else
                {
                    SetText(7,"1\t2\t3\t4\t5\t6\t7\t8\t9\t0");
                    SetText(8,"q\tw\te\tr\tt\ty\tu\ti\to\tp");
                    SetText(9,"a\ts\td\tf\tg\th\tj\tk\tl");
                    SetText(10,"z\tx\tc\tv\tb\tn\tm");
                }
                SetFontPos(7,keyBoard01Pos);
                SetFontPos(8,keyBoard02Pos);
                SetFontPos(9,keyBoard03Pos);
                SetFontPos(10,keyBoard04Pos);
                break;
            // Clears the name and keyboard texts and hides the entry buttons. DrawRank then shows
            // StartButton (11) again.
            case GameState.ShowRanking:
                SetText(6,"");
                SetText(7,"");
                SetText(8,"");
                SetText(9,"");
                SetText(10,"");
                
                (allButton[11] as ActionButton).quadObj.Visible = false;
                (allButton[11] as ActionButton).quadObj.SetPos(new Vector2(190,20));
                (allButton[27] as ActionButton).quadObj.Visible = false;
                (allButton[26] as ActionButton).quadObj.Visible = false;
                nameBox.Visible = false;
                DrawRank(true);
                break;
        }

        // Name entry leaves the action point row alone; every other state redraws it.
        if(inGameState != GameState.InputName)
            SetPoint();
        // Pause and End Turn are dimmed outside the states GetPauseEndValid accepts.
        if(!GetPauseEndValid())
        {
            (allButton[8] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	
            (allButton[5] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	
        }
        else
        {
            (allButton[8] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 1);	
            (allButton[5] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 1);	
        }
        // Runs last so the action list built above becomes visible.
        ActiveButton(true);
    }

    /// <summary>
    /// Fetches the button's GUIQuadObj through GetComponent. Callers use it for the medal quads 15
    /// to 20.
    /// </summary>
    public GUIQuadObj GetQuadObj(int index)
    {
        return ((allButton[index] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
    }

    /// <summary>
    /// Shows one point quad for each remaining action point, up to five. In MoveShip and AttackShip
    /// it pulses the points the next action would spend, then dims actions the remaining points
    /// cannot pay for.
    /// </summary>
    public void SetPoint()
    {
        int currentPoint = scene.GetActionPoint();
        // Number of points the pending action would cost; a non-zero weapon costs the ship's size.
        int checkTarget = 1;
        if(uiState == InGameUI.AttackShip && 
                ((scene.GetTargetShip().GetComponent(typeof(ShipController)) as ShipController).GetCurrentWeapon() != 0)
          )
            checkTarget = shipData.GetShipSize(shipType);

        for(int i = 0; i < 5; ++i)
        {
            // Points past currentPoint are hidden. Each shown one is first set to steady full
            // alpha.
            if(i < currentPoint)
            {
                (pointList[i].GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
                (pointList[i].GetComponent(typeof(ButtonControl)) as ButtonControl).SetAlphaChange(false);
                if(uiState == InGameUI.MoveShip || uiState == InGameUI.AttackShip)
                    if(i > currentPoint-1-checkTarget) 
                        (pointList[i].GetComponent(typeof(ButtonControl)) as ButtonControl).SetAlphaChange(true);
            }
            else
                (pointList[i].GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
        }

        // With no points left in Playing, End Turn pulses and every action but the first (Back) is
        // dimmed.
        if(currentPoint <= 0 && scene.inGameState == GameState.Playing)
        {
            ((allButton[5] as ActionButton).actionButton.GetComponent(typeof(ButtonControl)) as ButtonControl).SetScaleChange(true,false);
            // Starts at 1 so entry 0 keeps full tint.
            for(int i = 1; i < actionList.length; ++i)
                (actionList[i] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	
        }
        else
        {
            if(uiState == InGameUI.MoveShip)
            {
                // The else branch also runs with zero points outside Playing. Entry 1 (Drop) is
                // then dimmed.
                if(currentPoint < 1)
                    (actionList[1] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);
            }
            else if(uiState == InGameUI.AttackShip)
            {
                // Entry 3 is the second weapon and entry 2 the first in the AttackShip list built
                // by SetInGameInterface; indices here depend on that push order.
                if(currentPoint < shipData.GetShipSize(shipType))
                    (actionList[3] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	
                else if(currentPoint <= 1)
                    (actionList[2] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	

            }
            else if(uiState == InGameUI.TargetShipFull)
            {
                // The move button (entry 1) is dimmed once the target ship has any hits.
                if(((scene.GetTargetShip().GetComponent(typeof(ShipController)) as ShipController)).GetShipHit().Count != 0)
                    (actionList[1] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	
            }
            else if(uiState == InGameUI.TargetShipMove)
                (actionList[2] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 0.5f);	
            ((allButton[5] as ActionButton).actionButton.GetComponent(typeof(ButtonControl)) as ButtonControl).SetScaleChange(false,false);
        }
    }

    /// <summary>
    /// Shows or hides every button in actionList. BackButton (3) is reset to opaque in both cases,
    /// even when it is not in the list.
    /// </summary>
    public void ActiveButton(bool enable)
    {
        if(actionList != null)
        {
            for(int i = 0; i < actionList.length; ++i)
            {
                (actionList[i] as ActionButton).quadObj.Visible = enable;
                // Hiding a button also resets its tint, so a dim state never carries into the next
                // list.
                if(!enable)
                    (actionList[i] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 1);
            }
            (allButton[3] as ActionButton).quadObj.Tint = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Returns the current list itself. SetInGameInterface replaces it with a new Array on most
    /// state changes.
    /// </summary>
    public Array GetButtonArea()
    {
        return this.actionList;
    }

    /// <summary>
    /// Writes a number into the score quads (4 digits) or the turn quads (2 digits) and makes them
    /// visible.
    /// </summary>
    public void MapInt(bool isScore,int number)
    {
        int index = 0;
        int digit = 0;
        int mappingDigit;
        if(isScore)
        {
            ShowScore(true);
            for(index = 0; index < 4; ++index)
            {
                // Digit extraction by remainder then division: number 1234, index 2 gives 1234 %
                // 1000 = 234, then floor(234 / 100) = 2. Digits above the fourth (or second for
                // turns) are dropped, so 12345 shows as 2345.
                mappingDigit = (int)(number%Mathf.Pow(10,index+1));
                if(index > 0)
                    mappingDigit = Mathf.FloorToInt(mappingDigit/Mathf.Pow(10,index));
                // Slot 3 is the rightmost quad, so index 0 (ones) lands at slot 3 and index 3
                // (thousands) at slot 0.
                MapDigit(true,3-index,mappingDigit);
            }	
        }
        else
        {
            ShowTurn(true);
            for(index = 0; index < 2; ++index)
            {
                // A turn number of 7 gives 7 % 10 = 7 at slot 1 and floor(7 / 10) = 0 at slot 0,
                // so it shows as 07.
                mappingDigit = (int)(number%Mathf.Pow(10,index+1));
                if(index > 0)
                    mappingDigit = Mathf.FloorToInt(mappingDigit/Mathf.Pow(10,index));
                MapDigit(false,1-index,mappingDigit);
            }	
        }
    }

    /// <summary>
    /// Points quad digi of the score or turn row at a digit glyph in the texture atlas. All glyphs
    /// lie on the same atlas row and are 17 high.
    /// </summary>
    public void MapDigit(bool isScore,int digi,int number)
    {
        GUIQuadObj scoreNumberUV = null;
        if(isScore)
            scoreNumberUV = score[digi];
        else
            scoreNumberUV = turn[digi];
        // Each digit has its own atlas width, so narrow glyphs like 1 (10 px) are not padded; a
        // value outside 0..9 leaves the quad unchanged.
        switch(number)
        {
            case 0:
                scoreNumberUV.UV = new Vector2(251, 396);
                scoreNumberUV.Width = 17;
                scoreNumberUV.Height = 17;
                break;
            case 1:
                scoreNumberUV.UV = new Vector2(269, 396);
                scoreNumberUV.Width = 10;
                scoreNumberUV.Height = 17;
                break;
            case 2:
                scoreNumberUV.UV = new Vector2(281, 396);
                scoreNumberUV.Width = 15;
                scoreNumberUV.Height = 17;
                break;
            case 3:
                scoreNumberUV.UV = new Vector2(297, 396);
                scoreNumberUV.Width = 14;
                scoreNumberUV.Height = 17;
                break;
            case 4:
                scoreNumberUV.UV = new Vector2(312, 396);
                scoreNumberUV.Width = 15;
                scoreNumberUV.Height = 17;
                break;
            case 5:
                scoreNumberUV.UV = new Vector2(329, 396);
                scoreNumberUV.Width = 14;
                scoreNumberUV.Height = 17;
                break;
            case 6:
                scoreNumberUV.UV = new Vector2(344, 396);
                scoreNumberUV.Width = 16;
                scoreNumberUV.Height = 17;
                break;
            case 7:
                scoreNumberUV.UV = new Vector2(360, 396);
                scoreNumberUV.Width = 14;
                scoreNumberUV.Height = 17;
                break;
            case 8:
                scoreNumberUV.UV = new Vector2(375, 396);
                scoreNumberUV.Width = 14;
                scoreNumberUV.Height = 17;
                break;
            case 9:
                scoreNumberUV.UV = new Vector2(390, 396);
                scoreNumberUV.Width = 16;
                scoreNumberUV.Height = 17;
                break;
        }
    }

    /// <summary>
    /// Shows or hides all four score digits together.
    /// </summary>
    public void ShowScore(bool enable)
    {
        for(int i = 0; i < 4; ++i)
            score[i].Visible = enable;
    }

    /// <summary>
    /// Shows or hides both turn digits together.
    /// </summary>
    public void ShowTurn(bool enable)
    {
        for(int i = 0; i < 2; ++i)
            turn[i].Visible = enable;
    }

    /// <summary>
    /// Writes the current side's name on font 18 at (45,279), or clears it. Phase 0 is always
    /// "Player 1". Phase 1 is "Player 2" in mode 1 and "Computer" otherwise, and each phase gets
    /// its own fixed color.
    /// </summary>
    public void ShowTurnName(bool enable)
    {
        if(enable)
        {
            SetFontPos(18,new Vector2(45,279));
            if(scene.GetPlayMode() == 1)
            {
                if(scene.GetCurrentPhase() == 0)
                {
                    SetText(18,"Player 1");
                    SetFontColor(18,new Color(0x23/255f,0xba/255f,0xf9/255f,1));
                }
                else
                {
                    SetFontColor(18,new Color(0xd4/255f,0x03/255f,0x03/255f,1));
                    SetText(18,"Player 2");
                }
            }
            else
                if(scene.GetCurrentPhase() == 0)
                {
                    SetText(18,"Player 1");
                    SetFontColor(18,new Color(0x23/255f,0xba/255f,0xf9/255f,1));
                }
                else
                {
                    SetFontColor(18,new Color(0xd4/255f,0x03/255f,0x03/255f,1));
                    SetText(18,"Computer");
                }
        }
        else
            SetText(18,"");
    }

    /// <summary>
    /// ButtonControl consults this before it acts on Pause (8) or End Turn (5) outside the option
    /// menu. SetInGameInterface uses it to dim those two buttons.
    /// </summary>
    public bool GetPauseEndValid()
    {
        // Relies on the declaration order of GameState: a contiguous range from SwapPlayer to
        // AttackShip, minus MoveShip and PlayingMsg.
        return (scene.inGameState >= GameState.SwapPlayer && scene.inGameState <= GameState.AttackShip && scene.inGameState != GameState.MoveShip && scene.inGameState != GameState.PlayingMsg);
    }

    public void ClearAllFont()
    {
        // Clears fonts 0..18; font 19 (pause text) is left as is.
        for(int i = 0; i <= 18; ++i)
            SetText(i,"");
    }

    /// <summary>
    /// fontIndex is a position in FontName. For example, 6 is the name field and 18 the turn name.
    /// </summary>
    public void SetText(int fontIndex,string text)
    {
        (allFont[fontIndex] as FontControl).SetText(text);
    }

    /// <summary>
    /// Sets the text's Position field only. The text itself is left as it is.
    /// </summary>
    public void SetFontPos(int fontIndex,Vector2 pos)
    {
        (allFont[fontIndex] as FontControl).GetTextObject().Position = pos;
    }

    /// <summary>
    /// Colors the whole text, alpha included. Update uses the alpha for fading.
    /// </summary>
    public void SetFontColor(int fontIndex,Color colorValue)
    {
        (allFont[fontIndex] as FontControl).GetTextObject().FontColor = colorValue;
    }
}
