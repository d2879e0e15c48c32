/*
 * Tests layout, input, GUI widget and sound components by running them inside a simulated player.
 * Each test class derives from PlayerTest, whose constructor resets the player, points PlayerPrefs
 * at one temp file per process, restores the UI scale, device model and orientation, and adds a
 * Probe object. Tests put their checks in Probe's static callbacks so they run during Update or
 * OnGUI, drive frames with Player.Run or Player.Step, and read what was drawn from Player.Drawn.
 * Parallel runs are disabled because the player, Probe callbacks and the Configuration instance
 * are shared state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the test's code in the player's frame loop: OnUpdate in Update, OnDraw in OnGUI.
public class Probe : MonoBehaviour
{
    /// <summary>
    /// Static so a test can set them without looking up the component; the PlayerTest constructor
    /// clears both, or an earlier test's lambda would keep running in the next one.
    /// </summary>
    public static Action OnUpdate, OnDraw;
    void Update() { if (OnUpdate != null) OnUpdate(); }
    void OnGUI() { if (OnDraw != null) OnDraw(); }
}

public abstract class PlayerTest
{
    /// <summary>
    /// Built once per process, so every test in the process shares the file; the process id keeps
    /// separate test processes apart.
    /// </summary>
    static readonly string prefs = Path.Combine(Path.GetTempPath(), "library-tests-" + Environment.ProcessId + ".prefs");

    /// <summary>
    /// xUnit makes a new instance for each test, so this reset runs before every test.
    /// </summary>
    protected PlayerTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Player.Reset();
        Probe.OnUpdate = Probe.OnDraw = null;
        // Later tests change the scale, model and orientation; resetting them here keeps one
        // test's changes from leaking into the next.
        UIUtil.UIScale = 1f;
        Configuration.GetInstance().Model = Configuration.MODEL_TYPE.IPAD_1G;
        Configuration.GetInstance().SetScreenOrientation(iPhoneScreenOrientation.LandscapeLeft);
        // Added after Reset so the probe lives in the new world.
        Player.Add("Probe", typeof(Probe));
    }

    protected static T Find<T>(string path) where T : Component { return GameObject.Find(path).GetComponent<T>(); }
    /// <summary>
    /// Single throws unless exactly one drawing of that kind exists, so each use also checks there
    /// is only one.
    /// </summary>
    protected static Player.Drawing DrawnBy(string kind) { return Player.Drawn.Single(d => d.Kind == kind); }
}

public class LayoutAndInputTests : PlayerTest
{
    /// <summary>
    /// Each row gives screen width and height, the expected SupportedResolution index, the layout
    /// size and scale; a 320x240 screen picks layout 5 at scale 0.66.
    /// </summary>
    [Theory]
    [InlineData(1024, 768, 0, 1024, 768, 1f)]
    [InlineData(1280, 720, 2, 1280, 720, 1f)]
    [InlineData(800, 480, 2, 800, 480, 1f)]
    [InlineData(480, 320, 3, 480, 320, 1f)]
    [InlineData(320, 240, 5, 320, 240, 0.66f)]
    public void Version_picks_the_layout_for_the_screen(int w, int h, int layout, int layoutW, int layoutH, float scale)
    {
        // A world with this screen size, which Version then reads.
        Player.Reset(w, h);
        Assert.Equal((SupportedResolution)layout, Version.BestFitResolution);
        Assert.Equal(layoutW, Version.SCREEN_WIDTH);
        Assert.Equal(layoutH, Version.SCREEN_HEIGHT);
        Assert.Equal(new Vector2(scale, scale), Version.BestFitScale);
    }

    [Fact]
    public void TouchHandler_gives_touches_with_y_from_the_top()
    {
        Player.Add("Touch", typeof(TouchHandler));
        Vector2 got = new Vector2(-1, -1);
        // Keeps the position of the last frame that had a touch.
        Probe.OnUpdate = () => { if (TouchHandler.touchCount > 0) got = TouchHandler.GetTouchPosition(0); };
        Player.Run("touch 100 40");
        // Adding TouchHandler leaves the model as IPHONE_2G instead of the constructor's IPAD_1G,
        // and y is flipped against a 320-high screen: 320 - 40 = 280.
        Assert.Equal(Configuration.MODEL_TYPE.IPHONE_2G, Configuration.GetInstance().Model);
        Assert.Equal(new Vector2(100, 280), got);
    }

    [Fact]
    public void Configuration_screen_size_and_conversion_follow_model_and_orientation()
    {
        Configuration conf = Configuration.GetInstance();
        // iPad in landscape is 1024x768; the iPhone 3G is low profile at 480x320, and an unknown
        // orientation swaps the sides to 320x480.
        Assert.Equal(new[] { 1024, 768 }, new[] { conf.GetScreenWidth(), conf.GetScreenHeight() });
        conf.Model = Configuration.MODEL_TYPE.IPHONE_3G;
        Assert.True(conf.IsLowProfileDevice());
        Assert.Equal(new[] { 480, 320 }, new[] { conf.GetScreenWidth(), conf.GetScreenHeight() });
        conf.SetScreenOrientation(iPhoneScreenOrientation.Unknown);
        Assert.Equal(new[] { 320, 480 }, new[] { conf.GetScreenWidth(), conf.GetScreenHeight() });
        Assert.Equal(new Vector2(100, 40), conf.ConvertScreenPosition(new Vector2(100, 40)));
    }

    [Fact]
    public void InputControl_reports_a_tap_then_a_drag()
    {
        var taps = new List<bool>();
        var drags = new List<bool>();
        Probe.OnUpdate = () => { taps.Add(Utility_InputControl.GetSingleTap()); drags.Add(Utility_InputControl.GetDrag(0)); };
        Player.Run("touch 50 60");
        // The tap is reported on the frame after the touch, not the first one.
        Assert.Equal(new[] { false, true }, taps);
        taps.Clear(); drags.Clear();
        Player.Run("drag Probe 10 10 40 50 3");
        Assert.Equal(new[] { false, true, true, true, false }, drags);
        // From (10,10) to (40,50) the vector is (30,40), so the length is 50.
        Assert.Equal(new Vector2(10, 10), Utility_InputControl.GetInitPos(0));
        Assert.Equal(new Vector2(30, 40), Utility_InputControl.GetDragVec(0));
        Assert.Equal(50, Utility_InputControl.GetDragLen(0));
        // No touch has index 5, so (-1,-1) comes back.
        Assert.Equal(new Vector2(-1, -1), Utility_InputControl.GetSnapPos(5));
        Player.Run("touch 50 60");   // a new touch starts with no drag
        Assert.Equal(0, Utility_InputControl.GetDragLen(0));
    }

    [Fact]
    public void GUITextureMgr_hands_out_its_pool_and_takes_it_back()
    {
        Player.Add("Pool/A", typeof(GUITextureObj));
        Player.Add("Pool/B", typeof(GUITextureObj));
        Player.Add("Pool", typeof(GUITextureMgr));
        var mgr = Find<GUITextureMgr>("Pool");
        // The pool hands out its objects in order, setting the given layer, and returns null once
        // all are out; ResetGUI takes them back, so A comes first again.
        GUITextureObj a = mgr.GetGUITexture(8);
        Assert.Equal("A", a.name);
        Assert.Equal(8, a.GameObj.layer);
        Assert.Equal("B", mgr.GetGUITexture(9).name);
        Assert.Null(mgr.GetGUITexture(8));
        mgr.ResetGUI();
        Assert.Same(a, mgr.GetGUITexture(2));
    }

    [Fact]
    public void UIStyleManager_finds_a_style_by_name_at_the_current_scale()
    {
        Player.Add("Styles/Full", typeof(UIStyle));
        Player.Add("Styles/Half", typeof(UIStyle));
        UIStyle full = Find<UIStyle>("Styles/Full"), half = Find<UIStyle>("Styles/Half");
        // Both styles share a name and differ only in scale, so the lookup picks by
        // UIUtil.UIScale: full at 1, half at 0.5.
        full.styleName = half.styleName = "title";
        full.style = "full";
        half.style = "half";
        half.scale = 0.5f;
        Player.Add("Styles", typeof(UIStyleManager));
        Assert.Same(full.style, UIStyleManager.GetInstance().GetStyle("title"));
        Assert.Null(UIStyleManager.GetInstance().GetStyle("body"));
        UIUtil.UIScale = 0.5f;
        Assert.Same(half.style, UIStyleManager.GetInstance().GetStyle("title"));
    }

    [Fact]
    public void Quads_and_texts_draw_where_the_layout_puts_them()
    {
        Player.Add("UI/Logo", typeof(GUIQuadObj));
        Player.Add("UI", typeof(GUIQuadMgr));
        Player.Add("Font/Title", typeof(GUITextObj));
        var quad = Find<GUIQuadObj>("UI/Logo");
        // Drawn width is Width times Scale.x: 100 x 2 = 200.
        quad.Visible = true; quad.Width = 100; quad.Height = 40; quad.Scale = new Vector2(2, 1);
        quad.SetPos(new Vector2(240, 300));
        var text = Find<GUITextObj>("Font/Title");
        text.Text = "Hi";
        text.Position = new Vector2(10, 20);
        Player.Step();
        // The position is the quad's centre with y from the bottom of a 320-high screen: x = 240 -
        // 200/2 = 140, y = 320 - 300 - 40/2 = 0; the text's y 20 likewise draws at 320 - 20 = 300.
        Assert.Equal(("UI/Logo", new Rect(140, 0, 200, 40)), (DrawnBy("box").Path, DrawnBy("box").Rect));
        Assert.Equal(("Font/Title", 10f, 300f, "Hi"), (DrawnBy("label").Path, DrawnBy("label").Rect.x, DrawnBy("label").Rect.y, DrawnBy("label").Text));
        // With the quad renderer and the text both disabled, the next frame draws nothing.
        Find<GUIQuadMgr>("UI").RendererEnabled(false);
        text.Enabled = false;
        Player.Step();
        Assert.Empty(Player.Drawn);
    }
}

public class WidgetTests : PlayerTest
{
    [Fact]
    public void Window_draws_its_children_inside_it()
    {
        var window = new UIWindow(new Rect(20, 30, 200, 100));
        var label = new UILabel(new Rect(5, 6, 100, 20), "Hello", "plain");
        // The label sits at window (20,30) plus its offset (5,6) plus padding 10 and 2, giving
        // (35,38); the width 100 loses 10 + 5 and the height 20 loses 2 + 3, giving 85x15.
        label.SetLabelPadding(10, 2, 5, 3);
        label.SetLabelColor(Color.white);
        // Given no colour, this label is drawn but reported invisible.
        var unpainted = new UILabel(new Rect(5, 40, 100, 20), "Unseen", "plain");
        var image = new UIImage("icon");
        image.SetPosition(50, 60);
        window.AddElement(label);
        window.AddElement(unpainted);
        window.AddElement(image);
        Probe.OnDraw = () => window.Draw();
        Player.Step();
        Assert.Equal(new Rect(20, 30, 200, 100), DrawnBy("window").Rect);
        Player.Drawing hello = Player.Drawn.Single(d => d.Text == "Hello");
        Assert.Equal((new Rect(35, 38, 85, 15), true), (hello.Rect, hello.Visible));
        Assert.False(Player.Drawn.Single(d => d.Text == "Unseen").Visible);
        // The image at (50,60) is offset by the window corner to (70,90).
        Assert.Equal(("icon", 70f, 90f), (DrawnBy("box").Text, DrawnBy("box").Rect.x, DrawnBy("box").Rect.y));
    }

    [Fact]
    public void ImageButton_ends_a_tap_only_inside_its_hit_area_and_window()
    {
        var window = new UIWindow(new Rect(0, 0, 100, 100));
        var button = new UIImageButton("button");
        // The hit area reaches past the window's 100x100, so only its overlap with the window ends
        // a tap.
        button.SetHitRect(new Rect(80, 80, 60, 60));
        window.AddElement(button);
        int ended = 0;
        Probe.OnDraw = () => { window.Draw(); if (button.IsJustEnded()) ended++; };
        Player.Step();
        // y 230 flips to 90 from the top, inside the hit area, but x 120 is past the window's
        // right edge.
        Player.Run("touch 120 230");   // in the hit area, outside the window
        Assert.Equal(0, ended);
        Player.Run("touch 90 230");
        Assert.Equal(1, ended);
    }

    [Fact]
    public void SelectableImageButton_toggles_and_shows_its_selected_image()
    {
        var button = new UISelectableImageButton("off", "on");
        button.SetHitRect(new Rect(10, 10, 30, 30));
        Probe.OnDraw = () => button.Draw();
        Player.Step();
        Assert.Equal("off", DrawnBy("box").Text);
        // y 300 flips to 20, inside the 10-40 hit area.
        Player.Run("touch 20 300");
        Assert.True(button.Selected);
        Assert.Equal("on", DrawnBy("box").Text);
    }

    [Fact]
    public void ScrollWindow_scrolls_wide_content_with_a_drag_and_stops_at_its_end()
    {
        // The 300-wide label in a 100-wide window can scroll at most 200 to the left.
        var window = new UIScrollWindow(new Rect(0, 0, 100, 50));
        var label = new UILabel(new Rect(0, 0, 300, 20), "Wide", "plain");
        window.AddElement(label);
        Probe.OnDraw = () => window.Draw();
        Player.Run("drag Probe 80 300 20 300 3");
        Assert.Equal(-58f, window.GetScrollXY().x, 3);   // -40 under the finger, then eased on release
        Player.Step(60);
        // After the ease the scroll stops at the far end, -200, and the label is drawn there.
        Assert.Equal(-200f, window.GetScrollXY().x);
        Assert.Equal(-200f, Player.Drawn.Single(d => d.Text == "Wide").Rect.x);

        var padded = new UIScrollWindow(new Rect(0, 0, 100, 50));
        // The 20-pixel left padding lets a rightward drag settle at +20.
        padded.AddElement(new UILabel(new Rect(0, 0, 300, 20), "Padded", "plain"), new RectOffset { left = 20 });
        Probe.OnDraw = () => padded.Draw();
        Player.Run("drag Probe 20 300 80 300 3");
        Player.Step(60);
        Assert.Equal(20f, padded.GetScrollXY().x);   // the left padding comes into view
    }

    [Fact]
    public void VerticalScrollbar_takes_its_value_from_the_touch()
    {
        // Blank textures are 0x0, so the bar is its 50-pixel touch margin: 100 high from y 0.
        var bar = new UIImageVerticalScrollbar("track", "fill", "knob", 0, 1);
        bar.SetPosition(200, 50);
        Probe.OnDraw = () => bar.Draw();
        Player.Run("touch 200 280");
        // y 280 flips to 40 on the 100-high bar, giving 0.4.
        Assert.Equal(0.4f, bar.CurrentRangeValue, 3);
        Player.Run("touch 200 220.5");
        Assert.Equal(0.99f, bar.CurrentRangeValue, 3);
        // With range 1-3 the same touch maps to 1 + 0.4 x 2 = 1.8.
        var ranged = new UIImageVerticalScrollbar("track", "fill", "knob", 1, 3);
        ranged.SetPosition(200, 50);
        Probe.OnDraw = () => ranged.Draw();
        Player.Run("touch 200 280");
        Assert.Equal(1.8f, ranged.CurrentRangeValue, 3);
    }
}

public class SoundTests : PlayerTest
{
    [Fact]
    public void SndManager_starts_the_music_fades_it_out_then_keeps_the_volume_set()
    {
        Player.Add("Sound", typeof(SndManager));
        var sound = Find<SndManager>("Sound");
        AudioSource music = GameObject.Find("AudBackground").audio;
        // Ten frames are enough for the music to have started.
        Player.Step(10);
        Assert.True(music.isPlaying);   // track 0, a quarter second after Awake
        sound.FadeMusic(SndManager.Fade.Out);
        // Sixty frames bring the fade out down to 0.
        Player.Step(60);
        Assert.Equal(0f, music.volume);
        sound.SetMusicVolume(0.5f);
        Player.Step();
        Assert.Equal(0.5f, music.volume);   // the fade ended at 0
    }
}
