/*
 * Graph action node that returns, through its Scene output, whichever scene SceneManager reports
 * as active at the moment In is called; Out always returns true so flow continues.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// <para>Gets the currently active Scene.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2018 by Example Games")]
[NodeToolTipAttribute("Gets the currently active Scene.")]
[FriendlyName("Get Active Scene", "Gets the currently active Scene.")]
[NodePathAttribute("Actions/Application")]
public class uScriptAct_GetActiveScene : uScriptLogic
{
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
    public void In([FriendlyName("Scene", "The currently active Scene.")] out Scene scene)
	{
        scene = SceneManager.GetActiveScene();
	}
}
