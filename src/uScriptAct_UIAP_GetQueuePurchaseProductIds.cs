/*
 * Returns the product ids of purchases queued in the Unity Purchasing event manager, optionally
 * only promotional ones, together with their count.
 */
using System;



[FriendlyNameAttribute("Get Queued Purchases", "Gets the product identifers for any queued Unity Purchasing product purchases.")]
[NodePath("Actions/Unity IAP")]
[NodeCopyright("Copyright 2018 by Example Studio")]
[NodeToolTip("Gets the product identifers for any queued Unity Purchasing product purchases.")]
public class uScriptAct_UIAP_GetQueuePurchaseProductIds : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	
	public void In([FriendlyName("Promotional Only", "Indicates that only the product identifiers of queued promotional purchases should be included in the output list.")] System.Boolean promotionalOnly,
	
					[FriendlyName("Product Ids", "A list of string product identifiers for any queued purchases.")] out System.String[] productIds,
	
					[SocketState(false, false)]
					[FriendlyName("Count", "The number of product identifiers returned in the Product Ids list.")] out System.Int32 count)
	{
		UnityPurchasingEventManager mgr = UnityPurchasingEventManager.Instance;
		if (mgr == null)
		{
			// Without a manager the list is empty rather than null, so Count reads 0.
			productIds = new string[]{ };
		}
		else
		{
			productIds = mgr.GetQueuedPurchaseIdentifiers(promotionalOnly);
		}


		// Count is the length of whichever array was chosen above.
		count = productIds.Length;

	}
}
