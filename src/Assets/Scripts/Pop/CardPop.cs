/*
 * Drives a four-tab collection popup whose panels show unlocked items. Each UpBtn handler
 * activates one panel and deactivates the other three. It also gives its own button the clicked
 * colour and the rest the other colour, then runs that tab's RefreshInfo. The RefreshInfo methods
 * read unlock flags or levels from GameVar. For each unlocked entry they find the child named
 * item_N under the tab's container, show its img child and hide its a child. Enabling the popup
 * always resets it to the first tab.
 */
using UnityEngine.UI;
using UnityEngine;

public class CardPop : MonoBehaviour
{

    /// <summary>
    /// Tab button backgrounds, numbered to match Pop01 through Pop04 and UpBtn01 through UpBtn04.
    /// </summary>
    public Image button01_sprite, button02_sprite, button03_sprite, button04_sprite;

    /// <summary>
    /// Darker green for the three tabs that are not selected; the brighter clicked_color below
    /// marks the selected one.
    /// </summary>
    private Color none_clicked_color = new Color32(45, 159, 0, 255);

    private Color clicked_color = new Color32(0, 255, 128, 255);

    /// <summary>
    /// Tab panels; the UpBtn handlers keep exactly one of them active at a time.
    /// </summary>
    public GameObject Pop01, Pop02, Pop03, Pop04;

    /// <summary>
    /// Containers searched by the RefreshInfo methods: TropyObj_t for tab 1, GibuObj_t for tab 2,
    /// CardObj_t for tab 3 and AlbaObj_t for tab 4. Each must hold direct children named item_1,
    /// item_2 and so on, and each of those needs children named img and a.
    /// </summary>
    public Transform TropyObj_t, GibuObj_t, CardObj_t, AlbaObj_t;

    /// <summary>
    /// Empty; all setup happens in OnEnable, so it repeats every time the popup is shown.
    /// </summary>
    void Start()
    {

    }

    /// <summary>
    /// Runs on each activation, so reopening the popup always lands on the first tab. The call to
    /// UpBtn01 also plays the button sound as the popup opens. The colour lines and refresh after
    /// it leave the same first-tab state.
    /// </summary>
    void OnEnable()
    {
        UpBtn01();
        button01_sprite.color = clicked_color;
        button02_sprite.color = none_clicked_color;
        button03_sprite.color = none_clicked_color;
        button04_sprite.color = none_clicked_color;
        RefreshInfo01();
        
    }

