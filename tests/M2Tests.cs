/*
 * Tests the dress-up scene that the menu opens after clicking "an_start" and then "an_m2". Each
 * test begins a fresh run in a new data folder and then sends click lines. A line is either a bare
 * object name or a handler followed by an item name. The tests then read which objects are shown,
 * their sprite names, their positions and their audio state. Worn holds the three slots that must
 * stay mutually consistent.
 */
using UnityEngine;
using Xunit;
using static Play;

public class M2Tests
{
    /// <summary>
    /// The order matters: entry i is the tab "an_" + name at y = 240 - 80 * i, and name + "Show" is
    /// the click that opens it.
    /// </summary>
    static readonly string[] Panels = { "toufa", "toushi", "shangyi", "xiayi", "wazi", "xie", "lianyi" };
    static readonly string[] Worn = { "xianshi_shangyi", "xianshi_xiayi", "xianshi_lianyiqun" };

    /// <summary>
    /// Every test reaches the scene through the same two menu clicks, and each further click must
    /// be accepted and settled.
    /// </summary>
    static void M2(params string[] clicks)
    {
        Start("an_start", "an_m2");
        foreach (string click in clicks)
            Click(click);
    }

    [Fact]
    public void EachTabShowsItsPanelAloneAndStandsOutAtTheSecondMarker()
    {
        M2();
        foreach (string panel in Panels)
        {
            Click(panel + "Show");
            Assert.Equal(new[] { panel }, ShownOf(Panels));
            // The chosen tab sits at x -360 and the others at -400. For example, "shangyi" is
            // index 2, so its tab is at y 80.
            for (int i = 0; i < Panels.Length; i++)
            {
                Vector3 tab = Find("an_" + Panels[i]).transform.position;
                Assert.Equal(Panels[i] == panel ? -360 : -400, tab.x);
                Assert.Equal(240 - 80 * i, tab.y);
            }
        }
    }

    [Fact]
    public void ItemsGoOnTheFigureAndTopOrBottomAndOnePieceReplaceEachOther()
    {
        // Each pick writes its item name into the sprite of the matching xianshi_ slot.
        M2("showtoufa toufa_007", "showtoushi shipin_012", "showwazi wazi_003", "showxie xie_005", "showshangyi shangyi_004");
        Assert.Equal(new[] { "toufa_007", "shipin_012", "wazi_003", "xie_005", "shangyi_004" },
            new[] { Sprite("xianshi_toufa"), Sprite("xianshi_toushi"), Sprite("xianshi_wazi"), Sprite("xianshi_xie"), Sprite("xianshi_shangyi") });

        // Wearing a lianyiqun item hides both the shangyi and xiayi slots, and picking xiayi
        // brings both of them back.
        Click("showlianyiqun lianyi_021");
        Assert.Equal(new[] { "xianshi_lianyiqun" }, ShownOf(Worn));
        Assert.Equal("lianyi_021", Sprite("xianshi_lianyiqun"));
        Click("showxiayi xiayi_006");
        Assert.Equal(new[] { "xianshi_shangyi", "xianshi_xiayi" }, ShownOf(Worn));
        Assert.Equal("xiayi_006", Sprite("xianshi_xiayi"));

        // A later shangyi pick undoes the lianyiqun pick made just before it.
        Click("showlianyiqun lianyi_002");
        Click("showshangyi shangyi_008");
        Assert.Equal(new[] { "xianshi_shangyi", "xianshi_xiayi" }, ShownOf(Worn));
    }

    [Fact]
    public void RandomOutfitsNameAnItemOfEachKindAndKeepWhatIsWorn()
    {
        M2();
        // Thirty rounds cover the randomness. Every round must name an item inside each kind's
        // numbered range, such as xie_001 to xie_009 or lianyi_001 to lianyi_027, while shangyi
        // and xiayi stay shown.
        for (int n = 0; n < 30; n++)
        {
            Click("shuiji");
            Assert.Matches("^xie_00[1-9]$", Sprite("xianshi_xie"));
            Assert.Matches("^wazi_00[1-4]$", Sprite("xianshi_wazi"));
            Assert.Matches("^lianyi_0(0[1-9]|1[0-9]|2[0-7])$", Sprite("xianshi_lianyiqun"));
            Assert.Matches("^toufa_0(0[1-9]|1[0-9]|2[01])$", Sprite("xianshi_toufa"));
            Assert.Matches("^shipin_0(0[1-9]|1[0-6])$", Sprite("xianshi_toushi"));
            Assert.Matches("^shangyi_00[1-8]$", Sprite("xianshi_shangyi"));
            Assert.Matches("^xiayi_00[1-8]$", Sprite("xianshi_xiayi"));
            Assert.Equal(new[] { "xianshi_shangyi", "xianshi_xiayi" }, ShownOf(Worn));
        }
    }

    [Fact]
    public void ClearNamesEveryPieceButTheHair()
    {
        // After hair is set, "shanChu" gives the other six slots fixed sprite names, and toufa_007
        // stays.
        M2("showtoufa toufa_007", "shanChu");
        Assert.Equal(new[] { "toufa_007", "oo", "oo", "gg", "ggg", "00", "00" },
            new[] { Sprite("xianshi_toufa"), Sprite("xianshi_toushi"), Sprite("xianshi_xiayi"), Sprite("xianshi_shangyi"), Sprite("xianshi_lianyiqun"), Sprite("xianshi_xie"), Sprite("xianshi_wazi") });
    }

    [Fact]
    public void PhotoHidesThePanelsFadesTheMaskThenShowsABackground()
    {
        M2();
        // Program.Click is called without Settle, so the music, the sound and the mask tween are
        // checked before any frame runs.
        Program.Click("PaiZhao");
        Assert.False(Playing("gameCenter"));
        Assert.True(Playing("ren"));
        Assert.Empty(ShownOf("mianban", "ui"));
        Assert.True(Find("zhezhao").GetComponent<TweenAlpha>().enabled);
        string[] backgrounds = Range("beijing", 7);
        // At 2.9 s no background is shown. By 3 s exactly one is shown, it is never beijing[0],
        // and the mask object is gone.
        Wait(2.9f);
        Assert.Empty(ShownOf(backgrounds));
        Wait(0.1f);
        Assert.NotEqual(backgrounds[0], Assert.Single(ShownOf(backgrounds)));
        Assert.Null(Find("zhezhao"));
    }

    [Fact]
    public void BackLoadsTheStartMenu()
    {
        // Click settles the scene load, so the scene name has already switched.
        M2("an_fanhui");
        Assert.Equal("zhu", Engine.SceneName);
    }
}
