/*
 * Drives a dress-up screen built on NGUI sprites. Category buttons open a panel (lan) with one
 * sub-panel per part, and clicks in those panels copy or rebuild sprite names onto the character's
 * parts (ren_* and face_*). Many handlers cut a fixed-position four-character number out of the
 * clicked object's UISprite name, so button sprite names must follow the layouts those Substring
 * calls assume. Most changes also start liziShow, which spawns a copy of lizi for two seconds.
 * paizhao ends the session with a sound, a fade and a tween run by donghua, and an_fanhui1 loads
 * the scene named zhu.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// All GameObject fields are set in the Inspector, since nothing here looks them up, so each must
/// be assigned before a handler that uses it runs.
/// </summary>
public class m1gameCenter : MonoBehaviour {
	public GameObject ui;
	public GameObject ui2;
	/// <summary>
	/// These are the six category buttons: Hide turns them off when a panel opens, and Hide_lan
	/// turns them back on.
	/// </summary>
	public GameObject an_face;
	public GameObject an_hair;
	public GameObject an_clothes;
	public GameObject an_skirt;
	public GameObject an_socks;
	public GameObject an_shoes;
	/// <summary>
	/// lan is the shared panel root and the lan_* objects are its sub-panels; lan_di is switched on
	/// by every category handler except an_Face.
	/// </summary>
	public GameObject lan;
	public GameObject lan_di;
	public GameObject lan_yifu;
	public GameObject lan_qunzi;
	public GameObject lan_face;
	public GameObject lan_qianfa;
	public GameObject lan_anniu;
	public GameObject lan_socks;
	public GameObject lan_shoes;
	//falan
	public GameObject lan_houfa;
	public GameObject lan_yanse;

	/// <summary>
	/// face holds the variants cycled by an_right and an_left, which use indices 0 to 4, so it
	/// needs at least five entries.
	/// </summary>
	public GameObject[] face;
	public GameObject face_color;
	public GameObject face_zui;
	public GameObject face_meimao;
	public GameObject face_yanjing;
	public GameObject face_yanjing2;

	public GameObject ren_ren;
	public GameObject ren_yifu;
	public GameObject ren_qunzi;
	public GameObject ren_xie;
	public GameObject ren_wazi;
	public GameObject ren_qianfa1;
	public GameObject ren_qianfa2;
	public GameObject ren_qianfa3;
	/// <summary>
	/// ren_houfa holds the back-hair variants; fun_houfa indexes it up to 19 directly.
	/// </summary>
	public GameObject[] ren_houfa;
	/// <summary>
	/// donghua indexes beijing with Random.Range(0, 8), so it needs at least eight entries.
	/// </summary>
	public GameObject[] beijing;

	/// <summary>
	/// zhezhao is faded by its TweenAlpha and then disabled at the end of donghua; lizi is the
	/// template that liziShow copies.
	/// </summary>
	public GameObject zhezhao;
	public GameObject lizi;

	/// <summary>
	/// faceIndex starts at 0, so face[0] should be the entry active when the scene starts for the
	/// cycling to stay in step.
	/// </summary>
	int faceIndex=0;
	int eyeIndex=1;
	/// <summary>
	/// Each category handler first hides the category buttons, then shows the panel root and its
	/// own sub-panel; an_fanhui undoes this through Hide_lan.
	/// </summary>
	public void an_Face(){
		Hide ();
		lan.SetActive (true);
		lan_face.SetActive (true);

	}
	/// <summary>
	/// Hair also shows lan_anniu and starts on lan_qianfa, the same list that an_Forward brings
	/// back.
	/// </summary>
	public void an_Hair(){
		Hide ();
		lan_anniu.SetActive (true);
		lan.SetActive (true);
		lan_di.SetActive (true);
		lan_qianfa.SetActive (true);
	}
	public void an_Clothes(){
		Hide ();
		lan.SetActive (true);
		lan_yifu.SetActive (true);
		lan_di.SetActive (true);
	}
	public void an_Skirt(){
		Hide ();
		lan.SetActive (true);
		lan_qunzi.SetActive (true);
		lan_di.SetActive (true);
	}
	public void an_Socks(){
		Hide ();
		lan.SetActive (true);
		lan_socks.SetActive (true);
		lan_di.SetActive (true);
	}
	public void an_Shoes(){
		Hide ();
		lan.SetActive (true);
		lan_shoes.SetActive (true);
		lan_di.SetActive (true);
	}
	//falan
	public void an_Forward(){
		lan_qianfa.SetActive (true);
		lan_houfa.SetActive (false);
		lan_yanse.SetActive (false);
	}
	public void an_Back(){
		lan_qianfa.SetActive (false);
		lan_houfa.SetActive (true);
		lan_yanse.SetActive (false);
	}
	public void an_Color(){
		lan_qianfa.SetActive (false);
		lan_houfa.SetActive (false);
		lan_yanse.SetActive (true);
	}
	public void an_fanhui(){
		Hide_lan ();
	}

	/// <summary>
	/// Only the category buttons are hidden here; ui itself stays on.
	/// </summary>
	void Hide(){
		an_face.SetActive (false);
		an_hair.SetActive (false);
		an_clothes.SetActive (false);
		an_skirt.SetActive (false);
		an_socks.SetActive (false);
		an_shoes.SetActive (false);
	}
	/// <summary>
	/// Turns off every sub-panel and the root so the next category opens from a known state, then
	/// restores ui and all six category buttons.
	/// </summary>
	void Hide_lan(){
		lan_houfa.SetActive (false);
		lan_yanse.SetActive (false);
		lan_shoes.SetActive (false);
		lan_socks.SetActive (false);
		lan_qianfa.SetActive (false);
		lan_anniu.SetActive (false);
		lan.SetActive (false);
		lan_yifu.SetActive (false);
		lan_qunzi.SetActive (false);
		lan_face.SetActive (false);
		lan_di.SetActive (false);
		ui.SetActive (true);
		an_face.SetActive (true);
		an_hair.SetActive (true);
		an_clothes.SetActive (true);
		an_skirt.SetActive (true);
		an_socks.SetActive (true);
		an_shoes.SetActive (true);
	}


	//<<----
	public void an_right(){
		if(faceIndex==0){
			face[1].SetActive(true);
			face[0].SetActive(false);
			faceIndex=1;
		}else if( faceIndex==1){
			face[2].SetActive(true);
			face[1].SetActive(false);
			faceIndex=2;
		}else if( faceIndex==2){
			face[3].SetActive(true);
			face[2].SetActive(false);
			faceIndex=3;
		}else if( faceIndex==3){
			face[4].SetActive(true);
			face[3].SetActive(false);
			faceIndex=4;
		}else if( faceIndex==4){
			face[0].SetActive(true);
			face[4].SetActive(false);
			faceIndex=0;
		}
	}
	//---->>
	public void an_left(){
		if(faceIndex==4){
			face[4].SetActive(false);
			face[3].SetActive(true);
			faceIndex=3;
			print (faceIndex);
		}else if( faceIndex==3){
			face[3].SetActive(false);
			face[2].SetActive(true);
			faceIndex=2;
		}else if( faceIndex==2){
			face[2].SetActive(false);
			face[1].SetActive(true);
			faceIndex=1;
		}else if( faceIndex==1){
			face[1].SetActive(false);
			face[0].SetActive(true);
			faceIndex=0;
		}else if( faceIndex==0){
			face[0].SetActive(false);
			face[4].SetActive(true);
			faceIndex=4;
		}
	}
	/// <summary>
	/// Skin color takes the four characters from index 11 of the clicked sprite name and appends
	/// them to ren_. The name must be at least 15 characters long or Substring throws.
	/// </summary>
	public void fun_pifu(GameObject gg){
		StartCoroutine(liziShow());
		string suffix;
		suffix=gg.GetComponent<UISprite> ().spriteName;
		suffix=suffix.Substring(11,4);
		face_color.GetComponent<UISprite> ().spriteName = "ren_"+suffix;
	}
	/// <summary>
	/// Mouth takes characters 4 to 7 of the clicked name as the number for zui_e_, so names shorter
	/// than 8 characters throw.
	/// </summary>
	public void fun_zui(GameObject gg){
		StartCoroutine(liziShow());
		string suffix;
		suffix=gg.GetComponent<UISprite> ().spriteName;
		suffix=suffix.Substring(4,4);
		face_zui.GetComponent<UISprite> ().spriteName = "zui_e_"+suffix;
	}
	/// <summary>
	/// Eyebrows take characters 7 to 10 of the clicked name as the number appended to meimao_e_.
	/// </summary>
	public void fun_meimao(GameObject gg){
		StartCoroutine(liziShow());
		string suffix;
		suffix=gg.GetComponent<UISprite> ().spriteName;
		suffix=suffix.Substring(7,4);
		face_meimao.GetComponent<UISprite> ().spriteName = "meimao_e_"+suffix;
	}



	//<<----
	public void fun_yanjing_right(){
		StartCoroutine(liziShow());
		// eyeIndex is the eye shown; it cycles 1 to 6 and wraps to 1 after 6. Each step sets both
		// eye sprites to the same number.
		if (eyeIndex == 1) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0002";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0002";
			eyeIndex = 2;
		} else if (eyeIndex == 2) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0003";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0003";
			eyeIndex=3;
		} else if (eyeIndex == 3) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0004";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0004";
			eyeIndex=4;
		} else if (eyeIndex == 4) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0005";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0005";
			eyeIndex=5;
		} else if (eyeIndex == 5) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0006";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0006";
			eyeIndex=6;
		} else if (eyeIndex == 6) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0001";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0001";
			eyeIndex=1;
		}
		print (eyeIndex);
	}
	//---->>
	public void fun_yanjing_left(){
		StartCoroutine(liziShow());
		if (eyeIndex == 1) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0006";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0006";
			eyeIndex = 6;
		} else if (eyeIndex == 6) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0005";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0005";
			eyeIndex=5;
		} else if (eyeIndex == 5) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0004";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0004";
			eyeIndex=4;
		} else if (eyeIndex == 4) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0003";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0003";
			eyeIndex=3;
		} else if (eyeIndex == 3) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0002";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0002";
			eyeIndex=2;
		} else if (eyeIndex == 2) {
			face_yanjing.GetComponent<UISprite>().spriteName="yanjing_0001";
			face_yanjing2.GetComponent<UISprite> ().spriteName = "yanjing_e_0001";
			eyeIndex=1;
		}
		print (eyeIndex);
	}


	/// <summary>
	/// Clothes, skirt and shoes copy the clicked sprite name whole, so each button must use the
	/// same sprite name as the character part it sets.
	/// </summary>
	public void fun_yifu(GameObject gg){
		StartCoroutine(liziShow());
		ren_yifu.GetComponent<UISprite> ().spriteName = gg.GetComponent<UISprite> ().spriteName;
	}
	public void fun_qunzi(GameObject gg){
		StartCoroutine(liziShow());
		ren_qunzi.GetComponent<UISprite> ().spriteName = gg.GetComponent<UISprite> ().spriteName;

	}
	public void fun_xie(GameObject gg){
		StartCoroutine(liziShow());
		ren_xie.GetComponent<UISprite> ().spriteName = gg.GetComponent<UISprite> ().spriteName;
	}
	/// <summary>
	/// Socks take characters 8 to 11 of the clicked name and append them to wazhi_, the same prefix
	/// fun_shuiji uses.
	/// </summary>
	public void fun_wazi(GameObject gg){
		StartCoroutine(liziShow());
		string suffix;
		suffix=gg.GetComponent<UISprite> ().spriteName;
		suffix=suffix.Substring(8,4);
		ren_wazi.GetComponent<UISprite> ().spriteName ="wazhi_"+suffix;
	}
	/// <summary>
	/// Sets the socks sprite to the bare prefix with no number, and starts no particles.
	/// </summary>
	public void fun_wazi2(){
		ren_wazi.GetComponent<UISprite> ().spriteName ="wazhi_";
	}


	/// <summary>
	/// Only one of the three front-hair layers is active at a time: each toufa handler shows its
	/// own layer, copies the clicked name onto it and hides the other two. The copied name brings
	/// its own last four characters, which replaces any color suffix set earlier by fun_color.
	/// </summary>
	public void fun_toufa1(GameObject gg){
		StartCoroutine(liziShow());
		ren_qianfa1.SetActive (true);
		ren_qianfa1.GetComponent<UISprite> ().spriteName = gg.GetComponent<UISprite> ().spriteName;
		ren_qianfa2.SetActive (false);
		ren_qianfa3.SetActive (false);
	}
	public void fun_toufa2(GameObject gg){
		StartCoroutine(liziShow());
		ren_qianfa2.SetActive (true);
		ren_qianfa2.GetComponent<UISprite> ().spriteName = gg.GetComponent<UISprite> ().spriteName;
		ren_qianfa1.SetActive (false);
		ren_qianfa3.SetActive (false);
	}
	public void fun_toufa3(GameObject gg){
		StartCoroutine(liziShow());
		ren_qianfa3.SetActive (true);
		ren_qianfa3.GetComponent<UISprite> ().spriteName = gg.GetComponent<UISprite> ().spriteName;
		ren_qianfa1.SetActive (false);
		ren_qianfa2.SetActive (false);
	}
	/// <summary>
	/// Back hair uses the seven characters from index 4 as the key that picks a ren_houfa entry;
	/// for example, toufa3_ shows ren_houfa[2]. Numbers 10 to 20 have no trailing underscore, so
	/// the key still fits seven characters. A key that matches no case changes nothing.
	/// </summary>
	public void fun_houfa(GameObject gg){
		StartCoroutine(liziShow());
		string key;
		key=gg.GetComponent<UISprite> ().spriteName;
		key=key.Substring(4,7);
		print (key);
		switch(key)
		{
		case "toufa1_":
			// Each pass hides entry i and then shows the chosen entry again, so after the loop
			// only the chosen entry is active, wherever it sits in the array.
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[0].SetActive(true);
		 	}
			break;
		case "toufa2_":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[1].SetActive(true);
			}
			break;
		case "toufa3_":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[2].SetActive(true);
			}
			break;
		case "toufa4_":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[3].SetActive(true);
			}
			break;
		case "toufa5_":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[4].SetActive(true);
			}
			break;
		case "toufa6_":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[5].SetActive(true);
			}
			break;
		case "toufa7_":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[6].SetActive(true);
			}
			break;
		case "toufa8_":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[7].SetActive(true);
			}
			break;
		case "toufa9_":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[8].SetActive(true);
			}
			break;
		case "toufa10":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[9].SetActive(true);
			}
			break;
		case "toufa11":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[10].SetActive(true);
			}
			break;
		case "toufa12":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[11].SetActive(true);
			}
			break;
		case "toufa13":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[12].SetActive(true);
			}
			break;
		case "toufa14":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[13].SetActive(true);
			}
			break;
		case "toufa15":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[14].SetActive(true);
			}
			break;
		case "toufa16":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[15].SetActive(true);
			}
			break;
		case "toufa17":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[16].SetActive(true);
			}
			break;
		case "toufa18":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[17].SetActive(true);
			}
			break;
		case "toufa19":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[18].SetActive(true);
			}
			break;
		case "toufa20":
			for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[19].SetActive(true);
			}
			break;
		}
	}

	/// <summary>
	/// Hair color takes four characters from index 6 of the clicked name and uses them to replace
	/// the last four characters of every back-hair sprite and all three front-hair layers, shown or
	/// hidden. For example, code 0003 turns qian_toufa1_0001 into qian_toufa1_0003. Every hair
	/// sprite name must be at least four characters long.
	/// </summary>
	public void fun_color(GameObject gg){
		StartCoroutine(liziShow());
		string code;
		code=gg.GetComponent<UISprite> ().spriteName;
		code=code.Substring(6,4);
		for(int i=0;i<ren_houfa.Length;i++){
			string ren_houfa_a;
			ren_houfa_a = ren_houfa[i].GetComponent<UISprite> ().spriteName;
			ren_houfa_a=ren_houfa_a.Substring(0,ren_houfa_a.Length-4);
			ren_houfa[i].GetComponent<UISprite> ().spriteName =ren_houfa_a+code;
		}
		string ren_qianfa1_a;
		ren_qianfa1_a = ren_qianfa1.GetComponent<UISprite> ().spriteName;
		ren_qianfa1_a=ren_qianfa1_a.Substring(0,ren_qianfa1_a.Length-4);
		ren_qianfa1.GetComponent<UISprite> ().spriteName =ren_qianfa1_a+code;

		string ren_qianfa2_a;
		ren_qianfa2_a = ren_qianfa2.GetComponent<UISprite> ().spriteName;
		ren_qianfa2_a=ren_qianfa2_a.Substring(0,ren_qianfa2_a.Length-4);
		ren_qianfa2.GetComponent<UISprite> ().spriteName =ren_qianfa2_a+code;
		print (ren_qianfa2_a+code);
		string ren_qianfa3_a;
		ren_qianfa3_a = ren_qianfa3.GetComponent<UISprite> ().spriteName;
		ren_qianfa3_a=ren_qianfa3_a.Substring(0,ren_qianfa3_a.Length-4);
		ren_qianfa3.GetComponent<UISprite> ().spriteName =ren_qianfa3_a+code;
	}

	/// <summary>
	/// Sets clothes, socks, skirt and shoes to fixed names and leaves hair and face untouched.
	/// </summary>
	public void fun_shangchu(){
		ren_xie.GetComponent<UISprite> ().spriteName ="kkk";
		ren_wazi.GetComponent<UISprite> ().spriteName ="pppp";
		ren_qunzi.GetComponent<UISprite> ().spriteName ="jjjj";
		ren_yifu.GetComponent<UISprite> ().spriteName ="jjj";

	}
	/// <summary>
	/// Random outfit. Integer Random.Range excludes its upper bound, so clothes get 1 to 33, skirts
	/// 1 to 24, socks 1 to 13, shoes and eyes 1 to 5, and mouths 1 to 15. Numbers below 10 get the
	/// prefix 000 and the rest 00, so the number always has four digits: 7 gives shangui_0007 and
	/// 12 gives shangui_0012.
	/// </summary>
	public void fun_shuiji(){
		StartCoroutine(liziShow());
		int s=Random.Range(1,34);
		if(s<10){
			ren_yifu.GetComponent<UISprite> ().spriteName ="shangui_000"+s;
		}else{
			ren_yifu.GetComponent<UISprite> ().spriteName ="shangui_00"+s;
		}
			int b=Random.Range(1,25);
			print (b);
		if(b<10){
			ren_qunzi.GetComponent<UISprite> ().spriteName ="qunzi_000"+b;
			}else{
			ren_qunzi.GetComponent<UISprite> ().spriteName ="qunzi_00"+b;
			}
		int d=Random.Range(1,14);
		if(d<10){
			ren_wazi.GetComponent<UISprite> ().spriteName ="wazhi_000"+d;
		}else{
			ren_wazi.GetComponent<UISprite> ().spriteName ="wazhi_00"+d;
		}
		int f=Random.Range(1,6);
		ren_xie.GetComponent<UISprite> ().spriteName ="xiezhi_000"+f;
		int x=Random.Range(1,6);
		// Both eye sprites get the same number, and eyeIndex is left as it was.
		face_yanjing.GetComponent<UISprite> ().spriteName ="yanjing_000"+x;
		face_yanjing2.GetComponent<UISprite> ().spriteName ="yanjing_e_000"+x;
		int y=Random.Range(1,16);
		if(y<10){
			face_zui.GetComponent<UISprite> ().spriteName ="zui_e_000"+y;
		}else{
			face_zui.GetComponent<UISprite> ().spriteName ="zui_e_00"+y;
		}
		// v runs from 1 to 18 and picks the front-hair layer by range: 1 to 6 uses layer 1, 7 to
		// 12 layer 2, and 13 to 18 layer 3. For example, v=8 shows ren_qianfa2 as
		// qian_toufa8_0001. The suffix is always _0001, so any color set by fun_color on that
		// layer is replaced.
		int v=Random.Range(1,19);
		if(v<=6){
			ren_qianfa1.SetActive(true);
			ren_qianfa2.SetActive(false);
			ren_qianfa3.SetActive(false);
			ren_qianfa1.GetComponent<UISprite> ().spriteName ="qian_toufa"+(v)+"_0001";
			print ("g_"+(v));
	}else if(v>6&&v<=12){
		ren_qianfa1.SetActive(false);
		ren_qianfa2.SetActive(true);
		ren_qianfa3.SetActive(false);
		ren_qianfa2.GetComponent<UISprite> ().spriteName ="qian_toufa"+(v)+"_0001";
		print ("g_"+(v));
	}else if(v>12&&v<=19){
		ren_qianfa1.SetActive(false);
		ren_qianfa2.SetActive(false);
		ren_qianfa3.SetActive(true);
		ren_qianfa3.GetComponent<UISprite> ().spriteName ="qian_toufa"+(v)+"_0001";
		print ("g_"+(v));
	}
		// w is 0 to 19 and is used directly as an index, entry 0 for style 1. So ren_houfa needs
		// at least 20 entries.
		int w=Random.Range(0,20);

		// Uses the same hide-then-show loop as fun_houfa, which leaves only ren_houfa[w] active.
		for(int i=0;i<ren_houfa.Length;i++){
				ren_houfa[i].SetActive(false);
				ren_houfa[w].SetActive(true);
		}
	}


	/// <summary>
	/// Photo step: stops this object's AudioSource, plays ren_ren's, then starts the donghua
	/// sequence.
	/// </summary>
	public void paizhao(){
		gameObject.GetComponent<AudioSource> ().Stop ();
		ren_ren.GetComponent<AudioSource> ().Play ();
		StartCoroutine (donghua());

	}
	/// <summary>
	/// Runs for four seconds in all. After 1 s the panel closes and zhezhao fades; after 2 s
	/// ren_ren tweens and one random background from beijing[0..7] appears; after 4 s ui, ui2 and
	/// zhezhao are turned off. Backgrounds shown by earlier runs are not turned off here.
	/// </summary>
	IEnumerator donghua(){
		yield return new WaitForSeconds (1f);
		lan.SetActive (false);
		zhezhao.GetComponent<TweenAlpha> ().PlayForward ();
		yield return new WaitForSeconds (1f);
		ren_ren.GetComponent<TweenPosition> ().PlayForward ();
		int x = Random.Range (0, 8);
		beijing [x].SetActive (true);
		yield return new WaitForSeconds (2f);
		ui.SetActive (false);
		ui2.SetActive (false);
		zhezhao.SetActive (false);
	}

	/// <summary>
	/// Each call spawns its own copy of lizi and destroys it two seconds later, so quick repeated
	/// clicks leave several copies alive at once.
	/// </summary>
	IEnumerator liziShow(){
		GameObject copy = (GameObject)Instantiate (lizi);
		yield return new WaitForSeconds (2f);
		Destroy (copy);
	}


	/// <summary>
	/// Loads the scene named zhu, which replaces the current scene.
	/// </summary>
	public void an_fanhui1(){
		Application.LoadLevel ("zhu");
	}
}
