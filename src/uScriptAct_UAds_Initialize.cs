/*
 * Starts Unity Ads when the platform supports it and it is not yet initialized, passing
 * androidAppId as the game id and enabling test mode in debug builds.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// <para>Initializes Unity Ads for use with this app.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2015 by Example Games")]
[NodeToolTipAttribute("Initializes Unity Ads for use with this app.")]
[FriendlyName("Initialize", "Initializes Unity Ads for use with this app.")]
[NodePathAttribute("Actions/Unity Ads")]
public class uScriptAct_UAds_Initialize : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}

    public void In([FriendlyName("App Identifier (iOS)", "A string identifier that correlates to the app definition for iOS on the Unity Ads dashboard.")] string iOSAppId,
		[FriendlyName("App Identifier (Android)", "A string identifier that correlates to the app definition for Android on the Unity Ads dashboard.")] string androidAppId)
    {
		// The isInitialized check makes repeat calls skip initialization, so only the first
		// supported call starts the SDK.
		if(UnityEngine.Advertisements.Advertisement.isSupported && !UnityEngine.Advertisements.Advertisement.isInitialized)
		{
            UnityEngine.Advertisements.Advertisement.Initialize(androidAppId, Debug.isDebugBuild);
		}

        // Runs on every call, even when ads are unsupported or already initialized, so debug mode
        // always follows the build type.
        UnityEngine.Advertisements.Advertisement.debugMode = Debug.isDebugBuild;
    }
}
