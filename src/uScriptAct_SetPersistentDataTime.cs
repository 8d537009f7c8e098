using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// <para>Sets a long integer time value associated with the specified Key (if found) to the current time. The optional hours, minutes, and seconds values can be used to offset the value from the current time. </para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2013 by Example Games")]
[FriendlyName("Set Persistent Time", "Sets a long integer time value associated with the specified Key (if found) to the current time. The optional hours, minutes, and seconds values can be used to offset the value from the current time.")]
[NodeToolTipAttribute("Sets a long integer time value associated with the specified Key (if found) to the current time. The optional hours, minutes, and seconds values can be used to offset the value from the current time.")]
[NodePathAttribute("Actions/Persistent Data/Time")]
public class uScriptAct_SetPersistentDataTime : uScriptLogic
{
	/// <summary>
	/// These fields key the element cache. Changing the key or collection drops the cached
	/// elements.
	/// </summary>
	private string cachedKey;
	private string cachedColleciton;
    /// <summary>
    /// One slot per DataType value below All, indexed by the enum's integer value.
    /// </summary>
    private PersistentData.DataBase<long>[] dataElements = new PersistentData.DataBase<long>[(int)PersistentData.DataType.Count];
	
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
    /// <summary>
    /// Stores the current UTC time plus the offsets as a long. Offsets may be negative. For
    /// example, hours 1 and minutes -30 store a time 30 minutes ahead.
    /// </summary>
    public void In([FriendlyName("Key", "The string Key associated with the desired data.")] string keyName,
		[DefaultValue("Default")]
        [FriendlyName("Collection", "The Persistent Data Collection associated with the desired data.")]
        [SocketState(false, false)] string collection,
        [FriendlyName("Data Type", "The Persistent Data Type of the desired data.")]
        [SocketState(false, false)] PersistentData.DataType type,
        [FriendlyName("Hours", "(optional) Offset to the current time in hours.")]
        [SocketState(false, false)] int hours,
        [FriendlyName("Minutes", "(optional) Offset to the current time in minutes.")]
        [SocketState(false, false)] int minutes,
        [FriendlyName("Seconds", "(optional) Offset to the current time in seconds.")]
        [SocketState(false, false)] int seconds)
    {
		// The cache is reset before the instance check, so the cache follows the latest key even
		// when nothing is written.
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
			// UTC is used so the stored value does not shift with the device's time zone.
			DateTime now = DateTime.UtcNow;

			// The offsets are added one unit at a time. A result outside DateTime's range makes
			// these calls throw ArgumentOutOfRangeException.
			now = now.AddHours(hours);
			now = now.AddMinutes(minutes);
			now = now.AddSeconds(seconds);

			// ToBinary keeps the Kind along with the ticks, so DateTime.FromBinary restores a UTC
			// value. Readers must decode the value that way, not as plain ticks.
			long valueData = now.ToBinary();

			if(type != PersistentData.DataType.All)
			{
				int index = (int)type;

				// Update the cache if the cached element has been removed.
				if(this.dataElements[index] == null || this.dataElements[index].Removed)
				{
					this.dataElements[index] = PersistentData.Instance.GetLongElementForCaching(keyName, collection, type);
				}

				// If the element does not exist create it, otherwise simply update it.
				if(this.dataElements[index] == null)
				{
					PersistentData.Instance.SetLong(keyName, collection, type, valueData);
				}
                else if (!this.dataElements[index].Removed)
				{
					this.dataElements[index].SetValue(keyName, collection, type, valueData);
				}
			}
			else
			{
                // With All, every type receives the same timestamp, computed once above.
                for (PersistentData.DataType i = 0; i < PersistentData.DataType.All; ++i)
				{
					int index = (int)i;

					// Update the cache if the cached element has been removed.
					if(this.dataElements[index] == null || this.dataElements[index].Removed)
					{
						this.dataElements[index] = PersistentData.Instance.GetLongElementForCaching(keyName, collection, i);
					}

					// If the element does not exist create it, otherwise simply update it.
					if(this.dataElements[index] == null)
					{
						PersistentData.Instance.SetLong(keyName, collection, i, valueData);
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
