using System;
using System.Collections;
using UnityEngine;
using Xunit;
using GameState = SceneManager.GameState;

public class BattleTests
{
	// A single-player battle (stage 0: 8x8), as the battle selection leaves it, up to the tap on TapToStart.
	static SceneManager Battle(int rounds = 20, int stage = 0)
	{
		Game.Install();
		GameCanvas.liscenseState = CheckLiscense.LiscenseState.Liscensed;
		GameCanvas.nextScene = GameCanvas.SCENE_INDEX.INGAME_01;
		GameCanvas.nextLevel = stage;
		GameCanvas.playMode = SceneManager.Mode.Single;
		GameCanvas.turnLimit = rounds;
		Player.Load(2);
		Player.RunScript("wait 10\ntap InGameUI/Loading_Option/TapToStart\nwait 120");
		return SceneManager.GetInstance();
	}

	// Picks an afloat ship of the player, opens its attack view, aims at the enemy cell (x, z) by dragging over the
	// attack zone (20 pixels move the view one unit, along the ground by the view's slope) and fires the weapon.
	static void Fire(SceneManager sm, int x, int z, int weapon = 1)
	{
		int type = 0;
		while (Game.Ship(0, type).GetState() == ShipController.ShipState.ShipSink) type++;
		Player.RunScript("tap " + Game.Ship(0, type).name + "\nwait 40\ntap GUI/AttackButton\nwait 40");
		Vector3 aim = Game.Ship(0, type).GetAttackPos();
		Vector3 ahead = ((CameraController)GameObject.Find("GameScript/Camera").GetComponent(typeof(CameraController))).GetCurrentCamera().transform.forward;
		float slope = Mathf.Sqrt(ahead.x * ahead.x + ahead.z * ahead.z);
		Player.RunScript("drag Map/AttackZone 240 160 " + (240 - (x - aim.x) * 20) + " " + (160 - (z - aim.z) * 20 / slope) + "\nwait 5");
		Player.RunScript("tap GUI/Weapon0" + weapon + "\nwait 10\ntap GUI/FireButton\nwait 30");
		Game.WaitFor(sm, GameState.Playing, GameState.WaitSwapPlayer, GameState.GameEnd);
	}

	// Job A5: set-up (move, turn, drop), then play against the computer until the enemy fleet is sunk; the end
	// screen, the stored stage, medals and ranking, and the way back to the main menu.
	[Fact]
	public void SinglePlayerBattlePlaysToTheEndAndBackToTheMenu()
	{
		SceneManager sm = Battle();
		Assert.Equal(GameState.SetUp, sm.inGameState);
		// Dragged over another ship: one cell red, one blue, and the drop is refused.
		Player.RunScript("tap ship1_player1_0\nwait 40\ntap GUI/MoveButton\nwait 40\ndrag ship1_player1_0 240 160 440 160\nwait 60");
		Assert.Equal(new[] { (int)SceneManager.GridColor.Red, (int)SceneManager.GridColor.Blue }, Array.ConvertAll(GameObject.FindGameObjectsWithTag("TempGrid"),
			g => (int)((GridInfo)g.GetComponent(typeof(GridInfo))).GetIndicatorType()));
		Player.RunScript("tap GUI/DropButton\nwait 20");
		Assert.Equal(GameState.MoveShip, sm.inGameState);
		Player.RunScript("drag ship1_player1_0 240 160 140 160\nwait 60\ntap GUI/RotateRight\nwait 20\ntap GUI/DropButton\nwait 90");
		Assert.Equal(new Vector3(-1, 0, 14), GameObject.Find("ship1_player1_0").transform.position);
		Assert.Equal(1, sm.CheckGridCell(0, new Vector2(-2, 13), 0));
		Player.RunScript("tap GUI/EndTurn\nwait 20");
		Assert.Contains("\"Bombs away! Let the battle begin!\"", Player.ScreenText());
		Player.RunScript("tap GUI/StartButton\nwait 60");
		Assert.Equal(GameState.Playing, sm.inGameState);

		bool computerPlayed = false;
		for (int shot = 0; shot < 60 && sm.inGameState != GameState.GameEnd; shot++)
		{
			Vector2 cell = Game.Target(sm, 1);
			Fire(sm, (int)cell.x, (int)cell.y);
			if (sm.inGameState == GameState.WaitSwapPlayer)
			{
				Assert.Contains("\"Computer's turn\"", Player.ScreenText());
				int turns = sm.GetTurnLimit();
				Player.RunScript("tap GUI/StartButton");
				Game.WaitFor(sm, GameState.PlayingMsg, GameState.GameEnd);
				if (sm.inGameState == GameState.GameEnd) break;
				Player.Step();
				Assert.Contains("\"Your turn\"", Player.ScreenText());
				Assert.Equal(turns - 1, sm.GetTurnLimit());
				Game.WaitFor(sm, GameState.Playing);
				computerPlayed = true;
			}
		}
		Player.RunScript("wait 5");
		string end = Player.ScreenText();
		Assert.True(computerPlayed);
		Assert.Equal(0, sm.GetWinPlayer());
		Assert.Contains("\"You WIN!\"", end);
		Assert.Contains("\"CONGRATULATIONS!!\\nYou have won new medals.\"", end);
		Assert.Contains("\"Player 1 score : " + sm.GetScore(0).ToString("d4") + "\"", end);

		Player.RunScript("tap GUI/StartButton\nwait 10");
		Assert.Equal(1, PlayerPrefs.GetInt("FinishStage00"));
		Assert.Equal(new[] { 1, 1, 0 }, sm.GetMedalList());
		Assert.Equal(1, PlayerPrefs.GetInt("Medal000"));
		Assert.Equal(1, PlayerPrefs.GetInt("Medal001"));
		Assert.Equal(GameState.InputName, sm.inGameState);
		Player.RunScript("touch 50 150\nwait 3\ntouch 70 110\nwait 3\ntap GUI/StartButton\nwait 10");
		Assert.Equal(GameState.ShowRanking, sm.inGameState);
		Assert.Equal("QA", PlayerPrefs.GetString("PlayerName0"));
		Assert.Equal(sm.GetScore(0), PlayerPrefs.GetInt("PlayerScore0"));
		Player.RunScript("tap GUI/StartButton\nwait 60");
		Assert.Equal(1, Player.LoadedScene);
		Assert.True(PlayerProfile.GetInstance().GetFinishStage(0));
		Assert.Equal(new ArrayList { 1, 1, 0 }, PlayerProfile.GetInstance().GetMedalList(0));
	}

