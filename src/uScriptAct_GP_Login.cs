/*
 * Starts Google Play Games authentication and reports the result through the Succeed and Failed
 * events. In sets both flags and calls Authenticate with OnLoginComplete as the callback, which
 * raises one event and clears loginInitiated. A second In while a login is pending does nothing.
 * OnDisable resets both flags, and any callback that arrives after the reset is dropped.
 */
using System;
using GooglePlayGames;
using UnityEngine;

[NodeToolTip("Triggers the user log-in for the Google Play SDK.")]
[NodePath("Actions/Google Play")]
[FriendlyName("Log-In", "Triggers the user log-in for the Google Play SDK.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GP_Login : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, System.EventArgs args);

	private bool immediateOut = false;
	private bool loginInitiated = false;
   /// <summary>
   /// Out is false until the first In, then stays true even after the callback, because
   /// OnLoginComplete clears only loginInitiated; OnDisable sets it false again.
   /// </summary>
   public bool Out { get{ return immediateOut; } }

   public void In(  )
   {
		if(!loginInitiated)
		{
			// OnDisable is reused here to reset both flags before they are set again.
			OnDisable();
			immediateOut = loginInitiated = true;
			// If Instance is null, both flags stay set and no callback comes, so later In calls
			// are ignored until OnDisable runs.
			if(null != (PlayGamesPlatform.Instance))
			{
				// Plugin debug logging follows whether this is a development build.
				PlayGamesPlatform.DebugLogEnabled = UnityEngine.Debug.isDebugBuild;
				PlayGamesPlatform.Instance.Authenticate(OnLoginComplete);
			}
		}
   }
	
	[FriendlyName("Succeed")]
	public event uScriptEventHandler LoginSucceed;

	[FriendlyName("Failed")]
	public event uScriptEventHandler LoginFailed;

	public void OnDisable()
	{
		immediateOut = false;
		loginInitiated = false;
	}

	private void OnLoginComplete(bool result)
	{
		// Results that arrive after OnDisable cleared the flag raise no event.
		if(!loginInitiated) return;
		if(result)
		{
			if(LoginSucceed != null)
			{
				LoginSucceed(this, System.EventArgs.Empty);
			}
		}
		else if(LoginFailed != null)
		{
			LoginFailed(this, System.EventArgs.Empty);
		}
		// Cleared after the event fires, so a new In can start another login.
		loginInitiated = false;
	}
}
