/*
 * Asks the Unity Purchasing event manager to start buying the product with the given id. Out fires
 * at once, while the purchase result arrives later through a separate event block.
 */
using System;



[NodeToolTip("Triggers an attempt to purchase a quantity of a given product using Unity Purchasing. Purchase transactions run asynchronously. Use the Unity Purchasing Event block to listen for the result of the purchase attempt.")]
[FriendlyNameAttribute("Purchase Product", "Triggers an attempt to purchase a quantity of a given product using Unity Purchasing. Purchase transactions run asynchronously. Use the Unity Purchasing Event block to listen for the result of the purchase attempt.")]
[NodeCopyright("Copyright 2018 by Example Studio")]
[NodePath("Actions/Unity IAP")]
public class uScriptAct_UIAP_PurchaseProduct : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	
	public void In([FriendlyName("Product Id", "The identifier of the product that this action will attempt to purchase.")] System.String productId)
	{
		// A null or empty id, or a missing manager instance, makes the call do nothing.
		if (string.IsNullOrEmpty(productId))
		{
			return;
		}

		UnityPurchasingEventManager mgr = UnityPurchasingEventManager.Instance;
		if (mgr != null)
		{
			mgr.PurchaseProduct(productId);
		}
	}
}
