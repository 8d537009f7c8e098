// Stand-in for the Chartboost Unity SDK (namespace ChartboostSDK): records each call; cached ads are kept by
// location name and nothing is cached, nor an impression visible, unless a test sets it.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public partial class CBLocation
    {
        public readonly string name;

        CBLocation(string name) { this.name = name; }

        public static CBLocation locationFromName(string name) { return new CBLocation(name); }
    }

    public partial class Chartboost : MonoBehaviour
    {
        /// <summary>Stand-in only: the calls made, as "name" or "name:argument".</summary>
        public static readonly List<string> Calls = new List<string>();
        /// <summary>Stand-in only: the location names that have an interstitial / a rewarded video cached.</summary>
        public static readonly HashSet<string> CachedInterstitials = new HashSet<string>(), CachedRewardedVideos = new HashSet<string>();
        /// <summary>Stand-in only: whether an ad is on screen.</summary>
        public static bool ImpressionVisible;

        public string CancelInputAxisName = "Cancel";

        static Chartboost()
        {
            EngineLoop.ResetServices += () =>
            {
                Calls.Clear();
                CachedInterstitials.Clear();
                CachedRewardedVideos.Clear();
                ImpressionVisible = false;
            };
        }

        public static Chartboost Create()
        {
            Calls.Add("Create");
            return new GameObject("Chartboost").AddComponent<Chartboost>();
        }

        public static Chartboost CreateWithAppId(string appId, string appSignature)
        {
            Calls.Add("CreateWithAppId:" + appId + "," + appSignature);
            return new GameObject("Chartboost").AddComponent<Chartboost>();
        }

        public static void cacheInterstitial(CBLocation location) { Calls.Add("cacheInterstitial:" + location.name); }
        public static void cacheRewardedVideo(CBLocation location) { Calls.Add("cacheRewardedVideo:" + location.name); }
        public static void showInterstitial(CBLocation location) { Calls.Add("showInterstitial:" + location.name); }
        public static void showRewardedVideo(CBLocation location) { Calls.Add("showRewardedVideo:" + location.name); }
        public static bool hasInterstitial(CBLocation location) { return CachedInterstitials.Contains(location.name); }
        public static bool hasRewardedVideo(CBLocation location) { return CachedRewardedVideos.Contains(location.name); }
        public static bool isImpressionVisible() { return ImpressionVisible; }
    }
}
