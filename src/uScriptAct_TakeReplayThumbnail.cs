using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Takes a snapshot for a preview thumbnail of a game replay recording with Everyplay.
// </summary>
[FriendlyNameAttribute("Take Snapshot for Thumbnail", "Takes a snapshot for a preview thumbnail of a game replay recording with Everyplay.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Everyplay")]

[NodeToolTip("Takes a snapshot for a preview thumbnail of a game replay recording with Everyplay.")]
public class uScriptAct_TakeReplayThumbnail : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   /// <summary>
   /// The body is empty. No snapshot is taken, and flow continues to Out.
   /// </summary>
   public void In()
   {
   }
}
