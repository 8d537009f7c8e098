/*
 * Store Kit purchase-capability node whose In always stores false, so only the False output fires;
 * True reads the same flag.
 */
using UnityEngine;

[NodePath("Conditions/Store Kit")]
[FriendlyName("Can Make Purchase?","Outputs true or false depending upon whether the user can make purchases using the Apple Store Kit.")]
[NodeToolTip("Outputs true or false depending upon whether the user can make purchases using the Apple Store Kit.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptCon_SK_CanMakePurchases : uScriptLogic
{
    public bool True { get { return (canMakePurchases); } }
    public bool False { get { return (!canMakePurchases); } }
    private bool canMakePurchases;

    public uScriptCon_SK_CanMakePurchases()
    {
    }

    public void In()
    {
        canMakePurchases = false;
    }
}
