/*
 * Reports a GameObject's NetworkIdentity isClient flag through True and False. It caches the last
 * object and its component so repeat calls on the same object skip GetComponent.
 */
using System;

using UnityEngine;
using UnityEngine.Networking;

[NodePath("Conditions/Network")]
[FriendlyName("Is Client","Outputs true if Target Game Object has a Network Identity component and its is client property is true.")]
[NodeToolTip("Outputs true if Target Game Object has a Network Identity component and its is client property is true.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptCon_IdentityIsClient : uScriptLogic
{
    public bool True { get { return (isClient); } }
    public bool False { get { return (!isClient); } }
    
    private bool isClient;
    private GameObject cachedObj;
    private NetworkIdentity cachedComp;

    public uScriptCon_IdentityIsClient()
    {
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Identity component.")] GameObject identityObject)
    {
        // Cleared first so a null target, or one with no NetworkIdentity, reports False.
        isClient = false;

        if (identityObject == null)
        {
            return;
        }

        // A destroyed cached component compares equal to null under Unity's overload, so it also
        // yields False below.
        NetworkIdentity networkIdentity = identityObject == cachedObj ? cachedComp : identityObject.GetComponent<NetworkIdentity>();

        if (networkIdentity == null)
        {
            return;
        }

        // The cache is updated only after a component is confirmed, keeping the prior pair when
        // the lookup fails.
        cachedObj = identityObject;
        cachedComp = networkIdentity;

        isClient = cachedComp.isClient;
    }
}
