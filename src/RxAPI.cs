/*
 * Implements the robot API for one robot type as a subclass of RobotAPI. It defines the numbers
 * that make up the message protocol: message ids, miscellaneous sub-types, EEPROM parameter and
 * string ids, telemetry byte offsets and the slot numbers decoded values are stored under. The
 * Analyze_ methods turn incoming packets into values in the shared Response_info table, and the
 * send methods build motor and BIT payloads for Robot_prepare_packet_to_send. Higher-level helpers
 * read Eeprom_param_values to present the weekly schedule and two ten-entry event logs, and write
 * changes back through Update_eeprom. One shared instance comes from Instance, which
 * re-initializes it on every later call.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Server
{
    using static GlobalVariables;

    /// <summary>
    /// Every Analyze_ method writes into Response_info at the index of an ApiMessageId, using the
    /// enums below as slot numbers, so the enums and the decoding code must change together.
    /// Outgoing messages are built as byte lists and passed to Robot_prepare_packet_to_send with an
    /// ApiMessageId number, then sent with Robot_packet_send.
    /// </summary>
    public class RxAPI : RobotAPI
    {
        /// <summary>
        /// Slot numbers for the eeprom_param_id_number reply. The miscellaneous handler stores the
        /// 16-bit value at offset 8 in slot 1 and the one at offset 10 in slot 2. Slot 0 already
        /// holds the sub-type, which is why numbering starts at 1.
        /// </summary>
        public enum MiscellaneousEepromParameterType
        {
            eeprom_param_number = 1,
            eeprom_string_number
        };

        /// <summary>
        /// Weekly program parameter ids, numbered 1 to 20 in declaration order because only the
        /// first member has an explicit value. Inserting a member renumbers every member after it,
        /// so new ids belong at the end.
        /// </summary>
        public enum MiscellaneousWeeklyProgramParameterId
        {
            program_enable = 1,
            program_disable_reason,
            program_inactive_day,
            program_inactive_hours_slot_1_enable,
            program_inactive_hours_slot_2_enable,
            program_inactive_hours_slot_1_from,
            program_inactive_hours_slot_1_to,
            program_inactive_hours_slot_2_from,
            program_inactive_hours_slot_2_to,
            program_mow_cycle_time_zone_main,
            program_mow_cycle_time_zone_a,
            program_mow_cycle_time_zone_b,
            program_zone_intensity_zone_main,
            program_zone_intensity_zone_a,
            program_zone_intensity_zone_b,
            program_zone_intensity_zone_main_subzone_1,
            program_zone_intensity_zone_main_subzone_2,
            program_zone_intensity_zone_main_subzone_3,
            program_zone_intensity_zone_main_subzone_4,
            program_inactive_legal
        };

        /// <summary>
        /// Slot numbers for the battery_current reply. The handler does not store the four words in
        /// packet order: offset 8 goes to slot 2, offset 10 to slot 1, offset 12 to slot 4 and
        /// offset 14 to slot 3. Under these names the packet therefore carries high filtered, low
        /// filtered, high, then low current.
        /// </summary>
        public enum MiscellaneousBatteryCurrent
        {
            battery_low_current_filtered = 1,
            battery_high_current_filtered,
            battery_low_current,
            battery_high_current
        };

        /// <summary>
        /// Slots 1 and 2 of the battery_current_calibration reply, filled from the signed 16-bit
        /// values at offsets 8 and 10.
        /// </summary>
        public enum MiscellaneousBatteryCurrentCalibration
        {
            battery_low_current_calibration = 1,
            battery_high_current_calibration
        };

        /// <summary>
        /// Both members are 1, matching the bluetooth_test handler, which keeps the byte at offset
        /// 8 in slot 1's numeric parameter and the characters from offset 9 onward in slot 1's
        /// parameter_string. One slot serves both names. Because the values are equal, converting 1
        /// back to a name cannot tell them apart.
        /// </summary>
        public enum MiscellaneousBluetoothTest
        {
            marker_detect = 1,
            marker_mac_address = 1
        };

        /// <summary>
        /// Slot 1 of the bluetooth_final_test reply, taken from the single byte at offset 8.
        /// </summary>
        public enum MiscellaneousBluetoothFinalTestParameters
        {
            final_test = 1,
        };

        /// <summary>
        /// Zero because the bluetooth_robot_mac_address handler writes the address text into slot
        /// 0's parameter_string. Slot 0's numeric parameter still holds the miscellaneous sub-type.
        /// </summary>
        public enum MiscellaneousBluetoothRobotMacAddress
        {
            mac_address = 0
        };

        /// <summary>
        /// Slot 1 of the bluetooth_mainboard_serial_number reply, which the handler fills from the
        /// byte at offset 8.
        /// </summary>
        public enum MiscellaneousBluetoothRobotMainboardNumberParameters
        {
            robot_mainboard_number_set = 1,
        };

        /// <summary>
        /// Slot 1 of the bluetooth_device_name reply, also a single byte from offset 8.
        /// </summary>
        public enum MiscellaneousBluetoothDeviceNameParameters
        {
            device_name_set = 1,
        };

        /// <summary>
        /// Used directly as slot indexes by the mow_configuration branch. motor_type is the byte at
        /// offset 8, motor_rpm_max is the signed 16-bit value at offsets 9 and 10, and
        /// odometer_pole_number is the byte at offset 11.
        /// </summary>
        public enum MiscellaneousMowConfigurationParameters
        {
            motor_type = 1,
            motor_rpm_max,
            odometer_pole_number
        };

        /// <summary>
        /// Used as slot indexes by the drive_configuration branch. gear_ratio is the signed 16-bit
        /// value at offset 8, motor_rpm_max the one at 10, and wheel_type the byte at 12. Because
        /// wheel_type takes one byte, wheel_radius starts at the odd offset 13.
        /// </summary>
        public enum MiscellaneousDriveConfigurationParameters
        {
            gear_ratio = 1,
            motor_rpm_max,
            wheel_type,
            wheel_radius
        };

        /// <summary>
        /// Wire configuration ids, numbered 1 to 17 in the order listed.
        /// </summary>
        public enum MiscellaneousWireGetConfiguration
        {
            wire_analyzer_mode = 1,
            wire_peak_time_count_min,
            wire_peak_time_count_max,
            wire_in_time_count_min,
            wire_in_time_count_max,
            wire_zero_time_count_min,
            wire_zero_time_count_max,
            wire_one_time_count_min,
            wire_one_time_count_max,
            wire_sequence_bit_valid,
            wire_sequence_in_bit_valid,
            wire_in_filter_count_max,
            wire_in_filter_count_valid,
            wire_unknown_count_max,
            wire_unknown_count,
            wire_correlation_score,
            watchdog_reset_cause
        };

        /// <summary>
        /// Marker information ids from 1 to 7; numbering is implicit, so members may only be
        /// appended.
        /// </summary>
        public enum MiscellaneousMarkerInformationParameters
        {
            mac_address = 1,
            function_1_enable,
            function_2_enable,
            function_3_enable,
            function_ds_signal_sensitivity,
            function_subzone_passage_enter_sensitivity,
            function_subzone_passage_exit_sensitivity
        };

        /// <summary>
        /// Zone information ids from 1 to 49 in declaration order. Each per-subzone group of four
        /// is contiguous, so subzone n of a group is the group's first id plus n − 1. For example,
        /// subzone_1_passage_exit_marker_id is 12, so subzone_3_passage_exit_marker_id is 14.
        /// </summary>
        public enum MiscellaneousZonesInformationParameters
        {
            zone_main_area = 1,                   //m^2
            zone_a_area,                          //m^2
            zone_b_area,                          //m^2
            zone_main_subzone_1_area,             //m^2
            zone_main_subzone_2_area,             //m^2
            zone_main_subzone_3_area,             //m^2
            zone_main_subzone_4_area,             //m^2
            subzone_1_passage_entrance_marker_id, //marker id
            subzone_2_passage_entrance_marker_id, //marker id
            subzone_3_passage_entrance_marker_id, //marker id
            subzone_4_passage_entrance_marker_id, //marker id
            subzone_1_passage_exit_marker_id,     //marker id
            subzone_2_passage_exit_marker_id,     //marker id
            subzone_3_passage_exit_marker_id,     //marker id
            subzone_4_passage_exit_marker_id,     //marker id
            subzone_1_passage_entrance_marker_ignore, //0,1
            subzone_2_passage_entrance_marker_ignore, //0,1
            subzone_3_passage_entrance_marker_ignore, //0,1
            subzone_4_passage_entrance_marker_ignore, //0,1
            subzone_1_passage_length,             //m
            subzone_2_passage_length,             //m
            subzone_3_passage_length,             //m
            subzone_4_passage_length,             //m
            zone_main_subzone_number_max,         //number of subzone in main zone
            zone_main_area_max,                   //m^2
            zone_a_area_max,                      //m^2
            zone_b_area_max,                      //m^2
            zone_main_subzone_1_area_max,         //m^2
            zone_main_subzone_2_area_max,         //m^2
            zone_main_subzone_3_area_max,         //m^2
            zone_main_subzone_4_area_max,         //m^2
            zone_main_intensity_max,              //intensity
            zone_a_intensity_max,                 //intensity
            zone_b_intensity_max,                 //intensity
            zone_main_subzone_1_intensity_max,    //intensity
            zone_main_subzone_2_intensity_max,    //intensity
            zone_main_subzone_3_intensity_max,    //intensity
            zone_main_subzone_4_intensity_max,    //intensity
            zone_main_perimeter_island_enable,    //0,1
            zone_a_perimeter_island_enable,       //0,1
            zone_b_perimeter_island_enable,       //0,1
            zone_main_subzone_1_perimeter_island_enable, //0,1
            zone_main_subzone_2_perimeter_island_enable, //0,1
            zone_main_subzone_3_perimeter_island_enable, //0,1
            zone_main_subzone_4_perimeter_island_enable, //0,1
            program_interval_every_two_days_zone_area_max, //m^2
            program_zones_intensity,              //zone id
            scan_in_motion_zones_performance,     //scan
            scan_in_motion_zones_enable           //0,1
        };

        /// <summary>
        /// Robot state ids 1 to 13; the trailing comma after the last member adds no value.
        /// </summary>
        public enum MiscellaneousRobotStateParameters
        {
            charge_source = 1,
            automatic_operation_during_edge,
            automatic_operation_during_scan,
            automatic_operation_during_ds_search,
            mow_motor_active,
            program_enable,
            anti_theft_enable,
            anti_theft_active,
            system_mode,
            one_time_setup_stage,
            battery_capacity_percent,
            program_next_depart_time,
            automatic_operation_time,
        };

        /// <summary>
        /// Slot 1 of the mainboard_current_consumption reply, read as the 16-bit value at offset 8.
        /// </summary>
        public enum MiscellaneousMainboardCurrentConsumption
        {
            mainboard_current_consumption = 1
        };

        /// <summary>
        /// Single parameter id 1 for the inactive time set sub-type; the member name is used as it
        /// stands.
        /// </summary>
        public enum MiscellaneousInactiveTimeSetParameters
        {
            incative_time_legal = 1
        };

        /// <summary>
        /// Single parameter id 1 for menu_place_id_get.
        /// </summary>
        public enum MiscellaneousMenuPlaceIdGet
        {
            menu_place_id = 1
        };

        /// <summary>
        /// Slot 1 of the eeprom_params_check_default reply, the 16-bit value at offset 8.
        /// </summary>
        public enum MiscellaneousEepromParamsCheckDefault
        {
            result = 1
        };

        /// <summary>
        /// Parameter id 1 selects the IR detect query of the Ds_near_by sub-type, as listed in
        /// MiscellaneousType.
        /// </summary>
        public enum MiscellaneousDsNearbyParameters
        {
            ds_ir_detect = 1
        };

        /// <summary>
        /// Slots of the rom_memory_partition_crc reply: crc_result is the 16-bit value at offset 8
        /// and partition_index the one at offset 10.
        /// </summary>
        public enum MiscellaneousRomMemoryPartitionCrc
        {
            crc_result = 1,
            partition_index
        };



        /// <summary>
        /// Byte offsets of telemetry fields in an incoming packet.
        /// Analyze_incoming_telemetry_message decodes a field only when its offset is below the
        /// packet's data size. The gaps between offsets set each field's width, so changing one
        /// offset usually means changing its neighbours too.
        /// </summary>
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_LIFT_STATE = 4;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_LIFT_READING = 5;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_REMOTE_CONTROL_BUTTONS = 6;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_ROBOT_BUTTONS = 10;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_CONFIGURATION = 11;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID = 12;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_HARDWARE_VERSION_ID = 14;
        /// <summary>
        /// The PWM fields are one byte each, at offsets 15 and 16.
        /// </summary>
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_LEFT_PWM = 15;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_RIGHT_PWM = 16;
        /// <summary>
        /// The drive currents start two bytes apart (17 and 19) and are read as 16-bit values.
        /// </summary>
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_LEFT_CURRENT = 17;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_RIGHT_CURRENT = 19;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_LEFT_SPEED = 21;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_RIGHT_SPEED = 22;
        /// <summary>
        /// One byte holds both drive overcurrent flags: bit 0 is the left motor and bit 1 is the
        /// right.
        /// </summary>
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_OVERCURRENT = 23;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_MOW_PWM = 24;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_MOW_CURRENT = 25;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_MOW_OVERCURRENT = 27;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_ACCELEROMETER_X = 28;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_ACCELEROMETER_Y = 30;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_ACCELEROMETER_Z = 32;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_STATE = 34;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_LEFT_AMPLITUDE = 35;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_RIGHT_AMPLITUDE = 36;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_GAIN_LEFT = 38;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_GAIN_RIGHT = 40;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_SIGNAL_DETECT = 42;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT = 43;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT = 45;
        /// <summary>
        /// Heading is a 16-bit value at 47. Accumulated distance and the two tick counters start
        /// four bytes apart (49, 53, 57) and are read with the ulong helper.
        /// </summary>
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION = 47;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE = 49;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS = 53;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS = 57;
        /// <summary>
        /// Battery voltage (61), battery current (63), charge voltage (66) and charge current (68)
        /// are 16-bit fields. The single-byte battery state sits at 65 between them.
        /// </summary>
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_BATTERY_VOLT = 61;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_BATTERY_CURRENT = 63;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_BATTERY_STATE = 65;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_CHARGE_VOLT = 66;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_CHARGE_CURRENT = 68;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_CHARGE_PWM = 70;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_CHARGE_STAGE = 71;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_TILT_STATE = 72;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_TILT_ANGLE_VERTICAL = 73;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_TILT_ANGLE_HORIZONTAL = 75;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_SLOPE_STATE = 77;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_SYSTEM_SWITCH_STATE = 78;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_MAINBOARD_TEMPERATURE = 79;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_BUMPER_STATE = 80;
        /// <summary>
        /// One byte holds both drive directions: bit 0 is left and bit 1 is right.
        /// </summary>
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_MOTORS_DIRECTION = 81;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_SYSTEM_SWITCH_VOLTAGE = 82;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_SYSTEM_TIME = 84;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE = 85;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE = 86;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_VERSION_TEST_ID = 87;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION = 88;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID = 89;
        /// <summary>
        /// The RTC time and date start four bytes apart (90 and 94), so each is read as a 32-bit
        /// value.
        /// </summary>
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_ROBOT_CURRENT_RTC_TIME = 90;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_ROBOT_CURRENT_DATE = 94;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_ROBOT_MODEL_ID = 98;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION = 99;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_DATA_SIZE = 100;
        private const Int32 API_MSG_TYPE_RX_TELEMETRY_MSG_SIZE = 101;

        /// <summary>
        /// Column headers for the operation events table. Their order must stay in step with
        /// OperationEventsLogColumns, which the table code uses as column indexes. The date and
        /// time headers are also used as sort keys.
        /// </summary>
        private String[] operation_events_log_table_columns = new String[]{ "Index", "Operation Date", "Operation Day Count", "Operation Time",
                                                                            "Operation Stop Reason", "Operation Stop Count", "Operation type", "Operation zone" };
        /// <summary>
        /// Returns the field itself, not a copy, so a caller that edits an element changes the
        /// headers of every later table.
        /// </summary>
        public override String[] Operation_events_log_table_columns
        {
            get
            {
                return this.operation_events_log_table_columns;
            }
        }

        /// <summary>
        /// Six headers whose positions BatteryRunTimeLogColumns indexes;
        /// Get_battery_run_time_log_table fills all six for each row.
        /// </summary>
        private String[] battery_run_time_log_table_columns = new String[]{ "Index", "Date", "Day Count", "Time",
                                                                            "Battery Voltage", "Operation Time" };
        /// <summary>
        /// Like the operation events property, this returns the stored array itself.
        /// </summary>
        public override String[] Battery_run_time_log_table_columns
        {
            get
            {
                return this.battery_run_time_log_table_columns;
            }
        }

        /// <summary>
        /// Column positions 0 to 7 in the operation events table, matching the header array. After
        /// sorting, the index column is overwritten with 1-based row numbers.
        /// </summary>
        public enum OperationEventsLogColumns
        {
            index = 0,
            operation_date,
            operation_day_count,
            operation_time,
            operation_stop_reason,
            operation_count,
            operation_type,
            operation_zone
        }

        /// <summary>
        /// Column positions 0 to 5 for the battery run time table, in the same order as its
        /// headers.
        /// </summary>
        public enum BatteryRunTimeLogColumns
        {
            index = 0,
            date,
            day_count,
            time,
            battery_voltage,
            operation_time_minutes
        }


        /// <summary>
        /// Static, so it is shared by every instance. Each call to Build_api_messages replaces it
        /// with a new list.
        /// </summary>
        public static List<GlobalVariables.ApiMessageCommandType> ApiMessages;

        /// <summary>
        /// Ids are implicit, counting up from DUMMY = 0 in declaration order, and the code depends
        /// on that order in two ways. Helpers reach an entry by adding a day or entry number to the
        /// first member of a block, for example DEPARTURE_TIME_SUNDAY + day or STOP_EVENT_DATE_1 +
        /// i. UserSettingEepromNames also repeats some of these numbers explicitly. Inserting or
        /// removing a member shifts every later id and breaks both.
        /// </summary>
        public enum EepromParameterId                                                           //type
        {                                                                                       //unsigned char
            API_EEPROM_PARAM_ID_DUMMY = 0,

            API_EEPROM_PARAM_ID_ON_OFF_1,

            API_EEPROM_PARAM_ID_DRIVE_CONFIGURATION,
            API_EEPROM_PARAM_ID_ENABLE_SD_CARD,
            API_EEPROM_PARAM_ID_ACCELEROMETER_CALIBRATION_X,
            API_EEPROM_PARAM_ID_ACCELEROMETER_CALIBRATION_Y,
            API_EEPROM_PARAM_ID_ACCELEROMETER_CALIBRATION_Z,
            API_EEPROM_PARAM_ID_ENABLE_BLUETOOTH,

            API_EEPROM_PARAM_ID_BUMPER_FRONT_DETECT_DRIVE_MOTOR_CURRENT,
            API_EEPROM_PARAM_ID_BUMPER_SIDE_DETECT_DRIVE_MOTOR_CURRENT,
            API_EEPROM_PARAM_ID_BUMPER_DETECT_TIME,

            /// <summary>
            /// Eleven members come before this one, so its value is 11, the number
            /// UserSettingEepromNames gives it.
            /// </summary>
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_METER_ZONE_MAIN,                                  //in meters
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_FEET_ZONE_MAIN,                                   //in feet
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_1,                 //in meters
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_2,                 //in meters
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_3,                 //in meters
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_4,                 //in meters
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_1,                  //in feet
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_2,                  //in feet
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_3,                  //in feet
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_4,                  //in feet
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN,                       //in meters
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN_SUBZONE_1,             //in meters
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN_SUBZONE_2,             //in meters
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN_SUBZONE_3,             //in meters
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_DISTANCE_ZONE_MAIN_SUBZONE_4,             //in meters
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN,                      //in meters
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN_SUBZONE_1,            //in meters
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN_SUBZONE_2,            //in meters
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN_SUBZONE_3,            //in meters
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_TANGENT_DISTANCE_ZONE_MAIN_SUBZONE_4,            //in meters
            API_EEPROM_PARAM_ID_WIRE_LINEAR_AMPLITUDE_MAX_USER_ZONE_MAIN,
            API_EEPROM_PARAM_ID_DS_SEARCH_BATTERY_VOLT_ZONE_MAIN,
            /// <summary>
            /// One of several settings whose value is interpreted through another enum named in its
            /// comment; the number here is only the parameter's id, not its value.
            /// </summary>
            API_EEPROM_PARAM_ID_ZONE_ACTIVE,                                                    //enum ZoneId, 0xFF - none, e.g. - 0x00: only zone main active, 0x30: only sub zone 1 and sub zone 2 active
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN_SUBZONE_1,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN_SUBZONE_2,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN_SUBZONE_3,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_ENABLE_ZONE_MAIN_SUBZONE_4,

            API_EEPROM_PARAM_ID_ON_OFF_2,
            API_EEPROM_PARAM_ID_ON_OFF_3,
            API_EEPROM_PARAM_ID_ON_OFF_4,

            API_EEPROM_PARAM_ID_CHARGER_CURRENT_SUPPLY_ZONE_MAIN,
            API_EEPROM_PARAM_ID_EDGE_TERMINATE_TYPE_ZONE_MAIN,                                  //enum EdgeTerminateType
            API_EEPROM_PARAM_ID_MAX_WIRE_SIGNAL_LEFT,
            API_EEPROM_PARAM_ID_MAX_WIRE_SIGNAL_RIGHT,
            API_EEPROM_PARAM_ID_WIRE_LINEAR_AMPLITUDE_MAX_LEARN_ZONE_MAIN,
            API_EEPROM_PARAM_ID_WIRE_AMPLITUDE_VALID_MIN,
            API_EEPROM_PARAM_ID_WIRE_AMPLITUDE_VALID_MAX,
            API_EEPROM_PARAM_ID_NO_WIRE_SIGNAL_LEFT,
            API_EEPROM_PARAM_ID_NO_WIRE_SIGNAL_RIGHT,
            API_EEPROM_PARAM_ID_WIRE_IN_OUT_INTERFERENCE_COUNT_MAX,
            API_EEPROM_PARAM_ID_WIRE_IN_OUT_INTERFERENCE_COUNT_MIN,
            API_EEPROM_PARAM_ID_WIRE_GAIN_OFFSET,
            API_EEPROM_PARAM_ID_NO_WIRE_SIGNAL_GAIN,
            API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP,                                              //enum DebugMiscBitmapType - bitmap
            API_EEPROM_PARAM_ID_MOW_OFF_CURRENT,

            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN,                           //enum SCAN_TO - controls both the bottom and behind detection
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN_SUBZONE_1,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN_SUBZONE_2,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN_SUBZONE_3,
            API_EEPROM_PARAM_ID_SCAN_IN_MOTION_PERFORMANCE_ZONE_MAIN_SUBZONE_4,

            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_AMPLITUDE_MAX,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_ZONE_MAIN,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_SUBZONE_1,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_SUBZONE_2,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_SUBZONE_3,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MIN_SUBZONE_4,

            API_EEPROM_PARAM_ID_EXTERNAL_DS_PASSAGE_DISTANCE_ZONE_MAIN,                         //the distance to remain behind external DS

            API_EEPROM_PARAM_ID_DS_SIGNAL_DETECT_DISTANCE,                                      //the distance in which the DS signal is detected between two DS's or between DS to a marker(cm)

            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN,

            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_1,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_2,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_3,
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_4,

            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ACQUISITION_ZONE_MAIN,

            API_EEPROM_PARAM_ID_ENABLE_WIRE_ACQUISITION_CLIFF_FALL_PROTECT,

            API_EEPROM_PARAM_ID_BUMPER_DETECT_DRIVE_MOTOR_CURRENT_CHANGE_CURRENT,
            API_EEPROM_PARAM_ID_BUMPER_DETECT_DRIVE_MOTOR_CURRENT_CHANGE_TIME,

            API_EEPROM_PARAM_ID_USER_MSG_ID,
            API_EEPROM_PARAM_ID_SYSTEM_FAILURE_ID,

            /// <summary>
            /// Five blocks of ten follow: dates, day counts, minutes, volts and times. The run time
            /// log reads and erases entry n as the block's _1 member plus n − 1, so each block must
            /// stay contiguous and ordered 1 to 10.
            /// </summary>
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1,                                        //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_2,                                        //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_3,                                        //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_4,                                        //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_5,                                        //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_6,                                        //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_7,                                        //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_8,                                        //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_9,                                        //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_10,                                       //in robot date, 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1,                                   //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_2,                                   //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_3,                                   //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_4,                                   //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_5,                                   //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_6,                                   //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_7,                                   //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_8,                                   //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_9,                                   //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_10,                                  //in days, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1,                                     //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_2,                                     //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_3,                                     //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_4,                                     //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_5,                                     //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_6,                                     //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_7,                                     //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_8,                                     //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_9,                                     //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_10,                                    //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1,                                        //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_2,                                        //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_3,                                        //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_4,                                        //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_5,                                        //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_6,                                        //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_7,                                        //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_8,                                        //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_9,                                        //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_10,                                       //in volt - 0 - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1,                                        //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_2,                                        //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_3,                                        //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_4,                                        //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_5,                                        //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_6,                                        //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_7,                                        //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_8,                                        //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_9,                                        //in minutes, 0xFFFF - not set
            API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_10,                                       //in minutes, 0xFFFF - not set

            API_EEPROM_PARAM_ID_ENABLE_DEBUG_ROBOT_OPERATION,

            API_EEPROM_PARAM_ID_ROBOT_OPERATION_CYCLE_ID,

            API_EEPROM_PARAM_ID_DRIVE_OVERCURRENT_CURRENT,
            API_EEPROM_PARAM_ID_DRIVE_OVERCURRENT_TIME,

            API_EEPROM_PARAM_ID_MOW_CONFIGURATION,                                              //enum MowConfigurationBitmask - bitmap
            API_EEPROM_PARAM_ID_MOW_OVERCURRENT_CURRENT,
            API_EEPROM_PARAM_ID_MOW_OVERCURRENT_TIME,
            API_EEPROM_PARAM_ID_MOW_MOTOR_STOP_TIME_SAFETY_SENSOR,

            API_EEPROM_PARAM_ID_ENABLE_MOW,

            /// <summary>
            /// Its implicit value is 140, matching UserSettingEepromNames. In the Response_info
            /// position notes of this group, the position is the id minus 140; for example,
            /// FIRST_OPERATION_DATE (170) is position 30.
            /// </summary>
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM,                                                 //Response_info Position: 0

            /// <summary>
            /// Each weekday block lists Sunday to Saturday as seven consecutive ids. The schedule
            /// helpers reach day d as the Sunday id plus d, so a block must never be reordered or
            /// split.
            /// </summary>
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY,                              //Response_info Position: 1 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_MONDAY,                              //Response_info Position: 2 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_TUESDAY,                             //Response_info Position: 3 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_WEDNESDAY,                           //Response_info Position: 4 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_THURSDAY,                            //Response_info Position: 5 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_FRIDAY,                              //Response_info Position: 6 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SATURDAY,

            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_SUNDAY,                               //Response_info Position: 8 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_MONDAY,                               //Response_info Position: 9 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_TUESDAY,                              //Response_info Position: 10 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_WEDNESDAY,                            //Response_info Position: 11 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_THURSDAY,                             //Response_info Position: 12 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_FRIDAY,                               //Response_info Position: 13 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_SATURDAY,

            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SUNDAY,                                 //Response_info Position: 15 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_MONDAY,                                 //Response_info Position: 16 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_TUESDAY,                                //Response_info Position: 17 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_WEDNESDAY,                              //Response_info Position: 18 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_THURSDAY,                               //Response_info Position: 19 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_FRIDAY,                                 //Response_info Position: 20 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SATURDAY,                               //Response_info Position: 21 , 0xFF means all zones

            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_INACTIVE_HOUR_1,                                 //Response_info Position: 22
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_INACTIVE_HOUR_2,                                 //Response_info Position: 23
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_1_FROM,                                   //Response_info Position: 24 //in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_2_FROM,                                   //Response_info Position: 25 //in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_1_TO,                                     //Response_info Position: 26 //in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_2_TO,                                     //Response_info Position: 27 //in robot intervals

            API_EEPROM_PARAM_ID_ENABLE_EDGE_ZONE_MAIN,

            API_EEPROM_PARAM_ID_REAL_TIME_CLOCK,                                                //in robot time

            API_EEPROM_PARAM_ID_FIRST_OPERATION_DATE,                                           //Response_info Position: 30 , in robot date, not set: -1

            API_EEPROM_PARAM_ID_DATE,                                                           //Response_info Position: 31 , in robot date, not set: -1

            API_EEPROM_PARAM_ID_DAY_COUNT,                                                      //Response_info Position: 32 //in days

            API_EEPROM_PARAM_ID_LIFT_DETECT_TIME,                                               //in seconds
            API_EEPROM_PARAM_ID_LIFT_DETECT_TRESHOLD,                                           //in meters

            API_EEPROM_PARAM_ID_MOBILE_DEVICE_APP_IN_USE,                                       //Response_info Position: 35

            API_EEPROM_PARAM_ID_PROGRAM_DS_DEPART_TEMPERATURE_MIN,                              //temperature (uint8_t) - departure time if temperature at 06:00 was below this value
            API_EEPROM_PARAM_ID_ENABLE_DS_DEPART_TEMPERATURE_MIN,                               //is temperature minimum detect enabled (0/1)

            API_EEPROM_PARAM_ID_ROBOT_WORK_TIME_TOTAL,                                          //Response_info Position: 38 , in minutes

            API_EEPROM_PARAM_ID_BATTERY_CYCLE_NUMBER,                                           //Response_info Position: 39

            API_EEPROM_PARAM_ID_ENABLE_DEMO,
            API_EEPROM_PARAM_ID_ENABLE_AUDIO,
            API_EEPROM_PARAM_ID_SOFTWARE_VERSION,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TURBO_ENABLE,
            API_EEPROM_PARAM_ID_BATTERY_VOLT_CALIBRATION,

            API_EEPROM_PARAM_ID_ENABLE_ANTI_THEFT,                                              //Response_info Position: 45
            API_EEPROM_PARAM_ID_ANTI_THEFT_DETECT,                                              //Response_info Position: 46 , unsigned int
            API_EEPROM_PARAM_ID_ANTI_THEFT_SECURITY_LEVEL,

            API_EEPROM_PARAM_ID_ENABLE_CHILD_LOCK,

            API_EEPROM_PARAM_ID_FINAL_TEST_MAINBOARD_TEST_PERFORM,                              //final test result: not set or already performed

            /// <summary>
            /// Seven ten-entry blocks describe the operation stop log: date, time, number, count,
            /// type, zone and day count. The log table and Erase_operation_log reach entry i + 1 as
            /// each block's _1 member plus i.
            /// </summary>
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1,                             //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_2,                             //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_3,                             //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_4,                             //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_5,                             //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_6,                             //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_7,                             //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_8,                             //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_9,                             //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_10,                            //in robot date
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1,                             //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_2,                             //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_3,                             //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_4,                             //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_5,                             //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_6,                             //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_7,                             //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_8,                             //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_9,                             //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_10,                            //in mimnutes
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_1,                           //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_2,                           //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_3,                           //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_4,                           //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_5,                           //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_6,                           //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_7,                           //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_8,                           //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_9,                           //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_10,                          //in os iterations
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_1,                            //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_2,                            //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_3,                            //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_4,                            //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_5,                            //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_6,                            //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_7,                            //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_8,                            //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_9,                            //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_10,                           //in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1,                             //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_2,                             //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_3,                             //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_4,                             //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_5,                             //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_6,                             //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_7,                             //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_8,                             //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_9,                             //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_10,                            //enum OperationType
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1,                             //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_2,                             //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_3,                             //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_4,                             //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_5,                             //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_6,                             //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_7,                             //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_8,                             //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_9,                             //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_10,                            //enum ZoneId
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_1,                        //Response_info Position: 66, in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_2,                        //Response_info Position: 67, in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_3,                        //Response_info Position: 68, in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_4,                        //Response_info Position: 69, in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_5,                        //Response_info Position: 70, in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_6,                        //Response_info Position: 71, in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_7,                        //Response_info Position: 72, in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_8,                        //Response_info Position: 73, in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_9,                        //Response_info Position: 74, in days
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_10,                       //Response_info Position: 75, in days

            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_LENGTH_MAX,                                     //in meters
            API_EEPROM_PARAM_ID_AUTOMATIC_OPERATION_SCAN_MOW_OVERCURRENT_FORWARD_MOVEMENT_SPEED,

            API_EEPROM_PARAM_ID_ENABLE_EXTERNAL_DS_ZONE_MAIN,

            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_THRESHOLD,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_TIME,

            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_BOARD_CONNECTOR_OK_ZONE_MAIN,
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_MAIN,

            API_EEPROM_PARAM_ID_ENABLE_SCAN_BACK_FROM_WIRE,

            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN,
            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN_SUBZONE_1,
            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN_SUBZONE_2,
            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN_SUBZONE_3,
            API_EEPROM_PARAM_ID_ENABLE_ADJACENT_GARDEN_ZONE_MAIN_SUBZONE_4,

            API_EEPROM_PARAM_ID_ENABLE_SCAN_NARROW_PASSAGE,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN_SUBZONE_1,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN_SUBZONE_2,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN_SUBZONE_3,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ZONE_MAIN_SUBZONE_4,

            API_EEPROM_PARAM_ID_ENABLE_MOVEMENT_SPEED_SLOW_NEAR_WIRE,
            API_EEPROM_PARAM_ID_ENABLE_SCAN_IN_MOTION_TURN,
            API_EEPROM_PARAM_ID_ENABLE_EDGE_RESCUE_STUCK_ON_WIRE,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_ZONE_MAIN,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_SUBZONE_1,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_SUBZONE_2,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_SUBZONE_3,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX_SUBZONE_4,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_ID,
            API_EEPROM_PARAM_ID_WIRE_PHASE_DETECTION_WIDTH,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_SEARCH_RANGE,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_1_PHASE_SHIFT,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_2_PHASE_SHIFT,
            API_EEPROM_PARAM_ID_ACTIVE_WIRE_SIGNAL_TYPE_3_PHASE_SHIFT,
            API_EEPROM_PARAM_ID_LIFT_CONFIGURATION,                                             //enum LiftConfigurationBitmask - bitmap
            API_EEPROM_PARAM_ID_ENABLE_TILT_SENSOR,
            /// <summary>
            /// Per-day program enables, numbered 295 to 301 (the values UserSettingEepromNames
            /// repeats). They are reached as the Sunday id plus the day number, like the other
            /// weekday blocks.
            /// </summary>
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_SUNDAY,                                          //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_MONDAY,                                          //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_TUESDAY,                                         //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_WEDNESDAY,                                       //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_THURSDAY,                                        //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_FRIDAY,                                          //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_SATURDAY,                                        //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_WIRE_SIGNAL_INVALID_RETRY_NUMBER,
            API_EEPROM_PARAM_ID_WIRE_SIGNAL_INVALID_RETRY_WAIT_TIME,
            API_EEPROM_PARAM_ID_ENABLE_SYSTEM_DISABLE_DEVICE,
            API_EEPROM_PARAM_ID_ENABLE_GSM,
            API_EEPROM_PARAM_ID_GSM_MSG_ROBOT_OPERATION_DATA_MODE,                              //enum GsmMsgRobotOperationDataMode
            API_EEPROM_PARAM_ID_ENABLE_GSM_ANTI_THEFT_MESSAGE,
            API_EEPROM_PARAM_ID_ENABLE_GSM_ROBOT_OPERATION_STOP_MESSAGE,
            API_EEPROM_PARAM_ID_ENABLE_GSM_SERVICE_EMAIL,
            API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_TIME_SAFETY_SENSOR,

            API_EEPROM_PARAM_ID_ENABLE_SLIPPAGE,
            API_EEPROM_PARAM_ID_ENABLE_BUMPER,
            API_EEPROM_PARAM_ID_ENABLE_WIRE,
            API_EEPROM_PARAM_ID_Z_SLIPPAGE_THRESHOLD,
            API_EEPROM_PARAM_ID_SLIPPAGE_CURRENT_STDEV_FILTER,
            API_EEPROM_PARAM_ID_Y_SLIPPAGE_THRESHOLD,
            API_EEPROM_PARAM_ID_SLIPPAGE_CURRENT_DIFF_FILTER,
            API_EEPROM_PARAM_ID_SLIPPAGE_ACCELEROMETER_FILTER,
            API_EEPROM_PARAM_ID_SLIPPAGE_ACCELEROMETER_REFERENCE_TIME,
            API_EEPROM_PARAM_ID_ENABLE_LIFT_SENSOR,
            API_EEPROM_PARAM_ID_LIFT_SENSOR_1_CALIBRATION,
            API_EEPROM_PARAM_ID_WIRE_SIGNAL_VALID_AMPLITUDE,
            API_EEPROM_PARAM_ID_ENABE_SCAN_IN_BOTH_DIRECTIONS,
            API_EEPROM_PARAM_ID_FORWARD_MOVEMENT_SPEED,
            API_EEPROM_PARAM_ID_ROBOT_DIRECTION_MODE_2_FORWARD_MOVEMENT_SPEED,
            API_EEPROM_PARAM_ID_ACCELEROMETER_WAKEUP_FROM_SLEEP_THRESHOLD,
            API_EEPROM_PARAM_ID_ENABLE_TEST_ALT,
            API_EEPROM_PARAM_ID_FOLLOW_WIRE_AFTER_LEFT_TURN_TIME,
            API_EEPROM_PARAM_ID_LIFT_BIT_RANGE_MIN,
            API_EEPROM_PARAM_ID_NOT_IN_USE_1,
            API_EEPROM_PARAM_ID_SLIPPAGE_CURRENT_DIFF_SLOW_THRESHOLD,
            API_EEPROM_PARAM_ID_SLIPPAGE_CURRENT_DIFF_FAST_THRESHOLD,
            API_EEPROM_PARAM_ID_ANTI_THEFT_LOCK_ACTIVATE_TIME,
            API_EEPROM_PARAM_ID_DRIVE_TILT_COMPENSATION_INTENSITY_DIRECTION_MODE_1,
            API_EEPROM_PARAM_ID_DRIVE_TILT_COMPENSATION_INTENSITY_DIRECTION_MODE_2,
            API_EEPROM_PARAM_ID_NEAR_WIRE_LINEAR_AMPLITUDE,
            API_EEPROM_PARAM_ID_SLIPPAGE_CURRENT_STDEV_RESET_THRESHOLD,
            API_EEPROM_PARAM_ID_SLIPPAGE_CURRENT_STDEV_DETECT_THRESHOLD,
            API_EEPROM_PARAM_ID_SCAN_IN_BOTH_DIRECTION_LEG_DISTANCE_MIN,
            API_EEPROM_PARAM_ID_SCAN_ROBOT_RESCUE_END_LEG_DISTANCE_MIN,
            API_EEPROM_PARAM_ID_SCAN_LEG_DISTANCE_SMALL_AREA_COUNT_EDGE_RESCUE,
            API_EEPROM_PARAM_ID_ROBOT_MODEL_ID,
            API_EEPROM_PARAM_ID_CHARGE_VOLTAGE_DETECT_TIME,
            API_EEPROM_PARAM_ID_FINAL_TEST_MAINBOARD_IN_CIRCUIT_TEST_PERFORM,
            API_EEPROM_PARAM_ID_BATTERY_PERCENTAGE_FULLY_CHARGED_VOLT_THRESHOLD,
            API_EEPROM_PARAM_ID_BATTERY_PERCENTAGE_TWO_THIRDS_CHARGED_VOLT_THRESHOLD,
            API_EEPROM_PARAM_ID_MOW_MOTOR_VOLT,
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_OFFSET,
            API_EEPROM_PARAM_ID_DRIVE_MOTOR_CURRENT_OFFSET,
            API_EEPROM_PARAM_ID_BATTERY_TYPE,
            API_EEPROM_PARAM_ID_BATTERY_CAPACITY_MAXIMUM_VALUE,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_RESET_THRESHOLD,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_DETECT_THRESHOLD,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_DETECT_FILTER,
            API_EEPROM_PARAM_ID_LIFT_DETECT_DRIVE_CURRENT_ACCELERATE_FILTER_THRESHOLD,
            API_EEPROM_PARAM_ID_BATTERY_CHARGING_OFF_CURRENT,
            API_EEPROM_PARAM_ID_DRIVE_MOTOR_LEFT_CURRENT_NO_LOAD,
            API_EEPROM_PARAM_ID_DRIVE_MOTOR_RIGHT_CURRENT_NO_LOAD,
            API_EEPROM_PARAM_ID_BUMPER_SLOPE_COMPENSATION_HORIZONTAL_ANGLE_THRESHOLD,
            API_EEPROM_PARAM_ID_BUMPER_SLOPE_COMPENSATION_DRIVE_CURRENT,
            API_EEPROM_PARAM_ID_DS_EXIT_CURVE_DISTANCE_ACCUMULATE_THRESHOLD,
            API_EEPROM_PARAM_ID_ENABLE_SYSTEM_DISABLE_DEVICE_2,
            API_EEPROM_PARAM_ID_ENABLE_GSM_ROBOT_OPERATION_START_MESSAGE,
            API_EEPROM_PARAM_ID_WARMING_UP_GSM_ALERT_TIME,
            API_EEPROM_PARAM_ID_DEVELOPMENT_1,
            API_EEPROM_PARAM_ID_DEVELOPMENT_2,
            API_EEPROM_PARAM_ID_DEVELOPMENT_3,
            API_EEPROM_PARAM_ID_DEVELOPMENT_4,
            API_EEPROM_PARAM_ID_DEVELOPMENT_5,
            API_EEPROM_PARAM_ID_DEVELOPMENT_6,
            API_EEPROM_PARAM_ID_DEVELOPMENT_7,
            API_EEPROM_PARAM_ID_DEVELOPMENT_8,
            API_EEPROM_PARAM_ID_DEVELOPMENT_9,
            API_EEPROM_PARAM_ID_DEVELOPMENT_10,
            API_EEPROM_PARAM_ID_ENABLE_ROBOT_BEHAVIOR_SAFE_MODE,
            API_EEPROM_PARAM_ID_WIRE_IN_OUT_COUNT_INVALID_COUNT_MAX,
            API_EEPROM_PARAM_ID_ENABLE_SYSTEM_ECONOMIC_MODE,
            API_EEPROM_PARAM_ID_DEMO_AUTOMATIC_OPERATION_SCAN_TIME,
            API_EEPROM_PARAM_ID_DEMO_CHARGE_TIME,
            API_EEPROM_PARAM_ID_ACCELEROMETER_THRESHOLD_1,
            API_EEPROM_PARAM_ID_ACCELEROMETER_THRESHOLD_2,
            API_EEPROM_PARAM_ID_ACCELEROMETER_THRESHOLD_3,
            API_EEPROM_PARAM_ID_ACCELEROMETER_THRESHOLD_4,
            API_EEPROM_PARAM_ID_ACCELEROMETER_THRESHOLD_5,
            API_EEPROM_PARAM_ID_ENABLE_ACCELEROMETER_INTERRUPT,
            API_EEPROM_PARAM_ID_ACCELEROMETER_THRESHOLD_6,
            API_EEPROM_PARAM_ID_ENABLE_CFP_DETECTION
        };

        /// <summary>
        /// A subset of EepromParameterId with the numbers written out. Each value must equal the
        /// same-named member's implicit position in EepromParameterId, for example 11 for
        /// EDGE_DISTANCE_METER_ZONE_MAIN and 140 for ENABLE_PROGRAM. Init_parameters turns every
        /// member into a UserSettingType entry keyed by this number, with a starting value of 0.
        /// </summary>
        public enum UserSettingEepromNames : int
        {
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_METER_ZONE_MAIN = 11,                                 //in meters
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_FEET_ZONE_MAIN = 12,                                  //in feet
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_1 = 13,                //in meters
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_2 = 14,                //in meters
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_3 = 15,                //in meters
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_4 = 16,                //in meters
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_1 = 17,                 //in feet
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_2 = 18,                 //in feet
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_3 = 19,                 //in feet
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_4 = 20,                 //in feet
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM = 140,                                               //Response_info Position: 0
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY = 141,                            //Response_info Position: 1 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_MONDAY = 142,                            //Response_info Position: 2 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_TUESDAY = 143,                           //Response_info Position: 3 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_WEDNESDAY = 144,                         //Response_info Position: 4 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_THURSDAY = 145,                          //Response_info Position: 5 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_FRIDAY = 146,                            //Response_info Position: 6 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SATURDAY = 147,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_SUNDAY = 148,                             //Response_info Position: 8 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_MONDAY = 149,                             //Response_info Position: 9 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_TUESDAY = 150,                            //Response_info Position: 10 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_WEDNESDAY = 151,                          //Response_info Position: 11 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_THURSDAY = 152,                           //Response_info Position: 12 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_FRIDAY = 153,                             //Response_info Position: 13 , in robot intervals
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_SATURDAY = 154,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SUNDAY = 155,                               //Response_info Position: 15 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_MONDAY = 156,                               //Response_info Position: 16 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_TUESDAY = 157,                              //Response_info Position: 17 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_WEDNESDAY = 158,                            //Response_info Position: 18 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_THURSDAY = 159,                             //Response_info Position: 19 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_FRIDAY = 160,                               //Response_info Position: 20 , 0xFF means all zones
            API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SATURDAY = 161,                             //Response_info Position: 21 , 0xFF means all zones
            API_EEPROM_PARAM_ID_FIRST_OPERATION_DATE = 170,                                         //Response_info Position: 30 , in robot date, not set: -1
            API_EEPROM_PARAM_ID_DAY_COUNT = 172,                                                    //Response_info Position: 32 //in days
            API_EEPROM_PARAM_ID_MOBILE_DEVICE_APP_IN_USE = 175,                                     //Response_info Position: 35
            API_EEPROM_PARAM_ID_ROBOT_WORK_TIME_TOTAL = 178,                                        //Response_info Position: 38 , in minutes
            API_EEPROM_PARAM_ID_BATTERY_CYCLE_NUMBER = 179,                                         //Response_info Position: 39
            API_EEPROM_PARAM_ID_ENABLE_DEMO = 180,
            API_EEPROM_PARAM_ID_ENABLE_AUDIO = 181,
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TURBO_ENABLE = 183,
            API_EEPROM_PARAM_ID_ENABLE_ANTI_THEFT = 185,                                            //Response_info Position: 45
            API_EEPROM_PARAM_ID_ENABLE_CHILD_LOCK = 188,
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_SUNDAY = 295,                                        //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_MONDAY = 296,                                        //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_TUESDAY = 297,                                       //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_WEDNESDAY = 298,                                     //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_THURSDAY = 299,                                      //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_FRIDAY = 300,                                        //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_SATURDAY = 301,                                      //0,1 , 0xFF means all zones
            API_EEPROM_PARAM_ID_ENABLE_GSM = 305,
            API_EEPROM_PARAM_ID_GSM_MSG_ROBOT_OPERATION_DATA_MODE = 306,                            //enum GsmMsgRobotOperationDataMode
            API_EEPROM_PARAM_ID_ENABLE_GSM_ANTI_THEFT_MESSAGE = 307,
            API_EEPROM_PARAM_ID_ENABLE_GSM_ROBOT_OPERATION_STOP_MESSAGE = 308,
            API_EEPROM_PARAM_ID_ENABE_SCAN_IN_BOTH_DIRECTIONS = 323,
            API_EEPROM_PARAM_ID_ENABLE_GSM_ROBOT_OPERATION_START_MESSAGE = 363
        };

        /// <summary>
        /// Message type numbers from 1 to 34. Init_parameters gives Response_info one entry for
        /// every number from 0 to the largest value here, so Response_info[(int)id] is that
        /// message's entry and entry 0 belongs to no message. Adding a member with a larger value
        /// grows the table automatically.
        /// </summary>
        public enum ApiMessageId
        {
            A2d = 1,
            Telemetry,
            Bit,
            Acknowledge,
            Dummy,
            Eeprom_param_get,
            Eeprom_param_set,
            Factory_default,
            Eeprom_string_get,
            Menu_place_set,
            Fake_button_press,
            Eeprom_param_get_default,
            Final_test_enable,
            Reset,
            Robot_configuration,
            Sleep,
            Charge_prepare,
            Charge_exit,
            Mow_motor,
            Drive_navigation,
            Automatic_operation,
            Miscellaneous,
            eeprom_string_set,
            drive_motor,
            eeprom_params_get,
            remote_control,
            user_message,
            special_information,
            external_data,
            eeprom_default_params_get,
            eeprom_params_set,
            eeprom_params_get_1,
            robot_operation_information_get,
            rom_memory_test,
        };

        /// <summary>
        /// Two reserved values at the top of the byte range.
        /// </summary>
        public enum MenuPlaceIdType
        {
            fixed_id = 254,
            id = 255
        };

        /// <summary>
        /// Analog channel numbers 0 to 13 plus all_parameters = 255. Init_parameters stores each
        /// name with its number in Analog_data_dictionary.
        /// </summary>
        public enum A2dIndex
        {
            mainboard_version = 0,
            drive_motor_2_current,
            mainboard_temperature,
            mow_motor_current,
            system_disable_device,
            lift,
            wire_amplitude,
            system_current_low,
            charge_current,
            robot_button_stop,
            battery_volt,
            wire_gain,
            drive_motor_1_current,
            charge_volt,
            all_parameters = 255
        };

        /// <summary>
        /// Sub-type numbers carried as the 16-bit value at offset 6 of a miscellaneous packet.
        /// Analyze_incoming_miscellaneous_message casts that value to this enum and keeps it in
        /// slot 0. The numbers run from 1 in declaration order, for example 28 for
        /// connector_communication_keep_alive and 72 for reset_sleep_counter, so new sub-types
        /// belong at the end.
        /// </summary>
        public enum MiscellaneousType
        {
            Ds_near_by = 1,                                     //get ds parameters. params - parameter id (0: none, 1: ds IR detect)
            Vb_on_off,                                          //set vb on/off. params - on/off (0/1)
            eeprom_param_id_number,                             //get eeprom parameter and string value number
            mainboard_current_consumption,                      //get mainboard current consumption
            battery_current_calibration,                        //start battery current calibration (1 - low current range, 2 - high current range)
            mow_configuration,                                  //get mow configuration parameters
            drive_configuration,                                //get drive configuration parameters
            anti_theft_password_reset,                          //reset anti-theft password
            bluetooth_operation_mode_set,                       //set mainboard to get bluetooth operation mode
            zone_remove,                                        //param: zone id (0 - main, 1 - A, 2 - B) (for subzone - see API_EEPROM_PARAM_ID_ZONE_ACTIVE_)
            robot_state,                                        //get robot state
            anti_theft_lock_deactivate,                         //param: 1
            weekly_program,                                     //bitmap
            user_message_clear,                                 //bit message clear
            bluetooth_mainboard_serial_number,                  //get/set bluetooth serial number
            bluetooth_device_name,                              //get/set device name
            bluetooth_test,                                     //tests done through bluetooth
            zones_information,                                  //zones information
            marker_information,                                 //marker information (Marker is like DS)
            uart_1_rx_source_connector,                         //source connector of uart1 rx is perimeter connector or bluetooth connector (0 - bluetooth, 1 - perimeter connector)
            bluetooth_final_test,                               //perform final test
            battery_current,                                    //get battery current
            menu_main_menu_display,                             //force to display main menu
            floater_state,                                      //floater state (0 - undefined, 1 - floater detected, 2 - floater not detected)
            spare,                                              //undefined
            bluetooth_robot_device_info,                        //device info on the robot
            bluetooth_robot_mac_address,                        //mac address of the robot
            connector_communication_keep_alive,                 //connector communication keep alive: reset connector silence counter
            eeprom_params_check_default,                        //check that eeprom params are as default
            charge_disable,                                     //disable charge during battery drain before charge max threshold
            set_battery_capacity,                               //bms: set battery capacity value
            rom_memory_partition_crc,                           //bms: get robot rom memory partition crc value
            menu_place_id_get,                                  //set code debugger to read menu place id
            inactive_time_set,                                  //set robot inactive time to modify robot clock
            inactive_time_set_default,                          //set robot inactive time default
            charge_test,                                        //charge stand alone performance test (loop on charge stage and battery info and ultrasonic info each seconds)
            bumper_fake_event,                                  //creates fake bumper event for debug measurement
            gsm_on_off,                                         //set gsm on/off
            misc_information,                                   //misc information
            set_baud_rate,                                      //set mainboard max uart baud rate (0-115.2 kbps, 4-921.6 kbps)
            set_wire_settings,                                  //set wire settings
            get_wire_settings,                                  //get wire settings
            get_wire_version,                                   //get wire version
            set_wire_debug_mode,                                //set wire debug mode - all wire messages sends automatically to the robot
            set_wire_signal_type,                               //set wire signal type to create a stable wire signal when no connection is established with any signal type
            set_active_wire_signal_type,                        //set wire signal type to create a stable wire signal when no connection is established with any signal type
            set_periodic_wire_data_message,                     //set periodic wire message interval (if interval is 0 stop the message sending)
            get_short_wire_data,                                //get short wire data
            get_all_wire_data,                                  //get all wire data in huge amount of data
            bluetooth_learn_remote_control,                     //start bluetooth learn new remote control
            send_free_text,                                     //send free text to the robot by dev tool (not use productlog)
            bit_stop_test,                                      //generate a random number, to check that a bit stop can be executed
            get_status,                                         //status of robot: initial calibration, node, charge type, charge version, mow current limit reach
            get_wire_history_frequencies_table,                 //get wire history frequencies table
            accelerometer_init,                                 //re-init the accelerometer interrupts when countering problem on windows PC application
            coprocessor_wire_get_short_wire_data,               //get short wire data from the coprocessor
            power_suply_2_on_off,                               //switches Power Supply 2 On or OFF, 1: ON 0: OFF
            accelerometer_self_test,                            //runs accelerometer self test up to 5 times and returns test result to the developer (version, result)
            audio_test,
            spiral_scan_mode,                                   //enable/disable spiral scan in operation
            weekly_program_set,
            bit_dump_output_array,
            perform_kill_switch,                                //robot will stop without any reason to cause a system failure
            turn_on_buzzer,                                     //param[0] - number of loops for buzzer is active
            gsm_uart_test,                                      //get uart test result
            mobile_app_remote_com_enable,                       //enable mobile device remote com without wire
            get_last_operation_data,                            //get last operation data
            system_economic_mode,                               //economic mode settings
            robozone_set_signal_type,                           //set robozone(bluetooth pairing) wire singal in wire message 1
            robozone_get_parameters,                            //debug information
            set_accelerometer_bumper_sensitivity,               //configure accelerometer bumper sensitivity
            reset_sleep_counter                                 //reset sleep counter to prevent run time sleep = 2hr
        }

        /// <summary>
        /// Slot numbers inside the Telemetry entry's api_parameters. These are positions in the
        /// decoded table, not byte offsets, which the API_MSG_TYPE_RX_TELEMETRY_ constants give.
        /// One packet byte can feed two slots, as with the overcurrent and direction bits.
        /// </summary>
        public enum TelemetryIndex
        {
            lift_state = 0,
            lift_reading,
            remote_control_buttons,
            robot_buttons,
            software_configuration,
            software_version_id,
            hardware_version_id,
            drive_left_pwm,
            drive_right_pwm,
            drive_left_current,
            drive_right_current,
            drive_left_speed,
            drive_right_speed,
            drive_left_overcurrent,
            drive_right_overcurrent,
            mow_pwm,
            mow_current,
            mow_overcurrent,
            accelerometer_x_reading,
            accelerometer_y_reading,
            accelerometer_z_reading,
            Wire_state,
            wire_left_amplitude,
            wire_right_amplitude,
            wire_left_gain,
            wire_right_gain,
            wire_signal_detect,
            wire_left_in_out_count,
            wire_right_in_out_count,
            robot_heading_direction,
            robot_drive_distance,
            drive_left_odometer_ticks,
            drive_right_odometer_ticks,
            battery_voltage,
            battery_current,
            battery_state,
            charge_voltage,
            charge_current,
            charge_pwm,
            charge_stage,
            tilt_state,
            tilt_angle_vertical,
            tilt_angle_horizontal,
            slope_state,
            system_switch_on_off,
            mainboard_temperature,
            bumper_state,
            drive_left_direction,
            drive_right_direction,
            system_switch_voltage,
            system_time,
            wire_left_agc_voltage,
            wire_right_agc_voltage,
            software_version_test_id,
            coprocessor_software_version,
            coprocessor_software_version_test_id,
            get_robot_current_rtc_time,
            get_robot_current_date,
            model_id,
            robot_bluetooth_software_version,
            wire_left_linear_amplitude,
            wire_right_linear_amplitude,
            wire_left_frequency_magnitude,
            wire_right_frequency_magnitude,
            wire_left_double_frequency_magnitude,
            wire_right_double_frequency_magnitude,
            wire_left_phase_shift,
            wire_right_phase_shift
        };

        /// <summary>
        /// Display type numbers from none = 0 to marker = 14.
        /// </summary>
        public enum UserSpecialDisplayType
        {
            none = 0,
            debug,
            battery,
            temperature,
            mow,
            drive,
            behavior,
            charge,
            wire,
            bumper,
            lift,
            tilt,
            bluetooth,
            robot_state,
            marker
        }

        /// <summary>
        /// Positions 0 to 3 of the user message parameters.
        /// </summary>
        public enum UserMessageParameters
        {
            text_message_type = 0,
            text_message_id,
            system_operation_stop_reason,
            system_failure_id
        }

        /// <summary>
        /// Bit flags that can be combined. A type value of 5, for example, means a text message
        /// together with an operation stop reason (1 | 4).
        /// </summary>
        public enum UserMessageTextMessageTypeBitmap
        {
            text_message = 1 << 0,
            failure_message = 1 << 1,
            operation_stop_reason = 1 << 2
        }

        /// <summary>
        /// Fake button numbers: 0 for OK, 1 for stop.
        /// </summary>
        public enum FakeButtonPressType
        {
            button_ok = 0,
            button_stop
        }

        /// <summary>
        /// The first payload byte of a BIT request. Get_calibrations_state sends failure with a
        /// RobotCalibration id.
        /// </summary>
        public enum BitType
        {
            normal = 1,
            failure,
            final_test
        }

        /// <summary>
        /// Test ids 0 to 23 in declaration order. Get_bit_test_id and the name overload of
        /// Robot_start_bit turn a test name into its number with Enum.Parse, so the names must
        /// match exactly. Get_calibrations_state also compares slot 0 of a BIT reply with none (0).
        /// </summary>
        public enum BitNormalType
        {
            none = 0,
            calibrate_wire,
            calibrate_lift,
            calibrate_bumper,
            calibrate_battery_volt,
            calibrate_tilt,
            test_drive,
            test_mow,
            test_bumper,
            test_tilt,
            test_lift,
            test_cover_closed,
            test_wire,
            test_general,
            test_button,
            test_battery,
            test_gsm_email,
            test_ui,
            test_gsm_http,
            test_bluetooth,
            gsm_activate,
            test_wire_analyzer,
            test_charge,
            calibrate_drive
        }

        /// <summary>
        /// Failure categories numbered 0 to 7.
        /// </summary>
        public enum BitFailureType
        {
            system = 0,
            wire,
            lift,
            bumper,
            mow,
            drive,
            tilt,
            battery
        }

        /// <summary>
        /// Each value is the matching BitNormalType calibration id: Wire 1, Lift 2, Bumper 3, Tilt
        /// 5 and Drive 23 (calibrate_drive), which is why the numbering skips.
        /// Get_calibrations_state goes through them in that numeric order.
        /// </summary>
        public enum RobotCalibration
        {
            Wire = 1,
            Lift,
            Bumper,
            Tilt = 5,
            Drive = 23
        }

        /// <summary>
        /// External data kinds: 0 none, 1 date and time, 2 multimeter current.
        /// </summary>
        public enum ExternalDataType
        {
            none = 0,
            current_date_and_time,
            multimeter_current
        }

        /// <summary>
        /// Zone numbers 0 to 6. 0xFF selects the current zone rather than a fixed one.
        /// </summary>
        public enum AutomaticOperationZone
        {
            automatic_operation_zone_main = 0,
            automatic_operation_zone_a,
            automatic_operation_zone_b,
            automatic_operation_zone_main_subzone_1,
            automatic_operation_zone_main_subzone_2,
            automatic_operation_zone_main_subzone_3,
            automatic_operation_zone_main_subzone_4,
            automatic_operation_zone_current = 0xFF
        }

        /// <summary>
        /// Automatic operation modes numbered from 1.
        /// </summary>
        public enum AutomaticOperationMode
        {
            automatic_operation_edge = 1,
            automatic_operation_scan,
            automatic_operation_go_to_base,
            automatic_operation_learn_subzone_entry_point,
            automatic_operation_learn_zone_edge_distance,
            automatic_operation_edge_terminate_test,
            automatic_operation_follow_wire_near_wire_test
        }

        /// <summary>
        /// Marker ids: the three docking station markers 0 to 2, then misc_1 to misc_10 as 3 to 12.
        /// </summary>
        public enum MarkerId
        {
            DS_zone_main = 0,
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
        }

        /// <summary>
        /// Drive command ids 1 to 6, starting with stop.
        /// </summary>
        public enum DriveCommandIdType
        {
            drive_command_id_stop = 1,
            drive_command_id_forward,
            drive_command_id_backward,
            drive_command_id_left,
            drive_command_id_right,
            drive_command_id_curve
        }

        /// <summary>
        /// Debug categories 1 to 19.
        /// </summary>
        public enum MiscDebugType
        {
            wire = 1,
            battery_and_charge,
            program,
            drive,
            mow,
            bumper,
            lift_sensor,
            tilt,
            bluetooth,
            robot_behavior,
            a2d,
            robot_navigation,
            slipppage,
            gsm,
            follow_wire,
            ir,
            histogram,
            coprocessor,
            mobile_device_app,
        }

        /// <summary>
        /// Sleep kinds: 0 normal, 1 deep.
        /// </summary>
        public enum SleepType
        {
            normal = 0,
            deep_sleep
        }

        public enum MenuPlaceId
        {
            none
        }

        /// <summary>
        /// String ids 0 to 14. Init_parameters stores each name in Eeprom_string_dictionary. After
        /// a string reply, the serial numbers (ids 2 and 3) and the mainboard version name (id 1)
        /// are read from the Response_info slots with these numbers.
        /// </summary>
        public enum EepromStringId
        {
            API_EEPROM_STRING_ID_DUMMY = 0,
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
            API_EEPROM_STRING_ID_GSM_HTTP_SERVER_ADDRESS,
            API_EEPROM_STRING_ID_GSM_EMAIL_PORT_NUMBER,
            API_EEPROM_STRING_ID_GSM_SIM_CARD_ID
        }

        /// <summary>
        /// Guards only the creation step inside Instance.
        /// </summary>
        private static readonly object lockObj = new object();
        /// <summary>
        /// Volatile so that a thread which sees a non-null value in Instance's first, unlocked
        /// check sees a fully constructed object.
        /// </summary>
        private static volatile RxAPI instance;

        /// <summary>
        /// Creates the shared object on first use behind a double-checked lock. Later calls do not
        /// create a new object. They rebuild its tables with Init_parameters and switch its
        /// connection with Set_Connection_Type, so every call resets the decoded state even when
        /// the arguments have not changed.
        /// </summary>
        public static RxAPI Instance(ConnectionType connection_type, string com_port = null)
        {
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new RxAPI(connection_type, com_port);
                    }
                }
            }
            else
            {
                instance.Init_parameters();
                instance.Set_Connection_Type(connection_type, com_port);
            }
            return instance;
        }

        /// <summary>
        /// Assigns the static instance itself, so constructing the class directly also replaces the
        /// object Instance returns. The base call fixes the device type to Robot and the robot type
        /// to RX_robot.
        /// </summary>
        public RxAPI(ConnectionType connection_type, string com_port = null)
            : base(connection_type, DeviceType.Robot, RobotType.RX_robot, com_port)
        {
            instance = this;
            this.Init_parameters();
        }

        /// <summary>
        /// Rebuilds every lookup from the enums. It replaces the four dictionaries and lists with
        /// new empty ones, clears Response_info and refills it, so anything decoded from earlier
        /// replies is lost. Each loop adds entries with Add, which throws on a repeated key; enum
        /// names are unique, and Response_info gets one entry per number.
        /// </summary>
        private void Init_parameters()
        {
            // organize Telemetry_data dictionary according to Telemetry_data table in API
            Telemetry_data_dictionary = new Dictionary<String, Int32>();
            Eeprom_string_dictionary = new Dictionary<String, Int32>();
            Analog_data_dictionary = new Dictionary<String, Int32>();
            User_settings_dictionary = new List<UserSettingType>();
            Eeprom_param_values = new List<GlobalVariables.APIEepromParameterType>();

            System.Threading.Thread.Sleep(10);

            Response_info.Clear();

            //build response message status table
            for (Int32 i = 0; i <= Enum.GetValues(typeof(ApiMessageId)).Cast<Int32>().Max(); i++)
            {
                // i runs from 0 to the largest ApiMessageId (34), giving 35 entries, so each
                // entry's position equals its api_message_id and the (int)ApiMessageId indexing
                // used throughout works.
                ResponseInfoType new_response_info = new ResponseInfoType();
                new_response_info.api_message_id = i;
                Response_info.Add(new_response_info);
            }

            foreach (TelemetryIndex value in Enum.GetValues(typeof(TelemetryIndex)))
            {
                // Keys are the enum names, such as "battery_voltage"; values are the slot numbers.
                Telemetry_data_dictionary.Add(value.ToString(), (int)value);
            }

            foreach (EepromStringId value in Enum.GetValues(typeof(EepromStringId)))
            {
                Eeprom_string_dictionary.Add(value.ToString(), (int)value);
            }

            foreach (A2dIndex value in Enum.GetValues(typeof(A2dIndex)))
            {
                Analog_data_dictionary.Add(value.ToString(), (int)value);
            }

            foreach (EepromParameterId value in Enum.GetValues(typeof(EepromParameterId)))
            {
                // Every EEPROM id gets an entry, including DUMMY, NOT_IN_USE_1 and the DEVELOPMENT
                // ids.
                Eeprom_param_values.Add(new APIEepromParameterType(value.ToString(), (int)value));
            }

            foreach (UserSettingEepromNames value in Enum.GetValues(typeof(UserSettingEepromNames)))
            {
                // For an int-based enum, GetHashCode returns its numeric value, so each entry is
                // keyed by the explicit number, for example 140 for ENABLE_PROGRAM.
                User_settings_dictionary.Add(new UserSettingType(value.GetHashCode(), value.ToString(), 0));
            }
        }

        /// <summary>
        /// Decodes one telemetry packet into the Telemetry entry of Response_info, one slot per
        /// TelemetryIndex. It then copies the software release id, the software test id and the
        /// model id into Manager.Robot_info. A field is read only when its byte offset is below
        /// data_size; otherwise its slot is set to 0, so a shorter packet leaves the later fields
        /// at zero. Every call overwrites all the slots it handles.
        /// </summary>
        public override void Analyze_incoming_telemetry_message(Byte[] incoming_packet)
        {
            Int32 data_size;

            // Byte 1 holds the packet length, and one less than it is the limit field offsets are
            // compared with. Example: byte 1 = 80 gives data_size 79, so the system switch state
            // at 78 is decoded, while the mainboard temperature at 79 and every later field read
            // as 0.
            data_size = incoming_packet[1] - 1;

            // Remote control buttons start at offset 6 and are read with the ulong helper, so the
            // value spans up to the robot buttons byte at 10.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.remote_control_buttons.GetHashCode()].parameter = (UInt32)(API_MSG_TYPE_RX_TELEMETRY_REMOTE_CONTROL_BUTTONS < data_size ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_REMOTE_CONTROL_BUTTONS) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.robot_buttons.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_ROBOT_BUTTONS < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_ROBOT_BUTTONS] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.software_configuration.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_CONFIGURATION < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_CONFIGURATION] : 0);
            // The software release id is a 16-bit value at offset 12. It is also the value later
            // copied into Robot_info.Software_release_id.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.software_version_id.GetHashCode()].parameter = (ushort)(API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.hardware_version_id.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_HARDWARE_VERSION_ID < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_HARDWARE_VERSION_ID] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_left_pwm.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_LEFT_PWM < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_DRIVE_LEFT_PWM] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_right_pwm.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_RIGHT_PWM < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_DRIVE_RIGHT_PWM] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_left_current.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_LEFT_CURRENT < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_DRIVE_LEFT_CURRENT) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_right_current.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_RIGHT_CURRENT < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_DRIVE_RIGHT_CURRENT) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_left_speed.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_LEFT_SPEED < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_DRIVE_LEFT_SPEED] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_right_speed.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_RIGHT_SPEED < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_DRIVE_RIGHT_SPEED] : 0);
            // Both overcurrent slots come from the same byte. The left slot keeps bit 0, giving 0
            // or 1; the right slot keeps bit 1 without shifting, giving 0 or 2.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_left_overcurrent.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_OVERCURRENT < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_DRIVE_OVERCURRENT] & 0b00000001 : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_right_overcurrent.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_OVERCURRENT < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_DRIVE_OVERCURRENT] & 0b00000010 : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.mow_pwm.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_MOW_PWM < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_MOW_PWM] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.mow_current.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_MOW_CURRENT < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_MOW_CURRENT) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.mow_overcurrent.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_MOW_OVERCURRENT < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_MOW_OVERCURRENT] : 0);
            // The accelerometer axes, and later the wire gains and tilt angles, pass the 16-bit
            // field through Convert_ushort_to_short so it is stored as a signed number.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.accelerometer_x_reading.GetHashCode()].parameter = (int)(API_MSG_TYPE_RX_TELEMETRY_ACCELEROMETER_X < data_size ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_ACCELEROMETER_X)) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.accelerometer_y_reading.GetHashCode()].parameter = (int)(API_MSG_TYPE_RX_TELEMETRY_ACCELEROMETER_Y < data_size ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_ACCELEROMETER_Y)) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.accelerometer_z_reading.GetHashCode()].parameter = (int)(API_MSG_TYPE_RX_TELEMETRY_ACCELEROMETER_Z < data_size ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_ACCELEROMETER_Z)) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.Wire_state.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_WIRE_STATE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_WIRE_STATE] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.wire_left_amplitude.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_WIRE_LEFT_AMPLITUDE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_WIRE_LEFT_AMPLITUDE] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.wire_right_amplitude.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_WIRE_RIGHT_AMPLITUDE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_WIRE_RIGHT_AMPLITUDE] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.wire_left_gain.GetHashCode()].parameter = (int)(API_MSG_TYPE_RX_TELEMETRY_WIRE_GAIN_LEFT < data_size ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_WIRE_GAIN_LEFT)) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.wire_right_gain.GetHashCode()].parameter = (int)(API_MSG_TYPE_RX_TELEMETRY_WIRE_GAIN_RIGHT < data_size ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_WIRE_GAIN_RIGHT)) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.wire_signal_detect.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_WIRE_SIGNAL_DETECT < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_WIRE_SIGNAL_DETECT] : 0);
            // The in/out counters are unsigned 16-bit values and are stored without a sign
            // conversion.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.wire_left_in_out_count.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.wire_right_in_out_count.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.robot_heading_direction.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.robot_drive_distance.GetHashCode()].parameter = (UInt32)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE < data_size ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_left_odometer_ticks.GetHashCode()].parameter = (UInt32)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS < data_size ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_right_odometer_ticks.GetHashCode()].parameter = (UInt32)(API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS < data_size ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.battery_voltage.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_BATTERY_VOLT < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_BATTERY_VOLT) : 0);
            // Battery current is read with the ulong helper and converted with
            // Convert_ulong_to_slong, then stored as Int64 so a negative current keeps its sign.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.battery_current.GetHashCode()].parameter = (Int64)(API_MSG_TYPE_RX_TELEMETRY_BATTERY_CURRENT < data_size ? GlobalFunctions.Convert_ulong_to_slong(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_BATTERY_CURRENT)) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.battery_state.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_BATTERY_STATE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_BATTERY_STATE] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.charge_voltage.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_CHARGE_VOLT < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_CHARGE_VOLT) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.charge_current.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_CHARGE_CURRENT < data_size ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_CHARGE_CURRENT) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.charge_pwm.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_CHARGE_PWM < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_CHARGE_PWM] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.charge_stage.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_CHARGE_STAGE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_CHARGE_STAGE] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.tilt_state.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_TILT_STATE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_TILT_STATE] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.tilt_angle_vertical.GetHashCode()].parameter = (int)(API_MSG_TYPE_RX_TELEMETRY_TILT_ANGLE_VERTICAL < data_size ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_TILT_ANGLE_VERTICAL)) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.tilt_angle_horizontal.GetHashCode()].parameter = (int)(API_MSG_TYPE_RX_TELEMETRY_TILT_ANGLE_HORIZONTAL < data_size ? GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_TILT_ANGLE_HORIZONTAL)) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.slope_state.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_SLOPE_STATE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_SLOPE_STATE] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.system_switch_on_off.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_SYSTEM_SWITCH_STATE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_SYSTEM_SWITCH_STATE] : 0);
            // The temperature is a single byte treated as signed through Convert_ubyte_to_sbyte.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.mainboard_temperature.GetHashCode()].parameter = (int)(API_MSG_TYPE_RX_TELEMETRY_MAINBOARD_TEMPERATURE < data_size ? GlobalFunctions.Convert_ubyte_to_sbyte(incoming_packet[API_MSG_TYPE_RX_TELEMETRY_MAINBOARD_TEMPERATURE]) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.bumper_state.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_BUMPER_STATE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_BUMPER_STATE] : 0);
            // Unlike the overcurrent flags, the right direction is shifted down before masking, so
            // both direction slots hold 0 or 1.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_left_direction.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_MOTORS_DIRECTION < data_size ? (incoming_packet[API_MSG_TYPE_RX_TELEMETRY_MOTORS_DIRECTION] & 0b00000001) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.drive_right_direction.GetHashCode()].parameter = (uint)(API_MSG_TYPE_RX_TELEMETRY_MOTORS_DIRECTION < data_size ? ((incoming_packet[API_MSG_TYPE_RX_TELEMETRY_MOTORS_DIRECTION] >> 1) & 0b00000001) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.system_time.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_SYSTEM_TIME < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_SYSTEM_TIME] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.wire_left_agc_voltage.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.wire_right_agc_voltage.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.software_version_test_id.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_VERSION_TEST_ID < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_VERSION_TEST_ID] : 0);
            // Lift state sits at offset 4, the lowest telemetry offset read here.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.lift_state.GetHashCode()].parameter = (uint)(Byte)(API_MSG_TYPE_RX_TELEMETRY_LIFT_STATE < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_LIFT_STATE] : 0);
            // The lift reading at offset 5 is converted to a signed value and stored as Int64,
            // like the battery current.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.lift_reading.GetHashCode()].parameter = (Int64)(API_MSG_TYPE_RX_TELEMETRY_LIFT_READING < data_size ? GlobalFunctions.Convert_ulong_to_slong(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_LIFT_READING)) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.coprocessor_software_version.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.coprocessor_software_version_test_id.GetHashCode()].parameter = (uint)(byte)(API_MSG_TYPE_RX_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID] : 0);
            // The RTC time and the date are stored as raw 32-bit robot values, with no conversion
            // to PC time.
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.get_robot_current_rtc_time.GetHashCode()].parameter = (UInt32)(API_MSG_TYPE_RX_TELEMETRY_ROBOT_CURRENT_RTC_TIME < data_size ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_ROBOT_CURRENT_RTC_TIME) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.get_robot_current_date.GetHashCode()].parameter = (UInt32)(API_MSG_TYPE_RX_TELEMETRY_ROBOT_CURRENT_DATE < data_size ? GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RX_TELEMETRY_ROBOT_CURRENT_DATE) : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.model_id.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_ROBOT_MODEL_ID < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_ROBOT_MODEL_ID] : 0);
            Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.robot_bluetooth_software_version.GetHashCode()].parameter = (byte)(API_MSG_TYPE_RX_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION < data_size ? incoming_packet[API_MSG_TYPE_RX_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION] : 0);

            //update robot info
            Manager.Robot_info.Software_release_id = (int)Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.software_version_id.GetHashCode()].parameter;
            Manager.Robot_info.Software_test_id = (int)Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.software_version_test_id.GetHashCode()].parameter;
            Manager.Robot_info.Model_id = (int)Response_info[(int)ApiMessageId.Telemetry].api_parameters[TelemetryIndex.model_id.GetHashCode()].parameter;
        }

        /// <summary>
        /// Decodes a BIT reply into the Bit entry. Slot 0 gets the output count from the 16-bit
        /// value at offset 6, and later slots get signed 16-bit outputs starting at offset 8. The
        /// method then pairs the output names listed for the current Bit_test_id and robot type in
        /// Bit_output_params_table with slot values. It passes the names, the values and the
        /// duration from slot 3 to Manager.Test_result_handler.
        /// </summary>
        public override void Analyze_incoming_bit_message(Byte[] incoming_packet)
        {
            Response_info[(int)ApiMessageId.Bit].api_parameters[0].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);

            Int32 number_of_output_parameters = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);          //valid in bit response message

            // With a count of N the loop runs N + 1 times (i = 0 to N), reading offsets 8, 10, … 8
            // + 2N into slots 1 to N + 1. For example, N = 2 fills slots 1 to 3 from offsets 8, 10
            // and 12.
            for (Int32 i = 0; i <= number_of_output_parameters; i++)
            {
                Response_info[(int)ApiMessageId.Bit].api_parameters[i + 1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8 + i * 2));
            }

            // Slot 3 holds the third output word, which comes from offset 12.
            Int64 operation_duration_time = Response_info[(int)ApiMessageId.Bit].api_parameters[3].parameter;
            // Not taken from the packet; the distance is always passed as 0.
            Int64 operation_duration_distance = 0;
            List<string> Params_name = new List<string>();
            List<string> Params_val = new List<string>();

            foreach (GlobalVariables.BitTestOutputParam test in GlobalVariables.Bit_output_params_table)
            {
                // Every matching table entry adds its names. If none matches, Test_result_handler
                // is still called, with empty lists.
                if (test.test_id == Bit_test_id && test.robot_type == (int)Manager.Robot_info.Robot_type)
                {
                    // Name i is paired with slot i counting from slot 0, which holds the output
                    // count, so the k-th output word pairs with the name at position k.
                    for (int i = 0; i < test.output_param_names.Count; i++)
                    {
                        Params_name.Add(test.output_param_names[i]);
                        Params_val.Add(Response_info[(int)ApiMessageId.Bit].api_parameters[i].parameter.ToString());
                    }
                }
            }

            Manager.Test_result_handler(Bit_test_id, Params_name, Params_val, operation_duration_time, operation_duration_distance, true);
        }

        /// <summary>
        /// Lets the base class decode the string reply first. It then copies three strings into
        /// Manager.Robot_info by EepromStringId slot number: robot serial 2, mainboard serial 3 and
        /// mainboard version name 1. The base call must come first, or the copies would read the
        /// previous reply's text.
        /// </summary>
        public override void Analyze_incoming_eeprom_string_get_message(Byte[] incoming_packet)
        {
            base.Analyze_incoming_eeprom_string_get_message(incoming_packet);
            //update robot info
            Manager.Robot_info.Robot_serial_number = Response_info[(int)ApiMessageId.Eeprom_string_get].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER].parameter_string;
            Manager.Robot_info.Mainboard_serial_number = Response_info[(int)ApiMessageId.Eeprom_string_get].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_MAINBOARD_SERIAL_NUMBER].parameter_string;
            Manager.Robot_info.Mainboard_version_name = Response_info[(int)ApiMessageId.Eeprom_string_get].api_parameters[(int)EepromStringId.API_EEPROM_STRING_ID_MAINBOARD_VERSION_NAME].parameter_string;
        }

        /// <summary>
        /// Decodes a miscellaneous reply. Slot 0 always gets the sub-type, and the switch fills
        /// further slots for the sub-types it lists. The other sub-types change nothing else, so
        /// their slots keep whatever an earlier reply wrote. Several branches use enum members as
        /// slot numbers, which ties those enums to the packet layout.
        /// </summary>
        public override void Analyze_incoming_miscellaneous_message(Byte[] incoming_packet)
        {
            // The cast accepts any 16-bit number. A value with no matching member falls through
            // the switch, and only slot 0 is written.
            MiscellaneousType misc_type = (MiscellaneousType)GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);

            Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter = (int)misc_type;

            switch (misc_type)
            {
                case MiscellaneousType.eeprom_param_id_number:
                    // Parameter count at offset 8 and string count at offset 10, stored in the
                    // slots MiscellaneousEepromParameterType names.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10);
                    break;
                case MiscellaneousType.mainboard_current_consumption:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    break;
                case MiscellaneousType.battery_current_calibration:
                    // Both calibration results are reinterpreted as signed 16-bit values.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));
                    break;
                case MiscellaneousType.bluetooth_mainboard_serial_number:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    break;
                case MiscellaneousType.bluetooth_device_name:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    break;
                case MiscellaneousType.bluetooth_test:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    // The text is cleared before appending so characters from an earlier reply do
                    // not carry over. The loop bound is the value 12 of the constant it uses, so
                    // 12 bytes from offset 9 become characters one by one.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter_string = String.Empty;
                    //update marker mac address
                    for (int i = 0; i < API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID; i++)
                    {
                        Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter_string += Convert.ToChar(incoming_packet[9 + i]).ToString();
                    }
                    break;
                case MiscellaneousType.mow_configuration:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)MiscellaneousMowConfigurationParameters.motor_type].parameter = incoming_packet[8];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)MiscellaneousMowConfigurationParameters.motor_rpm_max].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)MiscellaneousMowConfigurationParameters.odometer_pole_number].parameter = incoming_packet[11];
                    break;
                case MiscellaneousType.drive_configuration:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)MiscellaneousDriveConfigurationParameters.gear_ratio].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)MiscellaneousDriveConfigurationParameters.motor_rpm_max].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)MiscellaneousDriveConfigurationParameters.wheel_type].parameter = incoming_packet[12];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)MiscellaneousDriveConfigurationParameters.wheel_radius].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 13));
                    break;
                case MiscellaneousType.bluetooth_final_test:
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    break;
                case MiscellaneousType.battery_current:
                    // The pairs are stored swapped; see MiscellaneousBatteryCurrent for which slot
                    // each offset reaches.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 12));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[3].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 14));
                    break;
                case MiscellaneousType.bluetooth_robot_mac_address:
                    // Twelve bytes from offset 8 become slot 0's text. Slot 0's number still holds
                    // the sub-type written above.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter_string = String.Empty;
                    for (int i = 0; i < API_MSG_TYPE_RX_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID; i++)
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

                    // The CRC at offset 8 is also copied to slot 0 of the rom_memory_test entry.
                    // Get_rom_crc_reset_event is then set, which releases Robot_get_rom_crc if it
                    // is waiting.
                    Response_info[(int)ApiMessageId.rom_memory_test].api_parameters[0].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    Get_rom_crc_reset_event.Set();
                    Thread.Sleep(50);  // time bridge for CRC message to arrive before next bit test
                    break;
                case MiscellaneousType.send_free_text:
                    // Byte 1 minus 10, plus one, bytes are read as text from offset 8. For
                    // example, byte 1 = 15 gives 6 characters from offsets 8 to 13.
                    Int32 data_counter = incoming_packet[1] - 10;
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter_string = String.Empty;
                    for (int i = 0; i < data_counter + 1; i++)
                    {
                        Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter_string += Convert.ToChar(incoming_packet[8 + i]).ToString();
                    }
                    break;
                case MiscellaneousType.get_wire_history_frequencies_table:
                    // Only parsed when byte 1 exceeds 40, the value of the constant used here;
                    // otherwise the slots keep their old values. main_counter is byte 1 minus 9
                    // and i steps by two up to it. Example: byte 1 = 49 gives i = 0 to 40, which
                    // places 21 signed words from offsets 8 to 48 into slots 1 to 21.
                    if (incoming_packet[1] > API_MSG_TYPE_RX_TELEMETRY_WIRE_GAIN_RIGHT)
                    {
                        int main_counter = incoming_packet[1] - 9;
                        for (int i = 0; i < main_counter + 1; i += 2)
                        {
                            Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[i / 2 + 1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8 + i));
                        }
                    }
                    break;
                case MiscellaneousType.get_wire_settings:
                    // The layout is one byte at 8, unsigned 16-bit values at 9 and 11, then signed
                    // 16-bit values at 13, 15 and 17, in slots 1 to 6.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[3].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 11);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 13));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[5].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 15));
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[6].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 17));
                    break;
                case MiscellaneousType.get_wire_version:
                    // Version as a 16-bit value at offset 8 plus one byte at offset 10.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[2].parameter = incoming_packet[10];
                    break;
                case MiscellaneousType.bit_dump_output_array:
                    // Writes slot 0 again with the same sub-type value already stored before the
                    // switch.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[0].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];

                    // Byte 8 is the count of words that follow, and slot 1 keeps it. Word i, read
                    // from offset 9 + 2i, goes to slot i + 2. For example, a count of 3 fills
                    // slots 2 to 4 from offsets 9, 11 and 13.
                    int bit_output_array_number_of_parameters = incoming_packet[8];
                    for (int i = 0; i < bit_output_array_number_of_parameters; i++)
                    {
                        Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[i + 2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9 + i * 2));
                    }
                    break;
                case MiscellaneousType.gsm_uart_test:
                    // Same layout as bit_dump_output_array: a count byte at 8, then signed words
                    // from offset 9 into slots 2 onward.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[1].parameter = incoming_packet[8];
                    int gsm_uart_test_number_of_parameters = incoming_packet[8];
                    for (int i = 0; i < gsm_uart_test_number_of_parameters; i++)
                    {
                        Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[i + 2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9 + i * 2));
                    }
                    break;
            }
        }

        /// <summary>
        /// Replaces the static ApiMessages with a new empty list and returns it; no entries are
        /// added here.
        /// </summary>
        public override List<GlobalVariables.ApiMessageCommandType> Build_api_messages()
        {
            ApiMessages = new List<GlobalVariables.ApiMessageCommandType>();

            return ApiMessages;
        }

        /// <summary>
        /// Ignores parameter_id and always passes the connector_communication_keep_alive sub-type
        /// number (28) to the base method.
        /// </summary>
        public override void Robot_connector_keep_alive(Int32 parameter_id = 0)
        {
            base.Robot_connector_keep_alive((int)MiscellaneousType.connector_communication_keep_alive);
        }

        /// <summary>
        /// Ignores parameter_id and passes the reset_sleep_counter sub-type number (72).
        /// </summary>
        public override void Robot_reset_sleep_counter(Int32 parameter_id = 0)
        {
            base.Robot_reset_sleep_counter((int)MiscellaneousType.reset_sleep_counter);
        }

        /// <summary>
        /// Enum.Parse here is case-sensitive and throws ArgumentException for a name not in
        /// BitNormalType. A numeric string such as "6" is also accepted and returned as 6.
        /// </summary>
        public override int Get_bit_test_id(string test_name)
        {
            return (int)Enum.Parse(typeof(BitNormalType), test_name);
        }

        /// <summary>
        /// Always reads the DEBUG_MISC_BITMAP EEPROM id, whatever parameter_id is passed.
        /// </summary>
        public override void Robot_get_debug_misc_bitmap(Int32 parameter_id = 0)
        {
            base.Robot_get_debug_misc_bitmap((int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP);
        }

        /// <summary>
        /// Always writes param_value to the DEBUG_MISC_BITMAP id, whatever parameter_id is passed.
        /// </summary>
        public override void Robot_set_debug_misc_bitmap(uint param_value, Int32 parameter_id = 0)
        {
            base.Robot_set_debug_misc_bitmap(param_value, (int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP);
        }

        /// <summary>
        /// Builds a four-byte Mow_motor payload: the two bytes of time in the order
        /// Convert_short_value_to_byte_array returns them, then left_pwm, then left_direction.
        /// </summary>
        public override void Mow_motors_enable(Int16 time, Byte left_pwm, Byte right_pwm, Byte left_direction, Byte right_direction)
        {
            List<Byte> lstrobotToSend = new List<Byte>();

            byte[] time_ary = GlobalFunctions.Convert_short_value_to_byte_array(time);

            lstrobotToSend.Add(time_ary[0]);
            lstrobotToSend.Add(time_ary[1]);
            lstrobotToSend.Add(left_pwm);
            lstrobotToSend.Add(left_direction);

            Robot_packet_send(Robot_prepare_packet_to_send((byte)ApiMessageId.Mow_motor, 0, 0, lstrobotToSend, 0, 0, 30));
        }

        /// <summary>
        /// Maps each EEPROM id number to its enum name. Dictionary.Add would throw if two members
        /// shared a number, which the implicit sequential numbering rules out.
        /// </summary>
        public override Dictionary<int, string> Get_eeprom_param_names()
        {
            Dictionary<Int32, string> result = new Dictionary<Int32, string>();

            foreach (EepromParameterId value in Enum.GetValues(typeof(EepromParameterId)))
            {
                result.Add(value.GetHashCode(), value.ToString());
            }
            return result;
        }

        /// <summary>
        /// Maps string ids 0 to 14 to their names the same way.
        /// </summary>
        public override Dictionary<int, string> Get_eeprom_string_names()
        {
            Dictionary<Int32, string> result = new Dictionary<Int32, string>();

            foreach (EepromStringId value in Enum.GetValues(typeof(EepromStringId)))
            {
                result.Add(value.GetHashCode(), value.ToString());
            }
            return result;
        }

        /// <summary>
        /// Maps miscellaneous sub-type numbers 1 to 72 to their names.
        /// </summary>
        public override Dictionary<int, string> Get_miscellaneous_names()
        {
            Dictionary<Int32, string> result = new Dictionary<Int32, string>();

            foreach (MiscellaneousType value in Enum.GetValues(typeof(MiscellaneousType)))
            {
                result.Add(value.GetHashCode(), value.ToString());
            }
            return result;
        }

        /// <summary>
        /// Maps message numbers 1 to 34 to their names; there is no key 0, unlike Response_info.
        /// </summary>
        public override Dictionary<int, string> Get_api_messages_names()
        {
            Dictionary<Int32, string> result = new Dictionary<Int32, string>();

            foreach (ApiMessageId value in Enum.GetValues(typeof(ApiMessageId)))
            {
                result.Add(value.GetHashCode(), value.ToString());
            }
            return result;
        }

        /// <summary>
        /// Runs one BIT per RobotCalibration member, in numeric order 1, 2, 3, 5, 23, and records
        /// true for a calibration when a reply arrives within 1000 ms and its slot 0 equals 0
        /// (BitNormalType.none). A timeout or any other value records false. An exception ends the
        /// loop, and the catch lets the partly filled dictionary be returned.
        /// </summary>
        public override Dictionary<int, Boolean> Get_calibrations_state()
        {
            Dictionary<Int32, Boolean> calibrations_state = new Dictionary<Int32, bool>();

            try
            {
                foreach (RobotCalibration value in Enum.GetValues(typeof(RobotCalibration)))
                {
                    // Robot_start_bit also stores the calibration id in Bit_test_id, which
                    // Analyze_incoming_bit_message uses when the reply arrives.
                    Manager.Robot_api.Robot_start_bit((Byte)BitType.failure, value.GetHashCode());
                    Bit_results_received.Reset();
                    // Slot 0 of the Bit entry is the output count written by
                    // Analyze_incoming_bit_message, so a calibration counts as done when its reply
                    // reports zero outputs.
                    if (Bit_results_received.WaitOne(1000) && Response_info[(int)ApiMessageId.Bit].api_parameters[0].parameter == (Int64)BitNormalType.none)
                    {
                        calibrations_state.Add(value.GetHashCode(), true);
                    }
                    else
                    {
                        calibrations_state.Add(value.GetHashCode(), false);
                    }
                }
            }
            catch (Exception)
            { }

            return calibrations_state;
        }

        /// <summary>
        /// Stores test_id in Bit_test_id, which Analyze_incoming_bit_message later uses to find
        /// output names, then builds and sends the request. The payload is the type byte and the id
        /// byte, then, for the first Bit_input_params_table entry matching robot type and id, a
        /// count byte and each input as two bytes. With wait_for_ack it resends until acknowledged
        /// or until the retries run out, and it reports no result either way.
        /// </summary>
        public override void Robot_start_bit(byte bit_test_type, int test_id, Dictionary<int, string> params_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 10)
        {

            Bit_test_id = test_id;

            List<Byte> lstrobotToSend = new List<Byte>();
            lstrobotToSend.Add(bit_test_type);
            // The (Byte) cast keeps only the low 8 bits of the id, so 260 would be sent as 4.
            lstrobotToSend.Add((Byte)Bit_test_id);

            foreach (GlobalVariables.BitTestInputParam input_test in Bit_input_params_table)
            {
                if (input_test.robot_type == (int)Manager.Robot_info.Robot_type && input_test.test_id == Bit_test_id)
                {
                    // The count is cast to a byte, so the payload can declare at most 255 inputs.
                    lstrobotToSend.Add((byte)input_test.input_params.Count());   //number of input parameters
                    foreach (GlobalVariables.BitTestInputParam.InputParam input in input_test.input_params)
                    {
                        var bytes = GlobalFunctions.Convert_short_value_to_byte_array((short)input.param_value);
                        lstrobotToSend.Add(bytes[0]);
                        lstrobotToSend.Add(bytes[1]);
                    }

                    break;
                }
            }

            // Pads to a minimum length. With no matching entry the list has 2 bytes and becomes 4;
            // a matching entry with no inputs gives 3 bytes and becomes 5. A list holding any
            // inputs is left as it is.
            if (lstrobotToSend.Count <= 3)
            {
                lstrobotToSend.Add(0);
                lstrobotToSend.Add(0);
            }

            // Keys are input positions: key k overwrites bytes 2k + 3 and 2k + 4, which for a
            // matching entry are input k's two bytes (index 2 is the count). Values go through
            // Convert.ToInt16, which throws on text that is not a 16-bit number. A key pointing
            // past the end of the list throws ArgumentOutOfRangeException.
            if (params_to_change != null)
            {
                foreach (KeyValuePair<int, string> input_param in params_to_change)
                {
                    var bytes = GlobalFunctions.Convert_short_value_to_byte_array((short)System.Convert.ToInt16(input_param.Value));
                    lstrobotToSend[input_param.Key * 2 + 3] = bytes[0];
                    lstrobotToSend[input_param.Key * 2 + 4] = bytes[1];
                }
            }

            // The first send passes 80, 80 where each resend below passes 0, 0.
            Robot_packet_send(Robot_prepare_packet_to_send((byte)ApiMessageId.Bit, 80, 80, lstrobotToSend, 0, 0, 30));
            if (wait_for_ack)
            {
                // Waits up to max_waiting_time per attempt. After each timeout it sleeps 100 ms
                // and resends, at most max_retry times. With the defaults of 10 retries and 1000
                // ms this can block about 12.1 seconds: 11 waits plus 10 sleeps.
                while (!Wait_for_bit_acknowledge(max_waiting_time) && max_retry > 0)
                {
                    Thread.Sleep(100);
                    //resend
                    Robot_packet_send(Robot_prepare_packet_to_send((byte)ApiMessageId.Bit, 0, 0, lstrobotToSend, 0, 0, 30));
                    max_retry--;
                }
            }
        }

        /// <summary>
        /// Turns test_name into a BitNormalType number with Enum.Parse, which throws on an unknown
        /// name, and forwards. This overload defaults max_retry to 3 instead of 10.
        /// </summary>
        public override void Robot_start_bit(byte bit_test_type, string test_name, Dictionary<int, string> params_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 3)
        {

            Robot_start_bit(bit_test_type, (int)Enum.Parse(typeof(BitNormalType), test_name), params_to_change, wait_for_ack, max_waiting_time, max_retry);
        }

        /// <summary>
        /// The payload order is left direction, left pwm, right direction, right pwm, which differs
        /// from the parameter order.
        /// </summary>
        public override void Drive_motors_enable(Byte left_direction, Byte right_direction, Byte left_pwm, Byte right_pwm)
        {
            List<Byte> lstrobotToSend = new List<Byte>() { left_direction, left_pwm, right_direction, right_pwm };

            Robot_packet_send(Robot_prepare_packet_to_send((byte)ApiMessageId.drive_motor, 0, 0, lstrobotToSend, 0, 0, 30));
        }

        /// <summary>
        /// Builds the weekly schedule view from values read out of Eeprom_param_values through
        /// Get_eeprom_value_by_id, one day at a time. Departure times become TimeSpans, required
        /// times stay as text, the all-zones marker becomes 3 and the enable flags become booleans.
        /// </summary>
        public override LawnOptionsAlternativeInfo Get_lawn_options_alternative_info()
        {
            LawnOptionsAlternativeInfo LawnOptionsAlternativeInfo = new LawnOptionsAlternativeInfo();

            // Any nonzero stored value counts as on.
            LawnOptionsAlternativeInfo.program_schedule_on_off = (GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_PROGRAM, Eeprom_param_values) != 0) ? true : false;

            foreach (GlobalVariables.Days day in Enum.GetValues(typeof(GlobalVariables.Days)))
            {
                // Day d reads the Sunday id plus d for departure, required time, active zone and
                // enable. Days must therefore number Sunday as 0 through Saturday as 6 to line up
                // with the EEPROM blocks.
                Int64 ret = GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY + (Int32)day, Eeprom_param_values);
                String last_mow_duration = GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_SUNDAY + (Int32)day, Eeprom_param_values).ToString();
                Int64 active_zone = GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SUNDAY + (Int32)day, Eeprom_param_values);
                Boolean enable_program = (GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_PROGRAM_SUNDAY + (Int32)day, Eeprom_param_values) != 0) ? true : false;

                // 0xFFFF marks an unset departure, and that day's departure_time keeps its
                // default. Otherwise the value is taken modulo 1440 minutes, so 1530 becomes 90
                // and is stored as 01:30.
                if (ret != 0xFFFF)
                {
                    ret = ret % (24 * 60);
                    LawnOptionsAlternativeInfo.departure_time[(Int32)day] = new TimeSpan(0, (Int32)ret, 0);
                }

                LawnOptionsAlternativeInfo.mow_time_required[(Int32)day] = last_mow_duration;
                // The stored 0xFF (all zones) is shown as 3; any other value passes through
                // unchanged.
                LawnOptionsAlternativeInfo.active_zones[(Int32)day] = ((Int32)active_zone == 0xFF) ? 3 : (Int32)active_zone;
                LawnOptionsAlternativeInfo.active_days[(Int32)day] = enable_program;
            }

            return LawnOptionsAlternativeInfo;
        }

        /// <summary>
        /// Writes back only values that differ from Eeprom_param_values, the same source the getter
        /// reads. Each Update_eeprom result is combined with &amp;=, so the method returns true
        /// only if every write it made returned true. A failed write does not stop the later ones.
        /// </summary>
        public override Boolean Send_lawn_options_info(LawnOptionsAlternativeInfo lawn_options_alternative_info)
        {
            var ret = true;
            // The boolean becomes 1 or 0 before comparing with the stored value.
            if (Convert.ToInt64(lawn_options_alternative_info.program_schedule_on_off) != GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_PROGRAM, Eeprom_param_values))
            {
                ret &= Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_PROGRAM, Convert.ToUInt32(lawn_options_alternative_info.program_schedule_on_off));
            }

            foreach (GlobalVariables.Days day in Enum.GetValues(typeof(GlobalVariables.Days)))
            {

                Int64 Previuos_day_Schedule_value = GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY + (Int32)day, Eeprom_param_values);
                String Previuos_time_required_value = GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_SUNDAY + (Int32)day, Eeprom_param_values).ToString();
                Int64 Previuos_zone_active_value = GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SUNDAY + (Int32)day, Eeprom_param_values);
                Boolean enable_program_Previuos_value = (GlobalFunctions.Get_eeprom_value_by_id((Int32)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_PROGRAM_SUNDAY + (Int32)day, Eeprom_param_values) != 0) ? true : false;

                // Departure is written when the stored value is unset (0xFFFF) or its minute of
                // the day differs. The new value is the TimeSpan's TotalMinutes, not reduced
                // modulo 1440. Convert.ToUInt32 rounds a fractional minute count and throws on a
                // negative one.
                if ((Previuos_day_Schedule_value == 0xFFFF) ||
                    !((Previuos_day_Schedule_value % (24 * 60)) == lawn_options_alternative_info.departure_time[(Int32)day].TotalMinutes))
                {
                    ret &= this.Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY + (Int32)day, Convert.ToUInt32(lawn_options_alternative_info.departure_time[(Int32)day].TotalMinutes));
                }
                // Compared as text, the form the getter produced. Convert.ToUInt32 on the string
                // throws FormatException if it is not a whole number.
                if (Previuos_time_required_value != lawn_options_alternative_info.mow_time_required[(Int32)day])
                {
                    ret &= Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_REQUIRED_SUNDAY + (Int32)day, Convert.ToUInt32(lawn_options_alternative_info.mow_time_required[(Int32)day]));
                }

                // 3 means all zones and is always written as 0xFF, even when 0xFF is already
                // stored; other zone values are written only when they differ.
                if (lawn_options_alternative_info.active_zones[(Int32)day] == 3)
                {
                    ret &= Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SUNDAY + (Int32)day, Convert.ToUInt32(0xFF));
                }
                else if (lawn_options_alternative_info.active_zones[(Int32)day] != Previuos_zone_active_value)
                {
                    ret &= Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_MOW_ACTIVE_ZONE_SUNDAY + (Int32)day, Convert.ToUInt32(lawn_options_alternative_info.active_zones[(Int32)day]));
                }

                // A day's enable is written as 1 or 0 only when it changed.
                if (lawn_options_alternative_info.active_days[(Int32)day] != enable_program_Previuos_value)
                {
                    ret &= Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_PROGRAM_SUNDAY + (Int32)day, Convert.ToUInt32(lawn_options_alternative_info.active_days[(Int32)day]));
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds ten rows, one per stop event entry 1 to 10, and turns unset markers into text. It
        /// then sorts the rows by date and then by time and renumbers the index column 1 to 10 in
        /// the sorted order. Each row is reached by adding i to the _1 member of each EEPROM block.
        /// </summary>
        public override System.Data.DataTable Get_operation_events_log_table()
        {
            System.Data.DataTable operation_events_table = GlobalFunctions.Get_table_with_columns(this.Operation_events_log_table_columns);

            for (Int32 i = 0; i < 10; i++)
            {
                System.Data.DataRow tableRow = operation_events_table.NewRow();

                Int64 battery_event_date = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1 + i, Eeprom_param_values);
                Int64 battery_event_day_count = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_1 + i, Eeprom_param_values);
                Int64 battery_event_time = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1 + i, Eeprom_param_values);
                Int64 battery_event_number = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_1 + i, Eeprom_param_values);
                Int64 battery_event_count = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_1 + i, Eeprom_param_values);
                Int64 battery_event_type = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1 + i, Eeprom_param_values);
                Int64 battery_event_zone = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1 + i, Eeprom_param_values);

                // The unset markers match what Erase_operation_log writes: -1 for date and day
                // count, 0xFFFF for time and number, and 0xFF for count, type and zone.
                tableRow[(int)OperationEventsLogColumns.operation_date] = ((battery_event_date != -1) ? GlobalFunctions.Convert_date_robot_to_pc(battery_event_date) : "Not Set");
                tableRow[(int)OperationEventsLogColumns.operation_day_count] = ((battery_event_day_count != -1) ? battery_event_day_count.ToString() : "");
                tableRow[(int)OperationEventsLogColumns.operation_time] = ((battery_event_time != 0xFFFF) ? GlobalFunctions.Convert_time_minutes_robot_to_pc(battery_event_time).ToString() : "");
                tableRow[(int)OperationEventsLogColumns.operation_stop_reason] = ((battery_event_number != 0xFFFF) ? battery_event_number.ToString() : "Not Set");
                tableRow[(int)OperationEventsLogColumns.operation_count] = ((battery_event_count != 0xFF) ? battery_event_count.ToString() : "Not Set");
                // The type is shown only when it is a valid index into
                // Operation_stop_reason_type_name, so 0xFF shows as empty. A zone below 0xFF
                // indexes Zone_name directly.
                tableRow[(int)OperationEventsLogColumns.operation_type] = (battery_event_type < GlobalVariables.Operation_stop_reason_type_name.Length ? GlobalVariables.Operation_stop_reason_type_name[battery_event_type] : "");
                tableRow[(int)OperationEventsLogColumns.operation_zone] = (battery_event_zone < 0xFF ? GlobalVariables.Zone_name[battery_event_zone] : "None");

                operation_events_table.Rows.Add(tableRow);
            }

            // The sort uses the header text of the date and time columns, so rows are ordered by
            // the values stored in those cells. DataView.ToTable returns a new table in that
            // order, which replaces the unsorted one.
            String sort_by_previous_day = operation_events_table.Columns[(int)OperationEventsLogColumns.operation_date].ColumnName;
            String sort_by_battery_event_stop_ecent_time = operation_events_table.Columns[(int)OperationEventsLogColumns.operation_time].ColumnName;
            DataView sortedView = new DataView(operation_events_table);
            sortedView.Sort = sort_by_previous_day + "," + sort_by_battery_event_stop_ecent_time;
            operation_events_table = sortedView.ToTable();

            // The index column is left empty during the build and filled only here, after sorting.
            Int32 ctr = 0;
            foreach (System.Data.DataRow row in operation_events_table.Rows)
            {
                //Set index
                row[(int)OperationEventsLogColumns.index] = ++ctr;
            }
            return operation_events_table;
        }

        /// <summary>
        /// Builds ten rows in stored entry order, with the index set to i + 1 and no sorting. Each
        /// unset marker becomes "Not Set".
        /// </summary>
        public override System.Data.DataTable Get_battery_run_time_log_table()
        {
            System.Data.DataTable battery_run_time_table = null;

            battery_run_time_table = GlobalFunctions.Get_table_with_columns(this.Battery_run_time_log_table_columns);

            for (Int32 i = 0; i < 10; i++)
            {
                System.Data.DataRow tableRow = battery_run_time_table.NewRow();

                Int64 battery_event_date = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1 + i, Eeprom_param_values);
                Int64 battery_event_time = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1 + i, Eeprom_param_values);
                Int64 battery_event_volt = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1 + i, Eeprom_param_values);
                Int64 battery_event_count = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1 + i, Eeprom_param_values);
                Int64 battery_event_mimute = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1 + i, Eeprom_param_values);

                tableRow[(int)BatteryRunTimeLogColumns.index] = i + 1;
                // Date and day count use -1 as the unset marker; time, volt and minutes use
                // 0xFFFF. These are the values Erase_battery_run_time_log writes.
                tableRow[(int)BatteryRunTimeLogColumns.date] = ((battery_event_date != -1) ? GlobalFunctions.Convert_date_robot_to_pc(battery_event_date) : "Not Set");
                tableRow[(int)BatteryRunTimeLogColumns.day_count] = ((battery_event_count != -1) ? battery_event_count.ToString() : "Not Set");
                tableRow[(int)BatteryRunTimeLogColumns.time] = ((battery_event_time != 0xFFFF) ? GlobalFunctions.Convert_time_minutes_robot_to_pc(battery_event_time) : "Not Set");
                tableRow[(int)BatteryRunTimeLogColumns.battery_voltage] = ((battery_event_volt != 0xFFFF) ? battery_event_volt.ToString() : "Not Set");
                tableRow[(int)BatteryRunTimeLogColumns.operation_time_minutes] = ((battery_event_mimute != 0xFFFF) ? GlobalFunctions.Convert_time_minutes_robot_to_pc(battery_event_mimute) : "Not Set");

                battery_run_time_table.Rows.Add(tableRow);
            }
            return battery_run_time_table;
        }

        /// <summary>
        /// Writes the unset marker into all seven fields of each of the ten stop events (70
        /// writes), using the markers Get_operation_events_log_table tests for. The writes are
        /// bracketed by Manager.Robot_check_connection(false) and
        /// Manager.Robot_check_connection(true).
        /// </summary>
        public override void Erase_operation_log()
        {
            Manager.Robot_check_connection(false);
            //Set parameters
            for (Int32 i = 0; i < 10; i++)
            {
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DATE_1 + i, -1);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_DAY_COUNT_1 + i, -1);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TIME_1 + i, 0xFFFF);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_NUMBER_1 + i, 0xFFFF);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_COUNT_1 + i, 0xFF);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_TYPE_1 + i, 0xFF);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_SYSTEM_OPERATION_STOP_EVENT_ZONE_1 + i, 0xFF);
            }
            Manager.Robot_check_connection(true);
        }

        /// <summary>
        /// Resets the five fields of all ten battery run time entries (50 writes) to the markers
        /// the table shows as "Not Set": -1 for date and day count, 0xFFFF for time, volt and
        /// minutes.
        /// </summary>
        public override void Erase_battery_run_time_log()
        {
            //Set parameters
            for (Int32 i = 0; i < 10; i++)
            {
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DATE_1 + i, -1);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_TIME_1 + i, 0xFFFF);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_DAY_COUNT_1 + i, -1);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_VOLT_1 + i, 0xFFFF);
                Update_eeprom((Int32)EepromParameterId.API_EEPROM_PARAM_ID_BATTERY_RUN_TIME_MINUTES_1 + i, 0xFFFF);
            }
        }

        /// <summary>
        /// Requests the partition CRC with a rom_memory_partition_crc miscellaneous message. When
        /// asked to wait, it blocks until the miscellaneous handler sets Get_rom_crc_reset_event.
        /// It returns false only on timeout; without waiting it returns true as soon as the request
        /// is sent.
        /// </summary>
        public override Boolean Robot_get_rom_crc(bool wait_for_ack = false, int max_waiting_time = 500)
        {
            // Reset before sending so that a Set left over from an earlier reply cannot satisfy
            // this wait.
            Get_rom_crc_reset_event.Reset();

            List<byte> lstrobotToSend = new List<byte>();
            // The request carries an empty payload.
            Robot_send_miscellaneous((int)MiscellaneousType.rom_memory_partition_crc, lstrobotToSend, false);

            if (wait_for_ack)
            {
                if (!Get_rom_crc_reset_event.WaitOne(max_waiting_time))
                    return false;
                else
                {
                    // Waiting succeeded; the value itself is read later from the Miscellaneous and
                    // rom_memory_test entries, not returned.
                    Thread.Sleep(100);     // time bridge until message is analyzed
                    return true;
                }
            }
            else
                return true;
        }

        public override void Get_sd_card_files_name()
        {
        }
    }
}
