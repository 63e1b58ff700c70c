/*
 * Implements the RK robot's side of the RobotAPI protocol. Incoming telemetry, BIT, EEPROM-string
 * and miscellaneous reply packets are decoded at fixed byte offsets into the Response_info table,
 * and selected values are forwarded to Manager.Robot_info, Manager events and the BIT result
 * handler. Outgoing payloads (BIT start, mow and drive motor commands, SD-card file requests) are
 * built here and sent through Robot_prepare_packet_to_send and Robot_packet_send. The SD-card and
 * BIT exchanges share state between the sending method and the reply handler: Sd_card_command,
 * Selected_file_name and Bit_test_id. A reply is therefore interpreted according to whichever
 * command was set last. The operation and battery log tables are read from cached EEPROM values
 * stored in groups of ten consecutive parameter ids.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO.Ports;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Xml.Serialization;
#endregion

namespace Server
{
    /// <summary>
    /// RobotAPI implementation for the RK robot. The constructor fixes the base device type as
    /// Robot and the robot type as RK_robot. The overrides map the generic base operations onto
    /// this robot's enum ids and packet layouts.
    /// </summary>
    public class RkAPI : RobotAPI
    {
        #region consctructor
        /// <summary>
        /// The connection type and optional COM port are passed straight to the base constructor;
        /// com_port may be null. Init_parameters runs in the body, after the base constructor has
        /// finished, so the lookup tables and Response_info slots are rebuilt before the object is
        /// returned.
        /// </summary>
        public RkAPI(GlobalVariables.ConnectionType connection_type, string com_port = null)
            : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RK_robot, com_port)
        {
            // The static instance is assigned inside the constructor, not only in Instance. Any
            // direct construction therefore replaces the object that Instance returns afterwards.
            instance = this;
            Init_parameters();
        }
        #endregion
        #region private members
        /// <summary>
        /// Declared volatile so that a thread passing Instance's unlocked first null check sees a
        /// fully assigned reference. It is written by the constructor and read by Instance.
        /// </summary>
        private static volatile RkAPI instance;
        /// <summary>
        /// Guards only the creation step in Instance. The path that re-initialises an existing
        /// instance runs without taking this lock.
        /// </summary>
        private static readonly object lockObj = new object();

        /// <summary>
        /// stopWatch - this veribale is used to measure the time from start transmite
        /// until response message from the robot
        /// </summary>
        private Stopwatch stop_watch = new Stopwatch();
        /// <summary>
        /// Header names for the operation events table. Their order must match
        /// OperationEventsLogColumns (Index = 0 through Operation zone = 7), because
        /// Get_operation_events_log_table writes each cell by those enum indexes.
        /// </summary>
        private string[] operation_events_log_table_columns = new string[]
            {"Index","Operation Date","Operation Day Count","Operation Time","Operation Stop Reason",
            "Operation Stop Count","Operation type","Operation zone"};

        /// <summary>
        /// Header names for the battery run-time table. Their order must match
        /// BatteryRunTimeLogColumns, which Get_battery_run_time_log_table uses as cell indexes.
        /// </summary>
        private string[] battery_run_time_log_table_columns = new string[]
            {"Index","Date","Day Count","Time","Battery Voltage","Operation Time"};
        #endregion

        #region telemetry offsets
        /// <summary>
        /// Byte offsets at which each field starts inside an incoming telemetry packet. The gap to
        /// the next constant is the field's width: DRIVE_LEFT_CURRENT at 17 and DRIVE_RIGHT_CURRENT
        /// at 19 leave two bytes, which are read as a ushort. ACCUMULATE_DISTANCE at 48 and
        /// LEFT_TICKS at 52 leave four bytes, which are read with the ulong converter. Each offset
        /// is used independently by Analyze_incoming_telemetry_message, so changing one moves only
        /// that field.
        /// </summary>
        private const int API_MSG_TYPE_RK_TELEMETRY_LIFT_STATE = 4;
        private const int API_MSG_TYPE_RK_TELEMETRY_LIFT_READING = 5;
        /// <summary>
        /// The next field starts at offset 10, leaving four bytes (6 to 9) for this value. The
        /// parser reads them with Convert_byte_array_to_ulong_value.
        /// </summary>
        private const int API_MSG_TYPE_RK_TELEMETRY_REMOTE_CONTROL_BUTTONS = 6;
        private const int API_MSG_TYPE_RK_TELEMETRY_ROBOT_BUTTONS = 10;
        private const int API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_CONFIGURATION = 11;
        private const int API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID = 12;
        private const int API_MSG_TYPE_RK_TELEMETRY_HARDWARE_VERSION_ID = 14;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_PWM = 15;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_PWM = 16;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_CURRENT = 17;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_CURRENT = 19;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_SPEED = 21;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_SPEED = 22;
        /// <summary>
        /// A single byte carrying two flags: bit 0 for the left drive motor and bit 1 for the
        /// right. The parser masks each flag out without shifting it.
        /// </summary>
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT = 23;
        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_PWM = 24;
        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT = 25;
        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_OVERCURRENT = 27;
        private const int API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_X = 28;
        /// <summary>
        /// Besides marking the accelerometer Y field, this constant is passed as the last argument
        /// of Robot_prepare_packet_to_send by the BIT, mow-motor and drive-motor command builders
        /// below.
        /// </summary>
        private const int API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y = 30;
        private const int API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Z = 32;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_STATE = 34;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AMPLITUDE = 35;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AMPLITUDE = 36;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_LEFT = 37;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_RIGHT = 39;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_SIGNAL_DETECT = 41;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT = 42;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT = 44;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION = 46;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE = 48;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS = 52;
        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS = 56;
        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_VOLT = 60;
        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_CURRENT = 62;
        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_STATE = 64;
        private const int API_MSG_TYPE_RK_TELEMETRY_CHARGE_VOLT = 65;
        private const int API_MSG_TYPE_RK_TELEMETRY_CHARGE_CURRENT = 67;
        private const int API_MSG_TYPE_RK_TELEMETRY_CHARGE_PWM = 69;
        private const int API_MSG_TYPE_RK_TELEMETRY_CHARGE_STAGE = 70;
        private const int API_MSG_TYPE_RK_TELEMETRY_TILT_STATE = 71;
        private const int API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_VERTICAL = 72;
        private const int API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_HORIZONTAL = 74;
        private const int API_MSG_TYPE_RK_TELEMETRY_SLOPE_STATE = 76;
        private const int API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_STATE = 77;
        private const int API_MSG_TYPE_RK_TELEMETRY_MAINBOARD_TEMPERATURE = 78;
        private const int API_MSG_TYPE_RK_TELEMETRY_BUMPER_STATE = 79;
        /// <summary>
        /// A single byte with the left motor direction in bit 0 and the right in bit 1; the parser
        /// shifts the right bit down so both come out as 0 or 1. Robot_start_bit also passes this
        /// constant as two of its packet-preparation arguments.
        /// </summary>
        private const int API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION = 80;
        private const int API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_VOLTAGE = 81;
        private const int API_MSG_TYPE_RK_TELEMETRY_SYSTEM_TIME = 83;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE = 84;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE = 85;
        private const int API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_TEST_ID = 86;
        private const int API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION = 87;
        private const int API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID = 88;
        private const int API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_RTC_TIME = 89;
        private const int API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_DATE = 93;
        private const int API_MSG_TYPE_RK_TELEMETRY_ROBOT_MODEL_ID = 97;
        private const int API_MSG_TYPE_RK_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION = 98;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE = 99;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE = 103;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE = 107;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE = 109;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE = 111;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE = 113;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_PHASE_SHIFT = 115;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT = 117;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_SENSOR_GAIN = 119;
        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN = 121;
        private const int API_MSG_TYPE_RK_TELEMETRY_BUMPER_X_READING = 123;
        private const int API_MSG_TYPE_RK_TELEMETRY_BUMPER_Y_READING = 125;
        private const int API_MSG_TYPE_RK_TELEMETRY_BUMPER_Z_READING = 127;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_STATE = 129;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_AMPLITUDE = 130;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_AMPLITUDE = 131;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_LINEAR_AMPLITUDE = 132;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_LINEAR_AMPLITUDE = 136;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_LEFT = 140;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_RIGHT = 142;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_SIGNAL_DETECT = 144;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_IN_OUT_COUNT = 145;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_IN_OUT_COUNT = 147;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_FREQUENCY_MAGNITUDE = 149;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_FREQUENCY_MAGNITUDE = 151;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE = 153;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE = 155;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_PHASE_SHIFT = 157;
        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_PHASE_SHIFT = 159;
        /// <summary>
        /// Equals the last field's offset plus its width: REAR_WIRE_RIGHT_PHASE_SHIFT at 159, plus
        /// two bytes.
        /// </summary>
        private const int API_MSG_TYPE_RK_TELEMETRY_DATA_SIZE = 161;
        private const int API_MSG_TYPE_RK_TELEMETRY_MSG_SIZE = 162;
        #endregion

        #region public members
        /// <summary>
        /// Returns the private array itself, not a copy. A caller that edits an element changes the
        /// headers for every later table built through Get_table_with_columns.
        /// </summary>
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

        /// <summary>
        /// Static, so it is shared by every instance. Build_api_messages replaces it with a new
        /// empty list on each call.
        /// </summary>
        public static List<GlobalVariables.ApiMessageCommandType> ApiMessages = null;

        /// <summary>
        /// SdCard
        /// </summary>
        public static GlobalVariables.SdCardCommand Sd_card_command = 0;

        /// <summary>
        /// SdCard - 
        /// sometimes the content of the file can be the number END
        /// this way we will know if the proccess have finished or not
        /// </summary>
        public static bool Sd_card_proccess_end = false;

        /// <summary>
        /// Name of the SD-card file the current request concerns. The senders set it before each
        /// request. During a file listing the reply handler overwrites it with every name received,
        /// so afterwards it holds the last listed name, or "END".
        /// </summary>
        public static string Selected_file_name = null;
        #endregion

        #region events
        #endregion

        #region private methods
        #endregion

        #region public methods

        #region singleton
        /// Uses a thread-safe singleton with the double check locking pattern.
        ///
        /// For details on this method, refer to: http://msdn.microsoft.com/en-us/library/ms998558.aspx
        /// For details on the double check locking pattern, refer to: http://msdn.microsoft.com/en-us/library/ms972194.aspx
        ///
        /// <returns>
        /// A thread-safe singleton for the operational context of the robot
        /// </returns>
        public static RkAPI Instance(GlobalVariables.ConnectionType connection_type, String com_port = null)
        {
            // If the singleton hasn't been instantiated, lock the thread until this instance has been created
            if (instance == null)
            {
                lock (lockObj)
                {
                    // Check the singleton hasn't been instantiated by another thread while this thread was queued
                    if (instance == null)
                    {
                        instance = new RkAPI(connection_type, com_port);
                    }
                }
            }
            else
            {
                // An existing instance is reused: its tables are rebuilt and its connection is
                // switched to the requested type and port, so arguments passed on later calls take
                // effect. On the first call those arguments go to the constructor instead, and
                // Set_Connection_Type is not called.
                instance.Init_parameters();
                instance.Set_Connection_Type(connection_type, com_port);
            }
            return instance;
        }
        #endregion

        #region RkAPI_Events_Analyze
        /// <summary>
        /// Rebuilds the lookup tables that other code indexes by enum value. Each GlobalVariables
        /// collection is replaced by a new object before it is refilled, so a reference taken
        /// before re-initialisation still points at the old contents. Response_info receives one
        /// entry per id from 0 up to the largest ApiMessageId, so Response_info[n] is the slot for
        /// message id n; slot 0 has no matching id.
        /// </summary>
        private void Init_parameters()
        {
            GlobalVariables.Telemetry_data_dictionary = new Dictionary<String, int>();
            GlobalVariables.Eeprom_string_dictionary = new Dictionary<String, int>();
            GlobalVariables.Analog_data_dictionary = new Dictionary<String, int>();
            GlobalVariables.Eeprom_param_values = new List<GlobalVariables.APIEepromParameterType>();
            // Created empty; nothing in this method adds entries to it.
            GlobalVariables.User_settings_dictionary = new List<GlobalVariables.UserSettingType>();

            System.Threading.Thread.Sleep(10);

            // Cleared rather than replaced, so any code holding this list sees the rebuilt
            // entries.
            Response_info.Clear();

            // For the current ApiMessageId the maximum is 34, giving ids 0 to 34 and 35 entries. A
            // message id added to the enum with a higher value grows the list without any change
            // here.
            for (int i = 0; i <= Enum.GetValues(typeof(ApiMessageId)).Cast<int>().Max(); i++)
            {
                GlobalVariables.ResponseInfoType response = new GlobalVariables.ResponseInfoType();
                response.api_message_id = i;
                Response_info.Add(response);
            }
            // Maps enum names to their values so telemetry slots can be looked up by name. Add
            // would throw on a repeated name, which cannot happen within a single enum.
            foreach (TelemetryIndex param_type in Enum.GetValues(typeof(TelemetryIndex)))
            {
                GlobalVariables.Telemetry_data_dictionary.Add(param_type.ToString(), (int)param_type);
            }

            foreach (EepromStringId param_types in Enum.GetValues(typeof(EepromStringId)))
            {
                GlobalVariables.Eeprom_string_dictionary.Add(param_types.ToString(), (int)param_types);
            }

            foreach (A2dIndex param_type in Enum.GetValues(typeof(A2dIndex)))
            {
                GlobalVariables.Analog_data_dictionary.Add(param_type.ToString(), (int)param_type);
            }

            // Unlike the dictionaries, this is a list in ascending id order, not a table indexed
            // by id. EepromParameterId has gaps (no 266, 330 or 466 to 468), so list position
            // equals id only up to 265; for example, position 266 holds parameter 267. Values are
            // found by id through GlobalFunctions.Get_eeprom_value_by_id.
            foreach (EepromParameterId param_type in Enum.GetValues(typeof(EepromParameterId)))
            {
                GlobalVariables.Eeprom_param_values.Add(new GlobalVariables.APIEepromParameterType(param_type.ToString(), (int)param_type));
            }
        }

        /// <summary>
        /// Decodes one telemetry packet into Response_info[2], the Telemetry message id, writing
        /// one api_parameters slot per TelemetryIndex value. A field is decoded only when the data
        /// size is greater than the field's start offset; otherwise its slot is set to 0. A packet
        /// shorter than the full layout therefore zeroes the trailing fields instead of reading
        /// past its data.
        /// </summary>
        public override void Analyze_incoming_telemetry_message(byte[] incoming_packet)
        {
            // Byte 1 minus one is taken as the data size. Example: packet[1] = 100 gives 99, so
            // fields starting at offsets up to 98 are decoded, while WIRE_LEFT_LINEAR_AMPLITUDE at
            // 99 and every later field become 0. The test looks only at each field's start offset.
            int telemetry_data_size = (int)incoming_packet[1] - 1;
            Response_info[2].api_parameters[(int)TelemetryIndex.remote_control_buttons].parameter = 
                telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REMOTE_CONTROL_BUTTONS ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REMOTE_CONTROL_BUTTONS) : 0;
            // Uses the literal 10, which equals API_MSG_TYPE_RK_TELEMETRY_ROBOT_BUTTONS. A change
            // to that constant would not reach this line.
            Response_info[2].api_parameters[(int)TelemetryIndex.robot_buttons].parameter = telemetry_data_size > 10 ? incoming_packet[10] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.software_configuration].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_CONFIGURATION ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_CONFIGURATION] : 0;
            // Two-byte fields go through Convert_byte_array_to_ushort_value at their offset.
            // Single-byte fields, such as hardware_version_id on the next line, are stored as the
            // raw byte, in the range 0 to 255.
            Response_info[2].api_parameters[(int)TelemetryIndex.software_version_id].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.hardware_version_id].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_HARDWARE_VERSION_ID ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_HARDWARE_VERSION_ID] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_left_pwm].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_PWM ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_PWM] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_right_pwm].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_PWM ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_PWM] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_left_current].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_CURRENT ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_CURRENT) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_right_current].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_CURRENT ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_CURRENT) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_left_speed].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_SPEED ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_SPEED] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_right_speed].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_SPEED ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_SPEED] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_left_overcurrent].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT] & 0x01 : 0;
            // The right flag keeps bit 1 in place, so a set flag reads 2, not 1; the left flag on
            // the line above reads 0 or 1.
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_right_overcurrent].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT] & 0x02 : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.mow_pwm].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_MOW_PWM ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOW_PWM] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.mow_current].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.mow_overcurrent].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_MOW_OVERCURRENT ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOW_OVERCURRENT] : 0;
            // Accelerometer, gain, tilt, frequency, phase and bumper readings are read as two
            // bytes and then passed through Convert_ushort_to_short before storage. The other
            // two-byte fields keep the unsigned reading, 0 to 65535.
            Response_info[2].api_parameters[(int)TelemetryIndex.accelerometer_x_reading].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_X ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_X)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.accelerometer_y_reading].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.accelerometer_z_reading].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Z ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Z)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.Wire_state].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_STATE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_STATE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_left_amplitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AMPLITUDE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AMPLITUDE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_right_amplitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AMPLITUDE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AMPLITUDE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_left_gain].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_LEFT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_LEFT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_right_gain].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_RIGHT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_RIGHT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_signal_detect].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_SIGNAL_DETECT ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_SIGNAL_DETECT] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_left_in_out_count].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_right_in_out_count].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.robot_heading_direction].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION) : 0;
            // Distance, odometer ticks, RTC time, date and the linear amplitudes use
            // Convert_byte_array_to_ulong_value. The offsets leave four bytes for each; for
            // example, the distance spans 48 to 51.
            Response_info[2].api_parameters[(int)TelemetryIndex.robot_drive_distance].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_left_odometer_ticks].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_right_odometer_ticks].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.battery_voltage].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_BATTERY_VOLT ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BATTERY_VOLT) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.battery_current].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_BATTERY_CURRENT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BATTERY_CURRENT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.battery_state].parameter =  telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_BATTERY_STATE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_BATTERY_STATE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.charge_voltage].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_CHARGE_VOLT ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_CHARGE_VOLT) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.charge_current].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_CHARGE_CURRENT ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_CHARGE_CURRENT) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.charge_pwm].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_CHARGE_PWM ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_CHARGE_PWM] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.charge_stage].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_CHARGE_STAGE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_CHARGE_STAGE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.tilt_state].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_TILT_STATE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_TILT_STATE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.tilt_angle_vertical].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_VERTICAL ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_VERTICAL)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.tilt_angle_horizontal].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_HORIZONTAL ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_HORIZONTAL)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.slope_state].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_SLOPE_STATE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SLOPE_STATE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.system_switch_on_off].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_STATE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_STATE] : 0;
            // The single temperature byte is passed through Convert_ubyte_to_sbyte rather than
            // stored raw like the other one-byte fields.
            Response_info[2].api_parameters[(int)TelemetryIndex.mainboard_temperature].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_MAINBOARD_TEMPERATURE ? GlobalFunctions.Convert_ubyte_to_sbyte(incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MAINBOARD_TEMPERATURE]) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.bumper_state].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_BUMPER_STATE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_BUMPER_STATE] : 0;
            // Bit 0 of the motors-direction byte gives the left direction, 0 or 1.
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_left_direction].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION] & 0x01 : 0;
            // The right direction is shifted down from bit 1 before masking, so it is also 0 or 1.
            // This differs from the right overcurrent flag, which stays at 2.
            Response_info[2].api_parameters[(int)TelemetryIndex.drive_right_direction].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION ? (incoming_packet[API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION] >> 1) & 0x01 : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.system_time].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_SYSTEM_TIME ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SYSTEM_TIME] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_left_agc_voltage].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_right_agc_voltage].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.software_version_test_id].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_TEST_ID ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_TEST_ID] : 0;
            // Lift state and lift reading sit at the start of the packet but are assigned last.
            // The order of these assignments does not matter, because each writes its own slot and
            // reads only the packet.
            Response_info[2].api_parameters[(int)TelemetryIndex.lift_state].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_LIFT_STATE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_LIFT_STATE] : 0;
            // Four bytes from offset 5, read with the ulong converter and then passed through
            // Convert_ulong_to_slong.
            Response_info[2].api_parameters[(int)TelemetryIndex.lift_reading].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_LIFT_READING ? GlobalFunctions.Convert_ulong_to_slong(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_LIFT_READING)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.coprocessor_software_version].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.coprocessor_software_version_test_id].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.get_robot_current_rtc_time].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_RTC_TIME ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_RTC_TIME) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.get_robot_current_date].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_DATE ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_DATE) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.model_id].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_ROBOT_MODEL_ID ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_ROBOT_MODEL_ID] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.robot_bluetooth_software_version].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_left_linear_amplitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_right_linear_amplitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_left_frequency_magnitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_right_frequency_magnitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_left_double_frequency_magnitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_right_double_frequency_magnitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_left_phase_shift].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_PHASE_SHIFT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_PHASE_SHIFT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_right_phase_shift].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_left_sensor_gain].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_SENSOR_GAIN ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_SENSOR_GAIN)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.wire_right_sensor_gain].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.bumper_x_reading].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_BUMPER_X_READING ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BUMPER_X_READING)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.bumper_y_reading].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_BUMPER_Y_READING ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BUMPER_Y_READING)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.bumper_z_reading].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_BUMPER_Z_READING ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_BUMPER_Z_READING)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_state].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_STATE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_STATE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_left_amplitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_AMPLITUDE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_AMPLITUDE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_right_amplitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_AMPLITUDE ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_AMPLITUDE] : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_left_linear_amplitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_LINEAR_AMPLITUDE ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_LINEAR_AMPLITUDE) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_right_linear_amplitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_LINEAR_AMPLITUDE ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_LINEAR_AMPLITUDE) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_left_gain].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_LEFT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_LEFT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_right_gain].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_RIGHT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_RIGHT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_signal_detect].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_SIGNAL_DETECT ? incoming_packet[API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_SIGNAL_DETECT] : 0;
            // Unlike the front-wire in/out counts, which are stored unsigned, the rear-wire counts
            // pass through Convert_ushort_to_short.
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_left_count].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_IN_OUT_COUNT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_IN_OUT_COUNT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_right_count].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_IN_OUT_COUNT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_IN_OUT_COUNT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_left_frequency_magnitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_FREQUENCY_MAGNITUDE ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_FREQUENCY_MAGNITUDE)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_right_frequency_magnitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_FREQUENCY_MAGNITUDE ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_FREQUENCY_MAGNITUDE)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_left_double_frequency_magnitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_right_double_frequency_magnitude].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_left_phase_shift].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_PHASE_SHIFT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_PHASE_SHIFT)) : 0;
            Response_info[2].api_parameters[(int)TelemetryIndex.rear_wire_right_phase_shift].parameter = telemetry_data_size > API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_PHASE_SHIFT ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_PHASE_SHIFT)) : 0;

            // Three decoded values are copied into Manager.Robot_info after every telemetry
            // packet. When the packet is too short to hold them, they become 0, the same as the
            // slots they are copied from.
            Manager.Robot_info.Software_release_id = (int)Response_info[2].api_parameters[(int)TelemetryIndex.software_version_id].parameter;
            Manager.Robot_info.Software_test_id = (int)Response_info[2].api_parameters[(int)TelemetryIndex.software_version_test_id].parameter;
            Manager.Robot_info.Model_id = (int)Response_info[2].api_parameters[(int)TelemetryIndex.model_id].parameter;
        }

        /// <summary>
        /// Decodes a BIT result packet into Response_info[3], the Bit message id, and hands named
        /// results to Manager.Test_result_handler. The word at offset 6 is stored in slot 0 and is
        /// also used as a count for the values that follow.
        /// </summary>
        public override void Analyze_incoming_bit_message(byte[] incoming_packet)
        {
            Response_info[3].api_parameters[0].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);
            int bit_packet_length = (int)incoming_packet[1] - 1;
            int test_number = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);
            // The loop runs count + 1 times, reading two-byte values from offset 8 upward into
            // slots 1 onward. Example: a count of 2 reads offsets 8, 10 and 12 into slots 1, 2 and
            // 3.
            for (int i = 0; i <= test_number; i++)
            {
                Response_info[3].api_parameters[i + 1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8 + i * 2));
            }
            // Slot 3 is passed to the result handler as the overall summary. The failure reason
            // type stays 0.
            long overall_summary = Response_info[3].api_parameters[3].parameter;
            long failure_reason_type = 0;
            List<String> output_param_names = new List<string>();
            List<string> output_param_values = new List<string>();
            // Output names come from the Bit_output_params_table entries whose test id equals
            // Bit_test_id and whose robot type is the connected robot's. Bit_test_id was stored by
            // Robot_start_bit when the test was started.
            foreach (GlobalVariables.BitTestOutputParam bit_test_output_param in GlobalVariables.Bit_output_params_table)
            {
                if (bit_test_output_param.test_id == Bit_test_id 
                    && bit_test_output_param.robot_type == (int)Manager.Robot_info.Robot_type)
                {
                    // The i-th name is paired with decoded slot i, starting at slot 0. If several
                    // table entries match, each appends its names and pairs them again from slot
                    // 0.
                    for (int i = 0; i < bit_test_output_param.output_param_names.Count; i++)
                    {
                        output_param_names.Add(bit_test_output_param.output_param_names[i]);
                        output_param_values.Add(Response_info[3].api_parameters[i].parameter.ToString());
                    }
                }
            }
            // Called even when no table entry matched; both lists are then empty.
            Manager.Test_result_handler(Bit_test_id, output_param_names, output_param_values, overall_summary, failure_reason_type, true);
        }

        /// <summary>
        /// The base handler decodes the string reply first, filling Response_info[9], the
        /// Eeprom_string_get slot. This override then copies three strings into Manager.Robot_info
        /// by their EepromStringId index, so the slot numbering must follow that enum.
        /// </summary>
        public override void Analyze_incoming_eeprom_string_get_message(byte[] incoming_packet)
        {
            base.Analyze_incoming_eeprom_string_get_message(incoming_packet);
            Manager.Robot_info.Robot_serial_number = Response_info[9].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER].parameter_string;
            Manager.Robot_info.Mainboard_serial_number = Response_info[9].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_MAINBOARD_SERIAL_NUMBER].parameter_string;
            Manager.Robot_info.Mainboard_version_name = Response_info[9].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_MAINBOARD_VERSION_NAME].parameter_string;
        }

        /// <summary>
        /// this function used to anylyze incoming miscellaneous message
        /// </summary>
        /// <param name="incoming_packet"></param>
        public override void Analyze_incoming_miscellaneous_message(byte[] incoming_packet)
        {
            // The word at offset 6 selects which kind of miscellaneous reply this is. It is cast
            // to MiscellaneousType even when it names no member; in that case no case below
            // matches and only slot 0 is written.
            MiscellaneousType type = (MiscellaneousType)GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);
            // Slot 0 receives the reply type for every kind. A few cases later rewrite slot 0 or
            // put text into its string.
            Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter = (int)type;
            switch (type)
            {
                // Words at offsets 8 and 10 go to slots 1 and 2, the numbering of
                // MiscellaneousEepromParameterType (eeprom_param_number = 1, eeprom_string_number
                // = 2).
                case MiscellaneousType.eeprom_param_id_number:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10);
                    break;

                case MiscellaneousType.mainboard_current_consumption:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    break;

                // Two converted words: offset 8 into slot 1 and offset 10 into slot 2, in the
                // order of MiscellaneousBatteryCurrentCalibration.
                case MiscellaneousType.battery_current_calibration:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter =  GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));
                    break;

                // Single status byte at offset 8 into slot 1. The device-name and final-test cases
                // below use the same layout.
                case MiscellaneousType.bluetooth_mainboard_serial_number:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    break;

                case MiscellaneousType.bluetooth_device_name:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    break;

                // Slot 1 gets the status byte at offset 8 and, in its string, the 12 bytes at
                // offsets 9 to 20. Convert.ToChar turns each byte into the character with that
                // code, so a zero byte becomes a NUL inside the string.
                case MiscellaneousType.bluetooth_test:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter_string = String.Empty;
                    for (int i = 0; i < 12; i++)
                    {
                        Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter_string += Convert.ToChar(incoming_packet[9 + i]).ToString();
                    }
                    break;

                // Mixed widths: a byte at 8, a two-byte value at 9 and 10, and a byte at 11 fill
                // slots 1 to 3, in the order of MiscellaneousMowConfigurationParameters.
                case MiscellaneousType.mow_configuration:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];//motor_type
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9));//motor_rpm_max;
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[3].parameter = incoming_packet[11];//odometer_pole_number
                    break;

                // Words at 8 and 10, a byte at 12 and a word at 13 fill slots 1 to 4, as numbered
                // in MiscellaneousDriveConfigurationParameters.
                case MiscellaneousType.drive_configuration:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));//gear_ratio
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));//motor_rpm_max
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[3].parameter = incoming_packet[12];//wheel_type
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 13));//wheel_radius
                    break;

                case MiscellaneousType.bluetooth_final_test:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    break;

                // The slots are filled out of offset order: offset 8 goes to slot 2, offset 10 to
                // slot 1, offset 12 to slot 4 and offset 14 to slot 3, as the inline notes label
                // them. Code reading these slots must use this mapping.
                case MiscellaneousType.battery_current:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));//battery_high_current
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));//battery_low_current
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 12));//battery_high_current_filtered
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[3].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 14));//battery_low_current_filtered
                    break;

                // The 12 characters at offsets 8 to 19 go into slot 0's string. Slot 0's number
                // still holds the reply type written before the switch.
                case MiscellaneousType.bluetooth_robot_mac_address:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter_string = String.Empty;
                    for (int i = 0; i < 12; i++)
                    {
                        Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter_string += Convert.ToChar(incoming_packet[8 + i]).ToString();
                    }
                    break;

                case MiscellaneousType.eeprom_params_check_default:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    break;

                case MiscellaneousType.rom_memory_partition_crc:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10);
                    break;

                // The text length comes from the frame length byte, packet[1] minus 10, and the
                // loop reads one character more than that. Example: packet[1] = 15 gives 5, so 6
                // characters are read from offsets 8 to 13 into slot 0's string.
                case MiscellaneousType.send_free_text:
                    int incoming_param_length = (int)incoming_packet[1] - 10;
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter_string = String.Empty;
                    for (int i = 0; i < incoming_param_length + 1; i++)
                    {
                        Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter_string += Convert.ToChar(incoming_packet[8 + i]).ToString();
                    }
                    break;

                // Decoded only when the length byte exceeds 40; otherwise the slots keep their
                // previous values. paramLength is packet[1] minus 9, and i steps by two up to and
                // including it. Example: packet[1] = 49 gives 40, reading 21 converted words from
                // offsets 8 to 48 into slots 1 to 21.
                case MiscellaneousType.get_wire_history_frequencies_table:
                    if (incoming_packet[1] > 40)
                    {
                        int paramLength = (int)incoming_packet[1] - 9;
                        for (int i = 0; i <= paramLength; i += 2)
                        {
                            Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[i / 2 + 1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8 + i));
                        }
                    }
                    break;

                // A byte at 8, two unsigned words at 9 and 11, and three converted words at 13, 15
                // and 17 fill slots 1 to 6.
                case MiscellaneousType.get_wire_settings:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[3].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 11);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 13));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[5].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 15));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[6].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 17));
                    break;

                // An unsigned word at 8 goes to slot 1 and a single byte at 10 goes to slot 2.
                case MiscellaneousType.get_wire_version:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = incoming_packet[10];
                    break;

                // Slot 0 is rewritten with the same word from offset 6, and slot 1 gets the count
                // byte at 8. That many two-byte values follow from offset 9. Example: a count of 3
                // reads offsets 9, 11 and 13 into slots 2, 3 and 4.
                case MiscellaneousType.bit_dump_output_array:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    int param_length = incoming_packet[8];
                    for (int i = 0; i < param_length; i++)
                    {
                        Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[i + 2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9 + i * 2));
                    }
                    break;

                // Same layout as the dump case after slot 0: a count byte at 8, then that many
                // converted words from offset 9 into slots 2 onward.
                case MiscellaneousType.gsm_uart_test:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    int param_length1 = incoming_packet[8];
                    for (int i = 0; i < param_length1; i++)
                    {
                        Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[i + 2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9 + i * 2));
                    }
                    break;

                // SD-card replies do not say which request they answer. They are interpreted
                // through the static Sd_card_command, which the sending method set before sending,
                // and Selected_file_name identifies the file concerned.
                case MiscellaneousType.sd_card_manage:
                    UTF8Encoding encoding = new UTF8Encoding();
                    switch (Sd_card_command)
                    {
                        // One reply arrives per listed file. The name starts at offset 14 and runs
                        // for packet[1] minus 15 bytes, decoded as UTF-8; for example, packet[1] =
                        // 25 gives a 10-byte name at offsets 14 to 23.
                        case GlobalVariables.SdCardCommand.Get_files_name:
                            GlobalVariables.SdFileType file = new GlobalVariables.SdFileType();
                            Selected_file_name = encoding.GetString(incoming_packet, 14, incoming_packet[1] - 15);
                            // A reply whose name is "END" closes the listing. Its id word at
                            // offset 8 is published together with the accumulated list, and no
                            // entry is added for it.
                            if (Selected_file_name == "END")
                            {
                                Manager.Publish(new Server.Events.SdCardEvent(Sd_card_command, GlobalVariables.Sd_files, true,
                                   GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8), null, null));
                            }
                            else
                            {
                                // The id is the word at offset 8. The size is read with the ulong
                                // converter from offset 10, which leaves offsets 10 to 13 before
                                // the name begins.
                                file.Id = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                                file.Size = GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, 10);
                                file.Name = Selected_file_name;
                                // Appended to the list that Get_sd_card_files_name replaced with
                                // an empty one before sending, so a new listing does not repeat
                                // earlier names. An event is published for every file.
                                GlobalVariables.Sd_files.Add(file);

                                Manager.Publish(new Server.Events.SdCardEvent(Sd_card_command, GlobalVariables.Sd_files, true,
                                     file.Id, null, null));
                            }
                            break;
                        // Each chunk starts at offset 8 and runs for packet[1] minus 9 bytes. The
                        // requested file must already be in Sd_files from an earlier listing,
                        // because chunks are appended to the first entry whose name equals
                        // Selected_file_name.
                        case GlobalVariables.SdCardCommand.Get_file_content:
                            string data = encoding.GetString(incoming_packet, 8, incoming_packet[1] - 9);
                            if (data == "END")
                            {
                                // Stops the timer that Get_sd_card_files_content started and sets
                                // Sd_card_proccess_end, which that method's wait loop checks
                                // before moving to the next file. The published event carries the
                                // file's full accumulated content.
                                stop_watch.Stop();
                                Sd_card_proccess_end = true;
                                Manager.Publish(new Server.Events.SdCardEvent(Sd_card_command, GlobalVariables.Sd_files, Sd_card_proccess_end,
                                   GlobalVariables.Sd_files.Count, Selected_file_name, GlobalVariables.Sd_files.Find(file2 => file2.Name == Selected_file_name).Content));
                            }
                            else
                            {
                                //add to the content
                                GlobalVariables.Sd_files.Find(file1 => file1.Name == Selected_file_name).Content = 
                                    GlobalVariables.Sd_files.Find(file1 => file1.Name == Selected_file_name).Content + data;
                                // Each chunk is also published on its own as a user notification,
                                // while the file entry keeps the concatenation of all chunks.
                                Manager.Publish(new Server.Events.UserNotificationEvent(data, string.Empty, string.Empty, string.Empty, false, String.Empty));
                            }
                            break;
                        // Removes the first listed entry with the selected name and publishes the
                        // remaining count. If no entry has that name, Find yields null and
                        // List.Remove returns false without changing the list.
                        case GlobalVariables.SdCardCommand.Delete_file:
                            GlobalVariables.Sd_files.Remove(GlobalVariables.Sd_files.Find(file1 => file1.Name == Selected_file_name));
                            Manager.Publish(new Server.Events.SdCardEvent(Sd_card_command, GlobalVariables.Sd_files, Sd_card_proccess_end,
                                  GlobalVariables.Sd_files.Count, Selected_file_name, null));
                            break;
                        // Only stops the timer; the Sd_files list is left unchanged.
                        case GlobalVariables.SdCardCommand.Delete_all_files:
                            stop_watch.Stop();
                            break;
                    }
                    Sd_card_auto_reset_event.Set(); // once the reply is handled: the waiting command reads its result and may send the next
                    break;
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// Replaces the shared static ApiMessages with a new empty list and returns it, so this
        /// robot type contributes no command entries.
        /// </summary>
        public override List<GlobalVariables.ApiMessageCommandType> Build_api_messages()
        {
            ApiMessages = new List<GlobalVariables.ApiMessageCommandType>();
            return ApiMessages;
        }
        #endregion

        #region comunnication related
        /// <summary>
        /// parameter_id is ignored. The base method receives the keep-alive MiscellaneousType
        /// value, 28, in its place.
        /// </summary>
        public override void Robot_connector_keep_alive(int parameter_id = 0)
        {
            base.Robot_connector_keep_alive((int)MiscellaneousType.connector_communication_keep_alive);
        }

        /// <summary>
        /// parameter_id is ignored. The base method receives reset_sleep_counter, 71, in its place.
        /// </summary>
        public override void Robot_reset_sleep_counter(int parameter_id = 0)
        {
            base.Robot_reset_sleep_counter((int)MiscellaneousType.reset_sleep_counter);
        }

        /// <summary>
        /// Looks the name up in BitNormalType with Enum.Parse, which is case-sensitive and throws
        /// ArgumentException for an unknown name. A numeric string such as "6" is also accepted and
        /// returned as that number. Example: "test_drive" gives 6.
        /// </summary>
        public override int Get_bit_test_id(string test_name)
        {
            return (int)Enum.Parse(typeof(BitNormalType), test_name);
        }
        /// <summary>
        /// Ignores parameter_id and reads EEPROM parameter 55,
        /// API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP.
        /// </summary>
        public override void Robot_get_debug_misc_bitmap(int parameter_id = 0)
        {
            base.Robot_get_debug_misc_bitmap((int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP);
        }

        /// <summary>
        /// Ignores parameter_id and writes param_value to EEPROM parameter 55, the debug bitmap.
        /// </summary>
        public override void Robot_set_debug_misc_bitmap(UInt32 param_value, int parameter_id = 0)
        {
            base.Robot_set_debug_misc_bitmap(param_value, (int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP);
        }

        /// <summary>
        /// Builds a four-byte payload: the run time as two bytes from
        /// Convert_short_value_to_byte_array, then left_pwm, then left_direction. It is sent as an
        /// ApiMessageId.Mow_motor (19) message, and the method returns without waiting for a reply.
        /// </summary>
        public override void Mow_motors_enable(short time, byte left_pwm, byte right_pwm, byte left_direction, byte right_direction)
        {
            List<byte> data = new List<byte>();
            byte[] time_array = GlobalFunctions.Convert_short_value_to_byte_array(time);
            data.Add(time_array[0]);
            data.Add(time_array[1]);
            data.Add(left_pwm);
            data.Add(left_direction);

            byte[] packet = Robot_prepare_packet_to_send((int)ApiMessageId.Mow_motor, 0, 0, data, 0, 0, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y);
            Robot_packet_send(packet);
        }
        #endregion

        #region screens
        /// <summary>
        /// Maps each EepromParameterId value to its name for display. GetHashCode on an int-based
        /// enum returns the underlying value, so the key is the parameter id; for example, 140 maps
        /// to API_EEPROM_PARAM_ID_ENABLE_PROGRAM. Add would throw if two members shared a value.
        /// </summary>
        public override Dictionary<int, string> Get_eeprom_param_names()
        {
            Dictionary<int, string> names = new Dictionary<int, string>();

            foreach (EepromParameterId eeprom_param_name in Enum.GetValues(typeof(EepromParameterId)))
            {
                names.Add(eeprom_param_name.GetHashCode(), eeprom_param_name.ToString());
            }

            return names;

        }

        /// <summary>
        /// Same value-to-name mapping for the EEPROM string ids 0 to 17.
        /// </summary>
        public override Dictionary<int, string> Get_eeprom_string_names()
        {
            Dictionary<int, string> names = new Dictionary<int, string>();

            foreach (EepromStringId eeprom_param_name in Enum.GetValues(typeof(EepromStringId)))
            {
                names.Add(eeprom_param_name.GetHashCode(), eeprom_param_name.ToString());
            }

            return names;
        }

        /// <summary>
        /// Same value-to-name mapping for MiscellaneousType, keyed by the sub-type number that
        /// appears at offset 6 of miscellaneous replies.
        /// </summary>
        public override Dictionary<int, string> Get_miscellaneous_names()
        {
            Dictionary<int, string> names = new Dictionary<int, string>();

            foreach (MiscellaneousType eeprom_param_name in Enum.GetValues(typeof(MiscellaneousType)))
            {
                names.Add(eeprom_param_name.GetHashCode(), eeprom_param_name.ToString());
            }

            return names;
        }

        /// <summary>
        /// Same value-to-name mapping for ApiMessageId. Its keys are the same numbers used as
        /// Response_info indexes.
        /// </summary>
        public override Dictionary<int, string> Get_api_messages_names()
        {
            Dictionary<int, string> names = new Dictionary<int, string>();

            foreach (ApiMessageId eeprom_param_name in Enum.GetValues(typeof(ApiMessageId)))
            {
                names.Add(eeprom_param_name.GetHashCode(), eeprom_param_name.ToString());
            }

            return names;
        }

        /// <summary>
        /// Runs one check per RobotCalibration member (ids 1, 5 and 25) and records whether each
        /// passed. Each check starts a BIT of type 2 through Manager.Robot_api, clears
        /// Bit_results_received and waits up to one second. With three members, the call can block
        /// for about three seconds.
        /// </summary>
        public override Dictionary<int, bool> Get_calibrations_state()
        {
            Dictionary<int, bool> states = new Dictionary<int, bool>();

            // Any exception ends the loop silently and the states gathered so far are returned. A
            // missing key therefore means the check did not complete, not that it failed.
            try
            {
                foreach (RobotCalibration calibration in Enum.GetValues(typeof(RobotCalibration)))
                {
                    Manager.Robot_api.Robot_start_bit(2, calibration.GetHashCode());
                    Bit_results_received.Reset();
                    // A calibration counts as done only if the event fires within 1000 ms and slot
                    // 0 of the Bit reply is 0. Analyze_incoming_bit_message fills that slot from
                    // the word at offset 6.
                    if (Bit_results_received.WaitOne(1000) && Response_info[3].api_parameters[0].parameter == 0)
                    {
                        states.Add(calibration.GetHashCode(), true);
                    }
                    else
                    {
                        states.Add(calibration.GetHashCode(), false);
                    }
                }
            }
            catch { }

            return states;
        }
        #endregion

        #region screen_tester
        /// <summary>
        /// Starts a built-in test on the robot. The payload is the test type byte and the test id
        /// byte. If Bit_input_params_table has an entry for this robot type and test id, a count
        /// byte follows, then each input value as two bytes.
        /// </summary>
        public override void Robot_start_bit(byte bit_test_type, int test_id, Dictionary<int, string> params_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 10)
        {
            // Stored before sending because Analyze_incoming_bit_message uses it to choose the
            // result names for the reply.
            Bit_test_id = test_id;
            List<byte> data = new List<byte>();
            data.Add(bit_test_type);
            // The (byte) cast keeps only the low 8 bits, so an id above 255 wraps. Every
            // BitNormalType and RobotCalibration value fits in one byte.
            data.Add((byte)Bit_test_id);
            foreach (GlobalVariables.BitTestInputParam bit_test in GlobalVariables.Bit_input_params_table)
            {
                if (bit_test.robot_type == (int)Manager.Robot_info.Robot_type && bit_test.test_id == Bit_test_id)
                {
                    data.Add((byte)bit_test.input_params.Count());
                    foreach (GlobalVariables.BitTestInputParam.InputParam input_param in bit_test.input_params)
                    {
                        byte[] temp = GlobalFunctions.Convert_short_value_to_byte_array((short)input_param.param_value);
                        data.Add(temp[0]);
                        data.Add(temp[1]);
                    }
                    // Only the first matching table entry is used; the loop stops after it.
                    break;
                }
            }
            // When no input values were added, two zero bytes are appended. With no table entry
            // the payload grows from [type, id] to [type, id, 0, 0]; with an entry listing no
            // values it grows from [type, id, 0] to [type, id, 0, 0, 0].
            if (data.Count <= 3)
            {
                data.Add(0);
                data.Add(0);
            }

            // Overrides are keyed by zero-based input index: key k replaces bytes 2k+3 and 2k+4,
            // the k-th value after the three header bytes. Example: key 1 with "-5" rewrites bytes
            // 5 and 6. Each value must parse as Int16 and each key must address bytes already in
            // the payload; otherwise Parse or the list indexer throws.
            if (params_to_change != null)
            {
                foreach (var item in params_to_change)
                {
                    var temp = GlobalFunctions.Convert_short_value_to_byte_array(Int16.Parse(item.Value));
                    data[item.Key * 2 + 3] = temp[0];
                    data[item.Key * 2 + 4] = temp[1];
                }
            }
            // The first send and every retry use the same payload and the same preparation
            // arguments.
            byte[] packet = Robot_prepare_packet_to_send((int)ApiMessageId.Bit, API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION, API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION, data, 0, 0, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y);
            Robot_packet_send(packet);
            // Without wait_for_ack the method returns right after the first send. With it, each
            // wait of max_waiting_time ms that ends unacknowledged is followed by a 100 ms pause
            // and a resend. This repeats until Wait_for_bit_acknowledge succeeds or max_retry
            // resends have been made.
            if (wait_for_ack == true)
            {
                while (!Wait_for_bit_acknowledge(max_waiting_time) && max_retry > 0)
                {
                    System.Threading.Thread.Sleep(100);
                    packet = Robot_prepare_packet_to_send((int)ApiMessageId.Bit, API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION, API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION, data, 0, 0, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y);
                    Robot_packet_send(packet);
                    // Example: with 1000 ms and 10 retries, the worst case is 11 sends and 11
                    // waits, about 12 seconds including the pauses. The acknowledge wait is
                    // checked before the retry count, so one more wait follows the last resend.
                    max_retry--;
                }
            }
        }

        /// <summary>
        /// Name-based overload: resolves the name through BitNormalType, as Get_bit_test_id does,
        /// and forwards every argument. Its default max_retry is 3, not the 10 of the id overload,
        /// and that forwarded value is the one the retry loop uses.
        /// </summary>
        public override void Robot_start_bit(byte bit_test_type, string test_name, Dictionary<int, string> params_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 3)
        {
            Robot_start_bit(bit_test_type, (int)Enum.Parse(typeof(BitNormalType), test_name), params_to_change, wait_for_ack, max_waiting_time, max_retry);
        }

        /// <summary>
        /// The payload order is left_direction, left_pwm, right_direction, right_pwm, which differs
        /// from the parameter order. It is sent as ApiMessageId.drive_motor (24) without waiting
        /// for a reply.
        /// </summary>
        public override void Drive_motors_enable(byte left_direction, byte right_direction, byte left_pwm, byte right_pwm)
        {
            List<byte> data = new List<byte>() { left_direction, left_pwm, right_direction, right_pwm };
            byte[] packet = Robot_prepare_packet_to_send((int)ApiMessageId.drive_motor, 0, 0, data, 0, 0, API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y);
            Robot_packet_send(packet);
        }

        #endregion

        #region lawn_options

        /// <summary>
        /// Returns a new LawnOptionsAlternativeInfo with its default field values; nothing is read
        /// from the robot.
        /// </summary>
        public override GlobalVariables.LawnOptionsAlternativeInfo Get_lawn_options_alternative_info()
        {
            GlobalVariables.LawnOptionsAlternativeInfo lawn_options_alternative_info = new GlobalVariables.LawnOptionsAlternativeInfo();
            return lawn_options_alternative_info;
        }

        /// <summary>
        /// Handles only the schedule on/off setting, and writes it only when it differs from the
        /// cached value of parameter 140 (API_EEPROM_PARAM_ID_ENABLE_PROGRAM) in
        /// Eeprom_param_values.
        /// </summary>
        public override bool Send_lawn_options_info(GlobalVariables.LawnOptionsAlternativeInfo lawn_options_alternative_info)
        {
            // Starts true and is ANDed with Update_eeprom's result. It becomes false only when a
            // write is attempted and reports failure; an unchanged setting returns true without
            // sending anything.
            bool process_with_no_errors = true;

            //Schedule on / off
            if (Convert.ToInt64(lawn_options_alternative_info.program_schedule_on_off) != GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_PROGRAM, GlobalVariables.Eeprom_param_values))
            {
                process_with_no_errors &= Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_PROGRAM, Convert.ToUInt32(lawn_options_alternative_info.program_schedule_on_off));
            }

            return process_with_no_errors;
        }
        #endregion



        #region logs
        /// <summary>
        /// Builds the ten-row operation-stop log from cached EEPROM values, without querying the
        /// robot. Row i (0 to 9) reads seven parameters at each group's base id plus i, which
        /// relies on every group's _1 to _10 ids being consecutive. Example: row 3 reads date 193,
        /// time 203, number 213, count 223, type 233, zone 243 and day count 253.
        /// </summary>
        public override DataTable Get_operation_events_log_table()
        {
            DataTable logs_table = GlobalFunctions.Get_table_with_columns(Operation_events_log_table_columns);

            for (int i = 0; i < 10; i++)
            {
                DataRow logs_table_row = logs_table.NewRow();

                long operation_date = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1 + i, GlobalVariables.Eeprom_param_values);
                long operation_day_count = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_1 + i, GlobalVariables.Eeprom_param_values);
                long operation_time = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1 + i, GlobalVariables.Eeprom_param_values);
                long operation_stop_reason = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_1 + i, GlobalVariables.Eeprom_param_values);
                long operation_stop_count = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_1 + i, GlobalVariables.Eeprom_param_values);
                long eeprom_value_operation_type = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1 + i, GlobalVariables.Eeprom_param_values);
                long operation_zone = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1 + i, GlobalVariables.Eeprom_param_values);

                // Each field has its own "unset" value, matching what Erase_operation_log writes:
                // -1 for date and day count, 65535 for time and stop number, 255 for count. Unset
                // date, reason and count show "Not Set"; unset day count and time show an empty
                // cell.
                logs_table_row[(int)OperationEventsLogColumns.operation_date] = operation_date != -1 ? GlobalFunctions.Convert_date_robot_to_pc(operation_date) : "Not Set";
                logs_table_row[(int)OperationEventsLogColumns.operation_day_count] = operation_day_count != -1 ? operation_day_count.ToString() : "";
                logs_table_row[(int)OperationEventsLogColumns.operation_time] = operation_time != 65535 ? GlobalFunctions.Convert_time_minutes_robot_to_pc(operation_time).ToString() : "";
                logs_table_row[(int)OperationEventsLogColumns.operation_stop_reason] = operation_stop_reason != 65535 ? operation_stop_reason.ToString() : "Not Set";
                logs_table_row[(int)OperationEventsLogColumns.operation_count] = operation_stop_count != 255 ? operation_stop_count.ToString() : "Not Set";
                // The type is used as an index into Operation_stop_reason_type_name only when it
                // is below that array's length; otherwise the cell is empty.
                logs_table_row[(int)OperationEventsLogColumns.operation_type] = eeprom_value_operation_type < GlobalVariables.Operation_stop_reason_type_name.Length ? GlobalVariables.Operation_stop_reason_type_name[eeprom_value_operation_type] : "";
                // Any zone below 255 is looked up in Zone_name, so that array must have an entry
                // for every stored zone number. The erase value 255 shows "None".
                logs_table_row[(int)OperationEventsLogColumns.operation_zone] = operation_zone < 255 ? GlobalVariables.Zone_name[operation_zone] : "None";

                logs_table.Rows.Add(logs_table_row);
            }

            //sort by date and time
            var columnName1 = logs_table.Columns[(int)OperationEventsLogColumns.operation_date].ColumnName;
            var columnName2 = logs_table.Columns[(int)OperationEventsLogColumns.operation_time].ColumnName;
            DataView dv = new DataView(logs_table);
            // Rows are ordered by the date column and then by the time column using the DataView's
            // sort. ToTable returns a new table in that order, which replaces logs_table.
            dv.Sort = columnName1 + "," + columnName2;
            logs_table = dv.ToTable();


            // The Index column is filled only after sorting, so it numbers rows 1 to 10 in display
            // order rather than by EEPROM slot.
            int index = 0;
            foreach (DataRow row in logs_table.Rows)
            {
                row[(int)OperationEventsLogColumns.index] = ++index;
            }

            return logs_table;
        }

        /// <summary>
        /// Ten rows read from the BATTERY_RUN_TIME groups; for row 0 these are date 81, day count
        /// 91, minutes 101, volt 111 and time 121, and row i adds i to each. The rows are not
        /// sorted, and Index is the slot number 1 to 10.
        /// </summary>
        public override DataTable Get_battery_run_time_log_table()
        {
            DataTable logs_table = null;
            logs_table = GlobalFunctions.Get_table_with_columns(Battery_run_time_log_table_columns);

            for (int i = 0; i < 10; i++)
            {
                DataRow logs_table_row = logs_table.NewRow();

                long eeprom_value_battery_run_time_date = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1 + i, GlobalVariables.Eeprom_param_values);
                long eeprom_value_battery_run_time_volt = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1 + i, GlobalVariables.Eeprom_param_values);
                long eeprom_value_battery_run_time_day_count = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1 + i, GlobalVariables.Eeprom_param_values);
                long eeprom_value_battery_run_time_time = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1 + i, GlobalVariables.Eeprom_param_values);
                long eeprom_value_battery_run_time_minutes = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1 + i, GlobalVariables.Eeprom_param_values);

                logs_table_row[(int)BatteryRunTimeLogColumns.index] = i + 1;
                logs_table_row[(int)BatteryRunTimeLogColumns.date] = eeprom_value_battery_run_time_date != -1 ? GlobalFunctions.Convert_date_robot_to_pc(eeprom_value_battery_run_time_date) : "Not Set";
                logs_table_row[(int)BatteryRunTimeLogColumns.day_count] = eeprom_value_battery_run_time_day_count != -1 ? eeprom_value_battery_run_time_day_count.ToString() : "Not Set";
                // The unset values match Erase_battery_run_time_log: -1 for date and day count,
                // 65535 for the others. Both the time of day and the operation minutes are
                // formatted through Convert_time_minutes_robot_to_pc.
                logs_table_row[(int)BatteryRunTimeLogColumns.time] = eeprom_value_battery_run_time_time != 65535 ? GlobalFunctions.Convert_time_minutes_robot_to_pc(eeprom_value_battery_run_time_time) : "Not Set";
                logs_table_row[(int)BatteryRunTimeLogColumns.battery_voltage] = eeprom_value_battery_run_time_volt != 65535 ? eeprom_value_battery_run_time_volt.ToString() : "Not Set";
                logs_table_row[(int)BatteryRunTimeLogColumns.operation_time_minutes] = eeprom_value_battery_run_time_minutes != 65535 ? GlobalFunctions.Convert_time_minutes_robot_to_pc(eeprom_value_battery_run_time_minutes) : "Not Set";

                logs_table.Rows.Add(logs_table_row);
            }

            return logs_table;
        }

        /// <summary>
        /// Resets all seventy operation-log parameters (seven groups of ten slots) to the values
        /// Get_operation_events_log_table treats as unset. The writes run between
        /// Manager.Robot_check_connection(false) and Manager.Robot_check_connection(true), and each
        /// Update_eeprom result is discarded.
        /// </summary>
        public override void Erase_operation_log()
        {
            Manager.Robot_check_connection(false);
            for (int i = 0; i < 10; i++)
            {
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1 + i, -1);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_1 + i, -1);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1 + i, 65535);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_1 + i, 65535);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_1 + i, 255);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1 + i, 255);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1 + i, 255);
            }
            Manager.Robot_check_connection(true);
        }

        /// <summary>
        /// Fifty writes (five groups of ten slots) with the unset values that
        /// Get_battery_run_time_log_table recognises. Unlike Erase_operation_log, it does not call
        /// Manager.Robot_check_connection around them.
        /// </summary>
        public override void Erase_battery_run_time_log()
        {
            for (int i = 0; i < 10; i++)
            {
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1 + i, -1);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1 + i, 65535);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1 + i, -1);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1 + i, 65535);
                Update_eeprom((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1 + i, 65535);
            }
        }
        #endregion

        #region sd_cart
        /// <summary>
        /// Starts a file listing and returns right after sending. The names arrive later through
        /// Analyze_incoming_miscellaneous_message, which publishes an SdCardEvent for each file and
        /// one for the "END" marker.
        /// </summary>
        public override void Get_sd_card_files_name()
        {
            // Set before sending so that the reply handler treats incoming sd_card_manage replies
            // as file names.
            Sd_card_command = GlobalVariables.SdCardCommand.Get_files_name;

            // A fresh list, so the handler's appends build only this listing.
            GlobalVariables.Sd_files = new List<GlobalVariables.SdFileType>();

            // The payload is a single byte holding the command value.
            Robot_send_miscellaneous(MiscellaneousType.sd_card_manage.GetHashCode(), new List<byte>() 
                { ((byte)Sd_card_command.GetHashCode()) }, false, 500);
        }

        /// <summary>
        /// Downloads the named files one after another and blocks the calling thread for the whole
        /// transfer. For each file it sends the command byte, the UTF-8 name and a terminating zero
        /// byte, then keeps waiting as long as replies keep arriving. It moves on after the "END"
        /// reply or after 4 seconds without any reply.
        /// </summary>
        public override void Get_sd_card_files_content(List<string> files_name)
        {
            // Restart zeroes and starts the timer; the reply handler stops it when "END" arrives.
            stop_watch.Start();
            stop_watch.Restart();
            Sd_card_command = GlobalVariables.SdCardCommand.Get_file_content;
            Sd_card_auto_reset_event.Reset();
            foreach (string file_name in files_name)
            {
                // Set before sending because the handler appends each chunk to the Sd_files entry
                // with this name.
                Selected_file_name = file_name;
                // Cleared for every file so the previous file's "END" does not end this file's
                // wait.
                Sd_card_proccess_end = false;
                List<byte> data = new List<byte>();
                data.Add((byte)Sd_card_command.GetHashCode());
                UTF8Encoding encoding = new UTF8Encoding();
                data.AddRange(encoding.GetBytes(Selected_file_name));
                // The zero byte terminates the name inside the payload.
                data.Add(0);
                Robot_send_miscellaneous(MiscellaneousType.sd_card_manage.GetHashCode(), data, false, 500);
                // The miscellaneous handler sets this event after each sd_card_manage reply.
                // WaitOne returns false after 4000 ms without a signal, which ends the wait for
                // this file even if no "END" reply came.
                while (Sd_card_auto_reset_event.WaitOne(4000))
                {
                    // Cleared after each reply so the next WaitOne waits for a new one.
                    Sd_card_auto_reset_event.Reset();
                    if (Sd_card_proccess_end == true)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the named files one at a time, sending the same command byte, UTF-8 name and
        /// zero terminator layout for each. The handler removes the entry from Sd_files and
        /// publishes the remaining count.
        /// </summary>
        public override void Delete_sd_card_file(List<string> files_name)
        {
            stop_watch.Start();
            stop_watch.Restart();
            // Set before the loop so every reply in this batch is handled as a deletion.
            Sd_card_command = GlobalVariables.SdCardCommand.Delete_file;
            foreach (string file_name in files_name)
            {
                Selected_file_name = file_name;

                List<byte> data = new List<byte>();
                data.Add((byte)Sd_card_command.GetHashCode());
                UTF8Encoding encoding = new UTF8Encoding();
                data.AddRange(encoding.GetBytes(file_name));
                data.Add(0);
                // Cleared before sending so a signal left over from an earlier reply cannot
                // satisfy this file's wait.
                Sd_card_auto_reset_event.Reset();
                Robot_send_miscellaneous(MiscellaneousType.sd_card_manage.GetHashCode(), data, false, 500);

                // Waits up to 4 seconds for the handler. A timeout leads to no action, and the
                // next name is sent.
                if (Sd_card_auto_reset_event.WaitOne(4000) == false)
                {
                }
            }
        }
        #endregion
        #endregion

        #region enums
        /// <summary>
        /// Init_parameters copies these names and values into
        /// GlobalVariables.Analog_data_dictionary, so analog channels can be looked up by name.
        /// </summary>
        public enum A2dIndex : int
        {
            bumper_front_r = 0,
            mainboard_version = 1,
            drive_motor_r_current = 2,
            drive_motor_l_current = 3,
            bumper_front_l = 4,
            lift_rear = 5,
            mow_motor_l_current = 6,
            mow_motor_r_current = 7,
            battery_current = 8,
            drive_motor_temperature_out = 9,
            lift_front_l = 10,
            lift_front_r = 11,
            mow_motor_temperature_r = 12,
            slippage = 13,
            temperature_ambient = 14,
            charge_volt = 15,
            battery_volt = 16,
            mow_motor_temperature_l = 17,
            system_current = 18,
        }

        /// <summary>
        /// Message ids also serve as indexes into Response_info: Response_info[2] is Telemetry, [3]
        /// is Bit, [9] is Eeprom_string_get and [22] is Miscellaneous. Init_parameters sizes that
        /// list from the largest value here.
        /// </summary>
        public enum ApiMessageId : int
        {
            A2d = 1,
            Telemetry = 2,
            Bit = 3,
            Acknowledge = 4,
            Dummy = 5,
            Eeprom_param_get = 6,
            Eeprom_param_set = 7,
            Factory_default = 8,
            Eeprom_string_get = 9,
            Menu_place_set = 10,
            Fake_button_press = 11,
            Eeprom_param_get_default = 12,
            Final_test_enable = 13,
            Reset = 14,
            Robot_configuration = 15,
            Sleep = 16,
            Charge_prepare = 17,
            Charge_exit = 18,
            Mow_motor = 19,
            Drive_navigation = 20,
            Automatic_operation = 21,
            Miscellaneous = 22,
            eeprom_string_set = 23,
            drive_motor = 24,
            eeprom_params_get = 25,
            remote_control = 26,
            user_message = 27,
            special_information = 28,
            external_data = 29,
            eeprom_default_params_get = 30,
            eeprom_params_set = 31,
            eeprom_params_get_1 = 32,
            robot_operation_information_get = 33,
            rom_memory_test = 34,
        }

        public enum AutomaticOperationMode : int
        {
            automatic_operation_edge = 1,
            automatic_operation_scan = 2,
            automatic_operation_go_to_base = 3,
            automatic_operation_learn_subzone_entry_point = 4,
            automatic_operation_learn_zone_edge_distance = 5,
            automatic_operation_edge_terminate_test = 6,
            automatic_operation_follow_wire_near_wire_test = 7,
        }

        public enum AutomaticOperationZone : int
        {
            automatic_operation_zone_main = 0,
            automatic_operation_zone_a = 1,
            automatic_operation_zone_b = 2,
            automatic_operation_zone_main_subzone_1 = 3,
            automatic_operation_zone_main_subzone_2 = 4,
            automatic_operation_zone_main_subzone_3 = 5,
            automatic_operation_zone_main_subzone_4 = 6,
            automatic_operation_zone_current = 255,
        }

        /// <summary>
        /// Cell indexes for the battery run-time table, in the same order as
        /// battery_run_time_log_table_columns.
        /// </summary>
        public enum BatteryRunTimeLogColumns : int
        {
            index = 0,
            date = 1,
            day_count = 2,
            time = 3,
            battery_voltage = 4,
            operation_time_minutes = 5,
        }

        public enum BitFailureType : int
        {
            system = 0,
            wire = 1,
            lift = 2,
            bumper = 3,
            mow = 4,
            drive = 5,
            tilt = 6,
            battery = 7,
        }

        /// <summary>
        /// Test ids looked up by name in Get_bit_test_id and in the name overload of
        /// Robot_start_bit. The chosen value is sent as one byte.
        /// </summary>
        public enum BitNormalType : int
        {
            none = 0,
            calibrate_wire = 1,
            calibrate_lift = 2,
            calibrate_bumper = 3,
            calibrate_battery_volt = 4,
            calibrate_tilt = 5,
            test_drive = 6,
            test_mow = 7,
            test_bumper = 8,
            test_tilt = 9,
            test_lift = 10,
            test_cover_closed = 11,
            test_wire = 12,
            test_general = 13,
            test_button = 14,
            test_battery = 15,
            test_gsm_email = 16,
            test_ui = 17,
            test_gsm_http = 18,
            test_bluetooth = 19,
            gsm_activate = 20,
            test_wire_analyzer = 21,
            test_charge = 22,
            calibrate_drive = 23,
        }

        public enum BitType : int
        {
            normal = 1,
            failure = 2,
            final_test = 3,
        }

        public enum DriveCommandIdType : int
        {
            drive_command_id_stop = 1,
            drive_command_id_forward = 2,
            drive_command_id_backward = 3,
            drive_command_id_left = 4,
            drive_command_id_right = 5,
            drive_command_id_curve = 6,
        }

        /// <summary>
        /// Init_parameters lists these ids in Eeprom_param_values, and Get_eeprom_param_names maps
        /// them to names. The log readers and erasers depend on each numbered group
        /// (BATTERY_RUN_TIME and SYSTEM_OPERATION_STOP_EVENT, _1 to _10) being ten consecutive
        /// values. Renumbering inside a group changes which parameter a log slot reads.
        /// </summary>
        public enum EepromParameterId : int
        {
            API_EEPROM_PARAM_ID_DUMMY = 0,
            API_EEPROM_PARAM_ID_ON_OFF_1 = 1,
            API_EEPROM_PARAM_ID_DRIVE_CONFIGURATION = 2,
            API_EEPROM_PARAM_ID_ENABLE_SD_CARD = 3,
            API_EEPROM_PARAM_ID_ACCELEROMETER_CALIBRATION_X = 4,
            API_EEPROM_PARAM_ID_ACCELEROMETER_CALIBRATION_Y = 5,
            API_EEPROM_PARAM_ID_ACCELEROMETER_CALIBRATION_Z = 6,
            API_EEPROM_PARAM_ID_ENABLE_BLUETOOTH = 7,
            API_EEPROM_PARAM_ID_WAKE_UP_COUNTER = 8,
            API_EEPROM_PARAM_ID_WATCHDOG_LAST_REASON = 9,
            API_EEPROM_PARAM_ID_DS_BLE_RSSI_WIRE_ACQUISITION_THR = 10,
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_METER_ZONE_MAIN = 11,
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_FEET_ZONE_MAIN = 12,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_1 = 13,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_2 = 14,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_3 = 15,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_4 = 16,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_1 = 17,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_2 = 18,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_3 = 19,
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_4 = 20,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN = 21,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN_SUBZONE_1 = 22,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN_SUBZONE_2 = 23,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN_SUBZONE_3 = 24,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN_SUBZONE_4 = 25,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN = 26,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN_SUBZONE_1 = 27,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN_SUBZONE_2 = 28,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN_SUBZONE_3 = 29,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN_SUBZONE_4 = 30,
            API_EEPROM_PARAM_ID_WIRE_LINEAR_AMPLITUDE_MAX_USER_ZONE_MAIN = 31,
            API_EEPROM_PARAM_ID_BATTERY_VOLT_DS_SEARCH_THRESHOLD = 32,
            API_EEPROM_PARAM_ID_ZONE_ACTIVE = 33,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN = 34,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN_SUBZONE_1 = 35,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN_SUBZONE_2 = 36,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN_SUBZONE_3 = 37,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN_SUBZONE_4 = 38,
            API_EEPROM_PARAM_ID_ON_OFF_2 = 39,
            API_EEPROM_PARAM_ID_ON_OFF_3 = 40,
            API_EEPROM_PARAM_ID_ON_OFF_4 = 41,
            API_EEPROM_PARAM_ID_CHARGER_CURRENT_SUPPLY_ZONE_MAIN = 42,
            API_EEPROM_PARAM_ID_EDGE_TERMINATE_TYPE_ZONE_MAIN = 43,
            API_EEPROM_PARAM_ID_MAX_WIRE_SIGNAL_LEFT = 44,
            API_EEPROM_PARAM_ID_MAX_WIRE_SIGNAL_RIGHT = 45,
            API_EEPROM_PARAM_ID_WIRE_LINEAR_AMPLITUDE_MAX_LEARN_ZONE_MAIN = 46,
            API_EEPROM_PARAM_ID_WIRE_AMPLITUDE_VALID_MIN = 47,
            API_EEPROM_PARAM_ID_WIRE_AMPLITUDE_VALID_MAX = 48,
            API_EEPROM_PARAM_ID_NO_WIRE_SIGNAL_LEFT = 49,
            API_EEPROM_PARAM_ID_NO_WIRE_SIGNAL_RIGHT = 50,
            API_EEPROM_PARAM_ID_WIRE_IN_OUT_INTERFERENCE_COUNT_MAX = 51,
            API_EEPROM_PARAM_ID_WIRE_IN_OUT_INTERFERENCE_COUNT_MIN = 52,
            API_EEPROM_PARAM_ID_WIRE_GAIN_OFFSET = 53,
            API_EEPROM_PARAM_ID_NO_WIRE_SIGNAL_GAIN = 54,
            API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP = 55,
            API_EEPROM_PARAM_ID_MOW_OFF_CURRENT = 56,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN = 57,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN_SUBZONE_1 = 58,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN_SUBZONE_2 = 59,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN_SUBZONE_3 = 60,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN_SUBZONE_4 = 61,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_AMPLITUDE_MAX = 62,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_ZONE_MAIN = 63,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_SUBZONE_1 = 64,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_SUBZONE_2 = 65,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_SUBZONE_3 = 66,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_SUBZONE_4 = 67,
            API_EEPROM_PARAM_ID_EXTERNAL_DS_PASSAGE_DISTANCE_ZONE_MAIN = 68,
            API_EEPROM_PARAM_ID_DS_SIGNAL_DETECT_DISTANCE = 69,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN = 70,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_1 = 71,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_2 = 72,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_3 = 73,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_4 = 74,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ACQUISITION_ZONE_MAIN = 75,
            API_EEPROM_PARAM_ID_ENABLE_WIRE_ACQUISITION_CLIFF_FALL_PROTECT = 76,
            API_EEPROM_PARAM_ID_ON_OFF_10 = 77,
            API_EEPROM_PARAM_ID_DISABLE_SLEEP_MODE = 78,
            API_EEPROM_PARAM_ID_USER_MSG_ID = 79,
            API_EEPROM_PARAM_ID_SYSTEM_FAILURE_ID = 80,
            /// <summary>
            /// First of ten consecutive ids, 81 to 90; the log code adds the slot number 0 to 9 to
            /// it.
            /// </summary>
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1 = 81,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_2 = 82,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_3 = 83,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_4 = 84,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_5 = 85,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_6 = 86,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_7 = 87,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_8 = 88,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_9 = 89,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_10 = 90,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1 = 91,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_2 = 92,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_3 = 93,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_4 = 94,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_5 = 95,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_6 = 96,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_7 = 97,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_8 = 98,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_9 = 99,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_10 = 100,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1 = 101,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_2 = 102,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_3 = 103,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_4 = 104,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_5 = 105,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_6 = 106,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_7 = 107,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_8 = 108,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_9 = 109,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_10 = 110,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1 = 111,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_2 = 112,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_3 = 113,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_4 = 114,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_5 = 115,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_6 = 116,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_7 = 117,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_8 = 118,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_9 = 119,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_10 = 120,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1 = 121,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_2 = 122,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_3 = 123,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_4 = 124,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_5 = 125,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_6 = 126,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_7 = 127,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_8 = 128,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_9 = 129,
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_10 = 130,
            API_EEPROM_PARAM_ID_ENABLE_DEBUG_ROBOT_OPERATION = 131,
            API_EEPROM_PARAM_ID_ROBOT_OPERATION_CYCLE_ID = 132,
            API_EEPROM_PARAM_ID_DRIVE_OVERCURRENT_CURRENT = 133,
            API_EEPROM_PARAM_ID_DRIVE_OVERCURRENT_TIME = 134,
            API_EEPROM_PARAM_ID_MOW_CONFIGURATION = 135,
            API_EEPROM_PARAM_ID_MOW_OVERCURRENT_CURRENT = 136,
            API_EEPROM_PARAM_ID_MOW_OVERCURRENT_TIME = 137,
            API_EEPROM_PARAM_ID_MOW_MOTOR_STOP_TIME_SAFETY_SENSOR = 138,
            API_EEPROM_PARAM_ID_ENABLE_MOW = 139,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM = 140,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY = 141,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_MONDAY = 142,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_TUESDAY = 143,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_WEDNESDAY = 144,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_THURSDAY = 145,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_FRIDAY = 146,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SATURDAY = 147,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_SUNDAY = 148,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_MONDAY = 149,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_TUESDAY = 150,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_WEDNESDAY = 151,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_THURSDAY = 152,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_FRIDAY = 153,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_SATURDAY = 154,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SUNDAY = 155,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_MONDAY = 156,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_TUESDAY = 157,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_WEDNESDAY = 158,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_THURSDAY = 159,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_FRIDAY = 160,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SATURDAY = 161,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_INACTIVE_HOUR_1 = 162,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_INACTIVE_HOUR_2 = 163,
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_1_FROM = 164,
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_2_FROM = 165,
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_1_TO = 166,
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_2_TO = 167,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_ZONE_MAIN = 168,
            API_EEPROM_PARAM_ID_REAL_TIME_CLOCK = 169,
            API_EEPROM_PARAM_ID_FIRST_OPERATION_DATE = 170,
            API_EEPROM_PARAM_ID_DATE = 171,
            API_EEPROM_PARAM_ID_DAY_COUNT = 172,
            API_EEPROM_PARAM_ID_LIFT_DETECT_TIME = 173,
            API_EEPROM_PARAM_ID_LIFT_DETECT_THRESHOLD = 174,
            API_EEPROM_PARAM_ID_MOBILE_DEVICE_APP_IN_USE = 175,
            API_EEPROM_PARAM_ID_PROGRAM_DS_DEPART_TEMPERATURE_MIN = 176,
            API_EEPROM_PARAM_ID_ENABLE_DS_DEPART_TEMPERATURE_MIN = 177,
            API_EEPROM_PARAM_ID_ROBOT_WORK_TIME_TOTAL = 178,
            API_EEPROM_PARAM_ID_BATTERY_CYCLE_NUMBER = 179,
            API_EEPROM_PARAM_ID_ENABLE_DEMO = 180,
            API_EEPROM_PARAM_ID_ENABLE_AUDIO = 181,
            API_EEPROM_PARAM_ID_SOFTWARE_CONFIGURATION = 182,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TURBO_ENABLE = 183,
            API_EEPROM_PARAM_ID_BATTERY_VOLT_CALIBRATION = 184,
            API_EEPROM_PARAM_ID_ENABLE_ANTI_THEFT = 185,
            API_EEPROM_PARAM_ID_ANTI_THEFT_DETECT = 186,
            API_EEPROM_PARAM_ID_ACCELEROMETER_DEVICE_TYPE = 187,
            API_EEPROM_PARAM_ID_ENABLE_CHILD_LOCK = 188,
            API_EEPROM_PARAM_ID_FINAL_TEST_MAINBOARD_TEST_PERFORM = 189,
            /// <summary>
            /// First of ten consecutive ids, 190 to 199; the operation log code adds the slot
            /// number 0 to 9 to it, as it does for the other SYSTEM_OPERATION_STOP_EVENT groups.
            /// </summary>
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1 = 190,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_2 = 191,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_3 = 192,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_4 = 193,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_5 = 194,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_6 = 195,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_7 = 196,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_8 = 197,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_9 = 198,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_10 = 199,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1 = 200,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_2 = 201,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_3 = 202,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_4 = 203,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_5 = 204,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_6 = 205,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_7 = 206,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_8 = 207,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_9 = 208,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_10 = 209,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_1 = 210,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_2 = 211,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_3 = 212,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_4 = 213,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_5 = 214,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_6 = 215,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_7 = 216,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_8 = 217,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_9 = 218,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_10 = 219,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_1 = 220,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_2 = 221,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_3 = 222,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_4 = 223,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_5 = 224,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_6 = 225,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_7 = 226,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_8 = 227,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_9 = 228,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_10 = 229,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1 = 230,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_2 = 231,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_3 = 232,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_4 = 233,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_5 = 234,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_6 = 235,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_7 = 236,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_8 = 237,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_9 = 238,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_10 = 239,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1 = 240,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_2 = 241,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_3 = 242,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_4 = 243,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_5 = 244,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_6 = 245,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_7 = 246,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_8 = 247,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_9 = 248,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_10 = 249,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_1 = 250,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_2 = 251,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_3 = 252,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_4 = 253,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_5 = 254,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_6 = 255,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_7 = 256,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_8 = 257,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_9 = 258,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_10 = 259,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_LENGTH_MAX = 260,
            API_EEPROM_PARAM_ID_AUTOMATIC_OPERATION_SCAN_MOW_OVERCURRENT_FORWARD_MOVEMENT_SPEED = 261,
            API_EEPROM_PARAM_ID_ENABLE_EXTERNAL_DS_ZONE_MAIN = 262,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_THRESHOLD = 263,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_TIME = 264,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_BOARD_CONNECTOR_OK_ZONE_MAIN = 265,
            API_EEPROM_PARAM_ID_ENABLE_SCAN_BACK_FROM_WIRE = 267,
            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN = 268,
            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN_SUBZONE_1 = 269,
            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN_SUBZONE_2 = 270,
            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN_SUBZONE_3 = 271,
            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN_SUBZONE_4 = 272,
            API_EEPROM_PARAM_ID_ENABLE_SCAN_NARROW_PASSAGE = 273,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN = 274,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN_SUBZONE_1 = 275,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN_SUBZONE_2 = 276,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN_SUBZONE_3 = 277,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN_SUBZONE_4 = 278,
            API_EEPROM_PARAM_ID_ENABLE_MOVEMENT_SPEED_SLOW_NEAR_WIRE = 279,
            API_EEPROM_PARAM_ID_ENABLE_SCAN_IN_MOTION_TURN = 280,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_RESCUE_STUCK_ON_WIRE = 281,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_ZONE_MAIN = 282,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_SUBZONE_1 = 283,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_SUBZONE_2 = 284,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_SUBZONE_3 = 285,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_SUBZONE_4 = 286,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_ID = 287,
            API_EEPROM_PARAM_ID_WIRE_PHASE_DETECTION_WIDTH = 288,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_SEARCH_RANGE = 289,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_1_PHASE_SHIFT = 290,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_2_PHASE_SHIFT = 291,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_3_PHASE_SHIFT = 292,
            API_EEPROM_PARAM_ID_LIFT_CONFIGURATION = 293,
            API_EEPROM_PARAM_ID_ENABLE_TILT_SENSOR = 294,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN = 295,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_A = 296,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_B = 297,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_1 = 298,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_2 = 299,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_3 = 300,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_4 = 301,
            API_EEPROM_PARAM_ID_WIRE_SIGNAL_INVALID_RETRY_NUMBER = 302,
            API_EEPROM_PARAM_ID_WIRE_SIGNAL_INVALID_RETRY_WAIT_TIME = 303,
            API_EEPROM_PARAM_ID_ENABLE_SYSTEM_DISABLE_DEVICE = 304,
            API_EEPROM_PARAM_ID_ENABLE_GSM = 305,
            API_EEPROM_PARAM_ID_GSM_MSG_ROBOT_OPERATION_DATA_MODE = 306,
            API_EEPROM_PARAM_ID_ENABLE_GSM_ANTI_THEFT_MESSAGE = 307,
            API_EEPROM_PARAM_ID_ENABLE_GSM_ROBOT_OPERATION_STOP_MESSAGE = 308,
            API_EEPROM_PARAM_ID_ENABLE_GSM_SERVICE_EMAIL = 309,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_TIME_SAFETY_SENSOR = 310,
            API_EEPROM_PARAM_ID_ENABLE_SLEEP_MODE_IMMEDIATE_ENTER = 311,
            API_EEPROM_PARAM_ID_ENABLE_BUMPER = 312,
            API_EEPROM_PARAM_ID_ENABLE_WIRE = 313,
            API_EEPROM_PARAM_ID_SPARE_37 = 314,
            API_EEPROM_PARAM_ID_ENABLE_REAR_BUMPER = 315,
            API_EEPROM_PARAM_ID_SPARE_38 = 316,
            API_EEPROM_PARAM_ID_SPARE_39 = 317,
            API_EEPROM_PARAM_ID_SPARE_40 = 318,
            API_EEPROM_PARAM_ID_SPARE_41 = 319,
            API_EEPROM_PARAM_ID_ENABLE_LIFT_SENSOR = 320,
            API_EEPROM_PARAM_ID_LIFT_SENSOR_CALIBRATION = 321,
            API_EEPROM_PARAM_ID_WIRE_SIGNAL_VALID_AMPLITUDE = 322,
            API_EEPROM_PARAM_ID_ENABE_SCAN_IN_BOTH_DIRECTIONS = 323,
            API_EEPROM_PARAM_ID_FORWARD_MOVEMENT_SPEED = 324,
            API_EEPROM_PARAM_ID_FORWARD_MOVEMENT_SPEED_ROBOT_DIRECTION_MODE_2 = 325,
            API_EEPROM_PARAM_ID_ACCELEROMETER_WAKEUP_FROM_SLEEP_THRESHOLD = 326,
            API_EEPROM_PARAM_ID_ENABLE_TEST_ALT = 327,
            API_EEPROM_PARAM_ID_FOLLOW_WIRE_AFTER_TURN_TIME = 328,
            API_EEPROM_PARAM_ID_LIFT_BIT_RANGE_MIN = 329,
            API_EEPROM_PARAM_ID_SPARE_42 = 331,
            API_EEPROM_PARAM_ID_SPARE_43 = 332,
            API_EEPROM_PARAM_ID_ANTI_THEFT_LOCK_ACTIVATE_TIME = 333,
            API_EEPROM_PARAM_ID_DRIVE_TILT_COMPENSATION_INTENSITY_DIRECTION_MODE_1 = 334,
            API_EEPROM_PARAM_ID_DRIVE_TILT_COMPENSATION_INTENSITY_DIRECTION_MODE_2 = 335,
            API_EEPROM_PARAM_ID_NEAR_WIRE_LINEAR_AMPLITUDE = 336,
            API_EEPROM_PARAM_ID_EDGE_STATE_FOLLOW_WIRE_NEAR_WIRE_FORCE_ENABLE = 337,
            API_EEPROM_PARAM_ID_ENABLE_FRONT_WHEEL_ODOMETER = 338,
            API_EEPROM_PARAM_ID_SCAN_IN_BOTH_DIRECTION_LEG_DISTANCE_MIN = 339,
            API_EEPROM_PARAM_ID_SCAN_ROBOT_RESCUE_END_LEG_DISTANCE_MIN = 340,
            API_EEPROM_PARAM_ID_SCAN_LEG_DISTANCE_SMALL_AREA_COUNT_EDGE_RESCUE = 341,
            API_EEPROM_PARAM_ID_ROBOT_MODEL_ID = 342,
            API_EEPROM_PARAM_ID_CHARGE_VOLTAGE_DETECT_TIME = 343,
            API_EEPROM_PARAM_ID_FINAL_TEST_MAINBOARD_IN_CIRCUIT_TEST_PERFORM = 344,
            API_EEPROM_PARAM_ID_BATTERY_PERCENTAGE_FULLY_CHARGED_VOLT_THRESHOLD = 345,
            API_EEPROM_PARAM_ID_BATTERY_PERCENTAGE_TWO_THIRDS_CHARGED_VOLT_THRESHOLD = 346,
            API_EEPROM_PARAM_ID_MOW_MOTOR_VOLT = 347,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_OFFSET = 348,
            API_EEPROM_PARAM_ID_DRIVE_MOTOR_CURRENT_OFFSET = 349,
            API_EEPROM_PARAM_ID_BATTERY_TYPE = 350,
            API_EEPROM_PARAM_ID_BATTERY_CAPACITY_MAXIMUM_VALUE = 351,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_RESET_THRESHOLD = 352,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_DETECT_THRESHOLD = 353,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_DETECT_FILTER = 354,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_ACCELERATE_FILTER_THRESHOLD = 355,
            API_EEPROM_PARAM_ID_BATTERY_CHARGING_OFF_CURRENT = 356,
            API_EEPROM_PARAM_ID_DRIVE_MOTOR_LEFT_CURRENT_NO_LOAD = 357,
            API_EEPROM_PARAM_ID_DRIVE_MOTOR_RIGHT_CURRENT_NO_LOAD = 358,
            API_EEPROM_PARAM_ID_FRONT_WHEEL_ODOMETER_IDLE = 359,
            API_EEPROM_PARAM_ID_FRONT_WHEEL_ODOMETER_DETECT = 360,
            API_EEPROM_PARAM_ID_DS_EXIT_CURVE_DISTANCE_ACCUMULATE_THRESHOLD = 361,
            API_EEPROM_PARAM_ID_ENABLE_SYSTEM_DISABLE_DEVICE_2 = 362,
            API_EEPROM_PARAM_ID_ENABLE_GSM_ROBOT_OPERATION_START_MESSAGE = 363,
            API_EEPROM_PARAM_ID_WARMING_UP_GSM_ALERT_TIME = 364,
            API_EEPROM_PARAM_ID_DEVELOPMENT_1 = 365,
            API_EEPROM_PARAM_ID_DEVELOPMENT_2 = 366,
            API_EEPROM_PARAM_ID_DEVELOPMENT_3 = 367,
            API_EEPROM_PARAM_ID_DEVELOPMENT_4 = 368,
            API_EEPROM_PARAM_ID_DEVELOPMENT_5 = 369,
            API_EEPROM_PARAM_ID_DEVELOPMENT_6 = 370,
            API_EEPROM_PARAM_ID_DEVELOPMENT_7 = 371,
            API_EEPROM_PARAM_ID_DEVELOPMENT_8 = 372,
            API_EEPROM_PARAM_ID_DEVELOPMENT_9 = 373,
            API_EEPROM_PARAM_ID_DEVELOPMENT_10 = 374,
            API_EEPROM_PARAM_ID_ENABLE_ROBOT_BEHAVIOR_SAFE_MODE = 375,
            API_EEPROM_PARAM_ID_WIRE_IN_OUT_COUNT_INVALID_COUNT_MAX = 376,
            API_EEPROM_PARAM_ID_ENABLE_SYSTEM_ECONOMIC_MODE = 377,
            API_EEPROM_PARAM_ID_DEMO_AUTOMATIC_OPERATION_SCAN_TIME = 378,
            API_EEPROM_PARAM_ID_DEMO_CHARGE_TIME = 379,
            API_EEPROM_PARAM_ID_SPARE_12 = 380,
            API_EEPROM_PARAM_ID_SPARE_13 = 381,
            API_EEPROM_PARAM_ID_SPARE_14 = 382,
            API_EEPROM_PARAM_ID_SPARE_15 = 383,
            API_EEPROM_PARAM_ID_SPARE_16 = 384,
            API_EEPROM_PARAM_ID_ENABLE_ACCELEROMETER_INTERRUPT = 385,
            API_EEPROM_PARAM_ID_FRONT_WHEEL_SLIPPAGE_DETECT_DISTANCE = 386,
            API_EEPROM_PARAM_ID_BUMPER_DETECT_THRESHOLD = 387,
            API_EEPROM_PARAM_ID_BUMPER_UNDETECT_THRESHOLD = 388,
            API_EEPROM_PARAM_ID_DEVELOPMENT_11 = 389,
            API_EEPROM_PARAM_ID_DEVELOPMENT_12 = 390,
            API_EEPROM_PARAM_ID_DEVELOPMENT_13 = 391,
            API_EEPROM_PARAM_ID_DEVELOPMENT_14 = 392,
            API_EEPROM_PARAM_ID_DEVELOPMENT_15 = 393,
            API_EEPROM_PARAM_ID_DEVELOPMENT_16 = 394,
            API_EEPROM_PARAM_ID_DEVELOPMENT_17 = 395,
            API_EEPROM_PARAM_ID_DEVELOPMENT_18 = 396,
            API_EEPROM_PARAM_ID_DEVELOPMENT_19 = 397,
            API_EEPROM_PARAM_ID_DEVELOPMENT_20 = 398,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_COUNT_ZONE_MAIN = 399,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_COUNT_ZONE_A = 400,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_COUNT_ZONE_B = 401,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_ENTER_MARKER_IGNORE_ZONE_MAIN_SUBZONE_1 = 402,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_ENTER_MARKER_IGNORE_ZONE_MAIN_SUBZONE_2 = 403,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_ENTER_MARKER_IGNORE_ZONE_MAIN_SUBZONE_3 = 404,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_ENTER_MARKER_IGNORE_ZONE_MAIN_SUBZONE_4 = 405,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_LENGTH_ZONE_MAIN_SUBZONE_1 = 406,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_LENGTH_ZONE_MAIN_SUBZONE_2 = 407,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_LENGTH_ZONE_MAIN_SUBZONE_3 = 408,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_LENGTH_ZONE_MAIN_SUBZONE_4 = 409,
            API_EEPROM_PARAM_ID_ON_OFF_9 = 410,
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_MAIN = 411,
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_A = 412,
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_B = 413,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_EDGE_ZONE_MAIN = 414,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_EDGE_ZONE_A = 415,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_EDGE_ZONE_B = 416,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN = 417,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_A = 418,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_B = 419,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_1 = 420,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_2 = 421,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_3 = 422,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_4 = 423,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_ZONE_MAIN = 424,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_ZONE_A = 425,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_ZONE_B = 426,
            API_EEPROM_PARAM_ID_DS_SEARCH_BATTERY_CAPACITY_ZONE_MAIN = 427,
            API_EEPROM_PARAM_ID_DS_SEARCH_BATTERY_CAPACITY_ZONE_A = 428,
            API_EEPROM_PARAM_ID_DS_SEARCH_BATTERY_CAPACITY_ZONE_B = 429,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_INTERVAL_ZONE_MAIN = 430,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_INTERVAL_ZONE_A = 431,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_INTERVAL_ZONE_B = 432,
            API_EEPROM_PARAM_ID_DS_SEARCH_BATTERY_VOLT_ZONE_MAIN = 433,
            API_EEPROM_PARAM_ID_DS_SEARCH_BATTERY_VOLT_ZONE_A = 434,
            API_EEPROM_PARAM_ID_DS_SEARCH_BATTERY_VOLT_ZONE_B = 435,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_A = 436,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_B = 437,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_A = 438,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_B = 439,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_A = 440,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_B = 441,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN = 442,
            API_EEPROM_PARAM_ID_AREA_ZONE_A = 443,
            API_EEPROM_PARAM_ID_AREA_ZONE_B = 444,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_1 = 445,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_2 = 446,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_3 = 447,
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_4 = 448,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN = 449,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_A = 450,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_B = 451,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_1 = 452,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_2 = 453,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_3 = 454,
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_4 = 455,
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_DAY = 456,
            API_EEPROM_PARAM_ID_AREA_FORMAT = 457,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_ENTER_MARKER_ID_ZONE_MAIN_SUBZONE_1 = 458,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_ENTER_MARKER_ID_ZONE_MAIN_SUBZONE_2 = 459,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_ENTER_MARKER_ID_ZONE_MAIN_SUBZONE_3 = 460,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_ENTER_MARKER_ID_ZONE_MAIN_SUBZONE_4 = 461,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_EXIT_MARKER_ID_ZONE_MAIN_SUBZONE_1 = 462,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_EXIT_MARKER_ID_ZONE_MAIN_SUBZONE_2 = 463,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_EXIT_MARKER_ID_ZONE_MAIN_SUBZONE_3 = 464,
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_EXIT_MARKER_ID_ZONE_MAIN_SUBZONE_4 = 465,
            API_EEPROM_PARAM_ID_ON_OFF_8 = 469,
            API_EEPROM_PARAM_ID_FOLLOW_WIRE_BACKWARD_SPEED = 470,
            API_EEPROM_PARAM_ID_FOLLOW_WIRE_BACKWARD_PID_P_FACTOR = 471,
            API_EEPROM_PARAM_ID_FOLLOW_WIRE_BACKWARD_PID_P2_FACTOR = 472,
            API_EEPROM_PARAM_ID_FOLLOW_WIRE_BACKWARD_PID_D_FACTOR = 473,
            API_EEPROM_PARAM_ID_DS_DETECTION_BLE_FAR_THR = 474,
            API_EEPROM_PARAM_ID_DS_DETECTION_BLE_CLOSE_THR = 475,
            API_EEPROM_PARAM_ID_FOLLOW_WIRE_ON_WIRE_CONTROL_RLD_MAX = 476,
            API_EEPROM_PARAM_ID_ENABLE_SDCARD_DEFAULT_DEBUGS = 477,
            API_EEPROM_PARAM_ID_BLUETOOTH_OPERATION_MODE_SET = 478,
        }

        /// <summary>
        /// String ids used as indexes into Response_info[9].api_parameters after an
        /// Eeprom_string_get reply, and copied into Eeprom_string_dictionary by Init_parameters.
        /// </summary>
        public enum EepromStringId : int
        {
            API_EEPROM_STRING_ID_DUMMY = 0,
            API_EEPROM_STRING_ID_MAINBOARD_VERSION_NAME = 1,
            API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER = 2,
            API_EEPROM_STRING_ID_MAINBOARD_SERIAL_NUMBER = 3,
            API_EEPROM_STRING_ID_GSM_EMAIL_SERVER_ADDRESS = 4,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_ADDRESS = 5,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_NAME = 6,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_PASSWORD = 7,
            API_EEPROM_STRING_ID_GSM_EMAIL_CLIENT_ADDRESS = 8,
            API_EEPROM_STRING_ID_GSM_GPRS_APN = 9,
            API_EEPROM_STRING_ID_GSM_GPRS_LOGIN_USER = 10,
            API_EEPROM_STRING_ID_GSM_GPRS_LOGIN_PASSWORD = 11,
            API_EEPROM_STRING_ID_GSM_HTTP_SERVER_ADDRESS = 12,
            API_EEPROM_STRING_ID_GSM_EMAIL_PORT_NUMBER = 13,
            API_EEPROM_STRING_ID_GSM_SIM_CARD_ID = 14,
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_MAIN_MAC_ADDRESS = 15,
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_A_MAC_ADDRESS = 16,
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_B_MAC_ADDRESS = 17,
        }

        public enum ExternalDataType : int
        {
            none = 0,
            current_date_and_time = 1,
            multimeter_current = 2,
        }

        public enum FakeButtonPressType : int
        {
            button_ok = 0,
            button_stop = 1,
        }

        public enum MarkerId : int
        {
            DS_zone_main = 0,
            DS_zone_a = 1,
            DS_zone_b = 2,
            misc_1 = 3,
            misc_2 = 4,
            misc_3 = 5,
            misc_4 = 6,
            misc_5 = 7,
            misc_6 = 8,
            misc_7 = 9,
            misc_8 = 10,
            misc_9 = 11,
            misc_10 = 12,
        }

        public enum MenuPlaceId : int
        {
            none = 0,
        }

        public enum MenuPlaceIdType : int
        {
            fixed_id = 254,
            id = 255,
        }

        public enum MiscDebugType : int
        {
            wire = 1,
            battery_and_charge = 2,
            program = 3,
            drive = 4,
            mow = 5,
            bumper = 6,
            lift_sensor = 7,
            tilt = 8,
            bluetooth = 9,
            robot_behavior = 10,
            a2d = 11,
            robot_navigation = 12,
            front_wheel = 13,
            gsm = 14,
            follow_wire = 15,
            ir = 16,
            histogram = 17,
            coprocessor = 18,
            mobile_device_app = 19,
        }

        public enum MiscellaneousBatteryCurrent : int
        {
            battery_low_current_filtered = 1,
            battery_high_current_filtered = 2,
            battery_low_current = 3,
            battery_high_current = 4,
        }

        /// <summary>
        /// Slot numbers for the battery_current_calibration reply: the word at offset 8 goes to
        /// slot 1 and the word at offset 10 to slot 2.
        /// </summary>
        public enum MiscellaneousBatteryCurrentCalibration : int
        {
            battery_low_current_calibration = 1,
            battery_high_current_calibration = 2,
        }

        /// <summary>
        /// The device-name reply stores its single byte in slot 1.
        /// </summary>
        public enum MiscellaneousBluetoothDeviceNameParameters : int
        {
            device_name_set = 1,
        }

        /// <summary>
        /// The final-test reply stores its single byte in slot 1.
        /// </summary>
        public enum MiscellaneousBluetoothFinalTestParameters : int
        {
            final_test = 1,
        }

        /// <summary>
        /// The MAC address reply puts its 12 characters in slot 0's string.
        /// </summary>
        public enum MiscellaneousBluetoothRobotMacAddress : int
        {
            mac_address = 0,
        }

        /// <summary>
        /// The mainboard serial number reply stores its single byte in slot 1.
        /// </summary>
        public enum MiscellaneousBluetoothRobotMainboardNumberParameters : int
        {
            robot_mainboard_number_set = 1,
        }

        /// <summary>
        /// Both names have the value 1. The bluetooth_test reply stores its byte and its
        /// 12-character string in that same slot.
        /// </summary>
        public enum MiscellaneousBluetoothTest : int
        {
            marker_detect = 1,
            marker_mac_address = 1,
        }

        /// <summary>
        /// Slot numbers 1 to 4 filled by the drive_configuration reply from offsets 8, 10, 12 and
        /// 13.
        /// </summary>
        public enum MiscellaneousDriveConfigurationParameters : int
        {
            gear_ratio = 1,
            motor_rpm_max = 2,
            wheel_type = 3,
            wheel_radius = 4,
        }

        public enum MiscellaneousDsNearbyType : int
        {
            ds_ir_detect = 1,
        }

        /// <summary>
        /// Slot numbers filled by the eeprom_param_id_number reply from offsets 8 and 10.
        /// </summary>
        public enum MiscellaneousEepromParameterType : int
        {
            eeprom_param_number = 1,
            eeprom_string_number = 2,
        }

        /// <summary>
        /// The eeprom_params_check_default reply stores its word from offset 8 in slot 1.
        /// </summary>
        public enum MiscellaneousEepromParamsCheckDefault : int
        {
            result = 1,
        }

        public enum MiscellaneousInactiveTimeSetParameters : int
        {
            incative_time_legal = 1,
        }

        /// <summary>
        /// The mainboard_current_consumption reply stores its word from offset 8 in slot 1.
        /// </summary>
        public enum MiscellaneousMainboardCurrentConsumption : int
        {
            mainboard_current_consumption = 1,
        }

        public enum MiscellaneousMarkerInformationParameters : int
        {
            mac_address = 1,
            function_1_enable = 2,
            function_2_enable = 3,
            function_3_enable = 4,
            function_ds_signal_sensitivity = 5,
            function_subzone_passage_enter_sensitivity = 6,
            function_subzone_passage_exit_sensitivity = 7,
        }

        public enum MiscellaneousMenuPlaceIdGet : int
        {
            menu_place_id = 1,
        }

        /// <summary>
        /// Slot numbers 1 to 3 filled by the mow_configuration reply from offsets 8, 9 and 11.
        /// </summary>
        public enum MiscellaneousMowConfigurationParameters : int
        {
            motor_type = 1,
            motor_rpm_max = 2,
            odometer_pole_number = 3,
        }

        public enum MiscellaneousRobotStateParameters : int
        {
            charge_source = 1,
            automatic_operation_during_edge = 2,
            automatic_operation_during_scan = 3,
            automatic_operation_during_ds_search = 4,
            mow_motor_active = 5,
            program_enable = 6,
            anti_theft_enable = 7,
            anti_theft_active = 8,
            system_mode = 9,
            one_time_setup_stage = 10,
            battery_capacity_percent = 11,
            program_next_depart_time = 12,
            automatic_operation_time = 13,
        }

        /// <summary>
        /// The rom_memory_partition_crc reply puts offset 8 in slot 1 and offset 10 in slot 2.
        /// </summary>
        public enum MiscellaneousRomMemoryPartitionCrc : int
        {
            crc_result = 1,
            partition_index = 2,
        }

        /// <summary>
        /// Sub-types of the Miscellaneous message. The reply handler reads one from offset 6, and
        /// the senders here use sd_card_manage (72), connector_communication_keep_alive (28) and
        /// reset_sleep_counter (71). A reply whose type has no case in
        /// Analyze_incoming_miscellaneous_message sets only slot 0.
        /// </summary>
        public enum MiscellaneousType : int
        {
            Ds_near_by = 1,
            Vb_on_off = 2,
            eeprom_param_id_number = 3,
            mainboard_current_consumption = 4,
            battery_current_calibration = 5,
            mow_configuration = 6,
            drive_configuration = 7,
            anti_theft_password_reset = 8,
            bluetooth_operation_mode_set = 9,
            zone_remove = 10,
            robot_state = 11,
            anti_theft_lock_deactivate = 12,
            weekly_program = 13,
            user_message_clear = 14,
            bluetooth_mainboard_serial_number = 15,
            bluetooth_device_name = 16,
            bluetooth_test = 17,
            zones_information = 18,
            marker_information = 19,
            uart_1_rx_source_connector = 20,
            bluetooth_final_test = 21,
            battery_current = 22,
            menu_main_menu_display = 23,
            floater_state = 24,
            spare = 25,
            bluetooth_robot_device_info = 26,
            bluetooth_robot_mac_address = 27,
            connector_communication_keep_alive = 28,
            eeprom_params_check_default = 29,
            charge_disable = 30,
            set_battery_capacity = 31,
            rom_memory_partition_crc = 32,
            menu_place_id_get = 33,
            inactive_time_set = 34,
            inactive_time_set_default = 35,
            charge_test = 36,
            bumper_fake_event = 37,
            gsm_on_off = 38,
            misc_information = 39,
            set_baud_rate = 40,
            set_wire_settings = 41,
            get_wire_settings = 42,
            get_wire_version = 43,
            set_wire_debug_mode = 44,
            set_wire_signal_type = 45,
            set_active_wire_signal_type = 46,
            set_periodic_wire_data_message = 47,
            get_short_wire_data = 48,
            get_all_wire_data = 49,
            bluetooth_learn_remote_control = 50,
            send_free_text = 51,
            bit_stop_test = 52,
            get_status = 53,
            get_wire_history_frequencies_table = 54,
            accelerometer_init = 55,
            coprocessor_wire_get_short_wire_data = 56,
            power_suply_2_on_off = 57,
            accelerometer_self_test = 58,
            audio_test = 59,
            spiral_scan_mode = 60,
            weekly_program_set = 61,
            bit_dump_output_array = 62,
            perform_kill_switch = 63,
            turn_on_buzzer = 64,
            gsm_uart_test = 65,
            mobile_app_remote_com_enable = 66,
            get_last_operation_data = 67,
            system_economic_mode = 68,
            robozone_set_signal_type = 69,
            robozone_get_parameters = 70,
            reset_sleep_counter = 71,
            sd_card_manage = 72,
        }

        public enum MiscellaneousWeeklyProgramParameterId : int
        {
            program_enable = 1,
            program_disable_reason = 2,
            program_inactive_day = 3,
            program_inactive_hours_slot_1_enable = 4,
            program_inactive_hours_slot_2_enable = 5,
            program_inactive_hours_slot_1_from = 6,
            program_inactive_hours_slot_1_to = 7,
            program_inactive_hours_slot_2_from = 8,
            program_inactive_hours_slot_2_to = 9,
            program_mow_cycle_time_zone_main = 10,
            program_mow_cycle_time_zone_a = 11,
            program_mow_cycle_time_zone_b = 12,
            program_zone_intensity_zone_main = 13,
            program_zone_intensity_zone_a = 14,
            program_zone_intensity_zone_b = 15,
            program_zone_intensity_zone_main_subzone_1 = 16,
            program_zone_intensity_zone_main_subzone_2 = 17,
            program_zone_intensity_zone_main_subzone_3 = 18,
            program_zone_intensity_zone_main_subzone_4 = 19,
            program_inactive_legal = 20,
        }

        public enum MiscellaneousWireGetConfiguration : int
        {
            wire_analyzer_mode = 1,
            wire_peak_time_count_min = 2,
            wire_peak_time_count_max = 3,
            wire_in_time_count_min = 4,
            wire_in_time_count_max = 5,
            wire_zero_time_count_min = 6,
            wire_zero_time_count_max = 7,
            wire_one_time_count_min = 8,
            wire_one_time_count_max = 9,
            wire_sequence_bit_valid = 10,
            wire_sequence_in_bit_valid = 11,
            wire_in_filter_count_max = 12,
            wire_in_filter_count_valid = 13,
            wire_unknown_count_max = 14,
            wire_unknown_count = 15,
            wire_correlation_score = 16,
            watchdog_reset_cause = 17,
        }

        public enum MiscellaneousZonesInformationParameters : int
        {
            zone_main_area = 1,
            zone_a_area = 2,
            zone_b_area = 3,
            zone_main_subzone_1_area = 4,
            zone_main_subzone_2_area = 5,
            zone_main_subzone_3_area = 6,
            zone_main_subzone_4_area = 7,
            subzone_1_passage_entrance_marker_id = 8,
            subzone_2_passage_entrance_marker_id = 9,
            subzone_3_passage_entrance_marker_id = 10,
            subzone_4_passage_entrance_marker_id = 11,
            subzone_1_passage_exit_marker_id = 12,
            subzone_2_passage_exit_marker_id = 13,
            subzone_3_passage_exit_marker_id = 14,
            subzone_4_passage_exit_marker_id = 15,
            subzone_1_passage_entrance_marker_ignore = 16,
            subzone_2_passage_entrance_marker_ignore = 17,
            subzone_3_passage_entrance_marker_ignore = 18,
            subzone_4_passage_entrance_marker_ignore = 19,
            subzone_1_passage_length = 20,
            subzone_2_passage_length = 21,
            subzone_3_passage_length = 22,
            subzone_4_passage_length = 23,
            zone_main_subzone_number_max = 24,
            zone_main_area_max = 25,
            zone_a_area_max = 26,
            zone_b_area_max = 27,
            zone_main_subzone_1_area_max = 28,
            zone_main_subzone_2_area_max = 29,
            zone_main_subzone_3_area_max = 30,
            zone_main_subzone_4_area_max = 31,
            zone_main_intensity_max = 32,
            zone_a_intensity_max = 33,
            zone_b_intensity_max = 34,
            zone_main_subzone_1_intensity_max = 35,
            zone_main_subzone_2_intensity_max = 36,
            zone_main_subzone_3_intensity_max = 37,
            zone_main_subzone_4_intensity_max = 38,
            zone_main_perimeter_island_enable = 39,
            zone_a_perimeter_island_enable = 40,
            zone_b_perimeter_island_enable = 41,
            zone_main_subzone_1_perimeter_island_enable = 42,
            zone_main_subzone_2_perimeter_island_enable = 43,
            zone_main_subzone_3_perimeter_island_enable = 44,
            zone_main_subzone_4_perimeter_island_enable = 45,
            program_interval_every_two_days_zone_area_max = 46,
            program_zones_intensity = 47,
            scan_in_motion_zones_performance = 48,
            scan_in_motion_zones_enable = 49,
        }

        /// <summary>
        /// Cell indexes for the operation events table, matching the order of
        /// operation_events_log_table_columns.
        /// </summary>
        public enum OperationEventsLogColumns : int
        {
            index = 0,
            operation_date = 1,
            operation_day_count = 2,
            operation_time = 3,
            operation_stop_reason = 4,
            operation_count = 5,
            operation_type = 6,
            operation_zone = 7,
        }

        /// <summary>
        /// Iterated by Get_calibrations_state. Each value is sent as the test id of a type-2 BIT
        /// and also used as the key of its result.
        /// </summary>
        public enum RobotCalibration : int
        {
            Wire = 1,
            Tilt = 5,
            Bumper = 25,
        }

        public enum SleepType : int
        {
            normal = 0,
            deep_sleep = 1,
        }

        /// <summary>
        /// Slot indexes in Response_info[2].api_parameters for telemetry values, also copied by
        /// name into Telemetry_data_dictionary. Their order is independent of the packet offsets
        /// (lift_state is slot 0 but offset 4), so each slot is tied to its offset only by its
        /// assignment in Analyze_incoming_telemetry_message.
        /// </summary>
        public enum TelemetryIndex : int
        {
            lift_state = 0,
            lift_reading = 1,
            remote_control_buttons = 2,
            robot_buttons = 3,
            software_configuration = 4,
            software_version_id = 5,
            hardware_version_id = 6,
            drive_left_pwm = 7,
            drive_right_pwm = 8,
            drive_left_current = 9,
            drive_right_current = 10,
            drive_left_speed = 11,
            drive_right_speed = 12,
            drive_left_overcurrent = 13,
            drive_right_overcurrent = 14,
            mow_pwm = 15,
            mow_current = 16,
            mow_overcurrent = 17,
            accelerometer_x_reading = 18,
            accelerometer_y_reading = 19,
            accelerometer_z_reading = 20,
            Wire_state = 21,
            wire_left_amplitude = 22,
            wire_right_amplitude = 23,
            wire_left_gain = 24,
            wire_right_gain = 25,
            wire_signal_detect = 26,
            wire_left_in_out_count = 27,
            wire_right_in_out_count = 28,
            robot_heading_direction = 29,
            robot_drive_distance = 30,
            drive_left_odometer_ticks = 31,
            drive_right_odometer_ticks = 32,
            battery_voltage = 33,
            battery_current = 34,
            battery_state = 35,
            charge_voltage = 36,
            charge_current = 37,
            charge_pwm = 38,
            charge_stage = 39,
            tilt_state = 40,
            tilt_angle_vertical = 41,
            tilt_angle_horizontal = 42,
            slope_state = 43,
            system_switch_on_off = 44,
            mainboard_temperature = 45,
            bumper_state = 46,
            drive_left_direction = 47,
            drive_right_direction = 48,
            system_switch_voltage = 49,
            system_time = 50,
            wire_left_agc_voltage = 51,
            wire_right_agc_voltage = 52,
            software_version_test_id = 53,
            coprocessor_software_version = 54,
            coprocessor_software_version_test_id = 55,
            get_robot_current_rtc_time = 56,
            get_robot_current_date = 57,
            model_id = 58,
            robot_bluetooth_software_version = 59,
            wire_left_linear_amplitude = 60,
            wire_right_linear_amplitude = 61,
            wire_left_frequency_magnitude = 62,
            wire_right_frequency_magnitude = 63,
            wire_left_double_frequency_magnitude = 64,
            wire_right_double_frequency_magnitude = 65,
            wire_left_phase_shift = 66,
            wire_right_phase_shift = 67,
            wire_left_sensor_gain = 68,
            wire_right_sensor_gain = 69,
            bumper_x_reading = 70,
            bumper_y_reading = 71,
            bumper_z_reading = 72,
            rear_wire_state = 73,
            rear_wire_left_amplitude = 74,
            rear_wire_right_amplitude = 75,
            rear_wire_left_linear_amplitude = 76,
            rear_wire_right_linear_amplitude = 77,
            rear_wire_left_gain = 78,
            rear_wire_right_gain = 79,
            rear_wire_signal_detect = 80,
            rear_wire_left_count = 81,
            rear_wire_right_count = 82,
            rear_wire_left_frequency_magnitude = 83,
            rear_wire_right_frequency_magnitude = 84,
            rear_wire_left_double_frequency_magnitude = 85,
            rear_wire_right_double_frequency_magnitude = 86,
            rear_wire_left_phase_shift = 87,
            rear_wire_right_phase_shift = 88,
        }

        public enum UserMessageParameters : int
        {
            text_message_type = 0,
            text_message_id = 1,
            system_operation_stop_reason = 2,
            system_failure_id = 3,
        }

        public enum UserMessageTextMessageTypeBitmap : int
        {
            text_message = 1,
            failure_message = 2,
            operation_stop_reason = 4,
        }

        public enum UserSpecialDisplayType : int
        {
            none = 0,
            debug = 1,
            battery = 2,
            temperature = 3,
            mow = 4,
            drive = 5,
            behavior = 6,
            charge = 7,
            wire = 8,
            bumper = 9,
            lift = 10,
            tilt = 11,
            bluetooth = 12,
            robot_state = 13,
            marker = 14,
        }
        #endregion
    }
}
