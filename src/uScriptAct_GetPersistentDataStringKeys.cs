/*
 * Lists the keys of the string entries the PersistentData singleton holds for one collection and
 * data type. When the singleton is missing or returns null, the output is an empty array, so
 * callers can iterate without a null check.
 */
using System.Collections.Generic;

[NodeToolTip ("Returns a list of string key values for a given Collection.")]
[NodeCopyright ("Copyright 2014 by Example Games Inc")]
[NodePath ("Actions/Persistent Data/String")]
[FriendlyNameAttribute("Get Persistent String Keys", "Returns a list of string key values for a given Collection.")]
public class uScriptAct_GetPersistentDataStringKeys : uScriptLogic
{

	public bool Out { get { return true; } }
	
	
	public void In(
		[FriendlyNameAttribute("Collection", "The Persistent Data Collection associated with the desired data.")]
		[DefaultValue("Default")]
		string collection,
		[FriendlyNameAttribute("Data Type", "The Persistent Data Type of the desired data.")]
		PersistentData.DataType type,
		[FriendlyNameAttribute("Key(s)", "The returned list of string keys.")]
		out string[] keyData)
	{
		List<string> keys = null;
		
		if (PersistentData.InstanceExists)
		{
			keys = SingletonMonoBehavior<PersistentData>.Instance.GetStringKeys(collection, type);
		}

		// ToArray copies the keys into a fresh array for the output.
		keyData = (keys != null) ? keys.ToArray() : new string[0];
		
		return;
	}


}
