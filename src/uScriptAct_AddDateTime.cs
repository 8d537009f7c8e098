/*
 * Parses a date/time string, shifts it by whole days, hours, minutes and seconds, and writes it
 * back as text in the requested format. Input that is null, empty or not readable by
 * DateTime.TryParse comes back unchanged, and no time zone conversion happens.
 */
using UnityEngine;
using System;

[FriendlyName("Add Date Time", "Adds the integer time components to Date/Time. No changes to time zone will be made. Time strings should be in a supported System.DateTime format. ")]
[NodePath("Actions/Time")]
[NodeToolTip("Adds the integer time components to Date/Time. No changes to time zone will be made. Time strings should be in a supported System.DateTime format. ")]
[NodeCopyright("Copyright 2013 by Sample Studio")]
public class uScriptAct_AddDateTime : uScriptLogic
{

	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In([FriendlyName("Date/Time", "Date and Time string that must be in a supported format of System.DateTime.") ]string timeString, 
					[FriendlyName("Days", "Days to add to Date/Time.") ]int days, 
					[FriendlyName("Hours", "Hours to add to Date/Time.") ]int hours, 
					[FriendlyName("Minutes", "Minutes to add to Date/Time.") ]int minutes, 
					[FriendlyName("Seconds", "Seconds to add to Date/Time.") ]int seconds,
					[SocketState(false, false)][FriendlyName("Result Time Format", "The Time format string. Must be a supported System.DateTime string. Examples:\nd: 6/15/2008 \nD: Sunday, June 15, 2008 \nf: Sunday, June 15, 2008 9:15 PM \nF: Sunday, June 15, 2008 9:15:07 PM \ng: 6/15/2008 9:15 PM \nG: 6/15/2008 9:15:07 PM \nm: June 15 \no: 2008-06-15T21:15:07.0000000 \nR: Sun, 15 Jun 2008 21:15:07 GMT \ns: 2008-06-15T21:15:07 \nt: 9:15 PM \nT: 9:15:07 PM \nu: 2008-06-15 21:15:07Z \nU: Monday, June 16, 2008 4:15:07 AM \ny: June, 2008 \n \n'h:mm:ss.ff t': 9:15:07.00 P \n'd MMM yyyy': 15 Jun 2008 \n'HH:mm:ss.f': 21:15:07.0  \n'dd MMM HH:mm:ss': 15 Jun 21:15:07 \n'HH:mm:ss.ffffzzz': 21:15:07.0000-07:00")][DefaultValue("G")]string timeFormat,
					[FriendlyName("Result", "Outputs the new Date/Time.")]out string timeResult)
	{
		// Preset to the input so every path that skips the arithmetic still assigns the out value,
		// with the original text.
		timeResult = timeString;
		
		if(string.IsNullOrEmpty(timeString) == false)
		{
			DateTime newDateTime = DateTime.Now;
			// Parsing and ToString both use the current culture; the DateTime.Now seed is replaced
			// by TryParse whether or not parsing succeeds.
			if(DateTime.TryParse(timeString, out newDateTime))
			{
				// Negative counts subtract. A result outside the DateTime range makes these Add
				// calls throw ArgumentOutOfRangeException. Example: 6/15/2008 9:15:07 PM with
				// hours 3 and format G gives 6/16/2008 12:15:07 AM under en-US.
				newDateTime = newDateTime.AddDays(days);
				newDateTime = newDateTime.AddHours(hours);
				newDateTime = newDateTime.AddMinutes(minutes);
				newDateTime = newDateTime.AddSeconds(seconds);
				
				timeResult = newDateTime.ToString(timeFormat);
			}
		}
	}
}
