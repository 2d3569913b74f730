/*
 * Drives a stock panel that either sells a listing or shows the share price, depending on
 * GameVar.KOSDAQ. Each time the panel is enabled it picks which child group to show. SangJang
 * checks the franchise count, then the coin balance, deducts the cost, sets KOSDAQ, calls
 * BGManager.SetStock and redraws the panel. Price figures come from BGManager. The explanation
 * popup gets its text through SendMessage("SetText"), either a fixed guide or a live breakdown.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class StockPop : MonoBehaviour
{
    /// <summary>
    /// Both managers are found by tag in Awake, so objects tagged "jungja_touch" and "bg_manager"
    /// must exist when this component wakes.
    /// </summary>
    private JungjaTouchManager aJungjaTouchManager;
    private BGManager aBGManager;

    public GameObject ExplePop;
    public Text kosdaq_condition_txt;
    public Text stock_price;
    public Text stock_record_price;
    private int current_stock_price;

    /// <summary>
    /// Listing cost: it is checked against and subtracted from GameVar.COIN, and shown in the
    /// condition text.
    /// </summary>
    private long sangjang_price = 500000000;
    /// <summary>
    /// Minimum GameVar.CURRENT_BUILD_NUM needed to list; at 1, a player with no franchises is
    /// refused.
    /// </summary>
    private int gameng_limit = 1;


    void Awake()
    {
        aJungjaTouchManager = GameObject.FindGameObjectWithTag ("jungja_touch").GetComponent<JungjaTouchManager> ();
        aBGManager = GameObject.FindGameObjectWithTag ("bg_manager").GetComponent<BGManager> ();
    }

    /// <summary>
    /// Runs on every activation, so reopening the panel after listing shows the listed view.
    /// </summary>
    void OnEnable()
    {
        SetKosDakPanel ();
    }

    /// <summary>
    /// The child names must match the hierarchy, or FindChild returns null and SetActive throws.
    /// </summary>
    void SetKosDakPanel()
    {
        if (GameVar.KOSDAQ) {
            transform.FindChild ("non_sangjang_obj").gameObject.SetActive (false);
            transform.FindChild ("sangjang_obj").gameObject.SetActive (true);

            ShowStock ();
        } else {
            transform.FindChild ("non_sangjang_obj").gameObject.SetActive (true);
            transform.FindChild ("sangjang_obj").gameObject.SetActive (false);

            kosdaq_condition_txt.text = "(조건: 상장비용 " + GameVar.ToStringKR(sangjang_price) + ", 가맹점총갯수 " + gameng_limit + "개이상)";
        }
    }

    public void ShowStock()
    {
        current_stock_price = aBGManager.GetCurrentTotalStockPrice ();
        // The record is read from the PlayerPrefs key "record_stock", defaulting to 0; "n0" adds
        // group separators, so 1234567 shows as "1,234,567".
        stock_record_price.text = "최고주가 기록: " + PlayerPrefs.GetInt ("record_stock", 0).ToString ("n0") + "원";
        stock_price.text = current_stock_price.ToString ("n0") + "원";

        // Refreshes the breakdown only while the popup is visible, so its figures match the new
        // price.
        if (ExplePop.activeSelf) {
            SetExple ();
        }
    }

    public void SangJang()
    {
        SoundManager.GetInstance.PlaySound ("button", false);
        // The franchise check comes first, so a player short of both franchises and coins sees
        // only the franchise alert.
        if (GameVar.CURRENT_BUILD_NUM < gameng_limit) {
            aJungjaTouchManager.AlertMessage ("가맹점 " + gameng_limit + "군데 이상 모집한후에 상장가능합니다!");
        } else {
            if (GameVar.COIN >= sangjang_price) {
                GameVar.COIN -= sangjang_price;
                aJungjaTouchManager.SetMoney ();
                aJungjaTouchManager.SuccessMessage ("코스닥 상장 완료!");

                GameVar.KOSDAQ = true;
                aBGManager.SetStock ();
                SetKosDakPanel ();

                // In test mode the listing is not saved.
                if (!GameVar.TEST) {
                    GameVar.Save ();
                }
            } else {
                aJungjaTouchManager.AlertMessage ("자본부족!");
            }
        }
    }

    public void q()
    {
        SoundManager.GetInstance.PlaySound ("button", false);
        ExplePop.SetActive(true);
        ExplePop.SendMessage ("SetText", "<주가올리는법>\n" +
            "1. 직원수가 많아질수록 주가가 올라간다.\n" +
            "2. 길거리에 가맹점 수가 많을수록 주가가 올라간다.\n" +
            "3. 길거리 가맹점의 유명도별점이 높을수록 주가가 올라간다.\n" +
            "4. 글로벌 지점빌딩을 설립할면 주가가올란간다.\n" +
            "5. 글로벌 지점빌딩의 유명도별점이 높을수록 주가가 올라간다.\n" +
            "6. 글로벌 통합본사 설립하면 주가가 올라간다.\n" +
            "7. 트로피를 구매할수록 주가가 올라간다..");
    }

    public void Calcul_Stock()
    {
        SoundManager.GetInstance.PlaySound ("button", false);
        ExplePop.SetActive(true);
        SetExple ();
    }

    void SetExple()
    {
        // Each trophy line appears only when its flag is set; its bonus is the trophy-free price
        // times that tier's percent over 100, so 1000000 at tier 5 shows 30000.
        ExplePop.SendMessage ("SetText", "<현재주가 계산표>\n" +
            "1. 직원갯수 점수: " + aBGManager.Calcul_Stock_Staff () + "원\n" +
            "2. 가맹점갯수 점수: " + aBGManager.Calcul_Stock_GamengNum () + "원\n" +
            "3. 각각가맹점의 유명도별점 도합 점수: " + aBGManager.Calcul_Stock_Star () + "원\n" +
            "4. 글로벌 지점 설립갯수 점수: " + aBGManager.Calcul_Stock_GlobalBuildingNum () + "원\n" +
            "5. 글로벌 지점 유명도별점 도합 점수: " + aBGManager.Calcul_Stock_GlobalStar () + "원\n" +
            "6. 글로벌 통합본사 설립 점수: " + aBGManager.Calcul_top_build () + "원" +
            (!GameVar.TROPY_3 ? string.Empty : "\n7. 3등급트로피 2%주가 추가: " + (aBGManager.GetCurrentStockPrice_Except_Tropy () * 2 / 100) + "원") +
            (!GameVar.TROPY_4 ? string.Empty : "\n8. 4등급트로피 2%주가 추가: " + (aBGManager.GetCurrentStockPrice_Except_Tropy () * 2 / 100) + "원") +
            (!GameVar.TROPY_5 ? string.Empty : "\n9. 5등급트로피 3%주가 추가: " + (aBGManager.GetCurrentStockPrice_Except_Tropy () * 3 / 100) + "원") +
            (!GameVar.TROPY_6 ? string.Empty : "\n10. 6등급트로피 3%주가 추가: " + (aBGManager.GetCurrentStockPrice_Except_Tropy () * 3 / 100) + "원") +
            (!GameVar.TROPY_7 ? string.Empty : "\n11. 7등급트로피 4%주가 추가: " + (aBGManager.GetCurrentStockPrice_Except_Tropy () * 4 / 100) + "원") +
            (!GameVar.TROPY_8 ? string.Empty : "\n12. 8등급트로피 4%주가 추가: " + (aBGManager.GetCurrentStockPrice_Except_Tropy () * 4 / 100) + "원") +
            (!GameVar.TROPY_9 ? string.Empty : "\n13. 9등급트로피 5%주가 추가: " + (aBGManager.GetCurrentStockPrice_Except_Tropy () * 5 / 100) + "원") +
            (!GameVar.TROPY_10 ? string.Empty : "\n14. 10등급트로피 5%주가 추가: " + (aBGManager.GetCurrentStockPrice_Except_Tropy () * 5 / 100) + "원")
        );
    }
}
