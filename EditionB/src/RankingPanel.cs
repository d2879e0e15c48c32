/*
 * Drives the ranking screen, which has two tabs: a top-ten score list and a medal viewer. InitUI
 * runs once, from Awake, and finds five buttons and twelve text objects by scene path. It stores
 * them in allButton and allFont, so each one's position in buttonName or fontName becomes its
 * index. Each button then sets currentTab or currentMedal through SetTab or SetMedal and calls
 * SetUI. SetUI hides everything, shows the parts both tabs share, reloads the medal unlock flags,
 * and then draws the chosen tab.
 */
using UnityEngine;

[System.Serializable]
public class RankingPanel  : UnityEngine.MonoBehaviour
{
	
	string version = "0.1.1";
    int actionBorder = 10;
	Vector2 actionPosition = new Vector2(0, 260);
    Vector2 actionOffset = new Vector2(20, 0);
    Vector2 actionSize = new Vector2(60, 40);    
    UnityScript.Lang.Array actionList;
	
	UnityScript.Lang.Array allButton = null;
	UnityScript.Lang.Array allFont = null;
	UIState uiState = null;
	bool inited = false;
    
    Vector2 listPos = new Vector2(265, 199);
    int listHeight = 25;
    Vector2 starPos = new Vector2(340, 205);

	SceneManager scene = null;
	ShipData shipData = null;
	GameCanvas gameCanvas = null;
	MainMenuPanel menuMain = null;
	PlayerProfile playerProfile = null;
	GameObject menuFontRanking = null;
	
	/// <summary>
	/// 0 is the ranking tab and 1 the medal tab; SetUI's switch draws nothing tab-specific for any
	/// other value.
	/// </summary>
	int currentTab = 0;
	
	/// <summary>
	/// Index into medal, medalBack and unlockMedal, kept within 0..2 by SetMedal.
	/// </summary>
	int currentMedal = 0;
	/// <summary>
	/// Filled by SetUI just before SetupMedal reads it, so SetupMedal depends on being called from
	/// SetUI.
	/// </summary>
	bool[] unlockMedal;
	
	

	GUIQuadObj[] medal;
	GUIQuadObj[] medalBack;
	GUIQuadObj rankingBG;
	GUIQuadObj rankingLine;
	/// <summary>
	/// The position in this list becomes the button index given to RankingButtonControl: 0 back, 1
	/// and 2 the tabs, 3 left arrow, 4 right arrow.
	/// </summary>
	UnityScript.Lang.Array buttonName = new UnityScript.Lang.Array(new object[] {"BackButton", "BGRed", "BGYellow", "LeftButton", "RightButton"});
	/// <summary>
	/// The position in this list is the fontIndex used by SetText, SetPos and SetFontColor; for
	/// example, 5 to 7 are the first rank column and 11 is the title.
	/// </summary>
	UnityScript.Lang.Array fontName = new UnityScript.Lang.Array(new object[] {"Confirm","FontRed", "FontYellow", "MedalDesc", "MedalName", "Rank5", "Rank5Name", "Rank5Score", "Rank10","Rank10Name","Rank10Score", "Title"});
	
	GUIQuadObj bgObject;
	
	public RankingPanel()
	{
	}
	
	public virtual void Awake()
	{
		// Awake calls Start early so InitUI has run before other scripts call in. inited prevents
		// a second run.
		if (!inited)
	        Start();
	}
	
	public virtual void Start()
	{
		if (!inited)
			InitUI();
	}
	
	/// <summary>
	/// Toggles the panel and its separate font hierarchy together; the font root is looked up on
	/// the first call and reused after that.
	/// </summary>
	public virtual void activeMenu(bool enable)
	{
		gameObject.SetActiveRecursively(enable);	
		
		if (!menuFontRanking)
			menuFontRanking = GameObject.Find("UIFont/Ranking");	
		
		menuFontRanking.SetActiveRecursively(enable);
	}
	
