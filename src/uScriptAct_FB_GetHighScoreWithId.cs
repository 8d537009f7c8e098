/*
 * Reads the high score of the Facebook user with a given id from FacebookDataManager.Instance.Data
 * in a uScript node. It outputs the score both as an int and as its string form. Out always
 * returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Gets the high score of a Facebook user with the specified Id if currently loaded.
// </summary>
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Facebook")]

[NodeToolTip("Gets the high score of a Facebook user with the specified Id if currently loaded.")]
[FriendlyNameAttribute("Get High Score With User Id", "Gets the high score of a Facebook user with the specified Id if currently loaded.")]
public class uScriptAct_FB_GetHighScoreWithId : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Id", "The identifier for the user. ")] string id, [FriendlyNameAttribute("High Score", "The high score of the user with the specified id.")] out string score, [FriendlyNameAttribute("High Score (Int)", "The high score of the user with the specified id as an integer."), SocketState(false, false)] out int scoreInt)
   {
      // Both outputs default to zero, so they stay "0" and 0 when FacebookDataManager.Instance is
      // null.
      score = "0";
      scoreInt = 0;

      if(FacebookDataManager.Instance != null)
      {
         FacebookDataManager.Instance.Data.GetHighScoreWithId(
               id, out scoreInt);
         // The string is built from scoreInt after the lookup, so a score of 1500 becomes "1500"
         // and the two outputs agree.
         score = scoreInt.ToString();
      }
   }
}
