/*
 * Drives the About screen of the main menu. It has About, Fleet and Tutorial tabs, plus a
 * single-tutorial mode and a leave-confirmation view, all drawn with GUIQuadObj sprites and
 * GUITextObj labels found by scene path. InitUI runs once from Awake or Start and caches every
 * sprite, label, cloned star and tutorial page into fields and ArrayLists indexed by the nested
 * enums. Callers pick a view with SetTab, step the ship or tutorial page with SetShip or
 * SetTutPage, and then call SetUI, which hides everything through AllVisible(false) and redraws
 * only what currentTab needs. Text and text positions come from TextBuilder; layout coordinates
 * and sprite UVs come from InterfaceBuilder.
 */
using UnityEngine;
using System;
using System.Collections;

public class AboutPanel : MonoBehaviour
{
	/// <summary>
	/// Names the eight entries of allButton by position; the values 0 to 7 are the indices used
	/// with allButton and handed to each AboutButtonControl through SetButtonIndex in InitUI.
	/// </summary>
	public enum About
	{
		BackButton,
		BGRed,
		BGYellow,
		BGBlue,
		LeftButton,
		RightButton,
		MoreGame,
		ConfirmButton,
	}

	/// <summary>
	/// Indexes allFont directly: entries 0 to 12 are labels under UIFont/About and 13 to 17 under
	/// UIFont/Tutorial, so adding or reordering a member needs the same change in fontName and in
	/// the two load loops of InitUI.
	/// </summary>
	public enum AboutFont
	{
		AboutDesc,
		Ship,
		ShipOffense,
		ShipDefense,
		ShipMobility,
		ShipWeapon,
		ShipPattern,
		Weapon,
		FontRed,
		FontYellow,
		FontBlue,
		Confirm,
		TutPage,
		Text17_1,
		Text17_2,
		Text17_3,
		Text17_4,
		TutName,
	};

	/// <summary>
	/// Selects which view SetUI draws; it is held in currentTab and set through SetTab.
	/// </summary>
	public enum AboutTab
	{
		About,
		Fleet,
		Tutorial,
		SingleTutorial,
		MoreGame,
	};

	/// <summary>
	/// Child object names in the same order as AboutFont, so fontName[i] is the scene name of label
	/// (AboutFont)i.
	/// </summary>
	private string[] fontName = {"AboutDesc", "Ship", "ShipOffense", "ShipDefense", "ShipMobility", "ShipWeapon", "ShipPattern", "Weapon", "FontRed", "FontYellow", "FontBlue", "Confirm", "TutPage", "Text17_1", "Text17_2", "Text17_3", "Text17_4", "TutName"};
	/// <summary>
	/// Number of tutorial pages; it must equal the six page lists built in InitUI, since
	/// AllVisible, SetTutPage and ShowTutPage index tutPage with values below it.
	/// </summary>
	private int totalPage = 6;

	/// <summary>
	/// Read by ActiveButton and GetButtonArea; while it is null, ActiveButton does nothing and
	/// GetButtonArea returns null.
	/// </summary>
	private ArrayList actionList;
	/// <summary>
	/// InGamePanel.ActionButton entries 0 to 7, indexed by the About enum.
	/// </summary>
	private ArrayList allButton;
	private ArrayList allFont;
	/// <summary>
	/// Set at the start of InitUI so that Awake and Start together initialise the panel only once.
	/// </summary>
	private bool inited = false;

	private ShipData shipData;
	private MainMenuPanel menuMain;

	private GameObject menuFontAbout;

	/// <summary>
	/// Chosen view; SetTab only stores it, and nothing changes on screen until SetUI runs.
	/// </summary>
	private AboutTab currentTab;
	/// <summary>
	/// Index of the ship shown on the Fleet tab, 0 to 4 in the full version and 0 to 2 otherwise;
	/// lastShip keeps the previous index so SetShipInfo can hide its sprites.
	/// </summary>
	private int currentShip;
	private int lastShip;
	/// <summary>
	/// Zero-based tutorial page, kept within 0 to totalPage-1 by SetTutPage(bool); SetUI resets it
	/// to 0 for the About and Fleet views but not for the tutorial views.
	/// </summary>
	private int currentPage;
	/// <summary>
	/// Scene paths for the buttons; on four resolutions the MoreGame button comes from
	/// UI/_ipad_Texture3, otherwise from UI/About.
	/// </summary>
	private string[] buttonName;

	private GameObject menuTutorial;
	/// <summary>
	/// One ArrayList of GameObjects per tutorial page, in page order; ShowTutPage reaches items by
	/// position, so the order inside each page matters.
	/// </summary>
	private ArrayList tutPage;

	private GUIQuadObj bgGrey1;
	private GUIQuadObj bgGrey2;
	private GUIQuadObj bgGrey3;

    private GUIQuadObj moreGame;

	private GUIQuadObj bgObject;

	private GUIQuadObj bgObjectUpper;

