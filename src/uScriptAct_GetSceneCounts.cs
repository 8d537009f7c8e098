/*
 * Reports two scene totals in one call: how many scenes are loaded right now and how many are
 * listed in the build settings. Both are read from SceneManager on every call, so nothing is kept
 * between calls.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// <para>Gets the number of loaded and available Scenes from the Scene Manager.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2018 by Example Games")]
[NodeToolTipAttribute("Gets the number of loaded and available Scenes from the Scene Manager.")]
[FriendlyName("Get Scene Counts", "Gets the number of loaded and available Scenes from the Scene Manager.")]
[NodePathAttribute("Actions/Application")]
public class uScriptAct_GetSceneCounts : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
    public void In([FriendlyName("Loaded", "The number of currently loaded Scenes.")] out int loaded,
        [FriendlyName("Available", "The number of available Scenes as defined in the editor Build Settings.")] out int available)
	{
        // Counts loaded scenes only, so with the first scene plus one added additively this is 2,
        // whatever the size of the build list.
        loaded = SceneManager.sceneCount;
        available = SceneManager.sceneCountInBuildSettings;
	}
}
