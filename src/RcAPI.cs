/*
 * Reads and writes numbered robot EEPROM parameters for a PC-side view: lawn schedule options are
 * written back one parameter at a time, and two ten-slot logs are read into DataTables or erased.
 * Reads go through GlobalFunctions.Get_eeprom_value_by_id against the cached
 * GlobalVariables.Eeprom_param_values, and writes go through Update_eeprom. Each log's reader and
 * eraser share the same parameter bases and the same sentinel values (-1, 0xFFFF, 0xFF) that mark
 * an empty slot. The enums hold message ids, test kinds, A2D indices, operation modes, zones,
 * drive commands and battery-log column positions. Robot_get_rom_crc sends a ROM memory test
 * message and can block on a wait handle.
 */
using System;
using System.Data;
using System.Threading;

namespace Server
{
//-------------------------------------------------------------------------------------
public partial class RcAPI : RobotAPI
{
  private static readonly object lockObj = new object();

  /// <summary>
  /// Numeric ids of the robot messages; the values are explicit, so they keep their numbers if
  /// members are reordered. Of these, the shown code sends only rom_memory_test, through
  /// Robot_prepare_packet_to_send.
  /// </summary>
  public enum ApiMessageId
  {
    A2d                           = 1,
    Telemetry                     = 2,
    Bit                           = 3,
    Acknowledge                   = 4,
    Dummy                         = 5,
    Eeprom_param_get              = 6,
    Eeprom_param_set              = 7,
    Factory_default               = 8,
    Eeprom_string_get             = 9,
    Menu_place_set                = 10,
    Fake_button_press             = 11,
    Eeprom_param_get_default      = 12,
    Final_test_enable             = 13,
    Reset                         = 14,
    Robot_configuration           = 15,
    Sleep                         = 16,
    Charge_prepare                = 17,
    Charge_exit                   = 18,
    Mow_motor                     = 19,
    Drive_navigation              = 20,
    Automatic_operation           = 21,
    Miscellaneous                 = 22,
    eeprom_string_set             = 23,
    drive_motor                   = 24,
    user_message                  = 25,
    remote_control                = 26,
    special_information           = 27,
    external_data                 = 28,
    eeprom_params_get             = 29,
    eeprom_default_params_get     = 30,
    eeprom_params_set             = 31,
    eeprom_params_get_1           = 32,
    robot_operation_information_get = 33,
    rom_memory_test                 = 34,
  }

  /// <summary>
  /// Numbering starts at 1, so failure is 2 and final_test is 3.
  /// </summary>
  public enum BitType
  {
    normal = 1,
    failure,
    final_test,
  }

  public enum BitFailureType
  {
    system = 0,
    wire,
    front_wheel,
    mow,
    drive,
    tilt,
    battery,
    button,
  }

  /// <summary>
  /// Values run from none = 0 to gsm_activate = 21. Inserting a member in the middle renumbers
  /// every member after it.
  /// </summary>
  public enum BitNormalType
  {
    none = 0,
    calibrate_wire,
    calibrate_front_wheel,
    calibrate_battery_voltage,
    calibrate_tilt,
    test_drive,
    test_mow,
    test_front_wheel_dropoff,
    test_tilt,
    test_humidity,
    test_wire_on,
    test_wire_off,
    test_button,
    test_battery,
    test_gsm_email,
    test_ui,
    test_bluetooth,
    test_gsm_http,
    calibration_wire_maximal_signal,
    calibration_battery_current_1,
    calibration_battery_current_2,
    gsm_activate,
  }

  /// <summary>
  /// Sequential indices from humidity = 0 to robot_button_setting = 26. all_parameters is pinned at
  /// 0xFF, so new members added before it do not collide with it.
  /// </summary>
  public enum A2dIndex
  {
    humidity = 0,
    mainboard_temperature,
    battery_cell_1_voltage,
    battery_cell_1_2_voltage,
    battery_cell_1_3_voltage,
    battery_cell_1_4_voltage,
    battery_cell_1_5_voltage,
    battery_cell_1_6_voltage,
    battery_cell_1_7_voltage,
    battery_cell_1_8_voltage,
    front_wheel_dropoff,
    charge_voltage,
    wire_amplitude,
    mow_current,
    drive_left_current,
    drive_right_current,
    mow_temperature,
    mainboard_version,
    battery_temperature,
    system_switch_voltage,
    battery_high_current,
    battery_low_current,
    robot_button_stop_disconnect,
    drive_motor_left_version,
    drive_motor_right_version,
    front_wheel_odometer,
    robot_button_setting,
    all_parameters = 0xFF,
  }

