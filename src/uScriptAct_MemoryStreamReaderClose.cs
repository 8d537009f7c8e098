/*
 * Closes the stream of a MemoryStreamReader component on a target GameObject. When no target is
 * given, it uses the parent stored by SetParent instead. The component found for an object is
 * cached together with that object, and a reader is added when one is missing before CloseStream
 * is called.
 */
using UnityEngine;

[NodeToolTip("Closes a Memory Stream being used to read data from a byte data object.")]
[NodePath("Actions/Memory Stream")]
[FriendlyName("Reader Close", "Closes a Memory Stream being used to read data from a byte data object.")]
[NodeCopyright("Copyright 2019 by OblaDor LLC")]
public class uScriptAct_MemoryStreamReaderClose : uScriptLogic
{
   /// <summary>
   /// Set by SetParent; used as the target when the Target socket is null.
   /// </summary>
   GameObject parentObj = null;
	/// <summary>
	/// The last object looked up and its reader, kept as a pair so repeated closes on one target
	/// skip GetComponent.
	/// </summary>
	GameObject cachedObj = null;
	MemoryStreamReader cachedComp = null;
   public bool Out { get{ return true; } }

   public void In( [FriendlyName("Target", "The Target Game Object from which the Memory Stream Reader component will be accessed. The Memory Stream Reader component will be added if not present.")] [SocketState(false, false)] GameObject targetObject )
   {
		if(targetObject == null)
		{
			targetObject = parentObj;
		}

		MemoryStreamReader comp = null;

		// A match with the previous target reuses the cached reader instead of searching the
		// object again.
		if(targetObject == cachedObj)
		{
			comp = cachedComp;
		}
		else
		{
			comp = targetObject.GetComponent<MemoryStreamReader>();
		}

		// Adding a reader when none exists means CloseStream runs on a fresh component rather than
		// being skipped.
		if(null == comp)
		{
			comp = targetObject.AddComponent<MemoryStreamReader>();
		}

		// Updated after the lookup so the cache always pairs an object with the reader found or
		// added for it.
		cachedObj = targetObject;
		cachedComp = comp;

		comp.CloseStream();
   }

	
	/// <summary>
	/// Stores the parent so In can fall back to it when the Target socket is empty.
	/// </summary>
	public override void SetParent(GameObject parent)
	{
		
		parentObj = parent;
	}
	
}
