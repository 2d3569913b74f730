/*
 * Purchase popup for the chain of overseas branches and the final headquarters. Branches unlock in
 * order 01, 02, 03, 04, then top, with each buy method requiring the previous GameVar build flag.
 * Branches 01 to 04 also need their desk flag, set by GlobalStaffPop, while top instead needs
 * BGManager's total stock price at or above stock_limit_top. A successful buy deducts COIN, sets
 * the flag, notifies BGManager, JungjaTouchManager and WorldManager, saves unless testing, and
 * closes the popup. Refresh runs on every enable and rebuilds the price texts and lock overlays
 * from the flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlobalPop : MonoBehaviour {

	JungjaTouchManager aJungjaTouchManager;
	WorldManager aWorldManager;
	BGManager aBGManager;

	public Text global01_price_txt;
	public Text global02_price_txt;
	public Text global03_price_txt;
	public Text global04_price_txt;
	public Text top_price_txt;
	public Text top_condition_txt;

	/// <summary>
	/// One lock overlay per branch; the top entry has no lock object and is signalled only by its
	/// text.
	/// </summary>
	public GameObject lock01;
	public GameObject lock02;
	public GameObject lock03;
	public GameObject lock04;


	/// <summary>
	/// Fixed costs held as long; price_top, 3,000,000,000,000,000,000, is within long's maximum of
	/// about 9.22 × 10^18.
	/// </summary>
	long price_global01 	= 100000000000000;
	long price_global02 	= 50000000000000000;
	long price_global03 	= 100000000000000000;
	long price_global04 	= 300000000000000000;
	long price_top 	   	= 3000000000000000000;

	/// <summary>
	/// Threshold compared against BGManager.GetCurrentTotalStockPrice in top, and shown in the
	/// condition text with thousands separators via "n0".
	/// </summary>
	int stock_limit_top = 1000000;

	void Start () {
	
		aJungjaTouchManager = GameObject.FindGameObjectWithTag ("jungja_touch").GetComponent<JungjaTouchManager>();
		aWorldManager = GameObject.FindGameObjectWithTag ("WorldManager").GetComponent<WorldManager>();
		aBGManager = GameObject.FindGameObjectWithTag ("bg_manager").GetComponent<BGManager>();

		top_condition_txt.text = "조건: 주가"+ stock_limit_top.ToString("n0") + "원 이상";
	}

	void OnEnable(){
		Refresh ();
	}

	void Refresh(){
		// Each branch matches one valid prefix of the build chain, and the cost text appears only
		// on the next unbuilt entry. Any other state, including none built or a later flag set
		// without an earlier one, falls to the final else, which offers only branch 01 and locks
		// everything.
		if(GameVar.GLOBAL01_BUILD && GameVar.GLOBAL02_BUILD == false && GameVar.GLOBAL03_BUILD == false && GameVar.GLOBAL04_BUILD == false && GameVar.TOP_BUILD == false){
			global01_price_txt.text = "설립완료";
			global02_price_txt.text = "비용: " + GameVar.ToStringKR(price_global02);
			global03_price_txt.text = "설립 불가!";
			global04_price_txt.text = "설립 불가!";
			top_price_txt.text = "설립 불가!";
			
			lock01.SetActive (false);
			lock02.SetActive (true);
			lock03.SetActive (true);
			lock04.SetActive (true);
		}else if(GameVar.GLOBAL01_BUILD && GameVar.GLOBAL02_BUILD && GameVar.GLOBAL03_BUILD == false && GameVar.GLOBAL04_BUILD == false && GameVar.TOP_BUILD == false){
			global01_price_txt.text = "설립완료";
			global02_price_txt.text = "설립완료";
			global03_price_txt.text = "비용: " + GameVar.ToStringKR(price_global03);
			global04_price_txt.text = "설립 불가!";
			top_price_txt.text = "설립 불가!";
			
			lock01.SetActive (false);
			lock02.SetActive (false);
			lock03.SetActive (true);
			lock04.SetActive (true);
		}else if(GameVar.GLOBAL01_BUILD && GameVar.GLOBAL02_BUILD && GameVar.GLOBAL03_BUILD && GameVar.GLOBAL04_BUILD == false && GameVar.TOP_BUILD == false){
			global01_price_txt.text = "설립완료";
			global02_price_txt.text = "설립완료";
			global03_price_txt.text = "설립완료";
			global04_price_txt.text = "비용: " + GameVar.ToStringKR(price_global04);
			top_price_txt.text = "설립 불가!";
			
			lock01.SetActive (false);
			lock02.SetActive (false);
			lock03.SetActive (false);
			lock04.SetActive (true);
		}else if(GameVar.GLOBAL01_BUILD && GameVar.GLOBAL02_BUILD && GameVar.GLOBAL03_BUILD && GameVar.GLOBAL04_BUILD && GameVar.TOP_BUILD == false){
			global01_price_txt.text = "설립완료";
			global02_price_txt.text = "설립완료";
			global03_price_txt.text = "설립완료";
			global04_price_txt.text = "설립완료";
			top_price_txt.text = "비용: " + GameVar.ToStringKR(price_top);
			
			lock01.SetActive (false);
			lock02.SetActive (false);
			lock03.SetActive (false);
			lock04.SetActive (false);
		}else if(GameVar.GLOBAL01_BUILD && GameVar.GLOBAL02_BUILD && GameVar.GLOBAL03_BUILD && GameVar.GLOBAL04_BUILD && GameVar.TOP_BUILD){
			global01_price_txt.text = "설립완료";
			global02_price_txt.text = "설립완료";
			global03_price_txt.text = "설립완료";
			global04_price_txt.text = "설립완료";
			top_price_txt.text = "설립완료";
			
			lock01.SetActive (false);
			lock02.SetActive (false);
			lock03.SetActive (false);
			lock04.SetActive (false);
		}else{
			global01_price_txt.text = "비용: " + GameVar.ToStringKR(price_global01);
			global02_price_txt.text = "설립 불가!";
			global03_price_txt.text = "설립 불가!";
			global04_price_txt.text = "설립 불가!";
			top_price_txt.text = "설립 불가!";

			lock01.SetActive (true);
			lock02.SetActive (true);
			lock03.SetActive (true);
			lock04.SetActive (true);
		}
	}

	public void global01(){
		// Checks run in order: already built exits silently, no hired desk shows an alert, and too
		// little COIN shows the shortage alert.
		if(GameVar.GLOBAL01_BUILD == true) return;
		if(GameVar.GLOBAL01_DESK_OPEN == false){
			aJungjaTouchManager.AlertMessage("브라질지점 담당직원을 먼저 고용하세요!");
			return;
		}

		if(GameVar.COIN >= price_global01){
			SoundManager.GetInstance.PlaySound("japangi",false);
			aJungjaTouchManager.SuccessMessage("브라질 지점설립!");

			GameVar.COIN -= price_global01;
			GameVar.GLOBAL01_BUILD = true;
			// Counts branches built; top does not add to this count.
			GameVar.CURRENT_GLOBAL_BUILD_NUM ++;
			// The stock is recalculated only once the KOSDAQ flag is on.
			if(GameVar.KOSDAQ){
				aBGManager.SetStock();
			}
			aJungjaTouchManager.SetMoney();

			aWorldManager.SetBuild();

			// Refresh runs before the popup closes; OnEnable refreshes again on the next opening.
			Refresh();

			if(!GameVar.TEST){
				GameVar.Save();
			}
			gameObject.SetActive(false);
		}else{
			aJungjaTouchManager.AlertMessage("자본부족!");
		}
	}
	public void global02(){
		if(GameVar.GLOBAL02_BUILD == true) return;
		if(GameVar.GLOBAL02_DESK_OPEN == false){
			aJungjaTouchManager.AlertMessage("일본지점 담당직원을 먼저 고용하세요!");
			return;
		}
		// Chain rule: branch 02 silently does nothing until branch 01 exists, even with its desk
		// hired and enough COIN.
		if(GameVar.GLOBAL01_BUILD == false) return;
		if(GameVar.COIN >= price_global02){
			SoundManager.GetInstance.PlaySound("japangi",false);
			aJungjaTouchManager.SuccessMessage("일본 지점설립!");
			GameVar.COIN -= price_global02;
			GameVar.GLOBAL02_BUILD = true;
			GameVar.CURRENT_GLOBAL_BUILD_NUM ++;
			if(GameVar.KOSDAQ){
				aBGManager.SetStock();
			}
			aJungjaTouchManager.SetMoney();
			
			aWorldManager.SetBuild();

			Refresh();

			if(!GameVar.TEST){
				GameVar.Save();
			}
			
			gameObject.SetActive(false);
		}else{
			aJungjaTouchManager.AlertMessage("자본부족!");
		}


	}
	public void global03(){
		if(GameVar.GLOBAL03_BUILD == true) return;
		if(GameVar.GLOBAL03_DESK_OPEN == false){
			aJungjaTouchManager.AlertMessage("영국지점 담당직원을 먼저 고용하세요!");
			return;
		}
		// Chain rule: branch 03 requires branch 02 to be built.
		if(GameVar.GLOBAL02_BUILD == false) return;
		if(GameVar.COIN >= price_global03){
			SoundManager.GetInstance.PlaySound("japangi",false);
			aJungjaTouchManager.SuccessMessage("영국 지점설립!");
			GameVar.COIN -= price_global03;
			GameVar.GLOBAL03_BUILD = true;
			GameVar.CURRENT_GLOBAL_BUILD_NUM ++;
			if(GameVar.KOSDAQ){
				aBGManager.SetStock();
			}
			aJungjaTouchManager.SetMoney();

			aWorldManager.SetBuild();

			Refresh();

			if(!GameVar.TEST){
				GameVar.Save();
			}
			
			gameObject.SetActive(false);
		}else{
			aJungjaTouchManager.AlertMessage("자본부족!");
		}


	}
	public void global04(){
		if(GameVar.GLOBAL04_BUILD == true) return;
		if(GameVar.GLOBAL04_DESK_OPEN == false){
			aJungjaTouchManager.AlertMessage("미국지점 담당직원을 먼저 고용하세요!");
			return;
		}
		// Chain rule: branch 04 requires branch 03 to be built.
		if(GameVar.GLOBAL03_BUILD == false) return;
		if(GameVar.COIN >= price_global04){
			SoundManager.GetInstance.PlaySound("japangi",false);
			aJungjaTouchManager.SuccessMessage("미국 지점설립!");
			GameVar.COIN -= price_global04;
			GameVar.GLOBAL04_BUILD = true;
			GameVar.CURRENT_GLOBAL_BUILD_NUM ++;
			if(GameVar.KOSDAQ){
				aBGManager.SetStock();
			}
			aJungjaTouchManager.SetMoney();

			aWorldManager.SetBuild();

			Refresh();

			if(!GameVar.TEST){
				GameVar.Save();
			}
			
			gameObject.SetActive(false);
		}else{
			aJungjaTouchManager.AlertMessage("자본부족!");
		}
	}
	public void top(){
		if(GameVar.TOP_BUILD == true) return;
		// Requires GLOBAL04_BUILD and needs no desk flag; the stock threshold is checked before
		// the COIN balance.
		if(GameVar.GLOBAL04_BUILD == false) return;

		// Example: a total stock price of 999,999 is refused, while 1,000,000 passes.
		if(aBGManager.GetCurrentTotalStockPrice() < stock_limit_top){

			aJungjaTouchManager.AlertMessage("주가가" +  stock_limit_top.ToString("n0") + "원 이상되야 설립가능합니다!");
			return;
		}

		if(GameVar.COIN >= price_top){
			SoundManager.GetInstance.PlaySound("japangi",false);
			aJungjaTouchManager.SuccessMessage("글로벌 통합본사 설립!");
			GameVar.COIN -= price_top;
			GameVar.TOP_BUILD = true;

			aJungjaTouchManager.SetMoney();
			
			aWorldManager.SetBuild();

			Refresh();

			if(!GameVar.TEST){
				GameVar.Save();
			}
			
			gameObject.SetActive(false);
		}else{
			aJungjaTouchManager.AlertMessage("자본부족!");
		}
	}
	public void x(){
		SoundManager.GetInstance.PlaySound("button",false);
		gameObject.SetActive(false);
	}
}
