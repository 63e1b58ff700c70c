/*
 * Static partial Manager operations that drive a connected robot through Robot_api. They cover
 * motor and remote-control commands, EEPROM reads and writes, ROM CRC checks, SD card file
 * requests, log and lawn-option tables, and a mainboard-replacement procedure. Results reach
 * listeners mostly through Publish of event objects rather than return values, and several methods
 * block the calling thread with Thread.Sleep while they wait on the robot. Connection_handler is
 * the long-running loop: while Search_robot_enable is set it looks for a robot over serial, HTTP
 * or BLE, and otherwise it runs the periodic polls, each on its own stopwatch and interval. Shared
 * static state such as Robot_info, Robot_api, the GlobalVariables tables and the search flags is
 * read and changed by the loop and by the other methods.
 */
using Server.Events;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Server.API;

namespace Server
{
    public static partial class Manager
    {
        #region - Robot Function -

        /// <summary>
        /// Forwards the mow motor command unchanged; the argument order here is time, both PWMs,
        /// then both directions, unlike the drive command below.
        /// </summary>
        public static void Robot_mow_motors_enable(short time, byte left_pwm, byte right_pwm, byte left_direction, byte right_direction)
        {
            Robot_api.Mow_motors_enable(time, left_pwm, right_pwm, left_direction, right_direction);
        }

        /// <summary>
        /// The drive command takes directions before PWMs and passes them to Robot_api in that same
        /// order, so callers must not reorder them to match the mow command.
        /// </summary>
        public static void Robot_drive_motors_enable(byte left_direction, byte right_direction, byte left_pwm, byte right_pwm) // 9 & 450
        {
            Robot_api.Drive_motors_enable(left_direction, right_direction, left_pwm, right_pwm);
        }

