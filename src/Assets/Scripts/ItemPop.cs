/*
 * Grants the player in-game currency from rewarded ads, an offerwall, a share action and a mana
 * exchange, and forwards product purchases to AndroidManager. Awake sets up Unity Ads and the
 * Adpopcorn callbacks, and Start sets up the AdColony zone and the Vungle handlers. Each network
 * pays by a different route: a Unity Ads result callback, a Vungle finished event, AdColony
 * currency polled in Update, or Adpopcorn reward info followed by a delivery confirmation. Every
 * payout edits GameVar, refreshes the counts through the shared JungjaTouchManager and saves.
 */
using UnityEngine;

public class ItemPop : MonoBehaviour
{
    /// <summary>
    /// Found by tag in Awake and used by every reward path for messages and count refreshes, so the
    /// tagged object must exist when this component wakes.
    /// </summary>
    private JungjaTouchManager aJungjaTouchManager;
    /// <summary>
    /// Last AdColony currency amount seen; Update compares it with the live amount to detect a new
    /// reward.
    /// </summary>
    private int NumberOfItem_Through_AdColony = 0;
    string zoneId = System.String.Empty;
    /// <summary>
    /// Resolved to zoneId in Start; btn_ads checks availability by the resolved id but shows the ad
    /// by this key.
    /// </summary>
    string zoneIdKey = "v4vczone1";
    /// <summary>
    /// Running total of offerwall quantity reported by mOnGetRewardInfo, paid out and zeroed in
    /// mOnDidGiveRewardItemRequestResult.
    /// </summary>
    int get_quantity = 0;
    /// <summary>
    /// Key of the last paid offerwall reward; a later success with the same key pays nothing.
    /// </summary>
    string get_rewardkey = string.Empty;
    /// <summary>
    /// Copy of get_quantity taken on each reward info, used only in the payout message text.
    /// </summary>
    int temp_quantity = 0;

    // Initialize the Unity Ads module.
    void Awake()
    {
        if (UnityEngine.Advertisements.Advertisement.isSupported)
        {
            // The false argument turns Unity Ads test mode off.
            UnityEngine.Advertisements.Advertisement.Initialize("2985833", false);
        }

        // Wiring these in Awake means the pending-reward query in OnEnable, which runs before
        // Start, already has its callbacks in place.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.setClientRewardEventListener();
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.setAdpopcornOfferwallEventListener();
        IgaworksUnityAOS.IgaworksUnityPluginAOS.OnGetRewardInfo = new IgaworksUnityAOS.IgaworksUnityPluginAOS.onGetRewardInfo(mOnGetRewardInfo);
        IgaworksUnityAOS.IgaworksUnityPluginAOS.OnDidGiveRewardItemRequestResult = new IgaworksUnityAOS.IgaworksUnityPluginAOS.onDidGiveRewardItemRequestResult(mOnDidGiveRewardItemRequestResult);
        aJungjaTouchManager = GameObject.FindGameObjectWithTag("jungja_touch").GetComponent<JungjaTouchManager>();
    }


    void Start()
    {
        zoneId = ADCAdManager.GetZoneIdByKey(zoneIdKey);
        ADCAdManager.AddOnAdAvailabilityChangeMethod(new AdColony.AdAvailabilityChangeDelegate(OnAvailabilityChange));

        // Baseline taken here, so currency earned before this component started is not paid again
        // by Update.
        NumberOfItem_Through_AdColony = ADCAdManager.GetRegularCurrencyAmount();

        #region 벙글
        Vungle.init("5c29adabf415214564bd2824", "Test_iOS", "Test_Windows");
        initializeEventHandlers();
        #endregion

        // The device identifier is the Adpopcorn user id, so offerwall rewards are tied to the
        // device.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.setUserId(SystemInfo.deviceUniqueIdentifier);
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.setSensorLandscapeEnable(true);
        // Closing the offerwall queries pending rewards again, which leads to mOnGetRewardInfo for
        // any unpaid items.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.OnClosedOfferwallPage = new IgaworksUnityAOS.IgaworksUnityPluginAOS.onClosedOfferwallPage(mOnClosedOfferwallPage);
    }

