// Jobs 8 and 10 to 14: staff, factories and storerooms; production; plots; franchise shops; KOSDAQ; global.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test calls StartGame and then drives the scene with Run's script commands ("click object
/// method", "wait seconds"). It sets GameVar flags or PlayerPrefs directly to skip the steps
/// another test already covers. Results are read back from GameVar, PlayerPrefs and the texts on
/// screen.
/// </summary>
public class BusinessTests : Play
{
    /// <summary>Clicks the buttons (public methods) of the active object, one after the other.</summary>
    void On(string obj, params string[] buttons) => Run(buttons.Select(b => "click " + obj + " " + b).ToArray());
    /// <summary>
    /// Reads the explanation text of the explPop on the given pop. The detail and stock tests pass
    /// their ExplePop here.
    /// </summary>
    static string Expl(GameObject pop) => pop.GetComponent<explPop>().expl_txt.text;
    /// <summary>
    /// The background camera's local y tells which place is on view. As the tests below observe, it
    /// is 0 at the head office, -2302 at the factory, -3224 at the storeroom, -1170 on the map and
    /// 1817 on the global view.
    /// </summary>
    static float CameraY => Get<UIManager>("UIManager").bg_camera_t.localPosition.y;
    /// <summary>
    /// A shop's star count lives in PlayerPrefs under its name plus "_pack" and defaults to 0.
    /// Tests also write that key directly to set stars without paying.
    /// </summary>
    static int Stars(string shop) => PlayerPrefs.GetInt(shop + "_pack", 0);
    /// <summary>
    /// For level 1 this gives 20000 + 1·1·3000 = 23000, so two level-1 upgrades cost 46,000.
    /// </summary>
    static long UpgradePrice(int lv) => 20000 + lv * lv * 3000;   // StaffPop.GetUpgradePrice
    /// <summary>
    /// The short refusal several buttons share. The dduck staff hire and the Kim upgrade show a
    /// different text instead.
    /// </summary>
    const string Broke = "자본부족!";

