/*
 * Keeps the background scene in step with the game state held in the static GameVar class and in
 * PlayerPrefs. Start caches its child objects by name and two managers by tag, then calls the five
 * public Set methods, which switch the staff figures, desks, factories, shop items, trophies and
 * gibu objects on or off. Those methods read the current state on each call, so calling one again
 * redraws its part. The Calcul_ methods turn open desks, building counts, saved pack levels and
 * the top building into a stock value, which SetStock shows and keeps as a saved record.
 * staff_call maps event strings to UIManager warnings and timed speech bubbles, the fever_
 * coroutines flash a fire child, and the num_check methods gate hiring and show alerts.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// Must sit on an object whose direct children include every name that Start looks up, plus
/// BG_FACTORY, BG_GROUND01 and BG_GROUND02; the scene also needs active objects tagged jungja_touch
/// and ui_manager.
/// </summary>
public class BGManager : MonoBehaviour
{


    #region 인스턴스, 오브젝트
    /// <summary>
    /// Found by tag in Start and used only to show the hiring alerts in the num_check methods.
    /// </summary>
    JungjaTouchManager aJungjaTouchManager;
    /// <summary>
    /// Found by tag in Start; staff_call takes its warning enumerators and runs them with this
    /// object's StartCoroutine, so the warnings run on BGManager rather than on the UIManager.
    /// </summary>
    UIManager aUIManager;

    /// <summary>
    /// Eleven staff figures; SetStuff switches each one on once its ALBA level reaches 1, and each
    /// one has its own fever_ coroutine.
    /// </summary>
    GameObject betman;
    GameObject superman;
    GameObject baby;
    GameObject ebulle;
    GameObject girl;
    GameObject bee;
    GameObject husuabi;
    GameObject hulk;
    GameObject worrior;
    GameObject god;
    GameObject ironman;

    /// <summary>
    /// First-floor desks, three per food line; their open flags drive visibility in SetStuff, the
    /// desk part of the stock value and the desk count in num_check_1f_staff.
    /// </summary>
    GameObject desk_pizza_01;
    GameObject desk_pizza_02;
    GameObject desk_pizza_03;
    GameObject desk_dduck_01;
    GameObject desk_dduck_02;
    GameObject desk_dduck_03;
    GameObject desk_chiken_01;
    GameObject desk_chiken_02;
    GameObject desk_chiken_03;
    GameObject desk_jjajang_01;
    GameObject desk_jjajang_02;
    GameObject desk_jjajang_03;
    
    /// <summary>
    /// Second-floor desks; Start finds them under the scene names desk_global_01 to desk_global_04,
    /// not under these field names.
    /// </summary>
    GameObject desk_global01_brazil;
    GameObject desk_global02_japan;
    GameObject desk_global03_british;
    GameObject desk_global04_america;
    
    /// <summary>
    /// Each factory object is paired with the tk2dSprite on its img child, whose sprite SetFactory
    /// swaps according to the factory level.
    /// </summary>
    GameObject factory_pizza;
    tk2dSprite factory_pizza_img;
    GameObject factory_dduck;
    tk2dSprite factory_dduck_img;
    GameObject factory_chiken;
    tk2dSprite factory_chiken_img;
    GameObject factory_jjajang;
    tk2dSprite factory_jjajang_img;
    
    /// <summary>
    /// Shop items, each set both ways in SetShop from its GameVar flag; the MODEM, JUNGSUGI, TILE,
    /// CHUNGSOBU and TREE flags also gate hiring in the num_check methods.
    /// </summary>
    GameObject modem;
    GameObject jungsugi;
    GameObject tile;
    GameObject chungsobu;
    GameObject dongsang;
    GameObject robot;
    GameObject sedan;
    GameObject tree;
    /// <summary>
    /// Trophies 3 to 10 also add percentage bonuses in GetCurrentTotalStockPrice; trophies 1 and 2
    /// are only shown.
    /// </summary>
    GameObject tropy_1;
    GameObject tropy_2;
    GameObject tropy_3;
    GameObject tropy_4;
    GameObject tropy_5;
    GameObject tropy_6;
    GameObject tropy_7;
    GameObject tropy_8;
    GameObject tropy_9;
    GameObject tropy_10;
    #endregion


    #region 알바생
    /// <summary>
    /// Each public TextMesh sits inside a bubble object, its transform parent, which the talk
    /// coroutines show and hide; the paired bool is true while that bubble's coroutine is running.
    /// </summary>
    public TextMesh staff01_talk_txt;
    bool STAFF01_TALKING = false;
    /// <summary>
    /// The doubled number marks the empty-cargo bubble of the same food line: 01 and 0101 are both
    /// pizza, 02 and 0202 dduck, 03 and 0303 chiken, 04 and 0404 jjajang.
    /// </summary>
    public TextMesh staff0101_talk_txt;
    bool STAFF0101_TALKING = false;

    public TextMesh staff02_talk_txt;
    bool STAFF02_TALKING = false;
    public TextMesh staff0202_talk_txt;
    bool STAFF0202_TALKING = false;

    public TextMesh staff03_talk_txt;
    bool STAFF03_TALKING = false;
    public TextMesh staff0303_talk_txt;
    bool STAFF0303_TALKING = false;

    public TextMesh staff04_talk_txt;
    bool STAFF04_TALKING = false;
    public TextMesh staff0404_talk_txt;
    bool STAFF0404_TALKING = false;
    #endregion


    /// <summary>
    /// Assigned in the Inspector; SetStock writes either the formatted stock value or a fixed label
    /// into it.
    /// </summary>
    public TextMesh stock_txt;
    /// <summary>
    /// Holds the last value computed by SetStock, trophy bonuses included.
    /// </summary>
    int current_stock_price;

    /// <summary>
    /// Looks up every reference before calling the Set methods, which dereference them. A missing
    /// child or tag makes .gameObject or GetComponent throw, and Start stops at that point.
    /// </summary>
    void Start()
    {
        // If no active object carries the tag, the lookup returns null and the GetComponent call
        // on it throws.
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
        aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();

        // FindChild with a plain name searches only direct children, so every name here must be a
        // child of this transform itself; this is why the factories are reached through BG_FACTORY
        // below.
        betman = transform.FindChild("betman").gameObject;
        superman = transform.FindChild("superman").gameObject;
        baby = transform.FindChild("baby").gameObject;
        ebulle = transform.FindChild("ebulle").gameObject;
        girl = transform.FindChild("girl").gameObject;
        hulk = transform.FindChild("hulk").gameObject;
        worrior = transform.FindChild("worrior").gameObject;
        god = transform.FindChild("god").gameObject;
        bee = transform.FindChild("bee").gameObject;
        husuabi = transform.FindChild("husuabi").gameObject;
        ironman = transform.FindChild("ironman").gameObject;

        desk_pizza_01 = transform.FindChild("desk_pizza_01").gameObject;
        desk_pizza_02 = transform.FindChild("desk_pizza_02").gameObject;
        desk_pizza_03 = transform.FindChild("desk_pizza_03").gameObject;
        desk_dduck_01 = transform.FindChild("desk_dduck_01").gameObject;
        desk_dduck_02 = transform.FindChild("desk_dduck_02").gameObject;
        desk_dduck_03 = transform.FindChild("desk_dduck_03").gameObject;
        desk_chiken_01 = transform.FindChild("desk_chiken_01").gameObject;
        desk_chiken_02 = transform.FindChild("desk_chiken_02").gameObject;
        desk_chiken_03 = transform.FindChild("desk_chiken_03").gameObject;
        desk_jjajang_01 = transform.FindChild("desk_jjajang_01").gameObject;
        desk_jjajang_02 = transform.FindChild("desk_jjajang_02").gameObject;
        desk_jjajang_03 = transform.FindChild("desk_jjajang_03").gameObject;


        // The scene names are numbered, while the fields carry other names, so renaming in the
        // scene means changing these strings and not the fields.
        desk_global01_brazil = transform.FindChild("desk_global_01").gameObject;
        desk_global02_japan = transform.FindChild("desk_global_02").gameObject;
        desk_global03_british = transform.FindChild("desk_global_03").gameObject;
        desk_global04_america = transform.FindChild("desk_global_04").gameObject;


        // Factories sit one level down under BG_FACTORY, and each sprite sits on an img child of
        // its factory.
        factory_pizza = transform.FindChild("BG_FACTORY").FindChild("factory_pizza").gameObject;
        factory_pizza_img = factory_pizza.transform.FindChild("img").gameObject.GetComponent<tk2dSprite>();
        factory_dduck = transform.FindChild("BG_FACTORY").FindChild("factory_dduck").gameObject;
        factory_dduck_img = factory_dduck.transform.FindChild("img").gameObject.GetComponent<tk2dSprite>();
        factory_chiken = transform.FindChild("BG_FACTORY").FindChild("factory_chiken").gameObject;
        factory_chiken_img = factory_chiken.transform.FindChild("img").gameObject.GetComponent<tk2dSprite>();
        factory_jjajang = transform.FindChild("BG_FACTORY").FindChild("factory_jjajang").gameObject;
        factory_jjajang_img = factory_jjajang.transform.FindChild("img").gameObject.GetComponent<tk2dSprite>();



        modem = transform.FindChild("modem").gameObject;
        jungsugi = transform.FindChild("jungsugi").gameObject;
        chungsobu = transform.FindChild("chungsobu").gameObject;
        // dongsang, sedan and tree are found under the scene names kim_dongsang, car and x_tree.
        dongsang = transform.FindChild("kim_dongsang").gameObject;
        robot = transform.FindChild("robot").gameObject;
        sedan = transform.FindChild("car").gameObject;
        tree = transform.FindChild("x_tree").gameObject;
        tropy_1 = transform.FindChild("tropy_1").gameObject;
        tropy_2 = transform.FindChild("tropy_2").gameObject;
        tropy_3 = transform.FindChild("tropy_3").gameObject;
        tropy_4 = transform.FindChild("tropy_4").gameObject;
        tropy_5 = transform.FindChild("tropy_5").gameObject;
        tropy_6 = transform.FindChild("tropy_6").gameObject;
        tropy_7 = transform.FindChild("tropy_7").gameObject;
        tropy_8 = transform.FindChild("tropy_8").gameObject;
        tropy_9 = transform.FindChild("tropy_9").gameObject;
        tropy_10 = transform.FindChild("tropy_10").gameObject;


        // Each Set method touches its own objects, and SetStock reads only GameVar, PlayerPrefs
        // and stock_txt, so the order of these five calls does not change the result.
        SetStock();
        SetStuff();
        SetFactory();
        SetShop();
        SetGibu();
    }



    /// <summary>
    /// Recomputes the total stock value, raises the saved record if needed and writes the display
    /// text.
    /// </summary>
    public void SetStock()
    {
        current_stock_price = GetCurrentTotalStockPrice();
        // Keeps the highest value ever computed: with a saved record of 5,000, a current value of
        // 4,800 leaves it alone, while 5,200 replaces it. The record is updated whether or not the
        // value is shown below.
        if (current_stock_price > PlayerPrefs.GetInt("record_stock", 0))
        {
            PlayerPrefs.SetInt("record_stock", current_stock_price);
        }

        // When GameVar.KOSDAQ is false the text shows a fixed Korean label instead of the number,
        // yet current_stock_price and the record above are still set.
        if(GameVar.KOSDAQ) {
            // The n0 format gives group separators and no decimals, so 12800 shows as 12,800
            // followed by the won sign where the current culture uses commas.
            stock_txt.text = current_stock_price.ToString("n0") + "원";
        } else {
            stock_txt.text = "코스닥 미등록";
        }
    }

    /// <summary>
    /// Base value before trophy bonuses: the plain sum of the six Calcul_ parts, which
    /// GetCurrentTotalStockPrice uses as the base of each percentage. With every part at its top
    /// case the sum is 15,200 + 7,500 + 140,000 + 127,850 + 340,000 + 325,000 = 955,550.
    /// </summary>
    public int GetCurrentStockPrice_Except_Tropy()
    {
        return Calcul_Stock_Staff()
            + Calcul_Stock_GamengNum()
            + Calcul_Stock_Star()
            + Calcul_Stock_GlobalBuildingNum()
            + Calcul_Stock_GlobalStar()
            + Calcul_top_build();
    }

    public int GetCurrentTotalStockPrice()
    {
        // Adds to the base a bonus for each owned trophy from 3 to 10: 2% for 3 and 4, 3% for 5
        // and 6, 4% for 7 and 8, 5% for 9 and 10, so at most 28% in all. Each bonus is base *
        // percent / 100 in integer math and truncates: with a base of 10,000 and trophies 3 and 9
        // the result is 10,000 + 200 + 500 = 10,700, and a base of 149 with trophy 3 adds 298 /
        // 100 = 2. Multiplying before dividing stops small bases from dropping to 0, and even
        // 955,550 * 5 stays far inside int range.
        return Calcul_Stock_Staff()
            + Calcul_Stock_GamengNum()
            + Calcul_Stock_Star()
            + Calcul_Stock_GlobalBuildingNum()
            + Calcul_Stock_GlobalStar()
            + Calcul_top_build()
            + ((GameVar.TROPY_3) ? GetCurrentStockPrice_Except_Tropy() * 2 / 100 : 0)
            + ((GameVar.TROPY_4) ? GetCurrentStockPrice_Except_Tropy() * 2 / 100 : 0)
            + ((GameVar.TROPY_5) ? GetCurrentStockPrice_Except_Tropy() * 3 / 100 : 0)
            + ((GameVar.TROPY_6) ? GetCurrentStockPrice_Except_Tropy() * 3 / 100 : 0)
            + ((GameVar.TROPY_7) ? GetCurrentStockPrice_Except_Tropy() * 4 / 100 : 0)
            + ((GameVar.TROPY_8) ? GetCurrentStockPrice_Except_Tropy() * 4 / 100 : 0)
            + ((GameVar.TROPY_9) ? GetCurrentStockPrice_Except_Tropy() * 5 / 100 : 0)
            + ((GameVar.TROPY_10) ? GetCurrentStockPrice_Except_Tropy() * 5 / 100 : 0);
    }

    #region 알바생 배치
    /// <summary>
    /// Shows staff figures and desks from GameVar. A figure is switched on once its ALBA level
    /// reaches 1, but a level of 0 or below leaves the figure in whatever state it already has, so
    /// this method never hides one.
    /// </summary>
    public void SetStuff()
    {
        if (GameVar.ALBA01_LEVEL >= 1)
        {
            baby.SetActive(true);
        }

        if (GameVar.ALBA02_LEVEL >= 1)
        {
            ebulle.SetActive(true);
        }

        if (GameVar.ALBA03_LEVEL >= 1)
        {
            bee.SetActive(true);
        }

        if (GameVar.ALBA04_LEVEL >= 1)
        {
            husuabi.SetActive(true);
        }

        if (GameVar.ALBA05_LEVEL >= 1)
        {
            girl.SetActive(true);
        }

        if (GameVar.ALBA06_LEVEL >= 1)
        {
            god.SetActive(true);
        }

        if (GameVar.ALBA07_LEVEL >= 1)
        {
            betman.SetActive(true);
        }

        if (GameVar.ALBA08_LEVEL >= 1)
        {
            superman.SetActive(true);
        }

        if (GameVar.ALBA09_LEVEL >= 1)
        {
            hulk.SetActive(true);
        }

        if (GameVar.ALBA10_LEVEL >= 1)
        {
            worrior.SetActive(true);
        }

        if (GameVar.ALBA11_LEVEL >= 1)
        {
            ironman.SetActive(true);
        }

        // Unlike the figures, desks are set both ways from their open flags, so a false flag hides
        // a desk that was showing.
        desk_pizza_01.SetActive(GameVar.PIZZA_DESK01_OPEN);
        desk_pizza_02.SetActive(GameVar.PIZZA_DESK02_OPEN);
        desk_pizza_03.SetActive(GameVar.PIZZA_DESK03_OPEN);
        desk_dduck_01.SetActive(GameVar.DDUCK_DESK01_OPEN);
        desk_dduck_02.SetActive(GameVar.DDUCK_DESK02_OPEN);
        desk_dduck_03.SetActive(GameVar.DDUCK_DESK03_OPEN);
        desk_chiken_01.SetActive(GameVar.CHIKEN_DESK01_OPEN);
        desk_chiken_02.SetActive(GameVar.CHIKEN_DESK02_OPEN);
        desk_chiken_03.SetActive(GameVar.CHIKEN_DESK03_OPEN);
        desk_jjajang_01.SetActive(GameVar.JJAJANG_DESK01_OPEN);
        desk_jjajang_02.SetActive(GameVar.JJAJANG_DESK02_OPEN);
        desk_jjajang_03.SetActive(GameVar.JJAJANG_DESK03_OPEN);

        desk_global01_brazil.SetActive(GameVar.GLOBAL01_DESK_OPEN);
        desk_global02_japan.SetActive(GameVar.GLOBAL02_DESK_OPEN);
        desk_global03_british.SetActive(GameVar.GLOBAL03_DESK_OPEN);
        desk_global04_america.SetActive(GameVar.GLOBAL04_DESK_OPEN);
    }
    #endregion

    #region 공장짓기
    /// <summary>
    /// Shows each of the four factories from its open flag and picks its machine sprite from its
    /// level. The sprite is chosen even while the factory is hidden, so it is already correct when
    /// the factory is switched on.
    /// </summary>
    public void SetFactory()
    {
        factory_pizza.SetActive(GameVar.PIZZA_FACTORY_OPEN);
        // Levels fall into bands of 20: below 20 gives machin, 20–39 machin01, 40–59 machin02,
        // 60–79 machin03, 80–99 machin04, and 100 or more machin05. For example, level 45 picks
        // machin02, and a negative level falls into the first band.
        if (GameVar.FACTORY_PIZZA_LEVEL < 20)
        {
            factory_pizza_img.SetSprite("machin");
        }
        else if (GameVar.FACTORY_PIZZA_LEVEL >= 20 && GameVar.FACTORY_PIZZA_LEVEL < 40)
        {
            factory_pizza_img.SetSprite("machin01");
        }
        else if (GameVar.FACTORY_PIZZA_LEVEL >= 40 && GameVar.FACTORY_PIZZA_LEVEL < 60)
        {
            factory_pizza_img.SetSprite("machin02");
        }
        else if (GameVar.FACTORY_PIZZA_LEVEL >= 60 && GameVar.FACTORY_PIZZA_LEVEL < 80)
        {
            factory_pizza_img.SetSprite("machin03");
        }
        else if (GameVar.FACTORY_PIZZA_LEVEL >= 80 && GameVar.FACTORY_PIZZA_LEVEL < 100)
        {
            factory_pizza_img.SetSprite("machin04");
        }
        else if (GameVar.FACTORY_PIZZA_LEVEL >= 100)
        {
            factory_pizza_img.SetSprite("machin05");
        }



        // Same bands as the pizza factory, read from FACTORY_DDUCK_LEVEL.
        factory_dduck.SetActive(GameVar.DDUCK_FACTORY_OPEN);
        if (GameVar.FACTORY_DDUCK_LEVEL < 20)
        {
            factory_dduck_img.SetSprite("machin");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 20 && GameVar.FACTORY_DDUCK_LEVEL < 40)
        {
            factory_dduck_img.SetSprite("machin01");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 40 && GameVar.FACTORY_DDUCK_LEVEL < 60)
        {
            factory_dduck_img.SetSprite("machin02");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 60 && GameVar.FACTORY_DDUCK_LEVEL < 80)
        {
            factory_dduck_img.SetSprite("machin03");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 80 && GameVar.FACTORY_DDUCK_LEVEL < 100)
        {
            factory_dduck_img.SetSprite("machin04");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 100)
        {
            factory_dduck_img.SetSprite("machin05");
        }




        // Same bands, read from FACTORY_CHIKEN_LEVEL.
        factory_chiken.SetActive(GameVar.CHIKEN_FACTORY_OPEN);
        if (GameVar.FACTORY_CHIKEN_LEVEL < 20)
        {
            factory_chiken_img.SetSprite("machin");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 20 && GameVar.FACTORY_CHIKEN_LEVEL < 40)
        {
            factory_chiken_img.SetSprite("machin01");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 40 && GameVar.FACTORY_CHIKEN_LEVEL < 60)
        {
            factory_chiken_img.SetSprite("machin02");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 60 && GameVar.FACTORY_CHIKEN_LEVEL < 80)
        {
            factory_chiken_img.SetSprite("machin03");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 80 && GameVar.FACTORY_CHIKEN_LEVEL < 100)
        {
            factory_chiken_img.SetSprite("machin04");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 100)
        {
            factory_chiken_img.SetSprite("machin05");
        }


        // Same bands, read from FACTORY_JJAJANG_LEVEL.
        factory_jjajang.SetActive(GameVar.JJAJANG_FACTORY_OPEN);
        if (GameVar.FACTORY_JJAJANG_LEVEL < 20)
        {
            factory_jjajang_img.SetSprite("machin");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 20 && GameVar.FACTORY_JJAJANG_LEVEL < 40)
        {
            factory_jjajang_img.SetSprite("machin01");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 40 && GameVar.FACTORY_JJAJANG_LEVEL < 60)
        {
            factory_jjajang_img.SetSprite("machin02");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 60 && GameVar.FACTORY_JJAJANG_LEVEL < 80)
        {
            factory_jjajang_img.SetSprite("machin03");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 80 && GameVar.FACTORY_JJAJANG_LEVEL < 100)
        {
            factory_jjajang_img.SetSprite("machin04");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 100)
        {
            factory_jjajang_img.SetSprite("machin05");
        }

    }
    #endregion

    #region 상점 아이템, 트로피
    /// <summary>
    /// Applies bought shop items and shows the trophies from their GameVar flags.
    /// </summary>
    public void SetShop()
    {
        // The floor swap runs only when GameVar.TILE is true: it shows the tile child and hides
        // the badak child under both BG_GROUND01 and BG_GROUND02. When TILE is false, neither
        // child is touched.
        if (GameVar.TILE == true)
        {
            // These children are looked up on every call instead of being cached in Start, so both
            // ground objects need tile and badak children, or the call throws here.
            transform.FindChild("BG_GROUND01").FindChild("tile").gameObject.SetActive(true);
            transform.FindChild("BG_GROUND01").FindChild("badak").gameObject.SetActive(false);
            transform.FindChild("BG_GROUND02").FindChild("tile").gameObject.SetActive(true);
            transform.FindChild("BG_GROUND02").FindChild("badak").gameObject.SetActive(false);
        }

        // Every other item and all ten trophies are set both ways, so a false flag hides an object
        // that was showing.
        modem.SetActive(GameVar.MODEM);
        chungsobu.SetActive(GameVar.CHUNGSOBU);
        jungsugi.SetActive(GameVar.JUNGSUGI);
        dongsang.SetActive(GameVar.DONGSANG);
        robot.SetActive(GameVar.ROBOT);
        sedan.SetActive(GameVar.SEDAN);
        tree.SetActive(GameVar.TREE);
        tropy_1.SetActive(GameVar.TROPY_1);
        tropy_2.SetActive(GameVar.TROPY_2);
        tropy_3.SetActive(GameVar.TROPY_3);
        tropy_4.SetActive(GameVar.TROPY_4);
        tropy_5.SetActive(GameVar.TROPY_5);
        tropy_6.SetActive(GameVar.TROPY_6);
        tropy_7.SetActive(GameVar.TROPY_7);
        tropy_8.SetActive(GameVar.TROPY_8);
        tropy_9.SetActive(GameVar.TROPY_9);
        tropy_10.SetActive(GameVar.TROPY_10);
    }
    #endregion

    #region 기부
    /// <summary>
    /// Sets gibu_1 to gibu_16 from the GameVar flags with the same numbers, one to one. The
    /// children are found by name on each call, so each one must exist under this object, or the
    /// call throws at the first missing one.
    /// </summary>
    public void SetGibu()
    {
        transform.FindChild("gibu_1").gameObject.SetActive(GameVar.GIBU_1);
        transform.FindChild("gibu_2").gameObject.SetActive(GameVar.GIBU_2);
        transform.FindChild("gibu_3").gameObject.SetActive(GameVar.GIBU_3);
        transform.FindChild("gibu_4").gameObject.SetActive(GameVar.GIBU_4);
        transform.FindChild("gibu_5").gameObject.SetActive(GameVar.GIBU_5);
        transform.FindChild("gibu_6").gameObject.SetActive(GameVar.GIBU_6);
        transform.FindChild("gibu_7").gameObject.SetActive(GameVar.GIBU_7);
        transform.FindChild("gibu_8").gameObject.SetActive(GameVar.GIBU_8);
        transform.FindChild("gibu_9").gameObject.SetActive(GameVar.GIBU_9);
        transform.FindChild("gibu_10").gameObject.SetActive(GameVar.GIBU_10);
        transform.FindChild("gibu_11").gameObject.SetActive(GameVar.GIBU_11);
        transform.FindChild("gibu_12").gameObject.SetActive(GameVar.GIBU_12);
        transform.FindChild("gibu_13").gameObject.SetActive(GameVar.GIBU_13);
        transform.FindChild("gibu_14").gameObject.SetActive(GameVar.GIBU_14);
        transform.FindChild("gibu_15").gameObject.SetActive(GameVar.GIBU_15);
        transform.FindChild("gibu_16").gameObject.SetActive(GameVar.GIBU_16);
    }
    #endregion

    #region 알바생 대사
    /// <summary>
    /// Reacts to an event string in two independent stages: first it may start UIManager warnings,
    /// then it may start one speech bubble. Only the four _out strings and the four _cargo_nothing
    /// strings for pizza, dduck, chiken and jjajang do anything; any other string is ignored.
    /// string.Equals compares exactly and is case-sensitive.
    /// </summary>
    public void staff_call(string _s)
    {
        // Any _out event starts UIManager's factory warning, but only while
        // GameVar.FACTORY_WARNING_ING is false.
        if (_s.Equals("pizza_out") || _s.Equals("dduck_out") || _s.Equals("chiken_out") || _s.Equals("jjajang_out"))
        {
            if (!GameVar.FACTORY_WARNING_ING)
            {
                StartCoroutine(aUIManager.factory_warning());
            }
        }
        // An empty-cargo event starts the cargo warning under the same kind of guard with
        // CARGO_WARNING_ING, and also the factory warning, so one event can start two warnings at
        // once.
        if (_s.Equals("pizza_cargo_nothing") || _s.Equals("dduck_cargo_nothing") || _s.Equals("chiken_cargo_nothing") || _s.Equals("jjajang_cargo_nothing"))
        {
            if (!GameVar.CARGO_WARNING_ING)
            {
                StartCoroutine(aUIManager.cargo_warning());
            }
            //공장 떨어짐도 같이
            if (!GameVar.FACTORY_WARNING_ING)
            {
                StartCoroutine(aUIManager.factory_warning());
            }
        }



        // Second stage: each event starts its own bubble coroutine, and the matching bool stops
        // that bubble from restarting while its 8 seconds run. A repeated event during that time
        // is dropped, not queued. For example, dduck_cargo_nothing starts staff0202_talk only when
        // STAFF0202_TALKING is false.
        if (_s.Equals("pizza_out"))
        {
            if (!STAFF01_TALKING)
            {
                StartCoroutine(staff01_talk());
            }
        }
        else if (_s.Equals("dduck_out"))
        {
            if (!STAFF02_TALKING)
            {
                StartCoroutine(staff02_talk());
            }
        }
        else if (_s.Equals("chiken_out"))
        {
            if (!STAFF03_TALKING)
            {
                StartCoroutine(staff03_talk());
            }
        }
        else if (_s.Equals("jjajang_out"))
        {
            if (!STAFF04_TALKING)
            {
                StartCoroutine(staff04_talk());
            }
        }

        else if (_s.Equals("pizza_cargo_nothing"))
        {
            if (!STAFF0101_TALKING)
            {
                StartCoroutine(staff0101_talk());
            }
        }
        else if (_s.Equals("dduck_cargo_nothing"))
        {
            if (!STAFF0202_TALKING)
            {
                StartCoroutine(staff0202_talk());
            }
        }
        else if (_s.Equals("chiken_cargo_nothing"))
        {
            if (!STAFF0303_TALKING)
            {
                StartCoroutine(staff0303_talk());
            }
        }
        else if (_s.Equals("jjajang_cargo_nothing"))
        {
            if (!STAFF0404_TALKING)
            {
                StartCoroutine(staff0404_talk());
            }
        }

    }

    /// <summary>
    /// Shows one speech bubble for 8 seconds. The flag is set before anything else, so a staff_call
    /// arriving while the bubble shows skips starting a second copy; the flag is cleared only after
    /// the bubble is hidden.
    /// </summary>
    IEnumerator staff01_talk()
    {
        STAFF01_TALKING = true;
        // The TextMesh lives inside its bubble, so its parent object is what gets shown and
        // hidden, not the text alone.
        staff01_talk_txt.transform.parent.gameObject.SetActive(true);
        // The pizza overflow message, split into lines with \n because a TextMesh does not wrap on
        // its own.
        staff01_talk_txt.text = "사장님!\n공장에 가보세요!\n피자재료가 넘친데요!";
        // WaitForSeconds counts scaled game time, so a Time.timeScale of 0 keeps the bubble up
        // until time runs again.
        yield return new WaitForSeconds(8f);
        staff01_talk_txt.transform.parent.gameObject.SetActive(false);
        STAFF01_TALKING = false;
    }
    /// <summary>
    /// Same pattern for the pizza empty-cargo bubble; its own flag and TextMesh let it show at the
    /// same time as staff01's bubble.
    /// </summary>
    IEnumerator staff0101_talk()
    {
        STAFF0101_TALKING = true;
        staff0101_talk_txt.transform.parent.gameObject.SetActive(true);
        staff0101_talk_txt.text = "사장님! 창고에\n피자재료가 부족해서\n가맹점 별점이\n떨어진데요!";
        yield return new WaitForSeconds(8f);
        staff0101_talk_txt.transform.parent.gameObject.SetActive(false);
        STAFF0101_TALKING = false;
    }
    /// <summary>
    /// Overflow bubble for the dduck line.
    /// </summary>
    IEnumerator staff02_talk()
    {
        STAFF02_TALKING = true;
        staff02_talk_txt.transform.parent.gameObject.SetActive(true);
        staff02_talk_txt.text = "사장님!\n공장에 가보세요!\n떡볶이재료가 넘친데요!";
        yield return new WaitForSeconds(8f);
        staff02_talk_txt.transform.parent.gameObject.SetActive(false);
        STAFF02_TALKING = false;
    }
    /// <summary>
    /// Empty-cargo bubble for the dduck line.
    /// </summary>
    IEnumerator staff0202_talk()
    {
        STAFF0202_TALKING = true;
        staff0202_talk_txt.transform.parent.gameObject.SetActive(true);
        staff0202_talk_txt.text = "사장님! 창고에\n떡볶이재료가 부족해서\n가맹점 별점이\n떨어진데요!";
        yield return new WaitForSeconds(8f);
        staff0202_talk_txt.transform.parent.gameObject.SetActive(false);
        STAFF0202_TALKING = false;
    }
    /// <summary>
    /// Overflow bubble for the chiken line.
    /// </summary>
    IEnumerator staff03_talk()
    {
        STAFF03_TALKING = true;
        staff03_talk_txt.transform.parent.gameObject.SetActive(true);
        staff03_talk_txt.text = "사장님!\n공장에 가보세요!\n치킨재료가 넘친데요!";
        yield return new WaitForSeconds(8f);
        staff03_talk_txt.transform.parent.gameObject.SetActive(false);
        STAFF03_TALKING = false;
    }
    /// <summary>
    /// Empty-cargo bubble for the chiken line.
    /// </summary>
    IEnumerator staff0303_talk()
    {
        STAFF0303_TALKING = true;
        staff0303_talk_txt.transform.parent.gameObject.SetActive(true);
        staff0303_talk_txt.text = "사장님! 창고에\n치킨재료가 부족해서\n가맹점 별점이\n떨어진데요!";
        yield return new WaitForSeconds(8f);
        staff0303_talk_txt.transform.parent.gameObject.SetActive(false);
        STAFF0303_TALKING = false;
    }
    /// <summary>
    /// Overflow bubble for the jjajang line.
    /// </summary>
    IEnumerator staff04_talk()
    {
        STAFF04_TALKING = true;
        staff04_talk_txt.transform.parent.gameObject.SetActive(true);
        staff04_talk_txt.text = "사장님!\n공장에 가보세요!\n짜장면재료가 넘친데요!";
        yield return new WaitForSeconds(8f);
        staff04_talk_txt.transform.parent.gameObject.SetActive(false);
        STAFF04_TALKING = false;
    }
    /// <summary>
    /// Empty-cargo bubble for the jjajang line.
    /// </summary>
    IEnumerator staff0404_talk()
    {
        STAFF0404_TALKING = true;
        staff0404_talk_txt.transform.parent.gameObject.SetActive(true);
        staff0404_talk_txt.text = "사장님! 창고에\n짜장면재료가 부족해서\n가맹점 별점이\n떨어진데요!";
        yield return new WaitForSeconds(8f);
        staff0404_talk_txt.transform.parent.gameObject.SetActive(false);
        STAFF0404_TALKING = false;
    }
    #endregion

    #region 프로모션 효과

    /// <summary>
    /// Shows this figure's fire child for 1.5 seconds of scaled time. The method returns an
    /// IEnumerator, so nothing happens unless the caller passes it to StartCoroutine. A figure that
    /// is switched off ends the coroutine at once without showing anything.
    /// </summary>
    public IEnumerator fever_betman()
    {
        // activeSelf reads only the figure's own flag, the one SetStuff sets, not whether its
        // parents are active.
        if (!betman.activeSelf)
        {
            yield break;
        }
        // The fire child is found by name twice, once to show it and once to hide it, so the
        // figure needs a direct child named fire.
        betman.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        betman.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash as fever_betman, for the superman figure.
    /// </summary>
    public IEnumerator fever_superman()
    {
        if (!superman.activeSelf)
        {
            yield break;
        }
        superman.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        superman.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash, for the baby figure.
    /// </summary>
    public IEnumerator fever_baby()
    {
        if (!baby.activeSelf)
        {
            yield break;
        }
        baby.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        baby.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash, for the ebulle figure.
    /// </summary>
    public IEnumerator fever_ebulle()
    {
        if (!ebulle.activeSelf)
        {
            yield break;
        }
        ebulle.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        ebulle.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash, for the girl figure.
    /// </summary>
    public IEnumerator fever_girl()
    {
        if (!girl.activeSelf)
        {
            yield break;
        }
        girl.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        girl.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash, for the hulk figure.
    /// </summary>
    public IEnumerator fever_hulk()
    {
        if (!hulk.activeSelf)
        {
            yield break;
        }
        hulk.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        hulk.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash, for the worrior figure.
    /// </summary>
    public IEnumerator fever_worrior()
    {
        if (!worrior.activeSelf)
        {
            yield break;
        }
        worrior.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        worrior.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash, for the god figure.
    /// </summary>
    public IEnumerator fever_god()
    {
        if (!god.activeSelf)
        {
            yield break;
        }
        god.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        god.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash, for the bee figure.
    /// </summary>
    public IEnumerator fever_bee()
    {
        if (!bee.activeSelf)
        {
            yield break;
        }
        bee.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        bee.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash, for the husuabi figure.
    /// </summary>
    public IEnumerator fever_husuabi()
    {
        if (!husuabi.activeSelf)
        {
            yield break;
        }
        husuabi.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        husuabi.transform.FindChild("fire").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same flash, for the ironman figure.
    /// </summary>
    public IEnumerator fever_ironman()
    {
        if (!ironman.activeSelf)
        {
            yield break;
        }
        ironman.transform.FindChild("fire").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        ironman.transform.FindChild("fire").gameObject.SetActive(false);
    }

    #endregion

    #region 주식
    /// <summary>
    /// Desk part of the stock value: each open first-floor desk adds 100, 200 or 1,000 for its 01,
    /// 02 or 03 slot, and the global desks add 1,000, 2,000, 3,000 and 4,000. With pizza desks 01
    /// and 02 and global desk 01 open the result is 100 + 200 + 1,000 = 1,300; with every desk open
    /// it is 5,200 + 10,000 = 15,200.
    /// </summary>
    public int Calcul_Stock_Staff()
    {
        int stock = 0;

        if (GameVar.PIZZA_DESK01_OPEN)
        {
            stock = stock + 100;
        }
        if (GameVar.PIZZA_DESK02_OPEN)
        {
            stock = stock + 200;
        }
        if (GameVar.PIZZA_DESK03_OPEN)
        {
            stock = stock + 1000;
        }

        if (GameVar.DDUCK_DESK01_OPEN)
        {
            stock = stock + 100;
        }
        if (GameVar.DDUCK_DESK02_OPEN)
        {
            stock = stock + 200;
        }
        if (GameVar.DDUCK_DESK03_OPEN)
        {
            stock = stock + 1000;
        }

        if (GameVar.CHIKEN_DESK01_OPEN)
        {
            stock = stock + 100;
        }
        if (GameVar.CHIKEN_DESK02_OPEN)
        {
            stock = stock + 200;
        }
        if (GameVar.CHIKEN_DESK03_OPEN)
        {
            stock = stock + 1000;
        }

        if (GameVar.JJAJANG_DESK01_OPEN)
        {
            stock = stock + 100;
        }
        if (GameVar.JJAJANG_DESK02_OPEN)
        {
            stock = stock + 200;
        }
        if (GameVar.JJAJANG_DESK03_OPEN)
        {
            stock = stock + 1000;
        }

        if (GameVar.GLOBAL01_DESK_OPEN)
        {
            stock = stock + 1000;
        }
        if (GameVar.GLOBAL02_DESK_OPEN)
        {
            stock = stock + 2000;
        }
        if (GameVar.GLOBAL03_DESK_OPEN)
        {
            stock = stock + 3000;
        }
        if (GameVar.GLOBAL04_DESK_OPEN)
        {
            stock = stock + 4000;
        }

        return stock;
    }

    /// <summary>
    /// Looks up a fixed amount for CURRENT_BUILD_NUM from 1 to 20. The chain is exclusive, so only
    /// one amount is added, and any value outside 1–20, 0 included, gives 0.
    /// </summary>
    public int Calcul_Stock_GamengNum()
    {
        int stock = 0;

        // The steps grow with the count: +250 per step up to 9 (300, 550, … 2,300), +350 from 10
        // to 14, +450 for 15 and 16, +500 for 17 and 18, then +650 and +900, ending at 7,500 for
        // 20. For example, 12 gives 3,350.
        if (GameVar.CURRENT_BUILD_NUM == 1)
        {
            stock = stock + 300;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 2)
        {
            stock = stock + 550;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 3)
        {
            stock = stock + 800;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 4)
        {
            stock = stock + 1050;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 5)
        {
            stock = stock + 1300;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 6)
        {
            stock = stock + 1550;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 7)
        {
            stock = stock + 1800;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 8)
        {
            stock = stock + 2050;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 9)
        {
            stock = stock + 2300;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 10)
        {
            stock = stock + 2650;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 11)
        {
            stock = stock + 3000;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 12)
        {
            stock = stock + 3350;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 13)
        {
            stock = stock + 3700;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 14)
        {
            stock = stock + 4050;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 15)
        {
            stock = stock + 4500;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 16)
        {
            stock = stock + 4950;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 17)
        {
            stock = stock + 5450;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 18)
        {
            stock = stock + 5950;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 19)
        {
            stock = stock + 6600;
        }
        else if (GameVar.CURRENT_BUILD_NUM == 20)
        {
            stock = stock + 7500;
        }
        return stock;
    }

    /// <summary>
    /// Fixed amount for CURRENT_GLOBAL_BUILD_NUM from 1 to 4: 22,500, 43,500, 65,600 or 127,850;
    /// any other value gives 0. Each amount is a total for that count, so 2 gives 43,500, not
    /// 22,500 + 43,500.
    /// </summary>
    public int Calcul_Stock_GlobalBuildingNum()
    {
        int stock = 0;
        if (GameVar.CURRENT_GLOBAL_BUILD_NUM == 1)
        {
            stock = stock + 22500;
        }
        else if (GameVar.CURRENT_GLOBAL_BUILD_NUM == 2)
        {
            stock = stock + 43500;
        }
        else if (GameVar.CURRENT_GLOBAL_BUILD_NUM == 3)
        {
            stock = stock + 65600;
        }
        else if (GameVar.CURRENT_GLOBAL_BUILD_NUM == 4)
        {
            stock = stock + 127850;
        }

        return stock;
    }

    /// <summary>
    /// Flat 325,000 when GameVar.TOP_BUILD is true, otherwise 0.
    /// </summary>
    public int Calcul_top_build()
    {
        int stock = 0;
        if (GameVar.TOP_BUILD)
        {
            stock = stock + 325000;
        }
        return stock;
    }

    /// <summary>
    /// Sums a star amount over twenty saved pack keys, five per food line (pizza, dduck, chiken,
    /// jjajang) numbered 00 to 04. A saved level of 1 to 5 maps to 300, 1,500, 3,000, 5,000 or
    /// 7,000; a missing key reads as 0 and adds nothing, like any value outside 1–5. For example,
    /// pizza04_pack = 3 and dduck00_pack = 5 give 3,000 + 7,000 = 10,000.
    /// </summary>
    public int Calcul_Stock_Star()
    {
        int stock = 0;
        // Each key is read again for every level test, but the tests compare for equality, so at
        // most one of the five can add for a given key.
        if (PlayerPrefs.GetInt("pizza04_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("pizza04_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("pizza04_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("pizza04_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("pizza04_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("pizza03_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("pizza03_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("pizza03_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("pizza03_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("pizza03_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("pizza02_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("pizza02_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("pizza02_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("pizza02_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("pizza02_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("pizza01_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("pizza01_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("pizza01_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("pizza01_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("pizza01_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("pizza00_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("pizza00_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("pizza00_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("pizza00_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("pizza00_pack", 0) == 5)
        {
            stock = stock + 7000;
        }



        // Same five-level table, for the dduck keys.
        if (PlayerPrefs.GetInt("dduck04_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("dduck04_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("dduck04_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("dduck04_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("dduck04_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("dduck03_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("dduck03_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("dduck03_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("dduck03_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("dduck03_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("dduck02_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("dduck02_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("dduck02_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("dduck02_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("dduck02_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("dduck01_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("dduck01_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("dduck01_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("dduck01_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("dduck01_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("dduck00_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("dduck00_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("dduck00_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("dduck00_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("dduck00_pack", 0) == 5)
        {
            stock = stock + 7000;
        }



        // Same five-level table, for the chiken keys.
        if (PlayerPrefs.GetInt("chiken04_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("chiken04_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("chiken04_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("chiken04_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("chiken04_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("chiken03_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("chiken03_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("chiken03_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("chiken03_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("chiken03_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("chiken02_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("chiken02_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("chiken02_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("chiken02_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("chiken02_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("chiken01_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("chiken01_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("chiken01_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("chiken01_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("chiken01_pack", 0) == 5)
        {



            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("chiken00_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("chiken00_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("chiken00_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("chiken00_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("chiken00_pack", 0) == 5)
        {
            stock = stock + 7000;
        }


        // Same five-level table, for the jjajang keys.
        if (PlayerPrefs.GetInt("jjajang04_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("jjajang04_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("jjajang04_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("jjajang04_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("jjajang04_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("jjajang03_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("jjajang03_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("jjajang03_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("jjajang03_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("jjajang03_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("jjajang02_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("jjajang02_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("jjajang02_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("jjajang02_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("jjajang02_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("jjajang01_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("jjajang01_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("jjajang01_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("jjajang01_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("jjajang01_pack", 0) == 5)
        {
            stock = stock + 7000;
        }

        if (PlayerPrefs.GetInt("jjajang00_pack", 0) == 1)
        {
            stock = stock + 300;
        }
        if (PlayerPrefs.GetInt("jjajang00_pack", 0) == 2)
        {
            stock = stock + 1500;
        }
        if (PlayerPrefs.GetInt("jjajang00_pack", 0) == 3)
        {
            stock = stock + 3000;
        }
        if (PlayerPrefs.GetInt("jjajang00_pack", 0) == 4)
        {
            stock = stock + 5000;
        }
        if (PlayerPrefs.GetInt("jjajang00_pack", 0) == 5)
        {
            stock = stock + 7000;
        }



        return stock;
    }

    /// <summary>
    /// Same scheme for the four global pack keys with larger amounts: levels 1 to 5 add 15,000,
    /// 23,220, 35,760, 53,300 or 85,000 each, so all four at level 5 add 340,000, and any other
    /// value adds 0.
    /// </summary>
    public int Calcul_Stock_GlobalStar()
    {
        int stock = 0;

        if (PlayerPrefs.GetInt("global01_pack", 0) == 1)
        {
            stock = stock + 15000;
        }
        if (PlayerPrefs.GetInt("global01_pack", 0) == 2)
        {
            stock = stock + 23220;
        }
        if (PlayerPrefs.GetInt("global01_pack", 0) == 3)
        {
            stock = stock + 35760;
        }
        if (PlayerPrefs.GetInt("global01_pack", 0) == 4)
        {
            stock = stock + 53300;
        }
        if (PlayerPrefs.GetInt("global01_pack", 0) == 5)
        {
            stock = stock + 85000;
        }

        if (PlayerPrefs.GetInt("global02_pack", 0) == 1)
        {
            stock = stock + 15000;
        }
        if (PlayerPrefs.GetInt("global02_pack", 0) == 2)
        {
            stock = stock + 23220;
        }
        if (PlayerPrefs.GetInt("global02_pack", 0) == 3)
        {
            stock = stock + 35760;
        }
        if (PlayerPrefs.GetInt("global02_pack", 0) == 4)
        {
            stock = stock + 53300;
        }
        if (PlayerPrefs.GetInt("global02_pack", 0) == 5)
        {
            stock = stock + 85000;
        }

        if (PlayerPrefs.GetInt("global03_pack", 0) == 1)
        {
            stock = stock + 15000;
        }
        if (PlayerPrefs.GetInt("global03_pack", 0) == 2)
        {
            stock = stock + 23220;
        }
        if (PlayerPrefs.GetInt("global03_pack", 0) == 3)
        {
            stock = stock + 35760;
        }
        if (PlayerPrefs.GetInt("global03_pack", 0) == 4)
        {
            stock = stock + 53300;
        }
        if (PlayerPrefs.GetInt("global03_pack", 0) == 5)
        {
            stock = stock + 85000;
        }

        if (PlayerPrefs.GetInt("global04_pack", 0) == 1)
        {
            stock = stock + 15000;
        }
        if (PlayerPrefs.GetInt("global04_pack", 0) == 2)
        {
            stock = stock + 23220;
        }
        if (PlayerPrefs.GetInt("global04_pack", 0) == 3)
        {
            stock = stock + 35760;
        }
        if (PlayerPrefs.GetInt("global04_pack", 0) == 4)
        {
            stock = stock + 53300;
        }
        if (PlayerPrefs.GetInt("global04_pack", 0) == 5)
        {
            stock = stock + 85000;
        }

        return stock;
    }
    #endregion

    /// <summary>
    /// Decides whether one more first-floor hire is allowed. It counts the twelve first-floor desks
    /// that are open, and at exact counts of 0, 3, 6 and 10 it requires the modem, the jungsugi,
    /// the tile floor and the chungsobu in turn. A missing one shows an alert and makes the method
    /// return false.
    /// </summary>
    public bool num_check_1f_staff()
    {
        // Starts as allowed; only a failed threshold check below turns it off.
        bool can_hire = true;
        // The checks compare desk_total for equality, so only one threshold can match a given
        // count and at most one alert shows per call; counts of 1, 2, 4, 5, 7, 8, 9, 11 and 12
        // always pass. For example, 3 open desks without JUNGSUGI give an alert and return false,
        // while 4 open desks return true even without it.
        int desk_total = 0;

        if (GameVar.PIZZA_DESK01_OPEN)
        {
            desk_total++;
        }
        if (GameVar.PIZZA_DESK02_OPEN)
        {
            desk_total++;
        }
        if (GameVar.PIZZA_DESK03_OPEN)
        {
            desk_total++;
        }

        if (GameVar.DDUCK_DESK01_OPEN)
        {
            desk_total++;
        }
        if (GameVar.DDUCK_DESK02_OPEN)
        {
            desk_total++;
        }
        if (GameVar.DDUCK_DESK03_OPEN)
        {
            desk_total++;
        }

        if (GameVar.CHIKEN_DESK01_OPEN)
        {
            desk_total++;
        }
        if (GameVar.CHIKEN_DESK02_OPEN)
        {
            desk_total++;
        }
        if (GameVar.CHIKEN_DESK03_OPEN)
        {
            desk_total++;
        }

        if (GameVar.JJAJANG_DESK01_OPEN)
        {
            desk_total++;
        }
        if (GameVar.JJAJANG_DESK02_OPEN)
        {
            desk_total++;
        }
        if (GameVar.JJAJANG_DESK03_OPEN)
        {
            desk_total++;
        }


        //알바 관련 메세지
        if (desk_total == 0 && !GameVar.MODEM)
        {
            // No desk is open yet, so the modem is required before the first hire.
            aJungjaTouchManager.AlertMessage("직원을 뽑으려면 인터넷이 되어야합니다! 모뎀을 먼저 구매하세요");
            can_hire = false;
        }
        if (desk_total == 3 && !GameVar.JUNGSUGI)
        {
            // Three desks are open, so the next hire requires the jungsugi.
            aJungjaTouchManager.AlertMessage("더많은 직원을 뽑으려면 정수기가 구비 되어야합니다! 정수기를 구매하세요");
            can_hire = false;
        }
        if (desk_total == 6 && !GameVar.TILE)
        {
            // Six desks are open, so the next hire requires GameVar.TILE, the same flag that makes
            // SetShop swap in the tile floor.
            aJungjaTouchManager.AlertMessage("더많은 직원을 뽑으려면 바닥공사를 해야합니다! 바닥에 타일을 까세요!");
            can_hire = false;
        }
        if (desk_total == 10 && !GameVar.CHUNGSOBU)
        {
            // Ten desks are open, so the next hire requires the chungsobu flag.
            aJungjaTouchManager.AlertMessage("더많은 직원을 뽑으려면 청소부아줌마를 먼저 고용해야 합니다!");
            can_hire = false;
        }

        return can_hire;
    }

    /// <summary>
    /// Second-floor counterpart: counts the four global desks that are open and gates only the case
    /// where none is open.
    /// </summary>
    public bool num_check_2f_staff()
    {
        bool can_hire = true;
        int desk_total = 0;

        if (GameVar.GLOBAL01_DESK_OPEN)
        {
            desk_total++;
        }
        if (GameVar.GLOBAL02_DESK_OPEN)
        {
            desk_total++;
        }
        if (GameVar.GLOBAL03_DESK_OPEN)
        {
            desk_total++;
        }
        if (GameVar.GLOBAL04_DESK_OPEN)
        {
            desk_total++;
        }

        // Only the first second-floor hire needs GameVar.TREE; once any global desk is open,
        // counts from 1 to 4 return true without an alert.
        if (desk_total == 0 && !GameVar.TREE)
        {
            aJungjaTouchManager.AlertMessage("외국직원을 뽑으려면 감수성에 맞게 크리스마스트리를 설치하고 뽑으세요!");
            can_hire = false;
        }

        return can_hire;
    }
}
