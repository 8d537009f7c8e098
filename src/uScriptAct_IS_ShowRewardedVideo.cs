/*
 * Asks the IronSource manager singleton to show a rewarded video for a placement, except on
 * television devices or when no manager exists; Out fires either way.
 */
using UnityEngine;

[NodeToolTip("Shows a rewarded video ad using the IronSource SDK if one has been loaded.")]
[NodePath("Actions/IronSource")]
[FriendlyName("Show Rewarded Video", "Shows a rewarded video ad using the IronSource SDK if one has been loaded.")]
[NodeCopyright("Copyright 2016 by OblaDor LLC")]
public class uScriptAct_IS_ShowRewardedVideo : uScriptLogic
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
			// No reward result comes back through this node; placement is forwarded unchecked and
			// Out fires right after the call.
			SingletonMonoBehavior<IronSourceManager>.Instance.ShowRewardedVideo(placement);
		}
   }

	
}
