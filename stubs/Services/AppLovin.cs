// Stand-in for the AppLovin Unity plugin's static API: records each call; no interstitial is preloaded and no
// incentivized interstitial is ready unless a test sets it.
using System.Collections.Generic;
using UnityEngine;

public static partial class AppLovin
{
    /// <summary>Stand-in only: the calls made, as "Name" or "Name:argument".</summary>
    public static readonly List<string> Calls = new List<string>();
    /// <summary>Stand-in only: whether the network has delivered a preloaded / an incentivized interstitial.</summary>
    public static bool InterstitialPreloaded, IncentInterstitialReady;

    static AppLovin()
    {
        EngineLoop.ResetServices += () => { Calls.Clear(); InterstitialPreloaded = IncentInterstitialReady = false; };
    }

    public static void SetSdkKey(string sdkKey) { Calls.Add("SetSdkKey:" + sdkKey); }
    public static void InitializeSdk() { Calls.Add("InitializeSdk"); }
    public static void SetVerboseLoggingOn(string verboseLogging) { Calls.Add("SetVerboseLoggingOn:" + verboseLogging); }
    public static void PreloadInterstitial() { Calls.Add("PreloadInterstitial"); }
    public static void ShowInterstitial() { Calls.Add("ShowInterstitial"); }
    public static void LoadRewardedInterstitial() { Calls.Add("LoadRewardedInterstitial"); }
    public static void ShowRewardedInterstitial() { Calls.Add("ShowRewardedInterstitial"); }
    public static bool HasPreloadedInterstitial(string zoneId) { return InterstitialPreloaded; }
    public static bool IsIncentInterstitialReady(string zoneId) { return IncentInterstitialReady; }
}
