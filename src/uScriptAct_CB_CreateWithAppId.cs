/*
 * Creates the Chartboost instance once from a uScript node and keeps it in a static field shared
 * by every instance of this node, so later calls do nothing. It uses the given app id and
 * signature only when both are non-empty, and otherwise calls the parameterless Create. It then
 * optionally sets the cancel input axis name. Out always returns true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Attempts to create and configure the singleton event handler instance required by the Chartboost SDK.
// </summary>
[FriendlyNameAttribute("Create with App Id", "Attempts to create and configure the singleton event handler instance required by the Chartboost SDK.")]
[NodePath("Actions/Chartboost")]

[NodeCopyright("Copyright 2017 by Example Studio")]
[NodeToolTip("Attempts to create and configure the singleton event handler instance required by the Chartboost SDK.")]
public class uScriptAct_CB_CreateWithAppId : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("App Identifier", "A string identifier (defined in the Chartboost dashboard) for this app. If not defined then the identifier defined in the project's Chartboost Settings will be used."), SocketState(false, false)] string appId, [FriendlyNameAttribute("App Signature", "A string identifier (defined in the Chartboost dashboard) for the signature of this app. If not defined then the identifier defined in the project's Chartboost Settings will be used."), SocketState(false, false)] string signature, [FriendlyNameAttribute("Cancel Input Axis", "The Unity input axis name of the axis that should cancel (dismiss) Chartboost overlays. The default is 'Cancel'."), SocketState(false, false)] string cancelInputAxis)
   {
      if(WELTAREXNativeUtilities.IsTelevisionDevice())
      {
         return;
      }

      // Creation runs only while instance is null, so if Create returned null the next call tries
      // again.
      if(instance == null)
      {
         // Both values must be non-empty; for example, an app id with an empty signature falls
         // through to Create().
         if(string.IsNullOrEmpty(appId) == false
            && string.IsNullOrEmpty(signature) == false)
         {
            instance = ChartboostSDK.Chartboost.CreateWithAppId(appId, signature);
         }
         else
         {
            instance = ChartboostSDK.Chartboost.Create();
         }  

         // A null or empty axis name leaves the instance's existing CancelInputAxisName unchanged.
         if(instance != null
            && string.IsNullOrEmpty(cancelInputAxis) == false)
         {
            instance.CancelInputAxisName = cancelInputAxis;
         }
      }
   }

   private static ChartboostSDK.Chartboost instance = null;
}
