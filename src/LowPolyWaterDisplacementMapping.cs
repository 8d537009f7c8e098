/*
 * Uses an offscreen camera image to push water mesh vertices down, either on the CPU or by handing
 * the image to shaders. OnEnable gathers every readable shared mesh under meshObjects and can
 * build a projector mesh, then LateUpdate calls UpdateMap while time is not paused. In script
 * mode, UpdateMap renders the camera with a temporary post-render hook, whose callback copies the
 * pixels into displacementMap and runs UpdateMesh to rewrite vertices. Otherwise the render
 * texture and the camera's projection matrix go to the materials. CleanUp puts the source vertices
 * back on each modified mesh and destroys both textures.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class LowPolyWaterDisplacementMapping : MonoBehaviour
{
	/// <summary>
	/// Renders the displacement image; its transform and frustum also decide where each vertex
	/// samples that image.
	/// </summary>
	public Camera mapCamera;
	public GameObject[] meshObjects;
	public bool recalculateNormals;
	public bool runDisplacementInScript = true;

	/// <summary>
	/// Pixel width and height of the render texture, read only when the texture is created, so a
	/// change takes effect after CleanUp.
	/// </summary>
	[Range(64.0f, 512.0f)]
	public int mapDimension = 128;
	public float displacementScale = 1.0f;
	[Range(0, 3)]
	public int displacementMapChannel;
	public Projector projectorForMesh;
	public LPWAsset.LowPolyWaterScript.GridType projectorMeshType;
	public Material projectorMeshMaterial;
	public GameObject projectorMeshRoot;
	public int projectorMeshSizeX = 10;
	public int projectorMeshSizeZ = 10;

	public bool setBoundsFromCameraFrustum;
	/// <summary>
	/// Held in the map camera's local space, since vertices are tested after InverseTransformPoint;
	/// with setBoundsFromCameraFrustum it is rebuilt on each UpdateMap.
	/// </summary>
	public Bounds displacementBounds;

	/// <summary>
	/// A value type, so UpdateMesh changes a copy and must store it back in the list.
	/// </summary>
	private struct MeshData
	{
		public Mesh meshInstance;
		public Renderer meshRenderer;
		public Material meshMaterial;
		public Transform ownerTransform;
		public List<Vector3> sourceVerts;
		public List<Vector3> modifiedVerts;
		public bool modified;
		public LPWAsset.LowPolyWaterScript LPWOwner;

		public MeshData(Mesh mesh, Renderer renderer, Transform transform, LPWAsset.LowPolyWaterScript owner)
		{
			meshInstance = mesh;
			meshRenderer = renderer;
			meshMaterial = renderer.sharedMaterial;
			ownerTransform = transform;
			LPWOwner = owner;
			if (meshMaterial != null)
			{
				// The material is kept only for a shader named with LowPolyWater, so other
				// materials never get the map or matrix.
				if (meshMaterial.shader == null || meshMaterial.shader.name.Contains("LowPolyWater") == false)
				{
					meshMaterial = null;
				}
			}

			sourceVerts = new List<Vector3>();
			modifiedVerts = new List<Vector3>();
			modified = false;
		}

		/// <summary>
		/// Vertex count is the only signal to re-read source vertices; displacement keeps the
		/// count, so displaced positions are never read back as source.
		/// </summary>
		public void Refresh()
		{
			if (meshInstance.vertexCount != sourceVerts.Count)
			{
				meshInstance.GetVertices(sourceVerts);
				modified = false;
			}

			// modifiedVerts is the working buffer and must match sourceVerts in length before
			// UpdateMesh indexes it.
			if (modifiedVerts.Count != sourceVerts.Count)
			{
				modifiedVerts.Clear();
				modifiedVerts.AddRange(sourceVerts);
			}
		}

		public void Clear()
		{
			sourceVerts.Clear();
			modifiedVerts.Clear();
			meshInstance = null;
			meshRenderer = null;
			ownerTransform = null;
			modified = false;
		}
	}

	private RenderTexture mapRenderTexture;
	private Texture2D displacementMap;
	private List<MeshData> meshes = new List<MeshData>();
	/// <summary>
	/// The inner 80 percent of the viewport, so frustum-based bounds cover only the middle of the
	/// camera view.
	/// </summary>
	private Rect mapCameraViewport = new Rect(0.1f, 0.1f, 0.8f, 0.8f);
	private Vector3[] mapCameraCorners = new Vector3[4];
	private Bounds mapCameraBounds;
	private Material projectorMaterial;
	/// <summary>
	/// -1 means OnEnable has not looked the property up yet; assignment steps skip while it is -1.
	/// </summary>
	private int shaderPropIdMap = -1;
	private int shaderPropIdCamera = -1;

	void OnEnable()
	{
		if (meshObjects != null)
		{
			if (runDisplacementInScript == false && SystemInfo.graphicsShaderLevel < 30)
			{
			}

			shaderPropIdMap = Shader.PropertyToID("_DisplacementMap");
			shaderPropIdCamera = Shader.PropertyToID("_DisplacementCam");

			for (int i = 0; i < meshObjects.Length; ++i)
			{
				// GetComponentsInChildren also returns a MeshFilter on the object itself.
				MeshFilter[] meshFilters = meshObjects[i] != null ? meshObjects[i].GetComponentsInChildren<MeshFilter>() : null;
				if (meshFilters != null && meshFilters.Length > 0)
				{
					LPWAsset.LowPolyWaterScript owner = meshObjects[i].GetComponent<LPWAsset.LowPolyWaterScript>();
					Mesh mesh = null;
					for (int j = 0; j < meshFilters.Length; ++j)
					{
						if (meshFilters[j] != null)
						{
							mesh = meshFilters[j].sharedMesh;
							// Unreadable meshes are skipped because GetVertices and SetVertices
							// need CPU access to vertex data.
							if (mesh != null && mesh.isReadable)
							{
								meshes.Add(new MeshData(mesh, meshFilters[j].GetComponent<Renderer>(), meshFilters[j].transform, owner));
							}
						}
					}
				}
			}

			if (mapCamera != null && projectorForMesh != null)
			{
				if (projectorForMesh != null)
				{
					projectorMaterial = projectorForMesh.material;
				}

				if (projectorMaterial != null)
				{
					projectorMaterial.EnableKeyword("LPW_PROJECTOR");
				}

				LPWAsset.LowPolyWaterScript.GenerationParams projectorMeshParams = new LPWAsset.LowPolyWaterScript.GenerationParams()
				{
					width = projectorMeshSizeX,
					height = projectorMeshSizeZ,
					maxVerts = 6000,
					noise = 0.0f,
					scale = projectorMaterial != null ? projectorMaterial.GetFloat("_Scale_") : 1.0f,
					LOD = false,
					LODLevel = 0.0f,
					LODPower = 0.0f,
					enableReflection = false,
					enableRefraction = false,
					receiveShadows = false,
				};

				if (projectorMeshRoot == null)
				{
					// Without a root, the projector mesh is generated under the map camera's own
					// object.
					projectorMeshRoot = mapCamera.gameObject;
				}

				LPWAsset.LowPolyWaterScript.Generate(projectorMeshRoot, projectorMeshMaterial, null, projectorMeshType, projectorMeshParams, null);
			}

			UpdateMap();
		}
	}

	void OnDisable()
	{
		CleanUp();
	}

	void OnDestroy()
	{
		CleanUp();
	}

	void LateUpdate()
	{
		// While time is paused the meshes keep their last displaced shape.
		if (Time.timeScale > 0)
		{
			UpdateMap();
		}
	}

	private void CleanUp()
	{
		// Destroy is not allowed outside play mode, which this component runs in too.
		if (Application.isPlaying)
		{
			Destroy(displacementMap);
			Destroy(mapRenderTexture);
		}
		else
		{
			DestroyImmediate(displacementMap);
			DestroyImmediate(mapRenderTexture);
		}
		displacementMap = null;
		mapRenderTexture = null;
		if (projectorMeshRoot != null)
		{
			LPWAsset.LowPolyWaterScript.CleanUp(projectorMeshRoot, false);
		}
		for (int i = 0; i < meshes.Count; ++i)
		{
			// Displaced meshes get their source vertices back, so the shared mesh keeps its shape.
			if (meshes[i].modified)
			{
				meshes[i].meshInstance.SetVertices(meshes[i].sourceVerts);
				if (recalculateNormals)
				{
					meshes[i].meshInstance.RecalculateNormals();
				}
			}
			meshes[i].Clear();
		}
		meshes.Clear();
	}

	private void AssignDisplacementMapToMaterials(Texture map)
	{
		if (shaderPropIdMap != -1)
		{
			for (int i = 0; i < meshes.Count; ++i)
			{
				if (meshes[i].meshMaterial != null)
				{
					meshes[i].meshMaterial.SetTexture(shaderPropIdMap, map);
				}
			}
			if (projectorMaterial != null)
			{
				projectorMaterial.SetTexture(shaderPropIdMap, map);
			}
		}
	}

	private void UpdateMap()
	{
		if (meshes.Count > 0)
		{
			if (setBoundsFromCameraFrustum)
			{
				if (mapCamera == null)
				{
					setBoundsFromCameraFrustum = false;
				}
				else
				{
					// A distance of far minus near gives four far corners in camera-local space.
					mapCamera.CalculateFrustumCorners(mapCameraViewport, mapCamera.farClipPlane - mapCamera.nearClipPlane, Camera.MonoOrStereoscopicEye.Mono, mapCameraCorners);
					// Both bounds restart from a point, the camera origin locally and its position
					// in world space, so that point is always inside.
					displacementBounds.extents = displacementBounds.center = Vector3.zero;
					mapCameraBounds.extents = Vector3.zero;
					mapCameraBounds.center = mapCamera.transform.position;

					for (int i = 0; i < 4; ++i)
					{
						displacementBounds.Encapsulate(mapCameraCorners[i]);
						// Corners are moved to world space only after the local bounds took them.
						mapCameraCorners[i] = mapCamera.transform.TransformPoint(mapCameraCorners[i]);
						mapCameraBounds.Encapsulate(mapCameraCorners[i]);
					}
				}
			}

			if (mapCamera != null && mapCamera.gameObject.activeInHierarchy)
			{
				if (mapRenderTexture != null)
				{
					mapCamera.targetTexture = mapRenderTexture;
				}
				else
				{
					int mapWidth = mapDimension;
					int mapHeight = mapDimension;
					// The texture keeps this size for its lifetime; later UpdateMap calls just
					// rebind it as the camera target.
					mapRenderTexture = new RenderTexture(mapWidth, mapHeight, 24, RenderTextureFormat.ARGB32);
					mapRenderTexture.name = "__DisplacementMap" + GetInstanceID();
					mapCamera.targetTexture = mapRenderTexture;

					if (runDisplacementInScript == false)
					{
						AssignDisplacementMapToMaterials(mapRenderTexture);
					}
				}

				if (runDisplacementInScript == false)
				{
					mapCamera.Render();
					if (shaderPropIdCamera != -1)
					{
						// The GPU projection times world-to-camera matrix lets a shader project a
						// world position into the map.
						Matrix4x4 mapMatrix = GL.GetGPUProjectionMatrix(mapCamera.projectionMatrix, false) * mapCamera.worldToCameraMatrix;

						for (int i = 0; i < meshes.Count; ++i)
						{
							if (meshes[i].meshMaterial != null)
							{
								meshes[i].meshMaterial.SetMatrix(shaderPropIdCamera, mapMatrix);
							}
						}
						if (projectorMaterial != null)
						{
							projectorMaterial.SetMatrix(shaderPropIdCamera, mapMatrix);
						}
					}
				}
				else
				{
					if (displacementMap == null)
					{
						// Sized from the render texture so ReadPixels can copy the whole image.
						displacementMap = new Texture2D(mapCamera.targetTexture.width, mapCamera.targetTexture.height);
					}

					// The global hook is swapped only around this Render, so readback runs for
					// this call and other cameras' callbacks come back after.
					Camera.CameraCallback postCallback = Camera.onPostRender;
					Camera.onPostRender = OnMapCameraPostRender;

					mapCamera.Render();

					Camera.onPostRender = postCallback;
				}
			}
		}
	}

	void OnMapCameraPostRender(Camera camera)
	{
		if (camera == mapCamera && meshes.Count > 0)
		{
			Rect srcRect = new Rect(0, 0, displacementMap.width, displacementMap.height);
			// During the post-render callback the camera's target is the active render target,
			// which ReadPixels copies from.
			displacementMap.ReadPixels(srcRect, 0, 0, false);
			UpdateMesh();
		}
	}

	void UpdateMesh()
	{
		int width = displacementMap.width;
		int height = displacementMap.height;
		float widthF = (float)width;
		float heightF = (float)height;

		MeshData data;
		Transform mapTransform = mapCamera.transform;

		for (int i = 0; i < meshes.Count; ++i)
		{
			data = meshes[i];
			// Loads source vertices on first use and after a vertex count change.
			data.Refresh();

			// With bounds from the camera frustum, meshes outside the camera region go back to their
			// source vertices once, then stay untouched while modified is false. Manual bounds cull
			// nothing here, as mapCameraBounds is only filled from the frustum.
			if (data.meshRenderer != null && setBoundsFromCameraFrustum && mapCameraBounds.Intersects(data.meshRenderer.bounds) == false)
			{
				if (data.modified)
				{
					data.meshInstance.SetVertices(data.sourceVerts);
					if (recalculateNormals)
					{
						data.meshInstance.RecalculateNormals();
					}
					data.modified = false;
				}
			}
			else
			{
				int count = data.modifiedVerts.Count;
				Vector3 sourceVert = Vector3.zero;
				Vector3 pixel = Vector2.zero;
				int x = 0;
				int y = 0;

				Color pixelValue = Color.black;
				for (int j = 0; j < count; ++j)
				{
					sourceVert = data.sourceVerts[j];
					// World position from the mesh's own transform, since vertices are local to
					// it.
					pixel = data.ownerTransform.TransformPoint(sourceVert);

					if (displacementBounds.Contains(mapTransform.InverseTransformPoint(pixel)))
					{
						pixel = mapCamera.WorldToViewportPoint(pixel);

						// A zero or negative z lies behind the camera, so that vertex keeps its
						// source position.
						if (pixel.z > 0)
						{
							// A viewport x of 0.5 on a 128 map reads pixel 64; an edge value of
							// 1.0 reads the last pixel, 127.
							x = Mathf.Min(Mathf.RoundToInt(pixel.x * widthF), width - 1);
							y = Mathf.Min(Mathf.RoundToInt(pixel.y * heightF), height - 1);

							pixelValue = displacementMap.GetPixel(x, y);
							// Brighter pixels sink further: a channel value of 0.5 with a scale of
							// 2 lowers the local y by 1.
							sourceVert.y -= pixelValue[displacementMapChannel] * displacementScale;
						}
					}

					data.modifiedVerts[j] = sourceVert;
				}

				// This writes the shared mesh, so every renderer using it shows the displacement
				// until CleanUp restores it.
				data.meshInstance.SetVertices(data.modifiedVerts);
				if (recalculateNormals)
				{
					data.meshInstance.RecalculateNormals();
				}
				data.modified = true;
			}

			// Stores the changed struct copy, keeping modified and buffers for the next frame.
			meshes[i] = data;
		}
	}
}
