/*
 * Sets the QueuePurchaseEvents flag on the GoogleBillingEventManager singleton's Data from a bool
 * socket, and returns early when no manager exists.
 */
using UnityEngine;

[NodeToolTip("Set the state of queuing for Google Billing product purchases in the Google Billing Event Manager.")]
[NodePath("Actions/Google Billing")]
[FriendlyName("Set Purchase Queuing", "Set the state of queuing for Google Billing product purchases in the Google Billing Event Manager.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GB_SetPurchaseQueuing : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In(  [FriendlyName("Queuing Enabled", "Should queuing be enabled in the Google Billing Event Manager.")] bool queuingActive )
   {
		if(SingletonMonoBehavior<GoogleBillingEventManager>.Instance == null)
		{
			return;
		}
		// The value is stored on the shared manager's Data, so it persists after this node runs
		// and is seen by anything else that reads that Data.
		SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.QueuePurchaseEvents = queuingActive;
   }

	
}
