/*
 * Reports a completed purchase to Unity Analytics after checking its inputs. A missing product id,
 * a missing or unparsable price, or a missing currency ends the call without reporting; empty
 * receipt and signature strings are passed on as null.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// <para>Triggers the tracking of completed In-App-Purchases via the Unity Analytics SDK.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2015 by Example Games")]
[NodeToolTipAttribute("Triggers the tracking of completed In-App-Purchases via the Unity Analytics SDK.")]
[FriendlyName("Track In-App-Purchase", "Triggers the tracking of completed In-App-Purchases via the Unity Analytics SDK.")]
[NodePathAttribute("Actions/Unity Analytics")]
public class uScriptAct_UA_Transaction : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}

    public void In([FriendlyName("Product Id", "The unique string identifier for the product that was the target of the transaction.")] string productId,
		[FriendlyName("Price", "The monetary value of the transaction.")] string price,
		[FriendlyName("Currency", "The currency code of the product.")] string currency,
        [FriendlyName("Receipt Data", "The receipt data from the transactions. Expected to be Base 64 encoded.")] string receiptData,
		[FriendlyName("Signature Data", "The Android receipt signature.")] string signatureData)
	{
		if(String.IsNullOrEmpty(productId))
		{
			return;
		}

		// Filled by TryParse and read only after a successful parse, since every failing path
		// returns first.
		decimal value;

		// The price is read in the invariant culture, so "1.99" means the same on every device.
		if(String.IsNullOrEmpty(price) || !Decimal.TryParse(price, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
		{
			// With NumberStyles.Number, "1,299.50" parses to 1299.50, while text such as "$1.99"
			// fails and the purchase is not reported.
			return;
		}

		if(String.IsNullOrEmpty(currency))
		{
			return;
		}

		if(String.IsNullOrEmpty(receiptData))
		{
			// Empty strings become null, so Analytics.Transaction sees a single form for absent
			// receipt or signature data.
			receiptData = null;
		}

		if(String.IsNullOrEmpty(signatureData))
		{
			signatureData = null;
		}

		Analytics.Transaction(productId, value, currency, receiptData, signatureData);
    }
}
