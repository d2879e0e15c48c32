using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PanelTests
{
	// Job A4: head to head, War Zone map 2, 25 rounds; on the first play Start opens the tutorial,
	// whose Skip clears FirstPlay and goes through scene 6 to the level's scene (level 7: INGAME_03).
	[Fact]
	public void BattleSelectionStartsTheChosenLevel()
	{
		Menu.Start();
		string screen = Menu.Screen("tap Resource/Button/menub2_head2head/menub_head2head\nwait 30\ntap UI/Head2Head/Zone3\nwait 10\n"
			+ "tap UI/Head2Head/RightButton\nwait 10\ntap UI/Head2Head/TurnRightButton\nwait 10");
		Assert.Contains("\"HEAD 2 HEAD\"", screen);
		Assert.Contains("\"Map 2 / 3\"", screen);
		Assert.Contains("\"25 Rounds\"", screen);

		screen = Menu.Screen("tap UI/Head2Head/StartButton\nwait 10");
		Assert.Contains("text UIFont/About/Confirm (390, 265) \"Skip\"", screen);
		Assert.Contains("\"NAVIGATION\"", screen);

		screen = Menu.Screen("tap UI/About/StartButton\nwait 8");
		Assert.Contains("\"Loading\"", screen);
		Assert.Equal(6, Player.LoadedScene);
		Assert.Equal(0, PlayerPrefs.GetInt("FirstPlay"));
		Menu.Screen("wait 10");
		Assert.Equal((int)GameCanvas.SCENE_INDEX.INGAME_03, Player.LoadedScene);
		Assert.Equal(7, GameCanvas.nextLevel);
		Assert.Equal(SceneManager.Mode.Battle, GameCanvas.playMode);
		Assert.Equal(25, GameCanvas.turnLimit);
	}

	// Map 9 stays locked (no start) until stages 0-7 are finished; then it opens INGAME_04, and
	// without a first play Start goes straight to the level.
	[Fact]
	public void Map9UnlocksWhenStages0To7AreFinished()
	{
		Menu.Start();
		string screen = Menu.Screen("tap Resource/Button/menub1_singleplayer/menub_singleplayer\nwait 30\ntap UI/Head2Head/Zone4\nwait 10");
		Assert.Contains("\"Locked\"", screen);
		Assert.Contains("quad UI/OnScreenUI/Lock", screen);
		Menu.Screen("tap UI/Head2Head/StartButton\nwait 30");
		Assert.Equal(1, Player.LoadedScene);

		for (int i = 0; i < 8; i++) PlayerPrefs.SetInt("FinishStage0" + i, 1);
		PlayerPrefs.SetInt("FirstPlay", 0);
		typeof(PlayerProfile).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
		GameCanvas.nextScene = GameCanvas.SCENE_INDEX.SPLASH;
		Player.Reset();
		Player.Load(1);
		screen = Menu.Screen("wait 2\ntouch 100 100\nwait 5\ntap Resource/Button/menub1_singleplayer/menub_singleplayer\nwait 30\ntap UI/Head2Head/Zone4\nwait 10");
		Assert.Contains("\"Bubbly Bay\"", screen);
		Assert.DoesNotContain("UI/OnScreenUI/Lock", screen);
		Menu.Screen("tap UI/Head2Head/StartButton\nwait 30");
		Assert.Equal((int)GameCanvas.SCENE_INDEX.INGAME_04, Player.LoadedScene);
		Assert.Equal(9, GameCanvas.nextLevel);
		Assert.Equal(SceneManager.Mode.Single, GameCanvas.playMode);
	}

	// Job A8: the ranking tab lists the profile's names and scores; the medal tab describes each
	// medal and the arrows cycle them; Back returns to the menu.
	[Fact]
	public void RankingShowsStoredNamesAndMedals()
	{
		Menu.Start();
		string screen = Menu.Screen("tap Resource/Button/menub3_ranking/menub_ranking\nwait 30");
		Assert.Contains("text UIFont/Ranking/Rank5Name (70, 110) \"Ernie\\nMadison\\nMark\\nLynette\\nKenny\\n\"", screen);
		Assert.Contains("text UIFont/Ranking/Rank5Score (220, 110) \"3500\\n3300\\n3100\\n2900\\n2700\\n\"", screen);
		Assert.Contains("\"6.\\n7.\\n8.\\n9.\\n10.\\n\"", screen);
		Assert.Contains("\"2500\\n2300\\n2100\\n1900\\n1700\\n\"", screen);

		screen = Menu.Screen("tap UI/Ranking/BGYellow\nwait 10");
		Assert.Contains("\"UNTOUCHABLE\"", screen);
		Assert.DoesNotContain("Ernie", screen);
		Assert.Contains("\"WINDFALL\"", Menu.Screen("tap UI/Ranking/RightButton\nwait 10"));
		Assert.Contains("\"UNTOUCHABLE\"", Menu.Screen("tap UI/Ranking/LeftButton\nwait 10"));
		Assert.Contains("\"Ernie", Menu.Screen("tap UI/Ranking/BGRed\nwait 10"));

		screen = Menu.Screen("tap UI/Ranking/BackButton\nwait 30");
		Assert.DoesNotContain("Ranking", screen);
		Assert.Contains("MainLogo", screen);
	}

	// Job A9: a tap or drag on a bar sets it from the touch's x (a touch left of the bar empties it)
	// and changes the volume at once; Back stores the three settings; Reset asks (Back then only
	// closes the question), and a second tap restores the stored bars.
	[Fact]
	public void OptionBarsChangeAndStoreTheVolumes()
	{
		Menu.Start();
		Menu.Screen("tap Resource/Button/menub4_options/menub_options\nwait 30\ntap UI/MainMenu/BarSFX 303 204\nwait 3");
		Assert.Equal(0.5f, Menu.Audio("Sound/UI/Splash01").volume);
		string screen = Menu.Screen("drag UI/MainMenu/BarMusic 303 144 353 144 5\nwait 3\ntap UI/MainMenu/BarSen 100 84\nwait 10");
		Assert.Equal(0.75f, Menu.Audio("Sound/BGMusic").volume);
		Assert.Contains("quad UI/MainMenu/Bar03 (203, 320) 0x0", screen);

		Menu.Screen("tap UI/MainMenu/BackButton\nwait 30");
		Assert.Equal(50, PlayerPrefs.GetInt("SEVolume"));
		Assert.Equal(75, PlayerPrefs.GetInt("BGVolume"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sensitivity"));

		Menu.Screen("tap Resource/Button/menub4_options/menub_options\nwait 30\ntap UI/MainMenu/BarSFX 403 204\nwait 10");
		Assert.Equal(1f, Menu.Audio("Sound/UI/Splash01").volume);
		Assert.Contains("\"Are you sure you want to reset the volumes?\"", Menu.Screen("tap UI/MainMenu/ResetButton\nwait 10"));
		// Back closes the question and stays in the options.
		screen = Menu.Screen("tap UI/MainMenu/BackButton\nwait 30");
		Assert.DoesNotContain("Are you sure", screen);
		Assert.Contains("\"OPTIONS\"", screen);
		Menu.Screen("tap UI/MainMenu/ResetButton\nwait 10");
		screen = Menu.Screen("tap UI/MainMenu/ResetButton\nwait 10");
		Assert.DoesNotContain("Are you sure", screen);
		Assert.Equal(0.5f, Menu.Audio("Sound/UI/Splash01").volume);
		Assert.Contains("quad UI/MainMenu/Bar01 (203, 320) 100x0", screen);

		// The 1024-wide layouts use the bars under UI/_ipad_Texture2, whose track starts at x 442.
		Menu.Start(true, 1024, 768);
		Menu.Screen("tap Resource/Button/menub4_options/menub_options\nwait 30\ntap UI/_ipad_Texture2/BarSFX 542 204\nwait 3\ntap UI/MainMenu/BackButton\nwait 30");
		Assert.Equal(50, PlayerPrefs.GetInt("SEVolume"));
	}

	// Job A10: the about, fleet and tutorial tabs with their pages; MoreGame asks before opening
	// the site; Back returns from it and then to the menu.
	[Fact]
	public void AboutTabsAndPages()
	{
		Menu.Start();
		Assert.Contains("Version: 1.0.4", Menu.Screen("tap Resource/Button/menub5_about/menub_about\nwait 30"));

		string screen = Menu.Screen("tap UI/About/BGYellow\nwait 10");
		Assert.Contains("\"PATROL BOAT\"", screen);
		Assert.Contains("\"Styx\"", screen);
		Assert.Contains("\"Stingray\"", Menu.Screen("tap UI/About/RightButton\nwait 10"));
		Assert.Contains("\"Shipwreck\"", Menu.Screen("tap UI/About/LeftButton\nwait 10\ntap UI/About/LeftButton\nwait 10"));

		screen = Menu.Screen("tap UI/About/BGBlue\nwait 10");
		Assert.Contains("\"1 / 6\"", screen);
		Assert.Contains("\"NAVIGATION\"", screen);
		Assert.Contains("\"2 / 6\"", Menu.Screen("tap UI/About/RightButton\nwait 10"));
		screen = Menu.Screen("tap UI/About/LeftButton\nwait 10\ntap UI/About/LeftButton\nwait 10");
		Assert.Contains("\"6 / 6\"", screen);
		Assert.Contains("\"ROUNDS\"", screen);

		Assert.Contains("Proceed?", Menu.Screen("tap UI/About/BGRed\nwait 10\ntap UI/About/MoreGame\nwait 10"));
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { Player.RunScript("tap UI/About/StartButton\nwait 10"); }
		finally { Console.SetOut(console); }
		Assert.Contains("[OpenURL] http://m.studio.example/", log.ToString());
		Assert.Contains("Version: 1.0.4", Menu.Screen("tap UI/About/BackButton\nwait 10"));
		Assert.DoesNotContain("UI/About", Menu.Screen("tap UI/About/BackButton\nwait 30"));

		// The iPad layouts take MoreGame from UI/_ipad_Texture3, outside the about panel.
		Menu.Start(true, 1024, 768);
		Assert.Contains("Proceed?", Menu.Screen("tap Resource/Button/menub5_about/menub_about\nwait 30\ntap UI/_ipad_Texture3/MoreGame\nwait 10"));
	}
}
