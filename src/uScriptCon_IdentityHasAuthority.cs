/*
 * Reports whether a GameObject's NetworkIdentity has authority. In looks up the component,
 * remembers the object and component for the next call, and stores the flag read by True and
 * False.
 */
using System;

using UnityEngine;
using UnityEngine.Networking;

[NodePath("Conditions/Network")]
[FriendlyName("Has Authority","Outputs true if Target Game Object has a Network Identity component and it's the authoritative version of this object in a networked session.")]
[NodeToolTip("Outputs true if Target Game Object has a Network Identity component and it's the authoritative version of this object in a networked session.")]
[NodeCopyright("Copyright 2017 by Example Studio")]
public class uScriptCon_IdentityHasAuthority : uScriptLogic
{
    public bool True { get { return (hasAuthority); } }
    public bool False { get { return (!hasAuthority); } }
    
    private bool hasAuthority;
    private GameObject cachedObj;
    private NetworkIdentity cachedComp;

    public uScriptCon_IdentityHasAuthority()
    {
    }

    public void In([FriendlyName("Target", "The Target Game Object that must contain a Network Identity component.")] GameObject identityObject)
    {
        hasAuthority = false;

        // A null target returns false before the cache is consulted.
        if (identityObject == null)
        {
            return;
        }

        // Reuses the cached component when the same object is passed again, skipping GetComponent.
        NetworkIdentity networkIdentity = identityObject == cachedObj ? cachedComp : identityObject.GetComponent<NetworkIdentity>();

        if (networkIdentity == null)
        {
            return;
        }

        // The cache is only replaced after a component is found, so an object without a
        // NetworkIdentity leaves the previous pair intact.
        cachedObj = identityObject;
        cachedComp = networkIdentity;

        hasAuthority = cachedComp.hasAuthority;
    }
}
