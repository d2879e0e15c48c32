using System;
using UnityEngine;
using Xunit;

public class BattleTests
{
	// A fresh profile, then the battle as the battle selection starts it (stage, mode, rounds).
	static void Start(int mode, int rounds)
	{
		Game.Install();
		GameCanvas.lastScene = 6;
		GameCanvas.nextScene = 2;
		GameCanvas.nextLevel = 0;
		GameCanvas.playMode = mode;
		GameCanvas.turnLimit = rounds;
		Player.Load(2);
		Player.RunScript("wait 30");
	}

	// Runs frames until one of the texts is on screen (a computer turn takes a varying time).
	static string Until(params string[] texts)
	{
		for (int i = 0; i < 600 && !Array.Exists(texts, t => Player.ScreenText().Contains(t)); i++) Player.Step();
		return Player.ScreenText();
	}

	// The first player's carrier fires its gun; a drag on the attack zone moves the shooting view
	// first, one cell per 20 px across and 40 px up.
	static string Shot(int dx, int dy)
	{
		return "tap ship5_player1_4\nwait 40\ntap GUI/AttackButton\nwait 40\ndrag Map/AttackZone " + (240 - dx / 2) + " " +
			(160 - dy / 2) + " " + (240 + dx / 2) + " " + (160 + dy / 2) + " 4\nwait 2\ntap GUI/FireButton\nwait 300";
	}

	// Job B3: the set-up and "Bombs away!"; the first player's carrier then fires its gun at each
	// cell of the computer's fleet, five shots a turn, with the computer's turns between. The win
	// shows the medals and the score and writes the stage and medals; the ranked score opens the
	// name keyboard, then the ranking, then the menu.
	[Fact]
	public void SinglePlayerBattleToItsEnd()
	{
		Start(0, 20);
		Assert.Contains("\"Position your fleet starting formation\"", Player.ScreenText());
		Player.RunScript("wait 110\ntap GUI/EndTurn\nwait 20");
		Assert.Contains("\"Bombs away! Let the battle begin!\"", Player.ScreenText());
		Player.RunScript("tap GUI/StartButton\nwait 60");
		// The computer's fleet; the shooting view starts over (0, -11).
		int[] cells = { 2, -10, 2, -11, 2, -12, 2, -13, 1, -10, 0, -10, 1, -12, 0, -12, -1, -12, 0, -14,
			-1, -14, -2, -14, -4, -12, -4, -13, -4, -14, -4, -15, -4, -16 };
		for (int i = 0, x = 0, z = -11; i < cells.Length / 2; x = cells[2 * i], z = cells[2 * i + 1], i++)
		{
			Player.RunScript(Shot(20 * (cells[2 * i] - x), 40 * (cells[2 * i + 1] - z)));
			if (i % 5 < 4) continue;
			Assert.Contains("\"Computer's turn\"", Player.ScreenText());
			Player.RunScript("tap GUI/StartButton");
			Assert.Contains("\"Your turn\"", Until("\"Your turn\""));
			Player.RunScript("wait 40");
		}
		string end = Player.ScreenText();
		Assert.Contains("\"You WIN!\"", end);
		Assert.Contains("\"CONGRATULATIONS!\\nYou have won new medals.\"", end);
		Player.RunScript("tap GUI/StartButton\nwait 10\ntouch 120 115\nwait 3\ndrag InGameUI/Loading_Option/NameBox 78 115 80 115 2\nwait 3\ntouch 360 80\nwait 3");
		Assert.Contains("text Font/Name (240, 80) \"SAM\"", Player.ScreenText());
		Player.RunScript("tap GUI/StartButton\nwait 10");
		Assert.Contains("\"SAM\\nErnie\\n", Player.ScreenText());
		Assert.Contains("\"Player 1 score : " + PlayerPrefs.GetInt("PlayerScore0").ToString("d4") + "\"", end);
		Assert.Equal("SAM", PlayerPrefs.GetString("PlayerName0"));
		Assert.Equal(1, PlayerPrefs.GetInt("FinishStage00"));
		Assert.Equal(1, PlayerPrefs.GetInt("Medal001"));
		Player.RunScript("tap GUI/StartButton\nwait 40");
		Assert.Equal(1, Player.LoadedScene);
	}

