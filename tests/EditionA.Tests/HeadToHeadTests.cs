using System;
using UnityEngine;
using Xunit;
using GameState = SceneManager.GameState;

public class HeadToHeadTests
{
	// A fresh profile whose music volume the user set to 40; the battle selection has chosen stage 0 (INGAME_01), the mode and 20 rounds and left for scene 6,
	// which loads the battle; TapToStart begins the set-up.
	static SceneManager Battle(SceneManager.Mode mode)
	{
		Game.Install();
		PlayerProfile.GetInstance().SetGameSetting(PlayerProfile.GAME_SETTING_FIELD.BG_VOLUME, 40);
		GameCanvas.liscenseState = CheckLiscense.LiscenseState.Liscensed;
		GameCanvas.drawTapSplash = true;
		GameCanvas.lastScene = GameCanvas.SCENE_INDEX.MAINMENU;
		GameCanvas.nextScene = GameCanvas.SCENE_INDEX.IN_BETWEEN;
		GameCanvas.bufferScene = GameCanvas.SCENE_INDEX.INGAME_01;
		GameCanvas.nextLevel = 0;
		GameCanvas.playMode = mode;
		GameCanvas.turnLimit = 20;
		Player.Load(6);
		Player.RunScript("wait 10\ntap InGameUI/Loading_Option/TapToStart\nwait 5");
		Assert.Equal(2, Player.LoadedScene);
		return SceneManager.GetInstance();
	}

	// Whether the side's afloat ships are drawn (a sunk ship stays in sight of both).
	static bool HullShown(int phase)
	{
		int type = 0;
		while (Game.Ship(phase, type).GetState() == ShipController.ShipState.ShipSink) type++;
		return ((Renderer)Game.Ship(phase, type).GetComponentsInChildren(typeof(MeshRenderer))[0]).enabled;
	}

	// The player on turn picks an afloat ship, opens its attack view, aims at a cell of the other fleet not hit yet
	// by dragging over the attack zone (20 pixels a cell; player 2 faces the other way) and fires weapon 1.
	static void Fire(SceneManager sm)
	{
		int me = sm.GetCurrentPhase(), type = 0, s = me == 0 ? 20 : -20;
		Vector2 cell = Game.Target(sm, 1 - me);
		while (Game.Ship(me, type).GetState() == ShipController.ShipState.ShipSink) type++;
		Player.RunScript("tap " + Game.Ship(me, type).name + "\nwait 40\ntap GUI/AttackButton\nwait 40");
		Vector3 aim = Game.Ship(me, type).GetAttackPos();
		Player.RunScript("drag Map/AttackZone 240 160 " + (240 - (cell.x - aim.x) * s) + " " + (160 - (cell.y - aim.z) * s)
			+ "\nwait 5\ntap GUI/Weapon01\nwait 10\ntap GUI/FireButton\nwait 30");
		Game.WaitFor(sm, GameState.Playing, GameState.WaitSwapPlayer, GameState.GameEnd);
	}

