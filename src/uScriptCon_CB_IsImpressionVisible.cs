/*
 * A uScript condition node that, on each In, stores whether Chartboost reports an ad impression as
 * visible. The True output returns that flag and False returns its negation.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeToolTip("Outputs true or false depending upon whether an ad impression visible from Chartboost.")]
[NodePath("Conditions/Chartboost")]
[FriendlyName("Is Ad Visible?", "Outputs true or false depending upon whether an ad impression visible from Chartboost.")]
[NodeCopyright("Copyright 2014 by Example Games")]
public class uScriptCon_CB_IsImpressionVisible : uScriptLogic
{
   private bool adVisible;
   public bool True
   {
      get { return (this.adVisible); }
   }

   public bool False
   {
      get { return (!this.adVisible); }
   }

   public void In()
   {
      // Unlike the Chartboost caching checks, no television-device guard comes before this query.
      this.adVisible = ChartboostSDK.Chartboost.isImpressionVisible();
   }
}
