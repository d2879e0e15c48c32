/*
 * Runs the battle setup screen and keeps the chosen stage in GameCanvas.nextLevel and the round
 * count in GameCanvas.turnLimit. InitUI must fill the button, label, overlay, medal and preview
 * arrays before anything else, and Awake or Start makes sure of that. SetUI then lays out the text
 * for single or head-to-head mode and selects the first zone. BattleButtonControl instances call
 * back into SetLevel, SetTurn, SwitchView and StageLock. Each stage change flows through
 * SetStageName and UpdateIcon, which refresh the label, medals, completion mark and preview;
 * stages run 0–9, three per zone, with zone four holding only stage 9.
 */
using System.Collections;
using UnityEngine;

public class BattlePanel : MonoBehaviour
{
	/// <summary>
	/// Values double as indices into buttonName and allButton, and InitUI casts its loop counter to
	/// this type, so the order must stay in step with buttonName.
	/// </summary>
	public enum Battle{
		Back = 0,
		Left,
		Right,
		TurnLeft,
		TurnRight,
		Start,
		Switch,
		Zone01,
		Zone02,
		Zone03,
		Zone04
	}
	
	private string[] buttonName = {
		"BackButton",
		"LeftButton",
		"RightButton",
		"TurnLeftButton",
		"TurnRightButton",
		"StartButton",
		"SwitchButton",
		"Zone1",
		"Zone2",
		"Zone3",
		"Zone4"
	};
	
	/// <summary>
	/// Values index allFont through SetText, SetPos and SetFontColor, so the order must match
	/// fontName.
	/// </summary>
	public enum BattleFont{
		ConfirmButton = 0,
		Zone01,
		Zone02,
		Zone03,
		Zone04,
		Stage,
		Turn,
		Title
	}
	
	private string[] fontName = {
		"ConfirmButton",
		"Zone01",
		"Zone02",
		"Zone03",
		"Zone04",
		"Stage",
		"Turn",
		"Title"
	};
	
	private ArrayList actionList;
	private ArrayList allButton;
	
	private ArrayList allFont;
	private int[] medalList;
	private GameObject[] pointList;
	
	private bool inited = false;
	private ShipData shipData;
	private MainMenuPanel menuMain;
	
	private PlayerProfile playerProfile;
	
	//ui
	private GameObject menuFontBattle;
	private GameObject menuTheme2;
	private GameObject menuTheme3;
	private GameObject menuScreenUI;
	
	private GUIQuadObj[] medalUI;
	private GUIQuadObj[] zoneBack;
	private GUIQuadObj complete;
	
	/// <summary>
	/// Preview quads, two per stage at index stage*2+viewIndex. The even slot holds the quad named
	/// without the Top suffix and the odd slot the one with it; stage 9 uses slots 18 and 19.
	/// </summary>
	private GUIQuadObj[] topView;
	private GUIQuadObj topViewLock;
	
	private GUIQuadObj lockUI;
	
	/// <summary>
	/// First stage of the selected zone (0, 3, 6 or 9). SetLevel(bool) keeps GameCanvas.nextLevel
	/// between this value and two above it, capped at 9.
	/// </summary>
	private int level;
	
	/// <summary>
	/// 0 or 1; picks which of a stage's two preview quads is shown, and it carries over when the
	/// stage changes.
	/// </summary>
	private int viewIndex = 0;
	
	public GUIText debugText;
	
