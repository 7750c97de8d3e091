/*
 * Runs a dress-up screen. The an_ methods switch between the main panel ui1 and the selection
 * panels under lan. The fun_ methods take the clicked icon GameObject and copy its UISprite name,
 * or build a new name from it, onto the layered character parts under ren. Most fun_ methods start
 * liziShow, which spawns a copy of lizi for two seconds. Sprite names end in a four-character code
 * that several methods cut out with fixed Substring offsets. fun_shuiji rolls a whole outfit,
 * fun_shanchu hides clothing, and paizhao runs a timed photo sequence.
 */
using System.Collections;
using UnityEngine;
using AnimationOrTween;

public class m4gamecenter : MonoBehaviour {

	/// <summary>
	/// ui1 is hidden whenever a panel opens and restored by an_fanhui_an. The photo sequence in
	/// donghua hides both ui1 and ui2.
	/// </summary>
	public GameObject ui1;
	public GameObject ui2;

	/// <summary>
	/// These are the eight selection panels under lan. an_fanhui_an hides all of them together,
	/// whichever one was open.
	/// </summary>
	public GameObject lan_qianfa;
	public GameObject lan_houfa;
	public GameObject lan_yanse;
	public GameObject lan_clothes;
	public GameObject lan_skirt;
	public GameObject lan_eveningwear;
	public GameObject lan_socks;
	public GameObject lan_shoes;

	/// <summary>
	/// Only an_fun_hair shows this, so it appears only with the three hair panels.
	/// </summary>
	public GameObject lan_anniu;
	public GameObject lan;

	/// <summary>
	/// ren carries the AudioSource and TweenPosition used by the photo sequence, besides parenting
	/// the clothing layers.
	/// </summary>
	public GameObject ren;
	public GameObject ren_xie1;
	public GameObject ren_xie2;
	public GameObject ren_wazi;
	public GameObject ren_qunzhi;
	public GameObject ren_lianyi;
	/// <summary>
	/// These are the dress layers. Layers 1 and 2 are renamed for every dress. Layer 3 is shown
	/// only for one dress and layer 4 only for three.
	/// </summary>
	public GameObject ren_lianyiquan1;
	public GameObject ren_lianyiquan2;
	public GameObject ren_lianyiquan3;
	public GameObject ren_lianyiquan4;
	/// <summary>
	/// These are three front-hair slots. fun_toufa1-3 and fun_shuiji always leave exactly one of
	/// them active.
	/// </summary>
	public GameObject ren_qianfa1;
	public GameObject ren_qianfa2;
	public GameObject ren_qianfa3;
	public GameObject ren_yifu;
	public GameObject ren_yifu1;
	public GameObject ren_yifu2;
	public GameObject ren_yifu3;
	/// <summary>
	/// Back-hair styles, where index i shows style i+1. fun_houfa and fun_shuiji index up to 19, so
	/// the array needs at least 20 entries.
	/// </summary>
	public GameObject[] ren_houfa;
	public GameObject lizi;
	public GameObject zhezhao;


	public GameObject[] beijing;


	//*****************************功能调用*****************************************

	public void	an_fun_hair(){
		// Unlike the other openers, this one also shows lan_anniu and opens on the front-hair
		// panel. an_forward, an_back and an_yanse then switch among the three hair panels.
		ui1.SetActive(false);
		lan.SetActive(true);
		lan_anniu.SetActive(true);
		lan_qianfa.SetActive(true);
	}

	/// <summary>
	/// None of the openers hide a panel that is already open; only an_fanhui_an closes them.
	/// </summary>
	public void	an_fun_yifu(){
		ui1.SetActive(false);
		lan.SetActive(true);
		lan_clothes.SetActive(true);
	}

	public void	an_fun_qunzi(){
		ui1.SetActive(false);
		lan.SetActive(true);
		lan_skirt.SetActive(true);
		
	}

	public void	an_fun_lianyi(){
		ui1.SetActive(false);
		lan.SetActive(true);
		lan_eveningwear.SetActive(true);
		
	}

	public void	an_fun_wazi(){
		ui1.SetActive(false);
		lan.SetActive(true);
		lan_socks.SetActive(true);
		
	}

	public void	an_fun_xie(){
		ui1.SetActive(false);
		lan.SetActive(true);
		lan_shoes.SetActive(true);
	}

