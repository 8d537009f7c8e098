using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A component that follows entries of the persistent data store, each named in its Target Data list by key,
/// collection and data type.
/// </summary>
public class PersistentDataListener : MonoBehaviour
{
	/// <summary>One followed entry.</summary>
	public class TargetData
	{
		public string key;
		public string collection = "Default";
		public PersistentData.DataType type;
	}

	public List<TargetData> targetData = new List<TargetData>();

	/// <summary>Gives the entries with the key the collection and type; true when any of them changed.</summary>
	public bool SetTargetDataPropertiesWithKey(string key, string collection, PersistentData.DataType type)
	{
		bool changed = false;
		foreach (TargetData target in targetData)
		{
			if (target.key != key || (target.collection == collection && target.type == type)) continue;
			target.collection = collection;
			target.type = type;
			changed = true;
		}
		return changed;
	}
}
