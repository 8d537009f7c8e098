/*
 * Turns purchase event queuing in the Unity Purchasing event manager singleton on or off.
 */
using System;



[NodeToolTip("Set the state of queuing for product purchases in the Unity Purchasing Event Manager.")]
[FriendlyNameAttribute("Set Purchase Queuing", "Set the state of queuing for product purchases in the Unity Purchasing Event Manager.")]
[NodeCopyright("Copyright 2018 by Example Studio")]
[NodePath("Actions/Unity IAP")]
public class uScriptAct_UIAP_SetPurchaseQueuing : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	
	public void In([FriendlyName("Queuing Enabled", "Should queuing be enabled in the Unity Purchasing Event Manager.")] System.Boolean queuingActive)
	{
		UnityPurchasingEventManager mgr = UnityPurchasingEventManager.Instance;
		// Without a manager instance the requested state is not stored anywhere, so nothing
		// changes.
		if (mgr == null)
		{
			return;
		}

		mgr.QueuePurchaseEvents = queuingActive;
	}
}
