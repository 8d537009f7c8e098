/*
 * A graph node that adds two Vector2 values component by component and returns the sum through an
 * out parameter; Out is always true.
 */
using System;
using UnityEngine;

[FriendlyName("Add Vector2 (Two)", "Adds Vector2 variables together and returns the result.\n\n[ A + B ].")]
[ NodePath( "Actions/Math/Vectors" ) , NodeToolTip( "Adds two or more Vector2 variables together and returns the result." ), NodeCopyright("Copyright 2014 by Example Studio") ]
public class uScriptAct_AddTwoVector2s : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("A" , "The first variable.")] Vector2 A, 
      [FriendlyName("B" , "The second variable.")] Vector2 B,
      [FriendlyName("Result" , "The Vector2 result of the operation.")] out Vector2 Result)
   {
      // Each component is summed on its own: (1, 2) + (3, -5) gives (4, -3).
      Result = A + B;
   }
}
