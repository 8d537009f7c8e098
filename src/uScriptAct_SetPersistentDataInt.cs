/// <summary>
/// Writes an int for a key and collection into the PersistentData singleton, for one data type or,
/// when type is All, for each type from Persistent up to Count. A separate element is cached per
/// type, indexed by its value, and every slot is cleared when the key or collection changes. When a
/// live element exists it is written through SetValue; when none exists, the singleton's SetInt is
/// called instead.
/// </summary>
[NodeToolTip ("Sets the Value associated with the specified Key (if found).")]
[NodeCopyright ("Copyright 2013 by Example Games Inc")]
[NodePath ("Actions/Persistent Data/Int")]
[FriendlyNameAttribute("Set Persistent Int", "Sets the Value associated with the specified Key (if found).")]
public class uScriptAct_SetPersistentDataInt : uScriptLogic
{
	
	// Cached entries.
	PersistentData.DataBase<int>[] dataElements = new PersistentData.DataBase<int>[(int)PersistentData.DataType.Count];
	string cachedKey = null;
	string cachedColleciton = null;

	public bool Out { get { return true; } }
	
	public void In(
		[FriendlyNameAttribute("Key", "The string Key associated with the desired data.")]
		string keyName,
		[FriendlyNameAttribute("Collection", "The Persistent Data Collection associated with the desired data.")]
		[SocketStateAttribute(false, false)]
		[DefaultValue("Default")]
		string collection,
		[FriendlyNameAttribute("Data Type", "The Persistent Data Type of the desired data.")]
		[SocketStateAttribute(false, false)]
		PersistentData.DataType type,
		[FriendlyNameAttribute("Value", "The new value.")]
		int valueData)
	{
		if (keyName != cachedKey || collection != cachedColleciton)
		{
			// Clears the same range of slots that the All loop visits, so that no element from an
			// old key is written to.
			for (PersistentData.DataType _type = PersistentData.DataType.Persistent; _type < PersistentData.DataType.Count; ++_type)
			{
				dataElements[(int)_type] = null;
			}
			cachedKey = keyName;
			cachedColleciton = collection;
		}

		if (PersistentData.InstanceExists)
		{
			// All is expanded into one write per type rather than using a slot of its own.
			if (type != PersistentData.DataType.All)
			{
				int typeIndex = (int)type;

				// A missing or Removed slot triggers a new lookup. If that lookup returns an
				// element still marked Removed, no write happens for this type.
				if (dataElements[typeIndex] == null || dataElements[typeIndex].Removed)
				{
					dataElements[typeIndex] = SingletonMonoBehavior<PersistentData>.Instance.GetIntElementForCaching(keyName, collection, type);
				}

				// When no element exists, the singleton's SetInt stores the value, and the slot
				// remains null until a later call finds an element.
				if (dataElements[typeIndex] == null)
				{
					SingletonMonoBehavior<PersistentData>.Instance.SetInt(keyName, collection, type, valueData);
				}
				else if (!dataElements[typeIndex].Removed)
				{
					dataElements[typeIndex].SetValue(keyName, collection, type, valueData);
				}

			}
			else
			{
				// Each type runs the same lookup and write as the single-type branch, so types
				// that have elements and types that lack them can be mixed in one call.
				for (PersistentData.DataType _type = PersistentData.DataType.Persistent; _type < PersistentData.DataType.Count; ++_type)
				{
					int typeIndex = (int)_type;

					if (dataElements[typeIndex] == null || dataElements[typeIndex].Removed)
					{
						dataElements[typeIndex] = SingletonMonoBehavior<PersistentData>.Instance.GetIntElementForCaching(keyName, collection, _type);
					}

					if (dataElements[typeIndex] == null)
					{
						SingletonMonoBehavior<PersistentData>.Instance.SetInt(keyName, collection, _type, valueData);
					}
					else if (!dataElements[typeIndex].Removed)
					{
						dataElements[typeIndex].SetValue(keyName, collection, _type, valueData);
					}
				}
			}
		}

		return;
	}


}
