/*
 * Declares a leaderboard display node whose In accepts a time scope and a leaderboard id. Its body
 * is empty, so it only passes flow to Out, which is always true.
 */
using System.ComponentModel;
using UnityEngine;

[FriendlyName("Display Leaderboard", "Triggers the opening of the Game Center leaderboard display if the user is currently logged in")]
[NodeCopyright("Copyright 2015 by Bluepeak Studio")]
[NodePath("Actions/Game Center")]
[NodeToolTip("Triggers the opening of the Game Center leaderboard display if the user is currently logged in.")]
public class uScriptAct_GC_ShowLeaderboardDisplay : uScriptLogic
{
	/// <summary>
	/// Today is pinned to 0, so Week is 1 and AllTime is 2; AllTime is the default value that the
	/// In parameter declares.
	/// </summary>
	public enum TimeScope
	{
		Today = 0,
		Week,
		AllTime
	};

	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In
	(
		[FriendlyName("Time Scope", "Optional parameter for specifying a specific time scope for the scores of the leaderboard to display.")]
		[SocketState(false, false), DefaultValue(TimeScope.AllTime)]
		TimeScope timeScope,
		[FriendlyName("Leaderboard", "The Id of the leaderboard within Game Center to which the score to beat is associated.")]
		string leaderboardId
	)
	{
	}
}
