/*
 * Declares, inside the partial RcAPI class, the integer code sets the rest of the class refers to
 * by name: EEPROM string slots, external data kinds, fake button presses, day bits, lawn table
 * columns, marker ids, menu places, debug channels, and the miscellaneous command kinds with their
 * parameter ids. The enums hold no state and call nothing, so their numeric values are the whole
 * contract. Some enums leave their values implicit, so a member's number is its position and
 * moving a line renumbers it. Others give every value explicitly, so the order of lines does not
 * matter but each number does. Each Miscellaneous* enum numbers its parameters from 1, except
 * MiscellaneousBluetoothRobotMacAddress, which starts at 0.
 */
using System.IO.Ports;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Server
{
    public partial class RcAPI : RobotAPI
    {
        /// <summary>
        /// No member has an explicit value, so each id is its position counted from 0:
        /// MAINBOARD_VERSION_NAME is 0, GSM_GPRS_LOGIN_PASSWORD is 10 and GSM_SIM_CARD_ID is 27.
        /// Inserting, removing or reordering a member renumbers every member after it, so a new id
        /// keeps existing numbers only if it is added at the end.
        /// </summary>
        public enum EepromStringId
        {
            API_EEPROM_STRING_ID_MAINBOARD_VERSION_NAME,
            API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER,
            API_EEPROM_STRING_ID_MAINBOARD_SERIAL_NUMBER,
            API_EEPROM_STRING_ID_GSM_EMAIL_SERVER_ADDRESS,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_ADDRESS,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_NAME,
            API_EEPROM_STRING_ID_GSM_EMAIL_USER_PASSWORD,
            API_EEPROM_STRING_ID_GSM_EMAIL_CLIENT_ADDRESS,
            API_EEPROM_STRING_ID_GSM_GPRS_APN,
            API_EEPROM_STRING_ID_GSM_GPRS_LOGIN_USER,
            API_EEPROM_STRING_ID_GSM_GPRS_LOGIN_PASSWORD,
            /// <summary>
            /// DUMMY holds position 11, which puts the marker block at 12. Removing it would move
            /// every later id down by one.
            /// </summary>
            API_EEPROM_STRING_ID_DUMMY,
            /// <summary>
            /// The thirteen marker MAC entries, 12 to 24, follow the same order as MarkerId, so a
            /// MarkerId value plus 12 gives the matching entry here. For example, MarkerId.misc_3
            /// is 5, and 5 + 12 = 17, which is MARKER_MISC_3_MAC_ADDRESS.
            /// </summary>
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_MAIN_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_A_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_DS_ZONE_B_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_1_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_2_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_3_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_4_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_5_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_6_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_7_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_8_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_9_MAC_ADDRESS,
            API_EEPROM_STRING_ID_MARKER_MISC_10_MAC_ADDRESS,
            /// <summary>
            /// The entries after the marker block continue the count: HTTP_SERVER_ADDRESS is 25,
            /// EMAIL_PORT_NUMBER is 26 and SIM_CARD_ID is 27.
            /// </summary>
            API_EEPROM_STRING_ID_GSM_HTTP_SERVER_ADDRESS,
            API_EEPROM_STRING_ID_GSM_EMAIL_PORT_NUMBER,
            API_EEPROM_STRING_ID_GSM_SIM_CARD_ID,
        }

        /// <summary>
        /// Values are explicit, so the order of lines does not matter. none is 0, which is also
        /// default(ExternalDataType), the value an unset field of this type holds.
        /// </summary>
        public enum ExternalDataType
        {
            none = 0,
            current_date_and_time = 1,
            multimeter_current = 2
        }

        /// <summary>
        /// Explicit values run from 0 to 5 without gaps. button_ok is 0, which makes it the default
        /// value of this type.
        /// </summary>
        public enum FakeButtonPressType
        {
            button_ok = 0,
            button_edge_left = 1,
            button_scan_right = 2,
            button_stop_cancel = 3,
            button_settings = 4,
            button_home = 5,
        }

        /// <summary>
        /// bit mask
        /// </summary>
        public enum InactiveDaysBitmap
        {
            /// <summary>
            /// Each day owns one bit, Sunday in bit 0 through Saturday in bit 6, so days combine
            /// with | and are tested with &amp;. For example, SUNDAY | SATURDAY is 0x41 (65), and
            /// 65 &amp; TUESDAY (0x04) is 0, so Tuesday is not in that set. A full week is 0x7F
            /// (127), and bit 7 is never used. The enum has no [Flags] attribute, so ToString on a
            /// combined value such as 65 gives the number, not the day names.
            /// </summary>
            SUNDAY = 0x01,
            MONDAY = 0x02,
            TUESDAY = 0x04,
            WEDNESDAY = 0x08,
            THURSDAY = 0x10,
            FRIDAY = 0x20,
            SATURDAY = 0x40,                 
        };

        /// <summary>
        /// Values are implicit, so each column number is its position: zone_name is 0, mowing_hours
        /// is 4 and edge_enable is 11. Reordering the members changes which number each column
        /// gets.
        /// </summary>
        public enum LawnOptionsColumns
        {
            zone_name,
            active_inactive,
            area,
            edge_terminate,
            mowing_hours,
            mowing_frequency,
            charge_station,
            edge_near_wire,
            near_wire_follow_dist_max,
            near_wire_follow_dist_min,
            islands,
            edge_enable
        };

        /// <summary>
        /// Values are implicit and run from DS_zone_main = 0 to misc_10 = 12. This is the same
        /// order as the marker MAC block in EepromStringId, so the two enums stay aligned only if
        /// both are changed together.
        /// </summary>
        public enum MarkerId
        {
            DS_zone_main,
            DS_zone_a,
            DS_zone_b,
            misc_1,
            misc_2,
            misc_3,
            misc_4,
            misc_5,
            misc_6,
            misc_7,
            misc_8,
            misc_9,
            misc_10
        };

        /// <summary>
        /// Ids fall into numbered ranges: 1–19 user settings, 100–109 information, 120–132 special
        /// displays, 200–286 service settings, 400–414 built-in tests and 500–505 calibrations.
        /// Many values exceed 255, so they need at least 16 bits. An unchecked cast to byte wraps
        /// them; for example, MARKER_ON_OFF (256) becomes 0.
        /// </summary>
        public enum MenuPlaceId
        {
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_INTERVAL_ON_OFF = 1,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_ISLANDS_ON_OFF = 2,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_NEAR_WIRE_FOLLOW_ON_OFF = 3,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_NEAR_WIRE_FOLLOW_DISTANCE_MAX = 4,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_NEAR_WIRE_FOLLOW_DISTANCE_MIN = 5,
            /// <summary>
            /// The same test name appears again at 408 under the SERVICE prefix. The two members
            /// have different names and different numbers, so choosing the wrong member sends a
            /// different id. The same holds for OPERATION_EDGE_ON_OFF (9 and 212) and GSM_ON_OFF
            /// (17 and 244).
            /// </summary>
            MENU_PLACE_FIXED_ID_SERVICE_USER_BIT_TEST_ID_EDGE_FOLLOW_NEAR_WIRE_TEST = 6,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_RAIN_SENSOR_ON_OFF = 7,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_RAIN_SENSOR_SENSITIVITY = 8,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_OPERATION_EDGE_ON_OFF = 9,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_CHILD_LOCK_ON_OFF = 10,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_ANTI_THEFT_ON_OFF = 11,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_ANTI_THEFT_PASSWORD = 12,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_DS_ON_OFF = 13,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_ZONE_ADD_ZONE = 14,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_ZONE_REMOVE_ZONE = 15,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_SOUND_ON_OFF = 16,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_GSM_ON_OFF = 17,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_GSM_STATISTICS_ON_OFF = 18,
            MENU_PLACE_FIXED_ID_SERVICE_USER_SETTING_REMOTE_CONTROL_LEARN = 19,

            /// <summary>
            /// The information range starts at 100 and ends at 109, leaving 110–119 unassigned.
            /// </summary>
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_TEMPERATURE_MOW_MOTOR = 100,
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_TEMPERATURE_MAINBOARD = 101,
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_TEMPERATURE_BATTERY = 102,
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_TEMPERATURE_AMBIENCE = 103,
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_EVENTS_HISTORY = 104,
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_BATTERY_VOLTAGE = 105,
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_BATTERY_RUN_TIME = 106,
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_CONFIGURATION_SOFTWARE = 107,
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_CONFIGURATION_MAINBOARD = 108,
            MENU_PLACE_FIXED_ID_SERVICE_INFORMATION_CONFIGURATION_STATION = 109,

            /// <summary>
            /// The special display range runs from 120 to 132 without gaps.
            /// </summary>
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_SENSOR_WIRE = 120,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_SENSOR_HUMIDITY = 121,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_SENSOR_TILT = 122,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_SENSOR_FRONT_WHEEL = 123,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_SENSOR_BUMPER = 124,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_CHARGE = 125,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_BEHAVIOR = 126,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_DRIVE = 127,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_MOW = 128,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_TEMPERATURE = 129,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_BATTERY = 130,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_MARKER = 131,
            MENU_PLACE_FIXED_ID_SERVICE_SPECIAL_DISPLAY_TYPE_DEBUG = 132,

            /// <summary>
            /// The service settings range starts at 200 and is contiguous up to 249.
            /// </summary>
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_RESET_EVENTS_HISTORY = 200,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BASE_STATION_DETECT_DISTANCE = 201,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BASE_STATION_TELEMETRY_ON_OFF = 202,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BASE_STATION_SEARCH_CAPACITY = 203,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_NARROW_PASSAGE_ON_OFF = 204,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_NARROW_PASSAGE_WIDTH = 205,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_NARROW_PASSAGE_LENGTH = 206,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_BACK_FROM_WIRE_ON_OFF = 207,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_BACK_FROM_WIRE_DISTANCE = 208,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_SCAN_IN_MOTION_TURN_ON_OFF = 209,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_NEAR_WIRE_FOLLOW_DISTANCE = 210,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_WIRE_FOLLOW_DISTANCE = 211,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_EDGE_ON_OFF = 212,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_EDGE_RESCUE_ON_OFF = 213,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_TILT_COMPENSATION_INTENSITY = 214,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_STOP_TIME = 215,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_STATISTIC_ON_OFF = 216,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_ECO_MODE_ON_OFF = 217,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_ECO_MODE_SPEED_ON_SPEED = 218,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_ECO_MODE_SPEED_OFF_SPEED = 219,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_ECO_MODE_SENSITIVITY = 220,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_OVERCURRENT_SENSITIVITY = 221,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_OVERCURRENT_TIME = 222,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_STOP_TIME = 223,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_ON_OFF = 224,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_DIRECTION = 225,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_DRIVE_MOTOR_OVERCURRENT_SENSITIVITY = 226,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_DRIVE_MOTOR_OVERCURRENT_TIME = 227,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_POWER_SUPPLY_TYPE = 228,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_POWER_SUPPLY_SOURCE = 229,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BATTERY_TYPE = 230,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BATTERY_CHARGE_CURRENT = 231,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BATTERY_CAPACITY = 232,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_FACTORY_DEFAULT_MAIN_BOARD = 233,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_FACTORY_DEFAULT_SOFTWARE = 234,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_FACTORY_DEFAULT_RESET = 235,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_SOFTWARE_VERSION_DEMO_ON_OFF = 236,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_FRONT_WHEEL_SLIPPAGE_SENSOR_ON_OFF = 237,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_FRONT_WHEEL_SLIPPAGE_SENSOR_SENSITIVITY_1 = 238,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BUMPER_SENSITIVITY = 239,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BUMPER_TIME = 240,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_TILT_TEMPERATURE_COMPENSATION_INTENSITY = 241,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_PROGRAM_ON_OFF = 242,
            MENU_PLACE_FIXED_ID_SERVICE_CALIBRATION_DRIVE = 243,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_GSM_ON_OFF = 244,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_GSM_EMAIL_ON_OFF = 245,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_GSM_ACTIVATE = 246,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_FRONT_WHEEL_SLIPPAGE_SENSOR_SENSITIVITY_2 = 247,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BLUETOOTH_COMMUNICATION_ENABLE = 248,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_CONNECTOR_COMMUNICATION_ENABLE = 249,
            /// <summary>
            /// 250 and 251 are not assigned, so this member follows 249 directly with 252. The
            /// range then runs without gaps up to 286.
            /// </summary>
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BLUETOOTH_SERVICE_MODE_ENABLE = 252,
            MENU_PLACE_FIXED_ID_SERVICE_CALIBRATION_MOW = 253,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MARKER_REMOVE = 254,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MARKER_DS_LEARN = 255,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MARKER_ON_OFF = 256,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_TEMPERATURE_ON_OFF = 257,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BUMPER_DRIVE_CURRENT_CHANGE_SENSITIVITY = 258,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BUMPER_DRIVE_CURRENT_CHANGE_TIME = 259,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BLUETOOTH_ROBOT_SERIAL_NUMBER = 260,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BLUETOOTH_ROBOT_DEVICE_NAME = 261,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MARKER_BATTERY_LOW_VOLTAGE = 262,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BASE_STATION_SEARCH_VOLT = 263,
            MENU_PLACE_FIXED_ID_SERVICE_SETTINGS_BLUETOOTH_ON_OFF = 264,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_THERMISTOR_ON_OFF = 265,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_IN_MOTION_SCAN_ON_OFF = 266,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_IN_MOTION_SCAN_DISTANCE_THRESHOLD_DISTANC = 267,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_IN_MOTION_SCAN_DISTANCE_TANGENCE_DISTANCE = 268,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_IN_MOTION_SCAN_SIGNAL_MAX = 269,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOW_MOTOR_ECO_MODE_EDGE_ON_OFF = 270,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_DRIVE_CONFIGURATION_AUTOMATIC_DETECT_ON_OFF = 271,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BATTERY_CAPACITY_CHARGE_FORCE_BATTERY_CAPACITY = 272,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BATTERY_HIGH_CURRENT = 273,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_BATTERY_LOW_CURRENT = 274,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_WIRE_FOLLOW_SPEED = 275,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_DRIVE_MOTOR_OVERHEAT_ON_OFF = 276,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_DRIVE_TILT_RIGHT_COMPENSATION_INTENSITY = 277,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_WIRE_AMPLITUDE_INVALID_MIN = 278,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_MOVEMENT_SPEED_SLOW_NEAR_WIRE_ON_OFF = 279,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_NEAR_WIRE_ACQUISITION_ON_OFF = 280,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_TEMPERATURE = 281,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_WIRE_FOLLOW_NEAR_WIRE_SPEED = 282,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_WIRE_FOLLOW_WIRE_AFTER_LEFT_TURN_TIME = 283,
            MENU_PLACE_FIXED_ID_SERVICE_SETTINGS_WIRE_ACQUISITION_CLIFF_FALL_PROTECT_ON_OFF = 284,
            MENU_PLACE_FIXED_ID_SERVICE_SETTING_OPERATION_IN_MOTION_SCAN_PERFORMANCE = 285,
            MENU_PLACE_FIXED_ID_SERVICE_SETTINGS_TESTS_SAFETY_STANDARD_ON_OFF = 286,

            /// <summary>
            /// The built-in test range runs from 400 to 414 without gaps.
            /// </summary>
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_WIRE_ON_TEST = 400,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_FRONT_WHEEL_TEST = 401,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_TILT_TEST = 402,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_HUMIDITY_TEST = 403,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_BLUETOOTH_TEST = 404,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_DRIVE_TEST = 405,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_MOW_TEST = 406,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_EDGE_TERMINATE_TEST = 407,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_EDGE_FOLLOW_NEAR_WIRE_TEST = 408,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_BUTTON_TEST = 409,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_BATTERY_TEST = 410,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_UI_TEST = 411,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_GSM_EMAIL_TEST = 412,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_GSM_HTTP_TEST = 413,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_CHARGING_CURRENT = 414,

            /// <summary>
            /// The calibration range runs from 500 to 505. 503 is TEST_SPARE_1 and keeps the
            /// numbers contiguous.
            /// </summary>
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_WIRE_CALIBRATION = 500,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_TILT_CALIBRATION = 501,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_FRONT_WHEEL_CALIBRATION = 502,
            MENU_PLACE_FIXED_ID_SERVICE_TEST_SPARE_1 = 503,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_WIRE_MAXIMAL_SIGNAL_CALIBRATION = 504,
            MENU_PLACE_FIXED_ID_SERVICE_BIT_TEST_ID_BATTERY_CALIBRATION_CALIBRATION = 505,
        };

        /// <summary>
        /// Both values sit at the top of the byte range, 254 and 255. Each fits in a single byte,
        /// unlike most MenuPlaceId values.
        /// </summary>
        public enum MenuPlaceIdType
        {
            fixed_id = 254,
            id = 255
        }

        /// <summary>
        /// Values run from 1 to 16 with no zero member. Because of that, default(MiscDebugType) is
        /// 0, which matches no name here.
        /// </summary>
        public enum MiscDebugType
        {
            wire = 1,
            battery_and_charge = 2,            
            program = 3,
            drive = 4,
            mow = 5,
            bumper = 6,
            front_wheel = 7,
            tilt = 8,
            humidity = 9,            
            bluetooth = 10,
            robot_behavior = 11,
            a2d = 12,
            robot_navigation = 13,
            marker = 14,
            gsm = 15,
            follow_wire = 16
        };

        /// <summary>
        /// The two filtered values come first (1 and 2) and the two unfiltered ones follow (3 and
        /// 4). Low comes before high in both pairs, so the high variant is always the low one plus
        /// 1.
        /// </summary>
        public enum MiscellaneousBatteryCurrent
        {
            battery_low_current_filtered = 1,
            battery_high_current_filtered = 2,
            battery_low_current = 3,
            battery_high_current = 4
        }

        /// <summary>
        /// These two values follow the same order as the first two of MiscellaneousBatteryCurrent:
        /// low is 1 and high is 2.
        /// </summary>
        public enum MiscellaneousBatteryCurrentCalibration
        {
            battery_low_current_calibration = 1,
            battery_high_current_calibration = 2
        };

        public enum MiscellaneousBluetoothDeviceNameParameters
        {
            device_name_set = 1
        }

        public enum MiscellaneousBluetoothFinalTestParameters
        {
            final_test = 1
        }

        /// <summary>
        /// mac_address is 0, unlike the other Miscellaneous* parameter enums, which start at 1.
        /// </summary>
        public enum MiscellaneousBluetoothRobotMacAddress
        {
            mac_address = 0
        }

        public enum MiscellaneousBluetoothRobotMainboardNumberParameters
        {
          robot_mainboard_number_set = 1
        }

        public enum MiscellaneousBluetoothTest
        {
            marker_detect = 1,
            marker_mac_address = 1
        }

        /// <summary>
        /// Values run from 1 to 4. motor_rpm_max is 2 here and also 2 in
        /// MiscellaneousMowConfigurationParameters. The two are separate enum types, so comparing
        /// them needs a cast.
        /// </summary>
        public enum MiscellaneousDriveConfigurationParameters
        {
            gear_ratio = 1,
            motor_rpm_max = 2,
            wheel_type = 3,
            wheel_radius = 4
        }

        public enum MiscellaneousDsNearbyType
        {
            ds_ir_detect = 1
        }

        /// <summary>
        /// The two values pick between a numeric parameter (1) and a string parameter (2).
        /// </summary>
        public enum MiscellaneousEepromParameterType
        {
            eeprom_param_number = 1,
            eeprom_string_number = 2
        }

        public enum MiscellaneousEepromParamsCheckDefault
        {
            result = 1
        }

        public enum MiscellaneousInactiveTimeSetParameters
        {
            incative_time_legal = 1
        }

        public enum MiscellaneousMainboardCurrentConsumption
        {
            mainboard_current_consumption = 1
        }

        /// <summary>
        /// Values run from 1 to 7. The three numbered function enables are consecutive, 2 to 4, so
        /// function_n_enable is n + 1.
        /// </summary>
        public enum MiscellaneousMarkerInformationParameters
        {
            mac_address = 1,
            function_1_enable = 2,
            function_2_enable = 3,
            function_3_enable = 4,
            function_ds_signal_sensitivity = 5,
            function_subzone_passage_enter_sensitivity = 6,
            function_subzone_passage_exit_sensitivity = 7,
        }

        public enum MiscellaneousMenuPlaceIdGet
        {
            menu_place_id = 1
        }

        /// <summary>
        /// Values run from 1 to 3.
        /// </summary>
        public enum MiscellaneousMowConfigurationParameters
        {
            motor_type = 1,
            motor_rpm_max = 2,
            odometer_pole_number = 3,
        }

        /// <summary>
        /// Values run from 1 to 13 without gaps. The three automatic_operation_during_* members are
        /// consecutive, 2 to 4, while automatic_operation_time sits apart at 13.
        /// </summary>
        public enum MiscellaneousRobotStateParameters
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
            automatic_operation_time = 13
        }

        /// <summary>
        /// crc_result is 1 and partition_index is 2.
        /// </summary>
        public enum MiscellaneousRomMemoryPartitionCrc
        {
            crc_result = 1,
            partition_index = 2,
        }

        /// <summary>
        /// Every value is explicit and the set runs from 1 to 63 without gaps, so reordering lines
        /// changes nothing, but editing a number changes which kind it names. The next free value
        /// is 64. spare (26) fills its slot so the count stays unbroken.
        /// </summary>
        public enum MiscellaneousType
        {
            Ds_near_by = 1,
            Vb_on_off = 2,
            Zones_information = 3,
            robot_state = 4,
            anti_theft_lock_deactivate = 5,
            marker_information = 6,
            eeprom_param_id_number = 7,
            weekly_program = 8,
            user_message_clear = 9,
            mainboard_current_consumption = 10,
            battery_current_calibration = 11,
            bluetooth_mainboard_serial_number = 12,
            bluetooth_device_name = 13,
            mow_configuration = 14,
            drive_configuration = 15,
            anti_theft_password_reset = 16,
            bluetooth_operation_mode_set = 17,
            bluetooth_test = 18,
            remove_zone = 19,
            ui_state_set = 20,
            uart_1_rx_source_connector = 21,
            system_kill_on_off = 22,
            bluetooth_final_test = 23,
            battery_current = 24,
            menu_main_menu_display = 25,
            spare = 26,
            bluetooth_robot_device_info = 27,
            bluetooth_robot_mac_address = 28,
            connector_communication_keep_alive = 29,
            eeprom_params_check_default = 30,
            charge_disable = 31,
            set_battery_capacity = 32,
            rom_memory_partition_crc = 33,
            menu_place_id_get = 34,
            inactive_time_set = 35,
            inactive_time_set_default = 36,
            charge_test = 37,
            bumper_fake_event = 38,
            gsm_on_off = 39,
            misc_information = 40,
            /// <summary>
            /// The coprocessor kinds are contiguous from 41 to 52. coprocessor_get_version_2 sits
            /// apart at 56.
            /// </summary>
            coprocessor_set_baud_rate = 41,
            coprocessor_set_settings = 42,
            coprocessor_get_settings = 43,
            coprocessor_get_version = 44,
            coprocessor_set_debug_mode = 45,
            coprocessor_set_wire_signal_type = 46,
            coprocessor_set_periodic_data_message = 47,
            coprocessor_get_debug_1 = 48,
            coprocessor_get_all_wire_data = 49,
            coprocessor_get_status = 50,
            coprocessor_get_wire_history_frequencies_table = 51,
            coprocessor_get_short_wire_data = 52,
            set_wire_signal_type_control = 53,
            /// <summary>
            /// These kinds continue the sequence after the coprocessor block, from 53 up to
            /// reset_sleep_counter at 63.
            /// </summary>
            get_last_operation_data = 54,
            gsm_uart_test = 55,
            coprocessor_get_version_2 = 56,
            charge_set_pwm = 57,
            system_economic_mode = 58,
            set_final_test_station_type = 59,
            drive_odometer_reset = 60,
            final_test_beep = 61,
            set_accelerometer_bumper_sesitivity = 62,
            reset_sleep_counter = 63,
        }
        
        /// <summary>
        /// Values run from 1 to 20 without gaps. program_enable is 1 and program_inactive_legal
        /// closes the set at 20.
        /// </summary>
        public enum MiscellaneousWeeklyProgramParameterId
        {
            program_enable = 1,
            program_disable_reason = 2,
            program_inactive_day = 3,
            /// <summary>
            /// The two slot enable flags come first (4 and 5), and then each slot's from/to pair
            /// follows. For slot n, enable is 3 + n, from is 4 + 2n and to is 5 + 2n. For example,
            /// slot 2 gives enable 5, from 8 and to 9.
            /// </summary>
            program_inactive_hours_slot_1_enable = 4,
            program_inactive_hours_slot_2_enable = 5,
            program_inactive_hours_slot_1_from = 6,
            program_inactive_hours_slot_1_to = 7,
            program_inactive_hours_slot_2_from = 8,
            program_inactive_hours_slot_2_to = 9,
            /// <summary>
            /// Cycle times (10–12) and zone intensities (13–15) list the zones in the same order:
            /// main, a, b. A zone's intensity id is therefore its cycle time id plus 3; for
            /// example, zone_a is 11 + 3 = 14.
            /// </summary>
            program_mow_cycle_time_zone_main = 10,
            program_mow_cycle_time_zone_a = 11,
            program_mow_cycle_time_zone_b = 12,
            program_zone_intensity_zone_main = 13,
            program_zone_intensity_zone_a = 14,
            program_zone_intensity_zone_b = 15,
            /// <summary>
            /// The four main zone subzones take 16 to 19, so subzone_n is 15 + n.
            /// </summary>
            program_zone_intensity_zone_main_subzone_1 = 16,
            program_zone_intensity_zone_main_subzone_2 = 17,
            program_zone_intensity_zone_main_subzone_3 = 18,
            program_zone_intensity_zone_main_subzone_4 = 19,
            program_inactive_legal = 20
        }
    }
}
