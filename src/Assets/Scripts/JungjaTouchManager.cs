/*
 * Runs the main tap-to-earn screen. Each touch that does not hit a UI collider while
 * GameVar.WHERE_INDEX is 1 adds coins scaled by the active multipliers and fills an energy bar. A
 * full bar starts fever mode, and a coroutine drains the bar every 0.2 seconds and ends fever when
 * it empties. Once a second, alba_earn adds passive income, and every tenth tick applies the GIBU
 * boosts and starts BGManager effects. Mana and BBongMana start timed ×10 and ×100 modes. The
 * three mode flags live in GameVar and are shared with the multiplier text, the dance effect and
 * the background pitch.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class JungjaTouchManager : MonoBehaviour
{
    public AudioSource Bg;

    public TextMesh besu_txt;
    public TextMesh coin_txt;
    public TextMesh pay_price_txt;
    public TextMesh mulga_price_txt;
    public TextMesh alba_info_txt;

    private Kim aKim;
    private GameManager aGameManager;
    private BGManager aBGManager;
    private UIManager aUIManager;
    public GameObject MomentMessagePopObj;

    public Camera MainCamera;

    public GameObject Don;

    public UnityEngine.UI.Text mana_num_txt;
    public UnityEngine.UI.Text bbong_mana_num_txt;

    public Transform bg_camera_t;

    public GameObject Mulyak_Button;
    public Transform don_pos_t;
    Vector3 don_pos_vec;

    public GameObject ExplePop;
    public GameObject ExplePop01;

    /// <summary>
    /// Coins earned by the latest tap, computed in drop_don.
    /// </summary>
    private long amount;

    /// <summary>
    /// Counts down alba_earn ticks; when it reaches 0 a boosted payout happens and it resets to 10,
    /// so the boost falls on every tenth second.
    /// </summary>
    int figuer_fever_time = 10;

    public Transform energy_t;
    /// <summary>
    /// Scale of the energy bar; only x changes, starting at 0, and 1 means full.
    /// </summary>
    Vector3 FVector = new Vector3(0, 0.5f, 1);

    Color color = new Color(1, 0, 0, 1);
    /// <summary>
    /// Opaque red restored on each tap; color is the copy whose alpha fades.
    /// </summary>
    Color color_orizin = new Color(1, 0, 0, 1);
    /// <summary>
    /// Opacity of earn_txt: set to 1 on a tap and faded to 0 in LateUpdate.
    /// </summary>
    float alpha;

    public TextMesh earn_txt;

    public GiftTimer aGreenTimer;
    public GiftTimer aRedTimer;


    void Start()
    {
        aKim = GameObject.FindGameObjectWithTag("kim").GetComponent<Kim>();
        aGameManager = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<GameManager>();
        aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
        aBGManager = GameObject.FindGameObjectWithTag("bg_manager").GetComponent<BGManager>();

        // Starts the energy drain coroutine for the lifetime of this component.
        Start_DecreaseEnergy();

        SetMana();
        SetMoney();
        SetAlbaInfo();
        SetPayStuffPrice();

        // The IsInvoking check keeps a second one-second schedule from being added.
        if (!IsInvoking("alba_earn"))
        {
            InvokeRepeating("alba_earn", 1, 1);
        }
    }

    public void alba_earn()
    {
        // Starting from 10, ticks 1 to 9 pay the plain sum and tick 10 pays the boosted sum.
        figuer_fever_time--;

        if (figuer_fever_time <= 0)
        {
            figuer_fever_time = 10;

            // Each worker's per-second earning is multiplied by 10 when its GIBU flag is set,
            // pairing GIBU_6 with worker 01 up to GIBU_16 with worker 11. For example, with
            // earnings of 5 and 3 and only GIBU_6 set, the payout is 5×10+3 = 53.
            GameVar.COIN +=
                (GameVar.GIBU_6 == false ? GameVar.GetAlba01_Earn_Per_Sec(GameVar.ALBA01_LEVEL) : GameVar.GetAlba01_Earn_Per_Sec(GameVar.ALBA01_LEVEL) * 10) +
                (GameVar.GIBU_7 == false ? GameVar.GetAlba02_Earn_Per_Sec(GameVar.ALBA02_LEVEL) : GameVar.GetAlba02_Earn_Per_Sec(GameVar.ALBA02_LEVEL) * 10) +
                (GameVar.GIBU_8 == false ? GameVar.GetAlba03_Earn_Per_Sec(GameVar.ALBA03_LEVEL) : GameVar.GetAlba03_Earn_Per_Sec(GameVar.ALBA03_LEVEL) * 10) +
                (GameVar.GIBU_9 == false ? GameVar.GetAlba04_Earn_Per_Sec(GameVar.ALBA04_LEVEL) : GameVar.GetAlba04_Earn_Per_Sec(GameVar.ALBA04_LEVEL) * 10) +
                (GameVar.GIBU_10 == false ? GameVar.GetAlba05_Earn_Per_Sec(GameVar.ALBA05_LEVEL) : GameVar.GetAlba05_Earn_Per_Sec(GameVar.ALBA05_LEVEL) * 10) +
                (GameVar.GIBU_11 == false ? GameVar.GetAlba06_Earn_Per_Sec(GameVar.ALBA06_LEVEL) : GameVar.GetAlba06_Earn_Per_Sec(GameVar.ALBA06_LEVEL) * 10) +
                (GameVar.GIBU_12 == false ? GameVar.GetAlba07_Earn_Per_Sec(GameVar.ALBA07_LEVEL) : GameVar.GetAlba07_Earn_Per_Sec(GameVar.ALBA07_LEVEL) * 10) +
                (GameVar.GIBU_13 == false ? GameVar.GetAlba08_Earn_Per_Sec(GameVar.ALBA08_LEVEL) : GameVar.GetAlba08_Earn_Per_Sec(GameVar.ALBA08_LEVEL) * 10) +
                (GameVar.GIBU_14 == false ? GameVar.GetAlba09_Earn_Per_Sec(GameVar.ALBA09_LEVEL) : GameVar.GetAlba09_Earn_Per_Sec(GameVar.ALBA09_LEVEL) * 10) +
                (GameVar.GIBU_15 == false ? GameVar.GetAlba10_Earn_Per_Sec(GameVar.ALBA10_LEVEL) : GameVar.GetAlba10_Earn_Per_Sec(GameVar.ALBA10_LEVEL) * 10) +
                (GameVar.GIBU_16 == false ? GameVar.GetAlba11_Earn_Per_Sec(GameVar.ALBA11_LEVEL) : GameVar.GetAlba11_Earn_Per_Sec(GameVar.ALBA11_LEVEL) * 10);

            //해당 피버게이지 차면 효과 플레이 시키자.
            if (GameVar.GIBU_6)
            {
                // Each set GIBU flag also starts its matching effect coroutine, hosted on this
                // component.
                StartCoroutine(aBGManager.fever_baby());
            }
            if (GameVar.GIBU_7)
            {
                StartCoroutine(aBGManager.fever_ebulle());
            }
            if (GameVar.GIBU_8)
            {
                StartCoroutine(aBGManager.fever_bee());
            }
            if (GameVar.GIBU_9)
            {
                StartCoroutine(aBGManager.fever_husuabi());
            }
            if (GameVar.GIBU_10)
            {
                StartCoroutine(aBGManager.fever_girl());
            }
            if (GameVar.GIBU_11)
            {
                StartCoroutine(aBGManager.fever_god());
            }
            if (GameVar.GIBU_12)
            {
                StartCoroutine(aBGManager.fever_betman());
            }
            if (GameVar.GIBU_13)
            {
                StartCoroutine(aBGManager.fever_superman());
            }
            if (GameVar.GIBU_14)
            {
                StartCoroutine(aBGManager.fever_hulk());
            }
            if (GameVar.GIBU_15)
            {
                StartCoroutine(aBGManager.fever_worrior());
            }
            if (GameVar.GIBU_16)
            {
                StartCoroutine(aBGManager.fever_ironman());
            }
        }

        else
        {
            GameVar.COIN +=
                GameVar.GetAlba01_Earn_Per_Sec(GameVar.ALBA01_LEVEL) +
                GameVar.GetAlba02_Earn_Per_Sec(GameVar.ALBA02_LEVEL) +
                GameVar.GetAlba03_Earn_Per_Sec(GameVar.ALBA03_LEVEL) +
                GameVar.GetAlba04_Earn_Per_Sec(GameVar.ALBA04_LEVEL) +
                GameVar.GetAlba05_Earn_Per_Sec(GameVar.ALBA05_LEVEL) +
                GameVar.GetAlba06_Earn_Per_Sec(GameVar.ALBA06_LEVEL) +
                GameVar.GetAlba07_Earn_Per_Sec(GameVar.ALBA07_LEVEL) +
                GameVar.GetAlba08_Earn_Per_Sec(GameVar.ALBA08_LEVEL) +
                GameVar.GetAlba09_Earn_Per_Sec(GameVar.ALBA09_LEVEL) +
                GameVar.GetAlba10_Earn_Per_Sec(GameVar.ALBA10_LEVEL) +
                GameVar.GetAlba11_Earn_Per_Sec(GameVar.ALBA11_LEVEL);
        }
        SetMoney();
    }

    /// <summary>
    /// The debt is cleared only in full, and only when COIN covers all of PAY_PRICE; there is no
    /// partial payment. The save is skipped in TEST mode.
    /// </summary>
    public void Pay_Back_Btn()
    {
        if (GameVar.COIN >= GameVar.PAY_PRICE)
        {
            GameVar.COIN = GameVar.COIN - GameVar.PAY_PRICE;
            GameVar.PAY_PRICE = 0;

            SetMoney();
            SetPayStuffPrice();

            if (!GameVar.TEST)
            {
                GameVar.Save();
            }
        }
    }


    public void q_pay_back()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        ExplePop01.SetActive(true);
        // The popup gets its text through SendMessage, so the popup object needs a SetText method.
        ExplePop01.SendMessage("SetText", "<재료비 물가란?>\n공장에서 생산한 (피자,치킨,떡볶이,짜장면) 1팩당 재료값이다. 모든 재료비는 본사에서 부담하므로 당신이 직접 갚아야 한다.\n가맹점들은 재료를 공짜로 가져다 쓰는 만큼 나중에 당신에게 수수료를 지급할 것이다.");
    }

    public void SetMoney()
    {
        coin_txt.text = GameVar.ToStringKR(GameVar.COIN);
    }

    public void SetAlbaInfo()
    {
        // The first line is the per-tap earning at Kim's level. The second is the plain per-second
        // worker sum, without the GIBU boost.
        alba_info_txt.text = GameVar.ToStringKR(GameVar.GetKim_Earn_Per_Sec(GameVar.KIM_LEVEL)) + "/클릭" + "\n" +
            GameVar.ToStringKR(
                GameVar.GetAlba01_Earn_Per_Sec(GameVar.ALBA01_LEVEL) +
                GameVar.GetAlba02_Earn_Per_Sec(GameVar.ALBA02_LEVEL) +
                GameVar.GetAlba03_Earn_Per_Sec(GameVar.ALBA03_LEVEL) +
                GameVar.GetAlba04_Earn_Per_Sec(GameVar.ALBA04_LEVEL) +
                GameVar.GetAlba05_Earn_Per_Sec(GameVar.ALBA05_LEVEL) +
                GameVar.GetAlba06_Earn_Per_Sec(GameVar.ALBA06_LEVEL) +
                GameVar.GetAlba07_Earn_Per_Sec(GameVar.ALBA07_LEVEL) +
                GameVar.GetAlba08_Earn_Per_Sec(GameVar.ALBA08_LEVEL) +
                GameVar.GetAlba09_Earn_Per_Sec(GameVar.ALBA09_LEVEL) +
                GameVar.GetAlba10_Earn_Per_Sec(GameVar.ALBA10_LEVEL) +
                GameVar.GetAlba11_Earn_Per_Sec(GameVar.ALBA11_LEVEL)
                ) +
            "/초";
    }

    public void SetPayStuffPrice()
    {
        pay_price_txt.text = ": " + GameVar.ToStringKR(GameVar.PAY_PRICE);
        mulga_price_txt.text = "재료비 물가: " + GameVar.ToStringKR(GameVar.Get_Stuff_Price()) + "/1박스"; 
    }

    void Update()
    {
        // A touch counts only in its Began phase. A raycast within 2000 units that hits a "UI"
        // tagged object returns from Update, so any remaining touches in that frame are skipped
        // too.
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                Ray ray = MainCamera.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit, 2000))
                {
                    if (hit.transform != null || hit.collider != null)
                    {
                        if (hit.transform.tag == "UI")
                        {
                            return;
                        }
                    }
                }

                if (GameVar.WHERE_INDEX == 1)
                {
                    drop_don();
                }
            }
        }
    }


    void drop_don()
    {
        if (!GameVar.SOUND_COIN_OFF)
        {
            SoundManager.GetInstance.PlaySound("coin", false);
        }

        // The multiplier follows the mode flags. Fever alone gives FEVER_BESU, mana ×10, bbong
        // mana ×100, fever with mana FEVER_BESU×10, and fever with bbong mana FEVER_BESU×100. Any
        // other combination leaves the base. For example, a base of 20 with FEVER_BESU 2 and mana
        // gives 400.
        amount = GameVar.GetKim_Earn_Per_Sec(GameVar.KIM_LEVEL);

        //에너지 가득참
        if (GameVar.ENERGY_FULL_TIME == true && GameVar.MANA_TIME == false && GameVar.BBONG_MANA_TIME == false)
        {
            // The cast to long drops any fractional part of the product.
            amount = (long)(amount * GameVar.FEVER_BESU);
        }
        //마나
        else if (GameVar.ENERGY_FULL_TIME == false && GameVar.MANA_TIME == true && GameVar.BBONG_MANA_TIME == false)
        {
            amount = amount * 10;
        }
        //뽕마나
        else if (GameVar.ENERGY_FULL_TIME == false && GameVar.MANA_TIME == false && GameVar.BBONG_MANA_TIME == true)
        {
            amount = amount * 100;
        }
        //에너지 가득차고 마나
        else if (GameVar.ENERGY_FULL_TIME == true && GameVar.MANA_TIME == true && GameVar.BBONG_MANA_TIME == false)
        {
            amount = (long)(amount * GameVar.FEVER_BESU * 10);
        }
        //에너지 가득참 뽕마나
        else if (GameVar.ENERGY_FULL_TIME == true && GameVar.MANA_TIME == false && GameVar.BBONG_MANA_TIME == true)
        {
            amount = (long)(amount * GameVar.FEVER_BESU * 100);
        }



        // The cap is just under long.MaxValue. At or above it, COIN is clamped and an alert shown,
        // and the tap adds no coins, energy or earn text.
        if (GameVar.COIN >= 9200000000000000000)
        {
            GameVar.COIN = 9200000000000000000;
            AlertMessage("920경이 벌수 있는 한계입니다.");
        }
        else
        {
            GameVar.COIN += amount;
            SetMoney();

            GrowTouch(amount);
            GrowEnergy();
        }
    }
        

    void GrowEnergy()
    {
        // The bar does not grow during fever; only the drain coroutine changes it.
        if (GameVar.ENERGY_FULL_TIME == true)
        {
            return;
        }

        // From an empty bar, and ignoring the drain, the 53rd tap pushes x to 1.007, past 1, and
        // starts fever.
        FVector.x = FVector.x + 0.019f;

        if (FVector.x > 1)
        {
            GameVar.ENERGY_FULL_TIME = true;
            FVector.x = 1;

            //피버타임 시작!
            start_effect();
        }

        energy_t.localScale = FVector;
    }
        
    public void Start_DecreaseEnergy()
    {
        // Started by name so that Stop_DecreaseEnergy can stop it by name; stopping by string only
        // works for coroutines started by string.
        StartCoroutine("DecreaseEnergy");
    }

    public void Stop_DecreaseEnergy()
    {
        // Empties the bar but leaves ENERGY_FULL_TIME unchanged.
        FVector.x = 0;
        energy_t.localScale = FVector;
        StopCoroutine("DecreaseEnergy");
    }

    IEnumerator DecreaseEnergy()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.2f);

            // Every 0.2 seconds the bar drops by 0.01 during fever, so a full bar lasts about 20
            // seconds, and by 0.021 otherwise. It can go slightly negative, for example 0.015 to
            // -0.006, and then draining stops until taps raise it again.
            if (FVector.x > 0)
            {
                if (GameVar.ENERGY_FULL_TIME == true)
                {
                    FVector.x = FVector.x - 0.01f;
                }
                else
                {
                    FVector.x = FVector.x - 0.021f;
                }
                energy_t.localScale = FVector;
                

                //잔여 에너지가 0 이하 라면
                if (GameVar.ENERGY_FULL_TIME == true && FVector.x <= 0)
                {
                    GameVar.ENERGY_FULL_TIME = false;
                    end_effect();
                }
            }
        }
    }

    void GrowTouch(long amount)
    {
        // Resets opacity and color so each tap's text starts fully visible.
        alpha = 1;
        earn_txt.color = color_orizin;
        earn_txt.text = "+" + amount.ToString("n0");
    }

    void LateUpdate()
    {
        if (alpha == 0)
        {
            return;
        }

        // Fades at 5 per second, so the text is gone 0.2 seconds after a tap. The early return at
        // 0 skips this work while it is hidden.
        alpha -= 5 * Time.deltaTime;

        if (alpha < 0)
        {
            alpha = 0;
        }

        color.a = alpha;
        earn_txt.color = color;
    }

    public void Mana()
    {
        // Refuses while either mana mode is running, so the ×10 and ×100 modes never overlap;
        // drop_don's table relies on this.
        if (GameVar.MANA_TIME == true)
        {
            return;
        }
        if (GameVar.BBONG_MANA_TIME == true)
        {
            return;
        }

        SoundManager.GetInstance.PlaySound("button", false);

        //마나가 있다면
        if (GameVar.MANA >= 1)
        {
            GameVar.MANA_TIME = true;
            GameVar.MANA = GameVar.MANA - 1;
            SetMana();
            start_effect();
            // A 10 is passed to the green timer along with true; the mode is switched off outside
            // this class.
            aGreenTimer.Init(10, true);

            GameVar.Save();
        }
        else
        {
            //마나가 부족해
            AlertMessage("마나가 부족합니다");
            return;
        }
    }

    public void BBongMana()
    {
        if (GameVar.MANA_TIME == true)
        {
            return;
        }
        if (GameVar.BBONG_MANA_TIME == true)
        {
            return;
        }

        SoundManager.GetInstance.PlaySound("button", false);

        //마나가 있다면
        if (GameVar.BBONG_MANA >= 1)
        {
            // Same flow as Mana, but it spends BBONG_MANA, sets the ×100 flag and uses the red
            // timer.
            GameVar.BBONG_MANA_TIME = true;
            GameVar.BBONG_MANA = GameVar.BBONG_MANA - 1;
            SetMana();
            start_effect();
            aRedTimer.Init(10, true);

            GameVar.Save();
        }
        else
        {
            //마나가 부족해
            AlertMessage("마나가 부족합니다");
            return;
        }
    }

    /// <summary>
    /// The label mirrors the multiplier table in drop_don and is hidden for any other combination
    /// of flags.
    /// </summary>
    void ShowBesuTxt()
    {
        //에너지가 가득참
        if (GameVar.ENERGY_FULL_TIME == true && GameVar.MANA_TIME == false && GameVar.BBONG_MANA_TIME == false)
        {
            besu_txt.gameObject.SetActive(true);
            besu_txt.text = GameVar.FEVER_BESU + "배";
        }
        else if (GameVar.ENERGY_FULL_TIME == false && GameVar.MANA_TIME == true && GameVar.BBONG_MANA_TIME == false)
        {
            besu_txt.gameObject.SetActive(true);
            besu_txt.text = "10배";
        }
        else if (GameVar.ENERGY_FULL_TIME == false && GameVar.MANA_TIME == false && GameVar.BBONG_MANA_TIME == true)
        {
            besu_txt.gameObject.SetActive(true);
            besu_txt.text = "100배";
        }
        else if (GameVar.ENERGY_FULL_TIME == true && GameVar.MANA_TIME == true && GameVar.BBONG_MANA_TIME == false)
        {
            besu_txt.gameObject.SetActive(true);
            besu_txt.text = (GameVar.FEVER_BESU * 10) + "배";
        }
        else if (GameVar.ENERGY_FULL_TIME == true && GameVar.MANA_TIME == false && GameVar.BBONG_MANA_TIME == true)
        {
            besu_txt.gameObject.SetActive(true);
            besu_txt.text = (GameVar.FEVER_BESU * 100) + "배";
        }
        else
        {
            besu_txt.gameObject.SetActive(false);
        }
    }

    public void HideBesuTxt()
    {
        besu_txt.gameObject.SetActive(false);
    }

    void start_effect()
    {
        ShowBesuTxt();

        aKim.StartDance();
        // A doubled background pitch marks any boosted mode.
        Bg.pitch = 2;
    }

    /// <summary>
    /// Refreshes the label, but restores pitch and stops the dance only when all three modes are
    /// off. Ending fever while mana mode runs keeps the effect and shows the ×10 label.
    /// </summary>
    public void end_effect()
    {
        ShowBesuTxt();

        if (GameVar.ENERGY_FULL_TIME == false && GameVar.MANA_TIME == false && GameVar.BBONG_MANA_TIME == false)
        {
            Bg.pitch = 1;
            aKim.StopDance();
        }
    }

    public void SetMana()
    {
        mana_num_txt.text = "X" + GameVar.MANA;
        bbong_mana_num_txt.text = "X" + GameVar.BBONG_MANA;
    }

    public void Set_ExplePop(string s)
    {
        ExplePop.SetActive(true);
        ExplePop.SendMessage("SetText", s);
    }

    public void SuccessMessage(string s)
    {
        // Turning the popup off and on restarts it, so its enable logic runs again for each
        // message, even while it is showing.
        MomentMessagePopObj.SetActive(false);
        SoundManager.GetInstance.PlaySound("tata", false);
        MomentMessagePopObj.SetActive(true);
        MomentMessagePopObj.SendMessage("SetText", s);
    }

    public void AlertMessage(string s)
    {
        MomentMessagePopObj.SetActive(false);
        SoundManager.GetInstance.PlaySound("not_money", false);
        MomentMessagePopObj.SetActive(true);
        MomentMessagePopObj.SendMessage("SetText", s);
    }

    public void Message(string s)
    {
        MomentMessagePopObj.SetActive(false);
        MomentMessagePopObj.SetActive(true);
        MomentMessagePopObj.SendMessage("SetText", s);
    }
}
