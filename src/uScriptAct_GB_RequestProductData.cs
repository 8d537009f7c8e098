/*
 * Passes a list of product ids to the GoogleBillingEventManager singleton's Data to request their
 * product data, skipping a null or empty list and a missing manager. Results are not read here;
 * GetProductData returns empty values until the data contains a product.
 */
using UnityEngine;

[NodeToolTip("Triggers an attempt to request product data for a list of product identifiers from Google Billing. Data requests run asynchronously. Use the Google Billing Event block to listen for the result of the data request.")]
[NodePath("Actions/Google Billing")]
[FriendlyName("Request Product Data", "Triggers an attempt to request product data for a list of product identifiers from Google Billing. Data requests run asynchronously. Use the Google Billing Event block to listen for the result of the data request.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GB_RequestProductData : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Product Ids", "The identifiers of the products for which this action will request data.")] string[] productIds )
   {
		// Null and zero-length arrays both return early; the entries themselves are not checked,
		// so empty ids inside a non-empty array are passed on as they are.
		if(productIds == null || productIds.Length == 0)
		{
			return;
		}
		if(SingletonMonoBehavior<GoogleBillingEventManager>.Instance != null)
		{
			SingletonMonoBehavior<GoogleBillingEventManager>.Instance.Data.RequestProductData(productIds);
		}
   }

	
}
