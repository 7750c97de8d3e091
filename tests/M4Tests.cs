/*
 * Tests the scene that the menu opens with "an_start" and then "an_m4". Six category buttons open
 * panels over ui1, and the hair category has its own front, back and colour pages. Front and back
 * hair use slot arrays, while the outfit uses layered objects whose visibility the Worn list
 * tracks in a fixed order. Random outfits, clearing, the photo and the back button are also
 * covered.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class M4Tests
{
    static readonly string[] Panels = { "lan_anniu", "lan_qianfa", "lan_houfa", "lan_yanse", "lan_clothes", "lan_skirt", "lan_eveningwear", "lan_socks", "lan_shoes" };
    static readonly string[] Front = { "ren_qianfa1", "ren_qianfa2", "ren_qianfa3" };
    /// <summary>
    /// Back holds twenty objects named "ren_houfa[0]" through "ren_houfa[19]". The object at index
    /// i carries hair style i + 1.
    /// </summary>
    static readonly string[] Back = Range("ren_houfa", 20);
    /// <summary>
    /// The order is relied on below: Take(3) reads the two shoes and the socks, and Skip(3) reads
    /// the dress and clothing layers.
    /// </summary>
    static readonly string[] Worn = { "ren_xie1", "ren_xie2", "ren_wazi", "ren_qunzhi", "ren_yifu", "ren_lianyi", "ren_lianyiquan3", "ren_lianyiquan4" };

    static void M4(params string[] clicks)
    {
        Start("an_start", "an_m4");
        foreach (string click in clicks)
            Click(click);
    }

    [Fact]
    public void EachCategoryOpensItsPanelOverUi1AndBackClosesThemAll()
    {
        M4();
        // Hair is the only category that opens two panels, with lan_anniu alongside lan_qianfa.
        var categories = new[]
        {
            ("an_fun_hair", new[] { "lan_anniu", "lan_qianfa" }),
            ("an_fun_yifu", new[] { "lan_clothes" }),
            ("an_fun_qunzi", new[] { "lan_skirt" }),
            ("an_fun_lianyi", new[] { "lan_eveningwear" }),
            ("an_fun_wazi", new[] { "lan_socks" }),
            ("an_fun_xie", new[] { "lan_shoes" }),
        };
        foreach (var (click, panels) in categories)
        {
            Click(click);
            Assert.Equal(panels, ShownOf(Panels));
            Assert.False(Shown("ui1"));
            // "an_fanhui_an" hides every panel and shows ui1 again.
            Click("an_fanhui_an");
            Assert.Empty(ShownOf(Panels));
            Assert.True(Shown("ui1"));
        }
        // Inside the hair category, an_back, an_yanse and an_forward swap the second panel while
        // lan_anniu stays open.
        Click("an_fun_hair");
        Click("an_back");
        Assert.Equal(new[] { "lan_anniu", "lan_houfa" }, ShownOf(Panels));
        Click("an_yanse");
        Assert.Equal(new[] { "lan_anniu", "lan_yanse" }, ShownOf(Panels));
        Click("an_forward");
        Assert.Equal(new[] { "lan_anniu", "lan_qianfa" }, ShownOf(Panels));
    }

    [Fact]
    public void PicksGoOnTheFigureDressAndTopOrSkirtReplaceEachOtherAndSocksAndShoesShowAfterAClear()
    {
        // Starting from a clear means only the picked shoes and socks are shown. One shoe pick
        // fills both shoe layers with the qian and hou prefixes and the same number.
        M4("fun_shanchu", "fun_xie xie_0003", "fun_wazi wazi_0005");
        Assert.Equal(new[] { "ren_xie1", "ren_xie2", "ren_wazi" }, ShownOf(Worn));
        Assert.Equal(new[] { "xie_qian_0003", "xie_hou_0003", "wazi_0005" }, new[] { Sprite("ren_xie1"), Sprite("ren_xie2"), Sprite("ren_wazi") });
        // With "j2", the shoe sprites become the bare prefixes with no number.
        Click("fun_xie j2");
        Assert.Equal(new[] { "xie_qian_", "xie_hou_" }, new[] { Sprite("ren_xie1"), Sprite("ren_xie2") });

        // Dress 0012 shows ren_lianyi plus layer 3, and its three layers take the yifu_, yifu_a_
        // and yifu_b_ names. Dress 0013 shows layer 4 with yifu_c_ instead.
        Click("fun_lianyiquan liangyi_0012");
        Assert.Equal(new[] { "ren_xie1", "ren_xie2", "ren_wazi", "ren_lianyi", "ren_lianyiquan3" }, ShownOf(Worn));
        Assert.Equal(new[] { "yifu_0012", "yifu_a_0012", "yifu_b_0012" }, new[] { Sprite("ren_lianyiquan1"), Sprite("ren_lianyiquan2"), Sprite("ren_lianyiquan3") });
        Click("fun_lianyiquan liangyi_0013");
        Assert.Equal(new[] { "ren_lianyi", "ren_lianyiquan4" }, ShownOf(Worn).Skip(3));
        Assert.Equal("yifu_c_0013", Sprite("ren_lianyiquan4"));

        // A skirt and a top hide the dress. The top's a, c and b images go into yifu1, yifu2 and
        // yifu3 in that order.
        Click("fun_qunzhi qunzi_0007");
        Click("fun_yifu shangyi_0004");
        Assert.Equal(new[] { "ren_qunzhi", "ren_yifu" }, ShownOf(Worn).Skip(3));
        Assert.Equal(new[] { "qunzi_0007", "shangyi_a_0004", "shangyi_c_0004", "shangyi_b_0004" },
            new[] { Sprite("ren_qunzhi"), Sprite("ren_yifu1"), Sprite("ren_yifu2"), Sprite("ren_yifu3") });
    }

    [Fact]
    public void HairSlotsBackHairByNameAndOneColourForAll()
    {
        M4("an_fun_hair");
        // The style number picks the front slot as (style - 1) / 6. For example, style 15 gives
        // slot index 2 (ren_qianfa3), 9 gives index 1, and 4 gives index 0.
        Click("fun_toufa3 qian_toufa15_0001");
        Assert.Equal(new[] { "ren_qianfa3" }, ShownOf(Front));
        Click("fun_toufa2 qian_toufa9_0001");
        Assert.Equal(new[] { "ren_qianfa2" }, ShownOf(Front));
        Click("fun_toufa1 qian_toufa4_0001");
        Assert.Equal(new[] { "ren_qianfa1" }, ShownOf(Front));

        // Back hair style 20 shows Back[19] alone, and a hou_maozi pick leaves that back hair as
        // it was.
        Click("fun_houfa hou_toufa20_0001");
        Assert.Equal(new[] { Back[19] }, ShownOf(Back));
        Click("fun_houfa hou_maozi_0001");
        Assert.Equal(new[] { Back[19] }, ShownOf(Back));

        // A colour rewrites the number suffix of every front and back sprite but keeps each style,
        // so Back[0] becomes hou_toufa1_0003.
        Click("fun_color yanse_0003");
        Assert.All(Front.Concat(Back), name => Assert.EndsWith("_0003", Sprite(name)));
        Assert.Equal(new[] { "qian_toufa4_0003", "qian_toufa9_0003", "hou_toufa1_0003" }, new[] { Sprite("ren_qianfa1"), Sprite("ren_qianfa2"), Sprite(Back[0]) });
    }

    [Fact]
    public void RandomOutfitsWearTopAndSkirtOrTheDressWithItsOwnLayersSocksShoesAndOneHairOfEach()
    {
        // A dress with layer 3 is worn and then cleared, so the rounds also check that no leftover
        // layer stays shown.
        M4("fun_lianyiquan liangyi_0012", "fun_shanchu");
        for (int n = 0; n < 30; n++)
        {
            Click("fun_shuiji");
            Assert.Equal(new[] { "ren_xie1", "ren_xie2", "ren_wazi" }, ShownOf(Worn).Take(3));
            Assert.Equal(Shown("ren_yifu"), Shown("ren_qunzhi"));
            Assert.NotEqual(Shown("ren_yifu"), Shown("ren_lianyi"));
            string dress = Sprite("ren_lianyiquan1");
            // The extra dress layer follows the dress sprite: 0012 shows layer 3, 0010 or 0013
            // shows layer 4, and any other dress shows neither.
            if (Shown("ren_lianyi"))
                Assert.Equal(dress == "yifu_0012" ? new[] { "ren_lianyiquan3" } : dress == "yifu_0010" || dress == "yifu_0013" ? new[] { "ren_lianyiquan4" } : new string[0],
                    ShownOf("ren_lianyiquan3", "ren_lianyiquan4"));
            Assert.Matches("^xie_qian_000[1-6]$", Sprite("ren_xie1"));
            Assert.Matches("^qunzi_00(0[1-9]|1[0-9]|2[0-4])$", Sprite("ren_qunzhi"));
            // For example, "qian_toufa15_0001" gives style 15 from index 10 onwards, so it must
            // sit in Front[2].
            OneHairOfEach(Front, Back);
        }
    }

    [Fact]
    public void ClearHidesTheClothesAndKeepsTheHair()
    {
        // After a clear, the hair shown is the first front slot and the first back hair.
        M4("fun_shanchu");
        Assert.Empty(ShownOf(Worn));
        Assert.Equal(new[] { "ren_qianfa1", Back[0] }, ShownOf(Front.Concat(Back).ToArray()));
    }

    [Fact]
    public void PhotoStopsTheMusicThenHidesThePanelShowsABackgroundAndHidesTheUi()
    {
        M4("an_fun_yifu");
        // Passes m4gamecenter as the music that stops, ren as the figure that plays and ends at x
        // 250, and ui1 and ui2 as the objects hidden by 4 s.
        Photo("m4gamecenter", "ren", "ui1", "ui2");
    }

    [Fact]
    public void BackLoadsTheStartMenu()
    {
        M4("an_fanhui");
        Assert.Equal("zhu", Engine.SceneName);
    }
}
