/*
 * A graph node that adds two Vector4 values component by component into an out result; Out is
 * always true.
 */
using System;
using UnityEngine;

[FriendlyName("Add Vector4 (Two)", "Adds Vector4 variables together and returns the result.\n\n[ A + B ].")]
[ NodePath( "Actions/Math/Vectors" ) , NodeToolTip( "Adds two Vector4 variables together and returns the result." ), NodeCopyright("Copyright 2014 by Example Studio") ]
public class uScriptAct_AddTwoVector4s : uScriptLogic
{
   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("A" , "The first variable.")] Vector4 A, 
      [FriendlyName("B" , "The second variable.")] Vector4 B,
      [FriendlyName("Result" , "The Vector4 result of the operation.")] out Vector4 Result)
   {
      // For example, (1, 2, 3, 4) + (4, 3, 2, 1) gives (5, 5, 5, 5).
      Result = A + B;
   }
}
