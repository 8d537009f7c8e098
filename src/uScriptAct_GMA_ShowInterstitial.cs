/*
 * Asks the GoogleMobileAdsManager singleton to present an interstitial for the Google ad unit id
 * and echoes that id to the output. It returns early when no manager exists or the id is empty;
 * Out fires either way.
 */
using UnityEngine;

[NodePath("Actions/Google Mobile Ads")]
[NodeToolTip("Attempts to present an interstitial ad with the Google Mobile Ads SDK.")]
[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[FriendlyName("Show Interstitial", "Attempts to present an interstitial ad with the Google Mobile Ads SDK.")]
public class uScriptAct_GMA_ShowInterstitial : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Ad Unit (iOS)", "An iOS specific string identifier (defined in the Google AdMob dashboard) for the ad unit to present.")] string iOSAdUnitId, [FriendlyName("Ad Unit (Google)", "A Google Android specific string identifier (defined in the Google AdMob dashboard) for the ad unit to present.")] string googleAdUnitId, [FriendlyName("Ad Unit Id", "The actual platform specific ad string identifier (defined in the Google AdMob dashboard) that will be presented.")] [SocketState(false, false)] out string adUnitId )
   {
		// The output is overwritten with googleAdUnitId right away, so it reports the Google id on
		// every path.
		adUnitId = string.Empty;

		adUnitId = googleAdUnitId;

		if(SingletonMonoBehavior<GoogleMobileAdsManager>.Instance == null)
		{
			return;
		}
		// A null or empty id stops here, after the manager check.
		if(string.IsNullOrEmpty(adUnitId))
		{
			return;
		}
		SingletonMonoBehavior<GoogleMobileAdsManager>.Instance.PresentInterstitial(adUnitId);
   }

	
}
