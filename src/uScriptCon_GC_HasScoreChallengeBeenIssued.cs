/*
 * A uScript condition node that, on In, looks up in GameCenterDataManager's data whether the local
 * user has sent a score challenge to the given user id. It stores the result for True and its
 * negation for False.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeToolTip("Outputs true or false depending upon whether the specified user has had a score challenge sent to them by the local User via the Game Center SDK.")]
[FriendlyName("Score Challenge Sent?", "Outputs true or false depending upon whether the specified user has had a score challenge sent to them by the local User via the Game Center SDK.")]
[NodePath("Conditions/Game Center")]
[NodeCopyright("Copyright 2014 by Example Games")]
public class uScriptCon_GC_HasScoreChallengeBeenIssued : uScriptLogic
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
      // Defaulting to false first means that a missing GameCenterDataManager instance reports that
      // no challenge was sent.
      this.requestSent = false;
      if (GameCenterDataManager.Instance != null)
      {
         this.requestSent = GameCenterDataManager.Instance.Data.HasRequestBeenSentToUser(id);
      }
   }
}
