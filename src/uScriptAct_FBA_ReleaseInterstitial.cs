using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Attempts to release (unload) an interstitial ad loaded with the Facebook Audience Network SDK.
// </summary>
[NodePath("Actions/Facebook/Audience Network")]

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodeToolTip("Attempts to release (unload) an interstitial ad loaded with the Facebook Audience Network SDK.")]
[FriendlyNameAttribute("Release Interstitial", "Attempts to release (unload) an interstitial ad loaded with the Facebook Audience Network SDK.")]
public class uScriptAct_FBA_ReleaseInterstitial : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Placement (iOS)", "An iOS specific string identifier (defined in the Facebook dashboard) for the ad placement to unload.")] string iOSPlacement, [FriendlyNameAttribute("Placement (Android)", "A Android specific string identifier (defined in the Facebook dashboard) for the ad placement to unload.")] string androidPlacement, [FriendlyNameAttribute("Placement Id", "The actual platform specific ad string identifier (defined in the Facebook dashboard) that was used in the test."), SocketState(false, false)] out string placementId)
   {
      placementId = string.Empty;

      #if UNITY_IOS
      placementId = iOSPlacement;
      #endif

      #if UNITY_ANDROID
      placementId = androidPlacement;
      #endif

      if(AudienceNetworkAdsManager.Instance != null)
      {
         if(string.IsNullOrEmpty(placementId) == false)
         {
            AudienceNetworkAdsManager.Instance.DisposeInterstitial(placementId);
         }
      }
   }
}
