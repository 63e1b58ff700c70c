/*
 * Event arguments for an EEPROM string response: response info, a map from string names to
 * integers and a flag marking whether all strings were returned.
 */
using System.Collections.Generic;

namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "EepromStringResponse" event.
    /// </summary>
    public class EepromStringResponseEvent : BaseEventArgs
    {
        public List<GlobalVariables.ResponseInfoType> Response_info;
        public Dictionary<string, int> Eeprom_string_dictionary;
        /// <summary>
        /// A plain bool, unlike the nullable flag on the parameters event, so it always reads true
        /// or false.
        /// </summary>
        public bool All_strings_returned;
        public EepromStringResponseEvent(List<GlobalVariables.ResponseInfoType> response_info, Dictionary<string, int> eeprom_string_dictionary, bool all_strings_returned)
        {
            Response_info = response_info;
            Eeprom_string_dictionary = eeprom_string_dictionary;
            All_strings_returned = all_strings_returned;
        }
    }
}
