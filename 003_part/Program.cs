using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The classic edition's start: the build's scene list, each scene with the scripts that nothing
/// else looks up (the others are made when first looked up), then the player.
/// </summary>
public static class Program
{
	public static void Register()
	{
		Player.SetScenes(new Dictionary<int, Action> {
			{ 0, () => Player.Add("UI/Splash", typeof(Splash)) },
			{ 1, () => Player.Add("GameScript/MainMenu", typeof(MainMenuPanel)) },
			{ 2, Battle }, { 3, Battle }, { 4, Battle }, { 5, Battle },
			{ 6, () => Player.Add("GameScript", typeof(changeScene)) },
		});
	}

	// GameCanvas starts the battle: its Start sets up the scene, and every other script of the
	// scene is looked up from there.
	static void Battle()
	{
		Player.Add("GameScript", typeof(GameCanvas));
		Player.Add("Skybox", typeof(SkyboxScript));
	}

	static int Main(string[] args)
	{
		Register();
		return Player.Main(args);
	}
}
