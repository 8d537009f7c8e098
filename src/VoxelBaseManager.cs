using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Manages a model of Voxel Base instances: collects them from children, keeps their node state, breaks off
/// the ones marked in a radius (and whatever no longer reaches a root) on its next Update, restores and resets
/// them, and builds, saves and loads the model. The completion events are raised on a later tick.
/// </summary>
public class VoxelBaseManager : MonoBehaviour
{
	const float AdjacentRadius = 1.1f;
	const int HeaderSize = 8;
	const int RecordSize = 36;
	const int CompressedRecordSize = 11;
	const int FlagCompressed = 1;
	const int FlagInlineFaces = 2;
	const int FlagGlobalScale = 4;

	/// <summary>The world size of one voxel.</summary>
	public float voxelScale = 1f;
	/// <summary>The parent of the model's world objects; the manager itself when not set.</summary>
	public Transform worldRoot;

	readonly List<VoxelBase> voxels = new List<VoxelBase>();
	List<Action> completions = new List<Action>();
	bool disconnectPending;

	public event Action<Mesh> BuildConsolidatedMeshComplete;
	public event Action<byte[]> SavetoStreamComplete;
	public event Action<byte[], byte[]> SavetoStreamsComplete;
	public event Action<bool> LoadFromStreamComplete;

	public float VoxelScale
	{
		get { return voxelScale; }
	}

	public int ActiveCount
	{
		get { return voxels.FindAll(v => v.active).Count; }
	}

	public int ConnectedCount
	{
		get { return voxels.FindAll(v => v.active && v.connected).Count; }
	}

	Transform WorldRoot
	{
		get { return worldRoot != null ? worldRoot : transform; }
	}

	void Update()
	{
		List<Action> due = completions;
		completions = new List<Action>();
		foreach (Action raise in due)
		{
			raise();
		}
		if (disconnectPending)
		{
			ProcessPendingDisconnects();
		}
	}

	public void GetVoxelsFromChildren(GameObject root, bool manageUpdate)
	{
		if (root == null)
		{
			return;
		}
		foreach (VoxelBaseComponent component in root.GetComponentsInChildren<VoxelBaseComponent>(true))
		{
			VoxelBase v = component.voxel;
			if (voxels.Contains(v))
			{
				continue;
			}
			v.worldObject = component.gameObject;
			v.modelPosition = transform.InverseTransformPoint(component.transform.position) / voxelScale;
			v.modelRotation = Quaternion.Inverse(transform.rotation) * component.transform.rotation;
			v.active = component.gameObject.activeInHierarchy;
			v.connected = true;
			v.managed = manageUpdate;
			voxels.Add(v);
		}
	}

	public void InitAllActiveVoxelsNodeState()
	{
		foreach (VoxelBase v in voxels.FindAll(v => v.active))
		{
			v.connected = true;
			v.pendingDisconnect = false;
			v.isRoot = false;
			v.adjacent.Clear();
		}
	}

	public void SetSpecialVoxelTypeAsRoot(int specialType, bool rootState)
	{
		foreach (VoxelBase v in voxels.FindAll(v => v.specialType == specialType))
		{
			v.isRoot = rootState;
		}
	}

	/// <summary>Signals each special voxel to the target's receivers; a full registration also finds each voxel's face neighbours.</summary>
	public void RegisterAllActiveVoxels(GameObject signalTarget, bool fullRegistration)
	{
		List<VoxelBase> active = voxels.FindAll(v => v.active);
		foreach (VoxelBase v in active)
		{
			if (fullRegistration)
			{
				v.adjacent.Clear();
				v.adjacent.AddRange(active.FindAll(o => o != v && Vector3.Distance(o.modelPosition, v.modelPosition) <= AdjacentRadius));
			}
			if (v.specialType != 0 && signalTarget != null)
			{
				foreach (IVoxelRegistrationReceiver receiver in signalTarget.GetComponents<IVoxelRegistrationReceiver>())
				{
					receiver.OnVoxelRegistered(v);
				}
			}
		}
	}

	/// <summary>Marks the connected voxels within radius (in voxel units unless radiusScaled) of a world point; returns how many were newly marked.</summary>
	public int MarkVoxelsInRadiusAsPendingDisconnect(float radius, Vector3 center, bool radiusScaled, float force)
	{
		float worldRadius = radiusScaled ? radius : radius * voxelScale;
		int marked = 0;
		foreach (VoxelBase v in voxels)
		{
			if (!v.active || !v.connected || v.pendingDisconnect || Vector3.Distance(ModelToWorld(v), center) > worldRadius)
			{
				continue;
			}
			v.pendingDisconnect = true;
			v.disconnectForce = force;
			marked++;
		}
		disconnectPending |= marked > 0;
		return marked;
	}

