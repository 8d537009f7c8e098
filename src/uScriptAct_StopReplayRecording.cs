/*
 * Sits under the Everyplay actions in uScript, but its In body has no statements. Invoking it only
 * passes flow on through Out, which always returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Stops game replay recording with Everyplay.
// </summary>
[FriendlyNameAttribute("Stop Replay", "Stops game replay recording with Everyplay.")]
[NodePath("Actions/Everyplay")]

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Stops game replay recording with Everyplay.")]
public class uScriptAct_StopReplayRecording : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In()
   {
   }
}
