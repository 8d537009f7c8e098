/*
 * Looks up a subscription product's start and expire dates through the Unity Purchasing event
 * manager singleton. Both dates are formatted with the given DateTime format string. When no dates
 * are available, both outputs hold the current time instead.
 */
using System;

using UnityEngine;

using UnityEngine.Purchasing;



[FriendlyNameAttribute("Get Product Subscription Dates", @"Gets the important dates for a product subscription as specified by Unity Purchasing.")]
[NodePath("Actions/Unity IAP")]
[NodeCopyright("Copyright 2018 by Example Studio")]
[NodeToolTip("Gets the important dates for a product subscription as specified by Unity Purchasing.")]
public class uScriptAct_UIAP_GetProductSubscriptionDates : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	
	public void In([FriendlyName("Product Id", "The identifier of the product that this action will query.")] System.String productId,
	
					[FriendlyName("Start Date", "The auto-renew product subscription start date as defined by Unity Purchasing.")] out System.String startTime,
	
					[FriendlyName("Expire Date", "The auto-renew product subscription expire date as defined by Unity Purchasing.")] out System.String expireTime,
	
					[DefaultValue("hh:mm:ss")]
					[SocketState(false, false)]
					[FriendlyName("Time Format", "The Time format string. Must be a supported System.DateTime string. Examples:\n" +
						"d: 6/15/2008 \n" +
						"D: Sunday, June 15, 2008 \n" +
						"f: Sunday, June 15, 2008 9:15 PM \n" +
						"F: Sunday, June 15, 2008 9:15:07 PM \n" +
						"g: 6/15/2008 9:15 PM \n" +
						"G: 6/15/2008 9:15:07 PM \n" +
						"m: June 15 \n" +
						"o: 2008-06-15T21:15:07.0000000 \n" +
						"R: Sun, 15 Jun 2008 21:15:07 GMT \n" +
						"s: 2008-06-15T21:15:07 \n" +
						"t: 9:15 PM \n" +
						"T: 9:15:07 PM \n" +
						"u: 2008-06-15 21:15:07Z \n" +
						"U: Monday, June 16, 2008 4:15:07 AM \n" +
						"y: June, 2008 \n" +
						" \n" +
						"'h:mm:ss.ff t': 9:15:07.00 P \n" +
						"'d MMM yyyy': 15 Jun 2008 \n" +
						"'HH:mm:ss.f': 21:15:07.0  \n" +
						"'dd MMM HH:mm:ss': 15 Jun 21:15:07 \n" +
						"'HH:mm:ss.ffffzzz': 21:15:07.0000-07:00")] System.String timeFormat,
	
					[SocketState(false, false)]
					[FriendlyName("Local Time", "Indicates whether the subscription dates should be provided in local time or UTC time.")] System.Boolean localTime)
	{
		// The current UTC time is the fallback for an empty id, a missing manager or a failed
		// lookup, whatever Local Time says. A null or empty format gives the general "G" pattern.
		// A format DateTime rejects throws a FormatException here, before any lookup.
		startTime = expireTime = System.DateTime.UtcNow.ToString(timeFormat);

		if (!string.IsNullOrEmpty(productId))
		{
			UnityPurchasingEventManager mgr = UnityPurchasingEventManager.Instance;
			if (mgr != null)
			{
				System.DateTime start;
				System.DateTime expire;

				// Local Time is handed to the manager, which decides the time zone of the returned
				// values. Both outputs are replaced only when the lookup returns true.
				if (mgr.GetProductSubscriptionDates(productId, out start, out expire, localTime))
				{
					startTime = start.ToString(timeFormat);
					expireTime = expire.ToString(timeFormat);
				}
			}
		}
	}
}
