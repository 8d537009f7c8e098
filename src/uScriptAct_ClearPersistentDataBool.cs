/*
 * For each key in the array, either removes the bool entry from the given collection and type or
 * overwrites it with the reset value, depending on removeValues. A missing PersistentData instance
 * or a null key array makes the call do nothing, and an empty array writes nothing. Out is always
 * true.
 */
using UnityEngine;

/// <summary>
/// Clears persistent data in memory associated with the specified Key(s).
/// </summary>
[NodePath("Actions/Persistent Data/Bool")]
[NodeCopyright("Copyright 2013 by Example Games")]
[NodeToolTip("Clears persistent data in memory associated with the specified Key(s) from a given Collection.")]
[FriendlyName("Clear Persistent Bool", "Clears persistent data in memory associated with the specified Key(s) from a given Collection.")]

public class uScriptAct_ClearPersistentDataBool : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public void In( 
		[FriendlyName ("Key(s)", "The string Key associated with the data to be cleared.")] string[] keyNames,
		[DefaultValue ("Default"), SocketState (false, false), FriendlyName ("Collection", "The Persistent Data Collection associated with the desired data.")] string collection,
		[SocketState (false, false), FriendlyName ("Data Type", "The Persistent Data Type of the desired data.")] PersistentData.DataType type,
		[SocketState (false, false), FriendlyName ("Remove Values", "(optional) Indicates that the values associated with the Key(s) should be removed from Persistent Data.")] bool removeValues,
		[DefaultValue (false), SocketState (false, false), FriendlyName ("Reset Value", "(optional) Allows for a specific reset value for the data associate with the Key(s).")] bool resetValue
	)
	{
		// A null array is skipped here; null elements inside it are passed on to PersistentData as
		// they are.
		if (PersistentData.InstanceExists && keyNames != null)
		{
			for (int i = 0; i < keyNames.Length; i++)
			{
				// removeValues takes precedence: when it is true, resetValue is ignored.
				if (removeValues )
				{
					SingletonMonoBehavior<PersistentData>.Instance.RemoveBool(keyNames[i], collection, type);
				}
				else
				{
					// Without removal, the entry is set to resetValue (default false), which keeps
					// the key present instead of deleting it.
					SingletonMonoBehavior<PersistentData>.Instance.SetBool(keyNames[i], collection, type, resetValue);
				}
			}
		}
	}
}
