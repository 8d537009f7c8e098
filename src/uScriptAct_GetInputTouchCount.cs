/*
 * Reports the number of touches Unity's Input is currently tracking by copying Input.touchCount
 * into the out parameter.
 */
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodePath("Actions/Input")]
[FriendlyNameAttribute("Get Touch Count", "Gets the number of active touches currently being tracked by Unity's Input.")]
[NodeToolTip("Gets the number of active touches currently being tracked by Unity's Input.")] 
public class uScriptAct_GetInputTouchCount : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Touch Count", "The number of active touches currently being tracked by Unity's Input.")] out int touchCount)
   {
      // The count is read at call time and changes from frame to frame; zero means no active
      // touches.
      touchCount = Input.touchCount;
   }
}
