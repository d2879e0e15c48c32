/*
 * Drives the main menu's ranking popup. It has a rank tab listing ten ranking entries from the
 * player profile, and a medal tab showing one of three medals at a time. InitUI looks up the
 * scene's quads, the five tab and arrow buttons and the twelve text objects once. SetUI then
 * clears everything through AllVisible and redraws the shared frame plus the content of the stored
 * tab. SetTab and SetMedal only store state, so the screen changes only when SetUI runs again.
 * Every text, position and colour change goes through the allFont list, indexed by RankingFont.
 */
using UnityEngine;
using System.Collections;

//각종 위젯들의 위치를 잡아주는 스크립트이다.
public class RankingPanel : MonoBehaviour
{
	/// <summary>
	/// Each value is the index into allFont of the text object loaded from the fontName entry at
	/// the same position, so this order must match fontName.
	/// </summary>
	public enum RankingFont
	{
		Confirm = 0,
		FontRed,
		FontYellow,
		MedalDesc,
		MedalName,
		Rank5,
		Rank5Name,
		Rank5Score,
		Rank10,
		Rank10Name,
		Rank10Score,
		Title,
	}
	
	public enum RankTab
	{
		Rank = 0,
		Medal
	}
	
	/// <summary>
	/// Values 0 to 4 are both the indexes into allButton and the indexes handed to each
	/// RankingButtonControl. InitUI builds buttons only for those five, so ConfirmButton gets no
	/// entry.
	/// </summary>
	public enum Rank
	{
		None = -1,
		BackButton = 0,
		BGRed,
		BGYellow,
		LeftButton,
		RightButton,
		ConfirmButton
	}
	
	private ArrayList actionList; //액션버튼용 리스트
	private ArrayList allButton;
	private ArrayList allFont;
	/// <summary>
	/// Set at the start of InitUI so the guarded calls in Awake and Start build the UI only once,
	/// whichever runs first.
	/// </summary>
	private bool inited = false;
	private ShipData shipData;
	private MainMenuPanel menuMain;
	private PlayerProfile playerProfile;
	private GameObject menuFontRanking;
	private RankTab currentTab = RankTab.Rank;
	/// <summary>
	/// Cast to int to pick from medal, medalBack and unlockMedal; SetMedal keeps that integer
	/// between 0 and 2.
	/// </summary>
	private PlayerProfile.MEDAL_FIELD currentMedal = PlayerProfile.MEDAL_FIELD.UNTOUCHABLE;
	/// <summary>
	/// Reread from the profile on each SetUI call, before SetupMedal reads it.
	/// </summary>
	private bool[] unlockMedal;
	private GUIQuadObj[] medal;
	private GUIQuadObj[] medalBack;
	private GUIQuadObj rankingBG;
	private GUIQuadObj rankingLine;
	/// <summary>
	/// Child object names under UIFont/Ranking, in RankingFont order.
	/// </summary>
	private string[] fontName = {"Confirm","FontRed","FontYellow","MedalDesc","MedalName","Rank5","Rank5Name",
		"Rank5Score","Rank10","Rank10Name","Rank10Score","Title"};
	/// <summary>
	/// Scene paths of the five buttons, in Rank order from BackButton to RightButton.
	/// </summary>
	private string[] buttonName = {"UI/Ranking/BackButton","UI/Ranking/BGRed","UI/Ranking/BGYellow",
		"UI/Ranking/LeftButton","UI/Ranking/RightButton"};
	private Vector2 actionPosition = new Vector2(0,260);
	private Vector2 actionOffset = new Vector2(20,0);
	private Vector2 actionSize = new Vector2(60,40);
	private Vector2 starPos = new Vector2(340,205);
	
	private GUIQuadObj bgObject;
	private GUIQuadObj bgObjectMirror;
	
	//UI세팅
	//객체 수, 변경 이미지, 위치 등
	//여기 셋팅한 컴포넌트는 화면이 처음 생성되거나 해상도 *변경*시에  변할 수 있다.

	void Awake()
	{
		useGUILayout = false;
		if(!inited)
			InitUI();
	}
	
	void Start()
	{
		if(!inited)
			InitUI();
	}
	
