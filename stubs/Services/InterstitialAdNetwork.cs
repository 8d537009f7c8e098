// Stand-in for the interstitial ads of the Google Mobile Ads and Audience Network SDKs, as the own ad managers ask
// them: load, show and destroy by ad id are recorded, and an ad has loaded only when a test delivers it.
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class InterstitialAdNetwork
{
    public static readonly InterstitialAdNetwork GoogleMobileAds = new InterstitialAdNetwork();
    public static readonly InterstitialAdNetwork AudienceNetwork = new InterstitialAdNetwork();

    /// <summary>Stand-in only: the calls made, as "Load:id", "Show:id" or "Destroy:id".</summary>
    public readonly List<string> Calls = new List<string>();
    /// <summary>The network's "did load" callback, with the ad id.</summary>
    public event Action<string> AdLoaded;

    static InterstitialAdNetwork()
    {
        EngineLoop.ResetServices += () => { GoogleMobileAds.Calls.Clear(); AudienceNetwork.Calls.Clear(); };
    }

    public void Load(string adId) { Calls.Add("Load:" + adId); }
    public void Show(string adId) { Calls.Add("Show:" + adId); }
    public void Destroy(string adId) { Calls.Add("Destroy:" + adId); }

    /// <summary>Stand-in only: the network answers that the ad for the id has loaded.</summary>
    public void Deliver(string adId) { AdLoaded?.Invoke(adId); }
}
