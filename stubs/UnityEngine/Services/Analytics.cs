// Stand-in for Unity Analytics (UnityEngine.Analytics.Analytics): records each event sent, with a copy of its data.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static partial class Analytics
    {
        /// <summary>Stand-in only: the custom events sent, by name with a copy of their data.</summary>
        public static readonly List<KeyValuePair<string, Dictionary<string, object>>> CustomEvents =
            new List<KeyValuePair<string, Dictionary<string, object>>>();
        /// <summary>Stand-in only: the transactions sent, as "productId|amount|currency|receipt|signature".</summary>
        public static readonly List<string> Transactions = new List<string>();

        static Analytics()
        {
            EngineLoop.ResetServices += () => { CustomEvents.Clear(); Transactions.Clear(); };
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            CustomEvents.Add(new KeyValuePair<string, Dictionary<string, object>>(customEventName,
                new Dictionary<string, object>(eventData)));
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult Transaction(string productId, decimal amount, string currency, string receiptPurchaseData,
            string signature)
        {
            Transactions.Add(string.Join("|", productId, amount.ToString(System.Globalization.CultureInfo.InvariantCulture),
                currency, receiptPurchaseData ?? "null", signature ?? "null"));
            return AnalyticsResult.Ok;
        }
    }
}
