/*
 * Shared constants, lookup tables and plain data classes for a program that talks to robots and
 * test devices and reads its setup from SQL Server, HTTP and FTP locations. The data classes carry
 * tests, commands, results, translations, debug rows and settings. Static fields hold process-wide
 * state that other code must fill in; many start as null or as empty lists, so readers rely on
 * that loading having run first. Three pieces have real behaviour: a JSON contract resolver, a
 * two-key dictionary and the outgoing packet queue. Producers call Enqueue, which drops duplicate
 * packets and signals an event. A consumer picks a slot with Index_get_by_priority, may check
 * Item_is_timeout, and removes it with Dequeue, all under one Mutex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Reflection;
using Newtonsoft.Json.Serialization;

namespace Server
{
    /// <summary>
    /// Static class: it has no instances, members are reached through the type name, and static
    /// field initializers run once before first use, so the lists below are shared by every caller
    /// in the process.
    /// </summary>
    public static class GlobalVariables
    {
        #region Constants
        /// <summary>
        /// Day first, then month, four-digit year and 24-hour time; it is DATE_FORMAT and
        /// TIME_FORMAT joined by a space, so the three should change together. In .NET custom
        /// formats "/" and ":" are replaced by the current culture's separators unless an invariant
        /// culture is passed.
        /// </summary>
        public const string DATE_TIME_FORMAT = "dd/MM/yyyy HH:mm";
        public const string TIME_FORMAT = "HH:mm";
        public const string DATE_FORMAT = "dd/MM/yyyy";
        /// <summary>
        /// Six names indexed 0 to 5 with "None" at 0; indexing with any other value throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static readonly string[] Operation_stop_reason_type_name = { "None", "No Start", "Operation Stop", "Operation Halt", "Go To DS", "Charge Problem" };
        /// <summary>
        /// Seven names in the same order as the Zones enum, so (int)Zones.Zone_A = 1 selects
        /// "Separated A"; the count equals ZONE_ALL_ZONE_NUMBER.
        /// </summary>
        public static readonly string[] Zone_name = { "Zone Main", "Separated A", "Separated B", "SubZone 1", "SubZone 2",
            "SubZone 3", "SubZone 4" };
        /// <summary>
        /// Fourteen entries: three DS markers (MARKER_DS_NUMBER), ten misc markers
        /// (MARKER_MISC_NUMBER), giving MARKER_NUMBER = 13, then a trailing "None" at index 13 that
        /// is outside that count.
        /// </summary>
        public static readonly string[] marker_name = { "DS Zone Main", "DS Zone A", "DS Zone B", "Misc 1", "Misc 2",
            "Misc 3", "Misc 4", "Misc 5", "Misc 6", "Misc 7", "Misc 8", "Misc 9", "Misc 10", "None" };
        /// <summary>
        /// Values 0 to 4 line up with RobotType (None, RS, RC, RX, RK), so an int cast between the
        /// two keeps the robot kind; from 5 up only AllDevices has members. Ate is 5 here but 1 in
        /// DeviceType, so those two enums can't be cast into each other.
        /// </summary>
        public enum AllDevices
        {
            None,
            RS_robot,
            RC_robot,
            RX_robot,
            Rk_Robot,
            Ate,
            Docking_station,
            Mulitimeter,
            Gsm
        }

        #region Debug Constants
        public const int DEBUG_MAX_PARAM = 150;
        public const string DEBUG_SAVED_USER_SELECTED_NAME = "User Selection";
        public const string DEBUG_SAVED_TIME_STAMP_NAME = "Time Stamp";

        /// <summary>
        /// Each entry ends with carriage return and line feed, so any comparison against these
        /// strings has to include those two characters; being a static List, additions are visible
        /// process-wide.
        /// </summary>
        public static List<string> DebugStringsMessages = new List<string> {
            "debug wire:\r\n",
            "battery cell volt fix\r\n",
            "debug battery & charge:\r\n"
        };
        #endregion

        #region Wire status constants
        /// <summary>
        /// Front wire states use only the low two bits, values 0 to 3.
        /// </summary>
        public const int WIRE_STATE_ALL_INSIDE = 0;
        public const int WIRE_STATE_LEFT = 1;
        public const int WIRE_STATE_RIGHT = 2;
        public const int WIRE_STATE_ALL_OUTSIDE = 3;
        /// <summary>
        /// Rear states are the front values shifted left by four (1&lt;&lt;4 = 16, 2&lt;&lt;4 = 32,
        /// 3&lt;&lt;4 = 48), so both can share one byte without overlap: front LEFT with rear RIGHT
        /// gives 1 | 32 = 33, and 33 &amp; 0x30 gives back 32.
        /// </summary>
        public const int REAR_WIRE_STATE_ALL_INSIDE = 0;
        public const int REAR_WIRE_STATE_LEFT = 16;
        public const int REAR_WIRE_STATE_RIGHT = 32;
        public const int REAR_WIRE_STATE_ALL_OUTSIDE = 48;
        /// <summary>
        /// These 0/1 pairs are selectors for a side and for a wire, not state bits, and they do not
        /// combine with the values above.
        /// </summary>
        public const int ROBOT_DEFINE_LEFT = 0;
        public const int ROBOT_DEFINE_RIGHT = 1;
        public const int ROBOT_WIRE_TYPE_FRONT = 0;
        public const int ROBOT_WIRE_TYPE_REAR = 1;
        #endregion

        #region Language Translate Translate Classes
        // this class will enable to print to string file, as regular class.
        public class DictionaryAsArrayResolver : DefaultContractResolver
        {
            /// <summary>
            /// Newtonsoft asks the resolver for a contract per type. Here any type that implements
            /// the non-generic IDictionary or a closed IDictionary&lt;,&gt; gets an array contract.
            /// Such a dictionary is then written as a JSON array of its entries, each a
            /// KeyValuePair with Key and Value, instead of an object whose property names are the
            /// keys' strings. Object keys such as TranslationRowType therefore keep their fields
            /// instead of collapsing to ToString(); every other type uses the default contract.
            /// </summary>
            protected override JsonContract CreateContract(System.Type objectType)
            {
                // IsGenericType is checked first because GetGenericTypeDefinition throws
                // InvalidOperationException on a non-generic type; the && stops before that call.
                if (objectType.GetInterfaces().Any(i => i == typeof(IDictionary) ||
                    (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>))))
                {
                    return base.CreateArrayContract(objectType);
                }

                return base.CreateContract(objectType);
            }
        }
        /// <summary>
        /// Doesn't override Equals or GetHashCode, so as a Dictionary key it matches by reference:
        /// a new instance with identical field values won't find an existing entry.
        /// </summary>
        public class TranslationRowType
        {
            public int Index;
            public string Source_string;
            public string Controller_name;
            public double Max_witdh;
            public string Font_weight;
            public string Font_family;
            public string Font_style;
            public string Font_stretch;
            public double Font_size;
            public bool Is_update;

            /// <summary>
            /// Only the source string, controller name and width are required. Font strings default
            /// to empty, size to 0, Index to -1 and Is_update to false for rows built without them.
            /// </summary>
            public TranslationRowType(string source_string, string controller_name, double max_width, string font_weight = "",
                string font_family = "", string font_style = "", string font_stretch = "", double font_size = 0, int index = -1, bool is_update = false)
            {
                Index = index;
                Source_string = source_string;
                Controller_name = controller_name;
                Max_witdh = max_width;
                Font_weight = font_weight;
                Font_family = font_family;
                Font_style = font_style;
                Font_stretch = font_stretch;
                Font_size = font_size;
                Is_update = is_update;
            }
        }
        #endregion


        #region const List

        /// <summary>
        /// Null until assigned; lookups only succeed with the same TranslationRowType instances
        /// that were used as keys.
        /// </summary>
        public static Dictionary<TranslationRowType, string> Languages_dictionary;
        /// <summary>
        /// English is value 0, which is also the enum's default, so an unset LanguagesType field
        /// reads as English too.
        /// </summary>
        public static LanguagesType Selected_language = LanguagesType.English;
        /// <summary>
        /// A single shared list; List&lt;T&gt; is not safe for concurrent writers, so threads
        /// adding to it must coordinate.
        /// </summary>
        public static List<TranslationRowType> New_translation_keys = new List<TranslationRowType>();
        #endregion


        #endregion



        #region Internet connection Constants

        public class HttpParamType
        {
            public string Dns_path;
            public string Message;
            public string User_name;
            public string Password;

            /// <summary>
            /// Copies the four arguments as given; no value is checked or trimmed.
            /// </summary>
            public HttpParamType(string dns_path, string message, string user_name, string password)
            {
                Dns_path = dns_path;
                Message = message;
                User_name = user_name;
                Password = password;
            }
        }
        public class FtpParamType
        {
            public string Dns_path;
            public string Message;
            public string User_name;
            public string Password;

            /// <summary>
            /// Same shape and behaviour as HttpParamType; the two are distinct types, so one can't
            /// be passed where the other is expected.
            /// </summary>
            public FtpParamType(string dns_path, string message, string user_name, string password)
            {
                Dns_path = dns_path;
                Message = message;
                User_name = user_name;
                Password = password;
            }
        }
        public class SqlParamType
        {
            public string Dns_path;
            public string Message;
            public string User_name;
            public string Password;
            public string Port;
            public string Default_db;

            /// <summary>
            /// The default_catalog argument is stored in Default_db; Port is kept as text.
            /// </summary>
            public SqlParamType(string dns_path, string message, string user_name, string password, string port, string default_catalog)
            {
                Dns_path = dns_path;
                Message = message;
                User_name = user_name;
                Password = password;
                Port = port;
                Default_db = default_catalog;
            }
        }
        #endregion

        #region  File constants
        public const int RS_RED_2_CONFIGURATION = 3;
        public const int RC_RED_2_CONFIGURATION = 4;

        #region Extenal Project Constants

        #region local constant
        /// <summary>
        /// Absolute local roots ending in a backslash. The folder-name constants below are relative
        /// and also end in a backslash, so a root plus a name, for example ROBOTOOLS_LOCAL_FOLDER +
        /// LOGS_FOLDER_NAME, forms a folder path that ends in a separator. The @ strings keep
        /// backslashes literal.
        /// </summary>
        public const string ROBOTOOLS_LOCAL_FOLDER = @"C:\RenbeLio\Robotools\Project\Files\";
        public const string ROBOTESTS_LOCAL_FOLDER = @"C:\RenbeLio\Robotests\Project\Files\";
        public const string RNDTOOLS_LOCAL_FOLDER = @"C:\RenbeLio\RndTools\Project\Files\";
        public const string SETTINGS_FOLDER_NAME = @"Robot Settings\";
        public const string COMPANY_SETTING = @"Company Settings\";
        public const string SOFTWARE_VERSIONS_FOLDER_NAME = @"Software Versions\";
        public const string TESTS_IMAGES_FOLDER_NAME = @"Test Images\";
        public const string BUTTONS_ICON_FOLDER_NAME = @"Buttons Icon\";
        public const string BETA_FOLDER_NAME = @"Beta\";
        public const string DEBUG_FILES_FOLDER_NAME = @"Debug Files\";
        public const string TEMP_FOLDER_NAME = @"Temp\";
        public const string LOGS_FOLDER_NAME = @"Logs\";
        public const string LOCAL_DB_FOLDER_NAME = @"Local DB\";
        public const string USER_SETTINGS_FOLDER_NAME = @"User Settings\";
        public const string BLE_FOLDER_NAME = @"Robotools Ble\";
        /// <summary>
        /// An absolute folder on its own, not meant to be joined to one of the roots above.
        /// </summary>
        public const string SOFTWARE_PROGRAMER_FOLDER = @"C:\RenbeLio\STM Software Programmer\";
        /// <summary>
        /// Each equals its project root plus the local DB folder name but without the trailing
        /// backslash. A file name therefore needs Path.Combine or an explicit separator before it.
        /// </summary>
        public const string LOCAL_ROBOTOOLS_SQL_SERVER_PATH = @"C:\RenbeLio\Robotools\Project\Files\Local DB";
        public const string LOCAL_ROBOTESTS_SQL_SERVER_PATH = @"C:\RenbeLio\Robotests\Project\Files\Local DB";
        public const string LOCAL_RNDTOOLS_SQL_SERVER_PATH = @"C:\RenbeLio\RndTools\Project\Files\Local DB";
        #endregion

        #region sql constant
        public const string SQL_SERVER_DNS_MAIN = @"Robotoolssqlmain.example";
        public const string SQL_SERVER_DNS_BACKUP1 = @"Robotoolssqlback1.example";
        public const string SQL_SERVER_DNS_BACKUP2 = @"Robotoolssqlback2.example";
        public const string SQL_SERVER_PORT = @"\DMZ-SQL,1010";
        public const string SQL_CLIENT_USERNAME = "RoboTools";
        public const string SQL_CLIENT_PASSWORD = "CHANGE_ME";
        /// <summary>
        /// Catalog names; each is a separate database.
        /// </summary>
        public const string SQL_SERVER_PRODUCT_LINE_DATABASE = "SW_PRODUCT_LINE";
        public const string SQL_SERVER_SMART_BITS = "SW_ROBOT_BIT_TESTS";
        public const string SQL_SERVER_GENERAL = "SW_DATA_GENERAL";
        public const string SQL_SERVER_ROBOTOOLS = "SW_ROBOTOOLS";
        public const string SQL_SERVER_ROBOTESTS = "SW_ROBOTESTS";
        public const string SQL_SERVER_RNDTOOLS = "SW_RNDTOOLS";

        /// <summary>
        /// Names with spaces are wrapped in square brackets so they can go straight into T-SQL
        /// text; "Model" has no space and is bare. "[Software Versions]" and "[Software Version]"
        /// are different strings and so name different tables.
        /// </summary>
        public const string SQL_SERVER_TABLE_NAME_MODEL = "Model";
        public const string SQL_SERVER_TABLE_NAME_SOFTWARE_VERSIONS = "[Software Versions]";
        public const string SQL_SERVER_TABLE_NAME_TEST_INPUT_PARAM = "[Test Input Param]";
        public const string SQL_SERVER_TABLE_NAME_TEST_OUTPUT_PARAM = "[Test Output Param]";
        public const string SQL_SERVER_TABLE_NAME_OUTPUT_PARAM_NAME = "[Output Param Name]";
        public const string SQL_SERVER_TABLE_NAME_TEST_ERROR_MESSAGES = "[Tests Error Messages]";
        public const string SQL_SERVER_TABLE_NAME_TEST_COMMANDS = "[Test Commands]";
        public const string SQL_SERVER_TABLE_NAME_TEST_TYPES = "[Test Types]";
        public const string SQL_SERVER_TABLE_NAME_TEST_RESULTS = "[Test Results]";
        public const string SQL_SERVER_TABLE_NAME_TEST_DEVICES = "[Test Devices]";
        public const string SQL_SERVER_TABLE_NAME_DEBUG_PARAMETERS = "[Debug Parameters]";
        public const string SQL_SERVER_TABLE_NAME_ROBOT_MESSAGES = "[Robot Messages]";
        public const string SQL_SERVER_TABLE_NAME_MAIL_CONFIGURATION = "[Mail Configuration]";
        public const string SQL_SERVER_TABLE_NAME_ROBOTOOLS_TRANSLATE_USERS = "[Robotools Translate Users]";
        public const string SQL_SERVER_TABLE_NAME_ROBOTOOLS_SOFTWARE_VERSIONS = "[Software Version]";
        public const string SQL_SERVER_TABLE_NAME_EDGE_END_REASONS = "[Edge End Reasons]";

        #region Tests Table constant
        /// <summary>
        /// Unlike the results and devices column names further down, these have no brackets, so
        /// code placing them into SQL text has to quote them itself.
        /// </summary>
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_ID = "Test ID";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_NAME = "Test Name";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_ROBOT_TYPE = "Robot Type";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_ROBOT_CONFIGURATION = "Robot Configuration";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SOFTWARE_RELEASE_ID = "Software Release ID";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SOFTWARE_TEST_ID = "Software Test ID";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_MAINBOARD_ID = "Mainboard ID";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_API_VERSION_ID = "API version ID";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_BUTTON_TEXT = "Button Text";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_BUTTON_IMAGE_PATH = "Button Image Path";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SHOW_IN_TESTS = "Show In Tests";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SHOW_IN_CALIBRATIONS = "Show In Calibrations";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SHOW_IN_BIT_TESTS = "Show In Bit Tests";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SHOW_IN_BIT_CALIBRATIONS = "Show In Bit Calibration";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_IMAGE_PATH = "Test Image Path";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_MESSAGE = "Test Message";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SHOW_ON_DEBUG_MODE = "Show On Debug Mode";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_REQUIRED_LOOPS = "Required Loops";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_REQUIRED_TIME = "Required Time";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SHOW_ON_BETA_VERSION = "Show On Beta Version";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SHOW_ON_RELEASE_VERSION = "Show On Release Version";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SHOW_ON_DEV_VERSION = "Show On Dev Version";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_INDICATION_ID = "Indication Id";

        /// <summary>
        /// Only 10 of the 23 test-type column constants are listed, and REQUIRED_LOOPS and
        /// REQUIRED_TIME sit fifth and sixth rather than in declaration order; code that reads
        /// columns by position depends on this order.
        /// </summary>
        public static class SqlServerRobotestTestTypeTableColumnNames
        {
            public static List<string> Column_names = new List<string>
            { SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_ID , SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_NAME,
            SQL_SERVER_TEST_TYPE_TABLE_COLUMN_ROBOT_TYPE,SQL_SERVER_TEST_TYPE_TABLE_COLUMN_ROBOT_CONFIGURATION,
            SQL_SERVER_TEST_TYPE_TABLE_COLUMN_REQUIRED_LOOPS,SQL_SERVER_TEST_TYPE_TABLE_COLUMN_REQUIRED_TIME,
            SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SOFTWARE_RELEASE_ID,SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SOFTWARE_TEST_ID,
            SQL_SERVER_TEST_TYPE_TABLE_COLUMN_MAINBOARD_ID,SQL_SERVER_TEST_TYPE_TABLE_COLUMN_API_VERSION_ID
            };
        }
        #endregion

        #region Tests commands table constant
        /// <summary>
        /// Bare names as well; they contain spaces and need quoting in SQL text.
        /// </summary>
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_TEST_ID = "Test Id";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_ID = "Command Id";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_LOOP_ID = "Loop Id";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_FUNCTION_ID = "Command Function Id";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_NAME = "Command Name";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_API_MESSAGE_ID = "API Message ID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_API_MESSAGE_TYPE = "Api Message Type";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_SUB_API_MESSAGE_TYPE = "Sub Api Message Type";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_WAIT_FOR_RESULT = "Wait For Result";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PARAMETERS = "Parameters";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_USER_MESSAGE = "User Message";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_IMAGE_PATH = "Image Path";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_NEXT_COMMAND = "Pass Next Command";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_NEXT_COMMAND = "Fail Next Command";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_USER_MESSAGE = "Pass User Message";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_USER_MESSAGE = "Fail User Message";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_IMAGE_PATH = "Pass Image Path";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_IMAGE_PATH = "Fail Image Path";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_OK_BUTTON_TEXT = "Ok Button Text";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_CANCEL_BUTTON_TEXT = "Cancel Button Text";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_COMMAND_ID = "Internal Command ID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_TEST_ID = "Internal Test ID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_MAX_COMMUNICATION_RETRY = "Max Communication Retry";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_DELAY = "Delay";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_CANCEL_BUTTON_STOP_TEST = "Is Cancel Button Stop Test";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_DEVICE_ID = "Device Id";

        public static class SqlServerTestCommandsTableColumnNames
        {
            /// <summary>
            /// All 26 command column constants, in declaration order.
            /// </summary>
            public static List<string> Column_names = new List<string>{ SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_TEST_ID, SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_ID
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_LOOP_ID,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_FUNCTION_ID
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_NAME,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_API_MESSAGE_ID
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_API_MESSAGE_TYPE,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_SUB_API_MESSAGE_TYPE
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_WAIT_FOR_RESULT,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PARAMETERS
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_USER_MESSAGE,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_IMAGE_PATH
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_NEXT_COMMAND,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_NEXT_COMMAND
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_USER_MESSAGE,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_USER_MESSAGE
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_IMAGE_PATH,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_IMAGE_PATH
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_OK_BUTTON_TEXT,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_CANCEL_BUTTON_TEXT
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_COMMAND_ID,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_TEST_ID
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_MAX_COMMUNICATION_RETRY,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_DELAY
                , SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_CANCEL_BUTTON_STOP_TEST,SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_DEVICE_ID
            };
        }
        #endregion

        #region Tests results table constant
        /// <summary>
        /// The brackets are part of each string. These therefore fit SQL text directly but won't
        /// equal a column name read back from a query result, which comes without brackets.
        /// </summary>
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_TEST_ID = "[Test Id]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_COMMAND_ID = "[Command Id]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_RESULT_INDEX = "[Result Index]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_LOOP_ID = "[Loop Id]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_RESULT_NAME = "[Result Name]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_MIN_EXPECTED_VALUE = "[Min Expected Value]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_MAX_EXPECTED_VALUE = "[Max Expected Value]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_ANALIZE_FUNCTION = "[Analize Function]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_SAMPLING_TIME = "[Sampling Time]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_SAMPLING_NUMBER = "[Sampling Number]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_SAMPLING_DELAY = "[Sampling Delay]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_SAMPLING_TIMEOUT = "[Sampling Timeout]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_REQUIRED_VALUE_MIN = "[Required Value Min]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_REQUIRED_VALUE_MAX = "[Required Value Max]";
        public const string SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_EXPECTED_VALUES = "[Expected Values]";

        public static class SqlServerTestResultsTableColumnNames
        {
            /// <summary>
            /// All 15 result column constants, in declaration order.
            /// </summary>
            public static List<string> Column_names = new List<string>{ SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_TEST_ID, SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_COMMAND_ID
                , SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_RESULT_INDEX,SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_LOOP_ID
                , SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_RESULT_NAME,SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_MIN_EXPECTED_VALUE
                , SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_MAX_EXPECTED_VALUE,SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_ANALIZE_FUNCTION
                , SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_SAMPLING_TIME,SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_SAMPLING_NUMBER
                , SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_SAMPLING_DELAY,SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_SAMPLING_TIMEOUT
                , SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_REQUIRED_VALUE_MIN,SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_REQUIRED_VALUE_MAX
                , SQL_SERVER_TEST_RESULTS_TABLE_COLUMN_EXPECTED_VALUES
            };
        }
        #endregion

        #region Test device table constant
        public const string SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_TEST_ID = "[Test Id]";
        public const string SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_DEVICE_ID = "[Device Id]";
        public const string SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_DEVICE_TYPE = "[Device Type]";
        public const string SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_ROBOT_TYPE = "[Robot Type]";
        public const string SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_DEVICE_NAME = "[Device Name]";
        public const string SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_DEFAULT_COM = "[Default Com]";

        public static class SqlServerTestDevicesTableColumnNames
        {
            /// <summary>
            /// All six device column constants, in declaration order.
            /// </summary>
            public static List<string> Column_names = new List<string>{ SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_TEST_ID, SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_DEVICE_ID
                , SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_DEVICE_TYPE,SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_ROBOT_TYPE
                , SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_DEVICE_NAME,SQL_SERVER_TEST_DEVICES_TABLE_COLUMN_DEFAULT_COM
            };
        }
        #endregion
        #endregion

        #region Ament external project constant
        /// <summary>
        /// Base names have no trailing slash. The per-project segments start and end with "/" and
        /// the folder names end with "/", so base + segment + folder joins into one path with
        /// forward slashes, unlike the backslashed local names.
        /// </summary>
        public const string HTTP_SERVER_DNS_MAIN = "http://Robotoolsfsmain.example";
        public const string HTTP_SERVER_DNS_BACKUP1 = "http://Robotoolsfsback1.example";
        public const string HTTP_SERVER_DNS_BACKUP2 = "http://robotoolsfsback2.example";
        public const string HTTP_CLIENT_PASSWORD = "CHANGE_ME";
        public const string HTTP_CLIENT_USERNAME = "RoboTools";
        public const string HTTP_SERVER_PORT_ROBOTOOLS = @"/rt/Files/";
        public const string HTTP_SERVER_PORT_ROBOTESTS = @"/rtst/Files/";
        public const string HTTP_SERVER_PORT_RNDTOOLS = @"/rndt/Files/";
        public const string HTTP_BUTTONS_ICON_FOLDER_NAME = "Buttons Icon/";
        public const string HTTP_TESTS_IMAGES_FOLDER_NAME = "Test Images/";
        public const string HTTP_LOCAL_DB_FOLDER_NAME = "Local DB/";
        public const string HTTP_SOFTWARE_VERSIONS_FOLDER_NAME = "Software Versions/";
        /// <summary>
        /// Bare file names with no folder; the caller supplies where they live.
        /// </summary>
        public const string LOCAL_ZIP_FILE_NAME_ROBOTOOLS_BLE = "Robotools Ble.zip";
        public const string LOCAL_ZIP_FILE_NAME_LOCAL_DB_TAMPLATE = "Local DB Tamplate.zip";
        public const string LOCAL_ZIP_FILE_NAME_STM_PROGRAMER = "STM Software Programmer.zip";
        #endregion

        #region Ament external project constant
        /// <summary>
        /// Each FTP base already carries the port and a "/Files/" path ending in "/", so folder
        /// names like FTP_TESTS_IMAGES_FOLDER_NAME append directly. FTP_SERVER_PORT repeats that
        /// port number separately.
        /// </summary>
        public const string FTP_SERVER_DNS_MAIN = "ftp://robotoolsfsmain.example:2120/Files/";
        public const string FTP_SERVER_DNS_BACKUP1 = "ftp://robotoolsfsback1.example:2120/Files/";
        public const string FTP_SERVER_DNS_BACKUP2 = "ftp://robotoolsfsback2.example:2120/Files/";
        public const string FTP_ROBOTOOLS_CLIENT_USERNAME = "RoboTools";
        public const string FTP_ROBOTESTS_CLIENT_USERNAME = "RoboTests";
        public const string FTP_RNDTOOLS_CLIENT_USERNAME = "RndTools";
        public const string FTP_ROBOTOOLS_CLIENT_PASSWORD = "CHANGE_ME";
        public const string FTP_ROBOTESTS_CLIENT_PASSWORD = "CHANGE_ME";
        public const string FTP_RNDTOOLS_CLIENT_PASSWORD = "CHANGE_ME";
        public const int FTP_SERVER_PORT = 2120;
        public const string FTP_TESTS_IMAGES_FOLDER_NAME = "Test Images/";
        public const string FTP_BUTTONS_ICON_FOLDER_NAME = "Buttons Icon/";
        public const string FTP_LOCAL_DB_FOLDER_NAME = "Local DB/";
        public const string FTP_SOFTWARE_VERSIONS_FOLDER_NAME = "Software Versions/";


        #endregion 
        #endregion
        #endregion

        #region Db structures

        #region natural language config constant
        /// <summary>
        /// One boolean per permission and per language. The constructor turns every flag off and
        /// leaves Active false, so a new object grants nothing until its fields are set. The
        /// language flags are in a different order from LanguagesType, so they must be matched by
        /// name, not position.
        /// </summary>
        public class RobotoolsTranslateUserType
        {
            public string User_name;
            public string Password;
            public bool Active;
            public bool Translate_tab;
            public bool Version_managemant_tab;
            public bool Admin_managment;
            public string Admin_name;
            public bool German;
            public bool Danish;
            public bool French;
            public bool Italian;
            public bool Norwegian;
            public bool Swedish;
            public bool Dutch;
            public bool English_validation;
            public bool Language_option;
            public bool Export_to_excel;
            public bool Controller_column;
            public RobotoolsTranslateUserType()
            {
                User_name = string.Empty;
                Password = string.Empty;
                Translate_tab = false;
                Active = false;
                Version_managemant_tab = false;
                Admin_managment = false;
                Admin_name = string.Empty;
                German = false;
                Danish = false;
                French = false;
                Italian = false;
                Norwegian = false;
                Swedish = false;
                Dutch = false;
                English_validation = false;
                Language_option = false;
                Export_to_excel = false;
                Controller_column = false;
            }
        }

        public class MailConfigurationType
        {
            public string Application_type;
            public MailFeedbackType Feedback_type;
            public string Source_mail;
            public string User_name;
            public string Password;
            public int Port;
            public List<string> Mail_adresses;
            public string Smtp;
            public double Max_size;
            /// <summary>
            /// Feedback type None, Port 0, Max_size 0 and an empty recipient list; Smtp is not
            /// assigned and stays null.
            /// </summary>
            public MailConfigurationType()
            {
                Application_type = string.Empty;
                Feedback_type = MailFeedbackType.None;
                Source_mail = string.Empty;
                User_name = string.Empty;
                Password = string.Empty;
                Port = 0;
                Mail_adresses = new List<string>();
                Max_size = 0;
            }
        }

        /// <summary>
        /// None is 0, the default of the enum and the value the constructor sets.
        /// </summary>
        public enum MailFeedbackType
        {
            None,
            Comments,
            Bug_report,
            Questions
        }

        #endregion
        #endregion

        #region Definitions

        #region Languages constant
        /// <summary>
        /// English is 0; the declared order is what an int cast or a stored index maps to.
        /// </summary>
        public enum LanguagesType
        {
            English,
            German,
            Dutch,
            French,
            Swedish,
            Norwegian,
            Danish,
            Italian
        }

        /// <summary>
        /// A marker string; comparisons against it are exact, so its spelling must stay as stored.
        /// </summary>
        public const string NOT_TRANSLATED = "Not Translated";
        #endregion

        #region Projects constants
        public enum ProjectType
        {
            Robotools,
            Robotest,
            Devtools
        }

        public enum UserType
        {
            Dealer,
            Beta,
            Dev
        }

        /// <summary>
        /// none is 0, so an unset field of this type means no search mode.
        /// </summary>
        public enum SearchRobotComPortMode
        {
            none,
            singel_port,
            all_ports
        }
        #endregion

        #region robot stop reason strings
        /// <summary>
        /// This class and the next three have no constructor: string fields start null, ints 0 and
        /// Robot_type None.
        /// </summary>
        public class HistoryDataNearWireEndReasonsType
        {
            public RobotType Robot_type;
            public string Description_binary;
            public int End_reason_id;
            public string Description;
        }

        public class HistoryDataDepartureDisableReasonsType
        {
            public RobotType Robot_type;
            public int Disable_reason_id;
            public string Disable_reason_description;
            public string Disable_reason_short_description;
        }

        public class RobotStopReasonsType
        {
            public RobotType Robot_type;
            public int Stop_reason_id;
            public string Stop_reason_descripition;
            public int Operation_status_id;
            public string User_message;
            public int Stop_alert;
        }

        /// <summary>
        /// Area appears twice as text and as integer minimums and maximums, in both square meters
        /// and square feet.
        /// </summary>
        public class ZonesAreaType
        {
            public int Zones_id;
            public string Area_square_meter;
            public string Area_square_feet;
            public int Min_area_square_meter;
            public int Min_area_square_feet;
            public int Max_area_square_meter;
            public int Max_area_square_feet;
        }

        #endregion

        #region Api Message ID defines
        /// <summary>
        /// The first group uses capitalised text ("A2d", "Eeprom_param_get") and the later group
        /// all lower case ("eeprom_string_set"). Default string comparison is case-sensitive, so
        /// lookups need the exact casing stored here.
        /// </summary>
        public static class ApiMessageIdNames
        {
            public const string A2D = "A2d";
            public const string TELEMETRY = "Telemetry";
            public const string BIT = "Bit";
            public const string ACKNOWLEDGE = "Acknowledge";
            public const string DUMMY = "Dummy";
            public const string EEPROM_PARAM_GET = "Eeprom_param_get";
            public const string EEPROM_PARAM_SET = "Eeprom_param_set";
            public const string FACTORY_DEFAULT = "Factory_default";
            public const string EEPROM_STRING_GET = "Eeprom_string_get";
            public const string MENU_PLACE_SET = "Menu_place_set";
            public const string FAKE_BUTTON_PRESS = "Fake_button_press";
            public const string EEPROM_PARAM_GET_DEFAULT = "Eeprom_param_get_default";
            public const string FINAL_TEST_ENABLE = "Final_test_enable";
            public const string RESET = "Reset";
            public const string ROBOT_CONFIGURATION = "Robot_configuration";
            public const string SLEEP = "Sleep";
            public const string CHARGE_PREPARE = "Charge_prepare";
            public const string CHARGE_EXIT = "Charge_exit";
            public const string MOW_MOTOR = "Mow_motor";
            public const string DRIVE_NAVIGATION = "Drive_navigation";
            public const string AUTOMATIC_OPERATION = "Automatic_operation";
            public const string MISCELLANEOUS = "Miscellaneous";
            public const string EEPROM_STRING_SET = "eeprom_string_set";
            public const string DRIVE_MOTOR = "drive_motor";
            public const string EEPROM_PARAMS_GET = "eeprom_params_get";
            public const string REMOTE_CONTROL = "remote_control";
            public const string USER_MESSAGE = "user_message";
            public const string SPECIAL_INFORMATION = "special_information";
            public const string EXTERNAL_DATA = "external_data";
            public const string EEPROM_DEFAULT_PARAMS_GET = "eeprom_default_params_get";
            public const string EEPROM_PARAMS_SET = "eeprom_params_set";
            public const string EEPROM_PARAMS_GET_1 = "eeprom_params_get_1";
            public const string ROBOT_OPERATION_INFORMATION_GET = "robot_operation_information_get";
            public const string ROM_MEMORY_TEST = "rom_memory_test";
        }

        public class ApiMessageCommandType
        {
            public string Name;
            public int Api_message_id;
            public List<string> Result_Values;
            public List<ApiMessageParameterType> Parameters;
            public List<ApiMessageCommandType> Sub_api_command;
            /// <summary>
            /// Omitted optional lists stay null rather than empty, so readers must null-check
            /// Result_Values, Parameters and Sub_api_command. Sub_api_command nests the same type
            /// to form a tree.
            /// </summary>
            public ApiMessageCommandType(string name, int api_message_id, List<string> result_Values = null,
                List<ApiMessageParameterType> parameters = null, List<ApiMessageCommandType> sub_api_command = null)
            {
                Name = name;
                Api_message_id = api_message_id;
                Parameters = parameters;
                Result_Values = result_Values;
                Sub_api_command = sub_api_command;
            }
        }

        public class ApiMessageParameterType
        {
            public string Name;
            public ParameterType Type;
            public ParameterOptions Parameter_value_type;
            public Dictionary<string, int> Values;
            /// <summary>
            /// Default_value and Min_value are int? while Max_value is long?, so only the upper
            /// limit can exceed int.MaxValue; null in any of them means no value was given.
            /// </summary>
            public int? Default_value;
            public int? Min_value;
            public long? Max_value;
            public int Calculated_value;
            public bool Save_only_changes;
            public bool extend_this_values;
            public enum ParameterOptions
            {
                Value,
                List,
                Bool,
                Bitmap,
                TimeSpan,
                Table
            }

            public enum ParameterType
            {
                Byte,
                Short,
                Long
            }

            /// <summary>
            /// Sets Calculated_value to 0, Save_only_changes to true and extend_this_values to
            /// false for every instance; Values is filled only when both name and value lists are
            /// passed.
            /// </summary>
            public ApiMessageParameterType(string name, ParameterType parameter_type, ParameterOptions options = ParameterOptions.Value,
                List<String> list_names = null, List<int> list_values = null,
                int? default_value = null, int? min_value = null, long? max_value = null, int? max_length = null)
            {
                Name = name;
                Type = parameter_type;
                Parameter_value_type = options;
                // Names and values are paired by position. For names ["Off","On"] and values [0,1]
                // the result is {"Off":0,"On":1}. Extra values are ignored, fewer values than
                // names throws ArgumentOutOfRangeException, and duplicate names throw
                // ArgumentException from ToDictionary. Otherwise Values stays null.
                if (list_names != null & list_values != null)
                    Values = list_names.Select((k, i) => new { k, v = list_values[i] }).ToDictionary(x => x.k, x => x.v);
                Default_value = default_value;
                Min_value = min_value;
                // max_length wins when given: max_value 100 with max_length 20 stores 20; without
                // max_length, 100 is stored.
                Max_value = max_length ?? max_value;
                Calculated_value = 0;
                Save_only_changes = true;
                extend_this_values = false;
            }
        }
        #endregion

        public class RobotUserMessageType
        {
            public RobotType Robot_type;
            public RobotMessageType Message_type;
            public int Message_id;
            public string Message;
            /// <summary>
            /// Defaults to robot type None, a User_message category, id 0 and empty text.
            /// </summary>
            public RobotUserMessageType()
            {
                Robot_type = RobotType.None;
                Message_type = RobotMessageType.User_message;
                Message_id = 0;
                Message = string.Empty;
            }
        }

        public class RobotEdgeEndReasonType
        {
            public int Id;
            public string Edge_end_reason;
        }
        #region Robot
        public enum RobotMessageType
        {
            User_message,
            System_failure,
            Stop_reason
        }

        /// <summary>
        /// None is 0 and the default; RS to RK are 1 to 4, matching AllDevices.
        /// </summary>
        public enum RobotType
        {
            None,
            RS_robot,
            RC_robot,
            RX_robot,
            RK_robot
        }

        /// <summary>
        /// NONE is last, so default(RobotCpuMemorySize) is M384KB, not NONE; the constructors shown
        /// set M512KB explicitly.
        /// </summary>
        public enum RobotCpuMemorySize
        {
            M384KB,
            M512KB,
            NONE
        }
        #endregion

        #region Zones
        /// <summary>
        /// Three separated zones plus four subzones make ZONE_ALL_ZONE_NUMBER = 7, the length of
        /// Zone_name and the member count of Zones.
        /// </summary>
        public const int ZONE_SEPARATED_ZONE_NUMBER = 3;
        public const int ZONE_MAIN_SUBZONE_NUMBER = 4;
        public const int ZONE_ALL_ZONE_NUMBER = 7;
        /// <summary>
        /// Three DS markers plus ten misc markers make MARKER_NUMBER = 13, one less than
        /// marker_name's length because of its trailing "None".
        /// </summary>
        public const int MARKER_DS_NUMBER = 3;
        public const int MARKER_MISC_NUMBER = 10;
        public const int MARKER_NUMBER = 13;

        /// <summary>
        /// Same order as Zone_name, so a member's int value indexes its display name.
        /// </summary>
        public enum Zones
        {
            Main_Zone,
            Zone_A,
            Zone_B,
            Subzone_1,
            Subzone_2,
            Subzone_3,
            Subzone_4
        }
        #endregion

        public enum ImageType
        {
            Operation_status,
            Active_zone,
            Data_history_schema_charging_status,
            Data_history_schema_depart,
            Data_history_schema_operation_starting_mode,
            Data_history_schema_wire_distance
        }


        #region ENUMS
        /// <summary>
        /// No_connection is 0, so an unset connection field reads as having none.
        /// </summary>
        public enum ConnectionType
        {
            No_connection,
            Serial_port,
            Ble,
            Http_client
        }

        public enum ResultType
        {
            Numeric,
            String,
            Object,
            Test_result,
            Selected_button
        }

        /// <summary>
        /// Recived_value is 0 and is what TestResultType's constructor selects.
        /// </summary>
        public enum ResultAnalizeFunction
        {
            Recived_value,
            Min_value,
            Max_value,
            Avg_value,
            Delta,
            Added_value
        }

        public enum TestRestAnalizeFunctions
        {
            Get_value,
            Get_Min_value,
            Get_Max_value
        }

        public enum CommandFunctions
        {
            Sub_test,
            User_message,
            User_question,
            Api,
            Save_configuration_parameter,
            Read_configuration_parameter
        }

        public enum TestResultFunctions
        {
            Between_Thresholds,
            Wait_for_value,
            Equal_to_value
        }

        /// <summary>
        /// Unknown is the enum default and TestType starts in it, while commands and results are
        /// constructed in Init; code that checks for a fresh state has to expect either one.
        /// </summary>
        public enum TestState
        {
            Unknown,
            Init,
            InProgress,
            Pass,
            Fail,
            Finish_Success,
            Finish_Fail,
            Canceled,
            TimeOut
        }

        public enum DeviceType
        {
            Robot,
            Ate,
            Docking_station,
            Mulitimeter,
            Gsm
        }

        /// <summary>
        /// None is 0 and is what TestCommandType sets for both button fields; TimeOut is a value,
        /// not a clicked button.
        /// </summary>
        public enum DialogsUserButton
        {
            None,
            Ok,
            Cancel,
            Yes,
            No,
            Skip,
            Retry,
            Continue,
            Reselect,
            TimeOut
        }

        /// <summary>
        /// The Description attributes carry display text that can be read by reflection; the enum
        /// values stay Next = 0, End = 1, Custom = 2.
        /// </summary>
        public enum NextCommandType
        {
            [Description("Go To Next Command")]
            Next,
            [Description("Finish Test")]
            End,
            [Description("Select Next Command By Id")]
            Custom
        }

        public enum DealerDetails
        {
            logo_path
        }
        #endregion

        #endregion

        #region Message commands strings
        public const int API_MSG_PREAMBLE = 170;

        /// <summary>
        /// Header layout by byte offset: start byte at 0, size at 1, message type at 2, message id
        /// at 3, and the two indication bytes at 4 and 5. Payload fields therefore begin at 6.
        /// </summary>
        public const int COM_PACKET_INDEX_START_BYTE = 0;
        public const int COM_PACKET_INDEX_MESSAGE_SIZE = 1;
        public const int COM_PACKET_INDEX_MESSAGE_TYPE = 2;
        public const int COM_PACKET_INDEX_MESSAGE_ID = 3;

        // Indications
        public const int COM_PACKET_INDEX_INDICATION_1 = 4;
        public const int COM_PACKET_INDEX_INDICATION_2 = 5;

        // API messages
        public const int API_MSG_TYPE_A2D_INDEX_A2D_READING_NUMBER = 6;
        public const int API_MSG_TYPE_A2D_INDEX_A2D_READINGS = 7;
        public const int API_MSG_TYPE_BIT_INDEX_BIT_RESULT = 6;
        public const int API_MSG_TYPE_EEPROM_PARAM_GET_INDEX_PARAM_VALUE = 6;
        /// <summary>
        /// These three have no INDEX in their names; DEBUG_STR and DEBUG_DATA supply the values of
        /// the DebugMessages enum below.
        /// </summary>
        public const int API_MSG_TYPE_REAL_TIME_GRAPH = 7;
        public const int API_MSG_TYPE_DEBUG_STR = 9;
        public const int API_MSG_TYPE_DEBUG_DATA = 10;
        //MEssages Type
        //General Parameters
        public const byte API_MSG_TYPE_UART = 30;
        public const byte API_MSG_TYPE_MOBILE_APPLICATION = 31;
        public const byte API_MSG_TYPE_BLUETOOTH = 32;

        //Robot Configuration
        public const int API_MSG_TYPE_ROBOT_CONFIGURATION = 15;
        public const int OLD_BIT_TEST_SIZE = 8;
        public const byte COMMUNICATION_CONNECTOR_KEEP_ALIVE_TIME = 60;

        /// <summary>
        /// Debug_string is 9 and Debug_number is 10. A cast of any other int to DebugMessages still
        /// succeeds but matches no named member, so switch statements need a default branch.
        /// </summary>
        public enum DebugMessages { Debug_string = API_MSG_TYPE_DEBUG_STR, Debug_number = API_MSG_TYPE_DEBUG_DATA }
        public enum ApiMessages { Ping = API_MSG_TYPE_BLUETOOTH }
        /// <summary>
        /// ID is 0 and Result is 1.
        /// </summary>
        public enum Response { ID, Result }
        #endregion

        #region Global constants
        #region Message bit flags
        // HANDLE
        public const int HANDLE_STATE_CLEAR = 0;
        public const int HANDLE_STATE_LIFT = 1;
        public const int HANDLE_STATE_PRESS = 2;

        // BUMPER
        public const int BUMPER_STATE_CLEAR = 0;
        public const int BUMPER_STATE_LEFT = 1;
        public const int BUMPER_STATE_RIGHT = 2;
        public const int BUMPER_STATE_FRONT = 3;
        #endregion

        #region CHARGE STAGE
        // base station charge
        public const int CHARGE_STAGE_INIT = 1;
        public const int CHARGE_STAGE_CHARGE_START = 2;
        public const int CHARGE_STAGE_BATTERY_DEAD = 3;
        public const int CHARGE_STAGE_CHARGE_1 = 4;
        public const int CHARGE_STAGE_CHARGE_2 = 5;
        public const int CHARGE_STAGE_CHARGE_3 = 6;
        public const int CHARGE_STAGE_CHARGE_END = 7;
        public const int CHARGE_STAGE_PROBLEM_START = 8;
        public const int CHARGE_STAGE_PROBLEM_CHARGE_VOLT = 9;
        public const int CHARGE_STAGE_PROBLEM_CHARGE_CURRENT = 10;
        public const int CHARGE_STAGE_PROBLEM_END = 11;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_START = 12;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TRIGGER_1 = 13;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TRIGGER_2 = 14;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_CHARGE_SOURCE_1 = 15;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_CHARGE_SOURCE_2 = 16;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_CHARGE_VOLT_ON = 17;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_INIT = 18;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_1 = 19;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_2 = 20;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_3 = 21;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_4 = 22;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_5 = 23;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_6 = 24;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_ANALYZE = 25;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_SUCCESS = 26;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_FAILURE = 27;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_ITERATION_1 = 28;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_ITERATION_2 = 29;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_END = 30;

        // factory charge
        public const int CHARGE_STAGE_BATTERY_DISCHARGE = 31;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_START = 32;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_INIT = 33;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_WAIT_1 = 34;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_WAIT_2 = 35;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_PERFORM = 36;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_COMPLETE = 37;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_END = 38;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_START = 39;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_INIT = 40;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_WAIT = 41;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_PERFORM = 42;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_COMPLETE = 43;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_END = 44;
        #endregion

        #region Eeprom String
        /// <summary>
        /// 0xFF and 0xFE are the two largest byte values, so both fit one byte.
        /// </summary>
        public enum EepromStringIdType
        {
            eeprom_string_index = 0xFF,
            fixed_eeprom_string_id = 0xFE
        }
        #endregion

        #region Background
        /// <summary>
        /// Start is 0 and Finish is 12; values follow the declared order.
        /// </summary>
        public enum BackgroundThreadState
        {
            Start,
            Search_robot_configuration,
            Download_files,
            Get_settings,
            Renew_network_connection,
            Insert_new_traslations,
            Download_files_tamlates,
            Download_loacl_db,
            Download_stm_files,
            Install_ble_drivers,
            Install_dongle_drivers,
            Save_debug_param,
            Finish
        }

        public enum ProcesState
        {
            init,
            in_process,
            file_download,
            burn,
            finish
        }

        public enum FakeButtons
        {
            go,
            cancel,
            up,
            down,
            stop
        }

        public enum SignalTypes
        {
            A,
            B,
            C
        }
        #endregion

        #region sql server constant
        public class DBComplexStringParse
        {
            public List<int> range1;
            public List<int> range2;
            /// <summary>
            /// Both lists are created empty, so callers can Add without null checks.
            /// </summary>
            public DBComplexStringParse()
            {
                range1 = new List<int>();
                range2 = new List<int>();
            }
        }
        #endregion

        #region Smart bits

        /// <summary>
        /// Shared tables that start empty rather than null, so iterating them before loading yields
        /// nothing instead of throwing.
        /// </summary>
        public static List<BitTestInputParam> Bit_input_params_table = new List<BitTestInputParam>();
        public static List<BitTestOutputParam> Bit_output_params_table = new List<BitTestOutputParam>();
        public static List<BitTestErrorMessage> Bit_error_messages_table = new List<BitTestErrorMessage>();
        /// <summary>
        /// Input and output limits are 50 each.
        /// </summary>
        public const int SMART_TEST_MAX_INPUT_PARAM = 50;
        public const int SMART_TEST_MAX_OUTPUT_PARAM = 50;
        public static List<int> Bit_test_errors_bit = new List<int>();
        public static List<string> Bit_errors_messages = new List<string>();
        public static List<string> Bit_warnings_messages = new List<string>();


        #region Bit Classes
        public class BitTestErrorMessage
        {
            public int robot_type;
            public int test_id;
            public int error_bit_number;
            public string message;
            /// <summary>
            /// Defaults: robot type and test id 0, bit number 0, empty message.
            /// </summary>
            public BitTestErrorMessage()
            {
                robot_type = 0;
                test_id = 0;
                error_bit_number = 0;
                message = string.Empty;
            }
        }
        public class BitTestOutputParam
        {
            public int robot_type;
            public int test_id;
            public string test_name;
            public List<string> output_param_names;
            /// <summary>
            /// Starts with an empty name list rather than null.
            /// </summary>
            public BitTestOutputParam()
            {
                robot_type = 0;
                test_id = 0;
                test_name = string.Empty;
                output_param_names = new List<string>();
            }
        }
        public class BitTestInputParam
        {
            public class InputParam
            {
                public string param_name;
                public int param_value;
                /// <summary>
                /// A plain name and value pair; both arguments are stored as given.
                /// </summary>
                public InputParam(string name, int value)
                {
                    param_name = name;
                    param_value = value;
                }
            }
            public int robot_type;
            public int test_id;
            public string test_name;
            public int software_release_id;
            public int software_test_id;
            public int mainboard_id;
            public int api_version_id;
            public List<InputParam> input_params;
            /// <summary>
            /// Every id starts at 0 and the input list empty.
            /// </summary>
            public BitTestInputParam()
            {
                robot_type = 0;
                test_id = 0;
                test_name = string.Empty;
                software_release_id = 0;
                software_test_id = 0;
                mainboard_id = 0;
                api_version_id = 0;
                input_params = new List<InputParam>();
            }
        }
        #endregion
        #endregion
        #region Analize Data Base
        /// <summary>
        /// Start empty; filled by code that reads the database.
        /// </summary>
        public static List<RobotModel> Robot_models_table = new List<RobotModel>();
        public static List<SoftwareVerions> Software_version_table = new List<SoftwareVerions>();
        #region database Class
        public class RobotModel
        {
            public int robot_type;
            public int model_id;
            public string model_name;
            public string product_line_name;
            /// <summary>
            /// Only the two strings are set; robot_type and model_id keep the int default 0.
            /// </summary>
            public RobotModel()
            {
                model_name = string.Empty;
                product_line_name = string.Empty;
            }
        }

        public class SoftwareVerions
        {
            public int Robot_type;
            public int Configuration;
            public System.Collections.Generic.List<int> Mainboard_versions;
            public string Software_version_path;

            public int software_version_release_id;
            public int software_version_test_id;
            public System.Collections.Generic.List<string> esb;
            public string comments;
            public Nullable<int> Rom_crc;
            public RobotCpuMemorySize cpu_memory_size;

            /// <summary>
            /// Rom_crc starts null, meaning no CRC recorded, and cpu_memory_size starts M512KB
            /// rather than the enum default M384KB.
            /// </summary>
            public SoftwareVerions()
            {
                Robot_type = 0;
                Configuration = 0;
                Mainboard_versions = new System.Collections.Generic.List<int>();
                Software_version_path = string.Empty;

                software_version_release_id = 0;
                software_version_test_id = 0;
                esb = new List<string>();
                comments = string.Empty;
                Rom_crc = null;
                cpu_memory_size = RobotCpuMemorySize.M512KB;
            }
        }

        #endregion
        #endregion
        #region Tests

        /// <summary>
        /// Null until assigned, unlike the Bit_ and Robot_models_ tables, which start empty.
        /// </summary>
        public static List<TestType> Tests_type_table;

        #region Tests Classes

        public class TestType
        {
            public int Test_id;
            public string Test_name;
            public int Robot_type;
            public System.Collections.Generic.List<int> Robot_configuration;
            public int Software_release_id;
            public int Software_test_id;
            public int Mainboard_id;
            public int Api_version_id;
            public string Button_text;
            public string Button_image_path;
            public bool Show_in_tests;
            public bool Show_in_calibrations;
            public bool Show_in_bit_test;
            public bool Show_in_bit_calibration;
            public string Test_image_path;
            public string Test_message;
            public bool Show_on_debug_mode;
            public bool Show_on_beta_version;
            public bool Show_on_release_version;
            public bool Show_on_dev_version;
            public int Required_loops;
            public TimeSpan Required_time;
            public int Indication_id;
            public TestCommandType Current_command;
            public TestState Test_state;
            public List<TestCommandType> Test_commands;
            public List<TestTreeType> Test_tree;
            public List<TestDeviceType> Devices;
            public List<TestType> Sub_tests;
            /// <summary>
            /// Robot_configuration is left null while the other lists start empty. Current_command
            /// is a separate placeholder object, not an element of Test_commands.
            /// </summary>
            public TestType()
            {
                Current_command = new TestCommandType();
                Test_id = 0;
                Test_name = string.Empty;
                Robot_type = 0;
                Robot_configuration = null;
                Software_release_id = 0;
                Software_test_id = 0;
                Mainboard_id = 0;
                Api_version_id = 0;
                Button_text = string.Empty;
                Button_image_path = string.Empty;
                Show_in_tests = false;
                Show_in_calibrations = false;
                Show_in_bit_test = false;
                Show_in_bit_calibration = false;
                Show_on_debug_mode = false;
                Show_on_beta_version = false;
                Show_on_release_version = false;
                Show_on_dev_version = false;
                Test_image_path = string.Empty;
                Test_message = string.Empty;
                Required_loops = 0;
                Required_time = new TimeSpan();
                Indication_id = 0;
                Test_commands = new List<TestCommandType>();
                Test_state = TestState.Unknown;
                Test_tree = new List<TestTreeType>();
                Devices = new List<TestDeviceType>();
                Sub_tests = new List<TestType>();
            }
        }

        public class TestCommandType
        {
            public int Test_id;
            public int Command_id;
            public int Loop_id;
            public CommandFunctions Command_function;
            public string Command_name;
            public int Device_id;
            public int Api_message_id;
            public int Api_message_type;
            /// <summary>
            /// A byte, so sub-type values must be 0 to 255.
            /// </summary>
            public byte Sub_api_message_type;
            public bool Wait_for_result;
            public int Internal_test_id;
            public int Internal_command_id;
            public string Parameters;
            public string User_message;
            public string Image_path;
            public int Pass_next_command;
            public string Fail_next_command;
            public string Pass_user_message;
            public string Pass_Image_Path;
            public string Fail_user_message;
            public string Fail_Image_Path;
            public DialogsUserButton Ok_button_text;
            public DialogsUserButton Cancel_button_text;
            public int Max_communication_retry;
            public int Delay;
            public bool Is_cancel_button_stop_test;
            public List<TestResultType> Test_Results;
            public TestState Internal_test_result;
            public TestState Command_state;
            public TestDeviceType Device_type;
            public Object Command_View;
            /// <summary>
            /// Loop_id and Max_communication_retry start at 1, not 0. Pass_next_command is an int
            /// while Fail_next_command is a string. Device_type is a fresh TestDeviceType, and
            /// Command_View is left null.
            /// </summary>
            public TestCommandType()
            {
                Test_id = 0;
                Command_id = 0;
                Loop_id = 1;
                Command_function = CommandFunctions.Sub_test;
                Command_name = string.Empty;
                Device_id = 0;
                Api_message_id = 0;
                Api_message_type = 0;
                Sub_api_message_type = 0;
                Wait_for_result = false;
                Internal_command_id = 0;
                Internal_test_id = 0;
                Parameters = string.Empty;
                User_message = string.Empty;
                Image_path = string.Empty;
                Pass_next_command = 0;
                Fail_next_command = string.Empty;
                Pass_user_message = string.Empty;
                Pass_Image_Path = string.Empty;
                Fail_user_message = string.Empty;
                Fail_Image_Path = string.Empty;
                Ok_button_text = DialogsUserButton.None;
                Cancel_button_text = DialogsUserButton.None;
                Max_communication_retry = 1;
                Delay = 0;
                Is_cancel_button_stop_test = false;
                Test_Results = new List<TestResultType>();
                Device_type = new TestDeviceType();
                Internal_test_result = TestState.Init;
                Command_state = TestState.Init;
            }
        }

        public class TestResultType
        {
            public int Test_id;
            public int Command_id;
            public string Result_name;
            public int Loop_id;
            public int Result_index;
            public double? Min_expected_value;
            public double? Max_expected_value;
            public List<int> Expected_values;
            public int? Required_value_min;
            public int? Required_value_max;
            public ResultAnalizeFunction Analize_function;
            public int Sampling_time;
            public int Sampling_number;
            public int Sampling_delay;
            public int? Sampling_timeout;
            /// <summary>
            /// dynamic, so member access on it is bound at run time, and a wrong member fails with
            /// RuntimeBinderException rather than at compile time; it starts null.
            /// </summary>
            public dynamic Result_values;
            public TestState Result_state;
            public TestResultFunctions Result_function;
            /// <summary>
            /// Nullable bounds and Sampling_timeout start null, meaning not set; Expected_values
            /// starts empty, loops start at 1, and results default to Between_Thresholds in state
            /// Init.
            /// </summary>
            public TestResultType()
            {
                Test_id = 0;
                Command_id = 0;
                Result_name = string.Empty;
                Result_index = 0;
                Loop_id = 1;
                Min_expected_value = null;
                Max_expected_value = null;
                Expected_values = new List<int>();
                Result_values = null;
                Analize_function = ResultAnalizeFunction.Recived_value;
                Sampling_time = 0;
                Sampling_number = 0;
                Sampling_delay = 0;
                Sampling_timeout = null;
                Required_value_min = null;
                Required_value_max = null;
                Result_state = TestState.Init;
                Result_function = TestResultFunctions.Between_Thresholds;
            }
        }

        public class TestDeviceType
        {
            public int Test_id;
            public int Device_id;
            public DeviceType Device_type;
            public RobotType Robot_type;
            public string Device_name;
            public string Default_com;
            /// <summary>
            /// Defaults to a Robot device of robot type None with empty name and port text.
            /// </summary>
            public TestDeviceType()
            {
                Test_id = 0;
                Device_id = 0;
                Device_type = DeviceType.Robot;
                Robot_type = RobotType.None;
                Device_name = string.Empty;
                Default_com = string.Empty;
            }
        }

        public class TestTreeType
        {
            public int Test_id;
            public int Command_id;
            public int Result_index;
            public TestState Result_status;
            public string Test_Name;
            public string Command_Name;
            public string Result_Name;
            public string Result_value;
            public string Result_min_value;
            public string Result_max_value;

            /// <summary>
            /// Values are stored as text; min and max default to null when a row has no range.
            /// </summary>
            public TestTreeType(int test_id, int command_id, int result_index, TestState result_status, string test_name, string command_name,
                string result_name, string result_value, string result_min_value = null, string result_max_value = null)
            {
                Test_id = test_id;
                Command_id = command_id;
                Result_index = result_index;
                Result_status = result_status;
                Test_Name = test_name;
                Command_Name = command_name;
                Result_Name = result_name;
                Result_value = result_value;
                Result_min_value = result_min_value;
                Result_max_value = result_max_value;
            }
        }
        #endregion

        #region other class and lists
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public static List<SdFileType> Sd_files;

        /// <summary>
        /// None is 0, the default.
        /// </summary>
        public enum SdCardCommand
        {
            None,
            Get_files_name,
            Get_file_content,
            Delete_file,
            Delete_all_files
        }

        public class SdFileType
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public double Size { get; set; }
            public string Content { get; set; }

            /// <summary>
            /// Auto-properties rather than fields; defaults are id 0, empty name and content, size
            /// 0.
            /// </summary>
            public SdFileType()
            {
                Id = 0;
                Name = string.Empty;
                Size = 0;
                Content = string.Empty;
            }
        }

        #region graph class/struct
        public class DateTimeStringPair
        {
            public DateTime DateTime;
            public string String;
            /// <summary>
            /// Stores both arguments as given.
            /// </summary>
            public DateTimeStringPair(DateTime dateTime, string _string)
            {
                DateTime = dateTime;
                String = _string;
            }
        }

        public class GraphType
        {
            public string Title;
            public List<string> X_axis_names;
            public List<Graph> Graphs;

            public class Graph
            {
                public List<Parameter> Parameters;

                /// <summary>
                /// Keeps the caller's list reference, so later changes to that list show up in the
                /// graph.
                /// </summary>
                public Graph(List<Parameter> parameters)
                {
                    Parameters = parameters;
                }
            }

            public class Parameter
            {
                public DateTime X_value_date_time;
                public string X_value_string;
                public double Y_value;
                public string Tooltip;
                /// <summary>
                /// Holds typeof(DateTime) or typeof(string) depending on which constructor ran, so
                /// readers know which X field is filled.
                /// </summary>
                public Type X_axis_type;
                public string Date_time_format;

                /// <summary>
                /// X_value_string stays null on this path; Tooltip defaults to empty text.
                /// </summary>
                public Parameter(DateTime x_value, double y_value, string date_time_format, string tooltip = "")
                {
                    X_axis_type = x_value.GetType();
                    X_value_date_time = x_value;
                    Y_value = y_value;
                    Tooltip = tooltip;
                    Date_time_format = date_time_format;
                }

                /// <summary>
                /// Calls x_value.GetType(), so a null x_value throws NullReferenceException.
                /// X_value_date_time and Date_time_format keep their defaults, and Tooltip defaults
                /// to null here, unlike the DateTime overload.
                /// </summary>
                public Parameter(string x_value, double y_value, string tooltip = null)
                {
                    X_axis_type = x_value.GetType();
                    X_value_string = x_value;
                    Y_value = y_value;
                    Tooltip = tooltip;
                }
            }

            /// <summary>
            /// X_axis_names stays null when not passed; graphs is stored as given.
            /// </summary>
            public GraphType(string title, List<Graph> graphs, List<string> x_axes_name = null)
            {
                Title = title;
                Graphs = graphs;
                X_axis_names = x_axes_name;
            }
        }
        #endregion
        #endregion

        #endregion
        #endregion


        #region Server Settings Information

        /// <summary>
        /// These static fields start null, false or 0 until robot settings are loaded.
        /// </summary>
        public static List<UserSettingType> User_settings_dictionary;
        public static Dictionary<string, int> Telemetry_data_dictionary;
        public static Dictionary<string, int> Eeprom_string_dictionary;
        public static Dictionary<string, int> Analog_data_dictionary;
        public static List<APIEepromParameterType> Eeprom_param_values;
        public static bool Received_all_robot_settings;
        public static int Number_of_eeproms_in_robot;
        public static List<RobotUserMessageType> Robot_user_messages;
        public static List<RobotEdgeEndReasonType> Robot_edge_end_reasons;

        public class UserSettingType
        {
            public int Param_index;
            public string Param_name;
            public long Param_value;
            /// <summary>
            /// Param_value is long, so it can hold values beyond int range.
            /// </summary>
            public UserSettingType(int param_index, string param_name, long param_value)
            {
                Param_index = param_index;
                Param_name = param_name;
                Param_value = param_value;
            }
        }

        public class DealerInfoType
        {
            public string Logo_image_path;
            public string Company_name;
            public string State;
            /// <summary>
            /// All three strings start empty.
            /// </summary>
            public DealerInfoType()
            {
                Logo_image_path = string.Empty;
                Company_name = string.Empty;
                State = string.Empty;
            }
        }

        #region Debug structs
        public class DebugFileDataType
        {
            public string Debug_name;
            public List<DebugFileParamType> Debug_parameters;
            /// <summary>
            /// Starts with an empty name and no parameters.
            /// </summary>
            public DebugFileDataType()
            {
                Debug_name = string.Empty;
                Debug_parameters = new List<DebugFileParamType>();
            }
        }
        public class DebugFileParamType
        {
            public string Name;
            public string Row_id;
            public double Param_id;
            public List<DebugFileParamvaluesType> Values;
            /// <summary>
            /// Param_id is a double while Row_id is a string; both start empty or 0.
            /// </summary>
            public DebugFileParamType()
            {
                Name = string.Empty;
                Row_id = string.Empty;
                Param_id = 0;
                Values = new List<DebugFileParamvaluesType>();
            }
        }
        public class DebugFileParamvaluesType
        {
            public DateTime Timestamp;
            public double Value;
            public string Value_string;

            /// <summary>
            /// Timestamp starts at default(DateTime), the minimum date, and Value at 0.
            /// </summary>
            public DebugFileParamvaluesType()
            {
                Timestamp = new DateTime();
                Value = 0;
                Value_string = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public static ServerSettingsInfo Server_settings;

        public class DebugInfoType
        {
            public class DebugParametersType
            {
                public bool Show_param;
                public string Name;
                public string Value;
                public bool Is_duplicated;
                /// <summary>
                /// Starts hidden, with no name or value, and not marked duplicated.
                /// </summary>
                public DebugParametersType()
                {
                    Show_param = false;
                    Name = string.Empty;
                    Value = string.Empty;
                    Is_duplicated = false;
                }
            }
            public RobotType Robot_type;
            public int Debug_id;
            public string Debug_name;
            public List<DebugParametersType> Debug_data;
            public string Row_prefix;
            public int Debug_row_number;
            public int Debug_row_param_count;
            public string Debug_string;
            public string Debug_gruop_name;
            public string Time_stamp;
            public int Debug_row_count;

            /// <summary>
            /// Robot type None, zero counters and empty strings; Time_stamp is text, not a
            /// DateTime.
            /// </summary>
            public DebugInfoType()
            {
                Robot_type = RobotType.None;
                Debug_id = 0;
                Debug_name = string.Empty;
                Debug_data = new List<DebugParametersType>();
                Row_prefix = string.Empty;
                Debug_row_number = 0;
                Debug_row_param_count = 0;
                Debug_string = string.Empty;
                Debug_gruop_name = string.Empty;
                Time_stamp = string.Empty;
                Debug_row_count = 0;
            }
        }

        public class DebugGraphParameterType
        {
            public class GraphValueType
            {
                public DateTime Timestamp { get; set; }
                public double Value { get; set; }
                /// <summary>
                /// Both values are stored as given.
                /// </summary>
                public GraphValueType(DateTime timestamp, double value)
                {
                    Timestamp = timestamp;
                    Value = value;
                }
            }

            public string Parameter_name;
            public GraphValueType Graph_Value;

            public DebugGraphParameterType(string parameter_name, GraphValueType graph_Value)
            {
                Parameter_name = parameter_name;
                Graph_Value = graph_Value;
            }
        }

        public class DebugSaveType
        {
            public class RowType
            {
                public class Parameter
                {
                    public string Name;
                    public string Value;
                    public bool Is_selected;
                    public Parameter(string name, string value, bool is_selected)
                    {
                        Name = name;
                        Value = value;
                        Is_selected = is_selected;
                    }
                }

                public string Row_name;
                public List<Parameter> Parameters;
                public DateTime Time_stamp;

                /// <summary>
                /// Keeps the caller's parameter list reference.
                /// </summary>
                public RowType(string debug_row_name, List<Parameter> parameters, DateTime timestamp)
                {
                    Row_name = debug_row_name;
                    Parameters = parameters;
                    Time_stamp = timestamp;
                }
            }
            public int Debug_id;
            public string Debug_name;
            public List<RowType> Debug_rows;

            /// <summary>
            /// Keeps the caller's row list reference.
            /// </summary>
            public DebugSaveType(int debug_id, string debug_name, List<RowType> debug_rows)
            {
                Debug_id = debug_id;
                Debug_name = debug_name;
                Debug_rows = debug_rows;
            }
        }

        /// <summary>
        /// Starts empty and is shared by all callers.
        /// </summary>
        public static List<DebugInfoType> Debug_info_Table = new List<DebugInfoType>();
        #endregion

        /// <summary>
        /// Keys are Tuple&lt;TKey1, TKey2&gt;, which compare by their components, so a fresh tuple
        /// built from the same two values finds an entry. After Add(1, "a", x), ContainsKey(1, "a")
        /// is true. These overloads sit beside the inherited single-tuple methods.
        /// </summary>
        public class TwoKeyDictionary<TKey1, TKey2, TValue> : Dictionary<Tuple<TKey1, TKey2>, TValue>
        {
            /// <summary>
            /// Inherits Dictionary.Add behaviour: adding an existing pair throws ArgumentException.
            /// </summary>
            public void Add(TKey1 key1, TKey2 key2, TValue value)
            {
                base.Add(Tuple.Create(key1, key2), value);
            }

            public bool ContainsKey(TKey1 key1, TKey2 key2)
            {
                return base.ContainsKey(Tuple.Create(key1, key2));
            }

            /// <summary>
            /// Getting a missing pair throws KeyNotFoundException; setting adds the pair or
            /// overwrites its value.
            /// </summary>
            public TValue this[TKey1 key1, TKey2 key2]
            {
                get { return base[Tuple.Create(key1, key2)]; }
                set { base[Tuple.Create(key1, key2)] = value; }
            }
        }
        #region local db backup


        public class LocalDatabaseBackupType
        {
            public string Database_initial_catalog;
            public string Table_name;
            public DataTable Table;
            public DateTime Last_modify;

            /// <summary>
            /// Keeps the DataTable reference given; the table is not copied.
            /// </summary>
            public LocalDatabaseBackupType(string database_initial_catalog, string table_name, DataTable table, DateTime last_modify)
            {
                Database_initial_catalog = database_initial_catalog;
                Table_name = table_name;
                Table = table;
                Last_modify = last_modify;
            }
        }

        public class DbTablesType
        {
            public string Db_name;
            public string Table_name;
            public Action<DataTable> Save_table_function;
            public List<string> Column_name_for_sorting;

            /// <summary>
            /// Save_table_function is a callback that receives a DataTable; Column_name_for_sorting
            /// stays null when omitted.
            /// </summary>
            public DbTablesType(string db_name, string table_name, Action<DataTable> save_table_function, List<string> column_name_for_sorting = null)
            {
                Db_name = db_name;
                Table_name = table_name;
                Save_table_function = save_table_function;
                Column_name_for_sorting = column_name_for_sorting;

            }
        }
        #endregion

        #region Requierd functions calss and const
        public class FtpFileInfoType
        {
            public string Path;
            public DateTime Date_time;
            public long Size;

            /// <summary>
            /// Stores the path, time stamp and byte size as given.
            /// </summary>
            public FtpFileInfoType(string path, DateTime date_time, long size)
            {
                Path = path;
                Date_time = date_time;
                Size = size;
            }
        }

        // responce class
        public class ResponseInfoType
        {
            public byte[] packet_id;                 //!< received packet ID
            public APIParametersType[] api_parameters; //!< parameters
            public int api_message_id;                  //!< message type

            /// <summary>
            /// Allocates a two-byte packet id and 600 parameter slots, each filled with its own
            /// APIParametersType, so every index holds an object with parameter 0 and empty text
            /// rather than null. Count() here is LINQ on an array and equals its Length.
            /// </summary>
            public ResponseInfoType()
            {
                packet_id = new byte[2];
                api_message_id = 0;
                api_parameters = new APIParametersType[600];
                for (int a = 0; a < api_parameters.Count(); a++)
                {
                    api_parameters[a] = new APIParametersType();
                }
            }
        }

        public class APIParametersType
        {
            public long parameter;              //!< parameter value
            public string parameter_string;

            /// <summary>
            /// Value 0 and empty text.
            /// </summary>
            public APIParametersType()
            {
                parameter = 0;
                parameter_string = string.Empty;
            }
        }
        public class APIEepromParameterType
        {
            public string Parameter_name;
            public int Parameter_id;
            public long Parameter_value;
            public long Parameter_default_value;

            /// <summary>
            /// Both the current and the default value start at 0.
            /// </summary>
            public APIEepromParameterType(string name, int id)
            {
                Parameter_name = name;
                Parameter_id = id;
                Parameter_value = 0;
                Parameter_default_value = 0;
            }
        }

        #region Robot Configuration Info variable
        public class RobotConfigurationInfo
        {
            public RobotType Robot_type;
            public int Software_configuration_id;
            public int Robot_configuration;
            public int Software_release_id;
            public int Software_test_id;
            public int Mainboard_version;
            public string Robot_serial_number;
            public string Mainboard_serial_number;
            public string Mainboard_version_name;
            public bool Is_connected;
            public string Software_update_version_path;
            public Nullable<int> Api_version;
            public int Model_id;
            public bool Robot_configuration_recived;
            public Nullable<int> Rom_crc;
            public RobotCpuMemorySize Cpu_memory_size;

            /// <summary>
            /// Api_version and Rom_crc start null and Robot_configuration_recived starts false
            /// until configuration data arrives; Cpu_memory_size starts M512KB.
            /// </summary>
            public RobotConfigurationInfo()
            {
                Robot_type = RobotType.None;
                Software_configuration_id = 0;
                Robot_configuration = 0;
                Software_release_id = 0;
                Software_test_id = 0;
                Mainboard_version = 0;
                Robot_serial_number = string.Empty;
                Mainboard_serial_number = string.Empty;
                Mainboard_version_name = string.Empty;
                Is_connected = false;
                Software_update_version_path = string.Empty;
                Api_version = null;
                Model_id = 0;
                Rom_crc = null;
                Robot_configuration_recived = false;
                Cpu_memory_size = RobotCpuMemorySize.M512KB;
            }
        }
        #endregion

        /// <summary>
        /// 24 hours × 60 minutes = 1440.
        /// </summary>
        public const long TIME_MINUTE_IN_DAY = 1440L;
        public const int ACTIVE_ZONE_NOT_SET_INDEX = 3;
        /// <summary>
        /// 255 is the largest byte value, the "not set" marker for an active zone.
        /// </summary>
        public const int ACTIVE_ZONE_NOT_SET_VALUE = 255;
        /// <summary>
        /// 65535 is the largest unsigned 16-bit value, the "not set" marker for a departure time.
        /// </summary>
        public const int PRGORAM_MOW_DEPARTURE_TIME_NOT_SET = 65535;

        public class LawnOptionsInfo
        {
            public bool program_enable;
            public bool show_program_enable;
            public bool incative_time1_enable;
            public bool incative_time2_enable;
            /// <summary>
            /// Field initializers create these arrays per instance. inactive_days has seven slots,
            /// one per Days member, and program_zones_enabled has eight; all entries start false.
            /// </summary>
            public bool[] inactive_days = new bool[7];
            public TimeSpan inactive_hour_from_1;
            public TimeSpan inactive_hour_to_1;
            public TimeSpan inactive_hour_from_2;
            public TimeSpan inactive_hour_to_2;
            public bool[] program_zones_enabled = new bool[8];
        }

        public class LawnOptionsAlternativeInfo
        {
            public bool program_schedule_on_off;
            /// <summary>
            /// Seven slots per array, one per Days member; mow_time_required entries start null and
            /// active_zones entries start 0.
            /// </summary>
            public bool[] active_days = new bool[7];
            public TimeSpan[] departure_time = new TimeSpan[7];
            public string[] mow_time_required = new string[7];
            public int[] active_zones = new int[7];
        }

        public enum Days
        {
            /// <summary>
            /// Sunday is 0 through Saturday 6, the same numbering as System.DayOfWeek, so an int
            /// cast maps one onto the other.
            /// </summary>
            Sunday,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday
        }


        /// <summary>
        /// Five is the cap on remembered COM ports.
        /// </summary>
        public const int MAX_PORTS_SETTING_TO_SAVE = 5;
        public class ServerSettingsInfo
        {
            public string update_version_baud_rate;
            public List<string> Last_used_com_ports;
            public bool distance_format_feet;
            public bool time_format_twelve_hours;
            public string Dealer_logo_image_path;
            /// <summary>
            /// The empty constructor leaves every field at its default, so Last_used_com_ports and
            /// the strings are null until assigned.
            /// </summary>
            public ServerSettingsInfo()
            {
            }
        }


        // this is the class we are save in the out coming packets queue
        public class OutgoingPacketsQueue
        {
            public class OutgoingPacketsQueueItem
            {
                private const int PRIORITY_VALUE_MAX = 10; // 10 is the highest priority, higher values are clamped to it
                private const int PRIORITY_VALUE_MIN = 0;

                public byte[] Values;
                public int Priority;
                public object Communication;
                public DateTime End_time = new DateTime();

                /// <summary>
                /// Clamps the priority into 0 to 10, so 15 becomes 10 and -2 becomes 0. The ref
                /// parameter only passes a variable; the item keeps a reference to the
                /// communication object it held. End_time at default(DateTime) means no deadline.
                /// </summary>
                public OutgoingPacketsQueueItem(byte[] new_value, ref object new_communication, int new_priority, DateTime new_end_time)
                {
                    Values = new_value;
                    Priority = new_priority;
                    Communication = new_communication;
                    End_time = new_end_time;
                    if (Priority > PRIORITY_VALUE_MAX)
                        Priority = PRIORITY_VALUE_MAX;
                    if (Priority < PRIORITY_VALUE_MIN)
                        Priority = PRIORITY_VALUE_MIN;
                }
            }

            /// <summary>
            /// Public, so code touching it directly bypasses the mutex the methods below use.
            /// </summary>
            public List<OutgoingPacketsQueueItem> m_items = new List<OutgoingPacketsQueueItem>();
            /// <summary>
            /// Starts unsignaled. Each Set releases one waiting thread and then resets, so several
            /// Enqueues before a wait collapse into one signal; a consumer should empty the queue
            /// after waking rather than take one item per signal.
            /// </summary>
            public System.Threading.AutoResetEvent m_outgoing_communication_auto_reset_event = new System.Threading.AutoResetEvent(false);
            /// <summary>
            /// A Mutex is owned by the thread that waited on it and can be re-entered by that
            /// thread; ReleaseMutex must be called from that same thread or it throws
            /// ApplicationException.
            /// </summary>
            private System.Threading.Mutex mutex = new System.Threading.Mutex();
            public int Count
            {
                get
                {
                    // Guards against a null list, so the methods below can use Count without their
                    // own null check.
                    if (m_items == null)
                        return 0;
                    return m_items.Count;
                }
            }

            /// <summary>
            /// A positive new_timeout sets a deadline that many seconds from now: 30 gives Now + 30
            /// s. Zero or the default -1 leave End_time at default(DateTime), which Item_is_timeout
            /// treats as never expiring.
            /// </summary>
            public void Enqueue(byte[] new_value, ref object communication, int new_priority, int new_timeout = -1)
            {
                DateTime new_end_time = new DateTime();
                if (new_timeout > 0)
                {
                    new_end_time = DateTime.Now.AddSeconds(new_timeout);
                }
                // A packet whose bytes equal a queued one is dropped silently; the queued copy
                // keeps its own priority and deadline, and the caller is not told.
                if (Packet_exist(new_value))
                    return;
                OutgoingPacketsQueueItem new_item = new OutgoingPacketsQueueItem(new_value, ref communication, new_priority, new_end_time);
                mutex.WaitOne();
                m_items.Add(new_item);
                // Set runs after the Add and inside the lock, so a consumer woken by it finds the
                // item already in the list.
                m_outgoing_communication_auto_reset_event.Set();
                mutex.ReleaseMutex();
            }

            /// <summary>
            /// Returns the index of the highest Priority, despite the variable name. The comparison
            /// is strict, so the earliest of equal priorities wins: priorities [3, 7, 7, 2] give
            /// index 1. An empty queue returns -1.
            /// </summary>
            public int Index_get_by_priority()
            {
                int i = -1;
                int smallest_priority_value = 0;

                mutex.WaitOne();
                try
                {
                    // & evaluates both sides, but Count already handles a null list, so no
                    // NullReferenceException comes from the right-hand side.
                    if (m_items != null & Count > 0)
                    {
                        smallest_priority_value = m_items[0].Priority;
                        i = 0;
                    }
                    for (int k = 1; k < Count; k++)
                    {
                        int new_priority_value = m_items[k].Priority;
                        if (smallest_priority_value < new_priority_value)
                        {
                            smallest_priority_value = new_priority_value;
                            i = k;
                        }
                    }
                }
                catch (Exception er)
                {
                    // The exception is reported with the method name and not rethrown, so control
                    // reaches ReleaseMutex and the lock is never left held; the index found so far
                    // is returned.
                    Manager.Catch_exception(er, MethodBase.GetCurrentMethod().Name);
                }
                mutex.ReleaseMutex();
                return i;
            }

            // index is the number of the item. we save a lot of time if we could find it before we dequeue it since this is a list we itrate through every time
            public OutgoingPacketsQueueItem Dequeue(int index)
            {
                // An index outside the list, including -1 from an empty queue, returns null, so
                // the result of Index_get_by_priority can be passed straight in and the return
                // null-checked. The lock is released between the two calls, so the index only
                // refers to the same item if no other thread removes items in between.
                OutgoingPacketsQueueItem dequeued_item = null;
                mutex.WaitOne();
                try
                {
                    if (Count > index & index >= 0)
                    {
                        dequeued_item = m_items[index];
                        m_items.RemoveAt(index);
                    }
                }
                catch (Exception er)
                {
                    Manager.Catch_exception(er, MethodBase.GetCurrentMethod().Name);
                }
                mutex.ReleaseMutex();
                return dequeued_item;
            }

            /// <summary>
            /// SequenceEqual compares lengths and then each byte in order, so only identical byte
            /// content counts as a duplicate.
            /// </summary>
            private bool Packet_exist(byte[] new_value)
            {
                mutex.WaitOne();
                try
                {
                    for (int i = 0; i < Count; i++)
                    {
                        byte[] packet_of_item = m_items[i].Values;
                        if (packet_of_item.SequenceEqual(new_value))
                        {
                            // The early return skips the release at the end of the method, so the
                            // mutex is released here before returning.
                            mutex.ReleaseMutex();
                            return true;
                        }
                    }
                }
                catch (Exception er)
                {
                    Manager.Catch_exception(er, MethodBase.GetCurrentMethod().Name);
                }
                mutex.ReleaseMutex();
                return false;
            }

            /// <summary>
            /// An out-of-range index returns false. An item whose End_time is default(DateTime)
            /// never times out. One queued with a 5-second timeout reports true once more than five
            /// seconds have passed since it was enqueued.
            /// </summary>
            public bool Item_is_timeout(int index)
            {
                bool timeout = false;
                if (Count > index & index >= 0)
                {
                    OutgoingPacketsQueueItem item = m_items[index];
                    if (item.End_time != new DateTime() && item.End_time < DateTime.Now)
                    {
                        timeout = true;
                    }
                }
                return timeout;
            }
        }
        #endregion
    }
}
