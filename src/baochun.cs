/*
 * Saves a screenshot as a PNG. hhhh starts getTexture2d, which hides the button sprites for one
 * rendered frame, reads the screen into a texture and shows the buttons again. It then appends the
 * new file name to a text log under persistentDataPath and writes the PNG. Start must run first,
 * because it sets the log path.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class baochun : MonoBehaviour
{
    private int i;
    public GameObject[] btn;
    private string path_save;
    private string path_read;
    private string filepath;
    private string destination;
    private void Start()
    {
        filepath = Application.persistentDataPath + "/test.txt";

    }
    public void hhhh()
    {
        StartCoroutine(getTexture2d());
    }

    /// <summary>
    /// The sprites are turned off before waiting for the end of the frame, so the frame that
    /// ReadPixels copies is rendered without them. They are turned back on right after the wait.
    /// </summary>
    IEnumerator getTexture2d()
    {
        for (int i = 0; i < btn.Length; i++)
        {
            btn[i].GetComponentInChildren<UISprite>().enabled = false;
        }
        yield return new WaitForEndOfFrame();
        Texture2D t = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        for (int i = 0; i < btn.Length; i++)
        {
            btn[i].GetComponentInChildren<UISprite>().enabled = true;
        }
        t.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, true);
        byte[] bytes = t.EncodeToPNG();
        t.Compress(true);
        t.Apply();
        Destroy(t);
        System.DateTime time = System.DateTime.Now;
        // Each field is padded to two digits; month and year are left out. For example, day 3 at
        // 14:05:09 gives "image03140509.png".
        string filename = string.Format("image{0:D2}{1:D2}{2:D2}{3:D2}.png", time.Day, time.Hour, time.Minute, time.Second);
        // The log is created on first use and appended to afterwards, one file name per line.
        FileInfo ft = new FileInfo(filepath);
        StreamWriter sw;
        if (!ft.Exists)
        {
            sw = ft.CreateText();
        }
        else
        {
            sw = ft.AppendText();
        }

        sw.WriteLine(filename);
        sw.Close();
        sw.Dispose();
        path_save = Application.persistentDataPath + "/" + filename;
        // On Android the PNG goes to a fixed folder under /mnt/sdcard/DCIM, which is created if it
        // is missing. On other platforms it stays in persistentDataPath beside the log.
        if (Application.platform == RuntimePlatform.Android)
        {
            destination = "/mnt/sdcard/DCIM/ARphoto";
            if (!Directory.Exists(destination))
            {
                Directory.CreateDirectory(destination);
            }
            destination += "/" + filename;
            path_save = destination;
        }
        File.WriteAllBytes(path_save, bytes);
    }
}