    private void OnEnable()
    {
        // Runs each time the component is enabled, so pending offerwall rewards and the Tnk point
        // balance are re-checked.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.getClientPendingRewardItems();
        TnkAd.Plugin.Instance.queryPoint("tnkhandler"); 
    }

    /// <summary>
    /// ad_network picks the SDK: 1 is Unity Ads, 2 is AdColony and 3 is Vungle. Any other value
    /// only plays the click sound. An ad that is not ready shows the loading alert and grants
    /// nothing.
    /// </summary>
    public void btn_ads(int ad_network)
    {
        SoundManager.GetInstance.PlaySound("button", false);

        //유니티광고
        if (ad_network == 1)
        {
            if (UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo"))
            {
                // The reward is decided later in HandleShowResult, which is passed as the result
                // callback.
                var options = new UnityEngine.Advertisements.ShowOptions { resultCallback = HandleShowResult };
                UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
            }
            else
            {
                aJungjaTouchManager.AlertMessage("로딩중입니다..");
            }
        }
        else if (ad_network == 2)
        {
            if (AdColony.IsVideoAvailable(zoneId))
            {
                // No callback is passed here; the reward is detected in Update when the AdColony
                // currency amount rises.
                ADCAdManager.ShowVideoAdByZoneKey(zoneIdKey, false, false);
            }
            else
            {
                aJungjaTouchManager.AlertMessage("로딩중입니다..");
            }
        }
        else if (ad_network == 3)
        {
            if (Vungle.isAdvertAvailable())
            {
                // The reward is granted by the onAdFinishedEvent handler added in
                // initializeEventHandlers.
                Vungle.playAd(false);
            }
            else
            {
                aJungjaTouchManager.AlertMessage("로딩중입니다..");
            }
        }
    }

    /// <summary>
    /// Only a finished video grants one MANA and saves. Skipped and failed results only log.
    /// </summary>
    void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        if (result == UnityEngine.Advertisements.ShowResult.Finished)
        {
            SoundManager.GetInstance.PlaySound("tata", false);
            GameVar.MANA += 1;
            aJungjaTouchManager.SuccessMessage("마나 1개 획득!");
            aJungjaTouchManager.SetMana();
            GameVar.Save();
        }
        else if (result == UnityEngine.Advertisements.ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == UnityEngine.Advertisements.ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }

    public void btn02()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        // Both counters are cleared before the offerwall opens, so quantity left over from an
        // earlier visit is not paid with this visit's results.
        get_quantity = 0;
        temp_quantity = 0;
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.openOfferwall();
    }

