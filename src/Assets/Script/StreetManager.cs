/*
 * Drives a street of twenty shop lots, five each for pizza, dduck, chiken and jjajang, numbered 00
 * to 04. Start caches three managers, then SetGround activates the lots the GameVar counters
 * allow, and SetBuild gives each built lot a house sprite and one countdown coroutine. At each
 * countdown expiry a coroutine draws its category's shared GameVar stock according to the lot's
 * star level in PlayerPrefs, earning a fee or, when stock is empty, losing a star. house opens the
 * detail popup for a tapped lot, and while GameVar.name names a lot, that lot's coroutine pushes
 * its remaining time and content refreshes into the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Holds one timer, one started flag and one cached star value per lot as separate named fields.
/// Adding a lot therefore means a new field in each group, new branches in SetBuild, SetGround and
/// house, and a new coroutine whose name matches the string passed to StartCoroutine.
/// </summary>
public class StreetManager : MonoBehaviour {

    /// <summary>
    /// Used only in house: while its isPopup returns true, taps on lots do nothing.
    /// </summary>
    private UIManager aUIManager;
    /// <summary>
    /// Told to SetCargoPack after every expiry at a lot that has at least one star, whether that
    /// expiry drew stock or cost a star.
    /// </summary>
    private CargoManager aCargoManager;
    /// <summary>
    /// Receives staff_call with a "&lt;category&gt;_cargo_nothing" key whenever a lot finds its
    /// category's stock at zero, and SetStock in that same case when GameVar.KOSDAQ is set.
    /// </summary>
    private BGManager aBGManager;
    /// <summary>
    /// Assigned in the Inspector. It is sent ShowStock only when it is already active,
    /// GameVar.KOSDAQ is set and a lot has just lost a star for lack of stock.
    /// </summary>
    public GameObject StockPop;
    /// <summary>
    /// Assigned in the Inspector. Its active state is the guard in house that refuses a second
    /// opening, and the check before every message the coroutines send, since those messages only
    /// matter while it is on screen.
    /// </summary>
    public GameObject GamengDetailPop;
    /// <summary>
    /// Cached transform of this object. Every lot is looked up by name among its children, so the
    /// scene must hold children named pizza00 through jjajang04, each with an obj child carrying a
    /// tk2dSprite.
    /// </summary>
    private Transform t;

    /// <summary>
    /// Seconds left in each lot's current cycle. Each is set to GameVar.STAFF_WASTE_TIME just
    /// before its coroutine starts and again at every expiry, and goes down by one per tick in
    /// between, reaching -1 at expiry.
    /// </summary>
    private int pizza04_time;
    private int pizza03_time;
    private int pizza02_time;
    private int pizza01_time;
    private int pizza00_time;
    private int dduck04_time;
    private int dduck03_time;
    private int dduck02_time;
    private int dduck01_time;
    private int dduck00_time;
    private int chiken04_time;
    private int chiken03_time;
    private int chiken02_time;
    private int chiken01_time;
    private int chiken00_time;
    private int jjajang04_time;
    private int jjajang03_time;
    private int jjajang02_time;
    private int jjajang01_time;
    private int jjajang00_time;


    /// <summary>
    /// Set true once SetBuild has started a lot's coroutine. Nothing in this class sets them back
    /// to false, so repeated SetBuild calls leave running countdowns alone instead of starting a
    /// second copy that would settle the same lot twice per cycle.
    /// </summary>
    private bool PIZZA04_COURUTINE_ING;
    private bool PIZZA03_COURUTINE_ING;
    private bool PIZZA02_COURUTINE_ING;
    private bool PIZZA01_COURUTINE_ING;
    private bool PIZZA00_COURUTINE_ING;
    private bool DDUCK04_COURUTINE_ING;
    private bool DDUCK03_COURUTINE_ING;
    private bool DDUCK02_COURUTINE_ING;
    private bool DDUCK01_COURUTINE_ING;
    private bool DDUCK00_COURUTINE_ING;
    private bool CHIKEN04_COURUTINE_ING;
    private bool CHIKEN03_COURUTINE_ING;
    private bool CHIKEN02_COURUTINE_ING;
    private bool CHIKEN01_COURUTINE_ING;
    private bool CHIKEN00_COURUTINE_ING;
    private bool JJAJANG04_COURUTINE_ING;
    private bool JJAJANG03_COURUTINE_ING;
    private bool JJAJANG02_COURUTINE_ING;
    private bool JJAJANG01_COURUTINE_ING;
    private bool JJAJANG00_COURUTINE_ING;




    /// <summary>
    /// Working copies of each lot's star level. Each is reloaded from the PlayerPrefs key
    /// "&lt;lot&gt;_pack" at every expiry, so PlayerPrefs, not these fields, holds the value that
    /// counts; a new value stored under that key takes effect at the lot's next expiry.
    /// </summary>
    private int pizza04_star;
    private int pizza03_star;
    private int pizza02_star;
    private int pizza01_star;
    private int pizza00_star;
    private int dduck04_star;
    private int dduck03_star;
    private int dduck02_star;
    private int dduck01_star;
    private int dduck00_star;
    private int chiken04_star;
    private int chiken03_star;
    private int chiken02_star;
    private int chiken01_star;
    private int chiken00_star;
    private int jjajang04_star;
    private int jjajang03_star;
    private int jjajang02_star;
    private int jjajang01_star;
    private int jjajang00_star;




    // Use this for initialization
    void Start () {
        // The three managers are found by tag, so each tag must be on an active object holding the
        // matching component when Start runs; otherwise this line throws and the rest of Start
        // never runs, leaving every lot hidden and idle.
        aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
        aCargoManager = GameObject.FindGameObjectWithTag("CargoManager").GetComponent<CargoManager>();
        aBGManager = GameObject.FindGameObjectWithTag("bg_manager").GetComponent<BGManager>();
        // Cached before SetGround and SetBuild, which both read t.
        t = transform;
        // Shows lots before SetBuild runs. SetBuild does not depend on a lot being active, so a
        // built lot that SetGround leaves hidden still gets its sprite and a running coroutine.
        SetGround();
        // Starts countdowns only for lots whose build flag is already true at startup; a lot whose
        // flag turns true later starts counting only at the next SetBuild call.
        SetBuild();
    }

    /// <summary>
    /// Applies built state to the scene. For each lot whose GameVar build flag is true it sets the
    /// lot's house sprite and, the first time only, primes the lot's timer and starts its coroutine
    /// by name. It only ever turns things on: a lot whose flag is false keeps whatever sprite it
    /// had, and a lot already handled only has its sprite set again.
    /// </summary>
    public void SetBuild()
    {
        // Pizza lots use house03. The order of the twenty checks affects only the order in which
        // coroutines are started within this call.
        if (GameVar.PIZZA04_BUIL)
        {
            // The sprite name is looked up in the sprite's current tk2d collection; the chained
            // FindChild calls throw if pizza04 or its obj child is missing.
            t.FindChild("pizza04").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house03");
            // Prevents a second coroutine for the same lot, while the sprite above is still set
            // again on every call.
            if (!PIZZA04_COURUTINE_ING)
            {
                // Primed before the coroutine starts so the first cycle is a full one, since the
                // coroutine itself only counts down. Example: with STAFF_WASTE_TIME 30 the first
                // expiry comes after 31 ticks, because expiry is the value dropping below zero.
                pizza04_time = GameVar.STAFF_WASTE_TIME;
                // Started by string name, so the string must match the IEnumerator method below
                // exactly; a mismatch fails only at runtime.
                StartCoroutine("pizza04_work");
                // StartCoroutine runs the body only up to its first yield return null before
                // returning, so no countdown or stock draw happens during this call.
                PIZZA04_COURUTINE_ING = true;
            }
        }
        if (GameVar.PIZZA03_BUIL)
        {
            t.FindChild("pizza03").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house03");
            if (!PIZZA03_COURUTINE_ING)
            {
                pizza03_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("pizza03_work");
                PIZZA03_COURUTINE_ING = true;
            }
        }
        if (GameVar.PIZZA02_BUIL)
        {
            t.FindChild("pizza02").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house03");
            if (!PIZZA02_COURUTINE_ING)
            {
                pizza02_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("pizza02_work");
                PIZZA02_COURUTINE_ING = true;
            }
        }
        if (GameVar.PIZZA01_BUIL)
        {
            t.FindChild("pizza01").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house03");
            if (!PIZZA01_COURUTINE_ING)
            {
                pizza01_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("pizza01_work");
                PIZZA01_COURUTINE_ING = true;
            }
        }
        if (GameVar.PIZZA00_BUIL)
        {
            t.FindChild("pizza00").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house03");
            if (!PIZZA00_COURUTINE_ING)
            {
                pizza00_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("pizza00_work");
                PIZZA00_COURUTINE_ING = true;
            }
        }
        // Dduck lots use house01 and follow the same steps as the pizza blocks.
        if (GameVar.DDUCK04_BUIL)
        {
            t.FindChild("dduck04").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house01");
            if (!DDUCK04_COURUTINE_ING)
            {
                dduck04_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("dduck04_work");
                DDUCK04_COURUTINE_ING = true;
            }
        }
        if (GameVar.DDUCK03_BUIL)
        {
            t.FindChild("dduck03").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house01");
            if (!DDUCK03_COURUTINE_ING)
            {
                dduck03_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("dduck03_work");
                DDUCK03_COURUTINE_ING = true;
            }
        }
        if (GameVar.DDUCK02_BUIL)
        {
            t.FindChild("dduck02").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house01");
            if (!DDUCK02_COURUTINE_ING)
            {
                dduck02_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("dduck02_work");
                DDUCK02_COURUTINE_ING = true;
            }
        }
        if (GameVar.DDUCK01_BUIL)
        {
            t.FindChild("dduck01").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house01");
            if (!DDUCK01_COURUTINE_ING)
            {
                dduck01_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("dduck01_work");
                DDUCK01_COURUTINE_ING = true;
            }
        }
        if (GameVar.DDUCK00_BUIL)
        {
            t.FindChild("dduck00").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house01");
            if (!DDUCK00_COURUTINE_ING)
            {
                dduck00_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("dduck00_work");
                DDUCK00_COURUTINE_ING = true;
            }
        }
        // Jjajang lots use house04 and are handled here before chiken, while the field
        // declarations list chiken first; only coroutine start order depends on this.
        if (GameVar.JJAJANG04_BUIL)
        {
            t.FindChild("jjajang04").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house04");
            if (!JJAJANG04_COURUTINE_ING)
            {
                jjajang04_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("jjajang04_work");
                JJAJANG04_COURUTINE_ING = true;
            }
        }
        if (GameVar.JJAJANG03_BUIL)
        {
            t.FindChild("jjajang03").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house04");
            if (!JJAJANG03_COURUTINE_ING)
            {
                jjajang03_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("jjajang03_work");
                JJAJANG03_COURUTINE_ING = true;
            }
        }
        if (GameVar.JJAJANG02_BUIL)
        {
            t.FindChild("jjajang02").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house04");
            if (!JJAJANG02_COURUTINE_ING)
            {
                jjajang02_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("jjajang02_work");
                JJAJANG02_COURUTINE_ING = true;
            }
        }
        if (GameVar.JJAJANG01_BUIL)
        {
            t.FindChild("jjajang01").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house04");
            if (!JJAJANG01_COURUTINE_ING)
            {
                jjajang01_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("jjajang01_work");
                JJAJANG01_COURUTINE_ING = true;
            }
        }
        if (GameVar.JJAJANG00_BUIL)
        {
            t.FindChild("jjajang00").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house04");
            if (!JJAJANG00_COURUTINE_ING)
            {
                jjajang00_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("jjajang00_work");
                JJAJANG00_COURUTINE_ING = true;
            }
        }
        // Chiken lots use house02, the last of the four category sprites.
        if (GameVar.CHIKEN04_BUIL)
        {
            t.FindChild("chiken04").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house02");
            if (!CHIKEN04_COURUTINE_ING)
            {
                chiken04_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("chiken04_work");
                CHIKEN04_COURUTINE_ING = true;
            }
        }
        if (GameVar.CHIKEN03_BUIL)
        {
            t.FindChild("chiken03").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house02");
            if (!CHIKEN03_COURUTINE_ING)
            {
                chiken03_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("chiken03_work");
                CHIKEN03_COURUTINE_ING = true;
            }
        }
        if (GameVar.CHIKEN02_BUIL)
        {
            t.FindChild("chiken02").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house02");
            if (!CHIKEN02_COURUTINE_ING)
            {
                chiken02_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("chiken02_work");
                CHIKEN02_COURUTINE_ING = true;
            }
        }
        if (GameVar.CHIKEN01_BUIL)
        {
            t.FindChild("chiken01").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house02");
            if (!CHIKEN01_COURUTINE_ING)
            {
                chiken01_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("chiken01_work");
                CHIKEN01_COURUTINE_ING = true;
            }
        }
        if (GameVar.CHIKEN00_BUIL)
        {
            t.FindChild("chiken00").FindChild("obj").GetComponent<tk2dSprite>().SetSprite("house02");
            if (!CHIKEN00_COURUTINE_ING)
            {
                chiken00_time = GameVar.STAFF_WASTE_TIME;
                StartCoroutine("chiken00_work");
                CHIKEN00_COURUTINE_ING = true;
            }
        }
    }

    /// <summary>
    /// Shows lots according to four GameVar.REMAIN_BUZI_* counters, one per category. A value n
    /// from 0 to 4 activates lots n through 04, so 5 - n lots appear. Any other value, negative or
    /// above 4, activates none of that category. Only SetActive(true) is called, so lots already
    /// visible stay visible; calling it again after a counter drops reveals the newly allowed lots.
    /// </summary>
    public void SetGround()
    {
        // Example: REMAIN_BUZI_PIZZA 0 shows all five pizza lots, while 3 shows only pizza03 and
        // pizza04 and leaves pizza00 to pizza02 as the scene had them.
        if (GameVar.REMAIN_BUZI_PIZZA == 0)
        {
            t.FindChild("pizza00").gameObject.SetActive(true);
            t.FindChild("pizza01").gameObject.SetActive(true);
            t.FindChild("pizza02").gameObject.SetActive(true);
            t.FindChild("pizza03").gameObject.SetActive(true);
            t.FindChild("pizza04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_PIZZA == 1)
        {
            t.FindChild("pizza01").gameObject.SetActive(true);
            t.FindChild("pizza02").gameObject.SetActive(true);
            t.FindChild("pizza03").gameObject.SetActive(true);
            t.FindChild("pizza04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_PIZZA == 2)
        {
            t.FindChild("pizza02").gameObject.SetActive(true);
            t.FindChild("pizza03").gameObject.SetActive(true);
            t.FindChild("pizza04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_PIZZA == 3)
        {
            t.FindChild("pizza03").gameObject.SetActive(true);
            t.FindChild("pizza04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_PIZZA == 4)
        {
            t.FindChild("pizza04").gameObject.SetActive(true);
        }

        // Same rule for chiken: with REMAIN_BUZI_CHIKEN 1, chiken01 to chiken04 are activated and
        // chiken00 is untouched.
        if (GameVar.REMAIN_BUZI_CHIKEN == 0)
        {
            t.FindChild("chiken00").gameObject.SetActive(true);
            t.FindChild("chiken01").gameObject.SetActive(true);
            t.FindChild("chiken02").gameObject.SetActive(true);
            t.FindChild("chiken03").gameObject.SetActive(true);
            t.FindChild("chiken04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_CHIKEN == 1)
        {
            t.FindChild("chiken01").gameObject.SetActive(true);
            t.FindChild("chiken02").gameObject.SetActive(true);
            t.FindChild("chiken03").gameObject.SetActive(true);
            t.FindChild("chiken04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_CHIKEN == 2)
        {
            t.FindChild("chiken02").gameObject.SetActive(true);
            t.FindChild("chiken03").gameObject.SetActive(true);
            t.FindChild("chiken04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_CHIKEN == 3)
        {
            t.FindChild("chiken03").gameObject.SetActive(true);
            t.FindChild("chiken04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_CHIKEN == 4)
        {
            t.FindChild("chiken04").gameObject.SetActive(true);
        }



        // For dduck, each step up in the counter drops the lowest-numbered lot from the set, so 4
        // activates dduck04 alone.
        if (GameVar.REMAIN_BUZI_DDUCK == 0)
        {
            t.FindChild("dduck00").gameObject.SetActive(true);
            t.FindChild("dduck01").gameObject.SetActive(true);
            t.FindChild("dduck02").gameObject.SetActive(true);
            t.FindChild("dduck03").gameObject.SetActive(true);
            t.FindChild("dduck04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_DDUCK == 1)
        {
            t.FindChild("dduck01").gameObject.SetActive(true);
            t.FindChild("dduck02").gameObject.SetActive(true);
            t.FindChild("dduck03").gameObject.SetActive(true);
            t.FindChild("dduck04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_DDUCK == 2)
        {
            t.FindChild("dduck02").gameObject.SetActive(true);
            t.FindChild("dduck03").gameObject.SetActive(true);
            t.FindChild("dduck04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_DDUCK == 3)
        {
            t.FindChild("dduck03").gameObject.SetActive(true);
            t.FindChild("dduck04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_DDUCK == 4)
        {
            t.FindChild("dduck04").gameObject.SetActive(true);
        }


        // Each counter affects only its own category's five children, so jjajang visibility is
        // independent of the other three counters.
        if (GameVar.REMAIN_BUZI_JJAJANG == 0)
        {
            t.FindChild("jjajang00").gameObject.SetActive(true);
            t.FindChild("jjajang01").gameObject.SetActive(true);
            t.FindChild("jjajang02").gameObject.SetActive(true);
            t.FindChild("jjajang03").gameObject.SetActive(true);
            t.FindChild("jjajang04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_JJAJANG == 1)
        {
            t.FindChild("jjajang01").gameObject.SetActive(true);
            t.FindChild("jjajang02").gameObject.SetActive(true);
            t.FindChild("jjajang03").gameObject.SetActive(true);
            t.FindChild("jjajang04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_JJAJANG == 2)
        {
            t.FindChild("jjajang02").gameObject.SetActive(true);
            t.FindChild("jjajang03").gameObject.SetActive(true);
            t.FindChild("jjajang04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_JJAJANG == 3)
        {
            t.FindChild("jjajang03").gameObject.SetActive(true);
            t.FindChild("jjajang04").gameObject.SetActive(true);
        }
        else if (GameVar.REMAIN_BUZI_JJAJANG == 4)
        {
            t.FindChild("jjajang04").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Tap handler for a lot, given the lot's child name such as "pizza02". If no popup is reported
    /// and the detail popup is hidden, it activates the popup and sends it SetPart with
    /// "empty:&lt;name&gt;" for an unbuilt lot or "build:&lt;name&gt;" for a built one. A string
    /// matching no lot name does nothing, and a null string throws at the first Equals. It does not
    /// set GameVar.name, which alone decides whether the coroutines update the popup.
    /// </summary>
    public void house(string s)
    {
        // Taps are dropped while the UI manager reports a popup, so a lot's popup never opens over
        // it.
        if (aUIManager.isPopup())
        {
            return;
        }

        // Also dropped while the detail popup is already open; otherwise a second tap would resend
        // SetPart and switch its content to another lot.
        if (GamengDetailPop.activeSelf)
        {
            return;
        }

        // Names are compared exactly and case-sensitively, one branch per lot; the first match
        // decides and the rest are skipped.
        if (s.Equals("pizza04"))
        {
            if (!GameVar.PIZZA04_BUIL)
            {
                // The popup is activated before the message because SendMessage is not delivered
                // to inactive objects; with these two lines swapped the popup would open without
                // receiving its content.
                GamengDetailPop.SetActive(true);
                // SendMessage passes a single argument, so the mode and the lot name travel
                // together in one colon-joined string; it calls SetPart on each component of the
                // popup, and with default options logs an error if none has that method.
                GamengDetailPop.SendMessage("SetPart", "empty:pizza04");
                return;
            }
            else
            {
                // Built lots open the same popup in build mode; this branch has no return, but
                // nothing follows the chain, so the result is the same.
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:pizza04");
            }
        }
        else if (s.Equals("pizza03"))
        {
            if (!GameVar.PIZZA03_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:pizza03");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:pizza03");
            }
        }

        else if (s.Equals("pizza02"))
        {
            if (!GameVar.PIZZA02_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:pizza02");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:pizza02");
            }
        }

        else if (s.Equals("pizza01"))
        {
            if (!GameVar.PIZZA01_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:pizza01");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:pizza01");
            }
        }

        else if (s.Equals("pizza00"))
        {
            if (!GameVar.PIZZA00_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:pizza00");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:pizza00");
            }
        }

        else if (s.Equals("dduck04"))
        {
            // Dduck lots follow the pizza pattern; the mode depends only on the lot's own build
            // flag, not on its star level or stock.
            if (!GameVar.DDUCK04_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:dduck04");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:dduck04");
            }
        }
        else if (s.Equals("dduck03"))
        {
            if (!GameVar.DDUCK03_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:dduck03");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:dduck03");
            }
        }

        else if (s.Equals("dduck02"))
        {
            if (!GameVar.DDUCK02_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:dduck02");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:dduck02");
            }
        }

        else if (s.Equals("dduck01"))
        {
            if (!GameVar.DDUCK01_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:dduck01");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:dduck01");
            }
        }

        else if (s.Equals("dduck00"))
        {
            if (!GameVar.DDUCK00_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:dduck00");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:dduck00");
            }
        }


        else if (s.Equals("jjajang04"))
        {
            // A built jjajang lot opens in build mode even if its coroutine is not running yet,
            // for example when its flag became true after the last SetBuild call.
            if (!GameVar.JJAJANG04_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:jjajang04");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:jjajang04");
            }
        }
        else if (s.Equals("jjajang03"))
        {
            if (!GameVar.JJAJANG03_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:jjajang03");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:jjajang03");
            }
        }

        else if (s.Equals("jjajang02"))
        {
            if (!GameVar.JJAJANG02_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:jjajang02");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:jjajang02");
            }
        }

        else if (s.Equals("jjajang01"))
        {
            if (!GameVar.JJAJANG01_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:jjajang01");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:jjajang01");
            }
        }

        else if (s.Equals("jjajang00"))
        {
            if (!GameVar.JJAJANG00_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:jjajang00");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:jjajang00");
            }
        }




        else if (s.Equals("chiken04"))
        {
            if (!GameVar.CHIKEN04_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:chiken04");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:chiken04");
            }
        }
        else if (s.Equals("chiken03"))
        {
            if (!GameVar.CHIKEN03_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:chiken03");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:chiken03");
            }
        }

        else if (s.Equals("chiken02"))
        {
            if (!GameVar.CHIKEN02_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:chiken02");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:chiken02");
            }
        }

        else if (s.Equals("chiken01"))
        {
            if (!GameVar.CHIKEN01_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:chiken01");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:chiken01");
            }
        }

        else if (s.Equals("chiken00"))
        {
            // Last name tested; a string that matched none of the twenty lot names falls out of
            // the chain here and the popup stays hidden.
            if (!GameVar.CHIKEN00_BUIL)
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "empty:chiken00");
                return;
            }
            else
            {
                GamengDetailPop.SetActive(true);
                GamengDetailPop.SendMessage("SetPart", "build:chiken00");
            }
        }
    }


    /// <summary>
    /// Endless cycle for pizza04, started by SetBuild and never ending by itself; it stops only
    /// when this object is deactivated or the component destroyed. Each tick lowers pizza04_time,
    /// and once the value goes below zero the countdown restarts and one cycle is settled against
    /// the shared pizza stock.
    /// </summary>
    private IEnumerator pizza04_work()
    {
        // Waits one frame before the first countdown step, so the StartCoroutine call in SetBuild
        // returns before any tick happens.
        yield return null;

        while (true)
        {
            // WaitForSeconds uses scaled time, so the countdown slows with Time.timeScale and
            // halts while it is 0; each tick is one second of game time plus up to a frame.
            yield return new WaitForSeconds(1.0f);
            // The decrement comes before any check, so the value sent to the popup below runs from
            // STAFF_WASTE_TIME - 1 down to -1.
            pizza04_time--;

            // Time updates go out only while GameVar.name equals this lot, so an open popup
            // receives only the countdown of the lot it names.
            if (GameVar.name.Equals("pizza04"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    // Concatenation with string.Empty turns the int into its decimal text, for
                    // example 12 becomes "12", which is the single argument SendMessage carries.
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza04_time);
                }
            }

            // Fires after STAFF_WASTE_TIME + 1 ticks. Example: with 5 the values go 4, 3, 2, 1, 0,
            // -1, so this lot settles about every 6 seconds.
            if (pizza04_time < 0)
            {
                // Reset before settling, so the next cycle's length does not depend on what
                // happens below; a changed STAFF_WASTE_TIME applies from this reset on.
                pizza04_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("pizza04"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        // Sent right after the -1 update, so within one frame an open popup
                        // receives -1 and then the full time.
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza04_time);
                    }
                }

                // Star level read fresh from PlayerPrefs, 0 when the key is absent.
                pizza04_star = PlayerPrefs.GetInt("pizza04_pack", 0);

                // A lot with zero stars, or a negative stored value, skips settlement entirely: no
                // stock drawn, no fee, no cargo refresh, and its status flag keeps its last value.
                if (pizza04_star > 0)
                {
                    // The test is only for any stock left, not for enough; the whole requirement
                    // for the star level is credited even when the pool holds less.
                    if (GameVar.PIZZA_TOTAL_AMOUNT > 0)
                    {
                        // Example: with PIZZA_TOTAL_AMOUNT 3 and a star level for which
                        // Need_Pack_Per_Star returns 5, the amount becomes -2, is clamped to 0
                        // below, and the lot still counts as supplied.
                        GameVar.PIZZA_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(pizza04_star);
                        // The clamp keeps the shared pool at zero or above, so every pizza
                        // coroutine's greater-than-zero test sees an empty pool as exactly 0.
                        if (GameVar.PIZZA_TOTAL_AMOUNT < 0)
                        {
                            GameVar.PIZZA_TOTAL_AMOUNT = 0;
                        }
                        // Marked good only on a cycle that drew stock; the flag keeps this value
                        // until this lot's next settlement.
                        GameVar.PIZZA04_STATUS_GOOD = true;
                        // The fee accumulates across cycles and nothing in this class resets it;
                        // each supplied cycle adds BackFee_Per_Star of the current star level.
                        GameVar.PIZZA04_BACK_FEE += GameVar.BackFee_Per_Star(pizza04_star);
                    }
                    else
                    {
                        // An empty pool costs one star per expiry. Example: a 3-star lot that
                        // finds the pool empty at three expiries in a row drops to 2, 1, then 0,
                        // after which the star check above skips it.
                        pizza04_star--;
                        // Written back so the loss lasts across sessions and is what the next
                        // cycle reads; Unity writes PlayerPrefs to disk on quit or on
                        // PlayerPrefs.Save.
                        PlayerPrefs.SetInt("pizza04_pack", pizza04_star);
                        GameVar.PIZZA04_STATUS_GOOD = false;
                        // Notifies the background manager with a key built from the category; all
                        // five pizza lots send this same key.
                        aBGManager.staff_call("pizza_cargo_nothing");

                        // ShowStock only refreshes the stock popup when it is already visible and
                        // GameVar.KOSDAQ is on; it never opens the popup.
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        // SetStock runs under GameVar.KOSDAQ whether or not the stock popup is
                        // visible.
                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    // Runs on every settled cycle, after a draw as well as after a star loss, so
                    // the cargo display follows the new pool.
                    aCargoManager.SetCargoPack();

                    // Last step: if the popup shows this lot, it rebuilds its content after stars,
                    // status and fee have already been updated.
                    if (GameVar.name.Equals("pizza04"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for pizza03. It shares PIZZA_TOTAL_AMOUNT with the other four pizza coroutines, so on
    /// a low pool the first of them to settle takes what is left, and any pizza lot settling after
    /// it, in that frame or later, finds zero and loses a star.
    /// </summary>
    private IEnumerator pizza03_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            pizza03_time--;

            if (GameVar.name.Equals("pizza03"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza03_time);
                }
            }

            // Lots whose coroutines were started in the same SetBuild call reach this test in the
            // same second; a lot started by a later call keeps its own phase.
            if (pizza03_time < 0)
            {
                pizza03_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("pizza03"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza03_time);
                    }
                }


                // The key read here is the one written in the empty-stock branch below, which is
                // how a star lost in one cycle is seen by the next.
                pizza03_star = PlayerPrefs.GetInt("pizza03_pack", 0);

                if (pizza03_star > 0)
                {
                    if (GameVar.PIZZA_TOTAL_AMOUNT > 0)
                    {
                        GameVar.PIZZA_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(pizza03_star);
                        if (GameVar.PIZZA_TOTAL_AMOUNT < 0)
                        {
                            GameVar.PIZZA_TOTAL_AMOUNT = 0;
                        }
                        GameVar.PIZZA03_STATUS_GOOD = true;
                        GameVar.PIZZA03_BACK_FEE += GameVar.BackFee_Per_Star(pizza03_star);
                    }
                    else
                    {
                        // Reached only with at least one star, so the value stored after this
                        // decrement is never below zero.
                        pizza03_star--;
                        PlayerPrefs.SetInt("pizza03_pack", pizza03_star);
                        GameVar.PIZZA03_STATUS_GOOD = false;
                        aBGManager.staff_call("pizza_cargo_nothing");

                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("pizza03"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for pizza02. Example with the pizza pool at 0 throughout and 2 stored stars: the first
    /// expiry stores 1, the second stores 0, and from the third on the lot settles nothing and
    /// makes no SetCargoPack call, while its countdown keeps running and updating the popup.
    /// </summary>
    private IEnumerator pizza02_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            pizza02_time--;

            if (GameVar.name.Equals("pizza02"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza02_time);
                }
            }

            if (pizza02_time < 0)
            {
                pizza02_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("pizza02"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza02_time);
                    }
                }

                // The field is overwritten each cycle and read nowhere else, so it only ever holds
                // the level used in the latest settlement.
                pizza02_star = PlayerPrefs.GetInt("pizza02_pack", 0);

                if (pizza02_star > 0)
                {
                    if (GameVar.PIZZA_TOTAL_AMOUNT > 0)
                    {
                        GameVar.PIZZA_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(pizza02_star);
                        if (GameVar.PIZZA_TOTAL_AMOUNT < 0)
                        {
                            GameVar.PIZZA_TOTAL_AMOUNT = 0;
                        }
                        // Good status returns on the first cycle that finds stock, even right
                        // after a star loss, but the lost star is not given back.
                        GameVar.PIZZA02_STATUS_GOOD = true;
                        GameVar.PIZZA02_BACK_FEE += GameVar.BackFee_Per_Star(pizza02_star);
                    }
                    else
                    {
                        pizza02_star--;
                        PlayerPrefs.SetInt("pizza02_pack", pizza02_star);
                        GameVar.PIZZA02_STATUS_GOOD = false;
                        aBGManager.staff_call("pizza_cargo_nothing");

                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("pizza02"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for pizza01. GameVar.name is dereferenced every tick, so it must hold a non-null
    /// string while any lot coroutine runs; otherwise Equals throws and the exception ends that
    /// coroutine.
    /// </summary>
    private IEnumerator pizza01_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            pizza01_time--;

            if (GameVar.name.Equals("pizza01"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza01_time);
                }
            }

            if (pizza01_time < 0)
            {
                pizza01_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("pizza01"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza01_time);
                    }
                }

                pizza01_star = PlayerPrefs.GetInt("pizza01_pack", 0);

                if (pizza01_star > 0)
                {
                    if (GameVar.PIZZA_TOTAL_AMOUNT > 0)
                    {
                        // Need_Pack_Per_Star receives the star level read this cycle, so after a
                        // star loss the lot's later draws use the lower level.
                        GameVar.PIZZA_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(pizza01_star);
                        if (GameVar.PIZZA_TOTAL_AMOUNT < 0)
                        {
                            // Example: a pool of 4 and a requirement of 4 gives exactly 0, which
                            // the clamp leaves alone; the next pizza lot to settle then takes the
                            // empty-stock branch.
                            GameVar.PIZZA_TOTAL_AMOUNT = 0;
                        }
                        GameVar.PIZZA01_STATUS_GOOD = true;
                        GameVar.PIZZA01_BACK_FEE += GameVar.BackFee_Per_Star(pizza01_star);
                    }
                    else
                    {
                        pizza01_star--;
                        PlayerPrefs.SetInt("pizza01_pack", pizza01_star);
                        GameVar.PIZZA01_STATUS_GOOD = false;
                        aBGManager.staff_call("pizza_cargo_nothing");

                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("pizza01"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for pizza00, the lot SetGround shows only when REMAIN_BUZI_PIZZA is 0. The coroutine
    /// does not depend on visibility: it runs for pizza00 whenever its build flag was true at a
    /// SetBuild call, shown or not.
    /// </summary>
    private IEnumerator pizza00_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            pizza00_time--;

            if (GameVar.name.Equals("pizza00"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza00_time);
                }
            }

            // With STAFF_WASTE_TIME at 0 or below, the value is negative after every decrement, so
            // this lot settles on every one-second tick.
            if (pizza00_time < 0)
            {
                pizza00_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("pizza00"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + pizza00_time);
                    }
                }

                pizza00_star = PlayerPrefs.GetInt("pizza00_pack", 0);

                if (pizza00_star > 0)
                {
                    if (GameVar.PIZZA_TOTAL_AMOUNT > 0)
                    {
                        GameVar.PIZZA_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(pizza00_star);
                        if (GameVar.PIZZA_TOTAL_AMOUNT < 0)
                        {
                            GameVar.PIZZA_TOTAL_AMOUNT = 0;
                        }
                        GameVar.PIZZA00_STATUS_GOOD = true;
                        GameVar.PIZZA00_BACK_FEE += GameVar.BackFee_Per_Star(pizza00_star);
                    }
                    else
                    {
                        pizza00_star--;
                        PlayerPrefs.SetInt("pizza00_pack", pizza00_star);
                        GameVar.PIZZA00_STATUS_GOOD = false;
                        // Called once per empty cycle per lot, so five pizza lots finding an empty
                        // pool in the same second make five calls with the same key.
                        aBGManager.staff_call("pizza_cargo_nothing");

                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("pizza00"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }



    /// <summary>
    /// Cycle for dduck04, matching the pizza coroutines except that it draws from
    /// DDUCK_TOTAL_AMOUNT and reports dduck_cargo_nothing, so dduck lots never compete with pizza
    /// lots for stock.
    /// </summary>
    private IEnumerator dduck04_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            dduck04_time--;

            // While the popup is hidden neither time nor content messages are sent, so after it
            // opens on this lot its countdown is first updated at the next tick.
            if (GameVar.name.Equals("dduck04"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck04_time);
                }
            }

            if (dduck04_time < 0)
            {
                dduck04_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("dduck04"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck04_time);
                    }
                }

                dduck04_star = PlayerPrefs.GetInt("dduck04_pack", 0);

                if (dduck04_star > 0)
                {
                    if (GameVar.DDUCK_TOTAL_AMOUNT > 0)
                    {
                        // The amount taken comes from the same Need_Pack_Per_Star used by every
                        // category, so equal star levels cost the same in each pool.
                        GameVar.DDUCK_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(dduck04_star);
                        if (GameVar.DDUCK_TOTAL_AMOUNT < 0)
                        {
                            GameVar.DDUCK_TOTAL_AMOUNT = 0;
                        }
                        GameVar.DDUCK04_STATUS_GOOD = true;
                        GameVar.DDUCK04_BACK_FEE += GameVar.BackFee_Per_Star(dduck04_star);
                    }
                    else
                    {
                        dduck04_star--;
                        PlayerPrefs.SetInt("dduck04_pack", dduck04_star);
                        GameVar.DDUCK04_STATUS_GOOD = false;
                        // A key distinct from the pizza one, so the background manager can tell
                        // which category ran out.
                        aBGManager.staff_call("dduck_cargo_nothing");

                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("dduck04"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for dduck03. Between expiries it only counts down and, when named by GameVar.name,
    /// reports the count; stock, stars, fees and status change only on the expiry tick.
    /// </summary>
    private IEnumerator dduck03_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            dduck03_time--;

            if (GameVar.name.Equals("dduck03"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck03_time);
                }
            }

            if (dduck03_time < 0)
            {
                dduck03_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("dduck03"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck03_time);
                    }
                }

                dduck03_star = PlayerPrefs.GetInt("dduck03_pack", 0);

                // At zero stars the lot neither consumes dduck stock nor earns a fee, and
                // DDUCK03_STATUS_GOOD keeps whatever the last settlement set.
                if (dduck03_star > 0)
                {
                    if (GameVar.DDUCK_TOTAL_AMOUNT > 0)
                    {
                        GameVar.DDUCK_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(dduck03_star);
                        if (GameVar.DDUCK_TOTAL_AMOUNT < 0)
                        {
                            GameVar.DDUCK_TOTAL_AMOUNT = 0;
                        }
                        GameVar.DDUCK03_STATUS_GOOD = true;
                        GameVar.DDUCK03_BACK_FEE += GameVar.BackFee_Per_Star(dduck03_star);
                    }
                    else
                    {
                        // One star is lost at every expiry that finds the pool empty, however long
                        // it has been empty, until the stored level reaches 0.
                        dduck03_star--;
                        PlayerPrefs.SetInt("dduck03_pack", dduck03_star);
                        GameVar.DDUCK03_STATUS_GOOD = false;
                        aBGManager.staff_call("dduck_cargo_nothing");

                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    // Also called when a draw has just taken the pool to zero, so the cargo
                    // display shows the empty pool before any dduck lot has lost a star.
                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("dduck03"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for dduck02. Example with STAFF_WASTE_TIME 3 and the popup on this lot: the ticks send
    /// 2, 1, 0, then -1 followed at once by 3, then 2 again on the next tick.
    /// </summary>
    private IEnumerator dduck02_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            dduck02_time--;

            if (GameVar.name.Equals("dduck02"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck02_time);
                }
            }

            if (dduck02_time < 0)
            {
                dduck02_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("dduck02"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck02_time);
                    }
                }

                // A missing key reads as 0 through the default argument, so a lot whose pack key
                // was never written settles as having no stars.
                dduck02_star = PlayerPrefs.GetInt("dduck02_pack", 0);

                if (dduck02_star > 0)
                {
                    if (GameVar.DDUCK_TOTAL_AMOUNT > 0)
                    {
                        // Example: DDUCK_TOTAL_AMOUNT 10 with a requirement of 3 leaves 7, sets
                        // DDUCK02_STATUS_GOOD and raises the fee by that level's BackFee_Per_Star.
                        GameVar.DDUCK_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(dduck02_star);
                        if (GameVar.DDUCK_TOTAL_AMOUNT < 0)
                        {
                            GameVar.DDUCK_TOTAL_AMOUNT = 0;
                        }
                        GameVar.DDUCK02_STATUS_GOOD = true;
                        GameVar.DDUCK02_BACK_FEE += GameVar.BackFee_Per_Star(dduck02_star);
                    }
                    else
                    {
                        dduck02_star--;
                        PlayerPrefs.SetInt("dduck02_pack", dduck02_star);
                        GameVar.DDUCK02_STATUS_GOOD = false;
                        aBGManager.staff_call("dduck_cargo_nothing");

                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("dduck02"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for dduck01. Within one expiry the order is fixed: reset timer, report time, read
    /// stars, draw or lose a star, refresh cargo, then refresh the popup content, so the popup
    /// always reads already updated values.
    /// </summary>
    private IEnumerator dduck01_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            dduck01_time--;

            if (GameVar.name.Equals("dduck01"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck01_time);
                }
            }

            if (dduck01_time < 0)
            {
                dduck01_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("dduck01"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck01_time);
                    }
                }

                dduck01_star = PlayerPrefs.GetInt("dduck01_pack", 0);

                if (dduck01_star > 0)
                {
                    if (GameVar.DDUCK_TOTAL_AMOUNT > 0)
                    {
                        // Only the shared pool is reduced; nothing per lot records how much stock
                        // it took.
                        GameVar.DDUCK_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(dduck01_star);
                        if (GameVar.DDUCK_TOTAL_AMOUNT < 0)
                        {
                            GameVar.DDUCK_TOTAL_AMOUNT = 0;
                        }
                        GameVar.DDUCK01_STATUS_GOOD = true;
                        GameVar.DDUCK01_BACK_FEE += GameVar.BackFee_Per_Star(dduck01_star);
                    }
                    else
                    {
                        dduck01_star--;
                        PlayerPrefs.SetInt("dduck01_pack", dduck01_star);
                        GameVar.DDUCK01_STATUS_GOOD = false;
                        // Under KOSDAQ the stock refreshes follow this staff call, so all of them
                        // happen in the same frame as the star loss.
                        aBGManager.staff_call("dduck_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("dduck01"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for dduck00, the lot REMAIN_BUZI_DDUCK 0 makes visible. Because WaitForSeconds follows
    /// Time.timeScale, a timeScale of 0 freezes this and every other lot countdown at its current
    /// value.
    /// </summary>
    private IEnumerator dduck00_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            dduck00_time--;

            if (GameVar.name.Equals("dduck00"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck00_time);
                }
            }

            if (dduck00_time < 0)
            {
                dduck00_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("dduck00"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + dduck00_time);
                    }
                }

                dduck00_star = PlayerPrefs.GetInt("dduck00_pack", 0);

                if (dduck00_star > 0)
                {
                    if (GameVar.DDUCK_TOTAL_AMOUNT > 0)
                    {
                        // With the pool at exactly 1 the test above still passes, the whole
                        // requirement is credited and the pool ends at 0 after the clamp.
                        GameVar.DDUCK_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(dduck00_star);
                        if (GameVar.DDUCK_TOTAL_AMOUNT < 0)
                        {
                            GameVar.DDUCK_TOTAL_AMOUNT = 0;
                        }
                        GameVar.DDUCK00_STATUS_GOOD = true;
                        GameVar.DDUCK00_BACK_FEE += GameVar.BackFee_Per_Star(dduck00_star);
                    }
                    else
                    {
                        dduck00_star--;
                        PlayerPrefs.SetInt("dduck00_pack", dduck00_star);
                        GameVar.DDUCK00_STATUS_GOOD = false;
                        aBGManager.staff_call("dduck_cargo_nothing");
                        // StockPop is told to redraw only when already open; when it is closed it
                        // stays closed and nothing here queues the refresh.
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }
                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("dduck00"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }




    /// <summary>
    /// Cycle for chiken04, drawing from CHIKEN_TOTAL_AMOUNT and reporting chiken_cargo_nothing;
    /// apart from these and its own fields and key, its steps match every other lot's.
    /// </summary>
    private IEnumerator chiken04_work()
    {
        // Together with the one-second wait, this frame delay makes the first tick land a little
        // over a second after SetBuild.
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            chiken04_time--;

            if (GameVar.name.Equals("chiken04"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken04_time);
                }
            }

            if (chiken04_time < 0)
            {
                chiken04_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("chiken04"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken04_time);
                    }
                }

                chiken04_star = PlayerPrefs.GetInt("chiken04_pack", 0);

                if (chiken04_star > 0)
                {
                    if (GameVar.CHIKEN_TOTAL_AMOUNT > 0)
                    {
                        // No bound is checked on the star value, so Need_Pack_Per_Star receives
                        // whatever positive value PlayerPrefs holds for this key.
                        GameVar.CHIKEN_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(chiken04_star);
                        if (GameVar.CHIKEN_TOTAL_AMOUNT < 0)
                        {
                            GameVar.CHIKEN_TOTAL_AMOUNT = 0;
                        }
                        GameVar.CHIKEN04_STATUS_GOOD = true;
                        GameVar.CHIKEN04_BACK_FEE += GameVar.BackFee_Per_Star(chiken04_star);
                    }
                    else
                    {
                        chiken04_star--;
                        PlayerPrefs.SetInt("chiken04_pack", chiken04_star);
                        GameVar.CHIKEN04_STATUS_GOOD = false;
                        aBGManager.staff_call("chiken_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }
                    // Reached from both branches but not for a lot with no stars, so only lots
                    // that actually settled refresh the cargo view.
                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("chiken04"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for chiken03. Its fee field only grows here: each supplied cycle adds one
    /// BackFee_Per_Star amount for the current level, so four supplied cycles at one level add four
    /// times that amount.
    /// </summary>
    private IEnumerator chiken03_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            chiken03_time--;

            if (GameVar.name.Equals("chiken03"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken03_time);
                }
            }

            // Example with STAFF_WASTE_TIME 60: a settlement every 61 ticks, so about 59
            // settlements per hour of unpaused play.
            if (chiken03_time < 0)
            {
                chiken03_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("chiken03"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken03_time);
                    }
                }

                chiken03_star = PlayerPrefs.GetInt("chiken03_pack", 0);

                if (chiken03_star > 0)
                {
                    if (GameVar.CHIKEN_TOTAL_AMOUNT > 0)
                    {
                        GameVar.CHIKEN_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(chiken03_star);
                        if (GameVar.CHIKEN_TOTAL_AMOUNT < 0)
                        {
                            GameVar.CHIKEN_TOTAL_AMOUNT = 0;
                        }
                        GameVar.CHIKEN03_STATUS_GOOD = true;
                        GameVar.CHIKEN03_BACK_FEE += GameVar.BackFee_Per_Star(chiken03_star);
                    }
                    else
                    {
                        // The decrement and the write below happen together, so every star lost is
                        // saved before the next cycle reads the key.
                        chiken03_star--;
                        PlayerPrefs.SetInt("chiken03_pack", chiken03_star);
                        GameVar.CHIKEN03_STATUS_GOOD = false;
                        aBGManager.staff_call("chiken_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("chiken03"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for chiken02. Each lot reports only while it is the one GameVar.name names, so when
    /// the popup moves between chiken lots it shows each lot's own countdown rather than a shared
    /// one.
    /// </summary>
    private IEnumerator chiken02_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            chiken02_time--;

            if (GameVar.name.Equals("chiken02"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken02_time);
                }
            }

            if (chiken02_time < 0)
            {
                chiken02_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("chiken02"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken02_time);
                    }
                }

                chiken02_star = PlayerPrefs.GetInt("chiken02_pack", 0);

                if (chiken02_star > 0)
                {
                    if (GameVar.CHIKEN_TOTAL_AMOUNT > 0)
                    {
                        GameVar.CHIKEN_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(chiken02_star);

                        // Example: CHIKEN_TOTAL_AMOUNT 2 and a requirement of 6 gives -4, clamped
                        // to 0; the 4 missing units are not carried into any later cycle.
                        if (GameVar.CHIKEN_TOTAL_AMOUNT < 0)
                        {
                            GameVar.CHIKEN_TOTAL_AMOUNT = 0;
                        }
                        GameVar.CHIKEN02_STATUS_GOOD = true;
                        GameVar.CHIKEN02_BACK_FEE += GameVar.BackFee_Per_Star(chiken02_star);
                    }
                    else
                    {
                        chiken02_star--;
                        PlayerPrefs.SetInt("chiken02_pack", chiken02_star);
                        GameVar.CHIKEN02_STATUS_GOOD = false;
                        // All five chiken lots send this same key, so the key alone does not say
                        // which chiken lot ran out.
                        aBGManager.staff_call("chiken_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("chiken02"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for chiken01. When its timer expires in the same frame as another chiken lot's, each
    /// reads CHIKEN_TOTAL_AMOUNT as the other left it, since coroutines run one after another on
    /// the main thread.
    /// </summary>
    private IEnumerator chiken01_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            chiken01_time--;

            if (GameVar.name.Equals("chiken01"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken01_time);
                }
            }

            if (chiken01_time < 0)
            {
                chiken01_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("chiken01"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken01_time);
                    }
                }

                chiken01_star = PlayerPrefs.GetInt("chiken01_pack", 0);

                if (chiken01_star > 0)
                {
                    if (GameVar.CHIKEN_TOTAL_AMOUNT > 0)
                    {
                        GameVar.CHIKEN_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(chiken01_star);
                        if (GameVar.CHIKEN_TOTAL_AMOUNT < 0)
                        {
                            GameVar.CHIKEN_TOTAL_AMOUNT = 0;
                        }
                        GameVar.CHIKEN01_STATUS_GOOD = true;
                        GameVar.CHIKEN01_BACK_FEE += GameVar.BackFee_Per_Star(chiken01_star);
                    }
                    else
                    {
                        chiken01_star--;
                        PlayerPrefs.SetInt("chiken01_pack", chiken01_star);
                        GameVar.CHIKEN01_STATUS_GOOD = false;
                        // With GameVar.KOSDAQ false the star is still lost and the staff call
                        // still made; only the two stock refreshes are skipped.
                        aBGManager.staff_call("chiken_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }
                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("chiken01"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for chiken00, the lot visible only when REMAIN_BUZI_CHIKEN is 0.
    /// </summary>
    private IEnumerator chiken00_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            chiken00_time--;

            if (GameVar.name.Equals("chiken00"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken00_time);
                }
            }

            // Unlike the popup updates, settlement does not depend on GameVar.name or popup state,
            // so stock is drawn whether or not this lot is being viewed.
            if (chiken00_time < 0)
            {
                chiken00_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("chiken00"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + chiken00_time);
                    }
                }

                chiken00_star = PlayerPrefs.GetInt("chiken00_pack", 0);

                if (chiken00_star > 0)
                {
                    if (GameVar.CHIKEN_TOTAL_AMOUNT > 0)
                    {
                        GameVar.CHIKEN_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(chiken00_star);
                        if (GameVar.CHIKEN_TOTAL_AMOUNT < 0)
                        {
                            GameVar.CHIKEN_TOTAL_AMOUNT = 0;
                        }
                        GameVar.CHIKEN00_STATUS_GOOD = true;
                        GameVar.CHIKEN00_BACK_FEE += GameVar.BackFee_Per_Star(chiken00_star);
                    }
                    else
                    {
                        // Example: a 1-star lot with an empty pool stores 0 here and reports
                        // status not good; from then on it is skipped at every expiry.
                        chiken00_star--;
                        PlayerPrefs.SetInt("chiken00_pack", chiken00_star);
                        GameVar.CHIKEN00_STATUS_GOOD = false;
                        aBGManager.staff_call("chiken_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }
                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("chiken00"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }



    /// <summary>
    /// Cycle for jjajang04, settling against JJAJANG_TOTAL_AMOUNT and reporting
    /// jjajang_cargo_nothing, the last of the four pools.
    /// </summary>
    private IEnumerator jjajang04_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            jjajang04_time--;

            if (GameVar.name.Equals("jjajang04"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang04_time);
                }
            }

            if (jjajang04_time < 0)
            {
                jjajang04_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("jjajang04"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang04_time);
                    }
                }

                jjajang04_star = PlayerPrefs.GetInt("jjajang04_pack", 0);

                if (jjajang04_star > 0)
                {
                    // A pool of 0 is the only thing that costs a star; a pool too small for the
                    // requirement still counts as supplied.
                    if (GameVar.JJAJANG_TOTAL_AMOUNT > 0)
                    {
                        GameVar.JJAJANG_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(jjajang04_star);

                        if (GameVar.JJAJANG_TOTAL_AMOUNT < 0)
                        {
                            GameVar.JJAJANG_TOTAL_AMOUNT = 0;
                        }
                        GameVar.JJAJANG04_STATUS_GOOD = true;
                        GameVar.JJAJANG04_BACK_FEE += GameVar.BackFee_Per_Star(jjajang04_star);
                    }
                    else
                    {
                        jjajang04_star--;
                        PlayerPrefs.SetInt("jjajang04_pack", jjajang04_star);
                        GameVar.JJAJANG04_STATUS_GOOD = false;
                        aBGManager.staff_call("jjajang_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("jjajang04"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for jjajang03. Its status flag is written at every settled expiry, true on a draw and
    /// false on a star loss, and left alone otherwise, so it always reflects the latest settlement.
    /// </summary>
    private IEnumerator jjajang03_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            jjajang03_time--;

            if (GameVar.name.Equals("jjajang03"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang03_time);
                }
            }

            if (jjajang03_time < 0)
            {
                jjajang03_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("jjajang03"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang03_time);
                    }
                }

                jjajang03_star = PlayerPrefs.GetInt("jjajang03_pack", 0);

                if (jjajang03_star > 0)
                {
                    if (GameVar.JJAJANG_TOTAL_AMOUNT > 0)
                    {
                        GameVar.JJAJANG_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(jjajang03_star);

                        if (GameVar.JJAJANG_TOTAL_AMOUNT < 0)
                        {
                            GameVar.JJAJANG_TOTAL_AMOUNT = 0;
                        }
                        GameVar.JJAJANG03_STATUS_GOOD = true;
                        GameVar.JJAJANG03_BACK_FEE += GameVar.BackFee_Per_Star(jjajang03_star);
                    }
                    else
                    {
                        jjajang03_star--;
                        PlayerPrefs.SetInt("jjajang03_pack", jjajang03_star);
                        GameVar.JJAJANG03_STATUS_GOOD = false;
                        aBGManager.staff_call("jjajang_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("jjajang03"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for jjajang02. Example with STAFF_WASTE_TIME 10, 2 stars and a jjajang pool of 1:
    /// after 11 ticks the pool becomes 0 and a fee is added; 11 ticks later the pool is empty, so
    /// the stored level drops to 1 and staff_call fires.
    /// </summary>
    private IEnumerator jjajang02_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            jjajang02_time--;

            if (GameVar.name.Equals("jjajang02"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang02_time);
                }
            }

            if (jjajang02_time < 0)
            {
                jjajang02_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("jjajang02"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang02_time);
                    }
                }

                jjajang02_star = PlayerPrefs.GetInt("jjajang02_pack", 0);

                if (jjajang02_star > 0)
                {
                    if (GameVar.JJAJANG_TOTAL_AMOUNT > 0)
                    {
                        GameVar.JJAJANG_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(jjajang02_star);

                        if (GameVar.JJAJANG_TOTAL_AMOUNT < 0)
                        {
                            GameVar.JJAJANG_TOTAL_AMOUNT = 0;
                        }
                        GameVar.JJAJANG02_STATUS_GOOD = true;
                        GameVar.JJAJANG02_BACK_FEE += GameVar.BackFee_Per_Star(jjajang02_star);
                    }
                    else
                    {
                        jjajang02_star--;
                        PlayerPrefs.SetInt("jjajang02_pack", jjajang02_star);
                        GameVar.JJAJANG02_STATUS_GOOD = false;
                        aBGManager.staff_call("jjajang_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("jjajang02"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for jjajang01. The content refresh at the end is sent only on settled cycles, so an
    /// open popup on a 0-star lot gets time updates but no content refresh.
    /// </summary>
    private IEnumerator jjajang01_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            jjajang01_time--;

            if (GameVar.name.Equals("jjajang01"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang01_time);
                }
            }

            if (jjajang01_time < 0)
            {
                jjajang01_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("jjajang01"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang01_time);
                    }
                }

                jjajang01_star = PlayerPrefs.GetInt("jjajang01_pack", 0);

                if (jjajang01_star > 0)
                {
                    if (GameVar.JJAJANG_TOTAL_AMOUNT > 0)
                    {
                        GameVar.JJAJANG_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(jjajang01_star);

                        if (GameVar.JJAJANG_TOTAL_AMOUNT < 0)
                        {
                            GameVar.JJAJANG_TOTAL_AMOUNT = 0;
                        }
                        GameVar.JJAJANG01_STATUS_GOOD = true;
                        GameVar.JJAJANG01_BACK_FEE += GameVar.BackFee_Per_Star(jjajang01_star);
                    }
                    else
                    {
                        jjajang01_star--;
                        PlayerPrefs.SetInt("jjajang01_pack", jjajang01_star);
                        GameVar.JJAJANG01_STATUS_GOOD = false;
                        aBGManager.staff_call("jjajang_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }
                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("jjajang01"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cycle for jjajang00, visible only when REMAIN_BUZI_JJAJANG is 0 and started only if
    /// JJAJANG00_BUIL was true at a SetBuild call.
    /// </summary>
    private IEnumerator jjajang00_work()
    {
        yield return null;

        while (true)
        {
            yield return new WaitForSeconds(1.0f);
            jjajang00_time--;

            if (GameVar.name.Equals("jjajang00"))
            {
                if (GamengDetailPop.activeSelf)
                {
                    GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang00_time);
                }
            }

            if (jjajang00_time < 0)
            {
                jjajang00_time = GameVar.STAFF_WASTE_TIME;

                if (GameVar.name.Equals("jjajang00"))
                {
                    if (GamengDetailPop.activeSelf)
                    {
                        GamengDetailPop.SendMessage("CheckRemainTime", string.Empty + jjajang00_time);
                    }
                }

                jjajang00_star = PlayerPrefs.GetInt("jjajang00_pack", 0);

                if (jjajang00_star > 0)
                {
                    if (GameVar.JJAJANG_TOTAL_AMOUNT > 0)
                    {
                        GameVar.JJAJANG_TOTAL_AMOUNT -= GameVar.Need_Pack_Per_Star(jjajang00_star);
                        if (GameVar.JJAJANG_TOTAL_AMOUNT < 0)
                        {
                            // The clamp here also sets the pool to 0 whenever the draw overshoots,
                            // so every jjajang lot checking later sees an exactly empty pool.
                            GameVar.JJAJANG_TOTAL_AMOUNT = 0;
                        }
                        GameVar.JJAJANG00_STATUS_GOOD = true;
                        GameVar.JJAJANG00_BACK_FEE += GameVar.BackFee_Per_Star(jjajang00_star);
                    }
                    else
                    {
                        jjajang00_star--;
                        PlayerPrefs.SetInt("jjajang00_pack", jjajang00_star);
                        GameVar.JJAJANG00_STATUS_GOOD = false;
                        aBGManager.staff_call("jjajang_cargo_nothing");
                        if (StockPop.activeSelf)
                        {
                            if (GameVar.KOSDAQ)
                            {
                                StockPop.SendMessage("ShowStock");
                            }
                        }

                        if (GameVar.KOSDAQ)
                        {
                            aBGManager.SetStock();
                        }
                    }

                    aCargoManager.SetCargoPack();

                    if (GameVar.name.Equals("jjajang00"))
                    {
                        if (GamengDetailPop.activeSelf)
                        {
                            // As in every lot, the refresh is sent only while the popup is active
                            // and names this lot, so a hidden popup receives nothing from these
                            // cycles.
                            GamengDetailPop.SendMessage("SetPart02_Content");
                        }
                    }
                }
            }
        }
    }
}
