/*
 * Drives the main game screen through button handlers that open and close popups, move between the
 * bonsa, factory, cargo, street and global areas, grant coupon rewards and level-based costume
 * cards, toggle sound, and report scores to Google Play Games leaderboards. An area move toggles
 * button groups, writes GameVar.WHERE_INDEX and changes only the y position of bg_camera_t. Every
 * return to bonsa re-applies upstair or downstair from GameVar.floor. Start must run first,
 * because it caches the touch manager, Kim, BGManager and Back, and registers the coupon
 * callbacks. cupon_sort is shared state: cupon or cupon01 set it, and mOnSendCouponSucceed reads
 * it later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class UIManager : MonoBehaviour {

	/// <summary>
	/// Filled in Start by tag lookup; alerts and the money and mana display refreshes in this class
	/// all go through it.
	/// </summary>
	private  JungjaTouchManager aJungjaTouchManager;
	private  BGManager aBGManager;
	private  Kim aKim;
	/// <summary>
	/// Shared backdrop child named "Back", shown by most popup openers and hidden again by their
	/// close handlers.
	/// </summary>
	private  GameObject Back;
	public GameObject AlbaPop;
	public GameObject FrancisePop;
	public GameObject GamengPop;
	public GameObject ConversePop;
	public GameObject CardPop;
	public GameObject Mission;
	public GameObject ShopPop;
	public GameObject ManaObj;
	public GameObject BuziPop;
	public GameObject GlobalPop;
	public GameObject GlobalStaffPop;
	public GameObject CardGetPop;
	public GameObject StockPop;
	public GameObject Item;
	public GameObject Env;
	public GameObject Rank;
	public Image sound_img;
	public Image sound_img01;
	public GameObject FactoryWarn;
	public GameObject CargoWarn;
	public GameObject EnergyObj;
	public GameObject ButtonGroup_Bonsa;
	public GameObject ButtonGroup_Factory;
	public GameObject ButtonGroup_Cargo;
	public GameObject ButtonGroup_Street;
	public GameObject ButtonGroup_Global;
	public GameObject ButtonGroup_Extra;
	public GameObject DownBtnObj;
	public GameObject UpBtnObj;
	public GameObject EndObj;

	/// <summary>
	/// Chooses the coupon reward. cupon sets it to 0 (mana) and cupon01 sets it to 1 (coins), and
	/// it is read only when the success callback fires.
	/// </summary>
	private int cupon_sort = 0;

	/// <summary>
	/// Scratch vector. localPosition is a struct property, so the camera methods copy x and z, set
	/// y, and assign the whole vector back to move the camera only vertically.
	/// </summary>
	Vector3 bg_camera_pos;
	public Transform bg_camera_t;

	void Start () {
		// FindGameObjectWithTag returns null when no object has the tag, so the following
		// GetComponent call throws. The scene therefore needs objects tagged jungja_touch, kim and
		// bg_manager.
		aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
		aKim = GameObject.FindGameObjectWithTag("kim").GetComponent<Kim>();
		aBGManager = GameObject.FindGameObjectWithTag("bg_manager").GetComponent<BGManager>();
		Back = transform.FindChild("Back").gameObject;

		//GPGS
		PlayGamesPlatform.Activate();
		// The device unique identifier serves as the user id for the coupon plugin.
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.setUserId(SystemInfo.deviceUniqueIdentifier);

		// The plugin calls these delegates after the coupon dialog opened by cupon or cupon01
		// finishes.
		IgaworksUnityAOS.IgaworksUnityPluginAOS.OnSendCouponSucceed = mOnSendCouponSucceed;
		IgaworksUnityAOS.IgaworksUnityPluginAOS.OnSendCouponFailed = mOnSendCouponFailed;
	}

	//쿠폰
	void mOnSendCouponSucceed(string msg, int itemKey, string itemName, long quantity) {
		// The reward depends on which button opened the dialog. After cupon, 10 is added to
		// BBONG_MANA. After cupon01, 1,000,000,000 is added to COIN. Either way the display is
		// refreshed and the game is saved at once.
		if (cupon_sort == 0) {
			aJungjaTouchManager.AlertMessage("뽕마나 10개 지급!");
			SoundManager.GetInstance.PlaySound ("tata", false);
			GameVar.BBONG_MANA += 10;
			aJungjaTouchManager.SetMana ();
			GameVar.Save();
		} else {
			aJungjaTouchManager.AlertMessage(" 10억 지급!");
			SoundManager.GetInstance.PlaySound ("tata", false);
			GameVar.COIN += 1000000000;
			aJungjaTouchManager.SetMoney ();
			GameVar.Save();
		}
	}

	void mOnSendCouponFailed(string msg) {

	}

	/// <summary>
	/// This pair and the similar pairs below play the button sound and switch their popup together
	/// with Back.
	/// </summary>
	public void alba() {
		SoundManager.GetInstance.PlaySound ("button", false);
		AlbaPop.SetActive (true);
		Back.SetActive (true);
	}

	public void x_alba() {
		SoundManager.GetInstance.PlaySound ("button", false);
		AlbaPop.SetActive (false);
		Back.SetActive (false);
	}

	public void francise() {
		SoundManager.GetInstance.PlaySound ("button", false);
		FrancisePop.SetActive (true);
		Back.SetActive (true);
	}

	public void x_francise() {
		SoundManager.GetInstance.PlaySound ("button", false);
		FrancisePop.SetActive (false);
		Back.SetActive (false);
	}

	public void gameng() {
		SoundManager.GetInstance.PlaySound ("button", false);
		GamengPop.SetActive (true);
		Back.SetActive (true);
	}

	public void x_gameng() {
		SoundManager.GetInstance.PlaySound ("button", false);
		GamengPop.SetActive (false);
		Back.SetActive (false);
	}

	public void card() {
		SoundManager.GetInstance.PlaySound ("button", false);
		CardPop.SetActive (true);
		Back.SetActive (true);
	}

	public void x_card() {
		SoundManager.GetInstance.PlaySound ("button", false);
		CardPop.SetActive (false);
		Back.SetActive (false);
	}

	public void shop() {
		SoundManager.GetInstance.PlaySound ("button", false);
		ShopPop.SetActive (true);
		Back.SetActive (true);
	}

	public void x_shop() {
		SoundManager.GetInstance.PlaySound ("button", false);
		ShopPop.SetActive (false);
		Back.SetActive (false);
	}

	//공장
	public void factory() {
		// Leaving bonsa hides the mana, energy, bonsa and extra groups. The factory is WHERE_INDEX
		// 2, with the camera at y -2302.
		SoundManager.GetInstance.PlaySound ("button", false);

		ManaObj.SetActive (false);
		EnergyObj.SetActive (false);
		ButtonGroup_Bonsa.SetActive (false);
		ButtonGroup_Factory.SetActive (true);
		ButtonGroup_Global.SetActive (false);
		ButtonGroup_Extra.SetActive (false);
		GameVar.WHERE_INDEX = 2;

		bg_camera_pos.x = bg_camera_t.localPosition.x;
		bg_camera_pos.y = -2302f;
		bg_camera_pos.z = bg_camera_t.localPosition.z;
		bg_camera_t.localPosition = bg_camera_pos;
	}

	public void factory_to_bonsa() {
		// Restores the bonsa HUD, then replays the saved floor. The camera returns to y 771 when
		// floor is "up" and to y 0 for any other value.
		SoundManager.GetInstance.PlaySound ("button", false);
		ManaObj.SetActive (true);
		EnergyObj.SetActive (true);
		ButtonGroup_Bonsa.SetActive (true);
		ButtonGroup_Global.SetActive (false);
		ButtonGroup_Factory.SetActive (false);
		ButtonGroup_Extra.SetActive (true);
		GameVar.WHERE_INDEX = 1;

		if (GameVar.floor.Equals ("up")) {
			upstair ();
		} else {
			downstair ();
		}
	}

	public void factory_to_cargo() {
		// Leaves ManaObj, EnergyObj and the bonsa groups untouched and relies on factory having
		// hidden them already. The cargo view is WHERE_INDEX 3, with the camera at y -3224.
		SoundManager.GetInstance.PlaySound ("button", false);

		ButtonGroup_Cargo.SetActive (true);
		ButtonGroup_Factory.SetActive (false);
		GameVar.WHERE_INDEX = 3;

		bg_camera_pos.x = bg_camera_t.localPosition.x;
		bg_camera_pos.y = -3224f;
		bg_camera_pos.z = bg_camera_t.localPosition.z;
		bg_camera_t.localPosition = bg_camera_pos;
	}


	//하역장
	public void cargo_to_bonsa() {
		// Unlike factory_to_bonsa, this also hides ButtonGroup_Cargo before restoring the bonsa
		// HUD and floor.
		SoundManager.GetInstance.PlaySound ("button", false);
		ManaObj.SetActive (true);
		EnergyObj.SetActive (true);
		ButtonGroup_Cargo.SetActive (false);
		ButtonGroup_Bonsa.SetActive (true);
		ButtonGroup_Extra.SetActive (true);
		ButtonGroup_Global.SetActive (false);
		GameVar.WHERE_INDEX = 1;

		if (GameVar.floor.Equals ("up")) {
			upstair ();
		} else {
			downstair ();
		}
	}

	public void cargo_to_factory() {
		// Uses the same camera y of -2302 as factory, so both routes land on one view.
		SoundManager.GetInstance.PlaySound ("button", false);

		ButtonGroup_Cargo.SetActive (false);
		ButtonGroup_Factory.SetActive (true);
		GameVar.WHERE_INDEX = 2;

		bg_camera_pos.x = bg_camera_t.localPosition.x;
		bg_camera_pos.y = -2302f;
		bg_camera_pos.z = bg_camera_t.localPosition.z;
		bg_camera_t.localPosition = bg_camera_pos;
	}


	//밖으로
	public void map() {
		// Debt gate. For example, if Get_Stuff_Price() is 5,000, the limit is 100,000, and a
		// PAY_PRICE of 100,000 or more shows the alert and returns before the button sound or any
		// UI change.
		if (GameVar.PAY_PRICE >= GameVar.Get_Stuff_Price () * 20) {
			aJungjaTouchManager.AlertMessage ("외상이 " + GameVar.ToStringKR (GameVar.Get_Stuff_Price () * 20) + "이상이면 외출할수 없습니다. 밖에 사채업자가 기다리고 있습니다!!");
			return;
		}

		SoundManager.GetInstance.PlaySound ("button", false);
		ManaObj.SetActive (false);
		EnergyObj.SetActive (false);
		ButtonGroup_Bonsa.SetActive (false);
		ButtonGroup_Street.SetActive (true);
		ButtonGroup_Extra.SetActive (false);
		ButtonGroup_Global.SetActive (false);
		// The street is WHERE_INDEX 4, with the camera at y -1170.
		GameVar.WHERE_INDEX = 4;

		bg_camera_pos.x = bg_camera_t.localPosition.x;
		bg_camera_pos.y = -1170f;
		bg_camera_pos.z = bg_camera_t.localPosition.z;
		bg_camera_t.localPosition = bg_camera_pos;
	}

	public void map_to_bonsa() {
		// Hides the street group and restores the bonsa HUD and saved floor, the same way the
		// other return handlers do.
		SoundManager.GetInstance.PlaySound ("button", false);
		ManaObj.SetActive (true);
		EnergyObj.SetActive (true);
		ButtonGroup_Street.SetActive (false);
		ButtonGroup_Bonsa.SetActive (true);
		ButtonGroup_Extra.SetActive (true);
		ButtonGroup_Global.SetActive (false);
		GameVar.WHERE_INDEX = 1;

		if (GameVar.floor.Equals ("up")) {
			upstair ();
		} else {
			downstair ();
		}
	}

	//글로벌

	int stock_limit_for_global = 50000;

	public void global() {
		// Three gates are checked in order: KOSDAQ listing, stock price, then SEDAN. Only the
		// first failing gate shows its alert. For example, a listed company with a price of 49,999
		// gets the stock message even without a sedan.
		if (!GameVar.KOSDAQ) {
			aJungjaTouchManager.AlertMessage ("글로벌 진출하려면 회사가 코스닥에 상장되어야 합니다!");
			return;
		}
		if (aBGManager.GetCurrentTotalStockPrice() < stock_limit_for_global) {
			aJungjaTouchManager.AlertMessage ("코스닥 현재주가가 " + stock_limit_for_global.ToString("n0") + "원을 넘어야 글로벌로 진출할수 있습니다!");
			return;
		}

		if (!GameVar.SEDAN) {
			aJungjaTouchManager.AlertMessage ("글로벌 진출하려면 법인 고급스포츠카가 있어야합니다!!");
			return;
		}

		SoundManager.GetInstance.PlaySound ("button", false);
		ManaObj.SetActive (false);
		EnergyObj.SetActive (false);
		ButtonGroup_Bonsa.SetActive (false);
		ButtonGroup_Street.SetActive (false);
		ButtonGroup_Extra.SetActive (false);
		ButtonGroup_Global.SetActive (true);
		// Global is WHERE_INDEX 5, with the camera at y 1817, above the upstairs view at 771.
		GameVar.WHERE_INDEX = 5;

		bg_camera_pos.x = bg_camera_t.localPosition.x;
		bg_camera_pos.y = 1817f;
		bg_camera_pos.z = bg_camera_t.localPosition.z;
		bg_camera_t.localPosition = bg_camera_pos;
	}

	public void global_to_bonsa() {
		// Also hides ButtonGroup_Street, so it clears whatever global or street groups are showing
		// before restoring bonsa.
		SoundManager.GetInstance.PlaySound ("button", false);
		ManaObj.SetActive (true);
		EnergyObj.SetActive (true);
		ButtonGroup_Street.SetActive (false);
		ButtonGroup_Bonsa.SetActive (true);
		ButtonGroup_Extra.SetActive (true);
		ButtonGroup_Global.SetActive (false);
		GameVar.WHERE_INDEX = 1;

		if (GameVar.floor.Equals ("up")) {
			upstair ();
		} else {
			downstair ();
		}
	}

	//위아래집 움직이기
	public void upstair() {
		// Saving the floor in GameVar lets each return-to-bonsa handler land on the same floor.
		// Only the button that leads to the other floor stays visible.
		GameVar.floor = "up";
		DownBtnObj.SetActive (true);
		UpBtnObj.SetActive (false);

		bg_camera_pos.x = bg_camera_t.localPosition.x;
		bg_camera_pos.y = 771;
		bg_camera_pos.z = bg_camera_t.localPosition.z;
		bg_camera_t.localPosition = bg_camera_pos;
	}

	public void downstair() {
		GameVar.floor = "down";
		DownBtnObj.SetActive (false);
		UpBtnObj.SetActive (true);

		bg_camera_pos.x = bg_camera_t.localPosition.x;
		bg_camera_pos.y = 0f;
		bg_camera_pos.z = bg_camera_t.localPosition.z;
		bg_camera_t.localPosition = bg_camera_pos;
	}

	//부지풀
	public void buzipop() {
		// These three popups do not show Back, and isPopup counts only BuziPop and GlobalPop.
		SoundManager.GetInstance.PlaySound ("button", false);
		BuziPop.SetActive (true);
	}

	//글로벌
	public void globalpop() {
		SoundManager.GetInstance.PlaySound ("button", false);
		GlobalPop.SetActive (true);
	}

	//글로벌 직원
	public void globalstaffpop() {
		SoundManager.GetInstance.PlaySound ("button", false);
		GlobalStaffPop.SetActive (true);
	}

	//미션
	public void mission() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Mission.SetActive (true);
		Back.SetActive (true);
	}

	public void x_mission() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Mission.SetActive (false);
		Back.SetActive (false);
	}

	//주식
	public void stock() {
		SoundManager.GetInstance.PlaySound ("button", false);
		StockPop.SetActive (true);
		Back.SetActive (true);
	}

	public void x_stock() {
		SoundManager.GetInstance.PlaySound ("button", false);
		StockPop.SetActive (false);
		Back.SetActive (false);
	}

	public void reset() {
		// Deletes every PlayerPrefs key, including "record_stock", which Report reads with a
		// default of 0.
		PlayerPrefs.DeleteAll ();
	}

	public void GetCard(string s) {
		// For "costume", a card is granted only when KIM_LEVEL is an exact multiple of 120 from
		// 120 to 1920. CARD_CLOTH_LEVEL then becomes KIM_LEVEL / 120 and the card is named
		// costume_N. For example, level 600 gives level 5 and "costume_5", while level 650 does
		// nothing and shows no popup.
		if (s.Equals ("costume")) {
			
			if (GameVar.KIM_LEVEL == 120) {
				GameVar.CARD_CLOTH_LEVEL = 1;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_1");
				aKim.ChangeCloth ("costume_1");

				// Saving is skipped while GameVar.TEST is set, so test runs do not persist the
				// costume.
				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 240) {
				GameVar.CARD_CLOTH_LEVEL = 2;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_2");
				aKim.ChangeCloth ("costume_2");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 360) {
				GameVar.CARD_CLOTH_LEVEL = 3;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_3");
				aKim.ChangeCloth ("costume_3");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 480) {
				GameVar.CARD_CLOTH_LEVEL = 4;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_4");
				aKim.ChangeCloth ("costume_4");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 600) {
				GameVar.CARD_CLOTH_LEVEL = 5;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_5");
				aKim.ChangeCloth ("costume_5");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 720) {
				GameVar.CARD_CLOTH_LEVEL = 6;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_6");
				aKim.ChangeCloth ("costume_6");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 840) {
				GameVar.CARD_CLOTH_LEVEL = 7;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_7");
				aKim.ChangeCloth ("costume_7");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 960) {
				GameVar.CARD_CLOTH_LEVEL = 8;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_8");
				aKim.ChangeCloth ("costume_8");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 1080) {
				GameVar.CARD_CLOTH_LEVEL = 9;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_9");
				aKim.ChangeCloth ("costume_9");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 1200) {
				GameVar.CARD_CLOTH_LEVEL = 10;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_10");
				aKim.ChangeCloth ("costume_10");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 1320) {
				GameVar.CARD_CLOTH_LEVEL = 11;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_11");
				aKim.ChangeCloth ("costume_11");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 1440) {
				GameVar.CARD_CLOTH_LEVEL = 12;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_12");
				aKim.ChangeCloth ("costume_12");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 1560) {
				GameVar.CARD_CLOTH_LEVEL = 13;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_13");
				aKim.ChangeCloth ("costume_13");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 1680) {
				GameVar.CARD_CLOTH_LEVEL = 14;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_14");
				aKim.ChangeCloth ("costume_14");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 1800) {
				GameVar.CARD_CLOTH_LEVEL = 15;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_15");
				aKim.ChangeCloth ("costume_15");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			} else if (GameVar.KIM_LEVEL == 1920) {
				GameVar.CARD_CLOTH_LEVEL = 16;
				CardGetPop.SetActive (true);
				CardGetPop.SendMessage ("SetSort", "costume_16");
				aKim.ChangeCloth ("costume_16");

				if (!GameVar.TEST) {
					GameVar.Save ();
				}
			}

		} else {
			// Any other card name goes straight to the popup's SetSort without a save.
			CardGetPop.SetActive (true);
			CardGetPop.SendMessage ("SetSort", s);
		}
	}

	/// <summary>
	/// Runs only when started as a coroutine. FACTORY_WARNING_ING stays true for the 1.5 seconds
	/// that FactoryWarn is visible.
	/// </summary>
	public IEnumerator factory_warning() {
		GameVar.FACTORY_WARNING_ING = true;
		FactoryWarn.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		FactoryWarn.SetActive (false);
		GameVar.FACTORY_WARNING_ING = false;
	}

	/// <summary>
	/// Same pattern for the cargo warning, using its own flag and object.
	/// </summary>
	public IEnumerator cargo_warning() {
		GameVar.CARGO_WARNING_ING = true;
		CargoWarn.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		CargoWarn.SetActive (false);
		GameVar.CARGO_WARNING_ING = false;
	}

	/// <summary>
	/// Grey marks a sound as off and white marks it as on.
	/// </summary>
	Color color_power = new Color32(166, 166, 166, 255);
	Color color_orin = new Color32(255, 255, 255, 255);

	public void sound_all() {
		SoundManager.GetInstance.PlaySound ("button", false);
		// Switches the global AudioListener volume between 0 and 1 and tints sound_img01 to match.
		if (AudioListener.volume == 0f) {
			AudioListener.volume = 1f;
			sound_img01.color = color_orin;
		} else if (AudioListener.volume == 1f) {
			AudioListener.volume = 0f;
			sound_img01.color = color_power;
		}
	}

	public void sound_coin() {
		SoundManager.GetInstance.PlaySound ("button", false);
		// Flips the coin sound flag stored in GameVar and tints sound_img to match the new state.
		if (GameVar.SOUND_COIN_OFF) {
			GameVar.SOUND_COIN_OFF = false;
			sound_img.color = color_orin;
		} else if (!GameVar.SOUND_COIN_OFF) {
			GameVar.SOUND_COIN_OFF = true;
			sound_img.color = color_power;
		}
	}

	//쿠폰
	public void cupon() {
		// The reward type is set before the dialog opens because the success callback reads it
		// only later.
		cupon_sort = 0;
		SoundManager.GetInstance.PlaySound ("button", false);
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Coupon.showCouponDialog (true);
	}

	public void cupon01() {
		cupon_sort = 1;
		SoundManager.GetInstance.PlaySound ("button", false);
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Coupon.showCouponDialog (true);
	}

	//후기
	public void review() {
		// These link handlers play the button sound and open an external page through
		// Application.OpenURL.
		SoundManager.GetInstance.PlaySound ("button", false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.jallanix.franchise");
	}

	//딴겜
	public void other() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=JallaNix");
	}

	//페북
	public void facebook() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Application.OpenURL ("https://www.facebook.com/jallanix0101/");
	}

	//유투브
	public void utube() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Application.OpenURL ("https://www.youtube.com/channel/YOUR_CHANNEL_ID");
	}

	//플레이시작 & 아이템관리 & 환경설정
	public void login() {
		// Authentication is asynchronous. The Rank popup opens from the callback only on success,
		// after the alert and the score report. When the user is already signed in, the same steps
		// run at once without an alert.
		if (!Social.localUser.authenticated) {
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					aJungjaTouchManager.AlertMessage ("로그인 완료");
					Report ();

					Rank.SetActive (true);
					Rank.SendMessage ("ok_login");
					Back.SetActive (true);
				} else {
					aJungjaTouchManager.AlertMessage ("로그인 실패");
				}
			});
		} else {
			Report ();

			Rank.SetActive (true);
			Rank.SendMessage ("ok_login");
			Back.SetActive (true);
		}
	}

	public void item() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Item.SetActive (true);
		Back.SetActive (true);
	}

	public void x_item() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Item.SetActive (false);
		Back.SetActive (false);
	}

	public void env() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Env.SetActive (true);
		Back.SetActive (true);
	}

	public void x_env() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Env.SetActive (false);
		Back.SetActive (false);
	}

	//엔딩
	public void ending() {
		SoundManager.GetInstance.PlaySound ("button", false);
		EndObj.SetActive (true);
		Back.SetActive (true);
	}

	public void x_ending() {
		SoundManager.GetInstance.PlaySound ("button", false);
		EndObj.SetActive (false);
		Back.SetActive (false);
	}

	//팝업있는가 체크
	public bool isPopup() {
		// Only BuziPop and GlobalPop count. GlobalStaffPop and the popups that use Back leave the
		// result false.
		bool popup_open = false;
		if (BuziPop.activeSelf) {
			popup_open = true;
		}
		if (GlobalPop.activeSelf) {
			popup_open = true;
		}
		return popup_open;
	}

	//랭킹
	public void rank() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Rank.SetActive (true);
		Back.SetActive (true);

		// Rank opens either way, and the message sent to it selects the signed-out or signed-in
		// view. Scores are reported only when signed in.
		if (!Social.localUser.authenticated) {
			Rank.SendMessage ("not_login");
		} else {
			Report ();
			Rank.SendMessage ("ok_login");
		}
	}

	public void x_rank() {
		SoundManager.GetInstance.PlaySound ("button", false);
		Rank.SetActive (false);
		Back.SetActive (false);
	}

	//점수계산
	public int GetTotalCardGrade() {
		// Adds four grade counters into one leaderboard score. For example, trophy 2, gibu 1,
		// cloth 3 and figure 0 report 6.
		return GameVar.TROPY_GRADE + GameVar.GIBU_GRADE + GameVar.CARD_CLOTH_LEVEL + GameVar.FIGUER_GRADE;
	}

	public void Report()
	{
		// Posts three scores: total card grade, the stored "record_stock" value (0 if never saved)
		// and KIM_LEVEL. The success flags in the callbacks are not acted on.
		if (Social.localUser.authenticated) {
			Social.ReportScore (GetTotalCardGrade (), "YOUR_LEADERBOARD_MY_SCORE_ID", (bool success_score) => {
				if (success_score) {
					//success
				}
			});
			Social.ReportScore ( PlayerPrefs.GetInt ("record_stock", 0), "YOUR_LEADERBOARD_MAX_ID", (bool success_score) => {
				if (success_score) {
					//success
				}
			});
			Social.ReportScore (GameVar.KIM_LEVEL, "YOUR_LEADERBOARD_KIM_ID", (bool success_score) => {
				if (success_score) {
					//success
				}
			});
		}
	}
}
