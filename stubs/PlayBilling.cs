// Stand-in for Google Play Billing on Android, which the game reaches through its AndroidManager: a purchase
// request is recorded and always answered unpaid.
using System.Collections.Generic;
using UnityEngine;

namespace PlayBilling
{
    public static class BillingClient
    {
        static readonly List<string> requests = new List<string>();

        static BillingClient() { Engine.Resetting += () => requests.Clear(); }

        public static IReadOnlyList<string> Requests => requests;

        // Answers whether the purchase was paid.
        public static bool Purchase(string productId)
        {
            requests.Add(productId);
            return false;
        }
    }
}
