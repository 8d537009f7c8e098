/*
 * Asks Chartboost to show an interstitial at a named location from a uScript node, turning the
 * name into a CBLocation first. Out always returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Attempts to present an interstitial ad with the Chartboost SDK.
// </summary>
[FriendlyNameAttribute("Show Interstitial", "Attempts to present an interstitial ad with the Chartboost SDK.")]
[NodePath("Actions/Chartboost")]

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Attempts to present an interstitial ad with the Chartboost SDK.")]
public class uScriptAct_CB_ShowInterstitial : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Location", "A string identifier (defined in the Chartboost dashboard) for the ad location to present.")] string location)
   {
      // Unlike the cache nodes, this makes no WELTAREXNativeUtilities.IsTelevisionDevice() check,
      // so the call is made on every device.
      ChartboostSDK.Chartboost.showInterstitial(
            ChartboostSDK.CBLocation.locationFromName(location));
   }
}
