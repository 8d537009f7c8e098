/*
 * Asks the IronSource manager singleton to show an interstitial for a placement, except on
 * television devices or when no manager exists; Out fires either way.
 */
using UnityEngine;

[NodeToolTip("Shows an interstitial ad using the IronSource SDK if one has been loaded.")]
[NodePath("Actions/IronSource")]
[FriendlyName("Show Interstitial", "Shows an interstitial ad using the IronSource SDK if one has been loaded.")]
[NodeCopyright("Copyright 2016 by OblaDor LLC")]
public class uScriptAct_IS_ShowInterstitial : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Placement", "A string identifier that correlates to the app definition on the IronSource dashboard.")] string placement )
   {
		if(WELTAREXNativeUtilities.IsTelevisionDevice())
		{
			return;
		}
		if(SingletonMonoBehavior<IronSourceManager>.Instance != null)
		{
			// placement is passed unchecked, so a null or empty value reaches ShowInterstitial;
			// nothing here checks that an ad was loaded first.
			SingletonMonoBehavior<IronSourceManager>.Instance.ShowInterstitial(placement);
		}
   }

	
}
