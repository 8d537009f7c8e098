using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Resumes game replay recording with Everyplay if it had previously been paused.
// </summary>
[FriendlyNameAttribute("Resume Replay", "Resumes game replay recording with Everyplay if it had previously been paused.")]
[NodePath("Actions/Everyplay")]

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Resumes game replay recording with Everyplay if it had previously been paused.")]
public class uScriptAct_ResumeReplayRecording : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   /// <summary>
   /// The body is empty, so calling it has no effect beyond firing Out.
   /// </summary>
   public void In()
   {
   }
}
