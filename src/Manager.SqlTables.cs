/*
 * Burns new firmware into a robot over a serial port, and turns database tables into the in-memory
 * lists in GlobalVariables that describe tests, commands, devices, results, models and software
 * versions. Burn_new_software_verion closes the shared communication device and hands an
 * eight-string argument array to an external programmer form. It then reopens the device and
 * publishes progress and result events. Sql_server_get_tables reads each configured table and
 * passes it to that entry's save function, which is expected to be one of the Insert_..._to_list
 * parsers. The parsers that attach devices, commands and results look up Tests_type_table, so the
 * tests type table must be parsed before them. Devices must be parsed before commands, and
 * commands before results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Server.Events;
using Server.Properties;
using Newtonsoft.Json.Linq;
using System.Net.Mail;
using System.Data;
using static Server.GlobalVariables;
using System.Threading.Tasks;
using System.Diagnostics;

namespace Server
{
    /// <summary>
    /// This class contain all general information about the Robot.
    /// </summary>
    public static partial class Manager
    {
        #region methods

        /// <summary>
        /// Runs a full burn cycle on the calling thread and reports the outcome only through
        /// published events and log lines, never through a return value. It blocks with
        /// Thread.Sleep calls and polling loops. The communication device is closed for the whole
        /// burn and is reopened only inside the branches for known robot types.
        /// </summary>
        static async Task Burn_new_software_verion(RobotType robot_type, string baud_rate, string path, string com_port = null, bool verify = false)
        {
            // The baud rate is saved to the application settings before anything else, so it is
            // kept even when the burn fails or throws.
            Settings.Default.update_version_baud_rate = baud_rate;
            Settings.Default.Save();
            Settings.Default.Upgrade();

            // Any exception that escapes the per-branch handlers lands in the outer catch, which
            // only logs and reports it.
            try
            {
                int update_result = 0;
                string[] update_version_data = new string[8];
                // When no port is given, the port of the current communication device is used. It
                // has to be read here, before the device is closed below.
                if (com_port == null)
                    com_port = Robot_api.Communication_device.Get_port_name();
                // The first Close result is ignored. After a 200 ms pause, Close is called again
                // every 50 ms until it returns true, and that loop has no upper bound, so the burn
                // waits here as long as Close keeps failing.
                Robot_api.Communication_device.Close("Burn_new_software_verion");
                Thread.Sleep(200);
                while (!Robot_api.Communication_device.Close("Burn_new_software_verion"))
                {
                    Thread.Sleep(50);
                }
                // Collapses doubled backslashes, scanning left to right: a path written with two
                // backslashes between folders ends up with one, and a run of three becomes two.
                path = path.Replace(@"\\", @"\");
                // The eight positional strings are the only input the programmer forms receive.
                // Slot 0 is the verify flag, 1 the path, 2 the port, 3 a fixed true, 4 the fixed
                // text "COMPort", 5 the baud rate, 6 the hash code of Robot_info.Cpu_memory_size,
                // and 7 a fixed 1.
                update_version_data[0] = verify.ToString();
                update_version_data[1] = path;
                update_version_data[2] = com_port;
                update_version_data[3] = true.ToString();
                update_version_data[4] = "COMPort";
                update_version_data[5] = baud_rate;
                update_version_data[6] = Robot_info.Cpu_memory_size.GetHashCode().ToString();
                update_version_data[7] = 1.ToString();

                // Logged before the switch, so every attempt leaves a start line even if the robot
                // type matches no case.
                Add_line_to_log_file("Start Burning Process", "Robot Type - " + robot_type.ToString() + ", Burning Path - " + path + ", Com - " + com_port + ", baud_rate - " + baud_rate);

                // RS, RC and RK robots share one programmer and RX uses another. Any other robot
                // type skips both branches: nothing is burned, the device stays closed, and only
                // the final notification is published.
                switch (robot_type)
                {
                    case RobotType.RS_robot:
                    case RobotType.RC_robot:
                    case RobotType.RK_robot:
                        // The programmer receives the argument array at construction time;
                        // Start_programming takes no arguments.
                        SW_Version_Programmer.FormMain software_programer = new SW_Version_Programmer.FormMain(update_version_data);
                        try
                        {
                            software_programer.Start_programming();
                            // m_result equal to 1 is treated as "still running". Every
                            // LONG_TIME_FOR_ROBOT_RESPONSE the page counters are read and a burn
                            // progress event is published, and the loop ends as soon as m_result
                            // holds any other value.
                            while (software_programer.m_result == 1)
                            {
                                Thread.Sleep(LONG_TIME_FOR_ROBOT_RESPONSE);
                                uint received_pages = software_programer.Get_received_pages_number();
                                uint total_pages = software_programer.Get_total_pages_number();
                                // The percentage comes from the page counters, for example 30
                                // received of 120 total pages gives 3000 / 120 = 25.0.
                                double progress = (double)(received_pages * 100) / total_pages;
                                Publish(new UpdateProgressBarEvent(ProcesState.burn, progress, "Burning"));
                            }
                            // After a short pause the final m_result is read, and the device is
                            // reopened before the outcome is published, whatever the outcome is.
                            Thread.Sleep(SHORT_TIME_FOR_ROBOT_RESPONSE);
                            update_result = software_programer.m_result;
                            Robot_api.Communication_device.Open(5, false);
                            Thread.Sleep(300);
                            // A result of 2 counts as success. Any other value is reported as
                            // failure, using the programmer's user_info_str when it is not empty
                            // and otherwise the numeric result as text.
                            if (update_result == 2)
                            {
                                Publish(new BurningResponseEvent(true,""));
                                Add_line_to_log_file("Burning Finish Success", "");
                            }
                            else if (software_programer.user_info_str != "")
                            {
                                Publish(new BurningResponseEvent(false, software_programer.user_info_str));
                            }
                            else
                                Publish(new BurningResponseEvent(false, update_result.ToString()));
                        }
                        catch (ThreadAbortException)
                        {
                            // If the thread is aborted mid-burn, a failure with an empty message
                            // is published and periodic communication is switched back on. The
                            // success path does not call Robot_enable_periodic_communication in
                            // this method.
                            Publish(new BurningResponseEvent(false, ""));
                            Robot_enable_periodic_communication(true);
                        }
                        catch (Exception ex)
                        {
                            // The reported code is update_result, which is still 0 unless the
                            // exception came after m_result was copied.
                            Publish(new BurningResponseEvent(false, update_result.ToString()));
                            Robot_enable_periodic_communication(true);
                            break;
                        }
                        break;

                    case RobotType.RX_robot:
                        // The RX programmer is built with no arguments and gets the argument array
                        // through Start with AutoRun set.
                        STM_Software_Programmer.FormMain stm_software_programmer = new STM_Software_Programmer.FormMain(null);
                        try
                        {
                            stm_software_programmer.Start(AutoRun: true, args: update_version_data);
                        }
                        catch (Exception ex)
                        {
                            update_result = 1;
                        }
                        // m_result is read right after Software_version_program_start returns;
                        // unlike the other branch, this one has no polling loop and publishes no
                        // progress.
                        stm_software_programmer.Software_version_program_start();
                        update_result = stm_software_programmer.m_result;
                        bool connection_ok = false;
                        // Reopens the device with up to five attempts and waits
                        // ROBOT_CHECK_CONNECTION_ROBOT_DISCONNECTED_DEFAULT_TIME after each failed
                        // one. The result only feeds the failure event below.
                        for (int i = 0; i < 5; i++)
                        {
                            if (Robot_api.Communication_device.Open(5, false))
                            {
                                connection_ok = true;
                                break;
                            }
                            Thread.Sleep(ROBOT_CHECK_CONNECTION_ROBOT_DISCONNECTED_DEFAULT_TIME);
                        }
                        // Execution continues after this failure event, so when update_result is 2
                        // the dummy-message check below can publish a second BurningResponseEvent.
                        if (!connection_ok)
                            Publish(new BurningResponseEvent(false, "Can't Open Comport"));
                        Thread.Sleep(ROBOT_CHECK_CONNECTION_ROBOT_DISCONNECTED_DEFAULT_TIME);

                        #region update telemetry to give info to burning
                        // Telemetry is requested, then the method waits 1.5 s before checking the
                        // burn result.
                        Get_robot_telemetry();
                        Thread.Sleep(1500);
                        #endregion

                        // As in the other branch, 2 means the programmer succeeded. Here success
                        // is only reported once the robot answers a dummy message.
                        if (update_result == 2)
                        {
                            // Try send dummy message.
                            connection_ok = false;
                            // Waits once for a robot response without publishing it, then sends
                            // Robot_dummy with a 300 argument up to three times. The first success
                            // logs, publishes success and stops retrying.
                            Wait_for_robot_response(publish_response: false, max_waiting_time: ROBOT_GET_MESSAGES_DEFAULT_TIME);
                            for (int i = 0; i < 3; i++)
                            {
                                if (Robot_dummy(300))
                                {
                                    Add_line_to_log_file("Burning Finish Success", "");
                                    connection_ok = true;
                                    Publish(new BurningResponseEvent(true, ""));
                                    break;
                                }
                            }
                            // All three dummy attempts failed even though the programmer reported
                            // success.
                            if (!connection_ok)
                                Publish(new BurningResponseEvent(false, "Can't Communicate With The Robot"));
                        }
                        else
                            Publish(new BurningResponseEvent(false, ""));
                        break;
                }
                // Published after either branch completes, and also when the robot type matched no
                // case. It is not published when the outer catch runs.
                Publish(new UserNotificationEvent("", "", "", "", true, ""));
            }
            catch (Exception ex)
            {
                // Only the failure line is logged. No BurningResponseEvent is published here, and
                // the device is not reopened.
                Add_line_to_log_file("Burning Finish Failed", "");
                Catch_exception(ex);
            }
        }

        #region Db
        

        /// <summary>
        /// This method get object value and change it to a value on the required type and save it in the destination parameter.
        /// </summary>
        /// <typeparam name="T">The type we want the source value be</typeparam>
        /// <param name="destination">Where we put the result</param>
        /// <param name="source">Object (from when we want to copy)</param>
        public static void Get_object_value<T>(ref T destination, object source)
        {
            //if object is empty 
            if (source == null || source == System.DBNull.Value)
                return;
            //get the variable type we want the value to be
            Type type = typeof(T);
            // For a nullable target such as int?, the conversion is done to the underlying int.
            // The boxed result then unboxes into int? through the (T) cast, so a string "42"
            // becomes 42.
            type = Nullable.GetUnderlyingType(type) ?? type;

            //get the value we want and put it in the destination. (if it's not possible the value will be default (mostly null))
            try
            {
                // Convert.ChangeType throws for values it cannot convert, such as "abc" to int.
                // The exception is swallowed and destination keeps whatever it held before the
                // call, because the assignment never happens. A null or DBNull source likewise
                // leaves it unchanged.
                destination = (T)Convert.ChangeType(source, type);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fetches every table listed in Db_tables from the SQL server, hands each one to its
        /// parser, and records it for local backup. The parsers swallow their own exceptions, so a
        /// bad table does not stop the remaining tables from being read.
        /// </summary>
        private static void Sql_server_get_tables(DatabaseAPI db_handler)
        {
            DateTime last_time_the_data_was_updated = new DateTime();
            DataTable data_table;
            // Tables are processed in Db_tables order. This order matters because the device,
            // command and result parsers append to entries found in lists that earlier tables must
            // already have filled.
            foreach (DbTablesType Db_table in Db_tables)
            {
                data_table = new DataTable();
                // The initial catalog is switched per entry, so one handler can read tables from
                // different databases.
                db_handler.Database_initial_catalog = Db_table.Db_name;
                data_table = db_handler.Get_table(Db_table.Table_name, Db_table.Column_name_for_sorting);
                // Parsing happens before the backup entry is added, so a table is still queued for
                // backup even if its parser hit an exception.
                Db_table.Save_table_function(data_table);
                // Entries are only appended, never cleared, so calling this method again adds a
                // second copy of each table to the backup list.
                Remote_sql_server_tables_to_backup.Add(new LocalDatabaseBackupType(Db_table.Db_name, Db_table.Table_name, data_table, db_handler.Get_last_updated_date_time(Db_table.Table_name)));
            }
        }
        #endregion

        #region parse sql tables

        /// <summary>
        /// Parse bit test input parameters from table to local list <see cref="GlobalVariables.Bit_input_params_table"/>.
        /// </summary>
        /// <param name="data_table">Data table contain all bit test input parameters.</param>
        public static void Insert_bit_input_param_table_to_list(DataTable data_table)
        {
            // The list is replaced before parsing. If a row fails, the rows already added stay in
            // the list and the rest are dropped.
            GlobalVariables.Bit_input_params_table = new List<GlobalVariables.BitTestInputParam>();
            try
            {
                // Each (int) cast requires the column to hold a boxed int. A missing column or a
                // value of another type throws, and that ends parsing of the whole table through
                // the catch below.
                foreach (DataRow row in data_table.Rows)
                {
                    GlobalVariables.BitTestInputParam bit_test_input_param = new GlobalVariables.BitTestInputParam();

                    if (row["Product Family ID"] != DBNull.Value)
                        bit_test_input_param.robot_type = (int)row["Product Family ID"];
                    if (row["Test ID"] != DBNull.Value)
                        bit_test_input_param.test_id = (int)row["Test ID"];
                    if (row["Test Name"] != DBNull.Value)
                        bit_test_input_param.test_name = (string)row["Test Name"].ToString();
                    if (row["Software Release ID"] != DBNull.Value)
                        bit_test_input_param.software_release_id = (int)row["Software Release ID"];
                    if (row["Software Test ID"] != DBNull.Value)
                        bit_test_input_param.software_test_id = (int)row["Software Test ID"];
                    if (row["Mainboard ID"] != DBNull.Value)
                        bit_test_input_param.mainboard_id = (int)row["Mainboard ID"];
                    if (row["API version ID"] != DBNull.Value)
                        bit_test_input_param.api_version_id = (int)row["API version ID"];

                    // Reads the numbered pairs "Input Param 1 Name" through "Input Param 50 Name"
                    // in order and stops at the first null name. For example, if names 1 to 3 are
                    // set and 4 is null, only three parameters are kept, even when 5 is set again.
                    for (int i = 1; i <= 50; i++)
                    {
                        if (row["Input Param " + i + " Name"] != DBNull.Value)
                        {
                            // The matching value column must be a non-null int; a null value here
                            // throws and ends the whole parse.
                            GlobalVariables.BitTestInputParam.InputParam temp_param = new GlobalVariables.BitTestInputParam.InputParam(row["Input Param " + i + " Name"].ToString(),
                                                                                                        (int)row["Input Param " + i + " Value"]);
                            bit_test_input_param.input_params.Add(temp_param);
                        }
                        else
                            break;
                    }
                    GlobalVariables.Bit_input_params_table.Add(bit_test_input_param);
                }
            }
            catch (Exception ex)
            {
                // Every parser reacts to a failure the same way: it sends a notification, marks
                // Network_connection false, and passes the exception to Catch_exception with its
                // own name and label.
                Server.Manager.Send_notifications("There is a problem with SQL data.");
                Server.Manager.Network_connection = false;
                Catch_exception(ex, "Insert_bit_input_param_table_to_list", 5951, "Insert Bit input param table");
            }
        }

        /// <summary>
        /// Parse bit test output parameters from table to local list <see cref="GlobalVariables.Bit_output_params_table"/>.
        /// </summary>
        /// <param name="data_table">Data table contain all bit test output parameters.</param>
        public static void Insert_bit_output_param_table_to_list(DataTable data_table)
        {
            // The list is rebuilt from scratch on each call. If a row fails, the rows already
            // added remain in the list.
            GlobalVariables.Bit_output_params_table = new List<GlobalVariables.BitTestOutputParam>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    GlobalVariables.BitTestOutputParam bit_test_output_param = new GlobalVariables.BitTestOutputParam();

                    if (row["Product Family ID"] != DBNull.Value)
                        bit_test_output_param.robot_type = (int)row["Product Family ID"];
                    if (row["Test ID"] != DBNull.Value)
                        bit_test_output_param.test_id = (int)row["Test ID"];
                    if (row["Test Name"] != DBNull.Value)
                        bit_test_output_param.test_name = (string)row["Test Name"].ToString();

                    // Only the names are kept, read from "Output Param 1 Name" up to "Output Param
                    // 50 Name" and stopping at the first null. For example, names 1 and 2 set with
                    // 3 null yields two entries.
                    for (int i = 1; i <= 50; i++)
                    {
                        if (row["Output Param " + i + " Name"] != DBNull.Value)
                        {
                            string temp_param = (string)row["Output Param " + i + " Name"].ToString();
                            bit_test_output_param.output_param_names.Add(temp_param);
                        }
                        else
                            break;
                    }
                    GlobalVariables.Bit_output_params_table.Add(bit_test_output_param);
                }
            }
            catch (Exception ex)
            {
                Server.Manager.Send_notifications("There is a problem with SQL data.");
                Server.Manager.Network_connection = false;
                Catch_exception(ex, "Insert_bit_output_param_table_to_list", 5992, "Insert bit output param table");
            }
        }
        /// <summary>
        /// Parse bit test error message from table to local list <see cref="GlobalVariables.Bit_error_messages_table"/>.
        /// </summary>
        /// <param name="data_table">Data table contain all bit test error messages.</param>
        public static void Insert_bit_error_messages_table_to_list(DataTable data_table)
        {
            // The list is replaced, and every row becomes one entry with no grouping or
            // de-duplication. Two rows with the same test and error bit both appear in the list.
            GlobalVariables.Bit_error_messages_table = new List<GlobalVariables.BitTestErrorMessage>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    GlobalVariables.BitTestErrorMessage bit_test_error_message = new GlobalVariables.BitTestErrorMessage();

                    if (row["Product Family ID"] != DBNull.Value)
                        bit_test_error_message.robot_type = (int)row["Product Family ID"];
                    if (row["Test ID"] != DBNull.Value)
                        bit_test_error_message.test_id = (int)row["Test ID"];
                    if (row["Error Bit Number"] != DBNull.Value)
                        bit_test_error_message.error_bit_number = (int)row["Error Bit Number"];
                    if (row["Message"] != DBNull.Value)
                        bit_test_error_message.message = (string)row["Message"].ToString();

                    GlobalVariables.Bit_error_messages_table.Add(bit_test_error_message);
                }
            }
            catch (Exception ex)
            {
                Server.Manager.Send_notifications("There is a problem with SQL data.");
                Server.Manager.Network_connection = false;
                Catch_exception(ex, "Insert_bit_error_messages_table_to_list", 6025, "Insert bit error messages table");
            }
        }

        /// <summary>
        /// Parse tests type table from table to local list <see cref="GlobalVariables.Tests_type_table"/>.
        /// </summary>
        /// <param name="data_table">Data table contain all tests.</param>
        public static void Insert_tests_type_table_to_list(DataTable data_table)
        {
            // Rebuilding this list also discards every Devices and Test_commands entry attached to
            // the old TestType objects. The device, command and result tables therefore have to be
            // parsed again after this one.
            GlobalVariables.Tests_type_table = new List<GlobalVariables.TestType>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    GlobalVariables.TestType robot_test_type = new GlobalVariables.TestType();

                    // Each column is read only if it exists, so a table lacking optional columns
                    // still parses, and absent fields keep their defaults. A column that exists
                    // but holds the wrong type still throws on the cast.
                    if (data_table.Columns.Contains("Test ID") && row["Test ID"] != DBNull.Value)
                        robot_test_type.Test_id = (int)row["Test ID"];
                    if (data_table.Columns.Contains("Test Name") && row["Test Name"] != DBNull.Value)
                        robot_test_type.Test_name = (string)row["Test Name"].ToString();
                    if (data_table.Columns.Contains("Robot Type") && row["Robot Type"] != DBNull.Value)
                        robot_test_type.Robot_type = (int)row["Robot Type"];
                    if (data_table.Columns.Contains("Robot Configuration") && row["Robot Configuration"] != DBNull.Value)
                        robot_test_type.Robot_configuration = GlobalFunctions.Convert_db_string_format_to_List_int(row["Robot Configuration"].ToString());
                    // The two software ids go through ToString and int.Parse, so they may be
                    // stored as text or as numbers. Text that is not an integer throws
                    // FormatException, which the catch below handles.
                    if (data_table.Columns.Contains("Software Release ID") && row["Software Release ID"] != DBNull.Value)
                        robot_test_type.Software_release_id = int.Parse((string)row["Software Release ID"].ToString());
                    if (data_table.Columns.Contains("Software Test ID") && row["Software Test ID"] != DBNull.Value)
                        robot_test_type.Software_test_id = int.Parse((string)row["Software Test ID"].ToString());
                    if (data_table.Columns.Contains("Mainboard ID") && row["Mainboard ID"] != DBNull.Value)
                        robot_test_type.Mainboard_id = (int)row["Mainboard ID"];
                    if (data_table.Columns.Contains("API version ID") && row["API version ID"] != DBNull.Value)
                        robot_test_type.Api_version_id = (int)row["API version ID"];
                    if (data_table.Columns.Contains("Button Text") && row["Button Text"] != DBNull.Value)
                        robot_test_type.Button_text = (string)row["Button Text"].ToString();
                    if (data_table.Columns.Contains("Button Image Path") && row["Button Image Path"] != DBNull.Value)
                        robot_test_type.Button_image_path = (string)row["Button Image Path"].ToString();
                    if (data_table.Columns.Contains("Show In Tests") && row["Show In Tests"] != DBNull.Value)
                        robot_test_type.Show_in_tests = (bool)row["Show In Tests"];
                    if (data_table.Columns.Contains("Show In Calibrations") && row["Show In Calibrations"] != DBNull.Value)
                        robot_test_type.Show_in_calibrations = (bool)row["Show In Calibrations"];
                    if (data_table.Columns.Contains("Show In Bit Tests") && row["Show In Bit Tests"] != DBNull.Value)
                        robot_test_type.Show_in_bit_test = (bool)row["Show In Bit Tests"];
                    if (data_table.Columns.Contains("Show In Bit Calibration") && row["Show In Bit Calibration"] != DBNull.Value)
                        robot_test_type.Show_in_bit_calibration = (bool)row["Show In Bit Calibration"];
                    if (data_table.Columns.Contains("Test Image Path") && row["Test Image Path"] != DBNull.Value)
                        robot_test_type.Test_image_path = (string)row["Test Image Path"].ToString();
                    if (data_table.Columns.Contains("Test Message") && row["Test Message"] != DBNull.Value)
                        robot_test_type.Test_message = (string)row["Test Message"].ToString();
                    if (data_table.Columns.Contains("Show On Debug Mode") && row["Show On Debug Mode"] != DBNull.Value)
                        robot_test_type.Show_on_debug_mode = (bool)row["Show On Debug Mode"];
                    if (data_table.Columns.Contains("Required Loops") && row["Required Loops"] != DBNull.Value)
                        robot_test_type.Required_loops = (int)row["Required Loops"];
                    // The direct TimeSpan cast requires the column to come back as a time value;
                    // any other stored type throws.
                    if (data_table.Columns.Contains("Required Time") && row["Required Time"] != DBNull.Value)
                        robot_test_type.Required_time = (TimeSpan)row["Required Time"];
                    if (data_table.Columns.Contains("Show On Beta Version") && row["Show On Beta Version"] != DBNull.Value)
                        robot_test_type.Show_on_beta_version = (bool)row["Show On Beta Version"];
                    if (data_table.Columns.Contains("Show On Release Version") && row["Show On Release Version"] != DBNull.Value)
                        robot_test_type.Show_on_release_version = (bool)row["Show On Release Version"];
                    if (data_table.Columns.Contains("Show On Dev Version") && row["Show On Dev Version"] != DBNull.Value)
                        robot_test_type.Show_on_dev_version = (bool)row["Show On Dev Version"];
                    if (data_table.Columns.Contains("Indication Id") && row["Indication Id"] != DBNull.Value)
                        robot_test_type.Indication_id = (int)row["Indication Id"];

                    GlobalVariables.Tests_type_table.Add(robot_test_type);
                }
            }
            catch (Exception ex)
            {
                Server.Manager.Send_notifications("There is a problem with SQL data.");
                Server.Manager.Network_connection = false;
                Catch_exception(ex, "Insert_tests_type_table_to_list", 6116, "Insert Test type table");
            }
        }

        /// <summary>
        /// Parse tests commands from table to local list <see cref="GlobalVariables.TestType.Test_commands"/>.
        /// </summary>
        /// <param name="data_table">Data table contain all test commands.</param>
        public static void Insert_test_commands_table_to_list(DataTable data_table)
        {
            // Nothing is reset here: each command is appended to the Test_commands list of the
            // TestType whose Test_id matches, so parsing the same table twice duplicates commands.
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    GlobalVariables.TestCommandType command = new GlobalVariables.TestCommandType();

                    if (data_table.Columns.Contains("Test Id") && row["Test Id"] != DBNull.Value)
                        command.Test_id = (int)row["Test Id"];
                    if (data_table.Columns.Contains("Command Id") && row["Command Id"] != DBNull.Value)
                        command.Command_id = (int)row["Command Id"];
                    // The cast unboxes the stored value directly into the CommandFunctions enum,
                    // so the column must hold the enum's underlying integer type.
                    if (data_table.Columns.Contains("Command Function Id") && row["Command Function Id"] != DBNull.Value)
                        command.Command_function = (CommandFunctions)row["Command Function Id"];
                    if (data_table.Columns.Contains("Command Name") && row["Command Name"] != DBNull.Value)
                        command.Command_name = (string)row["Command Name"].ToString();
                    if (data_table.Columns.Contains("API Message ID") && row["API Message ID"] != DBNull.Value)
                        command.Api_message_id = (int)row["API Message ID"];
                    if (data_table.Columns.Contains("Api Message Type") && row["Api Message Type"] != DBNull.Value)
                        command.Api_message_type = (int)row["Api Message Type"];
                    // TryParse never throws here. Text outside 0 to 255, such as "300", leaves
                    // Sub_api_message_type at 0.
                    if (data_table.Columns.Contains("Sub Api Message Type") && row["Sub Api Message Type"] != DBNull.Value)
                        byte.TryParse(row["Sub Api Message Type"].ToString(), out command.Sub_api_message_type);
                    if (data_table.Columns.Contains("Wait For Result") && row["Wait For Result"] != DBNull.Value)
                        command.Wait_for_result = (bool)row["Wait For Result"];
                    if (data_table.Columns.Contains("Parameters") && row["Parameters"] != DBNull.Value)
                        command.Parameters = (string)row["Parameters"].ToString();
                    if (data_table.Columns.Contains("User Message") && row["User Message"] != DBNull.Value)
                        command.User_message = (string)row["User Message"].ToString();
                    if (data_table.Columns.Contains("Image Path") && row["Image Path"] != DBNull.Value)
                        command.Image_path = (string)row["Image Path"].ToString();
                    if (data_table.Columns.Contains("Pass Next Command") && row["Pass Next Command"] != DBNull.Value)
                        command.Pass_next_command = (int)row["Pass Next Command"];
                    if (data_table.Columns.Contains("Fail Next Command") && row["Fail Next Command"] != DBNull.Value)
                        command.Fail_next_command = (string)row["Fail Next Command"].ToString();
                    if (data_table.Columns.Contains("Pass User Message") && row["Pass User Message"] != DBNull.Value)
                        command.Pass_user_message = (string)row["Pass User Message"].ToString();
                    if (data_table.Columns.Contains("Pass Image Path") && row["Pass Image Path"] != DBNull.Value)
                        command.Pass_Image_Path = (string)row["Pass Image Path"].ToString();
                    if (data_table.Columns.Contains("Fail User Message") && row["Fail User Message"] != DBNull.Value)
                        command.Fail_user_message = (string)row["Fail User Message"].ToString();
                    if (data_table.Columns.Contains("Fail Image Path") && row["Fail Image Path"] != DBNull.Value)
                        command.Fail_Image_Path = (string)row["Fail Image Path"].ToString();
                    // A button text that names no enum member leaves the field at the enum's
                    // default value instead of failing the row.
                    if (data_table.Columns.Contains("Ok Button Text") && row["Ok Button Text"] != DBNull.Value)
                        Enum.TryParse(row["Ok Button Text"].ToString(), out command.Ok_button_text);
                    if (data_table.Columns.Contains("Cancel Button Text") && row["Cancel Button Text"] != DBNull.Value)
                        Enum.TryParse(row["Cancel Button Text"].ToString(), out command.Cancel_button_text);
                    if (data_table.Columns.Contains("Internal Command ID") && row["Internal Command ID"] != DBNull.Value)
                        command.Internal_command_id = (int)row["Internal Command ID"];
                    if (data_table.Columns.Contains("Internal Test ID") && row["Internal Test ID"] != DBNull.Value)
                        command.Internal_test_id = (int)row["Internal Test ID"];
                    if (data_table.Columns.Contains("Max Communication Retry") && row["Max Communication Retry"] != DBNull.Value)
                        command.Max_communication_retry = (int)row["Max Communication Retry"];
                    if (data_table.Columns.Contains("Delay") && row["Delay"] != DBNull.Value)
                        command.Delay = (int)row["Delay"];
                    if (data_table.Columns.Contains("Is Cancel Button Stop Test") && row["Is Cancel Button Stop Test"] != DBNull.Value)
                        command.Is_cancel_button_stop_test = (bool)row["Is Cancel Button Stop Test"];
                    if (data_table.Columns.Contains("Loop Id") && row["Loop Id"] != DBNull.Value)
                        command.Loop_id = (int)row["Loop Id"];
                    // The device is looked up among the Devices of the command's own test. This
                    // needs both "Test Id" to have been read above and the devices table to have
                    // been parsed already. If no device matches, Find returns the type's default.
                    if (data_table.Columns.Contains("Device Id") && row["Device Id"] != DBNull.Value)
                    {
                        command.Device_id = (int)row["Device Id"];
                        command.Device_type = Tests_type_table.Find(test => test.Test_id == command.Test_id)
                            .Devices.Find(device => device.Device_id == command.Device_id);
                    }

                    // If no test has this Test_id, Find returns null and the call throws. The
                    // catch then stops the loop, so the rows after this one are not attached
                    // either.
                    Tests_type_table.Find(test => test.Test_id == command.Test_id)
                        .Test_commands.Add(command);
                }
            }
            catch (Exception ex)
            {
                Server.Manager.Send_notifications("There is a problem with SQL data.");
                Server.Manager.Network_connection = false;
                Catch_exception(ex, "Insert_test_commands_table_to_list", 6216, "Insert Test commands table");
            }
        }

        /// <summary>
        /// Parse tests devices from table to local list <see cref="GlobalVariables.TestType.Devices"/>.
        /// </summary>
        /// <param name="data_table">Data table contain all tests devices.</param>
        public static void Insert_test_devices_table_to_list(DataTable data_table)
        {
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    TestDeviceType device = new TestDeviceType();

                    // Unlike the other parsers, this one has no Columns.Contains guards, so every
                    // listed column must exist.
                    if (row["Test ID"] != DBNull.Value)
                        device.Test_id = (int)row["Test ID"];
                    if (row["Device ID"] != DBNull.Value)
                        device.Device_id = (int)row["Device ID"];
                    if (row["Device Type"] != DBNull.Value)
                        device.Device_type = (DeviceType)row["Device Type"];
                    if (row["Robot Type"] != DBNull.Value)
                        device.Robot_type = (RobotType)row["Robot Type"];
                    if (row["Device Name"] != DBNull.Value)
                        device.Device_name = (string)row["Device Name"].ToString();
                    // All spaces are removed from the port name, so "COM 3" is stored as "COM3".
                    if (row["Default Com"] != DBNull.Value)
                        device.Default_com = (string)row["Default Com"].ToString().Replace(" ", "");

                    // Devices are appended to the matching test. A row whose Test ID matches no
                    // test throws here and stops the remaining rows, and re-parsing appends
                    // duplicates.
                    Tests_type_table.Find(test => test.Test_id == device.Test_id)
                        .Devices.Add(device);
                }
            }
            catch (Exception ex)
            {
                Server.Manager.Send_notifications("There is a problem with SQL data.");
                Server.Manager.Network_connection = false;
                Catch_exception(ex, "Insert_test_devices_table_to_list", 6253, "Insert Test devices table");
            }
        }

        /// <summary>
        /// Parse test results from table to local list <see cref="GlobalVariables.TestCommandType.Test_Results"/>.
        /// </summary>
        /// <param name="data_table">Data table contain all test results.</param>
        public static void Insert_test_results_table_to_list(DataTable data_table)
        {
            // Each result is attached to a command that is already in Tests_type_table, so this
            // table must be parsed after the commands table.
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    TestResultType test_result = new TestResultType();
                    if (row["Test Id"] != DBNull.Value)
                        test_result.Test_id = (int)row["Test Id"];
                    if (row["Command Id"] != DBNull.Value)
                        test_result.Command_id = (int)row["Command Id"];
                    if (row["Result Name"] != DBNull.Value)
                        test_result.Result_name = (string)row["Result Name"].ToString();
                    if (row["Result Index"] != DBNull.Value)
                        test_result.Result_index = (int)row["Result Index"];
                    if (row["Min Expected Value"] != DBNull.Value)
                        test_result.Min_expected_value = (int)row["Min Expected Value"];
                    if (row["Max Expected Value"] != DBNull.Value)
                        test_result.Max_expected_value = (int)row["Max Expected Value"];
                    // A row with expected values also switches Result_function to Equal_to_value.
                    // Rows without them keep the Result_function default.
                    if (row["Expected Values"] != DBNull.Value)
                    {
                        test_result.Expected_values = GlobalFunctions.Convert_db_string_format_to_List_int(row["Expected Values"].ToString());
                        test_result.Result_function = TestResultFunctions.Equal_to_value;
                    }
                    if (row["Analize Function"] != DBNull.Value)
                        test_result.Analize_function = (ResultAnalizeFunction)row["Analize Function"];
                    if (row["Sampling Time"] != DBNull.Value)
                        test_result.Sampling_time = (int)row["Sampling Time"];
                    if (row["Sampling Number"] != DBNull.Value)
                        test_result.Sampling_number = (int)row["Sampling Number"];
                    if (row["Sampling Delay"] != DBNull.Value)
                        test_result.Sampling_delay = (int)row["Sampling Delay"];
                    if (row["Sampling Timeout"] != DBNull.Value)
                        test_result.Sampling_timeout = (int)row["Sampling Timeout"];
                    if (row["Required Value Min"] != DBNull.Value)
                        test_result.Required_value_min = (int)row["Required Value Min"];
                    if (row["Required Value Max"] != DBNull.Value)
                        test_result.Required_value_max = (int)row["Required Value Max"];
                    // Loop Id is optional here. When the column is missing, Loop_id keeps its
                    // default and matches only commands that also kept theirs.
                    if (data_table.Columns.Contains("Loop Id") && row["Loop Id"] != DBNull.Value)
                        test_result.Loop_id = (int)row["Loop Id"];

                    // The command is matched on both Command_id and Loop_id. For example, a result
                    // for test 7, command 3, loop 2 goes to command 3 of loop 2, not to command 3
                    // of loop 1. A miss at either lookup throws and stops the remaining rows.
                    Tests_type_table.Find(test => test.Test_id == test_result.Test_id)
                        .Test_commands
                        .Find(command => command.Command_id == test_result.Command_id
                                      && command.Loop_id == test_result.Loop_id)
                        .Test_Results.Add(test_result);
                }
            }
            catch (Exception ex)
            {
                Server.Manager.Send_notifications("There is a problem with SQL data.");
                Server.Manager.Network_connection = false;
                Catch_exception(ex, "Insert_test_results_table_to_list", 6321, "Insert Test results table");
            }
        }

        /// <summary>
        /// Parse models from table to local list <see cref="GlobalVariables.Robot_models_table"/>.
        /// </summary>
        /// <param name="data_table">Data table contain models from type of version.</param>
        public static void Insert_model_table_to_list(DataTable data_table)
        {
            // The list is rebuilt on each call. Column names here are written in lower case,
            // unlike the other tables.
            GlobalVariables.Robot_models_table = new List<GlobalVariables.RobotModel>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    GlobalVariables.RobotModel robot_model = new GlobalVariables.RobotModel();

                    if (row["product family id"] != DBNull.Value)
                        robot_model.robot_type = (int)row["product family id"];
                    if (row["model id"] != DBNull.Value)
                        robot_model.model_id = (int)row["model id"];
                    if (row["model name"] != DBNull.Value)
                        robot_model.model_name = (string)row["model name"].ToString();
                    if (row["product line name"] != DBNull.Value)
                        robot_model.product_line_name = (string)row["product line name"].ToString();

                    GlobalVariables.Robot_models_table.Add(robot_model);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other parsers, this one shows a user message instead of sending a
                // notification. It still clears Network_connection and logs through
                // Catch_exception.
                Server.Manager.Show_user_message("SQL DATA", "There is a problem with SQL data.");
                Server.Manager.Network_connection = false;
                Catch_exception(ex, "Insert_model_table_to_list", 6355, "Insert model table");
            }
        }

        /// <summary>
        /// Parse software versions from table to local list <see cref="GlobalVariables.Software_version_table"/>.
        /// </summary>
        /// <param name="data_table">Data table contain software version data.</param>
        public static void Insert_software_versions_table_to_list(DataTable data_table)
        {
            // Rebuilt on each call. The settings event below is published only when every row
            // parses, so listeners never receive a partial list through it.
            GlobalVariables.Software_version_table = new List<GlobalVariables.SoftwareVerions>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    GlobalVariables.SoftwareVerions software_version = new GlobalVariables.SoftwareVerions();

                    // parse data from row.
                    if (row["Robot Type"] != DBNull.Value)
                        software_version.Robot_type = (int)row["Robot Type"];
                    if (row["Configuration"] != DBNull.Value)
                        software_version.Configuration = (int)row["Configuration"];
                    // Mainboard versions and ESB are stored as single strings and turned into
                    // lists by GlobalFunctions helpers.
                    if (row["Mainboard Versions"] != DBNull.Value)
                        software_version.Mainboard_versions = GlobalFunctions.Convert_db_string_format_to_List_int(row["Mainboard Versions"].ToString());
                    if (row["Software Version Path"] != DBNull.Value)
                        software_version.Software_version_path = (string)row["Software Version Path"].ToString();
                    if (row["Software Version Release Id"] != DBNull.Value)
                        software_version.software_version_release_id = (int)row["Software Version Release Id"];
                    if (row["Software Version Test Id"] != DBNull.Value)
                        software_version.software_version_test_id = (int)row["Software Version Test Id"];
                    if (row["ESB"] != DBNull.Value)
                        software_version.esb = GlobalFunctions.Convert_db_string_format_to_List((string)row["ESB"].ToString());
                    if (row["Comments"] != DBNull.Value)
                        software_version.comments = (string)row["Comments"].ToString();
                    if (row["ROM CRC"] != DBNull.Value)
                        software_version.Rom_crc = (int)row["ROM CRC"];
                    // Enum.Parse accepts either a member name or a numeric string. Any other text
                    // throws ArgumentException, which ends the whole parse.
                    if (row["Cpu Memory Size"] != DBNull.Value)
                        software_version.cpu_memory_size = (RobotCpuMemorySize)Enum.Parse(typeof(RobotCpuMemorySize), row["Cpu Memory Size"].ToString());

                    GlobalVariables.Software_version_table.Add(software_version);
                }
                // Both the raw table and the parsed list are published together, so listeners
                // receive the source data alongside the parsed entries.
                Server.Manager.Publish(new ServerSettingEvent(data_table, GlobalVariables.Software_version_table));
            }
            catch (Exception ex)
            {
                // On failure the settings event above is skipped, and Software_version_table keeps
                // only the rows parsed before the bad one.
                Server.Manager.Send_notifications("There is a problem with SQL data.");
                Server.Manager.Network_connection = false;
                Catch_exception(ex, "Insert_software_versions_table_to_list", 6409, "Insert software version");
            }
        }

        #endregion

        #endregion
    }
}