	/// <summary>The marked voxels disconnect; in a model with roots, so does every voxel no longer linked to a connected root.</summary>
	void ProcessPendingDisconnects()
	{
		disconnectPending = false;
		List<VoxelBase> broken = voxels.FindAll(v => v.pendingDisconnect);
		foreach (VoxelBase v in broken)
		{
			v.pendingDisconnect = false;
			v.connected = false;
		}
		if (voxels.Exists(v => v.active && v.isRoot))
		{
			List<VoxelBase> reached = voxels.FindAll(v => v.active && v.connected && v.isRoot);
			for (int i = 0; i < reached.Count; i++)
			{
				foreach (VoxelBase n in reached[i].adjacent)
				{
					if (n.active && n.connected && !reached.Contains(n))
					{
						reached.Add(n);
					}
				}
			}
			foreach (VoxelBase v in voxels.FindAll(v => v.active && v.connected && !reached.Contains(v)))
			{
				v.connected = false;
				broken.Add(v);
			}
		}
		foreach (VoxelBase v in broken)
		{
			if (v.managed && v.worldObject != null)
			{
				v.worldObject.transform.SetParent(null, true);
			}
		}
	}

	/// <summary>Reconnects the disconnected and pending voxels at their model pose, optionally back under the world root on a layer.</summary>
	public void RestoreVoxels(bool parentToWorldRoot, int layer)
	{
		foreach (VoxelBase v in voxels.FindAll(v => !v.connected || v.pendingDisconnect))
		{
			v.connected = true;
			v.pendingDisconnect = false;
			PlaceInModel(v, parentToWorldRoot);
			if (parentToWorldRoot && v.managed && v.worldObject != null)
			{
				v.worldObject.layer = layer;
			}
		}
		disconnectPending = false;
	}

	/// <summary>Returns every voxel to the model, connected; reinitNodeState also clears roots and adjacency.</summary>
	public void ResetVoxels(bool reinitNodeState)
	{
		foreach (VoxelBase v in voxels)
		{
			v.connected = true;
			v.pendingDisconnect = false;
			PlaceInModel(v, true);
		}
		disconnectPending = false;
		if (reinitNodeState)
		{
			InitAllActiveVoxelsNodeState();
		}
	}

	/// <summary>Centre of mass, box of the voxel centres and box of the voxel cubes, in the manager's space; untouched without active voxels.</summary>
	public void CalculatePhysicalPropertiesOfActiveVoxels(ref Vector3 centerOfMass, ref Bounds centerBounds, ref Bounds fullBounds)
	{
		List<VoxelBase> active = voxels.FindAll(v => v.active);
		if (active.Count == 0)
		{
			return;
		}
		Vector3 sum = Vector3.zero;
		Bounds box = new Bounds(active[0].modelPosition * voxelScale, Vector3.zero);
		foreach (VoxelBase v in active)
		{
			sum += v.modelPosition * voxelScale;
			box.Encapsulate(v.modelPosition * voxelScale);
		}
		centerOfMass = sum / active.Count;
		centerBounds = box;
		box.Expand(voxelScale);
		fullBounds = box;
	}

	/// <summary>Builds one mesh of the active (or connected) voxels into sourceMesh or a new mesh; raised on the next Update.</summary>
	public void BuildConsolidatedVoxelMesh(Mesh sourceMesh, bool connectedOnly)
	{
		VoxelMesh builder = new VoxelMesh();
		foreach (VoxelBase v in voxels.FindAll(v => v.active && (v.connected || !connectedOnly)))
		{
			builder.AddVoxelToMeshBuilder(v.modelPosition * voxelScale, v.color, v.faceMask, v.spriteName, v.atlas, voxelScale);
		}
		Mesh built = builder.FlushVoxelMeshBuilder(sourceMesh);
		completions.Add(() => BuildConsolidatedMeshComplete?.Invoke(built));
	}

