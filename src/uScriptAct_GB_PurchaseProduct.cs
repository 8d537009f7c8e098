/*
 * Forwards a purchase request for a product id and quantity to the GoogleBillingEventManager
 * singleton's Data, after rejecting an empty id or a quantity below one. No result comes back
 * here, and Out fires at once whether or not the request was sent.
 */
using UnityEngine;

[NodeToolTip("Triggers an attempt to purchase a quantity of a given product using Google Billing. Purchase transactions run asynchronously. Use the Google Billing Event block to listen for the result of the purchase attempt.")]
[NodePath("Actions/Google Billing")]
[FriendlyName("Purchase Product", "Triggers an attempt to purchase a quantity of a given product using Google Billing. Purchase transactions run asynchronously. Use the Google Billing Event block to listen for the result of the purchase attempt.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GB_PurchaseProduct : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Product Id", "The identifier of the product that this action will attempt to purchase.")] string productId, [FriendlyName("Quantity", "The quantity of the product that this action will attempt to purchase.")] int purchaseQuantity )
   {
		if(string.IsNullOrEmpty(productId))
		{
			return;
		}
		// Zero and negative quantities are dropped silently; for example, a quantity of 0 returns
		// before the manager is touched, while 1 or more goes on.
		if(purchaseQuantity < 1)
		{
			return;
		}
		// With no manager present, the call is skipped without error.
		if(SingletonMonoBehavior<GoogleBillingEventManager>.Instance != null)
		{
			SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.PurchaseProduct(productId, purchaseQuantity);
		}
   }

	
}
