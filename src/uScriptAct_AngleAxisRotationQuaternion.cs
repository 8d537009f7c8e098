/*
 * A graph node that builds a rotation Quaternion from an angle in degrees and an axis through
 * Quaternion.AngleAxis, returning it as an out parameter; Out is always true.
 */
using System;
using UnityEngine;


[FriendlyName("Angle Axis Rotation", "Returns a rotation Quaternion created from a specified angle and Vector3 axis.")]
[ NodePath( "Actions/Math/Quaternion" ) , NodeToolTip( "Returns a rotation Quaternion created from a specified angle and Vector3 axis." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_AngleAxisRotationQuaternion : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;

        }
    }
    public void In(
        [FriendlyName("Angle", "The angle, in degrees, of rotation.")] float angle,
        [FriendlyName("Axis", "The Vector3 defining the axis of rotation.")] Vector3 axis,
        [FriendlyName("Result Rotation", "The resulting rotation Quaternion.")] out Quaternion result)
    {
        // For example, angle 90 about (0, 1, 0) gives a quarter turn around the Y axis.
        result = Quaternion.AngleAxis(angle, axis);
    }


}
