/*
 * A graph node whose In call asks the EtceteraAndroid class to cancel all pending local
 * notifications, then continues through Out, which is always true.
 */
using UnityEngine;


[FriendlyName("Cancel All Pending Local", "Cancels all pending local notifications (iOS and Android).")]
[ NodePath( "Actions/Notifications" ) , NodeToolTip( "Cancels all pending local notifications (iOS and Android)." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_CancelAllLocalNotification : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In()
    {
        Prime31.EtceteraAndroid.cancelAllNotifications();
    }
}
