// Plain stand-in for the ad service (not an ad network): it shows nothing and only records each
// interstitial that the game asks for.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static readonly List<string> shown = new List<string>();
        public static bool isInitialized { get; private set; }
        public static void Initialize(string gameId, bool testMode) { isInitialized = true; }
        public static void Show(string placementId) { shown.Add(placementId); }
    }
}
