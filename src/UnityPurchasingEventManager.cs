/*
 * Keeps a registry of product ids and their kinds, sends it once to PurchasingService to learn
 * which products the store knows, and answers product, price and subscription queries from that
 * answer. Purchases arrive through the PurchasingService.Purchased event, subscribed in Awake and
 * removed in OnDestroy, and ids missing from the store's answer are ignored. While
 * QueuePurchaseEvents is true, paid purchases wait with their promotional flag. Turning it off
 * raises PurchaseSucceeded for each waiting purchase in arrival order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.Purchasing;

/// <summary>
/// Unity IAP: registers products by kind, initializes the store with them, and holds the product data, the
/// subscriptions and the paid purchases, which are handed to listeners at once or held while queued.
/// </summary>
public class UnityPurchasingEventManager : SingletonMonoBehavior<UnityPurchasingEventManager>
{
	/// <summary>
	/// The first kind registered for an id wins. Ids added after InitializeStore has succeeded
	/// never reach the store.
	/// </summary>
	readonly Dictionary<string, ProductType> registry = new Dictionary<string, ProductType>();
	readonly Dictionary<string, PurchasingService.Product> products = new Dictionary<string, PurchasingService.Product>();
	/// <summary>
	/// Holds each product id with its promotional flag, in arrival order; the same id can appear
	/// more than once.
	/// </summary>
	readonly List<KeyValuePair<string, bool>> queuedPurchases = new List<KeyValuePair<string, bool>>();
	bool queuePurchaseEvents;

	/// <summary>Raised with the product id of each paid purchase.</summary>
	public event Action<string> PurchaseSucceeded;

	public bool PurchasingSupported { get; private set; }

	public bool QueuePurchaseEvents
	{
		get { return queuePurchaseEvents; }
		set
		{
			queuePurchaseEvents = value;
			if (!value)
			{
				// The queue is copied and cleared before raising, so a listener that turns queuing
				// back on or reads the queue sees only newer purchases.
				KeyValuePair<string, bool>[] released = queuedPurchases.ToArray();
				queuedPurchases.Clear();
				foreach (KeyValuePair<string, bool> purchase in released)
				{
					PurchaseSucceeded?.Invoke(purchase.Key);
				}
			}
		}
	}

	protected override void Awake()
	{
		base.Awake();
		PurchasingService.Purchased += OnPurchased;
	}

	void OnDestroy()
	{
		PurchasingService.Purchased -= OnPurchased;
	}

	public void AddProducts(string[] productIds, ProductType type)
	{
		if (productIds == null)
		{
			return;
		}
		foreach (string productId in productIds)
		{
			if (!string.IsNullOrEmpty(productId) && !registry.ContainsKey(productId))
			{
				registry.Add(productId, type);
			}
		}
	}

	public void InitializeStore()
	{
		if (PurchasingSupported)
		{
			return;
		}
		// A null answer leaves PurchasingSupported false so initialization can be tried again. Any
		// list, even an empty one, ends further initialization.
		List<PurchasingService.Product> known = PurchasingService.Initialize(registry.Keys);
		if (known == null)
		{
			return;
		}
		PurchasingSupported = true;
		foreach (PurchasingService.Product product in known)
		{
			// A later product with the same id overwrites an earlier one.
			products[product.id] = product;
		}
	}

	public bool IsProductValid(string productId)
	{
		return PurchasingSupported && products.ContainsKey(productId);
	}

	public bool GetProductData(string productId, out string title, out string description, out string price, out string priceFormatted)
	{
		title = description = price = priceFormatted = string.Empty;
		if (!IsProductValid(productId))
		{
			return false;
		}
		PurchasingService.Product product = products[productId];
		title = product.title;
		description = product.description;
		// The raw price uses the invariant culture, so 0.99 keeps its point whatever the device
		// language; priceFormatted carries the store's display string.
		price = product.price.ToString(CultureInfo.InvariantCulture);
		priceFormatted = product.formattedPrice;
		return true;
	}

	public void PurchaseProduct(string productId)
	{
		if (IsProductValid(productId))
		{
			PurchasingService.Purchase(productId);
		}
	}

	public void RestorePurchases()
	{
		if (PurchasingSupported)
		{
			PurchasingService.Restore();
		}
	}

	public string[] GetQueuedPurchaseIdentifiers(bool promotionalOnly)
	{
		List<string> productIds = new List<string>();
		foreach (KeyValuePair<string, bool> purchase in queuedPurchases)
		{
			if (purchase.Value || !promotionalOnly)
			{
				productIds.Add(purchase.Key);
			}
		}
		return productIds.ToArray();
	}

	public bool GetProductSubscriptionDates(string productId, out DateTime start, out DateTime expire, bool localTime)
	{
		// Both outputs default to the current UTC time when there is no subscription, so callers
		// must check the returned bool.
		start = expire = DateTime.UtcNow;
		PurchasingService.Product product = Subscription(productId);
		if (product == null)
		{
			return false;
		}
		start = localTime ? product.purchaseDate.ToLocalTime() : product.purchaseDate;
		expire = localTime ? product.expireDate.ToLocalTime() : product.expireDate;
		return true;
	}

	public void GetProductSubscriptionState(string productId, out bool isSubscribed, out bool isExpired, out bool isCancelled, out bool isFreeTrial)
	{
		isSubscribed = isExpired = isCancelled = isFreeTrial = false;
		PurchasingService.Product product = Subscription(productId);
		if (product == null)
		{
			return;
		}
		// A subscription counts as expired when its expiry is at or before now in UTC.
		// isSubscribed is the opposite of that, whatever the cancelled or trial state.
		isExpired = product.expireDate <= DateTime.UtcNow;
		isSubscribed = !isExpired;
		isCancelled = product.cancelled;
		isFreeTrial = product.freeTrial;
	}

	/// <summary>The product if it is a valid subscription the store holds a receipt for, else null.</summary>
	PurchasingService.Product Subscription(string productId)
	{
		// All three conditions must hold: a product the store knows, registered as Subscription,
		// and holding a receipt.
		if (!IsProductValid(productId) || registry[productId] != ProductType.Subscription || !products[productId].hasReceipt)
		{
			return null;
		}
		return products[productId];
	}

	void OnPurchased(string productId, bool promotional)
	{
		if (!products.ContainsKey(productId))
		{
			return;
		}
		if (queuePurchaseEvents)
		{
			// The promotional flag only filters GetQueuedPurchaseIdentifiers; listeners receive
			// just the product id.
			queuedPurchases.Add(new KeyValuePair<string, bool>(productId, promotional));
		}
		else
		{
			PurchaseSucceeded?.Invoke(productId);
		}
	}
}
