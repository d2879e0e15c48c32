using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests
{
	// A fresh profile file, then the given scene as the loading step leaves it; the main menu's
	// tap-to-start splash is dismissed.
	static void Start(int scene)
	{
		Game.Install();
		Load(scene);
	}

	static void Load(int scene)
	{
		GameCanvas.lastScene = 6;
		GameCanvas.nextScene = scene;
		GameCanvas.drawTapSplash = true;
		Player.Load(scene);
		if (scene == 1) Player.RunScript("wait 2\ntouch 240 160\nwait 2");
	}

	static string Open(string button)
	{
		Player.RunScript("tap Resource/Button/" + button + "\nwait 40");
		return Player.ScreenText();
	}

	// Job B2: "no sound" is stored, the default profile is written, "Loading" shows, and the menu is
	// reached through scene 6 with its music playing and the menu bomb ready.
	[Fact]
	public void SoundAnswerIsStoredAndTheMenuIsReached()
	{
		Start(0);
		Player.RunScript("wait 120\ntap UI/SplashButton/SoundOff\nwait 13");
		Assert.Contains("\"Loading\"", Player.ScreenText());
		var scenes = new List<int> { Player.LoadedScene };
		for (int i = 0; i < 30; i++) { Player.Step(); if (scenes[scenes.Count - 1] != Player.LoadedScene) scenes.Add(Player.LoadedScene); }

		Assert.Equal(new[] { 0, 6, 1 }, scenes);
		Assert.Equal(0, PlayerPrefs.GetInt("SEVolume"));
		Assert.Equal(0, PlayerPrefs.GetInt("BGVolume"));
		Assert.Equal(50, PlayerPrefs.GetInt("Sensitivity"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstPlay"));
		Assert.Equal("Keith", PlayerPrefs.GetString("PlayerName9"));
		Assert.Equal(1700, PlayerPrefs.GetInt("PlayerScore9"));
		Assert.Contains("quad UI/OnScreenUI/TapStart ", Player.ScreenText());
		Assert.True(GameObject.Find("Sound/BGMusic").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(-1, GameObject.Find("Resource/MenuBomb").GetComponent<Bomb>().GetBombState());
	}

	// Job B3: a 3D menu button slides the camera and opens its panel; Back returns to the logo. A tap
	// on the water drops the menu bomb.
	[Fact]
	public void MenuButtonOpensItsPanel()
	{
		Start(1);
		Assert.DoesNotContain("TapStart", Player.ScreenText());
		Assert.Contains("\"HEAD 2 HEAD\"", Open("menub2_head2head/menub_head2head"));
		Player.RunScript("tap UI/Head2Head/BackButton\nwait 40");
		Assert.Contains("quad UI/MainMenu/Logo ", Player.ScreenText());
		Assert.DoesNotContain("HEAD 2 HEAD", Player.ScreenText());

		Bomb bomb = GameObject.Find("Resource/MenuBomb").GetComponent<Bomb>();
		Assert.Equal(-1, bomb.GetBombState());
		Player.RunScript("tap Resource/watersurface_01");
		Assert.NotEqual(-1, bomb.GetBombState());
		// It lands on the water at launch scale.
		for (int i = 0; i < 100 && bomb.GetBombState() != 3; i++) Player.Step();
		Assert.Equal(0, bomb.transform.position.y);
		Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), bomb.transform.localScale);
	}

	// Job B4: head to head, the third zone, 25 rounds; Go goes through scene 6 to that level's scene.
	[Fact]
	public void GoStartsTheChosenLevelsScene()
	{
		Start(1);
		PlayerPrefs.SetInt("FirstPlay", 0);
		Open("menub2_head2head/menub_head2head");
		Player.RunScript("tap UI/Head2Head/Zone3\ntap UI/Head2Head/TurnRightButton\ntap UI/Head2Head/StartButton\nwait 7");
		Assert.Equal(6, Player.LoadedScene);
		Player.RunScript("wait 10");

		Assert.Equal(4, Player.LoadedScene);
		Assert.Equal(6, GameCanvas.nextLevel);
		Assert.Equal(25, GameCanvas.turnLimit);
		Assert.Equal(1, GameCanvas.playMode);
	}

	// The rules selection rests on: the first play goes through the tutorial, whose Skip clears
	// FirstPlay and starts the battle; map 9 stays locked until stages 0-7 are finished; medal and
	// completion icons follow the profile; rounds wrap within 20-40.
	[Fact]
	public void SelectionRules()
	{
		Start(1);
		Open("menub1_singleplayer/menub_singleplayer");
		Player.RunScript("tap UI/Head2Head/StartButton\nwait 2");
		Assert.Contains("\"Skip\"", Player.ScreenText());
		Assert.Contains("\"NAVIGATION\"", Player.ScreenText());
		Player.RunScript("tap UI/About/StartButton\nwait 20");
		Assert.Equal(0, PlayerPrefs.GetInt("FirstPlay"));
		Assert.Equal(3, Player.LoadedScene);

		PlayerPrefs.SetInt("Medal011", 1);
		for (int i = 0; i < 7; i++) PlayerPrefs.SetInt("FinishStage0" + i, 1);
		Load(1);
		Open("menub2_head2head/menub_head2head");
		Player.RunScript("tap UI/Head2Head/Zone4\nwait 2");
		Assert.Contains("\"Locked\"", Player.ScreenText());
		Assert.Contains("quad UI/OnScreenUI/Lock ", Player.ScreenText());
		Player.RunScript("tap UI/Head2Head/StartButton\nwait 20");
		Assert.Equal(1, Player.LoadedScene);

		Player.RunScript("tap UI/Head2Head/Zone2\ntap UI/Head2Head/RightButton\nwait 2");
		string screen = Player.ScreenText();
		Assert.Contains("\"Map 2 / 3\"", screen);
		Assert.Contains("quad UI/OnScreenUI/Medal02 ", screen);
		Assert.DoesNotContain("Medal01", screen);
		Assert.Contains("quad UI/OnScreenUI/CompleteIcon ", screen);

		Player.RunScript("tap UI/Head2Head/TurnLeftButton\nwait 2");
		Assert.Contains("\"40 Rounds\"", Player.ScreenText());
	}

	// Job B5: the ranking lists the stored names and scores; the medal tab and its arrows.
	[Fact]
	public void RankingShowsTheStoredNames()
	{
		Start(1);
		PlayerPrefs.SetString("PlayerName0", "Ann");
		PlayerPrefs.SetInt("PlayerScore0", 9000);
		Load(1);
		string screen = Open("menub3_ranking/menub_ranking");
		Assert.Contains("text UIFont/Ranking/Rank5Name (70, 110) \"Ann\\n", screen);
		Assert.Contains("\"9000\\n", screen);

		Player.RunScript("tap UI/Ranking/BGYellow\nwait 2\ntap UI/Ranking/LeftButton\nwait 2");
		Assert.Contains("\"CLOSECALL\"", Player.ScreenText());
		Player.RunScript("tap UI/Ranking/BackButton\nwait 40");
		Assert.Contains("quad UI/MainMenu/Logo ", Player.ScreenText());
	}

	// Job B6: a tap and a drag set the bars from the touch's x; Back stores the three settings; Reset
	// asks, and a second tap restores the stored bars.
	[Fact]
	public void OptionsAreStoredOnBack()
	{
		Start(1);
		Open("menub4_options/menub_options");
		Player.RunScript("tap UI/MainMenu/BarSFX 303 150\ndrag UI/MainMenu/BarSen 350 100 253 100 5\ntap UI/MainMenu/BackButton\nwait 40");

		Assert.Equal(50, PlayerPrefs.GetInt("SEVolume"));
		Assert.Equal(100, PlayerPrefs.GetInt("BGVolume"));
		Assert.Equal(25, PlayerPrefs.GetInt("Sensitivity"));
		Assert.Contains("quad UI/MainMenu/Logo ", Player.ScreenText());

		Open("menub4_options/menub_options");
		Player.RunScript("tap UI/MainMenu/BarSFX 403 150\nwait 2\ntap UI/MainMenu/ResetButton\nwait 2");
		Assert.Contains("\"Are you sure you want to reset the volumes?\"", Player.ScreenText());
		// Back closes the question and stays in the options.
		Player.RunScript("tap UI/MainMenu/BackButton\nwait 20");
		Assert.DoesNotContain("Are you sure", Player.ScreenText());
		Assert.Contains("\"SFX\\n\\nMusic\\n\\nSensitivity\"", Player.ScreenText());
		Player.RunScript("tap UI/MainMenu/ResetButton\nwait 2\ntap UI/MainMenu/ResetButton\nwait 2");
		Assert.Contains("quad UI/MainMenu/Bar01 (203, 320) 100x0", Player.ScreenText());
	}

	// Job B8: the About, Fleet and Tutorial tabs with their arrows, and MoreGame's confirmation,
	// which opens the web page.
	[Fact]
	public void AboutTabsPagesAndMoreGame()
	{
		Start(1);
		Assert.Contains("Version: 1.0.0", Open("menub5_about/menub_about"));
		Player.RunScript("tap UI/About/BGYellow\nwait 2\ntap UI/About/LeftButton\nwait 2");
		Assert.Contains("\"CARRIER\"", Player.ScreenText());
		Player.RunScript("tap UI/About/BGBlue\nwait 2\ntap UI/About/LeftButton\nwait 2");
		Assert.Contains("\"6 / 6\"", Player.ScreenText());

		var log = new StringWriter();
		TextWriter stdout = Console.Out;
		Console.SetOut(log);
		try { Player.RunScript("tap UI/About/BGRed\nwait 2\ntap UI/About/MoreGame\nwait 2\ntap UI/About/StartButton\nwait 2"); }
		finally { Console.SetOut(stdout); }
		Assert.Contains("launch the web browser. Proceed?", Player.ScreenText());
		Assert.Contains("[OpenURL] http://m.studio.example/", log.ToString());

		Player.RunScript("tap UI/About/BackButton\nwait 2\ntap UI/About/BackButton\nwait 40");
		Assert.Contains("quad UI/MainMenu/Logo ", Player.ScreenText());
	}
}
