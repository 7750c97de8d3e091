// The host: does the Unity player's and NGUI's buttons' part. It loads scene "zhu", then reads
// clicks from standard input, one a line, and prints the screen after each.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Program
{
    /// <summary>The first argument is the folder for persistentDataPath, by default "save".</summary>
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "save");
        Console.Write(Show());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0 || !Click(line))
                continue;
            if (Engine.pending != null)
                Console.Write(Show());
            Settle();
            Console.Write(Show());
        }
    }

    /// <summary>Sets persistentDataPath, registers the scenes, loads "zhu" and runs its first frames.</summary>
    public static void Start(string dataPath)
    {
        Directory.CreateDirectory(dataPath);
        Application.persistentDataPath = Path.GetFullPath(dataPath);
        Scenes.Register();
        Engine.Load("zhu");
        Settle();
    }

    /// <summary>
    /// A click names a public method of a behaviour in the scene; a method that takes a GameObject
    /// gets the item button: one whose sprite is named by the rest of the line. False where no
    /// behaviour has the method.
    /// </summary>
    public static bool Click(string line)
    {
        string[] words = line.Trim().Split(new[] { ' ' }, 2);
        foreach (MonoBehaviour behaviour in Engine.Behaviours())
        {
            MethodInfo method = behaviour.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null)
                continue;
            GameObject button = null;
            if (method.GetParameters().Length > 0)
            {
                button = new GameObject(words.Length > 1 ? words[1] : "");
                button.AddComponent<UISprite>().spriteName = button.name;
            }
            try
            {
                method.Invoke(behaviour, button == null ? null : new object[] { button });
            }
            catch (TargetInvocationException e)
            {
                Engine.LogException(e.InnerException);
            }
            if (button != null)
                UnityEngine.Object.Destroy(button);
            return true;
        }
        Console.WriteLine("No behaviour in scene \"" + Engine.SceneName + "\" has a method " + words[0]);
        return false;
    }

    /// <summary>Runs a frame, then more until no coroutine waits, no level is to load and no shown tween plays.</summary>
    public static void Settle()
    {
        do
            Engine.Frame();
        while (Engine.Busy || Engine.All().Any(o => o.activeInHierarchy && o.GetComponent<UITween>() is UITween tween && tween.enabled));
    }

    /// <summary>The scene's name, then each shown object under its parent, with what it shows.</summary>
    public static string Show()
    {
        StringBuilder text = new StringBuilder("scene " + Engine.SceneName + "\n");
        foreach (GameObject o in Engine.All().Where(o => o.activeInHierarchy))
        {
            for (Transform t = o.transform; t != null; t = t.parent)
                text.Append("  ");
            text.Append(o.name);
            UISprite sprite = o.GetComponent<UISprite>();
            if (sprite != null)
                text.Append("  sprite=" + sprite.spriteName + (sprite.enabled ? "" : " (disabled)"));
            Vector3 p = o.transform.position;
            if (p.x != 0 || p.y != 0 || p.z != 0)
                text.Append("  at (" + p.x + ", " + p.y + ", " + p.z + ")");
            TweenAlpha alpha = o.GetComponent<TweenAlpha>();
            if (alpha != null)
                text.Append("  alpha=" + alpha.value.ToString("0.##"));
            AudioSource audio = o.GetComponent<AudioSource>();
            if (audio != null && audio.isPlaying)
                text.Append("  audio playing");
            text.Append('\n');
        }
        return text.ToString();
    }
}
