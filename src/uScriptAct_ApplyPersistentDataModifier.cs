/*
 * Looks up a PersistentDataModifier on the target object and applies it, exposing the outcome
 * through Success and Failure. The flag is reset at the start of each call, so a null target or a
 * missing component reports Failure. Out is always true.
 */
using UnityEngine;

/// <summary>
/// Applies a Persistent Data Modifer component.
/// </summary>
[NodePath("Actions/Persistent Data")]
[NodeCopyright("Copyright 2013 by Example Games")]
[NodeToolTip("Applies a Persistent Data Modifer component on a Target Game Object.")]
[FriendlyName("Apply Persistent Data Modifier", "Applies a Persistent Data Modifer component on a Target Game Object.")]

public class uScriptAct_ApplyPersistentDataModifier : uScriptLogic
{
	private bool modSuccessful = false;

	[FriendlyName ("Success")]
	public bool Success { get { return this.modSuccessful; } }
	[FriendlyName ("Failure")]
	public bool Failure { get { return !this.modSuccessful; } }

	public bool Out { get { return true; } }
	
	public void In ( 
		[FriendlyName ("Target", "The Target GameObject that must contain a Persistent Data Modifier component.")] GameObject modifierObject
	)
	{
		// Reset first so that a result from an earlier call never carries over into an early
		// return.
		modSuccessful = false;
		if (modifierObject == null)
		{
			return;
		}

		var modifier = modifierObject.GetComponent<PersistentDataModifier>();
		if (modifier != null)
		{
			// Success reflects whatever ApplyModification returns.
			modSuccessful = modifier.ApplyModification();
		}
	}
}
