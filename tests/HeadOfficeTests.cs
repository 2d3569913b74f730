// Jobs 3-7, 9, 26-28: the head office (taps, idle income, mana, debt, upgrades, story), its decorations,
// the prefab scripts that no code creates and GameManager's events.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Same scripted flow as the business tests, plus the Make helper for objects that only exist as
/// prefabs and direct SendMessage calls.
/// </summary>
public class HeadOfficeTests : Play
{
    /// <summary>
    /// Income per tap at Kim level 1; after StartGame Kim is at level 1, as Job07's first upgrade
    /// reaching 2 shows.
    /// </summary>
    static readonly long Earn1 = GameVar.GetKim_Earn_Per_Sec(1);

    /// <summary>Taps until the energy bar is full: the fever.</summary>
    void TapToFever() { for (int n = 0; n < 200 && !GameVar.ENERGY_FULL_TIME; n++) Run("tap"); }

    /// <summary>An object made as its lost prefab: inactive, its fields wired, then active.</summary>
    static T Make<T>(Action<T> wire = null) where T : Component
    {
        // The object starts inactive so that wire can set fields before Unity runs the component's
        // Awake and OnEnable, which only happen once it is activated.
        GameObject go = new GameObject("made_" + typeof(T).Name);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        wire?.Invoke(c);
        go.SetActive(true);
        return c;
    }

    static Text NewText(string name) => new GameObject(name).AddComponent<Text>();

    /// <summary>
    /// FindChild looks only among Kim's direct children.
    /// </summary>
    static GameObject KimPart(string name) => Engine.FindActive("Kim").transform.FindChild(name).gameObject;

