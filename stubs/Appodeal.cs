// Plain stand-in for the Appodeal ad service: no network and no real ads. An ad type counts as
// loaded once it was both initialized and set to auto-cache; show and hide go to Host.Events.
using UnityEngine;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int BANNER = 2;
        static int initialized, autoCached;

        internal static void Reset() { initialized = autoCached = 0; }

        public static void disableLocationPermissionCheck() { }

        public static void initialize(string appKey, int adTypes) { initialized |= adTypes; }

        public static void setAutoCache(int adTypes, bool autoCache)
        {
            autoCached = autoCache ? autoCached | adTypes : autoCached & ~adTypes;
        }

        public static bool isLoaded(int adTypes) { return (initialized & autoCached & adTypes) == adTypes; }

        public static void show(int adTypes) { Host.Events.Add("ad show " + adTypes); }

        public static void hide(int adTypes) { Host.Events.Add("ad hide " + adTypes); }
    }
}
