/*
 * A graph node with Start and Stop entry points that control color flashing on the Color Settings
 * component of a Target Game Object. Start passes its parameters straight to StartColorFlash; Stop
 * calls StopColorFlash with false. Both return silently when the object is null or has no Color
 * Settings component, and Out is always true.
 */
using System;
using UnityEngine;

[FriendlyName("Flash Color", "Starts or stops the flashing of color by a Color Settings instance.")]
[ NodePath( "Actions/Color Settings" ) , NodeToolTip( "Starts or stops the flashing of color by a Color Settings instance." ) ,NodeCopyright("Copyright 2013 by Example Studio")]
public class uScriptAct_ColorSettingsFlashColor : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Shown as Start in the graph although the method is In; arguments reach StartColorFlash in
	/// declared order: color, on and off intervals, transition on and off, reset flag, loop flag.
	/// </summary>
	[FriendlyName("Start")]
	public void In(
		[FriendlyName("Target" , "The Target Game Object that must contain a Color Settings component.")] UnityEngine.GameObject settingsObject, 
		[FriendlyName("Flash Color" , "The desired flash color to be assigned to the Color Settings component.")]UnityEngine.Color flashColor,
		[FriendlyName("On Interval" , "The desired on interval for the flash color.")] float flashOnInterval , 
		[FriendlyName("Off Interval" , "The desired off interval for the flash color.")] float flashOffInterval ,
		[DefaultValue(.2f) , SocketState(false, false)] 
		[FriendlyName("Transition On" , "The desired tranistion interval from off to on for the flash color.")] float flashTransitionOn , 
		[FriendlyName("Transition Off" , "The desired tranistion interval from on to off for the flash color.")]
		[DefaultValue(.2f) , SocketState(false, false)]  float flashTransitionOff , 
		[SocketState(false, false)] 
		[FriendlyName("Reset Flash" , "Indicates that the flash interpolation should be reset if it is already active.")]  bool resetIfActive ,
		[SocketState(false, false)] 
		[FriendlyName("Loop Flash" , "Indicates that the flash interpolation should continue until explicitly stopped.")] bool looping )
	{
		// With no object, no flash starts and no error is raised.
		if( settingsObject == null )
			return;

		ColorSettings theSettings = settingsObject.GetComponent<ColorSettings>();
		// GetComponent gives null when there is no Color Settings component, so the call is
		// skipped.
		if( theSettings != null )
		{
			theSettings.StartColorFlash( flashColor, flashOnInterval, flashOffInterval, flashTransitionOn, flashTransitionOff , resetIfActive , looping );
		}
	}

	/// <summary>
	/// Stops flashing on the same kind of target as Start, with the same null checks.
	/// </summary>
	public void Stop(
		[FriendlyName("Target" , "The Target Game Object that must contain a Color Settings component.")] UnityEngine.GameObject settingsObject , 
		[FriendlyName("Flash Color" , "The desired flash color to be assigned to the Color Settings component.")]UnityEngine.Color flashColor,
		[FriendlyName("On Interval" , "The desired on interval for the flash color.")] float flashOnInterval  ,
		[FriendlyName("Off Interval" , "The desired off interval for the flash color.")] float flashOffInterval ,
		[FriendlyName("Transition On" , "The desired tranistion interval from off to on for the flash color.")] [SocketState(false, false)] [DefaultValue(.2f)] float flashTransitionOn , 
		[DefaultValue(.2f) , SocketState(false, false)] 
		[FriendlyName("Transition Off" , "The desired tranistion interval from on to off for the flash color.")]  float flashTransitionOff , 
		[SocketState(false, false)] [FriendlyName("Reset Flash" , "Indicates that the flash interpolation should be reset if it is already active.")]					bool resetIfActivee ,
		[SocketState(false, false)] [FriendlyName("Loop Flash" , "Indicates that the flash interpolation should continue until explicitly stopped.")]					bool looping )
	{
		if( settingsObject == null )
			return;

		ColorSettings theSettings = settingsObject.GetComponent<ColorSettings>();
		if( theSettings != null )
		{
			// The constant false is the only argument StopColorFlash receives.
			theSettings.StopColorFlash( false );
		}
	}
}
