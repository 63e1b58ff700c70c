/*
 * Partial of the static Manager class that turns a bit test's numeric error code into message
 * text, cancels a running diagnostic, and writes new test definitions to SQL Server as one
 * transaction whose outcome is published as an AddNewTestEvent. It also fills in missing user
 * settings at startup, mirrors them into global flags and dumps them to a log file. It copies
 * settings between the settings store and a ServerSettingsInfo object, and compares remote FTP
 * listings with local files to build a download map. The methods share static state: Database_api
 * and Remote_sql_server_connection are set by the server probe before the query is sent,
 * Server_settings caches the last settings object set, and Remote_server_files_to_download and
 * Network_connection carry the FTP check's result. After the FTP check, with or without failure,
 * Robot_background_thread_pause_event is signalled.
 */
namespace Server
{
    #region Usings

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Compression;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using API;
    using Events;
    using static GlobalVariables;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Properties;
    using System.Configuration;
    using System.Security.Principal;
    using System.Management;

    #endregion

    public static partial class Manager
    {
        #region Check test result flags

        /// <summary>
        /// Rows of Bit_error_messages_table for this test id and robot type (compared through
        /// GetHashCode) are gathered into a dictionary keyed by bit number, and then each set bit
        /// of error_number is looked up there. Example: error_number 5 is binary 101, so bits 0 and
        /// 2 are set and the messages stored for keys 0 and 2 are returned, in ascending bit order.
        /// Two matching rows with the same bit number make Dictionary.Add throw ArgumentException.
        /// </summary>
        public static List<string> Get_bit_error_messages(int bit_test_id, RobotType robot_type, long error_number)
        {
            // check_bit is a long, so shifting it up to bit 31 gives a positive mask and not the
            // sign bit of an int.
            long check_bit = 1;
            int number_of_bit_to_check = 32;

            Dictionary<int, string> error_messages_dictionary = new Dictionary<int, string>();
            List<string> error_messages = new List<string>();

            foreach (var error_message in Bit_error_messages_table)
            {
                if (error_message.test_id == bit_test_id && error_message.robot_type == robot_type.GetHashCode())
                {
                    error_messages_dictionary.Add(error_message.error_bit_number, error_message.message);
                }
            }

            // Only bits 0 to 31 are examined, so any higher bits of error_number are ignored. A
            // set bit with no table entry adds nothing, and an error_number of 0 returns an empty
            // list.
            for (int i = 0; i < number_of_bit_to_check; i++)
            {
                if ((error_number & check_bit) != 0)
                {
                    if (error_messages_dictionary.ContainsKey(i))
                    {
                        error_messages.Add(error_messages_dictionary[i]);
                    }
                }
                check_bit <<= 1;
            }

            return error_messages;
        }

        /// <summary>
        /// The failure text is added only when the shared Bit_errors_messages list exists, but
        /// Wait_for_bit_result is cleared in either case.
        /// </summary>
        public static void Stop_test_by_system_failure(string system_failure)
        {
            if (Bit_errors_messages != null) Bit_errors_messages.Add(system_failure);
            Wait_for_bit_result = false;
        }

