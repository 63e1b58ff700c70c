/*
 * Event arguments shaped like AnalogDataResponseEvent, a response info list and a name-to-integer
 * map, but raised as their own event type.
 */
using System.Collections.Generic;

namespace Server.Events
{
    public class MetroDialogEvent : BaseEventArgs
    {
        public List<GlobalVariables.ResponseInfoType> Response_info;
        public Dictionary<string, int> Analog_data_dictionary;
        public MetroDialogEvent(List<GlobalVariables.ResponseInfoType> response_info, Dictionary<string, int> analog_data_dictionary)
        {
            Response_info = response_info;
            Analog_data_dictionary = analog_data_dictionary;
        }
    }
}
