/*
 * Reads cached Google Billing details for one product id from the GoogleBillingEventManager
 * singleton's Data and returns them through five out sockets. Title, description, raw price,
 * formatted price and currency code start empty. They stay empty when the id is empty, when no
 * manager exists, or when the data has no entry for the id. Out always returns true, so the graph
 * continues whether or not anything was found.
 */
using UnityEngine;

[NodeToolTip("Gets the product data for a specified Google Billing product.")]
[NodePath("Actions/Google Billing")]
[FriendlyName("Get Product Data", "Gets the product data for a specified Google Billing product.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GB_GetProductData : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Product Id", "The identifier of the product that this action will query.")] string productId, [FriendlyName("Title", "The title of this product as defined by Google Billing data.")] out string title, [FriendlyName("Description", "The description of this product as defined by Google Billing data.")] out string description, [FriendlyName("Price", "The price of this product as defined by Google Billing data.")] [SocketState(false, false)] out string price, [FriendlyName("Price (Formatted)", "The price of this product as defined by Google Billing data, formatted for the user's current currency.")] out string priceFormatted, [FriendlyName("Currency", "The currency code of this product as defined by Google Billing data.")] [SocketState(false, false)] out string currency )
   {
		// Every out parameter must be assigned before any return, so all five are cleared first;
		// each early exit hands back empty strings, never leftovers from an earlier call.
		title = description = string.Empty;
		price = priceFormatted = string.Empty;
		currency = string.Empty;
		if(string.IsNullOrEmpty(productId))
		{
			return;
		}
		// The null check runs first and && short-circuits, so Data is only touched when a manager
		// exists; ContainsProduct then keeps the getters from being asked about unknown ids.
		if(SingletonMonoBehavior<GoogleBillingEventManager>.Instance != null &&
			SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.ContainsProduct(productId))
		{
			title = SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.GetProductTitle(productId);
			description = SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.GetProductDescription(productId);
			// The same getter is called twice: false yields the plain price, and true yields the
			// price formatted for the user's currency, as the socket descriptions state.
			price = SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.GetProductPrice(productId, false);
			priceFormatted = SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.GetProductPrice(productId, true);
			currency = SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.GetProductCurrencyCode(productId);
		}
   }

	
}
