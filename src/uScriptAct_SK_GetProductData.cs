/*
 * Action node for Store Kit product lookups, with a product id input and five string outputs. In
 * assigns String.Empty to every output and reads no other state, so title, description, price,
 * formatted price and currency all come back empty for any id, including null.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// <para>Gets the product data for a specified Apple Store Kit product.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2014 by Example Games")]
[NodeToolTipAttribute("Gets the product data for a specified Apple Store Kit product.")]
[FriendlyName("Get Product Data", "Gets the product data for a specified Apple Store Kit product.")]
[NodePathAttribute("Actions/Store Kit")]
public class uScriptAct_SK_GetProductData : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
    public void In([FriendlyName("Product Id", "The identifier of the product that this action will query.")] string productId,
		[FriendlyName("Title", "The title of this product as defined by Store Kit data.")] out string title,
		[FriendlyName("Description", "The description of this product as defined by Store Kit data.")] out string description,
        [FriendlyName("Price", "The price of this product as defined by Store Kit data.")]
        [SocketState(false, false)] out string price,
        [FriendlyName("Price (Formatted)", "The price of this product as defined by Store Kit data, formatted for the user's current currency.")] out string priceFormatted,
        [FriendlyName("Currency", "The currency code of this product as defined by Store Kit data.")]
        [SocketState(false, false)] out string currency)
	{
		// The chained assignment sets both outputs at once; C# requires every out parameter to be
		// assigned before In returns, and these three lines cover all five.
		title = description = String.Empty;
		price = priceFormatted = String.Empty;
		currency = String.Empty;
	}
}
