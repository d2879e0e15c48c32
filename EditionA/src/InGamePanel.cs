using UnityEngine;
using System.Collections;
using System;
using System.Runtime.InteropServices;

public class InGamePanel : MonoBehaviour {
	
	[DllImport ("javabridge")] static extern IntPtr ShowAds();
	[DllImport ("javabridge")] static extern IntPtr HideAds();
	[DllImport ("javabridge")] static extern IntPtr UpdateViewTopCenter();
	[DllImport ("javabridge")] static extern IntPtr SendAppStatRequest_StartApp();
	[DllImport ("javabridge")] static extern IntPtr SendAppStatRequest_QuitApp();	
	private const float _ads_showTime = 10.0f;
	public bool isShown = false;
	private float timeAdsStartShown = 0;

	private ArrayList actionList;
	private ArrayList allButton;
	private ArrayList allFont;
	private GameObject[] pointList;
	private InGameUI uiState;
	private GameObject topBar;
	private GameObject bgObject;
	private GameObject bgObjectMirror;
	private GameObject bgObjectUpper;
	private GameObject bgObjectUpperMirror;
	private GameObject underBox;
	private GameObject playerBox;
	private int shipType;
	private bool currentPause;
	private ShipData shipData;
	private TouchController touchController;
	private PlayerProfile playerProfile;
	private SoundManager soundManager;
	private GUITexture blackLayer;
	private GUITexture pausePlane;
	private Color originalColor;
	private GUIQuadObj loading;
	private GameObject tapToStart;
	private GUIQuadObj[] score;
	private GUIQuadObj[] turn;
	private int currentOptionIndex;
	private bool optionEnable;
	private bool drawUnderBox;
	private GUIQuadObj barMusic;
	private GUIQuadObj barSFX;
	private GUIQuadObj barSen;
	private GUIQuadObj[] bar;
	private GUIQuadObj nameBox;
	private GUIQuadObj[] rankBG;
	private GUIQuadObj rankLine;
	private SceneManager scene;

	private float lastTime = 60.0f;
	private float fadeOutTime = 2.5f;
	private ButtonIndex lastAdjustBar = ButtonIndex.None;
	private bool cap = true;
	private string playerName = string.Empty;

	private string[] buttonName = new string[] {
		"ActionBar", "ActionPoint", "AttackButton", "BackButton", "DropButton", "EndTurn", "FireButton", "MoveButton",
		"Pause", "RotateLeft", "RotateRight", "StartButton", "TopBar", "Weapon01", "Weapon02",
		"Medal01Back", "Medal01", "Medal02Back", "Medal02", "Medal03Back", "Medal03",
		"MainButton", "BarSFX", "BarMusic", "BarSen", "OptionBack", "DeleteButton", "ShiftButton", "PopupEndTurn"
	};

	private string[] FontName = new string[] {
		"Text16", "Text27", "Button", "Player1Score", "Player2Score", "Option", "Name",
		"KeyBoard01", "KeyBoard02", "KeyBoard03", "KeyBoard04",
		"Rank5", "Rank5Name", "Rank5Score", "Rank10", "Rank10Name", "Rank10Score",
		"Text16_2", "TurnName", "Pause", "Loading"
	};
	
	public void _ShowAds()
	{
		Debug.Log("Show Ads");
		if (Application.platform == RuntimePlatform.Android) {
			IntPtr jret = ShowAds();
			string ret = Marshal.PtrToStringAnsi(jret);
		}
		
		timeAdsStartShown = Time.time;
		isShown = true;
	}
	
	void _HideAds()
	{
		Debug.Log("Hide Ads");
		if (Application.platform == RuntimePlatform.Android) {
			IntPtr jret = HideAds();
			string ret = Marshal.PtrToStringAnsi(jret);
		}
		
		isShown = false;
	}
	
	void _ShowAdsAtTopCenter()
	{
		Debug.Log ("ShowAdsAtTopCenter");
		if (Application.platform == RuntimePlatform.Android) {
			IntPtr jret = UpdateViewTopCenter();
			string ret = Marshal.PtrToStringAnsi(jret);
		}
	}
	
	void Awake() {
		useGUILayout = false;

		// for test scene directly
		if (Setting.IS_DIRECT_EXECUTE_SCENE) {
			GameCanvas.lastScene	= GameCanvas.SCENE_INDEX.INGAME_01;
			GameCanvas.nextScene	= GameCanvas.SCENE_INDEX.INGAME_01;
			GameCanvas.nextLevel	= 3;
			GameCanvas.turnLimit	= 20;
		}
		
		scene = SceneManager.GetInstance();
		scene.SetPseudoRandomSeedWithCurrentTime();
		scene.inGameState = SceneManager.GameState.WaitLoading;

		shipData = (ShipData)GameObject.Find("ShipData").GetComponent(typeof(ShipData));
		touchController = (TouchController)GameObject.Find("GameScript").GetComponent(typeof(TouchController));
		playerProfile = PlayerProfile.GetInstance();
		soundManager = SoundManager.GetInstance();

		// get black layer
		blackLayer = (GUITexture)GameObject.Find("InGameUI/BlackPlane").GetComponent(typeof(GUITexture));
		blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
		
		pausePlane = (GUITexture)GameObject.Find("InGameUI/PausePlane").GetComponent(typeof(GUITexture));

		// get all ui button and make a list
		actionList = new System.Collections.ArrayList();
		allButton = new System.Collections.ArrayList();
		for(int i = (int)ButtonIndex.ActionBar; i <= (int)ButtonIndex.PopupEndTurn; i++) {
			ActionButton newButton = new ActionButton();
			newButton.actionButton = GameObject.Find("GUI/" + buttonName[i]);
			newButton.actionIndex = i;
			newButton.quadObj = (GUIQuadObj)newButton.actionButton.GetComponent(typeof(GUIQuadObj));
			newButton.buttonControl = (ButtonControl)newButton.actionButton.GetComponent(typeof(ButtonControl));
			if (newButton.buttonControl) {
				newButton.buttonControl.SetButtonIndex(i);
			}
			allButton.Add(newButton);
		}

		// get all font and make a list
		allFont = new System.Collections.ArrayList();
		for(int i = (int)FontIndex.Text16; i <= (int)FontIndex.Loading; i++) {
			FontControl newFont = (FontControl)GameObject.Find("Font/" + FontName[i]).GetComponent(typeof(FontControl));
			allFont.Add(newFont);
		}

		score = new GUIQuadObj[4];
		for(int i = 1; i <= 4; i++) {
			score[i-1] = (GUIQuadObj)GameObject.Find("GUI/Score0"+i).GetComponent(typeof(GUIQuadObj));
		}

		turn = new GUIQuadObj[2];
		for(int i = 1; i <= 2; i++) {
			turn[i-1] = (GUIQuadObj)GameObject.Find("GUI/Turn0"+i).GetComponent(typeof(GUIQuadObj));
		}

		bgObject		= GameObject.Find ("GUI/BG");
		bgObjectMirror	= GameObject.Find ("GUI/BG_mirror");
		bgObjectUpper	= GameObject.Find ("GUI/BG_upper");
		bgObjectUpperMirror	= GameObject.Find ("GUI/BG_uppermirror");
		topBar			= GameObject.Find ("GUI/TopBar");
		loading			= (GUIQuadObj)GameObject.Find ("InGameUI/Loading_Option/Loading").GetComponent (typeof(GUIQuadObj));
		tapToStart		= GameObject.Find ("InGameUI/Loading_Option/TapToStart");

		barSFX			= (GUIQuadObj)GameObject.Find ("InGameUI/GUI/Bar01").GetComponent (typeof(GUIQuadObj));
		barMusic		= (GUIQuadObj)GameObject.Find ("InGameUI/GUI/Bar02").GetComponent (typeof(GUIQuadObj));
		barSen			= (GUIQuadObj)GameObject.Find ("InGameUI/GUI/Bar03").GetComponent (typeof(GUIQuadObj));

		bar				= new GUIQuadObj[3];
		bar[0] = ((ActionButton)allButton[(int)ButtonIndex.Bar01]).quadObj;
		bar[1] = ((ActionButton)allButton[(int)ButtonIndex.Bar02]).quadObj;
		bar[2] = ((ActionButton)allButton[(int)ButtonIndex.Bar03]).quadObj;

		nameBox			= (GUIQuadObj)GameObject.Find ("InGameUI/Loading_Option/NameBox").GetComponent (typeof(GUIQuadObj));

		rankLine		= (GUIQuadObj)GameObject.Find ("InGameUI/Loading_Option/RankLine").GetComponent (typeof(GUIQuadObj));
		rankBG			= new GUIQuadObj[6];
		for(int i = 1; i <= 6; i++) {
			rankBG[i-1] = (GUIQuadObj)GameObject.Find ("InGameUI/Loading_Option/RankBG0"+i).GetComponent (typeof(GUIQuadObj));
		}

		underBox		= GameObject.Find ("GUI/UnderBox");
		playerBox		= GameObject.Find ("GUI/PlayerButton");

		_ShowAdsAtTopCenter ();
	}
	
