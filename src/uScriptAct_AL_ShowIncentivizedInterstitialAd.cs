using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Attempts to show an incentivized (rewarded) interstitial ad using the AppLovin SDK. This can be a video.
// </summary>
[FriendlyNameAttribute("Show Incentivized Ad", "Attempts to show an incentivized (rewarded) interstitial ad using the AppLovin SDK. This can be a video.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/AppLovin")]

[NodeToolTip("Attempts to show an incentivized (rewarded) interstitial ad using the AppLovin SDK. This can be a video.")]
public class uScriptAct_AL_ShowIncentivizedInterstitialAd : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   /// <summary>
   /// Out fires as soon as the show request is made, not when the ad or its reward finishes.
   /// </summary>
   public void In()
   {
      AppLovin.ShowRewardedInterstitial();   
   }
}
