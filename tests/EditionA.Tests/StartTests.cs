using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	// Job A1: the licence check is refused on this machine, so the popup shows and the splash waits;
	// tapping the popup's button bounces it and then quits.
	[Fact]
	public void RefusedLicenceShowsPopupAndItsButtonQuits()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		Program.Register();
		Player.Reset();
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
