namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "RobotResponse" event.
    /// </summary>
    public class RobotResponseEvent :BaseEventArgs
    {

        /// <summary>
        /// Carries no data of its own; only the inherited Publish_time is available.
        /// </summary>
        public RobotResponseEvent()
        {

        }
    }
}