	// Stages 0, 1, 2 have 8, 12, 16 cells a side; both fleets are placed inside their grids with each ship's size in
	// cells; reads outside a grid give -1; writing returns the old value, removing clamps at 0.
	[Fact]
	public void GridCellsHoldEachFleetAndAnswerOutsideWithMinusOne()
	{
		SceneManager sm = null;
		for (int stage = 2; stage >= 0; stage--)
		{
			sm = Battle(20, stage);
			int size = 8 + 4 * stage;
			for (int phase = 0; phase < 2; phase++)
			{
				Rect r = sm.GetWorldSize(phase);
				Assert.Equal(size, r.width);
				int[] cells = new int[11];
				for (int x = (int)r.x; x < r.x + size; x++)
					for (int z = (int)r.y; z < r.y + size; z++) cells[sm.CheckGridCell(phase, new Vector2(x, z), 0)]++;
				Assert.Equal(new[] { 2, 3, 3, 4, 5 }, new[] { cells[1], cells[2], cells[3], cells[4], cells[5] });
				Assert.Equal(-1, sm.CheckGridCell(phase, new Vector2(r.x - 1, r.y), 0));
				Assert.Equal(-1, sm.CheckGridCell(phase, new Vector2(r.x, r.y + size), 0));
			}
		}
		Vector2 free = new Vector2(1, 15);
		Assert.Equal(0, sm.CheckGridCell(0, free, 1, 4));
		Assert.Equal(4, sm.CheckGridCell(0, free, 2, 9));
		Assert.Equal(0, sm.CheckGridCell(0, free, 0));
	}