    [Fact]
    public void Job03_TappingTheBossEarnsAndAFullEnergyBarStartsTheFever()
    {
        StartGame();
        Run("tap");
        // The coin starts at 0, so one tap leaves exactly Earn1.
        Assert.Equal(Earn1, GameVar.COIN);
        Assert.Equal(GameVar.ToStringKR(Earn1), Text("coin_txt"));
        TapToFever();
        Assert.Equal(GameVar.FEVER_BESU + "배", Text("besu_txt"));
        Assert.True(KimPart("dance_obj").activeSelf && !KimPart("obj").activeSelf);
        long before = GameVar.COIN;
        Run("tap");
        // During the fever a tap earns Earn1 × FEVER_BESU, truncated to long.
        Assert.Equal((long)(Earn1 * GameVar.FEVER_BESU), GameVar.COIN - before);
        // The fever is over within 25 s: Kim stops dancing and the multiplier text hides.
        Run("wait 25");
        Assert.True(KimPart("obj").activeSelf && !KimPart("dance_obj").activeSelf);
        Assert.False(Active("besu_txt"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Job03_Rules_NothingElsewhereAndNothingPastTheLimit()
    {
        Assert.Equal("1만2345원", GameVar.ToStringKR(12345));
        Assert.Equal("5억원", GameVar.ToStringKR(500000000));
        StartGame();
        // A tap on the factory floor earns nothing.
        Run("click UIManager factory", "tap");
        Assert.Equal(0, GameVar.COIN);
        Run("click UIManager factory_to_bonsa");
        // 9.2 × 10^18 is near long.MaxValue (about 9.22 × 10^18). At this value a tap is refused
        // and the coin is left unchanged.
        GameVar.COIN = 9200000000000000000;
        Run("tap");
        Assert.Equal(9200000000000000000, GameVar.COIN);
        Assert.Equal("920경이 벌수 있는 한계입니다.", Message());
    }

    [Fact]
    public void Job04_PartTimersEarnEverySecondAndADonatedOneTenTimesEveryTenth()
    {
        StartGame();
        // GIBU_6 makes one second in every ten pay earn × 10 with the fire shown. Over ten waits
        // exactly one such second must occur, and every other second pays earn.
        GameVar.GIBU_6 = true;
        GameVar.COIN = GameVar.GetAlba01_Upgrade_Price(0);
        Run("click UIManager alba", "click AlbaPop Upgrade01");
        long earn = GameVar.GetAlba01_Earn_Per_Sec(1);
        int tenfold = 0;
        for (int s = 0; s < 10; s++)
        {
            long before = GameVar.COIN;
            Run("wait 1");
            if (GameVar.COIN - before == earn * 10 && Active("fire")) tenfold++;
            else Assert.Equal(earn, GameVar.COIN - before);
        }
        Assert.Equal(1, tenfold);
        Assert.Equal(GameVar.ToStringKR(GameVar.COIN), Text("coin_txt"));
    }

    [Fact]
    public void Job05_ManaMultipliesTapsTenTimesForTenSeconds()
    {
        StartGame();
        int mana = GameVar.MANA;
        // Mana makes a tap pay 10 times and uses one mana, shown as X(mana−1).
        Run("click JungjaTouchManager Mana", "tap");
        Assert.Equal(Earn1 * 10, GameVar.COIN);
        Assert.Equal("X" + (mana - 1), Text("mana_num_txt"));
        // After 10.5 s the mana time is over, so the tap pays plain Earn1: 10 + 1 = 11.
        Run("wait 10.5", "tap");
        Assert.False(GameVar.MANA_TIME);
        Assert.Equal(Earn1 * 11, GameVar.COIN);
        // BBongMana makes a tap pay 100 times: 11 + 100 = 111. It uses the last BBong mana,
        // leaving X0.
        Run("click JungjaTouchManager BBongMana", "tap");
        Assert.Equal(Earn1 * 111, GameVar.COIN);
        Assert.Equal("X0", Text("bbong_mana_num_txt"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Job05_Rules_NoManaLeftOrOneAlreadyRunning()
    {
        StartGame();
        // Clicking Mana while BBongMana runs leaves MANA at 3.
        Run("click JungjaTouchManager BBongMana", "click JungjaTouchManager Mana");
        Assert.Equal(3, GameVar.MANA);
        // After 11 s no BBong mana is left, so the click is refused and its time does not start.
        Run("wait 11", "click JungjaTouchManager BBongMana");
        Assert.False(GameVar.BBONG_MANA_TIME);
        Assert.Equal("마나가 부족합니다", Message());
        TapToFever();
        Run("click JungjaTouchManager Mana");
        long before = GameVar.COIN;
        Run("tap");
        // Fever and mana multiply together: Earn1 × FEVER_BESU × 10.
        Assert.Equal((long)(Earn1 * GameVar.FEVER_BESU * 10), GameVar.COIN - before);
    }

    [Fact]
    public void Job06_PayingBackTheIngredientDebt()
    {
        StartGame();
        GameVar.PAY_PRICE = GameVar.Get_Stuff_Price() * 3;
        GameVar.COIN = GameVar.PAY_PRICE - 1;
        // One coin short, nothing is paid; the debt is not paid in part.
        Run("click JungjaTouchManager Pay_Back_Btn");
        Assert.Equal(GameVar.Get_Stuff_Price() * 3, GameVar.PAY_PRICE);
        // Now the coin is 3 × price + 10, so paying clears the debt and leaves 10.
        GameVar.COIN += 11;
        Run("click JungjaTouchManager Pay_Back_Btn");
        Assert.Equal(0, GameVar.PAY_PRICE);
        Assert.Equal(10, GameVar.COIN);
        Assert.Equal(": 0원", Text("pay_price_txt"));
        Run("click JungjaTouchManager q_pay_back");
        Assert.StartsWith("<재료비 물가란?>", Text("expl_txt"));
    }

    [Fact]
    public void Job07_UpgradingKimPaysAndRaisesTheLevel()
    {
        StartGame();
        GameVar.COIN = 1 * 2 + 1000; // CtrAlbaPop: level * 2 + 1000 below level 50
        Run("click UIManager alba", "click AlbaPop UpgradeKim");
        Assert.Equal(2, GameVar.KIM_LEVEL);
        Assert.Equal(0, GameVar.COIN);
        Assert.Equal("lv.2     " + GameVar.ToStringKR(GameVar.GetKim_Earn_Per_Sec(2)) + "/클릭", Text("kim_info01_txt"));
        // The new level is also saved in EncryptedPlayerPrefs.
        Assert.Equal(2, EncryptedPlayerPrefs.GetInt("KIM_LEVEL"));
        Run("click AlbaPop UpgradeKim");
        Assert.Equal(2, GameVar.KIM_LEVEL);
        Assert.Equal("자본금 부족!", Message());
    }

    [Fact]
    public void Job07_Rules_FirstHireShowsCardAndFigureAndLevel120ACostume()
    {
        StartGame();
        GameVar.COIN = GameVar.GetAlba01_Upgrade_Price(0);
        Run("click UIManager alba", "click AlbaPop Upgrade01");
        Assert.True(Active("baby"));
        Assert.Contains("아기김덕봉 피규어", Show("CardGetPop"));
        Run("click CardGetPop ok");
        GameVar.KIM_LEVEL = 119;
        // Exactly enough for one upgrade from level 119, so the level reaches 120 and the costume
        // card appears.
        GameVar.COIN = 119 * 70 + 1000;
        Run("click UIManager x_alba", "click UIManager alba", "click AlbaPop UpgradeKim");
        Assert.Equal(120, GameVar.KIM_LEVEL);
        Assert.Contains("허름한난닝구", Show("CardGetPop"));
        Assert.Equal("costume_1", KimPart("obj").GetComponent<tk2dSpriteAnimator>().CurrentClip);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Job09_TheStoryEndsInTheContract()
    {
        StartGame();
        Run("wait 1");
        Assert.Contains("안녕 또 만났네~~", Show("VoicePop"));
        // Ten Next clicks reach the contract line, and one more closes the voice pop.
        for (int i = 0; i < 10; i++) Run("click StoryManager Next");
        Assert.Contains("계약서에 도장좀 찍어줘", Show("VoicePop"));
        Run("click StoryManager Next");
        Assert.False(Active("VoicePop"));
        Run("click ContractPop Stamp", "wait 1.5");
        Assert.Equal("동업계약 완료!", Message());
        Assert.False(Active("ContractPop"));
        // After stamping and a restart through the logo, the story voice stays hidden.
        Start();
        Run("wait 1", "click Logo touch", "wait 2");
        Assert.False(Active("VoicePop"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void TheStartScreenShowsNoneOfWhatOnlyAnEventShows()
    {
        StartGame();
        // Show(null) lists one shown object per line, its path before two spaces. Only the last
        // path segment is kept for the comparison.
        IEnumerable<string> shown = Show(null).Split('\n').Select(line => line.Split("  ")[0])
            .Where(path => !path.StartsWith("StoryManager/VoicePop/"))   // the story's first voice, with its own Back
            .Select(path => path.Substring(path.LastIndexOf('/') + 1));
        string[] hidden = { "Env", "Back", "GamengPop", "ConversePop", "FactoryWarn", "CargoWarn", "ButtonGroup_Factory", "ButtonGroup_Cargo",
            "ButtonGroup_Street", "ButtonGroup_Global", "DownBtnObj", "talk_txt", "dance_obj", "besu_txt" };
        // Also rules out the four lines' warnings and both bubble holders of each staff.
        Assert.Empty(shown.Intersect(hidden.Concat(Enumerable.Range(1, 4)
            .SelectMany(n => new[] { "line_work_warning0" + n, $"staff0{n}_talk_txt_holder", $"staff0{n}0{n}_talk_txt_holder" }))));
        Assert.Contains("ButtonGroup_Bonsa", shown);
    }

    [Fact]
    public void Job26_AFigureTalksInItsBubbleAWhileThenHidesIt()
    {
        // Set before StartGame so that the first hired figure exists from the start.
        GameVar.ALBA01_LEVEL = 1;
        StartGame();
        Assert.False(Active("talk_txt"));
        // Waits up to 62 s for the figure's first talk.
        for (int s = 0; s < 62 && !Active("talk_txt"); s++) Run("wait 1");
        Assert.Contains(Text("talk_txt"), new[] { "웅애~ 쪽쪽\n역시 공갈은 맛쪙~", "김덕봉 애기때임ㅎ" });
        Run("wait 4");
        Assert.False(Active("talk_txt"));
    }

    [Fact]
    public void Job26_TheDogWalksToTheStreetEndAndTurns()
    {
        StartGame();
        Transform dog = Engine.FindActive("dog").transform;
        Run("wait 10");
        // After 10 s the dog is between x 500 and 600. By 24 s it has turned to y 180 and then
        // moves toward smaller x.
        Assert.InRange(dog.position.x, 500f, 600f);
        Run("wait 14");
        Assert.Equal(180f, dog.rotation.eulerAngles.y);
        float x = dog.position.x;
        Run("wait 1");
        Assert.True(dog.position.x < x);
    }

    [Fact]
    public void Job26_AppearEffectFadesItsImageIn()
    {
        StartGame();
        Image image = Make<CtrAppearEffect>().GetComponent<Image>();
        Run("wait 0.4");
        // Partway through the fade the alpha lies between 0.1 and 0.9; 1.4 s in, it is fully
        // opaque.
        Assert.InRange(image.color.a, 0.1f, 0.9f);
        Run("wait 1");
        Assert.Equal(1f, image.color.a);
    }

    [Fact]
    public void Job27_CoinsAndMoneyGoAfterTheirDelays()
    {
        StartGame();
        MonoBehaviour[] made = { Make<Coin>(), Make<CtrMoney>(), Make<LogoMoney>(), Make<Don>() };
        // Each object is still alive at its delay and gone 0.1 s later.
        float[] delays = { 1.5f, 2.5f, 3f, 4f };
        // at is the time already waited, so each wait is only the gap, e.g. 2.5 − 1.6 = 0.9.
        float at = 0f;
        for (int i = 0; i < made.Length; i++)
        {
            // Invariant keeps a dot as the decimal point in the command whatever the culture.
            Run(FormattableString.Invariant($"wait {delays[i] - at}"));
            Assert.True(made[i] != null);
            Run("wait 0.1");
            // Unity's == reports a destroyed object as null.
            Assert.True(made[i] == null);
            at = delays[i] + 0.1f;
        }
    }

    [Fact]
    public void Job27_PointTextsRiseOrFadeThenGo()
    {
        StartGame();
        UpText up = Make<UpText>();
        CtrUpText ctrUp = Make<CtrUpText>();
        AttackPointText attack = Make<AttackPointText>();
        // SendMessage calls SetText on every component of each object.
        foreach (MonoBehaviour b in new MonoBehaviour[] { up, ctrUp, attack }) b.gameObject.SendMessage("SetText", "+10");
        Run("wait 0.5");
        Assert.Equal("+10 +10 +10", up.transform.FindChild("txt").GetComponent<TextMesh>().text + " " +
            ctrUp.GetComponent<TextMesh>().text + " " + attack.GetComponent<tk2dTextMesh>().text);
        Assert.True(up.transform.position.y > 100f && ctrUp.transform.position.y > 80f);
        Assert.InRange(attack.GetComponent<tk2dTextMesh>().color.a, 0.3f, 0.7f);
        Run("wait 0.6");
        // UpText goes between 0.5 and 1.1 s, AttackPointText between 1.1 and 1.6 s, and CtrUpText
        // between 1.6 and 2.1 s.
        Assert.True(up == null && attack != null);
        Run("wait 0.5");
        Assert.True(attack == null && ctrUp != null);
        Run("wait 0.5");
        Assert.True(ctrUp == null);
    }

    [Fact]
    public void Job27_PopsShowWhatTheyAreGivenTheMomentMessageHidesAndAddFunctionShowsAndHides()
    {
        StartGame();
        Make<CtrCheckPop>(p => p.txt = NewText("check_txt")).gameObject.SendMessage("SetText", "안녕");
        Assert.Equal("안녕", Text("check_txt"));
        CtrMessage message = Make<CtrMessage>();
        message.gameObject.SendMessage("SetText", "안녕");
        Assert.Equal("안녕", message.transform.FindChild("txt").GetComponent<TextMesh>().text);
        // The refused stop02 shows a moment message that is still up at 2.2 s.
        Run("click FactoryManager stop02", "wait 2.2");
        Assert.NotNull(Message());
        Run("wait 0.2");
        Assert.Null(Message());   // the moment message hides 2.3 s after it shows
        GetPop pop = Make<GetPop>(p => p.txt = NewText("get_txt"));
        string[] sorts = { "fish", "shoes", "shit" };
        string[] lines = { "물고기를 낚았습니다. 축하합니다.", "썩은신발을 낚았습니다.ㅜㅜ", "똥을 낚았습니다. ㅜㅜ" };
        for (int i = 0; i < 3; i++)
        {
            pop.gameObject.SetActive(true);
            pop.gameObject.SendMessage("SetSort", sorts[i]);
            Assert.Equal(lines[i], Text("get_txt"));
            // Only the child named by the sort is active.
            Assert.Equal(sorts[i], string.Join(",", sorts.Where(s => pop.transform.FindChild(s).gameObject.activeSelf)));
            // Make names the object made_GetPop, so the click script can find it.
            Run("click made_GetPop ok");
            Assert.False(pop.gameObject.activeSelf);
        }
        CtrAddFunction add = Make<CtrAddFunction>();
        add.Hide();
        Assert.False(Active("made_CtrAddFunction"));
        add.Show();
        Assert.True(Active("made_CtrAddFunction"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Job28_GameManagersEventsCallTheirSubscribers()
    {
        StartGame();
        string[] names = { "DungeonGameFindEnemy", "DungeonGameEndEnemy", "DungeonStartAttack", "AutoTouch", "AutoTouchEnd", "PetUp" };
        // PetUp is clicked once before anyone subscribes, so that call must add nothing to called.
        Run("click GameManager PetUp");
        GameManager gm = GameManager.GetInstance;
        var called = new List<string>();
        gm.aDungeonGameFindEnemyEvent += () => called.Add(names[0]);
        gm.aDungeonGameEndEvent += () => called.Add(names[1]);
        gm.aDungeonStartAttackEvent += () => called.Add(names[2]);
        gm.aAutoTouchEvent += () => called.Add(names[3]);
        gm.aAutoTouchEndEvent += () => called.Add(names[4]);
        gm.aPetUpEvent += () => called.Add(names[5]);
        foreach (string name in names) Run("click GameManager " + name);
        // Each click raises exactly its own event once, in the clicked order.
        Assert.Equal(names, called);
        Assert.Empty(Engine.Exceptions);
    }
}
