using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Server
{
    using static GlobalVariables;

    public partial class RcAPI : RobotAPI
    {
        /// <summary>
        /// Written under the double-checked lock in Instance and also by the constructor itself, so
        /// any direct "new RcAPI(...)" replaces the object later handed out by Instance. Marked
        /// volatile so a thread that passes the first null check without taking the lock reads the
        /// latest reference.
        /// </summary>
        private static volatile RcAPI instance;
        public static List<ApiMessageCommandType> ApiMessages;

        #region Constants

        #region RC Telemetry messages IDs

        /// <summary>
        /// Telemetry message IDs, in ascending order with gaps between neighbours (for example 17,
        /// then 19, then 21). A new ID must not reuse a value already listed here.
        /// </summary>
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_FRONT_WHEEL_DROPOFF_STATE = 4; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_FRONT_WHEEL_DROPOFF_READING = 5; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_REMOTE_CONTROL_BUTTONS = 6; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_ROBOT_BUTTONS = 10; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION = 11; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID = 12; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_HARDWARE_VERSION_ID = 14; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_PWM = 15; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_PWM = 16; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_CURRENT = 17; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_CURRENT = 19; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_SPEED = 21; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED = 22; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_OVERCURRENT = 23; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_MOW_PWM = 24; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_MOW_SPEED = 25; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_MOW_CURRENT = 27; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_MOW_TEMPERATURE = 29; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_MOW_OVERCURRENT = 30; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_ACCELEROMETER_X = 31; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_ACCELEROMETER_Y = 33; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_ACCELEROMETER_Z = 35; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_STATE = 37; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_AMPLITUDE = 38; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_AMPLITUDE = 39; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_GAIN = 40; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_SIGNAL_DETECT = 41; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT = 42; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT = 44; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_ODO_ROBOT_HEADING_DIRECTION = 46; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_ODO_ACCUMULATE_DISTANCE = 48; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_ODO_LEFT_TICKS = 52; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DRIVE_ODO_RIGHT_TICKS = 56; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_HUMIDITY_READING = 60; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_FRONT_WHEEL_ODO_TICKS = 61; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CAPACITY_MAX = 65; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_VOLT = 66; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_1_VOLT = 68; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_2_VOLT = 70; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_3_VOLT = 72; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_4_VOLT = 74; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_5_VOLT = 76; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_6_VOLT = 78; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_7_VOLT = 80; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_8_VOLT = 82; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_TEMPERATURE = 84; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CAPACITY = 85; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CURRENT = 87; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_STATE = 91; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_CHARGE_VOLT = 92; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_CHARGE_CURRENT = 94; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_CHARGE_PWM = 96; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_CHARGE_STAGE = 97; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_CHARGE_SOURCE = 98; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_TILT_STATE = 99; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_TILT_ANGLE_VERTICAL = 100; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_TILT_ANGLE_HORIZONTAL = 102; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_SLOPE_STATE = 104; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_SYSTEM_SWITCH_STATE = 105; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_MAINBOARD_TEMPERATURE = 106; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BUMPER_STATE = 107; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_MOTORS_DIRECTION = 108; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_SYSTEM_SWITCH_VOLTAGE = 109; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_SYSTEM_TIME = 111; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_RELATIVE_AMPLITUDE = 112; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_RELATIVE_AMPLITUDE = 113; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_MOW_ODOMETER_TICKS = 114; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CURRENT_CHARGE = 118; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_CHARGE_BATTERY_CELL_VOLT_BALANCE = 120; 
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_TEST_ID = 121; 

        /// <summary>
        /// The second block carries on from 122 up to 160 at steady steps of 2 or 4. New entries
        /// should keep to the ascending order.
        /// </summary>
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE = 122;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE = 126;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE = 130;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE = 132;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE = 134;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE = 136;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_PHASE_SHIFT = 138;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT = 140;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_SENSOR_GAIN = 142;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN = 144;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_1_ABSOLUTE_VOLT = 146;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_2_ABSOLUTE_VOLT = 148;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_3_ABSOLUTE_VOLT = 150;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_4_ABSOLUTE_VOLT = 152;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_5_ABSOLUTE_VOLT = 154;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_6_ABSOLUTE_VOLT = 156;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_7_ABSOLUTE_VOLT = 158;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_8_ABSOLUTE_VOLT = 160;

        /// <summary>
        /// These two values are the largest in the block and sit just past the last cell ID (160).
        /// Adding an ID above 160 means revisiting both.
        /// </summary>
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_DATA_SIZE = 162;
        private const Int32 API_MSG_TYPE_RC_TELEMETRY_MSG_SIZE = 164;

        #endregion RC Telemetry messages IDs

        #endregion Constants

        /// <summary>
        /// Return instance of rc api
        /// </summary>
        /// <param name="connection_type">
        /// Type of connection
        /// </param>
        /// <param name="com_port">
        /// Com port
        /// </param>
        public static RcAPI Instance(ConnectionType connection_type, string com_port = null)
        {
            // First check without the lock, so callers after creation skip the lock entirely. Only
            // the thread that finds the field still null inside the lock builds the object.
            if (instance == null)
            {
                // The lock makes construction happen at most once when several threads call
                // Instance at the same time.
                lock (lockObj)
                {
                    // Checked again inside the lock because another thread may have created the
                    // instance while this one was waiting. That thread then returns the new object
                    // without re-running the reset in the else branch.
                    if (instance == null)
                    {
                        // The constructor already runs Init_parameters, so a freshly created
                        // object needs no extra reset here.
                        instance = new RcAPI(connection_type, com_port);
                    }
                }
            }
            else
            {
                // A later call resets the existing object instead of building a new one. All
                // lookup tables are rebuilt and Response_info is emptied and refilled, so earlier
                // response state is lost.
                instance.Init_parameters();
                // Switched after the reset, so the object ends up on the connection type and port
                // given by this latest call, not by the first one.
                instance.Set_Connection_Type(connection_type, com_port);
            }

            // Every caller gets the same object, whichever branch ran.
            return instance;
        }

        /// <summary>
        /// Return lawn options table columns
        /// </summary>
        private string[] lawn_options_table_columns = {
             "Zone name",
             "Active/ Inactive",
             "Area",
             "Edge Terminate",
             "Mowing houres",
             "Mowing frequency",
             "Base Station",
             "Near wire follow",
             "Near Wire Distance Max",
             "Near Wire Distance Min",
             "Islands",
             "Edge enable"
        };

        /// <summary>
        /// Return lawn options table columns
        /// </summary>
        public override string[] Lawn_options_table_columns
        {
            // Returns the field's array itself, not a copy, so a caller that changes an element
            // changes what every later caller sees.
            get { return this.lawn_options_table_columns; }
        }

        /// <summary>
        /// Zone no. of area in square meters
        /// </summary>
        private string[] zone_area_name_in_meters = {
                                "None",
                                "0-50",
                                "50-100",
                                "100-150",
                                "150-200",
                                "200-250",
                                "250-300",
                                "300-350",
                                "350-400",
                                "400-450",
                                "450-500",
                                "500-600",
                                "600-700",
                                "700-800",
                                "800-900",
                                "900-1000",
                                "1000-1100",
                                "1100-1200",
                                "1200-1300",
                                "1300-1400",
                                "1400-1600",
                                "1600-1800",
                                "1800-2000",
                                "2000-2200",
                                "2200-2400",
                                "2400-2600",
                                "2600-2800",
                                "2800-3000",
                                "3000-3200",
                                "3200-3400",
                                "3400-3600",
                                "3600-3800",
                                "3800-4000",
                                "4000-4200",
                                "4200-4400",
                                "4400-4600",
                                "4600-4800",
                                "4800-5000"};

        /// <summary>
        /// 38 entries, where index 0 is "None" and 1 to 37 are ranges. The steps are 50 up to 500,
        /// then 100 up to 1400, then 200 up to 5000. Index 1 is "0-50" and index 37 is "4800-5000".
        /// </summary>
        public override string[] Zone_area_name_in_meters
        {
            // Same array instance on every read, so element edits are shared.
            get { return this.zone_area_name_in_meters; }
        }

        /// <summary>
        /// Zone no. of area in square feet
        /// </summary>
        private string[] zone_area_name_in_feet = {
                                "None",
                                "0-500",
                                "500-1000",
                                "1000-1500",
                                "1500-2100",
                                "2100-2700",
                                "2700-3200",
                                "3200-3700",
                                "3700-4300",
                                "4300-4800",
                                "4800-5500",
                                "5500-6500",
                                "6500-7500",
                                "7500-8500",
                                "8500-9500",
                                "9500-10500",
                                "10500-12000",
                                "12000-13000",
                                "13000-14000",
                                "14000-15000",
                                "15000-18000",
                                "18000-20000",
                                "20000-22000",
                                "22000-24000",
                                "24000-26000",
                                "26000-28000",
                                "28000-30000",
                                "30000-32000",
                                "32000-34000",
                                "34000-36000",
                                "36000-38000",
                                "38000-40000",
                                "40000-42000",
                                "42000-44000",
                                "44000-46000",
                                "46000-48000",
                                "48000-50000",
                                "50000-52000"};

        /// <summary>
        /// Also 38 entries, with index 0 "None", kept in step with the metre list. Index 1 is
        /// "0-500" beside "0-50", and index 37 is "50000-52000" beside "4800-5000". Adding or
        /// removing a row in only one of the two arrays would shift every later index out of line.
        /// </summary>
        public override string[] Zone_area_name_in_feet
        {
            // Same array instance on every read, so element edits are shared.
            get { return this.zone_area_name_in_feet; }
        }

        /// <summary>
        /// Languages name
        /// </summary>
        private string[] language_name = {
                                "US",
                                "EU"};

        /// <summary>
        /// Two entries, so index 0 gives "US" and index 1 gives "EU".
        /// </summary>
        public override string[] Language_name
        {
            get { return this.language_name; }
        }

        /// <summary>
        /// Returns a field declared further down. Field initializers run before the constructor
        /// body regardless of their order in the source, so the array is already filled when this
        /// is first read.
        /// </summary>
        public override string[] Operation_events_log_table_columns
        {
            get { return operation_events_log_table_columns; }
        }

        /// <summary>
        /// Same pattern as the operation log columns: a shared array reference, not a copy.
        /// </summary>
        public override string[] Battery_run_time_log_table_columns
        {
            get { return battery_run_time_log_table_columns; }
        }

        /// <summary>
        /// Eight column headers, with "Index" first.
        /// </summary>
        private string[] operation_events_log_table_columns =
        {
            "Index",
            "Operation Date",
            "Operation Day Count",
            "Operation Time",
            "Operation Stop Reason",
            "Operation Stop Count",
            "Operation type",
            "Operation zone"
        };

        /// <summary>
        /// Seven column headers, starting with "Index" like the operation log table.
        /// </summary>
        private string[] battery_run_time_log_table_columns =
        {
            "Index",
            "Date",
            "Day Count",
            "Time",
            "Battery Voltage",
            "Battery capacity",
            "Operation Time"
        };

        /// <summary>
        /// Rc_api constructor
        /// </summary>
        /// <param name="connection_type">
        /// Type of connection
        /// </param>
        /// <param name="com_port">
        /// Com port
        /// </param>
        public RcAPI(ConnectionType connection_type, string com_port = null) : base(connection_type, DeviceType.Robot, RobotType.RC_robot, com_port)
        {
            // Assigned before Init_parameters runs. Instance later stores the same object again,
            // so the two assignments agree when creation goes through Instance.
            instance = this;

            // Fills the name-to-ID tables and the response slots, so the object is usable as soon
            // as construction returns.
            Init_parameters();
        }

        private void Init_parameters()
        {
            // Each collection is replaced with a new empty one instead of cleared. A repeated call
            // therefore starts from nothing, and the Dictionary.Add calls below do not meet keys
            // left from an earlier run, which would throw ArgumentException.
            Telemetry_data_dictionary = new Dictionary<string, Int32>();
            Eeprom_string_dictionary = new Dictionary<string, Int32>();
            Analog_data_dictionary = new Dictionary<string, Int32>();
            User_settings_dictionary = new List<UserSettingType>();
            Eeprom_param_values = new List<APIEepromParameterType>();

            Thread.Sleep(10);

            // Emptied before refilling so a repeated call does not append a second set of entries.
            // That keeps each entry's list position equal to its message id.
            Response_info.Clear();

            // Adds one slot for every integer from 0 up to the largest ApiMessageId value,
            // including numbers the enum skips. This lets Response_info[id] reach the entry for
            // any id. For example, a largest value of 40 gives 41 slots, indexed 0 to 40. The
            // enum's underlying type has to be int for Cast<int> to unbox its values, and an enum
            // with no members would make Max throw.
            for (int i = 0; i <= Enum.GetValues(typeof(ApiMessageId)).Cast<int>().Max(); ++i)
            {
                ResponseInfoType response_info_type = new ResponseInfoType();
                // The slot's id equals its list index, because the list was empty before the loop
                // started.
                response_info_type.api_message_id = i;

                Response_info.Add(response_info_type);
            }

            // Maps each telemetry member name to its numeric value. Enum.GetValues returns one
            // element per member, so two members sharing a value would yield the same name twice
            // and make Add throw.
            foreach (RcAPI.TelemetryIndex enum_id in Enum.GetValues(typeof(RcAPI.TelemetryIndex)))
            {
                Telemetry_data_dictionary.Add(enum_id.ToString(), (Int32)enum_id);
            }

            // Same name-to-value mapping for EEPROM string IDs, with the same need for distinct
            // values.
            foreach (RcAPI.EepromStringId enum_id in Enum.GetValues(typeof(RcAPI.EepromStringId)))
            {
                Eeprom_string_dictionary.Add(enum_id.ToString(), (Int32)enum_id);
            }

            // Same name-to-value mapping for the analog channel indexes, with the same need for
            // distinct values.
            foreach (RcAPI.A2dIndex enum_id in Enum.GetValues(typeof(RcAPI.A2dIndex)))
            {
                Analog_data_dictionary.Add(enum_id.ToString(), (Int32)enum_id);
            }

            // Stored in a list rather than a dictionary, so a repeated name would not throw here.
            // Entries are appended in the order Enum.GetValues returns them, which sorts by value.
            foreach (RcAPI.EepromParameterId enum_id in Enum.GetValues(typeof(RcAPI.EepromParameterId)))
            {
                Eeprom_param_values.Add(new APIEepromParameterType(enum_id.ToString(), (Int32)enum_id));
            }

            // Iterates UserSettingEepromNames but reads each value as an EepromParameterId.
            // ToString therefore returns the EepromParameterId member name for that number, and
            // the first argument is the same integer, since GetHashCode of an int-based enum is
            // its underlying value. For example, a UserSettingEepromNames value of 7 produces the
            // EepromParameterId name for 7.
            foreach (RcAPI.EepromParameterId enum_id in Enum.GetValues(typeof(RcAPI.UserSettingEepromNames)))
            {
                User_settings_dictionary.Add(new UserSettingType(enum_id.GetHashCode(), enum_id.ToString(), 0));
            }
        }
    }
}
