/*
 * Store Kit product availability node: In clears the flag, so a null or empty productId and any
 * other id all leave True false and False true.
 */
using UnityEngine;

[NodePath("Conditions/Store Kit")]
[FriendlyName("Is Product Available?","Outputs true or false depending upon whether the specified Apple Store Kit product is available.")]
[NodeToolTip("Outputs true or false depending upon whether the specified Apple Store Kit product is available.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptCon_SK_IsProductAvailable : uScriptLogic
{
    public bool True { get { return (isProductAvailable); } }
    public bool False { get { return (!isProductAvailable); } }
    private bool isProductAvailable;

    public uScriptCon_SK_IsProductAvailable()
    {
    }

    public void In([FriendlyName("Product Id", "The identifier of the product that this action will attempt to purchase.")] string productId)
    {
        isProductAvailable = false;

        // Null and empty ids exit here. Non-empty ids reach the end with the flag still false.
        if (string.IsNullOrEmpty(productId))
        {
            return;
        }
    }
}
