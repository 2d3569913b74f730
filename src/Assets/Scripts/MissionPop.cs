/*
 * Runs a mission board of eight missions, each with five tiers, whose progress is a counter from 0
 * to 5 kept in GameVar. Each time the object is enabled, OnEnable runs every Mxx_System method.
 * Each method fills five progress marks from the counter, compares one game value with the current
 * tier's threshold, and then calls mxx_set to colour the claim button, write its label and set the
 * matching Mxx_CLEAR flag. The public Btn_Mxx handlers read that flag, grant two mana, advance the
 * counter and re-run the same System method so the next tier is judged at once, then save. A
 * separate ending button works once GameVar.TOP_BUILD has marked the game cleared.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects node_t, aBGManager, all Text and Image fields and ItemSprite to be assigned on the
/// component. Only the two manager references below are looked up at run time.
/// </summary>
public class MissionPop : MonoBehaviour
{
	/// <summary>
	/// Supplies the total stock price for mission 1. OnEnable uses it, so it has to be assigned
	/// before the object is first enabled, not looked up in Start.
	/// </summary>
	public BGManager aBGManager;

	/// <summary>
	/// Found by tag in Start. Only the claim handlers use it, to show the success message and
	/// refresh the mana display.
	/// </summary>
	private JungjaTouchManager aJungjaTouchManager;

	/// <summary>
	/// Found by tag in Start and used only by Btn_Ending.
	/// </summary>
	private UIManager aUIManager;

	/// <summary>
	/// Parent whose children named 01 to 08 each hold Image children named mark_1 to mark_5. If any
	/// of these children is missing, the chained lookups in the System methods dereference null and
	/// throw.
	/// </summary>
	public Transform node_t;

	/// <summary>
	/// Description text for each mission, showing the current tier's target.
	/// </summary>
	public Text m_01_txt;

	public Text m_02_txt;

	public Text m_03_txt;

	public Text m_04_txt;

	public Text m_05_txt;

	public Text m_06_txt;

	public Text m_07_txt;

	public Text m_08_txt;

	/// <summary>
	/// Claim button labels. Each shows the reward prompt, the player's current value, the
	/// completion text or, for mission 1, the unregistered state.
	/// </summary>
	public Text m01_btn_txt;

	public Text m02_btn_txt;

	public Text m03_btn_txt;

	public Text m04_btn_txt;

	public Text m05_btn_txt;

	public Text m06_btn_txt;

	public Text m07_btn_txt;

	public Text m08_btn_txt;

	/// <summary>
	/// Claim button backgrounds, tinted color_eanble when the current tier can be claimed and
	/// color_none otherwise.
	/// </summary>
	public Image m01_button_img;

	public Image m02_button_img;

	public Image m03_button_img;

	public Image m04_button_img;

	public Image m05_button_img;

	public Image m06_button_img;

	public Image m07_button_img;

	public Image m08_button_img;

	/// <summary>
	/// This class only ever sets this button to color_eanble, in OnEnable when TOP_BUILD holds. It
	/// never greys it.
	/// </summary>
	public Image ending_button_img;

	/// <summary>
	/// Gate for Btn_M01. It is true only while mission 1's current tier is met; m01_set writes it,
	/// and it is cleared on claim, on lock and at completion.
	/// </summary>
	private bool M01_CLEAR;

	/// <summary>
	/// Same role for mission 2. Missions 3 to 8 use their own flags the same way, each written only
	/// by its System method, its mxx_set and its claim handler.
	/// </summary>
	private bool M02_CLEAR;

	private bool M03_CLEAR;

	private bool M04_CLEAR;

	private bool M05_CLEAR;

	private bool M06_CLEAR;

	private bool M07_CLEAR;

	private bool M08_CLEAR;

	/// <summary>
	/// Searched by name through GetSprite. It must contain sprites named mission_mark and
	/// mission_mark_blank, or the marks receive a null sprite.
	/// </summary>
	public List<Sprite> ItemSprite = new List<Sprite>();

	/// <summary>
	/// Yellow tint meaning the current tier can be claimed now.
	/// </summary>
	private Color color_eanble = new Color32(252, 255, 0, 255);

	/// <summary>
	/// Grey tint for locked, unmet or finished missions.
	/// </summary>
	private Color color_none = new Color32(182, 182, 182, 255);

	/// <summary>
	/// Mission 1 targets for total stock price, one for each counter value 0 to 4. They are
	/// compared with &gt;=, so reaching a value exactly counts as met.
	/// </summary>
	private int m01_price01 = 1800;

	private int m01_price02 = 10000;

	private int m01_price03 = 30000;

	private int m01_price04 = 50000;

	private int m01_price05 = 100000;

	/// <summary>
	/// Mission 2 staff targets. Calcul_num_Staff returns at most 12, so the last tier needs every
	/// desk open.
	/// </summary>
	private int m02_price01 = 2;

	private int m02_price02 = 4;

	private int m02_price03 = 7;

	private int m02_price04 = 10;

	private int m02_price05 = 12;

	/// <summary>
	/// Mission 3 targets, compared with GameVar.CURRENT_BUZI_NUM.
	/// </summary>
	private int m03_price01 = 2;

	private int m03_price02 = 5;

	private int m03_price03 = 8;

	private int m03_price04 = 12;

	private int m03_price05 = 17;

	/// <summary>
	/// Mission 4 targets, compared with GameVar.CURRENT_BUILD_NUM.
	/// </summary>
	private int m04_price01 = 2;

	private int m04_price02 = 5;

	private int m04_price03 = 8;

	private int m04_price04 = 12;

	private int m04_price05 = 17;

	/// <summary>
	/// Mission 5 targets, compared with GameVar.TROPY_GRADE.
	/// </summary>
	private int m05_price01 = 2;

	private int m05_price02 = 4;

	private int m05_price03 = 6;

	private int m05_price04 = 8;

	private int m05_price05 = 10;

	/// <summary>
	/// Mission 6 targets, compared with GameVar.GIBU_GRADE.
	/// </summary>
	private int m06_price01 = 2;

	private int m06_price02 = 5;

	private int m06_price03 = 8;

	private int m06_price04 = 12;

	private int m06_price05 = 15;

	/// <summary>
	/// Mission 7 targets, compared with GameVar.CARD_CLOTH_LEVEL.
	/// </summary>
	private int m07_price01 = 2;

	private int m07_price02 = 5;

	private int m07_price03 = 8;

	private int m07_price04 = 12;

	private int m07_price05 = 15;

	/// <summary>
	/// Mission 8 targets, compared with GameVar.FIGUER_GRADE.
	/// </summary>
	private int m08_price01 = 2;

	private int m08_price02 = 4;

	private int m08_price03 = 6;

	private int m08_price04 = 8;

	private int m08_price05 = 10;

	/// <summary>
	/// On first activation Unity calls OnEnable before Start, so these two references are still
	/// unset during the first OnEnable. That works because OnEnable and the System methods never
	/// touch them.
	/// </summary>
	private void Start()
	{
		// Fails with an exception if no object carries the tag or that object lacks the component,
		// and later claims would then fail too.
		aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
		aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
	}

	/// <summary>
	/// Re-judges every mission each time the panel is shown, so progress made while it was hidden
	/// appears on opening.
	/// </summary>
	private void OnEnable()
	{
		// Mission 1's flag is reset first. Its System method then rewrites it in every branch that
		// is reached.
		M01_CLEAR = false;
		M01_System();
		M02_System();
		M03_System();
		M04_System();
		M05_System();
		M06_System();
		M07_System();
		M08_System();
		// Once TOP_BUILD holds, every opening of the panel marks the game cleared, lights the
		// ending button and saves, unless TEST is set.
		if (GameVar.TOP_BUILD)
		{
			GameVar.GAME_CLEAR = true;
			ending_button_img.color = color_eanble;
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
		}
	}

	/// <summary>
	/// Mission 1 is gated by GameVar.KOSDAQ: until that is true the button stays grey and cannot be
	/// claimed, whatever the counter says. Example: with the counter at 1 and a stock price of
	/// 12,000, the target is 10,000; 12,000 &gt;= 10,000, so m01_set(true) makes the tier
	/// claimable.
	/// </summary>
	private void M01_System()
	{
		// Mark n is filled when the counter is at least n. A counter of 3 fills marks 1 to 3 and
		// leaves 4 and 5 blank, and 5 fills all of them.
		node_t.FindChild("01").FindChild("mark_1").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION01_CURRENT_PROCESS >= 1) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("01").FindChild("mark_2").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION01_CURRENT_PROCESS >= 2) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("01").FindChild("mark_3").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION01_CURRENT_PROCESS >= 3) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("01").FindChild("mark_4").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION01_CURRENT_PROCESS >= 4) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("01").FindChild("mark_5").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION01_CURRENT_PROCESS >= 5) ? "mission_mark" : "mission_mark_blank");
		// The lock branch comes before the counter checks, so even a finished mission shows the
		// unregistered label while KOSDAQ is false.
		if (!GameVar.KOSDAQ)
		{
			m01_button_img.color = color_none;
			M01_CLEAR = false;
			m01_btn_txt.text = "미등록상태";
			m_01_txt.text = "게임화면 아래쪽의 '주식모양'버튼 누르고 상장하세요";
		}
		else if (GameVar.MISSION01_CURRENT_PROCESS == 0)
		{
			// The n0 format adds group separators and no decimals according to the current
			// culture, for example 100,000 where commas are used.
			m_01_txt.text = "현재주가 " + m01_price01.ToString("n0") + "원 달성";
			// The price is read again inside m01_set for the unmet label, so both reads show the
			// same moment only if nothing changes in between.
			if (aBGManager.GetCurrentTotalStockPrice() >= m01_price01)
			{
				m01_set(true);
			}
			else
			{
				m01_set(false);
			}
		}
		else if (GameVar.MISSION01_CURRENT_PROCESS == 1)
		{
			m_01_txt.text = "현재주가 " + m01_price02.ToString("n0") + "원 달성";
			if (aBGManager.GetCurrentTotalStockPrice() >= m01_price02)
			{
				m01_set(true);
			}
			else
			{
				m01_set(false);
			}
		}
		else if (GameVar.MISSION01_CURRENT_PROCESS == 2)
		{
			m_01_txt.text = "현재주가 " + m01_price03.ToString("n0") + "원 달성";
			if (aBGManager.GetCurrentTotalStockPrice() >= m01_price03)
			{
				m01_set(true);
			}
			else
			{
				m01_set(false);
			}
		}
		else if (GameVar.MISSION01_CURRENT_PROCESS == 3)
		{
			m_01_txt.text = "현재주가 " + m01_price04.ToString("n0") + "원 달성";
			if (aBGManager.GetCurrentTotalStockPrice() >= m01_price04)
			{
				m01_set(true);
			}
			else
			{
				m01_set(false);
			}
		}
		else if (GameVar.MISSION01_CURRENT_PROCESS == 4)
		{
			m_01_txt.text = "현재주가 " + m01_price05.ToString("n0") + "원 달성";
			if (aBGManager.GetCurrentTotalStockPrice() >= m01_price05)
			{
				m01_set(true);
			}
			else
			{
				m01_set(false);
			}
		}
		else if (GameVar.MISSION01_CURRENT_PROCESS == 5)
		{
			m01_button_img.color = color_none;
			M01_CLEAR = false;
			m01_btn_txt.text = "미션완수!";
		}
	}

	/// <summary>
	/// Uses the same tier scheme as mission 1 but has no lock. The count comes from
	/// Calcul_num_Staff, which m02_set calls again for the label.
	/// </summary>
	private void M02_System()
	{
		node_t.FindChild("02").FindChild("mark_1").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION02_CURRENT_PROCESS >= 1) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("02").FindChild("mark_2").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION02_CURRENT_PROCESS >= 2) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("02").FindChild("mark_3").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION02_CURRENT_PROCESS >= 3) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("02").FindChild("mark_4").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION02_CURRENT_PROCESS >= 4) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("02").FindChild("mark_5").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION02_CURRENT_PROCESS >= 5) ? "mission_mark" : "mission_mark_blank");
		if (GameVar.MISSION02_CURRENT_PROCESS == 0)
		{
			// Staff numbers are joined as plain integers, without n0 formatting.
			m_02_txt.text = "직원수 " + m02_price01 + "명고용 달성";
			if (Calcul_num_Staff() >= m02_price01)
			{
				m02_set(true);
			}
			else
			{
				m02_set(false);
			}
		}
		else if (GameVar.MISSION02_CURRENT_PROCESS == 1)
		{
			m_02_txt.text = "직원수 " + m02_price02 + "명고용 달성";
			if (Calcul_num_Staff() >= m02_price02)
			{
				m02_set(true);
			}
			else
			{
				m02_set(false);
			}
		}
		else if (GameVar.MISSION02_CURRENT_PROCESS == 2)
		{
			m_02_txt.text = "직원수 " + m02_price03 + "명고용 달성";
			if (Calcul_num_Staff() >= m02_price03)
			{
				m02_set(true);
			}
			else
			{
				m02_set(false);
			}
		}
		else if (GameVar.MISSION02_CURRENT_PROCESS == 3)
		{
			m_02_txt.text = "직원수 " + m02_price04 + "명고용 달성";
			if (Calcul_num_Staff() >= m02_price04)
			{
				m02_set(true);
			}
			else
			{
				m02_set(false);
			}
		}
		else if (GameVar.MISSION02_CURRENT_PROCESS == 4)
		{
			m_02_txt.text = "직원수 " + m02_price05 + "명고용 달성";
			if (Calcul_num_Staff() >= m02_price05)
			{
				m02_set(true);
			}
			else
			{
				m02_set(false);
			}
		}
		else if (GameVar.MISSION02_CURRENT_PROCESS == 5)
		{
			m02_button_img.color = color_none;
			M02_CLEAR = false;
			m02_btn_txt.text = "미션완수!";
		}
	}

	/// <summary>
	/// Mission 3 follows the same tier scheme, judged on GameVar.CURRENT_BUZI_NUM.
	/// </summary>
	private void M03_System()
	{
		node_t.FindChild("03").FindChild("mark_1").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION03_CURRENT_PROCESS >= 1) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("03").FindChild("mark_2").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION03_CURRENT_PROCESS >= 2) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("03").FindChild("mark_3").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION03_CURRENT_PROCESS >= 3) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("03").FindChild("mark_4").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION03_CURRENT_PROCESS >= 4) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("03").FindChild("mark_5").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION03_CURRENT_PROCESS >= 5) ? "mission_mark" : "mission_mark_blank");
		if (GameVar.MISSION03_CURRENT_PROCESS == 0)
		{
			m_03_txt.text = "가맹점부지 " + m03_price01.ToString("n0") + "개매입 달성";
			if (GameVar.CURRENT_BUZI_NUM >= m03_price01)
			{
				m03_set(true);
			}
			else
			{
				m03_set(false);
			}
		}
		else if (GameVar.MISSION03_CURRENT_PROCESS == 1)
		{
			m_03_txt.text = "가맹점부지 " + m03_price02.ToString("n0") + "개매입 달성";
			if (GameVar.CURRENT_BUZI_NUM >= m03_price02)
			{
				m03_set(true);
			}
			else
			{
				m03_set(false);
			}
		}
		else if (GameVar.MISSION03_CURRENT_PROCESS == 2)
		{
			m_03_txt.text = "가맹점부지 " + m03_price03.ToString("n0") + "개매입 달성";
			if (GameVar.CURRENT_BUZI_NUM >= m03_price03)
			{
				m03_set(true);
			}
			else
			{
				m03_set(false);
			}
		}
		else if (GameVar.MISSION03_CURRENT_PROCESS == 3)
		{
			m_03_txt.text = "가맹점부지 " + m03_price04.ToString("n0") + "개매입 달성";
			if (GameVar.CURRENT_BUZI_NUM >= m03_price04)
			{
				m03_set(true);
			}
			else
			{
				m03_set(false);
			}
		}
		else if (GameVar.MISSION03_CURRENT_PROCESS == 4)
		{
			m_03_txt.text = "가맹점부지 " + m03_price05.ToString("n0") + "개매입 달성";
			if (GameVar.CURRENT_BUZI_NUM >= m03_price05)
			{
				m03_set(true);
			}
			else
			{
				m03_set(false);
			}
		}
		else if (GameVar.MISSION03_CURRENT_PROCESS == 5)
		{
			m03_button_img.color = color_none;
			M03_CLEAR = false;
			m03_btn_txt.text = "미션완수!";
		}
	}

	/// <summary>
	/// Mission 4 follows the same tier scheme, judged on GameVar.CURRENT_BUILD_NUM.
	/// </summary>
	private void M04_System()
	{
		node_t.FindChild("04").FindChild("mark_1").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION04_CURRENT_PROCESS >= 1) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("04").FindChild("mark_2").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION04_CURRENT_PROCESS >= 2) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("04").FindChild("mark_3").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION04_CURRENT_PROCESS >= 3) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("04").FindChild("mark_4").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION04_CURRENT_PROCESS >= 4) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("04").FindChild("mark_5").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION04_CURRENT_PROCESS >= 5) ? "mission_mark" : "mission_mark_blank");
		if (GameVar.MISSION04_CURRENT_PROCESS == 0)
		{
			m_04_txt.text = "가맹점건물 " + m04_price01.ToString("n0") + "개건설 달성";
			if (GameVar.CURRENT_BUILD_NUM >= m04_price01)
			{
				m04_set(true);
			}
			else
			{
				m04_set(false);
			}
		}
		else if (GameVar.MISSION04_CURRENT_PROCESS == 1)
		{
			m_04_txt.text = "가맹점건물 " + m04_price02.ToString("n0") + "개건설 달성";
			if (GameVar.CURRENT_BUILD_NUM >= m04_price02)
			{
				m04_set(true);
			}
			else
			{
				m04_set(false);
			}
		}
		else if (GameVar.MISSION04_CURRENT_PROCESS == 2)
		{
			m_04_txt.text = "가맹점건물 " + m04_price03.ToString("n0") + "개건설 달성";
			if (GameVar.CURRENT_BUILD_NUM >= m04_price03)
			{
				m04_set(true);
			}
			else
			{
				m04_set(false);
			}
		}
		else if (GameVar.MISSION04_CURRENT_PROCESS == 3)
		{
			m_04_txt.text = "가맹점건물 " + m04_price04.ToString("n0") + "개건설 달성";
			if (GameVar.CURRENT_BUILD_NUM >= m04_price04)
			{
				m04_set(true);
			}
			else
			{
				m04_set(false);
			}
		}
		else if (GameVar.MISSION04_CURRENT_PROCESS == 4)
		{
			m_04_txt.text = "가맹점건물 " + m04_price05.ToString("n0") + "개건설 달성";
			if (GameVar.CURRENT_BUILD_NUM >= m04_price05)
			{
				m04_set(true);
			}
			else
			{
				m04_set(false);
			}
		}
		else if (GameVar.MISSION04_CURRENT_PROCESS == 5)
		{
			m04_button_img.color = color_none;
			M04_CLEAR = false;
			m04_btn_txt.text = "미션완수!";
		}
	}

	/// <summary>
	/// Mission 5 follows the same tier scheme, judged on GameVar.TROPY_GRADE. Example: a grade of 5
	/// at counter 1 meets the target of 4.
	/// </summary>
	private void M05_System()
	{
		node_t.FindChild("05").FindChild("mark_1").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION05_CURRENT_PROCESS >= 1) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("05").FindChild("mark_2").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION05_CURRENT_PROCESS >= 2) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("05").FindChild("mark_3").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION05_CURRENT_PROCESS >= 3) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("05").FindChild("mark_4").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION05_CURRENT_PROCESS >= 4) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("05").FindChild("mark_5").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION05_CURRENT_PROCESS >= 5) ? "mission_mark" : "mission_mark_blank");
		if (GameVar.MISSION05_CURRENT_PROCESS == 0)
		{
			m_05_txt.text = "트로피카드 " + m05_price01.ToString("n0") + "등급 달성";
			if (GameVar.TROPY_GRADE >= m05_price01)
			{
				m05_set(true);
			}
			else
			{
				m05_set(false);
			}
		}
		else if (GameVar.MISSION05_CURRENT_PROCESS == 1)
		{
			m_05_txt.text = "트로피카드 " + m05_price02.ToString("n0") + "등급 달성";
			if (GameVar.TROPY_GRADE >= m05_price02)
			{
				m05_set(true);
			}
			else
			{
				m05_set(false);
			}
		}
		else if (GameVar.MISSION05_CURRENT_PROCESS == 2)
		{
			m_05_txt.text = "트로피카드 " + m05_price03.ToString("n0") + "등급 달성";
			if (GameVar.TROPY_GRADE >= m05_price03)
			{
				m05_set(true);
			}
			else
			{
				m05_set(false);
			}
		}
		else if (GameVar.MISSION05_CURRENT_PROCESS == 3)
		{
			m_05_txt.text = "트로피카드 " + m05_price04.ToString("n0") + "등급 달성";
			if (GameVar.TROPY_GRADE >= m05_price04)
			{
				m05_set(true);
			}
			else
			{
				m05_set(false);
			}
		}
		else if (GameVar.MISSION05_CURRENT_PROCESS == 4)
		{
			m_05_txt.text = "트로피카드 " + m05_price05.ToString("n0") + "등급 달성";
			if (GameVar.TROPY_GRADE >= m05_price05)
			{
				m05_set(true);
			}
			else
			{
				m05_set(false);
			}
		}
		else if (GameVar.MISSION05_CURRENT_PROCESS == 5)
		{
			m05_button_img.color = color_none;
			M05_CLEAR = false;
			m05_btn_txt.text = "미션완수!";
		}
	}

	/// <summary>
	/// Mission 6 follows the same tier scheme, judged on GameVar.GIBU_GRADE.
	/// </summary>
	private void M06_System()
	{
		node_t.FindChild("06").FindChild("mark_1").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION06_CURRENT_PROCESS >= 1) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("06").FindChild("mark_2").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION06_CURRENT_PROCESS >= 2) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("06").FindChild("mark_3").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION06_CURRENT_PROCESS >= 3) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("06").FindChild("mark_4").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION06_CURRENT_PROCESS >= 4) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("06").FindChild("mark_5").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION06_CURRENT_PROCESS >= 5) ? "mission_mark" : "mission_mark_blank");
		if (GameVar.MISSION06_CURRENT_PROCESS == 0)
		{
			m_06_txt.text = "기부카드 " + m06_price01.ToString("n0") + "등급 달성";
			if (GameVar.GIBU_GRADE >= m06_price01)
			{
				m06_set(true);
			}
			else
			{
				m06_set(false);
			}
		}
		else if (GameVar.MISSION06_CURRENT_PROCESS == 1)
		{
			m_06_txt.text = "기부카드 " + m06_price02.ToString("n0") + "등급 달성";
			if (GameVar.GIBU_GRADE >= m06_price02)
			{
				m06_set(true);
			}
			else
			{
				m06_set(false);
			}
		}
		else if (GameVar.MISSION06_CURRENT_PROCESS == 2)
		{
			m_06_txt.text = "기부카드 " + m06_price03.ToString("n0") + "등급 달성";
			if (GameVar.GIBU_GRADE >= m06_price03)
			{
				m06_set(true);
			}
			else
			{
				m06_set(false);
			}
		}
		else if (GameVar.MISSION06_CURRENT_PROCESS == 3)
		{
			m_06_txt.text = "기부카드 " + m06_price04.ToString("n0") + "등급 달성";
			if (GameVar.GIBU_GRADE >= m06_price04)
			{
				m06_set(true);
			}
			else
			{
				m06_set(false);
			}
		}
		else if (GameVar.MISSION06_CURRENT_PROCESS == 4)
		{
			m_06_txt.text = "기부카드 " + m06_price05.ToString("n0") + "등급 달성";
			if (GameVar.GIBU_GRADE >= m06_price05)
			{
				m06_set(true);
			}
			else
			{
				m06_set(false);
			}
		}
		else if (GameVar.MISSION06_CURRENT_PROCESS == 5)
		{
			m06_button_img.color = color_none;
			M06_CLEAR = false;
			m06_btn_txt.text = "미션완수!";
		}
	}

	/// <summary>
	/// Mission 7 follows the same tier scheme, judged on GameVar.CARD_CLOTH_LEVEL.
	/// </summary>
	private void M07_System()
	{
		node_t.FindChild("07").FindChild("mark_1").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION07_CURRENT_PROCESS >= 1) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("07").FindChild("mark_2").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION07_CURRENT_PROCESS >= 2) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("07").FindChild("mark_3").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION07_CURRENT_PROCESS >= 3) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("07").FindChild("mark_4").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION07_CURRENT_PROCESS >= 4) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("07").FindChild("mark_5").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION07_CURRENT_PROCESS >= 5) ? "mission_mark" : "mission_mark_blank");
		if (GameVar.MISSION07_CURRENT_PROCESS == 0)
		{
			m_07_txt.text = "코스튬카드 " + m07_price01.ToString("n0") + "등급 달성";
			if (GameVar.CARD_CLOTH_LEVEL >= m07_price01)
			{
				m07_set(true);
			}
			else
			{
				m07_set(false);
			}
		}
		else if (GameVar.MISSION07_CURRENT_PROCESS == 1)
		{
			m_07_txt.text = "코스튬카드 " + m07_price02.ToString("n0") + "등급 달성";
			if (GameVar.CARD_CLOTH_LEVEL >= m07_price02)
			{
				m07_set(true);
			}
			else
			{
				m07_set(false);
			}
		}
		else if (GameVar.MISSION07_CURRENT_PROCESS == 2)
		{
			m_07_txt.text = "코스튬카드 " + m07_price03.ToString("n0") + "등급 달성";
			if (GameVar.CARD_CLOTH_LEVEL >= m07_price03)
			{
				m07_set(true);
			}
			else
			{
				m07_set(false);
			}
		}
		else if (GameVar.MISSION07_CURRENT_PROCESS == 3)
		{
			m_07_txt.text = "코스튬카드 " + m07_price04.ToString("n0") + "등급 달성";
			if (GameVar.CARD_CLOTH_LEVEL >= m07_price04)
			{
				m07_set(true);
			}
			else
			{
				m07_set(false);
			}
		}
		else if (GameVar.MISSION07_CURRENT_PROCESS == 4)
		{
			m_07_txt.text = "코스튬카드 " + m07_price05.ToString("n0") + "등급 달성";
			if (GameVar.CARD_CLOTH_LEVEL >= m07_price05)
			{
				m07_set(true);
			}
			else
			{
				m07_set(false);
			}
		}
		else if (GameVar.MISSION07_CURRENT_PROCESS == 5)
		{
			m07_button_img.color = color_none;
			M07_CLEAR = false;
			m07_btn_txt.text = "미션완수!";
		}
	}

	/// <summary>
	/// Mission 8 follows the same tier scheme, judged on GameVar.FIGUER_GRADE.
	/// </summary>
	private void M08_System()
	{
		node_t.FindChild("08").FindChild("mark_1").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION08_CURRENT_PROCESS >= 1) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("08").FindChild("mark_2").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION08_CURRENT_PROCESS >= 2) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("08").FindChild("mark_3").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION08_CURRENT_PROCESS >= 3) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("08").FindChild("mark_4").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION08_CURRENT_PROCESS >= 4) ? "mission_mark" : "mission_mark_blank");
		node_t.FindChild("08").FindChild("mark_5").gameObject.GetComponent<Image>().sprite = GetSprite((GameVar.MISSION08_CURRENT_PROCESS >= 5) ? "mission_mark" : "mission_mark_blank");
		if (GameVar.MISSION08_CURRENT_PROCESS == 0)
		{
			m_08_txt.text = "피규어카드 " + m08_price01.ToString("n0") + "등급 달성";
			if (GameVar.FIGUER_GRADE >= m08_price01)
			{
				m08_set(true);
			}
			else
			{
				m08_set(false);
			}
		}
		else if (GameVar.MISSION08_CURRENT_PROCESS == 1)
		{
			m_08_txt.text = "피규어카드 " + m08_price02.ToString("n0") + "등급 달성";
			if (GameVar.FIGUER_GRADE >= m08_price02)
			{
				m08_set(true);
			}
			else
			{
				m08_set(false);
			}
		}
		else if (GameVar.MISSION08_CURRENT_PROCESS == 2)
		{
			m_08_txt.text = "피규어카드 " + m08_price03.ToString("n0") + "등급 달성";
			if (GameVar.FIGUER_GRADE >= m08_price03)
			{
				m08_set(true);
			}
			else
			{
				m08_set(false);
			}
		}
		else if (GameVar.MISSION08_CURRENT_PROCESS == 3)
		{
			m_08_txt.text = "피규어카드 " + m08_price04.ToString("n0") + "등급 달성";
			if (GameVar.FIGUER_GRADE >= m08_price04)
			{
				m08_set(true);
			}
			else
			{
				m08_set(false);
			}
		}
		else if (GameVar.MISSION08_CURRENT_PROCESS == 4)
		{
			m_08_txt.text = "피규어카드 " + m08_price05.ToString("n0") + "등급 달성";
			if (GameVar.FIGUER_GRADE >= m08_price05)
			{
				m08_set(true);
			}
			else
			{
				m08_set(false);
			}
		}
		else if (GameVar.MISSION08_CURRENT_PROCESS == 5)
		{
			m08_button_img.color = color_none;
			M08_CLEAR = false;
			m08_btn_txt.text = "미션완수!";
		}
	}

	/// <summary>
	/// Sets colour, flag and label together so they always match. When the tier is not met, the
	/// label shows the player's current stock price instead of the reward.
	/// </summary>
	private void m01_set(bool clear)
	{
		if (clear)
		{
			m01_button_img.color = color_eanble;
			M01_CLEAR = true;
			m01_btn_txt.text = "보상받기\n마나2개";
		}
		else
		{
			m01_button_img.color = color_none;
			M01_CLEAR = false;
			m01_btn_txt.text = "현재\n" + aBGManager.GetCurrentTotalStockPrice().ToString("n0") + "원";
		}
	}

	/// <summary>
	/// Mission 2 counterpart. It recounts the open desks to build the unmet label.
	/// </summary>
	private void m02_set(bool clear)
	{
		if (clear)
		{
			m02_button_img.color = color_eanble;
			M02_CLEAR = true;
			m02_btn_txt.text = "보상받기\n마나2개";
		}
		else
		{
			m02_button_img.color = color_none;
			M02_CLEAR = false;
			m02_btn_txt.text = "현재\n" + Calcul_num_Staff() + "명";
		}
	}

	/// <summary>
	/// Mission 3 counterpart, labelling the current GameVar.CURRENT_BUZI_NUM.
	/// </summary>
	private void m03_set(bool clear)
	{
		if (clear)
		{
			m03_button_img.color = color_eanble;
			M03_CLEAR = true;
			m03_btn_txt.text = "보상받기\n마나2개";
		}
		else
		{
			m03_button_img.color = color_none;
			M03_CLEAR = false;
			m03_btn_txt.text = "현재\n" + GameVar.CURRENT_BUZI_NUM + "개매입";
		}
	}

	/// <summary>
	/// Mission 4 counterpart, labelling the current GameVar.CURRENT_BUILD_NUM.
	/// </summary>
	private void m04_set(bool clear)
	{
		if (clear)
		{
			m04_button_img.color = color_eanble;
			M04_CLEAR = true;
			m04_btn_txt.text = "보상받기\n마나2개";
		}
		else
		{
			m04_button_img.color = color_none;
			M04_CLEAR = false;
			m04_btn_txt.text = "현재\n" + GameVar.CURRENT_BUILD_NUM + "개건설";
		}
	}

	/// <summary>
	/// Mission 5 counterpart, labelling the current GameVar.TROPY_GRADE.
	/// </summary>
	private void m05_set(bool clear)
	{
		if (clear)
		{
			m05_button_img.color = color_eanble;
			M05_CLEAR = true;
			m05_btn_txt.text = "보상받기\n마나2개";
		}
		else
		{
			m05_button_img.color = color_none;
			M05_CLEAR = false;
			m05_btn_txt.text = "현재\n" + GameVar.TROPY_GRADE + "등급";
		}
	}

	/// <summary>
	/// Mission 6 counterpart, labelling the current GameVar.GIBU_GRADE.
	/// </summary>
	private void m06_set(bool clear)
	{
		if (clear)
		{
			m06_button_img.color = color_eanble;
			M06_CLEAR = true;
			m06_btn_txt.text = "보상받기\n마나2개";
		}
		else
		{
			m06_button_img.color = color_none;
			M06_CLEAR = false;
			m06_btn_txt.text = "현재\n" + GameVar.GIBU_GRADE + "등급";
		}
	}

	/// <summary>
	/// Mission 7 counterpart, labelling the current GameVar.CARD_CLOTH_LEVEL.
	/// </summary>
	private void m07_set(bool clear)
	{
		if (clear)
		{
			m07_button_img.color = color_eanble;
			M07_CLEAR = true;
			m07_btn_txt.text = "보상받기\n마나2개";
		}
		else
		{
			m07_button_img.color = color_none;
			M07_CLEAR = false;
			m07_btn_txt.text = "현재\n" + GameVar.CARD_CLOTH_LEVEL + "등급";
		}
	}

	/// <summary>
	/// Mission 8 counterpart, labelling the current GameVar.FIGUER_GRADE.
	/// </summary>
	private void m08_set(bool clear)
	{
		if (clear)
		{
			m08_button_img.color = color_eanble;
			M08_CLEAR = true;
			m08_btn_txt.text = "보상받기\n마나2개";
		}
		else
		{
			m08_button_img.color = color_none;
			M08_CLEAR = false;
			m08_btn_txt.text = "현재\n" + GameVar.FIGUER_GRADE + "등급";
		}
	}

	/// <summary>
	/// Does nothing unless the current tier was judged met. Because M01_System re-judges the
	/// advanced counter straight away, one tap claims exactly one tier. Example: a price of 12,000
	/// at counter 0 claims tier one, and the re-run at counter 1 finds 12,000 &gt;= 10,000 and
	/// lights the button again. A second tap moves to counter 2, where 30,000 is not met.
	/// </summary>
	public void Btn_M01()
	{
		if (M01_CLEAR)
		{
			GameVar.MANA += 2;
			aJungjaTouchManager.SuccessMessage("보상획득");
			// Cleared before the counter moves, so a repeated tap finds the flag false unless the
			// re-run below sets it again.
			M01_CLEAR = false;
			GameVar.MISSION01_CURRENT_PROCESS++;
			M01_System();
			// Refreshes the mana display after GameVar.MANA has changed.
			aJungjaTouchManager.SetMana();
			// The save runs last, so it records both the added mana and the advanced counter. With
			// TEST set, nothing is saved.
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
		}
	}

	/// <summary>
	/// A flag can only become true through its mxx_set call, which is reached at counters 0 to 4.
	/// So none of these handlers can advance a counter past 5.
	/// </summary>
	public void Btn_M02()
	{
		if (M02_CLEAR)
		{
			GameVar.MANA += 2;
			aJungjaTouchManager.SuccessMessage("보상획득");
			M02_CLEAR = false;
			GameVar.MISSION02_CURRENT_PROCESS++;
			M02_System();
			aJungjaTouchManager.SetMana();
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
		}
	}

	/// <summary>
	/// Same claim sequence for mission 3.
	/// </summary>
	public void Btn_M03()
	{
		if (M03_CLEAR)
		{
			GameVar.MANA += 2;
			aJungjaTouchManager.SuccessMessage("보상획득");
			M03_CLEAR = false;
			GameVar.MISSION03_CURRENT_PROCESS++;
			M03_System();
			aJungjaTouchManager.SetMana();
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
		}
	}

	/// <summary>
	/// Same claim sequence for mission 4.
	/// </summary>
	public void Btn_M04()
	{
		if (M04_CLEAR)
		{
			GameVar.MANA += 2;
			aJungjaTouchManager.SuccessMessage("보상획득");
			M04_CLEAR = false;
			GameVar.MISSION04_CURRENT_PROCESS++;
			M04_System();
			aJungjaTouchManager.SetMana();
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
		}
	}

	/// <summary>
	/// Same claim sequence for mission 5.
	/// </summary>
	public void Btn_M05()
	{
		if (M05_CLEAR)
		{
			GameVar.MANA += 2;
			aJungjaTouchManager.SuccessMessage("보상획득");
			M05_CLEAR = false;
			GameVar.MISSION05_CURRENT_PROCESS++;
			M05_System();
			aJungjaTouchManager.SetMana();
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
		}
	}

	/// <summary>
	/// Same claim sequence for mission 6.
	/// </summary>
	public void Btn_M06()
	{
		if (M06_CLEAR)
		{
			GameVar.MANA += 2;
			aJungjaTouchManager.SuccessMessage("보상획득");
			M06_CLEAR = false;
			GameVar.MISSION06_CURRENT_PROCESS++;
			M06_System();
			aJungjaTouchManager.SetMana();
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
		}
	}

	/// <summary>
	/// Same claim sequence for mission 7.
	/// </summary>
	public void Btn_M07()
	{
		if (M07_CLEAR)
		{
			GameVar.MANA += 2;
			aJungjaTouchManager.SuccessMessage("보상획득");
			M07_CLEAR = false;
			GameVar.MISSION07_CURRENT_PROCESS++;
			M07_System();
			aJungjaTouchManager.SetMana();
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
		}
	}

	/// <summary>
	/// Same claim sequence for mission 8.
	/// </summary>
	public void Btn_M08()
	{
		if (M08_CLEAR)
		{
			GameVar.MANA += 2;
			aJungjaTouchManager.SuccessMessage("보상획득");
			M08_CLEAR = false;
			GameVar.MISSION08_CURRENT_PROCESS++;
			M08_System();
			aJungjaTouchManager.SetMana();
			if (!GameVar.TEST)
			{
				GameVar.Save();
			}
		}
	}

	/// <summary>
	/// GAME_CLEAR is set in OnEnable once TOP_BUILD holds. Hiding the panel here means OnEnable
	/// runs again the next time it is shown.
	/// </summary>
	public void Btn_Ending()
	{
		if (GameVar.GAME_CLEAR)
		{
			aUIManager.ending();
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Returns the first sprite in ItemSprite whose name equals s exactly, with case mattering, or
	/// null when none matches.
	/// </summary>
	public Sprite GetSprite(string s)
	{
		return ItemSprite.Find((Sprite d) => d.name == s);
	}

	/// <summary>
	/// Counts twelve desk flags, three for each of four kinds. Each open desk adds one, so the
	/// result runs from 0 to 12 and is what mission 2 compares against.
	/// </summary>
	private int Calcul_num_Staff()
	{
		int result = 0;
		if (GameVar.PIZZA_DESK01_OPEN)
		{
			result++;
		}
		if (GameVar.PIZZA_DESK02_OPEN)
		{
			result++;
		}
		if (GameVar.PIZZA_DESK03_OPEN)
		{
			result++;
		}
		if (GameVar.DDUCK_DESK01_OPEN)
		{
			result++;
		}
		if (GameVar.DDUCK_DESK02_OPEN)
		{
			result++;
		}
		if (GameVar.DDUCK_DESK03_OPEN)
		{
			result++;
		}
		if (GameVar.CHIKEN_DESK01_OPEN)
		{
			result++;
		}
		if (GameVar.CHIKEN_DESK02_OPEN)
		{
			result++;
		}
		if (GameVar.CHIKEN_DESK03_OPEN)
		{
			result++;
		}
		if (GameVar.JJAJANG_DESK01_OPEN)
		{
			result++;
		}
		if (GameVar.JJAJANG_DESK02_OPEN)
		{
			result++;
		}
		if (GameVar.JJAJANG_DESK03_OPEN)
		{
			result++;
		}
		return result;
	}
}
