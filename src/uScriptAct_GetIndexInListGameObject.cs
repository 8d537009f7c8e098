/*
 * Finds where a target Game Object sits in a Game Object array and returns its zero-based index,
 * or -1 if it is absent. The In List or Not In List output is chosen from the index computed on
 * the most recent call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2015 by OblaDor LLC")]
[NodePath("Actions/Variables/Lists/GameObject")]
[FriendlyNameAttribute("Get Index In List (Game Object)", "Gets the index of a Target Game Objects within a Game Object List. Returns -1 if not found within the List.")]
[NodeToolTip("Gets the index of a Target Game Objects within a Game Object List. Returns -1 if not found within the List.")] 
public class uScriptAct_GetIndexInListGameObject : uScriptLogic
{
   [FriendlyNameAttribute("In List")] 
   public bool InList { get { return inList; } }

   [FriendlyNameAttribute("Not In List")] 
   public bool NotInList { get { return !inList; } }

   private bool inList;

   /// <summary>
   /// A scratch list kept between calls: each call refills it from the incoming array so that
   /// List.IndexOf can do the search.
   /// </summary>
   private List<GameObject> list = new List<GameObject>();

   public void In([FriendlyNameAttribute("Target", "The target Game Object to check for membership in the GameObject list.")] GameObject Target, [FriendlyNameAttribute("Game Object List", "The Game Object List to check.")]
ref GameObject[] GameObjectList, [FriendlyNameAttribute("Found Index", "The index in the Game Object List that Target is at (-1 if not found.")] out int Index)
   {
      // -1 is the result for a null array as well as for a target that is not found.
      Index = -1;

      if (null != GameObjectList) 
      {
         // The list must be cleared before copying, or entries left from an earlier call would
         // stay in it and shift or fake a match.
         list.Clear();
         list.AddRange(GameObjectList);
         // IndexOf returns the first match, so for an array [A, B, A] with target A the index is
         // 0.
         Index = list.IndexOf(Target);
      }

      // inList is true for any index other than -1, which drives both InList and NotInList.
      inList = !(-1 == Index);
   }
}
