/*
 * Adds a float amount to a persistent value found by key and collection, caching the looked-up
 * data elements per data type so that repeated calls with the same key and collection skip the
 * lookup. Each call first drops the cache if the key or collection changed. Then, if a
 * PersistentData instance exists, it updates either the chosen type or each type from Persistent
 * up to but not including All. Missing entries are created as default plus amount; found ones get
 * their current value plus amount. Out is always true.
 */
using UnityEngine;

/// <summary>
/// Adds a value to the Value associated with the specified Key (if found).
/// </summary>
[NodePath("Actions/Persistent Data/Float")]
[NodeCopyright("Copyright 2013 by Example Games")]
[NodeToolTip("Adds a value to the Value associated with the specified Key (if found).")]
[FriendlyName("Add To a Persistent Float", "Adds a value to the Value associated with the specified Key (if found).")]

public class uScriptAct_AddToPersistentDataFloat : uScriptLogic
{
	private string cachedKey;
	private string cachedColleciton;
	/// <summary>
	/// Holds one slot per data type, indexed by the type's integer value. Only the indices from
	/// Persistent up to All (exclusive) are read or reset here.
	/// </summary>
	private PersistentData.DataBase<float>[] dataElements = new PersistentData.DataBase<float>[(int)PersistentData.DataType.Count];

	public bool Out { get { return true; } }
	
	public void In ( 
		[FriendlyName ("Key", "The string Key associated with the desired data.")] string keyName,
		[DefaultValue ("Default"), SocketState (false, false), FriendlyName ("Collection", "The Persistent Data Collection associated with the desired data.")] string collection,
		[SocketState (false, false), FriendlyName ("Data Type", "The Persistent Data Type of the desired data.")] PersistentData.DataType type,
		[FriendlyName ("Value To Add", "The value to add to the value associated with the Key.")] float valueToAdd,
		[DefaultValue (0f), SocketState (false, false), FriendlyName ("Default Value", "(optional) Allows you to specify a value to return if the actual value is not found. Will return 0 if not specified.")] float defaultValue
	)
	{
		// Cached elements belong to one key and collection pair, so a change in either clears
		// them; reusing them would add to the previous key's entry.
		if (keyName != cachedKey || collection != cachedColleciton)
		{
			for (int i = (int)PersistentData.DataType.Persistent; i < (int)PersistentData.DataType.All; i++)
			{
				dataElements[i] = null;
			}
			cachedKey = keyName;
			cachedColleciton = collection;
		}
		// With no PersistentData instance the call does nothing beyond the cache reset above.
		if (PersistentData.InstanceExists)
		{
			if (type != PersistentData.DataType.All )
			{
				int dataType = (int)type;
				// Fetches again when the slot is empty or the cached element reports Removed, so a
				// removed entry is looked up afresh rather than updated.
				if (dataElements[dataType] == null || dataElements[dataType].Removed)
				{
					dataElements[dataType] = SingletonMonoBehavior<PersistentData>.Instance.GetFloatElementForCaching(keyName, collection, type);
				}
				// The lookup still found nothing, so the entry is created with defaultValue +
				// valueToAdd; for example, default 0 plus 2.5 stores 2.5. The new entry is not
				// cached, so the next call looks it up again.
				if (dataElements[dataType] == null)
				{
					SingletonMonoBehavior<PersistentData>.Instance.SetFloat(keyName, collection, type, defaultValue + valueToAdd);
				}
				else if (!dataElements[dataType].Removed)
				{
					// Example: a stored 10 plus 2.5 writes 12.5 through the element itself.
					dataElements[dataType].SetValue(keyName, collection, type, dataElements[dataType].DataValue + valueToAdd );
				}
			}
			else
			{
				// All updates every type slot independently, using the same fetch, create or add
				// rules as the single-type branch.
				for (int i = (int)PersistentData.DataType.Persistent; i < (int)PersistentData.DataType.All; i++)
				{
					int dataType = i;
					if (dataElements[dataType] == null || dataElements[dataType].Removed)
					{
						dataElements[dataType] = SingletonMonoBehavior<PersistentData>.Instance.GetFloatElementForCaching(keyName, collection, (PersistentData.DataType)i);
					}
					if (dataElements[dataType] == null)
					{
						SingletonMonoBehavior<PersistentData>.Instance.SetFloat(keyName, collection, (PersistentData.DataType)i, defaultValue + valueToAdd);
					}
					else if (!dataElements[dataType].Removed)
					{
						dataElements[dataType].SetValue(keyName, collection, (PersistentData.DataType)i, dataElements[dataType].DataValue + valueToAdd);
					}
				}
			}
		}
	}
}
