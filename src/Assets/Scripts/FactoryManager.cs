/*
 * Runs four timed production lines (pizza, dduck, chiken, jjajang). On each tick it clones the
 * `stuff` prefab near that line's drop point, tags the clone by kind and adds a price to
 * GameVar.PAY_PRICE. The cargo methods gather every object with a kind's tag and move it into that
 * kind's storage total in GameVar until the capacity is reached. The stop methods toggle the
 * per-line work flags that the tick methods read. All lasting state is held in GameVar statics
 * shared with the other managers.
 */
using UnityEngine;

public class FactoryManager : MonoBehaviour
{
    /// <summary>
    /// Both references are resolved by tag in Start; if no object carries the tag, GetComponent is
    /// called on null and Start throws.
    /// </summary>
    JungjaTouchManager aJungjaTouchManager;
    CargoManager aCargoManager;
    
    /// <summary>
    /// Template cloned by every work method; its own rotation is reused for each clone.
    /// </summary>
    public GameObject stuff;
    /// <summary>
    /// Each slot holds only the most recent clone of its line and is overwritten on the next tick.
    /// </summary>
    GameObject StuffPref01, StuffPref02, StuffPref03, StuffPref04;
    
    Transform stuff01_t;
    Vector3 stuff01_pos_vec;
    TextMesh tong01_txt;
    
    Transform stuff02_t;
    Vector3 stuff02_pos_vec;
    TextMesh tong02_txt;
    
    Transform stuff03_t;
    Vector3 stuff03_pos_vec;
    TextMesh tong03_txt;
    
    Transform stuff04_t;
    Vector3 stuff04_pos_vec;
    TextMesh tong04_txt;


    /// <summary>
    /// Button labels rewritten by the stop methods to name the action a press will do next.
    /// </summary>
    public TextMesh line_work_txt01, line_work_txt02, line_work_txt03, line_work_txt04;
    public TextMesh factory_work_exple;
    /// <summary>
    /// Shown while the matching line is stopped and hidden while it runs.
    /// </summary>
    public GameObject line_work_warning01, line_work_warning02, line_work_warning03, line_work_warning04;

    Transform t;
    /// <summary>
    /// Scratch state for a single cargo call, reset at the start of each one.
    /// </summary>
    int sent_count;
    bool CARGO_FULL;

    void Start()
    {
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
        aCargoManager = GameObject.FindGameObjectWithTag("CargoManager").GetComponent<CargoManager>();
        
        t = transform;
        
        
        
        // Each factory child must contain a child named drop_p; if either name is missing,
        // FindChild returns null and the chained call throws.
        stuff01_t = t.FindChild("factory_pizza").FindChild("drop_p");
        stuff02_t = t.FindChild("factory_dduck").FindChild("drop_p");
        stuff03_t = t.FindChild("factory_chiken").FindChild("drop_p");
        stuff04_t = t.FindChild("factory_jjajang").FindChild("drop_p");
        
        // The label text is built once here, so later changes to FACTORY_PRODUCE_TIME do not
        // update it.
        factory_work_exple.text = "공장은\n"+ GameVar.FACTORY_PRODUCE_TIME + "초에 한번씩\n가동됩니다";
        
        if(!IsInvoking("stuff01_work"))
            InvokeRepeating("stuff01_work", 1f, (float)GameVar.FACTORY_PRODUCE_TIME);
        
        if(!IsInvoking("stuff02_work"))
            InvokeRepeating("stuff02_work", 1.2f, (float)GameVar.FACTORY_PRODUCE_TIME);
        
        if(!IsInvoking("stuff03_work"))
            InvokeRepeating("stuff03_work", 1.4f, (float)GameVar.FACTORY_PRODUCE_TIME);
        
        if(!IsInvoking("stuff04_work"))
            InvokeRepeating("stuff04_work", 1.6f, (float)GameVar.FACTORY_PRODUCE_TIME);

    }

