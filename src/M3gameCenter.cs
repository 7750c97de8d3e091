/*
 * Runs a dress-up screen for five garment slots. The lan_*_fun methods open a category: each hides
 * ui2 and the ui_* entries, shows lan, and turns on only that category's lan_* object. xiaoshi_fun
 * brings ui2 and the entries back. The Show_* methods copy the clicked item's UISprite name onto
 * the figure's matching slot and spawn a two-second particle copy through liziShow; the top/bottom
 * slots and the one-piece slot switch each other off or overwrite each other's sprite names.
 * shuiji_fun dresses the figure at random, and PaiZhao begins the photo sequence that zhao
 * finishes after a delay.
 */
using UnityEngine;
using System.Collections;
public class M3gameCenter : MonoBehaviour
{
    public GameObject ui_toufa;
    //头顶
    public GameObject ui_shangyi;
    //上衣
    public GameObject ui_xiayi;
    //下衣
    public GameObject ui_lianyi;
    //连裤
    public GameObject ui_xiezhi;
    //鞋子
    //展示的衣物
    public GameObject toufa;
    //头顶
    public GameObject shangyi;
    //上衣
    public GameObject xiayi;
    //下衣
    public GameObject lianyi;
    //连裤
    public GameObject xiezi;
    //鞋子
    //按钮
    public GameObject lan_tofa;
    public GameObject lan_shangyi;
    public GameObject lan_xiayi;
    public GameObject lan_lianyi;
    public GameObject lan_xiezhi;
    public GameObject ui1;
    public GameObject ui2;
    public GameObject lan;
    public GameObject[] beijing;
    public GameObject ren;
    public GameObject zhezhao;
    public GameObject lizi;
    /// <summary>
    /// All five lan_*_fun methods follow one pattern. Each hides ui2 and every ui_* entry, shows
    /// lan, and turns on only the lan_* object of its own category while turning off the other
    /// four. They differ only in which lan_* stays on, so a new category needs a line in all five
    /// methods and in xiaoshi_fun.
    /// </summary>
    public void lan_tofa_fun()
    {
        ui2.SetActive(false);
        lan.SetActive(true);
        lan_tofa.SetActive(true);
        lan_shangyi.SetActive(false);
        lan_xiayi.SetActive(false);
        lan_lianyi.SetActive(false);
        lan_xiezhi.SetActive(false);
        ui_toufa.SetActive(false);
        ui_shangyi.SetActive(false);
        ui_xiayi.SetActive(false);
        ui_lianyi.SetActive(false);
        ui_xiezhi.SetActive(false);
    }
    public void lan_shangyi_fun()
    {
        ui2.SetActive(false);
        lan.SetActive(true);
        lan_tofa.SetActive(false);
        lan_shangyi.SetActive(true);
        lan_xiayi.SetActive(false);
        lan_lianyi.SetActive(false);
        lan_xiezhi.SetActive(false);
        ui_toufa.SetActive(false);
        ui_shangyi.SetActive(false);
        ui_xiayi.SetActive(false);
        ui_lianyi.SetActive(false);
        ui_xiezhi.SetActive(false);
    }
    public void lan_xiayi_fun()
    {
        ui2.SetActive(false);
        lan.SetActive(true);
        lan_tofa.SetActive(false);
        lan_shangyi.SetActive(false);
        lan_xiayi.SetActive(true);
        lan_lianyi.SetActive(false);
        lan_xiezhi.SetActive(false);
        ui_toufa.SetActive(false);
        ui_shangyi.SetActive(false);
        ui_xiayi.SetActive(false);
        ui_lianyi.SetActive(false);
        ui_xiezhi.SetActive(false);
    }
    public void lan_lianyi_fun()
    {
        ui2.SetActive(false);
        lan.SetActive(true);
        lan_tofa.SetActive(false);
        lan_shangyi.SetActive(false);
        lan_xiayi.SetActive(false);
        lan_lianyi.SetActive(true);
        lan_xiezhi.SetActive(false);
        ui_toufa.SetActive(false);
        ui_shangyi.SetActive(false);
        ui_xiayi.SetActive(false);
        ui_lianyi.SetActive(false);
        ui_xiezhi.SetActive(false);
    }
    public void lan_xie_fun()
    {
        ui2.SetActive(false);
        lan.SetActive(true);
        lan_tofa.SetActive(false);
        lan_shangyi.SetActive(false);
        lan_xiayi.SetActive(false);
        lan_lianyi.SetActive(false);
        lan_xiezhi.SetActive(true);
        ui_toufa.SetActive(false);
        ui_shangyi.SetActive(false);
        ui_xiayi.SetActive(false);
        ui_lianyi.SetActive(false);
        ui_xiezhi.SetActive(false);
    }
    /// <summary>
    /// Undoes the lan_*_fun view: ui2 and all five ui_* entries come back and lan is hidden. The
    /// lan_* objects are not touched here and keep the state the last lan_*_fun gave them.
    /// </summary>
    public void xiaoshi_fun()
    {
        print("lllll");
        ui2.SetActive(true);
        lan.SetActive(false);
        ui_toufa.SetActive(true);
        ui_shangyi.SetActive(true);
        ui_xiayi.SetActive(true);
        ui_lianyi.SetActive(true);
        ui_xiezhi.SetActive(true);
    }
    /// <summary>
    /// The clicked item's GameObject must carry a UISprite, because its sprite name is read
    /// straight from it. The hair slot only gets a new sprite; its active state is never changed
    /// here. Like every Show_* call, this starts liziShow, so each click spawns its own particle
    /// copy.
    /// </summary>
    public void Show_toufa(GameObject go)
    {
        StartCoroutine(liziShow());
        toufa.GetComponent<UISprite>().spriteName = go.GetComponent<UISprite>().spriteName;
    }
    /// <summary>
    /// Picking a bottom makes both top and bottom visible and hides the one-piece. The one-piece
    /// then gets a fixed sprite name in place of the last one picked. Show_shangyi does the same
    /// for the top.
    /// </summary>
    public void Show_xiayi(GameObject go)
    {
        StartCoroutine(liziShow());
        xiayi.SetActive(true);
        lianyi.SetActive(false);
        shangyi.SetActive(true);
        xiayi.GetComponent<UISprite>().spriteName = go.GetComponent<UISprite>().spriteName;
        lianyi.GetComponent<UISprite>().spriteName = "llll";
    }
    public void Show_shangyi(GameObject go)
    {
        StartCoroutine(liziShow());
        xiayi.SetActive(true);
        lianyi.SetActive(false);
        shangyi.SetActive(true);
        shangyi.GetComponent<UISprite>().spriteName = go.GetComponent<UISprite>().spriteName;
        lianyi.GetComponent<UISprite>().spriteName = "llll";
    }
    /// <summary>
    /// Shows the one-piece but does not hide the top or bottom. It only overwrites their sprite
    /// names with fixed names, so their visibility stays as it was.
    /// </summary>
    public void Show_lianyi(GameObject go)
    {
        StartCoroutine(liziShow());
        lianyi.SetActive(true);
        xiayi.GetComponent<UISprite>().spriteName = "kkkk";
        shangyi.GetComponent<UISprite>().spriteName = "kkk";
        lianyi.GetComponent<UISprite>().spriteName = go.GetComponent<UISprite>().spriteName;
    }
    public void Show_xiezi(GameObject go)
    {
        StartCoroutine(liziShow());
        xiezi.SetActive(true);
        xiezi.GetComponent<UISprite>().spriteName = go.GetComponent<UISprite>().spriteName;
    }
    /// <summary>
    /// Builds a random outfit. Random.Range(0, 2) gives 0 or 1: with 1 the top and bottom show,
    /// with 0 the one-piece shows. Shoes are switched on either way, and hair visibility is left
    /// alone. The int overload of Random.Range excludes its upper bound, so hair numbers run 1 to
    /// 37, tops and bottoms 1 to 19, one-pieces 1 to 21 and shoes 1 to 11. Every slot gets a new
    /// name, including the hidden ones.
    /// </summary>
    public void shuiji_fun()
    {
        StartCoroutine(liziShow());
        xiezi.SetActive(true);
        int ra = Random.Range(0, 2);
        if (ra == 1)
        {
            xiayi.SetActive(true);
            shangyi.SetActive(true);
            lianyi.SetActive(false);
        }
        else
        {
            xiayi.SetActive(false);
            shangyi.SetActive(false);
            lianyi.SetActive(true);
        }
        int ra1 = Random.Range(1, 38);
        // Numbers below 10 get a leading zero so every name has two digits: 7 gives "t-07-1" and
        // 23 gives "t-23-1". The same split repeats for each slot below.
        if (ra1 >= 10)
        {
            print(ra1);
            toufa.GetComponent<UISprite>().spriteName = "t-" + ra1 + "-1";
        }
        else
        {
            print(ra1);
            toufa.GetComponent<UISprite>().spriteName = "t-0" + ra1 + "-1";
        }
        int ra2 = Random.Range(1, 20);
        if (ra2 >= 10)
        {
            print(ra2);
            shangyi.GetComponent<UISprite>().spriteName = "s-" + ra2 + "-1";
        }
        else
        {
            print(ra2);
            shangyi.GetComponent<UISprite>().spriteName = "s-0" + ra2 + "-1";
        }
        int ra3 = Random.Range(1, 20);
        if (ra3 >= 10)
        {
            print(ra3);
            xiayi.GetComponent<UISprite>().spriteName = "x-" + ra3 + "-1";
        }
        else
        {
            print(ra3);
            xiayi.GetComponent<UISprite>().spriteName = "x-0" + ra3 + "-1";
        }
        int ra4 = Random.Range(1, 22);
        if (ra4 >= 10)
        {
            print(ra4);
            lianyi.GetComponent<UISprite>().spriteName = "l-" + ra4 + "-1";
        }
        else
        {
            print(ra4);
            lianyi.GetComponent<UISprite>().spriteName = "l-0" + ra4 + "-1";
        }
        int ra5 = Random.Range(1, 12);
        if (ra5 >= 10)
        {
            print(ra5);
            xiezi.GetComponent<UISprite>().spriteName = "xx-" + ra5 + "-1";
        }
        else
        {
            print(ra5);
            xiezi.GetComponent<UISprite>().spriteName = "xx-0" + ra5 + "-1";
        }
    }
    /// <summary>
    /// Hides the clothing slots but leaves the hair. The Show_* calls bring their slots back, and
    /// shuiji_fun turns the shoes back on too.
    /// </summary>
    public void Shanchu()
    {
        shangyi.SetActive(false);
        xiayi.SetActive(false);
        lianyi.SetActive(false);
        xiezi.SetActive(false);
    }
    /// <summary>
    /// Starts the photo sequence. It stops this object's audio, plays ren's, runs the position
    /// tweens on ui1 and ren, hides ui1 and ui2, fades zhezhao, and then hands the delayed part to
    /// zhao. It needs an AudioSource on this object and on ren, a TweenPosition on ui1 and ren, and
    /// a TweenAlpha on zhezhao.
    /// </summary>
    public void PaiZhao()
    {
        gameObject.GetComponent<AudioSource>().Stop();
        ren.GetComponent<AudioSource>().Play();
        ui1.GetComponent<TweenPosition>().PlayForward();
        ren.GetComponent<TweenPosition>().PlayForward();
        ui1.SetActive(false);
        ui2.SetActive(false);
        zhezhao.GetComponent<TweenAlpha>().Play();
        StartCoroutine(zhao());
    }
    /// <summary>
    /// After 3.5 seconds this activates one background at random. Random.Range(0, 7) returns 0 to
    /// 6, so beijing must hold at least seven entries. zhezhao is destroyed only after the wait.
    /// </summary>
    IEnumerator zhao()
    {
        yield return new WaitForSeconds(3.5f);
        int ra = Random.Range(0, 7);
        beijing[ra].SetActive(true);
        Destroy(zhezhao);
    }
    /// <summary>
    /// Each call instantiates its own copy of lizi and destroys that same copy two seconds later,
    /// so quick repeated clicks leave several copies alive at once.
    /// </summary>
    IEnumerator liziShow()
    {
        GameObject copy = Instantiate(lizi) as GameObject;
        yield return new WaitForSeconds(2);
        Destroy(copy);
    }
    /// <summary>
    /// Leaves this screen by loading the scene named "zhu".
    /// </summary>
    public void an_fanhui()
    {
        Application.LoadLevel("zhu");
    }
}
