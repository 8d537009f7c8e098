/*
 * Clears the entries of one named collection for the given data type through the PersistentData
 * singleton, and does nothing when no instance exists. Out is always true.
 */
using UnityEngine;

/// <summary>
/// Clears persistent data in memory associated with the specified Collection.
/// </summary>
[NodePath("Actions/Persistent Data")]
[NodeCopyright("Copyright 2015 by Example Games")]
[NodeToolTip("Clears persistent data in memory associated with the specified Collection.")]
[FriendlyName("Clear Persistent Collection", "Clears persistent data in memory associated with the specified Collection.")]

public class uScriptAct_ClearPersistentDataCollection : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public void In(
		[DefaultValue ("Default"), FriendlyName ("Collection", "The Persistent Data Collection to be cleared.")] string collection,
		[FriendlyName ("Data Type", "The Persistent Data Type of the data to be cleared.")] PersistentData.DataType type	)
	{
		// Checked first so that Instance is used only when one exists.
		if (PersistentData.InstanceExists)
		{
			SingletonMonoBehavior<PersistentData>.Instance.Clear(collection, type);
		}
	}
}
