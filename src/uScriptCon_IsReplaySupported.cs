using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeToolTip("Outputs true or false depending upon whether Everyplay game replay's are supported on the current device.")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodePath("Conditions/Everyplay")]
[FriendlyName("Is Replay Supported?", "Outputs true or false depending upon whether Everyplay game replay's are supported on the current device.")]
public class uScriptCon_IsReplaySupported : uScriptLogic
{
   private bool supported;
   public bool True
   {
      get { return (this.supported); }
   }

   public bool False
   {
      get { return (!this.supported); }
   }

   public void In()
   {
      this.supported = IsReplaySupported();
   }

   public static bool IsReplaySupported()
   {
      #if EVERYPLAY
      return Everyplay.IsSupported();
      #else
      return false;
      #endif
   }
}
