/*
 * Sets up the RS robot's side of the robot API: one shared RsAPI object, fixed telemetry message
 * id constants and display strings, and global lookup tables that map enum names to numbers.
 * Instance builds the object on its first call through the constructor, which calls
 * Init_parameters. Every later call keeps the same object, re-runs Init_parameters and switches
 * its connection type. Init_parameters rebuilds the static collections in GlobalVariables and the
 * Response_info list from the ApiMessageId, TelemetryIndex, EepromStringId, A2dIndex,
 * EepromParameterId and UserSettingEepromNames enums. Those collections are therefore shared by
 * all code that reads GlobalVariables, and each reset replaces them instead of merging into them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Server
{
    //===========================
    //RS API Class
    //===========================
    public partial class RsAPI : RobotAPI
    {
        /// <summary>
        /// Marked volatile so that a thread reading it outside the lock in Instance sees a fully
        /// constructed object once the reference is non-null.
        /// </summary>
        private static volatile RsAPI instance;
        /// <summary>
        /// Created once when the class is first used. Init_parameters does not clear it, so its
        /// contents survive calls to Instance.
        /// </summary>
        public static List<GlobalVariables.ApiMessageCommandType> ApiMessages = new List<GlobalVariables.ApiMessageCommandType>();
        public static int Robot_bit_test_result;

        //api message ids
        private const int API_MSG_TYPE_RS_TELEMETRY_BUMPER_STATE = 4;
        /// <summary>
        /// Values climb with uneven gaps (for example 57, 61, 65, 69), so each constant is an
        /// independent number and editing one does not shift its neighbours.
        /// </summary>
        private const int API_MSG_TYPE_RS_TELEMETRY_BUMPER_LEFT_READING = 5;
        private const int API_MSG_TYPE_RS_TELEMETRY_BUMPER_RIGHT_READING = 6;
        private const int API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_DROPOFF_STATE = 7;
        private const int API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_DROPOFF_READING = 8;
        private const int API_MSG_TYPE_RS_TELEMETRY_REMOTE_CONTROL_BUTTONS = 9;
        private const int API_MSG_TYPE_RS_TELEMETRY_ROBOT_BUTTONS = 13;
        private const int API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION = 14;
        private const int API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID = 15;
        private const int API_MSG_TYPE_RS_TELEMETRY_HARDWARE_VERSION_ID = 17;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_PWM = 18;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_PWM = 19;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_CURRENT = 20;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT = 22;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_SPEED = 24;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_SPEED = 25;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_OVERCURRENT = 26;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_PWM = 27;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_PWM = 28;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_SPEED = 29;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_SPEED = 31;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_CURRENT = 33;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_CURRENT = 35;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_TEMPERATURE = 37;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_TEMPERATURE = 38;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_OVERCURRENT = 39;
        private const int API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_X = 40;
        private const int API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_Y = 42;
        private const int API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_Z = 44;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_STATE = 46;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_AMPLITUDE = 47;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_RIGHT_AMPLITUDE = 48;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_GAIN = 49;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_SIGNAL_DETECT = 50;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT = 51;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT = 53;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_ODO_ROBOT_HEADING_DIRECTION = 55;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_ODO_ACCUMULATE_DISTANCE = 57;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_ODO_LEFT_TICKS = 61;
        private const int API_MSG_TYPE_RS_TELEMETRY_DRIVE_ODO_RIGHT_TICKS = 65;
        private const int API_MSG_TYPE_RS_TELEMETRY_HUMIDITY_READING = 69;
        private const int API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_ODO_TICKS = 70;
        private const int API_MSG_TYPE_RS_TELEMETRY_HANDLE_STATE = 74;
        private const int API_MSG_TYPE_RS_TELEMETRY_HANDLE_READING = 75;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CAPACITY_MAX = 76;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_VOLT = 77;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_1_VOLT = 79;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_2_VOLT = 81;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_3_VOLT = 83;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_4_VOLT = 85;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_5_VOLT = 87;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_6_VOLT = 89;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_7_VOLT = 91;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_8_VOLT = 93;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_TEMPERATURE = 95;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CAPACITY = 96;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CURRENT = 98;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_STATE = 102;
        private const int API_MSG_TYPE_RS_TELEMETRY_CHARGE_VOLT = 103;
        private const int API_MSG_TYPE_RS_TELEMETRY_CHARGE_CURRENT = 105;
        private const int API_MSG_TYPE_RS_TELEMETRY_CHARGE_PWM = 107;
        private const int API_MSG_TYPE_RS_TELEMETRY_CHARGE_STAGE = 108;
        private const int API_MSG_TYPE_RS_TELEMETRY_CHARGE_SOURCE = 109;
        private const int API_MSG_TYPE_RS_TELEMETRY_TILT_STATE = 110;
        private const int API_MSG_TYPE_RS_TELEMETRY_TILT_ANGLE_VERTICAL = 111;
        private const int API_MSG_TYPE_RS_TELEMETRY_TILT_ANGLE_HORIZONTAL = 113;
        private const int API_MSG_TYPE_RS_TELEMETRY_SLOPE_STATE = 115;
        private const int API_MSG_TYPE_RS_TELEMETRY_SYSTEM_SWITCH_STATE = 116;
        private const int API_MSG_TYPE_RS_TELEMETRY_MAINBOARD_TEMPERATURE = 117;
        private const int API_MSG_TYPE_RS_TELEMETRY_IR_SENSORS = 118;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOTORS_DIRECTION = 119;
        private const int API_MSG_TYPE_RS_TELEMETRY_SYSTEM_SWITCH_VOLTAGE = 120;
        private const int API_MSG_TYPE_RS_TELEMETRY_SYSTEM_TIME = 122;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_RELATIVE_AMPLITUDE = 123;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_RIGHT_RELATIVE_AMPLITUDE = 124;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_ODOMETER_TICKS = 125;
        private const int API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_ODOMETER_TICKS = 129;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CAPACITY_CHARGE = 133;
        private const int API_MSG_TYPE_RS_TELEMETRY_CHARGE_BATTERY_CELL_VOLT_BALANCE = 135;
        private const int API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION_TEST_ID = 136;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE = 137;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE = 141;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE = 145;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE = 147;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE = 149;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE = 151;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_PHASE_SHIFT = 153;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT = 155;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_SENSOR_GAIN = 157;
        private const int API_MSG_TYPE_RS_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN = 159;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_1_ABSOLUTE_VOLT = 161;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_2_ABSOLUTE_VOLT = 163;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_3_ABSOLUTE_VOLT = 165;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_4_ABSOLUTE_VOLT = 167;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_5_ABSOLUTE_VOLT = 169;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_6_ABSOLUTE_VOLT = 171;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_7_ABSOLUTE_VOLT = 173;
        private const int API_MSG_TYPE_RS_TELEMETRY_BATTERY_CELL_8_ABSOLUTE_VOLT = 175;
        private const int API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_HORIZONTAL_RAW = 177;
        private const int API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_VERTICAL_RAW = 179;
        /// <summary>
        /// DATA_SIZE is 181 and MSG_SIZE is 183, two apart. Both are larger than every id above,
        /// the largest of which is 179.
        /// </summary>
        private const int API_MSG_TYPE_RS_TELEMETRY_DATA_SIZE = 181;
        private const int API_MSG_TYPE_RS_TELEMETRY_MSG_SIZE = 183;

        /// <summary>
        /// Returns the one shared RsAPI. On the first call both null checks pass and the
        /// constructor builds it. On any later call the existing object is kept, its tables are
        /// rebuilt by Init_parameters, and Set_Connection_Type receives the new connection_type and
        /// com_port. A second call with a different port therefore reconfigures the same object
        /// rather than creating another.
        /// </summary>
        public static RsAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            if (instance == null)
            {
                // The lock and the second null check together mean that two threads which both saw
                // null above build only one object; the second thread finds it already set.
                lock (lockObj)
                {
                    if (instance == null)
                        instance = new RsAPI(connection_type, com_port);
                }
            }
            else
            {
                // Runs before Set_Connection_Type, so the global tables are rebuilt before the
                // connection changes.
                instance.Init_parameters();
                instance.Set_Connection_Type(connection_type, com_port);
            }
            return instance;
        }

        /// <summary>
        /// Display names in a fixed order, with index 0 being "None"; reordering entries changes
        /// which text each position shows.
        /// </summary>
        private string[] operation_stop_reason_type_name = new string[] {
            "None", "No Start", "Operation Stop", "Operation Halt", "Go To DS", "Charge Problem"
        };

        /// <summary>
        /// Hands out the array itself, not a copy, so a caller that writes into it changes the
        /// names every later reader sees. The overriding getters below behave the same way.
        /// </summary>
        public string[] Operation_stop_reason_type_name
        {
            get
            {
                return operation_stop_reason_type_name;
            }
        }
        /// <summary>
        /// Each override returns one of the private tables declared further down. Field
        /// initializers run before the RobotAPI constructor, so these tables are already filled
        /// even if the base constructor reads the properties.
        /// </summary>
        public override string[] Lawn_options_table_columns
        {
            get
            {
                return lawn_options_table_columns;
            }
        }
        public override string[] Operation_events_log_table_columns
        {
            get
            {
                return operation_events_log_table_columns;
            }
        }
        public override string[] Battery_run_time_log_table_columns
        {
            get
            {
                return battery_run_time_log_table_columns;
            }
        }
        public override string[] Zone_area_name_in_meters
        {
            get
            {
                return zone_area_name_in_meters;
            }
        }
        public override string[] Zone_area_name_in_feet
        {
            get
            {
                return zone_area_name_in_feet;
            }
        }
        public override string[] Language_name
        {
            get
            {
                return language_name;
            }
        }

        /// <summary>
        /// Passes the device type Robot and the robot type RS_robot to the base class. Because this
        /// body sets instance, a direct new RsAPI(...) also replaces the shared object that
        /// Instance returns; Init_parameters then fills the tables.
        /// </summary>
        public RsAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RS_robot, com_port)
        {
            instance = this;
            Init_parameters();
        }

        private string[] lawn_options_table_columns =
        {
            "Zone name", "Active/ Inactive", "Area", "Edge Terminate", "Mowing houres", "Mowing frequency", "Base Station", "Near wire follow",
            "Near Wire Distance", "Islands"
        };

        private string[] operation_events_log_table_columns = {
            "Index", "Operation Date", "Operation Time", "Operation Stop Reason", "Operation Stop Count", "Operation type", "Operation zone"
        };

        private string[] battery_run_time_log_table_columns = {
            "Index", "Date", "Time", "Battery Voltage", "Battery capacity", "Operation Time"
        };

        /// <summary>
        /// Both area tables hold 38 entries and line up by position. Index 0 is "None" in each,
        /// index 1 is "0-50" and "0-500", and index 11 is "500-600" and "5500-6500". Adding or
        /// removing an entry in one table without the other breaks the pairing.
        /// </summary>
        private string[] zone_area_name_in_meters = {
            "None", "0-50", "50-100", "100-150", "150-200", "200-250", "250-300", "300-350", "350-400", "400-450", "450-500", "500-600",
            "600-700", "700-800", "800-900", "900-1000", "1000-1100", "1100-1200", "1200-1300", "1300-1400", "1400-1600", "1600-1800", "1800-2000",
            "2000-2200", "2200-2400", "2400-2600", "2600-2800", "2800-3000", "3000-3200", "3200-3400", "3400-3600", "3600-3800", "3800-4000",
            "4000-4200", "4200-4400", "4400-4600", "4600-4800", "4800-5000"
        };

        /// <summary>
        /// Feet bands are not a fixed multiple of the meter bands. For example, index 4 pairs
        /// "1500-2100" with "150-200", while the meter band widths step from 50 to 100 to 200.
        /// </summary>
        private string[] zone_area_name_in_feet = {
            "None", "0-500", "500-1000", "1000-1500", "1500-2100", "2100-2700", "2700-3200", "3200-3700", "3700-4300",
            "4300-4800", "4800-5500", "5500-6500", "6500-7500", "7500-8500", "8500-9500", "9500-10500", "10500-12000", "12000-13000",
            "13000-14000", "14000-15000", "15000-18000", "18000-20000", "20000-22000", "22000-24000", "24000-26000", "26000-28000",
            "28000-30000", "30000-32000", "32000-34000", "34000-36000", "36000-38000", "38000-40000", "40000-42000", "42000-44000",
            "44000-46000", "46000-48000", "48000-50000", "50000-52000"
        };

        /// <summary>
        /// Fourteen names in alphabetical order, with English split into separate EU and US
        /// entries.
        /// </summary>
        private string[] language_name = {
            "Czech", "Danish", "Dutch", "English-EU", "English-US", "Finnish", "French",
            "German", "Italian", "Norwegian", "Polish", "Russian", "Spanish", "Swedish"
        };

        /// <summary>
        /// Resets every global lookup table and Response_info. Each collection is first replaced
        /// with a new empty one. Without that, the Add calls below would meet keys left from the
        /// previous run, and Dictionary.Add would throw ArgumentException on the second call to
        /// Instance.
        /// </summary>
        private void Init_parameters()
        {
            GlobalVariables.Telemetry_data_dictionary = new Dictionary<string, int>();
            GlobalVariables.Eeprom_string_dictionary = new Dictionary<string, int>();
            GlobalVariables.Analog_data_dictionary = new Dictionary<string, int>();
            GlobalVariables.User_settings_dictionary = new List<GlobalVariables.UserSettingType>();
            GlobalVariables.Eeprom_param_values = new List<GlobalVariables.APIEepromParameterType>();

            Thread.Sleep(10);


            // Cleared and refilled so that position i in the list holds the entry whose
            // api_message_id is i.
            Response_info.Clear();

            // Runs from 0 through the largest ApiMessageId value inclusive, so ids missing from
            // the enum still get a slot. If the largest value were 5, six entries with ids 0 to 5
            // would be added. Max throws InvalidOperationException if the enum has no members.
            for (int i = 0; i <= Enum.GetValues(typeof(ApiMessageId)).Cast<Int32>().Max(); i++)
            {
                GlobalVariables.ResponseInfoType res_info = new GlobalVariables.ResponseInfoType();

                res_info.api_message_id = i;
                Response_info.Add(res_info);

            }

            // Each map goes from a member's name to its number. If two members of one enum shared
            // a value, the same name would come out twice and Dictionary.Add would throw.
            foreach (TelemetryIndex val in Enum.GetValues(typeof(TelemetryIndex)))
            {
                GlobalVariables.Telemetry_data_dictionary.Add(val.ToString(), (int)val);
            }
            foreach (EepromStringId val in Enum.GetValues(typeof(EepromStringId)))
            {
                GlobalVariables.Eeprom_string_dictionary.Add(val.ToString(), (int)val);
            }
            foreach (A2dIndex val in Enum.GetValues(typeof(A2dIndex)))
            {
                GlobalVariables.Analog_data_dictionary.Add(val.ToString(), (int)val);
            }
            // Eeprom_param_values is a list, so a repeated name here is kept rather than rejected.
            foreach (EepromParameterId val in Enum.GetValues(typeof(EepromParameterId)))
            {
                GlobalVariables.Eeprom_param_values.Add(new GlobalVariables.APIEepromParameterType(val.ToString(), (int)val));
            }
            // The loop variable is typed EepromParameterId, so foreach converts each
            // UserSettingEepromNames value to that type. ToString then returns the
            // EepromParameterId name for the same number, or the number in digits if none matches.
            // Every setting starts with value 0.
            foreach (EepromParameterId val in Enum.GetValues(typeof(UserSettingEepromNames)))
            {
                GlobalVariables.User_settings_dictionary.Add(new GlobalVariables.UserSettingType((int)val, val.ToString(), 0));
            }
        }
    }
}
