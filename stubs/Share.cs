// Stand-in for the Android share sheet, which the game reaches through its AndroidManager: each share is recorded.
using System.Collections.Generic;
using UnityEngine;

namespace Sharing
{
    public static class ShareSheet
    {
        static readonly List<string> shared = new List<string>();

        static ShareSheet() { Engine.Resetting += shared.Clear; }

        public static IReadOnlyList<string> Shared => shared;

        public static void Share(string text) => shared.Add(text);
    }
}
