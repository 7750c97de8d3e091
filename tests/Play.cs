using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one static scene, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the program as the example does: its scenes, its clicks, its frames.</summary>
static class Play
{
    public static string DataPath;

    /// <summary>Starts at the menu in a new data folder and clicks through the lines.</summary>
    public static void Start(params string[] clicks)
    {
        DataPath = Path.Combine(Path.GetTempPath(), "dress-up-tests", Guid.NewGuid().ToString());
        Program.Start(DataPath);
        foreach (string click in clicks)
            Click(click);
    }

    public static void Click(string line)
    {
        Assert.True(Program.Click(line), line);
        Program.Settle();
    }

    /// <summary>Runs the frames of the given simulated seconds.</summary>
    public static void Wait(float seconds)
    {
        for (float end = Engine.time + seconds; Engine.time < end;)
            Engine.Frame();
    }

    public static GameObject Find(string name)
    {
        return Engine.All().FirstOrDefault(o => o.name == name);
    }

    public static bool Shown(string name)
    {
        return Find(name).activeInHierarchy;
    }

    public static string Sprite(string name)
    {
        return Find(name).GetComponent<UISprite>().spriteName;
    }

    public static bool Playing(string name)
    {
        return Find(name).GetComponent<AudioSource>().isPlaying;
    }

    /// <summary>The names of the shown objects among these.</summary>
    public static string[] ShownOf(params string[] names)
    {
        return names.Where(Shown).ToArray();
    }

    /// <summary>
    /// The photo of "m1" and "m4": the music stops and the figure's sound plays; after 1 s the
    /// panels hide and the mask fades; after 2 s one background shows; after 4 s the ui and the
    /// mask hide, the figure slid away.
    /// </summary>
    public static void Photo(string controller, string figure, params string[] ui)
    {
        Program.Click("paizhao");
        Assert.False(Playing(controller));
        Assert.True(Playing(figure));
        Wait(1);
        Assert.False(Shown("lan"));
        Assert.True(Find("zhezhao").GetComponent<TweenAlpha>().enabled);
        Assert.Empty(ShownOf(Range("beijing", 8)));
        Wait(1);
        Assert.Single(ShownOf(Range("beijing", 8)));
        Wait(2);
        Assert.Empty(ShownOf(ui.Append("zhezhao").ToArray()));
        Assert.Equal(250, Find(figure).transform.position.x);
    }

    /// <summary>A random outfit's hair: one front slot, the one its style number goes to, and one back hair.</summary>
    public static void OneHairOfEach(string[] front, string[] back)
    {
        string shown = Assert.Single(ShownOf(front));
        int style = int.Parse(Sprite(shown).Substring(10).Split('_')[0]);
        Assert.Equal(shown, front[(style - 1) / 6]);
        Assert.Single(ShownOf(back));
    }

    public static string[] Range(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => name + "[" + i + "]").ToArray();
    }
}
