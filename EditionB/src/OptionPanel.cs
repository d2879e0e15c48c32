/*
 * Drives the options screen. It shows or hides the background quads, the three slider bars (SFX,
 * music and sensitivity), the back and reset buttons and their text. It turns touches passed to
 * TouchOnOption into fill-bar widths. Each setting is a fill bar's width relative to the track
 * width bar[0].Width. SFX and music changes go straight to SoundManager. Leaving through SetUI
 * with any index but 3 writes all three settings to PlayerProfile and then returns to the main
 * menu. InitUI must run first, because the other methods rely on the references it caches.
 */
using UnityEngine;

[System.Serializable]
public class OptionPanel : UnityEngine.MonoBehaviour
{
	UnityScript.Lang.Array allButton = null;
	UnityScript.Lang.Array allFont = null;
	UIState uiState = null;
	bool inited = false;
	/// <summary>
	/// Bar (1 to 3) that the current drag is adjusting, or -1 when none has been chosen; it keeps a
	/// drag tied to the bar it started on.
	/// </summary>
	int lastAdjustBar = -1;
			
	GameCanvas gameCanvas = null;
	
	MainMenuPanel menuMain = null;
	PlayerProfile playerProfile = null;
	SoundManager soundManager = null;
	GameObject menuFontOption = null;
	
	/// <summary>
	/// True while the reset confirmation is shown; back and reset taps then act on the dialog
	/// instead of the screen.
	/// </summary>
	bool drawConfirm = false;
	
	GUIQuadObj barMusic;
	GUIQuadObj barSFX;
	GUIQuadObj barSen;
	/// <summary>
	/// Screen x of the left edge of each fill bar; quads are placed by their centre, so each is
	/// moved to barStartX + width / 2, e.g. width 100 gives x 253.
	/// </summary>
	int barStartX = 203;
	GUIQuadObj optionBG;
	GUIQuadObj bgGrey01;
	GUIQuadObj bgGrey02;
	GUIQuadObj bgTitle;
	/// <summary>
	/// Track quads of buttons 1 to 3; bar[0].Width serves as the full length of all three sliders.
	/// </summary>
	GUIQuadObj[] bar;

	/// <summary>
	/// Order defines the button indices used by TouchOnOption: 0 back, 1 SFX, 2 music, 3
	/// sensitivity, 4 reset.
	/// </summary>
	UnityScript.Lang.Array buttonName = new UnityScript.Lang.Array(new object[] {"BackButton", "BarSFX", "BarMusic","BarSen", "ResetButton"});
	/// <summary>
	/// Order defines the font indices passed to SetText, SetPos and SetFontColor: 0 holds the bar
	/// labels, 2 the title, 3 and 4 the confirmation prompt and button text.
	/// </summary>
	UnityScript.Lang.Array fontName = new UnityScript.Lang.Array(new object[] {"Option", "Restore", "Title", "Text17", "Button"});
	
	SceneManager scene;
	
	public OptionPanel()
	{
	}
	
	/// <summary>
	/// Awake and Start both check inited, so InitUI runs once, whichever is reached first.
	/// </summary>
	public virtual void Awake()
	{
		if (!inited)
			InitUI();
	}
	
	public virtual void Start()
	{
		if (!inited)
			InitUI();	
	}
	
	/// <summary>
	/// Toggles the panel object and its font root together; the font root is looked up on first use
	/// and then cached.
	/// </summary>
	public virtual void activeMenu(bool enable)
	{
		gameObject.SetActiveRecursively(enable);	
		
		if (!menuFontOption)
			menuFontOption = GameObject.Find("UIFont/Option");	
		
		menuFontOption.SetActiveRecursively(enable);
	}
	