	public void activeMenu(bool enable)
	{
		gameObject.SetActiveRecursively(enable);
		// On the first call the font root is only looked up, and its active state follows enable
		// from the second call on. The panel and the background's parent are switched on every
		// call, which needs rankingBG from InitUI.
		if(menuFontRanking == null) menuFontRanking = GameObject.Find("UIFont/Ranking");
		else menuFontRanking.SetActiveRecursively(enable);
		//배경이미지도 출력/소거
		rankingBG.transform.parent.gameObject.SetActiveRecursively(enable);
		
	}
	
	public void InitUI()
	{
		inited = true;
		menuMain = GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel)) as MainMenuPanel;
		playerProfile = PlayerProfile.GetInstance();
		allButton = new ArrayList();
		medal = new GUIQuadObj[3];
		medalBack = new GUIQuadObj[3];
		
		int i = 0;  //기본 해상도

		// These four resolutions take the ranking background, line and medal quads from the
		// _ipad_Texture4 group; every other resolution uses the ones under UI/Ranking. The
		// buttons, fonts and BG quads below come from the same paths either way.
		if(Version.BestFitResolution == SupportedResolution.Resolution1024x600 || 
		   Version.BestFitResolution == SupportedResolution.Resolution800x480 || 
		   Version.BestFitResolution == SupportedResolution.Resolution1024x768 ||
		   Version.BestFitResolution == SupportedResolution.Resolution320x240)
		{
			rankingBG = GameObject.Find("UI/_ipad_Texture4/RankingBG").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			rankingLine = GameObject.Find("UI/_ipad_Texture4/RankingLine").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

			for(i=1;i<=3;i++)
			{
				// i runs from 1 to 3 to match the Medal01 to Medal03 object names, and each is
				// stored at i-1.
				medal[i-1] = GameObject.Find("UI/_ipad_Texture4/Medal0"+i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
				medalBack[i-1] = GameObject.Find("UI/_ipad_Texture4/MedalBack0"+i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			}
		}
		else
		{
			rankingBG = GameObject.Find("UI/Ranking/RankingBG").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			rankingLine = GameObject.Find("UI/Ranking/RankingLine").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		

			for(i=1;i<=3;i++)
			{
				medal[i-1] = GameObject.Find("UI/Ranking/Medal0"+i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
				medalBack[i-1] = GameObject.Find("UI/Ranking/MedalBack0"+i).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			}
		}
		
		for(i=0;i<5;i++)
		{
			InGamePanel.ActionButton temp = new InGamePanel.ActionButton();
			// A button's index i is also its Rank value, so a RankingButtonControl reports presses
			// with the same number that reaches it in allButton.
			temp.actionButton = GameObject.Find(buttonName[i]);	
			temp.actionIndex = i;				
			temp.quadObj = temp.actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

			(temp.actionButton.GetComponent(typeof(RankingButtonControl))
				as RankingButtonControl).SetButtonIndex((Rank)i);
			allButton.Add(temp);
		}
		
		allFont = new ArrayList();
		// Afterwards allFont[(int)f] is the control named fontName[(int)f], which SetText, SetPos
		// and SetFontColor rely on.
		for(i=0;i<12;i++)
		{
			FontControl temp = GameObject.Find("UIFont/Ranking/"+fontName[i]).GetComponent(typeof(FontControl)) as FontControl;
			allFont.Add(temp);
		}
		
		bgObject = GameObject.Find("UI/Ranking/BG").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		bgObjectMirror = GameObject.Find("UI/Ranking/BG_mirror").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
	}
	
	public void SetUI(MainMenuPanel.UI index)
	{
		// Starting from a fully hidden panel with all twelve texts blanked keeps nothing from the
		// other tab on screen.
		AllVisible(false);
		
		//기본 표시
		bgObject.Visible = true;
		bgObjectMirror.Visible = true;
		(allButton[1] as InGamePanel.ActionButton).quadObj.Visible = true;
		(allButton[2] as InGamePanel.ActionButton).quadObj.Visible = true;
		
		(allButton[0] as InGamePanel.ActionButton).quadObj.Visible = true;
		
		SetText(RankingFont.FontRed, TextBuilder.GetText(TextBuilder.TEXT_STRING.RANK));
		SetText(RankingFont.FontYellow, TextBuilder.GetText(TextBuilder.TEXT_STRING.RANK_MEDAL));
		SetPos(RankingFont.FontRed, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.RANK));
		SetPos(RankingFont.FontYellow, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.RANK_MEDAL));
		
		// The unlock flags are refreshed on each call, so a medal earned since the panel was last
		// drawn shows its face.
		unlockMedal = new bool[3];
		for(int i = 0; i < 3; i++)
		{
			unlockMedal[i] = playerProfile.GetUnlockMedal(i);
		}
		
		// Only the stored tab is drawn. The rank tab adds the background and line quads, while the
		// medal tab adds the two arrow buttons at their arrow positions plus the current medal.
		switch(currentTab)
		{
		case RankTab.Rank:
			SwitchTab(RankTab.Rank);
			rankingBG.Visible = true;
			rankingLine.Visible = true;
			SetupRank();
			break;
		case RankTab.Medal:
			SwitchTab(RankTab.Medal);
			(allButton[3] as InGamePanel.ActionButton).quadObj.Visible = true;
			(allButton[4] as InGamePanel.ActionButton).quadObj.Visible = true;
			
			(allButton[3] as InGamePanel.ActionButton).quadObj.SetPos(
				InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.RANK_LEFT_ARROW));
			(allButton[4] as InGamePanel.ActionButton).quadObj.SetPos(
				InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.RANK_RIGHT_ARROW));
			SetupMedal();
			break;
		}
	}
	
	/// <summary>
	/// Builds one newline-separated string per column instead of one text object per row. For
	/// entries 0 to 4, ranks becomes "1.", "2." through "5." on separate lines, with names and
	/// scores on matching lines. Entries 5 to 9 fill the second block the same way, numbered 6 to
	/// 10.
	/// </summary>
	public void SetupRank()
	{
		SetText(RankingFont.Title, "");
		
		PlayerProfile.Profile item;
		string ranks = "";
		string names = "";
		string scores = "";
		
		for(int i = 0;i<5;i++)
		{
			item = playerProfile.GetRanking(i);
			ranks += (i+1)+".\n";
			names += item.name+"\n";
			scores += item.score+"\n";
		}
		
		//font
		SetText(RankingFont.Rank5, ranks);
		SetPos(RankingFont.Rank5, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_NUM1));
		SetText(RankingFont.Rank5Name, names);
		SetPos(RankingFont.Rank5Name, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_NAME1));
		SetText(RankingFont.Rank5Score, scores);
		SetPos(RankingFont.Rank5Score, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_SCORE1));
		
		ranks = "";
		names = "";
		scores = "";
		for(int i = 5; i < 10; i++)
		{
			item = playerProfile.GetRanking(i);
			ranks += (i+1)+".\n";
			names += item.name+"\n";
			scores += item.score+"\n";
		}
		
		//font
		SetText(RankingFont.Rank10, ranks);
		SetPos(RankingFont.Rank10, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_NUM2));
		SetText(RankingFont.Rank10Name, names);
		SetPos(RankingFont.Rank10Name, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_NAME2));
		SetText(RankingFont.Rank10Score, scores);
		SetPos(RankingFont.Rank10Score, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_SCORE2));
	}
	
	public void SetupMedal()
	{
		// The back of the selected medal is shown on every call, but its face only when the
		// profile reports it unlocked.
		medalBack[(int)currentMedal].Visible = true;
		if(unlockMedal[(int)currentMedal])
			medal[(int)currentMedal].Visible = true;
		
		switch(currentMedal)
		{
		case PlayerProfile.MEDAL_FIELD.UNTOUCHABLE:
			SetText(RankingFont.MedalName, TextBuilder.GetText(TextBuilder.TEXT_STRING.RANK_MEDAL_NAME1));
			SetText(RankingFont.MedalDesc, TextBuilder.GetText(TextBuilder.TEXT_STRING.RANK_MEDAL_DESC1));
			break;
		case PlayerProfile.MEDAL_FIELD.WINDFALL:
			SetText(RankingFont.MedalName, TextBuilder.GetText(TextBuilder.TEXT_STRING.RANK_MEDAL_NAME2));
			SetText(RankingFont.MedalDesc, TextBuilder.GetText(TextBuilder.TEXT_STRING.RANK_MEDAL_DESC2));
			break;
		case PlayerProfile.MEDAL_FIELD.CLOSECALL:
			SetText(RankingFont.MedalName, TextBuilder.GetText(TextBuilder.TEXT_STRING.RANK_MEDAL_NAME3));
			SetText(RankingFont.MedalDesc, TextBuilder.GetText(TextBuilder.TEXT_STRING.RANK_MEDAL_DESC3));
			break;
		}
		// Name and description use the first medal's text positions whichever medal is selected.
		SetPos(RankingFont.MedalName, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.RANK_MEDAL_NAME1));
		SetPos(RankingFont.MedalDesc, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.RANK_MEDAL_DESC1));
	}
	
	/// <summary>
	/// Quad visibility follows enable, but all twelve texts are blanked for both true and false, so
	/// text has to be set again after any call.
	/// </summary>
	public void AllVisible(bool enable)
	{
		//텍스트 UV보이기
		for(int i = 0;i<5;i++)
		{
			(allButton[i] as InGamePanel.ActionButton).quadObj.Visible = enable;
		}
		for(int i = 0;i<12;i++)
		{
			SetText((RankingFont)i, "");
		}
		
		bgObject.Visible = enable;
		bgObjectMirror.Visible = enable;
		rankingBG.Visible = enable;
		rankingLine.Visible = enable;
		for(int i = 1; i <= 3; i++)
		{
			medal[i-1].Visible = enable;
			medalBack[i-1].Visible = enable;
		}
	}
	
	public void SetTab(RankTab tab)
	{
		currentTab = tab;
	}
	
	public RankTab GetTab()
	{
		return currentTab;
	}

	public void SwitchTab(RankTab tab)
	{
		// The active tab gets its on sprite and a fully opaque label; the other tab gets its off
		// sprite and a label at alpha 0.5.
		if(tab == RankTab.Rank)//랭킹
		{
			(allButton[1] as InGamePanel.ActionButton).quadObj.UV = 
				InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON);
			(allButton[2] as InGamePanel.ActionButton).quadObj.UV = 
				InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF);
			SetFontColor(RankingFont.FontRed, new Color(1f,1f,1f,1f));
			SetFontColor(RankingFont.FontYellow, new Color(1f,1f,1f,0.5f));
		}
		else
		{
			(allButton[1] as InGamePanel.ActionButton).quadObj.UV = 
				InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF);
			(allButton[2] as InGamePanel.ActionButton).quadObj.UV =
				InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_ON);
			SetFontColor(RankingFont.FontRed, new Color(1f,1f,1f,0.5f));
			SetFontColor(RankingFont.FontYellow, new Color(1f,1f,1f,1f));
		}
	}
	
	/// <summary>
	/// Steps the medal index by one and wraps within three. Going forward from 2 gives 3 % 3 = 0.
	/// Going back from 0 gives -1 % 3 = -1 in C#, which the check below turns into 2.
	/// </summary>
	public void SetMedal(bool plus)
	{
		int temp = (int)currentMedal;
		if(plus) temp++;
		else temp--;
		temp %= 3;
		if(temp < 0)
			temp = 2;
		currentMedal = (PlayerProfile.MEDAL_FIELD)temp;
	}

	public MainMenuPanel GetMainMenu()
	{
		return menuMain;
	}
	
	public ArrayList GetButtonArea()
	{
		return actionList;
	}
	
	/// <summary>
	/// Forwards to the main menu panel found in InitUI.
	/// </summary>
	public void PlayTrack(SoundManager.Track index)
	{
		menuMain.PlayTrack(index);
	}
	
	/// <summary>
	/// fontIndex indexes allFont directly, relying on the order InitUI set up; SetPos and
	/// SetFontColor below index the same way.
	/// </summary>
	public void SetText(RankingFont fontIndex, string text)
	{
		(allFont[(int)fontIndex] as FontControl).SetText(text);
	}
	
	public void SetPos(RankingFont fontIndex, Vector2 pos)
	{
		(allFont[(int)fontIndex] as FontControl).GetTextObject().Position = pos;
	}
	
	public void SetFontColor(RankingFont fontIndex, Color colorValue)
	{
		(allFont[(int)fontIndex] as FontControl).GetTextObject().FontColor = colorValue;
	}
	
}
