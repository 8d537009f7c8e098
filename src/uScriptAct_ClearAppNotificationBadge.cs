/*
 * A graph node that clears the application's icon badge by calling ClearApplicationBadge on
 * WELTAREXNativeUtilities, then continues through Out, which is always true.
 */
using UnityEngine;


[FriendlyName("Clear App Badge", "Clears the application's notification badge on its icon (iOS).")]
[ NodePath( "Actions/Notifications" ) , NodeToolTip( "Clears the application's notification badge on its icon (iOS)." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_ClearAppNotificationBadge : uScriptLogic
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
        // Delegates entirely to WELTAREXNativeUtilities.
        WELTAREXNativeUtilities.ClearApplicationBadge();
    }
}
