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
			{ 1, Menu },
			{ 2, Battle }, { 3, Battle }, { 4, Battle }, { 5, Battle },
			{ 6, () => Player.Add("GameScript", typeof(changeScene)) },
		});
	}

	// The UI sound tracks, in the order of the track indices the scripts play.
	static readonly string[] UITracks = { "Splash01", "Splash02", "UIArrow", "GridNo", "Sonar", "UIFold01", "MissSplash03", "UIFold02", "Medal" };

	// The menu: its panel, the 3D buttons and the water under the slide camera (on the WorldCollision
	// layer that the touch code casts against), and the UI sound tracks.
	static void Menu()
	{
		Player.Add("GameScript/MainMenu", typeof(MainMenuPanel));
		foreach (string b in new[] { "1_singleplayer", "2_head2head", "3_ranking", "4_options", "5_about", "" })
		{
			string path = b == "" ? "Resource/watersurface_01" : "Resource/Button/menub" + b + "/menub" + b.Substring(1);
			Player.Add(path);
			GameObject.Find(path).layer = LayerMask.NameToLayer("WorldCollision");
		}
		foreach (string t in UITracks)
			Player.Add("Sound/UI/" + t, typeof(AudioSource));
		// The pulsing tutorial pictures, the buttons that the scene shows and no script does, and the
		// option bars' full width.
		foreach (string t in new[] { "Tut02Bar", "Tut02Drop", "Tut03Bar", "Tut04W1Button", "Tut04W2Button", "Tut06Bar" })
			Player.Add("UI/Tutorial/" + t, typeof(AboutButtonControl));
		foreach (string q in new[] { "BackButton", "LeftButton", "RightButton", "StartButton", "Zone1", "Zone2", "Zone3", "Zone4" })
			GameObject.Find("UI/Head2Head/" + q).GetComponent<GUIQuadObj>().Visible = true;
		foreach (string bar in new[] { "BarSFX", "BarMusic", "BarSen" }) GameObject.Find("UI/MainMenu/" + bar).GetComponent<GUIQuadObj>().Width = 200;
	}

	// GameCanvas starts the battle: its Start sets up the scene, and every other script of the
	// scene is looked up from there.
	static void Battle()
	{
		Player.Add("GameScript", typeof(GameCanvas));
		Player.Add("Skybox", typeof(SkyboxScript));
		// The in-game cameras, in CameraController's order: 0 the main view, 1 the slide view,
		// 3 the shooting view, 8 the computer's view.
		for (int i = 0; i <= 8; i++) Player.Add("GameScript/Camera/Camera" + i, typeof(Camera));
		// The shooting view looks down on the computer's side from behind it.
		GameObject.Find("GameScript/Camera/Camera3").transform.position = new Vector3(0, 15, -20);
		GameObject.Find("GameScript/Camera/Camera3").transform.rotation = Quaternion.Euler(60, 0, 0);
		// The option bars' full width.
		foreach (string bar in new[] { "BarSFX", "BarMusic", "BarSen" }) GameObject.Find("GUI/" + bar).GetComponent<GUIQuadObj>().Width = 200;
		// The player's shot and the drops of split and computer shots, Bomb1 on.
		for (int i = 0; i <= 20; i++) Player.Add(i == 0 ? "Bomb" : "Bomb" + i, typeof(Bomb));
		// The ship models, on the layer that the touch code casts against, with each one's launcher
		// and the muzzle that its shots leave from.
		string[] launchers = { "1_Partol_ship/ship1_Partol", "2_submarinebody/ship2_Submarine", "3_battleshipBody/ship3_Battleship", "4_destroyeBody/ship4_Destroyer", "5_CarrierBody/ship5_Carrier" };
		for (int i = 0; i < 5; i++)
		{
			Player.Add("Resource/Ship/ship" + (i + 1) + "_prefab/ship" + launchers[i] + "Rocket1/Muzzle");
			GameObject.Find("Resource/Ship/ship" + (i + 1) + "_prefab").layer = LayerMask.NameToLayer("WorldCollision");
			GameObject.Find("Resource/Ship/ship" + (i + 1) + "_prefab/ship" + launchers[i] + "Rocket1/Muzzle").transform.localPosition = Vector3.forward;
		}
		// The UI and bomb sound tracks, in the order of the track indices the scripts play.
		foreach (string t in UITracks)
			Player.Add("Sound/UI/" + t, typeof(AudioSource));
		foreach (string t in new[] { "CanonMove", "Fire", "Hit", "MissSplash5", "Bomb_Split", "Rocke_Whoosh" })
			Player.Add("Sound/SE_Bomb/" + t, typeof(AudioSource));
	}

	static int Main(string[] args)
	{
		Register();
		return Player.Main(args);
	}
}