  public enum AutomaticOperationMode
  {
    automatic_operation_edge = 1,
    automatic_operation_scan,
    automatic_operation_go_to_base,
    automatic_operation_learn_subzone_entry_point,
    automatic_operation_learn_zone_edge_distance,
    automatic_operation_edge_terminate_test,
    automatic_operation_follow_wire_near_wire_test,
  }

  /// <summary>
  /// Zones run from main = 0 to main_subzone_4 = 6, and zone_current is pinned at 0xFF apart from
  /// them.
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
    automatic_operation_zone_current = 0xFF,
  }

  /// <summary>
  /// Drive commands are numbered 1 (stop) through 6 (curve).
  /// </summary>
  public enum DriveCommandIdType
  {
    drive_command_id_stop = 1,
    drive_command_id_forward,
    drive_command_id_backward,
    drive_command_id_left,
    drive_command_id_right,
    drive_command_id_curve,
  }

  /// <summary>
  /// Positions used as row[...] column indices in Get_battery_run_time_log_table. Their order must
  /// match the column order of the table built from Battery_run_time_log_table_columns, or values
  /// land in the wrong columns.
  /// </summary>
  public enum BatteryRunTimeLogColumns
  {
    index = 0,
    date,
    day_count,
    time,
    battery_voltage,
    battery_capacity,
    operation_time_minutes,
  }

