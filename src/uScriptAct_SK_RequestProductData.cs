using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// <para>Triggers an attempt to request product data for a list of product identifiers from the Apple Store Kit. Data requests run asynchronously. Use the Store Kit Event block to listen for the result of the data request.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2014 by Example Games")]
[NodeToolTipAttribute("Triggers an attempt to request product data for a list of product identifiers from the Apple Store Kit. Data requests run asynchronously. Use the Store Kit Event block to listen for the result of the data request.")]
[FriendlyName("Request Product Data", "Triggers an attempt to request product data for a list of product identifiers from the Apple Store Kit. Data requests run asynchronously. Use the Store Kit Event block to listen for the result of the data request.")]
[NodePathAttribute("Actions/Store Kit")]
public class uScriptAct_SK_RequestProductData : uScriptLogic
{
	/// <summary>
	/// Always true, so the graph continues after this block.
	/// </summary>
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
    /// <summary>
    /// The body is empty. The id list is not read, so null or empty arrays make no difference and
    /// no data request is issued.
    /// </summary>
    public void In([FriendlyName("Product Ids", "The identifiers of the products for which this action will request data.")] string[] productIds)
	{
	}
}
