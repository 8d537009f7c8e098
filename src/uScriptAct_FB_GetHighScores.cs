/*
 * Fills two lists, full names and high scores, from
 * FacebookDataManager.Instance.Data.GetHighScoreList in a uScript node. It returns them as arrays
 * along with the count that method returns. Out always returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Gets high scores in ascending order of the Facebook users that are currently loaded.
// </summary>
[FriendlyNameAttribute("Get High Scores", "Gets high scores in ascending order of the Facebook users that are currently loaded.")]
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Facebook")]

[NodeToolTip("Gets high scores in ascending order of the Facebook users that are currently loaded.")]
public class uScriptAct_FB_GetHighScores : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Count", "The number of users with high scores currently loaded from Facebook. ")] out int count, [FriendlyNameAttribute("Full Names", "The full names of the users in the high score list that are currently loaded from Facebook.")] out string[] fullNames, [FriendlyNameAttribute("High Scores", "The high scores in ascending order of the users that are currently loaded from Facebook.")] out string[] highScores)
   {
      // New lists on each call mean both arrays come out empty rather than null when the instance
      // is missing.
      List<string> fullNameList = new List<string>();
      List<string> highScoreList = new List<string>();

      count = 0;
      if(FacebookDataManager.Instance != null)
      {
         // The name list is passed first and the score list second; swapping them would swap what
         // the two output sockets carry.
         count = FacebookDataManager.Instance.Data.GetHighScoreList(
               fullNameList, highScoreList);
      }
      fullNames = fullNameList.ToArray();
      highScores = highScoreList.ToArray();
   }
}
