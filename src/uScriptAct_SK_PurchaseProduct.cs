using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// <para>Triggers an attempt to purchase a quantity of a given product using the Apple Store Kit. Purchase transactions run asynchronously. Use the Store Kit Event block to listen for the result of the purchase attempt.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2014 by Example Games")]
[NodeToolTipAttribute("Triggers an attempt to purchase a quantity of a given product using the Apple Store Kit. Purchase transactions run asynchronously. Use the Store Kit Event block to listen for the result of the purchase attempt.")]
[FriendlyName("Purchase Product", "Triggers an attempt to purchase a quantity of a given product using the Apple Store Kit. Purchase transactions run asynchronously. Use the Store Kit Event block to listen for the result of the purchase attempt.")]
[NodePathAttribute("Actions/Store Kit")]
public class uScriptAct_SK_PurchaseProduct : uScriptLogic
{
	/// <summary>
	/// Always true, so the graph continues past this block even though In performs no work.
	/// </summary>
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
    /// <summary>
    /// The body is empty. Neither the product id nor the quantity is used, and no purchase or store
    /// event results from this call.
    /// </summary>
    public void In([FriendlyName("Product Id", "The identifier of the product that this action will attempt to purchase.")] string productId,
		[FriendlyName("Quantity", "The quantity of the product that this action will attempt to purchase.")] int purchaseQuantity)
	{
	}
}
