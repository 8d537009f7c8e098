using System;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Sends an install message to Facebook required for mobile app install ads.
// </summary>
[NodeCopyright("Copyright 2015 by Example Studio")]
[NodePath("Actions/Facebook")]
[NodeToolTip("Sends an install message to Facebook required for mobile app install ads.")]
[FriendlyNameAttribute("Activate App", "Sends an install message to Facebook required for mobile app install ads.")]
public class uScriptAct_FB_ActivateApp : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   /// <summary>
   /// Forwards directly to the data manager's static call, with no instance or null check here.
   /// </summary>
   public void In()
   {
      FacebookDataManager.ActivateApp();
   }
}
