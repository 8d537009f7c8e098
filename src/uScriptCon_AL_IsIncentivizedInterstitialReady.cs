/*
 * A uScript condition node that, on In, asks AppLovin whether an incentivized interstitial is
 * ready and stores the answer. The True output returns that flag and False returns its negation.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodePath("Conditions/AppLovin")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Outputs true or false depending upon whether an incentivized interstitial AppLovin ad is ready to be shown.")]
[FriendlyName("Is Incentivized Ad Ready?", "Outputs true or false depending upon whether an incentivized interstitial AppLovin ad is ready to be shown.")]
public class uScriptCon_AL_IsIncentivizedInterstitialReady : uScriptLogic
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
      // Television devices skip the AppLovin query entirely and report that no incentivized ad is
      // ready.
      if (WELTAREXNativeUtilities.IsTelevisionDevice())
      {
         this.adAvailable = false;
      }
      else
      {
         this.adAvailable = AppLovin.IsIncentInterstitialReady(null);
      }
   }
}
