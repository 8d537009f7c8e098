using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Spawns a client's copies of one asset through a graph: registers a spawn handler for its asset id with the
/// client scene, raises SpawnRequested so the graph can hand over an instance (SetSpawnObjectInstance), and returns
/// that instance; unspawns are passed on through UnspawnRequested.
/// </summary>
public class NetworkClientSceneSpawnHandler : MonoBehaviour
{
	/// <summary>The asset id (hex digits) of the objects this handler spawns.</summary>
	public string assetId = "";

	GameObject spawnObjectInstance;

	public event Action<NetworkClientSceneSpawnHandler, Vector3, NetworkHash128> SpawnRequested;
	public event Action<NetworkClientSceneSpawnHandler, GameObject> UnspawnRequested;

	void OnEnable()
	{
		ClientScene.RegisterSpawnHandler(NetworkHash128.Parse(assetId), OnSpawn, OnUnSpawn);
	}

	void OnDisable()
	{
		ClientScene.UnregisterSpawnHandler(NetworkHash128.Parse(assetId));
	}

	/// <summary>The instance the current spawn returns; null clears it.</summary>
	public void SetSpawnObjectInstance(GameObject instance)
	{
		spawnObjectInstance = instance;
	}

	GameObject OnSpawn(Vector3 position, NetworkHash128 spawnAssetId)
	{
		spawnObjectInstance = null;
		if (SpawnRequested != null)
		{
			SpawnRequested(this, position, spawnAssetId);
		}
		return spawnObjectInstance;
	}

	void OnUnSpawn(GameObject spawned)
	{
		if (UnspawnRequested != null)
		{
			UnspawnRequested(this, spawned);
		}
	}
}
