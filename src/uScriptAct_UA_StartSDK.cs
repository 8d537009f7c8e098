/*
 * Graph node taking an App Identifier string; In does nothing with it, so calling it changes no
 * state and flow continues through Out, which always returns true.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// <para>Configures the Unity Analytics SDK for use with the app.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2015 by Example Games")]
[NodeToolTipAttribute("Configures the Unity Analytics SDK for use with the app.")]
[FriendlyName("Start SDK for App", "Configures the Unity Analytics SDK for use with the app.")]
[NodePathAttribute("Actions/Unity Analytics")]
public class uScriptAct_UA_StartSDK : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}

    public void In([FriendlyName("App Identifier", "A string identifier that correlates to the app definition on the Unity Analytics dashboard.")] string appId)
	{

	}
}
