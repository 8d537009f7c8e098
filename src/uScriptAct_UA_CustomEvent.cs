/*
 * Sends a named custom event to Unity Analytics with parameters built from two parallel arrays. A
 * single dictionary lives on the instance and is cleared at the start of each call, then refilled
 * from matching key and value positions. A null or empty event name sends nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// <para>Log an analytic event with optional parameters using the Unity Analytics SDK.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2015 by Example Games")]
[NodeToolTipAttribute("Log an analytic event with optional parameters using the Unity Analytics SDK.")]
[FriendlyName("Custom Event", "Log an analytic event with optional parameters using the Unity Analytics SDK.")]
[NodePathAttribute("Actions/Unity Analytics")]
public class uScriptAct_UA_CustomEvent : uScriptLogic
{
	private Dictionary<string, object> eventParams = new Dictionary<string, object>();

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Event Name", "The analytic events name.")] string eventName,
                  [FriendlyName("Parameter Keys", "A list of keys for parameters that correlate to the Parameter Values. The Keys list must be the same length and in the same order as the Value list.")] string[] eventParamKeys,
                  [FriendlyName("Parameter Values", "A list of values for parameters that correlate to the Parameter Keys. The Values list must be the same length and in the same order as the Key list.")] object[] eventParamValues)
	{
		if(String.IsNullOrEmpty(eventName))
		{
			return;
		}

		// Clearing here keeps parameters from an earlier call out of this event.
		this.eventParams.Clear();

		if(eventParamKeys != null && eventParamKeys.Length > 0)
		{
			// Mismatched lengths or null values drop every parameter but still send the event with
			// an empty dictionary.
			if(eventParamValues != null && eventParamValues.Length == eventParamKeys.Length)
			{
				for(int i = 0; i < eventParamKeys.Length; ++i)
				{
					// Example: keys [a, "", b] with values [1, 2, null] yields only a=1.
					if(String.IsNullOrEmpty(eventParamKeys[i]) || eventParamValues[i] == null)
					{
						continue;
					}

					// Dictionary.Add throws ArgumentException when the same key appears twice in
					// the keys array.
					this.eventParams.Add(eventParamKeys[i], eventParamValues[i]);
				}
			}
		}

		Analytics.CustomEvent(eventName, this.eventParams);
    }
}
