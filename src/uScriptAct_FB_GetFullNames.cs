/*
 * Collects the full names of loaded Facebook users into an array from a uScript node. The count is
 * the return value of GetFullNameList on FacebookDataManager.Instance.Data. Out always returns
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Gets the full names of all Facebook users that are currently loaded.
// </summary>
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Facebook")]
[NodeToolTip("Gets the full names of all Facebook users that are currently loaded.")]
[FriendlyNameAttribute("Get Full Names", "Gets the full names of all Facebook users that are currently loaded.")]
public class uScriptAct_FB_GetFullNames : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Count", "The number of users currently loaded from Facebook. ")] out int count, [FriendlyNameAttribute("Full Names", "The full names of the users that are currently loaded from Facebook.")] out string[] fullNames)
   {
      // A fresh list on each call means fullNames is an empty array, not null, when the instance
      // is missing.
      List<string> fullNameList = new List<string>();
      count = 0;
      if(FacebookDataManager.Instance != null)
      {
         // count is taken from the method's return value and is not recomputed from the list
         // length.
         count = FacebookDataManager.Instance.Data.GetFullNameList(fullNameList);
      }
      fullNames = fullNameList.ToArray();
   }
}
