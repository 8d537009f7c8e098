/*
 * A graph node that adds two Vector3 values and returns the sum as an out parameter, always
 * continuing through Out.
 */
using System;
using UnityEngine;

[FriendlyName("Add Vector3 (Two)", "Adds Vector3 variables together and returns the result.\n\n[ A + B ].")]
[ NodePath( "Actions/Math/Vectors" ) , NodeToolTip( "Adds two Vector3 variables together and returns the result." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_AddTwoVector3s : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }
    public void In(
        [FriendlyName("A", "The first variable.")] Vector3 A,
        [FriendlyName("B", "The second variable.")] Vector3 B,
        [FriendlyName("Result", "The Vector3 result of the operation.")] out Vector3 Result)
    {
        // Each axis is summed separately: (1, 0, 2) + (0, 3, -2) gives (1, 3, 0).
        Result = A + B;
    }
}
