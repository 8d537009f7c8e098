/*
 * A uScript condition node that, on In, turns a location name into a Chartboost location and
 * stores whether a rewarded video is cached there. The True output returns that flag and False
 * returns its negation.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodePath("Conditions/Chartboost")]
[FriendlyName("Has Cached Rewarded Video?", "Outputs true or false depending upon whether a rewarded video has been cached from Chartboost.")]
[NodeCopyright("Copyright 2015 by Example Games")]
[NodeToolTip("Outputs true or false depending upon whether a rewarded video has been cached from Chartboost.")]
public class uScriptCon_CB_HasCachedRewardVideo : uScriptLogic
{
   private bool isCached;
   public bool True
   {
      get { return (this.isCached); }
   }

   public bool False
   {
      get { return (!this.isCached); }
   }

   public void In([FriendlyName("Location", "A string identifier (defined in the Chartboost dashboard) for the ad location to test for caching.")] string location)
   {
      // On television devices the conditional short-circuits to false, so Chartboost is never
      // queried there; on other devices the location name is converted before the cache check.
      this.isCached = WELTAREXNativeUtilities.IsTelevisionDevice() ? false : ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.locationFromName(location));
   }
}
