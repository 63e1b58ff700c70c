/*
 * Builds the per-project configuration (server lists, local paths and database table loaders) and
 * runs the robot-facing workflows that depend on it: switching to remote HTTP access, deciding
 * whether a software update applies, saving and reloading settings files, and sending deduplicated
 * notifications. Set_project_type must run first, because the save, load and update methods all
 * build paths from Application_local_folder_path and read tables it registers. Results leave
 * through Publish as events rather than return values, and shared static state such as Robot_info,
 * Robot_api and the notification lists is read and changed across methods.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static Server.GlobalVariables;
using Server.Events;
using System.Text.RegularExpressions;
using Server.API;
using System.Windows;
using System.IO.Compression;
using System.Diagnostics;
using System.Windows.Forms;
using Server.Properties;

namespace Server
{
    public static partial class Manager
    {
        // Functions
        public static void Set_project_type(ProjectType project_type)
        {
            // Every list and path is rebuilt before the switch, so calling this again replaces the
            // earlier configuration instead of adding to it. A project type with no case below
            // keeps the empty lists and an empty local folder path.
            Project_type = project_type;
            Db_tables = new List<DbTablesType>();
            Http_server_dns_list = new List<HttpParamType>();
            Ftp_server_dns_list = new List<FtpParamType>();
            Sql_server_dns_list = new List<SqlParamType>();
            Local_sql_server_path = new SqlParamType("", "", "", "", "", "");
            Folders_to_download_from_remote_server = new List<string>();
            Application_local_folder_path = string.Empty;

            // Each server list is filled in order main, backup 1, backup 2, and each entry pairs
            // an address with the status text for that line. Only the Robotools case adds HTTP
            // servers, FTP servers and download folders.
            switch (project_type)
            {
                case ProjectType.Robotools:
                    {
                        Http_server_dns_list.Add(new HttpParamType("http://files-main.service.example/rt/Files/", "Remote Server HTTP Connection OK" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>"));
                        Http_server_dns_list.Add(new HttpParamType("http://files-backup1.service.example/rt/Files/", "Remote Server HTTP Connection Forword to Backup Line 1" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>"));
                        Http_server_dns_list.Add(new HttpParamType("http://files-backup2.service.example/rt/Files/", "Remote Server HTTP Connection Forword to Backup Line 2" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>"));
                        Ftp_server_dns_list.Add(new FtpParamType("ftp://files-main.service.example:2120/Files/", "Remote Server FTP Connection OK" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>"));
                        Ftp_server_dns_list.Add(new FtpParamType("ftp://files-backup1.service.example:2120/Files/", "Remote Server FTP Connection Forword to Backup Line 1" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>"));
                        Ftp_server_dns_list.Add(new FtpParamType("ftp://files-backup2.service.example:2120/Files/", "Remote Server FTP Connection Forword to Backup Line 2" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>"));
                        Sql_server_dns_list.Add(new SqlParamType("sql-main.service.example", "SQL Connection OK" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>", "\\DMZ-SQL,1010", "SW_ROBOTOOLS"));
                        Sql_server_dns_list.Add(new SqlParamType("sql-backup1.service.example", "SQL Connection Forword to Backup Line 1" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>", "\\DMZ-SQL,1010", "SW_ROBOTOOLS"));
                        Sql_server_dns_list.Add(new SqlParamType("sql-backup2.service.example", "SQL Connection Forword to Backup Line 2" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>", "\\DMZ-SQL,1010", "SW_ROBOTOOLS"));
                        Local_sql_server_path = new SqlParamType("C:\\RenbeLio\\Robotools\\Project\\Files\\Local DB", "", "<USER_NAME>", "<PASSWORD>", "", "SW_ROBOTOOLS");
                        Application_local_folder_path = "C:\\RenbeLio\\Robotools\\Project\\Files\\";

                        // Remove(Length - 1) strips the trailing backslash from the literal, so
                        // "Test Images\\" is stored as "Test Images" and "Buttons Icon\\Beta\\"
                        // becomes "Buttons Icon\\Beta".
                        Folders_to_download_from_remote_server.Add("Test Images\\".Remove("Test Images\\".Length - 1));
                        Folders_to_download_from_remote_server.Add("Software Versions\\".Remove("Software Versions\\".Length - 1));
                        Folders_to_download_from_remote_server.Add("Buttons Icon\\".Remove("Buttons Icon\\".Length - 1));
                        Folders_to_download_from_remote_server.Add("Buttons Icon\\Beta\\".Remove("Buttons Icon\\Beta\\".Length - 1));

                        // Each DbTablesType holds a database name, a table name, the method that
                        // turns the table's rows into an in-memory list, and an optional column
                        // list. Only the [Debug Parameters] entry passes columns.
                        Db_tables.Add(new DbTablesType("SW_PRODUCT_LINE", "Model", Insert_model_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Software Versions]", Insert_software_versions_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Debug Parameters]", Insert_debug_info_table_to_list, new List<string>() { "Debug Type", "Row Prefix", "Debug Row Number" }));
                        Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Test Types]", Insert_tests_type_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Test Commands]", Insert_test_commands_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Test Results]", Insert_test_results_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOT_BIT_TESTS", "[Test Input Param]", Insert_bit_input_param_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOT_BIT_TESTS", "[Output Param Name]", Insert_bit_output_param_table_to_list, null));
                        // Two registrations share this line: the bit error messages table and the
                        // [Robot Messages] table.
                        Db_tables.Add(new DbTablesType("SW_ROBOT_BIT_TESTS", "[Tests Error Messages]", Insert_bit_error_messages_table_to_list, null)); Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Robot Messages]", Insert_robot_user_messages_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Mail Configuration]", Get_mail_configurations, null));
                        Db_tables.Add(new DbTablesType("SW_DATA_GENERAL", "[Edge End Reasons]", Insert_robot_edge_end_reasons_table_to_list, null));

                        break;
                    }
                case ProjectType.Robotest:
                    {
                        // The main SQL entry here points at SW_ROBOTESTS while the two backup
                        // entries carry SW_ROBOTOOLS as their database name.
                        Sql_server_dns_list.Add(new SqlParamType("sql-main.service.example", "SQL connection error" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>", "\\DMZ-SQL,1010", "SW_ROBOTESTS"));
                        Sql_server_dns_list.Add(new SqlParamType("sql-backup1.service.example", "SQL Connection Forword to Backup Line 1" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>", "\\DMZ-SQL,1010", "SW_ROBOTOOLS"));
                        Sql_server_dns_list.Add(new SqlParamType("sql-backup2.service.example", "SQL Connection Forword to Backup Line 2" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>", "\\DMZ-SQL,1010", "SW_ROBOTOOLS"));
                        Local_sql_server_path = new SqlParamType("C:\\RenbeLio\\Robotests\\Project\\Files\\Local DB", "", "<USER_NAME>", "<PASSWORD>", "", "SW_ROBOTESTS");
                        Application_local_folder_path = "C:\\RenbeLio\\Robotests\\Project\\Files\\";

                        Db_tables.Add(new DbTablesType("SW_ROBOTESTS", "[Test Types]", Insert_tests_type_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTESTS", "[Test Devices]", Insert_test_devices_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTESTS", "[Test Commands]", Insert_test_commands_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTESTS", "[Test Results]", Insert_test_results_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Software Versions]", Insert_software_versions_table_to_list, null));

                        Db_tables.Add(new DbTablesType("SW_ROBOT_BIT_TESTS", "[Test Input Param]", Insert_bit_input_param_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOT_BIT_TESTS", "[Output Param Name]", Insert_bit_output_param_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOT_BIT_TESTS", "[Tests Error Messages]", Insert_bit_error_messages_table_to_list, null));

                        break;
                    }
                case ProjectType.Devtools:
                    {
                        // Devtools registers SQL servers and tables only, with no HTTP or FTP
                        // server and no download folders.
                        Sql_server_dns_list.Add(new SqlParamType("sql-main.service.example", "SQL connection error" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>", "\\DMZ-SQL,1010", "SW_ROBOTESTS"));
                        Sql_server_dns_list.Add(new SqlParamType("sql-backup1.service.example", "SQL Connection Forword to Backup Line 1" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>", "\\DMZ-SQL,1010", "SW_ROBOTOOLS"));
                        Sql_server_dns_list.Add(new SqlParamType("sql-backup2.service.example", "SQL Connection Forword to Backup Line 2" + Environment.NewLine, "<USER_NAME>", "<PASSWORD>", "\\DMZ-SQL,1010", "SW_ROBOTOOLS"));
                        Local_sql_server_path = new SqlParamType("C:\\RenbeLio\\RndTools\\Project\\Files\\Local DB", "", "<USER_NAME>", "<PASSWORD>", "", "SW_RNDTOOLS");

                        Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Software Versions]", Insert_software_versions_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOT_BIT_TESTS", "[Test Input Param]", Insert_bit_input_param_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOT_BIT_TESTS", "[Output Param Name]", Insert_bit_output_param_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOT_BIT_TESTS", "[Tests Error Messages]", Insert_bit_error_messages_table_to_list, null));
                        Db_tables.Add(new DbTablesType("SW_ROBOTOOLS", "[Robotools Translate Users]", Get_robotools_translate_users, null));

                        Application_local_folder_path = "C:\\RenbeLio\\RndTools\\Project\\Files\\";

                        break;
                    }
            }
        }

        /// <summary>
        /// Being async void, the caller cannot await this or catch its exceptions; the outcome
        /// arrives only as a RemoteAccessEvent. With start_connection false it drops the remote
        /// link and restores the serial-port setup.
        /// </summary>
        public static async void Remote_access(bool start_connection, string robot_serial, string station_name)
        {
            // Search is disabled and the keep-alive and sleep-counter timers stopped before the
            // current link is closed, so nothing tries to use the device while its connection type
            // is being swapped.
            if (start_connection)
            {
                // variables initialize
                Search_robot_enable = false;

                // stop timers
                Robot_enable_keep_alive(false);
                // Passing false stops these timers; the disconnect branch below calls the same
                // methods with their default arguments to start them again.
                Robot_reset_sleep_counter(false);

                // close current connection if open
                if (Robot_api.Communication_device.Is_open())
                    Robot_api.Communication_device.Close("Remote_access");

                // Open robot communication
                Devices[0].Connection_type = ConnectionType.Http_client;
                // The device behind Robot_api is swapped here; later lines cast
                // Communication_device to HttpClientDevice and rely on this switch having
                // happened.
                Robot_api.Set_Connection_Type(Devices[0].Connection_type);

                // Gives the newly selected device LONG_TIME_FOR_ROBOT_RESPONSE to settle before it
                // is configured.
                await Task.Delay(LONG_TIME_FOR_ROBOT_RESPONSE);

                // Empty serial or station name ends the method here, before logging, configuring
                // the port or attempting to open.
                if (robot_serial == string.Empty || station_name == string.Empty)
                {
                    Show_user_message("Remote Access", "Please enter a vaild robot serial and station name");
                    return;
                }

                // The stored session ID is sent with the port parameters; after a successful open
                // it is replaced by the ID the HTTP device reports.
                int session_id = Properties.Settings.Default.Remote_access_session_id;

                // write log for remote access
                Add_line_to_log_file("Remote Access", "Robot Serial: " + robot_serial + ", station: " + station_name + ", session ID: " + session_id + ", server type: " + (Robot_api.Communication_device as HttpClientDevice).Get_http_server_type().ToString());

                // prepare to open communication with the robot
                Robot_api.Communication_device.Update_port_parameters(robot_serial, station_name, session_id, true);

                // try to open connection with the robot
                if (Robot_api.Communication_device.Open(5, true))
                {
                    // save updated params 
                    Properties.Settings.Default.Remote_access_robot_serial_number = robot_serial;
                    // On success the serial, the session ID read back from the device and the
                    // station name are saved to application settings, so the next remote session
                    // starts from them.
                    Properties.Settings.Default.Remote_access_session_id = ((HttpClientDevice)Robot_api.Communication_device).Get_Session_id();
                    Properties.Settings.Default.Remote_access_staion_name = station_name;
                    Properties.Settings.Default.Save();
                    // Upgrade runs after Save; the published event then reads the session ID back
                    // from the saved settings.
                    Properties.Settings.Default.Upgrade();
                    Publish(new RemoteAccessEvent(true, station_name, Properties.Settings.Default.Remote_access_session_id, robot_serial));

                    // Short pause after announcing success before search is enabled again.
                    await Task.Delay(SHORT_TIME_FOR_ROBOT_RESPONSE);
                }
                else
                {
                    // Reset configurations
                    Devices[0].Connection_type = ConnectionType.Serial_port;
                    // The failure event still carries the previously stored session ID, since
                    // settings were not updated on this path.
                    Publish(new RemoteAccessEvent(false, station_name, Properties.Settings.Default.Remote_access_session_id, robot_serial));
                }

                // Robot search is enabled again on both the success and the failure path of
                // opening.
                Search_robot_enable = true;
            }
            else
            {
                // Disconnect path: close, return to serial port, start the timers again, and clear
                // the robot type so the next search detects the robot anew.
                Robot_api.Communication_device.Close("Remote_access");

                // Reset configurations
                Devices[0].Connection_type = ConnectionType.Serial_port;
                Robot_api.Set_Connection_Type(Devices[0].Connection_type);
                Robot_enable_keep_alive();
                Robot_reset_sleep_counter();
                Set_robot_type(RobotType.None);
                Search_robot_enable = true;
            }
        }

        /// <summary>
        /// Any argument left at -1 is passed on as -1 to the HTTP client's Set_client_setting. The
        /// cast throws InvalidCastException when the current device is not an HttpClientDevice.
        /// </summary>
        public static void Set_incoming_timer_interval(int http_server_type = -1, int robot_get_configuration_wait_time = -1, int pull_data_interval = -1)
        {
            ((HttpClientDevice)Robot_api.Communication_device).Set_client_setting(http_server_type, robot_get_configuration_wait_time, pull_data_interval);
        }

        /// <summary>
        /// Returns true when any entry in configurations equals Robot_info.Robot_configuration;
        /// null or empty lists give false. Example: configurations [3, 7] with a robot
        /// configuration of 7 returns true. The version parameters are accepted but do not enter
        /// the result.
        /// </summary>
        public static bool Check_robot_validation(List<int> configurations = null, int? software_version = null, int? software_test_version = null, int? api_version = null)
        {
            bool Check_validation = false;

            if (configurations != null)
            {
                foreach (var configuration in configurations)
                {
                    if (configuration == Robot_info.Robot_configuration)
                        Check_validation = true;
                }
            }
            // Duplicates in the list do not change the outcome; the loop only ever sets the flag
            // to true.
            return Check_validation;
        }

        /// <summary>
        /// selected_esb only matters when no robot is connected; see Get_Software_Update_Event.
        /// </summary>
        public static void Check_for_software_update(string selected_esb = null)
        {
            SoftwareUpdatesEvent software_update_event = Get_Software_Update_Event(selected_esb);
            Publish(software_update_event);
        }

        /// <summary>
        /// Picks a SoftwareVerions row by one of three routes: a connected robot with mainboard
        /// version 0 matches on release ID, a connected robot with a mainboard version matches on
        /// robot type and mainboard version, and a disconnected robot matches on the ESB text. When
        /// no error results, the chosen row is also copied into Robot_info, so callers that only
        /// wanted the event still change robot state.
        /// </summary>
        private static SoftwareUpdatesEvent Get_Software_Update_Event(string selected_esb = null)
        {
            // An empty or missing version table yields an error event without touching Robot_info.
            if (Software_version_table == null || Software_version_table.Count == 0)
                return new SoftwareUpdatesEvent(true, false, "there is no Connection to the sql server or local DB", "");
            else
            {
                bool Error = true;
                bool Have_update = false;
                string Return_message = string.Empty;
                string Software_update_version_number = string.Empty;

                SoftwareVerions Sw_version = new SoftwareVerions();
                if (Robot_info.Is_connected)
                {
                    if (Robot_info.Mainboard_version == 0)
                    {
                        // Mainboard version 0 path: the row with the robot's release ID is the
                        // target, and only the test ID decides. Example: robot release 12 test 3
                        // against row release 12 test 5 reports an update to "12.5".
                        Sw_version = Software_version_table.Find(current_version => current_version.software_version_release_id == Robot_info.Software_release_id);
                        if (Sw_version == null)
                        {
                            Error = true;
                            Have_update = false;
                            Return_message = "Unknown path";
                            Software_update_version_number = string.Empty;
                        }
                        else if (Robot_info.Software_test_id != Sw_version.software_version_test_id)
                        {
                            Error = false;
                            Have_update = true;
                            Return_message = string.Empty;
                            Software_update_version_number = Sw_version.software_version_release_id + "." + Sw_version.software_version_test_id;
                        }
                        else
                        {
                            Error = false;
                            Have_update = false;
                            Return_message = string.Empty;
                            Software_update_version_number = string.Empty;
                        }
                    }
                    else
                    {
                        // Collects PriorityAPI feedback, or the reason it was not called, and
                        // appends it to the message returned on the mainboard path.
                        string priority_return_message = string.Empty;

                        // Set updated mainboard version to priority
                        if (Network_connection)
                        {
                            // The serial must be empty or made only of ASCII letters, digits and
                            // spaces to match; the extra empty check means an empty serial is
                            // still rejected.
                            Regex regex = new Regex(@"^[a-zA-Z0-9 ]*$");
                            if (Robot_info.Robot_serial_number != string.Empty && regex.IsMatch(Robot_info.Robot_serial_number) && Robot_info.Mainboard_serial_number != string.Empty)
                                priority_return_message = PriorityAPI.Update_priority_mainboard_version(Robot_info.Robot_serial_number, (int)Robot_info.Robot_type, Robot_info.Mainboard_serial_number, Robot_info.Mainboard_version);
                            else
                            {
                                // The robot serial is checked first, so when both serials are bad
                                // only the robot serial message is reported.
                                if (Robot_info.Robot_serial_number == string.Empty || !regex.IsMatch(Robot_info.Robot_serial_number))
                                    priority_return_message += "Invalid Robot Serial Number";
                                else
                                    priority_return_message += "Invalid Mainboard Serial Number";
                            }
                        }

                        // Updata required
                        Sw_version = Software_version_table.Find(current_version => current_version.Robot_type == Robot_info.Robot_type.GetHashCode() &&
                                                                         current_version.Mainboard_versions.Contains(Robot_info.Mainboard_version));

                        // The first table row whose robot type matches Robot_type.GetHashCode()
                        // and whose Mainboard_versions list holds this mainboard version is used;
                        // later matching rows are ignored.
                        if (Sw_version == null)
                        {
                            Error = true;
                            Have_update = false;
                            Return_message = "Unsupported Mainboard Version" + Environment.NewLine + priority_return_message;
                            Software_update_version_number = string.Empty;
                        }
                        else if (Robot_info.Software_test_id == 255 && Robot_info.Software_release_id != Sw_version.software_version_release_id)
                        {
                            Error = false;
                            Have_update = true;
                            Return_message = priority_return_message;
                            Software_update_version_number = Sw_version.software_version_release_id + "." + Sw_version.software_version_test_id;
                        }
                        else if (Robot_info.Software_release_id != Sw_version.software_version_release_id || 
                            (Robot_info.Software_release_id == Sw_version.software_version_release_id && Robot_info.Software_test_id != 255 && Robot_info.Software_test_id != Sw_version.software_version_test_id))
                        {
                            Error = false;
                            Have_update = true;
                            Return_message = priority_return_message;
                            Software_update_version_number = Sw_version.software_version_release_id + "." + Sw_version.software_version_test_id;
                        }
                        else
                        {
                            Error = false;
                            Have_update = false;
                            Return_message = priority_return_message;
                            Software_update_version_number = string.Empty;
                        }
                    }
                }
                else if (selected_esb != null)
                {
                    // Without a connected robot, the first row whose esb value contains the
                    // selected text is used, so a short entry such as a partial number can match a
                    // longer ESB.
                    Sw_version = Software_version_table.Find(current_version => current_version.esb.Contains(selected_esb));

                    // if user selected ESB number isn't valid
                    if (Sw_version == null)
                    {
                        Error = true;
                        Have_update = false;
                        Return_message = "Invalid ESB";
                        Software_update_version_number = string.Empty;
                    }
                    else
                    {
                        Error = false;
                        Have_update = true;
                        Return_message = string.Empty;
                        Software_update_version_number = Sw_version.software_version_release_id + "." + Sw_version.software_version_test_id;
                    }
                }
                else
                {
                    // Neither a connected robot nor a selected ESB gives nothing to compare, so an
                    // error event is returned.
                    Error = true;
                    Have_update = false;
                    Return_message = "Process has failed, Try again.";
                    Software_update_version_number = string.Empty;
                }

                // Only non-error results reach here with Sw_version set to a table row; the CRC,
                // memory size, download path and configuration are prepared for the update that
                // follows.
                if (!Error)  // In Robotools for sw update
                {
                    Robot_info.Rom_crc = Sw_version.Rom_crc;
                    Robot_info.Cpu_memory_size = Sw_version.cpu_memory_size;
                    // The download path is Http_server_folder_path joined directly to the row's
                    // relative path, with no separator added.
                    Robot_info.Software_update_version_path = Http_server_folder_path + Sw_version.Software_version_path;
                    Robot_info.Robot_configuration = Sw_version.Configuration;
                }
                return new SoftwareUpdatesEvent(Error, Have_update, Return_message, Software_update_version_number);
            }
        }

        private static SoftwareUpdatesEvent Analize_software_update_result(List<string> result)
        {
            bool Error = bool.Parse(result[0].Split('=')[1]);
            bool Have_update = bool.Parse(result[1].Split('=')[1]);
            string Return_message = string.Empty;
            if (result[2] != string.Empty)
                Return_message = result[2].Split('=')[1];
            return new SoftwareUpdatesEvent(Error, Have_update, Return_message, "");
        }

        /// <summary>
        /// Writes each EEPROM parameter as "id,name,default,value" to Temp\&lt;serial&gt; -
        /// &lt;timestamp&gt;.csv under the application folder. Any exception, such as a missing
        /// Temp folder, is logged and false is returned.
        /// </summary>
        public static bool Save_robot_eeprom_to_file()
        {
            try
            {
                // The timestamp has one-second resolution, so two saves in the same second append
                // to one file instead of creating two.
                string Path2Save = Application_local_folder_path + "Temp\\" + Robot_info.Robot_serial_number + " - " + DateTime.Now.ToString("yyyy.MM.dd_HH.mm.ss") + ".csv";
                string eeprom_string = string.Empty;

                foreach (APIEepromParameterType eeprom_param in Eeprom_param_values)
                {
                    eeprom_string += eeprom_param.Parameter_id + "," + eeprom_param.Parameter_name + "," + eeprom_param.Parameter_default_value + "," + eeprom_param.Parameter_value + Environment.NewLine;
                }

                // AppendAllText creates the file when it is absent and adds to it otherwise.
                File.AppendAllText(Path2Save, eeprom_string);
                return true;
            }
            catch (Exception ex)
            {
                Catch_exception(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the user settings as "index,name,value" rows to User Settings\&lt;serial&gt; -
        /// &lt;timestamp&gt;.csv. Load_robot_settings reads the first and third columns of this
        /// layout back as parameter ID and value.
        /// </summary>
        public static bool Save_robot_setting()
        {
            try
            {
                string Path2Save = Application_local_folder_path + "User Settings\\" + Robot_info.Robot_serial_number + " - " + DateTime.Now.ToString("yyyy.MM.dd_HH.mm.ss") + ".csv";
                string user_settings_string = string.Empty;

                foreach (UserSettingType param in User_settings_dictionary)
                {
                    user_settings_string += param.Param_index + "," + param.Param_name + "," + param.Param_value + Environment.NewLine;
                }

                File.AppendAllText(Path2Save, user_settings_string);
                return true;
            }
            catch (Exception ex)
            {
                Catch_exception(ex);
                return false;
            }
        }

        /// <summary>
        /// Maps each User Settings file whose name starts with the current robot serial to its full
        /// path. With get_dates_only the key is the name without the "&lt;serial&gt; - " prefix and
        /// ".csv", which leaves only the timestamp; otherwise only ".csv" is removed. An empty
        /// serial matches every file, and a missing folder makes GetFiles throw to the caller.
        /// </summary>
        public static Dictionary<string, string> Get_robot_settings_List(bool get_dates_only = true)
        {
            Dictionary<string, string> List2Ret = new Dictionary<string, string>();

            DirectoryInfo dir = new DirectoryInfo(Application_local_folder_path + "User Settings\\");
            FileInfo[] userfile = dir.GetFiles();
            foreach (FileInfo fileinfo in userfile)
            {
                if (fileinfo.Name.StartsWith(Robot_info.Robot_serial_number))
                {
                    if (get_dates_only)
                        List2Ret.Add(fileinfo.Name.Replace(Robot_info.Robot_serial_number + " - ", "").Replace(".csv", ""), Application_local_folder_path + "User Settings\\" + fileinfo.Name);
                    else
                        List2Ret.Add(fileinfo.Name.Replace(".csv", ""), Application_local_folder_path + "User Settings\\" + fileinfo.Name);

                }
            }
            return List2Ret;
        }

        /// <summary>
        /// Sends every line of a settings file to the robot as an EEPROM parameter and reports one
        /// LoadSettingsResultEvent. With no path, it takes the last entry of
        /// Get_robot_settings_List; if no file matches, Last() throws and the catch publishes
        /// failure.
        /// </summary>
        public static  void Load_robot_settings(string path = null)
        {
            try
            {
                if (path == null)
                {
                    path = Get_robot_settings_List().Last().Value;
                }

                StreamReader sr = new StreamReader(File.OpenRead(path));

                // Load parameters to robot
                int counter_max = 3;
                // Each line needs at least three comma-separated fields; a blank or short line
                // throws IndexOutOfRangeException, which ends loading with a failure event.
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    int id;
                    // A field that does not parse leaves the value at 0, so that line is sent as
                    // ID 0 or value 0 rather than skipped.
                    int.TryParse(line.Split(',')[0], out id);
                    int data;
                    int.TryParse(line.Split(',')[2], out data);

                    // Each parameter gets up to counter_max (3) acknowledged writes; the first
                    // success moves to the next line, and a third failure stops loading, leaving
                    // later lines unsent.
                    for (int counter = 1; counter <= counter_max; counter++)
                    {
                        // A negative value wraps when cast to uint, for example -1 becomes
                        // 4294967295.
                        if (!Set_robot_eeprom_param(id, (uint)data, wait_for_ack: true, max_waiting_time: LONG_TIME_FOR_ROBOT_RESPONSE))
                        {
                            if (counter == counter_max)
                            {
                                // Return error
                                Publish(new LoadSettingsResultEvent(false));
                                return;
                            }
                        }
                        else
                            break;   // Break and continue
                    }
                }
                Publish(new LoadSettingsResultEvent(true));
            }
            catch (Exception ex)
            {
                Catch_exception(ex);
                // Return error
                Publish(new LoadSettingsResultEvent(false));
            }
        }

        /// <summary>
        /// All events in this class go through the Publisher singleton, so subscribers see them in
        /// publish order.
        /// </summary>
        public static void Publish(BaseEventArgs base_event)
        {
            Publisher.Instance.Publish(base_event);
        }

        /// <summary>
        /// Replaces Dealer_info with a fresh object whose logo points at the bundled default icon
        /// path.
        /// </summary>
        private static void Load_dealer_info()
        {
            Dealer_info = new DealerInfoType();

            Dealer_info.Logo_image_path = "\\Icons\\Veltevex Logo.png";
        }

        /// <summary>
        /// For logo_path, copies the logo into the Company Settings folder unless a file of that
        /// name is already there, then stores the original path, not the copy's path, in
        /// Dealer_info and in settings. Other detail values return without saving. File.Copy
        /// failures are not caught here.
        /// </summary>
        public static void Set_dealer_info(DealerDetails dealer_detail, string dealer_logo_path)
        {
            switch (dealer_detail)
            {
                case DealerDetails.logo_path:
                    string filename = Path.GetFileName(dealer_logo_path);
                    // An empty file name, as from a path ending in a separator, skips the copy but
                    // still records the path.
                    if (filename != string.Empty && !File.Exists(Application_local_folder_path + "Company Settings\\" + filename))
                        File.Copy(dealer_logo_path, Application_local_folder_path + "Company Settings\\" + filename);

                    Dealer_info.Logo_image_path = dealer_logo_path;
                    Server.Properties.Settings.Default.Dealer_logo_image_path = dealer_logo_path;
                    break;

                default:
                    return;
            }
            Server.Properties.Settings.Default.Save();
            Server.Properties.Settings.Default.Upgrade();
        }

        /// <summary>
        /// Returns the shared instance itself, so changes the caller makes show up in every later
        /// call.
        /// </summary>
        public static DealerInfoType Get_dealer_info()
        {
            return Dealer_info;
        }

        /// <summary>
        /// Publishes an event with empty texts and the flag set, then replaces all four message
        /// lists so the same messages can be announced again.
        /// </summary>
        public static void Clear_notification()
        {
            Publish(new UserNotificationEvent("", "", "", "", true,""));
            Notification_messages = new List<string>();
            Robot_messages = new List<string>();
            Robot_system_failures = new List<string>();
            Robot_stop_resons = new List<string>();
        }

        /// <summary>
        /// Async void: the caller does not wait for it. It turns on telemetry, waits 200 ms, then
        /// runs the same update check as Check_for_software_update without an ESB and without
        /// publishing the update event itself; a disconnected robot therefore gets the error result
        /// and no notification.
        /// </summary>
        public static async void Check_for_notifications()
        {
            string message = string.Empty;

            // Check for notification

            // Check that mower is on line
            Robot_enable_telemetry();

            // Wait a little time
            await Task.Delay(200);

            // Check for software update
            SoftwareUpdatesEvent software_updates_event = Get_Software_Update_Event();
            // Each notification text is published once; later calls skip it until
            // Clear_notification empties Notification_messages.
            if (software_updates_event.Have_update)
            {
                message = "A new robot software is available";
                if (!Notification_messages.Contains(message))
                {
                    Notification_messages.Add(message);
                    Manager.Publish(new UserNotificationEvent(message, "", "", "", false, "Burn."));
                }
            }

            // Check stolen robot flag
            string[] stolen_robot_result = PriorityAPI.Check_stolen_robot_flag(Robot_info.Robot_serial_number);
        }

        /// <summary>
        /// Adds the message and publishes it only the first time that exact text is seen since the
        /// last Clear_notification.
        /// </summary>
        public static async void Send_notifications(string message)
        {
            if (!Notification_messages.Contains(message))
            {
                Notification_messages.Add(message);
                Publish(new UserNotificationEvent(message, "", "", "", false, ""));
            }
        }

        /// <summary>
        /// Routes a robot message into the slot of UserNotificationEvent that matches its type:
        /// user messages in the second, system failures in the third and stop reasons in the
        /// fourth. A text already in Notification_messages is blocked for every type, and each type
        /// also keeps its own list so a message is published once per type. Types with no case
        /// below are ignored.
        /// </summary>
        public static  void Send_robot_message_Notification(string message, RobotMessageType robot_message_type)
        {
            if (!Notification_messages.Contains(message))
            {
                switch (robot_message_type)
                {
                    case RobotMessageType.User_message:
                        // The four fixed status words are still recorded in Robot_messages, so
                        // they are never published, not even on later calls.
                        if (!Robot_messages.Contains(message))
                        {
                            Robot_messages.Add(message);

                            // Don't send user messages that don't have translate
                            if (message != "N/A" && message != "Failure" && message != "Passed" && message != "Wait")
                                Publish(new UserNotificationEvent("", message, "", "", false, ""));
                        }
                        break;

                    case RobotMessageType.System_failure:
                        if (!Robot_system_failures.Contains(message))
                        {
                            Robot_system_failures.Add(message);
                            Publish(new UserNotificationEvent("", "", message, "", false, ""));
                        }
                        break;

                    case RobotMessageType.Stop_reason:
                        if (!Robot_stop_resons.Contains(message))
                        {
                            Robot_stop_resons.Add(message);
                            Publish(new UserNotificationEvent("", "", "", message, false, ""));
                        }
                        break;
                }
            }
        }

        public static void Last_robot_operation_get_tables()
        {
        }

        /// <summary>
        /// Catch exception and publish
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="caller_name"></param>
        /// <param name="line_number"></param>
        /// <param name="error_description"></param>
        public static void Catch_exception(Exception ex, [CallerMemberName] string caller_name = null, [CallerLineNumber] int line_number = 0, string error_description = "")
        {
            switch (caller_name)
            {
                case "Get_all_files":
                case "Insert_priority_result_to_priority_robot_params":
                case "Check_for_available_ports":
                case "Init_debug_excel_param":
                    break;

                default:
                    Add_line_to_log_file("EXCEPTION!!!", "Error - " + error_description + ", Line - " + line_number + ", method name - " + caller_name + ", Exception - " + ex.Message);
                    break;
            }
        }

        /// <summary>
        /// Wraps the text in a UserMessageEvent; image_path may stay null.
        /// </summary>
        public static void Show_user_message(string header, string message, string image_path = null)
        {
            Publish(new UserMessageEvent(header, message, image_path));
        }
    }
}
