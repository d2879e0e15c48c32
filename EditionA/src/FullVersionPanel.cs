/*
 * Builds and shows a two-button confirmation screen laid out with the ranking labels. InitUI looks
 * up the back and confirm buttons, thirteen labels and the background quads. SetUI hides
 * everything and then shows the full-version prompt. Labels are addressed through RankingFont
 * values, which index allFont in fontName order, and activeMenu toggles this object and the
 * UIFont/Ranking text tree together. InitUI must run before SetUI, AllVisible or the text setters,
 * because they index the lists it fills.
 */
using System;
using System.Security.Permissions;
using System.Collections;

using UnityEngine;


public class FullVersionPanel : MonoBehaviour {
	private ArrayList actionList;
	private ArrayList allButton;
	private ArrayList allFont;
	private Vector2 actionPosition = new Vector2(0.0f, 260.0f);
	private Vector2 actionOffset = new Vector2(20.0f, 0.0f);
	private Vector2 actionSize = new Vector2(60.0f, 40.0f);
	private Vector2 starPos = new Vector2(340.0f, 205.0f);
	private string[] buttonName;
	/// <summary>
	/// The order must match RankingFont, because InitUI adds one FontControl per entry;
	/// RankingFont.RankDesc (12) resolves to the Desc object.
	/// </summary>
	private string[] fontName = { "Confirm",
							 	  "FontRed",
								  "FontYellow",
								  "MedalDesc",
								  "MedalName",
								  "Rank5",
								  "Rank5Name",
								  "Rank5Score",
								  "Rank10",
								  "Rank10Name",
								  "Rank10Score",
								  "Title",
								  "Desc"
								};
	/// <summary>
	/// Stops the Awake and Start calls from rebuilding the lists; a direct InitUI call still
	/// rebuilds them.
	/// </summary>
	private bool inited = false;
	private ShipData shipData;
	private MainMenuPanel menuMain;

	private PlayerProfile playerProfile;

	private GameObject menuFontRanking;

	public enum Rank {
		None = -1, 
		BackButton,
		ConfirmButton
	};
	public enum RankingFont {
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
		RankDesc,
	};
	public enum RankTab {
		Rank = 0,
		Medal,
		MoreGame,
	};

	private RankTab currentTab;
	private PlayerProfile.MEDAL_FIELD currentMedal;
	private GUIQuadObj bglite;
	private GUIQuadObj greyLine;
	private GUIQuadObj bgObject;
	private GUIQuadObj bgObjectMirror;
	
	private void Awake() {
		this.useGUILayout = false;
		if (!inited)
			this.InitUI();
	}

	private void Start() {
		if (!inited)
			this.InitUI();
	}

	public void activeMenu(bool enable) {
		this.gameObject.SetActiveRecursively(enable);
		
		// The font root is found once and cached. It sits in a separate hierarchy from this
		// object, so it must be toggled on its own.
		if (!menuFontRanking) {
			menuFontRanking = GameObject.Find("UIFont/Ranking");
		}
		menuFontRanking.SetActiveRecursively(enable);
	}

	public void InitUI() {
		inited = true;
		this.menuMain = GameObject.Find(
			"GameScript/MainMenu").GetComponent(typeof(MainMenuPanel)) as MainMenuPanel;

		this.playerProfile = PlayerProfile.GetInstance();
		
		this.allButton = new ArrayList();

		int i = 0;

		this.buttonName = new string[] { "UI/FullVersion/BackButton",
										 "UI/FullVersion/ConfirmButton"
									   };

		// Each button is tagged with its list position, so 0 is the back button and 1 the confirm
		// button, matching the allButton indices used in SetUI.
		for (i = 0; i <= 1; i++) {
	    	InGamePanel.ActionButton ac = new InGamePanel.ActionButton();
	    	ac.actionButton = GameObject.Find(this.buttonName[i]);
			ac.actionIndex = i;
			ac.quadObj = ac.actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			(ac.actionButton.GetComponent(typeof(RankingButtonControl)) as RankingButtonControl).SetButtonIndex ((RankingPanel.Rank)i);
			allButton.Add(ac);
		}

		this.allFont = new ArrayList();
		for (i = 0; i <= 12; i++) {
			FontControl fc = 
				GameObject.Find("UIFont/Ranking/" + fontName[i]).GetComponent(typeof(FontControl)) as FontControl;
			allFont.Add(fc);
		}
		
		// The background and its mirror start hidden; SetUI later shows only the unmirrored one.
		this.bgObject = GameObject.Find("UI/FullVersion/BG").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		this.bgObject.Visible = false;
		this.bgObjectMirror = GameObject.Find("UI/FullVersion/BG_mirror").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		this.bgObjectMirror.Visible = false;		
		this.bglite = GameObject.Find("UI/FullVersion/BGRedLite").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		this.greyLine = GameObject.Find("UI/FullVersion/BGGrey1").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
	
	}

