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
        return Engine.Find(name);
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

    public static string[] Range(string name, int count)
    {
        return Enumerable.Range(0, count).Select(i => name + "[" + i + "]").ToArray();
    }
}
