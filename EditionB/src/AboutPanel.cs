/*
 * Drives a menu with About, Fleet and Tutorial views, drawn with GUIQuadObj quads and GUITextObj
 * labels. InitUI runs once, guarded by inited, and caches scene objects by path: eight buttons,
 * eighteen text labels, the ship pictures, fifteen star quads and six tutorial pages. Callers
 * choose a view with SetTab and then call SetUI, which hides everything through AllVisible(false)
 * and shows only what that view needs. Ship and tutorial paging work in two steps: SetShip or
 * SetTutPage changes the index, then SetShipInfo or ShowTutPage redraws. Labels are always
 * addressed by their index into allFont, which follows the fontName order.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class AboutPanel : MonoBehaviour
{

	private	string		version = "1.0.0";

	private int     	actionBorder = 10;
	private Vector2		actionPosition = new Vector2 (0.0f, 260.0f);
	private Vector2		actionOffset   = new Vector2 (20.0f,   0.0f);
	private Vector2		actionSize     = new Vector2 (60.0f,  40.0f);
	private Array		actionList;
	/// <summary>
	/// ActionButton entries in buttonName order; each entry's position equals the index handed to
	/// its AboutButtonControl.
	/// </summary>
	private Array		allButton;
	/// <summary>
	/// Labels 0-12 come from UIFont/About and 13-17 from UIFont/Tutorial, pushed in fontName order,
	/// so SetText indexes depend on that order.
	/// </summary>
	private Array		allFont;
	private UIState		uiState;
	
	/// <summary>
	/// Lets Awake and Start both call InitUI while the setup, including the star cloning, runs only
	/// once.
	/// </summary>
	private bool		inited	= false;

	// About
	private Vector2		listPos   = new Vector2 (265.0f, 199.0f);
	/// <summary>
	/// Vertical step between stat rows, shared by the stat labels and the star rows so they line
	/// up.
	/// </summary>
	private int			listHeight = 25;
	/// <summary>
	/// Origin of the star grid; the first row starts here and each later row is one listHeight
	/// lower.
	/// </summary>
	private Vector2		starPos   = new Vector2 (340.0f, 205.0f);
	private SceneManager scene;
	private ShipData	shipData;
	private GameCanvas	gameCanvas;
	private MainMenuPanel menuMain;
	private PlayerProfile playerProfile;
	private GameObject	menuFontAbout;

	/// <summary>
	/// SetUI handles 0 About, 1 Fleet, 2 tutorial opened from the tab bar, 3 tutorial with Skip and
	/// no back button, and 4 the browser confirmation.
	/// </summary>
	private int			currentTab = 0;
	/// <summary>
	/// currentShip stays in 0-4; lastShip keeps the previous value so SetShipInfo can hide that
	/// ship's pictures.
	/// </summary>
	private int			currentShip = 0;
	private int			lastShip = 0;

	// Tutorial
	private int			currentPage;
	/// <summary>
	/// Has to match the number of pages pushed into tutPage in InitUI, because paging and
	/// AllVisible both loop up to it.
	/// </summary>
	private int			totalPage = 6;
	private GameObject	menuTutorial;
	/// <summary>
	/// An Array of Arrays, one inner Array of GameObjects per page, indexed by currentPage.
	/// </summary>
	private Array		tutPage;
	
	/// <summary>
	/// This order fixes the button indexes used everywhere: 0 back, 1-3 tab backgrounds, 4 and 5
	/// left and right, 6 more game, 7 start.
	/// </summary>
	private Array		buttonName = new Array (new object[] {"BackButton", "BGRed", "BGYellow", "BGBlue", "LeftButton", "RightButton", "MoreGame", "StartButton"});
	/// <summary>
	/// Indexes used by the code: 8-10 tab labels, 11 the confirm or skip label, 12 the page
	/// counter, 13-16 tutorial lines, 17 the tutorial title.
	/// </summary>
	private Array		fontName   = new Array (new object[] {"AboutDesc", "Ship", "ShipOffense", "ShipDefense", "ShipMobility", "ShipWeapon", "ShipPattern", "Weapon", "FontRed", "FontYellow", "FontBlue", "Confirm", "TutPage", "Text17_1", "Text17_2", "Text17_3", "Text17_4", "TutName"});

	private GUIQuadObj  bgGrey1 = null;
	private GUIQuadObj  bgGrey2 = null;
	
	private GUIQuadObj  moreGame = null;
	private GUIQuadObj	bgObject = null;
	private GUIQuadObj 	fleetBack = null;
	private GUIQuadObj 	fleetAttackBack = null;

	/// <summary>
	/// Five ship pictures each, indexed by currentShip.
	/// </summary>
	private GUIQuadObj[]	fleet = null;
	private GUIQuadObj[]	fleetAttack = null;

	/// <summary>
	/// Three rows of five stars: offense, defense, then mobility.
	/// </summary>
	private GUIQuadObj[]	stars = null;

  	public virtual void Awake()
	{
		if (!inited)
			InitUI ();
	}
	
	public virtual void Start ()
	{
		if (!inited)
			InitUI ();	
	}
	
	/// <summary>
	/// Finds the About label root and the Tutorial root on first use and caches them, then switches
	/// them together with this object.
	/// </summary>
	public virtual void activeMenu (bool enable)
	{
		this.gameObject.SetActiveRecursively (enable);	
		if (!menuFontAbout)
			menuFontAbout = GameObject.Find ("UIFont/About");
		if (!menuTutorial)
			menuTutorial = GameObject.Find ("UI/Tutorial");
		
		menuFontAbout.SetActiveRecursively (enable);
		menuTutorial.SetActiveRecursively (enable);

	}
		
	/// <summary>
	/// Every lookup assumes the named objects exist; a missing one fails when its component is
	/// fetched.
	/// </summary>
	public virtual void InitUI()  
	{
		inited = true;
		
		scene	= (SceneManager)FindObjectOfType (typeof(SceneManager));	
		gameCanvas = GameObject.Find ("GameScript").GetComponent ("GameCanvas") as GameCanvas;		
		menuMain = GameObject.Find ("GameScript/MainMenu").GetComponent<MainMenuPanel> ();
		playerProfile = GameObject.Find ("GameScript").GetComponent<PlayerProfile> ();

		allButton = new Array ();
		ActionButton button = null;
		int i;
		// Covers all eight buttonName entries, and each AboutButtonControl receives its index so
		// its presses map back to the right button.
		for (i = 0; i <= 7; ++i)
		{
			button = new ActionButton ();
			button.actionButton = GameObject.Find ("UI/About/" + buttonName[i]);
			button.actionIndex = i;
			button.quadObj = button.actionButton.GetComponent<GUIQuadObj> ();
			(button.actionButton.GetComponent (typeof (AboutButtonControl)) as AboutButtonControl).SetButtonIndex (i);
			allButton.push (button);
		}

		
		allFont = new Array ();
		GUITextObj font = null;
		for (i = 0; i <= 12; ++i)
		{
			font = GameObject.Find ("UIFont/About/" + fontName[i]).GetComponent (typeof (GUITextObj)) as GUITextObj;
			allFont.push (font);
		}
		for (i = 13; i <= 17; ++i)
		{
			font = GameObject.Find ("UIFont/Tutorial/" + fontName[i]).GetComponent (typeof (GUITextObj)) as GUITextObj;
			allFont.push (font);
		}
		
		moreGame = GameObject.Find ("UI/About/MoreGame").GetComponent<GUIQuadObj> ();
		bgObject = GameObject.Find ("UI/About/BG").GetComponent<GUIQuadObj> ();
		fleetBack = GameObject.Find ("UI/About/FleetBack").GetComponent<GUIQuadObj> ();
		fleetAttackBack = GameObject.Find ("UI/About/FleetAttackBack").GetComponent<GUIQuadObj> ();

		fleet = new GUIQuadObj[5];
		fleetAttack = new GUIQuadObj[5];
		// The scene names count from 01, so they are stored at i-1.
		for (i = 1; i <= 5; ++i)
		{
			fleet[i-1] = GameObject.Find ("UI/About/Fleet0" + i).GetComponent<GUIQuadObj> ();		
			fleetAttack[i-1] = GameObject.Find ("UI/About/FleetAttack0" + i).GetComponent<GUIQuadObj> ();			
		}

		stars = new GUIQuadObj[15];
		GameObject parentObjStar = GameObject.Find ("UI/About"); 
		GameObject starObj = null;
		starObj = GameObject.Find ("UI/About/Star");
		stars[0] = starObj.GetComponent<GUIQuadObj> ();
		// stars[0] is the scene's Star quad and the other fourteen are clones parented under
		// UI/About.
		for (i = 1; i < 15; ++i)		
		{
			starObj = Instantiate (GameObject.Find ("UI/About/Star")) as GameObject;
			starObj.transform.parent = parentObjStar.transform;
			stars[i] = starObj.GetComponent<GUIQuadObj> ();
		}
		
		bgGrey1 = GameObject.Find ("UI/About/BGGrey1").GetComponent<GUIQuadObj> ();
		bgGrey2 = GameObject.Find ("UI/About/BGGrey2").GetComponent<GUIQuadObj> ();
			
		// Pages are pushed in display order, so a page's position matches currentPage.
		tutPage = new Array ();	
		Array buttonObj = new Array ();
		//Tutorial	01
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut01Pan"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut01Rotate"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut01Zoom"));
		tutPage.push (buttonObj);
		//Tutorial	02
		buttonObj = new Array ();
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut02Bar"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut02Drop"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut02BTNMove"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut02BTNRL"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut02BTNRR"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut02BTNDrop"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut02SS"));		
		tutPage.push (buttonObj);
		//Tutorial	03
		buttonObj = new Array ();
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut03Bar"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut03SS"));
		tutPage.push (buttonObj);	
		//Tutorial	04
		buttonObj = new Array ();
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut04W1Button"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut04W2Button"));		
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut04W1Map"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut04W1SS"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut04W2Map"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut04W2SS"));
		tutPage.push (buttonObj);
		//Tutorial	05
		buttonObj = new Array ();
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut05SS"));
		tutPage.push (buttonObj);		
		//Tutorial	06
		buttonObj = new Array ();
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut06Bar"));
		buttonObj.push (GameObject.Find ("UI/Tutorial/Tut06SS"));
		tutPage.push (buttonObj);		
	}
	
	/// <summary>
	/// Starts from a blank screen, then shows the background, buttons 0-3 and the three tab labels
	/// before adding what the current tab needs.
	/// </summary>
	public	virtual void SetUI (int index)
	{
	
		AllVisible (false);
		bgObject.Visible = true	;

		(allButton[1] as ActionButton).quadObj.Visible = true;			
		(allButton[2] as ActionButton).quadObj.Visible = true;			
		(allButton[3] as ActionButton).quadObj.Visible = true;			
		(allButton[0] as ActionButton).quadObj.Visible = true;
							
		SetText (8, "About");
		SetText (9, "Fleet");
		SetText (10, "Tutorial");	

		SetPos (8, new Vector2(85,285));
		SetPos (9, new Vector2(225,285));
		SetPos (10, new Vector2(365,285));
		
		switch (currentTab)
		{
			case 0:
				// Resets the tutorial to its first page, so the next visit to the tutorial starts
				// from the beginning.
				currentPage = 0;
				// About
				SwitchTab (0);
				SetText (0, "iSink U is developed by Bluewave Studios.\n\nTo learn more about this game and Bluewave Studios, \n please visit: www.bluewave-studios.example \n\nVersion: " + version + "\n\n ");
				SetPos (0, new Vector2(240,220));	
		
				moreGame.Visible = true;
				break;
			case 1:
				// Fleet
				currentPage = 0;
				SwitchTab (1);
				fleetBack.Visible = true;
				fleetAttackBack.Visible = true;

				// Column is i % 5 times 20 and the row is i / 5, using integer division. For
				// example, i = 7 gives x + 40 and y - 25.
				for (int i = 0; i < 15; ++i)
					stars[i].SetPos (starPos + new Vector2((i % 5 * 20), (Mathf.CeilToInt (i / 5) * -listHeight)));
			
				(allButton[4] as ActionButton).quadObj.Visible = true;			
				(allButton[5] as ActionButton).quadObj.Visible = true;		
				
				(allButton[4] as ActionButton).quadObj.Location = new Vector2 (273.5f, 213.5f);
				(allButton[5] as ActionButton).quadObj.Location = new Vector2 (425.5f, 213.5f);
				
				SetText (2, "Offense:");
				SetText (3, "Defense:");
				SetText (4, "Mobility:");
				SetText (5, "Weapon:");
				SetText (6, "Attack pattern:");	

				SetPos (1, new Vector2(348,225));
				SetPos (7, new Vector2(375,122));
				
				// With listPos.y at 199 and a step of 25, the five rows sit at y 199, 174, 149,
				// 124 and 99.
				SetPos (2, listPos);
				SetPos (3, listPos + new Vector2(0, -listHeight));
				SetPos (4, listPos + new Vector2(0, -listHeight*2));
				SetPos (5, listPos + new Vector2(0, -listHeight*3));
				SetPos (6, listPos + new Vector2(0, -listHeight*4));
				
				SetShipInfo ();
				break;
			
			// Hides the back button and keeps only the first tab label, which it renames;
			// SwitchTab(3) hides the other two tab backgrounds.
			case 3:
				(allButton[0] as ActionButton).quadObj.Visible = false;		
				SetText (8, "Tutorial");
				SetText (9, string.Empty);
				SetText (10, string.Empty);

				SwitchTab (3);
				bgGrey1.Visible = true;
				bgGrey2.Visible = true;
				(allButton[4] as ActionButton).quadObj.Visible = true;			
				(allButton[5] as ActionButton).quadObj.Visible = true;	
				
				(allButton[4] as ActionButton).quadObj.Location = new Vector2(170, 35);
				(allButton[5] as ActionButton).quadObj.Location = new Vector2(290, 35);	

				(allButton[7] as ActionButton).quadObj.Visible = true;	
				SetText (11, "Skip");
				SetPos (11, new Vector2(390,55));
				
				SetPos (17, new Vector2(275,240));
				
				ShowTutPage ();
				break;
			// Same paging controls as case 3, but the back button and all three tabs stay in
			// place.
			case 2:
				(allButton[4] as ActionButton).quadObj.Visible = true;			
				(allButton[5] as ActionButton).quadObj.Visible = true;		

				(allButton[4] as ActionButton).quadObj.Location = new Vector2(170, 35);
				(allButton[5] as ActionButton).quadObj.Location = new Vector2(290, 35);
				
				SwitchTab (2);
				ShowTutPage ();
				SetPos (17, new Vector2(275,240));
				break;
			
			// Shows the background and buttons 0-3 from above, the prompt in label 0 and button 7
			// as Confirm.
			case 4:
				SetText (0, "You are about to leave the game  \n\nand launch the web browser. Proceed?");
				SetPos (0, new Vector2(240,180));	
				
				(allButton[7] as ActionButton).quadObj.Visible = true;							
				SetText (11, "Confirm");
				SetPos (11, new Vector2(390,55));
				break;
		}
	}
	
	public virtual void	Update() 
	{
	}
	
	/// <summary>
	/// Sets the visibility of every cached quad, but clears all eighteen labels whatever the value
	/// of enable. InitUI must have run first.
	/// </summary>
	public	virtual void	AllVisible (bool enable)
	{
		int i;
		for (i = 0; i <= 7; ++i)
			(allButton[i] as ActionButton).quadObj.Visible = enable;
			
		for	(i = 0; i <= 17; ++i)
			SetText (i, string.Empty);

		for (i = 0; i < totalPage; ++i)
		{
			for (int j = 0; j < (tutPage[i] as Array).length; ++j)
				(((tutPage[i] as Array)[j] as GameObject).GetComponent (typeof (GUIQuadObj)) as GUIQuadObj).Visible = enable;
		}
			
		bgGrey1.Visible = enable;
		bgGrey2.Visible = enable;

		moreGame.Visible		= enable;
		bgObject.Visible		= enable;
		fleetBack.Visible		= enable;
		fleetAttackBack.Visible	= enable;

		for (i = 1; i <= 5; ++i)
		{
			fleet[i-1].Visible = enable;	
			fleetAttack[i-1].Visible = enable;			
		}
		
		for (i = 0; i < 15; ++i)
			stars[i].Visible = enable;

	}
		
	public virtual void SetTab (int tab)
	{
		currentTab = tab;
	}
	
	public virtual int GetTab ()
	{
		return currentTab;	
	}
	
	/// <summary>
	/// The selected tab gets one texture region and a label at full alpha; the others get a second
	/// region and half alpha.
	/// </summary>
	public virtual void SwitchTab (int tab)
	{
		if (tab == 0)
		{
			(allButton[1] as ActionButton).quadObj.UV = new Vector2(0,976.5f);
			(allButton[2] as ActionButton).quadObj.UV = new Vector2(137,1019.5f);
			(allButton[3] as ActionButton).quadObj.UV = new Vector2(278,1019.5f);
		
			SetFontColor (8, new Color(1,1,1,1));
			SetFontColor (9, new Color(1,1,1,0.5f));
			SetFontColor (10, new Color(1,1,1,0.5f));			
		}
		else if (tab == 1)
		{
			(allButton[1] as ActionButton).quadObj.UV = new Vector2(0,1019.5f);
			(allButton[2] as ActionButton).quadObj.UV = new Vector2(137,976.5f);
			(allButton[3] as ActionButton).quadObj.UV = new Vector2(278,1019.5f);

			SetFontColor (8, new Color(1,1,1,0.5f));
			SetFontColor (9, new Color(1,1,1,1));
			SetFontColor (10, new Color(1,1,1,0.5f));						
		}
		else if (tab == 2)
		{
			(allButton[1] as ActionButton).quadObj.UV = new Vector2(0,1019.5f);
			(allButton[2] as ActionButton).quadObj.UV = new Vector2(137,1019.5f);
			(allButton[3] as ActionButton).quadObj.UV = new Vector2(278,976.5f);
			
			SetFontColor (8, new Color(1,1,1,0.5f));
			SetFontColor (9, new Color(1,1,1,0.5f));
			SetFontColor (10, new Color(1,1,1,1));									
		}
		else if (tab == 3)
		{
			(allButton[1] as ActionButton).quadObj.UV = new Vector2(0,976.5f);
			(allButton[2] as ActionButton).quadObj.Visible = false;
			(allButton[3] as ActionButton).quadObj.Visible = false;
			
			SetFontColor (8, new Color(1,1,1,1));
		}
	}
	
	/// <summary>
	/// Wraps in both directions. For example, 4 plus one gives 5 % 5 = 0. From 0, minus one gives
	/// -1, because C# % keeps the sign, so the check below sets 4.
	/// </summary>
	public virtual void SetShip (bool plus)
	{
		lastShip = currentShip;
		if (plus)
			currentShip += 1;
		else
			currentShip -= 1;	
			
		currentShip %= 5;
	
		if (currentShip < 0)
			currentShip = 4;
	
	}
	
	/// <summary>
	/// Hides the pictures of lastShip before showing currentShip, so it relies on SetShip having
	/// updated lastShip.
	/// </summary>
	public virtual void SetShipInfo ()
	{
		fleet[lastShip].Visible = false;
		fleetAttack[lastShip].Visible = false;
		
		fleet[currentShip].Visible = true;
		fleetAttack[currentShip].Visible = true;
		// Each case sets the name in label 1, the weapon in label 7 and the three star counts.
		switch (currentShip)
		{
			case 0:		// Patrol boat
				SetText (1, "PATROL BOAT");
				SetText (7, "Styx");
				SetStar (1,2,5);
				break;
				
			case 1:		// Submarine
				SetText (1, "SUBMARINE");
				SetText (7, "Stingray");
				SetStar (3,3,3);
				break;

			case 2:		// Cruiser
				SetText (1, "CRUISER");
				SetText (7, "Sunburn");
				SetStar (2,3,4);	
				break;

			case 3:		// Battleship
				SetText (1, "BATTLESHIP");
				SetText (7, "Starfish");
				SetStar (4,4,2);
				break;
				
			case 4:		// Carrier
				SetText (1, "CARRIER");
				SetText (7, "Shipwreck");
				SetStar (4,4,1);
				break;
		}
	}
	
	/// <summary>
	/// Row i uses stars i*5 to i*5+4 and shows the first n of them. For example, SetStar(1,2,5)
	/// shows stars 0, 5-6 and 10-14. A count of five or more shows the whole row; zero or less
	/// shows none.
	/// </summary>
	public virtual void SetStar (int offense, int defense, int mobility)
	{
		int headStar = 0;
		for (int i = 0; i < 3; ++i)
		{
			if (i == 0)
				headStar = offense;
			else if (i == 1)
				headStar = defense;
			else
				headStar = mobility;
				
			for (int j = 0; j < 5; ++j)
				if (j < headStar)
					stars[j + i * 5].Visible = true;		
				else
					stars[j + i * 5].Visible = false;
		}
	}
	
	public	virtual MainMenuPanel GetMainMenu()
	{
		return menuMain;
	}
	
	public virtual void SetTutPage (int page)
	{
		currentPage = page;	
	}

	/// <summary>
	/// Wraps the same way as SetShip: going back from page 0 gives -1, which becomes totalPage-1,
	/// that is 5.
	/// </summary>
	public virtual void SetTutPage (bool plus)
	{
		if (plus)
			currentPage += 1;
		else
			currentPage -= 1;	
			
		currentPage %= totalPage;
	
		if (currentPage < 0)
			currentPage = totalPage-1;
	}
	
	/// <summary>
	/// Only turns the current page's quads on and never hides the others, so the caller has to
	/// clear them first, as SetUI does through AllVisible.
	/// </summary>
	public	virtual void ShowTutPage ()
	{
		int i;
		for (i = 0; i < (tutPage[currentPage] as Array).length; ++i)
			(((tutPage[currentPage] as Array)[i] as GameObject).GetComponent (typeof (GUIQuadObj)) as GUIQuadObj).Visible = true;		
		// The counter is 1-based; currentPage 2 shows "3 / 6".
		SetText (12, (currentPage+1) + " / " + totalPage);			
		SetPos (12, new Vector2(230,35));	

		SetFontColor (17, new Color(1,0.82f,0,1));
		
		// The lines step down from y 210 by multiples of dist. On page 0, the third line sits at
		// 210 - 20*5 = 110.
		int dist;
		switch (currentPage)
		{
			case 0:		// Navigation
				dist = 20;
				SetText (17, "NAVIGATION");
				SetPos (13, new Vector2(270,210));
				SetText (13, "1. Swipe with one finger \nto pan");		
				SetPos (14, new Vector2(270,210-dist*2));
				SetText (14, "2. Swipe with two fingers\nto rotate the camera \nview");
				SetPos (15, new Vector2(270,210-dist*5));
				SetText (15, "3. Pinch your fingers to\nzoom in and out");
				break;
			// The first two items start the AboutButtonControl scale animation for this page;
			// items 2-5 are moved to fixed spots beside the instruction lines.
			case 1:		// Movement
				for (i = 0; i < 2; ++i)
					 (((tutPage[currentPage] as Array)[i] as GameObject).GetComponent (typeof (AboutButtonControl)) as AboutButtonControl).SetScaleChange (true, currentPage);
				(((tutPage[currentPage] as Array)[2] as GameObject).GetComponent (typeof (GUIQuadObj)) as GUIQuadObj).Location = 	new Vector2(335,177);	
				(((tutPage[currentPage] as Array)[3] as GameObject).GetComponent (typeof (GUIQuadObj)) as GUIQuadObj).Location = 	new Vector2(335,123);	
				(((tutPage[currentPage] as Array)[4] as GameObject).GetComponent (typeof (GUIQuadObj)) as GUIQuadObj).Location = 	new Vector2(400,123);	
				(((tutPage[currentPage] as Array)[5] as GameObject).GetComponent (typeof (GUIQuadObj)) as GUIQuadObj).Location = 	new Vector2(340,75);		
					
					
				dist = 25;
				SetText (17, "MOVING SHIPS");		
									
				SetPos (13, new Vector2(270,210));
				SetText (13, "1. Tap a ship to select it");
				SetPos (14, new Vector2(270,210-dist));
				SetText (14, "2. Tap         and drag the \nship to move");
				SetPos (15, new Vector2(270,210-dist*3));
				SetText (15, "3. Tap         and         to\nrotate");
				SetPos (16, new Vector2(270,210-dist*5));
				SetText (16, "4. Tap            to drop");
				break;
			case 2:		// Action Points
				(((tutPage[currentPage] as Array)[0] as GameObject).GetComponent (typeof (AboutButtonControl)) as AboutButtonControl).SetScaleChange (true, currentPage);
			
				dist = 25;
				SetText (17, "ACTION POINTS");	
				SetPos (13, new Vector2(270,210));
				SetText (13, "You have 5 Action Points\neach round.");
				SetPos (14, new Vector2(270,210-dist*2));
				SetText (14, "After selecting an action,\npoints in the bar will\nblink indicating how\nmany points it will use.");
				break;
			case 3:		// Attack
				(((tutPage[currentPage] as Array)[0] as GameObject).GetComponent (typeof (AboutButtonControl)) as AboutButtonControl).SetScaleChange (true, currentPage);
				(((tutPage[currentPage] as Array)[1] as GameObject).GetComponent (typeof (AboutButtonControl)) as AboutButtonControl).SetScaleChange (true, currentPage);

				dist = 25;
				SetText (17, "ATTACK");	
				SetPos (13, new Vector2(270,210));
				SetText (13, "Each ship has two types\nof weapons.");
				SetPos (14, new Vector2(270,210-dist*2));
				SetText (14, "The primary weapon\ntargets one spot.");
				SetPos (15, new Vector2(270,210-dist*4));
				SetText (15, "The advanced weapon\ntargets multiple spots.");
				break;
			case 4:		// Evasion
				dist = 25;
				SetText (17, "EVASION");	
				SetPos (13, new Vector2(270,210));
				SetText (13, "Move your ships around\nto avoid your enemy's\nmissiles/bombs.");
				SetPos (14, new Vector2(270,210-dist*3));
				SetText (14, "Once a ship has been \nhit, it won't be able\nto move.");
				break;
			case 5:		// Turns
				(((tutPage[currentPage] as Array)[0] as GameObject).GetComponent (typeof (AboutButtonControl)) as AboutButtonControl).SetScaleChange (true, currentPage);
				
				dist = 25;
				SetText (17, "ROUNDS");	
				SetPos (13, new Vector2(270,210));
				SetText (13, "Each single player battle\nonly has 20 rounds.");	
				SetPos (14, new Vector2(270,210-dist*2));
				SetText (14, "So plan strategically and\nuse your time wisely in\norder to sink all of your\nopponent's ships!");
				break;
				
		}
	}

	/// <summary>
	/// Does nothing while actionList is null.
	/// </summary>
	public virtual void ActiveButton (bool enable)
	{	
		if (actionList != null)
		{
			for (int i = 0; i < actionList.length; ++i)
				((actionList[i] as ActionButton).actionButton.GetComponent (typeof (GUIQuadObj)) as GUIQuadObj).Visible = enable;
		}
	}
	
	public virtual Array GetButtonArea ()
	{
		return actionList;
	}
	
	public virtual void PlayTrack (int index)
	{
		menuMain.PlayTrack (index);	
	}
	
	/// <summary>
	/// Reads the static turn limit from GameCanvas.
	/// </summary>
	public virtual int GetTurn ()
	{
		return GameCanvas.turnLimit;
	}

	/// <summary>
	/// fontIndex must be 0-17, following the order of allFont.
	/// </summary>
	public virtual void SetText(int fontIndex, string text)
	{
		(allFont[fontIndex] as GUITextObj).Text = text;
	}
	
	public	virtual void SetPos (int fontIndex, Vector2 pos)
	{
		(allFont[fontIndex] as GUITextObj).Location = pos;
	}
	
	public	virtual void SetFontColor (int fontIndex, Color colorValue)
	{
		(allFont[fontIndex] as GUITextObj).FontColor = colorValue;
	}

}
