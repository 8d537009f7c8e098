using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Attempts to load an interstitial ad with the Facebook Audience Network SDK.
// </summary>
[FriendlyNameAttribute("Load Interstitial", "Attempts to load an interstitial ad with the Facebook Audience Network SDK.")]
[NodePath("Actions/Facebook/Audience Network")]

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodeToolTip("Attempts to load an interstitial ad with the Facebook Audience Network SDK.")]
public class uScriptAct_FBA_LoadInterstitial : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Placement (iOS)", "An iOS specific string identifier (defined in the Facebook dashboard) for the ad placement to load.")] string iOSPlacement, [FriendlyNameAttribute("Placement (Android)", "A Android specific string identifier (defined in the Facebook dashboard) for the ad placement to load.")] string androidPlacement, [FriendlyNameAttribute("Placement Id", "The actual platform specific ad string identifier (defined in the Facebook dashboard) that will be loaded."), SocketState(false, false)] out string placementId)
   {
      placementId = string.Empty;

      #if UNITY_IOS
      placementId = iOSPlacement;
      #endif

      #if UNITY_ANDROID
      placementId = androidPlacement;
      #endif

      if(WELTAREXNativeUtilities.IsTelevisionDevice() == false
         && AudienceNetworkAdsManager.Instance != null)
      {
         if(string.IsNullOrEmpty(placementId) == false)
         {
            AudienceNetworkAdsManager.Instance.LoadInterstitial(placementId);
         }               
      }
   }
}
