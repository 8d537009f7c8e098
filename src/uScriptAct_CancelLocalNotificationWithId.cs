/*
 * A graph node that cancels one pending local notification by its integer identifier through the
 * EtceteraAndroid class, with Out always true.
 */
using UnityEngine;


[FriendlyName("Cancel Pending Local With Id", "Cancels a pending local notification with a specifed identifier (Android).")]
[ NodePath( "Actions/Notifications" ) , NodeToolTip( "Cancels a pending local notification with a specifed identifier (Android)." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_CancelLocalNotificationWithId : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In(
        [DefaultValue(-1)]
        [FriendlyName("Notification Id", "An integer identifier for a notifcation that was assigned during scheduling.Only applicable to Android.")] int notificationId)
    {
        // The identifier is passed on exactly as given, including the default of -1 when no value
        // is supplied.
        Prime31.EtceteraAndroid.cancelNotification( notificationId );
    }
}
