/*
 * Tests the menu scene. The title objects are already in place at start, the picker opens with
 * four buttons and closes back to the title, and picking a scene shows "hei" before the next scene
 * loads.
 */
using UnityEngine;
using Xunit;
using static Play;

public class StartMenuTests
{
    [Fact]
    public void TitleSlidesInThenPickerOpensClosesAndLoadsAScene()
    {
        Start();
        Assert.Equal(-100, Find("an_kaishi").transform.position.y);
        Assert.Equal(150, Find("an_ming").transform.position.y);

        Click("an_start");
        Assert.Equal(new[] { "xuanzhe_jiemian", "an_1", "an_2", "an_3", "an_4" },
            ShownOf("kaishi_jiemian", "xuanzhe_jiemian", "an_1", "an_2", "an_3", "an_4"));
        Assert.Equal(0, Find("an_3").transform.position.x);

        Click("an_fanhui");
        Assert.Equal(new[] { "kaishi_jiemian", "an_kaishi", "an_ming" }, ShownOf("kaishi_jiemian", "an_kaishi", "an_ming", "xuanzhe_jiemian"));

        Click("an_start");
        // Without Settle, "hei" is shown and the scene is still "zhu". Settle then loads "m1",
        // where "hei" no longer exists.
        Program.Click("an_m1");
        Assert.True(Shown("hei"));
        Assert.Equal("zhu", Engine.SceneName);
        Program.Settle();
        Assert.Equal("m1", Engine.SceneName);
        Assert.Null(Find("hei"));
    }
}
