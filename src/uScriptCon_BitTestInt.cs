/*
 * Tests one bit of an integer: In masks Target with a single-bit value and stores whether the
 * result is nonzero, for True and False to report.
 */
using System;

using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Is Bit Set","Outputs true if a specified bit is set in a Target integer.")]
[NodeToolTip("Outputs true if a specified bit is set in a Target integer.")]
[NodeCopyright("Copyright 2018 by Example Studio")]
public class uScriptCon_BitTestInt : uScriptLogic
{
    public bool True { get { return (isBitSet); } }
    public bool False { get { return (!isBitSet); } }
    private bool isBitSet;

    public uScriptCon_BitTestInt()
    {
    }

    public void In([FriendlyName("Target", "The Target Int on which a specified bit will be tested.")] int target,
                    [FriendlyName("Value", "The index Value of the bit that will be tested.")] int value)
    {
        // Example: target 5 (binary 101) with value 2 masks with 4 and sets true, while value 1
        // masks with 2 and sets false. C# uses only the low five bits of the shift count, so value
        // 32 tests bit 0.
        isBitSet = (target & (1 << value)) != 0;
    }
}
