/*
 * Reports a GameObject's NetworkIdentity isServer flag through True and False. In keeps the last
 * object and its component cached so repeated checks on one object avoid GetComponent.
 */
using System;

using UnityEngine;
using UnityEngine.Networking;

[NodePath("Conditions/Network")]
[FriendlyName("Is Server","Outputs true if Target Game Object has a Network Identity component and its is server property is true.")]
[NodeToolTip("Outputs true if Target Game Object has a Network Identity component and its is server property is true.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptCon_IdentityIsServer : uScriptLogic
{
    public bool True { get { return (isServer); } }
    public bool False { get { return (!isServer); } }
    
    private bool isServer;
    private GameObject cachedObj;
    private NetworkIdentity cachedComp;

    public uScriptCon_IdentityIsServer()
    {
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Identity component.")] GameObject identityObject)
    {
        // Defaults to false for the early exits below.
        isServer = false;

        if (identityObject == null)
        {
            return;
        }

        // Example: calling twice with the same object runs GetComponent once. Switching to another
        // object looks it up again and, on success, replaces the cache.
        NetworkIdentity networkIdentity = identityObject == cachedObj ? cachedComp : identityObject.GetComponent<NetworkIdentity>();

        if (networkIdentity == null)
        {
            return;
        }

        cachedObj = identityObject;
        cachedComp = networkIdentity;

        isServer = cachedComp.isServer;
    }
}
