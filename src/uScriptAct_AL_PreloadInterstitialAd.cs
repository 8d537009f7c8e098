/*
 * Asks the AppLovin SDK to preload an interstitial ad from a uScript node, forwarding straight to
 * AppLovin.PreloadInterstitial. Out always returns true, so the graph continues right after the
 * request is issued.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Attempts to preload an interstitial ad using the AppLovin SDK.
// </summary>
[FriendlyNameAttribute("Preload Interstitial Ad", "Attempts to preload an interstitial ad using the AppLovin SDK.")]
[NodePath("Actions/AppLovin")]

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Attempts to preload an interstitial ad using the AppLovin SDK.")]
public class uScriptAct_AL_PreloadInterstitialAd : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In()
   {
      AppLovin.PreloadInterstitial();         
   }
}
