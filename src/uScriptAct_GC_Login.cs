/*
 * Starts a Game Center login and reports the outcome through the Succeed or Failed event. In
 * ignores repeat calls while a login is pending. OnLoginComplete reads IsLoggedIn, raises one
 * event and clears the pending flag so that a later In can try again.
 */
using System;
using UnityEngine;

[FriendlyName("Log-In", "Triggers the user log-in for the Game Center.")]
[NodePath("Actions/Game Center")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodeToolTip("Triggers the user log-in for the Game Center.")]
public class uScriptAct_GC_Login : uScriptLogic
{
	private bool immediateOut;
	private bool loginInitiated;

	public bool Out
	{
		get
		{
			return immediateOut;
		}
	}

	[FriendlyName("Succeed")]
    public event uScriptEventHandler LoginSucceed;

	[FriendlyName("Failed")]
    public event uScriptEventHandler LoginFailed;

	public void In()
	{
		// loginInitiated blocks overlapping logins; it stays true until the callback runs or
		// OnDisable clears it.
		if (!loginInitiated)
		{
			OnDisable();
			immediateOut = loginInitiated = true;

			// Without a manager instance loginInitiated stays true, so further In calls do nothing
			// until OnDisable resets it.
			if (SingletonMonoBehavior<GameCenterDataManager>.Instance != null)
			{
				SingletonMonoBehavior<GameCenterDataManager>.Instance.Login(OnLoginComplete);
			}
		}
	}

	public void OnDisable()
	{
		immediateOut = false;
		loginInitiated = false;
	}

	private void OnLoginComplete()
	{
		// A callback that arrives after OnDisable finds the flag cleared and raises no event.
		if (!loginInitiated)
		{
			return;
		}

		bool loggedIn = SingletonMonoBehavior<GameCenterDataManager>.Instance.IsLoggedIn;
		if (loggedIn)
        {
            if (LoginSucceed != null)
            {
                LoginSucceed(this, new EventArgs());
            }
        }
        else if (LoginFailed != null)
        {
            LoginFailed(this, new EventArgs());
        }

        loginInitiated = false;
	}

	public delegate void uScriptEventHandler(object sender, System.EventArgs args);
}
