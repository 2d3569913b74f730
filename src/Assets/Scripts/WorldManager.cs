/*
 * Runs up to four independent timed branches, each switched on by a GameVar build flag and driven
 * by its own repeating coroutine. Start caches the UI, cargo and background managers and then
 * calls SetBuild. SetBuild shows each built branch's child object and starts that branch's
 * coroutine once, guarded by a per-branch flag. On each timer expiry, a coroutine reads the
 * branch's star level from PlayerPrefs and either pays that star's pack cost from the four shared
 * GameVar totals or loses one star. The detail popup opened by jijum gets remaining-time and
 * content updates while it shows the matching branch.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class WorldManager : MonoBehaviour {

	/// <summary>
	/// Cached transform used for the FindChild lookups in SetBuild.
	/// </summary>
	Transform t;
	UIManager aUIManager;
	CargoManager aCargoManager;
	BGManager aBGManager;

	public GameObject StockPop;


	/// <summary>
	/// Seconds left for each branch before its next cycle; each is reset to
	/// GameVar.STAFF_WASTE_TIME when its coroutine starts and after each expiry.
	/// </summary>
	int global01_time = 0;
	int global02_time = 0;
	int global03_time = 0;
	int global04_time = 0;

	/// <summary>
	/// Set once a branch's coroutine has started, so repeated SetBuild calls never start a second
	/// copy; no code in this class clears them.
	/// </summary>
	bool GLOBAL01_COURUTINE_ING = false;
	bool GLOBAL02_COURUTINE_ING = false;
	bool GLOBAL03_COURUTINE_ING = false;
	bool GLOBAL04_COURUTINE_ING = false;
	bool TOP_COURUTINE_ING = false;



	public GameObject GlobalDetailPop;

	/// <summary>
	/// Star level last read from the branch's PlayerPrefs pack key; it selects both the pack cost
	/// and the back fee for a cycle.
	/// </summary>
	int global01_star;
	int global02_star;
	int global03_star;
	int global04_star;



	/// <summary>
	/// The three managers are looked up before SetBuild runs, because the coroutines it starts call
	/// CargoManager and BGManager.
	/// </summary>
	void Start () {

		aUIManager = GameObject.FindGameObjectWithTag ("ui_manager").GetComponent<UIManager>();
		aCargoManager = GameObject.FindGameObjectWithTag ("CargoManager").GetComponent<CargoManager> ();
		aBGManager = GameObject.FindGameObjectWithTag ("bg_manager").GetComponent<BGManager> ();

		t = this.transform;

		SetBuild ();
	
	}



	/// <summary>
	/// Can be called again after a build flag changes: branches that are already running are
	/// skipped by their flags, so only newly built branches start a coroutine, each with its timer
	/// at the full STAFF_WASTE_TIME.
	/// </summary>
	public void SetBuild(){

		if(GameVar.GLOBAL01_BUILD){

			t.FindChild ("global01").gameObject.SetActive (true);

			if(!GLOBAL01_COURUTINE_ING){

				global01_time = GameVar.STAFF_WASTE_TIME;
				StartCoroutine ("global01_work");

				GLOBAL01_COURUTINE_ING = true;
			}

		}

		if (GameVar.GLOBAL02_BUILD) {

			t.FindChild ("global02").gameObject.SetActive (true);

			if(!GLOBAL02_COURUTINE_ING){

				global02_time = GameVar.STAFF_WASTE_TIME;
				StartCoroutine ("global02_work");

				GLOBAL02_COURUTINE_ING = true;
			}

		}

		if (GameVar.GLOBAL03_BUILD) {

			t.FindChild ("global03").gameObject.SetActive (true);

			if(!GLOBAL03_COURUTINE_ING){

				global03_time = GameVar.STAFF_WASTE_TIME;
				StartCoroutine ("global03_work");

				GLOBAL03_COURUTINE_ING = true;
			}

		}

		if (GameVar.GLOBAL04_BUILD) {

			t.FindChild ("global04").gameObject.SetActive (true);

			if(!GLOBAL04_COURUTINE_ING){

				global04_time = GameVar.STAFF_WASTE_TIME;
				StartCoroutine ("global04_work");

				GLOBAL04_COURUTINE_ING = true;
			}

		}

		// The top branch only has its child shown; no coroutine is started for it here.
		if (GameVar.TOP_BUILD) {

			t.FindChild ("top_global_jijum").gameObject.SetActive (true);

			if(!TOP_COURUTINE_ING){

			}

		}



	}


	/// <summary>
	/// Opens the detail popup for one of the four branches named by the string; any other string
	/// does nothing.
	/// </summary>
	public void jijum(string s){

		// Ignored while another popup is up or the detail popup is already open, so a second tap
		// cannot replace the branch being viewed.
		if (aUIManager.isPopup ()) {
			return;
		}

		if (GlobalDetailPop.activeSelf) {
			return;
		}

		if (s.Equals ("global01")) {
			// The popup is activated before SetPart is sent, so it is already active when it
			// receives the part name.
			GlobalDetailPop.SetActive (true);
			GlobalDetailPop.SendMessage ("SetPart", "global01");
		} else if (s.Equals ("global02")) {
			GlobalDetailPop.SetActive (true);
			GlobalDetailPop.SendMessage ("SetPart", "global02");
		} else if (s.Equals ("global03")) {
			GlobalDetailPop.SetActive (true);
			GlobalDetailPop.SendMessage ("SetPart", "global03");
		} else if (s.Equals ("global04")) {
			GlobalDetailPop.SetActive (true);
			GlobalDetailPop.SendMessage ("SetPart", "global04");
		}
	}


	/// <summary>
	/// With STAFF_WASTE_TIME 3, the timer reads 2, 1, 0 and then -1 over the next four seconds, so
	/// a cycle fires every STAFF_WASTE_TIME + 1 seconds; at -1 the timer is reset to 3 before the
	/// cycle runs.
	/// </summary>
	IEnumerator global01_work () {

		yield return null;

		while (true) {

			yield return new WaitForSeconds (1f);

			global01_time--;

			// Remaining time is pushed as a string only while the popup is open on this branch; -1
			// is sent once, just before the reset.
			if (GameVar.name.Equals ("global01") && GlobalDetailPop.activeSelf) {

				GlobalDetailPop.SendMessage ("CheckRemainTime", string.Empty+global01_time);
			}

			if (global01_time < 0) {

				global01_time = GameVar.STAFF_WASTE_TIME;

				// Sent again after the reset so the popup shows the new full time instead of -1.
				if (GameVar.name.Equals ("global01") && GlobalDetailPop.activeSelf) {
					GlobalDetailPop.SendMessage ("CheckRemainTime", string.Empty+global01_time);
				}
					

				// Read fresh on every cycle; with no saved key, the default of 0 skips payment and
				// star loss, and only the timer reset happens.
				global01_star = PlayerPrefs.GetInt ("global01_pack", 0);

				if (global01_star > 0) {

					// All four totals must be above zero; if any one is 0, the cycle takes the
					// star-loss path even when the other totals could pay.
					if (GameVar.PIZZA_TOTAL_AMOUNT > 0 && GameVar.DDUCK_TOTAL_AMOUNT > 0 && GameVar.CHIKEN_TOTAL_AMOUNT > 0
					    && GameVar.JJAJANG_TOTAL_AMOUNT > 0) {

						// Each total pays the same per-star cost. For example, a total of 5
						// against a cost of 8 drops to -3 and is clamped to 0 below, so a cycle
						// can spend less than its cost but never leaves a negative total.
						GameVar.PIZZA_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global01_star);
						GameVar.DDUCK_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global01_star);
						GameVar.CHIKEN_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global01_star);
						GameVar.JJAJANG_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global01_star);

						if (GameVar.PIZZA_TOTAL_AMOUNT < 0) {
							GameVar.PIZZA_TOTAL_AMOUNT = 0;
						}
						if (GameVar.DDUCK_TOTAL_AMOUNT < 0) {
							GameVar.DDUCK_TOTAL_AMOUNT = 0;
						}
						if (GameVar.CHIKEN_TOTAL_AMOUNT < 0) {
							GameVar.CHIKEN_TOTAL_AMOUNT = 0;
						}
						if (GameVar.JJAJANG_TOTAL_AMOUNT < 0) {
							GameVar.JJAJANG_TOTAL_AMOUNT = 0;
						}


						GameVar.GLOBAL01_STATUS_GOOD = true;

						// The star level's back fee is added on every paid cycle.
						GameVar.GLOBAL01_BACK_FEE += GameVar.BackFee_Per_Star (global01_star);

					} else {
						// A failed payment drops one star and saves it. Because this path only
						// runs when star > 0, the saved value stays at 0 or above, and at 0 later
						// cycles skip both payment and loss.
						global01_star--;
						PlayerPrefs.SetInt ("global01_pack", global01_star);

						GameVar.GLOBAL01_STATUS_GOOD = false;

						// Stock displays are refreshed only when GameVar.KOSDAQ is set, and the
						// popup only when it is also open.
						if (StockPop.activeSelf && GameVar.KOSDAQ) {
							StockPop.SendMessage ("ShowStock");
						}

						if(GameVar.KOSDAQ){
							aBGManager.SetStock();
						}
					}

					// Runs after both the paid and the star-loss outcomes so the cargo view
					// reflects the new totals or star level.
					aCargoManager.SetCargoPack ();

					if (GameVar.name.Equals ("global01") && GlobalDetailPop.activeSelf) {
						GlobalDetailPop.SendMessage ("Content");
					}

				}
			}

		}
	}

	/// <summary>
	/// Same cycle as global01_work, using global02_time, the global02_pack key and the GLOBAL02
	/// status and fee fields. All four branches draw from the same four GameVar totals, so each
	/// paid cycle lowers what the other branches can pay.
	/// </summary>
	IEnumerator global02_work () {

		yield return null;

		while (true) {

			yield return new WaitForSeconds (1f);

			global02_time--;

			if (GameVar.name.Equals ("global02") && GlobalDetailPop.activeSelf) {

				GlobalDetailPop.SendMessage ("CheckRemainTime", string.Empty+global02_time);
			}

			if (global02_time < 0) {

				global02_time = GameVar.STAFF_WASTE_TIME;

				if (GameVar.name.Equals ("global02") && GlobalDetailPop.activeSelf) {
					GlobalDetailPop.SendMessage ("CheckRemainTime", string.Empty+global02_time);
				}
					

				global02_star = PlayerPrefs.GetInt ("global02_pack", 0);

				if (global02_star > 0) {

					if (GameVar.PIZZA_TOTAL_AMOUNT > 0 && GameVar.DDUCK_TOTAL_AMOUNT > 0 && GameVar.CHIKEN_TOTAL_AMOUNT > 0
						&& GameVar.JJAJANG_TOTAL_AMOUNT > 0) {

						GameVar.PIZZA_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global02_star);
						GameVar.DDUCK_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global02_star);
						GameVar.CHIKEN_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global02_star);
						GameVar.JJAJANG_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global02_star);

						if (GameVar.PIZZA_TOTAL_AMOUNT < 0) {
							GameVar.PIZZA_TOTAL_AMOUNT = 0;
						}
						if (GameVar.DDUCK_TOTAL_AMOUNT < 0) {
							GameVar.DDUCK_TOTAL_AMOUNT = 0;
						}
						if (GameVar.CHIKEN_TOTAL_AMOUNT < 0) {
							GameVar.CHIKEN_TOTAL_AMOUNT = 0;
						}
						if (GameVar.JJAJANG_TOTAL_AMOUNT < 0) {
							GameVar.JJAJANG_TOTAL_AMOUNT = 0;
						}


						GameVar.GLOBAL02_STATUS_GOOD = true;

						GameVar.GLOBAL02_BACK_FEE += GameVar.BackFee_Per_Star (global02_star);

					} else {
						global02_star--;
						PlayerPrefs.SetInt ("global02_pack", global02_star);

						GameVar.GLOBAL02_STATUS_GOOD = false;

						if (StockPop.activeSelf && GameVar.KOSDAQ) {
							StockPop.SendMessage ("ShowStock");
						}

						if(GameVar.KOSDAQ){
							aBGManager.SetStock();
						}

					}

					aCargoManager.SetCargoPack ();

					if (GameVar.name.Equals ("global02") && GlobalDetailPop.activeSelf) {
						GlobalDetailPop.SendMessage ("Content");
					}

				}
			}

		}
	}

	/// <summary>
	/// Third copy of the cycle. A change to the payment or star rules has to be repeated in all
	/// four coroutines for the branches to behave alike.
	/// </summary>
	IEnumerator global03_work () {

		yield return null;

		while (true) {

			yield return new WaitForSeconds (1f);

			global03_time--;

			if (GameVar.name.Equals ("global03") && GlobalDetailPop.activeSelf) {

				GlobalDetailPop.SendMessage ("CheckRemainTime", string.Empty+global03_time);
			}

			if (global03_time < 0) {

				global03_time = GameVar.STAFF_WASTE_TIME;

				if (GameVar.name.Equals ("global03") && GlobalDetailPop.activeSelf) {
					GlobalDetailPop.SendMessage ("CheckRemainTime", string.Empty+global03_time);
				}
					

				global03_star = PlayerPrefs.GetInt ("global03_pack", 0);

				if (global03_star > 0) {

					// Whichever branch fires first can empty a shared total, which sends any
					// branch firing after it in the same second to the star-loss path.
					if (GameVar.PIZZA_TOTAL_AMOUNT > 0 && GameVar.DDUCK_TOTAL_AMOUNT > 0 && GameVar.CHIKEN_TOTAL_AMOUNT > 0
						&& GameVar.JJAJANG_TOTAL_AMOUNT > 0) {

						GameVar.PIZZA_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global03_star);
						GameVar.DDUCK_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global03_star);
						GameVar.CHIKEN_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global03_star);
						GameVar.JJAJANG_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global03_star);

						if (GameVar.PIZZA_TOTAL_AMOUNT < 0) {
							GameVar.PIZZA_TOTAL_AMOUNT = 0;
						}
						if (GameVar.DDUCK_TOTAL_AMOUNT < 0) {
							GameVar.DDUCK_TOTAL_AMOUNT = 0;
						}
						if (GameVar.CHIKEN_TOTAL_AMOUNT < 0) {
							GameVar.CHIKEN_TOTAL_AMOUNT = 0;
						}
						if (GameVar.JJAJANG_TOTAL_AMOUNT < 0) {
							GameVar.JJAJANG_TOTAL_AMOUNT = 0;
						}


						GameVar.GLOBAL03_STATUS_GOOD = true;

						GameVar.GLOBAL03_BACK_FEE += GameVar.BackFee_Per_Star (global03_star);

					} else {
						global03_star--;
						PlayerPrefs.SetInt ("global03_pack", global03_star);

						GameVar.GLOBAL03_STATUS_GOOD = false;

						if (StockPop.activeSelf && GameVar.KOSDAQ) {
							StockPop.SendMessage ("ShowStock");
						}

						if(GameVar.KOSDAQ){
							aBGManager.SetStock();
						}

					}

					aCargoManager.SetCargoPack ();

					if (GameVar.name.Equals ("global03") && GlobalDetailPop.activeSelf) {
						GlobalDetailPop.SendMessage ("Content");
					}

				}
			}

		}
	}

	/// <summary>
	/// Fourth copy, keyed on global04. Its timer, stars and fee are separate, but it competes with
	/// the other three branches for the shared totals.
	/// </summary>
	IEnumerator global04_work () {

		yield return null;

		while (true) {

			yield return new WaitForSeconds (1f);

			global04_time--;

			if (GameVar.name.Equals ("global04") && GlobalDetailPop.activeSelf) {

				GlobalDetailPop.SendMessage ("CheckRemainTime", string.Empty+global04_time);
			}

			if (global04_time < 0) {

				global04_time = GameVar.STAFF_WASTE_TIME;

				if (GameVar.name.Equals ("global04") && GlobalDetailPop.activeSelf) {
					GlobalDetailPop.SendMessage ("CheckRemainTime", string.Empty+global04_time);
				}
					

				global04_star = PlayerPrefs.GetInt ("global04_pack", 0);

				if (global04_star > 0) {

					if (GameVar.PIZZA_TOTAL_AMOUNT > 0 && GameVar.DDUCK_TOTAL_AMOUNT > 0 && GameVar.CHIKEN_TOTAL_AMOUNT > 0
						&& GameVar.JJAJANG_TOTAL_AMOUNT > 0) {

						GameVar.PIZZA_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global04_star);
						GameVar.DDUCK_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global04_star);
						GameVar.CHIKEN_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global04_star);
						GameVar.JJAJANG_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star_Global (global04_star);

						if (GameVar.PIZZA_TOTAL_AMOUNT < 0) {
							GameVar.PIZZA_TOTAL_AMOUNT = 0;
						}
						if (GameVar.DDUCK_TOTAL_AMOUNT < 0) {
							GameVar.DDUCK_TOTAL_AMOUNT = 0;
						}
						if (GameVar.CHIKEN_TOTAL_AMOUNT < 0) {
							GameVar.CHIKEN_TOTAL_AMOUNT = 0;
						}
						if (GameVar.JJAJANG_TOTAL_AMOUNT < 0) {
							GameVar.JJAJANG_TOTAL_AMOUNT = 0;
						}


						GameVar.GLOBAL04_STATUS_GOOD = true;

						GameVar.GLOBAL04_BACK_FEE += GameVar.BackFee_Per_Star (global04_star);

					} else {
						global04_star--;
						PlayerPrefs.SetInt ("global04_pack", global04_star);

						GameVar.GLOBAL04_STATUS_GOOD = false;

						if (StockPop.activeSelf && GameVar.KOSDAQ) {
							StockPop.SendMessage ("ShowStock");
						}

						if(GameVar.KOSDAQ){
							aBGManager.SetStock();
						}

					}

					// Called on every expiry while stars remain, whether the cycle paid or lost a
					// star.
					aCargoManager.SetCargoPack ();

					if (GameVar.name.Equals ("global04") && GlobalDetailPop.activeSelf) {
						GlobalDetailPop.SendMessage ("Content");
					}

				}
			}

		}
	}








}