  //-------------------------------------------------------------------------------------
  public override bool Send_lawn_options_info(GlobalVariables.LawnOptionsInfo lawn_options_info)
  {
    // Each option is compared with the cached EEPROM value and written only when it differs, so
    // the method returns true if nothing changed. '&=' on bool evaluates both sides, so a failed
    // write makes the result false but the later writes are still attempted.
    bool send_permission = true;
    // 1. Update Program Enable
    if (Convert.ToInt64(lawn_options_info.program_enable) != GlobalFunctions.Get_eeprom_value_by_id(290, GlobalVariables.Eeprom_param_values, false))
      send_permission &= Update_eeprom(290, Convert.ToUInt32(lawn_options_info.program_enable));
    // 2. Update Inactive Days
    int int_days_to_set = 0;

    // The seven flags are packed into one bitmask, with index 0 as bit 0 and index 6 as bit 6
    // (0x40). For example, flags 0 and 2 set give 1 | 4 = 5.
    int_days_to_set |= (lawn_options_info.inactive_days[0] ? 1 : 0);
    int_days_to_set |= (lawn_options_info.inactive_days[1] ? 2 : 0);
    int_days_to_set |= (lawn_options_info.inactive_days[2] ? 4 : 0);
    int_days_to_set |= (lawn_options_info.inactive_days[3] ? 8 : 0);
    int_days_to_set |= (lawn_options_info.inactive_days[4] ? 0x10 : 0);
    int_days_to_set |= (lawn_options_info.inactive_days[5] ? 0x20 : 0);
    int_days_to_set |= (lawn_options_info.inactive_days[6] ? 0x40 : 0);
    if (int_days_to_set != GlobalFunctions.Get_eeprom_value_by_id(233, GlobalVariables.Eeprom_param_values, false))
      send_permission &= Update_eeprom(233, (uint)int_days_to_set);
    // 3. Inactive Time 1 Enable
    if (Convert.ToInt64(lawn_options_info.incative_time1_enable) != GlobalFunctions.Get_eeprom_value_by_id(311, GlobalVariables.Eeprom_param_values, false))
      send_permission &= Update_eeprom(311, Convert.ToUInt32(lawn_options_info.incative_time1_enable));
    // 4. Inactive Time 2 Enable
    if (Convert.ToInt64(lawn_options_info.incative_time2_enable) != GlobalFunctions.Get_eeprom_value_by_id(312, GlobalVariables.Eeprom_param_values, false))
      send_permission &= Update_eeprom(312, Convert.ToUInt32(lawn_options_info.incative_time2_enable));
    // 5. Inactive Hour From 1
    if (lawn_options_info.inactive_hour_from_1.TotalMinutes != (int)GlobalFunctions.Get_eeprom_value_by_id(79, GlobalVariables.Eeprom_param_values, false))
      send_permission &= Update_eeprom(79, Convert.ToUInt32(lawn_options_info.inactive_hour_from_1.TotalMinutes));
    // 6. Inactive Hour To 1
    if (lawn_options_info.inactive_hour_to_1.TotalMinutes != (int)GlobalFunctions.Get_eeprom_value_by_id(81, GlobalVariables.Eeprom_param_values, false))
      send_permission &= Update_eeprom(81, Convert.ToUInt32(lawn_options_info.inactive_hour_to_1.TotalMinutes));
    // 7. Inactive Hour From 2
    if (lawn_options_info.inactive_hour_from_2.TotalMinutes != (int)GlobalFunctions.Get_eeprom_value_by_id(80, GlobalVariables.Eeprom_param_values, false))
      send_permission &= Update_eeprom(80, Convert.ToUInt32(lawn_options_info.inactive_hour_from_2.TotalMinutes));
    // 8. Inactive Hour To 2
    if (lawn_options_info.inactive_hour_to_2.TotalMinutes != (int)GlobalFunctions.Get_eeprom_value_by_id(82, GlobalVariables.Eeprom_param_values, false))
      send_permission &= Update_eeprom(82, Convert.ToUInt32(lawn_options_info.inactive_hour_to_2.TotalMinutes));
    // 9. Program Zone 0
    if (lawn_options_info.program_zones_enabled[0] != (GlobalFunctions.Get_eeprom_value_by_id(509, GlobalVariables.Eeprom_param_values, false) != 0))
      send_permission &= Update_eeprom(509, Convert.ToUInt32(lawn_options_info.program_zones_enabled[0]));
    // 10. Program Zone 1
    if (lawn_options_info.program_zones_enabled[1] != (GlobalFunctions.Get_eeprom_value_by_id(510, GlobalVariables.Eeprom_param_values, false) != 0))
      send_permission &= Update_eeprom(510, Convert.ToUInt32(lawn_options_info.program_zones_enabled[1]));
    // 11. Program Zone 2
    if (lawn_options_info.program_zones_enabled[2] != (GlobalFunctions.Get_eeprom_value_by_id(511, GlobalVariables.Eeprom_param_values, false) != 0))
      send_permission &= Update_eeprom(511, Convert.ToUInt32(lawn_options_info.program_zones_enabled[2]));
    // 12. Program Zone 3
    if (lawn_options_info.program_zones_enabled[3] != (GlobalFunctions.Get_eeprom_value_by_id(512, GlobalVariables.Eeprom_param_values, false) != 0))
      send_permission &= Update_eeprom(512, Convert.ToUInt32(lawn_options_info.program_zones_enabled[3]));
    // 13. Program Zone 4
    if (lawn_options_info.program_zones_enabled[4] != (GlobalFunctions.Get_eeprom_value_by_id(513, GlobalVariables.Eeprom_param_values, false) != 0))
      send_permission &= Update_eeprom(513, Convert.ToUInt32(lawn_options_info.program_zones_enabled[4]));
    // 14. Program Zone 5
    if (lawn_options_info.program_zones_enabled[5] != (GlobalFunctions.Get_eeprom_value_by_id(514, GlobalVariables.Eeprom_param_values, false) != 0))
      send_permission &= Update_eeprom(514, Convert.ToUInt32(lawn_options_info.program_zones_enabled[5]));
    // 15. Program Zone 6
    if (lawn_options_info.program_zones_enabled[6] != (GlobalFunctions.Get_eeprom_value_by_id(515, GlobalVariables.Eeprom_param_values, false) != 0))
      send_permission &= Update_eeprom(515, Convert.ToUInt32(lawn_options_info.program_zones_enabled[6]));
    return send_permission;
  }

