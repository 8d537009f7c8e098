/*
 * Takes a key string and a data object as uScript sockets, but its In body has no statements.
 * Nothing is stored, and flow just continues through Out, which always returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Adds meta data the most recent game replay recording with Everyplay.
// </summary>
[FriendlyNameAttribute("Set Meta Data", "Adds meta data the most recent game replay recording with Everyplay.")]
[NodePath("Actions/Everyplay")]

[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Adds meta data the most recent game replay recording with Everyplay.")]
public class uScriptAct_SetReplayMetaData : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Key", "The key value associated with the provided meta data. ")] string key, [FriendlyNameAttribute("Data", "The replay meta data.")] object data)
   {
   }
}