    [Fact]
    public void Job08_HiringBuildingAndUpgradingOpenTheDeskFactoryAndStoreroom()
    {
        StartGame();
        // The modem flag must be set before any staff can be hired; the next test shows the
        // refusal without it.
        GameVar.MODEM = true;
        GameVar.COIN = 10000000;
        // The hire comes first because the factory build is refused until the first pizza staff
        // exists. The storeroom message is the last one shown, so it is the one checked.
        Run("click UIManager francise");
        On("FrancisePop", "hire_pizza_staff01", "build_pizza_factory", "build_pizza_cargo");
        Assert.Equal("피자재료 저장창고 설치!", Message());
        Assert.True(Active("desk_pizza_01") && Active("factory_pizza"));
        // A newly built storeroom starts empty with room for 10 packs.
        Assert.Equal(("고용완료", "0팩/10팩"), (Text("pizza_hire_txt01"), Text("amount_txt_pizza")));
        On("FrancisePop", "upgrade_pizza_factory", "upgrade_pizza_cargo");
        // One upgrade each takes the factory and the storeroom to level 2, and the factory's pack
        // output rises to 2.
        Assert.Equal((2, 2, 2), (GameVar.FACTORY_PIZZA_LEVEL, GameVar.PIZZA_AMOUNT_IN_PACK, GameVar.CARGO_PIZZA_LEVEL));
        // The factory label shows the step the next upgrade would make (2 to 3). The storeroom
        // room doubles from 10 to 20.
        Assert.Equal(("생산량: 2팩 -> 3팩", "0팩/20팩"), (Text("pizza_factory_upgrade_txt"), Text("amount_txt_pizza")));
        // 10,000,000 − 500,000 − 2,000,000 − 46,000 = 7,454,000 must remain after the three
        // purchases and two upgrades.
        Assert.Equal(GameVar.ToStringKR(10000000 - 500000 - 2 * 1000000 - 2 * UpgradePrice(1)), Text("coin_txt"));
        // UpBtn02 switches the pop to its second tab, where the first dduck hire label shows its
        // 700,000 price.
        On("FrancisePop", "UpBtn02");
        Assert.Equal("고용비용\n" + GameVar.ToStringKR(700000), Text("dduck_hire_txt01"));
        StaffPop staff = Get<StaffPop>("FrancisePop");
        // TabOff and TabOn come from Play. The selected tab's sprite takes the on colour.
        Assert.Equal((TabOff, TabOn), (staff.button01_sprite.color, staff.button02_sprite.color));
        Assert.False(Active("pizza_hire_txt01"));
        // No exception may have been recorded by Engine while the clicks ran.
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Staff_RefusedOutOfOrderWithoutOfficeItemsOrMoney()
    {
        StartGame();
        GameVar.COIN = 100000000;
        // Without the modem the hire is refused even with 100,000,000 coins.
        Run("click UIManager francise", "click FrancisePop hire_pizza_staff01");
        Assert.Equal("직원을 뽑으려면 인터넷이 되어야합니다! 모뎀을 먼저 구매하세요", Message());
        On("FrancisePop", "build_pizza_factory");
        Assert.Equal("담당 직원을 먼저 고용하세요", Message());
        // The upgrade is refused for the missing factory before anything else is checked.
        On("FrancisePop", "upgrade_pizza_factory");
        Assert.Equal("피자공장을 먼저 설치하세요", Message());
        GameVar.MODEM = true;
        // Pizza desks are hired in order: the second is refused until the first exists, and the
        // third until the second.
        On("FrancisePop", "hire_pizza_staff02");
        Assert.Equal("첫번째 직원먼저 고용하세요", Message());
        On("FrancisePop", "hire_pizza_staff01", "hire_pizza_staff03");
        Assert.Equal("두번째 직원먼저 고용하세요", Message());
        // The three pizza hires succeed; the first dduck hire then needs the JUNGSUGI flag.
        On("FrancisePop", "hire_pizza_staff02", "hire_pizza_staff03", "hire_dduck_staff01");
        Assert.Equal("더많은 직원을 뽑으려면 정수기가 구비 되어야합니다! 정수기를 구매하세요", Message());
        GameVar.JUNGSUGI = true;
        // 100,000 is below the 700,000 dduck hire price, so the hire fails, the desk stays closed
        // and the coin is untouched.
        GameVar.COIN = 100000;
        On("FrancisePop", "hire_dduck_staff01");
        Assert.Equal(("자본금 부족!", false, 100000L), (Message(), GameVar.DDUCK_DESK01_OPEN, GameVar.COIN));
    }

    [Fact]
    public void Job10_OpenLinesMakeStuffThatRaisesTheDebtWarnsAndGoesToTheStoreroom()
    {
        StartGame();
        // Opening the pizza factory and storeroom by flag skips the purchases Job08 covers.
        GameVar.PIZZA_FACTORY_OPEN = GameVar.PIZZA_CARGO_OPEN = true;
        // Each stuff produced adds this price to the debt PAY_PRICE.
        long price = GameVar.Get_Stuff_Price();
        Run("click UIManager factory", "wait 1");   // the first run is 1 s after the start
        Assert.Single(GameObject.FindGameObjectsWithTag("stuff_pizza"));
        Assert.Equal((price, ": " + GameVar.ToStringKR(price)), (GameVar.PAY_PRICE, Text("pay_price_txt")));
        // Stuff waiting at the factory turns on the warning and the staff talk.
        Assert.True(GameVar.FACTORY_WARNING_ING && Active("FactoryWarn"));
        Assert.Equal("사장님!\n공장에 가보세요!\n피자재료가 넘친데요!", Text("staff01_talk_txt"));
        // The warning clears within 1.5 s.
        Run("wait 1.5");
        Assert.False(GameVar.FACTORY_WARNING_ING || Active("FactoryWarn"));
        // The staff bubble, the talk text's parent, is hidden 6.5 s after that.
        Run("wait 6.5");
        Assert.False(Get<BGManager>("BGManager").staff01_talk_txt.transform.parent.gameObject.activeSelf);   // the bubble
        // cargo01 moves the waiting stuff into the storeroom as 1 pack, the starting pack size,
        // and removes the stuff object.
        On("FactoryManager", "cargo01");
        Assert.Equal(("1팩을 창고로 보냈음", "1팩/10팩"), (Message(), Text("amount_txt_pizza")));
        Assert.Empty(GameObject.FindGameObjectsWithTag("stuff_pizza"));
        On("FactoryManager", "stop01");
        Assert.Equal(("라인1번 가동중단!", "가동시작"), (Message(), Text("line_work_txt01")));
        Run("wait " + GameVar.FACTORY_PRODUCE_TIME);
        Assert.Equal(price, GameVar.PAY_PRICE);
        On("FactoryManager", "stop01");
        Assert.Equal(("라인1번 가동시작!", "가동중단"), (Message(), Text("line_work_txt01")));
        // Restarted, the line's next run adds a second price to the debt.
        Run("wait " + GameVar.FACTORY_PRODUCE_TIME);
        Assert.Equal(2 * price, GameVar.PAY_PRICE);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Factory_StoreroomTakesPacksUpToItsCapacityAndClosedPartsRefuse()
    {
        StartGame();
        GameVar.PIZZA_FACTORY_OPEN = GameVar.PIZZA_CARGO_OPEN = true;
        // With 3 packs per stuff and 5 already stored, one send gives 5 + 3 = 8 of the 10-pack
        // room.
        GameVar.PIZZA_AMOUNT_IN_PACK = 3;
        GameVar.PIZZA_TOTAL_AMOUNT = 5;
        // The wait covers the run at 1 s and one period beyond it. cargo01 sends one stuff, so one
        // stuff object is still left.
        Run("click UIManager factory", "wait " + (GameVar.FACTORY_PRODUCE_TIME + 1), "click FactoryManager cargo01");
        Assert.Equal(("3팩을 창고로 보냈음. 피자창고가 꽉 찼습니다.", "8팩/10팩"), (Message(), Text("amount_txt_pizza")));
        Assert.Single(GameObject.FindGameObjectsWithTag("stuff_pizza"));
        On("FactoryManager", "cargo02");
        Assert.Equal("먼저 떡볶이창고를 설치하세요", Message());
        On("FactoryManager", "stop02");
        // The refused stop leaves FACTORY_LINE02_WORK as it was, true.
        Assert.Equal(("떡볶이생산 기계를 먼저 설치하세요", true), (Message(), GameVar.FACTORY_LINE02_WORK));
    }

    [Fact]
    public void Floors_FactoryStoreroomAndHeadOfficeMoveTheCameraAndButtons()
    {
        StartGame();
        Run("click UIManager factory");
        // WHERE_INDEX numbers the places: 1 head office, 2 factory, 3 storeroom, 4 map, 5 global.
        // Each place turns its own button group on and the others off.
        Assert.Equal((2, true, false), (GameVar.WHERE_INDEX, Active("ButtonGroup_Factory"), Active("ButtonGroup_Bonsa")));
        Run("click UIManager factory_to_cargo");
        Assert.Equal((3, -3224f, true), (GameVar.WHERE_INDEX, CameraY, Active("ButtonGroup_Cargo")));
        Run("click UIManager cargo_to_factory");
        Assert.Equal((2, -2302f, false), (GameVar.WHERE_INDEX, CameraY, Active("ButtonGroup_Cargo")));
        Run("click UIManager factory_to_bonsa");
        Assert.Equal((1, 0f), (GameVar.WHERE_INDEX, CameraY));
        // upstair puts the view on the upper floor. Going to the factory and storeroom and back
        // with cargo_to_bonsa returns to y 771 with floor "up", not to y 0.
        On("UIManager", "upstair", "factory", "factory_to_cargo", "cargo_to_bonsa");
        Assert.Equal((1, 771f, "up", true), (GameVar.WHERE_INDEX, CameraY, GameVar.floor, Active("ButtonGroup_Bonsa")));
    }

    [Fact]
    public void Job11_BuyingAPlotPaysItsPriceAndCountsIt()
    {
        StartGame();
        // A pizza plot needs the first pizza desk; the map is open because the debt is 0.
        GameVar.PIZZA_DESK01_OPEN = true;
        GameVar.COIN = 10000000;
        Run("click UIManager map");
        Assert.Equal((4, -1170f), (GameVar.WHERE_INDEX, CameraY));
        Run("click UIManager buzipop");
        // Five pizza plots remain, and the first costs exactly the 10,000,000 set here, so buying
        // it leaves 0.
        Assert.Equal(("남은부지: 5군데", GameVar.ToStringKR(10000000)), (Text("remain01_txt"), Text("price01_txt")));
        Run("click BuziPop buzi01");
        Assert.Equal(("피자가맹점부지 구입!", false), (Message(), Active("BuziPop")));
        Assert.Equal((4, 1, 0L), (GameVar.REMAIN_BUZI_PIZZA, GameVar.CURRENT_BUZI_NUM, GameVar.COIN));
    }

    [Fact]
    public void Plots_RefusedForDebtNoStaffNoMoneyAndAFourthPlotBeforeKosdaq()
    {
        StartGame();
        // A debt of exactly 20 stuff prices bars going out. One unit less passes below, so the bar
        // starts at 20 × price.
        GameVar.PAY_PRICE = GameVar.Get_Stuff_Price() * 20;
        Run("click UIManager map");
        Assert.Equal("외상이 " + GameVar.ToStringKR(GameVar.PAY_PRICE) + "이상이면 외출할수 없습니다. 밖에 사채업자가 기다리고 있습니다!!", Message());
        Assert.Equal(1, GameVar.WHERE_INDEX);
        GameVar.PAY_PRICE--;
        // A dduck plot is refused while no dduck desk is hired.
        Run("click UIManager map", "click UIManager buzipop", "click BuziPop buzi02");
        Assert.Equal((4, "본사에 떡볶이부서 메인직원을 먼저 고용하세요"), (GameVar.WHERE_INDEX, Message()));
        GameVar.PIZZA_DESK01_OPEN = true;
        On("BuziPop", "buzi01");
        Assert.Equal(Broke, Message());
        GameVar.COIN = 10000000;
        // With three plots counted, a fourth plot needs a KOSDAQ listing.
        GameVar.CURRENT_BUZI_NUM = 3;
        On("BuziPop", "buzi01");
        Assert.Equal("프렌차이즈 규모를 더 확장하려면 코스닥에 상장되어야 합니다. 본사에가서 주식아이콘을 클릭하세요!", Message());
        GameVar.KOSDAQ = true;
        On("BuziPop", "buzi01");
        // Once listed, the fourth plot is bought: the count goes from 3 to 4 and the remaining
        // pizza plots from 5 to 4.
        Assert.Equal((4, 4), (GameVar.CURRENT_BUZI_NUM, GameVar.REMAIN_BUZI_PIZZA));
    }

    [Fact]
    public void Job12_AShopIsRecruitedPromotedAndPaysItsFeeForPacks()
    {
        StartGame();
        GameVar.PIZZA_DESK01_OPEN = GameVar.PIZZA_DESK02_OPEN = true;
        GameVar.REMAIN_BUZI_PIZZA = 4;
        // The 500,000 recruiting fee plus one 5,000,000 promotion, so the coin ends at exactly 0.
        GameVar.COIN = 500000 + 5000000;
        Run("click UIManager map", "click StreetManager house pizza04");
        Assert.Equal(GameVar.ToStringKR(500000) + "의 홍보비를 내고 가맹점을 모집하시겠습니까?", Text("mozip_txt"));
        Run("click GamengDetailPop part01_yes", "click GamengDetailPop x", "click GamengDetailPop part01_no");   // recruiting: it stays
        Assert.True(Active("GamengDetailPop"));
        // Recruiting finishes within 4.5 s. It marks PIZZA04_BUIL, counts the shop and closes the
        // pop.
        Run("wait 4.5");
        Assert.Equal((true, 1, false), (GameVar.PIZZA04_BUIL, GameVar.CURRENT_BUILD_NUM, Active("GamengDetailPop")));
        Run("click StreetManager house pizza04", "click GamengDetailPop part02_hongbo");
        Assert.Equal(("유명도 별점 증가!", 1, 0L), (Message(), Stars("pizza04"), GameVar.COIN));
        // With 5 packs stored, one cycle takes one pack for the one-star shop and adds
        // BackFee_Per_Star(1) to its fee.
        GameVar.PIZZA_TOTAL_AMOUNT = 5;
        Run("wait 31.5");   // a cycle: STAFF_WASTE_TIME + 1 s
        Assert.Equal((4, GameVar.BackFee_Per_Star(1)), (GameVar.PIZZA_TOTAL_AMOUNT, GameVar.PIZZA04_BACK_FEE));
        Assert.Equal("잘팔리고 있습니다~데헷!", Text("gameng_state_txt"));
        // part02_yes moves the fee into the coin and resets it to 0. part02_q opens the
        // explanation.
        On("GamengDetailPop", "part02_yes", "part02_q");
        Assert.Equal((GameVar.BackFee_Per_Star(1), 0L), (GameVar.COIN, GameVar.PIZZA04_BACK_FEE));
        Assert.StartsWith("-별점은 홍보비를 투입하면 높아집니다.", Expl(Get<GamengDetailPop>("GamengDetailPop").ExplePop));
        On("GamengDetailPop", "x");
        Assert.False(Active("GamengDetailPop"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Shops_PromotionNeedsMoreStaffAndMoneyStopsAtFiveAndAnEmptyStoreroomCostsAStar()
    {
        StartGame();
        GameVar.PIZZA_DESK01_OPEN = true;
        GameVar.REMAIN_BUZI_PIZZA = 4;
        // With no coin the recruiting fee is refused.
        Run("click UIManager map", "click StreetManager house pizza04", "click GamengDetailPop part01_yes");
        Assert.Equal(Broke, Message());
        GameVar.COIN = 500000;
        Run("click GamengDetailPop part01_yes", "wait 4.5", "click StreetManager house pizza04", "click GamengDetailPop part02_hongbo");
        const string staff = "인력이 부족합니다! 본사에 피자 보조직원을 한명더 고용하고 홍보하세요!";
        Assert.Equal((staff, 0), (Message(), Stars("pizza04")));   // the first star needs the second pizza desk
        GameVar.PIZZA_DESK02_OPEN = true;
        On("GamengDetailPop", "part02_hongbo");
        Assert.Equal((Broke, 0), (Message(), Stars("pizza04")));
        // Stars are written straight to PlayerPrefs to reach the limits without paying.
        PlayerPrefs.SetInt("pizza04_pack", 3);
        GameVar.COIN = 1000000000;
        Run("click GamengDetailPop x", "click StreetManager house pizza04", "click GamengDetailPop part02_hongbo");
        Assert.Equal((staff, 3), (Message(), Stars("pizza04")));   // the fourth needs the third
        PlayerPrefs.SetInt("pizza04_pack", 5);
        Run("click GamengDetailPop x", "click StreetManager house pizza04", "click GamengDetailPop part02_hongbo");
        Assert.Equal(("유명도 별점은 5개가 맥스입니다.", 5), (Message(), Stars("pizza04")));
        // The pizza storeroom was never filled, so one cycle takes the shop's only star, marks its
        // status bad and shows the staff talk.
        PlayerPrefs.SetInt("pizza04_pack", 1);
        Run("wait 31.5");
        Assert.Equal((0, false), (Stars("pizza04"), GameVar.PIZZA04_STATUS_GOOD));
        Assert.Equal("사장님! 창고에\n피자재료가 부족해서\n가맹점 별점이\n떨어진데요!", Text("staff0101_talk_txt"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Job13_ListingOnKosdaqShowsTheStockPriceRecordAndBreakdown()
    {
        StartGame();
        // One recruited shop meets the listing condition, and 500,000,000 is exactly the listing
        // fee.
        GameVar.CURRENT_BUILD_NUM = 1;
        GameVar.COIN = 500000000;
        Run("click UIManager stock");
        Assert.Equal("(조건: 상장비용 " + GameVar.ToStringKR(500000000) + ", 가맹점총갯수 1개이상)", Text("kosdaq_condition_txt"));
        On("StockPop", "SangJang");
        Assert.Equal(("코스닥 상장 완료!", true, 0L), (Message(), GameVar.KOSDAQ, GameVar.COIN));
        Assert.True(Active("sangjang_obj") && !Active("non_sangjang_obj") && !Active("kosdaq_condition_txt"));
        string price = Get<BGManager>("BGManager").GetCurrentTotalStockPrice().ToString("n0") + "원";
        // With no staff and one shop the price is 0 + 300 = 300, as the breakdown checked below
        // shows.
        Assert.Equal("300원", price);
        Assert.Equal((price, price, "최고주가 기록: " + price), (Text("stock_price"), Text("stock_txt"), Text("stock_record_price")));
        On("StockPop", "Calcul_Stock");
        GameObject expl = Get<StockPop>("StockPop").ExplePop;
        Assert.StartsWith("<현재주가 계산표>\n1. 직원갯수 점수: 0원\n2. 가맹점갯수 점수: 300원\n", Expl(expl));
        On("StockPop", "q");
        Assert.StartsWith("<주가올리는법>\n", Expl(expl));
    }

    [Fact]
    public void Kosdaq_ListingNeedsAShopAndTheFee()
    {
        StartGame();
        GameVar.COIN = 500000000;
        Run("click UIManager stock", "click StockPop SangJang");
        Assert.Equal("가맹점 1군데 이상 모집한후에 상장가능합니다!", Message());
        GameVar.CURRENT_BUILD_NUM = 1;
        // One coin short of the fee, the listing is refused and the unlisted view stays.
        GameVar.COIN--;
        On("StockPop", "SangJang");
        Assert.Equal((Broke, false, true), (Message(), GameVar.KOSDAQ, Active("non_sangjang_obj")));
    }

    /// <summary>KOSDAQ-listed, with a stock price of 7,000 for each of the first n shops (at five stars).</summary>
    static void Listed(int fiveStarShops)
    {
        GameVar.KOSDAQ = true;
        // Take keeps the first n of the eight shops. At 7,000 each (per the summary), eight shops
        // give 56,000 and seven give 49,000.
        foreach (string shop in new[] { "pizza00", "pizza01", "pizza02", "pizza03", "dduck00", "dduck01", "dduck02", "dduck03" }.Take(fiveStarShops))
            PlayerPrefs.SetInt(shop + "_pack", 5);
    }

    [Fact]
    public void Job14_GoingGlobalHiresADeskFoundsABranchThatUsesAllFoodsAndPays()
    {
        StartGame();
        Listed(8);
        GameVar.SEDAN = GameVar.TREE = true;
        // The three amounts pay for the desk hire, the branch and one promotion, so the coin check
        // below finds exactly 0.
        GameVar.COIN = 50000000000 + 100000000000000 + 500000000;
        Run("click UIManager global");
        Assert.Equal((5, 1817f), (GameVar.WHERE_INDEX, CameraY));
        Run("click UIManager globalstaffpop", "click GlobalStaffPop global01");
        Assert.Equal(("브라질지사 직원고용!", true, false), (Message(), Active("desk_global_01"), Active("GlobalStaffPop")));
        Run("click UIManager globalpop", "click GlobalPop global01");
        Assert.Equal(("브라질 지점설립!", 1, true), (Message(), GameVar.CURRENT_GLOBAL_BUILD_NUM, Active("global01")));
        Run("click WorldManager jijum global01", "click GlobalDetailPop part02_hongbo");
        Assert.Equal(("브라질 지점", 1, 0L), (Text("gameng_name_txt"), Stars("global01"), GameVar.COIN));
        GameVar.PIZZA_TOTAL_AMOUNT = GameVar.DDUCK_TOTAL_AMOUNT = GameVar.CHIKEN_TOTAL_AMOUNT = GameVar.JJAJANG_TOTAL_AMOUNT = 15;
        Run("wait 31.5");
        // A one-star branch takes the same Need_Pack_Per_Star_Global(1) packs from each of the
        // four foods in one cycle.
        int left = 15 - GameVar.Need_Pack_Per_Star_Global(1);
        Assert.Equal((left, left, left, left), (GameVar.PIZZA_TOTAL_AMOUNT, GameVar.DDUCK_TOTAL_AMOUNT, GameVar.CHIKEN_TOTAL_AMOUNT, GameVar.JJAJANG_TOTAL_AMOUNT));
        On("GlobalDetailPop", "part02_yes", "part02_q");
        Assert.Equal((GameVar.BackFee_Per_Star(1), 0L), (GameVar.COIN, GameVar.GLOBAL01_BACK_FEE));
        Assert.StartsWith("-별점은 홍보비를 투입하면 높아집니다.", Expl(Get<GlobalDetailPop>("GlobalDetailPop").ExplePop));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void Global_GoingOutNeedsKosdaqAFiftyThousandPriceAndTheSedan()
    {
        StartGame();
        Run("click UIManager global");
        Assert.Equal("글로벌 진출하려면 회사가 코스닥에 상장되어야 합니다!", Message());
        Listed(7);
        Run("click UIManager global");
        // Seven five-star shops give 49,000, below the bar.
        Assert.Equal("코스닥 현재주가가 " + 50000.ToString("n0") + "원을 넘어야 글로벌로 진출할수 있습니다!", Message());
        GameVar.PIZZA_DESK03_OPEN = true;   // +1,000: exactly 50,000
        Run("click UIManager global");
        // Each refusal leaves WHERE_INDEX at 1.
        Assert.Equal(("글로벌 진출하려면 법인 고급스포츠카가 있어야합니다!!", 1), (Message(), GameVar.WHERE_INDEX));
        GameVar.SEDAN = true;
        Run("click UIManager global");
        Assert.Equal(5, GameVar.WHERE_INDEX);
    }

    [Fact]
    public void Global_DesksNeedTheTreeAndMoneyBranchesTheirDeskAndOrderAndAShortFoodCostsAStar()
    {
        StartGame();
        Run("click UIManager globalstaffpop", "click GlobalStaffPop global01");
        Assert.Equal("외국직원을 뽑으려면 감수성에 맞게 크리스마스트리를 설치하고 뽑으세요!", Message());
        GameVar.TREE = true;
        On("GlobalStaffPop", "global01");
        // Even with the tree, the desk hire is refused without money and the desk stays closed.
        Assert.Equal((Broke, false), (Message(), GameVar.GLOBAL01_DESK_OPEN));
        GameVar.COIN = 100000000000000;
        Run("click GlobalStaffPop x", "click UIManager globalpop", "click GlobalPop global01");
        Assert.Equal("브라질지점 담당직원을 먼저 고용하세요!", Message());
        GameVar.GLOBAL01_DESK_OPEN = GameVar.GLOBAL02_DESK_OPEN = true;
        On("GlobalPop", "global02");
        Assert.False(GameVar.GLOBAL02_BUILD);   // Japan only after Brazil
        On("GlobalPop", "global01");
        PlayerPrefs.SetInt("global01_pack", 1);
        GameVar.PIZZA_TOTAL_AMOUNT = GameVar.DDUCK_TOTAL_AMOUNT = GameVar.CHIKEN_TOTAL_AMOUNT = 5;   // no jjajang
        Run("wait 31.5");
        // The branch was founded, but with one food at 0 the cycle takes its star and marks its
        // status bad. Pizza stays at 5 and no fee accrues.
        Assert.Equal((true, 0, false, 5, 0L), (GameVar.GLOBAL01_BUILD, Stars("global01"), GameVar.GLOBAL01_STATUS_GOOD, GameVar.PIZZA_TOTAL_AMOUNT, GameVar.GLOBAL01_BACK_FEE));
    }
}