  //-------------------------------------------------------------------------------------
  public override DataTable Get_operation_events_log_table()
  {
    // Builds one row per slot (0–9). Each field of slot i sits at a fixed base id plus i; for
    // example, slot 3 reads ids 25, 47, 100, 110, 241, 251 and 261.
    DataTable log_table = GlobalFunctions.Get_table_with_columns(Operation_events_log_table_columns);
    for (int i = 0; i < 10; i++)
    {
      DataRow row = log_table.NewRow();

      long last_date = GlobalFunctions.Get_eeprom_value_by_id(22 + i, GlobalVariables.Eeprom_param_values, false);
      long total_days = GlobalFunctions.Get_eeprom_value_by_id(44 + i, GlobalVariables.Eeprom_param_values, false);
      long operation_time = GlobalFunctions.Get_eeprom_value_by_id(97 + i, GlobalVariables.Eeprom_param_values, false);
      long loss_of_power = GlobalFunctions.Get_eeprom_value_by_id(107 + i, GlobalVariables.Eeprom_param_values, false);
      long reset_type = GlobalFunctions.Get_eeprom_value_by_id(238 + i, GlobalVariables.Eeprom_param_values, false);
      long stop_by = GlobalFunctions.Get_eeprom_value_by_id(248 + i, GlobalVariables.Eeprom_param_values, false);
      long leaving_zone = GlobalFunctions.Get_eeprom_value_by_id(258 + i, GlobalVariables.Eeprom_param_values, false);

      // The -1, 0xFFFF and 0xFF checks match the values Erase_operation_log writes, so erased
      // slots show "Not Set" or an empty cell instead of a converted value.
      row[1] = (last_date != -1) ? GlobalFunctions.Convert_date_robot_to_pc(last_date) : "Not Set";
      row[2] = (total_days != -1) ? total_days.ToString() : "";
      row[3] = (operation_time != 0xFFFF) ? GlobalFunctions.Convert_time_minutes_robot_to_pc(operation_time).ToString() : "";
      row[4] = (loss_of_power != 0xFFFF) ? loss_of_power.ToString() : "Not Set";
      row[5] = (reset_type != 0xFF) ? reset_type.ToString() : "Not Set";
      // A stop reason is shown only when its value indexes inside Operation_stop_reason_type_name.
      // Otherwise the cell stays empty.
      row[6] = (stop_by < GlobalVariables.Operation_stop_reason_type_name.Length) ? GlobalVariables.Operation_stop_reason_type_name[stop_by] : "";
      // Values of 0xFF and above show "None". Lower values are looked up in
      // GlobalVariables.Zone_name.
      row[7] = (leaving_zone < 0xFF) ? GlobalVariables.Zone_name[leaving_zone] : "None";
      log_table.Rows.Add(row);
    }
    // Sorts by column 1 (date) and then column 3 (converted operation time). DataView.ToTable
    // returns a new table in that order, which replaces log_table.
    string sort_by_1 = log_table.Columns[1].ColumnName;
    string sort_by_2 = log_table.Columns[3].ColumnName;
    DataView dataview = new DataView(log_table);
    dataview.Sort = sort_by_1 + "," + sort_by_2;
    log_table = dataview.ToTable();
    // Column 0 is left unset until after the sort, then numbered 1..10 so the index follows the
    // sorted order rather than the slot order.
    int index = 0;
    foreach (DataRow row in log_table.Rows)
      row[0] = ++index;
    return log_table;
  }

