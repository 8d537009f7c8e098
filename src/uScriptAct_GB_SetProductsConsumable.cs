/*
 * Hands a list of product ids and a single consumable flag to the GoogleBillingEventManager
 * singleton's Data, doing nothing when the list is null or no manager exists. Out always returns
 * true.
 */
using UnityEngine;

[NodeToolTip("Sets the consumable state of Google Billing product data with product identifiers matching those in a target list.")]
[NodePath("Actions/Google Billing")]
[FriendlyName("Set Product Consumable", "Sets the consumable state of Google Billing product data with product identifiers matching those in a target list.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GB_SetProductsConsumable : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Product Ids", "The identifiers of the products for which this action will set the consumable state.")] string[] productIds, [FriendlyName("Consumabe", "The consumable state to be applied to the products associate with the list of product identifiers.")] bool consumable )
   {
		// Unlike the request-data node, only null is rejected here; a zero-length array is still
		// passed on to SetProductConsumable.
		if(productIds == null)
		{
			return;
		}
		if(SingletonMonoBehavior<GoogleBillingEventManager>.Instance != null)
		{
			SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.SetProductConsumable(productIds, consumable);
		}
   }

	
}