	/// <summary>
	/// Every path must exist in the scene, because GameObject.Find returns null for a missing or
	/// inactive object and the chained GetComponent call would then throw.
	/// </summary>
	public virtual void InitUI()
	{
		inited = true;
    	scene = FindObjectOfType(typeof(SceneManager)) as SceneManager;
 		gameCanvas = GameObject.Find("GameScript").GetComponent("GameCanvas") as GameCanvas;
			
		menuMain = GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel)) as MainMenuPanel;
		playerProfile = GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile)) as PlayerProfile;
			
        allButton = new UnityScript.Lang.Array();
        ActionButton tempButton = null;
        // The bounds 0..4 match the five entries of buttonName; SetButtonIndex gives each control
        // the index that its onGUIDown switch expects.
        for (int i = 0; i <= 4; i++)
        {
            tempButton = new ActionButton();
            tempButton.actionButton = GameObject.Find("UI/Ranking/" + buttonName[i]);
            tempButton.actionIndex = i;
            tempButton.quadObj = (tempButton.actionButton.GetComponent(typeof(GUIQuadObj))) as GUIQuadObj;
            (tempButton.actionButton.GetComponent(typeof(RankingButtonControl)) as RankingButtonControl).SetButtonIndex(i);
                
            allButton.push(tempButton);
        }
        
        allFont = new UnityScript.Lang.Array();
        FontControl tempFont = null;
        // The bounds 0..11 match the twelve entries of fontName, so allFont lines up with the font
        // indices used everywhere else.
        for (int i = 0; i <= 11; i++)
        {
            tempFont = GameObject.Find("UIFont/Ranking/" + fontName[i]).GetComponent(typeof(FontControl)) as FontControl;
            
            
            allFont.push(tempFont);
        }
        
        bgObject = GameObject.Find("UI/Ranking/BG").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        rankingBG = GameObject.Find("UI/Ranking/RankingBG").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        rankingLine = GameObject.Find("UI/Ranking/RankingLine").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        
        medal = new GUIQuadObj[3];
        medalBack = new GUIQuadObj[3];
        
        // Scene objects are named from 1 (Medal01..03), while the arrays start at 0.
        for (int i =1; i<=3; i++)
        {
       		medal[i-1] = GameObject.Find("UI/Ranking/Medal0" + i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
       		medalBack[i-1] = GameObject.Find("UI/Ranking/MedalBack0" + i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
        }
	}
	
	public virtual void SetUI(int index)
	{
		// Hides everything first, so each tab shows only its own parts.
		AllVisible(false);
		
		// The background, both tab buttons and the back button are shown in either tab.
		bgObject.Visible = true;
      	((allButton[1] as ActionButton).quadObj).Visible = true;
      	((allButton[2] as ActionButton).quadObj).Visible = true;
      	((allButton[0] as ActionButton).quadObj).Visible = true;
		SetText(1, "Ranking");
		SetText(2, "Medals");
		
		// Fonts 1 and 2 are the tab labels, placed over the two tab buttons.
		SetPos(1, new Vector2 (85, 287));
		SetPos(2, new Vector2 (225, 287));
		
		// Unlock flags are re-read on every redraw, so medals earned since the last visit appear.
		unlockMedal = new bool[3];
		
		for (int i =0; i < 3; i++)
		{
			unlockMedal[i] = playerProfile.GetUnlockMedal(i);
		}
		
		// Each case first sets the tab highlight with SwitchTab and then shows that tab's own
		// parts.
		switch(currentTab)
		{
		case 0:
			SwitchTab(0);
			rankingBG.Visible = true;
			rankingLine.Visible = true;
			SetupRank();
		break;
		case 1:
			SwitchTab(1);
	      	((allButton[3] as ActionButton).quadObj).Visible = true;
	      	((allButton[4] as ActionButton).quadObj).Visible = true;
			((allButton[3] as ActionButton).quadObj).SetPos(new Vector2(240, 200));
			((allButton[4] as ActionButton).quadObj).SetPos(new Vector2(410, 200));
			SetupMedal();
		break;
		}
		
	}
	
	public virtual void SetupRank()
	{
		// The title font is blanked here, so the ranking tab shows no title text.
		SetText(11, string.Empty); 
		SetPos(11, new Vector2(240, 240));
		Profile tempProfile =null;
		string rank = string.Empty;
		string name = string.Empty;
		string score = string.Empty;

		// The ten ranks are split into two columns of five. Each column is three font objects
		// (rank, name, score) joined with newlines.
		for (int i = 0; i < 5; i++)
		{
			// Ranks 0 to 9 are read in order; each entry's name and score are appended as one
			// line.
			tempProfile = playerProfile.GetRanking(i);
			rank += (i+1)+".\n";
			name += tempProfile.name + "\n";
			score += tempProfile.score + "\n";
		}
			
			
		// The first column's rank, name and score sit at x 50, 70 and 220, and the second column
		// at 260, 290 and 430, all on the same row y 210.
		SetText(5,rank);
		SetPos(5, new Vector2(50, 210));
		SetText(6, name);
		SetPos(6, new Vector2(70, 210));
		SetText(7, score);
		SetPos(7, new Vector2(220, 210));
		
		rank = string.Empty;
		name = string.Empty;
		score = string.Empty;

		for (int i = 5; i < 10; i++)
		{
			tempProfile = playerProfile.GetRanking(i);
			rank += (i+1)+".\n";
			name += tempProfile.name + "\n";
			score += tempProfile.score + "\n";
		}

		SetText(8,rank);
		SetPos(8, new Vector2(260, 210));
		SetText(9, name);
		SetPos(9, new Vector2(290, 210));
		SetText(10, score);
		SetPos(10, new Vector2(430, 210));
	}

	/// <summary>
	/// Only the current medal is shown; the others stay hidden because SetUI has already called
	/// AllVisible(false).
	/// </summary>
	public virtual void SetupMedal()
	{
		// The medal back is always shown. The medal picture appears only once unlocked.
		medalBack[currentMedal].Visible = true;
		if (unlockMedal[currentMedal])
			medal[currentMedal].Visible = true;
		
		// Font 4 holds the medal name and font 3 its description; line breaks are embedded so the
		// text fits beside the medal.
		switch(currentMedal)
		{
		case 0:
			SetText(4, "UNTOUCHABLE");
			SetText(3, "Awarded for winning \nwith your BattleShip \nstill afloat.");
		break;
		case 1:
			SetText(4, "WINDFALL");
			SetText(3, "Awarded for hitting a\ntarget with the first shot\ntaken with the primary\nweapon.");
		break;
		case 2:
			SetText(4, "CLOSECALL");
			SetText(3, "Awarded for winning a\nbattle with two or less \nships left.");
		break;
		}
	 	SetPos(4, new Vector2(340, 225));
		SetPos(3, new Vector2(240, 190));
	}
	
	/// <summary>
	/// Text is cleared whatever the value of enable, so passing true shows the quads with empty
	/// labels.
	/// </summary>
	public virtual void AllVisible(bool enable)
	{
		for (int i = 0; i <= 4; i++)
			(allButton[i] as ActionButton).quadObj.Visible = enable;
		
		for (int i = 0; i <= 11; i++)
		{
			SetText(i, string.Empty);
		}
		
			
		bgObject.Visible = enable;
		
		rankingBG.Visible = enable;
		rankingLine.Visible = enable;
		
       	for (int i =1; i<=3; i++)
        {
       		medal[i-1].Visible = enable;
       		medalBack[i-1].Visible = enable;
       	}
		
	}
	
	public virtual void SwitchTab(int tab)
	{
		// The active tab gets full-opacity text and the inactive tab half opacity. The two tabs
		// swap UV rows.
		if (tab == 0)
		{
			(allButton[1] as ActionButton).quadObj.UV = new Vector2(0, 976.5f);
			(allButton[2] as ActionButton).quadObj.UV = new Vector2(139, 1019.5f);
			// Fonts 1 and 2 carry the "Ranking" and "Medals" labels set in SetUI.
			SetFontColor(1, new Color(1,1,1,1));
			SetFontColor(2, new Color(1,1,1,0.5f));
		} else
		{
			(allButton[1] as ActionButton).quadObj.UV = new Vector2(0, 1019.5f);
			(allButton[2] as ActionButton).quadObj.UV = new Vector2(139, 976.5f);
			SetFontColor(1, new Color(1,1,1,0.5f));
			SetFontColor(2, new Color(1,1,1,1));
		}
	}
	
	public virtual void SetTab(int tab)
	{
		currentTab = tab;
	}
	
	public virtual int GetTab()
	{
		return currentTab;
	}
	
	public virtual void SetMedal(bool plus)
	{
		// Stepping right from 2 gives 3, which the modulo below brings back to 0.
		if (plus)
			currentMedal++;
		else
			currentMedal--;
		
		// Wraps the medal index within 0..2. C# % keeps the sign, so -1 stays -1 and is mapped to
		// 2 here.
		currentMedal %= 3;
		
		if (currentMedal < 0) currentMedal = 2;
	}
	
	/// <summary>
	/// Used by the back button to return to the main menu.
	/// </summary>
	public virtual MainMenuPanel GetMainMenu()
	{
		return menuMain;
	}
	
    /// <summary>
    /// actionList is never assigned.
    /// </summary>
    public virtual UnityScript.Lang.Array GetButtonArea()
    {
        return actionList;
    }
	
	/// <summary>
	/// The sound is played by the main menu panel, so its track numbering applies here.
	/// </summary>
	public virtual void PlayTrack(int index)
	{
		menuMain.PlayTrack(index);	
	}
	
	/// <summary>
	/// fontIndex must be in 0..11, and InitUI must have filled allFont first.
	/// </summary>
	public virtual void SetText(int fontIndex, string text)
	{
		(allFont[fontIndex] as FontControl).SetText(text);
	}
	
	/// <summary>
	/// Moves the text object that the FontControl exposes, not the FontControl's own transform.
	/// </summary>
	public virtual void SetPos(int fontIndex, Vector2 pos)
	{
		((allFont[fontIndex] as FontControl).GetTextObject()).Position = pos;
	}
	
	public virtual void SetFontColor(int fontIndex, Color colorValue)
	{
	 	((allFont[fontIndex] as FontControl).GetTextObject()).FontColor = colorValue;
	
	}
	public virtual void Main() {}
}