	/// <summary>
	/// Both Awake and Start check inited, so InitUI runs once, whichever of them is called first.
	/// </summary>
	void Awake (){
		useGUILayout = false;
		
		if(!inited){
			InitUI();
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		if(!inited){
			InitUI();
		}
	}
	
    /// <summary>
    /// Shows or hides this panel together with its font layer, theme texture roots and on-screen
    /// UI. Those roots are looked up on first use and cached in their fields.
    /// </summary>
    public void activeMenu(bool enable)
    {
        gameObject.SetActiveRecursively(enable);

		if(!menuFontBattle){
			menuFontBattle = GameObject.Find("UIFont/Head2Head");
		}
		
		if(!menuTheme2){
			// The iPad texture roots serve every layout except 480x320, 960x640 and
			// 320x240_480320Resource, which use UI/Theme2 and UI/Theme3.
			if(Version.BestFitResolution == SupportedResolution.Resolution1024x768){			 
				menuTheme2 = GameObject.Find("UI/_ipad_Texture2");
			}else if(Version.BestFitResolution == SupportedResolution.Resolution800x480){
				menuTheme2 = GameObject.Find("UI/_ipad_Texture2");
			}else if(Version.BestFitResolution == SupportedResolution.Resolution320x240){
				menuTheme2 = GameObject.Find("UI/_ipad_Texture2");
			}else if(Version.BestFitResolution == SupportedResolution.Resolution480x320 || Version.BestFitResolution == SupportedResolution.Resolution960x640){
				menuTheme2 = GameObject.Find("UI/Theme2");
			}else if(Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource){
				menuTheme2 = GameObject.Find("UI/Theme2");
			}else{
				menuTheme2 = GameObject.Find("UI/_ipad_Texture2");
			}
		}
		
		if(!menuTheme3){
			if(Version.BestFitResolution == SupportedResolution.Resolution1024x768){
				menuTheme3 = GameObject.Find("UI/_ipad_Texture3");
			}else if(Version.BestFitResolution == SupportedResolution.Resolution800x480){
				menuTheme3 = GameObject.Find("UI/_ipad_Texture3");
			}else if(Version.BestFitResolution == SupportedResolution.Resolution320x240){
				menuTheme3 = GameObject.Find("UI/_ipad_Texture3");
			}else if(Version.BestFitResolution == SupportedResolution.Resolution480x320 || Version.BestFitResolution == SupportedResolution.Resolution960x640){
				menuTheme3 = GameObject.Find("UI/Theme3");
			}else if(Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource){
				menuTheme3 = GameObject.Find("UI/Theme3");
			}else{
				menuTheme3 = GameObject.Find("UI/_ipad_Texture3");
			}
		}
		
		if(!menuScreenUI){
			menuScreenUI = GameObject.Find("UI/OnScreenUI");
		}
		
		menuFontBattle.SetActiveRecursively(enable);
		// Theme3 is toggled only for the layouts that load UI/Theme3; the other layouts switch
		// Theme2 alone.
		if(Version.BestFitResolution == SupportedResolution.Resolution1024x768){
			menuTheme2.SetActiveRecursively(enable);
		}else if(Version.BestFitResolution == SupportedResolution.Resolution800x480){
			menuTheme2.SetActiveRecursively(enable);
		}else if(Version.BestFitResolution == SupportedResolution.Resolution320x240){
			menuTheme2.SetActiveRecursively(enable);
		}else if(Version.BestFitResolution == SupportedResolution.Resolution480x320 || Version.BestFitResolution == SupportedResolution.Resolution960x640){
			menuTheme2.SetActiveRecursively(enable);
			menuTheme3.SetActiveRecursively(enable);
		}else if(Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource){
			menuTheme2.SetActiveRecursively(enable);
			menuTheme3.SetActiveRecursively(enable);
		}else{
			menuTheme2.SetActiveRecursively(enable);
		}
		
		menuScreenUI.SetActiveRecursively(enable);
		
		if(enable){			
			(menuScreenUI.GetComponent(typeof(InterfaceBuilder)) as InterfaceBuilder).ForceStart();
			(menuTheme2.GetComponent(typeof(InterfaceBuilder)) as InterfaceBuilder).ForceStart();
			(menuTheme3.GetComponent(typeof(InterfaceBuilder)) as InterfaceBuilder).ForceStart();
		}
		
		// Hiding clears every stage preview, so none is left showing when the panel returns;
		// SetLevel or UpdateIcon shows the right one later.
		if(!enable){
			for(int i=0;i<topView.Length;i++){
				topView[i].Visible = false;
			}
		}
    }

	/// <summary>
	/// Sets inited first so the Awake/Start guard holds. Every lookup uses GameObject.Find with a
	/// fixed path, and Find returns null when no active object matches, so the GetComponent call
	/// chained onto it would then throw.
	/// </summary>
	public void InitUI(){
		
		inited = true;
		
		menuFontBattle = GameObject.Find("UIFont/Head2Head");
		
		menuMain = (GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel))) as MainMenuPanel;
		playerProfile = PlayerProfile.GetInstance();
		
