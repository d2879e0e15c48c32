using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	// A fresh install: its own PlayerPrefs file, the scene list and a new world.
	internal static void Install()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		Program.Register();
		Player.Reset();
	}
}

public class StartTests
{
	// Job B1: the splash fades the logo in and out, then asks about sound with its two buttons.
	[Fact]
	public void SplashEndsOnTheSoundQuestion()
	{
		Game.Install();
		Player.Load(0);
		Player.RunScript("wait 45");
		Assert.Contains("quad Splash/Logo ", Player.ScreenText());
		Player.RunScript("wait 75");

		string screen = Player.ScreenText();
		Assert.DoesNotContain("Splash/Logo", screen);
		Assert.Contains("\"Enable music and SFX?\"", screen);
		Assert.Contains("quad UI/SplashButton/SoundOn ", screen);
		Assert.Contains("quad UI/SplashButton/SoundOff ", screen);
	}
}
