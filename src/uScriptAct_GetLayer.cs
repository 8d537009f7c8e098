/*
 * Turns the target Game Object's layer index into a single-bit LayerMask, or into an empty mask
 * when no target is given.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodePath("Actions/GameObjects")]
[FriendlyNameAttribute("Get Layer", "Gets the Target Game Object's layer.")]
[NodeToolTip("Gets the Target Game Object's layer.")] 
public class uScriptAct_GetLayer : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target", "The Target Game Object.")] GameObject targetObj, [FriendlyNameAttribute("Layer", "The Layer of the Target Game Object assigned into a Layer Mask.")] out LayerMask layerMask)
   {
      // A mask of 0 selects no layers, and it is what a null target returns.
      layerMask = 0;

      if (null == targetObj)
      {
         return;
      }

      // Get the layer.
      int layerValue = targetObj.layer;
      // Shifting 1 left by the layer index sets that one bit. Layer 8, for example, gives 1 << 8 =
      // 256.
      layerMask = (1 << layerValue);
   }
}
