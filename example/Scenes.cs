// The scenes, built in code as the host's part (the engine's scene files are not written): each
// public field of a controller gets an object named after it, in the state the scene starts in.
using System.Reflection;
using UnityEngine;

/// <summary>
/// Every GameObject made here becomes a root of the scene being loaded, so each builder must run
/// inside Engine.Load after it has cleared the old roots. Under then moves objects into place, and
/// the order of its arguments is the order Show prints them in.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Application.LoadLevel queues only names found in Engine.Scenes, so a scene left out here is
    /// reported and never loads.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["zhu"] = Zhu;
        Engine.Scenes["m1"] = M1;
        Engine.Scenes["m2"] = M2;
        Engine.Scenes["m3"] = M3;
        Engine.Scenes["m4"] = M4;
    }

    static void Zhu()
    {
        kaiShi c = Controller<kaiShi>();
        Under(c.kaishi_jiemian, c.an_kaishi, c.an_ming);
        Under(c.xuanzhe_jiemian, c.an_1, c.an_2, c.an_3, c.an_4);
        // Hiding xuanzhe_jiemian also hides the four picker buttons, because activeInHierarchy
        // checks each parent; their own activeSelf stays true, so they appear when the panel is
        // shown.
        Hide(c.xuanzhe_jiemian, c.hei);
        // an_kaishi is shown at (0, -400, 0) until its tween plays, then reaches (0, -100, 0)
        // after one second, which is sixteen frames of 1/16.
        Slide(c.an_kaishi, 0, -400, 0, -100);
        Slide(c.an_ming, 0, 400, 0, 150);
        GameObject[] picker = { c.an_1, c.an_2, c.an_3, c.an_4 };
        // Picker buttons start 800 to the left in rows 100 apart and slide straight right: i = 0
        // goes from (-800, 150) to (0, 150), and i = 3 from (-800, -150) to (0, -150).
        for (int i = 0; i < picker.Length; i++)
            Slide(picker[i], -800, 150 - 100 * i, 0, 150 - 100 * i);
    }

    static void M1()
    {
        // Controller names the array objects face[0] to face[4], ren_houfa[0] to ren_houfa[19] and
        // beijing[0] to beijing[7].
        m1gameCenter c = Controller<m1gameCenter>(("face", 5), ("ren_houfa", 20), ("beijing", 8));
        Photo(c, c.ren_ren, c.zhezhao, c.beijing, "an_fanhui1");
        Under(c.ui, Sprite(c.an_face), Sprite(c.an_hair), Sprite(c.an_clothes), Sprite(c.an_skirt), Sprite(c.an_socks), Sprite(c.an_shoes));
        GameObject[] panels = { c.lan_di, c.lan_yifu, c.lan_qunzi, c.lan_face, c.lan_qianfa, c.lan_anniu, c.lan_socks, c.lan_shoes, c.lan_houfa, c.lan_yanse };
        Under(c.lan, panels);
        Hide(panels);
        // Each panel is hidden on its own as well as through lan, so showing lan alone shows none
        // of them.
        Hide(c.lan);
        // Face i gets sprite face_000(i+1), so face[4] shows face_0005; only face[0] stays active.
        for (int i = 0; i < c.face.Length; i++)
            Under(c.ren_ren, Sprite(c.face[i], "face_000" + (i + 1)));
        Hide(c.face[1], c.face[2], c.face[3], c.face[4]);
        Under(c.ren_ren, Sprite(c.face_color, "ren_0001"), Sprite(c.face_zui, "zui_e_0001"), Sprite(c.face_meimao, "meimao_e_0001"),
            Sprite(c.face_yanjing, "yanjing_0001"), Sprite(c.face_yanjing2, "yanjing_e_0001"), Sprite(c.ren_yifu, "shangui_0001"),
            Sprite(c.ren_qunzi, "qunzi_0001"), Sprite(c.ren_xie, "xiezhi_0001"), Sprite(c.ren_wazi, "wazhi_0001"));
        BackHair(c.ren_ren, c.ren_houfa);
        FrontHair(c.ren_ren, c.ren_qianfa1, c.ren_qianfa2, c.ren_qianfa3);
    }

    static void M2()
    {
        gameCenter c = Controller<gameCenter>(("beijing", 7));
        Photo(c, c.ren, c.zhezhao, c.beijing, "an_fanhui");
        GameObject[] panels = { c.toufa, c.toushi, c.shangyi, c.xiayi, c.wazi, c.xie, c.lianyi };
        GameObject[] tabs = { c.an_toufa, c.an_toushi, c.an_shangyi, c.an_xiayi, c.an_wazi, c.an_xie, c.an_lianyi };
        Under(c.mianban, panels);
        Hide(panels);
        Under(c.mianban, c.weizhi.gameObject, c.weizhi2.gameObject);
        c.weizhi.position = new Vector3(-400, 0, 0);
        c.weizhi2.position = new Vector3(-360, 0, 0);
        // Tabs stack 80 apart from y = 240: tab 0 sits at 240 and tab 6 at -240. Positions are
        // plain fields here, so sliding mianban moves none of its children.
        for (int i = 0; i < tabs.Length; i++)
        {
            Under(c.mianban, tabs[i]);
            tabs[i].transform.position = new Vector3(-400, 240 - 80 * i, 0);
        }
        Slide(c.mianban, 0, 0, -600, 0);
        Under(c.ren, Sprite(c.xianshi_toufa, "toufa_001"), Sprite(c.xianshi_toushi, "shipin_001"), Sprite(c.xianshi_shangyi, "shangyi_001"),
            Sprite(c.xianshi_xiayi, "xiayi_001"), Sprite(c.xianshi_wazi, "wazi_001"), Sprite(c.xianshi_lianyiqun, "lianyi_001"), Sprite(c.xianshi_xie, "xie_001"));
        Hide(c.xianshi_lianyiqun);
    }

    static void M3()
    {
        M3gameCenter c = Controller<M3gameCenter>(("beijing", 7));
        Photo(c, c.ren, c.zhezhao, c.beijing, "an_fanhui");
        Under(c.ui1, c.ui_toufa, c.ui_shangyi, c.ui_xiayi, c.ui_lianyi, c.ui_xiezhi);
        Slide(c.ui1, 0, 0, 0, -600);
        GameObject[] panels = { c.lan_tofa, c.lan_shangyi, c.lan_xiayi, c.lan_lianyi, c.lan_xiezhi };
        Under(c.lan, panels);
        Hide(panels);
        Hide(c.lan);
        Under(c.ren, Sprite(c.toufa, "t-01-1"), Sprite(c.shangyi, "s-01-1"), Sprite(c.xiayi, "x-01-1"), Sprite(c.lianyi, "l-01-1"), Sprite(c.xiezi, "xx-01-1"));
        Hide(c.lianyi);
    }

    static void M4()
    {
        m4gamecenter c = Controller<m4gamecenter>(("ren_houfa", 20), ("beijing", 8));
        Photo(c, c.ren, c.zhezhao, c.beijing, "an_fanhui");
        // These six buttons are made here by name rather than taken from the controller, each with
        // a sprite of the same name.
        foreach (string button in new[] { "an_fun_hair", "an_fun_yifu", "an_fun_qunzi", "an_fun_lianyi", "an_fun_wazi", "an_fun_xie" })
            Under(c.ui1, Sprite(new GameObject(button)));
        GameObject[] panels = { c.lan_anniu, c.lan_qianfa, c.lan_houfa, c.lan_yanse, c.lan_clothes, c.lan_skirt, c.lan_eveningwear, c.lan_socks, c.lan_shoes };
        Under(c.lan, panels);
        Hide(panels);
        Hide(c.lan);
        // ren_yifu and ren_lianyi get no sprite; they only group the layer sprites put under them
        // next.
        Under(c.ren, Sprite(c.ren_xie1, "xie_qian_0001"), Sprite(c.ren_xie2, "xie_hou_0001"), Sprite(c.ren_wazi, "wazi_0001"),
            Sprite(c.ren_qunzhi, "qunzi_0001"), c.ren_yifu, c.ren_lianyi);
        Under(c.ren_yifu, Sprite(c.ren_yifu1, "shangyi_a_0001"), Sprite(c.ren_yifu2, "shangyi_c_0001"), Sprite(c.ren_yifu3, "shangyi_b_0001"));
        Under(c.ren_lianyi, Sprite(c.ren_lianyiquan1, "yifu_0001"), Sprite(c.ren_lianyiquan2, "yifu_a_0001"),
            Sprite(c.ren_lianyiquan3, "yifu_b_0001"), Sprite(c.ren_lianyiquan4, "yifu_c_0001"));
        // While ren_lianyi is hidden, all four of its layers are hidden; once it is shown, only
        // lianyiquan1 and lianyiquan2 appear.
        Hide(c.ren_lianyi, c.ren_lianyiquan3, c.ren_lianyiquan4);
        BackHair(c.ren, c.ren_houfa);
        FrontHair(c.ren, c.ren_qianfa1, c.ren_qianfa2, c.ren_qianfa3);
    }

    /// <summary>
    /// The controller on an object named after its class, and an object for each public field:
    /// a GameObject, a Transform's object, or an array of the given length of objects "name[i]".
    /// </summary>
    static T Controller<T>(params (string field, int length)[] arrays) where T : MonoBehaviour, new()
    {
        // The controller's object takes the class name, so m1gameCenter sits on an object called
        // m1gameCenter.
        T controller = new GameObject(typeof(T).Name).AddComponent<T>();
        // These flags also return public fields inherited from base classes; fields of other types
        // keep their defaults.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
                field.SetValue(controller, new GameObject(field.Name));
            else if (field.FieldType == typeof(Transform))
                field.SetValue(controller, new GameObject(field.Name).transform);
            else if (field.FieldType == typeof(GameObject[]))
            {
                // A GameObject[] field missing from arrays gets Array.Find's default tuple, whose
                // length is 0, so it becomes an empty array.
                GameObject[] objects = new GameObject[System.Array.Find(arrays, a => a.field == field.Name).length];
                for (int i = 0; i < objects.Length; i++)
                    objects[i] = new GameObject(field.Name + "[" + i + "]");
                field.SetValue(controller, objects);
            }
        }
        return controller;
    }

    /// <summary>
    /// What the dress-up scenes share: the controller's music plays; the figure slides for the
    /// photo and has its sound; the mask fades in; the backgrounds are hidden; a save button
    /// (baochun) and the back button keep out of the picture.
    /// </summary>
    static void Photo(MonoBehaviour controller, GameObject figure, GameObject mask, GameObject[] backgrounds, string back)
    {
        // The music source is playing from the start, so Show lists the controller with audio
        // playing.
        controller.gameObject.AddComponent<AudioSource>().Play();
        Slide(figure, 0, 0, 250, 0);
        figure.AddComponent<AudioSource>();
        TweenAlpha fade = mask.AddComponent<TweenAlpha>();
        // While disabled, the fade keeps value 0 and Settle does not wait on it.
        fade.enabled = false;
        // Background i gets sprite beijing_000(i+1): the eight in M1 run to beijing_0008, and the
        // seven elsewhere to beijing_0007.
        for (int i = 0; i < backgrounds.Length; i++)
            Hide(Sprite(backgrounds[i], "beijing_000" + (i + 1)));
        GameObject save = Sprite(new GameObject("an_baochun"));
        // Both buttons are new roots, with save first in btn; Engine.Frame calls whatever Start
        // and Update baochun declares.
        save.AddComponent<baochun>().btn = new[] { save, Sprite(new GameObject(back)) };
    }

    /// <summary>Back hair: entry 0 shown, each sprite "hou_toufaN_0001".</summary>
    static void BackHair(GameObject figure, GameObject[] backHair)
    {
        // Entry i gets hou_toufa(i+1)_0001, so entry 19 of twenty gets hou_toufa20_0001.
        for (int i = 0; i < backHair.Length; i++)
            Under(figure, Sprite(backHair[i], "hou_toufa" + (i + 1) + "_0001"));
        for (int i = 1; i < backHair.Length; i++)
            Hide(backHair[i]);
    }

    /// <summary>Front hair: three slots, the first shown, each ending in colour code 0001.</summary>
    static void FrontHair(GameObject figure, GameObject first, GameObject second, GameObject third)
    {
        Under(figure, Sprite(first, "qian_toufa1_0001"), Sprite(second, "qian_toufa7_0001"), Sprite(third, "qian_toufa13_0001"));
        Hide(second, third);
    }

    static GameObject Sprite(GameObject o, string spriteName = null)
    {
        // With no name given, the sprite takes the object's name; returning the object lets calls
        // nest inside Under and Hide.
        o.AddComponent<UISprite>().spriteName = spriteName ?? o.name;
        return o;
    }

    static void Under(GameObject parent, params GameObject[] children)
    {
        // Setting parent takes the child out of the roots or out of its old parent's children, so
        // each object is listed once.
        foreach (GameObject child in children)
            child.transform.parent = parent.transform;
    }

    static void Hide(params GameObject[] objects)
    {
        // Only activeSelf changes, so children keep theirs and reappear when their parent is
        // shown.
        foreach (GameObject o in objects)
            o.SetActive(false);
    }

    /// <summary>Puts the object at from, with a TweenPosition that takes it to to when played.</summary>
    static void Slide(GameObject o, float fromX, float fromY, float toX, float toY)
    {
        TweenPosition tween = o.AddComponent<TweenPosition>();
        tween.from = new Vector3(fromX, fromY, 0);
        tween.to = new Vector3(toX, toY, 0);
        // Disabled, the tween neither moves the object nor holds up Settle until Play or
        // PlayForward enables it. Placing the object at from matches what ResetToBeginning would
        // apply.
        tween.enabled = false;
        o.transform.position = tween.from;
    }
}
