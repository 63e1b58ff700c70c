using System;

namespace Server.Events
{
    /// <summary>
    /// Base class for all events. This class inherit "EventArgs".
    /// </summary>
    public class BaseEventArgs : EventArgs
    {
        DateTime publish_Time;
        public BaseEventArgs()
        {

        }

        /// <summary>
        /// The constructor never sets this, so it stays DateTime.MinValue until a caller assigns
        /// it.
        /// </summary>
        public DateTime Publish_time { get => publish_Time; set => publish_Time = value; }
    }

    
}
