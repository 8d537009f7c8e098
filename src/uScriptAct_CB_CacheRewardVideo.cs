/*
 * Asks Chartboost to cache a rewarded video for a named location from a uScript node, turning the
 * name into a location with CBLocation.locationFromName before the call. Out always returns true,
 * so flow continues without waiting on the cache result.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Attempts to cache a rewarded video ad with the Chartboost SDK.
// </summary>
[FriendlyNameAttribute("Cache Rewarded Video", "Attempts to cache a rewarded video ad with the Chartboost SDK.")]
[NodePath("Actions/Chartboost")]

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodeToolTip("Attempts to cache a rewarded video ad with the Chartboost SDK.")]
public class uScriptAct_CB_CacheRewardVideo : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Location", "A string identifier (defined in the Chartboost dashboard) for the ad location to cache.")] string location)
   {
      // When WELTAREXNativeUtilities.IsTelevisionDevice() is true, the cache request is skipped
      // entirely.
      if(WELTAREXNativeUtilities.IsTelevisionDevice())
      {
         return;
      }

      ChartboostSDK.Chartboost.cacheRewardedVideo(
         ChartboostSDK.CBLocation.locationFromName(location));
   }
}
