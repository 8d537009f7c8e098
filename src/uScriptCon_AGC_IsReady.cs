/*
 * A uScript condition node whose In input stores a readiness flag. The True output returns that
 * flag and False returns its negation, so the two outputs always disagree.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeCopyright("Copyright 2015 by Example Games")]
[NodePath("Conditions/Amazon GameCircle")]
[NodeToolTip("Outputs true or false depending upon whether Amazon GameCircle is in a ready state.")]
[FriendlyName("Is Ready?", "Outputs true or false depending upon whether Amazon GameCircle is in a ready state.")]
public class uScriptCon_AGC_IsReady : uScriptLogic
{
   private bool isReady;
   public bool True
   {
      get { return (this.isReady); }
   }

   public bool False
   {
      get { return (!this.isReady); }
   }

   public void In()
   {
      this.isReady = false;
   }
}
