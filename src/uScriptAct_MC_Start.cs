/*
 * Starts the Megacool SDK through its instance, returning early when there is no instance; Out
 * always returns true.
 */
using UnityEngine;

[NodeToolTip("Triggers the initialization of the Megacool SDK.")]
[NodePath("Actions/Megacool")]
[FriendlyName("Start", "Triggers the initialization of the Megacool SDK.")]
[NodeCopyright("Copyright 2018 by OblaDor LLC")]
public class uScriptAct_MC_Start : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In(  )
   {
		if(Megacool.Instance == null)
		{
			return;
		}
		Megacool.Instance.Start();
   }

	
}
