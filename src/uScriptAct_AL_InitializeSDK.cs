/*
 * Sets the AppLovin SDK key and starts the SDK from a uScript node. The start-up runs once,
 * guarded by a static flag shared by every instance of this node. Later calls skip start-up but
 * can still change verbose logging. Out always returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Initialize the AppLovin SDK with a specified SDK key.
// </summary>
[FriendlyNameAttribute("Initialize", "Initialize the AppLovin SDK with a specified SDK key.")]
[NodeToolTip("Initialize the AppLovin SDK with a specified SDK key.")]
[NodePath("Actions/AppLovin")]

[NodeCopyright("Copyright 2015 by Example Studio")]
public class uScriptAct_AL_InitializeSDK : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("SDK Key", "A string identifier associated with an AppLovin publisher account.")] string SDKKey, [FriendlyNameAttribute("Verbose Logging", "Indicates that verbose debug logging should be enabled in the AppLovin SDK."), SocketState(false, false)] bool verboseLogging)
   {
      // When WELTAREXNativeUtilities.IsTelevisionDevice() is true, the method returns early and
      // initialized stays false.
      if(WELTAREXNativeUtilities.IsTelevisionDevice())
      {
         return;
      }

      if(initialized == false)
      {
         AppLovin.SetSdkKey(SDKKey);
         AppLovin.InitializeSdk();
      }

      // Verbose logging changes only in debug builds, and the SDK receives the flag as the string
      // "true" or "false".
      if(UnityEngine.Debug.isDebugBuild)
      {
         AppLovin.SetVerboseLoggingOn((verboseLogging)?("true"):("false"));
      }

      initialized = true;
   }

   private static bool initialized = false;
}
