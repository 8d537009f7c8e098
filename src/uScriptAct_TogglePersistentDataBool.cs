/*
 * Flips a boolean stored under a key and collection in PersistentData, for one data type or every
 * type below All. Looked-up elements are cached per type, dropped when the key or collection
 * changes, and refetched when empty or marked Removed. When no element exists the toggle starts
 * from defaultValue, so the stored value becomes its negation.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// <para>Toggles the Value associated with the specified Key (if found).</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2013 by Example Games")]
[NodeToolTipAttribute("Toggles the Value associated with the specified Key (if found).")]
[FriendlyName("Toggle Persistent Bool", "Toggles the Value associated with the specified Key (if found).")]
[NodePathAttribute("Actions/Persistent Data/Bool")]
public class uScriptAct_TogglePersistentDataBool : uScriptLogic
{
	private string cachedKey;
	private string cachedColleciton;
    /// <summary>
    /// One cached element per data type, indexed by the enum value and tied to cachedKey and
    /// cachedColleciton.
    /// </summary>
    private PersistentData.DataBase<bool>[] dataElements = new PersistentData.DataBase<bool>[(int)PersistentData.DataType.Count];
	
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
    public void In([FriendlyName("Key", "The string Key associated with the desired data.")] string keyName,
		[DefaultValue("Default")]
        [FriendlyName("Collection", "The Persistent Data Collection associated with the desired data.")]
        [SocketState(false, false)] string collection,
        [FriendlyName("Data Type", "The Persistent Data Type of the desired data.")]
        [SocketState(false, false)] PersistentData.DataType type,
        [FriendlyName("Default Value", "(optional) Allows you to specify a value to return if the actual value is not found. Will return false if not specified.")]
        [DefaultValue(false)]
        [SocketState(false, false)] bool defaultValue)
	{
		// Any change of key or collection clears every slot below All, so elements from a previous
		// key are never flipped.
		if(keyName != this.cachedKey || collection != this.cachedColleciton)
		{
			for(PersistentData.DataType i = 0; i < PersistentData.DataType.All; ++i)
            {
				this.dataElements[(int)i] = null;
			}
			this.cachedKey = keyName;
			this.cachedColleciton = collection;
		}

		if(PersistentData.InstanceExists)
		{
			if(type != PersistentData.DataType.All)
			{
				int index = (int)type;

				// Update the cache if the cached element has been removed.
				if(this.dataElements[index] == null || this.dataElements[index].Removed)
				{
					this.dataElements[index] = PersistentData.Instance.GetBoolElementForCaching(keyName, collection, type);
				}

				// If the element does not exist create it, otherwise simply update it.
				if(this.dataElements[index] == null)
				{
					// With no stored value the toggle is applied to defaultValue: the default
					// false stores true, as if false had been saved and then flipped.
					PersistentData.Instance.SetBool(keyName, collection, type, !defaultValue);
				}
                else if (!this.dataElements[index].Removed)
				{
					// Reads the element's current DataValue and writes back its negation, so true
					// becomes false and the next call restores true.
					this.dataElements[index].SetValue(keyName, collection, type, !this.dataElements[index].DataValue);
				}
			}
			else
			{
                for (PersistentData.DataType i = 0; i < PersistentData.DataType.All; ++i)
				{
					int index = (int)i;

					// Update the cache if the cached element has been removed.
					if(this.dataElements[index] == null || this.dataElements[index].Removed)
					{
						this.dataElements[index] = PersistentData.Instance.GetBoolElementForCaching(keyName, collection, i);
					}

					// If the element does not exist create it, otherwise simply update it.
					if(this.dataElements[index] == null)
					{
						// Each type lacking an element gets !defaultValue on its own, while
						// existing types flip from their own values, so after one call under All
						// the types can hold different values.
						PersistentData.Instance.SetBool(keyName, collection, i, !defaultValue);
					}
					else if(!this.dataElements[index].Removed)
					{
						this.dataElements[index].SetValue(keyName, collection, i, !this.dataElements[index].DataValue);
					}
				}
			}
		}
	}
}
