/*
 * A uScript condition node that, on In, asks AppLovin whether an interstitial has been preloaded
 * and stores the answer. The True output returns that flag and False returns its negation.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeCopyright("Copyright 2014 by Example Games")]
[NodePath("Conditions/AppLovin")]
[NodeToolTip("Outputs true or false depending upon whether an interstitial ad has been preloaded from AppLovin.")]
[FriendlyName("Has Preloaded Interstitial?", "Outputs true or false depending upon whether an interstitial ad has been preloaded from AppLovin.")]
public class uScriptCon_AL_HasPreloadedInterstitialAd : uScriptLogic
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

   public void In()
   {
      // Television devices skip the AppLovin query entirely and report that no ad is available.
      if (WELTAREXNativeUtilities.IsTelevisionDevice())
      {
         this.adAvailable = false;
      }
      else
      {
         this.adAvailable = AppLovin.HasPreloadedInterstitial(null);
      }
   }
}
