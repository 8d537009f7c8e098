using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Attempts to show an interstitial ad using the AppLovin SDK.
// </summary>
[FriendlyNameAttribute("Show Interstitial Ad", "Attempts to show an interstitial ad using the AppLovin SDK.")]
[NodePath("Actions/AppLovin")]

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Attempts to show an interstitial ad using the AppLovin SDK.")]
public class uScriptAct_AL_ShowInterstitialAd : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   /// <summary>
   /// Out fires right after the request, whether or not an ad was ready to show.
   /// </summary>
   public void In()
   {
      AppLovin.ShowInterstitial();   
   }
}