	// Job B3, the computer's turns: it keeps firing at a ship it has hit until that ship sinks, so
	// a player who only ends turns loses the fleet within ten of them.
	[Fact]
	public void ComputerSinksTheShipsItHits()
	{
		Start(0, 20);
		Player.RunScript("wait 110\ntap GUI/EndTurn\nwait 20\ntap GUI/StartButton\nwait 60");
		for (int turn = 0; turn < 10 && !Player.ScreenText().Contains("LOSE"); turn++)
		{
			Player.RunScript("wait 40\ntap GUI/EndTurn\nwait 20\ntap GUI/StartButton");
			Until("\"Your turn\"", "LOSE");
		}
		Assert.Contains("\"You LOSE!\"", Player.ScreenText());
	}

	// Job B4: head to head, each player sets up and passes the device; player 1 scores a hit, player 2
	// plays after "Your turn"; once the rounds run out, the draw shows both scores.
	[Fact]
	public void HeadToHeadExchangeToItsEnd()
	{
		Start(1, 2);
		Assert.Contains("\"Player 1 - Place your ships at any desired spots.\"", Player.ScreenText());
		Player.RunScript("wait 110\ntap GUI/EndTurn\nwait 20");
		Assert.Contains("\"Player 1 - Pass the device to Player 2\"", Player.ScreenText());
		Player.RunScript("tap GUI/StartButton");
		Assert.Contains("\"Player 2 - Place your ships at any desired spots.\"", Until("Player 2 - Place"));
		Player.RunScript("wait 110\ntap GUI/EndTurn\nwait 20");
		Assert.Contains("\"Player 2 - Pass the device back to Player 1\"", Player.ScreenText());
		Player.RunScript("tap GUI/StartButton");
		Assert.Contains("\"The battle will begin immediately!\"", Until("The battle will"));
		Player.RunScript("wait 110\n" + Shot(40, 0) + "\ntap GUI/EndTurn\nwait 20");
		Assert.Contains("Player 1 - Your turn is now over. \\n\\n Player 2 - Get ready to go!", Player.ScreenText());
		Player.RunScript("tap GUI/StartButton");
		Assert.Contains("\"Your turn\"", Until("\"Your turn\""));
		Assert.Contains("\"Player 2\"", Player.ScreenText());
		for (int turn = 0; turn < 6 && !Player.ScreenText().Contains("DRAWN"); turn++)
		{
			Player.RunScript("wait 40\ntap GUI/EndTurn\nwait 20\ntap GUI/StartButton");
			Until("\"Your turn\"", "DRAWN");
		}
		string end = Player.ScreenText();
		Assert.Contains("\"It's a DRAWN\"", end);
		Assert.DoesNotContain("\"Player 1 score : 0\"", end);
		Assert.Contains("\"Player 2 score : 0\"", end);
	}

	// Job B5: the in-game options show the bars; a tap on the SFX bar sets the volume and a drag on
	// the music bar follows the finger; both are stored when the options close.
	[Fact]
	public void InGameOptionsStoreTheVolume()
	{
		Start(0, 20);
		Player.RunScript("wait 90\ntap GUI/Pause\nwait 10");
		Assert.Contains("\"SFX\\n\\nMusic\\n\\nSensitivity\"", Player.ScreenText());
		Player.RunScript("tap GUI/BarSFX 263 100\nwait 5\ndrag GUI/BarMusic 353 160 283 160 6\nwait 5\ntap GUI/Pause\nwait 10");
		Assert.DoesNotContain("Sensitivity", Player.ScreenText());
		Assert.Equal(30, PlayerPrefs.GetInt("SEVolume"));
		Assert.Equal(40, PlayerPrefs.GetInt("BGVolume"));
	}
}
