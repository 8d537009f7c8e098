/*
 * A uScript condition node that, on In, looks up in FacebookDataManager's data whether the local
 * user has sent an App Request to the given user id. It stores the result for True and its
 * negation for False.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeCopyright("Copyright 2014 by Example Games")]
[FriendlyName("App Request Sent?", "Outputs true or false depending upon whether the specified user has had an App Request sent to them by the local User via the Facebook SDK.")]
[NodePath("Conditions/Facebook")]
[NodeToolTip("Outputs true or false depending upon whether the specified user has had an App Request sent to them by the local User via the Facebook SDK.")]
public class uScriptCon_FB_HasAppRequestBeenIssued : uScriptLogic
{
   private bool requestSent;
   public bool True
   {
      get { return (this.requestSent); }
   }

   public bool False
   {
      get { return (!this.requestSent); }
   }

   public void In([FriendlyName("Id", "The identifier for the user. ")] string id)
   {
      // Defaulting to false first means that a missing FacebookDataManager instance reports that
      // no request was sent.
      this.requestSent = false;
      if (FacebookDataManager.Instance != null)
      {
         this.requestSent = FacebookDataManager.Instance.Data.HasRequestBeenSentToUser(id);
      }
   }
}
