/*
 * Decodes two kinds of response packets for the robot. A Bit reply always stores its 16-bit result
 * word from offset 6. Short packets stop there. For older configurations, only that word goes to
 * Manager.Test_result_handler. For newer configurations, a run of words from offset 8 is unpacked
 * into Response_info slots, high/low pairs are combined into 32-bit error and warning masks, and
 * parallel name/value lists are built from the parameter tables matching Bit_test_id and robot
 * type. The EEPROM string handler lets the base class parse the reply, then copies three strings
 * into Manager.Robot_info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;


namespace Server
{
    public partial class RsAPI : RobotAPI
    {
        public override void Analyze_incoming_bit_message(byte[] incoming_packet)
        {
            // Slot 0 of the Bit response always holds the raw result word; the older-configuration
            // branch reports it as the error value.
            Response_info[(int)ApiMessageId.Bit].api_parameters[0].parameter = (GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6));
            Robot_bit_test_result = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);

            // The size byte minus one is the message size; when it is 8 the method returns without
            // calling Test_result_handler.
            uint message_size = (uint)incoming_packet[GlobalVariables.COM_PACKET_INDEX_MESSAGE_SIZE] - 1; 
            if (message_size == 8)
                return;
            if (Manager.Robot_info.Robot_configuration >= GlobalVariables.RS_RED_2_CONFIGURATION)
            {
                ushort num_of_parameters = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                // The bound is inclusive and starts at offset 8 itself, so slot 1 gets the count
                // word; a count of 3 fills slots 1 to 4 from offsets 8, 10, 12 and 14.
                for (int parameter_index = 0; parameter_index <= num_of_parameters; parameter_index++)
                {
                    // Converting to short makes words of 0x8000 and up negative, which is why the
                    // masks below re-apply 0x0FFFF.
                    Response_info[(int)ApiMessageId.Bit].api_parameters[parameter_index + 1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, (8 + (parameter_index * 2))));
                }
                long out_params_num = Response_info[(int)ApiMessageId.Bit].api_parameters[(int)Response_bit_run_params.Response_bit_run_call_out_params_num].parameter;
                long in_params_num = Response_info[(int)ApiMessageId.Bit].api_parameters[(int)Response_bit_run_params.Response_bit_run_call_in_params_num].parameter;
                // For example, high 0x0001 and low -1 (0xFFFF) give 0x1FFFF, formatted below as
                // "0X1FFFF".
                long test_errors = ((Response_info[(int)ApiMessageId.Bit].api_parameters[(int)Response_bit_run_params.Response_bit_run_call_errors_high].parameter & 0x0FFFF) << 16) | ((Response_info[(int)ApiMessageId.Bit].api_parameters[(int)Response_bit_run_params.Response_bit_run_call_errors_low].parameter & 0x0FFFF)); 
                long test_warnings = ((Response_info[(int)ApiMessageId.Bit].api_parameters[(int)Response_bit_run_params.Response_bit_run_call_warnings_high].parameter & 0x0FFFF) << 16) | ((Response_info[(int)ApiMessageId.Bit].api_parameters[(int)Response_bit_run_params.Response_bit_run_call_warnings_low].parameter & 0x0FFFF));

                //Results
                List<string> api_parameters_names = new List<string>();
                List<string> api_parameters = new List<string>();
                api_parameters_names.Add("Number of output parameters");
                api_parameters_names.Add("Number of input parameters");
                api_parameters_names.Add("Test Errors");
                api_parameters_names.Add("Test Warnings");
                api_parameters.Add(string.Format("{0}", out_params_num));
                api_parameters.Add(string.Format("{0}", in_params_num));
                api_parameters.Add(string.Format("0X{0:X}", test_errors));
                api_parameters.Add(string.Format("0X{0:X}", test_warnings));

                //Input Parameters
                foreach (var input_param in GlobalVariables.Bit_input_params_table)
                {
                    if (Bit_test_id == input_param.test_id)
                    {
                        if ((int)Manager.Robot_info.Robot_type == input_param.robot_type)
                        {
                            // Input names are taken from index 1 of input_params onward, while
                            // values come from slot 7 (Response_bit_run_call_output_params)
                            // onward.
                            for (int param_index = 0; param_index < in_params_num; param_index++)
                            {
                                api_parameters_names.Add(input_param.input_params[param_index + 1].param_name);
                                api_parameters.Add(Response_info[(int)ApiMessageId.Bit].api_parameters[(int)Response_bit_run_params.Response_bit_run_call_output_params + param_index].parameter.ToString());
                            }
                        }
                    }
                }
                //Output Parameters - all tests
                foreach (var outpu_param in GlobalVariables.Bit_output_params_table)
                {
                    if (Bit_test_id == outpu_param.test_id)
                    {
                        if ((int)Manager.Robot_info.Robot_type == outpu_param.robot_type)
                        {
                            for (int param_index = 0; param_index < outpu_param.output_param_names.Count(); param_index++)
                            {
                                api_parameters_names.Add(outpu_param.output_param_names[param_index]);                               
                                // Output values follow the input block, so with two inputs the
                                // first output value is read from slot 9.
                                api_parameters.Add(Response_info[(int)ApiMessageId.Bit].api_parameters[(int)in_params_num + (int)Response_bit_run_params.Response_bit_run_call_output_params + param_index].parameter.ToString());
                            }
                        }
                    }
                }
                // The true flag marks the detailed form with name/value lists and separate error
                // and warning masks.
                Manager.Test_result_handler(Bit_test_id, api_parameters_names, api_parameters, test_errors, test_warnings, true);
            } else
            {
                // Only the result word is passed, as the error value, with zero warnings and no
                // lists.
                Manager.Test_result_handler(Bit_test_id, null, null, Response_info[(int)ApiMessageId.Bit].api_parameters[0].parameter, 0, false);
            }
        }

        /// <summary>
        /// Slot indices into the Bit response parameters; slot 0 is the result word, and slots 1
        /// onward map to the words copied from offset 8.
        /// </summary>
        private enum Response_bit_run_params
        {
            Response_bit_run_call_out_params_num = 1,
            Response_bit_run_call_in_params_num,
            Response_bit_run_call_errors_high,
            Response_bit_run_call_errors_low,
            Response_bit_run_call_warnings_high,
            Response_bit_run_call_warnings_low,
            /// <summary>
            /// First slot of the variable block: input values, then output values.
            /// </summary>
            Response_bit_run_call_output_params
        }

        public override void Analyze_incoming_eeprom_string_get_message(byte[] incoming_packet)
        {
            // The base call must run first, because the lines below read the strings it parses
            // into Response_info.
            base.Analyze_incoming_eeprom_string_get_message(incoming_packet);
            Manager.Robot_info.Robot_serial_number = Response_info[(int)ApiMessageId.Eeprom_string_get].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER].parameter_string;
            Manager.Robot_info.Mainboard_serial_number = Response_info[(int)ApiMessageId.Eeprom_string_get].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_MAINBOARD_SERIAL_NUMBER].parameter_string;
            Manager.Robot_info.Mainboard_version_name = Response_info[(int)ApiMessageId.Eeprom_string_get].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_MAINBOARD_VERSION_NAME].parameter_string;
        }
    }
}
