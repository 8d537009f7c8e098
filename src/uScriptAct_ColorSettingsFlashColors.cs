/*
 * Starts or stops a color flash on the ColorSettings components found on a list of GameObjects. In
 * and Stop walk the list the same way: a null or empty list returns at once, null entries and
 * objects without the component are skipped, and each remaining object's first ColorSettings gets
 * the call. In hands every flash setting to StartColorFlash unchanged, while Stop calls
 * StopColorFlash(false). Nothing is kept between calls.
 */
using System;
using System.ComponentModel;
using UnityEngine;

[FriendlyName("Flash Color(s)", "Starts or stops the flashing of color by a Color Settings instance(s) on a list of Target(s).")]
[NodePath("Actions/Color Settings")]
[NodeCopyright("Copyright 2013 by Example Games")]
[NodeToolTip("Starts or stops the flashing of color by a Color Settings instance(s) on a list of Target(s).")]
public class uScriptAct_ColorSettingsFlashColors : uScriptLogic {

	/// <summary>
	/// The getter returns true on every read, so this output does not depend on whether any target
	/// was found.
	/// </summary>
	public bool Out {

		get { return true; }
	}

	/// <summary>
	/// The parameters pass straight through, so StartColorFlash decides what zero or negative
	/// intervals mean. For example, a list of three where one entry is null and one lacks
	/// ColorSettings starts exactly one flash.
	/// </summary>
	[FriendlyName("Start")]
	public void In ([FriendlyName("Target(s)", "The Target Game Object(s) that must contain a Color Settings component.")] GameObject[] settingsObjects,

	                [FriendlyName("Flash Color", "The desired flash color to be assigned to the Color Settings component.")] Color flashColor,

	                [FriendlyName("Flash On Interval", "The desired on interval for the flash color.")] float flashOnInterval,
	                [FriendlyName("Flash Off Interval", "The desired off interval for the flash color.")] float flashOffInterval,

	                [FriendlyName("Transition On", "The desired tranistion interval from off to on for the flash color.")]
					[DefaultValue(0.2)]
	                [SocketState(false, false)] float flashTransitionOn,

	                [FriendlyName("Transition Off", "The desired tranistion interval from on to off for the flash color.")]
					[DefaultValue(0.2)]
	                [SocketState(false, false)] float flashTransitionOff,

	                [FriendlyName("Reset Flash", "Indicates that the flash interpolation should be reset if it is already active.")]
	                [SocketState(false, false)] bool resetIfActive,

	                [FriendlyName("Loop Flash", "Indicates that the flash interpolation should continue until explicitly stopped.")]
	                [SocketState(false, false)] bool looping) 
	{
		// A null or zero-length list means there is nothing to do, and it raises no error.
		if (settingsObjects == null || settingsObjects.Length == 0) {

			return;
		}

		// This is declared once and overwritten for each element, and the null check below always
		// reads the fresh lookup.
		ColorSettings settings = null;

		for (int i = 0; i < settingsObjects.Length; i++) {

			if (settingsObjects[i] == null) {

				continue;
			}

			// GetComponent returns only the first ColorSettings on the object, so further
			// instances on the same object are not touched.
			settings = settingsObjects[i].GetComponent<ColorSettings>();
			
			if (settings == null) {

				continue;
			}

			// This runs once per qualifying target in list order, so a duplicate entry for the
			// same object starts its flash twice.
			settings.StartColorFlash(flashColor, flashOnInterval, flashOffInterval, flashTransitionOn, flashTransitionOff, resetIfActive, looping);
		}
	}

	/// <summary>
	/// Stop uses the same target walk as In but ends the flash on each found component.
	/// </summary>
	public void Stop ([FriendlyName("Target(s)", "The Target Game Object(s) that must contain a Color Settings component.")]
					  GameObject[] settingsObjects,

		              [FriendlyName("Flash Color", "The desired flash color to be assigned to the Color Settings component.")]
					  Color flashColor,

		              [FriendlyName("On Interval", "The desired on interval for the flash color.")]
					  float flashOnInterval,
		              [FriendlyName("Off Interval", "The desired off interval for the flash color.")]
					  float flashOffInterval,

		              [FriendlyName("Transition On", "The desired tranistion interval from off to on for the flash color.")]
					  [DefaultValue(0.2)]
					  [SocketState(false, false)] float flashTransitionOn,

		              [FriendlyName("Transition Off", "The desired tranistion interval from on to off for the flash color.")]
					  [DefaultValue(0.2)]
					  [SocketState(false, false)] float flashTransitionOff,

		              [FriendlyName("Reset Flash", "Indicates that the flash interpolation should be reset if it is already active.")]
					  [SocketState(false, false)] bool resetIfActive,

		              [FriendlyName("Loop Flash", "Indicates that the flash interpolation should continue until explicitly stopped.")]
					  [SocketState(false, false)] bool looping)
	{
		if (settingsObjects == null || settingsObjects.Length == 0) {

			return;
		}

		ColorSettings settings = null;

		for (int i = 0; i < settingsObjects.Length; i++) {

			if (settingsObjects[i] == null) {

				continue;
			}

			settings = settingsObjects[i].GetComponent<ColorSettings>();
			
			if (settings == null) {

				continue;
			}
			
			settings.StopColorFlash(false);
		}
	}
}
