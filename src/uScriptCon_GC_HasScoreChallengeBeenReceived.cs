/*
 * A uScript condition node that, on In, looks up in GameCenterDataManager's data whether the given
 * user id has sent a score challenge to the local user. It stores the result for True and its
 * negation for False.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeCopyright("Copyright 2014 by Example Games")]
[NodePath("Conditions/Game Center")]
[NodeToolTip("Outputs true or false depending upon whether the specified user has sent a score challenge to the local User via the Game Center SDK.")]
[FriendlyName("Score Challenge Received?", "Outputs true or false depending upon whether the specified user has sent a score challenge to the local User via the Game Center SDK.")]
public class uScriptCon_GC_HasScoreChallengeBeenReceived : uScriptLogic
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
      // Defaulting to false first means that a missing GameCenterDataManager instance reports that
      // no challenge was received.
      this.requestReceived = false;
      if (GameCenterDataManager.Instance != null)
      {
         this.requestReceived = GameCenterDataManager.Instance.Data.HasRequestBeenReceivedFromUser(id);
      }
   }
}
