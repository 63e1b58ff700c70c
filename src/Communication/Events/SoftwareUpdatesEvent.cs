/*
 * Event arguments for a software update check: whether the check failed, whether an update exists,
 * an error message and a version name.
 */
using System.Runtime.CompilerServices;


namespace Server.Events
{
    /// <summary>
    /// Class which is result "SoftwareUpdates" event.
    /// </summary>
    public class SoftwareUpdatesEvent : BaseEventArgs
    {
        /// <summary>
        /// Check_Fail and Have_update are set independently; the constructor does not tie one to
        /// the other.
        /// </summary>
        public bool Check_Fail;
        public bool Have_update;
        public string Error_message;
        public string Version_name;
        public SoftwareUpdatesEvent(bool check_Fail, bool have_update, string error_message, string version_name)
        {
            Check_Fail = check_Fail;
            Have_update = have_update;
            Error_message = error_message;
            Version_name = version_name;
        }
    }
}
