/*
 * Reports, through True and False, whether Unity Purchasing is supported according to the
 * UnityPurchasingEventManager singleton.
 */
using UnityEngine;

[NodePath("Conditions/Unity IAP")]
[FriendlyName("Can Make Purchase?","Outputs true or false depending upon whether the user can make purchases using the Unity Purchasing.")]
[NodeToolTip("Outputs true or false depending upon whether the user can make purchases using the Unity Purchasing.")]
[NodeCopyright("Copyright 2018 by Example Studio")]
public class uScriptCon_UIAP_CanMakePurchases : uScriptLogic
{
    public bool True { get { return (canMakePurchases); } }
    public bool False { get { return (!canMakePurchases); } }
    private bool canMakePurchases;

    public uScriptCon_UIAP_CanMakePurchases()
    {
    }

    public void In()
    {
        bool isSupported = true;

        // The null test comes first so the second operand is evaluated only with a live instance.
        // No instance yields false.
        canMakePurchases = (SingletonMonoBehavior < UnityPurchasingEventManager >.Instance != null &&
                            SingletonMonoBehavior<UnityPurchasingEventManager>.Instance.PurchasingSupported == isSupported);
    }
}
