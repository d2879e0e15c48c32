using System;
using System.IO;
using UnityEngine;
using Xunit;

public class BattleTests
{
	// A fresh profile, then the battle as the battle selection starts it (stage, mode, rounds),
	// waited on until its set-up message has faded.
	static void Start(int mode, int rounds)
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		Program.Register();
		Player.Reset();
		GameCanvas.lastScene = 6;
		GameCanvas.nextScene = 2;
		GameCanvas.nextLevel = 0;
		GameCanvas.playMode = mode;
		GameCanvas.turnLimit = rounds;
		Player.Load(2);
		Player.RunScript("wait 140");
	}

	// Job B5: the in-game options show the bars; a tap on the SFX bar sets the volume, which is
	// stored when the options close.
	[Fact]
	public void InGameOptionsStoreTheVolume()
	{
		Start(0, 20);
		Player.RunScript("tap GUI/Pause\nwait 10");
		Assert.Contains("\"SFX\\n\\nMusic\\n\\nSensitivity\"", Player.ScreenText());
		Player.RunScript("tap GUI/BarSFX 263 100\nwait 5\ntap GUI/Pause\nwait 10");
		Assert.DoesNotContain("Sensitivity", Player.ScreenText());
		Assert.Equal(30, PlayerPrefs.GetInt("SEVolume"));
	}
}
