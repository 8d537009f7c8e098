/*
 * Searches a Vector3 array for the first element that matches the target and returns its index, or
 * -1. The match is approximate: each of the x, y and z components is compared with
 * Mathf.Approximately, so tiny floating-point differences still count as equal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2016 by OblaDor LLC")]
[NodePath("Actions/Variables/Lists/Vector3")]
[FriendlyNameAttribute("Get Index In List (Vector3)", "Gets the index of a Target Vector3 within a Vector3 List. Returns -1 if not found within the List.")]
[NodeToolTip("Gets the index of a Target Vector3 within a Vector3 List. Returns -1 if not found within the List.")] 
public class uScriptAct_GetIndexInListVector3 : uScriptLogic
{
   [FriendlyNameAttribute("In List")] 
   public bool InList { get { return inList; } }

   [FriendlyNameAttribute("Not In List")] 
   public bool NotInList { get { return !inList; } }

   private bool inList;

   public void In([FriendlyNameAttribute("Target", "The Target Vector3 to check for membership in the Vector3 list.")] Vector3 Target, [FriendlyNameAttribute("Vector3 List", "The Vector3 List to check.")]
ref Vector3[] Vector3List, [FriendlyNameAttribute("Found Index", "The index in the Vector3 List that Target is at (-1 if not found.")] out int Index)
   {
      Index = -1;

      if (null != Vector3List) 
      {
         for (int i = 0; i < Vector3List.Length; ++i) 
         {
            // All three components must match. For a target of (1,2,3) and a list
            // [(0,0,0),(1,2,3),(1,2,3)], the loop breaks at i = 1 and returns 1.
            if (Mathf.Approximately(Target.x, Vector3List[i].x) && Mathf.Approximately(Target.y, Vector3List[i].y) && Mathf.Approximately(Target.z, Vector3List[i].z)) 
            {
               Index = i;
               break;
            }
         }
      }

      // A null or empty array leaves Index at -1, so inList is false and Not In List is the
      // result.
      inList = !(-1 == Index);
   }
}
