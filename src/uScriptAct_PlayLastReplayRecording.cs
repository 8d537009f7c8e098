/*
 * Sits under the Everyplay actions in uScript, but its In body has no statements. Invoking it
 * makes no playback call and only passes flow on through Out, which always returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Plays the last completed game replay recording with Everyplay.
// </summary>
[FriendlyNameAttribute("Play Last Replay", "Plays the last completed game replay recording with Everyplay.")]
[NodePath("Actions/Everyplay")]

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Plays the last completed game replay recording with Everyplay.")]
public class uScriptAct_PlayLastReplayRecording : uScriptLogic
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
