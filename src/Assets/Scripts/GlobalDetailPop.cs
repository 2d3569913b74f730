/*
 * Detail popup for one overseas branch, whose id ("global01" to "global04") is held in the shared
 * GameVar.name set by SetPart. Content reads the branch's star count from PlayerPrefs, paints five
 * star images, shows the next promotion price, and fills the name, consumption and status texts.
 * part02_hongbo spends coin to raise and persist the star count. part02_yes moves the branch's
 * accumulated fee into GameVar.COIN, and both handlers redraw through Content.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GlobalDetailPop : MonoBehaviour {

	JungjaTouchManager aJungjaTouchManager;
	BGManager aBGManager;

	public GameObject ExplePop;
	public Text remain_time_txt;

	/// <summary>
	/// Cached by Content; part02_hongbo reads and increments it, so Content must have run for the
	/// current branch first.
	/// </summary>
	int star = 0;

	string sort = string.Empty;

	public Text gameng_name_txt;
	public Text gameng_content_txt;
	public Text gameng_state_txt;
	public Text hongbo_price_txt;

	public Image star01_img;
	public Image star02_img;
	public Image star03_img;
	public Image star04_img;
	public Image star05_img;

	/// <summary>
	/// Sprites looked up by name in GetSprite; the star display needs entries named "star_empty"
	/// and "g_mana_ui".
	/// </summary>
	public List<Sprite> ItemSprite = new List<Sprite>();

	void Start () {
		aJungjaTouchManager = GameObject.FindGameObjectWithTag ("jungja_touch").GetComponent<JungjaTouchManager>();
		aBGManager = GameObject.FindGameObjectWithTag("bg_manager").GetComponent<BGManager>();
	}

	/// <summary>
	/// Sets the shared branch id before Content, because Content and the button handlers all branch
	/// on GameVar.name; the remaining-time text shows a placeholder until CheckRemainTime supplies
	/// a value.
	/// </summary>
	public void SetPart(string s){

		GameVar.name = s;
		remain_time_txt.text = "..초";
		Content ();
	}

	/// <summary>
	/// Appends the seconds suffix to the given text as is; no parsing or formatting happens here.
	/// </summary>
	public void CheckRemainTime(string t){

		remain_time_txt.text = t+"초";
	}

	public void Content(){


		// A missing key defaults to 0 stars. The key is the branch id plus "_pack", e.g.
		// "global02_pack", the same key part02_hongbo writes.
		star = PlayerPrefs.GetInt (GameVar.name + "_pack", 0);

		// Star i is filled when star >= i: with star = 3, images one to three get "g_mana_ui" and
		// four and five get "star_empty".
		star01_img.sprite = GetSprite(star < 1 ? "star_empty" : "g_mana_ui");
		star02_img.sprite = GetSprite(star < 2 ? "star_empty" : "g_mana_ui");
		star03_img.sprite = GetSprite(star < 3 ? "star_empty" : "g_mana_ui");
		star04_img.sprite = GetSprite(star < 4 ? "star_empty" : "g_mana_ui");
		star05_img.sprite = GetSprite(star < 5 ? "star_empty" : "g_mana_ui");

		// Price of the next star for the current count; at 5 stars the table gives 0.
		hongbo_price_txt.text = GameVar.ToStringKR (GetPrice_Hongbo_for_Star (star));



		// The four branches differ only in display name, which BACK_FEE total is shown and which
		// STATUS_GOOD flag picks the status text; an unknown id leaves those three texts
		// unchanged.
		if(GameVar.name.Equals("global01") ){
			gameng_name_txt.text = "브라질 지점";
			gameng_content_txt.text = "피자 재료소진속도    : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
				+ "\n떡볶이 재료소진속도 : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n치킨 재료소진속도    : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n짜장면 재료소진속도 : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.GLOBAL01_BACK_FEE);

			// Zero stars takes priority over the status flag, so a branch with no stars shows the
			// no-customers message whatever its status flag.
			if(star == 0){
				gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
			}else if(GameVar.GLOBAL01_STATUS_GOOD){
				gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
			}else{
				gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
			}
		}else if(GameVar.name.Equals("global02") ){
			gameng_name_txt.text = "일본 지점";
			gameng_content_txt.text = "피자 재료소진속도    : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
				+ "\n떡볶이 재료소진속도 : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n치킨 재료소진속도    : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n짜장면 재료소진속도 : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.GLOBAL02_BACK_FEE);
			
			if(star == 0){
				gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
			}else if(GameVar.GLOBAL02_STATUS_GOOD){
				gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
			}else{
				gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
			}
		}else if(GameVar.name.Equals("global03") ){
			gameng_name_txt.text = "영국 지점";
			gameng_content_txt.text = "피자 재료소진속도    : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
				+ "\n떡볶이 재료소진속도 : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n치킨 재료소진속도    : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n짜장면 재료소진속도 : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.GLOBAL03_BACK_FEE);
			
			if(star == 0){
				gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
			}else if(GameVar.GLOBAL03_STATUS_GOOD){
				gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
			}else{
				gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
			}
		}else if(GameVar.name.Equals("global04") ){
			gameng_name_txt.text = "미국 지점";
			gameng_content_txt.text = "피자 재료소진속도    : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
				+ "\n떡볶이 재료소진속도 : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n치킨 재료소진속도    : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n짜장면 재료소진속도 : " + GameVar.Need_Pack_Per_Star_Global(star) +"팩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초"
					+ "\n\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.GLOBAL04_BACK_FEE);
			if(star == 0){
				gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
			}else if(GameVar.GLOBAL04_STATUS_GOOD){
				gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
			}else{
				gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
			}
		}
	}

	public void part02_yes(){
		// Collecting plays the fanfare only when the fee is positive, then adds the fee to COIN,
		// zeroes it, redraws and refreshes the money display.
		if(GameVar.name.Equals("global01") ){
			if(GameVar.GLOBAL01_BACK_FEE >0 ){
				SoundManager.GetInstance.PlaySound("tata",false);
			}
			GameVar.COIN += GameVar.GLOBAL01_BACK_FEE;
			GameVar.GLOBAL01_BACK_FEE = 0;
			Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("global02") ){
			if(GameVar.GLOBAL02_BACK_FEE >0 ){
				SoundManager.GetInstance.PlaySound("tata",false);
			}
			GameVar.COIN += GameVar.GLOBAL02_BACK_FEE;
			GameVar.GLOBAL02_BACK_FEE = 0;
			Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("global03") ){
			if(GameVar.GLOBAL03_BACK_FEE >0 ){
				SoundManager.GetInstance.PlaySound("tata",false);
			}
			GameVar.COIN += GameVar.GLOBAL03_BACK_FEE;
			GameVar.GLOBAL03_BACK_FEE = 0;
			Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("global04") ){
			if(GameVar.GLOBAL04_BACK_FEE >0 ){
				SoundManager.GetInstance.PlaySound("tata",false);
			}
			GameVar.COIN += GameVar.GLOBAL04_BACK_FEE;
			GameVar.GLOBAL04_BACK_FEE = 0;
			Content();
			aJungjaTouchManager.SetMoney();
		}
	}
	public void part02_q(){
		SoundManager.GetInstance.PlaySound("button",false);
		ExplePop.SetActive(true);

		// Passes the explanation to ExplePop's SetText through SendMessage; the per-star
		// consumption figures are computed live from Need_Pack_Per_Star_Global for 0 to 5 and the
		// current STAFF_WASTE_TIME.
		ExplePop.SendMessage("SetText", "-별점은 홍보비를 투입하면 높아집니다." +
						"\n-별점이 높아질수록 손님이 많아져서 창고에있는 재료사용이 많아집니다." +
						"\n-별점이 높아질수록 본사에 수수료 상납도 많이 합니다." +
						"\n-별점이 높아질수록 본사 주식주가가 올라갑니다." +
						"\n-재료를 가맹점에 제때 공급못할때마다 별점이 떨어집니다." +
						"\n\n*별0개: 재료사용(4가지재료 " + GameVar.Need_Pack_Per_Star_Global(0) +"팩씩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초),본사상납수수료(없음)" + 
						"\n*별1개: 재료사용(4가지재료 " + GameVar.Need_Pack_Per_Star_Global(1) +"팩씩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초),본사상납수수료(김덕봉클릭당수익의30%/"+GameVar.STAFF_WASTE_TIME.ToString()+"초)" + 
						"\n*별2개: 재료사용(4가지재료 " + GameVar.Need_Pack_Per_Star_Global(2) +"팩씩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초),본사상납수수료(김덕봉클릭당수익의50%/"+GameVar.STAFF_WASTE_TIME.ToString()+"초)" + 
						"\n*별3개: 재료사용(4가지재료 " + GameVar.Need_Pack_Per_Star_Global(3) +"팩씩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초),본사상납수수료(김덕봉클릭당수익의100%/"+GameVar.STAFF_WASTE_TIME.ToString()+"초)" + 
						"\n*별4개: 재료사용(4가지재료 " + GameVar.Need_Pack_Per_Star_Global(4) +"팩씩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초),본사상납수수료(김덕봉클릭당수익의150%/"+GameVar.STAFF_WASTE_TIME.ToString()+"초)" + 
						"\n*별5개: 재료사용(4가지재료 " + GameVar.Need_Pack_Per_Star_Global(5) +"팩씩/"+GameVar.STAFF_WASTE_TIME.ToString()+"초),본사상납수수료(김덕봉클릭당수익의200%/"+GameVar.STAFF_WASTE_TIME.ToString()+"초)");
	}

	public void part02_hongbo(){
		// Five stars is the cap; pressing again only shows the max alert.
		if(star >= 5){
			aJungjaTouchManager.AlertMessage("유명도 별점은 5개가 맥스입니다.");
		}else{
			SoundManager.GetInstance.PlaySound("button",false);
			// Example: at 2 stars COIN must be at least 3,000,000,000. On success COIN drops by
			// that amount, star becomes 3 and is written to PlayerPrefs before the money, stock
			// and display are refreshed.
			if(GameVar.COIN >= GetPrice_Hongbo_for_Star(star)){
				GameVar.COIN -= GetPrice_Hongbo_for_Star(star);
				
				star++;
				PlayerPrefs.SetInt (GameVar.name + "_pack", star);
				
				aJungjaTouchManager.SetMoney();
				
				aJungjaTouchManager.SuccessMessage("유명도 별점 증가!");
				
				if(GameVar.KOSDAQ){
					aBGManager.SetStock();
				}
				Content();
				// Saving is skipped while GameVar.TEST is set.
				if(!GameVar.TEST){
					GameVar.Save();
				}
			}else{
				aJungjaTouchManager.AlertMessage("자본부족!");
			}
		}
	}
	public void x(){
		SoundManager.GetInstance.PlaySound("button",false);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Cost to go from cur_star to cur_star + 1: 0 gives 500,000,000, 1 gives 1,000,000,000, 2
	/// gives 3,000,000,000, 3 gives 5,000,000,000 and 4 gives 10,000,000,000; 5 and any other value
	/// yield 0. Several of these exceed int's range, so the result is a long.
	/// </summary>
	long GetPrice_Hongbo_for_Star(int cur_star){

		long val = 0;
		if(cur_star == 0){
			val = 500000000;
		}else if(cur_star == 1){
			val = 1000000000;
		}else if(cur_star == 2){
			val = 3000000000;
		}else if(cur_star == 3){
			val = 5000000000;
		}else if(cur_star == 4){
			val = 10000000000;
		}else if(cur_star == 5){
			val = 0;
		}
		return val;
	}

	public Sprite GetSprite(string s){
		// List.Find returns null when no sprite has that name, which leaves the target image
		// without a sprite.
		return ItemSprite.Find( (Sprite d)=>d.name ==s);
	}

}