	private GUIQuadObj bgObjectMirror;
	private GUIQuadObj bgObjectUpperMirror;
	private GUIQuadObj fleetBack;
	private GUIQuadObj fleetAttackBack;
	/// <summary>
	/// Five ship sprites and five matching attack sprites, both indexed by currentShip and
	/// lastShip.
	/// </summary>
	private GUIQuadObj[] fleet;
	private GUIQuadObj[] fleetAttack;
	/// <summary>
	/// Fifteen star sprites in three rows of five: 0 to 4 for offense, 5 to 9 for defense, 10 to 14
	/// for mobility.
	/// </summary>
	private GUIQuadObj[] stars;


	/// <summary>
	/// Turns off the GUILayout pass for this component, then initialises unless that has already
	/// happened.
	/// </summary>
	void Awake()
	{
        useGUILayout = false;

        if (!inited) InitUI();
	}

	/// <summary>
	/// The inited flag makes whichever of Awake or Start runs first do the initialisation.
	/// </summary>
	void Start ()
	{
        if (!inited) InitUI();
	}

	/// <summary>
	/// Shows or hides the panel together with its font and tutorial roots. Those roots are looked
	/// up by path the first time and then cached. Finally InterfaceBuilder on the same object is
	/// asked to ForceStart.
	/// </summary>
	public void activeMenu(bool enable)
	{
		gameObject.SetActiveRecursively(enable);
		if (menuFontAbout == null) menuFontAbout = GameObject.Find("UIFont/About");
		if (menuTutorial == null) menuTutorial = GameObject.Find("UI/Tutorial");
		menuFontAbout.SetActiveRecursively(enable);
		menuTutorial.SetActiveRecursively(enable);
        setMoreGameVisible(enable);

		(gameObject.GetComponent(typeof(InterfaceBuilder)) as InterfaceBuilder).ForceStart();

	}