		allButton = new ArrayList();
		
		// Builds one ActionButton per Battle value. Index 6, the Switch button, lives under
		// UI/OnScreenUI, while the rest sit under UI/Head2Head; each button's BattleButtonControl
		// is told its own Battle value here.
		for(int i=0;i<=10;i++)
		{
			InGamePanel.ActionButton actionButton = new InGamePanel.ActionButton();
			if(i==6) actionButton.actionButton = GameObject.Find("UI/OnScreenUI/"+buttonName[i]);
			else actionButton.actionButton = GameObject.Find("UI/Head2Head/"+buttonName[i]);
			actionButton.actionIndex = i;
			(actionButton.actionButton.GetComponent(typeof(BattleButtonControl)) as BattleButtonControl).SetButtonIndex((Battle)i);
			allButton.Add(actionButton);
		}
		allFont = new ArrayList();
		for(int i=0;i<=7;i++)
		{
			FontControl newFont = (GameObject.Find("UIFont/Head2Head/"+fontName[i]).GetComponent(typeof(FontControl))) as FontControl;
			allFont.Add(newFont);
		}
		
		// zoneBack[0..3] are the ZoneBlack1–4 quads; SetLevel(int) shows all of them and then
		// hides the one for the chosen zone.
		zoneBack = new GUIQuadObj[4];
		for(int i = 1; i < 5; i++){
			zoneBack[i-1] = (GameObject.Find("UI/Head2Head/ZoneBlack"+i).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
		}
		
		medalUI = new GUIQuadObj[3];
		for(int i = 1; i < 4; i++){
			medalUI[i-1] = (GameObject.Find("UI/OnScreenUI/Medal0"+i).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
		}
		
		complete = (GameObject.Find("UI/OnScreenUI/CompleteIcon").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
		
		// Filled per layout so that topView[stage*2] and topView[stage*2+1] are always the two
		// previews of that stage.
		topView = new GUIQuadObj[20];
		
		// On these layouts zone i, stage j maps to slots i*6+j*2 and i*6+j*2+1; for example, zone
		// 1 stage 2 (stage 5) lands in slots 10 and 11. Zone 0 comes from _ipad_Texture3 and zones
		// 1–2 from _ipad_Texture2.
		if(Version.BestFitResolution == SupportedResolution.Resolution1024x768 || Version.BestFitResolution == SupportedResolution.Resolution1024x600){			 
			for(int i = 0; i < 3; i++){
				for(int j = 0; j < 3; j++){
					string path = string.Empty;
					if(i == 0){
						path = "UI/_ipad_Texture3/";
					}else{
						path = "UI/_ipad_Texture2/";
					}
			
					topView[i*6+j*2] = (GameObject.Find(path+"T"+(i+1) + "_Top0"+(j+1)).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
					topView[i*6+j*2+1] = (GameObject.Find(path+"T"+(i+1) + "_Top0"+(j+1) + "Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
				}
			}	
		
			topView[18] = (GameObject.Find("UI/_ipad_Texture3/T4_Top0" + (1)).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			topView[19] = (GameObject.Find("UI/_ipad_Texture3/T4_Top0" + (1) + "Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			topViewLock = (GameObject.Find("UI/Head2Head/Top04Lock").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
		}else if(Version.BestFitResolution == SupportedResolution.Resolution800x480){
			for(int i = 0; i < 3; i++){
				for(int j = 0; j < 3; j++){
					string path = string.Empty;
					if(i == 0){
						path = "UI/_ipad_Texture3/";
					}else{
						path = "UI/_ipad_Texture2/";
					}
			
					topView[i*6+j*2] = (GameObject.Find(path+"T"+(i+1) + "_Top0"+(j+1)).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
					topView[i*6+j*2+1] = (GameObject.Find(path+"T"+(i+1) + "_Top0"+(j+1) + "Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
				}
			}	
		
			topView[18] = (GameObject.Find("UI/_ipad_Texture3/T4_Top0" + (1)).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			topView[19] = (GameObject.Find("UI/_ipad_Texture3/T4_Top0" + (1) + "Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			topViewLock = (GameObject.Find("UI/Head2Head/Top04Lock").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
		}else if(Version.BestFitResolution == SupportedResolution.Resolution320x240){
			for(int i = 0; i < 3; i++){
				for(int j = 0; j < 3; j++){
					string path = string.Empty;
					if(i == 0){
						path = "UI/_ipad_Texture3/";
					}else{
						path = "UI/_ipad_Texture2/";
					}
			
					topView[i*6+j*2] = (GameObject.Find(path+"T"+(i+1) + "_Top0"+(j+1)).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
					topView[i*6+j*2+1] = (GameObject.Find(path+"T"+(i+1) + "_Top0"+(j+1) + "Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
				}
			}	
		
			topView[18] = (GameObject.Find("UI/_ipad_Texture3/T4_Top0" + (1)).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			topView[19] = (GameObject.Find("UI/_ipad_Texture3/T4_Top0" + (1) + "Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			topViewLock = (GameObject.Find("UI/Head2Head/Top04Lock").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
		}else{
		
			// Other layouts spread the stages over three roots: Theme2 holds stages 0–2 (slots
			// 0–5), Head2Head stages 3–5 (slots 6–11) and Theme3 stages 6–8 (slots 12–17). For i =
			// 2, Head2Head/Top02 goes to slot 8, which is stage 4.
			for(int i = 1; i < 4; i++){
				topView[(i-1)*2+6] = (GameObject.Find("UI/Head2Head/Top0" + (i)).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
				topView[(i-1)*2+1+6] = (GameObject.Find("UI/Head2Head/Top0" + (i) + "Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			
				topView[(i-1)*2] = (GameObject.Find("UI/Theme2/Top0" + (i)).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
				topView[(i-1)*2+1] = (GameObject.Find("UI/Theme2/Top0" + (i) + "Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			
				topView[(i-1)*2+12] = (GameObject.Find("UI/Theme3/Top0" + (i)).GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
				topView[(i-1)*2+1+12] = (GameObject.Find("UI/Theme3/Top0" + (i) + "Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			}	
		
			topView[18] = (GameObject.Find("UI/Head2Head/Top04").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			topView[19] = (GameObject.Find("UI/Head2Head/Top04Top").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
			topViewLock = (GameObject.Find("UI/Head2Head/Top04Lock").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
		}
		
		lockUI = (GameObject.Find("UI/OnScreenUI/Lock").GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
	}
	
	public void SetUI(MainMenuPanel.UI index){
		

		// Every entry to the screen resets the round count to 20, the lower end of SetTurn's 20–40
		// cycle.
		GameCanvas.turnLimit = 20;	
		
		//confirm button
		SetPos(BattlePanel.BattleFont.ConfirmButton, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.BATTLE_CONFIRM_BUTTON));
		
		//stage name	
		for(int i=1;i<=4;i++){
			
			// Zone labels take consecutive text ids starting at BATTLE_THEME_NAME1, one per zone.
			SetPos((BattlePanel.BattleFont)i, TextBuilder.GetTextPos((TextBuilder.TEXT_STRING)((int)TextBuilder.TEXT_STRING.BATTLE_THEME_NAME1 + (i-1))));
			SetText((BattlePanel.BattleFont)i, GetThemeName(i-1));
			
			// Zone four's label is replaced by the lock text until the profile reports that stage
			// as unlocked.
			if(i == 4){
				if(!playerProfile.GetUnlockStage()){
					SetText((BattlePanel.BattleFont)i, TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_LOCK));
				}
			}
			
		}
	
		SetPos(BattlePanel.BattleFont.Stage, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.BATTLE_MAP));
		SetStageName();
		
		//turn
		SetPos(BattlePanel.BattleFont.Turn, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.BATTLE_20_ROUNDS));
	
		//title
		SetPos(BattlePanel.BattleFont.Title, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.BATTLE_SINGLE_PLAYER));
		
		// Single-player hides the TurnLeft and TurnRight buttons (allButton 3 and 4) and blanks
		// the turn label; head-to-head shows them with the 20-round text.
		if(index == MainMenuPanel.UI.Single){
			SetText(BattlePanel.BattleFont.Title, TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_SINGLE_PLAYER));
			
			(allButton[3] as InGamePanel.ActionButton).actionButton.GetComponent<GUIQuadObj>().Visible = false;
			(allButton[4] as InGamePanel.ActionButton).actionButton.GetComponent<GUIQuadObj>().Visible = false;
			
			SetText(BattlePanel.BattleFont.Turn, string.Empty);
		}else{			
			SetText(BattlePanel.BattleFont.Title, TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_HEAD_2_HEAD));
			
			(allButton[3] as InGamePanel.ActionButton).actionButton.GetComponent<GUIQuadObj>().Visible = true;
			(allButton[4] as InGamePanel.ActionButton).actionButton.GetComponent<GUIQuadObj>().Visible = true;
			
			SetText(BattlePanel.BattleFont.Turn, TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_20_ROUNDS));
		}

		topView[0].Visible = true;
		// SetLevel(0) hides every preview and then shows the one for stage 0 at the current
		// viewIndex.
		SetLevel(0);
	}
	
	public MainMenuPanel GetMainMenu(){
		return menuMain;
	}
	
	/// <summary>
	/// Toggles every entry of actionList; while the list is null, no button is changed.
	/// </summary>
	public void ActiveButton(bool enable){
		if(actionList != null){
			for(int i = 0; i < actionList.Count; i++){
				(actionList[i] as InGamePanel.ActionButton).actionButton.GetComponent<GUIQuadObj>().Visible = enable;
			}
		}
	}
	
	public ArrayList GetButtonArea(){
		return actionList;
	}	
	
	/// <summary>
	/// Hides the current preview and flips viewIndex, and UpdateIcon then shows the other quad of
	/// the same stage; for example, stage 4 goes from slot 8 to slot 9.
	/// </summary>
	public void SwitchView(){		
		
		topView[GameCanvas.nextLevel*2+viewIndex].Visible = false;
		
		viewIndex = (viewIndex+1)%2;
		
		UpdateIcon();
	}
	
	public void UpdateIcon(){
		// Reads only the first three entries of the profile's medal list for the stage, each
		// unboxed as int. A medal icon shows only when its entry equals 1.
		ArrayList medalArr = playerProfile.GetMedalList(GameCanvas.nextLevel);
		medalList = new int[3];
		for(int i = 0; i < 3; i++){
			medalList[i] = (int)medalArr[i];
			medalUI[i].Visible = (medalList[i] == 1);
		}

		if(playerProfile.GetFinishStage(GameCanvas.nextLevel)){
			complete.Visible = true;
		}else{
			complete.Visible = false;
		}
		
		//lockStage
		topViewLock.Visible = false;
		// For a locked stage 9, the preview stays hidden, the lock quads show and the Switch
		// button (allButton[6]) is hidden, so the view cannot be toggled. Every other case shows
		// the preview and the button.
		if(GameCanvas.nextLevel == 9){
			if(!playerProfile.GetUnlockStage()){
				lockUI.Visible = true;
				(allButton[6] as InGamePanel.ActionButton).actionButton.GetComponent<GUIQuadObj>().Visible = false;
				topViewLock.Visible = true;
			}else{
				topView[GameCanvas.nextLevel*2+viewIndex].Visible = true;
				lockUI.Visible = false;
				(allButton[6] as InGamePanel.ActionButton).actionButton.GetComponent<GUIQuadObj>().Visible = true;
			}
		}else{
			topView[GameCanvas.nextLevel*2+viewIndex].Visible = true;
			lockUI.Visible = false;
			(allButton[6] as InGamePanel.ActionButton).actionButton.GetComponent<GUIQuadObj>().Visible = true;
		}
	}
	
	/// <summary>
	/// Returns true when the selected stage may be started; only stage 9, while the profile has not
	/// unlocked it, returns false.
	/// </summary>
	public bool StageLock(){
		if(GameCanvas.nextLevel == 9 && !playerProfile.GetUnlockStage()){
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Steps through the three stages of the current zone with wrap-around. With level 3, plus from
	/// stage 5 gives 3 + 6%3 = 3, and minus from stage 3 gives 2, which is below level, so it
	/// becomes 5. In zone four both directions come back to 9 through Math.Min.
	/// </summary>
	public void SetLevel(bool plus){		
				
		// The old preview must be hidden before nextLevel changes, since UpdateIcon only shows the
		// new slot.
		topView[GameCanvas.nextLevel*2+viewIndex].Visible = false;
		
		if(plus == true){
			GameCanvas.nextLevel = System.Math.Min(9, level + (GameCanvas.nextLevel+1)%3);	
		}else{
			GameCanvas.nextLevel--;
			if(GameCanvas.nextLevel < level){
				GameCanvas.nextLevel = System.Math.Min(9, level + 2);
			}
		}
		
		SetStageName();
		
		UpdateIcon();
	}
	
	/// <summary>
	/// Selects a zone by its first stage, and the shown callers pass 0, 3, 6 or 9. The zone index
	/// is nextLevel/3, so 6 picks zoneBack[2]; any value above 11 would index past the four
	/// overlays.
	/// </summary>
	public void SetLevel(int _level){		
		for(int i = 0; i < 4; i++){
			zoneBack[i].Visible = true;
		}

		for(int i=0;i<20;i++){
			topView[i].Visible = false;
		}
		
		GameCanvas.nextLevel = _level;
		level = _level;
		
		SetStageName();
		
		int seletedZone = Mathf.FloorToInt(GameCanvas.nextLevel / 3);
		
		zoneBack[seletedZone].Visible = false;
		
		SetStageName();
		
		UpdateIcon();
	}
	
	/// <summary>
	/// Keeps the round count within 20–40 in steps of 5, wrapping at both ends. Plus rounds up to
	/// the next multiple of five (20→25, 23→25, 40→45→20). Minus subtracts five (20→15→40,
	/// 23→18→40).
	/// </summary>
	public void SetTurn(bool plus){
		int turnLimit = GameCanvas.turnLimit;
		if(plus){
			turnLimit = (Mathf.FloorToInt(turnLimit/5)+1)*5;
			if(turnLimit > 40){
				turnLimit = 20;
			}
		}else{
			turnLimit -= 5;
			if(turnLimit < 20){
				turnLimit = 40;
			}
		}
		GameCanvas.turnLimit = turnLimit;
	}
	
	/// <summary>
	/// Index 0–3 maps to the four zone names; any other index returns an empty string.
	/// </summary>
	public string GetThemeName(int index){
		string name = string.Empty;
		switch(index){
			case 0:
				name = TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_THEME_NAME1);
				break;
			case 1:
				name = TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_THEME_NAME2);
				break;
			case 2:
				name = TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_THEME_NAME3);
				break;
			case 3:
				name = TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_THEME_NAME4);
				break;
		}
		return name;		
	}
	
	/// <summary>
	/// nextLevel 7 gives theme 3 and stage 2, so the label reads the map text followed by 2 / 3.
	/// Stage 9 gives theme 4 and 1 / 1, since that zone has a single stage.
	/// </summary>
	public void SetStageName(){
				
		int themeIndex = Mathf.FloorToInt(GameCanvas.nextLevel / 3) + 1;
		int stageIndex = GameCanvas.nextLevel%3 + 1;
		
		if(themeIndex != 4){
			SetText(BattlePanel.BattleFont.Stage, TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_MAP) + stageIndex+" / 3");
		}else{
			SetText(BattlePanel.BattleFont.Stage, TextBuilder.GetText(TextBuilder.TEXT_STRING.BATTLE_MAP) + stageIndex+" / 1");
		}
	}

	/// <summary>
	/// Sound goes through the MainMenuPanel found in InitUI.
	/// </summary>
	public void PlayTrack(SoundManager.Track index){
		menuMain.PlayTrack(index);
	}
	
	public int GetTurn(){
		return GameCanvas.turnLimit;
	}
	
	/// <summary>
	/// allFont is indexed by the BattleFont value, which relies on InitUI having loaded the labels
	/// in fontName order.
	/// </summary>
	public void SetText(BattleFont fontIndex, string text){
		(allFont[(int)fontIndex] as FontControl).SetText(text);
	}
	
	public void SetPos(BattleFont fontIndex, Vector2 pos){
		(allFont[(int)fontIndex] as FontControl).GetTextObject().Position = pos;
	}
	
	public void SetFontColor(BattleFont fontIndex, Color colorValue){
		(allFont[(int)fontIndex] as FontControl).GetTextObject().FontColor = colorValue;
	}
}
