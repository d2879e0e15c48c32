using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	// A fresh install: its own PlayerPrefs file, no cached profile or layout table, the scene list
	// and a new world on a screen of that size.
	internal static void Install(int width = 480, int height = 320)
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		typeof(PlayerProfile).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		InterfaceBuilder.uiPosList = null;
		Program.Register();
		Player.Reset(width, height);
	}

	// A ship as SceneManager names it: type 0-4 of player 1 (phase 0) or 2.
	internal static ShipController Ship(int phase, int type)
	{
		return (ShipController)GameObject.Find("ship" + (type + 1) + "_player" + (phase + 1) + "_" + type).GetComponent(typeof(ShipController));
	}

	// Waits until the state is one of those given (at most 600 frames).
	internal static void WaitFor(SceneManager sm, params SceneManager.GameState[] states)
	{
		for (int i = 0; i < 600 && Array.IndexOf(states, sm.inGameState) < 0; i++) Player.Step();
	}

	// The first cell of an afloat ship of that side not hit yet.
	internal static Vector2 Target(SceneManager sm, int side)
	{
		Rect r = sm.GetWorldSize(side);
		for (int x = (int)r.x; x < r.x + r.width; x++)
			for (int z = (int)r.y; z < r.y + r.height; z++)
			{
				int v = sm.CheckGridCell(side, new Vector2(x, z), 0);
				if (v > 0 && v < 6 && Ship(side, v - 1).GetState() != ShipController.ShipState.ShipSink && !Ship(side, v - 1).GetShipHit().Contains(new Vector2(x, z)))
					return new Vector2(x, z);
			}
		return Vector2.zero;
	}
}

public class StartTests
{
	// Job A1: the licence check is refused on this machine, so the popup shows and the splash waits;
	// tapping the popup's button bounces it and then quits.
	[Fact]
	public void RefusedLicenceShowsPopupAndItsButtonQuits()
	{
		Game.Install();
		GameCanvas.liscenseState = CheckLiscense.LiscenseState.NotYetCheckd;
		Player.Load(0);
		Player.RunScript("wait 120");

		string screen = Player.ScreenText();
		Assert.Equal(CheckLiscense.LiscenseState.CannotAscessServer, GameCanvas.liscenseState);
		Assert.Contains("\"Your game is not licensed. Please make sure you", screen);
		Assert.Contains("cs@studio.example\"", screen);
		Assert.Contains("\"YES\"", screen);
		Assert.DoesNotContain("Enable music and SFX?", screen);

		Player.RunScript("tap UI/Popup/MainButton\nwait 5");
		Assert.False(Player.HasQuit);
		Player.RunScript("wait 25");
		Assert.True(Player.HasQuit);
	}
}
