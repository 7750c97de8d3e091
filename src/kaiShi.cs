/*
 * Controls the start menu. On Start the two first-screen buttons slide in, and an_start switches
 * to the selection screen and replays the slide of its four choice buttons. an_fanhui switches
 * back, and each an_m* shows hei and loads one of the scenes m1 to m4.
 */
using UnityEngine;
using UnityEngine.UI;

public class kaiShi : MonoBehaviour {

    public GameObject kaishi_jiemian;
    public GameObject xuanzhe_jiemian;
    public GameObject an_kaishi;
    public GameObject an_ming;
    public GameObject an_1;
    public GameObject an_2;
    public GameObject an_3;
    public GameObject an_4;
    public GameObject hei;
	// Use this for initialization
	void Start () {
        an_kaishi.GetComponent<TweenPosition>().PlayForward();
        an_ming.GetComponent<TweenPosition>().PlayForward();
	}

    public void an_start()
    {
        kaishi_jiemian.SetActive(false);
        xuanzhe_jiemian.SetActive(true);
        // The tweens are reset before PlayForward, so the slide starts from its first position
        // each time the selection screen opens rather than from where the last run ended.
        an_1.GetComponent<TweenPosition>().ResetToBeginning();
        an_2.GetComponent<TweenPosition>().ResetToBeginning();
        an_3.GetComponent<TweenPosition>().ResetToBeginning();
        an_4.GetComponent<TweenPosition>().ResetToBeginning();
        an_1.GetComponent<TweenPosition>().PlayForward();
        an_2.GetComponent<TweenPosition>().PlayForward();
        an_3.GetComponent<TweenPosition>().PlayForward();
        an_4.GetComponent<TweenPosition>().PlayForward();
    }
    /// <summary>
    /// Only swaps the two screens back; the start buttons' tweens are not replayed.
    /// </summary>
    public void an_fanhui()
    {
        kaishi_jiemian.SetActive(true);
        xuanzhe_jiemian.SetActive(false);
    }
    public void an_m1()
    {
        hei.SetActive(true);
        Application.LoadLevel("m1");
    }
    public void an_m2()
    {
        hei.SetActive(true);
        Application.LoadLevel("m2");
    }
    public void an_m3()
    {
        hei.SetActive(true);
        Application.LoadLevel("m3");
    }
    public void an_m4()
    {
        hei.SetActive(true);
        Application.LoadLevel("m4");
    }

}