	public virtual void InitUI()
	{
		inited = true;
	    	scene = FindObjectOfType(typeof(SceneManager)) as SceneManager;
	 		gameCanvas = GameObject.Find("GameScript").GetComponent("GameCanvas") as GameCanvas;
	    	GameObject head2head = GameObject.Find("UIFont/Head2Head");
	    	
			menuMain = GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel)) as MainMenuPanel;
			playerProfile = GameObject.Find("GameScript").GetComponent(typeof(PlayerProfile)) as PlayerProfile;
			soundManager = GameObject.Find("GameScript").GetComponent(typeof(SoundManager)) as SoundManager;
			
	        allButton = new UnityScript.Lang.Array();
	        ActionButton tempButton = null;
	        // Each button's OptionButtonControl is told its index, matching the buttonName order.
	        for (int i = 0; i <= 4; i++)
	        {
	            tempButton = new ActionButton();
	            tempButton.actionButton = GameObject.Find("UI/MainMenu/" + buttonName[i]);
	            tempButton.actionIndex = i;
	            
	            (tempButton.actionButton.GetComponent(typeof(OptionButtonControl)) as OptionButtonControl).SetButtonIndex(i);
	                
	            allButton.push(tempButton);
	        }
	        
	        allFont = new UnityScript.Lang.Array();
	        FontControl tempFont = null;
	        for (int i = 0; i <= 4; i++)
	        {
	            tempFont = GameObject.Find("UIFont/Option/" + fontName[i]).GetComponent(typeof(FontControl)) as FontControl;
	            
	            
	            allFont.push(tempFont);
	        }
	        
	        bgTitle = GameObject.Find("UI/MainMenu/BGRed").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
	        optionBG = GameObject.Find("UI/MainMenu/BG").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
	        bgGrey01 = GameObject.Find("UI/MainMenu/BGGrey1").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
	        bgGrey02 = GameObject.Find("UI/MainMenu/BGGrey2").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
	        barSFX = GameObject.Find("UI/MainMenu/Bar01").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
	        barMusic = GameObject.Find("UI/MainMenu/Bar02").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
	        barSen = GameObject.Find("UI/MainMenu/Bar03").GetComponent(typeof(GUIQuadObj)) as GUIQuadObj;
	        
	        // Entries 1 to 3 of allButton are the slider tracks; barSFX, barMusic and barSen are
	        // the separate fill quads whose widths hold the values.
	        bar = new GUIQuadObj[3];
	        for (int i =0; i < 3; i++)
	        	bar[i] = ((allButton[1+i] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj)) as GUIQuadObj);
	}

	/// <summary>
	/// Index 3 opens the options screen and loads the saved values into the bars; any other index
	/// hides it, saves the bars and hands control back to the main menu.
	/// </summary>
	public virtual void SetUI(int index)
	{
		
		if (index == 3) //option
		{
			bgTitle.Visible = true;
			optionBG.Visible = true;
			bgGrey01.Visible = true;
			bgGrey02.Visible = true;
			barMusic.Visible = true;
			barSFX.Visible = true;
			barSen.Visible = true;
	      	(((allButton[0] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj))) as GUIQuadObj).Visible = true;
	      	(((allButton[4] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj))) as GUIQuadObj).Visible = true;
	      	
	      	
	     	bar[0].Visible = true;
	     	bar[1].Visible = true;
	     	bar[2].Visible = true;
	     	
	     	SetPos(0, new Vector2(170, 230));
	     	SetText(0, "SFX\n\nMusic\n\nSensitivity");
	     	
			SetPos(2, new Vector2(85, 285));
			SetText(2, "Options");

			int tempX = barStartX + Mathf.CeilToInt(barSFX.Width / 2);
			Vector2 temp = barSFX.Location;
			temp.x = tempX;
			barSFX.Location = temp;		
			
			tempX = barStartX + Mathf.CeilToInt(barMusic.Width / 2);
			temp = barMusic.Location;
			temp.x = tempX;
			barMusic.Location = temp;	
			
			tempX = barStartX + Mathf.CeilToInt(barSen.Width / 2);
			temp = barSen.Location;
			temp.x = tempX;
			barSen.Location = temp;		

			
			
			// Sizes the fill bars from the stored settings and reapplies the SFX and music
			// volumes.
			RestoreSetting();
		} else {
			bgTitle.Visible = false;
			optionBG.Visible = false;
			bgGrey01.Visible = false;
			bgGrey02.Visible = false;
			barMusic.Visible = false;
			barSFX.Visible = false;
			barSen.Visible = false;
	      	(((allButton[0] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj))) as GUIQuadObj).Visible = false;
	      	(((allButton[4] as ActionButton).actionButton.GetComponent(typeof(GUIQuadObj))) as GUIQuadObj).Visible = false;
	      	
	     	bar[0].Visible = false;
	     	bar[1].Visible = false;
	     	bar[2].Visible = false;
	      	
	      	SetText(0, string.Empty); 
	      	SetText(1, string.Empty); 
	      	SetText(2, string.Empty); 
	      	
	      	float temp;
	      	GUIQuadObj tempQuad = null;
	      	for (int i = 0; i <=2; i++)
	      	{
	      		if (i == 0) tempQuad = barSFX;
	      		else if (i == 1) tempQuad = barMusic;
	      		else if (i == 2) tempQuad = barSen;
	      		
	      		temp = tempQuad.Width;
	      		// Saves each bar as a fraction of bar[0]'s width (0..1); SetGameSetting stores it as
	      		// 0..100, the scale that RestoreSetting reads back.
	      		playerProfile.SetGameSetting(i, temp / bar[0].Width);	      		
	      	}
			
	    	// Returns to the main menu only after all three settings are stored.
	    	menuMain.SetUI(0);
	    }
	}
	
	public virtual void PlayTrack(int index)
	{
		menuMain.PlayTrack(index);	
	}
	
	/// <summary>
	/// Shows (true) or hides (false) the reset confirmation; the sliders and their labels are
	/// hidden while it is up. Fonts 3 and 4 are positioned and filled on every call, then cleared
	/// again when it closes.
	/// </summary>
	public virtual void DrawBackMenu(bool draw)
	{
		SetPos(3, new Vector2 (245, 170));
		SetPos(4, new Vector2 (390, 55));
		SetText(4, "Confirm");
		SetText(3, "Are you sure you want to reset the volumes?");
		drawConfirm = draw;
		
		barMusic.Visible = !drawConfirm;
		barSFX.Visible = !drawConfirm;
		barSen.Visible = !drawConfirm;
     	bar[0].Visible = !drawConfirm;
     	bar[1].Visible = !drawConfirm;
     	bar[2].Visible = !drawConfirm;
		
		if (drawConfirm)
		{
			SetText(1, string.Empty);
			SetText(0, string.Empty);
		} else {
			SetText(3, string.Empty);
			SetText(4, string.Empty);
			SetText(0, "SFX\n\nMusic\n\nSensitivity");
		}
	}
	
	/// <summary>
	/// Loads the three stored settings, on a 0 to 100 scale, into the fill-bar widths and reapplies
	/// SFX (channel 0) and music (channel 1) volume; sensitivity only changes its bar. The reset
	/// button also calls it, so drags made since the last save are reverted.
	/// </summary>
	public virtual void RestoreSetting()
	{
		GUIQuadObj temp =null;
  	
  		for (int i = 0; i <=2 ; i++)
  		{
	  		if (i == 0) temp = barSFX;
	  		else if (i == 1) temp = barMusic;
	  		else if (i == 2) temp = barSen;
	  		
	  		// E.g. a track width of 200 and a stored value of 50 give a fill width of 100.
	  		temp.Width = (int) ((float)bar[0].Width * playerProfile.GetGameSetting(i) / 100);
	  		
	  		
			int tempX = barStartX + temp.Width / 2;
			Vector2 tempV = temp.Location;
			tempV.x = tempX;
			temp.Location = tempV;	
	  	}
	  	
		soundManager.SetMasterVolume(0, playerProfile.GetGameSetting(0) / 100);
		soundManager.SetMasterVolume(1, playerProfile.GetGameSetting(1) / 100);
	}
	
	/// <summary>
	/// Routes a touch by button index; -1 means no button was hit, but a drag in progress still
	/// updates the bar in lastAdjustBar.
	/// </summary>
	public virtual void TouchOnOption(int buttonIndex, Touch lastTouch)
	{
		switch(buttonIndex)
		{
		case -1://-1 = NA, there is no need to process anything
			if (lastAdjustBar != -1)
				AdjustBar(lastAdjustBar, lastTouch);
		break;
		case 0: //hit on back button
			if (drawConfirm)
				DrawBackMenu(false);
			else
				SetUI(0);
		break;
		case 1:
		case 2:
		case 3: //hit on bar
			// A new touch selects this bar; a moving touch only claims it if no bar is active, so
			// dragging onto another bar keeps adjusting the first one.
			if (lastTouch.phase == TouchPhase.Began)
				lastAdjustBar = buttonIndex;
			else if (lastAdjustBar ==-1)
				lastAdjustBar = buttonIndex;
			
			AdjustBar(lastAdjustBar, lastTouch);

		break;
		// Reset takes two taps: the first shows the confirmation, the second closes it and reloads
		// the stored settings.
		case 4:
			if (drawConfirm)
			{
				DrawBackMenu(false);
				RestoreSetting();
			} else
				DrawBackMenu(true);
		break;
		}
	}
	
	/// <summary>
	/// Sets a fill bar's width from the touch x and re-anchors its left edge. For SFX (1) or music
	/// (2) it applies width / track width as that channel's master volume. Touch phases other than
	/// Began and Moved only re-anchor the bar.
	/// </summary>
	public virtual void AdjustBar(int index, Touch lastTouch)
	{
		GUIQuadObj tempQuad =null;
		if (index == 1)
			tempQuad = barSFX;
		else if (index == 2)
			tempQuad = barMusic;
		else if (index == 3)
			tempQuad = barSen;
		
		float tempWidth = tempQuad.Width;
		if (lastTouch.phase == TouchPhase.Moved)
		{
	    	// The net width is touch x - barStartX, clamped to 0 through the track width; e.g. x
	    	// 303 on a 200-wide track gives 100, and x 450 gives 200.
	    	tempWidth += lastTouch.position.x - barStartX - tempWidth;
	    	tempWidth = Mathf.Max(0, tempWidth);
	    	tempWidth = Mathf.Min(tempWidth, bar[0].Width);
	    	tempQuad.Width = (int) tempWidth;
		}
		else if (lastTouch.phase == TouchPhase.Began)
			tempQuad.Width = (int)Mathf.Min(lastTouch.position.x - barStartX , bar[0].Width);
		
		int tempX = barStartX + Mathf.CeilToInt(tempQuad.Width / 2);
		Vector2 temp = tempQuad.Location;
		temp.x = tempX;
		tempQuad.Location = temp;			
		
		tempWidth = tempQuad.Width;
		if (index == 1)
			soundManager.SetMasterVolume(0, tempWidth / bar[0].Width);
		else if (index == 2)
			soundManager.SetMasterVolume(1, tempWidth / bar[0].Width);
	}
	
	public virtual void SetLastAjust(int index)
	{
		lastAdjustBar = index;
	}

	/// <summary>
	/// fontIndex follows the fontName order.
	/// </summary>
	public virtual void SetText(int fontIndex, string text)
	{
		(allFont[fontIndex] as FontControl).SetText(text);
	}
	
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