    /// <summary>
    /// Both the open flag and the line's work flag must be true, or the tick does nothing and costs
    /// nothing.
    /// </summary>
    void stuff01_work()
    {
        if(!GameVar.PIZZA_FACTORY_OPEN)
            return;
        
        if(!GameVar.FACTORY_LINE01_WORK)
            return;
        
        if (GameVar.WHERE_INDEX == 2)
        {
            SoundManager.GetInstance.PlaySound("taza", false);
        }

        // The spawn position is the drop point shifted by a random amount in the range -20 to 20
        // on x; for a drop point at x = 100, x falls between 80 and 120. z is forced to -10
        // wherever the drop point is.
        stuff01_pos_vec.x = stuff01_t.position.x + Random.Range(-20f, 20f);
        stuff01_pos_vec.y = stuff01_t.position.y;
        stuff01_pos_vec.z = -10.0f;
        
        StuffPref01 = Instantiate(stuff, stuff01_pos_vec, stuff.transform.rotation) as GameObject;
        // SendMessage requires some component on the clone to have SetSort; otherwise Unity logs
        // an error.
        StuffPref01.SendMessage("SetSort", "pizza_out");
        // cargo01 searches for this tag, and the tag must be defined in the project or assigning
        // it throws.
        StuffPref01.tag = "stuff_pizza";
        
        // Every spawned pack adds one Get_Stuff_Price to the running cost, which the touch manager
        // then refreshes on screen.
        GameVar.PAY_PRICE += GameVar.Get_Stuff_Price();   
        aJungjaTouchManager.SetPayStuffPrice();
    }
    
    void stuff02_work()
    {
        if(!GameVar.DDUCK_FACTORY_OPEN)
            return;
        
        if(!GameVar.FACTORY_LINE02_WORK)
            return;

        if (GameVar.WHERE_INDEX == 2)
        {
            SoundManager.GetInstance.PlaySound("taza", false);
        }
        
        stuff02_pos_vec.x = stuff02_t.position.x + Random.Range(-20f, 20f);
        stuff02_pos_vec.y = stuff02_t.position.y;
        stuff02_pos_vec.z = -10.0f;
        
        StuffPref02 = Instantiate(stuff, stuff02_pos_vec, stuff.transform.rotation) as GameObject;
        StuffPref02.SendMessage("SetSort", "dduck_out");
        StuffPref02.tag = "stuff_dduck";

        GameVar.PAY_PRICE += GameVar.Get_Stuff_Price();   
        aJungjaTouchManager.SetPayStuffPrice();
    }
    
    void stuff03_work()
    {
        if(!GameVar.CHIKEN_FACTORY_OPEN)
            return;
        
        if(!GameVar.FACTORY_LINE03_WORK)
            return;

        if (GameVar.WHERE_INDEX == 2)
        {
            SoundManager.GetInstance.PlaySound("taza", false);
        }
        
        stuff03_pos_vec.x = stuff03_t.position.x + Random.Range(-20f, 20f);
        stuff03_pos_vec.y = stuff03_t.position.y;
        stuff03_pos_vec.z = -10.0f;
        
        StuffPref03 = Instantiate(stuff, stuff03_pos_vec, stuff.transform.rotation) as GameObject;
        StuffPref03.SendMessage("SetSort", "chiken_out");
        StuffPref03.tag = "stuff_chiken";

        GameVar.PAY_PRICE += GameVar.Get_Stuff_Price();
        aJungjaTouchManager.SetPayStuffPrice();
    }
    
    void stuff04_work()
    {
        if(!GameVar.JJAJANG_FACTORY_OPEN)
            return;
        
        if(!GameVar.FACTORY_LINE04_WORK)
            return;
        
        if (GameVar.WHERE_INDEX == 2)
        {
            SoundManager.GetInstance.PlaySound("taza", false);
        }

        stuff04_pos_vec.x = stuff04_t.position.x + Random.Range(-20f, 20f);
        stuff04_pos_vec.y = stuff04_t.position.y;
        stuff04_pos_vec.z = -10.0f;
        
        StuffPref04 = Instantiate(stuff, stuff04_pos_vec, stuff.transform.rotation) as GameObject;
        StuffPref04.SendMessage("SetSort", "jjajang_out");
        StuffPref04.tag = "stuff_jjajang";

        GameVar.PAY_PRICE += GameVar.Get_Stuff_Price();
        aJungjaTouchManager.SetPayStuffPrice();
    }
    
    /// <summary>
    /// Moves every pizza-tagged object into pizza storage, but only once that storage is open.
    /// </summary>
    public void cargo01()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        
        if(!GameVar.PIZZA_CARGO_OPEN)
        {
            aJungjaTouchManager.AlertMessage("먼저 피자창고를 설치하세요");
            return;
        }
        
        CARGO_FULL = false;
        sent_count = 0;
        
        // The array is a snapshot of the objects that exist now; Destroy takes effect at the end
        // of the frame, so the loop sees every found object.
        GameObject[] PackContainer = GameObject.FindGameObjectsWithTag ("stuff_pizza");
        
