/*
 * Runs a popup for buying one of four kinds of franchise lots. refreshInfo writes each kind's
 * remaining count and next price from the shared GameVar statics into the UI texts, both when the
 * object starts and each time it is re-enabled. Each of the four buy handlers checks the same
 * gates in order and charges the price derived from the remaining count. It then updates GameVar,
 * asks the touch manager to redraw money and the street manager to redraw ground, and saves unless
 * TEST is set. Finally it closes the popup, so the next opening refreshes the texts.
 */
using UnityEngine.UI;
using UnityEngine;

public class BuziPop : MonoBehaviour
{

    /// <summary>
    /// Found by tag in Start and used for the alert, success and money display calls, so the buy
    /// handlers rely on Start having run.
    /// </summary>
    private JungjaTouchManager aJungjaTouchManager;

    private StreetManager aStreetManager;

    public Text remain01_txt, remain02_txt, remain03_txt, remain04_txt;

    public Text price01_txt, price02_txt, price03_txt, price04_txt;

    /// <summary>
    /// Looks up both managers by scene tag. FindGameObjectWithTag returns null when no object
    /// carries the tag, and calling GetComponent on that throws. Unity calls OnEnable before Start
    /// on first activation, so refreshInfo runs twice then; that is harmless because it reads only
    /// GameVar.
    /// </summary>
    void Start()
    {
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
        aStreetManager = GameObject.FindGameObjectWithTag("StreetManager").GetComponent<StreetManager>();
        refreshInfo();
    }

    void OnEnable()
    {
        refreshInfo();
    }

    /// <summary>
    /// Price labels show the cost of the next lot, derived from how many of that kind remain; when
    /// a kind has none left, GetPrice gives 0.
    /// </summary>
    private void refreshInfo()
    {
        remain01_txt.text = "남은부지: " + GameVar.REMAIN_BUZI_PIZZA + "군데";
        remain02_txt.text = "남은부지: " + GameVar.REMAIN_BUZI_DDUCK + "군데";
        remain03_txt.text = "남은부지: " + GameVar.REMAIN_BUZI_CHIKEN + "군데";
        remain04_txt.text = "남은부지: " + GameVar.REMAIN_BUZI_JJAJANG + "군데";
        price01_txt.text = GameVar.ToStringKR(GetPrice(GameVar.REMAIN_BUZI_PIZZA));
        price02_txt.text = GameVar.ToStringKR(GetPrice(GameVar.REMAIN_BUZI_DDUCK));
        price03_txt.text = GameVar.ToStringKR(GetPrice(GameVar.REMAIN_BUZI_CHIKEN));
        price04_txt.text = GameVar.ToStringKR(GetPrice(GameVar.REMAIN_BUZI_JJAJANG));
    }

    /// <summary>
    /// Gate order matters. The listing check on total lots owned comes first, then a silent return
    /// when no pizza lots remain, then the desk-hired check. The click sound plays only once all
    /// three pass.
    /// </summary>
    public void buzi01()
    {
        if (GameVar.CURRENT_BUZI_NUM >= 3 && GameVar.KOSDAQ == false)
        {
            aJungjaTouchManager.AlertMessage("프렌차이즈 규모를 더 확장하려면 코스닥에 상장되어야 합니다. 본사에가서 주식아이콘을 클릭하세요!");
            return;

        }
        if (GameVar.REMAIN_BUZI_PIZZA <= 0)
        {
            return;
        }

        if (GameVar.PIZZA_DESK01_OPEN == false)
        {
            aJungjaTouchManager.AlertMessage("본사에 피자부서 메인직원을 먼저 고용하세요");
            return;
        }
        SoundManager.GetInstance.PlaySound("button", false);
        if (GameVar.COIN >= GetPrice(GameVar.REMAIN_BUZI_PIZZA))
        {
            aJungjaTouchManager.SuccessMessage("피자가맹점부지 구입!");
            // The price is read before the decrement below, so the player pays for the current
            // lot: with 5 remaining this charges 10,000,000 and leaves 4, whose price of
            // 50,000,000 applies to the next buy.
            GameVar.COIN -= GetPrice(GameVar.REMAIN_BUZI_PIZZA);
            GameVar.REMAIN_BUZI_PIZZA--;
            GameVar.CURRENT_BUZI_NUM++;
            aJungjaTouchManager.SetMoney();
            aStreetManager.SetGround();
            if (!GameVar.TEST)
            {
                GameVar.Save();
            }
            // Closing after a purchase means the labels are refreshed by OnEnable when the popup
            // reopens.
            gameObject.SetActive(false);
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본부족!");
        }
    }

