using System.Data;

namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "OperationLogResponse" event.
    /// </summary>
    public class OperationLogResponseEvent : BaseEventArgs
    {
        public DataTable Operation_events_log_table;
        public DataTable Battery_run_time_log_table;

        /// <summary>
        /// Two separate tables travel together, and either may be null, since the constructor does
        /// not check them.
        /// </summary>
        public OperationLogResponseEvent(DataTable operation_events_log_table, DataTable battery_run_time_log_table)
        {
            Operation_events_log_table = operation_events_log_table;
            Battery_run_time_log_table = battery_run_time_log_table;
        }
    }
}
