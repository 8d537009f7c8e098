/*
 * Sets a named integer parameter to the same value on the Animator of each game object in an
 * array, from a uScript node. Any entry that cannot take the value is skipped. Out always returns
 * true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Sets the state of a Target Animator(s) component's integer parameter by a specified name.
// </summary>
[NodeToolTip("Sets the state of a Target Animator(s) component's integer parameter by a specified name.")]
[FriendlyNameAttribute("Set Integer Parameter", "Sets the state of a Target Animator(s) component's integer parameter by a specified name.")]
[NodePath("Actions/Animator")]

[NodeCopyright("Copyright 2013 by Example Studio")]
public class uScriptAct_SetAnimatorIntParam : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Target(s)", "The Target Game Object(s) that must contain an Animator component.")] UnityEngine.GameObject[] animObjects, [FriendlyNameAttribute("Int Name", "The name of the integer contained owned by the Target Animator component.")] string intName, [FriendlyNameAttribute("Int Value", "The state to assign to the integer parameter by the specified name.")] int intValue)
   {
      // A null array ends the call at once, and an empty array simply runs zero iterations.
      if(animObjects == null)
      {
         return;
      }

      for(int i = 0; i < animObjects.Length; ++i)
      {
         // Null slots are skipped, so one missing target does not stop the rest from being
         // updated.
         if(animObjects[i] == null)
         {
            continue;
         }

         UnityEngine.Animator animator = animObjects[i].GetComponent<UnityEngine.Animator>();
         // Objects without an Animator component are skipped the same way.
         if(animator == null)
         {  
            continue;         
         }

         animator.SetInteger(intName, intValue);
      }
   }
}
