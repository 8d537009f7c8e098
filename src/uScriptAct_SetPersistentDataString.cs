/*
 * Writes a string value under a key and collection into the PersistentData store, either for one
 * data type or for every type below All. Elements fetched from the store are cached per data type,
 * indexed by the enum value, and the cache is reset whenever the key or collection differs from
 * the previous call. A missing element is created through SetString; an existing one is updated in
 * place through SetValue. Nothing is written when no PersistentData instance exists.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// <para>Sets the Value associated with the specified Key (if found).</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2013 by Example Games")]
[NodeToolTipAttribute("Sets the Value associated with the specified Key (if found).")]
[FriendlyName("Set Persistent String", "Sets the Value associated with the specified Key (if found).")]
[NodePathAttribute("Actions/Persistent Data/String")]
public class uScriptAct_SetPersistentDataString : uScriptLogic
{
	private string cachedKey;
	private string cachedColleciton;
    /// <summary>
    /// One slot per data type, sized by Count; slot i holds the element for DataType i under
    /// cachedKey and cachedColleciton.
    /// </summary>
    private PersistentData.DataBase<string>[] dataElements = new PersistentData.DataBase<string>[(int)PersistentData.DataType.Count];
	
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
        [FriendlyName("Value", "The new value.")] string valueData)
    {
		// String != compares by value, so an equal key string keeps the cache; any change clears
		// every slot below All.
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
					// The fetch may return null when no element exists yet, which sends the write
					// down the create path.
					this.dataElements[index] = PersistentData.Instance.GetStringElementForCaching(keyName, collection, type);
				}

				// If the element does not exist create it, otherwise simply update it.
				if(this.dataElements[index] == null)
				{
					PersistentData.Instance.SetString(keyName, collection, type, valueData);
				}
                else if (!this.dataElements[index].Removed)
				{
					// Because Removed is tested again after the refetch, a slot still flagged
					// Removed receives no write for this type.
					this.dataElements[index].SetValue(keyName, collection, type, valueData);
				}
			}
			else
			{
                // All stands for every type below it, each with its own cache slot and the same
                // create-or-update rule as the single-type branch.
                for (PersistentData.DataType i = 0; i < PersistentData.DataType.All; ++i)
				{
					int index = (int)i;

					// Update the cache if the cached element has been removed.
					if(this.dataElements[index] == null || this.dataElements[index].Removed)
					{
						this.dataElements[index] = PersistentData.Instance.GetStringElementForCaching(keyName, collection, i);
					}

					// If the element does not exist create it, otherwise simply update it.
					if(this.dataElements[index] == null)
					{
						PersistentData.Instance.SetString(keyName, collection, i, valueData);
					}
					else if(!this.dataElements[index].Removed)
					{
						this.dataElements[index].SetValue(keyName, collection, i, valueData);
					}
				}
			}
		}
	}
}
