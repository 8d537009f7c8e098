// Stand-in for the AdColony SDK, as the own AdColonyManager asks it: configure and request calls are recorded; an
// ad is ready for a zone only when a test delivers it.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class AdColonyService
{
    /// <summary>Stand-in only: the calls made, as "Configure:appId" or "RequestInterstitial:zoneId".</summary>
    public static readonly List<string> Calls = new List<string>();
    /// <summary>The SDK's "ad ready" callback: zone id, and whether the zone is rewarded (V4VC).</summary>
    public static event Action<string, bool> AdReady;

    static AdColonyService()
    {
        EngineLoop.ResetServices += () => Calls.Clear();
    }

    public static void Configure(string appId, string[] zoneIds) { Calls.Add("Configure:" + appId); }
    public static void RequestInterstitial(string zoneId) { Calls.Add("RequestInterstitial:" + zoneId); }

    /// <summary>Stand-in only: the SDK reports a ready ad for the zone.</summary>
    public static void Deliver(string zoneId, bool rewarded) { AdReady?.Invoke(zoneId, rewarded); }
}
