// Jobs 15-25 and 29: shop, cards, missions, ranking, items, coupons, settings, sound, saving, pause, exit, DOTween.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Iga = IgaworksUnityAOS.IgaworksUnityPluginAOS;

/// <summary>
/// Plays the shop, card book, missions, ranking, item shop, coupons, settings, sounds, saving,
/// pause, exit and the DOTween example scenes through scripted clicks, taps, waits and keys. Each
/// test then checks GameVar, the active objects and their texts, the console output or the plugin
/// fakes' records. Most tests begin with StartGame, so GameVar comes from an empty prefs file,
/// which the asserts show as COIN 0, MANA 3 and BBONG_MANA 1. Tests set GameVar fields after the
/// start so the clicks that follow see them.
/// </summary>
public class ServicesTests : Play
{
    [Fact]
    public void Job15_ShopSellsEachThingOnceShowsItAndItsCard()
    {
        StartGame();
        // A billion covers the three buys below: 100,000 for the modem, 50,000,000 for the first
        // trophy and 100,000,000 for the first donation.
        GameVar.COIN = 1000000000;
        Run("click UIManager shop", "click ShopPop BuyShop01");
        Assert.True(GameVar.MODEM && Active("modem"));
        Assert.Equal("구매완료", Text("price01_txt"));
        // A second click on a bought item charges nothing, so only the modem's 100,000 is gone.
        Run("click ShopPop BuyShop01");
        Assert.Equal(1000000000 - 100000, GameVar.COIN);
        // UpBtn02 switches the list to trophies, and the tab colours then show the second button
        // on and the first off.
        Run("click ShopPop UpBtn02", "click ShopPop Tropy_BuyShop01");
        Assert.True(Active("tropy_1") && !Active("price01_txt"));
        CtrShopScroll shop = Get<CtrShopScroll>("ShopPop");
        Assert.Equal((TabOff, TabOn), (shop.button01_sprite.color, shop.button02_sprite.color));
        // Buying the trophy opens CardGetPop with its card, which is closed with ok before the
        // next purchase.
        Assert.Contains("똥 트로피", Show("CardGetPop"));
        Run("click CardGetPop ok");
        Assert.False(Active("CardGetPop"));
        Run("click ShopPop UpBtn03", "click ShopPop Gibu_BuyShop01");
        Assert.True(Active("gibu_1"));
        Assert.Contains("데일리아", Show("CardGetPop"));
        Assert.Equal("기부완료", Text("gibu_price01_txt"));
        // 1,000,000,000 − 100,000 − 50,000,000 − 100,000,000 = 849,900,000, so each item was
        // charged exactly once.
        Assert.Equal(1000000000 - 100000 - 50000000 - 100000000, GameVar.COIN);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ShopRefusesWithoutMoneyOutOfOrderAndTheRobotBeforeTheStatue()
    {
        StartGame();
        // With COIN at 0 after the start, the first buy is refused with the low-capital message.
        Run("click UIManager shop", "click ShopPop BuyShop01");
        Assert.Contains("자본금 부족!", Message());
        // COIN is set high so that the refusals that follow can only come from buying order, not
        // money.
        GameVar.COIN = 1000000000000000;
        foreach (string b in new[] { "Tropy_BuyShop02", "Gibu_BuyShop02" })
        {
            Run("click ShopPop " + b);
            Assert.Contains("차례대로 구매하세요!", Message());
        }
        // The robot is refused until BuyShop04, the statue, is bought.
        Run("click ShopPop BuyShop05");
        Assert.Contains("동상먼저 구매하세요!", Message());
        // Refused buys leave COIN and every flag untouched.
        Assert.Equal(1000000000000000, GameVar.COIN);
        Assert.False(GameVar.TROPY_2 || GameVar.GIBU_2 || GameVar.ROBOT);
        Run("click ShopPop BuyShop04", "click ShopPop BuyShop05");
        Assert.True(GameVar.ROBOT);
        Assert.Equal(1.4f, GameVar.FEVER_BESU);
    }

    [Fact]
    public void Job16_CardBookRevealsTheOwnedCards()
    {
        StartGame();
        // Owning the first trophy and donation, and level 1 of cloth and ALBA01, should reveal
        // item_1 on each of the four tabs.
        GameVar.TROPY_1 = GameVar.GIBU_1 = true;
        GameVar.CARD_CLOTH_LEVEL = GameVar.ALBA01_LEVEL = 1;
        Run("click UIManager card");
        Assert.Contains("TropyObj_t/item_1/img", Show("CardPop"));
        CardPop book = Get<CardPop>("CardPop");
        Assert.Equal((TabOn, TabOff), (book.button01_sprite.color, book.button02_sprite.color));
        // Cards that are not owned stay hidden.
        Assert.DoesNotContain("item_2", Show("CardPop"));
        foreach (string tab in new[] { "UpBtn02", "UpBtn03", "UpBtn04" })
        {
            Run("click CardPop " + tab);
            string shown = Show("CardPop");
            Assert.Contains("item_1/img", shown);
            Assert.DoesNotContain("item_1/a", shown);
            Assert.DoesNotContain("TropyObj_t", shown);
        }
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Job17_MissionsGiveTwoManaForAMetGoal()
    {
        StartGame();
        // A TROPY_GRADE of 2 meets mission 5's goal, while missions 1 and 2 are unmet, so their
        // clicks give nothing.
        GameVar.TROPY_GRADE = 2;
        Run("click UIManager mission");
        Assert.Equal("트로피카드 2등급 달성", Text("m_05_txt"));
        Assert.Equal("보상받기\n마나2개", Text("m05_btn_txt"));
        Assert.Equal("미등록상태", Text("m01_btn_txt"));
        Run("click Mission Btn_M05", "click Mission Btn_M01", "click Mission Btn_M02");
        // 3 mana from the start plus 2 from mission 5 only.
        Assert.Equal(3 + 2, GameVar.MANA);
        // Claiming mission 5 advances it to its next goal, trophy grade 4, and shows its mark.
        Assert.Equal(1, GameVar.MISSION05_CURRENT_PROCESS);
        Assert.Equal("트로피카드 4등급 달성", Text("m_05_txt"));
        Assert.Contains("mark_1  [mission_mark]", Show("Mission"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void EndingPlaysOnlyOnceTheHeadOfficeIsBuiltThenCloses()
    {
        StartGame();
        Run("click UIManager mission", "click Mission Btn_Ending");
        // Without TOP_BUILD the ending button does nothing.
        Assert.False(Active("EndObj"));
        GameVar.TOP_BUILD = true;
        Run("click UIManager x_mission", "click UIManager mission", "click Mission Btn_Ending");
        Assert.True(GameVar.GAME_CLEAR && Active("EndObj") && !Active("Mission"));
        // The ending is still up at 55 seconds and gone 1.1 seconds later.
        Run("wait 55");
        Assert.True(Active("EndObj"));
        Run("wait 1.1");
        Assert.False(Active("EndObj"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Job18_RankingAsksForSignInThenShowsEachRank()
    {
        // Starting straight at GameScene skips the title, where sign-in happens, so the player is
        // not signed in.
        Start("GameScene");
        GameVar.KOSDAQ = true;
        Run("wait 0.5", "click UIManager rank");
        Assert.Equal("순위 : 로그인필요..", Text("rank01_txt"));
        Assert.Equal("김덕봉 업그레이드 레벨: Lv.1", Text("con03_txt"));
        Run("click Rank Enter_Board");
        Assert.Contains("로그인이 안되어 있습니다", Message());
        // Enter_Login signs in and sets all three ranks to 1.
        Run("click Rank Enter_Login");
        Assert.Contains("로그인 완료", Message());
        Assert.All(new[] { "rank01_txt", "rank02_txt", "rank03_txt" }, r => Assert.Equal("순위 : 1", Text(r)));
        Run("click Rank Enter_Board");
        // Once the player is signed in, the board request is printed with its leaderboard id.
        Assert.Contains("leaderboard YOUR_LEADERBOARD_KIM_ID", Out.ToString());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void MenuLoginSignsInReportsAndOpensTheRanking()
    {
        Start("GameScene");
        GameVar.KOSDAQ = true;
        // The menu login both signs in and opens Rank, filling the three summary lines from the
        // start values.
        Run("wait 0.5", "click UIManager login");
        Assert.True(Social.localUser.authenticated && Active("Rank"));
        Assert.Contains("로그인 완료", Message());
        Assert.Equal(("통합 카드등급: 1등급", "최고주가: 0원", "김덕봉 업그레이드 레벨: Lv.1"), (Text("con01_txt"), Text("con02_txt"), Text("con03_txt")));
        Assert.All(new[] { "rank01_txt", "rank02_txt", "rank03_txt" }, r => Assert.Equal("순위 : 1", Text(r)));
        Assert.True(Active("ShowRankBtnObj") && !Active("LoginBtnObj"));
        // Raising KIM_LEVEL before reopening shows that the summary is rebuilt on each open.
        GameVar.KIM_LEVEL = 2;
        Run("click UIManager x_rank", "click UIManager login");   // already signed in
        Assert.Equal("김덕봉 업그레이드 레벨: Lv.2", Text("con03_txt"));
        Run("click Rank Enter_Board");
        Assert.Contains("  1. local player 1", Out.ToString());
    }

    [Fact]
    public void Job19_AdsGiveManaAndTheShareGivesBbongManaOnce()
    {
        StartGame();
        // Each ad gives one mana: 3 becomes 4, and ads 2 and 3 make 6.
        Run("click UIManager item", "click Item btn_ads 1");
        Assert.Equal(4, GameVar.MANA);
        Assert.Equal("X4", Text("mana_num_txt"));
        Run("click Item btn_ads 2", "click Item btn_ads 3");
        Assert.Equal(6, GameVar.MANA);
        // The share adds one BBONG_MANA, 1 to 2, and the second share is refused.
        Run("click Item btn07");
        Assert.Equal(2, GameVar.BBONG_MANA);
        Run("click Item btn07");
        Assert.Contains("이미 지급되었습니다!", Message());
        Assert.Equal(2, GameVar.BBONG_MANA);
        // The share sheet still opens on the second click; only the reward is withheld.
        Assert.Equal(2, Sharing.ShareSheet.Shared.Count);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void UnpaidPurchasesGrantNothing()
    {
        StartGame();
        GameVar.COIN = 500;
        Run("click UIManager item");
        // The billing fake completes nothing, so each button only records its product request, in
        // order.
        foreach (string b in new[] { "btn_no_ads", "btn04", "btn05", "btn06", "btn_add_coin", "btn_add_good" })
            Run("click Item " + b);
        Assert.Equal(new[] { "product_00", "product_01", "product_02", "product_03", "product_04", "product_05" }, PlayBilling.BillingClient.Requests);
        Assert.Equal((500L, 3, 1, false), (GameVar.COIN, GameVar.MANA, GameVar.BBONG_MANA, GameVar.NO_ADS));
    }

    [Fact]
    public void OfferwallRewardsOnlyWhatTheServerHoldsOnce()
    {
        StartGame();
        // With nothing pending on the server, btn02 and btn03 give nothing.
        Run("click UIManager item", "click Item btn02", "click Item btn03");
        Assert.Equal(1, GameVar.BBONG_MANA);
        // A pending reward of 5 is paid once: two clicks move BBONG_MANA from 1 to 6, not 11.
        Iga.Adpopcorn.AddPendingReward("c1", "campaign", 5, "cv", "r1");
        Run("click Item btn02", "click Item btn02");
        Assert.Equal(6, GameVar.BBONG_MANA);
        Assert.Contains("뽕마나 5개 받았습니다!", Message());
    }

    [Fact]
    public void ManaChangesElevenForOneBbongMana()
    {
        StartGame();
        // With the start's 3 mana the exchange is refused.
        Run("click UIManager item", "click Item btn_change");
        Assert.Contains("마나가 부족합니다!", Message());
        Assert.Equal((3, 1), (GameVar.MANA, GameVar.BBONG_MANA));
        // 12 mana changes once: 12 − 11 = 1 mana left and BBONG_MANA 1 + 1 = 2.
        GameVar.MANA = 12;
        Run("click Item btn_change");
        Assert.Equal((1, 2), (GameVar.MANA, GameVar.BBONG_MANA));
    }

    [Fact]
    public void Job20_CouponsGiveBbongManaOrABillionWonWhenValid()
    {
        StartGame();
        Run("click UIManager cupon");
        Assert.Equal((0L, 1), (GameVar.COIN, GameVar.BBONG_MANA));
        // A valid bbong coupon of 10 makes BBONG_MANA 1 + 10 = 11.
        Iga.Coupon.GiveValidCoupon(1, "bbong", 10);
        Run("click UIManager cupon");
        Assert.Equal(11, GameVar.BBONG_MANA);
        Assert.Contains("뽕마나 10개 지급!", Message());
        // The coin coupon, used through cupon01, gives 1,000,000,000, and the coin text shows it
        // in ToStringKR form.
        Iga.Coupon.GiveValidCoupon(2, "coin", 1);
        Run("click UIManager cupon01");
        Assert.Equal(1000000000, GameVar.COIN);
        Assert.Equal(GameVar.ToStringKR(1000000000), Text("coin_txt"));
    }

    [Fact]
    public void Job21_SettingsMuteOpenLinksAndReset()
    {
        StartGame();
        Assert.False(Active("Env"));
        Run("click UIManager env");
        Assert.True(Active("Env") && Active("Back"));
        // Muting everything sets AudioListener.volume to 0, and the second click brings it back to
        // 1.
        Run("click UIManager sound_all");
        Assert.Equal(0f, AudioListener.volume);
        // sound_coin mutes only the coin sound, so the tap still pays one second of level-1
        // earnings but spawns no coin(Clone).
        Run("click UIManager sound_all", "click UIManager sound_coin", "click UIManager x_env", "wait 1", "tap");
        Assert.Equal(1f, AudioListener.volume);
        Assert.False(Active("Env") || Active("coin(Clone)"));
        Assert.Equal(GameVar.GetKim_Earn_Per_Sec(1), GameVar.COIN);
        // Four links in the settings and five in the exit popup make nine opened URLs.
        Run("click UIManager review", "click UIManager other", "click UIManager facebook", "click UIManager utube", "key Escape");
        for (int n = 1; n <= 5; n++) Run("click ExitPop link0" + n);
        Assert.Equal(9, Out.ToString().Split('\n').Count(l => l.StartsWith("open https://")));
        // Pause saves, so COIN is in the prefs; reset then deletes every key and empties the file.
        Run("pause", "resume");
        Assert.True(PlayerPrefs.HasKey("COIN"));
        Run("click UIManager reset");
        Assert.False(PlayerPrefs.HasKey("COIN"));
        Assert.Equal("", File.ReadAllText(Prefs));
    }

    [Fact]
    public void Job22_SoundsPlayAndGoWhenTheyEnd()
    {
        StartGame();
        Run("click UIManager alba", "tap");
        Assert.Null(SoundManager.GetInstance.PlaySound("coin"));   // within IgnorePitchSoundInterval of the tap's
        // Each sound object is destroyed once its clip ends, so all three are gone within 1.5
        // seconds.
        Run("click UIManager global");
        Assert.True(Active("button(Clone)") && Active("coin(Clone)") && Active("not_money(Clone)"));
        Run("wait 1.5");
        Assert.False(Active("button(Clone)") || Active("coin(Clone)") || Active("not_money(Clone)"));
        // A new BGM replaces the current one, and an unknown name stops the BGM without starting a
        // replacement.
        SoundManager.GetInstance.PlayBGM("taza");
        SoundManager.GetInstance.PlayBGM("tata");   // a change of track
        Run("wait 0.1");
        Assert.True(Active("tata(Clone)") && !Active("taza(Clone)"));
        SoundManager.GetInstance.PlayBGM("no such sound");
        Run("wait 0.1");
        Assert.False(Active("tata(Clone)"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void RapidCoinSoundsStepThePitchUpToThreeAndBackToOne()
    {
        StartGame();
        // 42 taps in a row, each recording the pitch of the newest coin sound.
        var pitches = Enumerable.Range(0, 42).Select(_ =>
        {
            Run("tap");
            return Engine.Roots.Last(g => g.name == "coin(Clone)").GetComponent<AudioSource>().pitch;
        }).ToList();
        Assert.All(pitches, p => Assert.InRange(p, 0.999f, 3.001f));
        // The pitch climbs 0.1 per tap to 3 at tap 20 (1 + 20 × 0.1), falls back to 1 at tap 40,
        // then climbs again.
        Assert.Equal(new[] { 1f, 1.1f, 3f, 2.9f, 1f, 1.1f }, new[] { 0, 1, 20, 21, 40, 41 }.Select(i => (float)System.Math.Round(pitches[i], 3)));
    }

    [Fact]
    public void Job23_TheNextStartLoadsWhatWasSaved()
    {
        StartGame();
        GameVar.COIN = 100000000;
        // Pause writes the changed COIN, KIM_LEVEL and MODEM to the prefs.
        Run("click UIManager shop", "click ShopPop BuyShop01", "click UIManager x_shop", "click UIManager alba", "click AlbaPop UpgradeKim", "tap", "pause");
        var saved = (GameVar.COIN, GameVar.KIM_LEVEL, GameVar.MODEM, GameVar.MANA);
        // After this reset, the values can only come back through the prefs load in StartGame.
        ResetGameVar();
        StartGame();
        Assert.Equal(saved, (GameVar.COIN, GameVar.KIM_LEVEL, GameVar.MODEM, GameVar.MANA));
        Assert.Equal(2, GameVar.KIM_LEVEL);
        Assert.True(Active("modem"));
        Assert.Equal(GameVar.ToStringKR(saved.COIN), Text("coin_txt"));
    }

    [Fact]
    public void Job24_PauseSavesAndEndsTheSessionResumeStartsIt()
    {
        StartGame();
        GameVar.COIN = 12345;
        Run("pause");
        // Pause ends the Igaworks session and saves COIN as the string 12345; resume starts a new
        // session.
        Assert.False(Iga.Common.InSession);
        Assert.Equal("12345", EncryptedPlayerPrefs.GetString("COIN", ""));
        Run("resume");
        Assert.True(Iga.Common.InSession);
        // GameManager's Pause freezes Time.time through two seconds of waiting until UnPause.
        Run("click GameManager Pause");
        float before = Time.time;
        Run("wait 2");
        Assert.Equal(before, Time.time);
        Run("click GameManager UnPause", "wait 1");
        Assert.True(Time.time > before);
    }

    [Fact]
    public void Job25_EscapeAsksToLeaveAndExitSavesAndQuits()
    {
        StartGame();
        Run("key Escape");
        // Escape opens ExitPop and shows the newest banner; no hides both.
        Assert.True(Active("ExitPop") && GoogleMobileAds.Api.BannerView.Banners.Last().IsShown);
        Run("click ExitPop no");
        Assert.False(Active("ExitPop") || GoogleMobileAds.Api.BannerView.Banners.Last().IsShown);
        GameVar.COIN = 777;
        // Exit saves COIN and end_time, then quits within 0.2 seconds.
        Run("click GameManager Exit", "wait 0.2");
        Assert.True(Engine.QuitRequested && Out.ToString().Contains("quit"));
        Assert.Equal("777", EncryptedPlayerPrefs.GetString("COIN", ""));
        Assert.True(PlayerPrefs.HasKey("end_time"));
    }

    [Fact]
    public void Job29_DotweenExamplesMoveBackAndForth()
    {
        Start("Basics");
        Run("wait 1.05");
        Transform a = Engine.FindActive("cubeA").transform, b = Engine.FindActive("cubeB").transform;
        // After about a second, cubeA is at (-2, 2) and cubeB's x and y are -2 and 2; by 10.55
        // seconds they are back at -1 and 1.
        Assert.Equal((-2f, 2f, -2f, 2f), (R(a.position.x), R(a.position.y), R(b.position.x), R(b.position.y)));
        Run("wait 9.5");
        Assert.Equal((-1f, 1f, -1f), (R(a.position.x), R(a.position.y), R(b.position.x)));

        Start("Sequences");
        Transform t = Engine.FindActive("target").transform;
        // The target reaches x 4 at 2.05 seconds, is back at its start by 4.05, reaches 4 again by
        // 6.05, and has fully returned by 10.05.
        Run("wait 2.05");
        Assert.Equal((4f, 2f, 0.2f, 135f), (R(t.position.x), R(t.position.y), R(t.localScale.y), R(t.rotation.eulerAngles.y)));
        Run("wait 2");
        Assert.Equal((0f, 0f, 1f), (R(t.position.x), R(t.position.y), R(t.localScale.y)));
        Run("wait 2");
        Assert.Equal(4f, R(t.position.x));
        Run("wait 4");
        Assert.Equal((0f, 0f, 1f, 0f), (R(t.position.x), R(t.position.y), R(t.localScale.y), R(t.rotation.eulerAngles.y)));
        Assert.Empty(Engine.Exceptions);
    }

    /// <summary>
    /// Rounding to two decimals absorbs the float error of tweens and Euler angles, so exact
    /// comparisons hold.
    /// </summary>
    static float R(float f) => (float)System.Math.Round(f, 2);
}
