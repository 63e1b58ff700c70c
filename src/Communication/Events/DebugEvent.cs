/*
 * Event arguments for one debug record: the raw text, the selected part of it, its own time stamp,
 * a title flag and optional graph parameters.
 */
using System;
using System.Collections.Generic;

namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "Debug" event.
    /// </summary>
    public class DebugEvent : BaseEventArgs
    {
        public string Debug_raw_data;
        public string Debug_selection_data;
        public DateTime Time_stamp;
        public List<GlobalVariables.DebugGraphParameterType> Debug_graph_parameter;
        public bool Is_title;
        /// <summary>
        /// Debug_graph_parameter defaults to null, so receivers need to check it before iterating;
        /// Time_stamp is kept apart from the inherited Publish_time.
        /// </summary>
        public DebugEvent(string debug_raw_data, string debug_selection_data, DateTime time_stamp, bool is_title, List<GlobalVariables.DebugGraphParameterType> debug_graph_parameter =null)
        {
            Debug_raw_data = debug_raw_data;
            Debug_selection_data = debug_selection_data;
            Time_stamp = time_stamp;
            Is_title = is_title;
            Debug_graph_parameter = debug_graph_parameter;
        }

       }
}
