/*
 * Reads the subscribed, expired, cancelled and free-trial flags of a subscription product from the
 * Unity Purchasing event manager singleton.
 */
using System;



[NodePath("Actions/Unity IAP")]
[FriendlyNameAttribute("Get Product Subscription State", "Gets the product state for a subscription product as specified by Unity Purchasing.")]
[NodeCopyright("Copyright 2018 by Example Studio")]
[NodeToolTip("Gets the product state for a subscription product as specified by Unity Purchasing.")]
public class uScriptAct_UIAP_GetProductSubscriptionState : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	
	public void In([FriendlyName("Product Id", "The identifier of the product that this action will query.")] System.String productId,
	
					[FriendlyName("Subscribed", "True if the auto-renew product subscription is active as defined by Unity Purchasing.")] out System.Boolean isSubscribed,
	
					[FriendlyName("Expired", "True if the auto-renew product subscription has expired as defined by Unity Purchasing.")] out System.Boolean isExpired,
	
					[FriendlyName("Cancelled", "True if the auto-renew product subscription is currently active but has been cancelled as defined by Unity Purchasing.")] out System.Boolean isCancelled,
	
					[FriendlyName("Free Trial", "True if the auto-renew product subscription is currently a free trial as defined by Unity Purchasing. This value may not be true on older Android devices.")] out System.Boolean isFreeTrial)
	{
		// All four flags start false, and that is what the outputs hold when the id is null or
		// empty or no manager instance exists.
		isSubscribed = isExpired = isCancelled = isFreeTrial = false;

		if (!string.IsNullOrEmpty(productId))
		{
			UnityPurchasingEventManager mgr = UnityPurchasingEventManager.Instance;
			if (mgr != null)
			{
				// The out parameters go straight to the manager, which must assign every one of
				// them, so its values replace the false defaults.
				mgr.GetProductSubscriptionState(productId, out isSubscribed, out isExpired, out isCancelled, out isFreeTrial);
			}
		}
	}
}
