using System;
using System.Collections.Generic;
using System.Data;
using Server.Data_History;
using static Server.GlobalVariables;
using static Server.RobotAPI;

namespace Server.Events
{
    /// <summary>
    /// Handle SD card event change, when ever it start to working or finished
    /// </summary>
    public class SdCardEvent : BaseEventArgs
    {
       public List<SdFileType> Sd_files;
       public SdCardCommand Sd_card_command;
       public string File_name;
       public string File_content;
       public bool Proccess_end;
       public int Files_count;

        /// <summary>
        /// file_name and file_content default to null, so handlers must check them before use. The
        /// file list is stored by reference, so later changes made by the sender are visible to
        /// handlers.
        /// </summary>
        public SdCardEvent(SdCardCommand sd_card_command, List<SdFileType> sd_files, bool proccess_end, int files_count, string file_name = null, string file_content = null)
        {
            Sd_card_command = sd_card_command;
            Sd_files = sd_files;
            Proccess_end = proccess_end;
            Files_count = files_count;
            File_name = file_name;
            File_content = file_content;
        }
    }
    /// <summary>
    /// Event when user press on point in the graph
    /// </summary>
    public class ChartSelectedPointEvent : BaseEventArgs
    {
        /// <summary>
        /// Held as a plain object, so receivers must cast it to the type the chart actually passed.
        /// </summary>
        public Object Point;
        public ChartSelectedPointEvent(object point)
        {
            Point = point;
        }
    }
    /// <summary>
    /// General event class handle all the general callbacks 
    /// </summary>
    public class GeneralEvent : BaseEventArgs
    {
        /// <summary>
        /// Null is the default and means no debug setting was supplied. Only true or false carries
        /// an explicit value.
        /// </summary>
        public bool? Debug_enable;
        public GeneralEvent(bool? debug_enable = null )
        {
            Debug_enable = debug_enable;
        }
    }
    /// <summary>
    /// Event will be invoke when there is obtained information about the state of the calibrations
    /// </summary>
    public class CalibrationStateEvent : BaseEventArgs
    {
        /// <summary>
        /// Holds one flag per int key. The dictionary is kept by reference, not copied.
        /// </summary>
        public Dictionary<int, bool> Calibrations_state;
        public CalibrationStateEvent(Dictionary<int, bool> calibrations_state)
        {
            Calibrations_state = calibrations_state;
        }
    }

    /// <summary>
    /// Event will be invoke when there is obtained information from the device
    /// </summary>
    public class DeviceResponseEvent : BaseEventArgs
    {
        public DeviceType Device_type;
        public List<ResponseInfoType> Response_info;
        /// <summary>
        /// The parameter order is the list first and then the device type, the reverse of the field
        /// order.
        /// </summary>
        public DeviceResponseEvent(List<ResponseInfoType> response_info, DeviceType device_type)
        {
            Device_type = device_type;
            Response_info = response_info;
        }
    }
    /// <summary>
    /// Callback wille be activate to update tables and get information from the selected database
    /// </summary>
    public class LanguageTableEvent : BaseEventArgs
    {
        public DataTable Admin_table;
        public DataTable Language_table;
        public DataTable Stop_reasons;
        public DataTable Departure_disable_reasons;
        public DataTable Text_messages;
        public DataTable Edge_end_reasons_table;
        public DataTable Edge_near_wire_end_reasons;
        public DataTable Operation_stop_states;
        public DataTable Operation_stop_event_types;
        public List<RobotoolsTranslateUserType> Robotools_translate_user;
        /// <summary>
        /// Every argument defaults to null, so one event can carry any subset of the tables, and
        /// each field must be null-checked. The parameter order differs from the field order:
        /// language table, admin table, then the translate list, then the remaining tables.
        /// Positional calls must follow this constructor order.
        /// </summary>
        public LanguageTableEvent(DataTable language_table = null, DataTable admin_table = null, List<RobotoolsTranslateUserType> robotools_translate_user = null, DataTable stop_reasons_data_table = null, DataTable departure_disable_reasons_data_table = null, DataTable text_messages_data_table = null, DataTable edge_end_reasons_data_table = null, DataTable edge_near_wire_end_reasons_data_table = null, DataTable operation_stop_states_data_table = null, DataTable operation_stop_event_types_data_table = null)
        {
            Language_table = language_table;
            Admin_table = admin_table;
            Stop_reasons = stop_reasons_data_table;
            Departure_disable_reasons = departure_disable_reasons_data_table;
            Robotools_translate_user = robotools_translate_user;
            Text_messages = text_messages_data_table;
            Edge_end_reasons_table = edge_end_reasons_data_table;
            Edge_near_wire_end_reasons = edge_near_wire_end_reasons_data_table;
            Operation_stop_states = operation_stop_states_data_table;
            Operation_stop_event_types = operation_stop_event_types_data_table;
        }
    }

    /// <summary>
    /// Callback wille be activate to update tables and get information from the selected database
    /// </summary>
    public class RobotHistoryEvent : BaseEventArgs
    {
        public DataHistoryAPI Data_history_api;
        public bool Valid_robot;

