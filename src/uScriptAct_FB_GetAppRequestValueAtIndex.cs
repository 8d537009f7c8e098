/*
 * Looks up the value of a received App Request by its index in the loaded request list of
 * FacebookDataManager.Instance.Data, from a uScript node. Out always returns true.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Gets the value associated with an App Requests received from a Facebook user that is currently loaded.
// </summary>
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodeToolTip("Gets the value associated with an App Requests received from a Facebook user that is currently loaded.")]
[FriendlyNameAttribute("Get App Request Value", "Gets the value associated with an App Requests received from a Facebook user that is currently loaded.")]
[NodePath("Actions/Facebook")]

public class uScriptAct_FB_GetAppRequestValueAtIndex : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("User Index", "The index of the user within the loaded list of recevied App Requests. ")] int index, [FriendlyNameAttribute("Received Value", "The value associated with the received App Requests at the specified index within the received App Request list.")] out int requestValue)
   {
      // Defaults to 0, which is also what the socket reports when FacebookDataManager.Instance is
      // null.
      requestValue = 0;
      if(FacebookDataManager.Instance != null)
      {  
         // No range check is done here; the index goes straight to GetRequestValueAtIndex.
         requestValue = FacebookDataManager.Instance.Data.GetRequestValueAtIndex(index);
      }  
   }
}
