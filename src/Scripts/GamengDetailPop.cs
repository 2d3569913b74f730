/*
 * Drives a popup for one franchise slot picked by the shared static GameVar.name: SetPart parses a
 * "kind:name" string, stores the name and shows part01 for an "empty" slot or part02 otherwise. On
 * part01, part01_yes charges GetPrice, then the mozip coroutine animates for 4.5 seconds, bumps
 * GameVar.CURRENT_BUILD_NUM, marks the slot built and tells StreetManager before hiding the popup.
 * On part02, the star level lives in PlayerPrefs under name + "_pack"; part02_hongbo buys the next
 * star, part02_yes pulls the slot's fee into GameVar.COIN, and both redraw through
 * SetPart02_Content. Every handler reads GameVar.name, so SetPart must run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class GamengDetailPop : MonoBehaviour {

	/// <summary>
	/// Scene managers looked up by tag in Start; they are used only by the button handlers and the
	/// coroutine, never by SetPart or the text setters.
	/// </summary>
	private JungjaTouchManager aJungjaTouchManager;
	private StreetManager aStreetManager;
	private BGManager aBGManager;

	/// <summary>
	/// Help popup that part02_q activates and fills through SendMessage("SetText", ...).
	/// </summary>
	public GameObject ExplePop;

	/// <summary>
	/// part01 is the panel for an unbuilt slot and part02 the panel for a built one; SetPart keeps
	/// exactly one of them active.
	/// </summary>
	public GameObject part01;
	public GameObject part02;


	public Text mozip_txt;
	public Text remain_time_txt;

	/// <summary>
	/// Star level cached from PlayerPrefs by SetPart02_Content; part02_hongbo reads and increments
	/// it, so it is only current after SetPart02_Content has run for the present GameVar.name.
	/// </summary>
	private int star = 0;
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
	/// Hidden while the mozip coroutine runs; part01_no and x check its state to block closing the
	/// popup during that time.
	/// </summary>
	public GameObject MozipButton;

	/// <summary>
	/// First ':'-separated field passed to SetPart; only the value "empty" is treated specially.
	/// </summary>
	private string sort = string.Empty;

	/// <summary>
	/// Sprites searched by name in GetSprite; it must hold sprites named "star_empty" and
	/// "g_mana_ui" for the star row to draw.
	/// </summary>
	public List<Sprite> ItemSprite = new List<Sprite>();

	/// <summary>
	/// Each tag must exist on an active object with the matching component, or the GetComponent
	/// call on a null result throws here.
	/// </summary>
	void Start () {
		aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent <JungjaTouchManager>();	
		aStreetManager = GameObject.FindGameObjectWithTag("StreetManager").GetComponent <StreetManager>();
		aBGManager = GameObject.FindGameObjectWithTag("bg_manager").GetComponent <BGManager>();

	}

	/// <summary>
	/// Expects s as "kind:name"; a string without ':' leaves split with one element and split[1]
	/// throws. Example: "empty:pizza02" gives sort "empty" and GameVar.name "pizza02"; any fields
	/// after the second are ignored.
	/// </summary>
	public void SetPart(string s)
	{

		string[] split = s.Split(':');
		sort = split[0];
		// Writes the shared static name that every other method in this class dispatches on.
		GameVar.name = split[1];

		if(sort.Equals("empty")){
			part01.SetActive(true);
			part02.SetActive(false);
			// Re-enabled on each "empty" open, because part01_yes hides it and nothing else
			// restores it.
			MozipButton.SetActive(true);
			// The quoted price depends on how many slots are already built, through GetPrice.
			mozip_txt.text = GameVar.ToStringKR(GetPrice()) + "의 홍보비를 내고 가맹점을 모집하시겠습니까?";

		}else{
			part01.SetActive(false);
			part02.SetActive(true);
			// Fills the stars, price and status texts from stored data before the panel is seen.
			SetPart02_Content();
			// Placeholder until CheckRemainTime supplies a real count.
			remain_time_txt.text = "..초";
		}	

	}

	/// <summary>
	/// Takes the time already formatted as text and only appends the seconds unit.
	/// </summary>
	public void CheckRemainTime(string t)
	{
		remain_time_txt.text = t + "초";
	}

	/// <summary>
	/// Loads the star level, draws it, then picks texts by the two-letter prefix of GameVar.name
	/// and then by the exact name. A name whose prefix matches but whose full name matches none of
	/// the listed ones keeps the content and status texts from the previous slot.
	/// </summary>
	public void SetPart02_Content()
	{
		// Slots never promoted have no key, so the default 0 gives an empty star row.
		star = PlayerPrefs.GetInt(GameVar.name + "_pack" , 0);

		// Star i is filled once star reaches i. Example: star 3 fills the first three images and
		// leaves the fourth and fifth as "star_empty".
		star01_img.sprite = GetSprite(star < 1 ? "star_empty" : "g_mana_ui");
		star02_img.sprite = GetSprite(star < 2 ? "star_empty" : "g_mana_ui");
		star03_img.sprite = GetSprite(star < 3 ? "star_empty" : "g_mana_ui");
		star04_img.sprite = GetSprite(star < 4 ? "star_empty" : "g_mana_ui");
		star05_img.sprite = GetSprite(star < 5 ? "star_empty" : "g_mana_ui");

		// Shows the cost of the next star for the current level, so at 5 stars
		// GetPrice_Hongbo_for_Star returns 0 and 0 is shown.
		hongbo_price_txt.text = GameVar.ToStringKR(GetPrice_Hongbo_for_Star(star));

		// Each food group repeats the same pattern: a content line with packs per STAFF_WASTE_TIME
		// seconds and that slot's own BACK_FEE, and a status text chosen in this order: star 0
		// first, then the slot's STATUS_GOOD flag.
		if(GameVar.name.Substring(0,2).Equals("pi")){
			gameng_name_txt.text = "덕봉이피자 가맹점";
			if(GameVar.name.Equals("pizza04")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.PIZZA04_BACK_FEE);
				// Zero stars takes priority, so the STATUS_GOOD flag is never consulted for an
				// unpromoted slot.
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.PIZZA04_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}
			}else if(GameVar.name.Equals("pizza03")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.PIZZA03_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.PIZZA03_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}
			}else if(GameVar.name.Equals("pizza02")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.PIZZA02_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.PIZZA02_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}else if(GameVar.name.Equals("pizza01")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.PIZZA01_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.PIZZA01_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}else if(GameVar.name.Equals("pizza00")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.PIZZA00_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.PIZZA00_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}
		}else if(GameVar.name.Substring(0,2).Equals("dd")){
			gameng_name_txt.text = "덕봉이떡볶이 가맹점";
			if(GameVar.name.Equals("dduck04")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.DDUCK04_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.DDUCK04_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}
			}else if(GameVar.name.Equals("dduck03")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.DDUCK03_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.DDUCK03_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}
			}else if(GameVar.name.Equals("dduck02")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.DDUCK02_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.DDUCK02_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}else if(GameVar.name.Equals("dduck01")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.DDUCK01_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.DDUCK01_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}else if(GameVar.name.Equals("dduck00")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR( GameVar.DDUCK00_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.DDUCK00_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}
		}else if(GameVar.name.Substring(0,2).Equals("ch")){
			gameng_name_txt.text = "덕봉이치킨 가맹점";
			if(GameVar.name.Equals("chiken04")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.CHIKEN04_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.CHIKEN04_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}
			}else if(GameVar.name.Equals("chiken03")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.CHIKEN03_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.CHIKEN03_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}
			}else if(GameVar.name.Equals("chiken02")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.CHIKEN02_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.CHIKEN02_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}	
			}else if(GameVar.name.Equals("chiken01")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.CHIKEN01_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.CHIKEN01_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}else if(GameVar.name.Equals("chiken00")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.CHIKEN00_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.CHIKEN00_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}

		}else if(GameVar.name.Substring(0,2).Equals("jj")){
			gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR( GameVar.JJAJANG04_BACK_FEE );
			gameng_name_txt.text = "덕봉이짜장 가맹점";
			if(GameVar.name.Equals("jjajang04")){
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.JJAJANG04_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}
			}else if(GameVar.name.Equals("jjajang03")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.JJAJANG03_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.JJAJANG03_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}
			}else if(GameVar.name.Equals("jjajang02")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR(GameVar.JJAJANG02_BACK_FEE);
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.JJAJANG02_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}	
			}else if(GameVar.name.Equals("jjajang01")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR( GameVar.JJAJANG01_BACK_FEE );
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.JJAJANG01_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}else if(GameVar.name.Equals("jjajang00")){
				gameng_content_txt.text = "재료소진속도: " + GameVar.Need_Pack_Per_Star(star) + "팩/" + GameVar.STAFF_WASTE_TIME + "초" + "\n본사가 가져갈 수수료: " + GameVar.ToStringKR( GameVar.JJAJANG00_BACK_FEE );
				if(star == 0){
					gameng_state_txt.text = "유명도가 전혀 없어서\n손님이 한명도 없습니다.";
				}else if(GameVar.JJAJANG00_STATUS_GOOD){
					gameng_state_txt.text = "잘팔리고 있습니다~데헷!";
				}else{
					gameng_state_txt.text = "창고에 재료가 없어서\n별점이 깍이고 있어요";
				}		
			}

		}


	}

	/// <summary>
	/// Buys the slot when GameVar.COIN covers GetPrice. GetPrice is read twice here and gives the
	/// same value both times, because CURRENT_BUILD_NUM only changes at the end of mozip.
	/// </summary>
	public void part01_yes()
	{
		if(GameVar.COIN >= GetPrice()){
			GameVar.COIN -= GetPrice();
			// Refreshes the shown balance after the deduction.
			aJungjaTouchManager.SetMoney();

			//파트1 모집중 세팅
			MozipButton.SetActive(false);
			// The deduction is saved now, before the 4.5-second animation and before the slot is
			// marked built.
			if(!GameVar.TEST){
				GameVar.Save();
			}
			// Started by name; Unity stops coroutines when their GameObject is deactivated, which
			// is why closing is blocked while it runs.
			StartCoroutine("mozip");
		}else{
			aJungjaTouchManager.AlertMessage("자본부족!");
		}
	}

	/// <summary>
	/// Nine text frames at 0.5 seconds each, about 4.5 seconds in all, then the build is committed
	/// and the popup closes itself.
	/// </summary>
	IEnumerator mozip()
	{
		mozip_txt.text = "모집중."; yield return new WaitForSeconds(0.5f);
		mozip_txt.text = "모집중.."; yield return new WaitForSeconds(0.5f);
		mozip_txt.text = "모집중..."; yield return new WaitForSeconds(0.5f);
		mozip_txt.text = "모집중."; yield return new WaitForSeconds(0.5f);
		mozip_txt.text = "모집중.."; yield return new WaitForSeconds(0.5f);
		mozip_txt.text = "모집중..."; yield return new WaitForSeconds(0.5f);
		mozip_txt.text = "모집중."; yield return new WaitForSeconds(0.5f);
		mozip_txt.text = "모집중.."; yield return new WaitForSeconds(0.5f);
		mozip_txt.text = "모집중..."; yield return new WaitForSeconds(0.5f);

		// Raising the count after the wait means GetPrice quotes the next, higher tier the next
		// time an empty slot is opened. Example: from 2 the price was 1,000,000; at 3 it becomes
		// 3,000,000.
		GameVar.CURRENT_BUILD_NUM ++;

		if(GameVar.KOSDAQ){
			// Updates the stock display only when GameVar.KOSDAQ is set.
			aBGManager.SetStock();
		}

		// The slot's built flag is set and saved before StreetManager.SetBuild runs, so that call
		// already sees the new flag.
		SetBuild();
		aStreetManager.SetBuild();
		SoundManager.GetInstance.PlaySound("japangi");

		// Deactivating here also ends this coroutine, so it must stay the last step.
		this.gameObject.SetActive (false);
	}

	public void part01_no()
	{
		// Blocks closing while part01 shows with its button hidden, which is exactly the window in
		// which mozip is running.
		if(part01.activeSelf && !MozipButton.activeSelf) return;
		SoundManager.GetInstance.PlaySound("button");
		this.gameObject.SetActive (false);
	}

	/// <summary>
	/// Collects the fee held for the current slot: adds it to GameVar.COIN, zeroes it, redraws the
	/// panel and the balance. A name not listed here does nothing at all, with no sound.
	/// </summary>
	public void part02_yes()
	{
			
		if(GameVar.name.Equals("pizza04")){
			// The reward sound plays only when there was something to collect; a zero fee still
			// redraws the panel.
			if(GameVar.PIZZA04_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.PIZZA04_BACK_FEE;
			GameVar.PIZZA04_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("pizza03")){
			if(GameVar.PIZZA03_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.PIZZA03_BACK_FEE;
			GameVar.PIZZA03_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("pizza02")){
			if(GameVar.PIZZA02_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.PIZZA02_BACK_FEE;
			GameVar.PIZZA02_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("pizza01")){
			if(GameVar.PIZZA01_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.PIZZA01_BACK_FEE;
			GameVar.PIZZA01_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("pizza00")){
			if(GameVar.PIZZA00_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.PIZZA00_BACK_FEE;
			GameVar.PIZZA00_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("dduck04")){
			if(GameVar.DDUCK04_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.DDUCK04_BACK_FEE;
			GameVar.DDUCK04_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("dduck03")){
			if(GameVar.DDUCK03_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.DDUCK03_BACK_FEE;
			GameVar.DDUCK03_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("dduck02")){
			if(GameVar.DDUCK02_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.DDUCK02_BACK_FEE;
			GameVar.DDUCK02_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("dduck01")){
			if(GameVar.DDUCK01_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.DDUCK01_BACK_FEE;
			GameVar.DDUCK01_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("dduck00")){
			if(GameVar.DDUCK00_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.DDUCK00_BACK_FEE;
			GameVar.DDUCK00_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("chiken04")){
			if(GameVar.CHIKEN04_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.CHIKEN04_BACK_FEE;
			GameVar.CHIKEN04_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("chiken03")){
			if(GameVar.CHIKEN03_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.CHIKEN03_BACK_FEE;
			GameVar.CHIKEN03_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("chiken02")){
			if(GameVar.CHIKEN02_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.CHIKEN02_BACK_FEE;
			GameVar.CHIKEN02_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("chiken01")){
			if(GameVar.CHIKEN01_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.CHIKEN01_BACK_FEE;
			GameVar.CHIKEN01_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("chiken00")){
			if(GameVar.CHIKEN00_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.CHIKEN00_BACK_FEE;
			GameVar.CHIKEN00_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("jjajang04")){
			if(GameVar.JJAJANG04_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.JJAJANG04_BACK_FEE;
			GameVar.JJAJANG04_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("jjajang03")){
			if(GameVar.JJAJANG03_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.JJAJANG03_BACK_FEE;
			GameVar.JJAJANG03_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("jjajang02")){
			if(GameVar.JJAJANG02_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.JJAJANG02_BACK_FEE;
			GameVar.JJAJANG02_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("jjajang01")){
			if(GameVar.JJAJANG01_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.JJAJANG01_BACK_FEE;
			GameVar.JJAJANG01_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}else if(GameVar.name.Equals("jjajang00")){
			if(GameVar.JJAJANG00_BACK_FEE > 0)SoundManager.GetInstance.PlaySound("tata");
			GameVar.COIN += GameVar.JJAJANG00_BACK_FEE;
			GameVar.JJAJANG00_BACK_FEE = 0;
			SetPart02_Content();
			aJungjaTouchManager.SetMoney();
		}
		
	}

	/// <summary>
	/// Builds the help text from live values: packs per STAFF_WASTE_TIME seconds for each star
	/// level 1 to 5 via GameVar.Need_Pack_Per_Star, with the level-0 line fixed at 0 packs and no
	/// fee.
	/// </summary>
	public void part02_q()
	{
		SoundManager.GetInstance.PlaySound("button");
		ExplePop.SetActive(true);
		ExplePop.SendMessage("SetText","-별점은 홍보비를 투입하면 높아집니다.\n-별점이 높아질수록 손님이 많아져서 창고에있는 재료사용이 많아집니다.\n-별점이 높아질수록 본사에 수수료 상납도 많이 합니다.\n" +
			"-별점이 높아질수록 본사 주식주가가 올라갑니다.\n-창고에 해당 재료가 모자를때마다 별점이 깍입니다." +
			"\n\n*별0개: 재료사용(0팩/" + 
			GameVar.STAFF_WASTE_TIME + "초" +
			"),본사상납수수료(없음)" +
			"\n*별1개: 재료사용(" + GameVar.Need_Pack_Per_Star(1) + "팩/" + 
			GameVar.STAFF_WASTE_TIME + "초" +
			"),본사상납수수료(김덕봉클릭당수익의30%/"
			+ GameVar.STAFF_WASTE_TIME + "초" +
			")" +
			"\n*별2개: 재료사용(" + GameVar.Need_Pack_Per_Star(2) + "팩/" + 
			GameVar.STAFF_WASTE_TIME + "초" +
			"),본사상납수수료(김덕봉클릭당수익의50%/"
			+ GameVar.STAFF_WASTE_TIME + "초" +
			")" +
			"\n*별3개: 재료사용(" + GameVar.Need_Pack_Per_Star(3) + "팩/" + 
			GameVar.STAFF_WASTE_TIME + "초" +
			"),본사상납수수료(김덕봉클릭당수익의100%/"
			+ GameVar.STAFF_WASTE_TIME + "초" +
			")" +
			"\n*별4개: 재료사용(" + GameVar.Need_Pack_Per_Star(4) + "팩/"
			+ GameVar.STAFF_WASTE_TIME + "초" +
			"),본사상납수수료(김덕봉클릭당수익의150%/" 
			+ GameVar.STAFF_WASTE_TIME + "초" +
			")" +
			"\n*별5개: 재료사용(" + GameVar.Need_Pack_Per_Star(5) + "팩/"
			+ GameVar.STAFF_WASTE_TIME + "초" +
			"),본사상납수수료(김덕봉클릭당수익의200%/"
			+ GameVar.STAFF_WASTE_TIME + "초" +
			")"
			);
	}

	/// <summary>
	/// Buys one star for the current slot. It refuses at 5 stars, refuses the first star unless
	/// that food's DESK02 is open and the fourth star unless DESK03 is open, then charges
	/// GetPrice_Hongbo_for_Star(star).
	/// </summary>
	public void part02_hongbo()
	{
		// star is the value cached by the last SetPart02_Content, not reread from PlayerPrefs.
		if(star >= 5){
			aJungjaTouchManager.AlertMessage("유명도 별점은 5개가 맥스입니다.");
		}else{
			if(GameVar.name.Substring(0,2).Equals("pi")){
				// Only the steps 0 to 1 and 3 to 4 have a staff requirement; levels 1, 2 and 4 go
				// straight to the price check.
				if(star == 0){
					if(!GameVar.PIZZA_DESK02_OPEN){
						aJungjaTouchManager.AlertMessage("인력이 부족합니다! 본사에 피자 보조직원을 한명더 고용하고 홍보하세요!");
						return;
					}
				}else if(star == 3){
					if(!GameVar.PIZZA_DESK03_OPEN){
						aJungjaTouchManager.AlertMessage("인력이 부족합니다! 본사에 피자 보조직원을 한명더 고용하고 홍보하세요!");
						return;				
					}
				}
			}else if(GameVar.name.Substring(0,2).Equals("dd")){
				if(star == 0){
					if(!GameVar.DDUCK_DESK02_OPEN){
						aJungjaTouchManager.AlertMessage("인력이 부족합니다! 본사에 떡볶이 보조직원을 한명더 고용하고 홍보하세요!");
						return;
					}
				}else if(star == 3){
					if(!GameVar.DDUCK_DESK03_OPEN){
						aJungjaTouchManager.AlertMessage("인력이 부족합니다! 본사에 떡볶이 보조직원을 한명더 고용하고 홍보하세요!");
						return;				
					}
				}
			}else if(GameVar.name.Substring(0,2).Equals("ch")){
				if(star == 0){
					if(!GameVar.CHIKEN_DESK02_OPEN){
						aJungjaTouchManager.AlertMessage("인력이 부족합니다! 본사에 치킨 보조직원을 한명더 고용하고 홍보하세요!");
						return;
					}
				}else if(star == 3){
					if(!GameVar.CHIKEN_DESK03_OPEN){
						aJungjaTouchManager.AlertMessage("인력이 부족합니다! 본사에 치킨 보조직원을 한명더 고용하고 홍보하세요!");
						return;				
					}
				}
			}else if(GameVar.name.Substring(0,2).Equals("jj")){
				if(star == 0){
					if(!GameVar.JJAJANG_DESK02_OPEN){
						aJungjaTouchManager.AlertMessage("인력이 부족합니다! 본사에 짜장면 보조직원을 한명더 고용하고 홍보하세요!");
						return;
					}
				}else if(star == 3){
					if(!GameVar.JJAJANG_DESK03_OPEN){
						aJungjaTouchManager.AlertMessage("인력이 부족합니다! 본사에 짜장면 보조직원을 한명더 고용하고 홍보하세요!");
						return;				
					}
				}
			}

			// The click sound plays once the staff checks pass, whether or not the coin check
			// succeeds.
			SoundManager.GetInstance.PlaySound("button");
			//홍보비있으면
			if(GameVar.COIN >= GetPrice_Hongbo_for_Star(star)){

				// Example: at 2 stars the cost is 100,000,000; star becomes 3 and "name_pack" is
				// saved as 3.
				GameVar.COIN -= GetPrice_Hongbo_for_Star(star);
				star ++;
				// Stored before the redraw so that SetPart02_Content, which rereads PlayerPrefs,
				// picks up the new level.
				PlayerPrefs.SetInt(GameVar.name + "_pack", star);
				aJungjaTouchManager.SetMoney();
				aJungjaTouchManager.SuccessMessage("유명도 별점 증가!");
				// The stock display is refreshed on a star gain only when GameVar.KOSDAQ is set.
				if(GameVar.KOSDAQ){
					aBGManager.SetStock();
				}
				SetPart02_Content();
				// GameVar.Save is skipped in test mode, though the PlayerPrefs value above was
				// already set.
				if(!GameVar.TEST){
					GameVar.Save();
				}
			}else{
				aJungjaTouchManager.AlertMessage("자본부족!");
			}
		}

	}

	/// <summary>
	/// Close button with the same lock as part01_no, so the popup cannot be shut while mozip runs.
	/// </summary>
	public void x()
	{
		if(part01.activeSelf && !MozipButton.activeSelf) return;
		SoundManager.GetInstance.PlaySound("button");
		this.gameObject.SetActive (false);
	}

	/// <summary>
	/// Price for the next slot, indexed by how many slots are already built. Counts 0 to 20 have
	/// fixed tiers; any other count returns 0. Example: with 9 built, the price is 5,000,000,000.
	/// </summary>
	private long GetPrice()
	{
		long price = 0;

		if(GameVar.CURRENT_BUILD_NUM == 0){
			price = 500000;
		}else if(GameVar.CURRENT_BUILD_NUM == 1){
			price = 1000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 2){
			price = 1000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 3){
			price = 3000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 4){
			price = 5000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 5){
			price = 20000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 6){
			price = 100000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 7){
			price = 300000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 8){
			price = 1000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 9){
			// Values from here on exceed int range; C# types such literals as long, matching
			// price.
			price = 5000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 10){
			price = 8000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 11){
			price = 10000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 12){
			price = 30000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 13){
			price = 50000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 14){
			price = 50000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 15){
			price = 50000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 16){
			price = 100000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 17){
			price = 300000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 18){
			price = 500000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 19){
			price = 500000000000;
		}else if(GameVar.CURRENT_BUILD_NUM == 20){
			price = 500000000000;
		}

		return price;

	}

	/// <summary>
	/// Cost to go from cur_star to cur_star + 1: 5,000,000 at 0, rising to 1,000,000,000 at 4.
	/// Level 5 and any value outside 0 to 5 give 0; part02_hongbo never charges at 5 because it
	/// refuses first.
	/// </summary>
	private long GetPrice_Hongbo_for_Star(int cur_star)
	{
		long price = 0;
		if(cur_star == 0){
			price = 5000000;
		}else if(cur_star == 1){
			price = 50000000;
		}else if(cur_star == 2){
			price = 100000000;
		}else if(cur_star == 3){
			price = 500000000;
		}else if(cur_star == 4){
			price = 1000000000;
		}else if(cur_star == 5){
			price = 0;
		}
		
		return price;

	}

	/// <summary>
	/// Sets the built flag for the current name; a name not listed sets nothing but still reaches
	/// the save below.
	/// </summary>
	private void SetBuild()
	{
		if(GameVar.name.Equals("pizza04")){
			GameVar.PIZZA04_BUIL = true;
		}else if(GameVar.name.Equals("pizza03")){
			GameVar.PIZZA03_BUIL = true;
		}else if(GameVar.name.Equals("pizza02")){
			GameVar.PIZZA02_BUIL = true;
		}else if(GameVar.name.Equals("pizza01")){
			GameVar.PIZZA01_BUIL = true;
		}else if(GameVar.name.Equals("pizza00")){
			GameVar.PIZZA00_BUIL = true;
		}else if(GameVar.name.Equals("jjajang04")){
			GameVar.JJAJANG04_BUIL = true;
		}else if(GameVar.name.Equals("jjajang03")){
			GameVar.JJAJANG03_BUIL = true;
		}else if(GameVar.name.Equals("jjajang02")){
			GameVar.JJAJANG02_BUIL = true;
		}else if(GameVar.name.Equals("jjajang01")){
			GameVar.JJAJANG01_BUIL = true;
		}else if(GameVar.name.Equals("jjajang00")){
			GameVar.JJAJANG00_BUIL = true;
		}else if(GameVar.name.Equals("dduck04")){
			GameVar.DDUCK04_BUIL = true;
		}else if(GameVar.name.Equals("dduck03")){
			GameVar.DDUCK03_BUIL = true;
		}else if(GameVar.name.Equals("dduck02")){
			GameVar.DDUCK02_BUIL = true;
		}else if(GameVar.name.Equals("dduck01")){
			GameVar.DDUCK01_BUIL = true;
		}else if(GameVar.name.Equals("dduck00")){
			GameVar.DDUCK00_BUIL = true;
		}else if(GameVar.name.Equals("chiken04")){
			GameVar.CHIKEN04_BUIL = true;
		}else if(GameVar.name.Equals("chiken03")){
			GameVar.CHIKEN03_BUIL = true;
		}else if(GameVar.name.Equals("chiken02")){
			GameVar.CHIKEN02_BUIL = true;
		}else if(GameVar.name.Equals("chiken01")){
			GameVar.CHIKEN01_BUIL = true;
		}else if(GameVar.name.Equals("chiken00")){
			GameVar.CHIKEN00_BUIL = true;
		}

		// Persists the built flag unless GameVar.TEST is set, the same guard used after spending
		// coins.
		if(!GameVar.TEST){
			GameVar.Save();
		}
	}

	/// <summary>
	/// Returns the first sprite in ItemSprite whose name equals s, or null when none does, as
	/// List.Find returns the default on no match.
	/// </summary>
	public Sprite GetSprite(string s)
	{
		return ItemSprite.Find(d=> d.name == s);
	}


}
