/*
 * Declares, as nested types of the partial RsAPI class, a catalog of enums that give names to
 * fixed integer codes. The declarations hold no state and need no call order. Each enum stands
 * alone and is reached from outside as RsAPI.EnumName, with every member qualified by its enum.
 * That is why one member name, such as event_number, Battery_volt or program_enable, can carry
 * different numbers in different enums. Most enums set every value explicitly, some counting from
 * 0 and others from 1. The ones without values, SpecialInformationType and UARTRxSourceType,
 * number their members 0, 1, 2 and onward in declaration order.
 */
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class RsAPI : RobotAPI
    {
        #region Enums

        #region Miscellaneouses

        /// <summary>
        /// Numbers its four members 1 to 4 with no member at 0.
        /// default(MiscellaneousDriveConfigurationIndex), or an uninitialised field of this type,
        /// still holds 0, which has no name here; Enum.IsDefined returns false for it. The same
        /// holds for every enum in this catalog that starts at 1.
        /// </summary>
        public enum MiscellaneousDriveConfigurationIndex
        {
            gear_ratio = 1,
            motor_rpm_max = 2,
            wheel_type = 3,
            wheel_radius = 4
        }

        /// <summary>
        /// A one-member enum whose only value is 1. Several enums below, such as the GSM, mainboard
        /// current, menu place, battery capacity, station type, UART source, Vb and zone-remove
        /// parameter enums, follow the same pattern. Adding a member to one of them means picking
        /// the next free number explicitly, because every existing member sets its value.
        /// </summary>
        public enum MiscellaneousDsNearByType
        {
            ds_ir_detect = 1
        }

        /// <summary>
        /// Two codes, 1 and 2. Casting any other integer to this type still succeeds, since C# does
        /// not check enum casts, so code that reads these values must test them itself if it needs
        /// to reject other numbers.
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

        /// <summary>
        /// Counts from 0, unlike the 1-based configuration enums around it. The four members run 0
        /// to 3 in the order start date, start time, stop time, stop reason, so position n in this
        /// enum is value n.
        /// </summary>
        public enum MiscellaneousGetLastOperationDataIndex
        {
            automatic_operation_start_date = 0,
            automatic_operation_start_time = 1,
            automatic_operation_stop_time = 2,
            automatic_operation_stop_reason = 3
        }

        public enum MiscellaneousGsmOnOffParameters
        {
            gsm_enable = 1
        }

        public enum MiscellaneousGsmUartTestIndex
        {
            result = 1
        }

        /// <summary>
        /// The member name is kept exactly as written; renaming it would change every reference and
        /// any Enum.Parse or ToString output that uses it.
        /// </summary>
        public enum MiscellaneousInactiveTimeSet
        {
            incative_day_bitmap = 1
        }

        /// <summary>
        /// all = 255 stands apart from the other two codes and is not their bitwise OR (1 | 2 = 3).
        /// The enum has no Flags attribute, so 255 is a separate code of its own, not a
        /// combination, and ToString on 3 yields "3" rather than a joined name.
        /// </summary>
        public enum MiscellaneousInactiveTimeSetDefaultParameters
        {
            all = 255,
            Inactive_day_default_type = 1,
            Inactive_time_default_type = 2
        }

        /// <summary>
        /// Zero-based, so result is 0 and default(MiscellaneousInactiveTimeSetIndex) equals result.
        /// That differs from the sibling parameter enums, which start at 1.
        /// </summary>
        public enum MiscellaneousInactiveTimeSetIndex
        {
            result = 0,
            inactive_time_illegal_reason = 1
        }

        /// <summary>
        /// Lays out the day bitmap at 1, then two slots as consecutive triples of enable, from and
        /// to. Slot n's enable code is 3n - 1, its from code 3n and its to code 3n + 1. For n = 2
        /// that gives 5, 6 and 7.
        /// </summary>
        public enum MiscellaneousInactiveTimeSetParameters
        {
            Inactive_day_bitmap = 1,
            Inactive_hour_enable_slot_1 = 2,
            Inactive_hour_from_slot_1 = 3,
            Inactive_hour_to_slot_1 = 4,
            Inactive_hour_enable_slot_2 = 5,
            Inactive_hour_from_slot_2 = 6,
            Inactive_hour_to_slot_2 = 7
        }

        public enum MiscellaneousMainboardCurrentConsumption
        {
            mainboard_current_consumption = 1
        }

        /// <summary>
        /// Zero-based: the MAC address is 0 and the bitmap is 1. Function n's signal intensity sits
        /// at n + 1, so function 3 maps to 4.
        /// </summary>
        public enum MiscellaneousMarkerInformationIndex
        {
            Marker_mac_address = 0,
            Marker_function_bitmap = 1,
            Function_1_signal_intensity = 2,
            Function_2_signal_intensity = 3,
            Function_3_signal_intensity = 4
        }

        public enum MiscellaneousMenuPlaceIdGetIndex
        {
            menu_place_id = 1
        }

        /// <summary>
        /// Codes start at 1 and run to 19. The Program_mow_time_required entries for main subzones
        /// 1 to 4 sit at 8 + n, so subzone 3 is 11.
        /// </summary>
        public enum MiscellaneousMiscInformationIndex
        {
            Charge_stage = 1,
            Automatic_operation_start_automatically = 2,
            Zone_get_next_active_zone = 3,
            Zone_active_ZONE_TYPE_ALL = 4,
            Program_next_active_time = 5,
            Program_mow_time_required_ZONE_MAIN_FALSE = 6,
            Program_mow_time_required_ZONE_A_FALSE = 7,
            Program_mow_time_required_ZONE_B_FALSE = 8,
            Program_mow_time_required_ZONE_MAIN_SUBZONE_1_FALSE = 9,
            Program_mow_time_required_ZONE_MAIN_SUBZONE_2_FALSE = 10,
            Program_mow_time_required_ZONE_MAIN_SUBZONE_3_FALSE = 11,
            Program_mow_time_required_ZONE_MAIN_SUBZONE_4_FALSE = 12,
            Zone_mow_time_zone_MAIN = 13,
            Zone_mow_time_zone_A = 13,
            Zone_mow_time_zone_B = 14,
            Zone_mow_time_zone_main_subzone_1 = 15,
            Zone_mow_time_zone_main_subzone_2 = 16,
            Zone_mow_time_zone_main_subzone_3 = 17,
            Zone_mow_time_zone_main_subzone_4 = 18,
            Automatic_operation_stop_reason = 19
        }

        /// <summary>
        /// Three 1-based codes. Motor_RPM_max here equals drive_configuration's motor_rpm_max (both
        /// 2), but the two are separate types and do not convert implicitly.
        /// </summary>
        public enum MiscellaneousMowConfigurationIndex
        {
            Motor_type = 1,
            Motor_RPM_max = 2,
            Odometer_poles_number = 3
        }

        /// <summary>
        /// Codes 1 to 13 in an order that differs from MiscellaneousZoneRemoveIndex, which reuses
        /// similar names from 0. For example, Anti_theft_active is 8 here but anti_theft_active is
        /// 10 there. A value taken from one enum cannot be cast into the other and keep its
        /// meaning.
        /// </summary>
        public enum MiscellaneousRobotStateIndex
        {
            Charge_source = 1,
            Automatic_operation_during_edge = 2,
            Automatic_operation_during_scan = 3,
            Automatic_operation_during_ds_search = 4,
            Mow_motor_active = 5,
            Program_enable = 6,
            Anti_theft_enable = 7,
            Anti_theft_active = 8,
            System_mode = 9,
            One_time_setup_stage = 10,
            Battery_capacity_percent = 11,
            Program_next_depart_time = 12,
            Automatic_operation_time = 13
        }

        /// <summary>
        /// Two 1-based codes. crc_result comes before partition_index in numbering even though the
        /// type name mentions the partition first.
        /// </summary>
        public enum MiscellaneousRomMemoryPartitionCrcIndex
        {
            crc_result = 1,
            partition_index = 2
        }

        public enum MiscellaneousSetBatteryCapacityParameters
        {
            Battery_capacity_reset_user = 1
        }

        public enum MiscellaneousSetFinalTestStationTypeParameters
        {
            station_type = 1
        }

        /// <summary>
        /// The only member is 0, so default(MiscellaneousSystemEconomicMode) and any
        /// zero-initialised field of this type already equal system_economic_mode_enable.
        /// </summary>
        public enum MiscellaneousSystemEconomicMode
        {
            system_economic_mode_enable = 0
        }

        /// <summary>
        /// Selector codes 1 to 62 with no gaps and no member at 0. Codes 40 to 51 and 56 are the
        /// coprocessor entries, and 25 is named spare. Several names here, such as
        /// inactive_time_set (34), weekly_program (13) and zones_information (18), match the
        /// prefixes of the enums declared around it, but nothing in this code links them. A new
        /// code must take a fresh explicit number; reusing one would make two names share a value.
        /// </summary>
        public enum MiscellaneousType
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
            coprocessor_set_baud_rate = 40,
            coprocessor_set_settings = 41,
            coprocessor_get_settings = 42,
            coprocessor_get_version = 43,
            coprocessor_set_debug_mode = 44,
            coprocessor_set_wire_signal_type = 45,
            coprocessor_set_periodic_data_message = 46,
            coprocessor_get_debug_1 = 47,
            coprocessor_get_all_wire_data = 48,
            coprocessor_get_status = 49,
            coprocessor_get_wire_history_frequencies_table = 50,
            coprocessor_get_short_wire_data = 51,
            set_wire_signal_type_control = 52,
            get_last_operation_data = 53,
            system_economic_mode = 54,
            gsm_uart_test = 55,
            coprocessor_get_version_2 = 56,
            charge_set_pwm = 57,
            set_final_test_station_type = 58,
            drive_odometer_reset = 59,
            final_test_beep = 60,
            lamp_led_blinking = 61,
            reset_sleep_counter = 62
        }

        public enum MiscellaneousUart1RxSourceConnectorParameters
        {
            Uart_1_rx_source = 1
        }

        public enum MiscellaneousVbOnOffParameters
        {
            on_off = 1
        }

        /// <summary>
        /// Shares most member names with MiscellaneousWeeklyProgramParameterId but not their
        /// numbers. For example, program_mow_cycle_time_zone_main is 12 here and 10 there, and
        /// program_inactive_legal is 4 here and 20 there. Program_inactive_day (1) and
        /// program_inactive_day (5) differ only in case; C# treats them as separate members, so
        /// case-sensitive names are needed when parsing or referring to them.
        /// </summary>
        public enum MiscellaneousWeeklyProgramIndex
        {
            Program_inactive_day = 1,
            program_enable = 2,
            program_disable_reason = 3,
            program_inactive_legal = 4,
            program_inactive_day = 5,
            program_inactive_hours_slot_1_enable = 6,
            program_inactive_hours_slot_2_enable = 7,
            program_inactive_hours_slot_1_from = 8,
            program_inactive_hours_slot_1_to = 9,
            program_inactive_hours_slot_2_from = 10,
            program_inactive_hours_slot_2_to = 11,
            program_mow_cycle_time_zone_main = 12,
            program_mow_cycle_time_zone_a = 13,
            program_mow_cycle_time_zone_b = 14,
            program_zone_intensity_zone_main = 15,
            program_zone_intensity_zone_a = 16,
            program_zone_intensity_zone_b = 17,
            program_zone_intensity_zone_main_subzone_1 = 18,
            program_zone_intensity_zone_main_subzone_2 = 19,
            program_zone_intensity_zone_main_subzone_3 = 20,
            program_zone_intensity_zone_main_subzone_4 = 21
        }

        /// <summary>
        /// From program_inactive_day onward, each code is two less than the same-named member of
        /// MiscellaneousWeeklyProgramIndex (3 versus 5, 19 versus 21). program_enable and
        /// program_disable_reason are one less, and program_inactive_legal is moved to the end at
        /// 20. Converting between the two enums must therefore go by name, never by casting the
        /// integer.
        /// </summary>
        public enum MiscellaneousWeeklyProgramParameterId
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
            program_inactive_legal = 20
        }

        /// <summary>
        /// Zero-based codes 0 to 12 whose names mirror robot-state fields rather than zone data.
        /// The order differs from MiscellaneousRobotStateIndex: anti_theft_active is 10 here, after
        /// Battery_capacity_percent at 9.
        /// </summary>
        public enum MiscellaneousZoneRemoveIndex
        {
            charge_source = 0,
            automatic_operation_during_edge = 1,
            automatic_operation_during_scan = 2,
            searching_docking_station = 3,
            mow_motor_active = 4,
            program_enable = 5,
            anti_theft_enable = 6,
            system_mode = 7,
            one_time_setup_stage = 8,
            Battery_capacity_percent = 9,
            anti_theft_active = 10,
            depart_time = 11,
            Automatic_operation = 12
        }

        public enum MiscellaneousZoneRemoveParameters
        {
            Zone = 1
        }

        /// <summary>
        /// Codes 1 to 49 grouped in runs of four per subzone. For subzone n, the entrance marker id
        /// is 7 + n, the exit marker id is 11 + n, the entrance-marker ignore is 15 + n and the
        /// passage length is 19 + n. The area max is 27 + n, the intensity max is 34 + n and
        /// perimeter island enable is 41 + n. For subzone 2, those give 9, 13, 17, 21, 29, 36 and
        /// 43.
        /// </summary>
        public enum MiscellaneousZonesInformationIndex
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
            scan_in_motion_zones_enable = 49
        }

        /// <summary>
        /// Zero-based, ordered release id, hardware version, test id. The order puts the hardware
        /// version between the two software ids, so position does not follow the name grouping.
        /// </summary>
        public enum MiscellaneouscCoprocessorGetVersion2Index
        {
            software_version_release_id = 0,
            hardware_version = 1,
            software_version_test_id = 2
        }

        /// <summary>
        /// Two 1-based codes, from then to.
        /// </summary>
        public enum MiscellaneouseepromparamsCheckDefaultParameters
        {
            Eeprom_params_id_from = 1,
            Eeprom_params_id_to = 2
        }

        #endregion

        #region MowMotor

        /// <summary>
        /// Five 1-based codes: time first, then left and right PWM, then left and right direction,
        /// in that order.
        /// </summary>
        public enum MowMotorParameters
        {
            time = 1,
            left_pwm = 2,
            right_pwm = 3,
            left_direction = 4,
            right_direction = 5
        }

        #endregion

        #region OperationEventsLog

        /// <summary>
        /// Zero-based column positions: the index column is 0 and the operation zone is 6, so a row
        /// with all columns needs seven cells.
        /// </summary>
        public enum OperationEventsLogColumns
        {
            index = 0,
            operation_date = 1,
            operation_time = 2,
            operation_stop_reason = 3,
            operation_count = 4,
            operation_type = 5,
            operation_zone = 6
        }

        #endregion

        #region RemoteControl

        public enum RemoteControlParameters
        {
            Drive_speed = 1,
            Battery_volt = 2
        }

        #endregion

        #region Robot

        /// <summary>
        /// Values are 1, 2, 3 and 5; there is no member at 4. Casting 4 to RobotCalibration still
        /// succeeds, but the result has no name, ToString returns "4" and Enum.IsDefined returns
        /// false.
        /// </summary>
        public enum RobotCalibration
        {
            Wire = 1,
            Front_Wheel = 2,
            Bumper = 3,
            Tilt = 5
        }

        public enum RobotOperationInformationGetIndex
        {
            msg_check_sum = 0
        }

        /// <summary>
        /// Six 1-based codes, 1 through 6, in the order shown.
        /// </summary>
        public enum RobotconfigurationIndex
        {
            //Get parameters
            Robot_type = 1,
            Software_configuration_id = 2,
            Robot_configuration = 3,
            Software_release_id = 4,
            Software_test_id = 5,
            Mainboard_version = 6
        }

        /// <summary>
        /// Zero-based, so default(SleepType) is normal.
        /// </summary>
        public enum SleepType
        {
            // light sleep - maintain clock and MCU internal information
            normal = 0,
            // RTC and Key-On/battery are wakeup source
            deep_sleep_1 = 1,
            // Turn off clock - Key-On/battery are wakeup source
            deep_sleep_2 = 2
        }

        /// <summary>
        /// No member sets a value, so C# assigns them 0 to 15 in declaration order: None = 0,
        /// Battery = 2, Wire = 8 and Misc = 15. Inserting or reordering a member shifts the number
        /// of every member after it. Cahrge keeps its spelling, and
        /// SpecialInformationTypeCahrgeIndex below uses the same spelling.
        /// </summary>
        public enum SpecialInformationType
        {
            None,
            Debug,
            Battery,
            Temperature,
            Mow,
            Drive,
            Behavior,
            Cahrge,
            Wire,
            Bumper,
            Front_wheel,
            Tilt,
            Humidity,
            Bluetooth,
            Robot_state,
            Misc
        }

        /// <summary>
        /// Codes 1 to 18. Cell n's voltage is code n, so cell 8 is 8, and the pack-level entries
        /// follow from 9. The low and high current types each take a FALSE and TRUE pair: 15 and 16
        /// for low, 17 and 18 for high.
        /// </summary>
        public enum SpecialInformationTypeBatteryIndex
        {
            // Cells
            Battery_cell_volt_battery_cell_1 = 1,

            Battery_cell_volt_battery_cell_2 = 2,
            Battery_cell_volt_battery_cell_3 = 3,
            Battery_cell_volt_battery_cell_4 = 4,
            Battery_cell_volt_battery_cell_5 = 5,
            Battery_cell_volt_battery_cell_6 = 6,
            Battery_cell_volt_battery_cell_7 = 7,
            Battery_cell_volt_battery_cell_8 = 8,
            Battery_volt = 9,
            Battery_state = 10,
            Battery_capacity = 11,
            System_current_consumption = 12,
            Battery_capacity_state = 13,
            Battery_volt_state = 14,

            // bit mask
            Battery_current_battery_current_type_low_FALSE = 15,

            Battery_current_battery_current_type_low_TRUE = 16,
            // bit mask
            Battery_current_battery_current_type_high_FALSE = 17,

            Battery_current_battery_current_type_high_TRUE = 18
        }

        /// <summary>
        /// Zero-based codes 0 to 31 with no gaps. The comments inside only mark groups and do not
        /// restart the numbering, so the skill entries continue at 2 and the scan entries at 11.
        /// </summary>
        public enum SpecialInformationTypeBehaviorIndex
        {
            Scan_type = 0,
            Edge_distance_accumulate = 1,

            // Skill
            global_skill_info_skill = 2,

            global_skill_info_state_cur = 3,
            local_skill_info_state_cur = 4,

            // Auto operation
            automatic_operation_info_state_cur = 5,

            automatic_operation_info_system_skill_end_status_last = 6,
            automatic_operation_info_robot_stuck_info_robot_movement_block_time = 7,
            Edge_quarter = 8,
            automatic_operation_info_robot_stuck_info_rescue_local_area_count = 9,
            // INFO_AUTOMATIC_OPERATION_STATS - Auto Operation Statistics
            Automatic_operation_stop_reason = 10,

            // SCAN
            scan_info_corner_info_leg_number = 11,

            scan_info_narrow_passage_info_leg_number = 12,
            Scan_leg_distance = 13,
            scan_in_motion_turn_movement_disable_reason = 14,
            scan_in_motion_movement_disable_reason = 15,
            follow_wire_skill_info_follow_wire_control_info_state = 16,
            edge_follow_near_wire_disable_reason = 17,
            Automatic_operation_movement_speed_slow_near_wire = 18,
            Edge_follow_near_wire_track_number_max = 19,
            edge_info_follow_near_wire_info_track_number = 20,
            DS_signal_valid = 21,
            edge_follow_near_wire_disable_reason2 = 22,
            Scan_in_motion_tangent_distance = 23,
            scan_infoin_motion_scan_movement_info_leg_number = 24,
            in_motion_scan_movement_info_leg_number_wire_out_fail = 25,
            Scan_in_motion_enable_eeprom_zone_active_type_all = 26,
            scan_info_in_motion_scan_movement_info_leg_number_wire_out = 27,
            Scan_in_motion_performance = 28,
            scan_info_in_motion_scan_movement_info_tangent_distance_detect = 29,
            scan_info_in_motion_scan_movement_info_tangent_radius = 30,
            Scan_in_motion_active = 31
        }

        /// <summary>
        /// Zero-based codes 0 to 10. The inline comment before Bluetooth_software_version marks a
        /// group but does not change numbering, which continues at 7.
        /// </summary>
        public enum SpecialInformationTypeBluetoothIndex
        {
            Bluetooth_operation_mode = 0,
            Bluetooth_service_mode_enable = 1,
            Bluetooth_command_mode_enable = 2,
            bluetooth_info_command_mode_msg_bitmap_send = 3,
            Bluetooth_enable = 4,
            UART_1_rx_source = 5,
            uart_info_uart_1_rx_source_connector_active = 6,
            // INFO_BT_TEST - Bluetooth Self-Test Status
            Bluetooth_software_version = 7,
            bluetooth_info_operation_mode_robot_device = 8,
            bluetooth_info_service_mode_enable_robot_device = 9,
            bluetooth_info_command_mode_msg_send_retry_number = 10
        }

        /// <summary>
        /// Zero-based codes 0 to 9: two raw readings, the left and right idle/press pairs at 2 to
        /// 5, then detection and state entries.
        /// </summary>
        public enum SpecialInformationTypeBumperIndex
        {
            A2D_reading_bumper_left = 0,
            A2D_reading_bumper_right = 1,
            Bumper_left_idle = 2,
            Bumper_left_press = 3,
            Bumper_right_idle = 4,
            Bumper_right_press = 5,
            Bumper_front_press_detect = 6,
            Bumper_side_press_detect = 7,
            bumper_info_detect_time = 8,
            Bumper_state = 9
        }

        /// <summary>
        /// Zero-based codes 0 to 20. Battery_volt is 4 here but 9 in
        /// SpecialInformationTypeBatteryIndex, and Battery_temperature is 10 here but 3 in the
        /// temperature enum. A code is only meaningful together with its enum.
        /// </summary>
        public enum SpecialInformationTypeCahrgeIndex
        {
            Charge_volt = 0,
            Charge_current = 1,
            Charge_pwm = 2,
            Charge_stage = 3,
            Battery_volt = 4,
            // The usb charge supplied current
            Charger_current_supply = 5,
            Charge_source = 6,
            Charge_time = 7,
            Battery_cell_volt_min = 8,
            Battery_cell_volt_max = 9,
            Battery_temperature = 10,
            ds_depart_disable_reason = 11,
            battery_info_charge_force_info_charge_force_battery_full_reason = 12,
            battery_info_charge_force_info_charge_force_time = 13,
            // Misc
            Charge_postpone = 14,

            Charge_time_accumulate = 15,
            program_disable_reason = 16,
            Battery_capacity_charge = 17,
            Charge_battery_cell_volt_balance = 18,
            Menu_charge_battery_full = 19,
            Charge_battery_full = 20
        }

        /// <summary>
        /// Zero-based codes 0 to 23. Left and right entries are not always adjacent: motor current
        /// left is 0 and right is 4, and overcurrent detect left is 2 and right is 6. Later pairs
        /// such as PWM (12, 13) and speed (18, 19) are adjacent.
        /// </summary>
        public enum SpecialInformationTypeDriveIndex
        {
            Drive_motor_current_left = 0,
            Drive_driver_overcurrent_detect = 1,
            Drive_motor_overcurrent_detect_left = 2,
            // The total number of overcurrent events initiated when the driver or the motor are overcurrent
            event_number = 3,

            Drive_motor_current_right = 4,
            Drive_distance_accumulate = 5,
            Drive_motor_overcurrent_detect_right = 6,
            // The total number of overcurrent events activated when the motor encounters an obstacle
            drive_overcurrent_event_number = 7,

            Drive_gear_ratio = 8,
            Drive_motor_rpm_max = 9,
            Drive_odometer_ticks_left = 10,
            Drive_odometer_ticks_right = 11,
            Drive_motor_pwm_left = 12,
            Drive_motor_pwm_right = 13,
            // Drive back rotation
            Drive_motor_direction_left = 14,

            Drive_motor_direction_right = 15,
            Drive_wheel_type = 16,
            Drive_wheel_radius = 17,
            Drive_motor_speed_left = 18,
            Drive_motor_speed_right = 19,
            // Motor speed ≤ 2 RPM, motor current> 38 (optimal current) is the number of incoming events
            drive_overcurrent_motor_speed_event_number = 20,

            Drive_motor_required_speed_left = 21,
            Drive_motor_required_speed_right = 22,
            // The total number of overheating events of the drive motor driver
            driver_overheat_event_number = 23
        }

        /// <summary>
        /// Front_wheel_distance_accumulate (0) and front_wheel_distance_accumulate (5) differ only
        /// by case. C# keeps them as two distinct members, so a case-insensitive Enum.Parse cannot
        /// be relied on to choose between them.
        /// </summary>
        public enum SpecialInformationTypeFrontWheelIndex
        {
            Front_wheel_distance_accumulate = 0,
            Front_wheel_odometer_ticks = 1,
            front_wheel_info_dropoff_info_detect_time = 2,
            // Front Wheel Master Keleton Problem, Rocker Sensor Error Event
            Front_wheel_odometer_fail = 3,
            // Front Wheel Master Keleton Problem nature
            Front_wheel_dropoff_state = 4,
            front_wheel_distance_accumulate = 5,
            Drive_distance_accumulate = 6,
            A2D_reading_front_wheel_dropoff = 7,
            Front_wheel_dropoff_idle = 8,
            Front_wheel_dropoff_lift = 9
        }

        /// <summary>
        /// Zero-based codes 0 to 5, with reading, sensitivity, detect and enable first, then two
        /// detection-related entries.
        /// </summary>
        public enum SpecialInformationTypeHumidityIndex
        {
            Humidity_reading = 0,
            Humidity_sensitivity = 1,
            Humidity_detect = 2,
            Humidity_enable = 3,
            humidity_info_detect_automatic_operation_start = 4,
            humidity_info_detect_time_last = 5
        }

        /// <summary>
        /// Zero-based codes 0 to 4.
        /// </summary>
        public enum SpecialInformationTypeMiscIndex
        {
            Marker_device_nearby_detect_time = 0,
            Marker_enable = 1,
            GSM_module_type = 2,
            gsm_info_rssi_level = 3,
            gsm_info_health_status = 4
        }

        /// <summary>
        /// Zero-based codes 0 to 16. event_number is 9 here but 3 in
        /// SpecialInformationTypeDriveIndex, and Mow_motor_temperature_left is 0 in the temperature
        /// enum but 4 here.
        /// </summary>
        public enum SpecialInformationTypeMowIndex
        {
            Mow_motor_current_left = 0,
            Mow_motor_current_right = 1,
            Mow_motor_speed_left = 2,
            Mow_motor_speed_right = 3,
            Mow_motor_temperature_left = 4,
            Mow_motor_temperature_right = 5,
            // The reason why the cutterhead motor configuration sleep
            Mow_motor_on_off_reason = 6,

            automatic_operation_event_number = 7,
            Mow_power_save_mode = 8,
            // The total number of overcurrent events activated when the cutterhead motor encounters an obstacle
            event_number = 9,

            rescue_number = 10,
            Mow_motor_pwm_left = 11,
            Mow_motor_pwm_right = 12,
            Mow_motor_direction_left = 13,
            Mow_motor_direction_right = 14,
            Mow_odometer_ticks_left = 15,
            Mow_odometer_ticks_right = 16
        }

        /// <summary>
        /// Zero-based codes 0 to 17. The coprocessor version entries occupy 12 to 14 in the same
        /// release, hardware, test order as MiscellaneouscCoprocessorGetVersion2Index, shifted by
        /// 12.
        /// </summary>
        public enum SpecialInformationTypeRobotStateIndex
        {
            // System
            System_mode = 0,

            Menu_place = 1,
            Menu_user_msg_id = 2,
            System_operation_stop_reason = 3,
            System_failure_id = 4,
            BIT_test_id = 5,
            BIT_test_stage = 6,
            BIT_test_result = 7,

            BIT_test_result_number = 8,
            // Software version release (real numbers)
            Software_version_release_id = 9,

            Software_version_test_id = 10,
            Mainboard_version = 11,
            coprocessor_info_software_version_release_id = 12,
            coprocessor_info_hardware_version = 13,
            coprocessor_info_software_version_test_id = 14,
            Anti_theft_detect = 15,
            API_version_id = 16,
            automatic_operation_info_ds_depart_postpone_time_minutes = 17
        }

        /// <summary>
        /// Zero-based codes 0 to 4, with the two mow-motor temperatures first.
        /// </summary>
        public enum SpecialInformationTypeTemperatureIndex
        {
            Mow_motor_temperature_left = 0,
            Mow_motor_temperature_right = 1,
            Mainboard_temperature = 2,
            Battery_temperature = 3,
            Ambience_temperature = 4
        }

        /// <summary>
        /// Zero-based codes 0 to 9: the accelerometer axes x, y and z at 0, 1 and 2, then state,
        /// angle and heading entries.
        /// </summary>
        public enum SpecialInformationTypeTiltIndex
        {
            Accelerometer_x_reading = 0,
            Accelerometer_y_reading = 1,
            Accelerometer_z_reading = 2,
            Tilt_state = 3,
            Accelerometer_tilt_angle_horizontal = 4,
            Accelerometer_tilt_angle_vertical = 5,
            tilt_info_detect_time = 6,
            Slope_state = 7,
            Robot_heading_direction = 8,
            Drive_tilt_compensation_active = 9
        }

        /// <summary>
        /// The first block runs 0 to 9. From member a onward the numbering starts over, so most
        /// values from 0 to 9 are held by two names, for example Wire_state and
        /// Wire_sensor_distance_from_wire_left are both 3. Only 10 to 20 have a single name.
        /// </summary>
        public enum SpecialInformationTypeWireIndex
        {
            Wire_sensor_amplitude_left = 0,
            Wire_sensor_in_out_count_left = 1,
            Wire_sensor_gain_left = 2,
            Wire_state = 3,
            Wire_sensor_amplitude_right = 4,
            Wire_sensor_in_out_count_right = 5,
            Wire_sensor_gain_right = 6,
            Wire_sensor_linear_amplitude_left = 7,
            Follow_wire_near_wire_amplitude = 8,
            edge_info_follow_near_wire_info_track_number = 9,
            /// <summary>
            /// a and b are both 0, like Wire_sensor_amplitude_left. Casting 0 to this enum cannot
            /// tell the three apart, and which name ToString returns for a shared value is not
            /// something to rely on. A switch over this enum cannot list two members with the same
            /// value as separate case labels.
            /// </summary>
            a = 0,
            b = 0,
            Wire_linear_amplitude_max = 1,
            Wire_robot_angle = 2,
            Wire_sensor_distance_from_wire_left = 3,
            Wire_sensor_distance_from_wire_right = 4,
            Wire_sensor_linear_amplitude_right = 5,
            Wire_sensor_amplitude_invalid_count_left = 6,
            Wire_sensor_amplitude_invalid_count_right = 7,
            Wire_sensor_in_out_interference_count_left = 8,
            Wire_sensor_in_out_interference_count_right = 9,
            Wire_sensor_in_out_count_invalid_count_left = 10,
            Wire_sensor_in_out_count_invalid_count_right = 11,
            Wire_signal_detect = 12,
            wire_info_sensor_raw_gain_left = 13,
            wire_info_sensor_raw_gain_right = 14,
            coprocessor_info_wire_frequency_magnitude_left = 15,
            coprocessor_info_wire_double_frequency_magnitude_left = 16,
            coprocessor_info_wire_phase_frequency_left = 17,
            coprocessor_info_wire_frequency_magnitude_right = 18,
            coprocessor_info_wire_double_frequency_magnitude_right = 19,
            coprocessor_info_wire_phase_frequency_right = 20
        }

        /// <summary>
        /// Zero-based, contiguous codes 0 to 106. Cell n's voltage is 48 + n and its absolute
        /// voltage is 96 + n, so cell 1 is 49 and 97 and cell 8 is 56 and 104. wire_left_gain (34)
        /// and wire_gain_left (95) are different members with different codes.
        /// </summary>
        public enum TelemetryIndex
        {
            bumper_state = 0,
            bumper_left_reading = 1,
            bumper_right_reading = 2,
            front_wheel_dropoff_state = 3,
            front_wheel_dropoff_reading = 4,
            remote_control_buttons = 5,
            robot_buttons = 6,
            model_id = 7,
            software_version_id = 8,
            hardware_version_id = 9,
            drive_left_pwm = 10,
            drive_right_pwm = 11,
            drive_left_current = 12,
            drive_right_current = 13,
            drive_left_speed = 14,
            drive_right_speed = 15,
            drive_left_overcurrent = 16,
            drive_right_overcurrent = 17,
            mow_left_pwm = 18,
            mow_right_pwm = 19,
            mow_left_speed = 20,
            mow_right_speed = 21,
            mow_left_current = 22,
            mow_right_current = 23,
            mow_left_temperature = 24,
            mow_right_temperature = 25,
            mow_left_overcurrent = 26,
            mow_right_overcurrent = 27,
            accelerometer_x_reading = 28,
            accelerometer_y_reading = 29,
            accelerometer_z_reading = 30,
            Wire_state = 31,
            wire_left_amplitude = 32,
            wire_right_amplitude = 33,
            wire_left_gain = 34,
            wire_right_gain = 35,
            wire_signal_detect = 36,
            wire_left_in_out_count = 37,
            wire_right_in_out_count = 38,
            robot_heading_direction = 39,
            robot_drive_distance = 40,
            drive_left_odometer_ticks = 41,
            drive_right_odometer_ticks = 42,
            humidity_reading = 43,
            front_wheel_odometer_ticks = 44,
            handle_state = 45,
            handle_reading = 46,
            battery_capacity_max = 47,
            battery_voltage = 48,
            battery_cell_1_voltage = 49,
            battery_cell_2_voltage = 50,
            battery_cell_3_voltage = 51,
            battery_cell_4_voltage = 52,
            battery_cell_5_voltage = 53,
            battery_cell_6_voltage = 54,
            battery_cell_7_voltage = 55,
            battery_cell_8_voltage = 56,
            battery_temperature = 57,
            battery_capacity = 58,
            battery_current = 59,
            battery_state = 60,
            charge_voltage = 61,
            charge_current = 62,
            charge_pwm = 63,
            charge_stage = 64,
            charge_source = 65,
            tilt_state = 66,
            tilt_angle_vertical = 67,
            tilt_angle_horizontal = 68,
            slope_state = 69,
            system_switch_on_off = 70,
            mainboard_temperature = 71,
            ds_ir_detect_front = 72,
            ds_ir_detect_rear = 73,
            drive_left_direction = 74,
            drive_right_direction = 75,
            mow_left_direction = 76,
            mow_right_direction = 77,
            system_switch_voltage = 78,
            system_time = 79,
            wire_left_relative_amplitude = 80,
            wire_right_relative_amplitude = 81,
            mow_left_odometer_ticks = 82,
            mow_right_odometer_ticks = 83,
            battery_capacity_charge = 84,
            charge_battery_cell_voltage_balance = 85,
            software_version_test_id = 86,
            wire_left_linear_amplitude = 87,
            wire_right_linear_amplitude = 88,
            wire_left_frequency_magnitude = 89,
            wire_right_frequency_magnitude = 90,
            wire_left_double_frequency_magnitude = 91,
            wire_right_double_frequency_magnitude = 92,
            wire_left_phase_shift = 93,
            wire_right_phase_shift = 94,
            wire_gain_left = 95,
            wire_gain_right = 96,
            battery_cell_1_absolute_voltage = 97,
            battery_cell_2_absolute_voltage = 98,
            battery_cell_3_absolute_voltage = 99,
            battery_cell_4_absolute_voltage = 100,
            battery_cell_5_absolute_voltage = 101,
            battery_cell_6_absolute_voltage = 102,
            battery_cell_7_absolute_voltage = 103,
            battery_cell_8_absolute_voltage = 104,
            accelerometer_tilt_angle_horizontal_raw = 105,
            accelerometer_tilt_angle_vertical_raw = 106
        }

        /// <summary>
        /// No explicit values, so Source_connector is 0, Bluetooth_connector is 1, and
        /// default(UARTRxSourceType) is Source_connector.
        /// </summary>
        public enum UARTRxSourceType
        {
            Source_connector,
            Bluetooth_connector
        }

        /// <summary>
        /// Three 1-based codes. default(UserMessageIndex), which is 0, has no name.
        /// </summary>
        public enum UserMessageIndex
        {
            // Tool alarm command
            Text_msg_fixed_id = 1,

            // Robot autorun shutdown reason
            System_operation_stop_reason = 2,
            // Sighting of Transportation System Malfunctions
            System_failure_id = 3
        }

        #endregion

        #endregion
    }
}
