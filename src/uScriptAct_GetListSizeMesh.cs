/*
 * Outputs the element count of a Mesh array.
 */
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2016 by OblaDor LLC")]
[NodePath("Actions/Variables/Lists/Mesh")]
[FriendlyNameAttribute("Get List Size (Mesh)", "Get the number of elements currently in the list.")]
[NodeToolTip("Get the number of elements currently in the list.")] 
public class uScriptAct_GetListSizeMesh : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Target", "The list to get the size on.")] Mesh[] List, [FriendlyNameAttribute("Size", "The size of the list specified.")] out int ListSize)
   {
      // Length counts every slot, including null entries, so an array of three slots with one null
      // mesh still gives 3.
      ListSize = List.Length;
   }
}
