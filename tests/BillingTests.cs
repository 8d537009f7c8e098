// Billing and analytics nodes: Google Billing, Unity IAP, StoreKit and Amazon shells, Unity Analytics.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// Each test seeds the stub billing services, drives the nodes, and checks outputs,
/// PurchaseSucceeded events and the calls recorded on the services in order.
/// </summary>
public class BillingTests : NodeTest
{
    /// <summary>
    /// Makes Google billing supported and gives it one product, gold, with every field set, so
    /// product data can be checked field by field.
    /// </summary>
    static void Seed()
    {
        GoogleBillingService.Supported = true;
        GoogleBillingService.Products["gold"] = new GoogleBillingService.Product
            { id = "gold", title = "Gold", description = "100 gold", price = 0.99m, formattedPrice = "$0.99", currency = "USD" };
    }

    /// <summary>
    /// Runs the product data node and returns its five outputs in order: title, description, price,
    /// formatted price and currency.
    /// </summary>
    static string[] GBData(string productId)
    {
        new uScriptAct_GB_GetProductData().In(productId, out string t, out string d, out string p, out string f, out string c);
        return new[] { t, d, p, f, c };
    }

    [Fact]
    public void GoogleBillingKnowsOnlyWhatTheServiceReturnsAndStaysUnpaid()
    {
        // Before Seed the service is unsupported, so purchases cannot be made, requested products
        // stay unavailable and product data comes back as five empty strings.
        var can = new uScriptCon_GB_CanMakePurchases();
        var available = new uScriptCon_GB_IsProductAvailable();
        new uScriptAct_GB_Init().In();
        can.In();
        new uScriptAct_GB_RequestProductData().In(new[] { "gold" });
        available.In("gold");
        Assert.True(can.False && available.False);
        Assert.Equal(new[] { "", "", "", "", "" }, GBData("gold"));

        // The event manager is destroyed and earlier calls cleared, so the rest of the test starts
        // from a supported service with no recorded history.
        UnityEngine.Object.DestroyImmediate(GoogleBillingEventManager.Instance.gameObject);
        Seed();
        GoogleBillingService.Calls.Clear();
        can.In();
        // Null and empty id lists add no query; the list with gold and silver is queried, but only
        // gold, which the service knows, becomes available.
        new uScriptAct_GB_RequestProductData().In(null);
        new uScriptAct_GB_RequestProductData().In(new string[0]);
        new uScriptAct_GB_RequestProductData().In(new[] { "gold", "silver" });
        available.In("gold");
        Assert.True(can.True && available.True);
        available.In("silver");
        Assert.True(available.False);
        Assert.Equal(new[] { "Gold", "100 gold", "0.99", "$0.99", "USD" }, GBData("gold"));
        // An empty product id gives five empty strings, as an unknown product does.
        Assert.Equal(new[] { "", "", "", "", "" }, GBData(""));

        var paid = new List<string>();
        GoogleBillingEventManager.Instance.Data.PurchaseSucceeded += paid.Add;
        // gold is not approved in this test, so its purchase is recorded yet no success event
        // fires; a quantity of 0 and an empty id record no purchase at all.
        new uScriptAct_GB_SetProductsConsumable().In(null, true);
        new uScriptAct_GB_PurchaseProduct().In("gold", 1);
        new uScriptAct_GB_PurchaseProduct().In("gold", 0);
        new uScriptAct_GB_PurchaseProduct().In("", 1);
        Assert.Equal(new[] { "QueryProducts:gold,silver", "Purchase:gold,1" }, GoogleBillingService.Calls);
        Assert.Empty(paid);
    }

    [Fact]
    public void GoogleBillingPurchaseRules()
    {
        Seed();
        // gold and gem are both approved, but only gold is requested, so buying gem neither
        // records a purchase nor pays.
        GoogleBillingService.Approved.Add("gold");
        GoogleBillingService.Products["gem"] = new GoogleBillingService.Product { id = "gem" };
        GoogleBillingService.Approved.Add("gem");
        var paid = new List<string>();
        GoogleBillingEventManager.Instance.Data.PurchaseSucceeded += paid.Add;
        new uScriptAct_GB_RequestProductData().In(new[] { "gold" });
        new uScriptAct_GB_PurchaseProduct().In("gem", 1);
        Assert.Empty(paid);

        // With queuing on, the purchase of two gold is recorded but its success is held back.
        new uScriptAct_GB_SetProductsConsumable().In(new[] { "gold" }, true);
        new uScriptAct_GB_SetPurchaseQueuing().In(true);
        new uScriptAct_GB_PurchaseProduct().In("gold", 2);
        Assert.Empty(paid);
        // Turning queuing off releases the held purchase: PurchaseSucceeded fires once and, since
        // gold is consumable, the service gets Consume:gold.
        new uScriptAct_GB_SetPurchaseQueuing().In(false);
        Assert.Equal(new[] { "gold" }, paid);
        // Once gold is no longer consumable, a purchase pays at once and no Consume follows.
        new uScriptAct_GB_SetProductsConsumable().In(new[] { "gold" }, false);
        new uScriptAct_GB_PurchaseProduct().In("gold", 1);
        Assert.Equal(new[] { "gold", "gold" }, paid);
        Assert.Equal(new[] { "QueryProducts:gold", "Purchase:gold,2", "Consume:gold", "Purchase:gold,1" }, GoogleBillingService.Calls);
    }

