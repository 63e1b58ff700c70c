/*
 * Builds the robot's catalogue of API message commands: the whole catalogue is one nested list,
 * built fresh on each call, stored in the inherited ApiMessages member and returned. Each entry
 * pairs an enum member's name with that member's GetHashCode() as its numeric identifier. An entry
 * may also carry three optional parts: a list of response field names taken from an index enum, a
 * list of parameter definitions, and a list of sub-commands. Bit and Miscellaneous are the only
 * top-level entries that use sub-commands. Bit's normal sub-command draws its own children from
 * get_bit_command(). Parameter definitions give a name, a wire width (Byte, Short or Long) and an
 * option kind (List, Value, Bitmap, Bool or TimeSpan). Where a parameter's choices come from an
 * enum, its names and numeric values are passed as two parallel lists.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using static Server.GlobalVariables;

#endregion

namespace Server
{
    /// <summary>
    /// RsAPI is a class which inherits RobotAPI and overrides Build_api_messages()
    /// </summary>
    public partial class RsAPI : RobotAPI
    {
        #region Public Functions

        /// <summary>
        /// Builds and returns the command catalogue, with no input and no other side effect beyond
        /// replacing ApiMessages. Nothing is cached, so every call allocates a new tree of command
        /// and parameter objects and calls get_bit_command() again. Parameter choice lists are
        /// built from Enum.GetNames and Enum.GetValues, which both return members in the same
        /// order, sorted by underlying value. Index i of the names list therefore belongs to index
        /// i of the values list. The .Cast&lt;int&gt;() calls need each of those enums to be
        /// int-backed; otherwise enumerating the cast throws InvalidCastException while the list is
        /// being built.
        /// </summary>
        public override List<ApiMessageCommandType> Build_api_messages()
        {
            // The assignment replaces whatever ApiMessages held before rather than appending to
            // it, so calling this twice does not create duplicate entries. Entries appear in the
            // order written here, and sub-commands keep their written order inside their parent.
            // Robot_configuration and misc_information pass an empty parameter list where most
            // entries pass null or leave the argument out. Code that reads an entry sees these as
            // two different values: an empty list versus null. Some parameter names repeat across
            // sub-commands; for example, On_off and the 250 ms response-delay parameter appear
            // several times. So a name is only unique within its own command.
            ApiMessages = new List<ApiMessageCommandType>
            {
                new ApiMessageCommandType(ApiMessageId.A2d.ToString(),
                    ApiMessageId.A2d.GetHashCode(),
                    Enum.GetNames(typeof(A2dIndex)).ToList()),

                new ApiMessageCommandType(ApiMessageId.Telemetry.ToString(),
                    ApiMessageId.Telemetry.GetHashCode(),
                    Enum.GetNames(typeof(TelemetryIndex)).ToList()),

                new ApiMessageCommandType(ApiMessageId.Eeprom_param_get.ToString(), ApiMessageId.Eeprom_param_get.GetHashCode(), null,
                    new List<ApiMessageParameterType>{
                        new ApiMessageParameterType("EEPROM_Parameter_ID", ApiMessageParameterType.ParameterType.Short,
                            ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(EepromParameterId)).ToList(),
                            Enum.GetValues(typeof(EepromParameterId)).Cast<int>().ToList()),
                        new ApiMessageParameterType("EEPROM_Parameter_ID_Type", ApiMessageParameterType.ParameterType.Byte,
                            ApiMessageParameterType.ParameterOptions.Value, null, null, 254, 0, byte.MaxValue)}),

                new ApiMessageCommandType(ApiMessageId.Eeprom_param_set.ToString(), ApiMessageId.Eeprom_param_set.GetHashCode(), null,
                    new List<ApiMessageParameterType>{
                        new ApiMessageParameterType("EEPROM_Parameter_ID", ApiMessageParameterType.ParameterType.Short,
                            ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(EepromParameterId)).ToList(),
                            Enum.GetValues(typeof(EepromParameterId)).Cast<int>().ToList()),
                        new ApiMessageParameterType("EEPROM_Parameter_ID_Type", ApiMessageParameterType.ParameterType.Byte,
                            ApiMessageParameterType.ParameterOptions.Value, null, null, 254, 0, byte.MaxValue),
                        new ApiMessageParameterType("Value", ApiMessageParameterType.ParameterType.Long,
                            ApiMessageParameterType.ParameterOptions.Value, null, null, 254, 0, long.MaxValue)}),

                new ApiMessageCommandType(ApiMessageId.Bit.ToString(),
                    ApiMessageId.Bit.GetHashCode(),
                    Enum.GetNames(typeof(BitType)).ToList(),
                    null,
                    new List<ApiMessageCommandType> {
                        new ApiMessageCommandType(BitType.normal.ToString(), BitType.normal.GetHashCode(), null, null, get_bit_command()),
                        new ApiMessageCommandType(BitType.failure.ToString(), BitType.failure.GetHashCode()),
                        new ApiMessageCommandType(BitType.final_test.ToString(), BitType.final_test.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Bit_Final_Test_Type", ApiMessageParameterType.ParameterType.Byte,
                            ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(BitFinalTestType)).ToList(),
                            Enum.GetValues(typeof(BitFinalTestType)).Cast<int>().ToList())})
                    }),

                new ApiMessageCommandType(ApiMessageId.Dummy.ToString(), ApiMessageId.Dummy.GetHashCode()),

                new ApiMessageCommandType(ApiMessageId.Factory_default.ToString(), ApiMessageId.Factory_default.GetHashCode(), null,
                    new List<ApiMessageParameterType>{
                        new ApiMessageParameterType($"{ApiMessageId.Factory_default.ToString()}", ApiMessageParameterType.ParameterType.Byte,
                            ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(FactoryDefaultType)).ToList(),
                            Enum.GetValues(typeof(FactoryDefaultType)).Cast<int>().ToList(), 0,
                            1, 5)}),

                new ApiMessageCommandType(ApiMessageId.Fake_button_press.ToString(), ApiMessageId.Fake_button_press.GetHashCode(), null,
                    new List<ApiMessageParameterType>{
                        new ApiMessageParameterType("Fake_Robot_Button_Press", ApiMessageParameterType.ParameterType.Byte,
                            ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(FakeButtonPressType)).ToList(),
                            Enum.GetValues(typeof(FakeButtonPressType)).Cast<int>().ToList(), 0,
                            0, 4),

                        new ApiMessageParameterType("Menu_place_id_type", ApiMessageParameterType.ParameterType.Byte,
                            ApiMessageParameterType.ParameterOptions.Value, null, null, byte.MaxValue, 254, byte.MaxValue),

                        new ApiMessageParameterType("Menu_place_id", ApiMessageParameterType.ParameterType.Short,
                            ApiMessageParameterType.ParameterOptions.Value, null, null, short.MaxValue, 254, short.MaxValue)}),

                new ApiMessageCommandType(ApiMessageId.Eeprom_param_get_default.ToString(), ApiMessageId.Eeprom_param_get_default.GetHashCode(), null,
                    new List<ApiMessageParameterType>{
                        new ApiMessageParameterType("EEPROM_Parameter_ID", ApiMessageParameterType.ParameterType.Short,
                            ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(EepromParameterId)).ToList(),
                            Enum.GetValues(typeof(EepromParameterId)).Cast<int>().ToList()),
                        new ApiMessageParameterType("EEPROM_Parameter_ID_type", ApiMessageParameterType.ParameterType.Byte,
                            ApiMessageParameterType.ParameterOptions.Value, null, null, 254, 254, byte.MaxValue)}),

                new ApiMessageCommandType(ApiMessageId.Robot_configuration.ToString(),
                    ApiMessageId.Robot_configuration.GetHashCode(), Enum.GetNames(typeof(RobotconfigurationIndex)).ToList(), new List<ApiMessageParameterType>()),

                new ApiMessageCommandType(ApiMessageId.Sleep.ToString(), ApiMessageId.Sleep.GetHashCode(), null,
                    new List<ApiMessageParameterType>{
                        new ApiMessageParameterType("Slepp_type", ApiMessageParameterType.ParameterType.Short,
                            ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(SleepType)).ToList(),
                            Enum.GetValues(typeof(SleepType)).Cast<int>().ToList())}),

                new ApiMessageCommandType(ApiMessageId.Reset.ToString(), ApiMessageId.Reset.GetHashCode()),

                new ApiMessageCommandType(ApiMessageId.Charge_prepare.ToString(), ApiMessageId.Charge_prepare.GetHashCode()),
                new ApiMessageCommandType(ApiMessageId.Charge_exit.ToString(), ApiMessageId.Charge_exit.GetHashCode(), null,
                    new List<ApiMessageParameterType>{new ApiMessageParameterType
                        ("Charge_postpone_time_type_menu_in_second", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue),
                        new ApiMessageParameterType("Charge_postpone_time_type_volt_in_second", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue)}),

                new ApiMessageCommandType(ApiMessageId.Final_test_enable.ToString(), ApiMessageId.Final_test_enable.GetHashCode()),

                new ApiMessageCommandType(ApiMessageId.Mow_motor.ToString(), ApiMessageId.Mow_motor.GetHashCode(), null, new List<ApiMessageParameterType>
                {new ApiMessageParameterType("Working_Time", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, short.MaxValue),
                new ApiMessageParameterType("Left_PWM", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 99),
                new ApiMessageParameterType("Right_PWM", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 99)
                }),

                new ApiMessageCommandType(ApiMessageId.drive_motor.ToString(), ApiMessageId.drive_motor.GetHashCode(), null, new List<ApiMessageParameterType>
                {new ApiMessageParameterType("Left_Drive_Direction", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,
                    2, 2),
                new ApiMessageParameterType("Left_PWM", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 99),
                new ApiMessageParameterType("Right_drive_direction", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,
                    2, 2),
                new ApiMessageParameterType("Right_PWM", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 99)
                }),

                new ApiMessageCommandType(ApiMessageId.Miscellaneous.ToString(), ApiMessageId.Miscellaneous.GetHashCode(),
                    Enum.GetNames(typeof(MiscellaneousType)).ToList(),
                    null,
                    new List<ApiMessageCommandType> {
                        new ApiMessageCommandType(MiscellaneousType.Vb_on_off.ToString(), MiscellaneousType.Vb_on_off.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("On_off", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 1)
                            }),
                        new ApiMessageCommandType(MiscellaneousType.Ds_near_by.ToString(), MiscellaneousType.Ds_near_by.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.eeprom_param_id_number.ToString(), MiscellaneousType.eeprom_param_id_number.GetHashCode(), Enum.GetNames(typeof(EepromParamIdNumberIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.battery_current_calibration.ToString(), MiscellaneousType.battery_current_calibration.GetHashCode(), Enum.GetNames(typeof(MiscellaneousBatteryCurrentCalibrationIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.mow_configuration.ToString(), MiscellaneousType.mow_configuration.GetHashCode(), Enum.GetNames(typeof(MiscellaneousMowConfigurationIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.drive_configuration.ToString(), MiscellaneousType.drive_configuration.GetHashCode(), Enum.GetNames(typeof(MiscellaneousDriveConfigurationIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.anti_theft_password_reset.ToString(), MiscellaneousType.anti_theft_password_reset.GetHashCode()),

                        new ApiMessageCommandType(MiscellaneousType.bluetooth_operation_mode_set.ToString(), MiscellaneousType.bluetooth_operation_mode_set.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Bluetooth_operation_mode", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, Enum.GetNames(typeof(Bluetooth_operation_mode)).ToList(),
                                    Enum.GetValues(typeof(Bluetooth_operation_mode)).Cast<int>().ToList(),
                                    0, 0, byte.MaxValue)
                            }),

                        new ApiMessageCommandType(MiscellaneousType.zone_remove.ToString(), MiscellaneousType.zone_remove.GetHashCode(), Enum.GetNames(typeof(MiscellaneousZonesInformationIndex)).ToList(),
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Zone_remove", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, Enum.GetNames(typeof(Zones)).ToList(), Enum.GetValues(typeof(Zones)).Cast<int>().ToList(),
                                    0, 0, byte.MaxValue)
                            }),
                        new ApiMessageCommandType(MiscellaneousType.robot_state.ToString(), MiscellaneousType.robot_state.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.anti_theft_lock_deactivate.ToString(), MiscellaneousType.anti_theft_lock_deactivate.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.weekly_program.ToString(), MiscellaneousType.weekly_program.GetHashCode(), Enum.GetNames(typeof(MiscellaneousWeeklyProgramIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.user_message_clear.ToString(), MiscellaneousType.user_message_clear.GetHashCode()),

                        new ApiMessageCommandType(MiscellaneousType.bluetooth_mainboard_serial_number.ToString(), MiscellaneousType.bluetooth_mainboard_serial_number.GetHashCode(), Enum.GetNames(typeof(MiscellaneousBluetoothRobotMainboardSerialNumberIndex)).ToList(), new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Time_in_250ms_resolution_the_robot_will_delay_the_response", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,byte.MaxValue)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.bluetooth_device_name.ToString(), MiscellaneousType.bluetooth_device_name.GetHashCode(), Enum.GetNames(typeof(MiscellaneousBluetoothDeviceNameIndex)).ToList(), new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Time_in_250ms_resolution_the_robot_will_delay_the_response", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,byte.MaxValue)
                        }),
                        new ApiMessageCommandType(MiscellaneousType.bluetooth_test.ToString(), MiscellaneousType.bluetooth_test.GetHashCode(), Enum.GetNames(typeof(MiscellaneousBluetoothTestIndex)).ToList()),

                        new ApiMessageCommandType(MiscellaneousType.zones_information.ToString(), MiscellaneousType.zones_information.GetHashCode(), Enum.GetNames(typeof(MiscellaneousZonesInformationIndex)).ToList()),

                        new ApiMessageCommandType(MiscellaneousType.marker_information.ToString(), MiscellaneousType.marker_information.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Marker_id", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, Enum.GetNames(typeof(MiscellaneousMarkerInformationIndex)).ToList(),
                                Enum.GetValues(typeof(MiscellaneousMarkerInformationIndex)).Cast<int>().ToList(),
                                0, 0, byte.MaxValue)
                        }),

                        new ApiMessageCommandType(MiscellaneousType.uart_1_rx_source_connector.ToString(), MiscellaneousType.uart_1_rx_source_connector.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Uart_1_rx_source_connector", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, Enum.GetNames(typeof(UARTRxSourceType)).ToList(),
                                Enum.GetValues(typeof(UARTRxSourceType)).Cast<int>().ToList(),
                                0, 0, byte.MaxValue)
                        }),

                        new ApiMessageCommandType(MiscellaneousType.bluetooth_final_test.ToString(), MiscellaneousType.bluetooth_final_test.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Time_in_250ms_resolution_the_robot_will_delay_the_response", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,byte.MaxValue)
                        }),

                        new ApiMessageCommandType(MiscellaneousType.battery_current.ToString(), MiscellaneousType.battery_current.GetHashCode(), Enum.GetNames(typeof(MiscellaneousBatteryCurrentIndex)).ToList()),
                        new ApiMessageCommandType(MiscellaneousType.menu_main_menu_display.ToString(), MiscellaneousType.menu_main_menu_display.GetHashCode()),

                        new ApiMessageCommandType(MiscellaneousType.bluetooth_robot_device_info.ToString(), MiscellaneousType.bluetooth_robot_device_info.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Time_in_250ms_resolution_the_robot_will_delay_the_response", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,byte.MaxValue)
                        }),

                        new ApiMessageCommandType(MiscellaneousType.bluetooth_robot_mac_address.ToString(), MiscellaneousType.bluetooth_robot_mac_address.GetHashCode()),
                        new ApiMessageCommandType(MiscellaneousType.connector_communication_keep_alive.ToString(), MiscellaneousType.connector_communication_keep_alive.GetHashCode()),

                        new ApiMessageCommandType(MiscellaneousType.eeprom_params_check_default.ToString(), MiscellaneousType.eeprom_params_check_default.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Eeprom_parameter_fixed_id_to_start", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,short.MaxValue),
                            new ApiMessageParameterType("Eeprom_parameter_fixed_id_to_end", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,short.MaxValue)
                        }),

                        new ApiMessageCommandType(MiscellaneousType.charge_disable.ToString(), MiscellaneousType.charge_disable.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("On_off", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,byte.MaxValue)
                        }),

                        new ApiMessageCommandType(MiscellaneousType.set_battery_capacity.ToString(), MiscellaneousType.set_battery_capacity.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Battery_capacity", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,short.MaxValue)
                        }),

                        new ApiMessageCommandType(MiscellaneousType.rom_memory_partition_crc.ToString(), MiscellaneousType.rom_memory_partition_crc.GetHashCode(), Enum.GetNames(typeof(MiscellaneousRomMemoryPartitionCrcIndex)).ToList(), new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Memory_partition_index", ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0, short.MaxValue),
                            new ApiMessageParameterType("Eeprom_parameter_fixed_id_to_end", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,1)
                        }),

                        new ApiMessageCommandType(MiscellaneousType.menu_place_id_get.ToString(), MiscellaneousType.menu_place_id_get.GetHashCode()),

                        new ApiMessageCommandType(MiscellaneousType.inactive_time_set.ToString(), MiscellaneousType.inactive_time_set.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType(MiscellaneousInactiveTimeSetParameters.Inactive_day_bitmap.ToString(), ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Bitmap, Enum.GetNames(typeof(Days)).ToList(),
                                Enum.GetValues(typeof(Days)).Cast<int>().ToList()),
                            new ApiMessageParameterType(MiscellaneousInactiveTimeSetParameters.Inactive_hour_enable_slot_1.ToString(), ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Bool),
                            new ApiMessageParameterType(MiscellaneousInactiveTimeSetParameters.Inactive_hour_from_slot_1.ToString(), ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.TimeSpan),
                            new ApiMessageParameterType(MiscellaneousInactiveTimeSetParameters.Inactive_hour_to_slot_1.ToString(), ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.TimeSpan),
                            new ApiMessageParameterType(MiscellaneousInactiveTimeSetParameters.Inactive_hour_enable_slot_2.ToString(), ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Bool),
                            new ApiMessageParameterType(MiscellaneousInactiveTimeSetParameters.Inactive_hour_from_slot_2.ToString(), ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.TimeSpan),
                            new ApiMessageParameterType(MiscellaneousInactiveTimeSetParameters.Inactive_hour_to_slot_2.ToString(), ApiMessageParameterType.ParameterType.Short, ApiMessageParameterType.ParameterOptions.TimeSpan),
                        }),

                        new ApiMessageCommandType(MiscellaneousType.inactive_time_set_default.ToString(), MiscellaneousType.inactive_time_set_default.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType($"Inactive_Time_default", ApiMessageParameterType.ParameterType.Byte,
                                ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(MiscellaneousInactiveTimeSetDefaultParameters)).ToList(),
                                Enum.GetValues(typeof(MiscellaneousInactiveTimeSetDefaultParameters)).Cast<int>().ToList(),
                                0, 0,
                                byte.MaxValue)}),

                        new ApiMessageCommandType(MiscellaneousType.charge_test.ToString(), MiscellaneousType.charge_test.GetHashCode()),

                        new ApiMessageCommandType(MiscellaneousType.bumper_fake_event.ToString(), MiscellaneousType.bumper_fake_event.GetHashCode(), null, new List<ApiMessageParameterType>{
                            new ApiMessageParameterType("Bumper_fake_event", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(MiscellaneousBumperFakeEventParameters)).ToList(),
                                Enum.GetValues(typeof(MiscellaneousBumperFakeEventParameters)).Cast<int>().ToList(),
                                0, 0,
                                byte.MaxValue)
                        }),

                        new ApiMessageCommandType(MiscellaneousType.gsm_on_off.ToString(), MiscellaneousType.gsm_on_off.GetHashCode(), null, new List<ApiMessageParameterType>{new
                            ApiMessageParameterType("Gsm_on_off", ApiMessageParameterType.ParameterType.Byte, ApiMessageParameterType.ParameterOptions.Value, null, null, 0,0,byte.MaxValue)}),

                        new ApiMessageCommandType(MiscellaneousType.misc_information.ToString(), MiscellaneousType.misc_information.GetHashCode(),
                            Enum.GetNames(typeof(MiscellaneousMiscInformationIndex)).ToList(), new List<ApiMessageParameterType>()),

                        new ApiMessageCommandType(MiscellaneousType.coprocessor_set_baud_rate.ToString(), MiscellaneousType.coprocessor_set_baud_rate.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Baud_rate", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue)
                            }),

                        new ApiMessageCommandType(MiscellaneousType.coprocessor_set_settings.ToString(), MiscellaneousType.coprocessor_set_settings.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Active_Wire_Signal_Type_Id", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue),
                                new ApiMessageParameterType("Wire_Phase_Detection_Width", ApiMessageParameterType.ParameterType.Short,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, short.MaxValue),
                                new ApiMessageParameterType("Active_Wire_Signal_Type_Search_Range", ApiMessageParameterType.ParameterType.Short,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, short.MaxValue),
                                new ApiMessageParameterType("Active_Wire_Signal_Type_1_Phase_Shift", ApiMessageParameterType.ParameterType.Short,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, short.MaxValue),
                                new ApiMessageParameterType("Active_Wire_Signal_Type_2_Phase_Shift", ApiMessageParameterType.ParameterType.Short,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, short.MaxValue),
                                new ApiMessageParameterType("Active_Wire_Signal_Type_3_Phase_Shift", ApiMessageParameterType.ParameterType.Short,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, short.MaxValue)
                            }),

                        new ApiMessageCommandType(MiscellaneousType.coprocessor_get_settings.ToString(), MiscellaneousType.coprocessor_get_settings.GetHashCode(),
                            Enum.GetNames(typeof(MiscellaneousCoprocessorSetSettingsIndex)).ToList()),

                        new ApiMessageCommandType(MiscellaneousType.coprocessor_get_version.ToString(), MiscellaneousType.coprocessor_get_version.GetHashCode(),
                            Enum.GetNames(typeof(MiscellaneousCoprocessorGetVersionIndex)).ToList()),

                        new ApiMessageCommandType(MiscellaneousType.coprocessor_set_debug_mode.ToString(), MiscellaneousType.coprocessor_set_debug_mode.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Debug_mode_bitmap", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 5, 5, 5),
                                new ApiMessageParameterType("Debug_mode_msg_period", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue),
                            }),

                        new ApiMessageCommandType(MiscellaneousType.coprocessor_set_wire_signal_type.ToString(), MiscellaneousType.coprocessor_set_wire_signal_type.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Wire_Signal_Type_Id", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.List, Enum.GetNames(typeof(MiscellaneousCoprocessorSetWireSignalType)).ToList(),
                                    Enum.GetValues(typeof(MiscellaneousCoprocessorSetWireSignalType)).Cast<int>().ToList())
                            }),

                        new ApiMessageCommandType(MiscellaneousType.coprocessor_set_periodic_data_message.ToString(), MiscellaneousType.coprocessor_set_periodic_data_message.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Periodic_data_enable", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue),
                                new ApiMessageParameterType("Periodic_required_msg", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue),
                                new ApiMessageParameterType("Periodic_data_msg_period", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue),
                                new ApiMessageParameterType("Wire_amplitude_noise_analyze", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue)
                            }),

                        new ApiMessageCommandType(MiscellaneousType.get_last_operation_data.ToString(), MiscellaneousType.get_last_operation_data.GetHashCode(),
                            Enum.GetNames(typeof(MiscellaneousGetLastOperationDataIndex)).ToList()),

                        new ApiMessageCommandType(MiscellaneousType.system_economic_mode.ToString(), MiscellaneousType.system_economic_mode.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("On_off", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 1)
                            }),

                        new ApiMessageCommandType(MiscellaneousType.gsm_uart_test.ToString(), MiscellaneousType.gsm_uart_test.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Test_sequence", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue)
                            }),

                        new ApiMessageCommandType(MiscellaneousType.coprocessor_get_version_2.ToString(), MiscellaneousType.coprocessor_get_version_2.GetHashCode(),
                            Enum.GetNames(typeof(MiscellaneouscCoprocessorGetVersion2Index)).ToList()),

                        new ApiMessageCommandType(MiscellaneousType.charge_set_pwm.ToString(), MiscellaneousType.charge_set_pwm.GetHashCode(), null,
                            new List<ApiMessageParameterType>{new ApiMessageParameterType("Charge_pwm", ApiMessageParameterType.ParameterType.Byte,
                                ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 99)}),

                        new ApiMessageCommandType(MiscellaneousType.set_final_test_station_type.ToString(), MiscellaneousType.set_final_test_station_type.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Set_final_test_station_type", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, byte.MaxValue)
                            }),

                        new ApiMessageCommandType(MiscellaneousType.drive_odometer_reset.ToString(), MiscellaneousType.drive_odometer_reset.GetHashCode()),

                        new ApiMessageCommandType(MiscellaneousType.final_test_beep.ToString(), MiscellaneousType.final_test_beep.GetHashCode()),

                        new ApiMessageCommandType(MiscellaneousType.lamp_led_blinking.ToString(), MiscellaneousType.lamp_led_blinking.GetHashCode(), null,
                            new List<ApiMessageParameterType>{
                                new ApiMessageParameterType("Led_blinking", ApiMessageParameterType.ParameterType.Byte,
                                    ApiMessageParameterType.ParameterOptions.Value, null, null, 0, 0, 1)
                            }),

                        new ApiMessageCommandType(MiscellaneousType.reset_sleep_counter.ToString(), MiscellaneousType.reset_sleep_counter.GetHashCode())
                    })
            };
            // Returns the same list object that was just stored in ApiMessages, not a copy. Any
            // change a caller makes to the returned list, such as adding, removing or reordering
            // commands, is therefore also seen through ApiMessages. The same holds the other way
            // round until the next call replaces the field.
            return ApiMessages;
        }

        #endregion
    }
}
