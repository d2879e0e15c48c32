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
                    // The tutorial's pulsing pictures start before MainMenuPanel.Start switches the about panel off.
                    foreach (string t in new[] { "Tut02Bar", "Tut02Drop", "Tut03Bar", "Tut04W1Button", "Tut04W2Button", "Tut06Bar" })
                        Player.Add("UI/Tutorial/" + t, typeof(AboutButtonControl));
                    // MainMenuTouchControl.Start finds the buttons by name before MainMenuPanel.Start hides two.
                    Player.Add("GameScript/MainMenu", typeof(MainMenuTouchControl), typeof(MainMenuPanel));
                    foreach (string b in new[] { "1_singleplayer", "2_head2head", "3_ranking", "4_options", "5_about", "6_quickplay", "7_full" })
                        Player.Add("Resource/Button/menub" + b + "/menub" + b.Substring(1));
                    foreach (string t in Enum.GetNames(typeof(SoundManager.Track))) Player.Add("Sound/UI/" + t, typeof(AudioSource));
                    // The battle selection shows these quads whenever it is active; its script shows the others.
                    foreach (string b in new[] { "BackButton", "LeftButton", "RightButton", "StartButton", "Zone1", "Zone2", "Zone3", "Zone4" })
                        ((GUIQuadObj)GameObject.Find("UI/Head2Head/" + b).AddComponent(typeof(GUIQuadObj))).Visible = true;
                    // The option bars' full width, from the scene's layout (not in the project).
                    foreach (string b in new[] { "BarSFX", "BarMusic", "BarSen" }) ((GUIQuadObj)GameObject.Find("UI/MainMenu/" + b).AddComponent(typeof(GUIQuadObj))).Width = 200;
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
