/*
 * Looks up the full name of the Facebook user with a given id through
 * FacebookDataManager.Instance.Data.GetNameWithId, from a uScript node. The name is written
 * straight into the output. Out always returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Gets the name of a Facebook user with the specified Id if currently loaded.
// </summary>
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Facebook")]

[NodeToolTip("Gets the name of a Facebook user with the specified Id if currently loaded.")]
[FriendlyNameAttribute("Get Name With User Id", "Gets the name of a Facebook user with the specified Id if currently loaded.")]
public class uScriptAct_FB_GetNameWithId : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("User Id", "The identifier for the user. ")] string id, [FriendlyNameAttribute("Full Name", "The full name of the Facebook user with the specified id.")] out string fullName)
   {
      // The result is an empty string when FacebookDataManager.Instance is null; otherwise
      // GetNameWithId sets the value.
      fullName = string.Empty;

      if(FacebookDataManager.Instance != null)
      {
         FacebookDataManager.Instance.Data.GetNameWithId(
               id, out fullName);
      }
   }
}
