/// <summary>
/// Resets or deletes stored time entries, held as longs by the PersistentData singleton, for a list
/// of keys in one collection and data type. Nothing happens unless the singleton exists and the key
/// array is non-null. Each key is handled on its own, so an empty array changes nothing.
/// </summary>
[NodeToolTip ("Clears persistent data in memory associated with the specified Key(s) from a given Collection.")]
[NodeCopyright ("Copyright 2013 by Example Games Inc")]
[NodePath ("Actions/Persistent Data/Time")]
[FriendlyNameAttribute("Clear Persistent Time", "Clears persistent data in memory associated with the specified Key(s) from a given Collection.")]
public class uScriptAct_ClearPersistentDataTime : uScriptLogic
{

	/// <summary>
	/// The output fires on every call, whether or not any entry was changed.
	/// </summary>
	public bool Out { get { return true; } }
	
	
	public void In(
		[FriendlyNameAttribute("Key(s)", "The string Key associated with the data to be cleared.")]
		string[] keyNames,
		[FriendlyNameAttribute("Collection", "The Persistent Data Collection associated with the desired data.")]
		[SocketStateAttribute(false, false)]
		[DefaultValue("Default")]
		string collection,
		[FriendlyNameAttribute("Data Type", "The Persistent Data Type of the desired data.")]
		[SocketStateAttribute(false, false)]
		PersistentData.DataType type,
		[FriendlyNameAttribute("Remove Values", "(optional) Indicates that the values associated with the Key(s) should be removed from Persistent Data.")]
		[SocketStateAttribute(false, false)]
		bool removeValues,
		[FriendlyNameAttribute("Reset Value", "(optional) Allows for a specific reset value for the data associate with the Key(s).\nNOTE - downcasting to int due to uScript not supporting long int variables.")]
		[DefaultValue(0)]
		[SocketStateAttribute(false, false)]
		 int resetValue)
	{
		if (PersistentData.InstanceExists && keyNames != null)
		{
			for (int i = 0; i < keyNames.Length; i++)
			{
				// removeValues applies to every key in the array: each one is deleted, or each one
				// has the int resetValue written to it through SetLong.
				if (removeValues)
				{
					SingletonMonoBehavior<PersistentData>.Instance.RemoveLong(keyNames[i], collection, type);
				}
				else
				{
					SingletonMonoBehavior<PersistentData>.Instance.SetLong(keyNames[i], collection, type, resetValue);
				}
			}
		}
		
		
	}


}
