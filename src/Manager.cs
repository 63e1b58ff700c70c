/*
 * Runs the server's static robot and device management. A background worker loops over the
 * BackgroundThreadState values, asks Backgrownd_thread_state_is_vaild whether each state has work,
 * and repeats that state's task until the validator refuses or the task throws. Client_up releases
 * that worker, and each later signal of Robot_background_thread_pause_event starts one more pass.
 * Set_robot_type and Robot_lost_connection switch Robot_api and Robot_info between a connected
 * robot and RobotType.None, while Check_network_connection sets the Network_connection and
 * Work_offline flags the validator reads. The remaining methods route test, BIT, telemetry and
 * port requests through the Devices array.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.IO.Ports;
using System.Management;
using static Server.GlobalVariables;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using Server.Events;

namespace Server
{
    public static partial class Manager
    {
        /// <summary>
        /// Decides whether the worker should run, or run again, the requested state, and keeps the
        /// shared Backgrownd_thread_state_max_retry budget. Entering a state that differs from
        /// Background_thread_state sets the budget for that state, and each repeat takes one off.
        /// For Get_settings the first call sets 10; later calls give 9, 8 … 0 and still run; the
        /// next call sees 0, refills it to 10 and returns false. So one state runs at most 11 times
        /// in a row. Background_thread_state holds the last state actually run, which may come from
        /// an earlier pass.
        /// </summary>
        private static bool Backgrownd_thread_state_is_vaild(GlobalVariables.BackgroundThreadState requsted_state)
        {
            // A spent budget ends the current state's loop. It is refilled to 10 here so the next
            // state asked starts from a nonzero count.
            if(Backgrownd_thread_state_max_retry == 0)
            {
                Backgrownd_thread_state_max_retry = 10;
                return false;
            }
            switch(requsted_state)
            {
                // Start breaks to the final return false, so the worker never runs a task for it.
                case BackgroundThreadState.Start:
                    break;
                case BackgroundThreadState.Search_robot_configuration:
                    // Worth running only while a robot is connected and its configuration has not
                    // arrived. The handler stores Find_robot_configuration's result in
                    // Robot_configuration_recived, so a success ends the loop.
                    if(Robot_info.Is_connected && !Robot_info.Robot_configuration_recived)
                    {
                        if(Background_thread_state != requsted_state)
                        {
                            Backgrownd_thread_state_max_retry = 20;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    break;
                case BackgroundThreadState.Get_settings:
                    if(Robot_get_setting_enable)
                    {
                        if(Background_thread_state != requsted_state)
                        {
                            Backgrownd_thread_state_max_retry = 10;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    break;
                case BackgroundThreadState.Renew_network_connection:
                    // Renewal needs a lost network and fewer than 3 earlier attempts. The handler
                    // raises Renew_communication_retry on each run, so once the counter reaches 3
                    // this state is refused.
                    if(!Network_connection && Renew_communication_retry < 3)
                    {
                        if(Background_thread_state != requsted_state)
                        {
                            Backgrownd_thread_state_max_retry = 10;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    break;
                case BackgroundThreadState.Insert_new_traslations:
                    // Each run consumes one key from New_translation_keys, so the loop ends when
                    // the list empties or the budget runs out.
                    if(Network_connection && New_translation_keys.Count > 0)
                    {
                        if(Background_thread_state != requsted_state)
                        {
                            Backgrownd_thread_state_max_retry = 10;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    break;
                case BackgroundThreadState.Download_files:
                    if(Remote_files_server_connection && Remote_server_files_to_download.Count() > 0)
                    {
                        if(Background_thread_state != requsted_state)
                        {
                            // Downloads get LONG_TIME_FOR_ROBOT_RESPONSE as their repeat budget
                            // instead of a small fixed count.
                            Backgrownd_thread_state_max_retry = LONG_TIME_FOR_ROBOT_RESPONSE;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    else
                    {
                        // A ServerPropertiesEvent is published on every refusal: when there is no
                        // file server, or no file left. This includes the check made right after
                        // the last queued file finishes.
                        Publish(new ServerPropertiesEvent(Tests_type_table, Software_version_table, "", Network_connection, Work_offline, false, null));
                    }
                    break;
                case BackgroundThreadState.Download_files_tamlates:
                    // Runs until Local_db_tamplates_exist is set, which the handler does only
                    // after extracting the zip.
                    if(!Local_db_tamplates_exist)
                    {
                        if(Background_thread_state != requsted_state)
                        {
                            Backgrownd_thread_state_max_retry = 50;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    break;
                case BackgroundThreadState.Download_loacl_db:
                    // Backups need a remote SQL server, queued tables and the Robotools project
                    // type; each run takes one table off the queue.
                    if(Remote_sql_server_connection && Remote_sql_server_tables_to_backup.Count() > 0 && Project_type == ProjectType.Robotools)
                    {
                        if (Background_thread_state != requsted_state)
                        {
                            Backgrownd_thread_state_max_retry = 50;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    break;
                case BackgroundThreadState.Download_stm_files:
                    if (!Stm_files_exist)
                    {
                        if (Background_thread_state != requsted_state)
                        {
                            Backgrownd_thread_state_max_retry = 10;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    break;
                case BackgroundThreadState.Install_ble_drivers:
                    try
                    {
                        // Driver installation is considered only for developer users; everyone
                        // else gets false before any port is touched.
                        if(User_type != UserType.Dev)
                        {
                            return false;
                        }
                        if(!Properties.Settings.Default.Com0com_driver_install && !Ble_dongle_driver_install)
                        {
                            // Opening COM101 probes whether that port exists. If it opens without
                            // error, the case falls through to false.
                            SerialPort s1 = new SerialPort("COM101");
                            if (!s1.IsOpen)
                            {
                                s1.Open();
                                s1.Close();
                            }

                        }
                        else
                        {
                            // When either install flag is already set, the code waits 2 s, calls
                            // Set_Com0com_driver_install_flag(false) and refuses the state.
                            Thread.Sleep(2000);
                            Set_Com0com_driver_install_flag(false);
                        }
                    }
                    catch (Exception e)
                    {
                        // Only the exact text for a missing COM101 accepts the state. Any other
                        // exception is swallowed and the state is refused.
                        if(e.Message == "The port 'COM101' does not exist.")
                        {
                            if (Background_thread_state != requsted_state)
                            {
                                Backgrownd_thread_state_max_retry = 10;
                            }
                            else Backgrownd_thread_state_max_retry--;
                            return true;
                        }
                    }
                    break;
                case BackgroundThreadState.Install_dongle_drivers:
                    if (User_type != UserType.Dev)
                    {
                        return false;
                    }
                    // Queries WMI's Win32_PnPSignedDriver class for the signed device drivers. For
                    // developer users this runs on every validation of this state, even when the
                    // setting flag below is already true.
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_PnPSignedDriver");
                    ManagementObjectCollection collection = searcher.Get();
                    if(!Properties.Settings.Default.Ble_dongle_driver_install)
                    {
                        foreach (ManagementObject obj in collection)
                        {
                            // A device named "CSR8510 A10" records the dongle driver as present
                            // and refuses the state. Otherwise the state is accepted, but the
                            // worker has no task for it, so its default branch stops it after one
                            // pass.
                            if(obj["DeviceName"] != null && obj["DeviceName"].ToString() == "CSR8510 A10")
                            {
                                Set_ble_dongle_driver_flag(true);
                                return false;
                            }
                        }
                        if (Background_thread_state != requsted_state)
                        {
                            Backgrownd_thread_state_max_retry = 10;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    break;
                case BackgroundThreadState.Save_debug_param:
                    // Each run writes one queued debug row, so this repeats until the queue is
                    // empty or the budget is spent.
                    if (Enable_excel_file && Debug_selection_data_to_save != null && Debug_selection_data_to_save.Count() > 0)
                    {
                        if (Background_thread_state != requsted_state)
                        {
                            Backgrownd_thread_state_max_retry = 10;
                        }
                        else Backgrownd_thread_state_max_retry--;
                        return true;
                    }
                    break;
                // Finish is always accepted. The worker has no case for it, so its default branch
                // ends it after one pass.
                case BackgroundThreadState.Finish:
                    Backgrownd_thread_state_max_retry = 20;
                    return true;
            }
            // States whose condition fails, and any value not listed above, are refused.
            return false;
        }

        /// <summary>
        /// Background thread: waits for the client, then on each wake-up walks all the states,
        /// and runs each state again and again while Backgrownd_thread_state_is_vaild accepts it.
        /// </summary>
        private static void Background_tasks_handler()
        {
            // Blocks once until Client_up sets Client_up_pause_event; the loop below never returns
            // to this wait.
            Client_up_pause_event.WaitOne();
            while (true)
            {
                // Each pass needs one signal. Resetting right after waking means several signals
                // arriving during a pass start just one further pass.
                Robot_background_thread_pause_event.WaitOne();
                Robot_background_thread_pause_event.Reset();
                // The declared order of BackgroundThreadState sets the order of the tasks within a
                // pass.
                foreach (BackgroundThreadState state in Enum.GetValues(typeof(BackgroundThreadState)))
                {
                    bool run_again = true;
                    // run_again lets a task stop its own state early, through lock contention, an
                    // exception or a state without a task, even while the validator still has
                    // budget left.
                    while (run_again && Backgrownd_thread_state_is_vaild(state))
                    {
                        // Recorded before the task runs, so the next validator call sees this
                        // state as current and decrements the budget rather than resetting it.
                        Background_thread_state = state;
                        try
                        {
                            switch (state)
                            {
                                case BackgroundThreadState.Search_robot_configuration:
                                    Robot_info.Robot_configuration_recived = Find_robot_configuration();
                                    break;
                                case BackgroundThreadState.Download_files:
                                    // The entry is removed before the download waits, so this loop
                                    // never retries a failed file. The exception goes to the catch
                                    // and ends this state for the pass.
                                    KeyValuePair<string, string> file = Remote_server_files_to_download.First();
                                    Remote_server_files_to_download.Remove(file.Key);
                                    File_download_http(file.Key, file.Value).Wait();
                                    break;
                                case BackgroundThreadState.Get_settings:
                                    // TryEnter does not block. If another thread holds
                                    // Robot_settings_lock, this state is abandoned for the pass
                                    // instead of waiting.
                                    if (!Monitor.TryEnter(Robot_settings_lock))
                                    {
                                        run_again = false; // the connection thread is connecting a remote robot and reads its settings itself
                                        break;
                                    }
                                    try
                                    {
                                        if (Robot_get_setting_enable)
                                        {
                                            if (Robot_api.Get_robot_connection_type() == ConnectionType.Http_client)
                                                Get_robot_settings(2000, 2000); // the waits of the connection thread's read of a remote robot
                                            else
                                                Get_robot_settings();
                                        }
                                    }
                                    finally
                                    {
                                        // Released in finally, so an exception from
                                        // Get_robot_settings cannot leave the lock held against
                                        // the connection thread.
                                        Monitor.Exit(Robot_settings_lock);
                                    }
                                    break;
                                case BackgroundThreadState.Renew_network_connection:
                                    // Counted before the check, so the validator's limit of 3
                                    // applies whether the check succeeds, fails or throws.
                                    Renew_communication_retry++;
                                    if (Check_network_connection())
                                    {
                                        Check_for_local_files();
                                        Check_for_new_files_to_download(Project_type);
                                    }
                                    break;
                                case BackgroundThreadState.Insert_new_traslations:
                                    TranslationRowType translation_key = New_translation_keys[0];
                                    New_translation_keys.RemoveAt(0);
                                    // A key already in Languages_dictionary with the same source
                                    // string and controller name is updated; otherwise it is
                                    // inserted as a new row.
                                    if (Languages_dictionary.Keys.Any(key => key.Source_string == translation_key.Source_string && key.Controller_name == translation_key.Controller_name))
                                        Update_traslation_data_base(translation_key);
                                    else
                                        Insert_new_traslations(translation_key);
                                    break;
                                case BackgroundThreadState.Download_files_tamlates:
                                    File_download_http(Http_server_folder_path + LOCAL_ZIP_FILE_NAME_LOCAL_DB_TAMPLATE, Application_local_folder_path + LOCAL_ZIP_FILE_NAME_LOCAL_DB_TAMPLATE).Wait();
                                    Extract_zip_file(Application_local_folder_path + LOCAL_ZIP_FILE_NAME_LOCAL_DB_TAMPLATE, Application_local_folder_path + LOCAL_DB_FOLDER_NAME);
                                    // The flag is set only after extraction, which makes the
                                    // validator refuse a repeat. If the download or extraction
                                    // throws, the flag stays false and a later pass tries again.
                                    Local_db_tamplates_exist = true;
                                    break;
                                case BackgroundThreadState.Download_loacl_db:
                                    // One table per run: the entry is removed from the queue
                                    // first, then backed up using the local SQL path settings and
                                    // the catalog named by the entry.
                                    LocalDatabaseBackupType backup = Remote_sql_server_tables_to_backup[0];
                                    Remote_sql_server_tables_to_backup.RemoveAt(0);
                                    new Server.API.AccessOleDbAPI()
                                    {
                                        Database_path = Local_sql_server_path.Dns_path,
                                        Database_username = Local_sql_server_path.User_name,
                                        Database_password = Local_sql_server_path.Password,
                                        Database_initial_catalog = backup.Database_initial_catalog
                                    }.Backup_sql_table_to_mdb_files(backup.Table, backup.Table_name, true);
                                    break;
                                case BackgroundThreadState.Download_stm_files:
                                    File_download_http(Http_server_folder_path + LOCAL_ZIP_FILE_NAME_STM_PROGRAMER, Application_local_folder_path + LOCAL_ZIP_FILE_NAME_STM_PROGRAMER).Wait();
                                    Extract_zip_file(Application_local_folder_path + LOCAL_ZIP_FILE_NAME_STM_PROGRAMER, SOFTWARE_PROGRAMER_FOLDER);
                                    Stm_files_exist = true;
                                    break;
                                case BackgroundThreadState.Install_ble_drivers:
                                    Install_com0com_driver();
                                    break;
                                case BackgroundThreadState.Save_debug_param:
                                    // One queued debug row per run, removed before it is written,
                                    // so a row whose write throws is not retried here.
                                    DebugInfoType debug_row = Debug_selection_data_to_save[0];
                                    Debug_selection_data_to_save.RemoveAt(0);
                                    Add_debug_row_to_excel(debug_row);
                                    break;
                                default:
                                    // Start, Finish and any accepted state without a task here end
                                    // after the single iteration the validator allowed.
                                    run_again = false;
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A task failure is reported with the state name and ends that state
                            // for this pass; the foreach carries on with the next state.
                            Catch_exception(ex, "Background_tasks_handler", 0, state.ToString());
                            run_again = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Re-probes the robot type until one probe answers. After 7 failed rounds it drops the
        /// robot through Set_robot_type(None). With robot debug on, each round makes up to 3 probes
        /// spaced 30 ms apart, so at most 21 probes are sent.
        /// </summary>
        public static void Robot_lost_connection()
        {
            // robot_lost_connection is a shared static counter that Set_robot_type also zeroes
            // when a robot connects.
            robot_lost_connection = 0;
            bool lost = true;
            // HTTP-client robots get a 300 ms acknowledgment wait per probe instead of 150 ms.
            int get_version_wait = 150;
            if(Robot_api.Get_robot_connection_type() == ConnectionType.Http_client)
            {
                get_version_wait = 300;
            }
            while (robot_lost_connection < 7 && lost)
            {
                robot_lost_connection++;
                Add_line_to_log_file("Robot Lost Connection", "index - " + robot_lost_connection + ", check connection time -" + Robot_Check_connection_time);
                if (!Get_robot_debug_enable())
                {
                    if (Robot_get_type(wait_for_ack: true, max_waiting_time: get_version_wait) != RobotType.None)
                    {
                        lost = false;
                    }
                }
                else
                {
                    for(int i = 0; i < 3; i++)
                    {
                        if (Robot_get_type(wait_for_ack: true, max_waiting_time: get_version_wait) != RobotType.None)
                        {
                            lost = false;
                            break;
                        }
                        Thread.Sleep(30);
                    }
                }
            }
            if (lost)
            {
                Set_robot_type(RobotType.None);
            }
        }
        /// <summary>
        /// For a real robot, switches the active robot API and opens its port, then reads EEPROM
        /// strings. It reloads configuration, notifications, settings and debug data when the
        /// serial or the type points to a different robot. For RobotType.None it marks the robot as
        /// disconnected. ConnectedRobotChangeEvent is published only when the type or the robot
        /// changed.
        /// </summary>
        private static void Set_robot_type(RobotType robot_type, string port_name = null)
        {
            bool robot_changed = false;
            bool robot_connection_state_changed = false;
            switch (robot_type)
            {
                case RobotType.RS_robot:
                    // Each Instance call uses the connection type of the current robot slot
                    // together with port_name.
                    Robot_api = RsAPI.Instance(Devices[(int)DeviceType.Robot].Connection_type, port_name);
                    break;
                case RobotType.RC_robot:
                    Robot_api = RcAPI.Instance(Devices[(int)DeviceType.Robot].Connection_type, port_name);
                    break;
                case RobotType.RX_robot:
                    Robot_api = RxAPI.Instance(Devices[(int)DeviceType.Robot].Connection_type, port_name);
                    break;
                case RobotType.RK_robot:
                    Robot_api = RkAPI.Instance(Devices[(int)DeviceType.Robot].Connection_type, port_name);
                    break;
                case RobotType.None:

                    // None keeps the previous Robot_api; only Robot_info and the search flag are
                    // reset below.
                    break;

            }

            // Compared before Robot_info is updated, so a transition such as RS_robot to None is
            // detected.
            if (robot_type != Robot_info.Robot_type)
            {
                robot_connection_state_changed = true;
            }

            if (robot_type == RobotType.None)
            {
                Robot_info.Robot_type = RobotType.None;
                Robot_info.Is_connected = false;
                Search_robot_enable = true;
                // Without a robot, searching is re-enabled and an empty EEPROM event is published.
                Publish(new EepromParametersResponseEvent(null, null, false, false, true));

            }
            else
            {
                Devices[(int)DeviceType.Robot] = Robot_api;
                if (!Robot_api.Communication_device.Is_open())
                {
                    // Opened with the argument 5 only when the port is closed, so an already open
                    // device is not reopened.
                    Robot_api.Communication_device.Open(5);
                }
                // Up to 10 attempts, each after a 30 ms pause. A failure is logged with its
                // attempt index, and the connection proceeds even if all 10 fail.
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(30);
                    if (Get_robot_eeprom_strings(0, 3, LONG_TIME_FOR_ROBOT_RESPONSE))
                    {
                        break;
                    }
                    Add_line_to_log_file("GET First EEprom String Failed.", i.ToString());
                }
                // The robot counts as changed on the first connection (no stored serial), when the
                // mainboard serial differs from the last one, or when switching directly between
                // two real types. For example, RS_robot replaced by RC_robot with the same serial
                // still counts as changed.
                if(last_mainboard_serial == null || (last_mainboard_serial != Robot_info.Mainboard_serial_number && robot_type != RobotType.None) || (robot_type != Robot_info.Robot_type && robot_type != RobotType.None && Robot_info.Robot_type != RobotType.None))
                {
                    robot_changed = true;
                }
                // Connection checking is started unless it is already enabled with a 2000 ms
                // period.
                if (!Robot_connection_enable || Robot_Check_connection_time != 2000) Robot_check_connection();
                Robot_info.Robot_type = robot_type;
                Robot_info.Is_connected = true;
                robot_lost_connection = 0;
                Search_robot_enable = false;
                if(robot_changed)
                {
                    // Only a changed robot reloads its configuration and state, so reconnecting
                    // the same robot keeps the current notifications and settings.
                    Robot_info.Robot_configuration_recived = Find_robot_configuration();
                    Clear_notification();
                    Check_for_notifications();
                    Robot_enable_get_settings();
                    Init_debug_excel_param();
                    try
                    {
                        // A failure while saving the last used port is ignored so it cannot abort
                        // the connection.
                        Update_setting_last_com();
                    }
                    catch (Exception) { }
                }

                // Stored after the comparison, so the next connection compares against this robot.
                last_mainboard_serial = Robot_info.Mainboard_serial_number;
            }
            if(robot_connection_state_changed || robot_changed)
            {
                // For None the robot slot is not rewritten, so the event carries the connection
                // type of the last robot device.
                Publish(new ConnectedRobotChangeEvent(Robot_info.Robot_type, Devices[(int)DeviceType.Robot].Connection_type));
            }
            Add_line_to_log_file("Set Robot Type", "Robot type - " + Robot_info.Robot_type.ToString() + ", robot connection state changed - " + robot_connection_state_changed.ToString() + ", robot_change - " + robot_changed.ToString());

        }
        /// <summary>
        /// Registers the running client and its project type and turns on periodic robot
        /// communication. It then releases the background worker's first wait.
        /// </summary>
        public static void Client_up(ProjectType project_type, string app_name, string version)
        {
            App_name = app_name;
            Set_project_type(project_type);
            Robot_enable_periodic_communication(true, 0);
            Client_up_pause_event.Set();
            Add_line_to_log_file(App_name + ": " + project_type.ToString() + " Version -", version);
        }
        /// <summary>
        /// Probes the configured HTTP, FTP and SQL servers in list order, keeping the first of each
        /// kind that answers. With no remote SQL server it falls back to a local database.
        /// Network_connection is true only when a remote file server and a remote SQL server both
        /// answer; a local database alone gives Work_offline instead. The status is logged,
        /// published and returned.
        /// </summary>
        public static bool Check_network_connection()
        {
            // All flags are cleared first, so a failed probe never leaves a true value from an
            // earlier call.
            Network_connection = false;
            Remote_files_server_connection = false;
            Remote_sql_server_connection = false;
            Local_sql_server_connection = false;
            Work_offline = false;
            string models = string.Empty;
            string s = string.Empty;
            Database_api = new Server.API.SqlAPI();
            // The counter grows by one per call until it passes 5, so it stops at 6.
            if (Check_ftp_connection_timeout <= 5)
            {
                Check_ftp_connection_timeout++;
            }

            try
            {
                // With no HTTP servers configured, the file server counts as reachable without a
                // probe.
                if (Http_server_dns_list != null && Http_server_dns_list.Count > 0)
                {
                    Http_server_folder_path = String.Empty;
                    foreach (var dns in Http_server_dns_list)
                    {
                        if (Check_http_connection(dns.Dns_path, dns.User_name, dns.Password))
                        {
                            Http_server_folder_path = dns.Dns_path;
                            s += dns.Message;
                            Remote_files_server_connection = true;
                            break;
                        }
                    }
                    if (!Remote_files_server_connection) s += "Remote server http connection error" + Environment.NewLine;
                }
                else Remote_files_server_connection = true;
                Ftp_server_folder_path = String.Empty;
                // FTP servers are tried even when an HTTP server already answered, so both folder
                // paths can be set. An exception anywhere in this block clears the file-server
                // flag even if HTTP succeeded.
                foreach (var dns in Ftp_server_dns_list)
                {
                    if (Check_ftp_connection(dns.Dns_path, dns.User_name, dns.Password))
                    {
                        Ftp_server_folder_path = dns.Dns_path;
                        s += dns.Message;
                        Remote_files_server_connection = true;
                        break;
                    }
                }
                if (!Remote_files_server_connection) s += "Remote server ftp connection error" + Environment.NewLine;
            }
            catch (Exception) { Remote_files_server_connection = false; Network_connection = false; }
            try
            {
                // The first remote SQL server that answers becomes Database_api, its path formed
                // by joining Dns_path and Port directly.
                foreach (var dns in Sql_server_dns_list)
                {
                    if (Check_sql_connection(dns.Dns_path, dns.User_name, dns.Password, dns.Port))
                    {
                        Database_api = new Server.API.SqlAPI()
                        {
                            Database_path = dns.Dns_path + dns.Port,
                            Database_username = dns.User_name,
                            Database_password = dns.Password,
                            Database_initial_catalog = Local_sql_server_path.Default_db
                        };
                        s += dns.Message;
                        Remote_sql_server_connection = true;
                        break;
                    }
                }
                if (!Remote_sql_server_connection)
                {
                    s += "SQL connection error" + Environment.NewLine;
                    // The local database is probed only without a remote SQL server, and it is
                    // then used through the OleDb API.
                    if (Check_local_sql_connection(Local_sql_server_path.Dns_path, Local_sql_server_path.User_name, Local_sql_server_path.Password))
                    {
                        Local_sql_server_connection = true;
                        Database_api = new Server.API.AccessOleDbAPI()
                        {
                            Database_path = Local_sql_server_path.Dns_path,
                            Database_username = Local_sql_server_path.User_name,
                            Database_password = Local_sql_server_path.Password,
                            Database_initial_catalog = Local_sql_server_path.Default_db
                        };
                    }
                    else s += "SQL Local connection error" + Environment.NewLine;
                }
            }
            catch (Exception) { Remote_sql_server_connection = false; Network_connection = false; }

            try
            {
                // Both remote servers up gives Network_connection true. Only local SQL gives
                // Work_offline true and starts the renewal stopwatch. Remote SQL without a file
                // server leaves both false but still loads the tables below.
                if (Remote_files_server_connection && Remote_sql_server_connection)
                    Network_connection = true;
                else if (Local_sql_server_connection)
                {
                    Work_offline = true;
                    Renew_network_communication_stopwatch.Start();
                }
                if (Remote_sql_server_connection || Work_offline)
                {
                    Sql_server_get_tables(Database_api);
                }
            }
            catch (Exception e)
            {
                // A table-load failure clears both flags and publishes an extra event before the
                // final one.
                Network_connection = false;
                Work_offline = false;
                s += "Get sql table error" + Environment.NewLine;
                Catch_exception(e, MethodInfo.GetCurrentMethod().Name, 3166, "");
                Publish(new ServerPropertiesEvent(Tests_type_table, Software_version_table, models, Network_connection, Work_offline, null));
            }

            Add_line_to_log_file("Test Connection", s);
            // The final event also carries the accumulated status text.
            Publish(new ServerPropertiesEvent(Tests_type_table, Software_version_table, models, Network_connection, Work_offline, null, null, s));
            return Network_connection;
        }
        private static void Get_Comport_list()
        {
            // Builds a sorted list of distinct port names from the robot's communication device.
            Search_robot_com_ports = new List<string>(new List<string>(Robot_api.Communication_device.Get_ports_name()).Distinct()).ToList();
            Search_robot_com_ports.Sort();
            if(Properties.Settings.Default.Last_used_com_ports != null)
            {
                // Walks Last_used_com_ports from its end, moving each present port to the front,
                // so the most recent ends up first. Ports [COM1, COM3, COM5] with last used [COM5,
                // COM1] become [COM1, COM3, COM5], then [COM5, COM1, COM3].
                for (int i = Properties.Settings.Default.Last_used_com_ports.Count; i > 0; i--)
                {
                    if(Search_robot_com_ports.Contains(Properties.Settings.Default.Last_used_com_ports[i-1]))
                    {
                        string temp = Search_robot_com_ports[Search_robot_com_ports.IndexOf(Properties.Settings.Default.Last_used_com_ports[i - 1])];
                        Search_robot_com_ports.Remove(Search_robot_com_ports[Search_robot_com_ports.IndexOf(Properties.Settings.Default.Last_used_com_ports[i-1])]);
                        Search_robot_com_ports.Insert(0, temp);
                    }
                }
            }

        }
        /// <summary>
        /// Creates a new API object for the device type and stores it in its Devices slot. For a
        /// robot with RobotType.None, Robot_api keeps its previous object, which is still written
        /// back to the robot slot.
        /// </summary>
        public static void Add_new_device(DeviceType deviceType, ConnectionType connection_type, RobotType robot_type, string com_port = null)
        {
            switch (deviceType)
            {
                case DeviceType.Robot:
                    switch (robot_type)
                    {
                        case RobotType.None:
                            break;
                        case RobotType.RS_robot:
                            Robot_api = new RsAPI(connection_type,com_port);
                            break;
                        case RobotType.RC_robot:
                            Robot_api = new RcAPI(connection_type, com_port);
                            break;
                        case RobotType.RX_robot:
                            Robot_api = new RxAPI(connection_type, com_port);
                            break;
                        case RobotType.RK_robot:
                            Robot_api = new RkAPI(connection_type, com_port);
                            break;
                    }
                    Devices[(int)DeviceType.Robot] = Robot_api;
                    break;
                case DeviceType.Docking_station:
                    // The docking station object also gets its Device_type set from the argument.
                    Docking_station_api = new DockingStationAPI(connection_type, com_port);
                    Docking_station_api.Device_type = deviceType;
                    Devices[(int)DeviceType.Docking_station] = Docking_station_api;
                    break;
                case DeviceType.Ate:
                    Ate_api = new AteAPI(connection_type, com_port);
                    Devices[(int)DeviceType.Ate] = Ate_api;
                    break;
                case DeviceType.Mulitimeter:
                    Multimeter_api = new MultimeterAPI(connection_type, com_port);
                    Devices[(int)DeviceType.Mulitimeter] = Multimeter_api;
                    break;
            }
        }
        public static void Release_device(DeviceType deviceType , ConnectionType connection_type)
        {
            // Closes the communication object only when the slot is filled; the slot itself keeps
            // its device.
            if(Devices[(int)deviceType] != null)Device_communication(deviceType).Close();
        }
        private static CommunicationType Device_communication(DeviceType device_type)
        {
            // Multimeters expose their own communication object; every other device is treated as
            // a RobotAPI.
            if (Devices[(int)device_type] is MultimeterAPI multimeter) return multimeter.Multimeter_communication_device;
            return ((RobotAPI)Devices[(int)device_type]).Communication_device;
        }
        /// <summary>
        /// Marks the robot as disconnected and sets up the port search, after publishing a
        /// RobotType.None change event.
        /// </summary>
        public static void Find_robot(bool search_robot, string com_port = null, ConnectionType connection_type = ConnectionType.Serial_port)
        {
            if (connection_type == ConnectionType.Ble)
            {
                Search_robot_com_ports = new List<string>();
                if (com_port != null)
                {
                    // For BLE there is no port list: com_port carries the selected device
                    // identifier and is connected right away.
                    Ble_selected_device = com_port;
                    ((BLE)Robot_api.Communication_device).Connect(Ble_selected_device);
                }
            }
            else
            {
                if (search_robot)
                {
                    if (com_port == null || com_port == String.Empty)
                    {
                        // A search request without a port returns before anything is reset.
                        return;
                    }
                    else if (com_port == "Auto")
                    {
                        // "Auto" scans all ports; any other name limits the search to that one
                        // port.
                        Saerch_mode = SearchRobotComPortMode.all_ports;
                    }
                    else
                    {
                        Saerch_mode = SearchRobotComPortMode.singel_port;
                        Search_robot_com_ports = new List<string>() { com_port };
                    }
                }
            }
            Publish(new ConnectedRobotChangeEvent(RobotType.None, ConnectionType.Serial_port));
            Robot_info.Is_connected = false;
            Robot_info.Robot_type = RobotType.None;
            // With search_robot false the robot is still marked disconnected, but searching stays
            // off.
            Search_robot_enable = search_robot;

        }
        /// <summary>
        /// Runs the start-up sequence for a newly found robot. It requests the debug bitmap, then
        /// enables calibration checking, telemetry, connection checking, keep-alive, the
        /// sleep-counter reset and user messages, and finally stops robot searching.
        /// </summary>
        public static void Start_robot_communication()
        {
            Get_robot_eeprom_parameter_by_index((short)Get_index_of_enum_value("EepromParameterId", "API_EEPROM_PARAM_ID_ENABLE_GSM"), 2, false);
            Get_robot_debug_misc_bitmap();
            Robot_api.Eeprom_params_received.Reset();
            // Waits up to LONG_TIME_FOR_ROBOT_RESPONSE for the EEPROM reply. On success the value
            // RobotAPI stored is kept as robot_debug_bitmap and republished; otherwise only a log
            // line is written and start-up continues.
            if (Robot_api.Eeprom_params_received.WaitOne(LONG_TIME_FOR_ROBOT_RESPONSE))
            {
                robot_debug_bitmap = (uint)RobotAPI.Requested_eeprom_param_value;
                Add_line_to_log_file("Robot Debug Bitmap", robot_debug_bitmap.ToString());
                Publish(new EepromParameterResponseEvent((short)Get_index_of_enum_value("EepromParameterId", "API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP"), (int)robot_debug_bitmap, "API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP"));
            }
            else Add_line_to_log_file("Robot Debug Bitmap", "Debug Bitmap Not Found");
            Robot_check_calibration_state();
            Robot_enable_telemetry();
            Robot_check_connection();
            Robot_enable_keep_alive();
            Robot_reset_sleep_counter();
            Robot_api.Robot_get_telemetry();
            Robot_get_user_messages_enable(true);
            Search_robot_enable = false;
        }
        /// <summary>
        /// Keeps a most-recent-first list of at most five port names in the user settings. It saves
        /// only when the current port is not already first.
        /// </summary>
        private static void Update_setting_last_com()
        {
            string name = Robot_api.Communication_device.Get_port_name();
            if(Properties.Settings.Default.Last_used_com_ports == null || Properties.Settings.Default.Last_used_com_ports.Count == 0)
            {
                Properties.Settings.Default.Last_used_com_ports = new System.Collections.Specialized.StringCollection() { name };
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Upgrade();
            }
            else if(Properties.Settings.Default.Last_used_com_ports[0] != name)
            {
                // A known port moves to the front without changing the count.
                if (Properties.Settings.Default.Last_used_com_ports.Contains(name))
                {
                    Properties.Settings.Default.Last_used_com_ports.Remove(name);
                    Properties.Settings.Default.Last_used_com_ports.Insert(0, name);
                }
                else
                {
                    // At five entries the oldest is dropped after inserting, so [A,B,C,D,E] plus F
                    // becomes [F,A,B,C,D].
                    if (Properties.Settings.Default.Last_used_com_ports.Count == 5)
                    {
                        Properties.Settings.Default.Last_used_com_ports.Insert(0, name);
                        Properties.Settings.Default.Last_used_com_ports.RemoveAt(Properties.Settings.Default.Last_used_com_ports.Count - 1);
                    }
                    else Properties.Settings.Default.Last_used_com_ports.Insert(0, name);
                }
                Properties.Settings.Default.Save();
                Properties.Settings.Default.Upgrade();
            }
        }
        public static string Get_com_setting()
        {
            return Robot_api.Communication_device.Get_port_name();
        }
        public static void Get_all_ports()
        {
            Publish(new ServerSettingEvent() { Server_com_ports = Robot_api.Communication_device.Get_available_port_names() });
        }
        public static void Get_all_ports(DeviceType device_type)
        {
            var eve = new ServerSettingEvent();
            eve.Server_com_ports = Device_communication(device_type).Get_available_port_names();
            Publish(eve);
        }
        /// <summary>
        /// true closes the robot port and resets Robot_connection_thread_pause_event. false
        /// restarts periodic communication and reopens the port if it is closed.
        /// </summary>
        public static void Close_com_port(bool close)
        {
            if(close)
            {
                Robot_api.Communication_device.Close();
                Robot_connection_thread_pause_event.Reset();
            }
            else
            {
                Robot_enable_periodic_communication(true, 0);
                if (!Robot_api.Communication_device.Is_open())
                { 
                    try
                    {
                        Robot_api.Communication_device.Open(5);
                    }catch (Exception e)
                    {
                        // The check passes when the thrown type is UnauthorizedAccessException or
                        // a type it derives from; other exceptions are dropped without a message.
                        if(e.GetType().IsAssignableFrom(typeof(System.UnauthorizedAccessException)))
                        {
                            Show_user_message("Open Comport", e.Message, null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the robot API with a new serial-port instance of the given type and passes it
        /// the port name. For RobotType.None the current Robot_api is kept and still receives the
        /// new port parameters.
        /// </summary>
        public static void Set_robot_params(RobotType robot_type,string port)
        {
            switch (robot_type)
            {
                case RobotType.RS_robot:
                    Robot_api = new RsAPI(ConnectionType.Serial_port);
                    break;
                case RobotType.RC_robot:
                    Robot_api = new RcAPI(ConnectionType.Serial_port);
                    break;
                case RobotType.RX_robot:
                    Robot_api = new RxAPI(ConnectionType.Serial_port);
                    break;
                case RobotType.RK_robot:
                    Robot_api = new RkAPI(ConnectionType.Serial_port);
                    break;
                case RobotType.None:
                    break;

            }
            Devices[(int)DeviceType.Robot] = Robot_api;
            Robot_api.Communication_device.Update_port_parameters(port,DeviceType.Robot,robot_type);
        }
        public static void Set_connect_robot_wating_time(int time)
        {
            Robot_api.Communication_device.Robot_get_configuration_wait_time = time;
        }
        public static void Change_com_port(DeviceType device_type, string port_name)
        {
            // Both calls go to the same communication object: it takes the new name, then Try_open
            // attempts to open it.
            Device_communication(device_type).Update_port_name(port_name);
            Device_communication(device_type).Try_open();
        }
        public static async Task Start_test(int test_id)
        {
            // Cleared first, so results route to the diagnostic handler in Test_result_handler.
            Is_bit_test = false;
            await Testing.Start_test(test_id);
        }
        public static void Add_temp_test(TestType test)
        {
            // Replaces an existing test with the same Test_id. Find returns only the first match,
            // so older duplicates would remain.
            TestType remove_test = Tests_type_table.Find((GlobalVariables.TestType t) => t.Test_id == test.Test_id);
            if (remove_test != null) Tests_type_table.Remove(remove_test);
            Tests_type_table.Add(test);
        }
        public static bool Miscellaneous_send(TestDeviceType device, int miscellaneous_type, List<byte> parameters, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            bool t = ((RobotAPI)Devices[(int)device.Device_type]).Robot_send_miscellaneous(miscellaneous_type, parameters, wait_for_ack, max_waiting_time);
            // Without wait_for_ack the send reports true whatever the robot returned.
            if (wait_for_ack) return t;
            return true;
        }
        public static bool Eeprom_param_get(TestDeviceType device, int api_message_id, List<byte> parameters, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            // The first two parameter bytes give the EEPROM index, stored in a static RobotAPI
            // field before the request is sent.
            RobotAPI.Requested_eeprom_param_index = GlobalFunctions.Convert_byte_array_to_ushort_value(parameters.ToArray(), 0);
            return Device_send_api_message(device, api_message_id, parameters, wait_for_ack, max_waiting_time);
        }
        public static bool Device_send_api_message(TestDeviceType device, int api_message_id, List<byte> parameters, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            // Builds one API frame and sends it through the target device's slot. It then waits on
            // the current Robot_api's Api_params_returned event, returning true only if that event
            // is signalled within max_waiting_time.
            List<byte> packet = new List<byte>();
            packet.Add((byte)170);//start delimiter
            packet.Add(0);//packet length
            packet.Add((byte)30);//test category id
            packet.Add((byte)api_message_id);
            packet.Add(0);//board id
            packet.Add(0);//parameter flag
            packet.AddRange(parameters);//parameters
            // The length counts the checksum byte still to come. With 2 parameter bytes the list
            // holds 8 bytes here, so the length is 9 and the finished frame is 9 bytes.
            packet[1] = (byte)(packet.Count() + 1);
            packet.Add(GlobalFunctions.Check_sum(packet.ToArray(), packet[1]));
            // Reset before sending, so only a signal raised from now on ends the wait.
            Robot_api.Api_params_returned.Reset();
            ((RobotAPI)Devices[(int)device.Device_type]).Robot_packet_send(packet.ToArray());
            if (Robot_api.Api_params_returned.WaitOne(max_waiting_time))
            {
                
                return true;
            }
            return false;
        }
        public static bool Telemetry_send(TestDeviceType device, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            // Same reset-send-wait pattern as the API message send, again waiting on the current
            // Robot_api's event.
            Robot_api.Api_params_returned.Reset();
            ((RobotAPI)Devices[(int)device.Device_type]).Robot_get_telemetry();
            if (Robot_api.Api_params_returned.WaitOne(max_waiting_time))
            {
                return true;
            }
            return false;
        }
        public static void Bit_send(TestDeviceType device, byte test_type, int test_id, Dictionary<int, string> param_to_change = null, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            // Fresh error lists are made before the BIT starts, so errors from an earlier test
            // cannot mix in; Is_bit_test is left as it was.
            Bit_errors_messages = new List<string>();
            Bit_test_errors_bit = new List<int>();
            ((RobotAPI)Devices[(int)device.Device_type]).Robot_start_bit(test_type, test_id, param_to_change);
        }
        public static void Start_bit_test(byte test_type, string test_name, Dictionary<int, string> param_to_change = null)
        {
            // Is_bit_test routes the later results through Testing.Bit_result_handler.
            Is_bit_test = true;
            Bit_errors_messages = new List<string>();
            Bit_test_errors_bit = new List<int>();
            Robot_api.Robot_start_bit(test_type, test_name, param_to_change);
        }
        public static void Start_bit_test(byte test_type, int test_id, Dictionary<int, string> param_to_change = null)
        {
            Is_bit_test = true;
            Bit_errors_messages = new List<string>();
            Bit_test_errors_bit = new List<int>();
            Robot_api.Robot_start_bit(test_type, test_id, param_to_change);
        }
        public static long Get_telemetry_result(TestDeviceType device, int index)
        {
            // Reads the stored parameter at index from the response slot whose position matches
            // Telemetry in the ApiMessageId enum.
            return ((RobotAPI)Devices[(int)device.Device_type]).Response_info[Get_index_of_enum_value("ApiMessageId", "Telemetry")].api_parameters[index].parameter;
        }
        public static long Get_miscellaneous_result(TestDeviceType device, int index)
        {
            return ((RobotAPI)Devices[(int)device.Device_type]).Response_info[Get_index_of_enum_value("ApiMessageId", "Miscellaneous")].api_parameters[index].parameter;
        }
        public static long Get_eeprom_param_result(TestDeviceType device, int index)
        {
            return ((RobotAPI)Devices[(int)device.Device_type]).Response_info[Get_index_of_enum_value("ApiMessageId", "Eeprom_param_get")].api_parameters[index].parameter;
        }
        public static void User_response_ready(DialogsUserButton user_selected_button)
        {
            Testing.User_response_ready(user_selected_button);
        }
        public static void Test_result_handler(int bit_test_id, List<string> output_names, List<string> output_values, long bit_errors, long bit_warnings, bool smart_test)
        {
            // Is_bit_test is set by Start_bit_test and cleared by Start_test, so the test kind
            // started last picks the handler.
            if (Is_bit_test)
                Testing.Bit_result_handler(bit_test_id, output_names, output_values, bit_errors, bit_warnings);
            else
                Testing.Diagnostic_bit_result_handler(bit_errors, bit_warnings, smart_test);
        }
        public static void Get_bit_test_input_params(int test_type)
        {
            List<string> names = new List<string>();
            List<string> values = new List<string>();
            foreach (BitTestInputParam param in Bit_input_params_table)
            {
                // Collects names and values from every row for the current robot type and test id,
                // in table order; both lists stay aligned by position.
                if(param.robot_type == (int)Robot_info.Robot_type && param.test_id == test_type)
                {
                    foreach (BitTestInputParam.InputParam input in param.input_params)
                    {
                        names.Add(input.param_name);
                        values.Add(input.param_value.ToString());
                    }
                }
            }
            Publish(new BitTestInputsEvent(names, values));
        }
        public static Dictionary<string,string> Get_bit_test_input_params(int test_type,RobotType robot_type)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            foreach (BitTestInputParam item in Bit_input_params_table)
            {
                if (item.robot_type == (int)robot_type && item.test_id == test_type)
                {
                    foreach (BitTestInputParam.InputParam input in item.input_params)
                    {
                        // Dictionary.Add throws ArgumentException if two matching rows share a
                        // parameter name.
                        param.Add(input.param_name, input.param_value.ToString());
                    }
                }
            }
            return param;
        }
        public static List<string> Get_bit_error_messages(string bit_test_type, RobotType robot_type, long error_number)
        {
            // Converts the test type name to its index in the BitNormalType enum and delegates to
            // the index-based overload.
            return Get_bit_error_messages(Get_index_of_enum_value("BitNormalType", bit_test_type), robot_type, error_number);
        }
    }
}
