/*
 * Drives the stage-select screen for single player and head-to-head play. InitUI looks up every
 * button, label and map preview once by scene path, SetUI lays out the labels and title for the
 * chosen mode, and SetLevel, SwitchView and SetTurn then change the selection. The chosen map and
 * round count live in the static GameCanvas.nextLevel and GameCanvas.turnLimit, which is where
 * other scripts read the choice. Levels run 0 to 9, with three maps in each of the first three
 * zones and one in the fourth. UpdateIcon redraws medals, completion, lock state and the map
 * preview after each change.
 */
using UnityEngine;

[System.Serializable]
public class BattlePanel : MonoBehaviour {
	
	int actionBorder = 10; //ボタン日区切る枠

    Vector2 actionPosition = new Vector2(0, 260); //ボタンが現れる場所
	
    Vector2 actionOffset = new Vector2(20, 0); //ボタン間の余白
    Vector2 actionSize = new Vector2(60, 40); //ボタンサイズ

    UnityScript.Lang.Array actionList; //ボタンの配列
    UnityScript.Lang.Array allButton; //全てのボタン
    UnityScript.Lang.Array allFont; //全ての文字
    /// <summary>
    /// Filled from the player profile for the selected level; an entry equal to 1 shows the
    /// matching medal.
    /// </summary>
    int[] medalList; //メダルを取ったかリスト
	GameObject[] pointList;

    UIState uiState;
    int turnLimit = 20;

    bool inited = false;
    ShipData shipData;
    GameCanvas gameCanvas;
    MainMenuPanel menuMain;
    PlayerProfile playerProfile;

    GameObject menuFontBattle;
    GameObject menuTheme2;
    GameObject menuTheme3;
    GameObject menuScreenUI;

    GUIQuadObj[] medalUI;
    GUIQuadObj[] zoneBack;
    GUIQuadObj complete;
    /// <summary>
    /// Indexed as level * 2 + viewIndex, so each of levels 0 to 9 has two preview quads, one per
    /// view.
    /// </summary>
    GUIQuadObj[] topView;
    GUIQuadObj topViewLock;
    GUIQuadObj lockUI;

    /// <summary>
    /// Also the first level of the selected zone; SetLevel(bool) keeps nextLevel within level to
    /// level + 2.
    /// </summary>
    int level; //プレイしているレベル
    int viewIndex = 0; //探査している地図の位置

    /// <summary>
    /// Order fixes each button's index: 3 and 4 are the turn buttons hidden in single player, and 6
    /// is the switch button found under UI/OnScreenUI and hidden while the last stage is locked.
    /// </summary>
    UnityScript.Lang.Array buttonName = new UnityScript.Lang.Array(new object[] { "BackButton", "LeftButton", "RightButton", "TurnLeftButton", "TurnRightButton", "StartButton", "SwitchButton",
        "Zone1", "Zone2", "Zone3", "Zone4"});
    /// <summary>
    /// Indices used by SetText, SetPos and SetFontColor: 0 confirm, 1 to 4 zone labels, 5 stage, 6
    /// round count, 7 title.
    /// </summary>
    UnityScript.Lang.Array fontName = new UnityScript.Lang.Array(new object[] { "ConfirmButton", "Zone01", "Zone02", "Zone03", "Zone04", "Stage", "Turn", "Title"});

    public GUIText debugText;

    SceneManager scene;

    /// <summary>
    /// Whichever of Awake or Start runs first calls InitUI; the inited flag keeps the lookups from
    /// running twice.
    /// </summary>
    public virtual void Awake () {
		if(!inited) InitUI();
    }

    public virtual void Start () {
		if(!inited) InitUI();
	}

	/// <summary>
	/// Toggles this panel together with the font, theme and on-screen UI groups; each group is
	/// found by path here if InitUI has not stored it, so all four must exist under these paths.
	/// </summary>
	public virtual void activeMenu (bool enable){
		gameObject.SetActiveRecursively(enable);

        if (!menuFontBattle) menuFontBattle = GameObject.Find("UIFont/Head2Head");
        if (!menuTheme2) menuTheme2 = GameObject.Find("UI/Theme2");
        if (!menuTheme3) menuTheme3 = GameObject.Find("UI/Theme3");
        if (!menuScreenUI) menuScreenUI = GameObject.Find("UI/OnScreenUI");
        
        menuFontBattle.SetActiveRecursively(enable);
        menuTheme2.SetActiveRecursively(enable);
        menuTheme3.SetActiveRecursively(enable);
        menuScreenUI.SetActiveRecursively(enable);
    }
	