	public void SetUI(MainMenuPanel.UI index) {
		// Starts from a blank screen so that labels and quads from an earlier use do not stay
		// visible.
		this.AllVisible(false);

		this.bgObject.Visible = true;

		(this.allButton[0] as InGamePanel.ActionButton).quadObj.Visible = true;
		
		SetText(RankingFont.FontRed, "Ranking");
		SetPos(RankingFont.FontRed, new Vector2(85.0f, 287.0f));

		// Forcing MoreGame makes the switch always take the full-version branch, whatever tab was
		// set before.
		this.currentTab = RankTab.MoreGame; //override
	
		this.menuFontRanking = GameObject.Find("UIFont/Ranking");

		switch (this.currentTab) {
		case RankTab.MoreGame:
			{
				this.SwitchTab(RankTab.Rank);
				this.bglite.Visible = true;
				this.greyLine.Visible = true;
				// Overrides the earlier FontRed position, so the title ends up at (160, 287).
				this.SetPos(RankingFont.FontRed, new Vector2(160.0f, 287.0f));
				SetText(RankingFont.FontRed, "Full Version");
				SetText(RankingFont.RankDesc, "You are about to leave the game  \n\nand launch App Store. Proceed?");
				SetPos(RankingFont.RankDesc, new Vector2(240.0f, 180.0f));

				(this.allButton[1] as InGamePanel.ActionButton).quadObj.Visible = true;
				SetText(RankingFont.Confirm, "Confirm");
				SetPos(RankingFont.Confirm, new Vector2(390.0f, 55.0f));
			}
			break;
		}
	}
	
	public void AllVisible(bool enable) {
		int i = 0;

		// Covers both buttons and the labels with indices 0 to 11.
		for (i = 0; i <= 1; i++) {
			(allButton[i] as InGamePanel.ActionButton).quadObj.Visible = enable;
		}

		for (i = 0; i <= 11; i++) {
			SetText((RankingFont)i, string.Empty);
		}
		
		this.bgObject.Visible = enable;
		this.bgObjectMirror.Visible = enable;

		this.bglite.Visible = enable;

	}

	public void SetTab(RankTab tab) {
		this.currentTab = tab;
	}
	public RankTab GetTab() {
		return this.currentTab;
	}

	public void SwitchTab(RankTab tab) {
	}

	public void SetMedal(bool plus) {
	}
	
	public MainMenuPanel GetMainMenu() {
		return this.menuMain;
	}

	public ArrayList GetButtonArea() {
		return this.actionList;
	}
	
	public void PlayTrack(SoundManager.Track index) {
		menuMain.PlayTrack(index);
	}
	
	/// <summary>
	/// The enum value is used directly as the list index. Before InitUI, allFont is null and the
	/// cast call throws.
	/// </summary>
	public void SetText(RankingFont fontIndex, string text) {
		(allFont[(int)fontIndex] as FontControl).SetText(text);
	}

	public void SetPos(RankingFont fontIndex, Vector2 pos) {
		(allFont[(int)fontIndex] as FontControl).GetTextObject().Position = pos;
	}

	public void SetFontColor(RankingFont fontIndex, Color colorValue) {
		(allFont[(int)fontIndex] as FontControl).GetTextObject().FontColor = colorValue;
	}
}
