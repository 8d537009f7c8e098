/*
 * Checks whether a Vector3 lies inside an inclusive axis-aligned box. In tests x, then y, then z
 * with ComponentTest and stores the answer, which True and False then report, so In must run
 * before either output is read.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Between Vector3s","Checks to see if the Target Vector3 is between the specified minimum and maximum Vector3s.")]
[NodeToolTip("Checks to see if the Target Vector3 is between the specified minimum and maximum Vector3s.")]
[NodeCopyright("Copyright 2019 by Example Studio")]
public class uScriptCon_BetweenVector3s : uScriptLogic
{
    public bool True { get { return (m_Between); } }
    public bool False { get { return (!m_Between); } }
    private bool m_Between= false;

    public uScriptCon_BetweenVector3s()
    {
    }

    public void In([FriendlyName("Target", "The target float variable to compare against the range.")] Vector3 Target,
                    [FriendlyName("Min", "The minimum value of the range. This value is inclusive.")] Vector3 Min,
                    [FriendlyName("Max", "The maximum value of the range. This value is inclusive.")] Vector3 Max)
    {
        // Starts from true. The first axis that fails clears it and later axes are skipped.
        // Example: Target (1,5,2), Min (0,0,0), Max (2,4,3) passes x and fails y because 5 > 4, so
        // False fires.
        m_Between = true;

        if (!ComponentTest(Target.x, Min.x, Max.x))
        {
            m_Between = false;
        }
        else if (!ComponentTest(Target.y, Min.y, Max.y))
        {
            m_Between = false;
        }
        else if (!ComponentTest(Target.z, Min.z, Max.z))
        {
            m_Between = false;
        }
    }

    private bool ComponentTest(float Target, float Min, float Max)
    {
        // A reversed range on any axis, such as Min.x 3 and Max.x 1, fails that axis outright
        // instead of being swapped.
        if (Min > Max)
        {
            return (false);
        }
        
        return (Target >= Min && Target <= Max ? true : false);
    }
}