	/// <summary>
	/// Each of these three switches leaves exactly one of the front-hair, back-hair and colour
	/// panels active.
	/// </summary>
	public void an_forward(){
		lan_qianfa.SetActive(true);
		lan_houfa.SetActive(false);
		lan_yanse.SetActive(false);
	}
	public void an_back(){
		lan_qianfa.SetActive(false);
		lan_houfa.SetActive(true);
		lan_yanse.SetActive(false);
	}
	public void an_yanse(){
		lan_qianfa.SetActive(false);
		lan_houfa.SetActive(false);
		lan_yanse.SetActive(true);
	}
	public void an_fanhui_an(){
		ui1.SetActive(true);
		lan.SetActive(false);
		lan_anniu.SetActive(false);
		lan_qianfa.SetActive(false);
		lan_houfa.SetActive(false);
		lan_yanse.SetActive(false);
		lan_clothes.SetActive(false);
		lan_skirt.SetActive(false);
		lan_eveningwear.SetActive(false);
		lan_socks.SetActive(false);
		lan_shoes.SetActive(false);

	}



	/// <summary>
	/// The icon named "j2" gives both shoe sprites their bare prefixes. Any other icon name must
	/// have at least 8 characters, or Substring(4,4) throws. For example, an icon named "abcd0003"
	/// yields "xie_qian_0003" and "xie_hou_0003".
	/// </summary>
	public void fun_xie( GameObject gg ){
		StartCoroutine(liziShow());
		ren_xie1.SetActive (true);
		ren_xie2.SetActive (true);
		if (gg.GetComponent<UISprite> ().spriteName == "j2") {
				ren_xie1.GetComponent<UISprite> ().spriteName  = "xie_qian_";
				ren_xie2.GetComponent<UISprite> ().spriteName  = "xie_hou_";
		} else {
			string	suffix = gg.GetComponent<UISprite> ().spriteName;
			suffix=	suffix.Substring (4,4);
			ren_xie1.GetComponent<UISprite> ().spriteName  = "xie_qian_"+suffix;
			ren_xie2.GetComponent<UISprite> ().spriteName  = "xie_hou_"+suffix;
		}

	}

	/// <summary>
	/// The icon's sprite name is copied unchanged, so the icon and the worn socks use the same
	/// atlas sprite.
	/// </summary>
	public void fun_wazi( GameObject gg ){
		StartCoroutine(liziShow());
		ren_wazi.SetActive (true);
		ren_wazi.GetComponent<UISprite> ().spriteName  = gg.GetComponent<UISprite> ().spriteName;
	}

	/// <summary>
	/// A skirt and a dress are mutually exclusive here, so the dress is hidden. The top in ren_yifu
	/// is left as it is.
	/// </summary>
	public void fun_qunzhi( GameObject gg ){ 
		StartCoroutine(liziShow());
		ren_lianyi.SetActive (false);
		ren_qunzhi.SetActive (true);	
		ren_qunzhi.GetComponent<UISprite> ().spriteName  = gg.GetComponent<UISprite> ().spriteName;
	}

	/// <summary>
	/// A dress replaces both skirt and top. Substring(8,4) takes characters 8-11, so "liangyi_0012"
	/// gives "0012" and layer 1 becomes "yifu_0012".
	/// </summary>
	public void fun_lianyiquan( GameObject gg ){
		StartCoroutine(liziShow());
		ren_lianyi.SetActive (true);
		ren_qunzhi.SetActive (false);
		ren_yifu.SetActive (false);

		string	suffix = gg.GetComponent<UISprite> ().spriteName;
		suffix=	suffix.Substring (8,4);
		print(suffix);
		ren_lianyiquan1.GetComponent<UISprite> ().spriteName  = "yifu_"+suffix;
		ren_lianyiquan2.GetComponent<UISprite> ().spriteName  = "yifu_a_"+suffix;
		// Layers 3 and 4 are hidden first, so a layer left over from the previous dress never
		// stays visible. Only the matching branch below turns one back on.
		ren_lianyiquan3.SetActive (false);
		ren_lianyiquan4.SetActive (false);
		if (gg.GetComponent<UISprite> ().spriteName == "liangyi_0012") {		//需要显示其余物体的连衣裙
				ren_lianyiquan3.SetActive (true);
				ren_lianyiquan3.GetComponent<UISprite> ().spriteName  ="yifu_b_"+suffix;
		}else if(gg.GetComponent<UISprite> ().spriteName == "liangyi_0010" 
		         ||gg.GetComponent<UISprite> ().spriteName == "liangyi_0013"
		         ||gg.GetComponent<UISprite> ().spriteName == "liangyi_0014") {
			
			ren_lianyiquan4.SetActive (true);
			ren_lianyiquan4.GetComponent<UISprite> ().spriteName  ="yifu_c_"+suffix;
		}
	}

