/*
 * Pulls the bytes written so far out of a MemoryStreamWriter component and returns them as an
 * object through the Data socket. The target falls back to the parent set through SetParent. The
 * writer comes from a one-entry cache when the target is unchanged; otherwise it is looked up, or
 * added if missing. Out is always true.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2019 by Example Studio")]
[NodePath("Actions/Memory Stream")]
[NodeToolTip("Flushes the content of a Memory Stream being used to write data into a byte array.")]
[FriendlyName("Writer Flush", "Flushes the content of a Memory Stream being used to write data into a byte array.")] 
public class uScriptAct_MemoryStreamWriterFlush : uScriptLogic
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
    
    public void In(
        [FriendlyName("Target", "The Target Game Object from which the Memory Stream Writer component will be accessed. The Memory Stream Writer component will be added if not present.")][SocketState(false, false)] GameObject targetObject,
        [FriendlyName("Data", "The Data written by the Memory Stream Writer on the Target Game Object as a byte array. NOTE - Data will be a byte array provided as an object since byte lists are not supported by uScript.")] out object streamData)
    {
        if (targetObject == null)
        {
            targetObject = parentObj;
        }

        // The cached writer is reused only when this call targets the same object as the last one.
        MemoryStreamWriter streamWriter = (targetObject == cachedObj) ? cachedComp : targetObject.GetComponent<MemoryStreamWriter>();

        if (streamWriter == null)
        {
            streamWriter = targetObject.AddComponent<MemoryStreamWriter>();
        }

        cachedObj = targetObject;
        cachedComp = streamWriter;

        // streamData is produced entirely by FlushToData; this method adds no value of its own to
        // the output.
        streamWriter.FlushToData(out streamData);
    }


    public override void SetParent(GameObject parent)
    {
        parentObj = parent;
    }
}
