global using GameState = SceneManager.GameState;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Edition A's start: the build's scene list, in GameCanvas.SCENE_INDEX order, with the root
/// scripts of each scene (the scripts that other scripts look up are added when first looked up).
/// </summary>
public static class Program
{
    public static void Register()
    {
        Action inGame = () =>
        {
            Player.Add("GameScript", typeof(GameCanvas), typeof(TouchController));
            Player.Add("GameScript/Scene", typeof(SceneManager));
            Player.Add("InGameUI", typeof(InGamePanel));
            Player.Add("Bomb", typeof(Bomb));
            // The split and computer bombs (up to ten cells a turn), the ship prefabs on the picking
            // layer, the sound sources in SoundManager's order, and the cameras in CameraController's
            // order (0 main, 1 slide, 3 shooting, 8 computer) with their poses.
            for (int i = 1; i <= 10; i++)
            {
                Player.Add("Bomb" + i, typeof(Bomb));
                if (i > 5) continue;
                Player.Add("Resource/Ship/ship" + i + "_prefab");
                if (i < 3) Player.Add("Resource/player" + i + "Record");
                GameObject.Find("Resource/Ship/ship" + i + "_prefab").layer = LayerMask.NameToLayer("WorldCollision");
            }
            foreach (string track in Enum.GetNames(typeof(SoundManager.Track)))
                Player.Add("Sound/UI/" + track, typeof(AudioSource));
            foreach (string se in new[] { "Canon_Move", "Fire", "Hit", "MissSplash5", "Bomb_Split", "Rocke_Whoosh" })
                Player.Add("Sound/SE_Bomb/SE_" + se, typeof(AudioSource));
            string[] cams = { "MainCamera", "SlideCamera", "Camera2", "ShootingCamera", "Camera4", "Camera5", "Camera6", "Camera7", "AICamera" };
            for (int i = 0; i < cams.Length; i++)
            {
                Player.Add("GameScript/Camera/" + cams[i], typeof(Camera), typeof(AudioListener));
                Transform cam = GameObject.Find("GameScript/Camera/" + cams[i]).transform;
                // The player's grid is centred on z = 12, the enemy's on z = -12.
                cam.position = i == 3 ? new Vector3(0, 14, 2) : i == 8 ? new Vector3(0, 12, -4) : new Vector3(0, 14, 26);
                cam.LookAt(new Vector3(0, 0, i == 3 ? -12 : 12));
            }
            // The option bars' full width, and the ship models' hulls with the launcher that ShipController
            // finds on each and the muzzle that its shots leave from, from the scene (not in the project).
            foreach (string b in new[] { "BarSFX", "BarMusic", "BarSen" }) ((GUIQuadObj)GameObject.Find("GUI/" + b).GetComponent(typeof(GUIQuadObj))).Width = 200;
            string[] hulls = { "ship1_Partol_ship", "ship2_submarinebody", "ship3_battleshipBody", "ship4_destroyeBody", "ship5_CarrierBody" };
            string[] launchers = { "ship1_Partol", "ship2_Submarine", "ship3_Battleship", "ship4_Destroyer", "ship5_Carrier" };
            for (int i = 0; i < hulls.Length; i++)
            {
                string hull = "Resource/Ship/ship" + (i + 1) + "_prefab/" + hulls[i], muzzle = hull + "/" + launchers[i] + "Rocket1/Muzzle";
                Player.Add(hull, typeof(MeshRenderer));
                Player.Add(muzzle);
                GameObject.Find(muzzle).transform.localPosition = Vector3.forward;
            }
        };
        Player.SetScenes(new Dictionary<int, Action>
        {
            { 0, () =>
                {
                    Player.Add("GameScript", typeof(GameCanvas));
                    Player.Add("UI/MainMenu", typeof(Splash));
                    Player.Add("UI/Popup/MainButton", typeof(LiscenseButtonControl));
                } },
            { 1, () =>
                {
                    // The tutorial's pulsing pictures and the large layouts' MoreGame (outside UI/About) start
                    // before MainMenuPanel.Start switches the about panel off.
                    foreach (string t in new[] { "Tut02Bar", "Tut02Drop", "Tut03Bar", "Tut04W1Button", "Tut04W2Button", "Tut06Bar" })
                        Player.Add("UI/Tutorial/" + t, typeof(AboutButtonControl));
                    Player.Add("UI/_ipad_Texture3/MoreGame", typeof(AboutButtonControl));
                    // MainMenuTouchControl.Start finds the buttons by name before MainMenuPanel.Start hides two.
                    Player.Add("GameScript/MainMenu", typeof(MainMenuTouchControl), typeof(MainMenuPanel));
                    foreach (string b in new[] { "1_singleplayer", "2_head2head", "3_ranking", "4_options", "5_about", "6_quickplay", "7_full" })
                        Player.Add("Resource/Button/menub" + b + "/menub" + b.Substring(1));
                    foreach (string t in Enum.GetNames(typeof(SoundManager.Track))) Player.Add("Sound/UI/" + t, typeof(AudioSource));
                    // The battle selection shows these quads whenever it is active; its script shows the others.
                    foreach (string b in new[] { "BackButton", "LeftButton", "RightButton", "StartButton", "Zone1", "Zone2", "Zone3", "Zone4" })
                        ((GUIQuadObj)GameObject.Find("UI/Head2Head/" + b).AddComponent(typeof(GUIQuadObj))).Visible = true;
                    // The option bars' full width, from the scene's layout (not in the project); the 1024-wide
                    // layouts keep theirs under _ipad_Texture2.
                    foreach (string root in new[] { "UI/MainMenu/", "UI/_ipad_Texture2/" })
                        foreach (string b in new[] { "BarSFX", "BarMusic", "BarSen" }) ((GUIQuadObj)GameObject.Find(root + b).AddComponent(typeof(GUIQuadObj))).Width = 200;
                } },
            { 2, inGame }, { 3, inGame }, { 4, inGame }, { 5, inGame },
            { 6, () => Player.Add("GameScript", typeof(changeScene)) },
        });
    }

    static int Main(string[] args)
    {
        Register();
        return Player.Main(args);
    }
}
