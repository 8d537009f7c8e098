/*
 * Enables, disables or flips the enabled state of a UIActivateAtDistanceFromPanel component
 * through three entry points, and records which one succeeded in three flags read by the Turned
 * On, Turned Off and Toggled properties. Each entry point clears all flags first, so after a call
 * at most one is true, and none is when the target is null or lacks the component. OnDisable
 * clears them too.
 */
using UnityEngine;

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodeToolTip("Toggles the enabled state of the UI Activate At Distance From Panel component attached to a Target Game Object.")]
[NodePath("Actions/NGUI Actions")]

[FriendlyName("Toggle UI Activate At Distance",
              "Toggles the enabled state of the UI Activate At Distance From Panel component attached to a Target Game Object.")]
public class uScriptAct_ToggleUIActivateAtDistanceFromPanel : uScriptLogic
{
   public bool Out { get { return true; } }

   /// <summary>
   /// These flags hold only the outcome of the most recent call; being protected, they can also be
   /// read or set by a subclass.
   /// </summary>
   protected bool toggledOn = false;
   protected bool toggledOff = false;
   protected bool toggled = false;

   
   [FriendlyName ("Turned On")]
   public bool TurnedOn
   { get 
	 {
	 	return toggledOn; 
	 }
   }
   
   [FriendlyName ("Turned Off")]
   public bool TurnedOff
   { get 
	 {
	 	return toggledOff; 
	 }
   }

   [FriendlyName ("Toggled")]
   public bool Toggled
   { get 
	 {
	 	return toggled; 
	 }
   }

   [FriendlyName ("Turn On")]
   public void TurnOn([FriendlyName("Target", "The Target Game Object that must contain a UI Activate At Distance From Panel component.")] GameObject target)
   {
   		toggledOn = toggledOff = toggled = false;

   		if (target == null)
   		{ return; }

   		UIActivateAtDistanceFromPanel component = target.GetComponent<UIActivateAtDistanceFromPanel>();
		if (component == null)
		   { return; }

		component.enabled = true;
		toggledOn = true;
   }

   [FriendlyName ("Turn Off")]
   public void TurnOff([FriendlyName("Target", "The Target Game Object that must contain a UI Activate At Distance From Panel component.")] GameObject target)
   {
   		toggledOn = toggledOff = toggled = false;

   		if (target == null)
   		{ return; }

   		UIActivateAtDistanceFromPanel component = target.GetComponent<UIActivateAtDistanceFromPanel>();
		if (component == null)
		   { return; }

		component.enabled = false;
		toggledOff = true;
   }

   [FriendlyName ("Toggle")]
   public void Toggle([FriendlyName("Target", "The Target Game Object that must contain a UI Activate At Distance From Panel component.")] GameObject target)
   {
   		toggledOn = toggledOff = toggled = false;

   		if (target == null)
   		{ return; }

   		UIActivateAtDistanceFromPanel component = target.GetComponent<UIActivateAtDistanceFromPanel>();
		if (component == null)
		   { return; }

		// Toggle inverts whatever state the component has at call time, so two calls restore the
		// original state; the Toggled flag does not record which way it went.
		component.enabled = !component.enabled;
		toggled = true;
   }

   public void OnDisable()
   {  
   		toggledOn = toggledOff = toggled = false;
	}
}
