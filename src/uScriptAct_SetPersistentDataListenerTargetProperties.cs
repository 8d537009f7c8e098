/*
 * Applies a key's collection and data type to every PersistentDataListener component on a target
 * object. The array from GetComponents is stored together with the object, so repeated calls on
 * the same object skip the lookup. A different object replaces the stored pair only when it has at
 * least one listener.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// <para>Sets properties of a Target Data element within a Persistent Data Listener's Target Data list. Properties include Collection and Data Type.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2017 by Example Games")]
[NodeToolTipAttribute("Sets properties of a Target Data element within a Persistent Listener's Target Data list. Properties include Collection and Data Type.")]
[FriendlyName("Set Listener Target Properties", "Sets properties of a Target Data element within a Persistent Listener's Target Data list. Properties include Collection and Data Type.")]
[NodePathAttribute("Actions/Persistent Data")]
public class uScriptAct_SetPersistentDataListenerTargetProperties : uScriptLogic
{
    private GameObject cachedObj;
    private PersistentDataListener[] cachedComps;

    public bool Out {
        get {
            return true;
        }
    }

    public void In([FriendlyName("Target", "The Target Game Object containing a Persistent Data Listener for some type.")] GameObject targetObject,
            [FriendlyName("Key", "The string Key associated with the specified Target Data.")] string keyName,
            [FriendlyName("Collection", "The Persistent Data Collection to be associated with the specified Target Data.")][DefaultValue("Default")] string collection,
            [FriendlyName("Data Type", "The Persistent Data Type to be associated with the specified Target Data.")] PersistentData.DataType type)
    {
		PersistentDataListener[] pdListeners = null;

		// Unity's overloaded null comparison also catches a destroyed object, ending the call
		// before any lookup.
		if(targetObject == null)
		{
			return;
		}

		// A repeat call with the same object reuses the stored array instead of querying its
		// components again.
		pdListeners = (targetObject == this.cachedObj) ? this.cachedComps : targetObject.GetComponents<PersistentDataListener>();

		// An empty result leaves the previous cache in place, so an object with no listeners never
		// becomes cachedObj.
		if(pdListeners == null || pdListeners.Length == 0)
		{
			return;
		}

		this.cachedObj = targetObject;
		this.cachedComps = pdListeners;

		bool modified = false;

		for(int i = 0; i < this.cachedComps.Length; i++)
		{
			// Destroyed components compare equal to null under Unity's operator, so they are
			// skipped instead of being called.
			if(this.cachedComps[i] != null)
			{
				modified |= this.cachedComps[i].SetTargetDataPropertiesWithKey(keyName, collection, type);
			}
		}
    }
}
