/*
 * Unpacks a Scene handle into five outputs: build index, name, asset path, loaded flag and root
 * object count. Each value is read from the handle when In runs, so a later load or unload is only
 * seen by calling In again.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// <para>Gets the properties of a Scene structure.</para>
/// </summary>
[NodeCopyrightAttribute("Copyright 2018 by Example Games")]
[NodeToolTipAttribute("Gets the properties of a Scene structure.")]
[FriendlyName("Get Scene Properties", "Gets the properties of a Scene structure.")]
[NodePathAttribute("Actions/Application")]
public class uScriptAct_GetSceneProperties : uScriptLogic
{	
	public bool Out
	{	
		get
		{
			return true;
		}
	}
	
	public void In([FriendlyName("Scene", "The input Scene to get the properties from.")] Scene scene,
		[FriendlyName("Index", "The index with the scene list defined in the Build Settings.")] out int index,
		[FriendlyName("Name", "The name of the Scene.")] out string sceneName,
		[FriendlyName("Path", "The file path to the Scene relative to the project's root.")] out string scenePath,
		[FriendlyName("Is Loaded", "Indicates whether the Scene is currently loaded.")] out bool isLoaded,
		[FriendlyName("Root Count", "The number of Game Objects that exist at the root level of the Scene.")] out int rootCount)
	{
		index = scene.buildIndex;
		sceneName = scene.name;
		scenePath = scene.path;
		isLoaded = scene.isLoaded;
		// Counts only top-level GameObjects; children under those roots are not included.
		rootCount = scene.rootCount;
	}
}
