/*
 * Reads the main texture offset, a UV shift, from the given Material and returns it as a Vector2.
 */
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodePath("Actions/GameObjects")]
[FriendlyNameAttribute("Get Texture Offset", "Retrieves the texture offset of a specified Material.")]
[NodeToolTip("Retrieves the main texture offset of a Material.")] 
public class uScriptAct_GetMainTextureOffset : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Material", "The material from which the main texture offset will be retrieved.")] Material material, [FriendlyNameAttribute("Texture Offset", "The texture offset of the specified material.")] out Vector2 textureOffset)
   {
      // The offset applies to the material's main texture, with x and y shifting along U and V.
      textureOffset = material.mainTextureOffset;
      return;
   }
}
