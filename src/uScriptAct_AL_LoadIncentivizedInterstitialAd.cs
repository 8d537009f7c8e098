using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Attempts to preload an incentivized (rewarded) interstitial ad using the AppLovin SDK. This can be a video.
// </summary>
[FriendlyNameAttribute("Load Incentivized Ad", "Attempts to preload an incentivized (rewarded) interstitial ad using the AppLovin SDK. This can be a video.")]
[NodePath("Actions/AppLovin")]

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Attempts to preload an incentivized (rewarded) interstitial ad using the AppLovin SDK. This can be a video.")]
public class uScriptAct_AL_LoadIncentivizedInterstitialAd : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   /// <summary>
   /// Only requests a preload. Out fires right away, whether or not an ad is ready.
   /// </summary>
   public void In()
   {
      AppLovin.LoadRewardedInterstitial();   
   }
}
