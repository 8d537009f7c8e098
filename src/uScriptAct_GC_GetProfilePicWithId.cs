/*
 * Looks up a Game Center user's profile picture by id and either hands back a locally cached
 * picture at once or waits for an asynchronous request to finish. In clears any earlier state and
 * asks the data manager's cache first. A cache hit marks completion as handled; a miss starts a
 * request whose callback stores the picture and sets the same flag. DrivenUpdate stays active
 * while a request is pending and turns that flag into Succeed or Failed, depending on whether the
 * picture is non-null. OnDisable clears all state so that a new request can start.
 */
using UnityEngine;

[FriendlyName("Get Profile Pic With User Id", "Gets the profile pic of a Game Center user with the specified Id if currently loaded. If the user's profile pic is cached locally then the action will complete immediate. Otherwise this action will not trigger success for failure until the pic request has completed.")]
[NodeCopyright("Copyright 2014 by Bluepeak Studio")]
[NodePath("Actions/Game Center")]
[NodeToolTip("Gets the profile pic of a Game Center user with the specified Id if currently loaded. If the user's profile pic is cached locally then the action will complete immediate. Otherwise this action will not trigger success for failure until the pic request has completed.")]
public class uScriptAct_GC_GetProfilePicWithId : uScriptLogic
{
	/// <summary>
	/// True only between In starting a request and the next DrivenUpdate, so Out fires once for
	/// each started request.
	/// </summary>
	private bool immediateOut;
	private bool requestInitiated;
	private bool requestCompleted;
	private bool requestSucceed;
	private bool completionHandled;

	private Texture2D cachedProfilePic;

	public bool Out
	{
		get
		{
			return immediateOut;
		}
	}

	public bool Succeed
	{
		get
		{
			return requestCompleted && requestSucceed;
		}
	}

	public bool Failed
	{
		get
		{
			return requestCompleted && !requestSucceed;
		}
	}

	public void In
	(
		[FriendlyName("User Id", "The identifier for the Game Center user. ")] string id,
		[FriendlyName("Profile Pic", "The profile picture the Game Center user with the specified id.")]out Texture2D profilePic
	)
	{
		// A new request starts only when none is pending, meaning none was ever started or the
		// last one has completed. Calls made while waiting just return the picture currently held.
		if (!requestInitiated || requestCompleted)
		{
			if (!string.IsNullOrEmpty(id))
			{
				// Clears the previous request's flags first; without this, requestCompleted would
				// stay true and Succeed or Failed would keep reporting the old result.
				OnDisable();
				immediateOut = requestInitiated = true;

				SingletonMonoBehavior<GameCenterDataManager>.Instance.Data.GetProfilePicWithId(id, out cachedProfilePic); // Check for cached data first.
				if (cachedProfilePic != null)
				{
					// A cache hit skips the network request; the next DrivenUpdate sees this flag
					// and reports success.
					completionHandled = true;
				}
				else
				{
					SingletonMonoBehavior<GameCenterDataManager>.Instance.RequestProfilePic(id, OnPicRequestComplete);
				}
			}
		}

		// A null or empty id leaves all state untouched, so the output is whatever picture is
		// currently held, which may be null.
		profilePic = cachedProfilePic;
	}

	[Driven]
	public bool DrivenUpdate(out Texture2D profilePic)
	{
		immediateOut = false;
		profilePic = cachedProfilePic;

		// This branch runs only once per completion, because it sets requestCompleted and later
		// calls fall through to the else branch. A callback that delivered a null picture ends as
		// Failed.
		if (completionHandled && !requestCompleted)
		{
			requestSucceed = profilePic != null;
			requestCompleted = true;
			return true;
		}
		else
		{
			// Keeps the node driven while a started request is still waiting for its callback.
			return requestInitiated && !requestCompleted;
		}
	}

	public void OnDisable()
	{
		immediateOut = false;
		requestInitiated = false;
		requestCompleted = false;
		requestSucceed = false;
		completionHandled = false;
		cachedProfilePic = null;
	}

	/// <summary>
	/// Stores the delivered picture and flags completion; the result is reported by the next
	/// DrivenUpdate, not here.
	/// </summary>
	private void OnPicRequestComplete(string id, Texture2D pic)
	{
		cachedProfilePic = pic;
		completionHandled = true;
	}
}