	/// <summary>
	/// A top hides the dress but does not bring the skirt back; that only happens when the skirt is
	/// picked again. The icon name needs at least 12 characters for Substring(8,4).
	/// </summary>
	public void fun_yifu( GameObject gg ){ 
		StartCoroutine(liziShow());
		ren_yifu.SetActive (true);
		ren_lianyi.SetActive (false);

		string	suffix = gg.GetComponent<UISprite> ().spriteName;
		suffix=	suffix.Substring (8,4);

		ren_yifu.SetActive (true);
		// The a and c layer names go to ren_yifu1 and ren_yifu2, and b goes to ren_yifu3.
		// fun_shuiji uses the same mapping.
		ren_yifu1.GetComponent<UISprite> ().spriteName  = "shangyi_a_"+suffix;
		ren_yifu2.GetComponent<UISprite> ().spriteName  = "shangyi_c_"+suffix;
		ren_yifu3.GetComponent<UISprite> ().spriteName  = "shangyi_b_"+suffix;
	}

	/// <summary>
	/// Picking a style in one slot hides the other two slots. The icon's full name is copied, so
	/// the colour code is whatever the icon carries until fun_color rewrites it.
	/// </summary>
	public void fun_toufa1(GameObject gg){
		StartCoroutine(liziShow());
		ren_qianfa1.SetActive(true);
		ren_qianfa1.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
		ren_qianfa2.SetActive(false);
		ren_qianfa3.SetActive(false);
	}

	public void fun_toufa2(GameObject gg){
		StartCoroutine(liziShow());
		ren_qianfa2.SetActive(true);
		ren_qianfa2.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
		ren_qianfa1.SetActive(false);
		ren_qianfa3.SetActive(false);
	}