        /// <summary>
        /// valid_robot defaults to true, so callers must pass false explicitly for it to be false.
        /// </summary>
        public RobotHistoryEvent(DataHistoryAPI data_history_api, bool valid_robot = true)
        {
            Data_history_api = data_history_api;
            Valid_robot = valid_robot;
        }
    }
    /// <summary>
    /// Callback wille be activate to update tables and get information from the selected database
    /// </summary>
    public class AddNewTestEvent : BaseEventArgs
    {
        public int New_test_id;
        public int Error_count;
        public string Error_messages;
        public AddNewTestEvent(int new_test_id, int error_count, string error_messages)
        {
            New_test_id = new_test_id;
            Error_count = error_count;
            Error_messages = error_messages;
        }
    }
    /// <summary>
    /// Callback wille be activate to get the robot configuration from form the server
    /// </summary>
    public class RobotConfigurationEvent : BaseEventArgs
    {
        public RobotType Robot_type;
        public int Robot_configuration;
        public RobotConfigurationEvent(RobotType robot_type, int robot_configuration)
        {
            Robot_type = robot_type;
            Robot_configuration = robot_configuration;
        }
    }
    /// <summary>
    /// Callback wille be activate to get the debug window configuratino from the server
    /// </summary>
    public class DebugWindowConfigurationEvent : BaseEventArgs
    {
        public bool Debug_window_show_raw_data;
        public bool Debug_window_show_selection;
        public bool Debug_window_show_graph;
        public bool Enable_excel_file;
        public bool Debug_auto_start_enable;
        public bool Robot_sleep_mode_enable;

        /// <summary>
        /// Six bools in a row. Swapping two positional arguments still compiles, so calls must
        /// follow exactly this order.
        /// </summary>
        public DebugWindowConfigurationEvent(bool debug_window_show_raw_data, bool debug_window_show_selection, bool debug_window_show_graph, bool enable_excel_file, bool debug_auto_start_enable, bool robot_sleep_mode_enable)
        {
            Debug_window_show_raw_data = debug_window_show_raw_data;
            Debug_window_show_selection = debug_window_show_selection;
            Debug_window_show_graph = debug_window_show_graph;
            Enable_excel_file = enable_excel_file;
            Debug_auto_start_enable = debug_auto_start_enable;
            Robot_sleep_mode_enable = robot_sleep_mode_enable;
        }
    }

    /// <summary>
    /// Callback wille be activate to get the feedback response from the remote access
    /// </summary>
    public class SendFeedbackResponseEvent : BaseEventArgs
    {
        public bool Success;
        public string Message;
        public SendFeedbackResponseEvent(bool success, string message)
        {
            Success = success;
            Message = message;
        }
    }

    /// <summary>
    /// Callback wille be activate when the robot is connected and there is information about load setting success
    /// </summary>
    public class LoadSettingsResultEvent : BaseEventArgs
    {
        public bool Sucess;
        public LoadSettingsResultEvent(bool sucess)
        {
            Sucess = sucess;
        }
    }
    /// <summary>
    /// Callback wille be activate when need to set as factory default the STM or EEPROM value from the Flash and EEPROM
    /// </summary>
    public class FactoryDefaultEvent : BaseEventArgs
    {
        public bool Success;
        public string Message;
        public FactoryDefaultType Factory_default_type;
        public FactoryDefaultEvent(bool success, string message, FactoryDefaultType factory_default_type)
        {
            Success = success;
            Message = message;
            Factory_default_type = factory_default_type;
        }
    }
    /// <summary>
    /// Only the first three arguments are required. The rest default to null, false, an empty
    /// string and zeros.
    /// </summary>
    public class RemoteAccessEvent : BaseEventArgs
    {
        public bool Is_connected;
        public string Station_name;
        public int Session_id;
        public string Robot_serial_number;
        public bool Is_update_setting_process;
        public string User_message;
        public int Eeprom_count;
        public int Recived_eeprom_index;

        /// <summary>
        /// user_message defaults to an empty string, but robot_serial_number defaults to null, so
        /// the two need different checks.
        /// </summary>
        public RemoteAccessEvent(bool is_connected, string station_name, int session_id, string robot_serial_number = null, bool is_update_setting_process = false,string user_message = "", int eeprom_count = 0, int recived_eeprom_index = 0)
        {
            Is_connected = is_connected;
            Station_name = station_name;
            Session_id = session_id;
            Robot_serial_number = robot_serial_number;
            Is_update_setting_process = is_update_setting_process;
            User_message = user_message;
            Eeprom_count = eeprom_count;
            Recived_eeprom_index = recived_eeprom_index;
        }
    }
    /// <summary>
    /// Inform when the language selected has been changed
    /// </summary>
    public class SelectedLanguageChangedEvent : BaseEventArgs
    {
        public LanguagesType Selected_languages;
        public SelectedLanguageChangedEvent(LanguagesType selected_languages)
        {
            Selected_languages = selected_languages;
        }
    }

    /// <summary>
    /// Used in Robotools Main form to update the the test tree object
    /// </summary>
    public class UpdateTestTreeEvent : BaseEventArgs
    {
        public TestTreeType Test_tree;
        public bool Is_update;
        public bool Is_test;
        public bool Is_calibration;
        public int Loop_id;
        /// <summary>
        /// Only test_tree and loop_id are required. is_test defaults to true and the other two
        /// flags default to false, so passing is_calibration as true still leaves is_test true
        /// unless it is also passed as false.
        /// </summary>
        public UpdateTestTreeEvent(TestTreeType test_tree, int loop_id, bool is_update = false, bool is_test = true, bool is_calibration = false)
        {
            Test_tree = test_tree;
            Loop_id = loop_id;
            Is_update = is_update;
            Is_test = is_test;
            Is_calibration = is_calibration;
        }
    }
}
