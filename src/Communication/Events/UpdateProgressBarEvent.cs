/*
 * Event arguments for a progress bar update: the process state, a completion percentage as a
 * double and a status message.
 */
namespace Server.Events
{
    /// <summary>
    /// Class which is result "UpdateProgressBar" event.
    /// </summary>
    public class UpdateProgressBarEvent : BaseEventArgs
    {
        public GlobalVariables.ProcesState Proces_state;
        /// <summary>
        /// The constructor applies no range check, so this value is stored exactly as given.
        /// </summary>
        public double Status_bar_percent;
        public string Message;
        public UpdateProgressBarEvent(GlobalVariables.ProcesState procces_state, double status_bar_percent, string message)
        {
            Proces_state = procces_state;
            Status_bar_percent = status_bar_percent;
            Message = message;
        }

       }
}
