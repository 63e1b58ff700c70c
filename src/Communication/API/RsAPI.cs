/*
 * Provides robot-specific API operations on top of RobotAPI, together with the enums that hold
 * this robot's protocol codes. The battery run-time log is kept in ten EEPROM slots per field.
 * Get_battery_run_time_log_table reads these slots from GlobalVariables.Eeprom_param_values and
 * shows "Not Set" wherever a slot holds an erased marker. Erase_battery_run_time_log writes
 * exactly those markers through Update_eeprom, so after an erase the table shows "Not Set" in
 * every data column. get_bit_command turns BitNormalType values into command descriptors, and
 * Robot_get_rom_crc sends a request and can wait on Get_rom_crc_reset_event for the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;

namespace Server
{
    public partial class RsAPI : RobotAPI
    {
        private static readonly object lockObj = new object();

        /// <summary>
        /// Builds a ten-row table with one row per log slot. Each field is read from its own block
        /// of ten consecutive EEPROM ids, offset by the slot number. For example, slot 3 reads date
        /// id 35, capacity id 134 and operation time id 100, and its index column shows 4.
        /// </summary>
        public override DataTable Get_battery_run_time_log_table()
        {
            var battery_log = GlobalFunctions.Get_table_with_columns(Battery_run_time_log_table_columns);

            // The slot count of ten must match the ten slots that Erase_battery_run_time_log
            // resets.
            for (var item_index = 0; item_index < 10; item_index++)
            {
                DataRow new_row = battery_log.NewRow();

                var api_paring_value_byte_1 = GlobalFunctions.Get_eeprom_value_by_id(32 + item_index, GlobalVariables.Eeprom_param_values, false); // date
                var api_paring_value_byte_4 = GlobalFunctions.Get_eeprom_value_by_id(API_MSG_TYPE_RS_TELEMETRY_MAINBOARD_TEMPERATURE + item_index, GlobalVariables.Eeprom_param_values, false); // time
                var api_paring_value_byte_6 = GlobalFunctions.Get_eeprom_value_by_id(API_MSG_TYPE_RS_TELEMETRY_CHARGE_PWM + item_index, GlobalVariables.Eeprom_param_values, false); // battery_voltage
                var api_paring_value_byte_8 = GlobalFunctions.Get_eeprom_value_by_id(131 + item_index, GlobalVariables.Eeprom_param_values, false); // battery_capacity
                var api_paring_value_byte_11 = GlobalFunctions.Get_eeprom_value_by_id(97 + item_index, GlobalVariables.Eeprom_param_values, false); // operation time

                // Row positions 0 to 5 follow the order of BatteryRunTimeLogColumns, and the index
                // column is 1-based.
                new_row[0] = item_index + 1;
                // An unset date is marked by -1, while every other field uses 65535. These are the
                // values Erase_battery_run_time_log writes, so erased slots show "Not Set" here
                // instead of a converted value.
                new_row[1] = api_paring_value_byte_1 != -1 ? GlobalFunctions.Convert_date_robot_to_pc(api_paring_value_byte_1) : "Not Set";
                new_row[2] = api_paring_value_byte_4 != 65535 ? GlobalFunctions.Convert_time_minutes_robot_to_pc(api_paring_value_byte_4) : "Not Set";
                new_row[3] = api_paring_value_byte_6 != 65535 ? api_paring_value_byte_6.ToString() : "Not Set";
                new_row[4] = api_paring_value_byte_8 != 65535 ? api_paring_value_byte_8.ToString() : "Not Set";
                new_row[5] = api_paring_value_byte_11 != 65535 ? GlobalFunctions.Convert_time_minutes_robot_to_pc(api_paring_value_byte_11) : "Not Set";

                battery_log.Rows.Add(new_row);
            }

            return battery_log;
        }

        /// <summary>
        /// Resets ten slots in each of six EEPROM blocks. Three blocks get the same -1 and 65535
        /// markers used by the battery log, and the blocks starting at 227, 237 and 247 get 255.
        /// </summary>
        public override void Erase_operation_log()
        {
            for (int item_index = 0; item_index < 10; item_index++)
            {
                // day
                Update_eeprom(API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT + item_index, -1);
                // time
                Update_eeprom(API_MSG_TYPE_RS_TELEMETRY_BATTERY_VOLT + item_index, 65535);
                // battery voltage
                Update_eeprom(API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_5_VOLT + item_index, 65535);

                // Each block of ten sits right after the previous one, so slot 0 writes ids 227,
                // 237 and 247, and slot 9 writes ids 236, 246 and 256.
                Update_eeprom(227 + item_index, 255);
                Update_eeprom(237 + item_index, 255);
                Update_eeprom(247 + item_index, 255);
            }
        }

        /// <summary>
        /// Returns one command descriptor for each BitNormalType value not in the exclusion list.
        /// The list follows Enum.GetValues order, which is ascending by numeric value, so
        /// calibrate_wire (0x01) comes first and test_battery (0x10) is left out.
        /// </summary>
        public List<GlobalVariables.ApiMessageCommandType> get_bit_command()
        {
            var api_messages = new List<GlobalVariables.ApiMessageCommandType>();
            foreach (BitNormalType bit_normal_type in Enum.GetValues(typeof(BitNormalType)))
            {
                // Values listed here get no command. none is excluded, so the list never holds a
                // zero-id command.
                if (bit_normal_type == BitNormalType.none ||
                bit_normal_type == BitNormalType.calibration_wire_maximal_signal ||
                bit_normal_type == BitNormalType.calibrate_battery_voltage ||
                bit_normal_type == BitNormalType.calibration_battery_current_1 ||
                bit_normal_type == BitNormalType.calibration_battery_current_2 ||
                bit_normal_type == BitNormalType.calibration_wire_maximal_signal ||
                bit_normal_type == BitNormalType.gsm_activate ||
                bit_normal_type == BitNormalType.test_battery ||
                bit_normal_type == BitNormalType.test_gsm_http ||
                bit_normal_type == BitNormalType.test_gsm_email ||
                bit_normal_type == BitNormalType.test_bluetooth ||
                bit_normal_type == BitNormalType.test_floater)
                {
                    // don't add it
                }
                else
                {
                    // The command id is the enum's hash code, which for an int-backed enum equals
                    // its numeric value, so test_drive gives 6. The parameter names and values
                    // come from the Bit_input_params_table entry with robot_type 1 whose test_id
                    // equals that same value. Every included test therefore needs such an entry,
                    // and the lookup runs twice: once for the names and once for the values.
                    api_messages.Add(new GlobalVariables.ApiMessageCommandType(
                    bit_normal_type.ToString(),
                    bit_normal_type.GetHashCode(), null,
                    new List<GlobalVariables.ApiMessageParameterType>
                    {
                        new GlobalVariables.ApiMessageParameterType(bit_normal_type.ToString(),
                            GlobalVariables.ApiMessageParameterType.ParameterType.Short,
                            GlobalVariables.ApiMessageParameterType.ParameterOptions.Table,
                            GlobalVariables.Bit_input_params_table
                                .Find(bit => bit.robot_type == 1 &&
                                             bit.test_id == (int)bit_normal_type).input_params
                                .Select(param => param.param_name).ToList(),
                            GlobalVariables.Bit_input_params_table
                                .Find(bit => bit.robot_type == 1 &&
                                             bit.test_id == (int)bit_normal_type).input_params
                                .Select(param => param.param_value).ToList(),
                            null, null, null)
                    }, null));
                }
            }

            return api_messages;
        }

        /// <summary>
        /// Writes -1 to the ten date slots and 65535 to the ten slots of each other field. These
        /// are the markers Get_battery_run_time_log_table treats as "Not Set".
        /// </summary>
        public override void Erase_battery_run_time_log()
        {

            for (var item_index = 0; item_index < 10; item_index++)
            {
                // day
                Update_eeprom(32 + item_index, -1);
                // time
                Update_eeprom(API_MSG_TYPE_RS_TELEMETRY_MAINBOARD_TEMPERATURE + item_index, 65535);
                // battery voltage
                Update_eeprom(API_MSG_TYPE_RS_TELEMETRY_CHARGE_PWM + item_index, 65535);
                // battery capacity
                Update_eeprom(131 + item_index, 65535);
                // operation time
                Update_eeprom(97 + item_index, 65535);
            }
        }

        /// <summary>
        /// Sends message id 0x22, which matches ApiMessageId.rom_memory_test. Without waiting, it
        /// returns true as soon as the packet has been handed to Robot_packet_send.
        /// </summary>
        public override bool Robot_get_rom_crc(bool wait_for_ack = false, int max_waiting_time = 500)
        {
            // The event is cleared before sending, so a signal left over from an earlier request
            // cannot count as the reply to this one.
            Get_rom_crc_reset_event.Reset();

            Robot_packet_send(Robot_prepare_packet_to_send(0x22, 0, 0, null, 0, 0, 30));

            if (wait_for_ack)
            {
                // Waits at most max_waiting_time milliseconds, 500 by default, and returns false
                // if the event is not signaled within that time.
                if (!Get_rom_crc_reset_event.WaitOne(max_waiting_time))
                {
                    return false;
                }

                // After the signal, a fixed 100 ms pause runs before returning true, so a
                // successful wait takes at least that long.
                Thread.Sleep(100);

                return true;
            }

            return true;
        }

        public override void Get_sd_card_files_name()
        {
        }

        /// <summary>
        /// Names the six column positions filled by Get_battery_run_time_log_table, from index 0
        /// through operation_time_minutes 5.
        /// </summary>
        public enum BatteryRunTimeLogColumns
        {
            index,
            date,
            time,
            battery_voltage,
            battery_capacity,
            operation_time_minutes
        }

        /// <summary>
        /// Selects which of the two automatic-operation parameter sets below applies.
        /// </summary>
        public enum AutomaticOperationType
        {
            Automatic_operation_mode,
            Automatic_operation_zone
        }

        public enum AutomaticOperationModeParameters
        {
            automatic_operation_stop,
            automatic_operation_edge,
            automatic_operation_scan,
            automatic_operation_go_to_base,
            automatic_operation_learn_subzone_entry_point,
            automatic_operation_learn_zone_edge_distance,
            automatic_operation_edge_terminate_test,
            automatic_operation_follow_wire_near_wire_test
        }

        public enum AutomaticOperationZoneParameters
        {
            /// <summary>
            /// The zone values run implicitly from 0 to 6, and the current zone uses the separate
            /// value 0xFF.
            /// </summary>
            automatic_operation_zone_main,
            automatic_operation_zone_a,
            automatic_operation_zone_b,
            automatic_operation_zone_main_subzone_1,
            automatic_operation_zone_main_subzone_2,
            automatic_operation_zone_main_subzone_3,
            automatic_operation_zone_main_subzone_4,
            automatic_operation_zone_current = 0xFF
        }

        /// <summary>
        /// Message type codes for packets exchanged with the robot. rom_memory_test (0x22) is the
        /// id Robot_get_rom_crc sends.
        /// </summary>
        public enum ApiMessageId
        {
            A2d = 0X01,
            Telemetry = 0X02,
            Bit = 0X03,
            Acknowledge = 0X04,
            Dummy = 0X05,
            Eeprom_param_get = 0X06,
            Eeprom_param_set = 0X07,
            Factory_default = 0X08,
            Eeprom_string_get = 0X09,
            Menu_place_set = 0X0A,
            Fake_button_press = 0X0B,
            Eeprom_param_get_default = 0X0C,
            Final_test_enable = 0X0D,
            Reset = 0X0E,
            Robot_configuration = 0X0F,
            Sleep = 0x10,
            Charge_prepare = 0x11,
            Charge_exit = 0x12,
            Mow_motor = 0x13,
            Drive_navigation = 0x14,
            Automatic_operation = 0x15,
            Miscellaneous = 0x16,
            eeprom_string_set = 0x17,
            drive_motor = 0x18,
            eeprom_params_get = 0x19,
            remote_control = 0x1A,
            user_message = 0x1B,
            special_information = 0x1C,
            external_data = 0x1D,
            eeprom_default_params_get = 0x1E,
            eeprom_params_set = 0x1F,
            eeprom_params_get_1 = 0x20,
            robot_operation_information_get = 0x21,
            rom_memory_test = 0x22
        }

        /// <summary>
        /// Selects which of the BIT enums below gives the meaning of a test code.
        /// </summary>
        public enum BitType
        {
            normal = 0X01,
            failure = 0X02,
            final_test = 0X03
        }

        /// <summary>
        /// Indexes of the analog readings.
        /// </summary>
        public enum A2dIndex
        {
            humidity = 0X00,
            mainboard_temperature = 0X01,
            battery_cell_1_voltage = 0X02,
            battery_cell_1_2_voltage = 0X03,
            battery_cell_1_3_voltage = 0X04,
            battery_cell_1_4_voltage = 0X05,
            battery_cell_1_5_voltage = 0X06,
            battery_cell_1_6_voltage = 0X07,
            battery_cell_1_7_voltage = 0X08,
            battery_cell_1_8_voltage = 0X09,
            handle_state = 0X0A,
            bumper_left = 0X0B,
            bumper_right = 0X0C,
            front_wheel_dropoff = 0X0D,
            charge_voltage = 0X0E,
            wire_amplitude = 0X0F,
            mow_left_current = 0x10,
            drive_left_current = 0x11,
            drive_right_current = 0x12,
            mow_right_current = 0x13,
            mow_right_temperature = 0x14,
            mow_left_temperature = 0x15,
            mainboard_version = 0x16,
            battery_temperature = 0x17,
            system_switch_voltage = 0x18,
            multiplexer_4 = 0x19,
            multiplexer_5 = 0x1A,
            /// <summary>
            /// Numbering switches from hex to decimal here but continues the same sequence, since
            /// 27 equals 0x1B, one past multiplexer_5 (0x1A).
            /// </summary>
            battery_high_current = 27,
            front_wheel_odometer = 28,
            battery_low_current = 29,
            /// <summary>
            /// 0xFF stands apart from the 0 to 29 range of the individual readings above.
            /// </summary>
            all_parameters = 0xFF
        }

        /// <summary>
        /// not_set uses 0xFF, outside the 0 to 2 range of the real modes.
        /// </summary>
        public enum Bluetooth_operation_mode
        {
            communication_mode = 0x00,
            marker_detect_mode = 0x01,
            automatic_mode = 0x02,
            not_set = 0xFF
        }

        /// <summary>
        /// These values double as the test_id keys that get_bit_command matches in
        /// Bit_input_params_table.
        /// </summary>
        public enum BitNormalType
        {

            none=0x00,
            calibrate_wire=0x01,
            calibrate_front_wheel=0x02,
            calibrate_bumper=0x03,
            calibrate_battery_voltage=0x04,
            calibrate_tilt=0x05,
            test_drive=0x06,
            test_mow=0x07,
            test_bumper=0x08,
            test_front_wheel_dropoff=0x09,
            test_tilt=0x0A,
            test_humidity=0x0B,
            test_ir=0x0C,
            test_wire_on=0x0D,
            test_wire_off=0x0E,
            test_button=0x0F,
            test_battery=0x10,
            test_gsm_email=0x11,
            test_ui=0x12,
            test_gsm_http=0x13,
            calibration_wire_maximal_signal = 0x14,
            test_bluetooth=0x15,
            calibration_battery_current_1 =0x16,
            calibration_battery_current_2 =0x17,
            test_floater = 0x18,
            gsm_activate =0x19
        }

        /// <summary>
        /// Failure BIT codes, numbered from system at 0 to battery at 7.
        /// </summary>
        public enum BitFailureType
        {

            system=0x00,
            wire=0x01,
            front_wheel=0x02,
            bumper=0x03,
            mow=0x04,
            drive=0x05,
            tilt=0x06,
            battery=0x07

        }

        /// <summary>
        /// Final-test codes are not contiguous: ram_memory is 0x02 and no value is 0x01.
        /// </summary>
        public enum BitFinalTestType
        {

            cpu=0x00,
            ram_memory=0x02

        }

        public enum ChargeExitParameters
        {

            charge_postpone_time_menu=0x01,
            charge_postpone_time_charge_volt=0x02

        }

        /// <summary>
        /// Drive command ids start at 1, from stop (0x01) to curve (0x06).
        /// </summary>
        public enum DriveCommandIdType
        {

            drive_command_id_stop=0x01,
            drive_command_id_forward=0x02,
            drive_command_id_backward=0x03,
            drive_command_id_left=0x04,
            drive_command_id_right=0x05,
            drive_command_id_curve=0x06

        }

        /// <summary>
        /// Parameter positions of a drive navigation message, numbered from 1.
        /// </summary>
        public enum DriveNavigation
        {

            command_id=0x01,
            speed=0x02,
            distance=0x03,
            radius=0x04

        }

        /// <summary>
        /// Parameter positions of a drive motor message, numbered from 1.
        /// </summary>
        public enum DriveMotorParameters
        {

            Left_direction=0x01,
            Right_direction=0x02,
            Left_pwm=0x03,
            Right_pwm=0x04

        }

        public enum EepromParamGetDefaultParameters
        {

            EepromParameterId=1

        }

        /// <summary>
        /// Position 0 holds the parameter id count and position 1 the string id count.
        /// </summary>
        public enum EepromParamIdNumberIndex
        {

            Number_of_eeprom_parameter_id=0x00,
            Number_of_eeprom_string_id = 0x01

        }

        public enum EepromDefaultParamsGetParameters
        {

            /// <summary>
            /// The from and to ids of the default-parameter range sit at positions 0 and 1.
            /// </summary>
            eeprom_params_id_from=0x00,
            eeprom_params_id_to=0x01

        }
    }
}
