/*
 * Initializes the IronSource manager singleton with an app key, taking the Google key. It returns
 * early for an empty key, on television devices, or when the manager is missing; Out always
 * returns true.
 */
using UnityEngine;

[NodeToolTip("Attempts to initialize the IronSource SDK.")]
[NodePath("Actions/IronSource")]
[FriendlyName("Init SDK", "Attempts to initialize the IronSource SDK.")]
[NodeCopyright("Copyright 2017 by OblaDor LLC")]
public class uScriptAct_IS_InitializeSDK : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("App Key (iOS)", "A string identifier that correlates to the iOS app definition on the IronSource dashboard.")] string appKeyiOS, [FriendlyName("App Key (Google)", "A string identifier that correlates to the Google Play app definition on the IronSource dashboard.")] string appKeyGoogle )
   {
		// appKey starts empty and is replaced by appKeyGoogle, so only the Google key can reach
		// Initialize.
		string appKey = string.Empty;

		appKey = appKeyGoogle;

		// The key check runs before the television check; both exits skip Initialize in the same
		// way.
		if(string.IsNullOrEmpty(appKey))
		{
			return;
		}
		if(WELTAREXNativeUtilities.IsTelevisionDevice())
		{
			return;
		}
		if(SingletonMonoBehavior<IronSourceManager>.Instance != null)
		{
			SingletonMonoBehavior<IronSourceManager>.Instance.Initialize(appKey);
		}
   }

	
}
