/*
 * Reads App Request figures from the loaded data of FacebookDataManager.Instance in a uScript
 * node. It outputs the total count of received requests and the numbers of users with received and
 * with sent requests. Out always returns true.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// <summary>
// Gets the total count of App Requests received from and sent to Facebook users that are currently loaded.
// </summary>
[NodeCopyright("Copyright 2014 by Example Studio")]
[NodePath("Actions/Facebook")]
[NodeToolTip("Gets the total count of App Requests received from and sent to Facebook users that are currently loaded.")]
[FriendlyNameAttribute("Get App Request Count", "Gets the total count of App Requests received from and sent to Facebook users that are currently loaded.")]
public class uScriptAct_FB_GetAppRequestCount : uScriptLogic
{

   public bool Out
   {
      get
      {
         return true;
      }
   }


   public void In([FriendlyNameAttribute("Received Total", "The total count of App Requests received from Facebook users that are currently loaded.")] out int requestFromTotal, [FriendlyNameAttribute("Received Count", "The total count of Facebook users that are currently loaded from whom App Requests have been received.")] out int requestFrom, [FriendlyNameAttribute("Sent Count", "The count of Facebook users that are currently loaded whom have had a App Request sent to them.")] out int requestTo)
   {
      // All three outputs start at zero, so they remain zero when FacebookDataManager.Instance is
      // null.
      requestFromTotal = requestFrom = requestTo = 0;
      if(FacebookDataManager.Instance != null)
      {
         requestFromTotal = FacebookDataManager.Instance.Data.GetTotalRequestCount();
         // The first out argument lands in requestTo (Sent Count) and the second in requestFrom
         // (Received Count); swapping them would swap the two sockets.
         FacebookDataManager.Instance.Data.GetUserCountsWithRequest(out requestTo, out requestFrom);
      }
   }
}
