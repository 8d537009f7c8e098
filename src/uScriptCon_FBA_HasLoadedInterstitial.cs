using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodePath("Conditions/Facebook/Audience Network")]
[NodeCopyright("Copyright 2015 by Example Games")]
[FriendlyName("Has Loaded Interstitial?", "Outputs true or false depending upon whether an interstitial has been loaded for the specified placement using the Facebook Audience Network.")]
[NodeToolTip("Outputs true or false depending upon whether an interstitial has been loaded for the specified placement using the Facebook Audience Network.")]
public class uScriptCon_FBA_HasLoadedInterstitial : uScriptLogic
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

   public void In([FriendlyName("Placement (iOS)", "An iOS specific string identifier (defined in the Facebook dashboard) for the ad placement that will have its loaded state tested.")] string iOSPlacement, [FriendlyName("Placement (Android)", "A Android specific string identifier (defined in the Facebook dashboard) for the ad placement that will have its loaded state tested.")] string androidPlacement, [SocketState(false, false)] [FriendlyName("Placement Id", "The actual platform specific ad string identifier (defined in the Facebook dashboard) that was used in the test.")] out string placementId)
   {
      this.isLoaded = false;
      placementId = string.Empty;
      #if UNITY_IOS && !KINDLE
      placementId = iOSPlacement;
      #elif UNITY_ANDROID && !INTERNALCHANNEL
      placementId = androidPlacement;
      #endif

      if ((AudienceNetworkAdsManager.Instance != null))
      {
         if (string.IsNullOrEmpty(placementId))
         {
            return;
         }

         this.isLoaded = AudienceNetworkAdsManager.Instance.IsInterstitialLoaded(placementId);
      }
   }
}
