/*
 * Tests of scene m1, driven by named clicks through Play's helpers. Each test enters m1 through
 * M1, which passes an_start and an_m1 to Start before its own clicks. Shown objects and sprite
 * names are checked against what Scenes.M1 builds.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class M1Tests
{
    static readonly string[] Buttons = { "an_face", "an_hair", "an_clothes", "an_skirt", "an_socks", "an_shoes" };
    /// <summary>
    /// These are in the order of Scenes.M1's panels, which the expected lists below follow.
    /// </summary>
    static readonly string[] Panels = { "lan_di", "lan_yifu", "lan_qunzi", "lan_face", "lan_qianfa", "lan_anniu", "lan_socks", "lan_shoes", "lan_houfa", "lan_yanse" };
    static readonly string[] Front = { "ren_qianfa1", "ren_qianfa2", "ren_qianfa3" };
    /// <summary>
    /// Twenty is the length Scenes.M1 gives ren_houfa.
    /// </summary>
    static readonly string[] Back = Range("ren_houfa", 20);

    static void M1(params string[] clicks)
    {
        Start("an_start", "an_m1");
        foreach (string click in clicks)
            Click(click);
    }

    [Fact]
    public void EachCategoryOpensItsPanelAndBackClosesThemAll()
    {
        M1();
        var categories = new[]
        {
            ("an_Face", new[] { "lan_face" }),
            ("an_Hair", new[] { "lan_di", "lan_qianfa", "lan_anniu" }),
            ("an_Clothes", new[] { "lan_di", "lan_yifu" }),
            ("an_Skirt", new[] { "lan_di", "lan_qunzi" }),
            ("an_Socks", new[] { "lan_di", "lan_socks" }),
            ("an_Shoes", new[] { "lan_di", "lan_shoes" }),
        };
        foreach (var (click, panels) in categories)
        {
            Click(click);
            Assert.Equal(panels, ShownOf(Panels));
            Assert.Empty(ShownOf(Buttons));
            Click("an_fanhui");
            Assert.Empty(ShownOf(Panels));
            Assert.Equal(Buttons, ShownOf(Buttons));
        }
        // Inside the hair panel, an_Back, an_Color and an_Forward each leave exactly one of the
        // three tabs shown.
        Click("an_Hair");
        string[] tabs = { "lan_qianfa", "lan_houfa", "lan_yanse" };
        Click("an_Back");
        Assert.Equal(new[] { "lan_houfa" }, ShownOf(tabs));
        Click("an_Color");
        Assert.Equal(new[] { "lan_yanse" }, ShownOf(tabs));
        Click("an_Forward");
        Assert.Equal(new[] { "lan_qianfa" }, ShownOf(tabs));
    }

    [Fact]
    public void FacesWrapBothWaysAndSwatchesSetSkinMouthBrowsAndEyes()
    {
        M1("an_Face");
        string[] faces = Range("face", 5);
        // Five clicks right must come back to face 0, since faces[5 % 5] is faces[0]; one left
        // from there must wrap to face 4.
        for (int i = 1; i <= 5; i++)
        {
            Click("an_right");
            Assert.Equal(new[] { faces[i % 5] }, ShownOf(faces));
        }
        Click("an_left");
        Assert.Equal(new[] { faces[4] }, ShownOf(faces));

        Click("fun_pifu pifu_anniu_0003");
        Click("fun_zui zui_0007");
        Click("fun_meimao meimao_0002");
        Assert.Equal(new[] { "ren_0003", "zui_e_0007", "meimao_e_0002" }, new[] { Sprite("face_color"), Sprite("face_zui"), Sprite("face_meimao") });

        // From yanjing_0001, one left is expected to wrap to 0006 and one right to return to 0001,
        // with both eye sprites changing together.
        Click("fun_yanjing_left");
        Assert.Equal(new[] { "yanjing_0006", "yanjing_e_0006" }, new[] { Sprite("face_yanjing"), Sprite("face_yanjing2") });
        Click("fun_yanjing_right");
        Assert.Equal(new[] { "yanjing_0001", "yanjing_e_0001" }, new[] { Sprite("face_yanjing"), Sprite("face_yanjing2") });
    }

    [Fact]
    public void ClothesSocksAndShoesGoOnTheFigureEachWithItsParticles()
    {
        M1("an_Clothes");
        // Program.Click runs no frame, so the lizi(Clone) made by the click can be seen before the
        // wait removes it.
        Program.Click("fun_yifu shangui_0005");
        Assert.True(Shown("lizi(Clone)"));
        Wait(2);
        Assert.Null(Find("lizi(Clone)"));
        Click("fun_qunzi qunzi_0009");
        Click("fun_xie xiezhi_0004");
        // The sock swatch wazi_an_0011 is expected to put wazhi_0011 on the figure.
        Click("fun_wazi wazi_an_0011");
        Assert.Equal(new[] { "shangui_0005", "qunzi_0009", "xiezhi_0004", "wazhi_0011" },
            new[] { Sprite("ren_yifu"), Sprite("ren_qunzi"), Sprite("ren_xie"), Sprite("ren_wazi") });
        // With no item name, the socks keep only the prefix wazhi_.
        Click("fun_wazi2");
        Assert.Equal("wazhi_", Sprite("ren_wazi"));
    }

    [Fact]
    public void HairSlotsBackHairByNameAndOneColourForAll()
    {
        M1("an_Hair");
        Click("fun_toufa2 qian_toufa8_0001");
        Assert.Equal(new[] { "ren_qianfa2" }, ShownOf(Front));
        Click("fun_toufa3 qian_toufa14_0001");
        Assert.Equal(new[] { "ren_qianfa3" }, ShownOf(Front));
        Click("fun_toufa1 qian_toufa2_0001");
        Assert.Equal(new[] { "ren_qianfa1" }, ShownOf(Front));
        Assert.Equal("qian_toufa2_0001", Sprite("ren_qianfa1"));

        // Back-hair numbers count from 1 and slots from 0, so hou_toufa13 shows Back[12]; a name
        // such as hou_maozi with no number is expected to leave Back[2] showing.
        Click("fun_houfa hou_toufa13_0001");
        Assert.Equal(new[] { Back[12] }, ShownOf(Back));
        Click("fun_houfa hou_toufa3_0001");
        Assert.Equal(new[] { Back[2] }, ShownOf(Back));
        Click("fun_houfa hou_maozi_0001");
        Assert.Equal(new[] { Back[2] }, ShownOf(Back));

        // The colour changes only the ending: each slot keeps its hair number, as in
        // qian_toufa14_0005 on the third slot and hou_toufa20_0005 on Back[19].
        Click("fun_color yanse_0005");
        Assert.All(Front.Concat(Back), name => Assert.EndsWith("_0005", Sprite(name)));
        Assert.Equal(new[] { "qian_toufa2_0005", "qian_toufa14_0005", "hou_toufa20_0005" }, new[] { Sprite("ren_qianfa1"), Sprite("ren_qianfa3"), Sprite(Back[19]) });
    }

    [Fact]
    public void ClearPutsNamesOutsideThePickersOnClothesSocksAndShoes()
    {
        // Clear runs after a shirt swatch, and the expected names follow none of the pickers'
        // patterns.
        M1("fun_yifu shangui_0005", "fun_shangchu");
        Assert.Equal(new[] { "jjj", "jjjj", "kkk", "pppp" }, new[] { Sprite("ren_yifu"), Sprite("ren_qunzi"), Sprite("ren_xie"), Sprite("ren_wazi") });
    }

    [Fact]
    public void RandomOutfitsGiveOneEyeNumberOneFrontAndOneBackHair()
    {
        M1();
        // Forty tries. eye.Substring(8) drops the eight characters of yanjing_, so yanjing_0003
        // must pair with yanjing_e_0003.
        for (int n = 0; n < 40; n++)
        {
            Click("fun_shuiji");
            string eye = Sprite("face_yanjing");
            Assert.Matches("^yanjing_000[1-5]$", eye);
            Assert.Equal("yanjing_e_" + eye.Substring(8), Sprite("face_yanjing2"));
            Assert.Matches("^shangui_00(0[1-9]|[12][0-9]|3[0-3])$", Sprite("ren_yifu"));
            Assert.Matches("^wazhi_00(0[1-9]|1[0-3])$", Sprite("ren_wazi"));
            OneHairOfEach(Front, Back);
        }
    }

    [Fact]
    public void PhotoStopsTheMusicThenHidesThePanelShowsABackgroundAndHidesTheUi()
    {
        M1("an_Clothes");
        // m1gameCenter is the name Controller gives the controller's object.
        Photo("m1gameCenter", "ren_ren", "ui", "ui2");
    }

    [Fact]
    public void BackLoadsTheStartMenu()
    {
        // an_fanhui1 is the back-button name that Scenes.M1 passes to Photo.
        M1("an_fanhui1");
        Assert.Equal("zhu", Engine.SceneName);
    }
}
