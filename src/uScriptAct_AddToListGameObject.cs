/*
 * Node actions that grow a GameObject array by one element, appended at the end or inserted at a
 * position, by copying it into a reusable list, changing the list and assigning a new array back
 * through the ref parameter. Both entry points share the list field and clear it first, so no
 * elements carry over between calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[FriendlyName("Add To List (Game Object)", "Adds an element (Game Object) to a location within the contents of a specified list.")]
[ NodePath( "Actions/Variables/Lists/GameObject" ) , NodeToolTip( "Adds an element (Game Object) to a location within the contents of a specified list." ) ,NodeCopyright("Copyright 2015 by Example Studio")]
public class uScriptAct_AddToListGameObject : uScriptLogic
{
   /// <summary>
   /// Scratch buffer shared by both methods; cleared before each use so it only holds the current
   /// call's elements.
   /// </summary>
   private List<UnityEngine.GameObject> list = new List<UnityEngine.GameObject>();


   public bool Out
   {
      get
      {
         return true;
      }
   }

   [FriendlyName("Add to End")]
   public void AddToEnd ([FriendlyName("Target","The Target variable to add to the list.")]  UnityEngine.GameObject Target, [FriendlyName("Index","The index or position at which the Target should be added.")]  int Index, [FriendlyName("List","The list to modify.")] ref  UnityEngine.GameObject[] GameObjectList, [FriendlyName("List Size","The number of items in the list after the modification has taken place.")] out int ListCount)
   {
      // ListCount stays 0 when the array is null, and the ref array is then left as it was.
      ListCount = 0;
      if( GameObjectList == null )
         return;

      list.Clear();
      list.AddRange( GameObjectList );
      list.Add(Target);

      //Convert again from List to Array
      GameObjectList = list.ToArray();

      // ListCount is the new length, e.g. a 2-element array gives 3.
      ListCount = GameObjectList.Length;
    }

   [FriendlyName("Add At Index")]
   public void AddAtIndex ([FriendlyName("Target","The Target variable to add to the list.")]  UnityEngine.GameObject Target, [FriendlyName("Index","The index or position at which the Target should be added.")]  int Index, [FriendlyName("List","The list to modify.")] ref  UnityEngine.GameObject[] GameObjectList, [FriendlyName("List Size","The number of items in the list after the modification has taken place.")] out int ListCount)
   {
      ListCount = 0;
      if( GameObjectList == null )
         return;

      //If the index value is negative or off the end of the list then exit out.
      if( Index < 0 || Index > GameObjectList.Length )
         return;

      list.Clear();
      list.AddRange( GameObjectList );

      // Insert accepts Index equal to the length, which appends: a 3-element array with Index 3
      // puts Target at position 3 and gives ListCount 4.
      list.Insert(Index, Target);

      //Convert again from List to Array
      GameObjectList = list.ToArray();

      ListCount = GameObjectList.Length;
    }
}
