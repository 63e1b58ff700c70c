/*
 * Event arguments for user notifications, with separate text slots for a general notification, a
 * robot message, a system failure, a stop reason and a command message, plus a Clear flag.
 */
namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "UserNotification" event.
    /// </summary>
    public class UserNotificationEvent : BaseEventArgs
    {
        public string Notification_message;
        public string Robot_message;
        public string Robot_system_failure;
        public string Robot_stop_reson;
        public string Notification_command_message;
        public bool Clear;
        /// <summary>
        /// Every parameter is optional, so callers name only the slots they fill; the rest keep
        /// their default text and Clear stays false.
        /// </summary>
        public UserNotificationEvent(string notification_message="", string robot_message ="", string robot_system_failure ="", string robot_stop_reson ="", bool clear = false, string notification_command_message = "")
        {
            Notification_message = notification_message;
            Robot_message = robot_message;
            Robot_system_failure = robot_system_failure;
            Robot_stop_reson = robot_stop_reson;
            Clear = clear;
            Notification_command_message = notification_command_message;
        }
    }
}
