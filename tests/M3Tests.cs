/*
 * Tests the scene that the menu opens with "an_start" and then "an_m3". Panels open one at a time
 * in place of six buttons. Item picks set sprites on the figure's slots, a one-piece excludes top
 * and bottom, and a clear hides the worn slots while keeping the hair. The photo and back buttons
 * are also checked.
 */
using UnityEngine;
using Xunit;
using static Play;

public class M3Tests
{
    static readonly string[] Buttons = { "ui2", "ui_toufa", "ui_shangyi", "ui_xiayi", "ui_lianyi", "ui_xiezhi" };
    static readonly string[] Panels = { "lan_tofa", "lan_shangyi", "lan_xiayi", "lan_lianyi", "lan_xiezhi" };
    static readonly string[] Worn = { "shangyi", "xiayi", "lianyi", "xiezi" };

    /// <summary>
    /// Every test enters the scene through the same two menu clicks before its own clicks.
    /// </summary>
    static void M3(params string[] clicks)
    {
        Start("an_start", "an_m3");
        foreach (string click in clicks)
            Click(click);
    }

    [Fact]
    public void EachPanelOpensAloneOverTheButtonsAndClosingBringsThemBack()
    {
        M3();
        string[] clicks = { "lan_tofa_fun", "lan_shangyi_fun", "lan_xiayi_fun", "lan_lianyi_fun", "lan_xie_fun" };
        // Click i opens Panels[i] alone; note that "lan_xie_fun" opens "lan_xiezhi". Closing with
        // "xiaoshi_fun" always restores all six buttons.
        for (int i = 0; i < clicks.Length; i++)
        {
            Click(clicks[i]);
            Assert.Equal(new[] { Panels[i] }, ShownOf(Panels));
            Assert.Empty(ShownOf(Buttons));
            Click("xiaoshi_fun");
            Assert.Empty(ShownOf(Panels));
            Assert.Equal(Buttons, ShownOf(Buttons));
        }
    }

    [Fact]
    public void ItemsGoOnTheFigureAndShoesShowAgainAfterAClear()
    {
        M3("Show_toufa t-05-1", "Show_lianyi l-12-1");
        // Picking the one-piece gives shangyi and xiayi fixed sprite names and shows lianyi.
        Assert.Equal(new[] { "t-05-1", "l-12-1", "kkk", "kkkk" }, new[] { Sprite("toufa"), Sprite("lianyi"), Sprite("shangyi"), Sprite("xiayi") });
        Assert.True(Shown("lianyi"));
        // A top pick hides lianyi, gives it a fixed sprite name, and shows shangyi, xiayi and
        // xiezi.
        Click("Show_shangyi s-03-1");
        Assert.Equal(new[] { "shangyi", "xiayi", "xiezi" }, ShownOf(Worn));
        Assert.Equal(new[] { "s-03-1", "llll" }, new[] { Sprite("shangyi"), Sprite("lianyi") });
        Click("Show_xiayi x-09-1");
        Assert.Equal("x-09-1", Sprite("xiayi"));

        // The clear hides all four worn slots and keeps toufa. A later shoe pick then shows xiezi
        // by itself.
        Click("Shanchu");
        Assert.Empty(ShownOf(Worn));
        Assert.True(Shown("toufa"));
        Click("Show_xiezi xx-07-1");
        Assert.Equal(new[] { "xiezi" }, ShownOf(Worn));
        Assert.Equal("xx-07-1", Sprite("xiezi"));
    }

    [Fact]
    public void RandomOutfitsWearTopAndBottomOrTheOnePieceAndShoes()
    {
        // Because the run starts cleared, any shown xiezi comes from the random outfit itself.
        M3("Shanchu");
        for (int n = 0; n < 30; n++)
        {
            Click("shuiji_fun");
            Assert.True(Shown("xiezi"));
            // Top and bottom are shown together, and lianyi is shown exactly when they are not.
            // Sprites fall in ranges such as t-01-1 to t-37-1.
            Assert.Equal(Shown("shangyi"), Shown("xiayi"));
            Assert.NotEqual(Shown("shangyi"), Shown("lianyi"));
            Assert.Matches("^t-(0[1-9]|[12][0-9]|3[0-7])-1$", Sprite("toufa"));
            Assert.Matches("^l-(0[1-9]|1[0-9]|2[01])-1$", Sprite("lianyi"));
            Assert.Matches("^xx-(0[1-9]|1[01])-1$", Sprite("xiezi"));
        }
    }

    [Fact]
    public void PhotoHidesTheUiFadesTheMaskThenShowsABackground()
    {
        M3();
        // Without Settle, the audio and mask state are read straight after the click.
        Program.Click("PaiZhao");
        Assert.False(Playing("M3gameCenter"));
        Assert.True(Playing("ren"));
        Assert.Empty(ShownOf("ui1", "ui2"));
        Assert.True(Find("zhezhao").GetComponent<TweenAlpha>().enabled);
        // At 3.4 s none of the seven backgrounds is shown. By 3.5 s exactly one is shown and the
        // mask is destroyed.
        Wait(3.4f);
        Assert.Empty(ShownOf(Range("beijing", 7)));
        Wait(0.1f);
        Assert.Single(ShownOf(Range("beijing", 7)));
        Assert.Null(Find("zhezhao"));
    }

    [Fact]
    public void BackLoadsTheStartMenu()
    {
        // The back button loads the menu scene "zhu".
        M3("an_fanhui");
        Assert.Equal("zhu", Engine.SceneName);
    }
}