    /// <summary>
    /// Same flow as buzi01, using the DDUCK lot counter and desk flag.
    /// </summary>
    public void buzi02()
    {
        if (GameVar.CURRENT_BUZI_NUM >= 3 && GameVar.KOSDAQ == false)
        {
            aJungjaTouchManager.AlertMessage("프렌차이즈 규모를 더 확장하려면 코스닥에 상장되어야 합니다. 본사에가서 주식아이콘을 클릭하세요!");
            return;

        }
        if (GameVar.REMAIN_BUZI_DDUCK <= 0)
        {
            return;
        }

        if (GameVar.DDUCK_DESK01_OPEN == false)
        {
            aJungjaTouchManager.AlertMessage("본사에 떡볶이부서 메인직원을 먼저 고용하세요");
            return;
        }
        SoundManager.GetInstance.PlaySound("button", false);
        if (GameVar.COIN >= GetPrice(GameVar.REMAIN_BUZI_DDUCK))
        {
            aJungjaTouchManager.SuccessMessage("떡볶이가맹점부지 구입!");
            GameVar.COIN -= GetPrice(GameVar.REMAIN_BUZI_DDUCK);
            GameVar.REMAIN_BUZI_DDUCK--;
            GameVar.CURRENT_BUZI_NUM++;
            aJungjaTouchManager.SetMoney();
            aStreetManager.SetGround();
            if (!GameVar.TEST)
            {
                GameVar.Save();
            }
            gameObject.SetActive(false);
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본부족!");
        }
    }

    /// <summary>
    /// Same flow as buzi01, using the CHIKEN lot counter and desk flag.
    /// </summary>
    public void buzi03()
    {
        if (GameVar.CURRENT_BUZI_NUM >= 3 && GameVar.KOSDAQ == false)
        {
            aJungjaTouchManager.AlertMessage("프렌차이즈 규모를 더 확장하려면 코스닥에 상장되어야 합니다. 본사에가서 주식아이콘을 클릭하세요!");
            return;

        }
        if (GameVar.REMAIN_BUZI_CHIKEN <= 0)
        {
            return;
        }

        if (GameVar.CHIKEN_DESK01_OPEN == false)
        {
            aJungjaTouchManager.AlertMessage("본사에 치킨부서 메인직원을 먼저 고용하세요");
            return;
        }
        SoundManager.GetInstance.PlaySound("button", false);
        if (GameVar.COIN >= GetPrice(GameVar.REMAIN_BUZI_CHIKEN))
        {
            aJungjaTouchManager.SuccessMessage("치킨가맹점부지 구입!");
            GameVar.COIN -= GetPrice(GameVar.REMAIN_BUZI_CHIKEN);
            GameVar.REMAIN_BUZI_CHIKEN--;
            GameVar.CURRENT_BUZI_NUM++;
            aJungjaTouchManager.SetMoney();
            aStreetManager.SetGround();
            if (!GameVar.TEST)
            {
                GameVar.Save();
            }
            gameObject.SetActive(false);
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본부족!");
        }
    }
    /// <summary>
    /// Same flow as buzi01, using the JJAJANG lot counter and desk flag.
    /// </summary>
    public void buzi04()
    {
        if (GameVar.CURRENT_BUZI_NUM >= 3 && GameVar.KOSDAQ == false)
        {
            aJungjaTouchManager.AlertMessage("프렌차이즈 규모를 더 확장하려면 코스닥에 상장되어야 합니다. 본사에가서 주식아이콘을 클릭하세요!");
            return;

        }
        if (GameVar.REMAIN_BUZI_JJAJANG <= 0)
        {
            return;
        }

        if (GameVar.JJAJANG_DESK01_OPEN == false)
        {
            aJungjaTouchManager.AlertMessage("본사에 짜장면부서 메인직원을 먼저 고용하세요");
            return;
        }
        SoundManager.GetInstance.PlaySound("button", false);
        if (GameVar.COIN >= GetPrice(GameVar.REMAIN_BUZI_JJAJANG))
        {
            aJungjaTouchManager.SuccessMessage("짜장면가맹점부지 구입!");
            GameVar.COIN -= GetPrice(GameVar.REMAIN_BUZI_JJAJANG);
            GameVar.REMAIN_BUZI_JJAJANG--;
            GameVar.CURRENT_BUZI_NUM++;
            aJungjaTouchManager.SetMoney();
            aStreetManager.SetGround();
            if (!GameVar.TEST)
            {
                GameVar.Save();
            }
            gameObject.SetActive(false);
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본부족!");
        }
    }

    /// <summary>
    /// Closes the popup without changing any game state, playing the button sound first.
    /// </summary>
    public void x()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Maps a remaining-lot count to the price of the next lot, and prices rise as fewer lots
    /// remain. A count of 5 gives 10,000,000, 4 gives 50,000,000, 3 gives 500,000,000, 2 gives
    /// 1,000,000,000 and 1 gives 50,000,000,000. Any other count, including 0 or more than 5, falls
    /// through and returns 0. The last value exceeds int range, which is why the result is a long.
    /// </summary>
    private long GetPrice(int remain_buzi)
    {
        long price = 0;
        if (remain_buzi == 5)
        {
            price = 10000000;
        }
        else if (remain_buzi == 4)
        {
            price = 50000000;
        }
        else if (remain_buzi == 3)
        {
            price = 500000000;
        }
        else if (remain_buzi == 2)
        {
            price = 1000000000;
        }
        else if (remain_buzi == 1)
        {
            price = 50000000000;
        }
        return price;
    }
}
