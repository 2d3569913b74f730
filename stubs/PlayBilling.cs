// Stand-in for Google Play Billing on Android, which the game reaches through its AndroidManager: a purchase
// request is recorded and answered unpaid, unless a test has allowed that product (BillingClient.AllowPurchase).
using System.Collections.Generic;
using UnityEngine;

namespace PlayBilling
{
    public static class BillingClient
    {
        static readonly List<string> requests = new List<string>();
        static readonly HashSet<string> allowed = new HashSet<string>();

        static BillingClient() { Engine.Resetting += () => { requests.Clear(); allowed.Clear(); }; }

        public static IReadOnlyList<string> Requests => requests;

        // Test hook: the next purchase of this product is paid.
        public static void AllowPurchase(string productId) => allowed.Add(productId);

        // Answers whether the purchase was paid.
        public static bool Purchase(string productId)
        {
            requests.Add(productId);
            return allowed.Remove(productId);
        }
    }
}
