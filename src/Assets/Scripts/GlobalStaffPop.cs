/*
 * Hiring popup for the staff desk of each overseas branch; GlobalPop requires the matching GameVar
 * DESK_OPEN flag before it builds that branch. The four hires have no order among themselves. Each
 * needs only its own flag unset, BGManager.num_check_2f_staff to return true, and enough COIN. A
 * hire deducts the price, sets the flag, updates the stock, money and BGManager.SetStuff, saves
 * unless testing, and closes the popup; Refresh runs on every enable and shows either the cost or
 * the hired label.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlobalStaffPop : MonoBehaviour {

	JungjaTouchManager aJungjaTouchManager;
	BGManager aBGManager;

	public Text global01_price_txt;
	public Text global02_price_txt;
	public Text global03_price_txt;
	public Text global04_price_txt;

	/// <summary>
	/// Hiring costs; branch 01's 50,000,000,000 already exceeds int's range, so these are long.
	/// </summary>
	long price_global01 	= 50000000000;
	long price_global02 	= 100000000000;
	long price_global03 	= 300000000000;
	long price_global04 	= 500000000000;

	void Start () {
		aJungjaTouchManager = GameObject.FindGameObjectWithTag ("jungja_touch").GetComponent<JungjaTouchManager>();
		aBGManager = GameObject.FindGameObjectWithTag ("bg_manager").GetComponent<BGManager>();
	}

	void OnEnable(){
		Refresh ();
	}

	void Refresh(){
		// Each of the four texts depends only on its own flag, so any combination of hires is
		// shown as it stands.
		if(GameVar.GLOBAL01_DESK_OPEN == false){
			global01_price_txt.text = "비용: " + GameVar.ToStringKR(price_global01);
		}else{
			global01_price_txt.text = "고용완료";
		}

		if(GameVar.GLOBAL02_DESK_OPEN == false){
			global02_price_txt.text = "비용: " + GameVar.ToStringKR(price_global02);
		}else{
			global02_price_txt.text = "고용완료";
		}

		if(GameVar.GLOBAL03_DESK_OPEN == false){
			global03_price_txt.text = "비용: " + GameVar.ToStringKR(price_global03);
		}else{
			global03_price_txt.text = "고용완료";
		}

		if(GameVar.GLOBAL04_DESK_OPEN == false){
			global04_price_txt.text = "비용: " + GameVar.ToStringKR(price_global04);
		}else{
			global04_price_txt.text = "고용완료";
		}
	}

	public void global01(){
		if(GameVar.GLOBAL01_DESK_OPEN == true) return;
		// When num_check_2f_staff returns false, this method returns without showing any message
		// of its own.
		if(!aBGManager.num_check_2f_staff()) return;
		
		// Example: with COIN at 60,000,000,000, hiring desk 01 leaves 10,000,000,000; below
		// 50,000,000,000 only the shortage alert appears and nothing changes.
		if(GameVar.COIN >= price_global01){
			SoundManager.GetInstance.PlaySound("tata",false);
			aJungjaTouchManager.SuccessMessage("브라질지사 직원고용!");
			GameVar.COIN -= price_global01;
			GameVar.GLOBAL01_DESK_OPEN = true;
			if(GameVar.KOSDAQ){
				aBGManager.SetStock();
			}
			aJungjaTouchManager.SetMoney();

			aBGManager.SetStuff();

			Refresh();
			// Saving is skipped while GameVar.TEST is set.
			if(!GameVar.TEST){
				GameVar.Save();
			}
			
			gameObject.SetActive(false);
		}else{
			aJungjaTouchManager.AlertMessage("자본부족!");
		}
	}

	public void global02(){
		if(GameVar.GLOBAL02_DESK_OPEN == true) return;
		if(!aBGManager.num_check_2f_staff()) return;
		
		if(GameVar.COIN >= price_global02){
			SoundManager.GetInstance.PlaySound("tata",false);
			aJungjaTouchManager.SuccessMessage("일본지사 직원고용!");
			GameVar.COIN -= price_global02;
			GameVar.GLOBAL02_DESK_OPEN = true;
			if(GameVar.KOSDAQ){
				aBGManager.SetStock();
			}
			aJungjaTouchManager.SetMoney();

			aBGManager.SetStuff();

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
		if(GameVar.GLOBAL03_DESK_OPEN == true) return;
		if(!aBGManager.num_check_2f_staff()) return;
		
		if(GameVar.COIN >= price_global03){
			SoundManager.GetInstance.PlaySound("tata",false);
			aJungjaTouchManager.SuccessMessage("영국지사 직원고용!");
			GameVar.COIN -= price_global03;
			GameVar.GLOBAL03_DESK_OPEN = true;
			if(GameVar.KOSDAQ){
				aBGManager.SetStock();
			}
			aJungjaTouchManager.SetMoney();

			aBGManager.SetStuff();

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
		if(GameVar.GLOBAL04_DESK_OPEN == true) return;
		if(!aBGManager.num_check_2f_staff()) return;
		
		if(GameVar.COIN >= price_global04){
			SoundManager.GetInstance.PlaySound("tata",false);
			aJungjaTouchManager.SuccessMessage("미국지사 직원고용!");
			GameVar.COIN -= price_global04;
			GameVar.GLOBAL04_DESK_OPEN = true;
			if(GameVar.KOSDAQ){
				aBGManager.SetStock();
			}
			aJungjaTouchManager.SetMoney();

			aBGManager.SetStuff();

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
