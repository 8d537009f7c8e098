/*
 * Serializes the voxels of a target GameObject's VoxelBaseManager to byte arrays and hands them to
 * the graph through a driven output. In hooks one overloaded SerializationComplete handler to both
 * the single-stream and the two-stream completion events, marks a save as in progress and starts
 * OutputVoxelsToStream. Whichever callback arrives stores the arrays and unhooks both handlers.
 * Driven then delivers the arrays once and sets Completed. Only one save runs at a time per node,
 * and OnDisable drops any pending save and stored data.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2018 by Sample Studio")]
[FriendlyName("Serialize Voxels to Stream", "Serializes the properties for the voxels of the Voxel Base Manager component on the Target Game Object to a Model Data byte stream object. This action is asynchronous so the Completed output will be triggered at a later time when the process completes.")]
[NodeToolTip("Serializes the properties for the voxels of the Voxel Base Manager component on the Target Game Object to a Model Data byte stream object. This action is asynchronous so the Completed output will be triggered at a later time when the process completes.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_SaveVoxelModelToStreamWithManager : uScriptLogic
{
    #region Class data

    private GameObject cachedObj = null;
    private VoxelBaseManager cachedComp = null;

    /// <summary>
    /// Out value: true after In runs, and false once Driven has been called.
    /// </summary>
    private bool immediateOut;
    private bool saveInProgress;
    /// <summary>
    /// Set by Driven on the call that delivers the stored arrays; cleared when a new save starts or
    /// the node is disabled.
    /// </summary>
    private bool actionCompleted;

    private byte[] modelDataStream;
    private byte[] modelFaceDataStream;

    #endregion

    #region Outputs

    public bool Completed
    {
        get
        {
            return actionCompleted;
        }
    }

    public bool Out
	{
		get
		{
			return immediateOut;
		}
	}

    #endregion

    #region Inputs
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject
                    , [FriendlyName("Connected Only", "Indicates that only Voxel Base instances that are currently connected to the Voxel Base Manager should be included in the Model Data.")]bool connectedOnly
                    , [FriendlyName("Separate Faces", "Indicates whether the Face Data should be included inline with Model Data or supplied as a separate stream via the Face Data output.")]bool faceDataSeparate
                    , [FriendlyName("Global Scale", "Indicates that the voxel positions included in the Model Data should be at their global scale rather than their local scale.")][SocketState(false, false)]bool applyGlobalScale
                    , [SocketState(false, false)]
                    [FriendlyName("Compressed", "Indicates whether the model data will returned in a compressed format. Compressed data does not support voxel face data.")]bool compressed
                    , [FriendlyName("Model Data", "The model data that contains the serialized properties for all of the Voxel Base instances managed by the Target's Voxel Base Manager. NOTE - Data is provided as an object representing a byte arrary since byte lists are not supported by uScript.")] out object modelData
                    , [SocketState(false, false), FriendlyName("Face Data", "The model face data contains the serialized active faces for all of the Voxel Base instances managed by the Target's Voxel Base Manager. This data is optional. NOTE - Data is provided as an object representing a byte arrary since byte lists are not supported by uScript.")] out object modelFaceData)
	{
        immediateOut = true;
        // In's own outputs are always null; the serialized data reaches the graph only through
        // Driven.
        modelData = modelFaceData = null;

        // A second In while a save runs is ignored and leaves the stored arrays alone.
        if (saveInProgress) { return; }

        modelDataStream = modelFaceDataStream = null;
        if (managerObject == null) { return; }

        VoxelBaseManager manager = ((managerObject == cachedObj) ? cachedComp : managerObject.GetComponent<VoxelBaseManager>());
        if (manager == null) { return; }

        cachedObj = managerObject;
        cachedComp = manager;

        // One method name binds to two overloads, and C# picks the one that matches each event's
        // delegate, with one array or two. Handlers are attached before OutputVoxelsToStream so
        // that a completion raised during that call is still caught.
        cachedComp.SavetoStreamComplete += SerializationComplete;
        cachedComp.SavetoStreamsComplete += SerializationComplete;
        saveInProgress = true;
        actionCompleted = false;

        cachedComp.OutputVoxelsToStream(connectedOnly, compressed, faceDataSeparate, applyGlobalScale);
    }

    [Driven]
    public bool Driven(out object modelData, out object modelFaceData)
    {
        immediateOut = false;
        modelData = modelDataStream;
        modelFaceData = modelFaceDataStream;
        // While saving, each call returns true with null outputs. After the callback, the next
        // call copies the arrays to the outputs, clears the fields, sets actionCompleted and
        // returns true. Later calls return false with null outputs until a new save starts.
        if(!saveInProgress && !actionCompleted)
        {
            modelDataStream = modelFaceDataStream = null;
            actionCompleted = true;
            return true;
        }

        return saveInProgress;
    }

    private void SerializationComplete(byte[] modelData)
    {
        // SaveComplete runs first and detaches both handlers while saveInProgress is still true.
        // The single-array event leaves Face Data null.
        SaveComplete();
        modelDataStream = modelData;
        modelFaceDataStream = null;
    }

    private void SerializationComplete(byte[] modelData, byte[] modelFaceData)
    {
        SaveComplete();
        modelDataStream = modelData;
        modelFaceDataStream = modelFaceData;
    }

    private void SaveComplete()
    {
        // Checking saveInProgress keeps repeated calls, such as OnDisable after completion, from
        // detaching handlers that are no longer attached.
        if (saveInProgress && cachedComp != null)
        {
            cachedComp.SavetoStreamComplete -= SerializationComplete;
            cachedComp.SavetoStreamsComplete -= SerializationComplete;
        }

        saveInProgress = false;
    }

    public void OnDisable()
    {
        SaveComplete();

        immediateOut = false;
        modelDataStream = modelFaceDataStream = null;
        actionCompleted = false;
    }

    #endregion
}