	void Start() {
		DrawLoading(true, true);

		pointList = new GameObject[5];
		for(int i = 0; i < 5; i++) {
			pointList[i]				= (GameObject)Instantiate(((InGamePanel.ActionButton)allButton[1]).actionButton);
			((GUIQuadObj)pointList[i].GetComponent (typeof(GUIQuadObj))).SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_POINTLIST1 + i));
		}
	}

	public void SetStaticUI() {
		GameObject gameObject = GameObject.Find("InGameUI/Loading_Option");
		Vector3 pos = gameObject.transform.position;
		gameObject.transform.position = new Vector3(pos.x, pos.y, -1.0f);

		// show score
		((GUIQuadObj)topBar.GetComponent (typeof(GUIQuadObj))).Visible = true;
		((ActionButton)allButton[(int)ButtonIndex.Pause]).quadObj.Visible = true;
		((ActionButton)allButton[(int)ButtonIndex.EndTurn]).quadObj.Visible = true;
		((ActionButton)allButton[(int)ButtonIndex.ActionPoint]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_ACTION_PT));
		((GUIQuadObj)playerBox.GetComponent (typeof(GUIQuadObj))).Visible = true;
		ShowScore(true);
		ShowTurn(true);

		for(int i = 1; i <= 4; i++) {
			score[i-1].SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE1+i-1));
		}
		
		for(int i = 1; i <= 2; i++) {
			turn[i-1].SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_STAT_SCORE1+i+4-1));
		}

		RestoreSetting();

		lastTime = Time.time;
	}

	public void DrawLoading(bool enable, bool start) {
		if (!loading) {
			return;
		}

		if (enable) {
			loading.Visible = true;
			blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 1.0f);
			((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = false;
			((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
			((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = false;
			((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
			((ActionButton)allButton[(int)ButtonIndex.OptionBack]).quadObj.Visible = false;
			SetFontPos(FontIndex.Loading, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.LOADING_MAINMENU));

			if (start) {
				scene.SetGameState(SceneManager.GameState.WaitLoading);
				SetText(FontIndex.Loading, string.Empty);
				SetFontEnabled(FontIndex.Loading, false);
				((GUIQuadObj)tapToStart.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((ButtonControl)tapToStart.GetComponent(typeof(ButtonControl))).SetScaleChange(true, true);
			} else {
				ClearAllFont();
				SetFontEnabled(FontIndex.Loading, true);
				SetText(FontIndex.Loading, TextBuilder.GetText(TextBuilder.TEXT_STRING.LOADING));
				((ActionButton)allButton[(int)ButtonIndex.StartButton]).quadObj.Visible = false;
				((ActionButton)allButton[(int)ButtonIndex.BackButton]).quadObj.Visible = false;
				ShowScore(false);
				ShowTurn(false);
				ShowTurnName(false);
				((GUIQuadObj)playerBox.GetComponent(typeof(GUIQuadObj))).Visible = false;
				for(int i = (int)ButtonIndex.ActionBar; i <= (int)ButtonIndex.Medal03; i++) {
					((ActionButton)allButton[i]).quadObj.Visible = false;
				}
				for(int i = 0; i < 5; i++) {
					((GUIQuadObj)pointList[i].GetComponent (typeof(GUIQuadObj))).Visible = false;
				}
				rankLine.Visible = false;
				for(int i = 1; i <= 6; i++) {
					rankBG[i-1].Visible = false;
				}
			}
		} else {
			loading.Visible = false;
			((GUIQuadObj)tapToStart.GetComponent(typeof(GUIQuadObj))).Visible = false;
			SetText(FontIndex.Loading, string.Empty);
			SetFontEnabled(FontIndex.Loading, false);
		}
	}

	public void TapLoading() {
		DrawLoading(false, false);
		SetStaticUI();
		SetText(FontIndex.Text16, string.Empty);
		scene.SetGameState(SceneManager.GameState.WaitSetUp);
	}

	public void SaveLastState() {
		if (!currentPause) {
		}
	}

	public void RestoreLastState() {
	}
	
	public bool GetPause() {
		return currentPause;
	}

	public void DrawPause(bool enable) {
		print(enable);
		currentPause = enable;
		if (enable) {
			pausePlane.color = new Color(0.0f, 0.0f, 0.0f, 1.0f);
			SetText(FontIndex.PauseText, TextBuilder.GetText(TextBuilder.TEXT_STRING.PAUSE));
		} else {
			SetText(FontIndex.PauseText, string.Empty);
			pausePlane.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	public int GetOptionEnable() {
		return currentOptionIndex;
	}

	public void DrawOption(int newOptionIndex) {
		if (newOptionIndex == 1) {
			optionEnable = true;
			SetFontPos(FontIndex.Option, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.OPTION_CHOICES));
			SetText(FontIndex.Option, TextBuilder.GetText(TextBuilder.TEXT_STRING.OPTION_CHOICES));
			SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.OPTION_RETURN_BUTTON));
			SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.OPTION_RETURN_BUTTON));
			((ActionButton)allButton[(int)ButtonIndex.OptionMain]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_OPTION_RETURN_BUTTON));
			barSFX.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH));
			barMusic.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_OPTION_MUSIC_TOUCH));
			barSen.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_OPTION_SEN_TOUCH));
		} else {
			optionEnable = false;
			SetText(FontIndex.Option, string.Empty);
			SetText(FontIndex.Text16, string.Empty);
		}
		bar[0].Visible = optionEnable;
		bar[1].Visible = optionEnable;
		bar[2].Visible = optionEnable;
		barMusic.Visible = optionEnable;
		barSFX.Visible = optionEnable;
		barSen.Visible = optionEnable;

		if (currentOptionIndex == 0 || currentOptionIndex == 2) {
			if (newOptionIndex == 1) {
				((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
				drawUnderBox = ((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible;
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = false;
				ActiveButton(false);
				((ActionButton)allButton[(int)ButtonIndex.OptionMain]).quadObj.Visible = true;
				((ActionButton)allButton[(int)ButtonIndex.OptionBack]).quadObj.Visible = true;
				((ActionButton)allButton[(int)ButtonIndex.StartButton]).quadObj.Visible = false;
				if (currentOptionIndex == 2) {
					DrawBackMenu(false);
				}
			}
		} else if (currentOptionIndex == 1) {
			if (newOptionIndex == 0) {
				((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = drawUnderBox;
				ActiveButton(true);
				((ActionButton)allButton[(int)ButtonIndex.OptionMain]).quadObj.Visible = false;
				((ActionButton)allButton[(int)ButtonIndex.OptionBack]).quadObj.Visible = false;
				((ActionButton)allButton[(int)ButtonIndex.StartButton]).quadObj.Visible = false;
				SetPoint();
				float barStrehtLength;
				GUIQuadObj targetBar = null;
				for (int i = 0; i <= 2; i++) {
					if (i == 0) {
						targetBar = barSFX;
					} else if (i == 1) {
						targetBar = barMusic;
					} else if (i == 2) {
						targetBar = barSen;
					} 
					barStrehtLength = targetBar.Width;
					playerProfile.SetGameSetting((PlayerProfile.GAME_SETTING_FIELD)(i), (int)Mathf.Floor(barStrehtLength / bar[0].Width * 100));
				}
			} else if (newOptionIndex == 2) {
				((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
				DrawBackMenu(true);
				ActiveButton(false);
				((ActionButton)allButton[(int)ButtonIndex.OptionMain]).quadObj.Visible = false;
				((ActionButton)allButton[(int)ButtonIndex.OptionBack]).quadObj.Visible = true;
				((ActionButton)allButton[(int)ButtonIndex.StartButton]).quadObj.Visible = true;
			}
		}

		if (newOptionIndex > 0) {
			blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
		} else {
			blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}

		currentOptionIndex = newOptionIndex;
	}

	public void DrawBackMenu(bool draw) {
		SetText(FontIndex.Button, TextBuilder.GetText(TextBuilder.TEXT_STRING.BACK_MENU_CONFIRM));
		SetFontPos(FontIndex.Button, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.BACK_MENU_CONFIRM));
		if (draw) {
			SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.BACK_MENU_QUIT_GAME_MSG));
			SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.BACK_MENU_QUIT_GAME_MSG));
		} else {
			SetText(FontIndex.Button, string.Empty);
			SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.BACK_MENU_RETURN_BUTTON));
			SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.BACK_MENU_RETURN_BUTTON));
		}
	}

	public void RestoreSetting() {
		GUIQuadObj targetBar = null;
		for (int i = 0; i <= 2; i++) {
			if (i == 0) {
				targetBar = barSFX;
			} else if (i == 1) {
				targetBar = barMusic;
			} else if (i == 2) {
				targetBar = barSen;
			} 
			
			barStartX = (int)InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH).x;
			targetBar.Width = (int)(bar[0].Width * playerProfile.GetGameSetting((PlayerProfile.GAME_SETTING_FIELD)(i)) / 100.0f);
			targetBar.Location = new Vector2(barStartX + targetBar.Width / 2, targetBar.Location.y);
		}
	}

	public void TouchOnOption(int buttonIndex, Touch lastTouch) {
		TouchOnOption((ButtonIndex)buttonIndex, lastTouch);
	}

	public void TouchOnOption(ButtonIndex buttonIndex, Touch lastTouch) {
		switch (buttonIndex) {
		case ButtonIndex.StartButton:
			if (isShown) {
				_HideAds();
			}
			scene.SwitchScene((int)GameCanvas.SCENE_INDEX.MAINMENU);
			break;
		case ButtonIndex.Pause:
			if (currentOptionIndex == 0 || currentOptionIndex == 2) {
				DrawOption(1);
			} else if (currentOptionIndex == 1) {
				DrawOption(0);
			}
			soundManager.PlayTrack(SoundManager.Track.UIArrow);
			break;
		case ButtonIndex.Bar01:
		case ButtonIndex.Bar02:
		case ButtonIndex.Bar03:
			if (lastTouch.phase == TouchPhase.Began) {
				lastAdjustBar = buttonIndex;
			}
			AdjustBar(lastAdjustBar, lastTouch);
			break;
		case ButtonIndex.OptionMain:
			DrawOption(2);
			soundManager.PlayTrack(SoundManager.Track.UIArrow);
			break;
		case ButtonIndex.OptionBack:
			if (currentOptionIndex == 1) {
				DrawOption(0);
			} else if (currentOptionIndex == 2) {
				DrawOption(1);
			}
			soundManager.PlayTrack(SoundManager.Track.UIArrow);
			break;
		case ButtonIndex.None:
			if (lastAdjustBar != ButtonIndex.None) {
				AdjustBar(lastAdjustBar, lastTouch);
			}
			break;
		}
	}

	private int barStartX = 203;
	public void AdjustBar(ButtonIndex index, Touch lastTouch) {
		GUIQuadObj targetBar = null;
		if (index == ButtonIndex.Bar01) {
			targetBar = barSFX;
		} else if (index == ButtonIndex.Bar02) {
			targetBar = barMusic;
		} else if (index == ButtonIndex.Bar03) {
			targetBar = barSen;
		} 
		
		Vector2 pos = lastTouch.position;
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			int screenW = Screen.width;
			int screenH = Screen.height;
			float scaleX = 480.0f/screenW;
			float scaleY = 320.0f/screenH;
			if (iPhoneSettings.model == "iPhone") {
				pos.x = pos.x*scaleX;
				pos.y = pos.y*scaleY;
			}
		}

		barStartX = (int)InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_OPTION_SFX_TOUCH).x;
		float newBarStraetchLength = targetBar.Width;
		
		if (lastTouch.phase == TouchPhase.Moved) {
			newBarStraetchLength += pos.x - barStartX - newBarStraetchLength;
			newBarStraetchLength = Mathf.Max(0, newBarStraetchLength);
			newBarStraetchLength = Mathf.Min(newBarStraetchLength, bar[0].Width) / targetBar.Scale.x;
			targetBar.Width = (int)newBarStraetchLength;
		} else if (lastTouch.phase == TouchPhase.Began) {
			targetBar.Width = (int)Mathf.Min(pos.x - barStartX, bar[0].Width);
		}
		targetBar.Location = new Vector2(barStartX + Mathf.CeilToInt((float)(targetBar.Width / 2)) * targetBar.Scale.x, targetBar.Location.y);
		
		newBarStraetchLength = targetBar.Width;
		if (index == ButtonIndex.Bar01) {
			soundManager.SetMasterVolume(SoundManager.SoundType.SFX, newBarStraetchLength / bar[0].Width);
		} else if (index == ButtonIndex.Bar02) {
			soundManager.SetMasterVolume(SoundManager.SoundType.BGMusic, newBarStraetchLength / bar[0].Width);
		}
	}

	public void SetLastAjust(ButtonIndex index) {
		lastAdjustBar = index;
	}

	public void SetLastAjust(int index) {
		SetLastAjust((ButtonIndex)index);
	}

	public void TouchInputName(ButtonIndex index, Touch lastTouch) {
		switch (index) {
            case ButtonIndex.DeleteButton:
                if (playerName.Length > 0) {
                	playerName = playerName.Substring(0, playerName.Length-1);
                	SetText(FontIndex.Name, playerName);
                }
                break;
            case ButtonIndex.ShiftButton:
                cap = !cap;
                if (cap) {
                    SetText(FontIndex.KeyBoard01, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_UPPER_ROW1));
                	SetText(FontIndex.KeyBoard02, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_UPPER_ROW2));
                	SetText(FontIndex.KeyBoard03, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_UPPER_ROW3));
                	SetText(FontIndex.KeyBoard04, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_UPPER_ROW4));
                } else {
                    SetText(FontIndex.KeyBoard01, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW1));
                	SetText(FontIndex.KeyBoard02, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW2));
                	SetText(FontIndex.KeyBoard03, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW3));
                	SetText(FontIndex.KeyBoard04, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW4));
                }
                break;
            case ButtonIndex.StartButton:
	                playerProfile.SetupName(playerName);
	                scene.SetGameState(SceneManager.GameState.ShowRanking);
	                break;
        }
    }
	
	public bool GetCap() {
		return cap;
	}

	public void AddString(string addString) {
		if (playerName.Length >= 8) {
			return;
		}
		playerName += addString;
		SetText(FontIndex.Name, playerName);
	}

	public void TouchRank(int index, Touch lastTouch) {
		scene.SwitchScene((int)GameCanvas.SCENE_INDEX.MAINMENU);
	}

	public void DrawRank(bool enable) {
		playerProfile.SaveRanking();
		
		((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = true;
		((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
		((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = true;
		((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
		rankLine.Visible = true;
		SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.RANKING));
		SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.RANKING));
		for (int i = 1; i <= 6; i++) {
			rankBG[i-1].Visible = true;
		}

		PlayerProfile.Profile playerProfileEntry;
		string rankingNumber	= "";
		string rankingName		= "";
		string rankingScore		= "";
		for (int i = 0; i < 5; i++) {
			playerProfileEntry = playerProfile.GetRanking(i);
			rankingNumber	+= (i+1) + ".\n";
			rankingName		+= playerProfileEntry.name+"\n";
			rankingScore	+= playerProfileEntry.score + "\n";
		}
		SetText(FontIndex.Rank5, rankingNumber);
		SetFontPos(FontIndex.Rank5, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_NUM1));
		SetText(FontIndex.Rank5Name, rankingName);
		SetFontPos(FontIndex.Rank5Name, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_NAME1));
		SetText(FontIndex.Rank5Score, rankingScore);
		SetFontPos(FontIndex.Rank5Score, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_SCORE1));
		
		rankingNumber	= "";
		rankingName		= "";
		rankingScore	= "";
		for (int i = 5; i < 10; i++) {
			playerProfileEntry = playerProfile.GetRanking(i);
			rankingNumber	+= (i+1) + ".\n";
			rankingName		+= playerProfileEntry.name+"\n";
			rankingScore	+= playerProfileEntry.score + "\n";
		}
		SetText(FontIndex.Rank10, rankingNumber);
		SetFontPos(FontIndex.Rank10, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_NUM2));
		SetText(FontIndex.Rank10Name, rankingName);
		SetFontPos(FontIndex.Rank10Name, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_NAME2));
		SetText(FontIndex.Rank10Score, rankingScore);
		SetFontPos(FontIndex.Rank10Score, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_RANK_SCORE2));

		((ActionButton)allButton[(int)ButtonIndex.StartButton]).quadObj.Visible = true;
		((ActionButton)allButton[(int)ButtonIndex.StartButton]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_RANK_BUTTON));
	}

	
	void Update() {
		// quit on the back key
#if UNITY_ANDROID
		if (Application.platform == RuntimePlatform.Android && Input.GetKey (KeyCode.Escape)) {
			Application.Quit();
			return;
		}
#endif

		if (isShown && (Time.time - timeAdsStartShown > _ads_showTime)) {
			_HideAds();
		}

		switch (scene.inGameState) {
			case SceneManager.GameState.WaitSwapPlayer:
			break;
			case SceneManager.GameState.WaitSetUp:
			case SceneManager.GameState.PlayingMsg:
				float timePassed = Time.time - lastTime;

				if (timePassed > fadeOutTime) {
					SetFontColor(FontIndex.Text16, new Color(1.0f, 1.0f, 1.0f, 1.0f));
					SetFontColor(FontIndex.Text16_2, new Color(1.0f, 1.0f, 1.0f, 1.0f));
					SetFontColor(FontIndex.Text27, new Color(1.0f, 1.0f, 1.0f, 1.0f));
					Color newColor = ((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.Tint;
					((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.Tint = new Color(newColor.r, newColor.g, newColor.b, 1.0f);
					if (scene.inGameState == SceneManager.GameState.PlayingMsg) {
						scene.SetGameState(SceneManager.GameState.Playing);
						if (!isShown) {
							_ShowAds();
						}
					} else {
						if (scene.GetFinishSetup()) {
							scene.SetGameState(SceneManager.GameState.Playing);
							if (!isShown) {
								_ShowAds();
							}
						} else {
							scene.SetGameState(SceneManager.GameState.SetUp);
							if (!isShown) {
								_ShowAds();
							}
						}
					}
				} else if (timePassed > fadeOutTime * 0.5f) {
					float pow = Mathf.Lerp(1.0f, 0.0f, timePassed - fadeOutTime * 0.5f);
					SetFontColor(FontIndex.Text16, new Color(1.0f, 1.0f, 1.0f, pow));
					SetFontColor(FontIndex.Text16_2, new Color(1.0f, 1.0f, 1.0f, pow));
					SetFontColor(FontIndex.Text27, new Color(1.0f, 1.0f, 1.0f, pow));
					Color newColor = ((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.Tint;
					((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.Tint = new Color(newColor.r, newColor.g, newColor.b, pow);
					if (timePassed > fadeOutTime * 0.8f) {
						pow = Mathf.Lerp(0.4f, 0.0f, timePassed - fadeOutTime * 0.8f);
						blackLayer.color = new Color(0.0f, 0.0f, 0.0f, pow);
					}
				}
			break;
		}
	}
	
	public GUIQuadObj GetQuadObj(int index) {
		return (GUIQuadObj)((ActionButton)allButton[index]).actionButton.GetComponent(typeof(GUIQuadObj));
	}

	public void SetInGameInterface(SceneManager.GameState inGameState) {
		ActiveButton(false);

		ShowTurnName(true);
		switch(inGameState) {
			
			case SceneManager.GameState.WaitSwapPlayer:
				Debug.Log ("WaitSwapPlayer");
				uiState = InGameUI.WaitSwapPlayer;
				actionList = new ArrayList();

				actionList.Add(allButton[(int)ButtonIndex.StartButton]);
				actionList.Add(allButton[(int)ButtonIndex.BackButton]);
				((ActionButton)actionList[1]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_BACK_BUTTON));

				((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = false;
				blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);

				int currentPhaseNumber = scene.GetCurrentPhase()+1;
				int winPhaseNumber = (scene.GetCurrentPhase()+1) % 2 + 1;
				if (scene.GetFinishSetup()) {
					if ((SceneManager.Mode)scene.GetPlayMode() == SceneManager.Mode.Battle) {
						string completeMessage = TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_TURN_OVER_MSG);
						completeMessage = completeMessage.Replace("%1", string.Empty + currentPhaseNumber);
						completeMessage = completeMessage.Replace("%2", string.Empty + winPhaseNumber);
						SetText(FontIndex.Text16, completeMessage);
						SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_TURN_OVER_MSG));
		            } else if (scene.GetActionPoint() > 0) {
						SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_END_TURN));
						SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_END_TURN));
					} else {
						SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_COMP_TURN));
						SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_COMP_TURN));
					}
				} else {
					if ((SceneManager.Mode)scene.GetPlayMode() == SceneManager.Mode.Battle) {
						if (scene.GetCurrentPhase() == 0) {
							SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN));
							SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_BATTLE_PLAYER2_TURN));
						} else {
							SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN));
							SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_BATTLE_PLAYER1_TURN));
						}
					} else {
						SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_SETUP_END_MSG));
						SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_SETUP_END_MSG));

						GetQuadObj((int)ButtonIndex.AttackButton).Tint = new Color(1.0f, 1.0f, 1.0f, 1.0f);
					}
				}

				SetText(FontIndex.Button, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_TURN_BUTTON));
				SetFontPos(FontIndex.Button, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_TURN_BUTTON));

				lastTime = Time.time;
				break;
			case SceneManager.GameState.FirstPlaying:
			case SceneManager.GameState.SwapPlayer:
				Debug.Log ("FirstPlaying||SwapPlayer");
				if (isShown) {
					_HideAds();
				}
				
				uiState = InGameUI.SwapPlayer;
				((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.Visible = false;
				((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
				
				if (inGameState == SceneManager.GameState.FirstPlaying) {
					blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
				} else {
					blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
				}
				
				actionList = new ArrayList();

				SetText(FontIndex.Text16, string.Empty);
				SetText(FontIndex.Text16_2, string.Empty);
				SetText(FontIndex.Button, string.Empty);
			break;
			case SceneManager.GameState.WaitSetUp:
				Debug.Log ("WaitSetUp");
				uiState = InGameUI.WaitSetUp;
				actionList = new ArrayList();

				((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;

				blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
				fadeOutTime = 3.5f;

				if ((SceneManager.Mode)scene.GetPlayMode() == SceneManager.Mode.Battle) {
					if (!scene.GetFinishSetup()) {
						((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_END_TURN));
				        ((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.Visible = true;
				        currentPhaseNumber = scene.GetCurrentPhase()+1;
				        string setupMessage = TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1);
				        setupMessage = setupMessage.Replace("%1", string.Empty + currentPhaseNumber);
				        SetText(FontIndex.Text16, setupMessage);
						SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG1));
				        SetText(FontIndex.Text16_2, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2));   
						SetFontPos(FontIndex.Text16_2, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_BATTLE_SETUP_BEGIN_MSG2));
	  				} else {
						SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG));
						SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_BATTLE_SETUP_END_MSG));
					}
				} else {
					if (!scene.GetFinishSetup()) {
						SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_SETUP_BEGIN_MSG1));
						SetText(FontIndex.Text16_2, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_SETUP_BEGIN_MSG2));
						((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_END_TURN));
				        ((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.Visible = true;
						SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_SETUP_BEGIN_MSG1));
						SetFontPos(FontIndex.Text16_2, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_SETUP_BEGIN_MSG2));
					} else {
						SetText(FontIndex.Text16, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_SETUP_END_MSG));
						SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_SETUP_END_MSG));
					}
				}
				lastTime = Time.time;
			break;
			case SceneManager.GameState.SetUp:
				Debug.Log ("Setup");
				uiState = InGameUI.SetUp;
				SetText(FontIndex.Text16_2, string.Empty);
				SetText(FontIndex.Button, string.Empty);
				actionList = new ArrayList();
				if (!optionEnable) {
					((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = false;
					((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
					((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = false;
					((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
					SetText(FontIndex.Text16, string.Empty);
				}
				blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
				((ActionButton)allButton[(int)ButtonIndex.PopupEndTurn]).quadObj.Visible = false;
				if (underBox) {
					((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = false;
				}
			break;
			case SceneManager.GameState.PlayingMsg:
				blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
				SetText(FontIndex.Text27, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_YOUR_TURN));
				SetFontPos(FontIndex.Text27, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_YOUR_TURN));
				lastTime = Time.time;
				fadeOutTime = 1.0f;
			break;
			case SceneManager.GameState.Playing:
				Debug.Log ("Playing");
				uiState = InGameUI.Normal;
				SetText(FontIndex.Text16, string.Empty);
				SetText(FontIndex.Text27, string.Empty);
				SetText(FontIndex.Button, string.Empty);
				actionList = new ArrayList();
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = false;
				if (!optionEnable) {
					((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = false;
					((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
					((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = false;
					((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
					SetText(FontIndex.Text16, string.Empty);
				}
				blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			break;
			case SceneManager.GameState.TargetShipMove:
				uiState = InGameUI.TargetShipMove;
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = true;
				actionList = new ArrayList();
				actionList.Add(allButton[(int)ButtonIndex.BackButton]);
				actionList.Add(allButton[(int)ButtonIndex.MoveButton]);
				actionList.Add(allButton[(int)ButtonIndex.AttackButton]);
				((ActionButton)actionList[2]).quadObj.Tint = new Color(1, 1, 1, 0.5f);
				((ActionButton)actionList[0]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_ACTION_BACK));
				((ActionButton)actionList[0]).quadObj.Tint = new Color(1, 1, 1, 1);
				
				SetText(FontIndex.Button, string.Empty);
			break;
			case SceneManager.GameState.TargetShipFull:
				uiState = InGameUI.TargetShipFull;
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = true;
				actionList = new ArrayList();
				actionList.Add(allButton[(int)ButtonIndex.BackButton]);
				actionList.Add(allButton[(int)ButtonIndex.MoveButton]);
				((ActionButton)allButton[(int)ButtonIndex.BackButton]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_ACTION_BACK));
				actionList.Add(allButton[(int)ButtonIndex.AttackButton]);
				((ActionButton)allButton[(int)ButtonIndex.Weapon01]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_ACTION_WEAPON));
				if ((((ShipController)scene.GetTargetShip().GetComponent(typeof(ShipController)))).GetState() == ShipController.ShipState.ShipSink) {
					((ActionButton)actionList[1]).quadObj.Tint = new Color(1, 1, 1, 0.5f);
					((ActionButton)actionList[2]).quadObj.Tint = new Color(1, 1, 1, 0.5f);
				}
				break;
			case SceneManager.GameState.MoveShip:
				uiState = InGameUI.MoveShip;
				actionList = new ArrayList();
				actionList.Add(allButton[(int)ButtonIndex.BackButton]);
				actionList.Add(allButton[(int)ButtonIndex.DropButton]);
				actionList.Add(allButton[(int)ButtonIndex.RotateRight]);
				actionList.Add(allButton[(int)ButtonIndex.RotateLeft]);
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = true;
			break;
			case SceneManager.GameState.SelectWeapon:
				uiState = InGameUI.SelectWeapon;
				actionList = new ArrayList();
				actionList.Add(allButton[(int)ButtonIndex.BackButton]);
				actionList.Add(allButton[(int)ButtonIndex.Weapon01]);
				((ActionButton)allButton[(int)ButtonIndex.Weapon01]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_ACTION_MOVE));
				actionList.Add(allButton[(int)ButtonIndex.Weapon02]);
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = true;
			break;
			case SceneManager.GameState.AttackShip:
				uiState = InGameUI.AttackShip;
				shipType = ((ShipController)scene.GetTargetShip().GetComponent(typeof(ShipController))).shipType;
				actionList = new ArrayList();
				actionList.Add(allButton[(int)ButtonIndex.BackButton]);
				actionList.Add(allButton[(int)ButtonIndex.FireButton]);
				actionList.Add(allButton[(int)ButtonIndex.Weapon01]);
				((ActionButton)allButton[(int)ButtonIndex.Weapon01]).quadObj.SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_ACTION_MOVE));
				actionList.Add(allButton[(int)ButtonIndex.Weapon02]);
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = true;
			break;
			case SceneManager.GameState.BombFlying:
				uiState = InGameUI.BombFlying;
				actionList = new ArrayList();
				((GUIQuadObj)underBox.GetComponent(typeof(GUIQuadObj))).Visible = false;
			break;
			case SceneManager.GameState.AIPhase:
				if (isShown) {
					_HideAds();
				}
				((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = false;
				((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = false;
				blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
				actionList = new ArrayList();
				
				SetText(FontIndex.Text16, string.Empty);
				SetText(FontIndex.Button, string.Empty);
			break;
			case SceneManager.GameState.GameEnd:
				string winnerString = string.Empty;
				uiState = InGameUI.GameEnd;
				actionList = new ArrayList();

				winnerString = string.Empty;

				actionList = new ArrayList();
				actionList.Add(allButton[(int)ButtonIndex.StartButton]);
				((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
				blackLayer.color = new Color(0.0f, 0.0f, 0.0f, 0.4f);
				SetText(FontIndex.Button, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_END_GAME_BUTTON));
				SetFontPos(FontIndex.Button, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_END_GAME_BUTTON));
				SetFontColor(FontIndex.Text27, new Color(1.0f, 0.82f, 0.0f, 1.0f));
				int playerWin = scene.GetWinPlayer();
				int playerWin2 = playerWin + 1;
				if ((SceneManager.Mode)scene.GetPlayMode() == SceneManager.Mode.Single) {
					if (playerWin < 2 && playerWin >= 0) {
						int[] medalList = scene.GetMedalList();
						int medalCount = scene.GetMedalCount();
						if (medalCount > 0 && playerWin == 0) {
							winnerString = TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_CONGRATULATION)+"!\n";
							winnerString += TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_YOU_HAVE_WON);
							soundManager.PlayTrack(SoundManager.Track.Medal);
							for (int i = 0; i < 3; i++) {
								GetQuadObj((int)ButtonIndex.Medal01Back+medalList[i]+i*2).Visible = true;
							}
							if (medalCount == 1) {
								winnerString += TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_SINGLE_MEDAL);
								SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_SINGLE_MEDAL));
							} else {
								winnerString += TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_MULTI_MEDAL);
								SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_MULTI_MEDAL));
							}
						} else {
							winnerString += TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_NO_MEDAL);
							SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_NO_MEDAL));
							for (int i = 0; i < 3; i++) {
								GetQuadObj((int)ButtonIndex.Medal01Back+i*2).Visible = true;
							}
						}

						if (playerWin == 0) {
							SetText(FontIndex.Text27, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_YOU_WIN));
							SetFontPos(FontIndex.Text27, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_YOU_WIN));
						} else {
							SetText(FontIndex.Text27, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_YOU_LOSE));
							SetFontPos(FontIndex.Text27, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_YOU_LOSE));
						}
					} else {
						SetText(FontIndex.Text27, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_DRAW_GAME));
						SetFontPos(FontIndex.Text27, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_DRAW_GAME));
						winnerString += TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_NO_MEDAL);
						SetFontPos(FontIndex.Text16, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_NO_MEDAL));
						for (int i = 0; i < 3; i++) {
							GetQuadObj((int)ButtonIndex.Medal01Back+i*2).Visible = true;
						}
					}
					
					String scoreString = TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_PLAYER_SCORE);
					scoreString = scoreString.Replace("%1", "1");
					scoreString += scene.GetScore(SceneManager.Phase.Player1).ToString("d4");
					SetText(FontIndex.Player1Score, scoreString);
					SetFontPos(FontIndex.Player1Score, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_PLAYER_SCORE));

					SetText(FontIndex.Text16, winnerString);
				} else {
					if (playerWin < 2 && playerWin >= 0) {
						String playerWonString = TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_PLAYER_WIN);
						playerWonString = playerWonString.Replace("%1", string.Empty+playerWin2);
						SetText(FontIndex.Text27, playerWonString);
						SetFontPos(FontIndex.Text27, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_PLAYER_WIN));
					} else {
						playerWin++;
						SetText(FontIndex.Text27, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_PLAYER_DRAW));
						SetFontPos(FontIndex.Text27, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_PLAYER_DRAW));
					} 
					
					String scoreString = TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_PLAYER_SCORE);
					scoreString = scoreString.Replace("%1", "1");
					scoreString += scene.GetScore(SceneManager.Phase.Player1);
					SetText(FontIndex.Player1Score, scoreString);
					SetFontPos(FontIndex.Player1Score, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_BATTLE_PLAYER1_SCORE));

					scoreString = TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_PLAYER_SCORE);
					scoreString = scoreString.Replace("%1", "2");
					scoreString += scene.GetScore(SceneManager.Phase.Player2);
					SetText(FontIndex.Player2Score, scoreString);
					SetFontPos(FontIndex.Player2Score, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_BATTLE_PLAYER2_SCORE));
				}
	        break;
			case SceneManager.GameState.InputName:
				SetText(FontIndex.Text16, string.Empty);
				SetText(FontIndex.Text27, string.Empty);
				SetText(FontIndex.Player1Score, string.Empty);
				SetText(FontIndex.Player2Score, string.Empty);
				actionList = new ArrayList();
	            for (int i = 0; i < 3; i++) {
					GetQuadObj((int)ButtonIndex.Medal01Back+i*2).Visible = false;
					GetQuadObj((int)ButtonIndex.Medal01Back+1+i*2).Visible = false;
				}
				touchController.enabled = true;
				((GUIQuadObj)bgObject.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpper.GetComponent(typeof(GUIQuadObj))).Visible = true;
				((GUIQuadObj)bgObjectUpperMirror.GetComponent(typeof(GUIQuadObj))).Visible = true;

	            SetFontPos(FontIndex.Name, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.KEY_NAME));
	            SetText(FontIndex.Button, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_INPUT_BUTTON));
	            SetFontPos(FontIndex.Button, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_INPUT_BUTTON));
	            nameBox.Visible = true;
	            GetQuadObj((int)ButtonIndex.StartButton).Visible = true;
	            GetQuadObj((int)ButtonIndex.StartButton).SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_INPUT_BUTTON));
	            GetQuadObj((int)ButtonIndex.DeleteButton).Visible = true;
	            GetQuadObj((int)ButtonIndex.ShiftButton).Visible = true;
                if (cap) {
                    SetText(FontIndex.KeyBoard01, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_UPPER_ROW1));
	                SetText(FontIndex.KeyBoard02, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_UPPER_ROW2));
                	SetText(FontIndex.KeyBoard03, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_UPPER_ROW3));
	                SetText(FontIndex.KeyBoard04, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_UPPER_ROW4));
	            } else {
	                SetText(FontIndex.KeyBoard01, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW1));
	                SetText(FontIndex.KeyBoard02, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW2));
	                SetText(FontIndex.KeyBoard03, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW3));
	                SetText(FontIndex.KeyBoard04, TextBuilder.GetText(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW4));
	            }
				SetFontPos(FontIndex.KeyBoard01, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW1));
	            SetFontPos(FontIndex.KeyBoard02, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW2));
		        SetFontPos(FontIndex.KeyBoard03, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW3));
				SetFontPos(FontIndex.KeyBoard04, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.KEYBOARD_LOWER_ROW4));
			break;
			case SceneManager.GameState.ShowRanking:
				SetText(FontIndex.Name, string.Empty);
				SetText(FontIndex.KeyBoard01, string.Empty);
				SetText(FontIndex.KeyBoard02, string.Empty);
				SetText(FontIndex.KeyBoard03, string.Empty);
				SetText(FontIndex.KeyBoard04, string.Empty);
				
				GetQuadObj((int)ButtonIndex.StartButton).Visible = false;
				GetQuadObj((int)ButtonIndex.StartButton).SetPos(InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_INPUT_BUTTON));
                GetQuadObj((int)ButtonIndex.DeleteButton).Visible = false;
                GetQuadObj((int)ButtonIndex.ShiftButton).Visible = false;
				nameBox.Visible= false;
				DrawRank(true);
			break;
		}
		
		if (inGameState != SceneManager.GameState.InputName) {
			SetPoint();
		}
		
		if (!GetPauseEndValid()) {
		   	GetQuadObj((int)ButtonIndex.Pause).Tint = new Color(1, 1, 1, 0.5f);
		   	GetQuadObj((int)ButtonIndex.EndTurn).Tint = new Color(1, 1, 1, 0.5f);
		} else {
		   	GetQuadObj((int)ButtonIndex.Pause).Tint = new Color(1, 1, 1, 1);
		   	GetQuadObj((int)ButtonIndex.EndTurn).Tint = new Color(1, 1, 1, 1);
		}

		ActiveButton(true);
	}

	public void SetPoint() {
		int actionPoint = scene.GetActionPoint();
		
		int shipSize = 1;
		if (uiState == InGameUI.AttackShip && ((ShipController)scene.GetTargetShip().GetComponent(typeof(ShipController))).GetCurrentWeapon() != 0) {
			shipSize = shipData.GetShipSize(shipType);
		}
		
		for(int i = 0; i < 5; i++) {
			if (i < actionPoint) {
				((GUIQuadObj)pointList[i].GetComponent (typeof(GUIQuadObj))).Visible = true;
				((ButtonControl)pointList[i].GetComponent (typeof(ButtonControl))).SetAlphaChange(false);
				if (uiState == InGameUI.MoveShip || uiState == InGameUI.AttackShip) {
					if (i > actionPoint-1-shipSize) {
						((ButtonControl)pointList[i].GetComponent (typeof(ButtonControl))).SetAlphaChange(true);
					}
				}
			} else {
				((GUIQuadObj)pointList[i].GetComponent (typeof(GUIQuadObj))).Visible = false;
			}
		}

		if (actionPoint <= 0 && scene.inGameState == SceneManager.GameState.Playing) {
			((ButtonControl)((ActionButton)allButton[(int)ButtonIndex.EndTurn]).actionButton.GetComponent(typeof(ButtonControl))).SetScaleChange(true, false);
			for(int i = 1; i < actionList.Count; i++) {
				((ActionButton)actionList[i]).quadObj.Tint = new Color(1, 1, 1, 0.5f);
			}
		} else {
			if (uiState == InGameUI.MoveShip) {
				if (actionPoint < 1) {
					((ActionButton)actionList[1]).quadObj.Tint = new Color(1, 1, 1, 0.5f);
				}
			} else if (uiState == InGameUI.AttackShip) {
				if (actionPoint < shipData.GetShipSize(shipType)) {
					((ActionButton)actionList[3]).quadObj.Tint = new Color(1, 1, 1, 0.5f);
				} else if (actionPoint <= 1) {
					((ActionButton)actionList[2]).quadObj.Tint = new Color(1, 1, 1, 0.5f);
				}
			} else if (uiState == InGameUI.TargetShipFull) {
				if ((((ShipController)scene.GetTargetShip().GetComponent(typeof(ShipController)))).GetShipHit().Count != 0) {
					((ActionButton)actionList[1]).quadObj.Tint = new Color(1, 1, 1, 0.5f);
				}
			} else if (uiState == InGameUI.TargetShipMove) {
				((ActionButton)actionList[2]).quadObj.Tint = new Color(1, 1, 1, 0.5f);
			}
			((ButtonControl)((ActionButton)allButton[(int)ButtonIndex.EndTurn]).actionButton.GetComponent(typeof(ButtonControl))).SetScaleChange(false, false);
		}
	}
	
	public void ActiveButton(bool enable) {
		if (actionList != null) {
			for(int i = 0; i < actionList.Count; i++) {
				((ActionButton)actionList[i]).quadObj.Visible = enable;
				if (!enable) {
					((ActionButton)actionList[i]).quadObj.Tint = new Color(1, 1, 1, 1);
				}
			}
			((ActionButton)allButton[(int)ButtonIndex.BackButton]).quadObj.Tint = new Color(1, 1, 1, 1);
		}
	}
	
	public ArrayList GetButtonArea() {
		return actionList;
	}

	public void MapInt(bool isScore, int number) {
		int i = 0;
		if (isScore) {
			ShowScore(true);
			for (i = 0; i < 4; i++) {
				int num = number % (int)Mathf.Pow(10, i+1);
				if (i > 0) {
					num = Mathf.FloorToInt(num / Mathf.Pow(10, i));
				}
				MapDigit(isScore, 3-i, num);
			}
		} else {
			ShowTurn(true);
			for (i = 0; i < 2; i++) {
				int num = number % (int)Mathf.Pow(10, i+1);
				if (i > 0) {
					num = Mathf.FloorToInt(num / Mathf.Pow(10, i));
				}
				MapDigit(isScore,1-i, num);
			}
		}
	}

	public void MapDigit(bool isScore, int digi, int number) {
		GUIQuadObj digiObject = null;

		if (isScore) {
			digiObject = score[digi];
		} else {
			digiObject = turn[digi];
		}

		if (Version.BestFitResolution == SupportedResolution.Resolution320x240) {
			Vector2 UV = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_DIGIT_CHAR_INIT_UV);
			UV.x = UV.x+(digiObject.Width*number);
			digiObject.UV = UV;
		} else if (Version.BestFitResolution == SupportedResolution.Resolution800x480) {
			Vector2 UV2 = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_DIGIT_CHAR_INIT_UV);
			UV2.x = UV2.x+(digiObject.Width*number);
			digiObject.UV = UV2;
		} else if (Version.BestFitResolution == SupportedResolution.Resolution1024x600) {
			Vector2 UV3 = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_DIGIT_CHAR_INIT_UV);
			UV3.x = UV3.x+(digiObject.Width*number);
			digiObject.UV = UV3;
		} else if (Version.BestFitResolution == SupportedResolution.Resolution960x640 || Version.BestFitResolution == SupportedResolution.Resolution480x320) {
			switch(number) {
			case 0:
				digiObject.UV = new Vector2(251, 396);
				digiObject.Width = 17;
				digiObject.Height = 17;
				break;
			case 1:
				digiObject.UV = new Vector2(269, 396);
				digiObject.Width = 10;
				digiObject.Height = 17;
				break;
			case 2:
				digiObject.UV = new Vector2(281, 396);
				digiObject.Width = 15;
				digiObject.Height = 17;
				break;
			case 3:
				digiObject.UV = new Vector2(297, 396);
				digiObject.Width = 14;
				digiObject.Height = 17;
				break;
			case 4:
				digiObject.UV = new Vector2(312, 396);
				digiObject.Width = 15;
				digiObject.Height = 17;
				break;
			case 5:
				digiObject.UV = new Vector2(329, 396);
				digiObject.Width = 14;
				digiObject.Height = 17;
				break;
			case 6:
				digiObject.UV = new Vector2(344, 396);
				digiObject.Width = 16;
				digiObject.Height = 17;
				break;
			case 7:
				digiObject.UV = new Vector2(360, 396);
				digiObject.Width = 14;
				digiObject.Height = 17;
				break;
			case 8:
				digiObject.UV = new Vector2(375, 396);
				digiObject.Width = 14;
				digiObject.Height = 17;
				break;
			case 9:
				digiObject.UV = new Vector2(390, 396);
				digiObject.Width = 16;
				digiObject.Height = 17;
				break;
			}
		} else if (Version.BestFitResolution == SupportedResolution.Resolution320x240_480320Resource) {
			switch(number) {
			case 0:
				digiObject.UV = new Vector2(251, 396);
				digiObject.Width = 17;
				digiObject.Height = 17;
				break;
			case 1:
				digiObject.UV = new Vector2(269, 396);
				digiObject.Width = 10;
				digiObject.Height = 17;
				break;
			case 2:
				digiObject.UV = new Vector2(281, 396);
				digiObject.Width = 15;
				digiObject.Height = 17;
				break;
			case 3:
				digiObject.UV = new Vector2(297, 396);
				digiObject.Width = 14;
				digiObject.Height = 17;
				break;
			case 4:
				digiObject.UV = new Vector2(312, 396);
				digiObject.Width = 15;
				digiObject.Height = 17;
				break;
			case 5:
				digiObject.UV = new Vector2(329, 396);
				digiObject.Width = 14;
				digiObject.Height = 17;
				break;
			case 6:
				digiObject.UV = new Vector2(344, 396);
				digiObject.Width = 16;
				digiObject.Height = 17;
				break;
			case 7:
				digiObject.UV = new Vector2(360, 396);
				digiObject.Width = 14;
				digiObject.Height = 17;
				break;
			case 8:
				digiObject.UV = new Vector2(375, 396);
				digiObject.Width = 14;
				digiObject.Height = 17;
				break;
			case 9:
				digiObject.UV = new Vector2(390, 396);
				digiObject.Width = 16;
				digiObject.Height = 17;
				break;
			}
		} else if (Version.BestFitResolution == SupportedResolution.Resolution1024x768) {
			Vector2 UV3 = InterfaceBuilder.GetUIPos(InterfaceBuilder.UI_INDEX.INGAME_DIGIT_CHAR_INIT_UV);
			UV3.x = UV3.x+(digiObject.Width*number);
			digiObject.UV = UV3;
		}
	}

	public void ShowScore(bool enable) {
		for (int i = 0; i < 4; i ++) {
			score[i].Visible = enable;
		}
	}
	
	public void ShowTurn(bool enable) {
		for (int i = 0; i < 2; i ++) {
			turn[i].Visible = enable;
		}
	}
	
	public void ShowTurnName(bool enable) {
		if (enable) {
			SetFontPos(FontIndex.TurnName, TextBuilder.GetTextPos(TextBuilder.TEXT_STRING.INGAME_PLAYER1_NAME));
			if ((SceneManager.Mode)scene.GetPlayMode() == SceneManager.Mode.Battle) {
				if (scene.GetCurrentPhase() == 0) {
					SetText(FontIndex.TurnName, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_PLAYER1_NAME));
					SetFontColor(FontIndex.TurnName, new Color(35.0f/255.0f, 186.0f/255.0f, 249.0f/255.0f, 1.0f));
	            } else {
					SetFontColor(FontIndex.TurnName, new Color(211.0f/255.0f, 3.0f/255.0f, 3.0f/255.0f, 1.0f));
	                SetText(FontIndex.TurnName, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_PLAYER2_NAME));
	            }
	        } else {
	        	if (scene.GetCurrentPhase() == 0) {
	                SetText(FontIndex.TurnName, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_PLAYER1_NAME));
					SetFontColor(FontIndex.TurnName, new Color(35.0f/255.0f, 186.0f/255.0f, 249.0f/255.0f, 1.0f));
	            } else {
					SetFontColor(FontIndex.TurnName, new Color(211.0f/255.0f, 3.0f/255.0f, 3.0f/255.0f, 1.0f));
	                SetText(FontIndex.TurnName, TextBuilder.GetText(TextBuilder.TEXT_STRING.INGAME_COMP_NAME));
	            }
	        }
	    } else {
	    	SetText(FontIndex.TurnName, string.Empty);
	    }
	}
	
	public bool GetPauseEndValid() {
		return (scene.inGameState >= SceneManager.GameState.PlayingMsg && scene.inGameState <= SceneManager.GameState.AIPhase
		        && scene.inGameState != SceneManager.GameState.MoveShip && scene.inGameState != SceneManager.GameState.PlayingMsg);
    }

    public void ClearAllFont() {
		for(int i = 0; i <= (int)FontIndex.TurnName; i++) {
			SetText((FontIndex)i, string.Empty);
		}
    }

	public void SetText(FontIndex fontIndex, string text) {
		((FontControl)allFont[(int)fontIndex]).SetText(text);
	}

	public void SetFontPos(FontIndex fontIndex, Vector2 pos) {
		((FontControl)allFont[(int)fontIndex]).GetTextObject().Position = pos;
	}

	public void SetFontLocation(FontIndex fontIndex, Vector2 pos) {
		((FontControl)allFont[(int)fontIndex]).GetTextObject().Location = pos;
	}
	
	public void SetFontColor(FontIndex fontIndex, Color ColorValue) {
		((FontControl)allFont[(int)fontIndex]).GetTextObject().FontColor = ColorValue;
	}
	
	public void SetFontEnabled(FontIndex fontIndex, bool Enabled) {
		((FontControl)allFont[(int)fontIndex]).GetTextObject().Enabled = Enabled;
	}

	public class ActionButton {
		public GameObject actionButton;
		public int actionIndex;
		public GUIQuadObj quadObj;
		public ButtonControl buttonControl;
	}

	public enum ButtonIndex {
		None = -1,
		ActionBar = 0,
		ActionPoint = 1,
		AttackButton = 2,
		BackButton = 3,
		DropButton = 4,
		EndTurn = 5,
		FireButton = 6,
		MoveButton = 7,
		Pause = 8,
		RotateLeft = 9,
		RotateRight = 10,
		StartButton = 11,
		TopBar = 12,
		Weapon01 = 13,
		Weapon02 = 14,
		Medal01Back = 15,
		Medal01 = 16,
		Medal02Back = 17,
		Medal02 = 18,
		Medal03Back = 19,
		Medal03 = 20,
		OptionMain = 21,
		Bar01 = 22,
		Bar02 = 23,
		Bar03 = 24,
		OptionBack = 25,
		DeleteButton = 26,
		ShiftButton = 27,
		PopupEndTurn = 28
	}

	public enum FontIndex {
		Text16 = 0,
		Text27 = 1,
		Button = 2,
		Player1Score = 3,
		Player2Score = 4,
		Option = 5,
		Name = 6,
		KeyBoard01 = 7,
		KeyBoard02 = 8,
		KeyBoard03 = 9,
		KeyBoard04 = 10,
		Rank5 = 11,
		Rank5Name = 12,
		Rank5Score = 13,
		Rank10 = 14,
		Rank10Name = 15,
		Rank10Score = 16,
		Text16_2 = 17,
		TurnName = 18,
		PauseText = 19,
		Loading = 20,
	}

	public enum InGameUI {
		WaitSwapPlayer = 0,
		SwapPlayer = 1,
		WaitSetUp = 2,
		SetUp = 3,
		Normal = 4,
		TargetShipMove = 5,
		TargetShipFull = 6,
		MoveShip = 7,
		SelectWeapon = 8,
		AttackShip = 9,
		BombFlying = 10,
		GameEnd = 11
	}
}
