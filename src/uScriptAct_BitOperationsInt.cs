/*
 * A graph node with five integer bit operations, each writing a new value to an out result. Set
 * and Clear treat Value as a bit index from 0 to 31 and pass Target through unchanged outside that
 * range; And and Or combine Target with Value as a mask; Flip inverts every bit of Target.
 */
using System;
using UnityEngine;

[FriendlyName("Bit Operations Int", "Perform various bit level operations on an integer.")]
[ NodePath( "Actions/Math/Int" ) , NodeToolTip( "Perform various bit level operations on an integer." ),NodeCopyright("Copyright 2018 by Example Studio")]
public class uScriptAct_BitOperationsInt : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void Set(
            [FriendlyName("Target", "The Target Int on which a specified bit will be set.")] int target,
            [FriendlyName("Value", "The index Value of the bit that will be set.")] int value,
            [FriendlyName("Result", "The Target value after specified bit operation.")] out int result)
    {
        // The range check matters because C# uses only the low five bits of an int shift count, so
        // without it 1 << 33 would act like 1 << 1.
        if (value > -1 && value < 32 )
        {
            // Setting bit 3 of 5 (binary 101): 5 | 8 gives 13. Index 31 sets the sign bit, so 0
            // becomes int.MinValue.
            result = target | (1 << value);
        }
        else
        {
            //Bit index out of range, result will be unchanged.
            result = target;
        }
    }

	public void Clear(
			[FriendlyName("Target", "The Target Int on which a specified bit will be cleared.")] int target,
			[FriendlyName("Value", "The index Value of the bit that will be clear.")] int value,
			[FriendlyName("Result", "The Target value after specified bit operation.")] out int result)
	{
		if (value > -1 && value < 32 )
		{
			// Clearing bit 0 of 5: 5 & ~1 gives 4; clearing a bit that is already 0 leaves the
			// value as it was.
			result = target & ~(1 << value);
		}
		else
		{
			//Bit index out of range, result will be unchanged.
			result = target;
		}
	}

    public void And (
        [FriendlyName("Target", "The Target Int on which a bitwise AND will be performed with Value.")] int target, 
        [FriendlyName("Value", "The Value on which a bitwise AND will be performed with Target.")] int value,
        [FriendlyName("Result", "The Target value after specified bit operation.")] out int result)
    {
        result = target & value;
    }

	public void Or (
        [FriendlyName("Target", "The Target Int on which a bitwise OR will be performed with Value.")] int target, 
        [FriendlyName("Value", "The Value on which a bitwise OR will be performed with Target.")] int value,
        [FriendlyName("Result", "The Target value after specified bit operation.")] out int result)
    {
        result = target | value;
    }

	public void Flip (
        [FriendlyName("Target", "The Target Int that will have all its bits flipped.")] int target, 
        [FriendlyName("Value", "Not applicable to this operation.")] int value,
        [FriendlyName("Result", "The Target value after specified bit operation.")] out int result)
    {
        // The complement equals -target - 1, e.g. 0 gives -1 and 5 gives -6.
        result = ~target;
    }
}
