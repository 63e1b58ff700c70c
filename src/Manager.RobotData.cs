/*
 * Keeps the shared static state for talking to the robot and other devices, and the calls that
 * start, stop or retime periodic robot polling and read the robot's EEPROM data, telemetry and
 * analog data. The static constructor starts the connection and background threads, sets up
 * events, stopwatches, default intervals and device tables, then loads user, folder, dealer and
 * server settings. Each enable method stores a flag and an interval, or sends one request at once,
 * and leaves them in static fields that the handler threads can read. Reads follow one pattern:
 * reset a wait handle on Robot_api, send a request, wait with a timeout, then read
 * Robot_api.Response_info at the message's id and publish an event with the result.
 */
namespace Server
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Compression;
    using System.IO.Ports;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using Newtonsoft.Json;
    using System.Management;
    using Server.Events;

    /// <summary>Manager class</summary>
    public static partial class Manager
    {
        /// <summary>Time for Robot Response Time out (ms)</summary>
        public const int TIME_FOR_ROBOT_RESPONSE = 200;
        /// <summary>
        /// In ms, like TIME_FOR_ROBOT_RESPONSE: 500 is the wait for telemetry, for the EEPROM
        /// parameter count query and for the robot type query, and the timeout passed with each
        /// send. 1000 is the default wait for each EEPROM string and for a parameter write ack.
        /// </summary>
        public const int SHORT_TIME_FOR_ROBOT_RESPONSE = 500;
        public const int LONG_TIME_FOR_ROBOT_RESPONSE = 1000;
        public const int MAX_LOST_CONNECTION_TO_ROBOT = 7;
        /// <summary>
        /// Interval in ms that Robot_check_connection picks when called with -1 while the robot is
        /// connected over a link other than Http_client.
        /// </summary>
        private const int ROBOT_CHECK_CONNECTION_ROBOT_CONNECTED_DEFAULT_TIME = 2000;
        /// <summary>
        /// Used instead when the connected robot is reached through Http_client; both values are
        /// currently 2000 ms, so the interval does not change between the two.
        /// </summary>
        private const int ROBOT_CHECK_CONNECTION_ROBOT_CONNECTED_DEFAULT_TIME_REMOTE_ACCESS = 2000;
        /// <summary>
        /// Short 100 ms interval picked while no robot is connected.
        /// </summary>
        private const int ROBOT_CHECK_CONNECTION_ROBOT_DISCONNECTED_DEFAULT_TIME = 100;
        /// <summary>
        /// Default intervals in ms for the keep-alive, reset-sleep-counter, telemetry, analog and
        /// user-message polls; each is applied when its enable method gets -1 as the time.
        /// </summary>
        private const int ROBOT_CONNRCTOR_KEEP_ALIVE_DEFAULT_TIME = 10000;
        private const int ROBOT_RESET_SLEEP_COUNTER_DEFAULT_TIME = 60000;
        private const int ROBOT_TELEMETRY_DEFAULT_TIME = 200;
        private const int ROBOT_ANALOG_DATA_DEFAULT_TIME = 200;
        private const int ROBOT_GET_MESSAGES_DEFAULT_TIME = 5000;

        public static GlobalVariables.ProjectType Project_type;
        public static GlobalVariables.UserType User_type;

        private static GlobalVariables.BackgroundThreadState Background_thread_state;
        private static List<GlobalVariables.BackgroundThreadState> Un_handeled_background_thread_state;
        private static int Backgrownd_thread_state_max_retry;

        /// <summary>
        /// Set once in the static constructor, formatted down to ten-thousandths of a second with
        /// dots and an underscore, so it contains no colons.
        /// </summary>
        private static string Start_application_date_time;
        private static List<string> Notification_messages;
        private static List<string> Log_file_messages;
        private static string App_name;
        public static GlobalVariables.DealerInfoType Dealer_info;

        /// <summary>
        /// Indexed by the integer value of GlobalVariables.DeviceType; Devices[0] is the slot the
        /// EEPROM loops check for an Http_client connection.
        /// </summary>
        public static DeviceTypeAPI[] Devices;
        /// <summary>
        /// Looked up by both the device type and the robot type, giving the list of API message
        /// commands for that pair.
        /// </summary>
        public static GlobalVariables.TwoKeyDictionary<GlobalVariables.DeviceType, GlobalVariables.RobotType, List<GlobalVariables.ApiMessageCommandType>> Api_messages;
        /// <summary>
        /// The robot device object; every EEPROM, telemetry, analog and debug request here goes
        /// through it, and replies are read back from its Response_info table by message id.
        /// </summary>
        public static RobotAPI Robot_api;

        /// <summary>
        /// Is_connected gates telemetry requests, the EEPROM string loop, sending the debug bitmap
        /// and the result of Get_robot_info.
        /// </summary>
        public static GlobalVariables.RobotConfigurationInfo Robot_info;

        public static AteAPI Ate_api;
        public static DockingStationAPI Docking_station_api;
        public static MultimeterAPI Multimeter_api;

        public static Stopwatch Debuger_stopwatch;

        private static Thread Connection_handler_thread;
        private static Thread Background_tasks_handler_thread;
        /// <summary>
        /// The connection event is created signaled and reset straight away, so it starts
        /// non-signaled, while the background event stays signaled;
        /// Robot_enable_periodic_communication and Robot_enable_get_settings change them.
        /// </summary>
        private static ManualResetEvent Robot_connection_thread_pause_event;
        private static ManualResetEvent Robot_background_thread_pause_event;
        private static ManualResetEvent Client_up_pause_event;
        /// <summary>
        /// Created signaled and then reset in the constructor, so the first wait on it blocks until
        /// a Set.
        /// </summary>
        public static AutoResetEvent Close_app_auto_reset_event;
        /// <summary>
        /// Stored by Robot_enable_periodic_communication together with each change of the
        /// connection pause event.
        /// </summary>
        public static int Robot_connection_thread_delay_time;
        
        /// <summary>
        /// Cleared whenever the robot connection type is set to BLE.
        /// </summary>
        public static string Ble_selected_device;
        public static bool Ble_dongle_driver_install = false;
        public static bool Wait_for_user_response;
        public static bool Wait_for_bit_result = false;
        public static bool Is_bit_test = false;

        /// <summary>
        /// Starts as all_ports, searching every port rather than a subset.
        /// </summary>
        private static GlobalVariables.SearchRobotComPortMode Saerch_mode;

        /// <summary>
        /// Reset to zero in the constructor; MAX_FTP_CONNECTION_TIMEOUT gives the limit of 5 for
        /// it.
        /// </summary>
        public static int Check_ftp_connection_timeout = 0;
        private const int MAX_FTP_CONNECTION_TIMEOUT = 5;

        //Mail
        public static List<GlobalVariables.MailConfigurationType> Mails_configuration;
        public static GlobalVariables.MailConfigurationType Selected_mail_configuration;
        public static MailAPI Send_feedback_mail_api;

        //Dealer and User
        public static List<GlobalVariables.RobotoolsTranslateUserType> Robotools_translate_users;

        //DataBase
        public static DatabaseAPI Database_api;
        //Server
        public static string Application_local_folder_path;
        public static string Http_server_folder_path;
        public static string Ftp_server_folder_path;
        private static List<GlobalVariables.DbTablesType> Db_tables;
        private static List<GlobalVariables.HttpParamType> Http_server_dns_list;
        private static List<GlobalVariables.FtpParamType> Ftp_server_dns_list;
        private static List<GlobalVariables.SqlParamType> Sql_server_dns_list;
        private static GlobalVariables.SqlParamType Local_sql_server_path;

        private static List<string> Folders_to_download_from_remote_server;
        public static Dictionary<string, string> Remote_server_files_to_download;
        public static bool Stm_files_exist;
        public static bool Local_db_tamplates_exist;

        /// <summary>
        /// At most 3 renew attempts, 30000 ms apart.
        /// </summary>
        private const int RENEW_COMMUNICATION_RETRY_MAX = 3;
        private const int RENEW_COMMUNICATION_TIME_INTERVAL = 30000;

        public static bool Network_connection = false;
        public static bool Work_offline = false;
        public static int Renew_communication_retry = 0;

        public static bool Remote_files_server_connection;
        public static bool Remote_sql_server_connection;
        public static bool Local_sql_server_connection;

        private static Stopwatch Renew_network_communication_stopwatch;
        public static List<GlobalVariables.LocalDatabaseBackupType> Remote_sql_server_tables_to_backup;

        private static ExcelAPI Debug_excel;
        private static DataTable Debug_user_selection_table;
        private static Dictionary<string, int> Sheets_name;

        public static List<GlobalVariables.DebugInfoType> Debug_selection_data_to_save;
        public static bool Excel_file_empty;
        public static bool Enable_excel_file = false;

        public static bool Debug_auto_start_enable;
        public static bool Debug_show_raw_data_window;
        public static bool Debug_show_selection_window;
        public static bool Debug_show_graph_window;
        private static StreamWriter Debug_file;
        private static StreamWriter Unfiltered_debug_file;
        private static string software_version_local_full_path;

        /// <summary>
        /// Starts as null, meaning no mainboard serial has been recorded yet.
        /// </summary>
        public static string last_mainboard_serial = null;

        private static List<string> Robot_messages;
        private static List<string> Robot_system_failures;
        private static List<string> Robot_stop_resons;


        /// <summary>
        /// Enable flags for the periodic robot jobs; each is written by its matching enable method,
        /// and Robot_get_setting_enable is also cleared by Get_robot_settings once every setting
        /// has arrived.
        /// </summary>
        public static bool Search_robot_enable = false;
        public static bool Robot_connector_keep_alive_enable = false;
        public static bool Robot_reset_sleep_counter_enable = false;
        public static bool Robot_connection_enable = false;
        public static bool Robot_telemetry_enable;
        public static bool Robot_analog_data_enable;
        public static bool Robot_get_eeprom_params_enable;
        public static bool Robot_get_eeprom_strings_enable;
        public static bool Robot_get_setting_enable = false;
        private static readonly object Robot_settings_lock = new object();
        public static bool Robot_get_debug_enable = false;
        public static bool Robot_get_messages_enable = false;

        public static bool Download_ble_files_success;

        /// <summary>
        /// Interval fields in ms. The check, keep-alive and reset-sleep intervals get defaults in
        /// the constructor; the message, telemetry and analog ones stay 0 until their enable method
        /// is called with -1 or a time.
        /// </summary>
        public static int Robot_Check_connection_time;
        public static int Robot_connector_keep_alive_time;
        public static int Robot_reset_sleep_counter_time;
        public static int Robot_get_messages_time;
        public static int Robot_telemetry_time;
        public static int Robot_analog_data_time;
        public static bool Robot_sleep_mode_enable;
        /// <summary>
        /// Sent to the robot by Robot_debug_enable when debug is switched on; switching off sends 0
        /// and leaves this field unchanged.
        /// </summary>
        public static uint robot_debug_bitmap = 0;

        /// <summary>
        /// Holds the COM port names for the robot search; starts empty.
        /// </summary>
        private static List<string> Search_robot_com_ports;
        /// <summary>
        /// Count of lost robot connections, zeroed in the constructor.
        /// </summary>
        private static int robot_lost_connection;
        /// <summary>
        /// One stopwatch per periodic job; each enable method starts its own only when turning the
        /// job on, and calling Start on a running Stopwatch has no effect.
        /// </summary>
        private static Stopwatch check_connection_stopwatch;
        private static Stopwatch keep_alive_connector_connection_stopwatch;
        private static Stopwatch reset_sleep_counter_stopwatch;
        private static Stopwatch telemetry_connection_stopwatch;
        private static Stopwatch analog_reading_connection_stopwatch;
        private static Stopwatch get_robot_messages_stopwatch;


        /// <summary>Initializes all data</summary>
        static Manager()
        {
            // Both handler threads are started first, as background threads so they do not keep
            // the process alive on exit.
            Connection_handler_thread = new Thread(() => Connection_handler()) { IsBackground = true, Name = "Manager connection thread" };
            Connection_handler_thread.Start();

            Background_tasks_handler_thread = new Thread(() => Background_tasks_handler()) { IsBackground = true, Name = "Manager Background thread" };
            Background_tasks_handler_thread.Start();
                      
            Project_type = GlobalVariables.ProjectType.Robotools;

            App_name = string.Empty;
            // The start time is kept as text, for example with year, month and day split by dots,
            // an underscore, then time fields with four fractional digits.
            Start_application_date_time = DateTime.Now.ToString("yyyy.MM.dd_HH.mm.ss.ffff");
            Log_file_messages = new List<string>();
            Robot_connection_thread_pause_event = new ManualResetEvent(true); //Set event = thread working; Reset event = thread paused.
            Robot_background_thread_pause_event = new ManualResetEvent(true); 
            // Only the connection thread's event is reset, so periodic connection work waits until
            // Robot_enable_periodic_communication(true) sets it, while the background event stays
            // signaled.
            Robot_connection_thread_pause_event.Reset();
            Client_up_pause_event = new ManualResetEvent(true);
            //Reset event to create calss non signaled. set event - Client_up_pause_event.Set(); Reset event - Client_up_pause_event.Reset();
            Close_app_auto_reset_event = new AutoResetEvent(true);
            Close_app_auto_reset_event.Reset();

            // Left non-signaled until the client signals that it is up.
            Client_up_pause_event.Reset();

            // All stopwatches are created stopped; the enable methods start them.
            check_connection_stopwatch = new Stopwatch();
            keep_alive_connector_connection_stopwatch = new Stopwatch();
            reset_sleep_counter_stopwatch = new Stopwatch();
            telemetry_connection_stopwatch = new Stopwatch();
            analog_reading_connection_stopwatch = new Stopwatch();
            Debuger_stopwatch = new Stopwatch();
            Renew_network_communication_stopwatch = new Stopwatch();
            get_robot_messages_stopwatch = new Stopwatch();

            // Both start true and are only changed by code outside the constructor.
            Stm_files_exist = true;
            Local_db_tamplates_exist = true;

            // Every periodic robot job starts disabled until its enable method is called.
            Search_robot_enable = false;
            Robot_connector_keep_alive_enable = false;
            Robot_reset_sleep_counter_enable = false;
            Robot_connection_enable = false;
            Robot_get_eeprom_params_enable = false;
            Robot_get_eeprom_strings_enable = false;
            Robot_get_setting_enable = false;
            Robot_get_debug_enable = false;
            Robot_get_messages_enable = false;

            Download_ble_files_success = true;

            Saerch_mode = GlobalVariables.SearchRobotComPortMode.all_ports;

            Remote_server_files_to_download = new Dictionary<string, string>();
            Remote_sql_server_tables_to_backup = new List<GlobalVariables.LocalDatabaseBackupType>();

            Renew_communication_retry = 0;
            // Only these three intervals get defaults here; Robot_lost_connection and the
            // mainboard serial are reset alongside them.
            Robot_Check_connection_time = ROBOT_CHECK_CONNECTION_ROBOT_CONNECTED_DEFAULT_TIME;
            Robot_connector_keep_alive_time = ROBOT_CONNRCTOR_KEEP_ALIVE_DEFAULT_TIME;
            Robot_reset_sleep_counter_time = ROBOT_RESET_SLEEP_COUNTER_DEFAULT_TIME;
            robot_lost_connection = 0;
            last_mainboard_serial = null;

            Clear_notification();
            //Debug
            Excel_file_empty = true;
            Check_ftp_connection_timeout = 0;
            robot_debug_bitmap = 0;

            Api_messages = new GlobalVariables.TwoKeyDictionary<GlobalVariables.DeviceType, GlobalVariables.RobotType, List<GlobalVariables.ApiMessageCommandType>>();

            //Create devices array for all device in project
            Devices = new DeviceTypeAPI[Enum.GetValues(typeof(GlobalVariables.DeviceType)).Cast<int>().Max()];

            Robot_info = new GlobalVariables.RobotConfigurationInfo();
            Ble_selected_device = string.Empty;
            Wait_for_user_response = true;
            Wait_for_bit_result = false;
            Is_bit_test = false;
            Search_robot_com_ports = new List<string>();

            // After the fields are set, the user settings are checked, the local folders
            // validated, the dealer info loaded, and the server settings read into
            // GlobalVariables.
            Check_for_user_setting_exist();
            Validate_local_Folders();
            Load_dealer_info();

            GlobalVariables.Server_settings = Get_server_settings_info();

            GlobalVariables.New_translation_keys = new List<GlobalVariables.TranslationRowType>();
        }

//! @brief Checks the robot connection status
//! Start/stop sending get status command, by pressing button "Checking Connection" start get status, by pressing button "Not checking Connection" stop get status
//! check connection pressed - true
//! Not checking connection pressed - false
//! Check connection time(optional), if robot connected this timeer in in use, and if not default time  to try to find the robot
        public static void Robot_check_connection(bool check_connection_enable = true, int check_connection_time = -1)
        {
            // Start/stop search robot thread.
            Robot_connection_enable = check_connection_enable;
            // The stopwatch is started only when enabling; disabling clears the flag and leaves
            // the stopwatch as it is.
            if (check_connection_enable) check_connection_stopwatch.Start();
            // Change thread timer.
            if (check_connection_time == -1) // Set to default time.
            {
                // With -1 the interval follows the connection state: 2000 ms when connected over
                // either link, 100 ms when not connected.
                if (Robot_info.Is_connected)
                {
                    if (Robot_api.Get_robot_connection_type() == GlobalVariables.ConnectionType.Http_client)
                        Robot_Check_connection_time = ROBOT_CHECK_CONNECTION_ROBOT_CONNECTED_DEFAULT_TIME_REMOTE_ACCESS;
                    else Robot_Check_connection_time = ROBOT_CHECK_CONNECTION_ROBOT_CONNECTED_DEFAULT_TIME;
                }
                else Robot_Check_connection_time = ROBOT_CHECK_CONNECTION_ROBOT_DISCONNECTED_DEFAULT_TIME;
            }
              // Send Robot_get_api_messages.
            else if (check_connection_time == 0)
            {
                // Check If robot in mode that doesn't respond to APT.
                if (Robot_get_type(true, SHORT_TIME_FOR_ROBOT_RESPONSE) == GlobalVariables.RobotType.None){
                    // A robot that gives no type within 500 ms is marked as RobotType.None; this 0
                    // branch leaves the interval unchanged.
                    Set_robot_type(GlobalVariables.RobotType.None);
                }
            }
                // Set robot connection thread delay time.
            else Robot_Check_connection_time = check_connection_time;
        }

        /// <summary>
        /// true sets the connection thread's pause event and false resets it; disable_time is
        /// stored as the thread delay in both cases.
        /// </summary>
        public static void Robot_enable_periodic_communication(bool robot_communication_disable, int disable_time = 0)
        {
            if (robot_communication_disable) Robot_connection_thread_pause_event.Set();
            else Robot_connection_thread_pause_event.Reset();
            Robot_connection_thread_delay_time = disable_time; 
        }
            
        /// <summary>
        /// Same pattern as the other enable methods: -1 restores 10000 ms, 0 sends one keep-alive
        /// now and leaves the interval, and any other value becomes the interval.
        /// </summary>
        public static void Robot_enable_keep_alive(bool connector_keep_alive_enable = true, int connector_keep_alive_time = -1)
        {
            // Start/stop search robot thread.
            Robot_connector_keep_alive_enable = connector_keep_alive_enable;
            // The flag is stored before the time is handled, so a call with 0 also switches the
            // keep-alive flag.
            if (connector_keep_alive_enable) keep_alive_connector_connection_stopwatch.Start();
            // Change thread timer.
            if (connector_keep_alive_time == -1) Robot_connector_keep_alive_time = ROBOT_CONNRCTOR_KEEP_ALIVE_DEFAULT_TIME; // Set to default time.
            else if (connector_keep_alive_time == 0) Robot_api.Robot_connector_keep_alive(); // Send Robot_connector_alive.
                // Set robot connection thread delay time.
            else Robot_connector_keep_alive_time = connector_keep_alive_time;
        }

        /// <summary>
        /// -1 restores 60000 ms, 0 sends one reset-sleep-counter command now, and any other value
        /// becomes the interval.
        /// </summary>
        public static void Robot_reset_sleep_counter(bool reset_sleep_enable = true, int reset_sleep_time = -1)
        {
            // Start/stop reset sleep counter thread.
            Robot_reset_sleep_counter_enable = reset_sleep_enable;
            if (reset_sleep_enable) reset_sleep_counter_stopwatch.Start();
            // Change thread timer.
            if (reset_sleep_time == -1) Robot_reset_sleep_counter_time = ROBOT_RESET_SLEEP_COUNTER_DEFAULT_TIME; // Set to default time.
            else if (reset_sleep_time == 0) Robot_api.Robot_reset_sleep_counter(); // Send Robot_reset_sleep_counter.
            else Robot_reset_sleep_counter_time = reset_sleep_time; // Set robot reset sleep counter thread delay time.
        }

        /// <summary>
        /// A null flag leaves telemetry polling on or off as it was and only changes the timer, or
        /// with 0 sends one request.
        /// </summary>
        public static void Robot_enable_telemetry(bool? telemetry_enable = null, int telemetry_time = -1)
        {
            if (telemetry_enable != null)
            {
                Robot_telemetry_enable = (bool)telemetry_enable;
                if ((bool)telemetry_enable) telemetry_connection_stopwatch.Start();
            }
            // Change thread timer.
            if (telemetry_time == -1) Robot_telemetry_time = ROBOT_TELEMETRY_DEFAULT_TIME; // Set to default time.
            else if (telemetry_time == 0) Get_robot_telemetry(); // Send Robot_telemetry immediately.
                // Set robot connection thread delay time.
            else Robot_telemetry_time = telemetry_time;
        }

        /// <summary>
        /// Unlike telemetry, the flag is always required and stored; with 0 the caller waits up to
        /// 200 ms in Get_robot_analog_data.
        /// </summary>
        public static void Robot_enable_analog_data(bool analog_data_enable, int analog_data_time = -1)
        {
            Robot_analog_data_enable = analog_data_enable;
            if (analog_data_enable) analog_reading_connection_stopwatch.Start();
            // Change thread timer.
            if (analog_data_time == -1) Robot_analog_data_time = ROBOT_ANALOG_DATA_DEFAULT_TIME; // Set to default time.
            else if (analog_data_time == 0) Get_robot_analog_data(); // Send Robot_analog_data immediately.
            // Set robot connection thread delay time.
            else Robot_analog_data_time = analog_data_time;
        }

        /// <summary>
        /// Setting the background pause event lets the background thread continue;
        /// Get_robot_settings clears the flag only after strings, default parameters and parameters
        /// have all been read.
        /// </summary>
        public static void Robot_enable_get_settings()
        {
            Robot_get_setting_enable = true;
            Robot_background_thread_pause_event.Set();
        }

        /// <summary>
        /// The GeneralEvent is published even when no robot is connected; the bitmap is sent only
        /// when connected and send_bitmap_to_robot is true, and the caller's member name is written
        /// to the log.
        /// </summary>
        public static void Robot_debug_enable(bool robot_get_debug_enable, bool send_bitmap_to_robot = true, [CallerMemberName] string caller_name = null)
        {
            Robot_get_debug_enable = robot_get_debug_enable;
            Publish(new GeneralEvent(Robot_get_debug_enable));
            if (Robot_info.Is_connected && send_bitmap_to_robot)
            {
                if (robot_get_debug_enable)
                {
                    // Enabling sends the stored robot_debug_bitmap through
                    // Set_robot_debug_misc_bitmap, while disabling writes 0 directly through
                    // Robot_api.
                    Set_robot_debug_misc_bitmap(robot_debug_bitmap);
                    Add_line_to_log_file("Set Robot Debug Bitmap", "caller_name - " + caller_name + ",Robot Type = " + Robot_info.Robot_type.ToString() + " ,Value = " + robot_debug_bitmap.ToString());
                }
                else
                {
                    Robot_api.Robot_set_debug_misc_bitmap(0);
                    Add_line_to_log_file("Set Robot Debug Bitmap", "caller_name - " + caller_name + ",Robot Type = " + Robot_info.Robot_type.ToString() + " ,Value = 0");
                } 
            }
        }

        /// <summary>
        /// A null flag leaves message polling unchanged; here 0 is tested before -1, and it sends
        /// one user-messages request right away.
        /// </summary>
        public static void Robot_get_user_messages_enable(bool? robot_get_user_messages_enable = null, int get_user_messages_time = -1)
        {
            if (robot_get_user_messages_enable != null)
            {
                Robot_get_messages_enable = (bool)robot_get_user_messages_enable;
                if ((bool)robot_get_user_messages_enable) get_robot_messages_stopwatch.Start();
            }
            // Change thread timer.
            if (get_user_messages_time == 0) Robot_api.Robot_get_user_messages(); // Send robot_get_user_messages immediately.
            else if (get_user_messages_time == -1) Robot_get_messages_time = ROBOT_GET_MESSAGES_DEFAULT_TIME; // Set to default time.
            else Robot_get_messages_time = get_user_messages_time; // Set robot connection thread delay time.
        }

        /// <summary>
        /// Records the type on the device's entry and on Robot_api, restarts or stops the BLE
        /// helper, logs and publishes the change, then saves it as the user's connection type.
        /// </summary>
        public static void Set_connection_type(GlobalVariables.ConnectionType connection_type, GlobalVariables.DeviceType device_type = GlobalVariables.DeviceType.Robot)
        {
            Devices[(int)device_type].Connection_type = connection_type;
            Robot_api.Set_Connection_Type(Devices[(int)device_type].Connection_type);
            if (connection_type == GlobalVariables.ConnectionType.Ble)
            {
                // Any exception in the BLE switch goes to Catch_exception, and the method still
                // logs, publishes and saves the new type.
                try
                {
                    //Close ble connection.
                    if (device_type == GlobalVariables.DeviceType.Robot) ((Devices[(int)device_type] as RobotAPI).Communication_device as BLE).Disconnect();
                    Ble_selected_device = string.Empty;
                    Kill_ble_java_script_process();
                    // Start services.
                    if (File.Exists("C:/RenbeLio/Robotools/Project/Files/Robotools Ble/synodor_ble_service.bat"))
                    {
                        Process bats = new Process();
                        ProcessStartInfo bat = new ProcessStartInfo { WindowStyle = ProcessWindowStyle.Hidden, FileName = "C:/RenbeLio/Robotools/Project/Files/Robotools Ble/synodor_ble_service.bat" };
                        bats.StartInfo = bat;
                        bats.Start();
                        // The caller blocks here until the batch file's process exits, so the BLE
                        // service is started before the method returns.
                        bats.WaitForExit();
                    }
                }
                catch (Exception ex) { Catch_exception(ex, "Set_connection_type", 555, ""); }
            }
            else
            {
                // Close all service exe file.
                Kill_ble_java_script_process();
                // For links other than BLE, the helper process is killed and the port list is
                // rebuilt.
                Get_all_ports();
            }

            Add_line_to_log_file("Set Connection Type", connection_type.ToString());
            Publish(new ServerSettingEvent(null, null, connection_type));

            // GetHashCode on an enum gives its integer value, which Get_connection_type casts back
            // to ConnectionType.
            Properties.Settings.Default.User_connection_type = connection_type.GetHashCode();
            Properties.Settings.Default.Save();
            Properties.Settings.Default.Upgrade();
        }

        /// <summary>
        /// Returns the type stored on the device entry, or the saved user setting when that Devices
        /// slot is still null.
        /// </summary>
        public static GlobalVariables.ConnectionType Get_connection_type(GlobalVariables.DeviceType device_type = GlobalVariables.DeviceType.Robot)
        {
            Add_line_to_log_file("Get Connection Type", Devices[(int)device_type] != null ? Devices[(int)device_type].Connection_type.ToString() : "NULL" + Properties.Settings.Default.User_connection_type.ToString());
            if (Devices[(int)device_type] != null) return Devices[(int)device_type].Connection_type;
            else return (GlobalVariables.ConnectionType)Properties.Settings.Default.User_connection_type;
        }

        /// <summary>
        /// Reads the last received Eeprom_string_get reply from the cache; no request is sent to
        /// the robot.
        /// </summary>
        public static string Get_robot_eeprom_string_value_by_id(int parameter_id)
        {
            return Robot_api.Response_info[Get_api_message_id("Eeprom_string_get")].api_parameters[parameter_id].parameter_string;
        }

        /// <summary>
        /// Asks with up to 2 attempts; -1 is returned when no reply arrives, otherwise the value
        /// kept in the static RobotAPI.Requested_eeprom_param_value.
        /// </summary>
        public static long Get_robot_eeprom_parameter_value_by_index(short param_index, bool get_default = false)
        {
            if (Get_robot_eeprom_parameter_by_index(param_index, 2, get_default))
            {
                return RobotAPI.Requested_eeprom_param_value;
            }
            return -1;
        }

        /// <summary>
        /// Each attempt resets the event, sends a single-parameter request (default or current) and
        /// waits 200 ms; with max_retries of 0 nothing is sent and false is returned.
        /// </summary>
        public static bool Get_robot_eeprom_parameter_by_index(short param_index, int max_retries = 2, bool get_default = false)
        {
            bool success = false;
            while (!success && max_retries > 0)
            {
                Robot_api.Eeprom_params_received.Reset();
                if (get_default) Robot_api.Robot_get_eeprom_default_param(param_index);
                else Robot_api.Robot_get_eeprom_param(param_index);
                if (Robot_api.Eeprom_params_received.WaitOne(200)) // Wait for parameter recive.
                {
                    // The parameter name comes from Robot_api's name table, or is empty when the
                    // index has no entry.
                    string param_name = Get_robot_eeprom_param_names().ContainsKey(param_index) ? Get_robot_eeprom_param_names()[param_index] : string.Empty;
                    Publish(new EepromParameterResponseEvent(param_index, RobotAPI.Requested_eeprom_param_value, param_name));
                    success = true;
                    break;
                }
                max_retries--;
            }

            return success;
        }

        /// <summary>
        /// Reads parameters in blocks into GlobalVariables.Eeprom_param_values, as current or as
        /// default values, until the whole range from first_param_index to max_params_to_get is in
        /// or the retries are used up.
        /// </summary>
        public static bool Get_robot_eeprom_parameters(bool get_default_params = false, short first_param_index = 0, short last_param_index = -1, int max_retries = 20, int wait_for_param_recive = TIME_FOR_ROBOT_RESPONSE)
        {
            bool success = true;
            short number_of_params_received = 0;
            short max_params_to_get = last_param_index;
            int retries = max_retries;

            Add_line_to_log_file("Get EEprom Param", "Start, get default = " + (get_default_params).ToString());
            // With -1 the range end is asked from the robot through the Miscellaneous
            // eeprom_param_number field; if no reply arrives within 500 ms, the largest
            // EepromParameterId value is used and the global count is left unchanged.
            if (last_param_index == -1)
            {
                //first get how many params the mechine has
                Robot_api.Api_params_returned.Reset();
                Robot_miscellaneous("eeprom_param_id_number", null, false, SHORT_TIME_FOR_ROBOT_RESPONSE);
                if (Robot_api.Api_params_returned.WaitOne(SHORT_TIME_FOR_ROBOT_RESPONSE))
                {
                    max_params_to_get = (short)Robot_api.Response_info[Get_api_message_id("Miscellaneous")].api_parameters[Get_index_of_enum_value("MiscellaneousEepromParameterType", "eeprom_param_number")].parameter;
                    GlobalVariables.Number_of_eeproms_in_robot = max_params_to_get;
               }
                else
                {
                    max_params_to_get = (short)Get_max_value_of_enum("EepromParameterId");
                }
            }

            // Default and current values use different message ids, and the reply is read from
            // Response_info at that same id.
            int message_id = Get_api_message_id("eeprom_params_get");
            if (get_default_params)
            {
                message_id = Get_api_message_id("eeprom_default_params_get");
            }

            // The range is inclusive: with first 0 and a maximum of 100, 101 parameters must
            // arrive before the loop ends.
            while (number_of_params_received < max_params_to_get - first_param_index + 1 && retries != 0)
            {
                // Blocks of 35: with a maximum of 100 the successive values are 35, 70 and 100,
                // and each is compared below against the number already received to get the
                // expected count: 35, 35, then 30.
                short number_of_params_to_get = (short)Math.Min(number_of_params_received + 35, max_params_to_get);
                Robot_api.Eeprom_params_received.Reset();
                Robot_api.Robot_get_eeprom_params(message_id, (short)(first_param_index + number_of_params_received), number_of_params_to_get, get_default_params, false, SHORT_TIME_FOR_ROBOT_RESPONSE);

                if (Robot_api.Eeprom_params_received.WaitOne(wait_for_param_recive)) // Wait for parameter recive.
                {
                    // Slot 0 of the reply holds how many parameters came back, and the values
                    // follow from slot 1 on.
                    int params_recived_from_robot = (int)Robot_api.Response_info[message_id].api_parameters[0].parameter;
                    // Over Http_client, a progress event reports how far the read has got.
                    if (Devices[0].Connection_type == GlobalVariables.ConnectionType.Http_client){
                        string get = get_default_params? "Get EEprom Default Param: " : "Get EEprom Param: ";
                        Publish(new RemoteAccessEvent(Robot_api.Communication_device.Is_open(), "", 0, "", true, get + number_of_params_to_get + "\\" + max_params_to_get, max_params_to_get, number_of_params_to_get));
                    }
                    // A short block costs one retry, but the values that did arrive are still
                    // stored and counted.
                    if (params_recived_from_robot < number_of_params_to_get - number_of_params_received)
                    {
                        retries--;
                    }
                    for (int parameter_index = 0; parameter_index < params_recived_from_robot; parameter_index++)
                    {
                        int param_value = (int)Robot_api.Response_info[message_id].api_parameters[parameter_index + 1].parameter;
                        // Values are matched by Parameter_id; an id with no entry in the global
                        // list is skipped yet still counted as received.
                        int index_in_eeprom_param = GlobalVariables.Eeprom_param_values.FindIndex(x => x.Parameter_id == first_param_index + number_of_params_received + parameter_index);
                        if (index_in_eeprom_param == -1) continue;
                        if (get_default_params)
                        {
                            GlobalVariables.Eeprom_param_values[index_in_eeprom_param].Parameter_default_value = param_value;
                        }
                        else
                        {
                            GlobalVariables.Eeprom_param_values[index_in_eeprom_param].Parameter_value = param_value;
                        }
                    }
                    number_of_params_received += (short)params_recived_from_robot;

                    // A 20 ms pause separates one block request from the next.
                    Thread.Sleep(20);
                }
                else
                {
                    // A block with no reply within wait_for_param_recive costs one retry; with the
                    // default 20, twenty short or missing blocks end the loop.
                    retries--;
                }
            }
            // Fails if fewer than the inclusive count arrived, for example 100 or fewer when 101
            // are needed.
            if (number_of_params_received <= max_params_to_get - first_param_index) success = false;
            Add_line_to_log_file("Get EEprom String", "Get Param Finish - " + success.ToString());
            return success;
        }

        /// <summary>
        /// Runs the full settings read: strings, then default parameters, then current parameters,
        /// then the user settings save, with 30 ms pauses in between; it publishes a start event
        /// before and a result event after.
        /// </summary>
        private static void Get_robot_settings(int wait_for_param_recive = TIME_FOR_ROBOT_RESPONSE, int wait_for_string_recive = LONG_TIME_FOR_ROBOT_RESPONSE)
        {
            GlobalVariables.Received_all_robot_settings = false;
            Publish(new EepromParametersResponseEvent(Robot_api.Response_info, GlobalVariables.Eeprom_param_values, GlobalVariables.Received_all_robot_settings, true, true));
            Thread.Sleep(30);
            
            bool is_get_eeprom_strings = Get_robot_eeprom_strings(0, -1, wait_for_string_recive);

            Thread.Sleep(30);
            bool is_get_eeprom_default_params = Get_robot_eeprom_parameters(true, 0, -1, 20, wait_for_param_recive);

            Thread.Sleep(30);
            bool is_get_eeprom_params = Get_robot_eeprom_parameters(false, 0, -1, 20, wait_for_param_recive);

            Thread.Sleep(30);
            bool is_user_setting_saved = Save_user_setting();

            // Only when all three EEPROM reads succeed is the settings flag cleared; otherwise
            // Robot_get_setting_enable stays true and Received_all_robot_settings stays false.
            if (is_get_eeprom_strings && is_get_eeprom_params && is_get_eeprom_default_params)
            {
                GlobalVariables.Received_all_robot_settings = true;
                Robot_get_setting_enable = false;
            }
            Publish(new EepromParametersResponseEvent(Robot_api.Response_info, GlobalVariables.Eeprom_param_values, (bool?)GlobalVariables.Received_all_robot_settings, true, false));
        }

        /// <summary>
        /// Waits up to 200 ms for the reply but publishes in every case, so after a timeout the
        /// event carries whatever Response_info already holds.
        /// </summary>
        private static void Get_robot_analog_data()
        {
            Robot_api.Api_params_returned.Reset();
            Robot_api.Robot_get_analog_data();
            Robot_api.Api_params_returned.WaitOne(TIME_FOR_ROBOT_RESPONSE);
            Publish(new AnalogDataResponseEvent(Robot_api.Response_info, GlobalVariables.Analog_data_dictionary));
        }

        /// <summary>
        /// With send_new_request_to_robot, Get_robot_telemetry is called again until it succeeds;
        /// after ten counted failures -1 is returned instead of a value.
        /// </summary>
        public static long Get_robot_telemetry_by_index(int index, bool send_new_request_to_robot = false)
        {
            if (send_new_request_to_robot)
            {
                int count = 0;
                while (!Get_robot_telemetry() && count < 10)
                {
                    count++;
                }
                if (count == 10)
                {
                    return -1;
                }
            }

            // The value is read from the cached telemetry reply, at the slot whose id is the
            // Telemetry value of ApiMessageId.
            return Robot_api.Response_info[Get_index_of_enum_value("ApiMessageId", "Telemetry")].api_parameters[index].parameter;
        }

        /// <summary>
        /// Returns false without sending when no robot is connected, or when no reply comes within
        /// 500 ms.
        /// </summary>
        public static bool Get_robot_telemetry()
        {
            if (Robot_info.Is_connected)
            {
                Robot_api.Api_params_returned.Reset();
                Robot_api.Robot_get_telemetry();

                if (Robot_api.Api_params_returned.WaitOne(SHORT_TIME_FOR_ROBOT_RESPONSE))
                {
                    // Copies the software_version_test_id field from Response_info slot 2 into
                    // Robot_info before publishing the telemetry.
                    Robot_info.Software_test_id = (int)Robot_api.Response_info[2].api_parameters[GlobalVariables.Telemetry_data_dictionary["software_version_test_id"]].parameter;
                    Publish(new TelemetryResponseEvent(Robot_api.Response_info, GlobalVariables.Telemetry_data_dictionary));
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Requests each string id in the range one at a time; with -1 the range ends at the
        /// largest EepromStringId value.
        /// </summary>
        private static bool Get_robot_eeprom_strings(int first_string_index = 0, int last_string_index = -1, int wait_for_string_recive = LONG_TIME_FOR_ROBOT_RESPONSE)
        {
            Add_line_to_log_file("Get EEprom String", "Start");
            bool success = true;
            if (last_string_index == -1)
            {
                last_string_index = Get_max_value_of_enum("EepromStringId");
            }

            for (int string_index = first_string_index; string_index <= last_string_index; string_index++)
            {
                int retry = 4;
                // Stops requesting as soon as the robot is no longer connected.
                if (!Robot_info.Is_connected)
                {
                    break;
                }
                Robot_api.Api_params_returned.Reset();
                Robot_api.Robot_get_eeprom_string(string_index, false, SHORT_TIME_FOR_ROBOT_RESPONSE);
                // A reply counts only when the event fires and Received_string_id matches the
                // requested id; a string gets up to 4 resends, so at the 1000 ms default one
                // string can take 5 s.
                while ((!Robot_api.Api_params_returned.WaitOne(wait_for_string_recive) || Robot_api.Received_string_id != string_index) && retry > 0)
                {
                    Robot_api.Api_params_returned.Reset();
                    Robot_api.Robot_get_eeprom_string(string_index, false, SHORT_TIME_FOR_ROBOT_RESPONSE);
                    retry--;
                }
                if (Devices[0].Connection_type == GlobalVariables.ConnectionType.Http_client)
                {
                    Publish(new RemoteAccessEvent(Robot_api.Communication_device.Is_open(), "", 0, "", true, "Recive EEprom Strings: " + string_index + "/" + last_string_index, last_string_index, string_index));
                }
                // A string whose resends are used up is logged and makes the method return false,
                // but the loop goes on to the next id.
                if (retry == 0)
                {
                    Add_line_to_log_file("Get EEprom string", "Get string number " + string_index + " - Fail");
                    success = false;
                }
            }
            // The serial number is taken from the cached string replies after the loop, whether or
            // not every string arrived.
            Robot_info.Robot_serial_number = Robot_api.Response_info[Get_api_message_id("Eeprom_string_get")].api_parameters[GlobalVariables.Eeprom_string_dictionary["API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER"]].parameter_string;
            Publish(new EepromStringResponseEvent(Robot_api.Response_info, GlobalVariables.Eeprom_string_dictionary, success));
            Add_line_to_log_file("Get EEprom String", "Get String Finish - " + success.ToString());
            return success;
        }

        /// <summary>
        /// Returns null while no robot is connected, so callers must check before use.
        /// </summary>
        public static GlobalVariables.RobotConfigurationInfo Get_robot_info()
        {
            if (Robot_info.Is_connected) return Robot_info;
            else return null;
        }

        public static int Get_robot_configuration()
        {
            return Robot_info.Robot_configuration;
        }

        public static void Get_robot_debug_misc_bitmap()
        {
            Robot_api.Robot_get_debug_misc_bitmap();    //send received data to manager_api data received

        }

        /// <summary>
        /// Finds the enum nested as ApiMessageId inside the device object's runtime class, using
        /// the '+' nested-type separator, and parses the name; Enum.Parse throws if the name is not
        /// a member.
        /// </summary>
        public static int Get_api_message_id(string name, GlobalVariables.DeviceType device_type = GlobalVariables.DeviceType.Robot)
        {
            return (int)Enum.Parse(System.Type.GetType(Devices[device_type.GetHashCode()].GetType().FullName + "+ApiMessageId"), name);
        }

        /// <summary>
        /// Reverse lookup from value to name in that same nested enum; Enum.GetName gives null for
        /// a value with no member.
        /// </summary>
        public static string Get_api_message_id(int value, GlobalVariables.DeviceType device_type = GlobalVariables.DeviceType.Robot)
        {
            return Enum.GetName(System.Type.GetType(Devices[device_type.GetHashCode()].GetType().FullName + "+ApiMessageId"), value);
        }

        public static Dictionary<int, string> Get_robot_eeprom_param_names()
        {
            return Robot_api.Get_eeprom_param_names();
        }

        public static Dictionary<int, string> Get_robot_eeprom_string_names()
        {
            return Robot_api.Get_eeprom_string_names();
        }

        public static Dictionary<int, string> Get_robot_miscellaneous_names()
        {
            return Robot_api.Get_miscellaneous_names();
        }

        public static Dictionary<int, string> Get_robot_api_messages_names()
        {
            return Robot_api.Get_api_messages_names();
        }

        // Get Robot type bits.
        public static List<string> Get_robot_bits(GlobalVariables.RobotType robot_type)
        {
            // Lists the BitNormalType names of the API class that matches the robot type; any
            // other type gives an empty list.
            List<string> bits = new List<string>();
            switch (robot_type)
            {
                case GlobalVariables.RobotType.RS_robot:
                    foreach (RsAPI.BitNormalType bitnormaltipe in Enum.GetValues(typeof(RsAPI.BitNormalType)))
                    {
                        bits.Add(bitnormaltipe.ToString());
                    }
                    break;

                case GlobalVariables.RobotType.RC_robot:
                    foreach (RcAPI.BitNormalType bitnormaltipe in Enum.GetValues(typeof(RcAPI.BitNormalType)))
                    {
                        bits.Add(bitnormaltipe.ToString());
                    }
                    break;

                case GlobalVariables.RobotType.RX_robot:
                    foreach (RxAPI.BitNormalType bitnormaltipe in Enum.GetValues(typeof(RxAPI.BitNormalType)))
                    {
                        bits.Add(bitnormaltipe.ToString());
                    }
                    break;
            }
            return bits;
        }

        public static bool Get_robot_debug_enable()
        {
            return Robot_get_debug_enable;
        }

        public static bool Set_robot_eeprom_param(int param_id, uint param_value, bool wait_for_ack = false, int max_waiting_time = LONG_TIME_FOR_ROBOT_RESPONSE)
        {
            // Passes the write through to Robot_api, and waits for an ack only when wait_for_ack
            // is true, up to max_waiting_time ms.
            return Robot_api.Robot_set_eeprom_param(param_id, param_value, wait_for_ack, max_waiting_time);
        }

        public static bool Set_robot_eeprom_string(int eeprom_string_id, string eeprom_string_value)
        {
            // After a successful write the same string is read back, so the cache and the
            // published event show the new value; the result of that read-back does not change the
            // return value.
            if (Robot_api.Robot_set_eeprom_string(eeprom_string_id, eeprom_string_value))
            {
                Get_robot_eeprom_strings(eeprom_string_id, eeprom_string_id);
                return true;
            }
            return false;
        }
    }
}
