using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// <para>Gets a Scene at the specified index from the Scene Manager's Scene list as defined by the editor Build Settings.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2018 by Example Games")]
[NodeToolTipAttribute("Gets a Scene at the specified index from the Scene Manager's Scene list as defined by the editor Build Settings.")]
[FriendlyName("Get Scene With Index", "Gets a Scene at the specified index from the Scene Manager's Scene list as defined by the editor Build Settings.")]
[NodePathAttribute("Actions/Application")]
public class uScriptAct_GetSceneByIndex : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
    /// <summary>
    /// Indexes outside 0 to sceneCountInBuildSettings - 1 return the active scene instead. Callers
    /// cannot tell that fallback from a real match.
    /// </summary>
    public void In([FriendlyName("Index", "The index of the desired Scene within the Scene Manager's Scene list.")] int index, [FriendlyName("Scene", "The Scene at the specified index.")] out Scene scene)
	{
		if(index < 0 || index >= SceneManager.sceneCountInBuildSettings)
		{
			scene = SceneManager.GetActiveScene();
			return;
		}

		// The result comes from SceneManager.GetSceneByBuildIndex for an index already checked
		// against the build list.
		scene = SceneManager.GetSceneByBuildIndex(index);
	}
}