	// Job A6: both players set up and pass the device (the other side's ships hidden); player 1 fires its five points a
	// turn, player 2 ends its turn once it has scored; each hand-over names the players, the round counter drops when play
	// returns to player 1, and when player 2's fleet is sunk the end shows both scores and OK returns to the main menu.
	[Fact]
	public void HeadToHeadPlaysBothSetUpsAndTurnsToItsEnd()
	{
		SceneManager sm = Battle(SceneManager.Mode.Battle);
		Assert.Contains("\"Player 1 - Place your ships at any desired spots.\"", Player.ScreenText());
		Player.RunScript("wait 110\ntap GUI/EndTurn\nwait 10");
		Assert.Contains("\"Player 1 - Pass the device to Player 2\"", Player.ScreenText());
		Player.RunScript("tap GUI/StartButton\nwait 60");
		Assert.Contains("\"Player 2 - Place your ships at any desired spots.\"", Player.ScreenText());
		Assert.False(HullShown(0));
		Assert.True(HullShown(1));
		Player.RunScript("wait 110\ntap GUI/EndTurn\nwait 10");
		Assert.Contains("\"Player 2 - Pass the device back to Player 1\"", Player.ScreenText());
		Player.RunScript("tap GUI/StartButton\nwait 60");
		Assert.Contains("\"The battle will begin immediately!\"", Player.ScreenText());
		Game.WaitFor(sm, GameState.Playing);
		Assert.True(HullShown(0));
		Assert.False(HullShown(1));

		bool player2Played = false;
		while (sm.inGameState != GameState.GameEnd && Player.Frame < 20000)
		{
			int me = sm.GetCurrentPhase(), rounds = sm.GetTurnLimit(), score = sm.GetScore(me);
			Fire(sm);
			if (me == 1 && sm.inGameState == GameState.Playing && sm.GetScore(1) > score) Player.RunScript("wait 30\ntap GUI/EndTurn\nwait 20");
			if (sm.inGameState != GameState.WaitSwapPlayer) continue;
			Assert.Contains("\"Player " + (me + 1) + " - Your turn is now over. \\n\\n Player " + (2 - me) + " - Get ready to go!\"", Player.ScreenText());
			Player.RunScript("wait 30\ntap GUI/StartButton");
			Game.WaitFor(sm, GameState.PlayingMsg);
			Player.Step();
			Assert.Contains("\"Your turn\"", Player.ScreenText());
			Assert.Contains("text Font/TurnName (45, 41) \"Player " + (2 - me) + "\"", Player.ScreenText());
			Assert.Equal(me == 1 ? rounds - 1 : rounds, sm.GetTurnLimit());
			Assert.Equal(me == 0, HullShown(1));
			Assert.Equal(me == 1, HullShown(0));
			player2Played |= me == 1;
			Game.WaitFor(sm, GameState.Playing);
		}
		Player.RunScript("wait 5");
		string end = Player.ScreenText();
		Assert.True(player2Played);
		Assert.Contains("\"Player 1 WINS!\"", end);
		Assert.Contains("\"Player 1 score : " + sm.GetScore(0) + "\"", end);
		Assert.Contains("\"Player 2 score : " + sm.GetScore(1) + "\"", end);
		Assert.True(sm.GetScore(1) > 0);
		Player.RunScript("tap GUI/StartButton\nwait 60");
		Assert.Equal(1, Player.LoadedScene);
	}

	// Job A7: Pause opens the options; a tap on the SFX bar sets the sound volume at once and a drag on the sensitivity bar
	// follows the finger, and closing the options stores them, while the music bar, started from the stored volume, keeps it.
	[Fact]
	public void InGameOptionsSetAndStoreTheVolume()
	{
		Battle(SceneManager.Mode.Single);
		Player.RunScript("wait 110\ntap GUI/Pause\nwait 10");
		Assert.Contains("\"SFX\\n\\nMusic\\n\\nSensitivity\"", Player.ScreenText());
		Assert.Contains("\"Main Menu\"", Player.ScreenText());
		Player.RunScript("tap GUI/BarSFX 253 116\nwait 5");
		Assert.Equal(0.25f, Menu.Audio("Sound/UI/UIArrow").volume);
		Assert.Equal(100, PlayerPrefs.GetInt("SEVolume"));
		Player.RunScript("drag GUI/BarSen 353 76 253 76 5\nwait 5\ntap GUI/Pause\nwait 10");
		Assert.DoesNotContain("Sensitivity", Player.ScreenText());
		Assert.Equal(25, PlayerPrefs.GetInt("SEVolume"));
		Assert.Equal(40, PlayerPrefs.GetInt("BGVolume"));
		Assert.Equal(25, PlayerPrefs.GetInt("Sensitivity"));
	}

	// Job A7: Main Menu asks to confirm and OptionBack returns to the options; Confirm leaves the battle through scene 6
	// to the main menu, which shows no tap-to-start splash.
	[Fact]
	public void ConfirmedQuitReturnsThroughScene6ToTheMenu()
	{
		Battle(SceneManager.Mode.Single);
		Player.RunScript("wait 110\ntap GUI/Pause\nwait 10\ntap GUI/MainButton\nwait 10");
		Assert.Contains("\"Are you sure you want to quit the game?\\nCurrent game progress will be lost!\"", Player.ScreenText());
		Assert.Contains("\"Confirm\"", Player.ScreenText());
		Player.RunScript("tap GUI/OptionBack\nwait 10");
		Assert.Contains("\"SFX\\n\\nMusic\\n\\nSensitivity\"", Player.ScreenText());
		Player.RunScript("tap GUI/MainButton\nwait 10\ntap GUI/StartButton\nwait 8");
		Assert.Equal(6, Player.LoadedScene);
		Player.RunScript("wait 10");
		Assert.Equal(1, Player.LoadedScene);
		Assert.Contains("quad UI/_ipad_SplashLogoLeft/MainLogo", Player.ScreenText());
		Assert.DoesNotContain("TapStart", Player.ScreenText());
	}
}
