using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// <para>Gets a Scene with the specified name from the Scene Manager's Scene list as defined by the editor Build Settings.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2018 by Example Games")]
[NodeToolTipAttribute("Gets a Scene with the specified name from the Scene Manager's Scene list as defined by the editor Build Settings.")]
[FriendlyName("Get Scene With Name", "Gets a Scene with the specified name from the Scene Manager's Scene list as defined by the editor Build Settings.")]
[NodePathAttribute("Actions/Application")]
public class uScriptAct_GetSceneByName : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
	/// <summary>
	/// A null or empty name returns the active scene. Any other name is passed to
	/// SceneManager.GetSceneByName as given.
	/// </summary>
	public void In([FriendlyName("Name", "The name of the desired Scene within the Scene Manager's Scene list.")] string name, [FriendlyName("Scene", "The Scene at the specified index.")] out Scene scene)
	{
		if(String.IsNullOrEmpty(name))
		{
			scene = SceneManager.GetActiveScene();
			return;
		}

		// No lookup is performed here beyond the SceneManager call, so its result for unmatched
		// names reaches the output as it is.
		scene = SceneManager.GetSceneByName(name);
	}
}
