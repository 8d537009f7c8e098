/*
 * A graph node that adds two floats and hands back the sum through an out parameter; Out is always
 * true, so flow continues after every call.
 */
using System;
using UnityEngine;


[FriendlyName("Add Float (Two)", "Adds float variables together and returns the result.\n\n[ A + B ].")]
[ NodePath( "Actions/Math/Float" ) , NodeToolTip( "Adds two float variables together and returns the result." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_AddTwoFloats : uScriptLogic
{
   

   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("A" , "The first variable.")] float A, 
      [FriendlyName("B" , "The second variable.")] float B, 
      [FriendlyName("Result" , "The floating-point result of the operation.")] out float FloatResult )
   {
      // Ordinary float addition: a very large sum becomes infinity, and any NaN input gives NaN.
      FloatResult = A + B;
   }

   
}
