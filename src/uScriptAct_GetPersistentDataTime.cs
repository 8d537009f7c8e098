/// <summary>
/// Reads a stored time for a key and collection, formats it, and measures how far it lies from a
/// target time. The time is kept as the long produced by DateTime.ToBinary. As in the other
/// getters, the element is cached and fetched again when the key or collection changes or the
/// element is marked Removed. The signed gap in ticks is stored in offset, so the In Past and In
/// Future outputs can report its direction after In returns. Without the singleton, the current UTC
/// time is formatted and the delta is zero.
/// </summary>
[NodeToolTip ("Gets a long integer time value associated with the specified Key (if found). Provides outputs indicateing whether the value is in the future or past. The optional hours, minutes, and seconds values provide the offset of the value from the current time.")]
[NodeCopyright ("Copyright 2013 by Example Games Inc")]
[NodePath ("Actions/Persistent Data/Time")]
[FriendlyNameAttribute("Get Persistent Time", "Gets a long integer time value associated with the specified Key (if found). Provides outputs indicateing whether the value is in the future or past. The optional hours, minutes, and seconds values provide the offset of the value from the current time.")]
public class uScriptAct_GetPersistentDataTime : uScriptLogic
{
	
	// Cached entries.
	PersistentData.DataBase<long> dataElement = null;
	string cachedKey = null;
	string cachedColleciton = null;
	/// <summary>
	/// Ticks of the stored time minus the target time from the last call; a positive value means
	/// the stored time is later.
	/// </summary>
	private long offset = 0;
	
	/// <summary>
	/// Zero counts as past, so a stored time equal to the target fires In Past and not In Future.
	/// </summary>
	[FriendlyNameAttribute("In Past")]
	public bool InPast { get { return (offset <= 0); } }
	
	[FriendlyNameAttribute("In Future")]
	public bool InFuture { get { return (offset > 0); } }
	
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
		[FriendlyNameAttribute("Target Date/Time", "Specifies a Target Time to which the time differential values will be relative. Assumed to be local time. If not specified or invalid (not in a valid System.DateTime format) then the current system date / time will be used.")]
		string relativeTime,
		[FriendlyNameAttribute("Time", "Outputs the time associated with the Key using the specified Format. If the Key is not found then the current time will be provided.")]
		[SocketStateAttribute(false, false)]
		out string timeString,
		[FriendlyNameAttribute("Time Format", "The Time format string. Must be a supported System.DateTime string. Examples:\nd: 6/15/2008 \nD: Sunday, June 15, 2008 \nf: Sunday, June 15, 2008 9:15 PM \nF: Sunday, June 15, 2008 9:15:07 PM \ng: 6/15/2008 9:15 PM \nG: 6/15/2008 9:15:07 PM \nm: June 15 \no: 2008-06-15T21:15:07.0000000 \nR: Sun, 15 Jun 2008 21:15:07 GMT \ns: 2008-06-15T21:15:07 \nt: 9:15 PM \nT: 9:15:07 PM \nu: 2008-06-15 21:15:07Z \nU: Monday, June 16, 2008 4:15:07 AM \ny: June, 2008 \n \n'h:mm:ss.ff t': 9:15:07.00 P \n'd MMM yyyy': 15 Jun 2008 \n'HH:mm:ss.f': 21:15:07.0  \n'dd MMM HH:mm:ss': 15 Jun 21:15:07 \n'HH:mm:ss.ffffzzz': 21:15:07.0000-07:00")]
		[DefaultValue("hh:mm:ss")]
		[SocketStateAttribute(false, false)]
		string timeFormat,
		[FriendlyNameAttribute("Time Delta", "Outputs the delta of the time associated with the Key to the current time.")]
		out string timeDifferential,
		[FriendlyNameAttribute("Hours", "(optional) Outputs to time differential to the value associated with Key in hours.")]
		[SocketStateAttribute(false, false)]
		out int hours,
		[FriendlyNameAttribute("Minutes", "(optional) Outputs to time differential to the value associated with Key in minutes.")]
		[SocketStateAttribute(false, false)]
		out int minutes,
		[FriendlyNameAttribute("Seconds", "(optional) Outputs to time differential to the value associated with Key in seconds.")]
		[SocketStateAttribute(false, false)]
		out int seconds)
	{
		// These are reset first, so a call without the singleton leaves In Past true and all three
		// numeric outputs at zero.
		offset = 0;
		hours = minutes = seconds = 0;

		if (keyName != cachedKey || collection != cachedColleciton)
		{
			dataElement = null;
			cachedKey = keyName;
			cachedColleciton = collection;
		}

		if (PersistentData.InstanceExists)
		{
			// The fallback is the current UTC time, so a key that is not found gives a delta near
			// zero instead of an error.
			long valueData = System.DateTime.UtcNow.ToBinary();

			if (type < PersistentData.DataType.Count)
			{
				if (dataElement == null || dataElement.Removed)
				{
					dataElement = SingletonMonoBehavior<PersistentData>.Instance.GetLongElementForCaching(keyName, collection, type);
				}
			}

			if (dataElement != null)
			{
				valueData = dataElement.DataValue;
			}

			// Get the date and time.
			System.DateTime dt = System.DateTime.FromBinary(valueData);
			
			// Set the reletive time.
			System.DateTime targetTime = System.DateTime.UtcNow;
			// An empty or unparsable target falls back to UtcNow. A parsed target is treated as
			// local and converted to UTC, so both sides of the subtraction are on the same clock.
			if (!string.IsNullOrEmpty(relativeTime)){
				if (!System.DateTime.TryParse (relativeTime, out targetTime)){
					targetTime = System.DateTime.UtcNow;
				} else {
					//Convert the target time from local time to UTC time
					targetTime = targetTime.ToUniversalTime ();
				}
			}

			// The stored value is formatted in the kind restored by FromBinary, which is UTC for
			// values written from UtcNow.
			timeString = dt.ToString(timeFormat);		
			System.TimeSpan rt = dt.Subtract (targetTime);

			// The sign is taken from the components, days included, because the formatted values
			// are absolute.
			bool neg = ((rt.Days < 0) || (rt.Hours < 0) || (rt.Minutes < 0) || (rt.Seconds < 0));
			// Example: a gap of -1 day, -2 h, -3 min and -4 s gives neg true and the text
			// "-26:03:04". Whole days are folded into the hour field, which can grow past two
			// digits.
			timeDifferential = string.Format(neg ? @"-{0:00}:{1:00}:{2:00}" : @"{0:00}:{1:00}:{2:00}",(UnityEngine.Mathf.Abs(rt.Hours) + UnityEngine.Mathf.Abs (rt.Days * 24)),UnityEngine.Mathf.Abs (rt.Minutes),UnityEngine.Mathf.Abs (rt.Seconds));
			
			// Set the offset.
			offset = rt.Ticks;

			// Hours fold in days in the same way but keep their sign, so the same example gives
			// hours -26, minutes -3 and seconds -4.
			hours =  rt.Hours + rt.Days * 24;
			minutes = rt.Minutes; 
			seconds = rt.Seconds; 
		}
		else
		{
			// TimeSpan.Zero formats as "00:00:00", the same shape as a non-negative delta above.
			timeString = System.DateTime.UtcNow.ToString(timeFormat);
			timeDifferential = System.TimeSpan.Zero.ToString();
		}

		return;
	}


}