        /// <summary>
        /// Runs the mainboard-replacement sequence on the calling thread: read the new mainboard
        /// serial, ask PriorityAPI for the replacement result, write the robot serial and software
        /// version to EEPROM, set the model per robot type, wait through the Bluetooth naming
        /// steps, then reset. Each failed step publishes a MainboardReplecementEvent with its
        /// message and stops. The method returns null on every path, so its outcome is known only
        /// through that event.
        /// </summary>
        public static Task Robot_mainboard_replacement(string serial_number)
        {
            // Declared outside the try so the catch can publish the last message reached before an
            // exception.
            string mainboard_replacement_result = string.Empty;
            try
            {
                Add_line_to_log_file("Mainboard Replacement", "Start, Robot serial- " + serial_number);

                // Get: Mainboard serial Number
                int api_eeprom_get_mainboard_serial_number_id = Get_index_of_enum_value("EepromStringId", "API_EEPROM_STRING_ID_MAINBOARD_SERIAL_NUMBER");
                // Reads only the mainboard serial string, since the same id is passed as start and
                // end; an empty serial after a successful read also counts as failure.
                if (!Get_robot_eeprom_strings(api_eeprom_get_mainboard_serial_number_id, api_eeprom_get_mainboard_serial_number_id) || Robot_info.Mainboard_serial_number == string.Empty)
                {
                    mainboard_replacement_result = "eeprom get problem - Check communication with robot";
                    Add_line_to_log_file("Mainboard Replacement", "can't get mainboard serial number");
                    Publish(new MainboardReplecementEvent(mainboard_replacement_result, false, false));
                    return null;
                }

                // Update priority parameters
                mainboard_replacement_result = PriorityAPI.Update_priority_parameters(serial_number, (int)Robot_info.Robot_type, Robot_info.Mainboard_version, Robot_info.Mainboard_serial_number, PriorityAPI.PriorityUpadateParamsProcedure.Mainboard_replacement);
                Add_line_to_log_file("Mainboard Replacement", "Mainboard_replacement_result - " + mainboard_replacement_result);
                // A result that is neither empty nor marked unsuccessful is expected to hold the
                // software version number, which is parsed below.
                if (mainboard_replacement_result == string.Empty || mainboard_replacement_result.Contains("Replacement procedure was: Unsuccessful"))
                {
                    Publish(new MainboardReplecementEvent(mainboard_replacement_result, false, false));
                    return null;
                }

                // Set: Robot serial Number
                int api_eeprom_set_robot_serial_number_id = Get_index_of_enum_value("EepromStringId", "API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER");
                if (!Robot_api.Robot_set_eeprom_string(api_eeprom_set_robot_serial_number_id, serial_number))
                {
                    mainboard_replacement_result = "eeprom set problem - Check communication with robot";
                    Add_line_to_log_file("Mainboard Replacement", "Set eeprom string fail");
                    Publish(new MainboardReplecementEvent(mainboard_replacement_result, false, false));
                    return null;
                }

                // Set: Software Version
                int api_eeprom_set_software_version_id = Get_index_of_enum_value("EepromParameterId", "API_EEPROM_PARAM_ID_SOFTWARE_VERSION");
                // uint.Parse throws if the PriorityAPI result is not a plain number; that lands in
                // the catch, which publishes with its second flag set.
                uint software_version = uint.Parse(mainboard_replacement_result);
                Add_line_to_log_file("Mainboard Replacement", "software_version - " + software_version);

                // The id is cast to byte here, so it must fit in 0 to 255.
                if (!Robot_api.Robot_set_eeprom_param((byte)api_eeprom_set_software_version_id, software_version, false, LONG_TIME_FOR_ROBOT_RESPONSE))
                {
                    mainboard_replacement_result = "eeprom set problem - Check communication with robot";
                    Add_line_to_log_file("Mainboard Replacement", "Set eeprom string fail");
                    Publish(new MainboardReplecementEvent(mainboard_replacement_result, false, false));
                    return null;
                }

                // Get: Robot Model Id
                if (Robot_info.Robot_type == GlobalVariables.RobotType.RX_robot)
                {
                    // Reset before sending so that WaitOne only sees a signal raised by this
                    // telemetry reply, not an earlier one.
                    Robot_api.Api_params_returned.Reset();
                    Robot_api.Robot_get_telemetry();

                    // The step fails if no telemetry reply arrives within
                    // SHORT_TIME_FOR_ROBOT_RESPONSE.
                    if (!Robot_api.Api_params_returned.WaitOne(SHORT_TIME_FOR_ROBOT_RESPONSE))
                    {
                        mainboard_replacement_result = "Check communication with robot";
                        Add_line_to_log_file("Mainboard Replacement", "RX get telemetry failed");
                        Publish(new MainboardReplecementEvent(mainboard_replacement_result, false, false));
                        return null;
                    }
                }

                // Set: Robote Model Id
                switch (Robot_info.Robot_type)
                {
                    case GlobalVariables.RobotType.RS_robot:
                    case GlobalVariables.RobotType.RC_robot:
                        // RS and RC robots get a hardware factory default instead of a model id
                        // write. The thread then sleeps LONG_TIME_FOR_ROBOT_RESPONSE so the robot
                        // can finish before the Bluetooth steps.
                        Robot_factory_default(RobotAPI.FactoryDefaultType.Factory_default_hardware, true, 1500, false);

                        Thread.Sleep(LONG_TIME_FOR_ROBOT_RESPONSE);
                        break;

                    case GlobalVariables.RobotType.RX_robot:
                        int api_eeprom_set_robot_model_id = Get_index_of_enum_value("EepromParameterId", "API_EEPROM_PARAM_ID_ROBOT_MODEL_ID");
                        uint robot_model_id = 0;
                        // The model id is derived from the software version: values above 3 drop
                        // by one and others stay as they are. For example, version 5 gives model
                        // 4, version 3 gives 3, and version 2 gives 2.
                        if (software_version > 3)
                            robot_model_id = software_version - 1;
                        else
                            robot_model_id = software_version;

                        if (!Robot_api.Robot_set_eeprom_param(api_eeprom_set_robot_model_id, robot_model_id, false, LONG_TIME_FOR_ROBOT_RESPONSE))
                        {
                            mainboard_replacement_result = "eeprom set problem - Check communication with robot";
                            Publish(new MainboardReplecementEvent(mainboard_replacement_result, false, false));
                            return null;
                        }

                        break;

                    // Any other robot type, such as None, ends the procedure with "Invalid Robot
                    // Type".
                    default:
                        mainboard_replacement_result = "Invalid Robot Type";

                        Publish(new MainboardReplecementEvent(mainboard_replacement_result, false, false));
                        return null;
                }

                Add_line_to_log_file("Mainboard Replacement", " set ble device name start");

                //  Wait for ble response
                int waitingTime = 250;
                int maxret = 20;
                bool ble_connected = false;

                // The first stage sends bluetooth_mainboard_serial_number. The do-while repeats
                // only while no UART connection is reported and the robot is not RX, so an RX
                // robot gets exactly one pass; a BLE connection ends the loop early.
                do
                {
                    Thread.Sleep(waitingTime);
                    Robot_miscellaneous("bluetooth_mainboard_serial_number", new List<byte>(new byte[0]));

                    for (int i = 0; i < maxret; i++)
                    {
                        Thread.Sleep(waitingTime);
                        if (Robot_api.Wait_for_ble_connection(waitingTime))
                        {
                            ble_connected = true;
                            break;
                        }
                    }

                    if (ble_connected)
                        break;

                    Thread.Sleep(waitingTime);
                }
                while (!Robot_api.Wait_for_uart_connection(waitingTime) && Robot_info.Robot_type != GlobalVariables.RobotType.RX_robot);

                Thread.Sleep(waitingTime);
                // Cleared so that the next stage does not exit on the previous stage's success.
                ble_connected = false;

                // The second stage sends bluetooth_device_name with the same timing and exit
                // rules.
                do
                {
                    Thread.Sleep(waitingTime);
                    Robot_miscellaneous("bluetooth_device_name", new List<byte>(new byte[0]));

                    for (int i = 0; i < maxret; i++)
                    {
                        Thread.Sleep(waitingTime);
                        if (Robot_api.Wait_for_ble_connection(waitingTime))
                        {
                            ble_connected = true;
                            break;
                        }
                    }

                    if (ble_connected)
                        break;

                    Thread.Sleep(waitingTime);
                }
                while (!Robot_api.Wait_for_uart_connection(waitingTime) && Robot_info.Robot_type != GlobalVariables.RobotType.RX_robot);

                Thread.Sleep(waitingTime);
                ble_connected = false;

                // The third stage sends the bluetooth_device_name request again, with the same
                // timing and exit rules.
                do
                {
                    Thread.Sleep(waitingTime);
                    Robot_miscellaneous("bluetooth_device_name", new List<byte>(new byte[0]));

                    for (int i = 0; i < maxret; i++)
                    {
                        Thread.Sleep(waitingTime);
                        if (Robot_api.Wait_for_ble_connection(waitingTime))
                        {
                            ble_connected = true;
                            break;
                        }
                    }

                    if (ble_connected)
                        break;

                    Thread.Sleep(waitingTime);
                }
                while (!Robot_api.Wait_for_uart_connection(waitingTime) && Robot_info.Robot_type != GlobalVariables.RobotType.RX_robot);

                Add_line_to_log_file("Mainboard Replacement", " set ble device name finished");
                // Engineers request from output string
                mainboard_replacement_result = "Mainboard Replacement procedure Finished Successfully." + Environment.NewLine
                    + "Factory default hardware was done." + Environment.NewLine + "Note: These Calibrations must be executed:" + Environment.NewLine;

                if (Robot_info.Robot_type == GlobalVariables.RobotType.RS_robot)
                {
                    mainboard_replacement_result += "1. Wire Calibration." + Environment.NewLine + "2. Front Wheel Calibration." + Environment.NewLine + "3. Bumper Calibration." + Environment.NewLine + "4. Tilt Calibration.";
                }
                else if (Robot_info.Robot_type == GlobalVariables.RobotType.RC_robot)
                {
                    mainboard_replacement_result += "1. Wire Calibration." + Environment.NewLine + "2. Front Wheel Calibration." + Environment.NewLine + "3. Tilt Calibration.";
                }
                else if (Robot_info.Robot_type == GlobalVariables.RobotType.RX_robot)
                {
                    mainboard_replacement_result += "1. Drive Calibration." + Environment.NewLine;
                }

                // After the success text is built, the robot is reset, the event is published,
                // calibration state is refreshed, and EEPROM strings are read with (0, -1), unlike
                // the single-id read at the start.
                Robot_reset(true);
                Publish(new MainboardReplecementEvent(mainboard_replacement_result, false, false));
                Robot_check_calibration_state();
                Get_robot_eeprom_strings(0, -1);
            }
            catch (Exception e)
            {
                // The second flag is true only on this exception path; the message holds the last
                // step's text, which may be empty.
                Publish(new MainboardReplecementEvent(mainboard_replacement_result, true, false));
                Catch_exception(e, "Robot_mainboard_replacement");
            }

            return null;
        }

