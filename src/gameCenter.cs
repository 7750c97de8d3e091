/*
 * Drives a dress-up screen with seven clothing categories. Each tab method, such as toufaShow,
 * shows only its own category's item panel and moves the tab buttons: the chosen tab goes to
 * weizhi2's x, the others to weizhi's x, and each keeps its own y. The show* methods copy the
 * clicked item's UISprite name onto the matching xianshi_* slot on the figure and spawn a short
 * particle effect. shuiji fills every slot at random and shanChu resets their sprites. PaiZhao
 * starts the photo sequence, and zhao finishes it after a delay.
 */
using UnityEngine;
using System.Collections;
public class gameCenter : MonoBehaviour {

    public GameObject toufa;
    public GameObject toushi;
    public GameObject shangyi;
    public GameObject xiayi;
    public GameObject wazi;
    public GameObject xie;
    public GameObject lianyi;
    public GameObject an_toufa;
    public GameObject an_toushi;
    public GameObject an_shangyi;
    public GameObject an_xiayi;
    public GameObject an_wazi;
    public GameObject an_xie;
    public GameObject an_lianyi;
    public Transform weizhi;
    public Transform weizhi2;
    public GameObject xianshi_toufa;
    public GameObject xianshi_toushi;
    public GameObject xianshi_shangyi;
    public GameObject xianshi_xiayi;
    public GameObject xianshi_wazi;
    public GameObject xianshi_lianyiqun;
    public GameObject xianshi_xie;
    public GameObject lizhi;
    //蒙板
    public GameObject mianban;
    public GameObject ren;
    public GameObject ui;
    public GameObject zhezhao;
    public GameObject[] beijing;

	void Start () {
	
	}
	
	void Update () {
	
	}

