/*
 * Closes the stream held by a MemoryStreamWriter component on a target object. The target falls
 * back to the parent set through SetParent, and the writer is reused from a one-entry cache keyed
 * by the last target object. Otherwise it is looked up, or added if missing, before CloseStream is
 * called. Out is always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2019 by Example Studio")]
[NodePath("Actions/Memory Stream")]
[NodeToolTip("Closes a Memory Stream being used to write data into a byte data object.")]
[FriendlyName("Writer Close", "Closes a Memory Stream being used to write data into a byte data object.")] 
public class uScriptAct_MemoryStreamWriterClose : uScriptLogic
{
    private GameObject parentObj;
    private GameObject cachedObj;
    private MemoryStreamWriter cachedComp;

	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In([FriendlyName("Target", "The Target Game Object from which the Memory Stream Writer component will be accessed. The Memory Stream Writer component will be added if not present.")][SocketState(false, false)] GameObject targetObject)
    {
        if (targetObject == null)
        {
            targetObject = parentObj;
        }

        // Same object as the previous call reuses the cached writer and avoids another
        // GetComponent.
        MemoryStreamWriter streamWriter = (targetObject == cachedObj) ? cachedComp : targetObject.GetComponent<MemoryStreamWriter>();

        if (streamWriter == null)
        {
            // A freshly added writer is closed immediately.
            streamWriter = targetObject.AddComponent<MemoryStreamWriter>();
        }

        cachedObj = targetObject;
        cachedComp = streamWriter;

        streamWriter.CloseStream();
    }


    public override void SetParent(GameObject parent)
    {
        parentObj = parent;
    }
}
