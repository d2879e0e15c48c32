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
            { 1, () => Player.Add("GameScript/MainMenu", typeof(MainMenuPanel), typeof(MainMenuTouchControl)) },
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