        /// <summary>
        /// Cancel diagnostic process command from operator
        /// </summary>
        public static void Cancel_diagnostic_process(bool send_stop_to_robot = true)
        {
            try
            {
                // The cancel flag is raised first, so the test counts as canceled even when
                // send_stop_to_robot is false or sending to the robot throws.
                Testing.Test_canceled = true;

                if (send_stop_to_robot)
                {
                    byte test_type;
                    // The button code is the position of a named member within an enum that is
                    // looked up by name, and the enum and member differ per robot type. Any robot
                    // type not listed here sends 50.
                    switch (Robot_info.Robot_type)
                    {
                        case RobotType.RC_robot: test_type = (byte)Get_index_of_enum_value("FakeButtonPressType", "button_stop_cancel"); break;
                        case RobotType.RS_robot: test_type = (byte)Get_index_of_enum_value("MenuButtonsIndex", "button_cancel"); break;
                        case RobotType.RX_robot:
                            test_type = (byte)Get_index_of_enum_value("FakeButtonPressType", "button_stop");
                            break;
                        default: test_type = 50; break;
                    }
                    Robot_fake_button_press(test_type);

                    // RX robots also get an automatic-operation message with the single byte 0,
                    // sent 400 ms after the button press.
                    if (Robot_info.Robot_type == RobotType.RX_robot)
                    {
                        Thread.Sleep(400);
                        Robot_api.Robot_automatic_operation(new List<byte> { 0 });
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are reported through Catch_exception with the method name and the code
                // 3730 and are not rethrown, so the caller gets no signal that cancelling failed.
                Catch_exception(e, MethodBase.GetCurrentMethod().Name, 3730);
            }
        }
        #endregion

        #region Database APIs

        public static void Insert_new_test(List<TestType> tests)
        {
            // Configured servers are probed in list order and the first that answers wins:
            // Database_api is rebuilt for it and Remote_sql_server_connection is set. If none
            // answers, both keep whatever values they had before this call.
            foreach (SqlParamType item in Sql_server_dns_list)
            {
                if (Check_sql_connection(item.Dns_path, item.User_name, item.Password, item.Port))
                {
                    Database_api = new SqlAPI
                    {
                        Database_path = item.Dns_path + item.Port,
                        Database_username = item.User_name,
                        Database_password = item.Password,
                        Database_initial_catalog = Local_sql_server_path.Default_db
                    };

                    Remote_sql_server_connection = true;
                    break;
                }
            }

            // Whatever catalog was set above is replaced here, so the inserts always target this
            // database.
            Database_api.Database_initial_catalog = "SW_ROBOTESTS";

            // The batch is built as one string: BEGIN TRY, an open transaction and a @NewTestId
            // variable, then the inserts for every test, then COMMIT. A CATCH block rolls back on
            // error, and a final SELECT returns the id, the error count and the message as one
            // row.
            StringBuilder sb = new StringBuilder();
            sb.Append("BEGIN TRY ");
            sb.Append("BEGIN TRANSACTION ");
            sb.Append("declare @NewTestId as int ");
            // When no server was reachable, nothing is sent and no AddNewTestEvent is published.
            if (Remote_sql_server_connection)
            {
                try
                {
                    foreach (TestType test in tests)
                    {
                        /**********************************Test Types************************************/
                        sb.Append("INSERT INTO [Test Types]");
                        sb.Append(" (");
                        // The loop starts at 1, so the first entry of Column_names is left out of
                        // the column list. The nine values appended below fill the remaining
                        // columns in order.
                        for (int i = 1; i < SqlServerRobotestTestTypeTableColumnNames.Column_names.Count(); i++)
                        {
                            if (i == SqlServerRobotestTestTypeTableColumnNames.Column_names.Count() - 1) sb.Append("[" + SqlServerRobotestTestTypeTableColumnNames.Column_names[i] + "]");
                            else sb.Append("[" + SqlServerRobotestTestTypeTableColumnNames.Column_names[i] + "],");
                        }
                        sb.Append(") ");
                        /********************************************************************************/

                        /**********************************Test Types************************************/
                        sb.Append("VALUES(");
                        sb.Append(Get_valid_sql_row_value(test.Test_name) + ",");
                        sb.Append(Get_valid_sql_row_value(test.Robot_type.GetHashCode().ToString()) + ",");
                        // The configuration items are joined with commas and the trailing comma is
                        // cut off. Items 1 and 3 give "1,3"; an empty list gives an empty string,
                        // which Get_valid_sql_row_value writes as NULL.
                        string robot_configuration_str = string.Empty;
                        foreach (var op in test.Robot_configuration)
                        {
                            robot_configuration_str += op.ToString() + ",";
                        }
                        if (robot_configuration_str.EndsWith(",")) robot_configuration_str = robot_configuration_str.Remove(robot_configuration_str.Length - 1);
                        sb.Append(Get_valid_sql_row_value(robot_configuration_str) + ",");
                        sb.Append(Get_valid_sql_row_value(test.Required_loops) + ",");
                        sb.Append(Get_valid_sql_row_value(test.Required_time) + ",");
                        sb.Append(Get_valid_sql_row_value(test.Software_release_id) + ",");
                        sb.Append(Get_valid_sql_row_value(test.Software_test_id) + ",");
                        sb.Append(Get_valid_sql_row_value(test.Mainboard_id) + ",");
                        sb.Append(Get_valid_sql_row_value(test.Api_version_id));
                        sb.Append(") ");
                        // @@IDENTITY is read right after the Test Types insert, before any other
                        // insert runs, so every device, command and result row below carries this
                        // test's new id.
                        sb.Append("set @NewTestId = @@IDENTITY ");
                        /********************************************************************************/

                        /**********************************Test Devices**********************************/
                        int devices_sql_start = sb.Length;
                        sb.Append("INSERT INTO [Test Devices]");
                        sb.Append(" (");
                        for (int i = 0; i < SqlServerTestDevicesTableColumnNames.Column_names.Count(); i++)
                        {
                            if (i == SqlServerTestDevicesTableColumnNames.Column_names.Count() - 1) sb.Append(SqlServerTestDevicesTableColumnNames.Column_names[i]);
                            else sb.Append(SqlServerTestDevicesTableColumnNames.Column_names[i] + ",");
                        }
                        sb.Append(") ");
                        /********************************************************************************/

                        /**********************************Test Devices**********************************/
                        sb.Append("VALUES");
                        // All devices go into one multi-row VALUES list separated by commas. Two
                        // devices give "(...) ,(...) ".
                        for (int i = 0; i < test.Devices.Count(); i++)
                        {
                            sb.Append("(");
                            sb.Append("@NewTestId,");
                            sb.Append(Get_valid_sql_row_value(test.Devices[i].Device_id) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Devices[i].Device_type.GetHashCode()) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Devices[i].Robot_type.GetHashCode()) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Devices[i].Device_name) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Devices[i].Default_com));
                            sb.Append(") ");
                            if (i != test.Devices.Count() - 1) sb.Append(",");
                        }
                        // With no devices, the builder is cut back to where the Test Devices
                        // statement began, dropping the column list and the bare VALUES keyword,
                        // which would not parse on their own.
                        if (test.Devices.Count() == 0) sb.Length = devices_sql_start;
                        /********************************************************************************/

                        /**********************************Tests Commands********************************/
                        for (int i2 = 0; i2 < test.Test_commands.Count(); i2++)
                        {
                            // Each command gets its own single-row INSERT, so the statement count
                            // grows with the number of commands. Its 25 values follow the order of
                            // SqlServerTestCommandsTableColumnNames.
                            sb.Append("INSERT INTO [Test Commands]");
                            sb.Append(" (");
                            for (int i = 0; i < SqlServerTestCommandsTableColumnNames.Column_names.Count(); i++)
                            {
                                if (i == SqlServerTestCommandsTableColumnNames.Column_names.Count() - 1) sb.Append("[" + SqlServerTestCommandsTableColumnNames.Column_names[i] + "]");
                                else sb.Append("[" + SqlServerTestCommandsTableColumnNames.Column_names[i] + "],");
                            }
                            sb.Append(") ");
                            sb.Append("VALUES");
                            sb.Append("(");
                            sb.Append("@NewTestId,");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Command_id) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Loop_id) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Command_function.GetHashCode()) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Command_name) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Api_message_id) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Api_message_type) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Sub_api_message_type) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Wait_for_result) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Parameters) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].User_message) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Image_path) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Pass_next_command) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Fail_next_command) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Pass_user_message) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Fail_user_message) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Pass_Image_Path) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Fail_Image_Path) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Ok_button_text) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Cancel_button_text) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Internal_command_id) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Internal_test_id) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Max_communication_retry) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Delay) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Is_cancel_button_stop_test) + ",");
                            sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Device_id));
                            sb.Append(") ");
                            /********************************************************************************/

                            /***********************************Test Results*********************************/
                            int results_sql_start = sb.Length;
                            sb.Append("INSERT INTO [Test Results]");
                            sb.Append(" (");
                            for (int i = 0; i < SqlServerTestResultsTableColumnNames.Column_names.Count(); i++)
                            {
                                if (i == SqlServerTestResultsTableColumnNames.Column_names.Count() - 1) sb.Append(SqlServerTestResultsTableColumnNames.Column_names[i]);
                                else sb.Append(SqlServerTestResultsTableColumnNames.Column_names[i] + ",");
                            }
                            sb.Append(") ");
                            sb.Append("VALUES");
                            // The command's expected results share one multi-row VALUES list,
                            // built the same way as the device list.
                            for (int i = 0; i < test.Test_commands[i2].Test_Results.Count(); i++)
                            {
                                sb.Append("(");
                                sb.Append("@NewTestId,");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Command_id) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Result_index) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Loop_id) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Result_name) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Min_expected_value) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Max_expected_value) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Analize_function.GetHashCode()) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Sampling_time) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Sampling_number) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Sampling_delay) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Sampling_timeout) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Required_value_min) + ",");
                                sb.Append(Get_valid_sql_row_value(test.Test_commands[i2].Test_Results[i].Required_value_max) + ",");
                                // Expected values are comma-joined like the robot configuration,
                                // so an empty list is stored as NULL.
                                string expected_values = string.Empty;
                                foreach (var op in test.Test_commands[i2].Test_Results[i].Expected_values)
                                {
                                    expected_values += op.ToString() + ",";
                                }
                                if (expected_values.EndsWith(",")) expected_values = expected_values.Remove(expected_values.Length - 1);
                                sb.Append(Get_valid_sql_row_value(expected_values));
                                sb.Append(") ");
                                if (i != test.Test_commands[i2].Test_Results.Count() - 1) sb.Append(",");
                            }
                            // A command with no results has its Test Results statement removed,
                            // the same trim used for devices.
                            if (test.Test_commands[i2].Test_Results.Count() == 0) sb.Length = results_sql_start;
                            /********************************************************************************/
                        }
                    }
                    sb.Append("COMMIT TRAN ");
                    sb.Append("END TRY ");
                    // On success the CATCH block does not run, so @ErrorCount and @ErrorMessage
                    // stay NULL and are read below as 0 and an empty string. On failure the
                    // transaction is rolled back and the error text and transaction count come
                    // back in the same single row.
                    sb.Append("BEGIN CATCH IF (@@TRANCOUNT > 0 ) DECLARE @ErrorMessage NVARCHAR(4000) = ERROR_MESSAGE() DECLARE @ErrorCount INT = @@TRANCOUNT ROLLBACK TRAN END CATCH SELECT @NewTestId As NewTestId,@ErrorCount As ErrorCount,@ErrorMessage As ErrorMessages;"); // return last added id
                    var result = Database_api.Send_query(sb.ToString(), 240);
                    // A NULL id is mapped to 0, so a published id of 0 means no Test Types row was
                    // kept.
                    var new_test_id = (result.Rows[0]["NewTestId"] is DBNull) ? 0 : (int)result.Rows[0]["NewTestId"];
                    var error_count = (result.Rows[0]["ErrorCount"] is DBNull) ? 0 : (int)result.Rows[0]["ErrorCount"];
                    var error_messages = (result.Rows[0]["ErrorMessages"] is DBNull) ? "" : result.Rows[0]["ErrorMessages"].ToString();
                    Publish(new AddNewTestEvent(new_test_id, error_count, error_messages));
                }
                catch (Exception e)
                {
                    // Any exception while building, sending or reading the result is published as
                    // id 0, error count 1 and the exception message, so listeners receive an
                    // AddNewTestEvent in both outcomes.
                    Publish(new AddNewTestEvent(0, 1, e.Message));
                }
            }
        }

        /// <summary>
        /// A null value, or one whose text is empty, becomes the unquoted literal NULL. Otherwise
        /// one leading and one trailing single quote are stripped, the quotes left inside are
        /// doubled, and the text is wrapped in quotes. Example: O'Brien becomes 'O''Brien', 'abc'
        /// stays 'abc', and the number 5 becomes '5'.
        /// </summary>
        private static string Get_valid_sql_row_value(object value)
        {
            if (value == null || value.ToString() == String.Empty) return "NULL";

            string row_value = value.ToString();
            if (row_value.StartsWith("'")) row_value = row_value.Substring(1);
            if (row_value.EndsWith("'")) row_value = row_value.Remove(row_value.Length - 1);

            return "'" + row_value.Replace("'", "''") + "'";
        }


        #endregion

        #region Startup Settings

        /// <summary>
        /// Each missing setting is given a default and saved, and most are followed by Upgrade,
        /// which in ApplicationSettingsBase pulls values from a previous application version's
        /// settings when one exists. The stored values are then copied into global flags, and every
        /// setting is logged to a text file.
        /// </summary>
        private static void Check_for_user_setting_exist()
        {
            string temp_str_last_used_com_port = string.Empty;
            try
            {
                #region Update version settings

                if (Settings.Default.update_version_baud_rate == null)
                {
                    Settings.Default.update_version_baud_rate = "19200";
                    Settings.Default.Save();
                }

                #endregion

                #region Last Used COM Ports

                if (Settings.Default.Last_used_com_ports == null)
                {
                    Settings.Default.Last_used_com_ports = new System.Collections.Specialized.StringCollection();
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                // An empty port list is seeded with the first port the communication device
                // reports, or with COM1 when it reports none. This guarantees the index-0 read
                // below has an entry.
                if (Settings.Default.Last_used_com_ports.Count == 0)
                {
                    if (Robot_api.Communication_device.Get_ports_name().Count > 0) Settings.Default.Last_used_com_ports.Add(Robot_api.Communication_device.Get_ports_name()[0].ToString());
                    else Settings.Default.Last_used_com_ports.Add("COM1");
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                // The first remembered port is added to Search_robot_com_ports, the port list used
                // when searching for the robot.
                temp_str_last_used_com_port = (string)Settings.Default.Last_used_com_ports[0];
                Search_robot_com_ports.Add(temp_str_last_used_com_port);

                #endregion

                #region Dealer Logo

                if (Settings.Default.Dealer_logo_image_path == null)
                {
                    Settings.Default.Dealer_logo_image_path = "";
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                #endregion

                #region Remote access




                // These checks read the settings indexer by property name, unlike the earlier
                // checks that use the typed properties.
                if (Settings.Default["Remote_access_session_id"] == null)
                {
                    Settings.Default.Remote_access_session_id = 0;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                if (Settings.Default["Remote_access_staion_name"] == null)
                {
                    Settings.Default.Remote_access_staion_name = "";
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                if (Settings.Default["Remote_access_robot_serial_number"] == null)
                {
                    Settings.Default.Remote_access_robot_serial_number = "";
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }
                #endregion

                #region Debug mode flags
                if (Settings.Default["Enable_excel_file"] == null)
                {
                    Settings.Default.Enable_excel_file = true;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                if (Settings.Default["debug_auto_start_enable"] == null)
                {
                    Settings.Default.debug_auto_start_enable = true;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                if (Settings.Default["Robot_sleep_mode_enable"] == null)
                {
                    Settings.Default.Robot_sleep_mode_enable = true;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                if (Settings.Default["Debug_window_show_raw_data"] == null)
                {
                    Settings.Default.Debug_window_show_raw_data = true;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                if (Settings.Default["Debug_window_show_selection"] == null)
                {
                    Settings.Default.Debug_window_show_selection = true;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                if (Settings.Default["Debug_window_show_graph"] == null)
                {
                    Settings.Default.Debug_window_show_graph = true;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }
                #endregion

                #region Language
                if (Settings.Default["Selected_language"] == null)
                {
                    Settings.Default.Selected_language = LanguagesType.English.GetHashCode();
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                #endregion

                #region Synodor driver install
                if (Settings.Default["Com0com_driver_install"] == null)
                {
                    Settings.Default.Com0com_driver_install = false;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                if (Settings.Default["Ble_dongle_driver_install"] == null)
                {
                    Settings.Default.Ble_dongle_driver_install = false;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }
                #endregion

                #region Connection setting
                if (Settings.Default["User_connection_type"] == null)
                {
                    Settings.Default.User_connection_type = (int)ConnectionType.Serial_port;
                    Settings.Default.Save();
                    Settings.Default.Upgrade();
                }

                // When the saved connection type is BLE, any running BLE script process is killed
                // first. The service batch file is then run hidden, and startup blocks in
                // WaitForExit until it ends. If the file is missing, nothing is started.
                if (Settings.Default.User_connection_type == ConnectionType.Ble.GetHashCode()) //if she open with ble 
                {
                    Kill_ble_java_script_process();
                    string robotools_ble_bat_path = @"C:/RenbeLio/Robotools/Project/Files/Robotools Ble/synodor_ble_service.bat";
                    if (File.Exists(robotools_ble_bat_path))
                    {
                        Process app = new Process();
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.FileName = robotools_ble_bat_path;
                        app.StartInfo = startInfo;
                        app.Start();
                        app.WaitForExit();
                    }
                }
                #endregion

                //Language active
                GlobalVariables.Selected_language = (LanguagesType)Settings.Default.Selected_language;

                // Excel output is turned on only when no debugger is attached and the stored
                // setting is true.
                Enable_excel_file = !Get_debug_mode() && Settings.Default.Enable_excel_file;

                Debug_auto_start_enable = Settings.Default.debug_auto_start_enable;

                Robot_sleep_mode_enable = Settings.Default.Robot_sleep_mode_enable;

                Debug_show_raw_data_window = Settings.Default.Debug_window_show_raw_data;
                Debug_show_selection_window = Settings.Default.Debug_window_show_selection;
                Debug_show_graph_window = Settings.Default.Debug_window_show_graph;
            }
            catch (Exception)
            {
            }

            // Runs even when the seeding block above failed, because that block swallows every
            // exception and any flags after the failing step keep their previous values.
            try
            {
                string settings = string.Empty;

                // Collection settings are written as the name on one line, then the items joined
                // with no separator on the next line. Every other setting is written as "name:
                // value" on one line.
                foreach (SettingsProperty p in Settings.Default.Properties)
                {
                    var collection = Settings.Default[p.Name] as ICollection;
                    if (collection != null)
                    {
                        settings += string.Format("{0}:", p.Name);
                        settings += Environment.NewLine;
                        foreach (var op in collection)
                        {
                            settings += string.Format("{0}", op.ToString());
                        }
                        settings += Environment.NewLine;
                    }
                    else
                    {
                        settings += string.Format("{0}: {1}", p.Name, Settings.Default[p.Name]);
                        settings += Environment.NewLine;
                    }
                }

                // A null folder path falls back to the fixed project folder, and that value stays
                // in the shared field for later use.
                if (Application_local_folder_path == null) Application_local_folder_path = @"C:\RenbeLio\Robotools\Project\Files\";
                // File.Delete does not throw when the file is absent, so deleting it first makes
                // the log hold only this run's dump, headed by the time and day of month.
                File.Delete(Application_local_folder_path + @"Logs\User Settings.txt");
                File.AppendAllText(Application_local_folder_path + @"Logs\User Settings.txt", DateTime.Now.ToString("HH.mm.ss.ffff - dd") + Environment.NewLine + settings);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A new ServerSettingsInfo is built from the stored settings. The port collection is
        /// copied into an array first, so the returned list is separate from the settings
        /// collection.
        /// </summary>
        private static ServerSettingsInfo Get_server_settings_info()
        {
            ServerSettingsInfo new_settings_info = new ServerSettingsInfo();

            string[] copy_of_property = new string[Settings.Default.Last_used_com_ports.Count];
            #region GetProperties
            new_settings_info.update_version_baud_rate = Settings.Default.update_version_baud_rate;

            Settings.Default.Last_used_com_ports.CopyTo(copy_of_property, 0);
            new_settings_info.Last_used_com_ports = copy_of_property.ToList();


            new_settings_info.distance_format_feet = Settings.Default.distance_format_feet;
            new_settings_info.time_format_twelve_hours = Settings.Default.time_format_twelve_hours;
            new_settings_info.Dealer_logo_image_path = Settings.Default.Dealer_logo_image_path;

            #endregion

            return new_settings_info;
        }

        /// <summary>
        /// Returns the cached Server_settings object as it is, without reading the settings store.
        /// </summary>
        public static ServerSettingsInfo Get_server_settings()
        {
            return Server_settings;
        }

        /// <summary>
        /// The stored port collection is replaced by a new StringCollection filled from the given
        /// list, and then everything is saved with a single Save followed by Upgrade.
        /// </summary>
        private static void Set_server_settings_info(ServerSettingsInfo new_settings)
        {
            Settings.Default.update_version_baud_rate = new_settings.update_version_baud_rate;

            System.Collections.Specialized.StringCollection temp_last_used_com_ports = new System.Collections.Specialized.StringCollection();
            temp_last_used_com_ports.AddRange(new_settings.Last_used_com_ports.ToArray());
            Settings.Default.Last_used_com_ports = temp_last_used_com_ports;


            Settings.Default.distance_format_feet = new_settings.distance_format_feet;

            Settings.Default.time_format_twelve_hours = new_settings.time_format_twelve_hours;

            Settings.Default.Dealer_logo_image_path = new_settings.Dealer_logo_image_path;

            Settings.Default.Save();
            Settings.Default.Upgrade();
        }

        public static void Set_server_settings(ServerSettingsInfo new_settings)
        {
            // The cache is updated before anything is written, so Get_server_settings returns the
            // new object even if saving throws.
            Server_settings = new_settings;
            Set_server_settings_info(Server_settings);
        }
        #endregion

        /// <summary>
        /// Update server files
        /// </summary>
        private static void Check_for_new_files_to_download(ProjectType project_type)
        {
            // Nothing is checked, and the pause event is not signalled, when Network_connection is
            // false.
            if (Network_connection)
            {
                FtpAPI ftp_api = new FtpAPI("<FTP_USERNAME>", "<FTP_PASSWORD>");
                // The map is rebuilt on every call: each key is a remote HTTP address and each
                // value is the local path the file is saved to.
                Remote_server_files_to_download = new Dictionary<string, string>();
                List<FtpFileInfoType> all_file_on_ftp_folder = new List<FtpFileInfoType>();
                try
                {
                    all_file_on_ftp_folder = ftp_api.Get_info_files(Ftp_server_folder_path);

                    foreach (FtpFileInfoType item in all_file_on_ftp_folder)
                    {
                        // An entry is skipped unless its local path resolves inside
                        // Application_local_folder_path, both with slashes trimmed and with
                        // slashes turned into backslashes.
                        if (!Is_inside_local_folder(Application_local_folder_path + item.Path.Trim('/')) ||
                            !Is_inside_local_folder(Application_local_folder_path + item.Path.Replace('/', '\\'))) continue;

                        FileInfo local_file_info = new FileInfo(Application_local_folder_path + item.Path.Trim('/'));
                        // Reaching a file named web.config ends the scan of the top-level listing,
                        // so entries after it are not examined.
                        if (local_file_info.Name == "web.config") { break; }

                        if (!File.Exists(Application_local_folder_path + item.Path.Replace('/', '\\')))
                        {
                            Remote_server_files_to_download.Add(Http_server_folder_path + item.Path, Application_local_folder_path + item.Path.Replace('/', '\\'));
                        }
                        else
                        {
                            // A local file that is older than the remote one, or a different size,
                            // is deleted before it is queued. When that file is the local DB
                            // template archive, the Local DB folder is emptied as well.
                            if (local_file_info.LastWriteTime < item.Date_time || local_file_info.Length != item.Size)                          
                            {
                                local_file_info.Delete();

                                Remote_server_files_to_download.Add(Http_server_folder_path + item.Path, Application_local_folder_path + item.Path.Replace('/', '\\'));

                                if (item.Path == "Local DB Tamplate.zip")
                                {
                                    Delete_all_files(Application_local_folder_path + "Local DB\\");
                                }
                            }
                            else if (item.Path == "Robotools Ble.zip" && Directory.Exists("C:\\RenbeLio\\Robotools\\Project\\Files\\Robotools Ble\\"))
                            {
                                long folder_size = new DirectoryInfo("C:\\RenbeLio\\Robotools\\Project\\Files\\Robotools Ble\\")
                                    .GetFiles("*", SearchOption.AllDirectories).Sum(t => t.Length);
                                if (folder_size != 54076756) //the robotools_ble folder size need to change if she wrong re download all the folder
                                {
                                    Remote_server_files_to_download.Add(Http_server_folder_path + item.Path, Application_local_folder_path + item.Path.Replace('/', '\\'));
                                }
                            }
                        }
                    }

                    // Each configured folder is listed with Get_all_files and queued on the same
                    // rule (missing, older or different size), but nothing is deleted here. A
                    // remote address that is already in the map makes Dictionary.Add throw, which
                    // ends in the catch below.
                    foreach (string folder_path in Folders_to_download_from_remote_server)
                    {
                        all_file_on_ftp_folder = ftp_api.Get_all_files(Ftp_server_folder_path + folder_path + "/");

                        foreach (FtpFileInfoType item in all_file_on_ftp_folder)
                        {
                            if (!Is_inside_local_folder(Application_local_folder_path + folder_path + "\\" + item.Path.Trim('/')) ||
                                !Is_inside_local_folder(Application_local_folder_path + folder_path + "\\" + item.Path.Replace('/', '\\'))) continue;

                            FileInfo local_file_info = new FileInfo(Application_local_folder_path + folder_path + "\\" + item.Path.Trim('/'));
                            if (!File.Exists(Application_local_folder_path + folder_path + "\\" + item.Path.Trim('/')) || (local_file_info.LastWriteTime < item.Date_time) || local_file_info.Length != item.Size)                          
                            {
                                Remote_server_files_to_download.Add(Http_server_folder_path + folder_path + "/" + item.Path, Application_local_folder_path + folder_path + "\\" + item.Path.Replace('/', '\\'));
                            }
                        }
                    } 
                }
                catch (Exception)
                {
                    // Any failure marks the network as down and publishes the current tables with
                    // the message "FTP Connection Failed". Entries queued before the failure stay
                    // in the map.
                    Network_connection = false;
                    Publish(new ServerPropertiesEvent(Tests_type_table, Software_version_table, "FTP Connection Failed", Network_connection, Work_offline));
                }

                // Signalled after both success and failure, so a thread waiting on this event is
                // released either way.
                Robot_background_thread_pause_event.Set();
            }
        }

        public static bool Get_debug_mode()
        {
            // Debug mode means only that a debugger is attached to the process.
            return Debugger.IsAttached;
        }

        /// <summary>
        /// Both paths are normalised with Path.GetFullPath, so ".." segments are resolved before
        /// the compare. An empty base folder falls back to the current directory.
        /// </summary>
        private static bool Is_inside_local_folder(string local_path)
        {
            try
            {
                string base_path = Path.GetFullPath((string.IsNullOrEmpty(Application_local_folder_path) ? "." : Application_local_folder_path).Replace('\\', '/'));
                // The trailing separator keeps a sibling folder from matching. With base
                // C:\Files\, the path C:\FilesOld\a.txt fails the prefix test, and so does
                // C:\Files\..\a.txt, which resolves to C:\a.txt.
                if (!base_path.EndsWith(Path.DirectorySeparatorChar.ToString())) base_path += Path.DirectorySeparatorChar;
                // The prefix compare ignores case, matching Windows path behaviour.
                return Path.GetFullPath(local_path.Replace('\\', '/')).StartsWith(base_path, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path GetFullPath cannot handle, such as one with invalid characters, counts
                // as outside the folder.
                return false;
            }
        }
    }
}
