/*
 * Sits under the Everyplay actions in uScript, but its In body has no statements. Invoking it only
 * passes flow on through Out, which always returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Pauses game replay recording with Everyplay.
// </summary>
[FriendlyNameAttribute("Pause Replay", "Pauses game replay recording with Everyplay.")]
[NodePath("Actions/Everyplay")]

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Pauses game replay recording with Everyplay.")]
public class uScriptAct_PauseReplayRecording : uScriptLogic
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
