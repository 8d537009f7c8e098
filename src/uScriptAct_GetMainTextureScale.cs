/*
 * Reads the main texture scale, the UV tiling, from the given Material and returns it as a
 * Vector2.
 */
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodePath("Actions/GameObjects")]
[FriendlyNameAttribute("Get Texture Scale", "Retrieves the texture scale of a specified Material.")]
[NodeToolTip("Retrieves the main texture scale of a Material.")] 
public class uScriptAct_GetMainTextureScale : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Material", "The material from which the main texture scale will be retrieved.")] Material material, [FriendlyNameAttribute("Texture Scale", "The texture scale of the specified material.")] out Vector2 textureScale)
   {
      // A scale of (2,2) means the texture repeats twice along each axis.
      textureScale = material.mainTextureScale;
      return;
   }
}
