/*
 * Translates each key in an array through NGUI's Localization instance. It returns all results, in
 * key order, plus the first one separately. A null or empty key array gives an empty string and a
 * zero-length array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[NodeCopyright("Copyright 2013 by Example Studio")]
[NodePath("Actions/NGUI Actions")]
[NodeToolTip("Used to get localized string(s) with a key value(s) from NGUI's localization system.")]
[FriendlyName("Get Localized String", "Used to get localized string(s) with a key value(s) from NGUI's localization system.")]
public class uScriptAct_NGUI_Get_LocalizedString : uScriptLogic
{
    public bool Out
    {
        get {
            return true;            
        }
    }

	public void In(
        [FriendlyName("Key(s)", "The string Key value(s) for the desired localized string.")] string[] targetKeys,
        [FriendlyName("Value", "The first string Value associated with the Target key value(s). If the key is not found then the key will be assigned to Value.")] out string targetValue,
        [FriendlyName("Value(s)", "The string list of Value(s) associated with the Target key value(s). If the key is not found then the key will be assigned to Value.")] out string[] targetValues)
    {
        List<string> localizedStrs = new List<string>();

        if (targetKeys != null)
        {
            for (int idx = 0; idx < targetKeys.Length; ++idx)
            {
                // Null or empty keys skip the lookup and contribute an empty string. This keeps
                // targetValues the same length as targetKeys; for example, keys {"", "TITLE"} give
                // {"", the lookup of "TITLE"}.
                string localizedStr = string.IsNullOrEmpty(targetKeys[idx]) ? 
                    string.Empty : 
                    Localization.instance.Get(targetKeys[idx]);

                localizedStrs.Add(localizedStr);
            }
        }

        // The first output mirrors element 0 of the list whenever any key was given; otherwise it
        // ends up as string.Empty.
        targetValue = localizedStrs.Count > 0 ?
            localizedStrs[0] :
            (targetKeys != null && targetKeys.Length > 0 && string.IsNullOrEmpty(targetKeys[0])) ? targetKeys[0] : string.Empty;

        targetValues = localizedStrs.ToArray();
	}
}
