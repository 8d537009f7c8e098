/*
 * Asks the GoogleMobileAdsManager singleton to load an interstitial for an ad unit id. The Google
 * id is the one used, and it is echoed to the Ad Unit Id output. Loading is skipped on television
 * devices, when no manager exists, or when the id is empty.
 */
using UnityEngine;

[NodePath("Actions/Google Mobile Ads")]
[NodeToolTip("Attempts to load an interstitial ad with the Google Mobile Ads SDK.")]
[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[FriendlyName("Load Interstitial", "Attempts to load an interstitial ad with the Google Mobile Ads SDK.")]
public class uScriptAct_GMA_LoadInterstitial : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Ad Unit (iOS)", "An iOS specific string identifier (defined in the Google AdMob dashboard) for the ad unit to load.")] string iOSAdUnitId, [FriendlyName("Ad Unit (Google)", "A Google Android specific string identifier (defined in the Google AdMob dashboard) for the ad unit to load.")] string googleAdUnitId, [FriendlyName("Ad Unit Id", "The actual platform specific ad string identifier (defined in the Google AdMob dashboard) that will be loaded.")] [SocketState(false, false)] out string adUnitId )
   {
		// The empty default is replaced on the next line by googleAdUnitId, so the output equals
		// the Google input even on every early return below.
		adUnitId = string.Empty;

		adUnitId = googleAdUnitId;

		// The television check comes first, so on such a device the id is still reported but
		// nothing loads; the release and show nodes have no such check.
		if(WELTAREXNativeUtilities.IsTelevisionDevice())
		{
			return;
		}
		if(SingletonMonoBehavior<GoogleMobileAdsManager>.Instance == null)
		{
			return;
		}
		// A null or empty id stops here, and adUnitId reports that same null or empty value.
		if(string.IsNullOrEmpty(adUnitId))
		{
			return;
		}
		SingletonMonoBehavior<GoogleMobileAdsManager>.Instance.LoadInterstitial(adUnitId);
   }

	
}
