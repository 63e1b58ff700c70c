/*
 * Event arguments for a telemetry response: the response info list and a map from telemetry names
 * to integer values, both assigned directly from the constructor arguments.
 */
using System.Collections.Generic;

namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "TelemetryResponse" event.
    /// </summary>
    public class TelemetryResponseEvent : BaseEventArgs
    {
        public List<GlobalVariables.ResponseInfoType> Response_info;
        public Dictionary<string, int> Telemetry_data_dictionary;
        public TelemetryResponseEvent(List<GlobalVariables.ResponseInfoType> response_info, Dictionary<string, int> telemetry_data_dictionary)
        {
            Response_info = response_info;
            Telemetry_data_dictionary = telemetry_data_dictionary;
        }
    }
}
