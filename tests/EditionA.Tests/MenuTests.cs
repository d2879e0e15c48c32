using System;
using UnityEngine;
using Xunit;

static class Menu
{
	// A fresh install behind the licence (the test sets the state itself); toMenu plays through the
	// splash (SoundOn) and dismisses the tap-to-start screen.
	internal static void Start(bool toMenu = true, int width = 480, int height = 320)
	{
		Game.Install(width, height);
		GameCanvas.liscenseState = CheckLiscense.LiscenseState.Liscensed;
		GameCanvas.drawTapSplash = true;
		GameCanvas.nextScene = GameCanvas.SCENE_INDEX.SPLASH;
		Player.Load(0);
		if (toMenu) Player.RunScript("wait 120\ntap UI/SplashButton/SoundOn\nwait 30\ntouch 100 100\nwait 5");
	}

	internal static string Screen(string script)
	{
		Player.RunScript(script);
		return Player.ScreenText();
	}

	internal static AudioSource Audio(string path) { return GameObject.Find(path).GetComponent<AudioSource>(); }
}

public class MenuTests
{
	// Job A2: SoundOff stores both volumes as 0, the loading view shows, scene 6 shows the splash's
	// loading view and then the main menu opens with its tap-to-start splash; a touch shows the logo
	// and the menu music plays at the stored volume.
	[Fact]
	public void SoundOffStoresZeroVolumesAndReachesTheMainMenuThroughScene6()
	{
		Menu.Start(false);
		Assert.Contains("\"Enable music and SFX?\"", Menu.Screen("wait 120"));

		string screen = Menu.Screen("tap UI/SplashButton/SoundOff\nwait 12");
		Assert.Equal(0, PlayerPrefs.GetInt("SEVolume"));
		Assert.Equal(0, PlayerPrefs.GetInt("BGVolume"));
		Assert.Contains("text UIFont/MainMenu/Loading (245, 270) \"Loading\"", screen);

		screen = Menu.Screen("wait 6");
		Assert.Equal(6, Player.LoadedScene);
		Assert.Contains("quad UI/SplashLogo/MainLogo", screen);
		Assert.Contains("\"Loading\"", screen);

		screen = Menu.Screen("wait 10");
		Assert.Equal(1, Player.LoadedScene);
		Assert.Contains("quad UI/OnScreenUI/TapStart", screen);
		screen = Menu.Screen("touch 100 100\nwait 2");
		Assert.DoesNotContain("TapStart", screen);
		Assert.Contains("quad UI/_ipad_SplashLogoLeft/MainLogo", screen);
		AudioSource music = Menu.Audio("Sound/BGMusic");
		Assert.Equal("BS Menu", music.clip.name);
		Assert.Equal(0f, music.volume);
	}

	// Job A3: a menu button slides the camera and opens its panel; the panel's Back returns.
	[Fact]
	public void MenuButtonOpensItsPanelAndBackReturns()
	{
		Menu.Start();
		string screen = Menu.Screen("tap Resource/Button/menub1_singleplayer/menub_singleplayer\nwait 5");
		Assert.DoesNotContain("SINGLE PLAYER", screen);
		screen = Menu.Screen("wait 20");
		Assert.Contains("text UIFont/Head2Head/Title (160, 35) \"SINGLE PLAYER\"", screen);
		Assert.Contains("\"Frozen Front\"", screen);
		Assert.DoesNotContain("MainLogo", screen);

		screen = Menu.Screen("tap UI/Head2Head/BackButton\nwait 30");
		Assert.DoesNotContain("Head2Head", screen);
		Assert.Contains("quad UI/_ipad_SplashLogoLeft/MainLogo", screen);
		Assert.Equal(MainMenuPanel.UI.MainMenu, ((MainMenuPanel)GameObject.Find("GameScript/MainMenu").GetComponent(typeof(MainMenuPanel))).GetCurrentInterface());
	}
}