    /// <summary>
    /// Selects tab 1: shows Pop01, hides the other panels and refreshes the TROPY items. The other
    /// UpBtn handlers follow the same pattern with their own panel, button and refresh method.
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
        RefreshInfo01();
    }

    /// <summary>
    /// Selects tab 2 and refreshes the GIBU items.
    /// </summary>
    public void UpBtn02()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        Pop02.SetActive(true);
        Pop01.SetActive(false);
        Pop03.SetActive(false);
        Pop04.SetActive(false);
        button01_sprite.color = none_clicked_color;
        button02_sprite.color = clicked_color;
        button03_sprite.color = none_clicked_color;
        button04_sprite.color = none_clicked_color;
        RefreshInfo02();
    }

    /// <summary>
    /// Selects tab 3 and refreshes the items by CARD_CLOTH_LEVEL.
    /// </summary>
    public void UpBtn03()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        Pop03.SetActive(true);
        Pop01.SetActive(false);
        Pop02.SetActive(false);
        Pop04.SetActive(false);
        button01_sprite.color = none_clicked_color;
        button02_sprite.color = none_clicked_color;
        button03_sprite.color = clicked_color;
        button04_sprite.color = none_clicked_color;
        RefreshInfo03();
    }

    /// <summary>
    /// Selects tab 4 and refreshes the items by the ALBA levels.
    /// </summary>
    public void UpBtn04()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        Pop04.SetActive(true);
        Pop01.SetActive(false);
        Pop02.SetActive(false);
        Pop03.SetActive(false);
        button01_sprite.color = none_clicked_color;
        button02_sprite.color = none_clicked_color;
        button03_sprite.color = none_clicked_color;
        button04_sprite.color = clicked_color;
        RefreshInfo04();
    }

    /// <summary>
    /// Each TROPY_n flag maps to item_n, for n from 1 to 10. The method only reveals: a false flag
    /// leaves that item's img and a objects as the scene or an earlier call left them. FindChild
    /// returns null when a name is missing, so a container without an item_n whose flag is set
    /// throws a NullReferenceException.
    /// </summary>
    private void RefreshInfo01()
    {
        if (GameVar.TROPY_1)
        {
            TropyObj_t.FindChild("item_1").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_1").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.TROPY_2)
        {
            TropyObj_t.FindChild("item_2").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_2").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.TROPY_3)
        {
            TropyObj_t.FindChild("item_3").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_3").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.TROPY_4)
        {
            TropyObj_t.FindChild("item_4").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_4").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.TROPY_5)
        {
            TropyObj_t.FindChild("item_5").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_5").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.TROPY_6)
        {
            TropyObj_t.FindChild("item_6").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_6").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.TROPY_7)
        {
            TropyObj_t.FindChild("item_7").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_7").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.TROPY_8)
        {
            TropyObj_t.FindChild("item_8").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_8").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.TROPY_9)
        {
            TropyObj_t.FindChild("item_9").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_9").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.TROPY_10)
        {
            TropyObj_t.FindChild("item_10").FindChild("img").gameObject.SetActive(true);
            TropyObj_t.FindChild("item_10").FindChild("a").gameObject.SetActive(false);
        }

		// Unlike the other refresh methods, this one also saves GameVar unless TEST is set, so
		// opening the popup or switching to tab 1 writes a save each time.
		if (!GameVar.TEST){
			GameVar.Save();
		}
    }

    /// <summary>
    /// Same reveal pattern as RefreshInfo01, over sixteen GIBU flags mapped to item_1 through
    /// item_16 under GibuObj_t; it does not save.
    /// </summary>
    private void RefreshInfo02()
    {
        // Each check is independent, so the flags need not be set in order: GIBU_12 alone reveals
        // item_12 while earlier items stay hidden.
        if (GameVar.GIBU_1)
        {
            GibuObj_t.FindChild("item_1").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_1").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_2)
        {
            GibuObj_t.FindChild("item_2").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_2").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_3)
        {
            GibuObj_t.FindChild("item_3").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_3").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_4)
        {
            GibuObj_t.FindChild("item_4").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_4").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_5)
        {
            GibuObj_t.FindChild("item_5").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_5").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_6)
        {
            GibuObj_t.FindChild("item_6").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_6").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_7)
        {
            GibuObj_t.FindChild("item_7").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_7").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_8)
        {
            GibuObj_t.FindChild("item_8").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_8").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_9)
        {
            GibuObj_t.FindChild("item_9").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_9").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_10)
        {
            GibuObj_t.FindChild("item_10").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_10").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_11)
        {
            GibuObj_t.FindChild("item_11").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_11").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_12)
        {
            GibuObj_t.FindChild("item_12").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_12").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_13)
        {
            GibuObj_t.FindChild("item_13").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_13").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_14)
        {
            GibuObj_t.FindChild("item_14").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_14").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_15)
        {
            GibuObj_t.FindChild("item_15").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_15").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.GIBU_16)
        {
            GibuObj_t.FindChild("item_16").FindChild("img").gameObject.SetActive(true);
            GibuObj_t.FindChild("item_16").FindChild("a").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Treats the level as a count of unlocked items and reveals item_1 up to item_LEVEL. At level
    /// 0 the loop body never runs; at level 3 it reveals item_1, item_2 and item_3. The container
    /// needs an item child for every number up to the level, otherwise FindChild returns null and
    /// the chained call throws.
    /// </summary>
    private void RefreshInfo03()
    {
        for (int i = 1; i <= GameVar.CARD_CLOTH_LEVEL; i++)
        {
            // The child name is built by appending the loop index, so i = 2 looks up "item_2".
            CardObj_t.FindChild("item_" + i).FindChild("img").gameObject.SetActive(true);
            CardObj_t.FindChild("item_" + i).FindChild("a").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Reveals item_n when ALBAnn_LEVEL is at least 1, for n from 1 to 11, so any level above zero
    /// counts as unlocked however high it is. Unlike RefreshInfo03, each entry is tested on its
    /// own, so item_5 can show while item_4 stays hidden.
    /// </summary>
    private void RefreshInfo04()
    {
        if (GameVar.ALBA01_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_1").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_1").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.ALBA02_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_2").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_2").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.ALBA03_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_3").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_3").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.ALBA04_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_4").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_4").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.ALBA05_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_5").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_5").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.ALBA06_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_6").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_6").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.ALBA07_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_7").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_7").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.ALBA08_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_8").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_8").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.ALBA09_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_9").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_9").FindChild("a").gameObject.SetActive(false);
        }

        // From here on the flag names use two digits, as in ALBA10_LEVEL, while the child names
        // stay unpadded, as in item_10.
        if (GameVar.ALBA10_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_10").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_10").FindChild("a").gameObject.SetActive(false);
        }

        if (GameVar.ALBA11_LEVEL >= 1)
        {
            AlbaObj_t.FindChild("item_11").FindChild("img").gameObject.SetActive(true);
            AlbaObj_t.FindChild("item_11").FindChild("a").gameObject.SetActive(false);
        }

    }
}