        /// <summary>
        /// An async void method, so the caller resumes at the first await and can neither await
        /// completion nor catch its exceptions. With no path given, the file named in
        /// Robot_info.Software_update_version_path is taken from the local Software Versions
        /// folder.
        /// </summary>
        public static async void Robot_burnning(GlobalVariables.RobotType robot_type, string baud_rate, string path = null, string com_port = null, bool verify = false)
        {
            if (path == null)
            {
                string software_version_file_name = Path.GetFileName(Robot_info.Software_update_version_path);
                // Stored in the shared static field software_version_local_full_path rather than a
                // local, so other code reading that field sees this value.
                software_version_local_full_path = Application_local_folder_path + @"Software Versions\" + software_version_file_name;

                // A download happens only when no local file of that name exists; an existing
                // local file is reused without checking the server.
                if (!File.Exists(software_version_local_full_path))
                {
                    long server_software_version_size = 0;

                    await File_download_http(Robot_info.Software_update_version_path, software_version_local_full_path);

                    // Get file size
                    server_software_version_size = new FileInfo(software_version_local_full_path).Length;
                    // A zero-length file after download is reported as not found on the server,
                    // but burning still proceeds with that path.
                    if (server_software_version_size == 0)
                        Publish(new UpdateProgressBarEvent(GlobalVariables.ProcesState.file_download, 0, "Can't Find the file in the server, Please check your FTP connection."));
                    else
                        Publish(new UpdateProgressBarEvent(GlobalVariables.ProcesState.file_download, 0, "Download Burning File"));
                }

                path = software_version_local_full_path;
            }

            await Burn_new_software_verion(robot_type, baud_rate, path, com_port);

            // Once burning has been awaited, periodic communication is restarted with 0 and EEPROM
            // strings 0 to 3 are read again.
            Robot_enable_periodic_communication(true, 0);
            Get_robot_eeprom_strings(0, 3);
        }

