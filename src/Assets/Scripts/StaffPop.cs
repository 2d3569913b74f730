/*
 * Runs a four-tab purchase panel where the player spends GameVar.COIN to hire up to three staff
 * per product line, build a factory and a storage cargo, and upgrade both. Tabs 1 to 4 hold the
 * pizza, dduck, chiken and jjajang lines. Each UpBtn method shows one Pop panel, highlights its
 * tab button and calls the matching RefreshNN, which rewrites that tab's labels from GameVar flags
 * and levels and from the prices held here. Every purchase method follows the same order: return
 * if already owned, check the prerequisite, check coins, then deduct, update GameVar, notify the
 * scene managers found in Start, refresh the tab and save unless GameVar.TEST.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
/// <summary>
/// Every inspector field must be assigned before the panel opens, because the Refresh and UpBtn
/// methods dereference each Text, Image and Pop reference directly.
/// </summary>
public class StaffPop : MonoBehaviour
{
    /// <summary>
    /// Finds three scene managers by tag. Each tagged object must exist and carry the named
    /// component, or this lookup chain throws and the purchase methods later meet null references.
    /// Refresh01 then fills the first tab after the references are in place.
    /// </summary>
    void Start()
    {
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
        aBGManager = GameObject.FindGameObjectWithTag("bg_manager").GetComponent<BGManager>();
        aCargoManager = GameObject.FindGameObjectWithTag("CargoManager").GetComponent<CargoManager>();
        Refresh01();
    }

    /// <summary>
    /// Runs each time the panel object is activated, so reopening the panel always starts on the
    /// pizza tab with fresh labels and plays the click sound through UpBtn01. On the first
    /// activation Unity calls OnEnable before Start. That works because UpBtn01 and Refresh01 read
    /// only GameVar, SoundManager and inspector fields, not the manager references that Start
    /// fills.
    /// </summary>
    void OnEnable()
    {
        UpBtn01();
        button01_sprite.color = clicked_color;
        button02_sprite.color = none_clicked_color;
        button03_sprite.color = none_clicked_color;
        button04_sprite.color = none_clicked_color;

        Refresh01();
    }

    /// <summary>
    /// These are tier badge images, one per tab in tab order. factory01 belongs to pizza, 02 to
    /// dduck, 03 to chiken and 04 to jjajang, and each RefreshNN sets its badge from that line's
    /// factory level.
    /// </summary>
    public Image factory01_upgrade_level_img;
    public Image factory02_upgrade_level_img;
    public Image factory03_upgrade_level_img;
    public Image factory04_upgrade_level_img;
    /// <summary>
    /// GetSprite searches this list by sprite name. It must contain sprites named factory01_level
    /// through factory06_level, or the badge receives the null that List.Find returns when nothing
    /// matches.
    /// </summary>
    public List<Sprite> ItemSprite = new List<Sprite>();
    /// <summary>
    /// Rewrites every label on the pizza tab from current GameVar state and changes no game state,
    /// so it can be called any number of times. Each pizza purchase method calls it after changing
    /// state. An owned item shows the done text on a button tinted color_none. An item not yet
    /// owned shows its price through GameVar.ToStringKR on a button tinted color_eanble. The parent
    /// of each Text must carry an Image, because the GetComponent&lt;Image&gt;() result is used
    /// without a check.
    /// </summary>
    public void Refresh01()
    {
        // 피자
        if (GameVar.PIZZA_DESK01_OPEN)
        {
            pizza_hire_txt01.text = "고용완료";
            pizza_hire_txt01.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            // The label reads the same private field that hire_pizza_staff01 charges, so changing
            // pizza_hire_price01 changes the shown price and the real charge together.
            pizza_hire_txt01.text = "고용비용\n" + GameVar.ToStringKR(pizza_hire_price01);
            pizza_hire_txt01.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        // Each desk label depends only on its own flag. The order rule, where desk 2 needs desk 1
        // and desk 3 needs desk 2, is enforced only in the hire methods, so a not-yet-allowed desk
        // still shows its price here.
        if (GameVar.PIZZA_DESK02_OPEN)
        {
            pizza_hire_txt02.text = "고용완료";
            pizza_hire_txt02.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            pizza_hire_txt02.text = "고용비용\n" + GameVar.ToStringKR(pizza_hire_price02);
            pizza_hire_txt02.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.PIZZA_DESK03_OPEN)
        {
            pizza_hire_txt03.text = "고용완료";
            pizza_hire_txt03.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            pizza_hire_txt03.text = "고용비용\n" + GameVar.ToStringKR(pizza_hire_price03);
            pizza_hire_txt03.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        // The factory and cargo labels depend only on their own open flags. The desk 1 requirement
        // for both builds is checked in the build methods, not shown here.
        if (GameVar.PIZZA_FACTORY_OPEN)
        {
            pizza_factory_build_txt.text = "설치완료";
            pizza_factory_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            pizza_factory_build_txt.text = "설치비용\n" + GameVar.ToStringKR(pizza_factory_build_price);
            pizza_factory_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.PIZZA_CARGO_OPEN)
        {
            pizza_cargo_build_txt.text = "설치완료";
            pizza_cargo_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            pizza_cargo_build_txt.text = "설치비용\n" + GameVar.ToStringKR(pizza_cargo_build_price);
            pizza_cargo_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }

        // The previews show the current value and the value after one more upgrade: production
        // rises by one pack and storage by ten packs, the same steps that upgrade_pizza_factory
        // and upgrade_pizza_cargo apply. For example, 3 packs shows 3 -> 4 and a capacity of 50
        // shows 50 -> 60.
        pizza_factory_upgrade_txt.text = "생산량: " + GameVar.PIZZA_AMOUNT_IN_PACK + "팩 -> " + (GameVar.PIZZA_AMOUNT_IN_PACK + 1) + "팩";
        pizza_cargo_upgrade_txt.text = "저장공간: " + GameVar.PIZZA_TOTAL_CARGO_AVILITY + "팩 -> " + (GameVar.PIZZA_TOTAL_CARGO_AVILITY + 10).ToString() + "팩";
        // The costs come from the current levels, the same values the upgrade methods charge. At
        // factory level 2 the label shows 20000 + 2 * 2 * 3000 = 32000.
        pizza_upgrade_factory_price_txt.text = "업글비용\n" + GameVar.ToStringKR(GetUpgradePrice(GameVar.FACTORY_PIZZA_LEVEL));
        pizza_upgrade_cargo_price_txt.text = "업글비용\n" + GameVar.ToStringKR(GetUpgradePrice(GameVar.CARGO_PIZZA_LEVEL));
        // Picks one of six badge sprites in bands of twenty levels: 0-19 gives factory01_level,
        // 20-39 factory02_level, and so on up to factory06_level for level 100 and above. Level 45
        // fails the first two tests and lands in the 40-59 branch. A negative level would also
        // take the first branch. Only the factory level drives the badge; the cargo level has no
        // badge.
        if (GameVar.FACTORY_PIZZA_LEVEL < 20)
        {
            factory01_upgrade_level_img.sprite = GetSprite("factory01_level");
        } else if (GameVar.FACTORY_PIZZA_LEVEL >= 20 && GameVar.FACTORY_PIZZA_LEVEL < 40)
        {
            factory01_upgrade_level_img.sprite = GetSprite("factory02_level");
        }
        else if (GameVar.FACTORY_PIZZA_LEVEL >= 40 && GameVar.FACTORY_PIZZA_LEVEL < 60)
        {
            factory01_upgrade_level_img.sprite = GetSprite("factory03_level");
        }
        else if (GameVar.FACTORY_PIZZA_LEVEL >= 60 && GameVar.FACTORY_PIZZA_LEVEL < 80)
        {
            factory01_upgrade_level_img.sprite = GetSprite("factory04_level");
        }
        else if (GameVar.FACTORY_PIZZA_LEVEL >= 80 && GameVar.FACTORY_PIZZA_LEVEL < 100)
        {
            factory01_upgrade_level_img.sprite = GetSprite("factory05_level");
        }
        else if (GameVar.FACTORY_PIZZA_LEVEL >= 100) { 
            // Level 100 and every higher level share this last sprite. The upgrade methods never
            // stop the level at 100, so later upgrades keep raising it without a new badge.
            factory01_upgrade_level_img.sprite = GetSprite("factory06_level");
        }
    }

    /// <summary>
    /// Follows the same structure as Refresh01 for the dduck tab. It reads the DDUCK flags, levels
    /// and prices and writes the dduck_ labels and factory02_upgrade_level_img. A layout change in
    /// one Refresh method needs the same change in the other three.
    /// </summary>
    public void Refresh02()
    {
        // 싸슬라떡볶이
        if (GameVar.DDUCK_DESK01_OPEN)
        {
            dduck_hire_txt01.text = "고용완료";
            dduck_hire_txt01.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            dduck_hire_txt01.text = "고용비용\n" + GameVar.ToStringKR(dduck_hire_price01);
            dduck_hire_txt01.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.DDUCK_DESK02_OPEN)
        {
            dduck_hire_txt02.text = "고용완료";
            dduck_hire_txt02.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            dduck_hire_txt02.text = "고용비용\n" + GameVar.ToStringKR(dduck_hire_price02);
            dduck_hire_txt02.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.DDUCK_DESK03_OPEN)
        {
            dduck_hire_txt03.text = "고용완료";
            dduck_hire_txt03.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            dduck_hire_txt03.text = "고용비용\n" + GameVar.ToStringKR(dduck_hire_price03);
            dduck_hire_txt03.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.DDUCK_FACTORY_OPEN)
        {
            dduck_factory_build_txt.text = "설치완료";
            dduck_factory_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            dduck_factory_build_txt.text = "설치비용\n" + GameVar.ToStringKR(dduck_factory_build_price);
            dduck_factory_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.DDUCK_CARGO_OPEN)
        {
            dduck_cargo_build_txt.text = "설치완료";
            // Text.transform and Text.gameObject.transform return the same Transform, so this
            // reaches the same parent Image as the other lines.
            dduck_cargo_build_txt.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            dduck_cargo_build_txt.text = "설치비용\n" + GameVar.ToStringKR(dduck_cargo_build_price);
            dduck_cargo_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }

        // Uses the same preview steps as the pizza tab: one more pack for the factory and ten more
        // packs of capacity for the cargo.
        dduck_factory_upgrade_txt.text = "생산량: " + GameVar.DDUCK_AMOUNT_IN_PACK + "팩 -> " + (GameVar.DDUCK_AMOUNT_IN_PACK + 1) + "팩";
        dduck_cargo_upgrade_txt.text = "저장공간: " + GameVar.DDUCK_TOTAL_CARGO_AVILITY + "팩 -> " + (GameVar.DDUCK_TOTAL_CARGO_AVILITY + 10).ToString() + "팩";
        // GetUpgradePrice is shared by all four lines, so a dduck upgrade at a given level costs
        // exactly what a pizza upgrade at that level costs.
        dduck_upgrade_factory_price_txt.text = "업글비용\n" + GameVar.ToStringKR(GetUpgradePrice(GameVar.FACTORY_DDUCK_LEVEL));
        dduck_upgrade_cargo_price_txt.text = "업글비용\n" + GameVar.ToStringKR(GetUpgradePrice(GameVar.CARGO_DDUCK_LEVEL));
        // Uses the same twenty-level bands as Refresh01, applied to FACTORY_DDUCK_LEVEL and shown
        // on the second badge image.
        if (GameVar.FACTORY_DDUCK_LEVEL < 20)
        {
            factory02_upgrade_level_img.sprite = GetSprite("factory01_level");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 20 && GameVar.FACTORY_DDUCK_LEVEL < 40)
        {
            factory02_upgrade_level_img.sprite = GetSprite("factory02_level");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 40 && GameVar.FACTORY_DDUCK_LEVEL < 60)
        {
            factory02_upgrade_level_img.sprite = GetSprite("factory03_level");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 60 && GameVar.FACTORY_DDUCK_LEVEL < 80)
        {
            factory02_upgrade_level_img.sprite = GetSprite("factory04_level");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 80 && GameVar.FACTORY_DDUCK_LEVEL < 100)
        {
            factory02_upgrade_level_img.sprite = GetSprite("factory05_level");
        }
        else if (GameVar.FACTORY_DDUCK_LEVEL >= 100)
        {
            factory02_upgrade_level_img.sprite = GetSprite("factory06_level");
        }
    }

    /// <summary>
    /// Follows the Refresh01 structure for the chiken tab, reading the CHIKEN flags, levels and
    /// prices and writing the chiken_ labels and factory03_upgrade_level_img.
    /// </summary>
    public void Refresh03()
    {
        // 싸슬라치킨
        if (GameVar.CHIKEN_DESK01_OPEN)
        {
            chiken_hire_txt01.text = "고용완료";
            chiken_hire_txt01.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            chiken_hire_txt01.text = "고용비용\n" + GameVar.ToStringKR(chiken_hire_price01);
            chiken_hire_txt01.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.CHIKEN_DESK02_OPEN)
        {
            chiken_hire_txt02.text = "고용완료";
            chiken_hire_txt02.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            chiken_hire_txt02.text = "고용비용\n" + GameVar.ToStringKR(chiken_hire_price02);
            chiken_hire_txt02.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.CHIKEN_DESK03_OPEN)
        {
            chiken_hire_txt03.text = "고용완료";
            chiken_hire_txt03.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            chiken_hire_txt03.text = "고용비용\n" + GameVar.ToStringKR(chiken_hire_price03);
            chiken_hire_txt03.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.CHIKEN_FACTORY_OPEN)
        {
            chiken_factory_build_txt.text = "설치완료";
            chiken_factory_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            chiken_factory_build_txt.text = "설치비용\n" + GameVar.ToStringKR(chiken_factory_build_price);
            chiken_factory_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.CHIKEN_CARGO_OPEN)
        {
            chiken_cargo_build_txt.text = "설치완료";
            chiken_cargo_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            chiken_cargo_build_txt.text = "설치비용\n" + GameVar.ToStringKR(chiken_cargo_build_price);
            chiken_cargo_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }

        // The chiken previews follow the same +1 pack and +10 capacity steps that
        // upgrade_chiken_factory and upgrade_chiken_cargo apply.
        chiken_factory_upgrade_txt.text = "생산량: " + GameVar.CHIKEN_AMOUNT_IN_PACK + "팩 -> " + (GameVar.CHIKEN_AMOUNT_IN_PACK + 1) + "팩";
        chiken_cargo_upgrade_txt.text = "저장공간: " + GameVar.CHIKEN_TOTAL_CARGO_AVILITY + "팩 -> " + (GameVar.CHIKEN_TOTAL_CARGO_AVILITY + 10).ToString() + "팩";
        chiken_upgrade_factory_price_txt.text = "업글비용\n" + GameVar.ToStringKR(GetUpgradePrice(GameVar.FACTORY_CHIKEN_LEVEL));
        chiken_upgrade_cargo_price_txt.text = "업글비용\n" + GameVar.ToStringKR(GetUpgradePrice(GameVar.CARGO_CHIKEN_LEVEL));
        // Uses the same twenty-level bands, applied to FACTORY_CHIKEN_LEVEL; for example, level 20
        // fails the first test and takes the factory02_level branch.
        if (GameVar.FACTORY_CHIKEN_LEVEL < 20)
        {
            factory03_upgrade_level_img.sprite = GetSprite("factory01_level");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 20 && GameVar.FACTORY_CHIKEN_LEVEL < 40)
        {
            factory03_upgrade_level_img.sprite = GetSprite("factory02_level");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 40 && GameVar.FACTORY_CHIKEN_LEVEL < 60)
        {
            factory03_upgrade_level_img.sprite = GetSprite("factory03_level");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 60 && GameVar.FACTORY_CHIKEN_LEVEL < 80)
        {
            factory03_upgrade_level_img.sprite = GetSprite("factory04_level");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 80 && GameVar.FACTORY_CHIKEN_LEVEL < 100)
        {
            factory03_upgrade_level_img.sprite = GetSprite("factory05_level");
        }
        else if (GameVar.FACTORY_CHIKEN_LEVEL >= 100)
        {
            factory03_upgrade_level_img.sprite = GetSprite("factory06_level");
        }
    }

    /// <summary>
    /// Follows the Refresh01 structure for the jjajang tab, reading the JJAJANG flags, levels and
    /// prices and writing the jjajang_ labels and factory04_upgrade_level_img.
    /// </summary>
    public void Refresh04()
    {
        //싸슬라 짜장면
        if (GameVar.JJAJANG_DESK01_OPEN)
        {
            jjajang_hire_txt01.text = "고용완료";
            jjajang_hire_txt01.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            jjajang_hire_txt01.text = "고용비용\n" + GameVar.ToStringKR(jjajang_hire_price01);
            jjajang_hire_txt01.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.JJAJANG_DESK02_OPEN)
        {
            jjajang_hire_txt02.text = "고용완료";
            jjajang_hire_txt02.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            jjajang_hire_txt02.text = "고용비용\n" + GameVar.ToStringKR(jjajang_hire_price02);
            jjajang_hire_txt02.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.JJAJANG_DESK03_OPEN)
        {
            jjajang_hire_txt03.text = "고용완료";
            jjajang_hire_txt03.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            jjajang_hire_txt03.text = "고용비용\n" + GameVar.ToStringKR(jjajang_hire_price03);
            jjajang_hire_txt03.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.JJAJANG_FACTORY_OPEN)
        {
            jjajang_factory_build_txt.text = "설치완료";
            jjajang_factory_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            jjajang_factory_build_txt.text = "설치비용\n" + GameVar.ToStringKR(jjajang_factory_build_price);
            jjajang_factory_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }
        if (GameVar.JJAJANG_CARGO_OPEN)
        {
            jjajang_cargo_build_txt.text = "설치완료";
            jjajang_cargo_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_none;
        }
        else
        {
            jjajang_cargo_build_txt.text = "설치비용\n" + GameVar.ToStringKR(jjajang_cargo_build_price);
            jjajang_cargo_build_txt.gameObject.transform.parent.gameObject.GetComponent<Image>().color = color_eanble;
        }

        // The jjajang previews follow the same +1 pack and +10 capacity steps that its upgrade
        // methods apply.
        jjajang_factory_upgrade_txt.text = "생산량: " + GameVar.JJAJANG_AMOUNT_IN_PACK + "팩 -> " + (GameVar.JJAJANG_AMOUNT_IN_PACK + 1) + "팩";
        jjajang_cargo_upgrade_txt.text = "저장공간: " + GameVar.JJAJANG_TOTAL_CARGO_AVILITY + "팩 -> " + (GameVar.JJAJANG_TOTAL_CARGO_AVILITY + 10).ToString() + "팩";
        jjajang_upgrade_factory_price_txt.text = "업글비용\n" + GameVar.ToStringKR(GetUpgradePrice(GameVar.FACTORY_JJAJANG_LEVEL));
        jjajang_upgrade_cargo_price_txt.text = "업글비용\n" + GameVar.ToStringKR(GetUpgradePrice(GameVar.CARGO_JJAJANG_LEVEL));
        // Uses the same twenty-level bands, applied to FACTORY_JJAJANG_LEVEL; level 99 takes the
        // 80-99 branch and level 100 takes the last one.
        if (GameVar.FACTORY_JJAJANG_LEVEL < 20)
        {
            factory04_upgrade_level_img.sprite = GetSprite("factory01_level");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 20 && GameVar.FACTORY_JJAJANG_LEVEL < 40)
        {
            factory04_upgrade_level_img.sprite = GetSprite("factory02_level");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 40 && GameVar.FACTORY_JJAJANG_LEVEL < 60)
        {
            factory04_upgrade_level_img.sprite = GetSprite("factory03_level");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 60 && GameVar.FACTORY_JJAJANG_LEVEL < 80)
        {
            factory04_upgrade_level_img.sprite = GetSprite("factory04_level");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 80 && GameVar.FACTORY_JJAJANG_LEVEL < 100)
        {
            factory04_upgrade_level_img.sprite = GetSprite("factory05_level");
        }
        else if (GameVar.FACTORY_JJAJANG_LEVEL >= 100)
        {
            factory04_upgrade_level_img.sprite = GetSprite("factory06_level");
        }
    }

    /// <summary>
    /// These are the tab content panels in tab order. After any UpBtn call exactly one of them is
    /// active.
    /// </summary>
    public GameObject Pop01;
    public GameObject Pop02;
    public GameObject Pop03;
    public GameObject Pop04;

    /// <summary>
    /// Hire button labels, three per product line. Each Text's parent object holds the Image that
    /// the Refresh methods tint.
    /// </summary>
    public Text pizza_hire_txt01;
    public Text pizza_hire_txt02;
    public Text pizza_hire_txt03;
    public Text dduck_hire_txt01;
    public Text dduck_hire_txt02;
    public Text dduck_hire_txt03;
    public Text chiken_hire_txt01;
    public Text chiken_hire_txt02;
    public Text chiken_hire_txt03;
    public Text jjajang_hire_txt01;
    public Text jjajang_hire_txt02;
    public Text jjajang_hire_txt03;

    /// <summary>
    /// Build labels for the factory and cargo of each line; each one switches between a price and
    /// the done text according to its open flag.
    /// </summary>
    public Text pizza_factory_build_txt;
    public Text dduck_factory_build_txt;
    public Text chiken_factory_build_txt;
    public Text jjajang_factory_build_txt;
    public Text pizza_cargo_build_txt;
    public Text dduck_cargo_build_txt;
    public Text chiken_cargo_build_txt;
    public Text jjajang_cargo_build_txt;

    /// <summary>
    /// Upgrade preview labels showing the current and next pack amount or storage capacity.
    /// </summary>
    public Text pizza_factory_upgrade_txt;
    public Text dduck_factory_upgrade_txt;
    public Text chiken_factory_upgrade_txt;
    public Text jjajang_factory_upgrade_txt;
    public Text pizza_cargo_upgrade_txt;
    public Text dduck_cargo_upgrade_txt;
    public Text chiken_cargo_upgrade_txt;
    public Text jjajang_cargo_upgrade_txt;

    /// <summary>
    /// Upgrade cost labels, filled from GetUpgradePrice with the current factory or cargo level.
    /// </summary>
    public Text pizza_upgrade_factory_price_txt;
    public Text dduck_upgrade_factory_price_txt;
    public Text chiken_upgrade_factory_price_txt;
    public Text jjajang_upgrade_factory_price_txt;
    public Text pizza_upgrade_cargo_price_txt;
    public Text dduck_upgrade_cargo_price_txt;
    public Text chiken_upgrade_cargo_price_txt;
    public Text jjajang_upgrade_cargo_price_txt;

    /// <summary>
    /// Tab button images; the UpBtn methods give the active tab clicked_color and the other three
    /// none_clicked_color.
    /// </summary>
    public Image button01_sprite;
    public Image button02_sprite;
    public Image button03_sprite;
    public Image button04_sprite;

    /// <summary>
    /// Tints purchasable items, while color_none below tints items already owned. The colors only
    /// signal state: the purchase methods check GameVar flags and coins themselves and never read
    /// these colors.
    /// </summary>
    Color color_eanble = new Color32(252, 255, 0, 255);
    Color color_none = new Color32(182, 182, 182, 255);

    // 피자 고용 비용
    long pizza_hire_price01 = 500000L;
    /// <summary>
    /// These prices are private and lack SerializeField, so Unity does not serialize them, and the
    /// values written here are the ones used at run time. Pizza desk 2 costs 20 times desk 1 and
    /// desk 3 costs 60 times desk 1.
    /// </summary>
    long pizza_hire_price02 = 10000000L;
    long pizza_hire_price03 = 30000000L;

    // 떡볶이 고용 비용
    long dduck_hire_price01 = 700000L;
    /// <summary>
    /// Dduck hire prices. As in every line, each later desk costs more than the one before it.
    /// </summary>
    long dduck_hire_price02 = 30000000L;
    long dduck_hire_price03 = 50000000L;

    // 치킨 고용 비용
    long chiken_hire_price01 = 1000000L;
    /// <summary>
    /// Chiken hire prices. Because the hire chain forces desks 1, 2 and 3 in order, reaching desk 3
    /// costs their sum: 1000000 + 50000000 + 100000000 = 151000000.
    /// </summary>
    long chiken_hire_price02 = 50000000L;
    long chiken_hire_price03 = 100000000L;

    // 짜장면 고용 비용
    long jjajang_hire_price01 = 3000000L;
    /// <summary>
    /// Jjajang hire prices. Reaching desk 3 costs 3000000 + 100000000 + 500000000 = 603000000 in
    /// total.
    /// </summary>
    long jjajang_hire_price02 = 100000000L;
    long jjajang_hire_price03 = 500000000L;

    // 공장 설치 비용
    long pizza_factory_build_price = 1000000L;
    /// <summary>
    /// Factory build prices per line. Each is charged at most once, because each build method
    /// returns early once its open flag is set.
    /// </summary>
    long dduck_factory_build_price = 5000000L;
    long chiken_factory_build_price = 10000000L;
    long jjajang_factory_build_price = 50000000L;

    // 창고 설치 비용
    long pizza_cargo_build_price = 1000000L;
    /// <summary>
    /// Cargo build prices equal the factory prices of the same line, so opening both for pizza
    /// costs 2000000 and both for jjajang costs 100000000.
    /// </summary>
    long dduck_cargo_build_price = 5000000L;
    long chiken_cargo_build_price = 10000000L;
    long jjajang_cargo_build_price = 50000000L;

    /// <summary>
    /// These references are set in Start. Every purchase method dereferences aJungjaTouchManager
    /// and most also use aBGManager, so a purchase before Start has run would fail.
    /// </summary>
    JungjaTouchManager aJungjaTouchManager;
    BGManager aBGManager;
    CargoManager aCargoManager;

    /// <summary>
    /// Tab button tints. The clicked color marks the single active tab, and the other three get
    /// none_clicked_color.
    /// </summary>
    Color none_clicked_color = new Color32(45, 159, 0, 255);
    Color clicked_color = new Color32(0, 255, 128, 255);
    /// <summary>
    /// Switches to the pizza tab. It plays the click sound, activates only Pop01, highlights only
    /// button01 and refreshes that tab's labels. Hidden tabs are not refreshed while inactive,
    /// which is why every tab switch calls its own Refresh method.
    /// </summary>
    public void UpBtn01()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        Pop01.SetActive(true);
        Pop02.SetActive(false);
        Pop03.SetActive(false);
        Pop04.SetActive(false);
        button01_sprite.color = clicked_color;
        button02_sprite.color = none_clicked_color;
        button03_sprite.color = none_clicked_color;
        button04_sprite.color = none_clicked_color;
        Refresh01();
    }
    /// <summary>
    /// Switches to the dduck tab the same way: only Pop02 is active, button02 is highlighted and
    /// Refresh02 rewrites its labels.
    /// </summary>
    public void UpBtn02()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        Pop01.SetActive(false);
        Pop02.SetActive(true);
        Pop03.SetActive(false);
        Pop04.SetActive(false);
        button01_sprite.color = none_clicked_color;
        button02_sprite.color = clicked_color;
        button03_sprite.color = none_clicked_color;
        button04_sprite.color = none_clicked_color;
        Refresh02();
    }
    /// <summary>
    /// Switches to the chiken tab: only Pop03 is active, button03 is highlighted and Refresh03
    /// runs.
    /// </summary>
    public void UpBtn03()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        Pop01.SetActive(false);
        Pop02.SetActive(false);
        Pop03.SetActive(true);
        Pop04.SetActive(false);
        button01_sprite.color = none_clicked_color;
        button02_sprite.color = none_clicked_color;
        button03_sprite.color = clicked_color;
        button04_sprite.color = none_clicked_color;
        Refresh03();
    }
    /// <summary>
    /// Switches to the jjajang tab: only Pop04 is active, button04 is highlighted and Refresh04
    /// runs.
    /// </summary>
    public void UpBtn04()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        Pop01.SetActive(false);
        Pop02.SetActive(false);
        Pop03.SetActive(false);
        Pop04.SetActive(true);
        button01_sprite.color = none_clicked_color;
        button02_sprite.color = none_clicked_color;
        button03_sprite.color = none_clicked_color;
        button04_sprite.color = clicked_color;
        Refresh04();
    }

    //고용(피자)
    public void hire_pizza_staff01()
    {
        // This method hires pizza desk 1, which has no prerequisite and gates desk 2, the factory
        // and the cargo. If the desk is already hired, it returns with no message, so a repeated
        // press cannot charge twice.
        if (GameVar.PIZZA_DESK01_OPEN)
        {
            return;
        }
        // If aBGManager.num_check_1f_staff returns false, the method returns without a message of
        // its own. The check comes before the coin test, so no coins are spent in that case.
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        // The >= comparison lets a player with exactly the price buy. For example, COIN 500000
        // passes and leaves 0, while COIN 499999 shows the shortage alert and changes nothing.
        if (GameVar.COIN >= pizza_hire_price01)
        {
            GameVar.COIN -= pizza_hire_price01;
            aJungjaTouchManager.SuccessMessage("피자부서 직원 고용!");
            // The flag is set before Refresh01 runs, so the button flips to the done text and the
            // gray tint. SetMoney follows the deduction, so the shown balance is the new one.
            GameVar.PIZZA_DESK01_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            // SetStock is called only while GameVar.KOSDAQ is true; the hire itself completes
            // either way.
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh01();
            // When GameVar.TEST is true, the purchase changes GameVar in memory without calling
            // Save.
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Hires pizza desk 2. The already-hired test comes first, so once desk 2 is hired the desk 1
    /// prerequisite alert is never shown for it.
    /// </summary>
    public void hire_pizza_staff02()
    {
        if (GameVar.PIZZA_DESK02_OPEN)
        {
            return;
        }
        // Desk 2 requires desk 1; without it the player gets the alert and nothing is charged.
        if (!GameVar.PIZZA_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("첫번째 직원먼저 고용하세요");
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        // The charge, message, flag and refresh follow the same order as desk 1, with the higher
        // desk 2 price.
        if (GameVar.COIN >= pizza_hire_price02)
        {
            GameVar.COIN -= pizza_hire_price02;
            aJungjaTouchManager.SuccessMessage("피자부서 보조직원 고용!");
            GameVar.PIZZA_DESK02_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh01();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Hires pizza desk 3. It checks only desk 2, but desk 2 can exist only after desk 1, so the
    /// whole chain holds.
    /// </summary>
    public void hire_pizza_staff03()
    {
        if (GameVar.PIZZA_DESK03_OPEN)
        {
            return;
        }
        if (!GameVar.PIZZA_DESK02_OPEN)
        {
            aJungjaTouchManager.AlertMessage("두번째 직원먼저 고용하세요");
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        // Here the same charge, flag, manager updates and save order run with the desk 3 price.
        if (GameVar.COIN >= pizza_hire_price03)
        {
            GameVar.COIN -= pizza_hire_price03;
            aJungjaTouchManager.SuccessMessage("피자부서 보조직원 고용!");
            GameVar.PIZZA_DESK03_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh01();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //설치(피자)
    public void build_pizza_factory()
    {
        // Builds the pizza factory once, with pizza desk 1 as its prerequisite. Unlike the hire
        // methods, it makes no num_check_1f_staff call.
        if (GameVar.PIZZA_FACTORY_OPEN)
        {
            return;
        }
        if (!GameVar.PIZZA_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("담당 직원을 먼저 고용하세요");
            return;
        }
        // With COIN at 1000000 the build goes through and leaves 0.
        if (GameVar.COIN >= pizza_factory_build_price)
        {
            GameVar.COIN -= pizza_factory_build_price;
            aJungjaTouchManager.SuccessMessage("피자생산 공장기계 설치!");
            GameVar.PIZZA_FACTORY_OPEN = true;
            aJungjaTouchManager.SetMoney();
            // After a factory build the method calls SetFactory, not SetStuff, and the KOSDAQ
            // SetStock step is absent. Cargo builds call SetStuff and SetCargoPack instead.
            aBGManager.SetFactory();
            Refresh01();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    public void build_pizza_cargo()
    {
        // The method builds the pizza cargo once, and only after pizza desk 1 is hired. The cargo
        // does not depend on the factory, so either can be built first.
        if (GameVar.PIZZA_CARGO_OPEN)
        {
            return;
        }
        if (!GameVar.PIZZA_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("담당 직원을 먼저 고용하세요");
            return;
        }
        if (GameVar.COIN >= pizza_cargo_build_price)
        {
            GameVar.COIN -= pizza_cargo_build_price;
            aJungjaTouchManager.SuccessMessage("피자재료 저장창고 설치!");
            GameVar.PIZZA_CARGO_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            // SetCargoPack runs after PIZZA_CARGO_OPEN is set, so the call sees the cargo as open.
            aCargoManager.SetCargoPack();
            Refresh01();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //업그레이드(피자)

    public void upgrade_pizza_factory()
    {
        // Upgrades the pizza factory. It requires only that the factory is built and has no upper
        // limit, so it can be bought again whenever coins suffice.
        if (!GameVar.PIZZA_FACTORY_OPEN)
        {
            aJungjaTouchManager.AlertMessage("피자공장을 먼저 설치하세요");
            return;
        }
        // The price comes from the level before the increment. At level 2 the method charges 20000
        // + 4 * 3000 = 32000, the level becomes 3, and the next label shows 20000 + 9 * 3000 =
        // 47000.
        if (GameVar.COIN >= GetUpgradePrice(GameVar.FACTORY_PIZZA_LEVEL))
        {
            GameVar.COIN -= GetUpgradePrice(GameVar.FACTORY_PIZZA_LEVEL);
            aJungjaTouchManager.SuccessMessage("피자공장 업그레이드!");
            aJungjaTouchManager.SetMoney();
            // The level goes up before SetFactory is called, so that call sees the new level. The
            // pack amount then rises by one, matching the preview Refresh01 showed.
            GameVar.FACTORY_PIZZA_LEVEL++;
            aBGManager.SetFactory();
            GameVar.PIZZA_AMOUNT_IN_PACK++;
            Refresh01();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    public void upgrade_pizza_cargo()
    {
        // Upgrades the pizza cargo, which must already be built; like the factory upgrade, it has
        // no level limit.
        if (!GameVar.PIZZA_CARGO_OPEN)
        {
            aJungjaTouchManager.AlertMessage("피자창고를 먼저 설치하세요");
            return;
        }
        if (GameVar.COIN >= GetUpgradePrice(GameVar.CARGO_PIZZA_LEVEL))
        {
            // The price comes from the cargo level before the increment, so the first upgrade, at
            // level 0, costs 20000.
            GameVar.COIN -= GetUpgradePrice(GameVar.CARGO_PIZZA_LEVEL);
            aJungjaTouchManager.SuccessMessage("피자창고 업그레이드!");
            aJungjaTouchManager.SetMoney();
            GameVar.CARGO_PIZZA_LEVEL++;
            // Each upgrade adds ten packs of capacity, for example 50 to 60, and SetCargoPack runs
            // after the new capacity is stored.
            GameVar.PIZZA_TOTAL_CARGO_AVILITY += 10;
            aCargoManager.SetCargoPack();
            Refresh01();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //고용(떡볶이)

    public void hire_dduck_staff01()
    {
        // Hires dduck desk 1 in the same way as hire_pizza_staff01: an already-hired desk returns
        // silently, and there is no prerequisite.
        if (GameVar.DDUCK_DESK01_OPEN)
        {
            return;
        }
        // A false result from num_check_1f_staff stops the hire before any coins are checked or
        // spent.
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        if (GameVar.COIN >= dduck_hire_price01)
        {
            GameVar.COIN -= dduck_hire_price01;
            aJungjaTouchManager.SuccessMessage("떡볶이부서 직원 고용!");
            GameVar.DDUCK_DESK01_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh02();
            // In test mode, as in every purchase here, the state changes only in memory and Save
            // is skipped.
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Hires dduck desk 2, which requires dduck desk 1; the checks run in the same order as in the
    /// pizza version.
    /// </summary>
    public void hire_dduck_staff02()
    {
        if (GameVar.DDUCK_DESK02_OPEN)
        {
            return;
        }
        if (!GameVar.DDUCK_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("첫번째 직원먼저 고용하세요");
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        if (GameVar.COIN >= dduck_hire_price02)
        {
            GameVar.COIN -= dduck_hire_price02;
            aJungjaTouchManager.SuccessMessage("떡볶이부서 보조직원 고용!");
            GameVar.DDUCK_DESK02_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh02();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Hires dduck desk 3, which requires dduck desk 2 and therefore, through the chain, desk 1 as
    /// well.
    /// </summary>
    public void hire_dduck_staff03()
    {
        if (GameVar.DDUCK_DESK03_OPEN)
        {
            return;
        }
        if (!GameVar.DDUCK_DESK02_OPEN)
        {
            aJungjaTouchManager.AlertMessage("두번째 직원먼저 고용하세요");
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        if (GameVar.COIN >= dduck_hire_price03)
        {
            GameVar.COIN -= dduck_hire_price03;
            aJungjaTouchManager.SuccessMessage("떡볶이부서 보조직원 고용!");
            GameVar.DDUCK_DESK03_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh02();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //설치(떡볶이)
    public void build_dduck_factory()
    {
        // Builds the dduck factory once after dduck desk 1 is hired. The staff count check is not
        // applied to builds.
        if (GameVar.DDUCK_FACTORY_OPEN)
        {
            return;
        }
        if (!GameVar.DDUCK_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("담당 직원을 먼저 고용하세요");
            return;
        }
        if (GameVar.COIN >= dduck_factory_build_price)
        {
            GameVar.COIN -= dduck_factory_build_price;
            aJungjaTouchManager.SuccessMessage("떡볶이생산 공장기계 설치!");
            GameVar.DDUCK_FACTORY_OPEN = true;
            aJungjaTouchManager.SetMoney();
            // The factory build calls SetFactory and then refreshes the dduck tab, like the pizza
            // factory build.
            aBGManager.SetFactory();
            Refresh02();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Builds the dduck cargo once after dduck desk 1, independently of the dduck factory.
    /// </summary>
    public void build_dduck_cargo()
    {
        if (GameVar.DDUCK_CARGO_OPEN)
        {
            return;
        }
        if (!GameVar.DDUCK_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("담당 직원을 먼저 고용하세요");
            return;
        }
        if (GameVar.COIN >= dduck_cargo_build_price)
        {
            GameVar.COIN -= dduck_cargo_build_price;
            aJungjaTouchManager.SuccessMessage("떡볶이재료 저장창고 설치!");
            GameVar.DDUCK_CARGO_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            // SetCargoPack is called after DDUCK_CARGO_OPEN is set.
            aCargoManager.SetCargoPack();
            Refresh02();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //업그레이드(떡볶이)

    public void upgrade_dduck_factory()
    {
        // Upgrades the dduck factory once it is built. The price follows the shared
        // GetUpgradePrice curve, so the dduck line costs no more to upgrade than pizza at equal
        // levels.
        if (!GameVar.DDUCK_FACTORY_OPEN)
        {
            aJungjaTouchManager.AlertMessage("떡볶이공장을 먼저 설치하세요");
            return;
        }
        if (GameVar.COIN >= GetUpgradePrice(GameVar.FACTORY_DDUCK_LEVEL))
        {
            GameVar.COIN -= GetUpgradePrice(GameVar.FACTORY_DDUCK_LEVEL);
            aJungjaTouchManager.SuccessMessage("떡볶이공장 업그레이드!");
            aJungjaTouchManager.SetMoney();
            // The level rises before SetFactory runs, and then DDUCK_AMOUNT_IN_PACK rises by one,
            // as the preview promised.
            GameVar.FACTORY_DDUCK_LEVEL++;
            aBGManager.SetFactory();
            GameVar.DDUCK_AMOUNT_IN_PACK++;
            
            Refresh02();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    public void upgrade_dduck_cargo()
    {
        // Upgrades the dduck cargo once it is built, adding one level and ten packs of capacity
        // for each purchase.
        if (!GameVar.DDUCK_CARGO_OPEN)
        {
            aJungjaTouchManager.AlertMessage("떡볶이창고를 먼저 설치하세요");
            return;
        }
        if (GameVar.COIN >= GetUpgradePrice(GameVar.CARGO_DDUCK_LEVEL))
        {
            GameVar.COIN -= GetUpgradePrice(GameVar.CARGO_DDUCK_LEVEL);
            aJungjaTouchManager.SuccessMessage("떡볶이창고 업그레이드!");
            aJungjaTouchManager.SetMoney();
            GameVar.CARGO_DDUCK_LEVEL++;
            GameVar.DDUCK_TOTAL_CARGO_AVILITY += 10;
            aCargoManager.SetCargoPack();
            Refresh02();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //고용(치킨)

    public void hire_chiken_staff01()
    {
        // Hires chiken desk 1 in the same way as the other lines' first desks, with the same
        // silent early return when it is already hired.
        if (GameVar.CHIKEN_DESK01_OPEN)
        {
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        if (GameVar.COIN >= chiken_hire_price01)
        {
            GameVar.COIN -= chiken_hire_price01;
            aJungjaTouchManager.SuccessMessage("치킨부서 직원 고용!");
            GameVar.CHIKEN_DESK01_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh03();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Hires chiken desk 2, which requires chiken desk 1 and passes the staff count check before
    /// any coins are spent.
    /// </summary>
    public void hire_chiken_staff02()
    {
        if (GameVar.CHIKEN_DESK02_OPEN)
        {
            return;
        }
        if (!GameVar.CHIKEN_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("첫번째 직원먼저 고용하세요");
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        if (GameVar.COIN >= chiken_hire_price02)
        {
            GameVar.COIN -= chiken_hire_price02;
            aJungjaTouchManager.SuccessMessage("치킨부서 보조직원 고용!");
            GameVar.CHIKEN_DESK02_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh03();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Hires chiken desk 3, which requires chiken desk 2 and charges 100000000 on success.
    /// </summary>
    public void hire_chiken_staff03()
    {
        if (GameVar.CHIKEN_DESK03_OPEN)
        {
            return;
        }
        if (!GameVar.CHIKEN_DESK02_OPEN)
        {
            aJungjaTouchManager.AlertMessage("두번째 직원먼저 고용하세요");
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        if (GameVar.COIN >= chiken_hire_price03)
        {
            GameVar.COIN -= chiken_hire_price03;
            aJungjaTouchManager.SuccessMessage("치킨부서 보조직원 고용!");
            GameVar.CHIKEN_DESK03_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh03();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //설치(치킨)
    public void build_chiken_factory()
    {
        // Builds the chiken factory once after chiken desk 1, for 10000000.
        if (GameVar.CHIKEN_FACTORY_OPEN)
        {
            return;
        }
        if (!GameVar.CHIKEN_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("담당 직원을 먼저 고용하세요");
            return;
        }
        if (GameVar.COIN >= chiken_factory_build_price)
        {
            GameVar.COIN -= chiken_factory_build_price;
            aJungjaTouchManager.SuccessMessage("치킨생산 공장기계 설치!");
            GameVar.CHIKEN_FACTORY_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetFactory();
            Refresh03();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    public void build_chiken_cargo()
    {
        // Builds the chiken cargo once after chiken desk 1, for 10000000, and then calls SetStuff
        // and SetCargoPack.
        if (GameVar.CHIKEN_CARGO_OPEN)
        {
            return;
        }
        if (!GameVar.CHIKEN_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("담당 직원을 먼저 고용하세요");
            return;
        }
        if (GameVar.COIN >= chiken_cargo_build_price)
        {
            GameVar.COIN -= chiken_cargo_build_price;
            aJungjaTouchManager.SuccessMessage("치킨재료 저장창고 설치!");
            GameVar.CHIKEN_CARGO_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            aCargoManager.SetCargoPack();
            Refresh03();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //업그레이드(치킨)

    public void upgrade_chiken_factory()
    {
        // Upgrades the chiken factory once it is built. The charge and the check use the same
        // level, so they always agree.
        if (!GameVar.CHIKEN_FACTORY_OPEN)
        {
            aJungjaTouchManager.AlertMessage("치킨공장을 먼저 설치하세요");
            return;
        }
        if (GameVar.COIN >= GetUpgradePrice(GameVar.FACTORY_CHIKEN_LEVEL))
        {
            GameVar.COIN -= GetUpgradePrice(GameVar.FACTORY_CHIKEN_LEVEL);
            aJungjaTouchManager.SuccessMessage("치킨공장 업그레이드!");
            aJungjaTouchManager.SetMoney();
            // The level rises before SetFactory, and the pack amount rises by one after it.
            GameVar.FACTORY_CHIKEN_LEVEL++;
            aBGManager.SetFactory();
            GameVar.CHIKEN_AMOUNT_IN_PACK++;
            
            Refresh03();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    public void upgrade_chiken_cargo()
    {
        // Upgrades the chiken cargo once it is built, adding one level and ten packs of capacity
        // for each purchase.
        if (!GameVar.CHIKEN_CARGO_OPEN)
        {
            aJungjaTouchManager.AlertMessage("치킨창고를 먼저 설치하세요");
            return;
        }
        if (GameVar.COIN >= GetUpgradePrice(GameVar.CARGO_CHIKEN_LEVEL))
        {
            GameVar.COIN -= GetUpgradePrice(GameVar.CARGO_CHIKEN_LEVEL);
            aJungjaTouchManager.SuccessMessage("치킨창고 업그레이드!");
            aJungjaTouchManager.SetMoney();
            GameVar.CARGO_CHIKEN_LEVEL++;
            GameVar.CHIKEN_TOTAL_CARGO_AVILITY += 10;
            aCargoManager.SetCargoPack();
            Refresh03();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //고용(짜장면)

    public void hire_jjajang_staff01()
    {
        // Hires jjajang desk 1 for 3000000. There is no prerequisite, and an already-hired desk
        // returns silently.
        if (GameVar.JJAJANG_DESK01_OPEN)
        {
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        if (GameVar.COIN >= jjajang_hire_price01)
        {
            GameVar.COIN -= jjajang_hire_price01;
            aJungjaTouchManager.SuccessMessage("짜장면부서 직원 고용!");
            GameVar.JJAJANG_DESK01_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh04();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Hires jjajang desk 2, which requires jjajang desk 1 and charges 100000000.
    /// </summary>
    public void hire_jjajang_staff02()
    {
        if (GameVar.JJAJANG_DESK02_OPEN)
        {
            return;
        }
        if (!GameVar.JJAJANG_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("첫번째 직원먼저 고용하세요");
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        if (GameVar.COIN >= jjajang_hire_price02)
        {
            GameVar.COIN -= jjajang_hire_price02;
            aJungjaTouchManager.SuccessMessage("짜장면부서 보조직원 고용!");
            GameVar.JJAJANG_DESK02_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh04();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Hires jjajang desk 3, which requires jjajang desk 2 and charges 500000000, the highest
    /// single price in this panel.
    /// </summary>
    public void hire_jjajang_staff03()
    {
        if (GameVar.JJAJANG_DESK03_OPEN)
        {
            return;
        }
        if (!GameVar.JJAJANG_DESK02_OPEN)
        {
            aJungjaTouchManager.AlertMessage("두번째 직원먼저 고용하세요");
            return;
        }
        if (!aBGManager.num_check_1f_staff())
        {
            return;
        }
        if (GameVar.COIN >= jjajang_hire_price03)
        {
            GameVar.COIN -= jjajang_hire_price03;
            aJungjaTouchManager.SuccessMessage("짜장면부서 보조직원 고용!");
            GameVar.JJAJANG_DESK03_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            if (GameVar.KOSDAQ)
            {
                aBGManager.SetStock();
            }
            Refresh04();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //설치(짜장면)
    public void build_jjajang_factory()
    {
        // Builds the jjajang factory once after jjajang desk 1, for 50000000.
        if (GameVar.JJAJANG_FACTORY_OPEN)
        {
            return;
        }
        if (!GameVar.JJAJANG_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("담당 직원을 먼저 고용하세요");
            return;
        }
        if (GameVar.COIN >= jjajang_factory_build_price)
        {
            GameVar.COIN -= jjajang_factory_build_price;
            aJungjaTouchManager.SuccessMessage("짜장면생산 공장기계 설치!");
            GameVar.JJAJANG_FACTORY_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetFactory();
            Refresh04();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    public void build_jjajang_cargo()
    {
        // Builds the jjajang cargo once after jjajang desk 1, for 50000000.
        if (GameVar.JJAJANG_CARGO_OPEN)
        {
            return;
        }
        if (!GameVar.JJAJANG_DESK01_OPEN)
        {
            aJungjaTouchManager.AlertMessage("담당 직원을 먼저 고용하세요");
            return;
        }
        if (GameVar.COIN >= jjajang_cargo_build_price)
        {
            GameVar.COIN -= jjajang_cargo_build_price;
            aJungjaTouchManager.SuccessMessage("짜장면재료 저장창고 설치!");
            GameVar.JJAJANG_CARGO_OPEN = true;
            aJungjaTouchManager.SetMoney();
            aBGManager.SetStuff();
            aCargoManager.SetCargoPack();
            Refresh04();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    //업그레이드(짜장면)

    public void upgrade_jjajang_factory()
    {
        // Upgrades the jjajang factory once it is built. It pays the same level-based price as
        // every other line.
        if (!GameVar.JJAJANG_FACTORY_OPEN)
        {
            aJungjaTouchManager.AlertMessage("짜장면공장을 먼저 설치하세요");
            return;
        }
        if (GameVar.COIN >= GetUpgradePrice(GameVar.FACTORY_JJAJANG_LEVEL))
        {
            GameVar.COIN -= GetUpgradePrice(GameVar.FACTORY_JJAJANG_LEVEL);
            aJungjaTouchManager.SuccessMessage("짜장면공장 업그레이드!");
            aJungjaTouchManager.SetMoney();
            GameVar.FACTORY_JJAJANG_LEVEL++;
            aBGManager.SetFactory();
            GameVar.JJAJANG_AMOUNT_IN_PACK++;
            
            Refresh04();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    public void upgrade_jjajang_cargo()
    {
        // Upgrades the jjajang cargo once it is built, adding one level and ten packs of capacity
        // for each purchase.
        if (!GameVar.JJAJANG_CARGO_OPEN)
        {
            aJungjaTouchManager.AlertMessage("짜장면창고를 먼저 설치하세요");
            return;
        }
        if (GameVar.COIN >= GetUpgradePrice(GameVar.CARGO_JJAJANG_LEVEL))
        {
            GameVar.COIN -= GetUpgradePrice(GameVar.CARGO_JJAJANG_LEVEL);
            aJungjaTouchManager.SuccessMessage("짜장면창고 업그레이드!");
            aJungjaTouchManager.SetMoney();
            GameVar.CARGO_JJAJANG_LEVEL++;
            GameVar.JJAJANG_TOTAL_CARGO_AVILITY += 10;
            aCargoManager.SetCargoPack();
            Refresh04();
            if (!GameVar.TEST) GameVar.Save();
        }
        else
        {
            aJungjaTouchManager.AlertMessage("자본금 부족!");
        }
    }

    /// <summary>
    /// Gives the upgrade cost for a factory or cargo at the given current level, growing with the
    /// square of the level. Level 0 costs 20000, level 1 costs 23000, level 5 costs 20000 + 25 *
    /// 3000 = 95000, and level 10 costs 320000. Every label and every upgrade charge in this panel
    /// comes from here, so changing it moves all of them together.
    /// </summary>
    long GetUpgradePrice(int _lv)
    {
        long price = 0;

        // Level 0 returns 20000, the same base the formula uses for every higher level.
        if (_lv == 0)
        {
            price = 20000;
        } else
        {
            // The product _lv * _lv * 3000 is computed in int before being widened to long, so it
            // stays exact only while it fits in int, which holds up to level 846. A negative level
            // is squared, so it costs the same as the matching positive level.
            price = (20000 + (_lv * _lv) * 3000);
        }
        return price;
    }
    /// <summary>
    /// Returns the first sprite in ItemSprite whose name exactly matches s, using a case-sensitive
    /// comparison. List.Find scans in order and returns null when nothing matches, so a missing or
    /// renamed sprite asset leaves the badge image with no sprite.
    /// </summary>
    public Sprite GetSprite(string s)
    {
        return ItemSprite.Find(d => d.name == s);
    }
}
