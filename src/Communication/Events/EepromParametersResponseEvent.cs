/*
 * Event arguments for a batch EEPROM parameter response, holding the response info, the returned
 * parameter values and flags describing the request and whether it completed.
 */
using System.Collections.Generic;

namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "EepromParametersResponse" event.
    /// </summary>
    public class EepromParametersResponseEvent : BaseEventArgs
    {
        public bool Get_settings_init;
        public List<GlobalVariables.ResponseInfoType> Response_info;
        public List<GlobalVariables.APIEepromParameterType> Eeprom_param_values;
        /// <summary>
        /// Nullable, so a response can leave completeness unknown (null) as well as report true or
        /// false.
        /// </summary>
        public bool? All_params_returned;
        public bool All_params_requested;
        /// <summary>
        /// The two trailing flags default to false, so callers passing only the first three
        /// arguments get All_params_requested and Get_settings_init both false.
        /// </summary>
        public EepromParametersResponseEvent(List<GlobalVariables.ResponseInfoType> response_info, List<GlobalVariables.APIEepromParameterType> eeprom_param_values,
                                            bool? all_params_returned, bool all_params_requested = false , bool get_settings_init = false)
        {
            Response_info = response_info;
            Eeprom_param_values = eeprom_param_values;
            All_params_returned = all_params_returned;
            All_params_requested = all_params_requested;
            Get_settings_init = get_settings_init;
        }
    }
}
