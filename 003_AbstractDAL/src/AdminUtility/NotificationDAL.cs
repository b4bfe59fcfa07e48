/*
 * Adds and lists NotificationModel rows through NotificationSQLiteOperations, which opens the same
 * onlineplayer.db file as OnlinePlayerSQLiteOperations.
 */
using AbstractDAL.NewLivePlayer.Model;
using System.Collections.Generic;

namespace AbstractDAL.AdminUtility
{
    public class NotificationDAL
    {
        #region CRUD

        public static int AddNotification(NotificationModel notificationModel)
        {
            using (var c = NotificationSQLiteOperations.InitializeConnection())
            {
                return c.Insert(notificationModel);
            }
        }

        public static List<NotificationModel> GetAllNotifications()
        {
            using (var c = NotificationSQLiteOperations.InitializeConnection())
            {
                // Reads the Notifications table with no filter or ORDER BY, so the row order is
                // whatever SQLite returns.
                var notifications = c.Query<NotificationModel>("SELECT * FROM Notifications");
                return notifications;
            }
        }
        #endregion

    }
}