	// +50 a new hit, +100 the first hit (weapon 1: WINDFALL medal), +(chain - 1) * 50 on a hit turn, size * 50 for a
	// sunk ship; a miss ends the chain. The shot cells are marked hit or miss.
	[Fact]
	public void ScoringAndChain()
	{
		SceneManager sm = Battle();
		Player.RunScript("tap GUI/EndTurn\nwait 20\ntap GUI/StartButton\nwait 60");
		Fire(sm, -3, -10);
		Assert.Equal(150, sm.GetScore(0));
		Assert.Equal(1, sm.GetMedalList()[1]);
		Fire(sm, -3, -9);
		Assert.Equal(ShipController.ShipState.ShipSink, Game.Ship(1, 0).GetState());
		Assert.Equal(350, sm.GetScore(0));
		Fire(sm, 3, -16);
		Assert.Equal(350, sm.GetScore(0));
		Fire(sm, -2, -11);
		Assert.Equal(400, sm.GetScore(0));
		Assert.Equal((int)SceneManager.GridColor.Hit, (int)((GridInfo)GridInfo.Find("Grid-2-11").GetComponent(typeof(GridInfo))).GetIndicatorType());
		Assert.Equal((int)SceneManager.GridColor.Miss, (int)((GridInfo)GridInfo.Find("Grid3-16").GetComponent(typeof(GridInfo))).GetIndicatorType());
	}

	// A shot that reaches its target lies on the water at launch scale.
	[Fact]
	public void ShotLandsOnTheWaterAtLaunchScale()
	{
		Battle();
		Player.RunScript("tap GUI/EndTurn\nwait 20\ntap GUI/StartButton\nwait 60\ntap ship1_player1_0\nwait 40\ntap GUI/AttackButton\nwait 40\ntap GUI/FireButton");
		Bomb bomb = GameObject.Find("Bomb").GetComponent<Bomb>();
		for (int i = 0; i < 300 && bomb.GetBombState() != Bomb.BombState.ToTarget; i++) Player.Step();
		Assert.Equal(0, bomb.transform.position.y);
		Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), bomb.transform.localScale);
	}

	// A turn has 5 points: moving in play costs 1 within the ship's range, weapon 2 costs the ship's size and is
	// refused without enough points; with none left the computer's turn is offered.
	[Fact]
	public void ActionPoints()
	{
		SceneManager sm = Battle();
		Player.RunScript("tap GUI/EndTurn\nwait 20\ntap GUI/StartButton\nwait 60");
		Player.RunScript("tap ship1_player1_0\nwait 40\ntap GUI/MoveButton\nwait 40\ndrag ship1_player1_0 240 160 290 160\nwait 60\ntap GUI/DropButton\nwait 130");
		Assert.Equal(4, sm.GetActionPoint());
		Assert.Equal(new Vector3(-1, 0, 14), GameObject.Find("ship1_player1_0").transform.position);
		Player.RunScript("tap ship5_player1_4\nwait 40\ntap GUI/AttackButton\nwait 40\ntap GUI/Weapon02\nwait 10");
		Assert.Equal(GameState.AttackShip, sm.inGameState);
		Assert.Equal(0, Game.Ship(0, 4).GetCurrentWeapon());
		Player.RunScript("tap GUI/BackButton\nwait 40\ntap GUI/BackButton\nwait 40");
		Fire(sm, 0, -12, 2);
		Assert.Equal(2, sm.GetActionPoint());
		Fire(sm, 0, -13);
		Fire(sm, 0, -14);
		Assert.Equal(GameState.WaitSwapPlayer, sm.inGameState);
		Assert.Contains("\"Computer's turn\"", Player.ScreenText());
	}

	// Ending each turn at once, the computer sinks the whole fleet: "You LOSE!". With one round chosen, the first
	// computer turn ends the match in a draw.
	[Fact]
	public void LoseAndDraw()
	{
		SceneManager sm = Battle();
		Player.RunScript("tap GUI/EndTurn\nwait 20\ntap GUI/StartButton\nwait 60");
		for (int round = 0; round < 20 && sm.inGameState != GameState.GameEnd; round++)
		{
			Player.RunScript("tap GUI/EndTurn\nwait 20\ntap GUI/StartButton");
			Game.WaitFor(sm, GameState.Playing, GameState.GameEnd);
		}
		Player.RunScript("wait 200");
		Assert.Equal(1, sm.GetWinPlayer());
		Assert.True(sm.GetTurnLimit() > 0);
		Assert.Contains("\"You LOSE!\"", Player.ScreenText());

		sm = Battle(1);
		Player.RunScript("tap GUI/EndTurn\nwait 20\ntap GUI/StartButton\nwait 60\ntap GUI/EndTurn\nwait 20\ntap GUI/StartButton");
		Game.WaitFor(sm, GameState.GameEnd);
		Player.Step();
		Assert.Equal(2, sm.GetWinPlayer());
		Assert.Contains("\"It's a DRAW\"", Player.ScreenText());
		Assert.Contains("\"No medals achieved\"", Player.ScreenText());
	}
}