	/// <summary>
	/// Caches every object the panel draws. Each lookup uses GameObject.Find, which only returns
	/// active objects, so the About, Tutorial and font hierarchies must exist and be active when
	/// this runs.
	/// </summary>
	public void InitUI()
	{
		inited = true;
        menuMain = GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel)) as MainMenuPanel;

		allButton = new ArrayList();

        // On these four resolutions the MoreGame button path points into UI/_ipad_Texture3; all
        // other paths are the same in both arrays.
        if (Version.BestFitResolution == SupportedResolution.Resolution1024x600 ||
            Version.BestFitResolution == SupportedResolution.Resolution800x480 ||
            Version.BestFitResolution == SupportedResolution.Resolution1024x768 ||
            Version.BestFitResolution == SupportedResolution.Resolution320x240) {
            buttonName = new string[]{"UI/About/BackButton", "UI/About/BGRed", "UI/About/BGYellow", "UI/About/BGBlue", "UI/About/LeftButton", "UI/About/RightButton", "UI/_ipad_Texture3/MoreGame", "UI/About/StartButton", "UI/About/ConfirmButton"}; 
        }else
        {
            buttonName = new string[]{"UI/About/BackButton", "UI/About/BGRed", "UI/About/BGYellow", "UI/About/BGBlue", "UI/About/LeftButton", "UI/About/RightButton", "UI/About/MoreGame", "UI/About/StartButton", "UI/About/ConfirmButton"}; 
        }

		// Only buttonName[0] to buttonName[7] are looked up, so allButton holds eight entries,
		// index 7 resolves to the StartButton path, and buttonName[8] is not used here.
		for(int i = 0; i <=7; i++)
		{
            // Each button records its index and hands it to its AboutButtonControl through
            // SetButtonIndex.
            InGamePanel.ActionButton buttonObj = new InGamePanel.ActionButton();
			buttonObj.actionButton = GameObject.Find(buttonName[i]);
			buttonObj.actionIndex = i;
			buttonObj.quadObj = buttonObj.actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
			(buttonObj.actionButton.GetComponent(typeof(AboutButtonControl)) as AboutButtonControl).SetButtonIndex(i);
			allButton.Add(buttonObj);
		}

		allFont = new ArrayList();
		// Labels are added in enum order, so allFont[(int)AboutFont.X] is label X; the first
		// thirteen come from UIFont/About and the rest from UIFont/Tutorial.
		for(int i = 0; i <=12; i++)
		{
			GUITextObj font = GameObject.Find("UIFont/About/" + fontName[i]).GetComponent(typeof(GUITextObj)) as GUITextObj;
			allFont.Add(font);
		}
		for(int i = 13; i <=17; i++)
		{
			GUITextObj font = GameObject.Find("UIFont/Tutorial/" + fontName[i]).GetComponent(typeof(GUITextObj)) as GUITextObj;
			allFont.Add(font);
		}


        if (Version.BestFitResolution == SupportedResolution.Resolution1024x600 ||
            Version.BestFitResolution == SupportedResolution.Resolution800x480 ||
            Version.BestFitResolution == SupportedResolution.Resolution1024x768 ||
            Version.BestFitResolution == SupportedResolution.Resolution320x240) {
            moreGame = GameObject.Find("UI/_ipad_Texture3/MoreGame").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj; 
        }else
        {
            moreGame = GameObject.Find("UI/About/MoreGame").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj; 
        }

		bgObject = GameObject.Find("UI/About/BG").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		bgObjectMirror = GameObject.Find("UI/About/BG_mirror").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		bgObjectUpper = GameObject.Find("UI/About/BG_upper").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		bgObjectUpperMirror = GameObject.Find("UI/About/BG_uppermirror").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		
		fleetBack = GameObject.Find("UI/About/FleetBack").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		fleetAttackBack = GameObject.Find("UI/About/FleetAttackBack").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

		fleet = new GUIQuadObj[5];
		fleetAttack = new GUIQuadObj[5];
		// Scene names are one-based (Fleet01 to Fleet05) while the arrays are zero-based, hence
		// o-1.
		for(int o = 1; o <= 5; o++)
		{
            if (Version.BestFitResolution == SupportedResolution.Resolution1024x600 ||
                Version.BestFitResolution == SupportedResolution.Resolution800x480 ||
                Version.BestFitResolution == SupportedResolution.Resolution1024x768 ||
                Version.BestFitResolution == SupportedResolution.Resolution320x240) {
                fleet[o-1] = GameObject.Find("UI/_ipad_Texture3/Fleet0"+(o)).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
            }else
            {
                fleet[o-1] = GameObject.Find("UI/About/Fleet0"+(o)).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
            }
			fleetAttack[o-1] = GameObject.Find("UI/About/FleetAttack0"+(o)).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		}

		// Only one Star object exists in the scene. It becomes stars[0], and fourteen clones of
		// it, parented under UI/About, fill the remaining slots; SetUI positions them later.
		stars = new GUIQuadObj[15];
		GameObject FleetStarFolder = GameObject.Find("UI/About");
		GameObject star;
		star = GameObject.Find("UI/About/Star");
		stars[0] = star.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		for(int s = 1; s < 15; s++)
		{
			// Each clone is made from the scene original rather than from the previous clone.
			star = (GameObject)Instantiate(GameObject.Find("UI/About/Star"));
			
			star.transform.parent = FleetStarFolder.transform;
			stars[s] = star.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		}

		bgGrey1 = GameObject.Find("UI/About/BGGrey1").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		bgGrey2 = GameObject.Find("UI/About/BGGrey2").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
		bgGrey3 = GameObject.Find("UI/About/BGGrey3").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;

		tutPage = new ArrayList();

		// Six pages are built below, matching totalPage. ShowTutPage relies on the item order, for
		// example page two must hold Tut02Bar and Tut02Drop first and the four button sprites at
		// positions 2 to 5.
		ArrayList page = new ArrayList();
		page.Add(GameObject.Find("UI/Tutorial/Tut01Pan"));
		page.Add(GameObject.Find("UI/Tutorial/Tut01Rotate"));
		page.Add(GameObject.Find("UI/Tutorial/Tut01Zoom"));
		tutPage.Add(page);

		page = new ArrayList();
		page.Add(GameObject.Find("UI/Tutorial/Tut02Bar"));
		page.Add(GameObject.Find("UI/Tutorial/Tut02Drop"));
		page.Add(GameObject.Find("UI/Tutorial/Tut02BTNMove"));
		page.Add(GameObject.Find("UI/Tutorial/Tut02BTNRL"));
		page.Add(GameObject.Find("UI/Tutorial/Tut02BTNRR"));
		page.Add(GameObject.Find("UI/Tutorial/Tut02BTNDrop"));
		page.Add(GameObject.Find("UI/Tutorial/Tut02SS"));
		tutPage.Add(page);

		page = new ArrayList();
		page.Add(GameObject.Find("UI/Tutorial/Tut03Bar"));
		page.Add(GameObject.Find("UI/Tutorial/Tut03SS"));
		tutPage.Add(page);

		page = new ArrayList();
		page.Add(GameObject.Find("UI/Tutorial/Tut04W1Button"));
		page.Add(GameObject.Find("UI/Tutorial/Tut04W2Button"));
		page.Add(GameObject.Find("UI/Tutorial/Tut04W1Map"));
		page.Add(GameObject.Find("UI/Tutorial/Tut04W1SS"));
		page.Add(GameObject.Find("UI/Tutorial/Tut04W2Map"));
		page.Add(GameObject.Find("UI/Tutorial/Tut04W2SS"));
		tutPage.Add(page);

		page = new ArrayList();
		page.Add(GameObject.Find("UI/Tutorial/Tut05SS"));
		tutPage.Add(page);

		page = new ArrayList();
		page.Add(GameObject.Find("UI/Tutorial/Tut06Bar"));
		page.Add(GameObject.Find("UI/Tutorial/Tut06SS"));
		tutPage.Add(page);
	}

	/// <summary>
	/// SetUI draws from currentTab; the index value is passed through but not read.
	/// </summary>
	public void SetUI(int index)
	{
		SetUI((MainMenuPanel.UI)index);
	}

	/// <summary>
	/// Redraws the panel from scratch. AllVisible(false) hides every sprite and blanks every label.
	/// The shared backgrounds and buttons 0 to 3 are then shown and the three tab captions
	/// refilled, before the switch adds the parts for currentTab.
	/// </summary>
	public void SetUI(MainMenuPanel.UI index)
	{
		AllVisible(false);

		bgObject.Visible = true;
		bgObjectMirror.Visible = true;
		bgObjectUpper.Visible = true;
		bgObjectUpperMirror.Visible = true;

        // On the four listed resolutions the third grey panel appears in every view; elsewhere it
        // appears only in the single-tutorial view.
        if (Version.BestFitResolution == SupportedResolution.Resolution1024x600 ||
            Version.BestFitResolution == SupportedResolution.Resolution800x480 ||
            Version.BestFitResolution == SupportedResolution.Resolution1024x768 ||
            Version.BestFitResolution == SupportedResolution.Resolution320x240) {
            bgGrey3.Visible = true;
        }

		(allButton[1] as InGamePanel.ActionButton).quadObj.Visible = true;
		(allButton[2] as InGamePanel.ActionButton).quadObj.Visible = true;
		(allButton[3] as InGamePanel.ActionButton).quadObj.Visible = true;
		(allButton[0] as InGamePanel.ActionButton).quadObj.Visible = true;

		// The captions must be set on every call because AllVisible has just blanked them.
		SetText(AboutFont.FontRed, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_ABOUT));
		SetText(AboutFont.FontYellow, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_FLEET));
		SetText(AboutFont.FontBlue, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUTORIAL));

		SetPos(AboutFont.FontRed, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_ABOUT));
		SetPos(AboutFont.FontYellow, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_FLEET));
		SetPos(AboutFont.FontBlue, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUTORIAL));

		switch(currentTab)
		{
			case AboutTab.About:
			{
				// Visiting About or Fleet resets the page, so the next Tutorial or SingleTutorial
				// view opens at page 1 of 6.
				currentPage = 0;
				SwitchTab(AboutTab.About);
				
				string desc = TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_ABOUT_MSG);
				// Replace swaps every occurrence of the %1 placeholder in the message for
				// Setting.VersionString.
				desc = desc.Replace("%1", Setting.VersionString);
				SetText(AboutFont.AboutDesc, desc);
				SetPos(AboutFont.AboutDesc, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_ABOUT_MSG));

                setMoreGameVisible(true);
			}
			break;
			case AboutTab.Fleet:
            {
				// Fleet view: lays out the star grid, shows the arrows at their fleet positions
				// and fills the stat captions before SetShipInfo picks the ship.
				currentPage = 0;
				SwitchTab(AboutTab.Fleet);
				
				fleetBack.Visible = true;
				fleetAttackBack.Visible = true;

				for(int i = 0; i < 15; i++)
				{
					Vector2 modifier = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_SIZE);
					// Position is MORE_FLEET_STAR_INIT plus the star size scaled by column i%5 and
					// row i/5. The i/5 is integer division before CeilToInt, so i=7 gives column
					// 2, row 1, which is the third star of the defense row in SetStar.
					modifier.x = modifier.x * (i%5); 
					modifier.y = modifier.y * Mathf.CeilToInt(i/5);
					stars[i].SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_FLEET_STAR_INIT)+modifier);
				}

				(allButton[4] as InGamePanel.ActionButton).quadObj.Visible = true;
				(allButton[5] as InGamePanel.ActionButton).quadObj.Visible = true;
				(allButton[4] as InGamePanel.ActionButton).quadObj.Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_FLEET_LEFT_ARROW);
				(allButton[5] as InGamePanel.ActionButton).quadObj.Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_FLEET_RIGHT_ARROW);

				SetText(AboutFont.ShipOffense, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_FLEET_OFFENSE));
				SetText(AboutFont.ShipDefense, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_FLEET_DEFENSE));
				SetText(AboutFont.ShipMobility, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_FLEET_MOBILITY));
				SetText(AboutFont.ShipWeapon, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_FLEET_WEAPON));
				SetText(AboutFont.ShipPattern, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_FLEET_PATTERN));

				SetPos(AboutFont.ShipOffense, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_FLEET_OFFENSE));
				SetPos(AboutFont.ShipDefense, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_FLEET_DEFENSE));
				SetPos(AboutFont.ShipMobility, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_FLEET_MOBILITY));
				SetPos(AboutFont.ShipWeapon, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_FLEET_WEAPON));
				SetPos(AboutFont.ShipPattern, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_FLEET_PATTERN));

				SetShipInfo();
			}
			break;
			// Single-tutorial view: no back button, only the red tab carrying the tutorial
			// caption, the grey backdrop, the page arrows, and button 7 labelled as skip.
			case AboutTab.SingleTutorial:
            {
				(allButton[0] as InGamePanel.ActionButton).quadObj.Visible = false;
				
				SetText(AboutFont.FontRed, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUTORIAL));
				SetText(AboutFont.FontYellow, string.Empty);
				SetText(AboutFont.FontBlue, string.Empty);

				// The yellow and blue captions are already blank, and SwitchTab hides their tab
				// buttons.
				SwitchTab(AboutTab.SingleTutorial);

				bgGrey1.Visible = true;
				bgGrey2.Visible = true;
				bgGrey3.Visible = true;

				(allButton[4] as InGamePanel.ActionButton).quadObj.Visible = true;
				(allButton[5] as InGamePanel.ActionButton).quadObj.Visible = true;
				(allButton[4] as InGamePanel.ActionButton).quadObj.Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_LEFT_ARROW);
				(allButton[5] as InGamePanel.ActionButton).quadObj.Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_RIGHT_ARROW);
				
				(allButton[7] as InGamePanel.ActionButton).quadObj.Visible = true;
				
				SetText(AboutFont.Confirm, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_SKIP));
				SetPos(AboutFont.Confirm, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_SKIP));
				SetPos(AboutFont.TutName, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P1_TITLE));
				ShowTutPage();
            }
			break;
			// Tutorial view: shows the arrows and the page for currentPage. The page is not reset
			// here, so a page chosen with SetTutPage is kept.
			case AboutTab.Tutorial:
			{
				(allButton[4] as InGamePanel.ActionButton).quadObj.Visible = true;
				(allButton[5] as InGamePanel.ActionButton).quadObj.Visible = true;
				(allButton[4] as InGamePanel.ActionButton).quadObj.Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_LEFT_ARROW);
				(allButton[5] as InGamePanel.ActionButton).quadObj.Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_RIGHT_ARROW);
				SwitchTab(AboutTab.Tutorial);
				ShowTutPage();
				
				SetPos(AboutFont.TutName, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P1_TITLE));
			}
			break;
			// Leave-confirmation view: SwitchTab is not called, so the tab buttons keep whatever
			// UVs and caption alphas they had. Button 7 carries the confirm caption.
			case AboutTab.MoreGame:
			{
				
				SetText(AboutFont.AboutDesc, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_LEAVE_MSG));
				SetPos(AboutFont.AboutDesc, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_LEAVE_MSG));
				
				(allButton[7] as InGamePanel.ActionButton).quadObj.Visible = true;
				
				SetText(AboutFont.Confirm, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_CONFIRM));
				SetPos(AboutFont.Confirm, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_CONFIRM));
			}
			break;
		}
	}

	/// <summary>
	/// Sets every sprite the panel owns to enable and blanks all 18 labels whatever enable is;
	/// SetUI calls it with false as its reset step.
	/// </summary>
	public void AllVisible(bool enable)
	{
		for(int i = 0; i <= 7; i++)
		{
			(allButton[i] as InGamePanel.ActionButton).quadObj.Visible = enable;
		}

		for(int i = 0; i <= 17; i++)
		{
			SetText((AboutFont)i, string.Empty);
		}

		// Walks all totalPage page lists, so hiding also clears any tutorial page left visible by
		// ShowTutPage.
		for(int i = 0; i < totalPage; i++)
		{
			for(int j = 0; j < (tutPage[i] as ArrayList).Count; j++)
			{
				(((tutPage[i] as ArrayList)[j] as GameObject).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = enable;
			}
		}

		bgGrey1.Visible = enable;
		bgGrey2.Visible = enable;
		bgGrey3.Visible = enable;

        setMoreGameVisible(enable);
		bgObject.Visible = enable;
		bgObjectMirror.Visible = enable;
		bgObjectUpper.Visible = enable;
		bgObjectUpperMirror.Visible = enable;
		fleetBack.Visible = enable;
		fleetAttackBack.Visible = enable;

		for(int o = 1; o <= 5; o++)
		{
			fleet[o-1].Visible = enable;
			fleetAttack[o-1].Visible = enable;
		}

		for(int s = 0; s < 15; s++)
		{
			stars[s].Visible = enable;
		}
	}

	/// <summary>
	/// Stores the view for the next SetUI. The int overload casts without a range check, and a
	/// value outside AboutTab matches no case in SetUI, leaving only the shared background and
	/// tabs.
	/// </summary>
	public void SetTab(AboutTab tab)
	{
		currentTab = tab;
	}

	public void SetTab(int tab)
	{
		SetTab((AboutTab)tab);
	}

	public AboutTab GetTab()
	{
		return currentTab;
	}

	/// <summary>
	/// Highlights one tab: the active tab button gets its ON UV and a full-alpha caption, the
	/// others their OFF UV and caption alpha 0.5. SingleTutorial instead hides the yellow and blue
	/// tab buttons. MoreGame has no case and changes nothing.
	/// </summary>
	public void SwitchTab(AboutTab tab)
	{
		switch(tab)
		{
			case AboutTab.About:
			{
				(allButton[1] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON);
				(allButton[2] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF);
				(allButton[3] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_OFF);

				SetFontColor(AboutFont.FontRed, new Color(1.0f, 1.0f, 1.0f, 1.0f));
				SetFontColor(AboutFont.FontYellow, new Color(1.0f, 1.0f, 1.0f, 0.5f));
				SetFontColor(AboutFont.FontBlue, new Color(1.0f, 1.0f, 1.0f, 0.5f));
			}
			break;
			case AboutTab.Fleet:
			{
				(allButton[1] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF);
				(allButton[2] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_ON);
				(allButton[3] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_OFF);

				SetFontColor(AboutFont.FontRed, new Color(1.0f, 1.0f, 1.0f, 0.5f));
				SetFontColor(AboutFont.FontYellow, new Color(1.0f, 1.0f, 1.0f, 1.0f));
				SetFontColor(AboutFont.FontBlue, new Color(1.0f, 1.0f, 1.0f, 0.5f));
			}
			break;
			case AboutTab.Tutorial:
			{
				(allButton[1] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_OFF);
				(allButton[2] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_YELLOW_OFF);
				(allButton[3] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_BLUE_ON);

				SetFontColor(AboutFont.FontRed, new Color(1.0f, 1.0f, 1.0f, 0.5f));
				SetFontColor(AboutFont.FontYellow, new Color(1.0f, 1.0f, 1.0f, 0.5f));
				SetFontColor(AboutFont.FontBlue, new Color(1.0f, 1.0f, 1.0f, 1.0f));
			}
			break;
			case AboutTab.SingleTutorial:
			{
				(allButton[1] as InGamePanel.ActionButton).quadObj.UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.POPUP_TAP_RED_ON);
				(allButton[2] as InGamePanel.ActionButton).quadObj.Visible = false;
				(allButton[3] as InGamePanel.ActionButton).quadObj.Visible = false;

				SetFontColor(AboutFont.FontRed, new Color(1.0f, 1.0f, 1.0f, 1.0f));
			}
			break;
		}
	}

	/// <summary>
	/// Steps currentShip by one and wraps it, remembering the old value in lastShip; SetShipInfo
	/// must follow to show the change.
	/// </summary>
	public void SetShip(bool plus)
	{
		lastShip = currentShip;
        if (plus)
		{
			currentShip++;
		}else
		{
			currentShip--;
		}
        // C# % keeps the sign of the left operand. So stepping up from the last ship wraps to 0
        // (4+1=5, 5%5=0), but stepping down from 0 gives -1, which the check below turns into the
        // last index.
        if (Version.IS_FULL_VERSION)
        {
            currentShip %= 5;
        }else
        {
            // show only 3 ships for free version
        	currentShip %= 3;
        }
		

        // For example, full version at ship 0 going back: -1 % 5 = -1, so currentShip becomes 4;
        // free version: -1 % 3 = -1, so it becomes 2.
        if (currentShip < 0)
        {
            if (Version.IS_FULL_VERSION)
            {
                currentShip = 4;
            }else
            {
                currentShip = 2;
            }
        }
	}

	/// <summary>
	/// Swaps the shown ship sprites from lastShip to currentShip, then sets the name, the weapon
	/// label and the star ratings. Other ships' sprites are not touched, so only lastShip's may be
	/// visible beforehand, which holds after the AllVisible reset in SetUI.
	/// </summary>
	public void SetShipInfo()
	{
		fleet[lastShip].Visible = false;
		fleetAttack[lastShip].Visible = false;
		fleet[currentShip].Visible = true;
		fleetAttack[currentShip].Visible = true;

		// Each case passes offense, defense and mobility as a number of stars out of five.
		switch(currentShip)
		{
			case 0:
			{
				SetText(AboutFont.Ship, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_NAME1));
				SetText(AboutFont.Weapon, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_WEAPON1));
				SetStar(1, 2, 5);
			}
			break;
			case 1:
			{
				SetText(AboutFont.Ship, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_NAME2));
				SetText(AboutFont.Weapon, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_WEAPON2));
				SetStar(3, 3, 3);
			}
			break;
			case 2:
			{
				SetText(AboutFont.Ship, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_NAME3));
				SetText(AboutFont.Weapon, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_WEAPON3));
				SetStar(2, 3, 4);
			}
			break;
			case 3:
			{
				SetText(AboutFont.Ship, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_NAME4));
				SetText(AboutFont.Weapon, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_WEAPON4));
				SetStar(4, 4, 2);
			}
			break;
			case 4:
			{
				SetText(AboutFont.Ship, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_NAME5));
				SetText(AboutFont.Weapon, TextBuilder.GetText(TextBuilder.TEXT_STRING.SHIP_WEAPON5));
				SetStar(4, 4, 1);
			}
			break;
		}
		// Every ship uses the positions of the first ship's name and weapon entries.
		SetPos(AboutFont.Ship, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.SHIP_NAME1));
		SetPos(AboutFont.Weapon, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.SHIP_WEAPON1));
	}

	/// <summary>
	/// Shows the first n stars of each five-star row and hides the rest, with row i using
	/// stars[i*5] to stars[i*5+4]. For example, SetStar(1, 2, 5) shows star 0, stars 5 and 6, and
	/// all of 10 to 14. Values of 5 or more fill the row, and zero or less empties it.
	/// </summary>
	public void SetStar(int offense, int defense, int mobility)
	{
		int star = 0;
		for(int i = 0; i < 3; i++)
		{
			if(i == 0)
			{
				star = offense;
			}else if(i == 1)
			{
				star = defense;
			}else
			{
				star = mobility;
			}
			
			for(int j = 0; j < 5; j++)
			{
				if(j < star)
				{
					stars[j+i*5].Visible = true;
				}else
				{
					stars[j+i*5].Visible = false;
				}
			}
		}
	}

	public MainMenuPanel GetMainMenu()
	{
		return menuMain;
	}

	/// <summary>
	/// Sets the page without a range check; ShowTutPage indexes tutPage with it, so it must be 0 to
	/// totalPage-1.
	/// </summary>
	public void SetTutPage(int page)
	{
		currentPage = page;
	}

	/// <summary>
	/// Steps the page and wraps: from page 5, 6 % 6 = 0; from page 0, -1 % 6 = -1, which is reset
	/// to 5.
	/// </summary>
	public void SetTutPage(bool plus)
	{
        if (plus) currentPage++;
				
        else currentPage--;
		
		currentPage %= totalPage;
		if(currentPage < 0) 
        {
            currentPage = totalPage-1;
		}
	}

	/// <summary>
	/// Only turns items on, so the previous page's items stay visible unless hidden first, as SetUI
	/// does through AllVisible. It then writes the page counter, the title and up to four message
	/// lines for currentPage.
	/// </summary>
	public void ShowTutPage()
	{
		for(int j = 0; j < (tutPage[currentPage] as ArrayList).Count; j++)
		{
			(((tutPage[currentPage] as ArrayList)[j] as GameObject).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = true;
		}

		// The counter is one-based, e.g. currentPage 2 shows "3 / 6".
		SetText(AboutFont.TutPage, (currentPage+1)+" / "+totalPage);
		SetPos(AboutFont.TutPage, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_PAGE));

		SetFontColor(AboutFont.TutName, new Color(1.0f, 0.82f, 0.0f, 1.0f));
		
		// Labels a case does not set stay blank from AllVisible: case 0 leaves Text17_4 empty, and
		// cases 2, 4 and 5 also leave Text17_3 empty.
		switch(currentPage)
		{
			case 0:
			{
				SetText(AboutFont.TutName, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P1_TITLE));
				SetPos(AboutFont.Text17_1, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P1_MSG1));
				SetText(AboutFont.Text17_1, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P1_MSG1));
				
				SetPos(AboutFont.Text17_2, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P1_MSG2));
				SetText(AboutFont.Text17_2, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P1_MSG2));
				SetPos(AboutFont.Text17_3, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P1_MSG3));
				SetText(AboutFont.Text17_3, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P1_MSG3));
			}
			break;
			case 1:
			{
				// The first two items of page two, Tut02Bar and Tut02Drop, get SetScaleChange with
				// the page index.
				for(int j = 0; j < 2; j++)
				{
					(((tutPage[currentPage] as ArrayList)[j] as GameObject).GetComponent(typeof(AboutButtonControl)) as AboutButtonControl).SetScaleChange(true, currentPage);
				}
                // The four listed resolutions keep the scene positions of the four button sprites;
                // all others move them to the MORE_TUT_P2 item positions.
                if (Version.BestFitResolution == SupportedResolution.Resolution1024x600 ||
                    Version.BestFitResolution == SupportedResolution.Resolution800x480 ||
                    Version.BestFitResolution == SupportedResolution.Resolution1024x768 ||
                    Version.BestFitResolution == SupportedResolution.Resolution320x240) {
                    
                }else
                {
    					(((tutPage[currentPage] as ArrayList)[2] as GameObject).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM3);
    					(((tutPage[currentPage] as ArrayList)[3] as GameObject).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM4);
    					(((tutPage[currentPage] as ArrayList)[4] as GameObject).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM5);
    					(((tutPage[currentPage] as ArrayList)[5] as GameObject).GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Location = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.MORE_TUT_P2_ITEM6);
                }

				SetText(AboutFont.TutName, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P2_TITLE));
				SetPos(AboutFont.Text17_1, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P2_MSG1));
				SetText(AboutFont.Text17_1, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P2_MSG1));
				SetPos(AboutFont.Text17_2, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P2_MSG2));
				SetText(AboutFont.Text17_2, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P2_MSG2));
				SetPos(AboutFont.Text17_3, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P2_MSG3));
				SetText(AboutFont.Text17_3, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P2_MSG3));
				SetPos(AboutFont.Text17_4, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P2_MSG4));
				SetText(AboutFont.Text17_4, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P2_MSG4));
				
			}
			break;
			case 2:
			{
				(((tutPage[currentPage] as ArrayList)[0] as GameObject).GetComponent(typeof(AboutButtonControl)) as AboutButtonControl).SetScaleChange(true, currentPage);
				
				SetText(AboutFont.TutName, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P3_TITLE));
				SetPos(AboutFont.Text17_1, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P3_MSG1));
				SetText(AboutFont.Text17_1, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P3_MSG1));
				SetPos(AboutFont.Text17_2, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P3_MSG2));
				SetText(AboutFont.Text17_2, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P3_MSG2));
			}
			break;
			case 3:
			{
				(((tutPage[currentPage] as ArrayList)[0] as GameObject).GetComponent(typeof(AboutButtonControl)) as AboutButtonControl).SetScaleChange(true, currentPage);
				(((tutPage[currentPage] as ArrayList)[1] as GameObject).GetComponent(typeof(AboutButtonControl)) as AboutButtonControl).SetScaleChange(true, currentPage);

				SetText(AboutFont.TutName, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P4_TITLE));
				SetPos(AboutFont.Text17_1, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P4_MSG1));
				SetText(AboutFont.Text17_1, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P4_MSG1));
				SetPos(AboutFont.Text17_2, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P4_MSG2));
				SetText(AboutFont.Text17_2, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P4_MSG2));
				SetPos(AboutFont.Text17_3, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P4_MSG3));
				SetText(AboutFont.Text17_3, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P4_MSG3));
			}
			break;
			case 4:
			{
				SetText(AboutFont.TutName, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P5_TITLE));
				SetPos(AboutFont.Text17_1, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P5_MSG1));
				SetText(AboutFont.Text17_1, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P5_MSG1));
				SetPos(AboutFont.Text17_2, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P5_MSG2));
				SetText(AboutFont.Text17_2, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P5_MSG2));
			}
			break;
			case 5:
			{
				(((tutPage[currentPage] as ArrayList)[0] as GameObject).GetComponent(typeof(AboutButtonControl)) as AboutButtonControl).SetScaleChange(true, currentPage);
				
				SetText(AboutFont.TutName, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P6_TITLE));
				SetPos(AboutFont.Text17_1, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P6_MSG1));
				SetText(AboutFont.Text17_1, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P6_MSG1));
				
				SetPos(AboutFont.Text17_2, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.MORE_TUT_P6_MSG2));
				SetText(AboutFont.Text17_2, TextBuilder.GetText(TextBuilder.TEXT_STRING.MORE_TUT_P6_MSG2));
			}
			break;
		}
	}

	/// <summary>
	/// Toggles the quad of each entry in actionList; nothing happens while actionList is null.
	/// </summary>
	public void ActiveButton(bool enable)
	{
		if (actionList != null)
		{	
			for(int i=0; i<actionList.Count; i++)
			{
				((actionList[i] as InGamePanel.ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj).Visible = enable;
			}
		}
	}

	/// <summary>
	/// Returns null while actionList is unset.
	/// </summary>
	public ArrayList GetButtonArea()
	{
		return actionList;
	}

	/// <summary>
	/// Delegates to the MainMenuPanel cached in InitUI, so InitUI must have run first.
	/// </summary>
	public void PlayTrack(SoundManager.Track index)
	{
		menuMain.PlayTrack(index);
	}

	public void PlayTrack(int index)
	{
		PlayTrack((SoundManager.Track)index);
	}

	/// <summary>
	/// Reads the static GameCanvas.turnLimit.
	/// </summary>
	public int GetTurn()
	{
		return GameCanvas.turnLimit;
	}

	/// <summary>
	/// The enum value is used directly as the allFont index, relying on the load order in InitUI.
	/// </summary>
	public void SetText(AboutFont fontIndex, string text)
	{
		(allFont[(int)fontIndex] as GUITextObj).Text = text;
	}

	public void SetPos(AboutFont fontIndex, Vector2 pos)
	{
		(allFont[(int)fontIndex] as GUITextObj).Position = pos;
	}

	public void SetFontColor(AboutFont fontIndex, Color colorValue)
	{
		(allFont[(int)fontIndex] as GUITextObj).FontColor = colorValue;
	}

    /// <summary>
    /// Called by activeMenu, by AllVisible and by the About view of SetUI.
    /// </summary>
    public void setMoreGameVisible(bool _visible)
    {
        moreGame.Visible = _visible;
    }
}
