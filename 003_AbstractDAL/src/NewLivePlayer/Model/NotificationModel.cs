/*
 * Describes one row of the Notifications table for the sqlite-net library: the Table attribute
 * names the table, and each public property maps to a column of the same name.
 */
using SQLite;
namespace AbstractDAL.NewLivePlayer.Model
{
    [Table("Notifications")]
    public class NotificationModel
    {
        public string notificationId { get; set; }
        public string course { get; set; }
        public string lecture { get; set; }
        public string lectureBy { get; set; }
        public string lectureDuration { get; set; }
        public string lectureStart { get; set; }
        public string classType { get; set; }
        public string notificationType { get; set; }
        public double notificationTime { get; set; }
        public string courseCode { get; set; }
    }
}