        foreach(GameObject h in PackContainer)
        {
            // Each pack adds the same amount, so after one pack fails, every later pack fails too.
            // For example, with total 90, 5 per pack and capacity 100, two packs move (95, then
            // 100) and the rest stay in the scene with CARGO_FULL set.
            if(GameVar.PIZZA_TOTAL_AMOUNT + GameVar.PIZZA_AMOUNT_IN_PACK <= GameVar.PIZZA_TOTAL_CARGO_AVILITY)
            {
                GameVar.PIZZA_TOTAL_AMOUNT += GameVar.PIZZA_AMOUNT_IN_PACK;
                sent_count++;
                Destroy(h);
            }
            else
            {
                CARGO_FULL = true;
            }
        }

        // Called even when nothing moved, so the storage display always reflects the current
        // totals.
        aCargoManager.SetCargoPack();

        if(!CARGO_FULL)
            aJungjaTouchManager.SuccessMessage((sent_count * GameVar.PIZZA_AMOUNT_IN_PACK)+"팩을 창고로 보냈음");
        else
            aJungjaTouchManager.SuccessMessage((sent_count * GameVar.PIZZA_AMOUNT_IN_PACK)+"팩을 창고로 보냈음. 피자창고가 꽉 찼습니다.");
    }
    
    /// <summary>
    /// Same flow as cargo01 for stuff_dduck objects and the DDUCK storage totals.
    /// </summary>
    public void cargo02()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        
        if(!GameVar.DDUCK_CARGO_OPEN)
        {
            aJungjaTouchManager.AlertMessage("먼저 떡볶이창고를 설치하세요");
            return;
        }
        
        CARGO_FULL = false;
        sent_count = 0;
        
        GameObject[] PackContainer = GameObject.FindGameObjectsWithTag ("stuff_dduck");
        
        foreach(GameObject h in PackContainer)
        {
            if(GameVar.DDUCK_TOTAL_AMOUNT + GameVar.DDUCK_AMOUNT_IN_PACK <= GameVar.DDUCK_TOTAL_CARGO_AVILITY)
            {
                GameVar.DDUCK_TOTAL_AMOUNT += GameVar.DDUCK_AMOUNT_IN_PACK;
                sent_count++;
                Destroy(h);
            }
            else
            {
                CARGO_FULL = true;
            }
        }
        
        aCargoManager.SetCargoPack();

        if(!CARGO_FULL)
            aJungjaTouchManager.SuccessMessage((sent_count * GameVar.DDUCK_AMOUNT_IN_PACK)+"팩을 창고로 보냈음");
        else
            aJungjaTouchManager.SuccessMessage((sent_count * GameVar.DDUCK_AMOUNT_IN_PACK)+"팩을 창고로 보냈음. 떡볶이창고가 꽉 찼습니다.");
    }
    
    /// <summary>
    /// Same flow as cargo01 for stuff_chiken objects and the CHIKEN storage totals.
    /// </summary>
    public void cargo03()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        
        if(!GameVar.CHIKEN_CARGO_OPEN)
        {
            aJungjaTouchManager.AlertMessage("먼저 치킨창고를 설치하세요");
            return;
        }
        
        CARGO_FULL = false;
        sent_count = 0;
        
        GameObject[] PackContainer = GameObject.FindGameObjectsWithTag ("stuff_chiken");
        
        foreach(GameObject h in PackContainer)
        {
            if(GameVar.CHIKEN_TOTAL_AMOUNT + GameVar.CHIKEN_AMOUNT_IN_PACK <= GameVar.CHIKEN_TOTAL_CARGO_AVILITY)
            {
                GameVar.CHIKEN_TOTAL_AMOUNT += GameVar.CHIKEN_AMOUNT_IN_PACK;
                sent_count++;
                Destroy(h);
            }
            else
            {
                CARGO_FULL = true;
            }
        }
        
        aCargoManager.SetCargoPack();

        if(!CARGO_FULL)
            aJungjaTouchManager.SuccessMessage((sent_count * GameVar.CHIKEN_AMOUNT_IN_PACK)+"팩을 창고로 보냈음");
        else
            aJungjaTouchManager.SuccessMessage((sent_count * GameVar.CHIKEN_AMOUNT_IN_PACK)+"팩을 창고로 보냈음. 치킨창고가 꽉 찼습니다.");
    }
    
    /// <summary>
    /// Same flow as cargo01 for stuff_jjajang objects and the JJAJANG storage totals.
    /// </summary>
    public void cargo04()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        
        if(!GameVar.JJAJANG_CARGO_OPEN)
        {
            aJungjaTouchManager.AlertMessage("먼저 짜장면창고를 설치하세요");
            return;
        }
        
        CARGO_FULL = false;
        sent_count = 0;
        
        GameObject[] PackContainer = GameObject.FindGameObjectsWithTag ("stuff_jjajang");
        
        foreach(GameObject h in PackContainer)
        {
            if(GameVar.JJAJANG_TOTAL_AMOUNT + GameVar.JJAJANG_AMOUNT_IN_PACK <= GameVar.JJAJANG_TOTAL_CARGO_AVILITY)
            {
                GameVar.JJAJANG_TOTAL_AMOUNT += GameVar.JJAJANG_AMOUNT_IN_PACK;
                sent_count++;
                Destroy(h);
            }
            else
            {
                CARGO_FULL = true;
            }
        }
        
        aCargoManager.SetCargoPack();

        if(!CARGO_FULL)
            aJungjaTouchManager.SuccessMessage((sent_count * GameVar.JJAJANG_AMOUNT_IN_PACK)+"팩을 창고로 보냈음");
        else
            aJungjaTouchManager.SuccessMessage((sent_count * GameVar.JJAJANG_AMOUNT_IN_PACK)+"팩을 창고로 보냈음. 짜장면창고가 꽉 찼습니다.");
    }
    
    public void stop01()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        
        if(!GameVar.PIZZA_FACTORY_OPEN)
        {
            aJungjaTouchManager.AlertMessage("피자생산 기계를 먼저 설치하세요");
            return;
        }
        
        // Stopping shows the warning and relabels the button to start; starting reverses both, so
        // label, warning and flag stay in step.
        if(GameVar.FACTORY_LINE01_WORK)
        {
            GameVar.FACTORY_LINE01_WORK = false;
            line_work_warning01.SetActive(true);
            line_work_txt01.text = "가동시작";
            aJungjaTouchManager.SuccessMessage("라인1번 가동중단!");
        }
        else
        {
            GameVar.FACTORY_LINE01_WORK = true;
            line_work_warning01.SetActive(false);
            line_work_txt01.text = "가동중단";
            aJungjaTouchManager.SuccessMessage("라인1번 가동시작!");
        }
    }
    
    public void stop02()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        
        if(!GameVar.DDUCK_FACTORY_OPEN)
        {
            aJungjaTouchManager.AlertMessage("떡볶이생산 기계를 먼저 설치하세요");
            return;
        }
        
        if(GameVar.FACTORY_LINE02_WORK)
        {
            GameVar.FACTORY_LINE02_WORK = false;
            line_work_warning02.SetActive(true);
            line_work_txt02.text = "가동시작";
            aJungjaTouchManager.SuccessMessage("라인2번 가동중단!");
        }
        else
        {
            GameVar.FACTORY_LINE02_WORK = true;
            line_work_warning02.SetActive(false);
            line_work_txt02.text = "가동중단";
            aJungjaTouchManager.SuccessMessage("라인2번 가동시작!");
        }
    }
    
    public void stop03()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        
        if(!GameVar.CHIKEN_FACTORY_OPEN)
        {
            aJungjaTouchManager.AlertMessage("치킨생산 기계를 먼저 설치하세요");
            return;
        }
        
        if(GameVar.FACTORY_LINE03_WORK)
        {
            GameVar.FACTORY_LINE03_WORK = false;
            line_work_warning03.SetActive(true);
            line_work_txt03.text = "가동시작";
            aJungjaTouchManager.SuccessMessage("라인3번 가동중단!");
        }
        else
        {
            GameVar.FACTORY_LINE03_WORK = true;
            line_work_warning03.SetActive(false);
            line_work_txt03.text = "가동중단";
            aJungjaTouchManager.SuccessMessage("라인3번 가동시작!");
        }
    }
    
    public void stop04()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        
        if(!GameVar.JJAJANG_FACTORY_OPEN)
        {
            aJungjaTouchManager.AlertMessage("짜장면생산 기계를 먼저 설치하세요");
            return;
        }
        
        if(GameVar.FACTORY_LINE04_WORK)
        {
            GameVar.FACTORY_LINE04_WORK = false;
            line_work_warning04.SetActive(true);
            line_work_txt04.text = "가동시작";
            aJungjaTouchManager.SuccessMessage("라인4번 가동중단!");
        }
        else
        {
            GameVar.FACTORY_LINE04_WORK = true;
            line_work_warning04.SetActive(false);
            line_work_txt04.text = "가동중단";
            aJungjaTouchManager.SuccessMessage("라인4번 가동시작!");
        }
    }
}
