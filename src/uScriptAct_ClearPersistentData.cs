/*
 * Clears in-memory persistent data of the given type, which defaults to All, through the
 * PersistentData singleton's Clear. Nothing happens when no instance exists.
 */
using UnityEngine;

/// <summary>
/// Clears all persistent data in memory.
/// </summary>
[NodePath("Actions/Persistent Data")]
[NodeCopyright("Copyright 2013 by Example Games")]
[NodeToolTip("Clears all persistent data in memory.")]
[FriendlyName("Clear All Persistent Data", "Clears all persistent data in memory.")]

public class uScriptAct_ClearPersistentData : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public void In(
		[DefaultValue (PersistentData.DataType.All), SocketState (false, false), FriendlyName ("Data Type", "The Persistent Data Type of the desired data.")] PersistentData.DataType type
	)
	{
		// Checked first so that Instance is used only when an instance exists.
		if (PersistentData.InstanceExists)
		{
			SingletonMonoBehavior<PersistentData>.Instance.Clear(type);
		}
	}
}
