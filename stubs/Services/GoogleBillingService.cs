// Stand-in for the Google Play billing plugin, as the own GoogleBillingEventManager asks it: billing is unsupported,
// no product is known and every purchase stays unpaid, unless a test says otherwise.
using System.Collections.Generic;
using UnityEngine;

public static partial class GoogleBillingService
{
    public partial class Product
    {
        public string id, title, description, formattedPrice, currency;
        public decimal price;
    }

    /// <summary>Stand-in only: whether the device supports billing.</summary>
    public static bool Supported;
    /// <summary>Stand-in only: the products the store knows, and the ids whose purchase the store lets be paid.</summary>
    public static readonly Dictionary<string, Product> Products = new Dictionary<string, Product>();
    public static readonly HashSet<string> Approved = new HashSet<string>();
    /// <summary>Stand-in only: the calls made, as "Name:arguments".</summary>
    public static readonly List<string> Calls = new List<string>();

    static GoogleBillingService()
    {
        EngineLoop.ResetServices += () => { Supported = false; Products.Clear(); Approved.Clear(); Calls.Clear(); };
    }

    /// <summary>The products the store returns for the ids: none while billing is unsupported.</summary>
    public static List<Product> QueryProducts(string[] productIds)
    {
        Calls.Add("QueryProducts:" + string.Join(",", productIds));
        List<Product> found = new List<Product>();
        foreach (string id in productIds)
        {
            if (Supported && id != null && Products.ContainsKey(id)) found.Add(Products[id]);
        }
        return found;
    }

    /// <summary>Asks the store for a purchase; true only when it was paid.</summary>
    public static bool Purchase(string productId, int quantity)
    {
        Calls.Add("Purchase:" + productId + "," + quantity);
        return Supported && Approved.Contains(productId);
    }

    public static void Consume(string productId) { Calls.Add("Consume:" + productId); }
}
