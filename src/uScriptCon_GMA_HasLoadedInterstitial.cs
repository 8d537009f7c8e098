using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeCopyright("Copyright 2015 by Example Games")]
[NodeToolTip("Outputs true or false depending upon whether an interstitial has been loaded for the specified ad unit using Google Mobile Ads.")]
[FriendlyName("Has Loaded Interstitial?", "Outputs true or false depending upon whether an interstitial has been loaded for the specified ad unit using Google Mobile Ads.")]
[NodePath("Conditions/Google Mobile Ads")]
public class uScriptCon_GMA_HasLoadedInterstitial : uScriptLogic
{
   private bool isLoaded;
   public bool True
   {
      get { return (this.isLoaded); }
   }

   public bool False
   {
      get { return (!this.isLoaded); }
   }

   public void In([FriendlyName("Ad Unit (iOS)", "An iOS specific string identifier (defined in the Google AdMob dashboard) for the ad unit that will have its loaded state tested.")] string iOSAdUnitId, [FriendlyName("Ad Unit (Google)", "A Google Android specific string identifier (defined in the Google AdMob dashboard) for the ad unit that will have its loaded state tested.")] string googleAdUnitId, [SocketState(false, false)] [FriendlyName("Ad Unit Id", "The actual platform specific ad string identifier (defined in the Google AdMob dashboard) that was used in the test.")] out string adUnitId)
   {
      this.isLoaded = false;
      adUnitId = string.Empty;

      #if UNITY_IOS
      adUnitId = iOSAdUnitId;
      #elif UNITY_ANDROID && !INTERNALCHANNEL
      adUnitId = googleAdUnitId;
      #endif

      if ((GoogleMobileAdsManager.Instance != null))
      {
         if (string.IsNullOrEmpty(adUnitId))
         {
            return;
         }

         this.isLoaded = GoogleMobileAdsManager.Instance.IsInterstitialLoaded(adUnitId);
      }
   }
}
