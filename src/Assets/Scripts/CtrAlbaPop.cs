/*
 * Runs an upgrade panel: it fills level, earnings and cost labels from static GameVar values, and
 * handles button presses that spend GameVar.COIN to raise KIM_LEVEL or one of eleven ALBA levels.
 * RefreshInfo runs when the panel is enabled and again after each successful purchase, so the
 * labels and the cached upgrade_kim_price follow the current levels. UpgradeKim reads that cached
 * price instead of computing it, so it depends on RefreshInfo having run for the present
 * KIM_LEVEL. After each purchase the three scene managers, found by tag in Awake, redraw money and
 * related displays, and the state is saved unless GameVar.TEST is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrAlbaPop : MonoBehaviour {
	/// <summary>
	/// Scene managers, resolved once in Awake. The purchase methods use them to show alerts, redraw
	/// money and info, grant cards and update the background.
	/// </summary>
	JungjaTouchManager aJungjaTouchManager;
	BGManager aBGManager;
	UIManager aUIManager;

	/// <summary>
	/// Panels switched on or off per ALBA level in RefreshInfo. A panel stays visible only while
	/// its level is below 10.
	/// </summary>
	public GameObject screen01;
	public GameObject screen02;
	public GameObject screen03;
	public GameObject screen04;
	public GameObject screen05;
	public GameObject screen06;
	public GameObject screen07;
	public GameObject screen08;
	public GameObject screen09;
	public GameObject screen10;

	/// <summary>
	/// Labels for KIM: the level with its per-click earnings, and the upgrade button's cost and
	/// gain text.
	/// </summary>
	public Text kim_info01_txt;
	public Text kim_upbutton01_txt;

	/// <summary>
	/// For each ALBA index there are three labels: level with per-second earnings, a second line
	/// that depends on a GIBU flag, and the button's cost and gain text.
	/// </summary>
	public Text alba01_info01_txt;
	public Text alba01_info02_txt;
	public Text alba01_upbutton01_txt;

	public Text alba02_info01_txt;
	public Text alba02_info02_txt;
	public Text alba02_upbutton01_txt;

	public Text alba03_info01_txt;
	public Text alba03_info02_txt;
	public Text alba03_upbutton01_txt;

	public Text alba04_info01_txt;
	public Text alba04_info02_txt;
	public Text alba04_upbutton01_txt;

	public Text alba05_info01_txt;
	public Text alba05_info02_txt;
	public Text alba05_upbutton01_txt;

	public Text alba06_info01_txt;
	public Text alba06_info02_txt;
	public Text alba06_upbutton01_txt;

	public Text alba07_info01_txt;
	public Text alba07_info02_txt;
	public Text alba07_upbutton01_txt;

	public Text alba08_info01_txt;
	public Text alba08_info02_txt;
	public Text alba08_upbutton01_txt;

	public Text alba09_info01_txt;
	public Text alba09_info02_txt;
	public Text alba09_upbutton01_txt;

	public Text alba10_info01_txt;
	public Text alba10_info02_txt;
	public Text alba10_upbutton01_txt;

	public Text alba11_info01_txt;
	public Text alba11_info02_txt;
	public Text alba11_upbutton01_txt;
	

	/// <summary>
	/// Cost of the next KIM upgrade, cached by RefreshInfo and spent by UpgradeKim. It stays 0
	/// until the first refresh, and it keeps its last value when KIM_LEVEL falls outside every
	/// band.
	/// </summary>
	private long upgrade_kim_price;

	/// <summary>
	/// Flat amount added to every KIM price band. For example, level 10 costs 10 * 2 + 1000 = 1020.
	/// </summary>
	private long danwii_kim01 = 1000;

	/// <summary>
	/// Each lookup needs an active object with the given tag that carries the named component.
	/// Otherwise GetComponent is called on null and Awake throws. Unity runs Awake before OnEnable,
	/// so the references exist before the first refresh.
	/// </summary>
	void Awake(){
		aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager> ();
		aUIManager = GameObject.FindGameObjectWithTag ("ui_manager").GetComponent<UIManager> ();
		aBGManager = GameObject.FindGameObjectWithTag ("bg_manager").GetComponent<BGManager> ();
	}

	/// <summary>
	/// Recomputing on every enable keeps the labels and upgrade_kim_price current whenever the
	/// panel is reopened, including after levels changed while it was hidden.
	/// </summary>
	void OnEnable(){
		RefreshInfo ();
	}

	/// <summary>
	/// Rebuilds all panel text from GameVar in one pass and recomputes upgrade_kim_price. It only
	/// reads GameVar and writes UI and this field, so it can be called any number of times.
	/// </summary>
	void RefreshInfo(){
		// The panel hides once its level reaches 10. For example, level 9 shows it and level 10
		// hides it. The Upgrade methods themselves have no level cap.
		screen01.SetActive (GameVar.ALBA01_LEVEL < 10);
		screen02.SetActive (GameVar.ALBA02_LEVEL < 10);
		screen03.SetActive (GameVar.ALBA03_LEVEL < 10);
		screen04.SetActive (GameVar.ALBA04_LEVEL < 10);
		screen05.SetActive (GameVar.ALBA05_LEVEL < 10);
		screen06.SetActive (GameVar.ALBA06_LEVEL < 10);
		screen07.SetActive (GameVar.ALBA07_LEVEL < 10);
		screen08.SetActive (GameVar.ALBA08_LEVEL < 10);
		screen09.SetActive (GameVar.ALBA09_LEVEL < 10);
		screen10.SetActive (GameVar.ALBA10_LEVEL < 10);

		// KIM earnings are labelled per click, while the ALBA labels below are per second. All
		// amounts are formatted through GameVar.ToStringKR.
		kim_info01_txt.text = "lv." + GameVar.KIM_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetKim_Earn_Per_Sec (GameVar.KIM_LEVEL)) + "/클릭";
		alba01_info01_txt.text = "lv." + GameVar.ALBA01_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba01_Earn_Per_Sec (GameVar.ALBA01_LEVEL)) + "/초";
		// When the matching GIBU flag is false, the second line shows a fixed hint. When it is
		// true, the line shows the periodic bonus amount instead.
		if (!GameVar.GIBU_6) {
			alba01_info02_txt.text = "'기부의신 알카네'가 있으면 초능력이 생김";
		} else {
			// The bonus shown is ten times the current per-second earnings. For example, 5 per
			// second displays as 50 per ten seconds.
			alba01_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba01_Earn_Per_Sec (GameVar.ALBA01_LEVEL) * 10) + "벌어들임";
		}

		alba02_info01_txt.text = "lv." + GameVar.ALBA02_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba02_Earn_Per_Sec (GameVar.ALBA02_LEVEL)) + "/초";
		if (!GameVar.GIBU_7) {
			alba02_info02_txt.text = "'기부의신 에르메'가 있으면 초능력이 생김";
		} else {
			alba02_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba02_Earn_Per_Sec (GameVar.ALBA02_LEVEL) * 10) + "벌어들임";
		}

		alba03_info01_txt.text = "lv." + GameVar.ALBA03_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba03_Earn_Per_Sec (GameVar.ALBA03_LEVEL)) + "/초";
		if (!GameVar.GIBU_8) {
			alba03_info02_txt.text = "'기부의신 클레메티아'가 있으면 초능력이 생김";
		} else {
			alba03_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba03_Earn_Per_Sec (GameVar.ALBA03_LEVEL) * 10) + "벌어들임";
		}

		alba04_info01_txt.text = "lv." + GameVar.ALBA04_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba04_Earn_Per_Sec (GameVar.ALBA04_LEVEL)) + "/초";
		if (!GameVar.GIBU_9) {
			alba04_info02_txt.text = "'기부의신 클라라'가 있으면 초능력이 생김";
		} else {
			alba04_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba04_Earn_Per_Sec (GameVar.ALBA04_LEVEL) * 10) + "벌어들임";
		}

		alba05_info01_txt.text = "lv." + GameVar.ALBA05_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba05_Earn_Per_Sec (GameVar.ALBA05_LEVEL)) + "/초";
		if (!GameVar.GIBU_10) {
			alba05_info02_txt.text = "'기부의신 벤지아나'가 있으면 초능력이 생김";
		} else {
			alba05_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba05_Earn_Per_Sec (GameVar.ALBA05_LEVEL) * 10) + "벌어들임";
		}

		alba06_info01_txt.text = "lv." + GameVar.ALBA06_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba06_Earn_Per_Sec (GameVar.ALBA06_LEVEL)) + "/초";
		if (!GameVar.GIBU_11) {
			alba06_info02_txt.text = "'기부의신 이레스'가 있으면 초능력이 생김";
		} else {
			alba06_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba06_Earn_Per_Sec (GameVar.ALBA06_LEVEL) * 10) + "벌어들임";
		}

		alba07_info01_txt.text = "lv." + GameVar.ALBA07_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba07_Earn_Per_Sec (GameVar.ALBA07_LEVEL)) + "/초";
		if (!GameVar.GIBU_12) {
			alba07_info02_txt.text = "'기부의신 루나'가 있으면 초능력이 생김";
		} else {
			alba07_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba07_Earn_Per_Sec (GameVar.ALBA07_LEVEL) * 10) + "벌어들임";
		}

		alba08_info01_txt.text = "lv." + GameVar.ALBA08_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba08_Earn_Per_Sec (GameVar.ALBA08_LEVEL)) + "/초";
		if (!GameVar.GIBU_13) {
			alba08_info02_txt.text = "'기부의신 아르샤'가 있으면 초능력이 생김";
		} else {
			alba08_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba08_Earn_Per_Sec (GameVar.ALBA08_LEVEL) * 10) + "벌어들임";
		}

		alba09_info01_txt.text = "lv." + GameVar.ALBA09_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba09_Earn_Per_Sec (GameVar.ALBA09_LEVEL)) + "/초";
		if (!GameVar.GIBU_14) {
			alba09_info02_txt.text = "'기부의신 다이아나'가 있으면 초능력이 생김";
		} else {
			alba09_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba09_Earn_Per_Sec (GameVar.ALBA09_LEVEL) * 10) + "벌어들임";
		}

		alba10_info01_txt.text = "lv." + GameVar.ALBA10_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba10_Earn_Per_Sec (GameVar.ALBA10_LEVEL)) + "/초";
		if (!GameVar.GIBU_15) {
			alba10_info02_txt.text = "'기부의신 세일라'가 있으면 초능력이 생김";
		} else {
			alba10_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba10_Earn_Per_Sec (GameVar.ALBA10_LEVEL) * 10) + "벌어들임";
		}

		// ALBA11 has label fields but no entry among the screen objects above, so only its text is
		// refreshed here.
		alba11_info01_txt.text = "lv." + GameVar.ALBA11_LEVEL + "     " + GameVar.ToStringKR (GameVar.GetAlba11_Earn_Per_Sec (GameVar.ALBA11_LEVEL)) + "/초";
		if (!GameVar.GIBU_16) {
			alba11_info02_txt.text = "'기부의신 애나베스'가 있으면 초능력이 생김";
		} else {
			alba11_info02_txt.text = "10초에 한번씩 " + GameVar.ToStringKR (GameVar.GetAlba11_Earn_Per_Sec (GameVar.ALBA11_LEVEL) * 10) + "벌어들임";
		}
			

		// The KIM price is piecewise linear: level times a per-band multiplier, plus danwii_kim01.
		// The bands are 50 levels wide and cover levels 1 through 2049.
		if (GameVar.KIM_LEVEL > 0 && GameVar.KIM_LEVEL < 50) {
			// Level 1 to 49 uses multiplier 2. For example, level 49 costs 49 * 2 + 1000 = 1098.
			upgrade_kim_price = GameVar.KIM_LEVEL * 2 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 50 && GameVar.KIM_LEVEL < 100) {
			// The multiplier jumps at each band boundary. Level 50 costs 50 * 50 + 1000 = 3500,
			// against 1098 one level earlier.
			upgrade_kim_price = GameVar.KIM_LEVEL * 50 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 100 && GameVar.KIM_LEVEL < 150) {
			// Worked example for this band: level 120 costs 120 * 70 + 1000 = 9400.
			upgrade_kim_price = GameVar.KIM_LEVEL * 70 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 150 && GameVar.KIM_LEVEL < 200) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 150 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 200 && GameVar.KIM_LEVEL < 250) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 230 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 250 && GameVar.KIM_LEVEL < 300) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 300 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 300 && GameVar.KIM_LEVEL < 350) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 400 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 350 && GameVar.KIM_LEVEL < 400) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 500 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 400 && GameVar.KIM_LEVEL < 450) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 600 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 450 && GameVar.KIM_LEVEL < 500) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 700 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 500 && GameVar.KIM_LEVEL < 550) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 800 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 550 && GameVar.KIM_LEVEL < 600) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 900 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 600 && GameVar.KIM_LEVEL < 650) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 1050 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 650 && GameVar.KIM_LEVEL < 700) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 1300 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 700 && GameVar.KIM_LEVEL < 750) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 1450 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 750 && GameVar.KIM_LEVEL < 800) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 1600 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 800 && GameVar.KIM_LEVEL < 850) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 1800 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 850 && GameVar.KIM_LEVEL < 900) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 2000 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 900 && GameVar.KIM_LEVEL < 950) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 2200 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 950 && GameVar.KIM_LEVEL < 1000) {
			// Level 999 costs 999 * 2400 + 1000 = 2,398,600. The long field holds these products
			// without overflow.
			upgrade_kim_price = GameVar.KIM_LEVEL * 2400 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1000 && GameVar.KIM_LEVEL < 1050) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 2700 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1050 && GameVar.KIM_LEVEL < 1100) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 3000 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1100 && GameVar.KIM_LEVEL < 1150) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 3300 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1150 && GameVar.KIM_LEVEL < 1200) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 3600 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1200 && GameVar.KIM_LEVEL < 1250) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 3900 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1250 && GameVar.KIM_LEVEL < 1300) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 4200 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1300 && GameVar.KIM_LEVEL < 1350) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 4500 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1350 && GameVar.KIM_LEVEL < 1400) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 4800 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1400 && GameVar.KIM_LEVEL < 1450) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 5100 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1450 && GameVar.KIM_LEVEL < 1500) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 5400 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1500 && GameVar.KIM_LEVEL < 1550) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 5700 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1550 && GameVar.KIM_LEVEL < 1600) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 6000 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1600 && GameVar.KIM_LEVEL < 1650) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 6300 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1650 && GameVar.KIM_LEVEL < 1700) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 6700 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1700 && GameVar.KIM_LEVEL < 1750) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 7100 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1750 && GameVar.KIM_LEVEL < 1800) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 7500 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1800 && GameVar.KIM_LEVEL < 1850) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 7900 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1850 && GameVar.KIM_LEVEL < 1900) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 8300 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1900 && GameVar.KIM_LEVEL < 1950) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 8700 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 1950 && GameVar.KIM_LEVEL < 2000) {
			// This is the top band UpgradeKim can use, because it refuses to upgrade from level
			// 1999. The price at 1999 is 1999 * 9100 + 1000 = 18,191,900.
			upgrade_kim_price = GameVar.KIM_LEVEL * 9100 + danwii_kim01;
		} else if (GameVar.KIM_LEVEL >= 2000 && GameVar.KIM_LEVEL < 2050) {
			upgrade_kim_price = GameVar.KIM_LEVEL * 9500 + danwii_kim01;
		}
		
		// The gain after "+" is the earnings at the next level minus the current one. It is
		// concatenated raw, not passed through ToStringKR, so it appears unformatted, unlike the
		// cost.
		kim_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (upgrade_kim_price) + "\n+" + (GameVar.GetKim_Earn_Per_Sec (GameVar.KIM_LEVEL + 1) - GameVar.GetKim_Earn_Per_Sec (GameVar.KIM_LEVEL)) + "/클릭";

		// Each ALBA button label takes its price from GameVar for the current level, not from a
		// cached field. The gain is computed the same way as KIM's, per second.
		alba01_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba01_Upgrade_Price (GameVar.ALBA01_LEVEL)) + "\n+" + (GameVar.GetAlba01_Earn_Per_Sec (GameVar.ALBA01_LEVEL + 1) - GameVar.GetAlba01_Earn_Per_Sec (GameVar.ALBA01_LEVEL)) + "/초";
		alba02_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba02_Upgrade_Price (GameVar.ALBA02_LEVEL)) + "\n+" + (GameVar.GetAlba02_Earn_Per_Sec (GameVar.ALBA02_LEVEL + 1) - GameVar.GetAlba02_Earn_Per_Sec (GameVar.ALBA02_LEVEL)) + "/초";
		alba03_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba03_Upgrade_Price (GameVar.ALBA03_LEVEL)) + "\n+" + (GameVar.GetAlba03_Earn_Per_Sec (GameVar.ALBA03_LEVEL + 1) - GameVar.GetAlba03_Earn_Per_Sec (GameVar.ALBA03_LEVEL)) + "/초";
		alba04_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba04_Upgrade_Price (GameVar.ALBA04_LEVEL)) + "\n+" + (GameVar.GetAlba04_Earn_Per_Sec (GameVar.ALBA04_LEVEL + 1) - GameVar.GetAlba04_Earn_Per_Sec (GameVar.ALBA04_LEVEL)) + "/초";
		alba05_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba05_Upgrade_Price (GameVar.ALBA05_LEVEL)) + "\n+" + (GameVar.GetAlba05_Earn_Per_Sec (GameVar.ALBA05_LEVEL + 1) - GameVar.GetAlba05_Earn_Per_Sec (GameVar.ALBA05_LEVEL)) + "/초";
		alba06_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba06_Upgrade_Price (GameVar.ALBA06_LEVEL)) + "\n+" + (GameVar.GetAlba06_Earn_Per_Sec (GameVar.ALBA06_LEVEL + 1) - GameVar.GetAlba06_Earn_Per_Sec (GameVar.ALBA06_LEVEL)) + "/초";
		alba07_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba07_Upgrade_Price (GameVar.ALBA07_LEVEL)) + "\n+" + (GameVar.GetAlba07_Earn_Per_Sec (GameVar.ALBA07_LEVEL + 1) - GameVar.GetAlba07_Earn_Per_Sec (GameVar.ALBA07_LEVEL)) + "/초";
		alba08_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba08_Upgrade_Price (GameVar.ALBA08_LEVEL)) + "\n+" + (GameVar.GetAlba08_Earn_Per_Sec (GameVar.ALBA08_LEVEL + 1) - GameVar.GetAlba08_Earn_Per_Sec (GameVar.ALBA08_LEVEL)) + "/초";
		alba09_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba09_Upgrade_Price (GameVar.ALBA09_LEVEL)) + "\n+" + (GameVar.GetAlba09_Earn_Per_Sec (GameVar.ALBA09_LEVEL + 1) - GameVar.GetAlba09_Earn_Per_Sec (GameVar.ALBA09_LEVEL)) + "/초";
		alba10_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba10_Upgrade_Price (GameVar.ALBA10_LEVEL)) + "\n+" + (GameVar.GetAlba10_Earn_Per_Sec (GameVar.ALBA10_LEVEL + 1) - GameVar.GetAlba10_Earn_Per_Sec (GameVar.ALBA10_LEVEL)) + "/초";
		alba11_upbutton01_txt.text = "비용:" + GameVar.ToStringKR (GameVar.GetAlba11_Upgrade_Price (GameVar.ALBA11_LEVEL)) + "\n+" + (GameVar.GetAlba11_Earn_Per_Sec (GameVar.ALBA11_LEVEL + 1) - GameVar.GetAlba11_Earn_Per_Sec (GameVar.ALBA11_LEVEL)) + "/초";
		
	}

	/// <summary>
	/// Buys one KIM level with the price cached by the last RefreshInfo. Unlike the ALBA upgrades,
	/// it grants a card on every purchase and also refreshes pay-stuff prices.
	/// </summary>
	public void UpgradeKim(){

		// Upgrading stops at level 1999. The alert returns before the button sound plays, so a
		// capped press is silent.
		if (GameVar.KIM_LEVEL >= 1999) {
			aJungjaTouchManager.AlertMessage ("업그레이드 끝입니다!");
			return;
		}


		SoundManager.GetInstance.PlaySound ("button", false);

		// Compares against the cached price. If KIM_LEVEL changed without a refresh, the price
		// charged belongs to the old level.
		if (GameVar.COIN >= upgrade_kim_price) {
			GameVar.COIN -= upgrade_kim_price;
			// Incrementing after the subtraction means the coins paid match the price of the level
			// being left.
			GameVar.KIM_LEVEL++;
						
			// Grants the "costume" card on each KIM level bought, not only the first.
			aUIManager.GetCard ("costume");
			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			aJungjaTouchManager.SetPayStuffPrice ();
			// Must follow the increment, so that upgrade_kim_price and the labels describe the
			// next purchase before the button can be pressed again.
			RefreshInfo();
			// Persistence is skipped while GameVar.TEST is true. Purchases made then change state
			// in memory only.
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			// On too few coins, nothing changes apart from the sound already played and this
			// alert.
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}
	}



	//알바 업그레이드
	public void Upgrade01(){

		// The sound plays before the coin check, so failed presses are audible too, unlike
		// UpgradeKim at its cap.
		SoundManager.GetInstance.PlaySound ("button", false);
		// The price is looked up twice at the same pre-increment level: once to test and once to
		// subtract. Both calls therefore price the current level.
		if (GameVar.COIN >= GameVar.GetAlba01_Upgrade_Price(GameVar.ALBA01_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba01_Upgrade_Price(GameVar.ALBA01_LEVEL);
			// Leaving level 0 for level 1 counts as unlocking this ALBA and triggers the one-time
			// block below.
			GameVar.ALBA01_LEVEL ++;

			// Runs only on the first purchase. It grants a card, sets FIGUER_GRADE to this
			// upgrade's index, and has the background manager redraw. The stock display is redrawn
			// only when GameVar.KOSDAQ is set.
			if (GameVar.ALBA01_LEVEL == 1) {
				aUIManager.GetCard ("alba_01_level");
				// Each first purchase overwrites FIGUER_GRADE with its own index, so the value
				// reflects whichever ALBA was unlocked most recently.
				GameVar.FIGUER_GRADE = 1;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			// Redraws money and the ALBA info first, then this panel, so every display shows the
			// post-purchase state before saving.
			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// Same flow as Upgrade01, applied to ALBA02 with its own price and earnings functions. The
	/// first purchase sets FIGUER_GRADE to 2.
	/// </summary>
	public void Upgrade02(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba02_Upgrade_Price(GameVar.ALBA02_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba02_Upgrade_Price(GameVar.ALBA02_LEVEL);
			GameVar.ALBA02_LEVEL ++;

			// The card key passed on unlock is given per method and does not always match the ALBA
			// index. Keep the literal as written when editing.
			if (GameVar.ALBA02_LEVEL == 1) {
				aUIManager.GetCard ("alba_02_level");
				GameVar.FIGUER_GRADE = 2;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// ALBA03 version of the same purchase flow. The first level sets FIGUER_GRADE to 3.
	/// </summary>
	public void Upgrade03(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba03_Upgrade_Price(GameVar.ALBA03_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba03_Upgrade_Price(GameVar.ALBA03_LEVEL);
			GameVar.ALBA03_LEVEL ++;

			if (GameVar.ALBA03_LEVEL == 1) {
				aUIManager.GetCard ("alba_09_level");
				GameVar.FIGUER_GRADE = 3;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// ALBA04 version. The first level sets FIGUER_GRADE to 4.
	/// </summary>
	public void Upgrade04(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba04_Upgrade_Price(GameVar.ALBA04_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba04_Upgrade_Price(GameVar.ALBA04_LEVEL);
			GameVar.ALBA04_LEVEL ++;

			if (GameVar.ALBA04_LEVEL == 1) {
				aUIManager.GetCard ("alba_10_level");
				GameVar.FIGUER_GRADE = 4;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// ALBA05 version. The first level sets FIGUER_GRADE to 5.
	/// </summary>
	public void Upgrade05(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba05_Upgrade_Price(GameVar.ALBA05_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba05_Upgrade_Price(GameVar.ALBA05_LEVEL);
			GameVar.ALBA05_LEVEL ++;

			if (GameVar.ALBA05_LEVEL == 1) {
				aUIManager.GetCard ("alba_03_level");
				GameVar.FIGUER_GRADE = 5;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// ALBA06 version. The first level sets FIGUER_GRADE to 6.
	/// </summary>
	public void Upgrade06(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba06_Upgrade_Price(GameVar.ALBA06_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba06_Upgrade_Price(GameVar.ALBA06_LEVEL);
			GameVar.ALBA06_LEVEL ++;

			if (GameVar.ALBA06_LEVEL == 1) {
				aUIManager.GetCard ("alba_04_level");
				GameVar.FIGUER_GRADE = 6;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// ALBA07 version. The first level sets FIGUER_GRADE to 7.
	/// </summary>
	public void Upgrade07(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba07_Upgrade_Price(GameVar.ALBA07_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba07_Upgrade_Price(GameVar.ALBA07_LEVEL);
			GameVar.ALBA07_LEVEL ++;

			if (GameVar.ALBA07_LEVEL == 1) {
				aUIManager.GetCard ("alba_05_level");
				GameVar.FIGUER_GRADE = 7;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// ALBA08 version. The first level sets FIGUER_GRADE to 8.
	/// </summary>
	public void Upgrade08(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba08_Upgrade_Price(GameVar.ALBA08_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba08_Upgrade_Price(GameVar.ALBA08_LEVEL);
			GameVar.ALBA08_LEVEL ++;

			if (GameVar.ALBA08_LEVEL == 1) {
				aUIManager.GetCard ("alba_06_level");
				GameVar.FIGUER_GRADE = 8;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// ALBA09 version. The first level sets FIGUER_GRADE to 9.
	/// </summary>
	public void Upgrade09(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba09_Upgrade_Price(GameVar.ALBA09_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba09_Upgrade_Price(GameVar.ALBA09_LEVEL);
			GameVar.ALBA09_LEVEL ++;

			if (GameVar.ALBA09_LEVEL == 1) {
				aUIManager.GetCard ("alba_07_level");
				GameVar.FIGUER_GRADE = 9;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// ALBA10 version. The first level sets FIGUER_GRADE to 10.
	/// </summary>
	public void Upgrade10(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba10_Upgrade_Price(GameVar.ALBA10_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba10_Upgrade_Price(GameVar.ALBA10_LEVEL);
			GameVar.ALBA10_LEVEL ++;

			if (GameVar.ALBA10_LEVEL == 1) {
				aUIManager.GetCard ("alba_08_level");
				GameVar.FIGUER_GRADE = 10;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}


	/// <summary>
	/// ALBA11 version, the last in the series. Its first level sets FIGUER_GRADE to 11. It has no
	/// screen object to hide at level 10, so its button stays available at any level.
	/// </summary>
	public void Upgrade11(){

		SoundManager.GetInstance.PlaySound ("button", false);
		if (GameVar.COIN >= GameVar.GetAlba11_Upgrade_Price(GameVar.ALBA11_LEVEL)) {
			GameVar.COIN -= GameVar.GetAlba11_Upgrade_Price(GameVar.ALBA11_LEVEL);
			GameVar.ALBA11_LEVEL ++;

			// As in the other ALBA methods, the unlock block runs only when the level has just
			// become 1. Later purchases skip straight to the redraw and save.
			if (GameVar.ALBA11_LEVEL == 1) {
				aUIManager.GetCard ("alba_11_level");
				GameVar.FIGUER_GRADE = 11;
				aBGManager.SetStuff ();
				if (GameVar.KOSDAQ) {
					aBGManager.SetStock ();
				}
			}

			aJungjaTouchManager.SetMoney ();
			aJungjaTouchManager.SetAlbaInfo ();
			RefreshInfo();
			// Saving comes after RefreshInfo, so a save failure cannot leave the panel showing
			// stale prices, though coins and level are already changed in memory.
			if (!GameVar.TEST) {
				GameVar.Save ();
			}

		} else {
			aJungjaTouchManager.AlertMessage ("자본금 부족!");
			return;
		}

	}







}
