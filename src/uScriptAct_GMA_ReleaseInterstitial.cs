/*
 * Asks the GoogleMobileAdsManager singleton to dispose an interstitial for the Google ad unit id
 * and echoes that id to the output. Unlike the load node, it has no television check, so it calls
 * the manager on any device that has a manager and a non-empty id.
 */
using UnityEngine;

[NodePath("Actions/Google Mobile Ads")]
[NodeToolTip("Attempts to release (unload) an interstitial ad loaded with the Google Mobile Ads SDK.")]
[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[FriendlyName("Release Interstitial", "Attempts to release (unload) an interstitial ad loadedwith the Google Mobile Ads SDK.")]
public class uScriptAct_GMA_ReleaseInterstitial : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Ad Unit (iOS)", "An iOS specific string identifier (defined in the Google AdMob dashboard) for the ad unit to unload.")] string iOSAdUnitId, [FriendlyName("Ad Unit (Google)", "A Google Android specific string identifier (defined in the Google AdMob dashboard) for the ad unit to unload.")] string googleAdUnitId, [FriendlyName("Ad Unit Id", "The actual platform specific ad string identifier (defined in the Google AdMob dashboard) that will be unloaded.")] [SocketState(false, false)] out string adUnitId )
   {
		// The empty default is replaced at once by the Google id, so the output carries that id on
		// every path, including the early returns.
		adUnitId = string.Empty;

		adUnitId = googleAdUnitId;

		if(SingletonMonoBehavior<GoogleMobileAdsManager>.Instance == null)
		{
			return;
		}
		// Null or empty ids return without calling DisposeInterstitial.
		if(string.IsNullOrEmpty(adUnitId))
		{
			return;
		}
		SingletonMonoBehavior<GoogleMobileAdsManager>.Instance.DisposeInterstitial(adUnitId);
   }

	
}
