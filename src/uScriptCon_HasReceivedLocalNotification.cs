/*
 * Exposes a stored received flag through the True and False outputs. In does no work, so the
 * outputs reflect only the field, which starts false.
 */
using UnityEngine;

[NodePath("Conditions/Notifications")]

[NodeCopyright("Copyright 2014 by Brightleaf Studio")]
[NodeToolTip("Outputs true or false depending upon whether the app has received local notifications (iOS).")]
[FriendlyName("Has Received Local?", "Outputs true or false depending upon whether the app has received local notifications (iOS).")]
public class uScriptCon_HasReceivedLocalNotification : uScriptLogic
{
  private bool received = false;
  public bool True { get { return received; } }
  public bool False { get { return !received; } }

  public void In()
  {
  }
}
