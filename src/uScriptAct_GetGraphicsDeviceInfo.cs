/*
 * Copies four graphics facts from Unity's SystemInfo into out parameters: the device name, the API
 * version string, approximate graphics memory and the shader level.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodePath("Actions/Application")]
[FriendlyNameAttribute("Get Graphics Info", "Gets the device's graphics information found in Systeminfo.")]
[NodeToolTip("Gets the device's graphics information.")] 
public class uScriptAct_GetGraphicsDeviceInfo : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Name", "The name of the graphics device. This is the name of user's graphics card, as reported by the graphics driver.")] out string graphicsDeviceName, [FriendlyNameAttribute("Version", "The graphics API version supported by the graphics device. In case of OpenGL API, the returned string will contain 'OpenGL' followed by version in 'major.minor' format, followed by full version string in square brackets.")] out string graphicsDeviceVersion, [FriendlyNameAttribute("Memory", "This is the approximate amount of graphics memory in megabytes.")] out int graphicsMemorySize, [FriendlyNameAttribute("Shader Level", "This is approximate 'shader capability' level of the graphics device, expressed in DirectX shader model terms.")] out int graphicsShaderLevel)
   {
      // Every value is read fresh from SystemInfo on each call and nothing is cached here, so each
      // call returns what the runtime reports at that moment.
      graphicsDeviceName = SystemInfo.graphicsDeviceName;
      graphicsDeviceVersion = SystemInfo.graphicsDeviceVersion;
      // The memory size is an approximate whole number of megabytes, so a card with 2 GB would
      // come through as a figure near 2048.
      graphicsMemorySize = SystemInfo.graphicsMemorySize;
      graphicsShaderLevel = SystemInfo.graphicsShaderLevel;
   }
}