	/// <summary>
	/// Every lookup goes by a fixed hierarchy path, so renaming or moving one of these objects in
	/// the scene breaks this method.
	/// </summary>
	public virtual void InitUI (){
		inited = true;
		scene = (SceneManager)FindObjectOfType(typeof(SceneManager));
        gameCanvas = GameObject.Find("GameScript").GetComponent("GameCanvas") as GameCanvas;
        
        menuFontBattle = GameObject.Find("UIFont/Head2Head");

        menuMain = (MainMenuPanel)GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel));
        playerProfile = (PlayerProfile)GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile));
        
        allButton = new UnityScript.Lang.Array();
        // Eleven buttons, indices 0 to 10; each control is given its index so a press reports
        // which buttonName entry was hit.
        for (int i = 0; i <= 10; i++) {
            ActionButton btn = new ActionButton();
            if (i == 6) btn.actionButton = GameObject.Find("UI/OnScreenUI/" + buttonName[i]);
            else btn.actionButton = GameObject.Find("UI/Head2Head/" + buttonName[i]);

            btn.actionIndex = i;
            (btn.actionButton.GetComponent(typeof(BattleButtonControl)) as BattleButtonControl).SetButtonIndex(i);
            allButton.push(btn);
        }

        allFont = new UnityScript.Lang.Array();
        // Eight labels, one per fontName entry, all under UIFont/Head2Head.
        for (int i = 0; i <= 7; i++) {
            FontControl fnt = GameObject.Find("UIFont/Head2Head/" + fontName[i]).GetComponent(typeof(FontControl)) as FontControl;
            allFont.push(fnt);
        }

		UnityScript.Lang.Array list = new UnityScript.Lang.Array();
        // ZoneBlack1 to ZoneBlack4 become zoneBack[0] to zoneBack[3], the covers SetLevel lifts
        // from the selected zone.
        for (int i = 1; i < 5; i++) {
            GUIQuadObj zoneObj = GameObject.Find("UI/Head2Head/ZoneBlack" + i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			list.push(zoneObj);
        }
		zoneBack = (GUIQuadObj[])list.ToBuiltin(typeof(GUIQuadObj));

        medalUI = new GUIQuadObj[3];
        for (int i = 1; i < 4; i++) medalUI[i - 1] = GameObject.Find("UI/OnScreenUI/Medal0" + i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        complete = GameObject.Find("UI/OnScreenUI/CompleteIcon").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

        //ステージ選択上の地図
        topView = new GUIQuadObj[20];
        // Pass i fills the slots for level i-1 in the first theme (0 to 5), level i+2 in Theme2 (6
        // to 11) and level i+5 in Theme3 (12 to 17); for example, i = 2 writes slots 2, 3, 8, 9,
        // 14 and 15.
        for (int i = 1; i < 4; i++) {
            topView[(i - 1) * 2] = GameObject.Find("UI/Head2Head/Top0" + i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
            topView[(i - 1) * 2 + 1] = GameObject.Find("UI/Head2Head/Top0" + i + "Top").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

            topView[(i - 1) * 2 + 6] = GameObject.Find("UI/Theme2/Top0" + i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
            topView[(i - 1) * 2 + 1 + 6] = GameObject.Find("UI/Theme2/Top0" + i + "Top").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

            topView[(i - 1) * 2 + 12] = GameObject.Find("UI/Theme3/Top0" + i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
            topView[(i - 1) * 2 + 1 + 12] = GameObject.Find("UI/Theme3/Top0" + i + "Top").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

        }
        // Slots 18 and 19 hold the single map of level 9.
        topView[18] = GameObject.Find("UI/Head2Head/Top04").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        topView[19] = GameObject.Find("UI/Head2Head/Top04Top").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

        // Shown in place of the level 9 preview while that stage is locked.
        topViewLock = GameObject.Find("UI/Head2Head/Top04Lock").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

        lockUI = GameObject.Find("UI/OnScreenUI/Lock").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

    }

    /// <summary>
    /// An index of 1 sets up single player; any other value sets up head-to-head and shows the turn
    /// buttons. The round count is reset to 20 in both cases.
    /// </summary>
    public virtual void SetUI (int index){
		GameCanvas.turnLimit = 20;
        SetPos(0, new Vector2(360, 55));
        for (int i = 1; i <= 4; i++) {
            // Zone labels stack 45 units apart, so y is 235, 190, 145 and 100 for i = 1 to 4.
            SetPos(i, new Vector2(125, 280 - 45 * i));
            SetText(i, GetThemeName(i - 1));
            // The fourth label is overwritten with Locked until the profile reports the extra
            // stage as unlocked.
            if (i == 4 && !playerProfile.GetUnlockStage()) SetText(i, "Locked");
        }

        SetPos(5, new Vector2(345, 240));
        SetStageName();

        SetPos(6, new Vector2(190, 48));
        SetText(6, GameCanvas.turnLimit + " Rounds");

        SetPos(7, new Vector2(160, 285));
        if (index == 1) {
            SetText(7, "SINGLE PLAYER");
            ((allButton[3] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
            ((allButton[4] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
        }
        else
        {
            SetText(7, "HEAD 2 HEAD");
            ((allButton[3] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
            ((allButton[4] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
        }

        topView[0].Visible = true;
        // SetLevel(0) maps to level 3, so the screen opens on the first map of that zone; it also
        // hides every preview before UpdateIcon shows one.
        SetLevel(0);

    }

    public virtual MainMenuPanel GetMainMenu (){
		return menuMain;
	}
	
	public virtual void ActiveButton (bool enable){
		// Does nothing while actionList is null.
		if (actionList != null) {
            for (int i = 0; i < actionList.length; i++) ((actionList[i] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = enable;
        }
	}
	
	public virtual UnityScript.Lang.Array GetButtonArea (){
		return actionList;
	}
	
	/// <summary>
	/// Hides the current preview and flips viewIndex between 0 and 1, then UpdateIcon shows the
	/// other quad of the same level. viewIndex carries over when the level changes.
	/// </summary>
	public virtual void SwitchView (){
        topView[GameCanvas.nextLevel * 2 + viewIndex].Visible = false;
        viewIndex = (viewIndex + 1) % 2;

        UpdateIcon();
    }

	public virtual void UpdateIcon (){
        // The loop below reads three entries, so the returned list needs at least three.
        UnityScript.Lang.Array list = playerProfile.GetMedalList(GameCanvas.nextLevel);
        medalList = new int[3];
        medalList = (int[])list.ToBuiltin(typeof(int));

        for (int i = 0; i < 3; i++) {
            if (medalList[i] == 1) medalUI[i].Visible = true;
            else medalUI[i].Visible = false;
        }

        if (playerProfile.GetFinishStage(GameCanvas.nextLevel)) complete.Visible = true;
        else complete.Visible = false;

        topViewLock.Visible = false;
		// While level 9 is locked, the lock icon and topViewLock appear, the switch button is
		// hidden and no preview quad is shown.
		if (GameCanvas.nextLevel == 9 && !playerProfile.GetUnlockStage()) {
            lockUI.Visible = true;
            ((allButton[6] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = false;
            topViewLock.Visible = true;
        }
        else
        {
            topView[GameCanvas.nextLevel * 2 + viewIndex].Visible = true;
            lockUI.Visible = false;
            ((allButton[6] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
        }

    }
	
	/// <summary>
	/// Returns true when the selected stage can be played: any level except 9, or level 9 once it
	/// is unlocked.
	/// </summary>
	public virtual bool StageLock (){
		return GameCanvas.nextLevel != 9 || playerProfile.GetUnlockStage();
	}
	
	/// <summary>
	/// Steps nextLevel through the three maps starting at level, wrapping around; level 9 stays at
	/// 9 because of the Min. For example, with level 3, plus from 5 gives 3 + (6 % 3) = 3, and
	/// minus from 3 gives 2, which is below level, so the result is 5.
	/// </summary>
	public virtual void SetLevel (bool plus){
        topView[GameCanvas.nextLevel * 2 + viewIndex].Visible = false;

        if (plus) GameCanvas.nextLevel = Mathf.Min(9,level + (GameCanvas.nextLevel + 1) % 3);
		else{
			GameCanvas.nextLevel --;
			if (GameCanvas.nextLevel < level) GameCanvas.nextLevel = Mathf.Min(9,level + 2);
		}
		SetStageName();
		UpdateIcon();
	}
	
	/// <summary>
	/// Incoming 0 and 3 are swapped, so the callers' zone order differs from the stored level
	/// order; other values pass through unchanged.
	/// </summary>
	public virtual void SetLevel (int _level){
        if (_level == 0) _level = 3;
        else if (_level == 3) _level = 0;

        GameCanvas.nextLevel = _level;
        level = _level;
		SetStageName();
		// Integer division: levels 0 to 2 give zone 1, 3 to 5 give zone 2, 6 to 8 give zone 3, and
		// 9 gives zone 4.
		int zone = Mathf.FloorToInt(GameCanvas.nextLevel /3 ) + 1;
		
		for(int i = 0; i < 4; i++) zoneBack[i].Visible = true;
		for(int i = 0; i < 20; i++) topView[i].Visible = false;
        // Zones 1 and 2 are swapped back so the uncovered zoneBack matches the caller's zone. For
        // example, SetLevel(0) becomes level 3 and zone 2, so zoneBack[0] is uncovered.
        if(zone == 1) zone ++;
        else if (zone == 2) zone --;
                
        zoneBack[zone - 1].Visible = false;

		UpdateIcon();
    }
	
	/// <summary>
	/// Cycles the round count between 20 and 40 in steps of 5. Plus rounds down to a multiple of 5
	/// and adds 5 (23 becomes 25, 40 wraps to 20); minus subtracts 5 and wraps 20 to 40. The Rounds
	/// label is not updated here.
	/// </summary>
	public virtual void SetTurn (bool plus){
		int turn = GameCanvas.turnLimit;
		if (plus){
			turn = (Mathf.FloorToInt(turn / 5) + 1) * 5;
			if (turn > 40) turn = 20;
        }
		else{
			turn -= 5;
			if (turn < 20) turn = 40;
		}
		GameCanvas.turnLimit = turn;
	}
	
	/// <summary>
	/// Indices 0 to 3 match the zone labels; any other index returns null.
	/// </summary>
	public virtual string GetThemeName (int index){
        string name = null;
        switch(index){
		    case 0: name = "Frozen Front"; break;
            case 1: name = "Tropical"; break;
            case 2: name = "War Zone"; break;
            case 3: name = "Bubbly Bay"; break;
        }
        return name;
	}
	
	/// <summary>
	/// For example, nextLevel 5 gives zone 2, step 3 and "Map 3 / 3", while nextLevel 9 gives "Map
	/// 1 / 1".
	/// </summary>
	public virtual void SetStageName (){
		int zone = Mathf.FloorToInt(GameCanvas.nextLevel /3 ) + 1;
			
		int step = GameCanvas.nextLevel % 3 + 1;
			
		if (zone != 4) SetText(5, "Map "+step+" / 3");
		else SetText(5, "Map "+step+" / 1");
	}
	
	public virtual void PlayTrack (int index){
		menuMain.PlayTrack(index);
	}
    
	public virtual int GetTurn (){
		return GameCanvas.turnLimit;
	}
	
	public virtual void SetText (int fontIndex , string text){
        (allFont[fontIndex] as FontControl).SetText(text);

    }
	
	public virtual void SetPos (int fontIndex , Vector2 pos){
        (allFont[fontIndex] as FontControl).GetTextObject().Position = pos;
    }
	
	public virtual void SetFontColor (int fontIndex , Color colorValue){
        (allFont[fontIndex] as FontControl).GetTextObject().FontColor = (colorValue);
    }
	
}