  //-------------------------------------------------------------------------------------
  public override DataTable Get_battery_run_time_log_table()
  {
    // Same slot scheme as the operation log, with base ids 32, 137, 54, 127, 150 and 117 plus i.
    // Rows are not sorted, so the index column is simply i + 1 and follows slot order.
    DataTable log_table = GlobalFunctions.Get_table_with_columns(Battery_run_time_log_table_columns);
    for (int i = 0; i < 10; ++i)
    {
      DataRow row = log_table.NewRow();

      long date = GlobalFunctions.Get_eeprom_value_by_id(32 + i, GlobalVariables.Eeprom_param_values, false);
      long operation_time = GlobalFunctions.Get_eeprom_value_by_id(137 + i, GlobalVariables.Eeprom_param_values, false);
      long day_count = GlobalFunctions.Get_eeprom_value_by_id(54 + i, GlobalVariables.Eeprom_param_values, false);
      long battery_voltage = GlobalFunctions.Get_eeprom_value_by_id(127 + i, GlobalVariables.Eeprom_param_values, false);
      long battery_capacity = GlobalFunctions.Get_eeprom_value_by_id(150 + i, GlobalVariables.Eeprom_param_values, false);
      long battery_run_time = GlobalFunctions.Get_eeprom_value_by_id(117 + i, GlobalVariables.Eeprom_param_values, false);

      row[(int) BatteryRunTimeLogColumns.index] = i + 1;
      // The -1 and 0xFFFF checks mirror the values written by Erase_battery_run_time_log, so
      // cleared slots read as "Not Set".
      row[(int) BatteryRunTimeLogColumns.date] = (date != -1) ? GlobalFunctions.Convert_date_robot_to_pc(date) : "Not Set";
      row[(int) BatteryRunTimeLogColumns.day_count] = (day_count != -1) ? day_count.ToString() : "Not Set";
      row[(int) BatteryRunTimeLogColumns.time] = (operation_time != 0xFFFF)	? GlobalFunctions.Convert_time_minutes_robot_to_pc(operation_time).ToString() : "Not Set";
      row[(int) BatteryRunTimeLogColumns.battery_voltage] = (battery_voltage != 0xFFFF) ? battery_voltage.ToString() : "Not Set";
      row[(int) BatteryRunTimeLogColumns.battery_capacity] = (battery_capacity != 0xFFFF) ? battery_capacity.ToString() : "Not Set";
      row[(int) BatteryRunTimeLogColumns.operation_time_minutes] = (battery_run_time != 0xFFFF) ? GlobalFunctions.Convert_time_minutes_robot_to_pc(battery_run_time).ToString() : "Not Set";
      log_table.Rows.Add(row);
    }
    return log_table;
  }

  //-------------------------------------------------------------------------------------
  public override void Erase_operation_log()
  {
    // The ten-slot erase loop is bracketed by Robot_check_connection(false, -1) before and
    // Robot_check_connection(true, -1) after.
    Manager.Robot_check_connection(false, -1);
    // Writes, for each slot, the sentinel that Get_operation_events_log_table treats as unset: -1
    // for date and day count, 0xFFFF for operation time and loss of power, 0xFF for reset type,
    // stop reason and zone. The return values of Update_eeprom are ignored.
    for (int i = 0; i < 10; i++)
    {
      Update_eeprom(22 + i, -1);
      Update_eeprom(44 + i, -1);
      Update_eeprom(97 + i, 0xFFFF);
      Update_eeprom(107 + i, 0xFFFF);
      Update_eeprom(238 + i, 0xFF);
      Update_eeprom(248 + i, 0xFF);
      Update_eeprom(258 + i, 0xFF);
    }
    Manager.Robot_check_connection(true, -1);
  }

  //-------------------------------------------------------------------------------------
  public override void Erase_battery_run_time_log()
  {
    // Resets all six battery-log fields in each of the ten slots to the sentinels checked by
    // Get_battery_run_time_log_table. No result is returned.
    for (int i = 0; i < 10; i++)
    {
      Update_eeprom(32 + i, -1);
      Update_eeprom(137 + i, 0xFFFF);
      Update_eeprom(54 + i, -1);
      Update_eeprom(127 + i, 0xFFFF);
      Update_eeprom(150 + i, 0xFFFF);
      Update_eeprom(117 + i, 0xFFFF);
    }
  }

  //-------------------------------------------------------------------------------------
  public override bool Robot_get_rom_crc(bool wait_for_ack = false, int max_waiting_time = 500)
  {
    // Resetting before sending keeps an earlier signal on the handle from satisfying the wait
    // below.
    Get_rom_crc_reset_event.Reset();
    // Sends the rom_memory_test message id with no payload.
    Robot_packet_send(Robot_prepare_packet_to_send((int)ApiMessageId.rom_memory_test, 0, 0, null, 0, 0, 30));
    // Without wait_for_ack the method returns true right after sending, whatever the robot does.
    // With it, WaitOne returns false if the handle is not signalled within max_waiting_time
    // milliseconds, and the method then returns false.
    if (wait_for_ack)
    {
      if (!Get_rom_crc_reset_event.WaitOne(max_waiting_time))
        return false;
      // After a successful wait, the method pauses a further 100 ms before returning true.
      System.Threading.Thread.Sleep(100);
    }
    return true;
  }

  //-------------------------------------------------------------------------------------
  public override void Get_sd_card_files_name()
  {
  }
}
}
