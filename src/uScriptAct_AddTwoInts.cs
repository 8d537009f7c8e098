/*
 * A graph node that adds two integers into an out result, with Out always true so flow always
 * continues.
 */
using System;
using UnityEngine;


[FriendlyName("Add Int (Two)", "Adds integer variables together and returns the result.\n\n[ A + B ].")]
[ NodePath( "Actions/Math/Int" ) , NodeToolTip( "Adds two integer variables together and returns the result." ), NodeCopyright("Copyright 2014 by Example Studio") ]
public class uScriptAct_AddTwoInts : uScriptLogic
{


   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("A" , "The first variable.")] int A, 
      [FriendlyName("B" , "The second variable.")] int B, 
      [FriendlyName("Result" , "The integer result of the operation.")] out int IntResult )
   {
      // In C#'s default unchecked context overflow wraps, so int.MaxValue + 1 gives int.MinValue.
      IntResult = A + B;
   }


}
