// Stand-in (not a Unity API) for the Unity IAP store, as the own UnityPurchasingEventManager asks it: it does not
// initialize, knows no product and leaves every purchase unpaid, unless a test says otherwise.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static partial class PurchasingService
    {
        public partial class Product
        {
            public string id, title, description, formattedPrice;
            public decimal price;
            /// <summary>Purchase info: whether the store holds a receipt, and the subscription's dates and flags.</summary>
            public bool hasReceipt, cancelled, freeTrial;
            public DateTime purchaseDate, expireDate;
        }

        /// <summary>Stand-in only: whether the store can initialize.</summary>
        public static bool Available;
        /// <summary>Stand-in only: the products the store knows, and the ids whose purchase the store lets be paid.</summary>
        public static readonly Dictionary<string, Product> Products = new Dictionary<string, Product>();
        public static readonly HashSet<string> Approved = new HashSet<string>();
        /// <summary>Stand-in only: the calls made, as "Name:arguments".</summary>
        public static readonly List<string> Calls = new List<string>();
        /// <summary>The store's "purchase paid" callback: product id, and whether the store promoted it itself.</summary>
        public static event Action<string, bool> Purchased;

        static PurchasingService()
        {
            EngineLoop.ResetServices += () => { Available = false; Products.Clear(); Approved.Clear(); Calls.Clear(); };
        }

        /// <summary>Initializes the store with the product ids; null when it fails, else the products it knows of them.</summary>
        public static List<Product> Initialize(IEnumerable<string> productIds)
        {
            Calls.Add("Initialize:" + string.Join(",", productIds));
            if (!Available) return null;
            List<Product> found = new List<Product>();
            foreach (string id in productIds)
            {
                if (Products.ContainsKey(id)) found.Add(Products[id]);
            }
            return found;
        }

        public static void Purchase(string productId)
        {
            Calls.Add("Purchase:" + productId);
            if (Approved.Contains(productId) && Products.ContainsKey(productId)) Pay(productId, false);
        }

        /// <summary>Restores the purchases the store holds a receipt for.</summary>
        public static void Restore()
        {
            Calls.Add("Restore");
            foreach (Product p in new List<Product>(Products.Values))
            {
                if (p.hasReceipt) Purchased?.Invoke(p.id, false);
            }
        }

        /// <summary>Stand-in only: the store delivers a purchase it promoted itself.</summary>
        public static void Promote(string productId) { Pay(productId, true); }

        static void Pay(string productId, bool promotional)
        {
            Products[productId].hasReceipt = true;
            Products[productId].purchaseDate = DateTime.UtcNow;
            Purchased?.Invoke(productId, promotional);
        }
    }
}
