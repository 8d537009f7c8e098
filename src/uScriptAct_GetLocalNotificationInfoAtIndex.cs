/*
 * Fills the outputs for one received local notification: alert body, alert action, badge number
 * and custom data strings. As written, every output receives its empty default: empty strings, a
 * badge of 0 and a zero-length array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 219
#pragma warning disable 162

[NodeCopyright("Copyright 2014 by OblaDor LLC")]
[NodePath("Actions/Notifications")]
[FriendlyNameAttribute("Get Received Local At Index", "Get info about a received local notification at a specified index in the app's list of received local notifications (iOS).")]
[NodeToolTip("Get info about a received local notification at a specified index in the app's list of received local notifications (iOS).")] 
public class uScriptAct_GetLocalNotificationInfoAtIndex : uScriptLogic
{
   public bool Out { get { return true; } }

   public void In([FriendlyNameAttribute("List Index", "The index of the desired local notification within the app's list of received notifications.")] int index, [FriendlyNameAttribute("Alert Body", "The body text of the alert message that was displayed as part of the local notification.")] out string alertBody, [FriendlyNameAttribute("Alert Action", "The action text of the alert message that was displayed as part of the local notification.")] out string alertAction, [FriendlyNameAttribute("App Badge Number", "The number that was displayed over the apps icon.")][SocketState(false, false)] out int badgeNumber, [FriendlyNameAttribute("Custom Data", "A list of custom data strings that had been attached to the local notification.")][SocketState(false, false)] out string[] userData)
   {
      // Both strings are set to string.Empty rather than null, so nodes downstream can use them
      // without a null check.
      alertBody = alertAction = string.Empty;
      badgeNumber = 0;

      // The shared list is cleared so that no data from an earlier call reaches the output.
      objectsData.Clear();

      // ToArray creates a new array, so the caller never holds a reference to the internal list.
      userData = objectsData.ToArray();
   }

   /// <summary>
   /// A reusable buffer that collects custom data strings before they are copied out as an array.
   /// </summary>
   private List<string> objectsData = new List<string>();
}
