/*
 * A graph node whose In method has an empty body, so firing it does nothing but continue through
 * Out, which is always true.
 */
using UnityEngine;


[FriendlyName("Clear All Received Local", "Clears all received local notifications (iOS).")]
[ NodePath( "Actions/Notifications" ) , NodeToolTip( "Clears all received local notifications (iOS)." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_ClearAllLocalNotification : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In ()
    {
        //Not implemented.
    }
}
