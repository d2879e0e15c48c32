using System;
using System.IO;
using UnityEngine;
using Xunit;
using GameState = SceneManager.GameState;

public class BattleTests
{
	// A single-player battle on stage 0 (8x8), as the battle selection leaves it, up to the tap on TapToStart.
	static SceneManager Battle()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		Program.Register();
		Player.Reset();
		typeof(PlayerProfile).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
		GameCanvas.liscenseState = CheckLiscense.LiscenseState.Liscensed;
		GameCanvas.nextScene = GameCanvas.SCENE_INDEX.INGAME_01;
		GameCanvas.nextLevel = 0;
		GameCanvas.playMode = SceneManager.Mode.Single;
		GameCanvas.turnLimit = 20;
		Player.Load(2);
		Player.RunScript("wait 10\ntap InGameUI/Loading_Option/TapToStart\nwait 120");
		return SceneManager.GetInstance();
	}

	static ShipController Ship(int phase, int type)
	{
		return (ShipController)GameObject.Find("ship" + (type + 1) + "_player" + (phase + 1) + "_" + type).GetComponent(typeof(ShipController));
	}

	// Waits until the state is one of those given (at most 600 frames).
	static void WaitFor(SceneManager sm, params GameState[] states)
	{
		for (int i = 0; i < 600 && Array.IndexOf(states, sm.inGameState) < 0; i++) Player.Step();
	}

	// Picks an afloat ship of the player, opens its attack view, aims at the enemy cell (x, z) by dragging over the
	// attack zone (20 pixels a cell) and fires the weapon.
	static void Fire(SceneManager sm, int x, int z, int weapon = 1)
	{
		int type = 0;
		while (Ship(0, type).GetState() == ShipController.ShipState.ShipSink) type++;
		Player.RunScript("tap " + Ship(0, type).name + "\nwait 40\ntap GUI/AttackButton\nwait 40");
		Vector3 aim = Ship(0, type).GetAttackPos();
		Player.RunScript("drag Map/AttackZone 240 160 " + (240 - (x - aim.x) * 20) + " " + (160 - (z - aim.z) * 20) + "\nwait 5");
		Player.RunScript("tap GUI/Weapon0" + weapon + "\nwait 10\ntap GUI/FireButton\nwait 30");
		WaitFor(sm, GameState.Playing, GameState.WaitSwapPlayer, GameState.GameEnd);
	}

	// The first cell of an afloat enemy ship not hit yet.
	static Vector2 Target(SceneManager sm)
	{
		Rect r = sm.GetWorldSize(1);
		for (int x = (int)r.x; x < r.x + r.width; x++)
			for (int z = (int)r.y; z < r.y + r.height; z++)
			{
				int v = sm.CheckGridCell(1, new Vector2(x, z), 0);
				if (v > 0 && v < 6 && Ship(1, v - 1).GetState() != ShipController.ShipState.ShipSink && !Ship(1, v - 1).GetShipHit().Contains(new Vector2(x, z)))
					return new Vector2(x, z);
			}
		return Vector2.zero;
	}

	// Job A5: set-up (move, turn, drop), then play against the computer until the enemy fleet is sunk; the end
	// screen, the stored stage, medals and ranking, and the way back to the main menu.
	[Fact]
	public void SinglePlayerBattlePlaysToTheEndAndBackToTheMenu()
	{
		SceneManager sm = Battle();
		Assert.Equal(GameState.SetUp, sm.inGameState);
		Player.RunScript("tap ship1_player1_0\nwait 40\ntap GUI/MoveButton\nwait 40\ndrag ship1_player1_0 240 160 340 160\nwait 60\ntap GUI/RotateRight\nwait 20\ntap GUI/DropButton\nwait 90");
		Assert.Equal(new Vector3(0, 0, 14), GameObject.Find("ship1_player1_0").transform.position);
		Assert.Equal(1, sm.CheckGridCell(0, new Vector2(-1, 13), 0));
		Player.RunScript("tap GUI/EndTurn\nwait 20");
		Assert.Contains("\"Bombs away! Let the battle begin!\"", Player.ScreenText());
		Player.RunScript("tap GUI/StartButton\nwait 60");
		Assert.Equal(GameState.Playing, sm.inGameState);

		bool computerPlayed = false;
		while (sm.inGameState != GameState.GameEnd)
		{
			Vector2 cell = Target(sm);
			Fire(sm, (int)cell.x, (int)cell.y); Console.WriteLine("DBG shot " + cell + " s=" + sm.GetScore(0) + " m=" + string.Join(",", sm.GetMedalList()) + " st=" + sm.inGameState + " ap=" + sm.GetActionPoint());
			if (sm.inGameState == GameState.WaitSwapPlayer)
			{
				Assert.Contains("\"Computer's turn\"", Player.ScreenText());
				int turns = sm.GetTurnLimit();
				Player.RunScript("tap GUI/StartButton");
				WaitFor(sm, GameState.PlayingMsg, GameState.GameEnd);
				if (sm.inGameState == GameState.GameEnd) break;
				Player.Step();
				Assert.Contains("\"Your turn\"", Player.ScreenText());
				Assert.Equal(turns - 1, sm.GetTurnLimit());
				WaitFor(sm, GameState.Playing);
				computerPlayed = true;
			}
		}
		Player.RunScript("wait 5");
		string end = Player.ScreenText(); Console.WriteLine("DEBUG " + end + " turns=" + sm.GetTurnLimit() + " medals=" + string.Join(",", sm.GetMedalList()));
		Assert.True(computerPlayed);
		Assert.Equal(0, sm.GetWinPlayer());
		Assert.Contains("\"You WIN!\"", end);
		Assert.Contains("\"Player 1 score : " + sm.GetScore(0).ToString("d4") + "\"", end);

		Player.RunScript("tap GUI/StartButton\nwait 10");
		Assert.Equal(1, PlayerPrefs.GetInt("FinishStage00"));
		Assert.Equal(GameState.InputName, sm.inGameState);
		Player.RunScript("touch 50 150\nwait 3\ntouch 70 110\nwait 3\ntap GUI/StartButton\nwait 10");
		Assert.Equal(GameState.ShowRanking, sm.inGameState);
		Assert.Equal("QA", PlayerPrefs.GetString("PlayerName0"));
		Assert.Equal(sm.GetScore(0), PlayerPrefs.GetInt("PlayerScore0"));
		Player.RunScript("tap GUI/StartButton\nwait 60");
		Assert.Equal(1, Player.LoadedScene);
		Assert.True(PlayerProfile.GetInstance().GetFinishStage(0));
	}
}
