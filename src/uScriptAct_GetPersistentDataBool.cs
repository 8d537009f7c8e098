/// <summary>
/// Reads a bool for a key and collection from the PersistentData singleton, and falls back to a
/// default the caller supplies. The element found is kept between calls, so repeated reads of the
/// same key skip the lookup. That cached element is dropped when the key or collection changes, and
/// fetched again when it reports Removed.
/// </summary>
[NodeToolTip ("Returns the Value associated with the specified Key (if found).")]
[NodeCopyright ("Copyright 2013 by Example Games Inc")]
[NodePath ("Actions/Persistent Data/Bool")]
[FriendlyNameAttribute("Get Persistent Bool", "Returns the Value associated with the specified Key (if found).")]
public class uScriptAct_GetPersistentDataBool : uScriptLogic
{
	
	// Cached entries.
	PersistentData.DataBase<bool> dataElement = null;
	/// <summary>
	/// Together with the next field, this records which key and collection dataElement belongs to.
	/// </summary>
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
		[FriendlyNameAttribute("Default Value", "(optional) Allows you to specify a value to return if the actual value is not found. Will return false if not specified.")]
		[SocketStateAttribute(false, false)]
		[DefaultValue(false)]
		bool defaultValue,
		[FriendlyNameAttribute("Value", "The returned value.")]
		out bool valueData)
	{
		valueData = defaultValue;

		// A change to either name clears the cached element, so a value from another key is never
		// returned.
		if (keyName != cachedKey || collection != cachedColleciton)
		{
			dataElement = null;
			cachedKey = keyName;
			cachedColleciton = collection;
		}

		if (PersistentData.InstanceExists)
		{
			// Only data types ordered below Count are looked up; for any other value, dataElement
			// keeps whatever was cached before.
			if (type < PersistentData.DataType.Count)
			{
				if (dataElement == null || dataElement.Removed)
				{
					dataElement = SingletonMonoBehavior<PersistentData>.Instance.GetBoolElementForCaching(keyName, collection, type);
				}
			}

			if (dataElement != null)
			{
				// When no element was found, valueData keeps the default set at the top of the
				// method.
				valueData = dataElement.DataValue;
			}
		}

		return;
	}


}
