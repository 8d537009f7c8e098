/*
 * Reads one Mesh out of an array for a uScript graph: the first element, the last, one picked at
 * random, or the one at a given position, and Out always reports true. Every entry point indexes
 * List directly, so List must be non-null and hold at least one item. Index is read only by
 * AtIndex.
 */
using UnityEngine;
using System;

[NodeCopyright("Copyright 2016 by Sample Studio")]
[NodeToolTip("Access different elements in a Mesh List. Can access first, last, random or by index.")]
[FriendlyName("Access List (Mesh)", "Access the contents of a list. May return the first or last item, a random item, or the item at a specific index.")]
[NodePath("Actions/Variables/Lists/Mesh")]

public class uScriptAct_AccessListMesh : uScriptLogic
{		
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void First ( UnityEngine.Mesh[] List, int Index, out UnityEngine.Mesh Value )
	{
		Value = List[0];
	}

	public void Last ( UnityEngine.Mesh[] List, int Index, out UnityEngine.Mesh Value )
	{
		Value = List[List.Length-1];
	}

	public void Random ( UnityEngine.Mesh[] List, int Index, out UnityEngine.Mesh Value )
	{
		// Random.Range with int arguments excludes the upper bound, so for a 5-item list it
		// returns 0 to 4.
		Value = List[UnityEngine.Random.Range(0, List.Length)];			
	}

	[FriendlyName("At Index")]
	public void AtIndex( [FriendlyName("List", "The list to operate on.")] UnityEngine.Mesh[] List, [FriendlyName("Index", "The index or position of the item to return. If the list contains 5 items, the valid range is 0-4, where 0 is the first item. (this parameter is only used with the At Index input).")] int Index, [FriendlyName("Selected", "The selected variable.") ]out UnityEngine.Mesh Value )
	{
		bool inputError = false;
		
		// Valid positions run from 0 to Length-1; for 5 items, an Index of 5 or -1 logs the
		// warning and returns List[0].
		if ((Index < 0) || (Index > (List.Length-1)))
		{
			inputError = true;
		}				
		
		if (inputError == true)
		{			
			uScriptDebug.Log("[Access List (Mesh)] You are trying to use an index number that is out of range for this list variable. Index 0 was returned instead.", uScriptDebug.Type.Warning);
			Value = List[0];
		}
		else
		{
			Value = List[Index];
		}		
	}
}
