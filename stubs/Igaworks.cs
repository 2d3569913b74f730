// Stand-in for the IGAWorks Unity plugin for Android (namespace IgaworksUnityAOS): whether a session is open is
// kept; the coupon server answers no unless a test has given it a valid coupon (Coupon.GiveValidCoupon); the
// Adpopcorn offerwall opens and closes at once, and holds no pending reward unless a test adds one
// (Adpopcorn.AddPendingReward). Callbacks go through the static delegate fields, when set.
using System.Collections.Generic;
using UnityEngine;

namespace IgaworksUnityAOS
{
    public class IgaworksUnityPluginAOS
    {
        public delegate void onSendCouponSucceed(string msg, int itemKey, string itemName, long quantity);
        public delegate void onSendCouponFailed(string msg);
        public delegate void onGetRewardInfo(string campaignkey, string campaignname, string quantity, string cv, string rewardkey);
        public delegate void onDidGiveRewardItemRequestResult(bool isSuccess, string rewardkey);
        public delegate void onClosedOfferwallPage();

        public static onSendCouponSucceed OnSendCouponSucceed;
        public static onSendCouponFailed OnSendCouponFailed;
        public static onGetRewardInfo OnGetRewardInfo;
        public static onDidGiveRewardItemRequestResult OnDidGiveRewardItemRequestResult;
        public static onClosedOfferwallPage OnClosedOfferwallPage;

        static IgaworksUnityPluginAOS()
        {
            Engine.Resetting += () =>
            {
                OnSendCouponSucceed = null; OnSendCouponFailed = null; OnGetRewardInfo = null;
                OnDidGiveRewardItemRequestResult = null; OnClosedOfferwallPage = null;
            };
        }

        public static void InitPlugin() { }

        public static class Common
        {
            public static bool InSession { get; private set; }

            static Common() { Engine.Resetting += () => InSession = false; }

            public static void startApplication() { }

            public static void startSession() { InSession = true; }

            public static void endSession() { InSession = false; }

            public static void setUserId(string userId) { }
        }

        public static class Coupon
        {
            static readonly Queue<(int itemKey, string itemName, long quantity)> valid = new Queue<(int, string, long)>();

            static Coupon() { Engine.Resetting += valid.Clear; }

            // Test hook: the next coupon dialog redeems a valid coupon for this item.
            public static void GiveValidCoupon(int itemKey, string itemName, long quantity) => valid.Enqueue((itemKey, itemName, quantity));

            public static void showCouponDialog(bool isAutoClose)
            {
                if (valid.Count == 0) { OnSendCouponFailed?.Invoke("invalid coupon"); return; }
                var (itemKey, itemName, quantity) = valid.Dequeue();
                OnSendCouponSucceed?.Invoke("coupon redeemed", itemKey, itemName, quantity);
            }
        }

        public static class Adpopcorn
        {
            sealed class Reward { public string CampaignKey, CampaignName, Quantity, Cv, RewardKey; }

            static readonly List<Reward> pending = new List<Reward>();
            static bool rewardListener, offerwallListener;


            static Adpopcorn() { Engine.Resetting += () => { pending.Clear(); rewardListener = offerwallListener = false; }; }

            // Test hook: the server holds this reward for the player until didGiveRewardItem confirms it.
            public static void AddPendingReward(string campaignKey, string campaignName, int quantity, string cv, string rewardKey)
                => pending.Add(new Reward { CampaignKey = campaignKey, CampaignName = campaignName, Quantity = quantity.ToString(), Cv = cv, RewardKey = rewardKey });

            public static void setClientRewardEventListener() { rewardListener = true; }

            public static void setAdpopcornOfferwallEventListener() { offerwallListener = true; }

            public static void setSensorLandscapeEnable(bool enable) { }

            public static void openOfferwall()
            {
                if (offerwallListener) OnClosedOfferwallPage?.Invoke();
            }

            public static void getClientPendingRewardItems()
            {
                if (!rewardListener) return;
                foreach (var r in pending.ToArray())
                    OnGetRewardInfo?.Invoke(r.CampaignKey, r.CampaignName, r.Quantity, r.Cv, r.RewardKey);
            }

            public static void didGiveRewardItem(string campaignkey, string rewardkey)
            {
                bool given = pending.RemoveAll(r => r.RewardKey == rewardkey) > 0;
                if (rewardListener) OnDidGiveRewardItemRequestResult?.Invoke(given, rewardkey);
            }
        }
    }
}