    /// <summary>
    /// coins is a plain product; vip has a receipt, is cancelled and carries start and expiry dates
    /// in UTC.
    /// </summary>
    static void SeedStore()
    {
        PurchasingService.Available = true;
        PurchasingService.Products["coins"] = new PurchasingService.Product
            { id = "coins", title = "Coins", description = "A bag", price = 0.99m, formattedPrice = "$0.99" };
        PurchasingService.Products["vip"] = new PurchasingService.Product
        {
            id = "vip", hasReceipt = true, cancelled = true,
            purchaseDate = new DateTime(2026, 1, 2, 0, 0, 0, DateTimeKind.Utc), expireDate = new DateTime(2099, 3, 4, 0, 0, 0, DateTimeKind.Utc)
        };
    }

    [Fact]
    public void UnityPurchasingWaitsForTheStoreAndStaysUnpaid()
    {
        // Before SeedStore the store is unavailable; Init is still recorded, but every output
        // falls back to empty strings, no queued ids and all subscription flags off.
        var init = new uScriptAct_UIAP_Init();
        var can = new uScriptCon_UIAP_CanMakePurchases();
        var available = new uScriptCon_UIAP_IsProductAvailable();
        var data = new uScriptAct_UIAP_GetProductData();
        var queued = new uScriptAct_UIAP_GetQueuePurchaseProductIds();
        var state = new uScriptAct_UIAP_GetProductSubscriptionState();
        var dates = new uScriptAct_UIAP_GetProductSubscriptionDates();
        init.In(new[] { "coins" }, new[] { "noads" }, new[] { "vip" });
        can.In();
        available.In("coins");
        data.In("coins", out string title, out string desc, out string price, out string formatted);
        queued.In(false, out string[] ids, out int count);
        state.In("vip", out bool subscribed, out bool expired, out bool cancelled, out bool trial);
        dates.In("vip", out string start, out string expire, "yyyy-MM-dd", false);
        Assert.True(can.False && available.False);
        Assert.Equal(new[] { "", "", "", "" }, new[] { title, desc, price, formatted });
        Assert.Empty(ids);
        Assert.Equal(0, count);
        Assert.False(subscribed || expired || cancelled || trial);
        // With no product data both dates come from DateTime.UtcNow, so start and expire are
        // equal.
        Assert.Equal(DateTime.UtcNow.ToString("yyyy-MM-dd"), start);
        Assert.Equal(start, expire);
        // An unknown single-letter format string such as Q makes DateTime.ToString throw
        // FormatException, and the node lets it through.
        Assert.Throws<FormatException>(() => dates.In("vip", out start, out expire, "Q", false));

        SeedStore();
        // Given only null and empty lists, this Init is recorded with the same three ids as the
        // first one.
        init.In(null, new[] { "" }, null);
        can.In();
        available.In("coins");
        data.In("coins", out title, out desc, out price, out formatted);
        Assert.True(can.True && available.True);
        Assert.Equal(new[] { "Coins", "A bag", "0.99", "$0.99" }, new[] { title, desc, price, formatted });
        // noads was named at Init but the store has no such product, so it is unavailable.
        available.In("noads");
        Assert.True(available.False);
        // vip reads as subscribed, not expired and cancelled, without a trial; its dates come out
        // in the requested format from the seeded UTC values.
        state.In("vip", out subscribed, out expired, out cancelled, out trial);
        dates.In("vip", out start, out expire, "yyyy-MM-dd", false);
        Assert.True(subscribed && !expired && cancelled && !trial);
        Assert.Equal("2026-01-02|2099-03-04", start + "|" + expire);
        // coins has no subscription data, so every flag is off.
        state.In("coins", out subscribed, out expired, out cancelled, out trial);
        Assert.False(subscribed || expired || cancelled || trial);

        // Only coins is recorded as a purchase; noads and the empty id are dropped, and coins is
        // not approved here, so it gets no receipt.
        new uScriptAct_UIAP_PurchaseProduct().In("coins");
        new uScriptAct_UIAP_PurchaseProduct().In("noads");
        new uScriptAct_UIAP_PurchaseProduct().In("");
        new uScriptAct_UIAP_RestoreCompletedTransactions().In();
        Assert.Equal(new[] { "Initialize:coins,noads,vip", "Initialize:coins,noads,vip", "Purchase:coins", "Restore" }, PurchasingService.Calls);
        Assert.False(PurchasingService.Products["coins"].hasReceipt);
    }