	/// <summary>
	/// Writes the active (or connected) voxels: header int count, int flags; per voxel Vector3 position, Color,
	/// int special type, int root, and a face byte when faces are inline. Compressed records are 3 shorts, Color32
	/// and a type byte, without faces. Separate faces: int count, then a byte per voxel. Raised on the next Update.
	/// </summary>
	public void OutputVoxelsToStream(bool connectedOnly, bool compressed, bool faceDataSeparate, bool applyGlobalScale)
	{
		List<VoxelBase> saved = voxels.FindAll(v => v.active && (v.connected || !connectedOnly));
		bool inline = !compressed && !faceDataSeparate;
		bool global = applyGlobalScale && !compressed;
		MemoryStream model = new MemoryStream(), faces = new MemoryStream();
		BinaryWriter w = new BinaryWriter(model), fw = new BinaryWriter(faces);
		w.Write(saved.Count);
		w.Write((compressed ? FlagCompressed : 0) | (inline ? FlagInlineFaces : 0) | (global ? FlagGlobalScale : 0));
		fw.Write(saved.Count);
		foreach (VoxelBase v in saved)
		{
			if (compressed)
			{
				Color32 c = v.color;
				w.Write((short)Mathf.RoundToInt(v.modelPosition.x));
				w.Write((short)Mathf.RoundToInt(v.modelPosition.y));
				w.Write((short)Mathf.RoundToInt(v.modelPosition.z));
				w.Write(new[] { c.r, c.g, c.b, c.a, (byte)v.specialType });
				continue;
			}
			Vector3 p = global ? v.modelPosition * voxelScale : v.modelPosition;
			foreach (float f in new[] { p.x, p.y, p.z, v.color.r, v.color.g, v.color.b, v.color.a })
			{
				w.Write(f);
			}
			w.Write(v.specialType);
			w.Write(v.isRoot ? 1 : 0);
			(inline ? w : fw).Write((byte)v.faceMask);
		}
		byte[] modelData = model.ToArray(), faceData = faces.ToArray();
		if (faceDataSeparate && !compressed)
		{
			completions.Add(() => SavetoStreamsComplete?.Invoke(modelData, faceData));
		}
		else
		{
			completions.Add(() => SavetoStreamComplete?.Invoke(modelData));
		}
	}

	/// <summary>Record i configures voxel i, later voxels become inactive; reports false, changing nothing, for empty, short or corrupt data.</summary>
	public void ConfigureVoxelsWithStream(byte[] modelData, bool compressed, byte[] faceData, bool faceDataIncluded)
	{
		bool ok = ReadModel(modelData, compressed, faceData, faceDataIncluded);
		completions.Add(() => LoadFromStreamComplete?.Invoke(ok));
	}

	bool ReadModel(byte[] modelData, bool compressed, byte[] faceData, bool faceDataIncluded)
	{
		if (modelData == null || modelData.Length < HeaderSize)
		{
			return false;
		}
		BinaryReader r = new BinaryReader(new MemoryStream(modelData));
		int count = r.ReadInt32(), flags = r.ReadInt32();
		bool inline = (flags & FlagInlineFaces) != 0;
		long size = compressed ? CompressedRecordSize : RecordSize + (inline ? 1 : 0);
		if (count < 0 || (flags & ~7) != 0 || ((flags & FlagCompressed) != 0) != compressed || count * size != modelData.Length - HeaderSize)
		{
			return false;
		}
		bool separate = !compressed && faceDataIncluded && faceData != null && faceData.Length > 0;
		if (separate && (faceData.Length != 4 + count || BitConverter.ToInt32(faceData, 0) != count))
		{
			return false;
		}
		for (int i = 0; i < voxels.Count; i++)
		{
			VoxelBase v = voxels[i];
			v.active = i < count;
			v.connected = true;
			v.pendingDisconnect = false;
			if (v.managed && v.worldObject != null)
			{
				v.worldObject.SetActive(v.active);
			}
			if (!v.active)
			{
				continue;
			}
			if (compressed)
			{
				v.modelPosition = new Vector3(r.ReadInt16(), r.ReadInt16(), r.ReadInt16());
				v.color = new Color32(r.ReadByte(), r.ReadByte(), r.ReadByte(), r.ReadByte());
				v.specialType = r.ReadByte();
			}
			else
			{
				Vector3 p = new Vector3(r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
				v.modelPosition = (flags & FlagGlobalScale) != 0 ? p / voxelScale : p;
				v.color = new Color(r.ReadSingle(), r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
				v.specialType = r.ReadInt32();
				v.isRoot = r.ReadInt32() != 0;
				int inlineFaces = inline ? r.ReadByte() : -1;
				if (separate)
				{
					v.faceMask = faceData[4 + i];
				}
				else if (faceDataIncluded && inlineFaces >= 0)
				{
					v.faceMask = inlineFaces;
				}
			}
			PlaceInModel(v, true);
		}
		return true;
	}

	Vector3 ModelToWorld(VoxelBase v)
	{
		return transform.TransformPoint(v.modelPosition * voxelScale);
	}

	void PlaceInModel(VoxelBase v, bool reparent)
	{
		if (!v.managed || v.worldObject == null)
		{
			return;
		}
		Transform t = v.worldObject.transform;
		if (reparent)
		{
			t.SetParent(WorldRoot, true);
		}
		t.position = ModelToWorld(v);
		t.rotation = transform.rotation * v.modelRotation;
	}
}
