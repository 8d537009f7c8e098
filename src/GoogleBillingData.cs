/*
 * Caches Google Play product details by id from store queries and runs purchases: only an already
 * queried product can be bought, a product marked consumable is consumed right after a successful
 * purchase, and each successful purchase raises PurchaseSucceeded with its id or, while queuing is
 * on, waits in a list. Turning queuing off releases the waiting ids in purchase order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// The Google Play products the store returned, their consumable flags, and the paid purchases, which are handed
/// to listeners at once or held while purchase events are queued.
/// </summary>
public class GoogleBillingData
{
	readonly Dictionary<string, GoogleBillingService.Product> products = new Dictionary<string, GoogleBillingService.Product>();
	readonly HashSet<string> consumables = new HashSet<string>();
	readonly List<string> queuedPurchases = new List<string>();
	bool queuePurchaseEvents;

	/// <summary>Raised with the product id of each paid purchase.</summary>
	public event Action<string> PurchaseSucceeded;

	public bool QueuePurchaseEvents
	{
		get { return queuePurchaseEvents; }
		set
		{
			queuePurchaseEvents = value;
			if (!value)
			{
				// The queue is copied and cleared before listeners run, so a listener that buys
				// again or turns queuing back on works with an empty list, not the one being
				// released.
				string[] released = queuedPurchases.ToArray();
				queuedPurchases.Clear();
				foreach (string productId in released)
				{
					PurchaseSucceeded?.Invoke(productId);
				}
			}
		}
	}

	public bool ContainsProduct(string productId)
	{
		return products.ContainsKey(productId);
	}

	public string GetProductTitle(string productId)
	{
		return ContainsProduct(productId) ? products[productId].title : string.Empty;
	}

	public string GetProductDescription(string productId)
	{
		return ContainsProduct(productId) ? products[productId].description : string.Empty;
	}

	public string GetProductPrice(string productId, bool formatted)
	{
		if (!ContainsProduct(productId))
		{
			return string.Empty;
		}
		// The raw price is printed with the invariant culture, so 0.99 reads "0.99" on any device
		// locale.
		return formatted ? products[productId].formattedPrice : products[productId].price.ToString(CultureInfo.InvariantCulture);
	}

	public string GetProductCurrencyCode(string productId)
	{
		return ContainsProduct(productId) ? products[productId].currency : string.Empty;
	}

	public void RequestProductData(string[] productIds)
	{
		foreach (GoogleBillingService.Product product in GoogleBillingService.QueryProducts(productIds))
		{
			// Querying an id again replaces its earlier details.
			products[product.id] = product;
		}
	}

	public void PurchaseProduct(string productId, int quantity)
	{
		// A failed or unknown purchase raises nothing.
		if (!ContainsProduct(productId) || !GoogleBillingService.Purchase(productId, quantity))
		{
			return;
		}
		if (consumables.Contains(productId))
		{
			GoogleBillingService.Consume(productId);
		}
		if (queuePurchaseEvents)
		{
			queuedPurchases.Add(productId);
		}
		else
		{
			PurchaseSucceeded?.Invoke(productId);
		}
	}

	public void SetProductConsumable(string[] productIds, bool consumable)
	{
		foreach (string productId in productIds)
		{
			if (consumable)
			{
				consumables.Add(productId);
			}
			else
			{
				consumables.Remove(productId);
			}
		}
	}
}
