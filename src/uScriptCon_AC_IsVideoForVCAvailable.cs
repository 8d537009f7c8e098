using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodePath("Conditions/AdColony")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Outputs true or false depending upon whether there is a video ad for virtual currency is available from AdColony.")]
[FriendlyName("Is Video For VC Available?", "Outputs true or false depending upon whether there is a video ad for virtual currency is available from AdColony.")]
public class uScriptCon_AC_IsVideoForVCAvailable : uScriptLogic
{
   private bool adAvailable;
   public bool True
   {
      get { return (this.adAvailable); }
   }

   public bool False
   {
      get { return (!this.adAvailable); }
   }

   public void In([FriendlyName("Zone Id (iOS)", "The string identifier for the ad's zone for iOS as defined in the AdColony dashboard.")] string iOSZoneId, [FriendlyName("Zone Id (Google)", "The string identifier for the ad's zone for Google Play as defined in the AdColony dashboard.")] string androidZoneId, [FriendlyName("Zone Id (Amazon)", "The string identifier for the ad's zone for Amazon as defined in the AdColony dashboard.")] string amazonZoneId)
   {
      if (WELTAREXNativeUtilities.IsTelevisionDevice())
      {
         this.adAvailable = false;
      }
      else
      {
         #if UNITY_IOS
         string zoneId = iOSZoneId;
         #elif UNITY_ANDROID && !INTERNALCHANNEL
         string zoneId = androidZoneId;
         #elif UNITY_ANDROID && INTERNALCHANNEL
         string zoneId = amazonZoneId;
         #else
         string zoneId = string.Empty;
         #endif

         this.adAvailable = false;

         if (string.IsNullOrEmpty(zoneId))
         {
            return;
         }

         if ((AdColonyManager.Instance != null))
         {
            this.adAvailable = AdColonyManager.Instance.IsInterstitialAvailable(zoneId, true);
         }
      }
   }
}
