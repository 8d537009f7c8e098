/*
 * Asks the IronSource manager singleton to load an interstitial, skipping television devices and a
 * missing manager. No id or placement is passed, and Out always returns true.
 */
using UnityEngine;

[NodeToolTip("Attempts to load an interstitial ad using the IronSource SDK.")]
[NodePath("Actions/IronSource")]
[FriendlyName("Load Interstitial", "Attempts to load an interstitial ad using the IronSource SDK.")]
[NodeCopyright("Copyright 2016 by OblaDor LLC")]
public class uScriptAct_IS_LoadInterstitial : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In(  )
   {
		if(WELTAREXNativeUtilities.IsTelevisionDevice())
		{
			return;
		}
		if(SingletonMonoBehavior<IronSourceManager>.Instance != null)
		{
			SingletonMonoBehavior<IronSourceManager>.Instance.LoadInterstitial();
		}
   }
	
}