    [Fact]
    public void UnityPurchasingQueuesPaidPurchasesWhileAsked()
    {
        // coins is approved, so without queuing its purchase pays at once.
        SeedStore();
        PurchasingService.Approved.Add("coins");
        new uScriptAct_UIAP_Init().In(new[] { "coins" }, null, new[] { "vip" });
        var paid = new List<string>();
        UnityPurchasingEventManager.Instance.PurchaseSucceeded += paid.Add;
        var queued = new uScriptAct_UIAP_GetQueuePurchaseProductIds();
        new uScriptAct_UIAP_PurchaseProduct().In("coins");
        Assert.Equal(new[] { "coins" }, paid);

        // With queuing on, the second coins purchase and the store-promoted vip are held; reading
        // with false lists both in order and leaves them queued.
        new uScriptAct_UIAP_SetPurchaseQueuing().In(true);
        new uScriptAct_UIAP_PurchaseProduct().In("coins");
        PurchasingService.Promote("vip");
        queued.In(false, out string[] ids, out int count);
        Assert.Equal(new[] { "coins", "vip" }, ids);
        Assert.Equal(2, count);
        // Reading with true returns only vip here, and reading pays nothing.
        queued.In(true, out ids, out count);
        Assert.Equal(new[] { "vip" }, ids);
        Assert.Single(paid);
        // Turning queuing off empties the queue and pays the held purchases in their queued order,
        // coins then vip.
        new uScriptAct_UIAP_SetPurchaseQueuing().In(false);
        queued.In(false, out ids, out count);
        Assert.Equal(0, count);
        Assert.Equal(new[] { "coins", "coins", "vip" }, paid);
    }

    [Fact]
    public void StoreKitAndAmazonShellsAnswerFalse()
    {
        // The StoreKit and Amazon nodes answer empty: product data is all empty strings, and every
        // condition answers False, even for a null id.
        new uScriptAct_SK_GetProductData().In("x", out string t, out string d, out string p, out string f, out string c);
        Assert.Equal("", t + d + p + f + c);
        new uScriptAct_SK_RequestProductData().In(new[] { "x" });
        new uScriptAct_SK_PurchaseProduct().In("x", 1);
        new uScriptAct_SK_RestoreCompletedTransactions().In();
        new uScriptAct_SK_SetPurchaseQueuing().In(true);
        var skCan = new uScriptCon_SK_CanMakePurchases();
        var skAvailable = new uScriptCon_SK_IsProductAvailable();
        var abCan = new uScriptCon_AB_CanMakePurchases();
        var abAvailable = new uScriptCon_AB_IsProductAvailable();
        skCan.In();
        skAvailable.In("x");
        abCan.In();
        abAvailable.In(null);
        Assert.True(skCan.False && skAvailable.False && abCan.False && abAvailable.False);
    }

    [Fact]
    public void AnalyticsRecordsEventsAndTransactions()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // The culture is pinned to invariant and restored in finally, so number formatting in the
        // event checks does not depend on the machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            new uScriptAct_UA_StartSDK().In("app");
            var custom = new uScriptAct_UA_CustomEvent();
            // Empty keys and null values are dropped, so of four keys only level and score are
            // kept; mismatched key and value counts record the event with no parameters, and an
            // empty event name records nothing.
            custom.In("level_done", new[] { "level", "score", "", "none" }, new object[] { 3, 120, 1, null });
            custom.In("quit", new[] { "level" }, new object[] { 3, 4 });
            custom.In("", new[] { "level" }, new object[] { 3 });
            Assert.Equal(2, Analytics.CustomEvents.Count);
            Assert.Equal("level_done", Analytics.CustomEvents[0].Key);
            Assert.Equal(new Dictionary<string, object> { { "level", 3 }, { "score", 120 } }, Analytics.CustomEvents[0].Value);
            Assert.Empty(Analytics.CustomEvents[1].Value);

            // A device whose culture writes a comma for the decimal point.
            CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = comma;
            // The price is read as 1.99 even under this culture; reading it with the current
            // culture would take the dot as a group separator and give 199.
            var transaction = new uScriptAct_UA_Transaction();
            // Only the first transaction is recorded, with the empty receipt written as null; a
            // price that is not a number, an empty product id or an empty currency records
            // nothing.
            transaction.In("gold", "1.99", "USD", "", "sig");
            transaction.In("gold", "abc", "USD", "", "");
            transaction.In("", "1.99", "USD", "", "");
            transaction.In("gold", "1.99", "", "", "");
            Assert.Equal(new[] { "gold|1.99|USD|null|sig" }, Analytics.Transactions);
        }
        finally
        {
            // Restores the culture taken at the start, even when an assert fails.
            CultureInfo.CurrentCulture = culture;
        }
    }
}
