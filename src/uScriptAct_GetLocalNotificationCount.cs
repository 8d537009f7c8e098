/*
 * Provides a local notification count through its out parameter.
 */
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodePath("Actions/Notifications")]
[FriendlyNameAttribute("Get Local Count", "Gets the count of received local notifications (iOS).")]
[NodeToolTip("Gets the count of received local notifications (iOS).")] 
public class uScriptAct_GetLocalNotificationCount : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("Notification Count", "The number of received local notifications.")] out int count)
   {
      // The count is set to 0 on every call, whatever the device state.
      count = 0;
   }
}
