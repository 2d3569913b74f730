/*
 * A three-tab shop panel that shows buyable items and their state, and buys them from the shared
 * GameVar balance. The tab buttons (UpBtn01–03) show one of Pop01–Pop03, color the tab buttons,
 * and call the matching RefreshInfo method. Each RefreshInfo method writes either the price or a
 * fixed completed label into every slot, based on the GameVar ownership flags. Each Buy method
 * checks ownership, then any prerequisite, then the balance. On success it deducts the price, sets
 * the flag, asks the scene managers to update, refreshes that tab and calls GameVar.Save last.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no purchase state of its own: ownership flags, grades and the balance all live in static
/// GameVar fields, so other scripts reading GameVar see a purchase as soon as a Buy method returns.
/// </summary>
public class CtrShopScroll : MonoBehaviour {


	/// <summary>
	/// Found by tag in Start. Every successful purchase calls it so the scene can update: SetShop
	/// for the first two tabs, SetGibu for the third tab, and also SetStock for trophies 3 to 10.
	/// </summary>
	private BGManager aBGManager;

	/// <summary>
	/// Used only by the trophy and third-tab purchases, which pass a card id to GetCard. The
	/// first-tab purchases never touch it.
	/// </summary>
	private UIManager aUIManager;

	/// <summary>
	/// Background images of the three tab buttons. Exactly one of them gets clicked_color at a
	/// time, matching the visible Pop panel.
	/// </summary>
	public Image button01_sprite; 
	public Image button02_sprite; 
	public Image button03_sprite; 
	
	/// <summary>
	/// Content panels for the three tabs. Each UpBtn method activates one and deactivates the other
	/// two, so only one list is visible.
	/// </summary>
	public GameObject Pop01;
	public GameObject Pop02;
	public GameObject Pop03;

	/// <summary>
	/// Extra panel shown only with the third tab. UpBtn01 and UpBtn02 hide it and UpBtn03 shows it.
	/// </summary>
	public GameObject GibuExple;

	/// <summary>
	/// Shows the success and alert popups for every purchase attempt except an already-owned item,
	/// which returns silently.
	/// </summary>
	private JungjaTouchManager aJungjaTouchManager;

	/// <summary>
	/// Tab button tints. clicked_color marks the active tab and none_clicked_color marks the other
	/// two.
	/// </summary>
	Color none_clicked_color = new Color32(45,159,0,255);
	Color clicked_color = new Color32(0,255,128,255);

	/// <summary>
	/// Price labels for the first tab. The code reads each label's parent object and sets the color
	/// of its Image, so every label must sit directly under an object that has an Image. Otherwise
	/// GetComponent returns null and the color assignment throws.
	/// </summary>
	public Text price01_txt;
	public Text price02_txt;
	public Text price03_txt;

    /// <summary>
    /// Shown in the first tab between the third and fourth item. RefreshInfo01 updates it in that
    /// position, and BuyShop_chungsobu refreshes the same tab.
    /// </summary>
    public Text price_chungsobu_txt;
    
	public Text price04_txt;
	public Text price05_txt;
	public Text price06_txt;
	public Text price07_txt;

	/// <summary>
	/// Price labels for the ten-step chain on the second tab. They follow the same parent-Image
	/// rule as the first-tab labels.
	/// </summary>
	public Text tropy_price01_txt;
	public Text tropy_price02_txt;
	public Text tropy_price03_txt;
	public Text tropy_price04_txt;
	public Text tropy_price05_txt;
	public Text tropy_price06_txt;
	public Text tropy_price07_txt;
	public Text tropy_price08_txt;
	public Text tropy_price09_txt;
	public Text tropy_price10_txt;

	/// <summary>
	/// Price labels for the sixteen-step chain on the third tab. They follow the same parent-Image
	/// rule.
	/// </summary>
	public Text gibu_price01_txt;
	public Text gibu_price02_txt;
	public Text gibu_price03_txt;
	public Text gibu_price04_txt;
	public Text gibu_price05_txt;
	public Text gibu_price06_txt;
	public Text gibu_price07_txt;
	public Text gibu_price08_txt;
	public Text gibu_price09_txt;
	public Text gibu_price10_txt;
	public Text gibu_price11_txt;
	public Text gibu_price12_txt;
	public Text gibu_price13_txt;
	public Text gibu_price14_txt;
	public Text gibu_price15_txt;
	public Text gibu_price16_txt;



	/// <summary>
	/// Slot background tints. color_eanble marks an item that can still be bought and color_none
	/// marks one already owned. Affordability is not shown, only ownership.
	/// </summary>
	Color color_eanble = new Color32(252,255,0,255);
	Color color_none = new Color32(182,182,182,255);

	/// <summary>
	/// Prices are long because the larger ones pass int's limit of about 2.1 billion. For example,
	/// price_chungsobu is 1000000000, which still fits in an int, while price04 at 50000000000 does
	/// not.
	/// </summary>
	long price01 = 100000L;
	long price02 = 3000000L;
	long price03 = 50000000L;
	long price_chungsobu = 1000000000L;

	/// <summary>
	/// The first-tab prices are not ordered by slot. price_chungsobu (1e9) is shown before price04
	/// (5e10), and each item can be bought in any order except the fifth, which needs the fourth.
	/// </summary>
	long price04 = 50000000000L;
	long price05 = 200000000000L;
	long price06 = 30000000000000L;
	long price07 = 500000000000000L;

	/// <summary>
	/// Trophy prices rise with each step. tropy_price10 is 3e18, which is under long.MaxValue
	/// (about 9.22e18), so the literal compiles and the COIN comparison never overflows on the
	/// price side.
	/// </summary>
	long tropy_price01 = 50000000L;
	long tropy_price02 = 500000000L;
	long tropy_price03 = 5000000000L;
	long tropy_price04 = 100000000000L;
	long tropy_price05 = 200000000000000L;
	long tropy_price06 = 2000000000000000L;
	long tropy_price07 = 10000000000000000L;
	long tropy_price08 = 500000000000000000L;
	long tropy_price09 = 1000000000000000000L;
	long tropy_price10 = 3000000000000000000L;

	/// <summary>
	/// Third-tab prices. Neighbouring steps can share a value: steps 6 and 7 both cost 3000000000,
	/// and steps 8 and 9 both cost 5000000000.
	/// </summary>
	long gibu_price01 = 100000000L;
	long gibu_price02 = 300000000L;
	long gibu_price03 = 500000000L;
	long gibu_price04 = 1000000000L;
	long gibu_price05 = 2000000000L;
	long gibu_price06 = 3000000000L;
	long gibu_price07 = 3000000000L;
	long gibu_price08 = 5000000000L;
	long gibu_price09 = 5000000000L;
	long gibu_price10 = 10000000000L;
	long gibu_price11 = 30000000000L;
	long gibu_price12 = 50000000000L;
	long gibu_price13 = 100000000000L;
	long gibu_price14 = 300000000000L;
	long gibu_price15 = 500000000000L;
	long gibu_price16 = 1000000000000L;

	// Use this for initialization
	void Start () {
		// Resolves the three managers by tag. If a tagged object is missing, FindGameObjectWithTag
		// returns null and the chained GetComponent throws, so these objects must exist in the
		// scene before this component starts. The tab and refresh methods use none of these
		// references, so OnEnable running before Start is harmless. The Buy methods do need them.
		aJungjaTouchManager = GameObject.FindGameObjectWithTag ("jungja_touch").GetComponent<JungjaTouchManager> ();
		aBGManager = GameObject.FindGameObjectWithTag ("bg_manager").GetComponent<BGManager> ();
		aUIManager = GameObject.FindGameObjectWithTag ("ui_manager").GetComponent<UIManager> ();
		
	}
	
	/// <summary>
	/// Runs each time the panel is enabled, so the shop always reopens on the first tab with fresh
	/// first-tab prices, whatever tab was open when it closed. UpBtn01 already does this and plays
	/// the button sound; the lines after it set the same colors again and refresh again.
	/// </summary>
	void OnEnable(){
		UpBtn01 ();
		button01_sprite.color = clicked_color;
		button02_sprite.color = none_clicked_color;
		button03_sprite.color = none_clicked_color;


		RefreshInfo01 ();

	}

	/// <summary>
	/// Tab one handler. The order is panel visibility, then button tints, then RefreshInfo01, so
	/// the list is rewritten from the current GameVar flags every time the tab is opened, not only
	/// after purchases.
	/// </summary>
	public void UpBtn01(){
		SoundManager.GetInstance.PlaySound ("button");
		

		Pop01.SetActive (true);
		Pop02.SetActive (false);
		Pop03.SetActive (false);
		GibuExple.SetActive (false);
		button01_sprite.color = clicked_color;
		button02_sprite.color = none_clicked_color;
		button03_sprite.color = none_clicked_color;
		RefreshInfo01 ();
	}
	/// <summary>
	/// Tab two handler. It refreshes the trophy list on every open, because a purchase on another
	/// tab only refreshes its own list.
	/// </summary>
	public void UpBtn02(){
		SoundManager.GetInstance.PlaySound ("button");
		Pop02.SetActive (true);
		Pop01.SetActive (false);
		Pop03.SetActive (false);
		GibuExple.SetActive (false);
		button01_sprite.color = none_clicked_color;
		button02_sprite.color = clicked_color;
		button03_sprite.color = none_clicked_color;

		RefreshInfo02 ();
	}

	/// <summary>
	/// Tab three handler. It is the only tab that also shows GibuExple, and it rewrites all sixteen
	/// slots from the GIBU flags.
	/// </summary>
	public void UpBtn03(){
		SoundManager.GetInstance.PlaySound ("button");
		Pop02.SetActive (false);
		Pop01.SetActive (false);
		Pop03.SetActive (true);
		GibuExple.SetActive (true);
		button01_sprite.color = none_clicked_color;
		button02_sprite.color = none_clicked_color;
		button03_sprite.color = clicked_color;

		RefreshInfo03 ();
	}

	/// <summary>
	/// Maps each first-tab ownership flag to its slot. A false flag shows the formatted price from
	/// GameVar.ToStringKR on the enabled tint; a true flag shows the completed label on the grey
	/// tint. The method reads state but never changes it, so calling it repeatedly is harmless.
	/// </summary>
	void RefreshInfo01(){
	
			
		// Each block follows the same pattern: the flag picks both the text and the parent Image
		// color, so text and tint can't disagree for a slot.
		if (!GameVar.MODEM) {
			price01_txt.text = GameVar.ToStringKR (price01);
			price01_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			// The fixed completed label replaces the price, so an owned slot never shows what it
			// cost.
			price01_txt.text = "구매완료";
			price01_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.JUNGSUGI) {
			price02_txt.text = GameVar.ToStringKR (price02);
			price02_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			price02_txt.text = "구매완료";
			price02_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TILE) {
			price03_txt.text = GameVar.ToStringKR (price03);
			price03_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			price03_txt.text = "구매완료";
			price03_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

        // The extra slot comes fourth in display order but uses the separate price_chungsobu field
        // and CHUNGSOBU flag, not a numbered one.
        if (!GameVar.CHUNGSOBU) {
            price_chungsobu_txt.text = GameVar.ToStringKR(price_chungsobu);
            price_chungsobu_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        } else {
            price_chungsobu_txt.text = "구매완료";
            price_chungsobu_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }

        if (!GameVar.DONGSANG) {
			price04_txt.text = GameVar.ToStringKR (price04);
			price04_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			price04_txt.text = "구매완료";
			price04_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.ROBOT) {
			price05_txt.text = GameVar.ToStringKR (price05);
			price05_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			price05_txt.text = "구매완료";
			price05_txt.gameObject.transform.parent.gameObject.GetComponent<Image> ().color = color_none;
		}

		if (!GameVar.SEDAN) {
			price06_txt.text = GameVar.ToStringKR (price06);
			price06_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			price06_txt.text = "구매완료";
			price06_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TREE) {
			price07_txt.text = GameVar.ToStringKR (price07);
			price07_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			price07_txt.text = "구매완료";
			price07_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

	}

	/// <summary>
	/// Same mapping as RefreshInfo01 for the trophy chain TROPY_1 to TROPY_10. It shows ownership
	/// only; it does not mark which step is next in the chain.
	/// </summary>
	void RefreshInfo02(){

		// Unowned trophies all get the enabled tint even when earlier steps are missing. Order is
		// enforced only when a Tropy_BuyShop method is called.
		if (!GameVar.TROPY_1) {
			tropy_price01_txt.text = GameVar.ToStringKR (tropy_price01);
			tropy_price01_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price01_txt.text = "구매완료";
			tropy_price01_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TROPY_2) {
			tropy_price02_txt.text = GameVar.ToStringKR (tropy_price02);
			tropy_price02_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price02_txt.text = "구매완료";
			tropy_price02_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TROPY_3) {
			tropy_price03_txt.text = GameVar.ToStringKR (tropy_price03);
			tropy_price03_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price03_txt.text = "구매완료";
			tropy_price03_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TROPY_4) {
			tropy_price04_txt.text = GameVar.ToStringKR (tropy_price04);
			tropy_price04_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price04_txt.text = "구매완료";
			tropy_price04_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TROPY_5) {
			tropy_price05_txt.text = GameVar.ToStringKR (tropy_price05);
			tropy_price05_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price05_txt.text = "구매완료";
			tropy_price05_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TROPY_6) {
			tropy_price06_txt.text = GameVar.ToStringKR (tropy_price06);
			tropy_price06_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price06_txt.text = "구매완료";
			tropy_price06_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TROPY_7) {
			tropy_price07_txt.text = GameVar.ToStringKR (tropy_price07);
			tropy_price07_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price07_txt.text = "구매완료";
			tropy_price07_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TROPY_8) {
			tropy_price08_txt.text = GameVar.ToStringKR (tropy_price08);
			tropy_price08_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price08_txt.text = "구매완료";
			tropy_price08_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TROPY_9) {
			tropy_price09_txt.text = GameVar.ToStringKR (tropy_price09);
			tropy_price09_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price09_txt.text = "구매완료";
			tropy_price09_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.TROPY_10) {
			tropy_price10_txt.text = GameVar.ToStringKR (tropy_price10);
			tropy_price10_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			tropy_price10_txt.text = "구매완료";
			tropy_price10_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

	}

	/// <summary>
	/// Same mapping for GIBU_1 to GIBU_16, with a different fixed completed label from the one the
	/// first two tabs use.
	/// </summary>
	void RefreshInfo03(){
		
			if (!GameVar.GIBU_1) {
				gibu_price01_txt.text = GameVar.ToStringKR (gibu_price01);
				gibu_price01_txt.gameObject.transform.parent.gameObject.GetComponent<Image> ().color = color_eanble;
			} else {
				gibu_price01_txt.text = "기부완료";
				gibu_price01_txt.gameObject.transform.parent.gameObject.GetComponent<Image> ().color = color_none;
			}

		if (!GameVar.GIBU_2) {
			gibu_price02_txt.text = GameVar.ToStringKR (gibu_price02);
			gibu_price02_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price02_txt.text = "기부완료";
			gibu_price02_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_3) {
			gibu_price03_txt.text = GameVar.ToStringKR (gibu_price03);
			gibu_price03_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price03_txt.text = "기부완료";
			gibu_price03_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_4) {
			gibu_price04_txt.text = GameVar.ToStringKR (gibu_price04);
			gibu_price04_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price04_txt.text = "기부완료";
			gibu_price04_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_5) {
			gibu_price05_txt.text = GameVar.ToStringKR (gibu_price05);
			gibu_price05_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price05_txt.text = "기부완료";
			gibu_price05_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_6) {
			gibu_price06_txt.text = GameVar.ToStringKR (gibu_price06);
			gibu_price06_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price06_txt.text = "기부완료";
			gibu_price06_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_7) {
			gibu_price07_txt.text = GameVar.ToStringKR (gibu_price07);
			gibu_price07_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price07_txt.text = "기부완료";
			gibu_price07_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_8) {
			gibu_price08_txt.text = GameVar.ToStringKR (gibu_price08);
			gibu_price08_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price08_txt.text = "기부완료";
			gibu_price08_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_9) {
			gibu_price09_txt.text = GameVar.ToStringKR (gibu_price09);
			gibu_price09_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price09_txt.text = "기부완료";
			gibu_price09_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_10) {
			gibu_price10_txt.text = GameVar.ToStringKR (gibu_price10);
			gibu_price10_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price10_txt.text = "기부완료";
			gibu_price10_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_11) {
			gibu_price11_txt.text = GameVar.ToStringKR (gibu_price11);
			gibu_price11_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price11_txt.text = "기부완료";
			gibu_price11_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_12) {
			gibu_price12_txt.text = GameVar.ToStringKR (gibu_price12);
			gibu_price12_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price12_txt.text = "기부완료";
			gibu_price12_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_13) {
			gibu_price13_txt.text = GameVar.ToStringKR (gibu_price13);
			gibu_price13_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price13_txt.text = "기부완료";
			gibu_price13_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_14) {
			gibu_price14_txt.text = GameVar.ToStringKR (gibu_price14);
			gibu_price14_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price14_txt.text = "기부완료";
			gibu_price14_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_15) {
			gibu_price15_txt.text = GameVar.ToStringKR (gibu_price15);
			gibu_price15_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price15_txt.text = "기부완료";
			gibu_price15_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

		if (!GameVar.GIBU_16) {
			gibu_price16_txt.text = GameVar.ToStringKR (gibu_price16);
			gibu_price16_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
		} else {
			gibu_price16_txt.text = "기부완료";
			gibu_price16_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
		}

	}

	/// <summary>
	/// First-tab purchase pattern shared by every Buy method. For example, with COIN at 100000 and
	/// MODEM false, the check passes because it uses &gt;=, COIN drops to 0, MODEM becomes true and
	/// the slot turns grey. With COIN at 99999, only the alert appears and nothing changes.
	/// </summary>
	public void BuyShop01(){
		// An owned item returns before any sound or message, so pressing a completed slot does
		// nothing visible.
		if (GameVar.MODEM)
			return;
		if(GameVar.COIN >= price01){
			SoundManager.GetInstance.PlaySound("button");
			// The deduction comes after the >= check against the same price, so the balance never
			// drops below what the check allowed.
			GameVar.COIN -= price01;
			GameVar.MODEM = true;
			// The flag is set before SetShop, so the background manager sees the new ownership
			// when it reads GameVar.
			aBGManager.SetShop();
			aJungjaTouchManager.SuccessMessage("모뎀을 구매했습니다!");
			// Runs after the flag change so the bought slot switches to the completed label and
			// grey tint right away.
			RefreshInfo01();
			// Save is the last step, after the coin, flag and any grade or multiplier change, so
			// all of them are persisted together.
			GameVar.Save();

		}else{
			// Shown only when the balance check fails. No state changes and no button sound on
			// this path.
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Same flow as BuyShop01 for the JUNGSUGI flag and price02, with no prerequisite.
	/// </summary>
	public void BuyShop02(){
		if (GameVar.JUNGSUGI)
			return;
		if(GameVar.COIN >= price02){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= price02;
			GameVar.JUNGSUGI = true;
			aBGManager.SetShop();
			aJungjaTouchManager.SuccessMessage("정수기를 구매했습니다!");
			RefreshInfo01();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	public void BuyShop03(){
		if (GameVar.TILE)
			return;
		if(GameVar.COIN >= price03){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= price03;
			GameVar.TILE = true;
			aBGManager.SetShop();
			aJungjaTouchManager.SuccessMessage("바닥타일을 시공했습니다!");
			RefreshInfo01();
			GameVar.Save();

		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Besides the flag, this sets GameVar.FEVER_BESU to 1.3. BuyShop05 requires this purchase
	/// first and later raises the value to 1.4, so within this shop the multiplier only goes 1.3
	/// then 1.4.
	/// </summary>
	public void BuyShop04(){
		if (GameVar.DONGSANG)
			return;
		if(GameVar.COIN >= price04){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= price04;
			GameVar.DONGSANG = true;
			GameVar.FEVER_BESU = 1.3f;
			aBGManager.SetShop();
			aJungjaTouchManager.SuccessMessage("덕봉이동상을 설치했습니다!");
			RefreshInfo01();
			GameVar.Save();

		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// The only first-tab item with a prerequisite. The ownership check runs first, then the
	/// DONGSANG check, then the balance.
	/// </summary>
	public void BuyShop05(){
		if (GameVar.ROBOT)
			return;
		// If DONGSANG is false, the order alert is shown and the method returns before the balance
		// check, so a player missing both sees only this message.
		if (!GameVar.DONGSANG) {
		
			aJungjaTouchManager.AlertMessage("동상먼저 구매하세요!");
		
			return;
		}
		if(GameVar.COIN >= price05){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= price05;
			GameVar.ROBOT = true;
			// Overwrites the 1.3 set by BuyShop04. Because the DONGSANG check above must pass
			// first, this value always comes after that one.
			GameVar.FEVER_BESU = 1.4f;
			aBGManager.SetShop();
			aJungjaTouchManager.SuccessMessage("로봇을 들여놨습니다!");
			RefreshInfo01();
			GameVar.Save();

		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Same flow as BuyShop01 for SEDAN and price06.
	/// </summary>
	public void BuyShop06(){
		if (GameVar.SEDAN)
			return; 
		if(GameVar.COIN >= price06){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= price06;
			GameVar.SEDAN = true;
			aBGManager.SetShop();
			aJungjaTouchManager.SuccessMessage("고급세단을 구매했습니다!");
			RefreshInfo01();
			GameVar.Save();

		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Same flow as BuyShop01 for TREE and price07 (5e14), the highest first-tab price.
	/// </summary>
	public void BuyShop07(){
		if (GameVar.TREE)
			return;
		if(GameVar.COIN >= price07){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= price07;
			GameVar.TREE = true;
			aBGManager.SetShop();
		    aJungjaTouchManager.SuccessMessage("크리스마스 트리를 설치했습니다!");
			RefreshInfo01();
			GameVar.Save();

		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
    }
    /// <summary>
    /// Same flow as the other first-tab purchases, for the CHUNGSOBU flag and price_chungsobu, with
    /// no prerequisite.
    /// </summary>
    public void BuyShop_chungsobu() {
        if (GameVar.CHUNGSOBU)
            return;
        if (GameVar.COIN >= price_chungsobu) {
            SoundManager.GetInstance.PlaySound("button");
            GameVar.COIN -= price_chungsobu;
            GameVar.CHUNGSOBU = true;
            aBGManager.SetShop();
            aJungjaTouchManager.SuccessMessage("청소부 아줌마를 고용했습니다!");
            RefreshInfo01();
            GameVar.Save();

        } else {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }
    /// <summary>
    /// First step of the trophy chain, so it has no prerequisite check. Trophy purchases also set
    /// TROPY_GRADE to the step number and pass a per-step card id to aUIManager.GetCard.
    /// </summary>
    public void Tropy_BuyShop01() {
		if(GameVar.TROPY_1)
			return;
		if(GameVar.COIN >= tropy_price01){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= tropy_price01;
			GameVar.TROPY_1 = true;
			// TROPY_GRADE is assigned directly, not incremented. Since each step needs the one
			// before it, the grade equals the highest trophy owned.
			GameVar.TROPY_GRADE = 1;
			aBGManager.SetShop();
			// Steps 1 and 2 call only SetShop; from step 3 on, SetStock is called as well.
			aUIManager.GetCard("tropy_1_level");
			aJungjaTouchManager.SuccessMessage("똥트로피 구매했습니다!");
			RefreshInfo02();
			GameVar.Save();
			
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Chain step 2. The previous step's flag must be true, otherwise the order alert is shown and
	/// the method returns before the balance check.
	/// </summary>
	public void Tropy_BuyShop02(){
		if(GameVar.TROPY_2)
			return;
		// Order is enforced only against the previous step. The chain works because step n-1
		// itself needed step n-2 when it was bought.
		if(!GameVar.TROPY_1){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= tropy_price02){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= tropy_price02;
			GameVar.TROPY_2 = true;
			GameVar.TROPY_GRADE = 2;
			aBGManager.SetShop();
			aUIManager.GetCard("tropy_2_level");
			aJungjaTouchManager.SuccessMessage("은트로피 구매했습니다!");
			RefreshInfo02();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Chain step 3, the first trophy that also calls SetStock after SetShop.
	/// </summary>
	public void Tropy_BuyShop03(){
		if(GameVar.TROPY_3)
			return;
		if(!GameVar.TROPY_2){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= tropy_price03){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= tropy_price03;
			GameVar.TROPY_3 = true;
			GameVar.TROPY_GRADE = 3;
			aBGManager.SetShop();
			// Runs for trophies 3 to 10 only, right after SetShop and before the card and message.
			aBGManager.SetStock();
			aUIManager.GetCard("tropy_3_level");
			aJungjaTouchManager.SuccessMessage("금트로피 구매했습니다!");
			RefreshInfo02();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Chain step 4. It follows step 3 exactly, with grade 4 and its own card id.
	/// </summary>
	public void Tropy_BuyShop04(){
		if(GameVar.TROPY_4)
			return;
		if(!GameVar.TROPY_3){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= tropy_price04){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= tropy_price04;
			GameVar.TROPY_4 = true;
			GameVar.TROPY_GRADE = 4;
			aBGManager.SetShop();
			aBGManager.SetStock();
			aUIManager.GetCard("tropy_4_level");
			aJungjaTouchManager.SuccessMessage("지구트로피 구매했습니다!");
			RefreshInfo02();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Chain step 5. The price jumps to 2e14, 2000 times the price of step 4.
	/// </summary>
	public void Tropy_BuyShop05(){
		if(GameVar.TROPY_5)
			return;
		if(!GameVar.TROPY_4){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= tropy_price05){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= tropy_price05;
			GameVar.TROPY_5 = true;
			GameVar.TROPY_GRADE = 5;
			aBGManager.SetShop();
			aBGManager.SetStock();
			aUIManager.GetCard("tropy_5_level");
			aJungjaTouchManager.SuccessMessage("별트로피 구매했습니다!");
			RefreshInfo02();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Chain step 6, priced at 2e15. It keeps the same check order: owned, previous step, then
	/// balance.
	/// </summary>
	public void Tropy_BuyShop06(){
		if(GameVar.TROPY_6)
			return;
		if(!GameVar.TROPY_5){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= tropy_price06){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= tropy_price06;
			GameVar.TROPY_6 = true;
			GameVar.TROPY_GRADE = 6;
			aBGManager.SetShop();
			aBGManager.SetStock();
			aUIManager.GetCard("tropy_6_level");
			aJungjaTouchManager.SuccessMessage("아더트로피 구매했습니다!");
			RefreshInfo02();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Chain step 7, priced at 1e16. Grade 7 is written before the scene managers are told.
	/// </summary>
	public void Tropy_BuyShop07(){
		if(GameVar.TROPY_7)
			return;
		if(!GameVar.TROPY_6){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= tropy_price07){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= tropy_price07;
			GameVar.TROPY_7 = true;
			GameVar.TROPY_GRADE = 7;
			aBGManager.SetShop();
			aBGManager.SetStock();
			aUIManager.GetCard("tropy_7_level");
			aJungjaTouchManager.SuccessMessage("골드월드 트로피 구매했습니다!");
			RefreshInfo02();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Chain step 8. The balance check is indented further but sits at the same level as in the
	/// other steps: it runs only after both early returns are passed.
	/// </summary>
	public void Tropy_BuyShop08(){
		if (GameVar.TROPY_8)
			return;
		if (!GameVar.TROPY_7) {
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
			if (GameVar.COIN >= tropy_price08) {
				SoundManager.GetInstance.PlaySound ("button");
				GameVar.COIN -= tropy_price08;
				GameVar.TROPY_8 = true;
			    GameVar.TROPY_GRADE = 8;
				aBGManager.SetShop ();
			    aBGManager.SetStock();
				aUIManager.GetCard ("tropy_8_level");
				aJungjaTouchManager.SuccessMessage ("샤인트로피 구매했습니다!");
				RefreshInfo02 ();
				GameVar.Save ();
			} else {
				aJungjaTouchManager.AlertMessage ("자본금 부족!");
			}
	}
	/// <summary>
	/// Chain step 9, priced at 1e18.
	/// </summary>
	public void Tropy_BuyShop09(){
		if (GameVar.TROPY_9)
			return;
		if (!GameVar.TROPY_8) {
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
			if (GameVar.COIN >= tropy_price09) {
				SoundManager.GetInstance.PlaySound ("button");
				GameVar.COIN -= tropy_price09;
				GameVar.TROPY_9 = true;
			    GameVar.TROPY_GRADE = 9;
				aBGManager.SetShop ();
			    aBGManager.SetStock();
				aUIManager.GetCard ("tropy_9_level");
				aJungjaTouchManager.SuccessMessage ("골드스타 훈장트로피 구매했습니다!");
				RefreshInfo02 ();
				GameVar.Save();
			} else {
				aJungjaTouchManager.AlertMessage ("자본금 부족!");
			}
	}
	/// <summary>
	/// Last trophy step, priced at 3e18. A balance of at least 3e18 is needed, and afterwards
	/// TROPY_GRADE stays at 10, since no further step exists here.
	/// </summary>
	public void Tropy_BuyShop10(){
		if (GameVar.TROPY_10)
			return;
		if (!GameVar.TROPY_9) {
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
			// With the 3e18 price, COIN must hold a value at least that large for this branch to
			// run.
			if (GameVar.COIN >= tropy_price10) {
				SoundManager.GetInstance.PlaySound ("button");
				GameVar.COIN -= tropy_price10;
				GameVar.TROPY_10 = true;
			    GameVar.TROPY_GRADE = 10;
				aBGManager.SetShop ();
			    aBGManager.SetStock();
				aUIManager.GetCard ("tropy_10_level");
				aJungjaTouchManager.SuccessMessage ("슈퍼썬 트로피 구매했습니다!");
				RefreshInfo02 ();
				GameVar.Save ();
			} else {
				aJungjaTouchManager.AlertMessage ("자본금 부족!");
			}
	}



	/// <summary>
	/// First third-tab step, with no prerequisite. This chain mirrors the trophy chain but sets
	/// GIBU_GRADE, calls SetGibu instead of SetShop and never calls SetStock.
	/// </summary>
	public void Gibu_BuyShop01(){
		if(GameVar.GIBU_1)
			return;
		if(GameVar.COIN >= gibu_price01){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price01;
			GameVar.GIBU_1 = true;
			// Assigned directly like TROPY_GRADE. Since each later step needs the one before it,
			// GIBU_GRADE equals the count of steps done.
			GameVar.GIBU_GRADE = 1;
			aBGManager.SetGibu();
			// Each third-tab step passes its own fixed card id. The ids don't follow the step
			// numbers, so a new step needs its id written in by hand.
			aUIManager.GetCard("f004");
			aJungjaTouchManager.SuccessMessage("첫번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
			
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Third-tab step 2. If GIBU_1 is false, the order alert is shown and no coins are spent.
	/// </summary>
	public void Gibu_BuyShop02(){
		if(GameVar.GIBU_2)
			return;
		if(!GameVar.GIBU_1){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price02){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price02;
			GameVar.GIBU_2 = true;
			GameVar.GIBU_GRADE = 2;
			aBGManager.SetGibu();
			aUIManager.GetCard("f014");
			aJungjaTouchManager.SuccessMessage("두번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 3. It follows the same order: owned, previous step, balance, then the state change and
	/// Save.
	/// </summary>
	public void Gibu_BuyShop03(){
		if(GameVar.GIBU_3)
			return;
		if(!GameVar.GIBU_2){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price03){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price03;
			GameVar.GIBU_3 = true;
			GameVar.GIBU_GRADE = 3;
			aBGManager.SetGibu();
			aUIManager.GetCard("f015");
			aJungjaTouchManager.SuccessMessage("세번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 4, at 1e9.
	/// </summary>
	public void Gibu_BuyShop04(){
		if(GameVar.GIBU_4)
			return;
		if(!GameVar.GIBU_3){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price04){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price04;
			GameVar.GIBU_4 = true;
			GameVar.GIBU_GRADE = 4;
			aBGManager.SetGibu();
			aUIManager.GetCard("f016");
			aJungjaTouchManager.SuccessMessage("네번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 5, at 2e9.
	/// </summary>
	public void Gibu_BuyShop05(){
		if(GameVar.GIBU_5)
			return;
		if(!GameVar.GIBU_4){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price05){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price05;
			GameVar.GIBU_5 = true;
			GameVar.GIBU_GRADE = 5;
			aBGManager.SetGibu();
			aUIManager.GetCard("f021");
			aJungjaTouchManager.SuccessMessage("다섯번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 6, at 3e9.
	/// </summary>
	public void Gibu_BuyShop06(){
		if(GameVar.GIBU_6)
			return;
		if(!GameVar.GIBU_5){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price06){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price06;
			GameVar.GIBU_6 = true;
			GameVar.GIBU_GRADE = 6;
			aBGManager.SetGibu();
			aUIManager.GetCard("f035");
			aJungjaTouchManager.SuccessMessage("여섯번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 7. It costs the same 3e9 as step 6 but still requires step 6 to be done first.
	/// </summary>
	public void Gibu_BuyShop07(){
		if(GameVar.GIBU_7)
			return;
		if(!GameVar.GIBU_6){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price07){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price07;
			GameVar.GIBU_7 = true;
			GameVar.GIBU_GRADE = 7;
			aBGManager.SetGibu();
			aUIManager.GetCard("f037");
			aJungjaTouchManager.SuccessMessage("일곱번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 8, at 5e9.
	/// </summary>
	public void Gibu_BuyShop08(){
		if(GameVar.GIBU_8)
			return;
		if(!GameVar.GIBU_7){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price08){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price08;
			GameVar.GIBU_8 = true;
			GameVar.GIBU_GRADE = 8;
			aBGManager.SetGibu();
			aUIManager.GetCard("f038");
			aJungjaTouchManager.SuccessMessage("여덦번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 9. It costs the same 5e9 as step 8 and requires it first.
	/// </summary>
	public void Gibu_BuyShop09(){
		if(GameVar.GIBU_9)
			return;
		if(!GameVar.GIBU_8){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price09){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price09;
			GameVar.GIBU_9 = true;
			GameVar.GIBU_GRADE = 9;
			aBGManager.SetGibu();
			aUIManager.GetCard("f043");
			aJungjaTouchManager.SuccessMessage("아홉번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 10, at 1e10.
	/// </summary>
	public void Gibu_BuyShop10(){
		if(GameVar.GIBU_10)
			return;
		if(!GameVar.GIBU_9){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price10){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price10;
			GameVar.GIBU_10 = true;
			GameVar.GIBU_GRADE = 10;
			aBGManager.SetGibu();
			aUIManager.GetCard("f050");
			aJungjaTouchManager.SuccessMessage("열번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 11, at 3e10.
	/// </summary>
	public void Gibu_BuyShop11(){
		if(GameVar.GIBU_11)
			return;
		if(!GameVar.GIBU_10){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price11){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price11;
			GameVar.GIBU_11 = true;
			GameVar.GIBU_GRADE = 11;
			aBGManager.SetGibu();
			aUIManager.GetCard("f068");
			aJungjaTouchManager.SuccessMessage("열한번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 12, at 5e10.
	/// </summary>
	public void Gibu_BuyShop12(){
		if(GameVar.GIBU_12)
			return;
		if(!GameVar.GIBU_11){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price12){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price12;
			GameVar.GIBU_12 = true;
			GameVar.GIBU_GRADE = 12;
			aBGManager.SetGibu();
			aUIManager.GetCard("f070");
			aJungjaTouchManager.SuccessMessage("열두번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 13, at 1e11.
	/// </summary>
	public void Gibu_BuyShop13(){
		if(GameVar.GIBU_13)
			return;
		if(!GameVar.GIBU_12){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price13){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price13;
			GameVar.GIBU_13 = true;
			GameVar.GIBU_GRADE = 13;
			aBGManager.SetGibu();
			aUIManager.GetCard("f071");
			aJungjaTouchManager.SuccessMessage("열세번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 14, at 3e11.
	/// </summary>
	public void Gibu_BuyShop14(){
		if(GameVar.GIBU_14)
			return;
		if(!GameVar.GIBU_13){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price14){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price14;
			GameVar.GIBU_14 = true;
			GameVar.GIBU_GRADE = 14;
			aBGManager.SetGibu();
			aUIManager.GetCard("f072");
			aJungjaTouchManager.SuccessMessage("열네번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Step 15, at 5e11.
	/// </summary>
	public void Gibu_BuyShop15(){
		if(GameVar.GIBU_15)
			return;
		if(!GameVar.GIBU_14){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price15){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price15;
			GameVar.GIBU_15 = true;
			GameVar.GIBU_GRADE = 15;
			aBGManager.SetGibu();
			aUIManager.GetCard("f077");
			aJungjaTouchManager.SuccessMessage("열다섯번째 기부를 했습니다!");
			RefreshInfo03();
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
	/// <summary>
	/// Last step of the chain, at 1e12. GIBU_GRADE ends at 16.
	/// </summary>
	public void Gibu_BuyShop16(){
		if(GameVar.GIBU_16)
			return;
		if(!GameVar.GIBU_15){
			aJungjaTouchManager.AlertMessage("차례대로 구매하세요!");
			return;
		}
		if(GameVar.COIN >= gibu_price16){
			SoundManager.GetInstance.PlaySound("button");
			GameVar.COIN -= gibu_price16;
			GameVar.GIBU_16 = true;
			GameVar.GIBU_GRADE = 16;
			aBGManager.SetGibu();
			aUIManager.GetCard("f094");
			aJungjaTouchManager.SuccessMessage("열여섯번째 기부를 했습니다!");
			RefreshInfo03();
			// As in every purchase, Save comes after RefreshInfo03, so the display updates first
			// and the grade, flag and balance are then persisted together.
			GameVar.Save();
		}else{
			aJungjaTouchManager.AlertMessage("자본금 부족!");
		}
	}
}
