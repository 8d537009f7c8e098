/*
 * Looks up a Unity Purchasing product's title, description, raw price and formatted price through
 * UnityPurchasingEventManager.Instance. Outputs start empty, so every early exit leaves empty
 * strings.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Purchasing;


/// <summary>
/// <para>Gets the product data for a specified Unity Purchasing product.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2018 by Example Games")]
[NodeToolTipAttribute("Gets the product data for a specified Unity Purchasing product.")]
[FriendlyName("Get Product Data", "Gets the product data for a specified Unity Purchasing product.")]
[NodePathAttribute("Actions/Unity IAP")]
public class uScriptAct_UIAP_GetProductData : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
    public void In([FriendlyName("Product Id", "The identifier of the product that this action will query.")] string productId,
		[FriendlyName("Title", "The title of this product as defined by Unity Purchasing data.")] out string title,
		[FriendlyName("Description", "The description of this product as defined by Unity Purchasing data.")] out string description,
        [FriendlyName("Price", "The price of this product as defined by Unity Purchasing data.")]
        [SocketState(false, false)] out string price,
		[FriendlyName("Price (Formatted)", "The price of this product as defined by Unity Purchasing data, formatted for the user's current currency.")] out string priceFormatted)
	{
		title = description = String.Empty;
		price = priceFormatted = String.Empty;

		// Read before the id check; a null manager ends the call with the empty outputs.
		UnityPurchasingEventManager instance = UnityPurchasingEventManager.Instance;

		if(String.IsNullOrEmpty(productId))
		{
			return;
		}

		if(instance == null)
		{
			return;
		}

		// The outputs go straight to the manager, so on both true and false results they hold
		// whatever it assigned, not the empty defaults set above.
		if(!instance.GetProductData(productId,
			out title, out description, out price, out priceFormatted))
		{
			return;
		}
	}
}
