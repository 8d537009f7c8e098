// Stand-in for the IronSource SDK's agent, as the own IronSourceManager asks it: calls are recorded; an interstitial
// is ready and a rewarded video available only when a test reports it.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class IronSourceService
{
    /// <summary>Stand-in only: the calls made, as "Name" or "Name:argument".</summary>
    public static readonly List<string> Calls = new List<string>();
    /// <summary>The SDK's "interstitial ad ready" callback.</summary>
    public static event Action InterstitialReady;
    /// <summary>The SDK's "rewarded video availability changed" callback.</summary>
    public static event Action<bool> RewardedVideoAvailabilityChanged;

    static IronSourceService()
    {
        EngineLoop.ResetServices += () => Calls.Clear();
    }

    public static void Init(string appKey) { Calls.Add("Init:" + appKey); }
    public static void LoadInterstitial() { Calls.Add("LoadInterstitial"); }
    public static void ShowInterstitial(string placement) { Calls.Add("ShowInterstitial:" + placement); }
    public static void ShowRewardedVideo(string placement) { Calls.Add("ShowRewardedVideo:" + placement); }

    /// <summary>Stand-in only: the SDK reports a loaded interstitial.</summary>
    public static void DeliverInterstitial() { InterstitialReady?.Invoke(); }

    /// <summary>Stand-in only: the SDK reports whether a rewarded video is available.</summary>
    public static void SetRewardedVideoAvailable(bool available) { RewardedVideoAvailabilityChanged?.Invoke(available); }
}
