using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Opens the Everyplay sharing modal promp for the last completed game replay recording.
// </summary>
[FriendlyNameAttribute("Show Sharing Modal", "Opens the Everyplay sharing modal promp for the last completed game replay recording.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Everyplay")]

[NodeToolTip("Opens the Everyplay sharing modal promp for the last completed game replay recording.")]
public class uScriptAct_ShowReplaySharingModal : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   /// <summary>
   /// The body is empty, so no modal is opened. Flow goes straight to Out.
   /// </summary>
   public void In()
   {
   }
}
