/*
 * Turns incoming bit test and EEPROM string responses into values held by the Manager. The bit
 * test handler copies 16-bit fields from the packet into the Response_info[3] parameter slots. It
 * then builds parallel name and value lists from those slots and the matching global bit parameter
 * tables, and passes them to Manager.Test_result_handler. The EEPROM handler lets the base class
 * fill Response_info[9] first, then copies three strings from it into Manager.Robot_info.
 */
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    public partial class RcAPI : RobotAPI
    {
        public override void Analyze_incoming_bit_message(byte[] incoming_packet)
        {
            // Slot 0 takes the word at byte offset 6. Configurations below 4 report only this
            // value.
            Response_info[3].api_parameters[0].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);

            if (Manager.Robot_info.Robot_configuration >= 4)
            {
                int param_count = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                long num_inputs,
                     num_outputs;
                List<string> param_names = new List<string>();
                List<string> param_values = new List<string>();
                int param_slots = Response_info[3].api_parameters.Length;
                // Caps the copy to the 16-bit words present from offset 8 and to slots 1 onward.
                // Example: a 20-byte packet with 10 slots gives min(6, 9) = 6.
                int max_params = System.Math.Min((incoming_packet.Length - 8) / 2, param_slots - 1);
                // The count word at offset 8 is itself copied into slot 1, so up to param_count +
                // 1 words land in slots 1 onward. Each word is read as signed.
                for (int param_cnt = 0; param_cnt <= param_count && param_cnt < max_params; param_cnt++)
                {
                    Response_info[3].api_parameters[param_cnt + 1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8 + (param_cnt * 2)));
                }
                num_outputs = Response_info[3].api_parameters[1].parameter;
                num_inputs = Response_info[3].api_parameters[2].parameter;

                // Slots 3 and 4 form one 32-bit value with the high word first. The 0xFFFF masks
                // undo sign extension, so slots 1 and -1 give 0x1FFFF.
                long test_result = ((Response_info[3].api_parameters[3].parameter & 0xFFFFL) << 16) | (Response_info[3].api_parameters[4].parameter & 0xFFFFL);
                long test_result_2 = ((Response_info[3].api_parameters[5].parameter & 0xFFFFL) << 16) | (Response_info[3].api_parameters[6].parameter & 0xFFFFL);

                param_names.Add("Number of output parameters");
                param_names.Add("Number of input parameters");
                param_names.Add("Test Errors");
                param_names.Add("Test Warnings");

                param_values.Add(num_outputs.ToString());
                param_values.Add(num_inputs.ToString());
                param_values.Add(string.Format("0X{0:X}", test_result));
                param_values.Add(string.Format("0X{0:X}", test_result_2));

                foreach (GlobalVariables.BitTestInputParam bit_param in GlobalVariables.Bit_input_params_table)
                {
                    if (bit_param.test_id == RobotAPI.Bit_test_id && bit_param.robot_type == (int)Manager.Robot_info.Robot_type)
                    {
                        int input_param_slots = bit_param.input_params.Count();
                        // Input values start at slot 7. Table entry 0 is skipped, so the name at
                        // index i + 1 pairs with slot 7 + i.
                        for (int param_cnt = 0; param_cnt < num_inputs && param_cnt + 1 < input_param_slots && 7 + param_cnt < param_slots; param_cnt++)
                        {
                            param_names.Add(bit_param.input_params[param_cnt + 1].param_name);
                            param_values.Add(Response_info[3].api_parameters[7 + param_cnt].parameter.ToString());
                        }
                    }
                }

                foreach (GlobalVariables.BitTestOutputParam bit_param in GlobalVariables.Bit_output_params_table)
                {
                    if (bit_param.test_id == RobotAPI.Bit_test_id && bit_param.robot_type == (int)Manager.Robot_info.Robot_type)
                    {
                        // Output values follow the inputs, starting at slot 7 + num_inputs.
                        // Because num_inputs is signed, the >= 0 check stops a negative count from
                        // indexing before slot 0.
                        for (int param_cnt = 0; param_cnt < bit_param.output_param_names.Count && param_cnt + 7 + num_inputs >= 0 && param_cnt + 7 + num_inputs < param_slots; param_cnt++)
                        {
                            param_names.Add(bit_param.output_param_names[param_cnt]);
                            param_values.Add(Response_info[3].api_parameters[param_cnt + 7 + num_inputs].parameter.ToString());
                        }
                    }
                }

                // The final true marks a detailed result with name and value lists.
                Manager.Test_result_handler(Bit_test_id, param_names, param_values, test_result, test_result_2, true);
            }
            else
            {
                // Older configurations pass only slot 0 as the result, with no lists.
                Manager.Test_result_handler(Bit_test_id, null, null, Response_info[3].api_parameters[0].parameter, 0, false);
            }
        }


        public override void Analyze_incoming_eeprom_string_get_message(byte[] incoming_packet)
        {
            // Must run first, because it fills the Response_info[9] strings that the following
            // lines read.
            base.Analyze_incoming_eeprom_string_get_message(incoming_packet);
            //Fill in variables
            Manager.Robot_info.Robot_serial_number = Response_info[9].api_parameters[1].parameter_string;
            Manager.Robot_info.Mainboard_serial_number = Response_info[9].api_parameters[2].parameter_string;
            Manager.Robot_info.Mainboard_version_name= Response_info[9].api_parameters[0].parameter_string;

        }
    }
}
