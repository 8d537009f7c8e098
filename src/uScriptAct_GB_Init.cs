/*
 * A Google Billing init node whose In performs no work; firing it only continues to Out, which
 * always returns true.
 */
using UnityEngine;

[NodeToolTip("Triggers the initialization of in-app purchase services via Google Billing on Android.")]
[NodePath("Actions/Google Billing")]
[FriendlyName("Init", "Triggers the initialization of in-app purchase services via Google Billing on Android.")]
[NodeCopyright("Copyright 2014 by OblaDor LLC")]
public class uScriptAct_GB_Init : uScriptLogic
{
   public bool Out { get{ return true; } }

   public void In(  )
   {

   }
	
}
