/*
 * Takes lowMemory and singleCore flags as uScript sockets, but its In body has no statements.
 * Neither flag is applied anywhere, and flow just continues through Out, which always returns
 * true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Set performance related flags for replay recording with Everyplay.
// </summary>
[FriendlyNameAttribute("Performance Flags", "Set performance related flags for replay recording with Everyplay.")]
[NodePath("Actions/Everyplay")]

[NodeCopyright("Copyright 2015 by Example Studio")]
[NodeToolTip("Set performance related flags for replay recording with Everyplay.")]
public class uScriptAct_SetReplayPerformanceFlags : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Low Memory", "Indicates that Everyplay should run in low memory mode. ")] bool lowMemory, [FriendlyNameAttribute("Single Core", "Indicates whether Everyplay should be enabled on single core CPU devices.")] bool singleCore)
   {
   }
}
