/*
 * A uScript condition node that, on In, looks up in FacebookDataManager's data whether the given
 * user id has sent an App Request to the local user. It stores the result for True and its
 * negation for False.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodePath("Conditions/Facebook")]
[NodeToolTip("Outputs true or false depending upon whether the specified user has sent an App Request to the local User via the Facebook SDK.")]
[NodeCopyright("Copyright 2014 by Example Games")]
[FriendlyName("App Request Received?", "Outputs true or false depending upon whether the specified user has sent an App Request to the local User via the Facebook SDK.")]
public class uScriptCon_FB_HasAppRequestBeenReceived : uScriptLogic
{
   private bool requestReceived;
   public bool True
   {
      get { return (this.requestReceived); }
   }

   public bool False
   {
      get { return (!this.requestReceived); }
   }

   public void In([FriendlyName("Id", "The identifier for the user. ")] string id)
   {
      // Defaulting to false first means that a missing FacebookDataManager instance reports that
      // no request was received.
      this.requestReceived = false;
      if (FacebookDataManager.Instance != null)
      {
         this.requestReceived = FacebookDataManager.Instance.Data.HasRequestBeenReceivedFromUser(id);
      }
   }
}
