/*
 * Starts a voxel configuration on the VoxelBaseManager of a target GameObject from byte-array
 * model data, and raises Completed once the manager reports LoadFromStreamComplete. In subscribes
 * to that event, sets loadInProgress and then hands the data over. ConfigurationComplete
 * unsubscribes, clears the flag and fires Completed. Only one load runs at a time per node:
 * further In calls are ignored until the callback or OnDisable clears the flag.
 */
using UnityEngine;
using System;


[NodeCopyright("Copyright 2018 by Sample Studio")]
[FriendlyName("Configure Voxels With Stream", "Configures the voxels of the Voxel Base Manager component on the Target Game Object using the supplied Model Data byte stream object. This action is asynchronous so the Completed output will be triggered at a later time when the process completes.")]
[NodeToolTip("Configures the voxels of the Voxel Base Manager component on the Target Game Object using the supplied Model Data byte stream object. This action is asynchronous so the Completed output will be triggered at a later time when the process completes.")]
[NodePath("Actions/Voxel")]
public class uScriptAct_LoadVoxelModelFromStreamWithManager : uScriptLogic
{

	/// <summary>
	/// Cache pair: cachedComp belongs to cachedObj and is reused while In keeps receiving the same
	/// GameObject. Both are updated only after a manager has been found.
	/// </summary>
	private GameObject cachedObj = null;
	private VoxelBaseManager cachedComp = null;

	/// <summary>
	/// True from the moment the load is handed to the manager until ConfigurationComplete or
	/// OnDisable runs. It blocks overlapping loads and tells OnDisable whether a handler is still
	/// attached.
	/// </summary>
	private bool loadInProgress = false;

    public delegate void uScriptEventHandler(object sender, EventArgs args);

    #region Events

    [FriendlyName("Completed")]
    public event uScriptEventHandler Completed;

    #endregion

    #region Class data

    #endregion

    #region Outputs

    public bool Out
	{
		get
		{
			return true;
		}
	}

    #endregion

    #region Inputs
    public void In([FriendlyName("Target", "The Target Game Object that must contain a Voxel Base Manager component.")] GameObject managerObject
					, [FriendlyName("Model Data", "The model data that will be used to configure all of the Voxel Base instances managed by the Target's Voxel Base Manager. NOTE - Data is expected to be a byte array provided as an object since byte lists are not supported by uScript.")]object modelData
                    , [SocketState(false, false)][FriendlyName("Compressed", "Indicates whether the model data will be provided in a compressed format. Compressed data does not support voxel face data.")]bool compressed
                    , [SocketState(false, false)][FriendlyName("Includes Faces", "Indicates whether the model will have data for active voxel faces. Face Data can be included inline with Model Data or supplied as a separate stream via the Face Data input. If true and Face Data is null or empty then face data is assumed to be included in Model Data.")]bool faceDataIncluded
                    , [SocketState(false, false)][FriendlyName("Face Data", "The model face data that will be used to configure the active faces all of the Voxel Base instances managed by the Target's Voxel Base Manager. This data is optional. NOTE - Data is expected to be a byte array provided as an object since byte lists are not supported by uScript.")]object modelFaceData)
	{
        if(loadInProgress) { return; }

        if(managerObject == null) { return; }

        VoxelBaseManager manager = ((managerObject == cachedObj) ? cachedComp : managerObject.GetComponent<VoxelBaseManager>());
        if(manager == null) { return; }

        cachedObj = managerObject;
        cachedComp = manager;

        // Model data arrives typed as object; anything other than a byte array, including null,
        // ends the call before any subscription is made.
        byte[] loadData = modelData as byte[];
        if(loadData == null) { return; }

        // Face data stays null unless face data is flagged and supplied; a null face stream with
        // faceDataIncluded true means faces are read inline from Model Data. Supplied Face Data
        // that is not a byte array ends the block, like Model Data above.
        byte[] faceLoad = null;
        if(faceDataIncluded && modelFaceData != null)
        {
            faceLoad = modelFaceData as byte[];
            if(faceLoad == null) { return; }
        }

        // Subscribing before starting the load means a completion raised during
        // ConfigureVoxelsWithStream itself is still received.
        cachedComp.LoadFromStreamComplete += ConfigurationComplete;
        loadInProgress = true;

        cachedComp.ConfigureVoxelsWithStream(loadData, compressed, faceLoad, faceDataIncluded);
    }

    /// <summary>
    /// The manager's result flag is not passed on: Completed fires the same way whether it is true
    /// or false.
    /// </summary>
    private void ConfigurationComplete(bool result)
    {
        if (cachedComp != null)
        {
            cachedComp.LoadFromStreamComplete -= ConfigurationComplete;
        }

        loadInProgress = false;

        if (Completed != null)
        {
            Completed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Detaches the handler if a load is still running, so its later completion neither reaches
    /// this node nor fires Completed. Clearing the flag lets a new In start.
    /// </summary>
    public void OnDisable()
    {
        if (loadInProgress && cachedComp != null)
        {
            cachedComp.LoadFromStreamComplete -= ConfigurationComplete;
        }
        loadInProgress = false;
    }

    #endregion
}
