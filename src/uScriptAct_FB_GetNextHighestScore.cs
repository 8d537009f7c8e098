/*
 * Finds the user whose score is the closest one above a target, optionally also searching received
 * App Request values. It reports the id, whether the match came from a request, and the match's
 * sorted index. In sets getSucceeded, which drives the Success and Failure sockets, while Out
 * always returns true. All lookups go through FacebookDataManager.Instance.Data.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Gets the Id of the Facebook user with the next highest score if currently logged into Facebook.
// </summary>
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Facebook")]
[FriendlyNameAttribute("Get User Id for Next Score", "Gets the Id of the Facebook user with the next highest score if currently logged into Facebook.")]
[NodeToolTip("Gets the Id of the Facebook user with the next highest score if currently logged into Facebook.")]
public class uScriptAct_FB_GetNextHighestScore : uScriptLogic
{
   /// <summary>
   /// Set by In and read by Success and Failure, so those sockets reflect only the most recent
   /// call.
   /// </summary>
   protected bool getSucceeded;


   public bool Out
   {
      get
      {
         return true;
      }
   }

   public bool Success
   {
      get
      {
         return (this.getSucceeded);
      }
   }

   public bool Failure
   {
      get
      {
         return (this.getSucceeded == false);
      }
   }


   public void In([FriendlyNameAttribute("High Score", "The target score that the user with the returned Id must exceed.")] int score, [FriendlyNameAttribute("App Requests?", "Should App Request values be included in the search for the closest, greater score value?")] bool includeRequest, [FriendlyNameAttribute("Id", "The identifier for the user with the closest, greater score.")] out string id, [FriendlyNameAttribute("Is App Request", "If true, indicates that the closest, greater score value is from an App Request received from the user associate with Id.")] out bool isRequest, [FriendlyNameAttribute("Sorted Index", "The the index of the user or App Request witnin their respective sorted lists."), SocketState(false, false)] out int sortedIndex, [FriendlyNameAttribute("Exclude Local User", "Should the local user be excluded from the score search?"), SocketState(false, false)] bool excludeLocalUser)
   {
      // Reset first, so a missing FacebookDataManager.Instance leaves Failure true, id empty and
      // sortedIndex at -1.
      this.getSucceeded = false;
      id = string.Empty;
      isRequest = false;
      sortedIndex = -1;

      if(FacebookDataManager.Instance != null)
      {
         string localId = FacebookDataManager.Instance.LocalUserId;
         int nextScore = 0;
         // When excludeLocalUser is true, the local user's id is passed so that user is skipped;
         // otherwise an empty string is passed. nextScore and sortedIndex receive the found score
         // and its position.
         id = FacebookDataManager.Instance.Data.GetIdOfUserWithNextHighestScore(
               score, 
               ((excludeLocalUser == true)
               ? (localId) : (string.Empty)), 
               out nextScore, 
               out sortedIndex);

         // Example: with a target of 100, a best score of 150 at index 2 and a best request value
         // of 120 at index 0, the request wins because 120 <= 150, and isRequest becomes true. A
         // request value of 200 would not replace the score.
         if(includeRequest == true)
         {
            int requestIndex = 0;
            int value = 0;
            string requestId = FacebookDataManager.Instance.Data.GetIdOfUserWithNextHighestRequestValue(
                  score, out value, out requestIndex);
         
            // A request result replaces the score result when no score match exists, or when the
            // request value is less than or equal to nextScore.
            if(requestIndex > -1
               && (sortedIndex < 0 
                  || value <= nextScore))
            {
               id = requestId;
               sortedIndex = requestIndex;
               isRequest = true;
            }
         }

         // Success means a non-empty id came from whichever lookup won, so an empty id from both
         // lookups yields Failure.
         this.getSucceeded = ((string.IsNullOrEmpty(id) == false)
                  ? (true) : (false));
      }
   }
}
