/*
 * Checks a product id against the UnityPurchasingEventManager singleton. In clears the flag,
 * rejects empty input or a missing manager, and otherwise stores IsProductValid's answer for True
 * and False.
 */
using UnityEngine;
using UnityEngine.Purchasing;

[NodePath("Conditions/Unity IAP")]
[FriendlyName("Is Product Available?","Outputs true or false depending upon whether the specified Unity Purchasing product is available.")]
[NodeToolTip("Outputs true or false depending upon whether the specified Unity Purchasing product is available.")]
[NodeCopyright("Copyright 2018 by Example Studio")]
public class uScriptCon_UIAP_IsProductAvailable : uScriptLogic
{
    public bool True { get { return (isProductAvailable); } }
    public bool False { get { return (!isProductAvailable); } }
    private bool isProductAvailable;

    public uScriptCon_UIAP_IsProductAvailable()
    {
    }

    public void In([FriendlyName("Product Id", "The identifier of the product that this action will attempt to purchase.")] string productId)
    {
        // Cleared first so each early return reports False.
        isProductAvailable = false;

        if (string.IsNullOrEmpty(productId))
        {
            return;
        }

        if (SingletonMonoBehavior < UnityPurchasingEventManager >.Instance == null)
        {
            return;
        }
        
        // Reached only with a non-empty id and a live manager instance.
        isProductAvailable = SingletonMonoBehavior<UnityPurchasingEventManager>.Instance.IsProductValid(productId);
    }
}
