/*
 * Reads the target Game Object's position into the out parameter, taking its local position when
 * Space.Self is passed and its world position for any other Space value.
 */
using System;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodePath("Actions/GameObjects")]
[FriendlyNameAttribute("Get Position", "Gets the position of an individual Game Object.")]
[NodeToolTip("Gets the position of an individual Game Object.")] 
public class uScriptAct_GetGameObjectPosition : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target", "The Game Object that will have its transform modified.")] GameObject target, [FriendlyNameAttribute("Position", "The position of the Target Game Object.")] out Vector3 position, [FriendlyNameAttribute("Space", "Space to of the provided Position.")][SocketState(false, false)] Space coordinateSystem)
   {
      // A null target yields Vector3.zero instead of throwing, and Out still reports true, so a
      // downstream node cannot tell a missing target from one at the origin.
      if (target == null)
      {
         position = Vector3.zero;
         return;
      }

      position = (coordinateSystem == Space.Self ? target.transform.localPosition : target.transform.position);
   }
}
