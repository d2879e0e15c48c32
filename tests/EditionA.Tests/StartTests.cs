using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	// A fresh install: its own PlayerPrefs file, no cached profile, the scene list and a new world.
	internal static void Install()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		typeof(PlayerProfile).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Program.Register();
		Player.Reset();
	}

	// A ship as SceneManager names it: type 0-4 of player 1 (phase 0) or 2.
	internal static ShipController Ship(int phase, int type)
	{
		return (ShipController)GameObject.Find("ship" + (type + 1) + "_player" + (phase + 1) + "_" + type).GetComponent(typeof(ShipController));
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
