// Stand-in for the Prime31 Etcetera plug-in's Android local notifications: a plain record of pending ids.
using System.Collections.Generic;

namespace Prime31
{
    public static partial class EtceteraAndroid
    {
        /// <summary>Stand-in only: the ids of the notifications scheduled and not cancelled.</summary>
        public static readonly List<int> PendingNotificationIds = new List<int>();

        static EtceteraAndroid()
        {
            UnityEngine.EngineLoop.ResetServices += PendingNotificationIds.Clear;
        }

        public static void cancelNotification(int notificationId) { PendingNotificationIds.RemoveAll(id => id == notificationId); }
        public static void cancelAllNotifications() { PendingNotificationIds.Clear(); }
    }
}