        /// <summary>
        /// Forwards the five mow and direction flags as they are.
        /// </summary>
        public static void Robot_remote_control(bool mow_enable, bool down_enable, bool up_enable, bool right_enable, bool left_enable)
        {
            Robot_api.Remote_control_enable(mow_enable, down_enable, up_enable, right_enable, left_enable);
        }

        /// <summary>
        /// Writes the GSM enable flag as 1 or 0 and reads it back, retrying until the read value
        /// matches or max_retry attempts are used. With the default of 3 there are up to three
        /// write/read pairs, each with a 400 ms gap. A max_retry of 0 or less returns false without
        /// sending anything.
        /// </summary>
        public static bool Robot_set_gsm_enable_flag(bool gsm_enable, int max_retry = 3)
        {
            // Sent command till the setting will be actually saved
            uint gsm_enable_param = (uint)(gsm_enable ? 1 : 0);
            short api_eeprom_set_gsm_enable_id = (short)Get_index_of_enum_value("EepromParameterId", "API_EEPROM_PARAM_ID_ENABLE_GSM");

            for (int i = 0; i < max_retry; i++)
            {
                Robot_api.Robot_set_eeprom_param(api_eeprom_set_gsm_enable_id, gsm_enable_param);
                // Gives the robot time to store the value before the read-back.
                Thread.Sleep(400);
                Robot_api.Robot_get_eeprom_param(api_eeprom_set_gsm_enable_id);

                // Compares against the static value filled by Robot_get_eeprom_param, so that call
                // must have updated it by the time it returns.
                if (RobotAPI.Requested_eeprom_param_value == gsm_enable_param)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Requests the ROM CRC up to three times until one request is acknowledged. It then
        /// compares the robot's value with Robot_info.Rom_crc and publishes a RomCrcTestEvent
        /// carrying the pass flag, the value, a message and the connection state.
        /// </summary>
        public static void Robot_check_rom_crc(bool valid_result = true)
        {
            // A missing expected CRC publishes an "Unknown Rom CRC" event but does not return, so
            // the request and comparison below still run.
            if (Robot_info.Rom_crc == null)
                Publish(new RomCrcTestEvent(false, 0, "Unknown Rom CRC", false));

            bool is_connected = false;
            for (int i = 0; i < 3; i++)
            {
                if (Robot_api.Robot_get_rom_crc(wait_for_ack: true))
                {
                    is_connected = true;
                    break;
                }
            }

            // Read from the stored response table whether or not a request was acknowledged, so
            // the no-connection event carries the table's current value.
            int result = (int)Robot_api.Response_info[Get_api_message_id("rom_memory_test", GlobalVariables.DeviceType.Robot)].api_parameters[0].parameter;

            if (!is_connected)
            {
                Publish(new RomCrcTestEvent(false, result, "No Connection to Robot", is_connected));
            }
            else
            {
                // A null Rom_crc never equals the int result, so that case ends as a mismatch.
                if (Robot_info.Rom_crc == result)
                {
                    Publish(new RomCrcTestEvent(true, result, "", is_connected));
                }
                else
                {
                    Publish(new RomCrcTestEvent(false, result, "Rom CRC mismatch", is_connected));
                }
            }
        }

        /// <summary>
        /// Builds a payload from the parameters and sends the named API message through Robot_api;
        /// a null list gives an empty payload.
        /// </summary>
        public static byte[] Robot_api_message(string api_message_name, List<uint> parameters = null, int parameter_id = 0x00, byte bitmap = 0, bool wait_for_ack = false, int max_waiting_time = SHORT_TIME_FOR_ROBOT_RESPONSE)
        {
            List<byte> messages = new List<byte>();
            int api_message_id = Get_index_of_enum_value("ApiMessageId", api_message_name);

            foreach (uint parameter in parameters ?? new List<uint>())
            {
                // For Eeprom_param_set, each value expands to the byte array from
                // Convert_long_value_to_byte_array. Every other message keeps only the low byte of
                // each value, so 300 becomes 44.
                if (api_message_name == "Eeprom_param_set")
                {
                    messages.AddRange(GlobalFunctions.Convert_long_value_to_byte_array(parameter).ToList());
                }
                else
                {
                    messages.Add((byte)(parameter));
                }
            }

            return Robot_api.Robot_send_api_message(api_message_id, messages, parameter_id, bitmap, wait_for_ack, max_waiting_time);
        }

        /// <summary>
        /// Publishes the calibration state as read from Robot_api.
        /// </summary>
        public static void Robot_check_calibration_state()
        {
            Publish(new CalibrationStateEvent(Robot_api.Get_calibrations_state()));
        }

        public static void Get_sd_card_files_name()
        {
            // Periodic communication is enabled with 25000 before the file-list request; the
            // content request does the same, but deletion does not.
            Robot_enable_periodic_communication(true, 25000);
            Robot_api.Get_sd_card_files_name();
        }

        public static void Get_sd_card_files_content(List<string> files_name)
        {
            Robot_enable_periodic_communication(true, 25000);
            Robot_api.Get_sd_card_files_content(files_name);
        }

        public static void Delete_sd_card_files(List<string> files_name)
        {
            Robot_api.Delete_sd_card_file(files_name);
        }

        #endregion

        #region - Setting Events -

        /// <summary>
        /// Polls Robot_dummy every 10 ms until it returns true or max_waiting_time ms have passed,
        /// where -1 means no limit. The event is published on either outcome, so it does not show
        /// whether the robot answered. Being async void, callers regain control at the first await,
        /// if one is reached.
        /// </summary>
        public static async void Wait_for_robot_response(bool publish_response = true, int max_waiting_time = -1)
        {
            Stopwatch waiting_time = new Stopwatch();
            waiting_time.Restart();

            while (!Robot_dummy() && (max_waiting_time == -1 || waiting_time.ElapsedMilliseconds < max_waiting_time))
            {
                await Task.Delay(10);
            }

            waiting_time.Stop();

            if (publish_response)
                Publish(new RobotResponseEvent());
        }

        /// <summary>
        /// Never returns null: when the table is not loaded, a new empty list is returned and is
        /// not stored.
        /// </summary>
        public static List<GlobalVariables.SoftwareVerions> Get_software_version_table()
        {
            if (GlobalVariables.Software_version_table != null)
                return GlobalVariables.Software_version_table;

            return new List<GlobalVariables.SoftwareVerions>();
        }

        /// <summary>
        /// EEPROM parameters are read again after the erase, and both log tables are published only
        /// after that read.
        /// </summary>
        public static void Erase_operation_log_data()
        {
            Robot_api.Erase_operation_log();
            Get_robot_eeprom_parameters(false);

            Publish(new OperationLogResponseEvent(Robot_api.Get_operation_events_log_table(), Robot_api.Get_battery_run_time_log_table()));
        }

        /// <summary>
        /// Follows the same erase, read and publish order for the battery run-time log.
        /// </summary>
        public static void Erase_battery_run_time_log_data()
        {
            Robot_api.Erase_battery_run_time_log();
            Get_robot_eeprom_parameters(false);

            Publish(new OperationLogResponseEvent(Robot_api.Get_operation_events_log_table(), Robot_api.Get_battery_run_time_log_table()));
        }

        /// <summary>
        /// Publishes the lawn options table together with both the info and alternative-info forms.
        /// </summary>
        public static void Get_lawn_options_data()
        {
            Publish(new LawnOptionsResponseEvent(Robot_api.Get_lawn_options_table(), Robot_api.Get_lawn_options_info(), Robot_api.Get_lawn_options_alternative_info()));
        }

        public static void Get_operation_log_data()
        {
            Publish(new OperationLogResponseEvent(Robot_api.Get_operation_events_log_table(), Robot_api.Get_battery_run_time_log_table()));
        }

        /// <summary>
        /// The two overloads choose the info or alternative-info form by argument type; both return
        /// Robot_api's success result.
        /// </summary>
        public static bool Send_lawn_options_data(GlobalVariables.LawnOptionsInfo lawn_options_info)
        {
            return Robot_api.Send_lawn_options_info(lawn_options_info);
        }

        public static bool Send_lawn_options_data(GlobalVariables.LawnOptionsAlternativeInfo lawn_options_alt_info)
        {
            return Robot_api.Send_lawn_options_info(lawn_options_alt_info);
        }

        #endregion - Setting Events

        /// <summary>
        /// Copies into each user setting the current value of the EEPROM parameter whose
        /// Parameter_id equals its Param_index. Any exception is logged and gives false, and
        /// entries updated before it keep their new values.
        /// </summary>
        public static bool Save_user_setting()
        {
            try
            {
                for (int i = 0; i < GlobalVariables.User_settings_dictionary.Count(); i++)
                {
                    GlobalVariables.User_settings_dictionary[i].Param_value = GlobalVariables.Eeprom_param_values.Find(eeprom => eeprom.Parameter_id == GlobalVariables.User_settings_dictionary[i].Param_index).Parameter_value;
                }
            }
            catch (Exception e)
            {
                Catch_exception(e, "Save_user_setting");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets Robot_info.Robot_configuration from the first software-version entry that matches
        /// the robot type and the current mainboard version, then publishes it. It returns false
        /// when the table is missing, the robot is not connected, or any exception occurs, which is
        /// swallowed.
        /// </summary>
        private static bool Find_robot_configuration()
        {
            if (GlobalVariables.Software_version_table != null && Robot_info.Is_connected)
            {
                try
                {
                    // For an int-backed enum, GetHashCode returns its numeric value, so this
                    // compares the table's numeric Robot_type with the enum's value.
                    Robot_info.Robot_configuration = GlobalVariables.Software_version_table.Find(software_version => software_version.Robot_type == Robot_info.Robot_type.GetHashCode() && software_version.Mainboard_versions.Contains(Robot_info.Mainboard_version)).Configuration;
                    Publish(new RobotConfigurationEvent(Robot_info.Robot_type, Robot_info.Robot_configuration));

                    return true;
                }
                catch (Exception)
                {

                }
            }

            return false;
        }

        /// <summary>
        /// Turns a message's parameters into a DBComplexStringParse list, where range1 holds each
        /// parameter's byte offsets in the payload and range2 holds the byte values. For example, a
        /// Byte then a Short give offsets [0] and [1,2], and the running offset ends at 3.
        /// </summary>
        public static string Get_testing_param_to_change(int api_message_id, GlobalVariables.ApiMessageCommandType Selected_api_message)
        {
            List<GlobalVariables.DBComplexStringParse> list = new List<GlobalVariables.DBComplexStringParse>();
            GlobalVariables.DBComplexStringParse tmp;
            int range_count = 0;

            foreach(var parameter in Selected_api_message.Parameters)
            {
                tmp = new GlobalVariables.DBComplexStringParse();
                // Types other than Byte, Short and Long still add an entry, but with empty ranges
                // and no change to the offset.
                switch (parameter.Type)
                {
                    case GlobalVariables.ApiMessageParameterType.ParameterType.Byte:

                        tmp.range1.Add(range_count);
                        tmp.range2.Add((int)parameter.Calculated_value);

                        range_count += 1;
                        break;

                    case GlobalVariables.ApiMessageParameterType.ParameterType.Short:

                        for(int i = 0; i < 2; i++)
                        {
                            tmp.range1.Add(range_count);
                            range_count += 1;
                        }

                        // Short values are split into two bytes and Long values into four, in the
                        // order the GlobalFunctions converters return them.
                        byte[] bytes = GlobalFunctions.Convert_short_value_to_byte_array((short)parameter.Calculated_value);
                        tmp.range2.Add(bytes[0]);
                        tmp.range2.Add(bytes[1]);

                        break;

                    case GlobalVariables.ApiMessageParameterType.ParameterType.Long:

                        for (int i = 0; i < 4; i++)
                        {
                            tmp.range1.Add(range_count);
                            range_count += 1;
                        }

                        bytes = GlobalFunctions.Convert_long_value_to_byte_array((uint)parameter.Calculated_value);
                        tmp.range2.Add(bytes[0]);
                        tmp.range2.Add(bytes[1]);
                        tmp.range2.Add(bytes[2]);
                        tmp.range2.Add(bytes[3]);

                        break;
                }

                list.Add(tmp);
            }

            // GlobalFunctions joins the per-parameter entries into one string.
            return GlobalFunctions.Convert_db_complex_list_to_string(list);
        }

        /// <summary>
        /// An endless loop for the connection thread that never returns. Each pass blocks until
        /// Robot_connection_thread_pause_event is signalled, then either searches for a robot or
        /// runs the timed polls, and finally checks offline network renewal.
        /// </summary>
        private static void Connection_handler()
        {
            while (true)
            {
                // While the event is reset the thread waits here, so the event acts as the loop's
                // pause switch.
                Robot_connection_thread_pause_event.WaitOne(Timeout.Infinite);
                // The delay applies once and is then cleared, so later passes run without it until
                // it is set again.
                Thread.Sleep(Robot_connection_thread_delay_time);
                Robot_connection_thread_delay_time = 0;

                if (Search_robot_enable)
                {
                    //Search for robot 
                    foreach (DeviceTypeAPI device in Devices)
                    {
                        // Each device is handled by its connection type; null entries are skipped.
                        if (device == null)
                        {
                            continue;
                        }

                        switch (device.Connection_type)
                        {
                            case GlobalVariables.ConnectionType.Serial_port:
                                // In all_ports mode the port list is refreshed before each search
                                // pass.
                                if (Saerch_mode == GlobalVariables.SearchRobotComPortMode.all_ports)
                                {
                                    Get_Comport_list();
                                }

                                foreach (string com_port in Search_robot_com_ports)
                                {
                                    try
                                    {
                                        if (device.Connection_type == GlobalVariables.ConnectionType.Ble)
                                        {
                                            break;
                                        }

                                        GlobalVariables.RobotType device_type = Robot_api.Find_robot(com_port);
                                        // A match on a serial port narrows later searches to that
                                        // port alone and starts communication, and the break stops
                                        // the remaining ports from being tried.
                                        if (device_type != GlobalVariables.RobotType.None && Robot_api.Get_robot_connection_type() == GlobalVariables.ConnectionType.Serial_port) // a robot found over the relay is connected by the Http_client branch
                                        {
                                            //A device from robot family was found     
                                            Saerch_mode = GlobalVariables.SearchRobotComPortMode.singel_port;
                                            Search_robot_com_ports = new List<string>() { com_port };

                                            Set_robot_type(device_type, com_port);
                                            Start_robot_communication();
                                            break;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failure on a port clears the robot type and connected
                                        // flag, keeps search on, and moves on to the next port.
                                        Set_robot_type(GlobalVariables.RobotType.None, null);
                                        Search_robot_enable = true;
                                        Robot_info.Is_connected = false;
                                        Catch_exception(e, "Connection_handler");
                                    }
                                }
                                break;

                            case GlobalVariables.ConnectionType.Http_client:

                                // The lock covers the whole try/catch, so no other holder of
                                // Robot_settings_lock runs while a remote robot is probed and its
                                // settings are read.
                                lock (Robot_settings_lock) // a remote robot found here has its settings read here, not by the background thread
                                try
                                {
                                    GlobalVariables.RobotType device_type = Robot_api.Find_robot(string.Empty);

                                    // The type is set even when it is None, which clears any
                                    // previous type.
                                    Set_robot_type(device_type, null);

                                    // On a match, search is switched off so later passes run the
                                    // periodic polls. The connection check, sleep counter reset,
                                    // telemetry request and settings read all happen here on this
                                    // thread.
                                    if (device_type != GlobalVariables.RobotType.None)
                                    {
                                        //A device from robot family was found
                                        Search_robot_enable = false;
                                        Robot_check_connection(true, -1);
                                        Robot_reset_sleep_counter();
                                        Robot_api.Robot_get_telemetry();

                                        // A 30 ms pause separates the telemetry request from the
                                        // settings read.
                                        Thread.Sleep(30);

                                        Get_robot_settings(2000, 2000);
                                        Robot_get_setting_enable = false;

                                        // Publishes robot_debug_bitmap as the debug misc bitmap
                                        // EEPROM value, so listeners get it without a separate
                                        // read.
                                        Publish(new EepromParameterResponseEvent((short)Get_index_of_enum_value("EepromParameterId", "API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP"),
                                                                                 (int)robot_debug_bitmap,
                                                                                 "API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP") );
                                    }
                                }
                                catch (Exception e)
                                {
                                    Set_robot_type(GlobalVariables.RobotType.None, null);
                                    Search_robot_enable = true;
                                    Robot_info.Is_connected = false;
                                    Catch_exception(e, "Connection_handler");
                                }

                                break;

                            case GlobalVariables.ConnectionType.Ble:                                                                                  
                                // This branch runs only when the active communication device is a
                                // BLE object; otherwise nothing is done for this device.
                                var current_device = Robot_api.Communication_device as BLE;
                                if (current_device == null)
                                {
                                    break;
                                }

                                // With no device chosen yet, each pass scans and publishes the
                                // devices found, and search goes on until one is selected.
                                if (Ble_selected_device == string.Empty)
                                {
                                    Publish(new ServerSettingEvent(ble_devices: current_device.Scan()));
                                }
                                else
                                {
                                    GlobalVariables.RobotType device_type = Robot_api.Find_robot(Ble_selected_device);
                                    Thread.Sleep(100);
                                    if (device_type != GlobalVariables.RobotType.None)
                                    {
                                        // BLE robots are registered under the fixed port name
                                        // "COM101".
                                        Set_robot_type(device_type, "COM101");

                                        // A found robot is sent final_test_beep for RC and RS,
                                        // audio_test with bytes 8 and 6 for RX and RK, and nothing
                                        // for other types, before communication starts.
                                        switch (Robot_info.Robot_type)
                                        {
                                            case GlobalVariables.RobotType.RC_robot:
                                            case GlobalVariables.RobotType.RS_robot:
                                                Robot_api.Robot_send_miscellaneous(Get_index_of_enum_value("MiscellaneousType", "final_test_beep"), new List<byte>(new byte[0]), false, SHORT_TIME_FOR_ROBOT_RESPONSE);
                                                break;

                                            case GlobalVariables.RobotType.RX_robot:
                                            case GlobalVariables.RobotType.RK_robot:
                                                Robot_api.Robot_send_miscellaneous(Get_index_of_enum_value("MiscellaneousType", "audio_test"), new List<byte>() { 8, 6});
                                                break;

                                            default:
                                                break;
                                        }

                                        Start_robot_communication();
                                    }
                                }
                                break;
                        }
                    }
                }
                else
                {
                    // update robot status
                    if (Robot_telemetry_enable)
                    {
                        // Each poll below runs when its enable flag is set and its own stopwatch
                        // has passed its interval, then restarts that stopwatch, so a pass runs
                        // each poll at most once.
                        if (telemetry_connection_stopwatch.ElapsedMilliseconds >= Robot_telemetry_time)
                        {
                            telemetry_connection_stopwatch.Restart();
                            Get_robot_telemetry();
                        }
                    }

                    if (Robot_analog_data_enable)
                    {
                        if (analog_reading_connection_stopwatch.ElapsedMilliseconds >= Robot_analog_data_time)
                        {
                            analog_reading_connection_stopwatch.Restart();
                            Get_robot_analog_data();
                        }
                    }

                    if (Robot_connection_enable)
                    {
                        if (check_connection_stopwatch.ElapsedMilliseconds >= Robot_Check_connection_time)
                        {
                            check_connection_stopwatch.Restart();

                            // The connection check asks for the robot type, and a result of None
                            // is handled as a lost connection.
                            if (Robot_get_type(true, Robot_Check_connection_time) == GlobalVariables.RobotType.None)
                            {
                                Robot_lost_connection();
                            }
                        }
                    }

                    if (Robot_connector_keep_alive_enable)
                    {
                        if (keep_alive_connector_connection_stopwatch.ElapsedMilliseconds >= Robot_connector_keep_alive_time)
                        {
                            keep_alive_connector_connection_stopwatch.Restart();
                            Robot_api.Robot_connector_keep_alive();
                        }
                    }

                    // The sleep counter is reset only while sleep mode is off, and each reset is
                    // logged with the interval and the battery state telemetry.
                    if (!Robot_sleep_mode_enable)
                    {
                        if (Robot_reset_sleep_counter_enable)
                        {
                            if (reset_sleep_counter_stopwatch.ElapsedMilliseconds >= Robot_reset_sleep_counter_time)
                            {
                                reset_sleep_counter_stopwatch.Restart();
                                Robot_api.Robot_reset_sleep_counter();
                                Add_line_to_log_file("Reset Sleep Counter","Sleep Counter - " + Robot_reset_sleep_counter_time.ToString() + ", battery State - " + Get_robot_telemetry_by_index(Get_index_of_enum_value("TelemetryIndex", "battery_state"), true));
                            }
                        }
                    }

                    if (Robot_get_messages_enable)
                    {
                        if (get_robot_messages_stopwatch.ElapsedMilliseconds >= Robot_get_messages_time)
                        {
                            get_robot_messages_stopwatch.Restart();
                            Robot_api.Robot_get_user_messages();
                        }
                    }
                }

                // When offline and without a network, every 30 s the retry counter is cleared and
                // the background thread's pause event is set so that it can try to renew
                // communication.
                if (!Network_connection && Work_offline)
                {
                    if (Renew_network_communication_stopwatch.ElapsedMilliseconds >= 30000)//30 Seconds
                    {
                        Renew_network_communication_stopwatch.Restart();
                        Renew_communication_retry = 0;

                        Robot_background_thread_pause_event.Set();
                    }
                }
            }
        }
    }
}
