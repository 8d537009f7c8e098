/*
 * Reads the target Game Object's rotation into the out parameter, taking its local rotation when
 * Space.Self is passed and its world rotation for any other Space value.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodePath("Actions/GameObjects")]
[FriendlyNameAttribute("Get Rotation", "Gets the rotation (Quaternion) of an individual Game Object.")]
[NodeToolTip("Gets the rotation (Quaternion) of an individual Game Object.")] 
public class uScriptAct_GetGameObjectRotation : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target", "The Game Object that will have its transform modified.")] GameObject target, [FriendlyNameAttribute("Rotation", "The rotation (Quaternion) of the Target Game Object.")] out Quaternion rotation, [FriendlyNameAttribute("Space", "Space to of the provided Rotation.")][SocketState(false, false)] Space coordinateSystem)
   {
      if (target == null)
      {
         // Quaternion.identity, which is no rotation, is the fallback for a null target, so the
         // output is still a valid rotation that later nodes can multiply or apply.
         rotation = Quaternion.identity;
         return;
      }

      rotation = (coordinateSystem == Space.Self ? target.transform.localRotation : target.transform.rotation);
   }
}
