/*
 * Reports whether a GameObject's NetworkIdentity marks it as the local player. In resolves the
 * component, caches the object and component, and stores the flag that True and False read.
 */
using System;

using UnityEngine;
using UnityEngine.Networking;

[NodePath("Conditions/Network")]
[FriendlyName("Is Local Player","Outputs true if Target Game Object has a Network Identity component and its local player property is true.")]
[NodeToolTip("Outputs true if Target Game Object has a Network Identity component and its local player property is true.")]
[NodeCopyright("Copyright 2016 by Example Studio")]
public class uScriptCon_IdentityIsLocalPlayer : uScriptLogic
{
    public bool True { get { return (isLocalPlayer); } }
    public bool False { get { return (!isLocalPlayer); } }
    
    private bool isLocalPlayer;
    private GameObject cachedObj;
    private NetworkIdentity cachedComp;

    public uScriptCon_IdentityIsLocalPlayer()
    {
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Identity component.")] GameObject identityObject)
    {
        // Reset at entry so the early returns for a null target or a missing component report
        // False.
        isLocalPlayer = false;

        if (identityObject == null)
        {
            return;
        }

        // Passing the same object as last time reuses cachedComp, while a different object falls
        // back to GetComponent.
        NetworkIdentity networkIdentity = identityObject == cachedObj ? cachedComp : identityObject.GetComponent<NetworkIdentity>();

        if (networkIdentity == null)
        {
            return;
        }

        // Only successful lookups replace the cache.
        cachedObj = identityObject;
        cachedComp = networkIdentity;

        isLocalPlayer = cachedComp.isLocalPlayer;
    }
}