	public void fun_toufa3(GameObject gg){
		StartCoroutine(liziShow());
		ren_qianfa3.SetActive(true);
		ren_qianfa3.GetComponent<UISprite>().spriteName = gg.GetComponent<UISprite>().spriteName;
		ren_qianfa1.SetActive(false);
		ren_qianfa2.SetActive(false);
	}

	
	public void fun_houfa(GameObject gg){
		StartCoroutine(liziShow());
		// The key is the 7 characters starting at index 4. Single-digit styles keep their trailing
		// underscore, as in "toufa3_", while two-digit styles fill all 7, as in "toufa12". A key
		// that matches no case changes nothing.
		string key = gg.GetComponent<UISprite>().spriteName;
			key = key.Substring(4,7);	
		print(key);
		switch(key){
		case "toufa1_":
			// Inside the loop, index i is hidden and the chosen index is shown on every pass. When
			// i reaches the chosen index, that element is hidden and shown again, so at the end
			// only the chosen style is active.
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

	public void fun_color( GameObject gg ){
		StartCoroutine(liziShow());
		
		string	code = gg.GetComponent<UISprite> ().spriteName;
		// The colour code is characters 6-9 of the icon name. That code replaces the last four
		// characters of every front-hair and back-hair sprite, inactive ones included, so a style
		// picked later keeps the colour. For example, "qian_toufa7_0001" with code "0003" becomes
		// "qian_toufa7_0003".
		code=	code.Substring (6,4);
		string ren_qianfa1_a = ren_qianfa1.GetComponent<UISprite> ().spriteName;
		ren_qianfa1_a=ren_qianfa1_a.Substring(0, ren_qianfa1_a.Length - 4); 
		ren_qianfa1.GetComponent<UISprite> ().spriteName = ren_qianfa1_a+code;

		string ren_qianfa2_a = ren_qianfa2.GetComponent<UISprite> ().spriteName;
		ren_qianfa2_a=ren_qianfa2_a.Substring(0, ren_qianfa2_a.Length - 4); 
		ren_qianfa2.GetComponent<UISprite> ().spriteName = ren_qianfa2_a+code;

		string ren_qianfa3_a = ren_qianfa3.GetComponent<UISprite> ().spriteName;
		ren_qianfa3_a=ren_qianfa3_a.Substring(0, ren_qianfa3_a.Length - 4); 
		ren_qianfa3.GetComponent<UISprite> ().spriteName = ren_qianfa3_a+code;

		for(int i=0;i<ren_houfa.Length;i++){
			string ren_houfa_a = ren_houfa[i].GetComponent<UISprite> ().spriteName;
			ren_houfa_a=ren_houfa_a.Substring(0, ren_houfa_a.Length - 4); 
			print(ren_houfa_a);
			ren_houfa[i].GetComponent<UISprite> ().spriteName = ren_houfa_a+code;
		}
	}

	/// <summary>
	/// Random.Range with ints excludes the upper bound. The ranges are shoes 1-6, socks 1-8, skirt
	/// 1-24, top 1-17, dress 1-13, bangs 1-18 and back hair index 0-19.
	/// </summary>
	public void fun_shuiji(){
		StartCoroutine(liziShow());
		// The pad is "000" here because shoes and socks only reach single digits. Skirt, top and
		// dress switch to a "00" pad at 10, so 7 gives "qunzi_0007" and 24 gives "qunzi_0024".
		int x = Random.Range (1,7);														//随机鞋子
		ren_xie1.SetActive (true);
		ren_xie2.SetActive (true);
		ren_xie1.GetComponent<UISprite> ().spriteName  =  "xie_qian_000"+x;
		ren_xie2.GetComponent<UISprite> ().spriteName  =   "xie_hou_000"+x;
		
		int y = Random.Range (1,9);														//随机袜子
		ren_wazi.SetActive (true);
		ren_wazi.GetComponent<UISprite> ().spriteName  =   "wazi_000"+y;
		
		int a = Random.Range (1,25);														//随机裙子
		if(a<10){
			ren_qunzhi.GetComponent<UISprite> ().spriteName  =   "qunzi_000"+a;
		}else{
			ren_qunzhi.GetComponent<UISprite> ().spriteName  =   "qunzi_00"+a;
		}
		int c = Random.Range(1,18);														//随机衣服
		if(c<10){
			ren_yifu1.GetComponent<UISprite> ().spriteName  = "shangyi_a_000"+c;
			ren_yifu2.GetComponent<UISprite> ().spriteName  = "shangyi_c_000"+c;
			ren_yifu3.GetComponent<UISprite> ().spriteName  = "shangyi_b_000"+c;
		}else{
			ren_yifu1.GetComponent<UISprite> ().spriteName  = "shangyi_a_00"+c;
			ren_yifu2.GetComponent<UISprite> ().spriteName  = "shangyi_c_00"+c;
			ren_yifu3.GetComponent<UISprite> ().spriteName  =  "shangyi_b_00"+c;
		}
		
		// All four dress layers are renamed even if the dress ends up hidden. This means a later
		// switch to the dress shows a consistent set.
		int b = Random.Range(1,14);														//随机连衣裙
		if(b<10){
			ren_lianyiquan1.GetComponent<UISprite> ().spriteName  = "yifu_000"+b;
			ren_lianyiquan2.GetComponent<UISprite> ().spriteName  = "yifu_a_000"+b;
			ren_lianyiquan3.GetComponent<UISprite> ().spriteName  = "yifu_b_000"+b;
			ren_lianyiquan4.GetComponent<UISprite> ().spriteName  = "yifu_c_000"+b;
		}else{
			ren_lianyiquan1.GetComponent<UISprite> ().spriteName  = "yifu_00"+b;
			ren_lianyiquan2.GetComponent<UISprite> ().spriteName  = "yifu_a_00"+b;
			ren_lianyiquan3.GetComponent<UISprite> ().spriteName  = "yifu_b_00"+b;
			ren_lianyiquan4.GetComponent<UISprite> ().spriteName  = "yifu_c_00"+b;
		}
		// Layers 3 and 4 show only on the dresses that have them, as in fun_lianyiquan.
		ren_lianyiquan3.SetActive (b == 12);
		ren_lianyiquan4.SetActive (b == 10 || b == 13);
		
		// Range(1,3) gives 1 or 2 with equal odds, choosing top plus skirt or the dress. Socks and
		// shoes are always shown.
		int selectA = Random.Range(1,3);
		
		if(selectA == 1){															//随机选择(连衣裙或者衣服+裙子)
			ren_yifu.SetActive(true);
			ren_qunzhi.SetActive (true);
			ren_lianyi.SetActive (false);
		}else{
			ren_yifu.SetActive(false);
			ren_qunzhi.SetActive (false);
			ren_lianyi.SetActive (true);
		}
		

		// f selects the slot: 1-6 go to slot 1, 7-12 to slot 2 and 13-18 to slot 3. For example,
		// f=9 sets ren_qianfa2 to "qian_toufa9_0001". This resets the front-hair colour code to
		// 0001, while the back hair below keeps its current names and so its current colour.
		int f = Random.Range(1,19);													//随机刘海
			if(f<=6){
				ren_qianfa1.SetActive(true);
				ren_qianfa2.SetActive(false);
				ren_qianfa3.SetActive(false);
				ren_qianfa1.GetComponent<UISprite>().spriteName  ="qian_toufa"+f+"_0001";
				print("g_"+f);
			}else if(f>6&&f<=12){
				ren_qianfa1.SetActive(false);
				ren_qianfa2.SetActive(true);
				ren_qianfa3.SetActive(false);
				ren_qianfa2.GetComponent<UISprite>().spriteName  ="qian_toufa"+f+"_0001";
				print("g_"+f);
			}else if(f>12&&f<=19){
				ren_qianfa1.SetActive(false);
				ren_qianfa2.SetActive(false);
				ren_qianfa3.SetActive(true);
				ren_qianfa3.GetComponent<UISprite>().spriteName   ="qian_toufa"+f+"_0001";
				print("g_"+f);
			}

		// g is used as an index, 0 to 19 for styles 1 to 20, so ren_houfa needs more than g entries.
		int g = Random.Range(0,20);													//随机后发
				// This uses the same hide-all-then-show pattern as fun_houfa, so only ren_houfa[g]
				// stays active.
				for(int i=0;i<ren_houfa.Length;i++){
						ren_houfa[i].SetActive(false);	
						ren_houfa[g].SetActive(true);
				}
	}


	/// <summary>
	/// Only hides the clothing layers; hair is kept and sprite names are left unchanged. Picking
	/// socks, shoes or a random outfit shows those layers again.
	/// </summary>
	public void fun_shanchu(){
		ren_yifu.SetActive(false);
		ren_lianyi.SetActive(false);
		ren_qunzhi.SetActive(false);
		ren_wazi.SetActive(false);
		ren_xie1.SetActive(false);
		ren_xie2.SetActive(false);
	}


	/// <summary>
	/// Each call creates its own copy and destroys it 2 seconds later, so rapid picks overlap
	/// several copies. WaitForSeconds counts scaled game time.
	/// </summary>
	IEnumerator liziShow(){
		GameObject copy =	(GameObject)Instantiate (lizi);
		yield return new WaitForSeconds (2);
		Destroy (copy);												//彩带
	}


	//*****************************拍照*****************************************

	public void paizhao (){														//拍照点击事件
		// The music on this object stops before the sound on ren plays.
		gameObject.GetComponent<AudioSource> ().Stop();
		ren.GetComponent<AudioSource> ().Play ();
		StartCoroutine (donghua ());
	}

		/// <summary>
		/// The sequence runs over about 4 seconds. At 1 s lan is hidden and the zhezhao fade
		/// starts. At 2 s ren tweens away and a background is shown. At 4 s ui1, ui2 and zhezhao
		/// are hidden.
		/// </summary>
		IEnumerator donghua(){													//照片飞走，隐藏按钮
		yield return new WaitForSeconds (1);
		lan.SetActive (false);
		zhezhao.GetComponent <TweenAlpha>().PlayForward ();
		
		yield return new WaitForSeconds (1);
		ren.GetComponent <TweenPosition>().PlayForward ();
		// Range(0,8) gives 0 to 7, so beijing needs at least 8 entries. Any background activated
		// by an earlier run stays active.
		int zz = Random.Range(0, 8);
		beijing [zz].SetActive (true);
		yield return new WaitForSeconds (2);
		ui1.SetActive (false);
		ui2.SetActive (false);
		zhezhao.SetActive (false);
	}




	public void an_fanhui(){
		// This loads the scene named "zhu" and replaces the current one, so no outfit state
		// carries over.
		Application.LoadLevel ("zhu");
	}
}