    public void btn03()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        TnkAd.Plugin.Instance.popupAdList("뽕마나 충전소", "tnkhandler");
    }

    public void btn_no_ads()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        // Only the product id is passed to AndroidManager; no currency is granted in this class
        // for any purchase.
        AndroidManager.Instance.Buy("product_00");
    }

    public void btn04()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.Buy("product_01");
    }

    public void btn05()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.Buy("product_02");
    }

    public void btn06()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.Buy("product_03");
    }

    public void btn_add_coin()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.Buy("product_04");
    }

    public void btn_add_good()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.Buy("product_05");
    }

    public void btn07()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.OnShare();

        // The "commandation" flag makes the share reward one-time. The first call grants one
        // BBONG_MANA and sets the flag to 1, and later calls only show an alert. The share itself
        // opens every time.
        if (PlayerPrefs.GetInt("commandation", 0) == 0)
        {
            PlayerPrefs.SetInt("commandation", 1);
            GameVar.BBONG_MANA = GameVar.BBONG_MANA + 1;
            aJungjaTouchManager.SuccessMessage("뽕마나 1개 획득!");
            aJungjaTouchManager.SetMana();
            GameVar.Save();
        }

        else
        {
            aJungjaTouchManager.AlertMessage("이미 지급되었습니다!");
        }
    }

    public void btn_change()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        // The rate is 11 MANA for 1 BBONG_MANA. For example, 25 MANA becomes 14 after one press.
        // Unlike the other rewards here, this exchange is not saved in TEST mode.
        if (GameVar.MANA >= 11)
        {
            GameVar.MANA = GameVar.MANA - 11;
            GameVar.BBONG_MANA = GameVar.BBONG_MANA + 1;
            aJungjaTouchManager.SuccessMessage("뽕마나 1개 획득!");
            aJungjaTouchManager.SetMana();


            if (!GameVar.TEST)
            {
                GameVar.Save();
            }
        }
        else
        {
            aJungjaTouchManager.AlertMessage("마나가 부족합니다!");
        }
    }

    public void OnAvailabilityChange(bool availability, string zone)
    {
        if (zoneId == zone)
        {
        }
    }

    void Update()
    {
        // Get NumberOfItem_Through_AdColony and play the animation (NOTE: not all ads reward virtual currency for video completion events so this may not always happen)
        if (NumberOfItem_Through_AdColony < ADCAdManager.GetRegularCurrencyAmount())
        {
            GetItemPopup();
            NumberOfItem_Through_AdColony = ADCAdManager.GetRegularCurrencyAmount();
        }
    }

    void GetItemPopup()
    {

        SoundManager.GetInstance.PlaySound("tata", false);
        GameVar.MANA += 1;
        aJungjaTouchManager.SuccessMessage("마나 1개 획득!");
        aJungjaTouchManager.SetMana();
        GameVar.Save();
    }

    #region 벙글
    /// <summary>
    /// Unity passes true when the app goes to the background and false when it returns, and Vungle
    /// is paused or resumed to match.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Vungle.onPause();
        }
        else
        {
            Vungle.onResume();
        }
    }

    void initializeEventHandlers()
    {
        Vungle.onAdStartedEvent += () =>
        {
        };

        // Each finished Vungle ad grants one MANA; the args value is not inspected.
        Vungle.onAdFinishedEvent += (args) =>
        {
            SoundManager.GetInstance.PlaySound("tata", false);
            GameVar.MANA += 1;
            aJungjaTouchManager.SuccessMessage("마나 1개 획득!");
            aJungjaTouchManager.SetMana();
            GameVar.Save();
        };
        Vungle.adPlayableEvent += (adPlayable) =>
        {
        };
        Vungle.onLogEvent += (log) =>
        {
        };
    }
    #endregion

    private void mOnGetRewardInfo(string campaignkey, string campaignname, string quantity, string cv, string rewardkey)
    {

        // int.Parse throws on non-numeric text, and then didGiveRewardItem is not called for that
        // item. Quantities add up: two pending items of 3 and 2 leave get_quantity at 5.
        get_quantity += int.Parse(quantity);
        temp_quantity = get_quantity;

        // Confirms delivery; the outcome arrives in mOnDidGiveRewardItemRequestResult.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.didGiveRewardItem(cv, rewardkey);

    }

    private void mOnDidGiveRewardItemRequestResult(bool isSuccess, string rewardkey)
    {

        // A failed confirmation leaves get_quantity untouched, so that quantity can be paid with
        // the next successful result.
        if (!isSuccess)
        {
            return;
        }

        // The whole accumulated total is paid once per new reward key and then zeroed. If items of
        // 3 and 2 are both reported before either confirmation, the first success pays 5 and the
        // second finds 0 and pays nothing.
        if (get_rewardkey != rewardkey && get_quantity > 0)
        {
            get_rewardkey = rewardkey;

            SoundManager.GetInstance.PlaySound("tata", false);
            aJungjaTouchManager.AlertMessage( "뽕마나 " + temp_quantity + "개 받았습니다!"); //보상을 지급받았습니다.
            GameVar.BBONG_MANA += get_quantity; 
            get_quantity = 0; 
            aJungjaTouchManager.SetMana();
            GameVar.Save();
        }
    }

    private void mOnClosedOfferwallPage()
    {
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.getClientPendingRewardItems();
    }
}