    /// <summary>
    /// All seven *Show methods follow one pattern. Afterwards exactly one of the seven panels is
    /// active, whatever was shown before, and exactly one tab sits at weizhi2's x. A new category
    /// needs a line in each of the seven methods.
    /// </summary>
    public void toufaShow()
    {
        toufa.SetActive(true);
        toushi.SetActive(false);
        shangyi.SetActive(false);
        xiayi.SetActive(false);
        wazi.SetActive(false);
        xie.SetActive(false);
        lianyi.SetActive(false);
        // The Vector2 is converted to the Vector3 position with z set to 0, so any z the button
        // had is dropped. Only x comes from the marker; y is kept from the button itself.
        an_toufa.transform.position = new Vector2(weizhi2.position.x, an_toufa.transform.position.y);
        an_toushi.transform.position = new Vector2(weizhi.position.x, an_toushi.transform.position.y);
        an_shangyi.transform.position = new Vector2(weizhi.position.x, an_shangyi.transform.position.y);
        an_xiayi.transform.position = new Vector2(weizhi.position.x, an_xiayi.transform.position.y);
        an_wazi.transform.position = new Vector2(weizhi.position.x, an_wazi.transform.position.y);
        an_xie.transform.position = new Vector2(weizhi.position.x, an_xie.transform.position.y);
        an_lianyi.transform.position = new Vector2(weizhi.position.x, an_lianyi.transform.position.y);
    }
    public void toushiShow()
    {
        toufa.SetActive(false);
        toushi.SetActive(true);
        shangyi.SetActive(false);
        xiayi.SetActive(false);
        wazi.SetActive(false);
        xie.SetActive(false);
        lianyi.SetActive(false);
        an_toufa.transform.position = new Vector2(weizhi.position.x, an_toufa.transform.position.y);
        an_toushi.transform.position = new Vector2(weizhi2.position.x, an_toushi.transform.position.y);
        an_shangyi.transform.position = new Vector2(weizhi.position.x, an_shangyi.transform.position.y);
        an_xiayi.transform.position = new Vector2(weizhi.position.x, an_xiayi.transform.position.y);
        an_wazi.transform.position = new Vector2(weizhi.position.x, an_wazi.transform.position.y);
        an_xie.transform.position = new Vector2(weizhi.position.x, an_xie.transform.position.y);
        an_lianyi.transform.position = new Vector2(weizhi.position.x, an_lianyi.transform.position.y);
    }
    public void shangyiShow()
    {
        toufa.SetActive(false);
        toushi.SetActive(false);
        shangyi.SetActive(true);
        xiayi.SetActive(false);
        wazi.SetActive(false);
        xie.SetActive(false);
        lianyi.SetActive(false);
        an_toufa.transform.position = new Vector2(weizhi.position.x, an_toufa.transform.position.y);
        an_toushi.transform.position = new Vector2(weizhi.position.x, an_toushi.transform.position.y);
        an_shangyi.transform.position = new Vector2(weizhi2.position.x, an_shangyi.transform.position.y);
        an_xiayi.transform.position = new Vector2(weizhi.position.x, an_xiayi.transform.position.y);
        an_wazi.transform.position = new Vector2(weizhi.position.x, an_wazi.transform.position.y);
        an_xie.transform.position = new Vector2(weizhi.position.x, an_xie.transform.position.y);
        an_lianyi.transform.position = new Vector2(weizhi.position.x, an_lianyi.transform.position.y);
    }
    public void xiayiShow()
    {
        toufa.SetActive(false);
        toushi.SetActive(false);
        shangyi.SetActive(false);
        xiayi.SetActive(true);
        wazi.SetActive(false);
        xie.SetActive(false);
        lianyi.SetActive(false);
        an_toufa.transform.position = new Vector2(weizhi.position.x, an_toufa.transform.position.y);
        an_toushi.transform.position = new Vector2(weizhi.position.x, an_toushi.transform.position.y);
        an_shangyi.transform.position = new Vector2(weizhi.position.x, an_shangyi.transform.position.y);
        an_xiayi.transform.position = new Vector2(weizhi2.position.x, an_xiayi.transform.position.y);
        an_wazi.transform.position = new Vector2(weizhi.position.x, an_wazi.transform.position.y);
        an_xie.transform.position = new Vector2(weizhi.position.x, an_xie.transform.position.y);
        an_lianyi.transform.position = new Vector2(weizhi.position.x, an_lianyi.transform.position.y);
    }
    public void waziShow()
    {
        toufa.SetActive(false);
        toushi.SetActive(false);
        shangyi.SetActive(false);
        xiayi.SetActive(false);
        wazi.SetActive(true);
        xie.SetActive(false);
        lianyi.SetActive(false);
        an_toufa.transform.position = new Vector2(weizhi.position.x, an_toufa.transform.position.y);
        an_toushi.transform.position = new Vector2(weizhi.position.x, an_toushi.transform.position.y);
        an_shangyi.transform.position = new Vector2(weizhi.position.x, an_shangyi.transform.position.y);
        an_xiayi.transform.position = new Vector2(weizhi.position.x, an_xiayi.transform.position.y);
        an_wazi.transform.position = new Vector2(weizhi2.position.x, an_wazi.transform.position.y);
        an_xie.transform.position = new Vector2(weizhi.position.x, an_xie.transform.position.y);
        an_lianyi.transform.position = new Vector2(weizhi.position.x, an_lianyi.transform.position.y);
    }
    public void xieShow()
    {
        toufa.SetActive(false);
        toushi.SetActive(false);
        shangyi.SetActive(false);
        xiayi.SetActive(false);
        wazi.SetActive(false);
        xie.SetActive(true);
        lianyi.SetActive(false);
        an_toufa.transform.position = new Vector2(weizhi.position.x, an_toufa.transform.position.y);
        an_toushi.transform.position = new Vector2(weizhi.position.x, an_toushi.transform.position.y);
        an_shangyi.transform.position = new Vector2(weizhi.position.x, an_shangyi.transform.position.y);
        an_xiayi.transform.position = new Vector2(weizhi.position.x, an_xiayi.transform.position.y);
        an_wazi.transform.position = new Vector2(weizhi.position.x, an_wazi.transform.position.y);
        an_xie.transform.position = new Vector2(weizhi2.position.x, an_xie.transform.position.y);
        an_lianyi.transform.position = new Vector2(weizhi.position.x, an_lianyi.transform.position.y);

    }
    public void lianyiShow()
    {
        toufa.SetActive(false);
        toushi.SetActive(false);
        shangyi.SetActive(false);
        xiayi.SetActive(false);
        wazi.SetActive(false);
        xie.SetActive(false);
        lianyi.SetActive(true);
        an_toufa.transform.position = new Vector2(weizhi.position.x, an_toufa.transform.position.y);
        an_toushi.transform.position = new Vector2(weizhi.position.x, an_toushi.transform.position.y);
        an_shangyi.transform.position = new Vector2(weizhi.position.x, an_shangyi.transform.position.y);
        an_xiayi.transform.position = new Vector2(weizhi.position.x, an_xiayi.transform.position.y);
        an_wazi.transform.position = new Vector2(weizhi.position.x, an_wazi.transform.position.y);
        an_xie.transform.position = new Vector2(weizhi.position.x, an_xie.transform.position.y);
        an_lianyi.transform.position = new Vector2(weizhi2.position.x, an_lianyi.transform.position.y);
    }
    /// <summary>
    /// Only the sprite name changes; the slot's active state is left as it is. The clicked object
    /// must carry a UISprite, because its name is read straight from it.
    /// </summary>
    public void showtoufa(GameObject gg)
    {
        StartCoroutine(liziShow());
        xianshi_toufa.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
    }
    public void showtoushi(GameObject gg)
    {
        StartCoroutine(liziShow());
        xianshi_toushi.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
    }
    /// <summary>
    /// A top or a bottom replaces the one-piece: both top and bottom show again.
    /// </summary>
    public void showshangyi(GameObject gg)
    {
        StartCoroutine(liziShow());
        xianshi_shangyi.SetActive(true);
        xianshi_xiayi.SetActive(true);
        xianshi_lianyiqun.SetActive(false);
        xianshi_shangyi.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
    }
    /// <summary>
    /// Uses the same visibility switch as showshangyi but gives the new sprite to the bottom.
    /// </summary>
    public void showxiayi(GameObject gg)
    {
        StartCoroutine(liziShow());
        xianshi_shangyi.SetActive(true);
        xianshi_xiayi.SetActive(true);
        xianshi_lianyiqun.SetActive(false);
        xianshi_xiayi.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
    }
    public void showwazi(GameObject gg)
    {
        StartCoroutine(liziShow());
        xianshi_wazi.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
    }
    /// <summary>
    /// Does the reverse of showshangyi and showxiayi: the one-piece becomes visible and the top and
    /// bottom are hidden. After any of these three calls, the one-piece and the top/bottom pair are
    /// never visible together.
    /// </summary>
    public void showlianyiqun(GameObject gg)
    {
        StartCoroutine(liziShow());
        xianshi_shangyi.SetActive(false);
        xianshi_lianyiqun.SetActive(true);
        xianshi_xiayi.SetActive(false);
        xianshi_lianyiqun.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
    }
    public void showxie(GameObject gg)
    {
        StartCoroutine(liziShow());
        xianshi_xie.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
    }
    /// <summary>
    /// Builds a random outfit. The int overload of Random.Range excludes its upper bound, so shoes
    /// take 1 to 9, socks 1 to 4, one-pieces 1 to 27, hair 1 to 21, headwear 1 to 16, and tops and
    /// bottoms 1 to 8. Names are padded to three digits, so ra = 3 gives "xie_003". Visibility is
    /// not changed here: whichever of the one-piece or the top/bottom pair the last show* call left
    /// visible stays visible, while both get new sprite names.
    /// </summary>
    public void shuiji()
    {
        StartCoroutine(liziShow());
        int ra = Random.Range(1, 10);
        xianshi_xie.GetComponent<UISprite>().spriteName = "xie_00" + ra;
        int ra1=Random.Range(1,5);
        xianshi_wazi.GetComponent<UISprite>().spriteName = "wazi_00" + ra1;
        int ra2=Random.Range(1,28);
        // Two-digit numbers get one zero and single digits get two: ra2 = 14 gives "lianyi_014"
        // and ra2 = 5 gives "lianyi_005". The hair and headwear blocks below repeat this split.
        if (ra2>=10 )
        {
            xianshi_lianyiqun.GetComponent<UISprite>().spriteName = "lianyi_0" + ra2;
        }
        else
        {
            xianshi_lianyiqun.GetComponent<UISprite>().spriteName = "lianyi_00" + ra2;
        }
        int ra3 = Random.Range(1, 22);
        if (ra3 >= 10)
        {
            xianshi_toufa.GetComponent<UISprite>().spriteName = "toufa_0" + ra3;
        }
        else
        {
            xianshi_toufa.GetComponent<UISprite>().spriteName = "toufa_00" + ra3; 
        }
        int ra4 = Random.Range(1, 17);
        if (ra4 >= 10)
        {
            xianshi_toushi.GetComponent<UISprite>().spriteName = "shipin_0" + ra4;
        }
        else
        {
            xianshi_toushi.GetComponent<UISprite>().spriteName = "shipin_00" + ra4;
        }
        int ra5 = Random.Range(1, 9);
        xianshi_shangyi.GetComponent<UISprite>().spriteName = "shangyi_00" + ra5;
        int ra6 = Random.Range(1, 9);
        xianshi_xiayi.GetComponent<UISprite>().spriteName = "xiayi_00" + ra6;
    }
    /// <summary>
    /// Gives six slots fixed sprite names. The hair slot keeps its sprite, and no slot's visibility
    /// changes.
    /// </summary>
    public void shanChu()
    {
        xianshi_toushi.GetComponent<UISprite>().spriteName = "oo";
        xianshi_xiayi.GetComponent<UISprite>().spriteName = "oo";
        xianshi_shangyi.GetComponent<UISprite>().spriteName = "gg";
        xianshi_lianyiqun.GetComponent<UISprite>().spriteName = "ggg";
        xianshi_xie.GetComponent<UISprite>().spriteName = "00";
        xianshi_wazi.GetComponent<UISprite>().spriteName = "00";
    }
    /// <summary>
    /// Each call instantiates its own copy of lizhi and destroys that same copy after two seconds,
    /// so overlapping clicks leave several copies alive for a moment.
    /// </summary>
    IEnumerator liziShow()
    {
        GameObject copy = Instantiate(lizhi) as GameObject;
        yield return new WaitForSeconds(2);
        Destroy(copy);
    }
    //拍照
    public void PaiZhao()
    {
        // Runs the photo sequence in order. This object's audio stops and ren's plays, mianban is
        // hidden and its position tween started, ren slides, ui hides, and zhezhao fades. It needs
        // an AudioSource on this object and on ren, a TweenPosition on mianban and ren, and a
        // TweenAlpha on zhezhao.
        gameObject.GetComponent<AudioSource>().Stop();
        ren.GetComponent<AudioSource>().Play();
        mianban.SetActive(false);
        mianban.GetComponent<TweenPosition>().PlayForward();
        ren.GetComponent<TweenPosition>().PlayForward();
        ui.SetActive(false);
        zhezhao.GetComponent<TweenAlpha>().Play();
        StartCoroutine(zhao());
    }
    /// <summary>
    /// After three seconds this activates one background. Random.Range(1, 7) returns 1 to 6, so
    /// beijing[0] is never picked here and the array needs at least seven entries. zhezhao is
    /// destroyed after the wait.
    /// </summary>
    IEnumerator zhao()
    {
        yield return new WaitForSeconds(3);
        int ra = Random.Range(1, 7);
        beijing[ra].SetActive(true);
        Destroy(zhezhao);
    }
    /// <summary>
    /// Returns by loading the scene named "zhu".
    /// </summary>
    public void an_fanhui()
    {
        Application.LoadLevel("zhu");
    }
}
