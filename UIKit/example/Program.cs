using System;
using System.Collections.Generic;
using UnityEngine;

// The UIKit library's example: a window of the widget kit with a label and a button; a tap on the
// button changes the label.
public class Demo : MonoBehaviour
{
    UIWindow window;
    UILabel label;
    UIImageButton button;
    int taps;

    void Awake()
    {
        // Touches come with y up from the bottom; this orientation turns them into GUI coordinates.
        Configuration.GetInstance().SetScreenOrientation(iPhoneScreenOrientation.LandscapeLeft);
        window = new UIWindow(new Rect(90, 60, 300, 200));
        label = new UILabel(new Rect(20, 20, 260, 30), "Not tapped yet", "label");
        label.SetLabelColor(Color.white);
        button = new UIImageButton("OkButton");
        button.SetPosition(110, 120);
        // Blank textures have no size, so the button's touch area is given on screen.
        button.SetHitRect(new Rect(200, 180, 80, 40));
        window.AddElement(label);
        window.AddElement(button);
    }

    void OnGUI()
    {
        window.Draw();
        if (button.IsJustEnded()) label.Text = "Tapped " + (++taps) + " time(s)";
    }
}

public static class Program
{
    static int Main(string[] args)
    {
        Player.SetScenes(new Dictionary<int, Action> { { 0, () => Player.Add("Demo", typeof(Demo)) } });
        Player.Reset();
        Player.Load(0);
        Player.RunScript("wait 1\nscreen\ntouch 240 120\nwait 1\nscreen");
        return 0;
    }
}
