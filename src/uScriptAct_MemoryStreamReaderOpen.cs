/*
 * Hands a byte array, passed in as a plain object, to a MemoryStreamReader component so that
 * component can open it as a stream. In picks the target object, falling back to the object given
 * through SetParent when Target is null. It reuses the component cached on the previous call when
 * the target is the same object, and otherwise looks the component up or adds one. Out is always
 * true, so the graph continues after every call.
 */
using System;
using UnityEngine;

[NodeCopyright("Copyright 2019 by Example Studio")]
[NodePath("Actions/Memory Stream")]
[NodeToolTip("Attempts to open the contents of a byte data array object with a Memory Stream.")]
[FriendlyName("Reader Open", "Attempts to open the contents of a byte data array object with a Memory Stream.")] 
public class uScriptAct_MemoryStreamReaderOpen : uScriptLogic
{
    /// <summary>
    /// Fallback target, set by SetParent and used whenever In receives a null Target.
    /// </summary>
    private GameObject parentObj;
    private GameObject cachedObj;
    private MemoryStreamReader cachedComp;

	public bool Out
	{
		get {
            return true;
		}
    }
    
    public void In(
        [FriendlyName("Target", "The Target Game Object from which the Memory Stream Reader component will be accessed. The Memory Stream Reader component will be added if not present.")][SocketState(false, false)] GameObject targetObject,
        [FriendlyName("Data", "The Data to be read as a byte array by the Memory Stream Reader on the Target Game Object. NOTE - Data will be a byte array provided as an object since byte lists are not supported by uScript.")] object streamData)
    {
        if (targetObject == null)
        {
            targetObject = parentObj;
        }

        // The cache pair is only trusted when the same object is targeted again, which skips the
        // GetComponent lookup on repeated calls.
        MemoryStreamReader streamReader = (targetObject == cachedObj) ? cachedComp : targetObject.GetComponent<MemoryStreamReader>();

        if (streamReader == null)
        {
            streamReader = targetObject.AddComponent<MemoryStreamReader>();
        }

        // Both cache fields are updated together so cachedComp always belongs to cachedObj.
        cachedObj = targetObject;
        cachedComp = streamReader;

        streamReader.OpenStream(streamData);
    }


    public override void SetParent(GameObject parent)
    {
        parentObj = parent;
    }
}
