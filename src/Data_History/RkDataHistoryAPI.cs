/*
 * Reads one robot's operation history rows from the RK operation table and turns each row into a
 * HistoryPatametersType record of display strings, flags and DateTime values. Get_robot_operations
 * runs the query, records whether rows came back or the query failed, hands the table to
 * Get_history_raw_data and then orders the result with Clac_sort_id. Get_history_raw_data creates
 * a new record in the shared History_parameter field for each row and calls the per-field getters
 * in a fixed order, because several getters read values that earlier ones stored. Many getters
 * decode packed "Param N" shorts, which hold minute counts, bit fields or the two halves of a
 * 32-bit count.
 */
using System.Linq;

namespace Server.Data_History
{
  /// <summary>
  /// RK variant of DataHistoryAPI. It maps RK column names and packed parameters onto the shared
  /// record fields by overriding the per-field getters. It reads lookup lists such as Stop_reasons,
  /// Departure_disable_reasons and Zones_area, and fills Near_wire_end_reasons itself.
  /// </summary>
  internal class RkDataHistoryAPI : DataHistoryAPI
  {
    /// <summary>
    /// Sets the robot type that every Robot_type filter below compares against, and the fully
    /// qualified table name that Get_robot_operations queries. The serial number is passed on to
    /// the base constructor.
    /// </summary>
    public RkDataHistoryAPI(string robot_serial_number)
      : base(robot_serial_number)
    {
      Robot_type = GlobalVariables.RobotType.RK_robot;
      Operation_data_final_table_name = "[SW_ROBOT_OPERATION_DATA].[dbo].[OperationData_RK]";
    }

    /// <summary>
    /// Returns History_parameters for this serial. When Send_query gives null, it sets
    /// Timeout_expired and returns the list as it stood before the call, without reading any rows.
    /// Otherwise it rebuilds the list from the rows and numbers it. An empty result still goes
    /// through parsing, which yields an empty list and leaves Robot_data_exist false.
    /// </summary>
    public override System.Collections.Generic.List<HistoryPatametersType> Get_robot_operations()
    {
      System.Data.DataTable data_table = new System.Data.DataTable();
      // Timeout value handed to Send_query for the history table. Get_near_wire_end_reasons passes
      // 240 for its own lookup query.
      int query_expiration_timeout = 30;

      // Reset first, so a failed or empty query reports no data even when an earlier call on this
      // object found rows.
      Robot_data_exist = false;
      // Doubling each single quote keeps a serial such as A'B inside the SQL string literal as
      // A''B. A null serial is replaced by an empty string before the quotes are doubled.
      string query = "SELECT * FROM " + Operation_data_final_table_name + " Where [Robot Serial Number]= '" + (Robot_serial_number ?? string.Empty).Replace("'", "''") + "'";
      data_table = Manager.Database_api.Send_query(query, query_expiration_timeout);
      // Send_query signals failure with null. That case is recorded as a timeout, not as an empty
      // history, and it returns before parsing.
      if (data_table == null)
      {
        Timeout_expired = true;
        return History_parameters;
      }
      if (data_table.Rows.Count > 0)
        Robot_data_exist = true;
      // Parsing must finish before Clac_sort_id runs, because the sort reorders the list built
      // here by the Id values that Get_operation_id parsed.
      Get_history_raw_data(data_table);
      Clac_sort_id();
      return History_parameters;
    }

    /// <summary>
    /// Replaces Near_wire_end_reasons with a list built from the general near-wire reasons table.
    /// Each entry is tagged as RK, so the Robot_type filter in
    /// Get_operation_timeline_near_wire_following_end_reason matches it. The list needs entries
    /// before rows are parsed, or that getter finds no descriptions.
    /// </summary>
    public override System.Collections.Generic.List<GlobalVariables.HistoryDataNearWireEndReasonsType> Get_near_wire_end_reasons()
    {
      System.Data.DataTable data_table = Manager.Database_api.Send_query("SELECT * FROM [SW_DATA_GENERAL].[dbo].[Edge Near Wire End Reasons]", 240);
      // The new list replaces any earlier one even when the query then fails, so a failed reload
      // leaves the near-wire lookup empty.
      Near_wire_end_reasons = new System.Collections.Generic.List<GlobalVariables.HistoryDataNearWireEndReasonsType>();
      if (data_table == null)
        return Near_wire_end_reasons;
      GlobalVariables.HistoryDataNearWireEndReasonsType near_wire_end_reason;

      foreach (System.Data.DataRow row in data_table.Rows)
      {
        // A new object is created for every row. Reusing one object would make every list entry
        // the same instance, holding the last row's values.
        near_wire_end_reason = new GlobalVariables.HistoryDataNearWireEndReasonsType();
        near_wire_end_reason.Robot_type = GlobalVariables.RobotType.RK_robot;
        // A DBNull id keeps the type's default id. The (int) unbox needs the column to be stored
        // as int; otherwise an InvalidCastException leaves this method, because nothing here
        // catches it.
        if (row["near wire end reason id"] != System.DBNull.Value)
          near_wire_end_reason.End_reason_id = (int)row["near wire end reason id"];
        if (row["near wire end reason description"] != System.DBNull.Value)
          near_wire_end_reason.Description = row["near wire end reason description"].ToString();

        Near_wire_end_reasons.Add(near_wire_end_reason);
      }
      return Near_wire_end_reasons;
    }

    /// <summary>
    /// Sorts the records by Id in descending order, then writes each record's list index into its
    /// Sort_id. The loop stops before index 0, so the first record keeps the Sort_id it already
    /// had. Example: Ids 5, 9, 7 sort to 9, 7, 5, and those records get Sort_id unchanged, 1 and 2.
    /// A record whose operation id failed to parse has Id 0, so it sorts last.
    /// </summary>
    private void Clac_sort_id()
    {
      // OrderByDescending is a stable sort, so records with equal Id keep their row order relative
      // to each other.
      History_parameters = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderByDescending(History_parameters, param => param.Id));

      for (int i = History_parameters.Count - 1; i > 0; i--)
        History_parameters[i].Sort_id = i;
    }

    /// <summary>
    /// Turns a minute count into a DateTime: midnight of the given date plus that many minutes. On
    /// the default date (year 1, January 1), 450 gives 07:30, and 1500 gives 01:00 on January 2, so
    /// "HH:mm" formatting loses the extra day. That default date is DateTime.MinValue, so any
    /// negative count there makes AddMinutes throw ArgumentOutOfRangeException.
    /// </summary>
    private System.DateTime Get_date_time_from_short_value(short time_count, int year = 1, int month = 1, int day = 1)
    {
      System.DateTime date_time = new System.DateTime(year, month, day);
      date_time = date_time.AddMinutes(time_count);

      return date_time;
    }

    /// <summary>
    /// Extracts bits start_index through stop_index, both inclusive: shift right by start_index,
    /// then mask with 2^width - 1. Example: bitmap 180 (binary 1011 0100) with range 4..7 shifts to
    /// 11 and masks with 15, giving 11. Shifting a negative short copies the sign bit downward, but
    /// the mask removes those copies unless the range reaches bit 15.
    /// </summary>
    private int Get_bit_from_short_value(short bitmap, int start_index, int stop_index)
    {
      return (bitmap >> start_index) & ((int)System.Math.Pow(2, (stop_index - start_index + 1)) - 1);
    }

    /// <summary>
    /// Rebuilds History_parameters with one record per row. The call order matters. The start date
    /// and time come before the start time and timeline strings that read them. The go-to-base
    /// start time comes before the mowing duration, the stop time before the operation duration,
    /// and the zone enable flags before every zone setting that checks them.
    /// </summary>
    public virtual System.Collections.Generic.List<HistoryPatametersType> Get_history_raw_data(System.Data.DataTable data_table)
    {
      // A new list on every call, so repeated calls do not add to the records of an earlier call.
      History_parameters = new System.Collections.Generic.List<HistoryPatametersType>();
      foreach (System.Data.DataRow row in data_table.Rows)
      {
        // History_parameter is shared state: every getter called below writes into the record
        // created on this line.
        History_parameter = new HistoryPatametersType();
        // A single try covers all the getters, so the first exception ends parsing for that row.
        // The record is still added with whatever fields were set before the exception, and the
        // next row proceeds normally.
        try
        {
          // Identity fields first: email id, serial, robot clock, total work time, software
          // version and the fixed email source.
          Get_email_id(row);
          Get_robot_serial(row);
          Get_robot_time(row);
          Get_robot_total_work_time(row);
          Get_software_version(row);
          Get_email_source(row);
          // Must run before Get_operation_start_time, Get_operation_timeline_ready,
          // Get_operation_timeline_start_time and the duration getters, which read
          // Operation_start_date_date_time and Mow_start_time.
          Get_operation_date_time_parameters(row);
          Get_operation_id(row);
          Get_active_zone(row);
          Get_operation_date(row);
          Get_operation_start_time(row);
          // The go-to-base reason, start time and duration must come before Get_mowing_duration,
          // Get_operation_timeline_mowing_end_reason and
          // Get_operation_timeline_searching_base_duration, which reuse them.
          Get_go_to_base_reason(row);
          Get_go_to_base_start_time(row);
          Get_go_to_base_duration(row);
          Get_stop_cause(row);
          Get_mowing_duration(row);

          // Timeline block. Get_operation_timeline_stop_time must run before
          // Get_operation_timeline_operation_duration, because the duration subtracts the
          // Operation_stop_time that the stop-time getter sets.
          Get_operation_timeline_ready(row);
          Get_operation_timeline_no_depart_reason(row);
          Get_operation_timeline_start_time(row);
          Get_operation_timeline_active_zone(row);
          Get_operation_timeline_edge_mowing_duration(row);
          Get_operation_timeline_go_to_sub_zone_duration(row);
          Get_operation_timeline_mowing_start_time(row);
          Get_operation_timeline_mowing_duration(row);
          Get_operation_timeline_mowing_end_reason(row);
          Get_operation_timeline_serching_base_start_time(row);
          Get_operation_timeline_near_wire_following_distance(row);
          Get_operation_timeline_stop_time(row);
          Get_operation_timeline_searching_base_duration(row);
          Get_operation_timeline_near_wire_following_end_reason(row);
          Get_operation_timeline_operation_duration(row);

          Get_stop_information_temporary_stop_reason(row);
          Get_stop_information_temporary_stop_duration(row);

          // System-view counters, currents, speeds and tilt angles. Each reads only its own row
          // columns, but a cast failure in any of them still ends the row.
          Get_system_view_mowing_turbo_mode_enable(row);
          Get_system_view_mowing_over_current_event_left(row);
          Get_system_view_mowing_over_current_event_right(row);
          Get_system_view_mowing_over_current_event_total(row);
          Get_system_view_mowing_mow_current_left(row);
          Get_system_view_mowing_mow_current_right(row);
          Get_system_view_mowing_speed_settings_eco(row);
          Get_system_view_mowing_speed_settings_normal(row);
          Get_system_view_drive_over_current_event_left(row);
          Get_system_view_drive_over_current_event_right(row);
          Get_system_view_drive_over_current_event_total(row);
          Get_system_view_drive_current_left(row);
          Get_system_view_drive_current_right(row);
          Get_system_view_wire_no_wire_signal_event(row);
          Get_system_view_front_wheel_drop_off_event_count(row);
          Get_system_view_bumper_front_event_count(row);
          Get_system_view_temperature_charging(row);
          Get_system_view_tilt_avg_angle_vertical(row);
          Get_system_view_tilt_avg_angle_horizontal(row);
          Get_system_view_tilt_abs_angle_vertical(row);
          Get_system_view_tilt_abs_angle_horizontal(row);

          Get_charge_ready_for_operation(row);

          // Zone enable flags come first because every later zone area, hours, distance, frequency
          // and flag getter checks them and writes "-" for a disabled zone.
          Get_settings_zones_enable_main(row);
          Get_settings_zones_enable_sub1(row);
          Get_settings_zones_enable_sub2(row);
          Get_settings_zones_enable_sub3(row);
          Get_settings_zones_enable_sub4(row);
          Get_settings_zones_enable_a(row);
          Get_settings_zones_enable_b(row);
          Get_settings_zones_area_main(row);
          Get_settings_zones_area_sub1(row);
          Get_settings_zones_area_sub2(row);
          Get_settings_zones_area_sub3(row);
          Get_settings_zones_area_sub4(row);
          Get_settings_zones_area_a(row);
          Get_settings_zones_area_b(row);
          Get_settings_zones_base_station_enable_main(row);
          Get_settings_zones_base_station_enable_a(row);
          Get_settings_zones_base_station_enable_b(row);
          Get_settings_zones_edge_enable_main(row);
          Get_settings_zones_edge_enable_a(row);
          Get_settings_zones_edge_enable_b(row);
          Get_settings_zones_distance_sub1(row);
          Get_settings_zones_distance_sub2(row);
          Get_settings_zones_distance_sub3(row);
          Get_settings_zones_distance_sub4(row);
          Get_settings_zones_mowing_hours_main(row);
          Get_settings_zones_mowing_hours_sub1(row);
          Get_settings_zones_mowing_hours_sub2(row);
          Get_settings_zones_mowing_hours_sub3(row);
          Get_settings_zones_mowing_hours_sub4(row);
          Get_settings_zones_mowing_hours_a(row);
          Get_settings_zones_mowing_hours_b(row);
          Get_settings_zones_mowing_hours_required_main(row);
          Get_settings_zones_mowing_hours_required_sub1(row);
          Get_settings_zones_mowing_hours_required_sub2(row);
          Get_settings_zones_mowing_hours_required_sub3(row);
          Get_settings_zones_mowing_hours_required_sub4(row);
          Get_settings_zones_mowing_hours_required_a(row);
          Get_settings_zones_mowing_hours_required_b(row);
          Get_settings_zones_mowing_hours_actual_main(row);
          Get_settings_zones_mowing_hours_actual_sub1(row);
          Get_settings_zones_mowing_hours_actual_sub2(row);
          Get_settings_zones_mowing_hours_actual_sub3(row);
          Get_settings_zones_mowing_hours_actual_sub4(row);
          Get_settings_zones_mowing_hours_actual_a(row);
          Get_settings_zones_mowing_hours_actual_b(row);
          Get_settings_zones_mowing_freq_main(row);
          Get_settings_zones_mowing_freq_a(row);
          Get_settings_zones_mowing_freq_b(row);
          Get_settings_zones_islands_main(row);
          Get_settings_zones_near_wire_follow_main(row);
          Get_settings_zones_near_wire_follow_a(row);
          Get_settings_zones_near_wire_follow_b(row);
          Get_settings_zones_max_distance_main(row);
          Get_settings_zones_max_distance_sub1(row);
          Get_settings_zones_max_distance_sub2(row);
          Get_settings_zones_max_distance_sub3(row);
          Get_settings_zones_max_distance_sub4(row);
          Get_settings_zones_max_distance_a(row);
          Get_settings_zones_max_distance_b(row);
          // General settings, several of which read Param 51 and Param 28, the same columns that
          // zone getters above also decode.
          Get_settings_schedule(row);
          Get_settings_child_lock_enable(row);
          Get_settings_anti_theft_enable(row);
          Get_settings_pin_code(row);
          Get_settings_turbo_mow_enable(row);
          Get_settings_eco_mode_enable(row);
          Get_settings_smart_mow_enable(row);
          Get_settings_signal_type(row);

          // The inactive-day flags use indices 0 to 6 of Param 43. Each inactive-hour window
          // depends on index 15 of Param 44 or Param 46.
          Get_settings_program_schedule_inactive_day_mon(row);
          Get_settings_program_schedule_inactive_day_tue(row);
          Get_settings_program_schedule_inactive_day_wen(row);
          Get_settings_program_schedule_inactive_day_thu(row);
          Get_settings_program_schedule_inactive_day_fri(row);
          Get_settings_program_schedule_inactive_day_sat(row);
          Get_settings_program_schedule_inactive_day_san(row);
          Get_settings_program_schedule_inactive_hours_1_from(row);
          Get_settings_program_schedule_inactive_hours_1_to(row);
          Get_settings_program_schedule_inactive_hours_2_from(row);
          Get_settings_program_schedule_inactive_hours_2_to(row);
        }
        catch (System.Exception) { }

        // Added even when the try block stopped partway through, so a record can have only its
        // earlier fields filled.
        History_parameters.Add(History_parameter);
      }
      return History_parameters;
    }

    /// <summary>
    /// Builds Operation_start_date_date_time from the calendar date of Operation Date plus the hour
    /// and minute of the Param 3 minute count; seconds are always 0. Example: Param 3 = 485 gives
    /// 08:05 on that date, while 1500 gives 01:00 because only Hour and Minute are taken. The value
    /// -1 is excluded and leaves the default DateTime, which later getters treat as unset.
    /// </summary>
    protected void Get_operation_date_time_parameters(System.Data.DataRow row)
    {
      if (row["Operation Date"] != System.DBNull.Value && row["Param 3"] != System.DBNull.Value && (short)row["Param 3"] != -1)
      {
        System.DateTime operation_date = (System.DateTime)row["Operation Date"];
        System.DateTime operation_time = Get_date_time_from_short_value((short)row["Param 3"]);
        History_parameter.Operation_start_date_date_time = new System.DateTime(operation_date.Year, operation_date.Month, operation_date.Day, operation_time.Hour, operation_time.Minute, operation_time.Second);
      }
      // Mow_start_time gets only the Param 94 minute count on year 1, January 1, with no real
      // date. Get_mowing_duration therefore compares times of day only.
      if (row["Param 94"] != System.DBNull.Value && (short)row["Param 94"] != -1)
      {
        History_parameter.Mow_start_time = Get_date_time_from_short_value((short)row["Param 94"]);
      }
    }

    /// <summary>
    /// Sort_id is assigned after all rows are read, in Clac_sort_id, so this per-row override does
    /// nothing.
    /// </summary>
    protected override void Get_sort_id(System.Data.DataRow row) { }
    protected override void Get_operation_mode_id(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Operation_mode_id, row["OperationModeID"]);
    }
    protected override void Get_continue_stage(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Continue_stage, row["ContinueStage"]);
    }
    protected override void Get_operation_stop_reason_id(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Operation_stop_reason_id, row["Operation Stop Reason ID"]);
    }
    protected override void Get_charge_time_sort_id(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Charge_time_sort_id, row["ChargeTimeSortID"]);
    }
    protected override void Get_operation_start_from_base(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Operation_start_from_base, row["Operation Start From Base"]);
    }
    protected override void Get_operation_start_automatic(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Operation_start_automatic, row["Operation Start Automatic"]);
    }
    protected override void Get_base_depart_disable_short_reason(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Base_depart_disable_short_reason, row["Base Depart Disable Short Reason"]);
    }
    protected override void Get_edge_mow_time(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Edge_mow_time, row["Edge Mow Time"]);
    }
    protected override void Get_mowing_duration_without_conditions(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Mowing_duration_without_conditions, row["Mowing duration without conditions"]);
    }
    protected override void Get_average_operation_current(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Average_operation_current, row["Average operation current"]);
    }
    protected override void Get_mow_stop_time(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Mow_stop_time, row["Mow Stop time"]);
    }
    protected override void Get_searching_base_laps(System.Data.DataRow row)
    {
      Manager.Get_object_value(ref History_parameter.Searching_base_laps, row["Searching base laps"]);
    }
    /// <summary>
    /// The serial is taken from the row rather than from the constructor argument, so each record
    /// reflects what the table stored.
    /// </summary>
    protected override void Get_robot_serial(System.Data.DataRow row)
    {
      History_parameter.Robot_serial_number = Get_parameter_value<object>(row["Robot Serial Number"]);
    }
    /// <summary>
    /// Runs only when model id is not DBNull, and the (int) unbox needs an int column. The id and
    /// Robot_type are passed to GlobalFunctions.Convert_robot_software_version_to_string, whose
    /// result becomes Robot_model.
    /// </summary>
    protected override void Get_robot_model(System.Data.DataRow row)
    {
      if (row["model id"] != System.DBNull.Value)
        History_parameter.Robot_model = GlobalFunctions.Convert_robot_software_version_to_string((int)row["model id"], Robot_type);
    }
    /// <summary>
    /// Time is a count of seconds added to year 1, January 1 at midnight. Only the hour and minute
    /// survive "HH:mm", so 3700 seconds gives 01:01 and values past one day wrap. The (long) unbox
    /// needs a bigint column, or the row's remaining getters are skipped.
    /// </summary>
    protected override void Get_robot_time(System.Data.DataRow row)
    {
      if (row["Time"] != System.DBNull.Value)
      {
        System.DateTime robot_time = new System.DateTime();
        robot_time = robot_time.AddSeconds((long)row["Time"]);
        History_parameter.Robot_time = robot_time.ToString("HH:mm");
      }
    }

    /// <summary>
    /// Param 54 is the high 16 bits and Param 55 the low 16 bits of a seconds count. The low half
    /// is recast to ushort so that a negative short contributes 32768 to 65535 instead of
    /// sign-extending over the high half. Example: 1 and -32768 combine to 65536 + 32768 = 98304
    /// seconds, which is 1 day 03:18:24 and is shown as 03:18.
    /// </summary>
    protected override void Get_robot_total_work_time(System.Data.DataRow row)
    {
      if (row["Param 54"] != System.DBNull.Value && row["Param 55"] != System.DBNull.Value)
      {
        int time_identifier = ((short)row["Param 54"] << 16) | (ushort)(short)row["Param 55"];
        // A total of zero or less, which is the case whenever the high half is negative, leaves
        // Total_work_time unset.
        if (time_identifier > 0)
        {
          System.DateTime robot_total_work_time = new System.DateTime();
          robot_total_work_time = robot_total_work_time.AddSeconds(time_identifier);
          History_parameter.Total_work_time = robot_total_work_time.ToString("HH:mm");
        }
      }
    }

    protected override void Get_software_version(System.Data.DataRow row)
    {
      History_parameter.Software_version = Get_parameter_value<object>(row["Software Version"]);
    }

    /// <summary>
    /// Formats LastUpdateVer as a date only, through Get_time_from_datetime.
    /// </summary>
    protected override void Get_last_software_update(System.Data.DataRow row)
    {
      History_parameter.Last_software_update = Get_time_from_datetime(row["LastUpdateVer"], "dd/MM/yyyy");
    }

    /// <summary>
    /// Every RK record reports GSM as its source, whatever the row contains.
    /// </summary>
    protected override void Get_email_source(System.Data.DataRow row)
    {
      History_parameter.Email_source = "GSM";
    }
    /// <summary>
    /// Operation_id keeps the text form. Id receives its integer value, which Clac_sort_id sorts
    /// on; int.TryParse writes 0 to Id when the text is not an integer.
    /// </summary>
    protected override void Get_operation_id(System.Data.DataRow row)
    {
      History_parameter.Operation_id = Get_parameter_value<object>(row["Operation id"]);
      int.TryParse(History_parameter.Operation_id, out History_parameter.Id);
    }
    protected override void Get_charging_duration(System.Data.DataRow row) { }
    /// <summary>
    /// Charging_current and Charge_stage1_avg_current both read "Fast charging average current"
    /// with the same argument 2.
    /// </summary>
    protected override void Get_charging_current(System.Data.DataRow row)
    {
      History_parameter.Charging_current = Get_parameter_value<object>(row["Fast charging average current"], 2);
    }
    /// <summary>
    /// Param 8 is cast to the Zones enum, and the member name is shown with underscores turned into
    /// spaces. A value with no matching enum member prints as its number. Active_zone_id keeps the
    /// raw value.
    /// </summary>
    protected override void Get_active_zone(System.Data.DataRow row)
    {
      if (row["Param 8"] != System.DBNull.Value)
      {
        History_parameter.Active_zone = ((GlobalVariables.Zones)(short)row["Param 8"]).ToString().Replace('_', ' ');
        Manager.Get_object_value(ref History_parameter.Active_zone_id, row["Param 8"]);
      }
    }
    /// <summary>
    /// A DBNull Operation Date leaves Operation_date unset. Otherwise it is formatted as a date
    /// only.
    /// </summary>
    protected override void Get_operation_date(System.Data.DataRow row)
    {
      if (row["Operation Date"] != System.DBNull.Value)
      {
        History_parameter.Operation_date = Get_time_from_datetime(row["Operation Date"], "dd/MM/yyyy");
      }
    }
    /// <summary>
    /// Reads Operation_start_date_date_time set by Get_operation_date_time_parameters. If that
    /// getter skipped the value, the default DateTime formats as 00:00.
    /// </summary>
    protected override void Get_operation_start_time(System.Data.DataRow row)
    {
      History_parameter.Operation_start_time = History_parameter.Operation_start_date_date_time.ToString("HH:mm");
    }
    /// <summary>
    /// The mowing duration is the time-of-day gap from mow start to base search start. Both must
    /// differ from the default DateTime, which marks a value as unset; otherwise the field is
    /// emptied. Example: mow start 540 minutes (09:00) and base search 630 (10:30) give 01:30.
    /// </summary>
    protected override void Get_mowing_duration(System.Data.DataRow row)
    {
      if (History_parameter.Go_to_base_start_time_date_time != new System.DateTime() && History_parameter.Mow_start_time != new System.DateTime())
        History_parameter.Mowing_duration = (History_parameter.Go_to_base_start_time_date_time.TimeOfDay - History_parameter.Mow_start_time.TimeOfDay).ToString("hh\\:mm");
      else
        History_parameter.Mowing_duration = string.Empty;
    }
    /// <summary>
    /// Param 5 is looked up in Stop_reasons for this robot type. A match shows "[id] - " followed
    /// by the reason's user message, and an unknown id shows just the number.
    /// Get_operation_timeline_mowing_end_reason later copies this string.
    /// </summary>
    protected override void Get_go_to_base_reason(System.Data.DataRow row)
    {
      if (row["Param 5"] != System.DBNull.Value)
      {
        int stop_reason_id = (short)row["Param 5"];
        GlobalVariables.RobotStopReasonsType found_reason = Stop_reasons.Find(stop_reason => stop_reason.Robot_type == Robot_type && stop_reason.Stop_reason_id == stop_reason_id);
        if (found_reason != null)
          History_parameter.Go_to_base_reason = "[" + stop_reason_id.ToString() + "] - " + found_reason.User_message;
        else
          History_parameter.Go_to_base_reason = stop_reason_id.ToString();
      }
    }
    /// <summary>
    /// The value 65535 is excluded. The same minute count becomes both an "HH:mm" string and a
    /// DateTime on year 1, January 1; for example, 630 gives 10:30. The int is recast to short, so
    /// counts above 32767 wrap to negative (40000 becomes -25536) and make AddMinutes throw. The
    /// (int) unbox needs an int column.
    /// </summary>
    protected override void Get_go_to_base_start_time(System.Data.DataRow row)
    {
      if (row["Base Search Start Time"] != System.DBNull.Value && (int)row["Base Search Start Time"] != 65535)
      {
        History_parameter.Go_to_base_start_time = Get_time_from_minutes_interval(row["Base Search Start Time"], "HH:mm");
        History_parameter.Go_to_base_start_time_date_time = Get_date_time_from_short_value((short)(int)row["Base Search Start Time"]);
      }
    }
    /// <summary>
    /// Param 4 holds the stop minute count; -1 is excluded. The span is the Param 4 DateTime minus
    /// Go_to_base_start_time_date_time, and both sit on year 1, January 1. It therefore reduces to
    /// stop minutes minus base-search minutes: 700 (11:40) minus 630 (10:30) gives 01:10. If no
    /// base search start was read, the default DateTime makes the span the whole stop time.
    /// </summary>
    protected override void Get_go_to_base_duration(System.Data.DataRow row)
    {
      if (row["Param 4"] != System.DBNull.Value && (short)row["Param 4"] != -1)
      {
        System.DateTime go_to_base_duration = Get_date_time_from_short_value((short)row["Param 4"]);
        go_to_base_duration.AddYears(History_parameter.Go_to_base_start_time_date_time.Year);
        go_to_base_duration.AddMonths(History_parameter.Go_to_base_start_time_date_time.Month);
        go_to_base_duration.AddDays(History_parameter.Go_to_base_start_time_date_time.Day);
        System.TimeSpan span = go_to_base_duration - History_parameter.Go_to_base_start_time_date_time;
        History_parameter.Go_to_base_duration = span.ToString("hh\\:mm");
      }
    }
    /// <summary>
    /// The same lookup as the go-to-base reason, but on Param 6. A match also fills
    /// Stop_cause_description and Stop_information_stop_reason with the reason's description.
    /// Without a match, Stop_cause and Stop_information_stop_reason both get the bare number, and
    /// Stop_cause_description is left as it was.
    /// </summary>
    protected override void Get_stop_cause(System.Data.DataRow row)
    {
      if (row["Param 6"] != System.DBNull.Value)
      {
        int stop_cause = (short)row["Param 6"];
        GlobalVariables.RobotStopReasonsType found_reason = Stop_reasons.Find(stop_reason => stop_reason.Robot_type == Robot_type && stop_reason.Stop_reason_id == stop_cause);
        if (found_reason != null)
        {
          History_parameter.Stop_cause = "[" + stop_cause.ToString() + "] - " + found_reason.User_message;
          History_parameter.Stop_cause_description = found_reason.Stop_reason_descripition;
          History_parameter.Stop_information_stop_reason = found_reason.Stop_reason_descripition;
        }
        else
        {
          History_parameter.Stop_cause = stop_cause.ToString();
          History_parameter.Stop_information_stop_reason = stop_cause.ToString();
        }
      }
    }
    /// <summary>
    /// RoleIDx selects an image of type Operation_status through Get_image. The (int) unbox needs
    /// an int column.
    /// </summary>
    protected override void Get_alert_icon(System.Data.DataRow row)
    {
      if (row["RoleIDx"] != System.DBNull.Value)
        History_parameter.Alert_image_path = Get_image(GlobalVariables.ImageType.Operation_status, (int)row["RoleIDx"]);
    }
    protected override void Get_alert_id(System.Data.DataRow row)
    {
      if (row["RoleIDx"] != System.DBNull.Value)
        History_parameter.Alert_id = (int)row["RoleIDx"];
    }
    /// <summary>
    /// Keeps both a "dd/MM/yyyy HH:mm" string and the DateTime value for the stage 1 start.
    /// </summary>
    protected override void Get_charge_stage1_start_time(System.Data.DataRow row)
    {
      History_parameter.Charge_stage1_start_time = Get_time_from_datetime(row["Charge Stage 1 Start Time"], "dd/MM/yyyy HH:mm");
      Manager.Get_object_value(ref History_parameter.Charge_stage1_start_time_date_time, row["Charge Stage 1 Start Time"]);
    }
    protected override void Get_charge_stage1_capacity_start(System.Data.DataRow row)
    {
      History_parameter.Charge_stage1_capacity_start = Get_parameter_value<object>(row["Charge Stage 1 Battery Capacity Start"], 2);
    }
    protected override void Get_charge_stage1_avg_current(System.Data.DataRow row)
    {
      History_parameter.Charge_stage1_avg_current = Get_parameter_value<object>(row["Fast charging average current"], 2);
    }
    protected override void Get_charge_stage1_min_cell_volltage(System.Data.DataRow row)
    {
      History_parameter.Charge_stage1_min_cell_volltage = Get_parameter_value<object>(row["Charge Stage 1 Cell Volt Min"], 2);
    }
    /// <summary>
    /// The stage 1 duration and the summary duration both come from "Charge Stage 2-1 Start Time",
    /// through the minutes helper.
    /// </summary>
    protected override void Get_charge_stage1_duration(System.Data.DataRow row)
    {
      History_parameter.Charge_stage1_duration = Get_time_from_minutes_interval(row["Charge Stage 2-1 Start Time"], "HH:mm");
    }
    protected override void Get_charge_stage2_start_time(System.Data.DataRow row)
    {
      History_parameter.Charge_stage2_start_time = Get_time_from_datetime(row["Charge Stage 2 Start Time"], "dd/MM/yyyy HH:mm");
    }
    /// <summary>
    /// The stage 2 starting capacity reads the stage 1 ending capacity column, and the stage 3
    /// starting capacity reads the stage 2 ending column.
    /// </summary>
    protected override void Get_charge_stage2_capacity_start(System.Data.DataRow row)
    {
      History_parameter.Charge_stage2_capacity_start = Get_parameter_value<object>(row["Charge Stage 1 Battery Capacity End"], 2);
    }
    protected override void Get_charge_stage2_duration(System.Data.DataRow row)
    {
      History_parameter.Charge_stage2_duration = Get_time_from_minutes_interval(row["Charge Stage 3-2 Start Time"], "HH:mm");
    }
    protected override void Get_charge_stage3_start_time(System.Data.DataRow row)
    {
      History_parameter.Charge_stage3_start_time = Get_time_from_datetime(row["Charge Stage 3 Start Time"], "dd/MM/yyyy HH:mm");
    }
    protected override void Get_charge_stage3_capacity_start(System.Data.DataRow row)
    {
      History_parameter.Charge_stage3_capacity_start = Get_parameter_value<object>(row["Charge Stage 2 Battery Capacity End"], 2);
    }
    /// <summary>
    /// The stage 3 duration comes from the "Balancing duration" column.
    /// </summary>
    protected override void Get_charge_stage3_duration(System.Data.DataRow row)
    {
      History_parameter.Charge_stage3_duration = Get_time_from_minutes_interval(row["Balancing duration"], "HH:mm");
    }
    protected override void Get_charge_summery_duration(System.Data.DataRow row)
    {
      History_parameter.Charge_summery_duration = Get_time_from_minutes_interval(row["Charge Stage 2-1 Start Time"], "HH:mm");
    }
    protected override void Get_charge_summery_capacity(System.Data.DataRow row)
    {
      History_parameter.Charge_summery_capacity = Get_parameter_value<object>(row["Charged capacity"]);
    }
    protected override void Get_charge_power_supply_voltage(System.Data.DataRow row)
    {
      History_parameter.Charge_power_supply_voltage = Get_parameter_value<object>(row["Power Supply Voltage"]);
    }
    /// <summary>
    /// Param 97 is read here through Get_time_from_datetime. Get_operation_timeline_ready reads the
    /// same column as a short minute count.
    /// </summary>
    protected override void Get_charge_ready_for_operation(System.Data.DataRow row)
    {
      History_parameter.Charge_ready_for_operation = Get_time_from_datetime(row["Param 97"], "dd/MM/yyyy HH:mm");
      Manager.Get_object_value(ref History_parameter.Charge_ready_for_operation_date_time, row["Param 97"]);
    }
    /// <summary>
    /// Cell voltages at operation start, one column per cell, each passed with argument 2, like the
    /// go-to-base and stop groups that follow.
    /// </summary>
    protected override void Get_battery_cells_operation_start_cell1(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_start_cell1 = Get_parameter_value<object>(row["Battery Cell 1 Volt Operation Start"], 2);
    }
    protected override void Get_battery_cells_operation_start_cell2(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_start_cell2 = Get_parameter_value<object>(row["Battery Cell 2 Volt Operation Start"], 2);
    }
    protected override void Get_battery_cells_operation_start_cell3(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_start_cell3 = Get_parameter_value<object>(row["Battery Cell 3 Volt Operation Start"], 2);
    }
    protected override void Get_battery_cells_operation_start_cell4(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_start_cell4 = Get_parameter_value<object>(row["Battery Cell 4 Volt Operation Start"], 2);
    }
    protected override void Get_battery_cells_operation_start_cell5(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_start_cell5 = Get_parameter_value<object>(row["Battery Cell 5 Volt Operation Start"], 2);
    }
    protected override void Get_battery_cells_operation_start_cell6(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_start_cell6 = Get_parameter_value<object>(row["Battery Cell 6 Volt Operation Start"], 2);
    }
    protected override void Get_battery_cells_operation_start_cell7(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_start_cell7 = Get_parameter_value<object>(row["Battery Cell 7 Volt Operation Start"], 2);
    }
    protected override void Get_battery_cells_operation_start_cell8(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_start_cell8 = Get_parameter_value<object>(row["Battery Cell 8 Volt Operation Start"], 2);
    }
    /// <summary>
    /// Go-to-base cell 1 reads "Battery Cell 1 Volt Operation GoTo Base". Cells 2 to 8 read columns
    /// named "Battery Cell 1-N Volt Operation GoTo Base", where N is the cell number.
    /// </summary>
    protected override void Get_battery_cells_go_to_base_cell1(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_go_to_base_cell1 = Get_parameter_value<object>(row["Battery Cell 1 Volt Operation GoTo Base"], 2);
    }
    protected override void Get_battery_cells_go_to_base_cell2(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_go_to_base_cell2 = Get_parameter_value<object>(row["Battery Cell 1-2 Volt Operation GoTo Base"], 2);
    }
    protected override void Get_battery_cells_go_to_base_cell3(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_go_to_base_cell3 = Get_parameter_value<object>(row["Battery Cell 1-3 Volt Operation GoTo Base"], 2);
    }
    protected override void Get_battery_cells_go_to_base_cell4(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_go_to_base_cell4 = Get_parameter_value<object>(row["Battery Cell 1-4 Volt Operation GoTo Base"], 2);
    }
    protected override void Get_battery_cells_go_to_base_cell5(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_go_to_base_cell5 = Get_parameter_value<object>(row["Battery Cell 1-5 Volt Operation GoTo Base"], 2);
    }
    protected override void Get_battery_cells_go_to_base_cell6(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_go_to_base_cell6 = Get_parameter_value<object>(row["Battery Cell 1-6 Volt Operation GoTo Base"], 2);
    }
    protected override void Get_battery_cells_go_to_base_cell7(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_go_to_base_cell7 = Get_parameter_value<object>(row["Battery Cell 1-7 Volt Operation GoTo Base"], 2);
    }
    protected override void Get_battery_cells_go_to_base_cell8(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_go_to_base_cell8 = Get_parameter_value<object>(row["Battery Cell 1-8 Volt Operation GoTo Base"], 2);
    }
    protected override void Get_battery_cells_operation_stop_cell1(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_stop_cell1 = Get_parameter_value<object>(row["Battery Cell 1 Volt Operation Stop"], 2);
    }
    protected override void Get_battery_cells_operation_stop_cell2(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_stop_cell2 = Get_parameter_value<object>(row["Battery Cell 2 Volt Operation Stop"], 2);
    }
    protected override void Get_battery_cells_operation_stop_cell3(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_stop_cell3 = Get_parameter_value<object>(row["Battery Cell 3 Volt Operation Stop"], 2);
    }
    protected override void Get_battery_cells_operation_stop_cell4(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_stop_cell4 = Get_parameter_value<object>(row["Battery Cell 4 Volt Operation Stop"], 2);
    }
    protected override void Get_battery_cells_operation_stop_cell5(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_stop_cell5 = Get_parameter_value<object>(row["Battery Cell 5 Volt Operation Stop"], 2);
    }
    protected override void Get_battery_cells_operation_stop_cell6(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_stop_cell6 = Get_parameter_value<object>(row["Battery Cell 6 Volt Operation Stop"], 2);
    }
    protected override void Get_battery_cells_operation_stop_cell7(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_stop_cell7 = Get_parameter_value<object>(row["Battery Cell 7 Volt Operation Stop"], 2);
    }
    protected override void Get_battery_cells_operation_stop_cell8(System.Data.DataRow row)
    {
      History_parameter.Battery_cells_operation_stop_cell8 = Get_parameter_value<object>(row["Battery Cell 8 Volt Operation Stop"], 2);
    }
    /// <summary>
    /// The starting battery voltage reads "Charge Battery Volt Max" with argument 1, unlike the
    /// capacity getters below, which pass 2.
    /// </summary>
    protected override void Get_charging_operation_battery_voltage_start(System.Data.DataRow row)
    {
      History_parameter.Charging_operation_battery_voltage_start = Get_parameter_value<object>(row["Charge Battery Volt Max"], 1);
    }
    protected override void Get_charging_operation_battery_capacity_start(System.Data.DataRow row)
    {
      History_parameter.Charging_operation_battery_capacity_start = Get_parameter_value<object>(row["Operation Battery Capacity Start"], 2);
    }
    protected override void Get_charging_operation_battery_capacity_end(System.Data.DataRow row)
    {
      History_parameter.Charging_operation_battery_capacity_end = Get_parameter_value<object>(row["Operation Battery Capacity Stop"], 2);
    }
    protected override void Get_charging_operation_battery_cycle_number(System.Data.DataRow row)
    {
      History_parameter.Charging_operation_battery_cycle_number = Get_parameter_value<object>(row["Battery Cycle Number"]);
    }
    /// <summary>
    /// Places the Param 97 minute count on the operation start date, so 1110 minutes gives that day
    /// at 18:30; -1 is excluded. Counts of 1440 or more roll into the following day. If
    /// Operation_start_date_date_time was not set, year 1, January 1 is used.
    /// </summary>
    protected override void Get_operation_timeline_ready(System.Data.DataRow row)
    {
      if (row["Param 97"] != System.DBNull.Value && (short)row["Param 97"] != -1)
      {
        System.DateTime operation_date = History_parameter.Operation_start_date_date_time;
        History_parameter.Operation_timeline_ready = Get_date_time_from_short_value((short)row["Param 97"], operation_date.Year, operation_date.Month, operation_date.Day).ToString("dd/MM/yyyy HH:mm");
      }
    }
    /// <summary>
    /// Param 7 is matched against Departure_disable_reasons by id only. Unlike the stop reason
    /// lookups, there is no Robot_type filter. Unknown ids show as their number.
    /// </summary>
    protected override void Get_operation_timeline_no_depart_reason(System.Data.DataRow row)
    {
      if (row["Param 7"] != System.DBNull.Value)
      {
        int disable_reason_id = (short)row["Param 7"];
        GlobalVariables.HistoryDataDepartureDisableReasonsType disable_reason = Departure_disable_reasons.Find(reason => reason.Disable_reason_id == disable_reason_id);
        if (disable_reason != null)
          History_parameter.Operation_timeline_no_depart_reason = disable_reason.Disable_reason_description;
        else
          History_parameter.Operation_timeline_no_depart_reason = disable_reason_id.ToString();
      }

    }
    /// <summary>
    /// The timeline start reuses the combined start DateTime, showing both date and time.
    /// </summary>
    protected override void Get_operation_timeline_start_time(System.Data.DataRow row)
    {
      History_parameter.Operation_timeline_start_time = History_parameter.Operation_start_date_date_time.ToString("dd/MM/yyyy HH:mm");
    }
    /// <summary>
    /// The same enum-name step as Get_active_zone, without storing the id.
    /// </summary>
    protected override void Get_operation_timeline_active_zone(System.Data.DataRow row)
    {
      if (row["Param 8"] != System.DBNull.Value)
      {
        History_parameter.Operation_timeline_active_zone = ((GlobalVariables.Zones)(short)row["Param 8"]).ToString().Replace('_', ' ');
      }
    }
    /// <summary>
    /// Param 79 is read here as a minute count, while Get_settings_zones_islands_main reads bit 3
    /// of the same column. Durations of 24 hours or more wrap in "HH:mm"; -1 is excluded.
    /// </summary>
    protected override void Get_operation_timeline_edge_mowing_duration(System.Data.DataRow row)
    {
      if (row["Param 79"] != System.DBNull.Value && (short)row["Param 79"] != -1)
        History_parameter.Operation_timeline_edge_mowing_duration = Get_date_time_from_short_value((short)row["Param 79"]).ToString("HH:mm");
    }
    /// <summary>
    /// Param 93 is a minute count shown as "HH:mm", with -1 excluded.
    /// </summary>
    protected override void Get_operation_timeline_go_to_sub_zone_duration(System.Data.DataRow row)
    {
      if (row["Param 93"] != System.DBNull.Value && (short)row["Param 93"] != -1)
        History_parameter.Operation_timeline_go_to_sub_zone_duration = Get_date_time_from_short_value((short)row["Param 93"]).ToString("HH:mm");
    }
    /// <summary>
    /// Param 94 is the same minute count that Get_operation_date_time_parameters stores as
    /// Mow_start_time.
    /// </summary>
    protected override void Get_operation_timeline_mowing_start_time(System.Data.DataRow row)
    {
      if (row["Param 94"] != System.DBNull.Value && (short)row["Param 94"] != -1)
        History_parameter.Operation_timeline_mowing_start_time = Get_date_time_from_short_value((short)row["Param 94"]).ToString("HH:mm");
    }
    /// <summary>
    /// Param 11 goes through the minutes helper, with no DBNull or -1 check here.
    /// </summary>
    protected override void Get_operation_timeline_mowing_duration(System.Data.DataRow row)
    {
      History_parameter.Operation_timeline_mowing_duration = Get_time_from_minutes_interval(row["Param 11"], "HH:mm");
    }
    /// <summary>
    /// Copies Go_to_base_reason, so Get_go_to_base_reason must run first; otherwise the field's
    /// current value is copied.
    /// </summary>
    protected override void Get_operation_timeline_mowing_end_reason(System.Data.DataRow row)
    {
      History_parameter.Operation_timeline_mowing_end_reason = History_parameter.Go_to_base_reason;
    }
    /// <summary>
    /// The same column as Get_go_to_base_start_time, but without its 65535 check.
    /// </summary>
    protected override void Get_operation_timeline_serching_base_start_time(System.Data.DataRow row)
    {
      History_parameter.Operation_timeline_serching_base_start_time = Get_time_from_minutes_interval(row["Base Search Start Time"], "HH:mm");
    }
    /// <summary>
    /// Bits 4 to 7 of Param 53 give a value from 0 to 15, stored both as text and as a number.
    /// Example: Param 53 = 0x35 shifts right by 4 to 3 and masks to 3.
    /// </summary>
    protected override void Get_operation_timeline_near_wire_following_distance(System.Data.DataRow row)
    {
      if (row["Param 53"] != System.DBNull.Value)
      {
        History_parameter.Operation_timeline_near_wire_following_distance = Get_bit_from_short_value((short)row["Param 53"], 4, 7).ToString();
        History_parameter.Near_wire_following_distance = Get_bit_from_short_value((short)row["Param 53"], 4, 7);
      }
    }
    /// <summary>
    /// Copies Go_to_base_duration, so Get_go_to_base_duration must run first.
    /// </summary>
    protected override void Get_operation_timeline_searching_base_duration(System.Data.DataRow row)
    {
      History_parameter.Operation_timeline_searching_base_duration = History_parameter.Go_to_base_duration;

    }
    /// <summary>
    /// The to-wire and on-wire search durations each come from their own named column, through the
    /// minutes helper.
    /// </summary>
    protected override void Get_operation_timeline_searching_base_duration_to_wire(System.Data.DataRow row)
    {
      History_parameter.Operation_timeline_searching_base_duration_to_wire = Get_time_from_minutes_interval(row["Searching base to wire duration"], "HH:mm");
    }
    protected override void Get_operation_timeline_searching_base_duration_on_wire(System.Data.DataRow row)
    {
      History_parameter.Operation_timeline_searching_base_duration_on_wire = Get_time_from_minutes_interval(row["GoTo Base Follow Wire Time"], "HH:mm");
    }
    /// <summary>
    /// Param 98 is matched in Near_wire_end_reasons by robot type and id. Only a match sets the
    /// description; otherwise the field stays as it was. The list is filled by
    /// Get_near_wire_end_reasons.
    /// </summary>
    protected override void Get_operation_timeline_near_wire_following_end_reason(System.Data.DataRow row)
    {
      if (row["Param 98"] != System.DBNull.Value)
      {
        GlobalVariables.HistoryDataNearWireEndReasonsType end_reason = Near_wire_end_reasons.Find(reason => reason.Robot_type == Robot_type && reason.End_reason_id == (short)row["Param 98"]);
        if (end_reason != null)
          History_parameter.Operation_timeline_near_wire_following_end_reason = end_reason.Description;
      }
    }
    /// <summary>
    /// The Param 4 minute count feeds two "HH:mm" strings and Operation_stop_time on year 1,
    /// January 1; -1 is excluded. Get_operation_timeline_operation_duration subtracts from
    /// Operation_stop_time.
    /// </summary>
    protected override void Get_operation_timeline_stop_time(System.Data.DataRow row)
    {
      if (row["Param 4"] != System.DBNull.Value && (short)row["Param 4"] != -1)
      {
        History_parameter.Stop_information_stop_time = Get_time_from_minutes_interval(row["Param 4"], "HH:mm");
        History_parameter.Operation_timeline_stop_time = Get_time_from_minutes_interval(row["Param 4"], "HH:mm");
        History_parameter.Operation_stop_time = Get_date_time_from_short_value((short)row["Param 4"]);
      }
    }
    /// <summary>
    /// The time-of-day difference between stop and start; dates play no part. Example: start 08:05
    /// and stop 11:40 give 03:35. If either value was never set, its default DateTime contributes
    /// 00:00.
    /// </summary>
    protected override void Get_operation_timeline_operation_duration(System.Data.DataRow row)
    {
      History_parameter.Operation_timeline_operation_duration = (History_parameter.Operation_stop_time.TimeOfDay - History_parameter.Operation_start_date_date_time.TimeOfDay).ToString("hh\\:mm");
    }
    /// <summary>
    /// The wire-following distance, quarters and time getters copy the Edge columns; only the total
    /// time passes argument 2.
    /// </summary>
    protected override void Get_wire_following_edge_distance(System.Data.DataRow row)
    {
      History_parameter.Wire_following_edge_distance = Get_parameter_value<object>(row["Edge Distance"]);
    }
    protected override void Get_wire_following_on_wire_edge_distance(System.Data.DataRow row)
    {
      History_parameter.Wire_following_on_wire_edge_distance = Get_parameter_value<object>(row["Edge Distance Accumulate"]);
    }
    protected override void Get_wire_following_edge_quarters(System.Data.DataRow row)
    {
      History_parameter.Wire_following_edge_quarters = Get_parameter_value<object>(row["Edge Quarter"]);
    }
    protected override void Get_wire_following_total_time(System.Data.DataRow row)
    {
      History_parameter.Wire_following_total_time = Get_parameter_value<object>(row["Edge Time"], 2);
    }
    /// <summary>
    /// Turns a string of '0' and '1' characters into a comma-separated list of reason texts from
    /// Manager.Get_Robot_edge_end_reasons. Reason numbers that return an empty text are skipped.
    /// </summary>
    protected override void Get_wire_following_end_reason(System.Data.DataRow row)
    {
      string edge_end_reason = string.Empty;
      if (row["Edge End Reason Binary"] != null)
      {
        // A DBNull cell becomes an empty string here, so the loop runs zero times and the result
        // is empty.
        char[] char_array = row["Edge End Reason Binary"].ToString().ToArray<char>();
        // Positions are counted from the right: index i maps to reason number Count - i, so the
        // last character is reason 1. Example: "101" sets reason 1 (index 2) and reason 3 (index
        // 0), in that order.
        for (int i = char_array.Count() - 1; i >= 0; i--)
        {
          if (char_array[i] == '1' && Manager.Get_Robot_edge_end_reasons(char_array.Count() - i) != string.Empty)
            edge_end_reason += Manager.Get_Robot_edge_end_reasons(char_array.Count() - i) + ", ";
        }
        // Drops the trailing comma and space left after the last appended reason.
        if (edge_end_reason != string.Empty)
          edge_end_reason = edge_end_reason.Remove(edge_end_reason.Length - 2);
      }
      History_parameter.Wire_following_end_reason = edge_end_reason;
    }
    /// <summary>
    /// Writes the same field that Get_stop_cause sets, so whichever of the two runs last decides
    /// its value.
    /// </summary>
    protected override void Get_stop_information_stop_reason(System.Data.DataRow row)
    {
      History_parameter.Stop_information_stop_reason = Get_parameter_value<object>(row["Operation Stop Reason Short Msg"]);
    }
    protected override void Get_stop_information_timing(System.Data.DataRow row)
    {
      History_parameter.Stop_information_timing = Get_parameter_value<object>(row["Operation Stop Event Type 1 ID"]);
    }
    /// <summary>
    /// The temporary stop reason comes from Param 180, and its duration from Param 95 through the
    /// hour-interval helper.
    /// </summary>
    protected override void Get_stop_information_temporary_stop_reason(System.Data.DataRow row)
    {
      History_parameter.Stop_information_temporary_stop_reason = Get_parameter_value<object>(row["Param 180"]);
    }
    protected override void Get_stop_information_temporary_stop_duration(System.Data.DataRow row)
    {
      History_parameter.Stop_information_temporary_stop_duration = Get_time_from_hour_interval(row["Param 95"], "HH:mm");
    }
    /// <summary>
    /// Any nonzero Param 105 counts as enabled. The same column also drives
    /// Settings_turbo_mow_enable.
    /// </summary>
    protected override void Get_system_view_mowing_turbo_mode_enable(System.Data.DataRow row)
    {
      if (row["Param 105"] != System.DBNull.Value)
        History_parameter.System_view_mowing_turbo_mode_enable = ((short)row["Param 105"] == 0 ? 0 : 1) != 0;
    }
    protected override void Get_system_view_mowing_over_current_event_left(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_over_current_event_left = Get_parameter_value<object>(row["Param 209"]);
    }
    protected override void Get_system_view_mowing_over_current_event_right(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_over_current_event_right = Get_parameter_value<object>(row["Param 210"]);
    }
    /// <summary>
    /// Sums the left and right mow over-current counts from Param 209 and Param 210 in an int,
    /// treating DBNull as 0. For example, 3 and 4 give "7". Two shorts cannot overflow an int.
    /// </summary>
    protected override void Get_system_view_mowing_over_current_event_total(System.Data.DataRow row)
    {
      int system_view_mowing_over_current_event_total = 0;
      if (row["Param 209"] != System.DBNull.Value)
        system_view_mowing_over_current_event_total += (short)row["Param 209"];
      if (row["Param 210"] != System.DBNull.Value)
        system_view_mowing_over_current_event_total += (short)row["Param 210"];
      History_parameter.System_view_mowing_over_current_event_total = system_view_mowing_over_current_event_total.ToString();
    }
    /// <summary>
    /// The overheat counts come from named columns, and the total has its own column rather than
    /// being summed.
    /// </summary>
    protected override void Get_system_view_mowing_over_heat_event_left(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_over_heat_event_left = Get_parameter_value<object>(row["Mow Left Overheat Events"]);
    }
    protected override void Get_system_view_mowing_over_heat_event_right(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_over_heat_event_right = Get_parameter_value<object>(row["Mow Right Overheat Events"]);
    }
    protected override void Get_system_view_mowing_over_heat_event_total(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_over_heat_event_total = Get_parameter_value<object>(row["Mow Overheat Events"]);
    }
    protected override void Get_system_view_mowing_mow_current_left(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_mow_current_left = Get_parameter_value<object>(row["Param 181"]);
    }
    protected override void Get_system_view_mowing_mow_current_right(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_mow_current_right = Get_parameter_value<object>(row["Param 182"]);
    }
    protected override void Get_system_view_mowing_mowing_speed_left(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_speed_left = Get_parameter_value<object>(row["Mow Left Speed"]);
    }
    protected override void Get_system_view_mowing_mowing_speed_right(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_speed_right = Get_parameter_value<object>(row["Mow Right Speed"]);
    }
    /// <summary>
    /// Bits 0 to 3 of Param 52 give the eco speed and bits 4 to 7 the normal speed, each from 0 to
    /// 15. For example, 0x37 gives eco 7 and normal 3. There is no DBNull check, so a null Param 52
    /// throws InvalidCastException and the catch skips every later getter for that row.
    /// </summary>
    protected override void Get_system_view_mowing_speed_settings_eco(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_speed_settings_eco = Get_bit_from_short_value((short)row["Param 52"], 0, 3).ToString();
    }
    protected override void Get_system_view_mowing_speed_settings_normal(System.Data.DataRow row)
    {
      History_parameter.System_view_mowing_speed_settings_normal = Get_bit_from_short_value((short)row["Param 52"], 4, 7).ToString();
    }
    protected override void Get_system_view_drive_over_current_event_left(System.Data.DataRow row)
    {
      History_parameter.System_view_drive_over_current_event_left = Get_parameter_value<object>(row["Param 211"]);
    }
    protected override void Get_system_view_drive_over_current_event_right(System.Data.DataRow row)
    {
      History_parameter.System_view_drive_over_current_event_right = Get_parameter_value<object>(row["Param 212"]);
    }
    /// <summary>
    /// The same summing as the mow totals, over Param 211 and Param 212.
    /// </summary>
    protected override void Get_system_view_drive_over_current_event_total(System.Data.DataRow row)
    {
      int system_view_drive_over_current_event_total = 0;
      if (row["Param 211"] != System.DBNull.Value)
        system_view_drive_over_current_event_total += (short)row["Param 211"];
      if (row["Param 212"] != System.DBNull.Value)
        system_view_drive_over_current_event_total += (short)row["Param 212"];
      History_parameter.System_view_drive_over_current_event_total = system_view_drive_over_current_event_total.ToString();
    }
    protected override void Get_system_view_drive_over_heat_event(System.Data.DataRow row)
    {
      History_parameter.System_view_drive_over_heat_event = Get_parameter_value<object>(row["Drive Overheat Events"]);
    }
    /// <summary>
    /// Drive currents come from Param 16 (left) and Param 17 (right).
    /// </summary>
    protected override void Get_system_view_drive_current_left(System.Data.DataRow row)
    {
      History_parameter.System_view_drive_current_left = Get_parameter_value<object>(row["Param 16"]);
    }
    protected override void Get_system_view_drive_current_right(System.Data.DataRow row)
    {
      History_parameter.System_view_drive_current_right = Get_parameter_value<object>(row["Param 17"]);
    }
    /// <summary>
    /// The average wire readings copy four named In and Out columns.
    /// </summary>
    protected override void Get_system_view_wire_avg_reading_in_left(System.Data.DataRow row)
    {
      History_parameter.System_view_wire_avg_reading_in_left = Get_parameter_value<object>(row["Wire Left In"]);
    }
    protected override void Get_system_view_wire_avg_reading_in_right(System.Data.DataRow row)
    {
      History_parameter.System_view_wire_avg_reading_in_right = Get_parameter_value<object>(row["Wire Right In"]);
    }
    protected override void Get_system_view_wire_avg_reading_out_left(System.Data.DataRow row)
    {
      History_parameter.System_view_wire_avg_reading_out_left = Get_parameter_value<object>(row["Wire Left Out"]);
    }
    protected override void Get_system_view_wire_avg_reading_out_right(System.Data.DataRow row)
    {
      History_parameter.System_view_wire_avg_reading_out_right = Get_parameter_value<object>(row["Wire Right Out"]);
    }
    /// <summary>
    /// The no-wire-signal event count comes from Param 15.
    /// </summary>
    protected override void Get_system_view_wire_no_wire_signal_event(System.Data.DataRow row)
    {
      History_parameter.System_view_wire_no_wire_signal_event = Get_parameter_value<object>(row["Param 15"]);
    }
    /// <summary>
    /// The rain-sensor counters copy the three Humidity columns.
    /// </summary>
    protected override void Get_system_view_rain_sensor_departure_disables(System.Data.DataRow row)
    {
      History_parameter.System_view_rain_sensor_departure_disables = Get_parameter_value<object>(row["Humidity Base Depart Disable"]);
    }
    protected override void Get_system_view_rain_sensor_stopped_mowing(System.Data.DataRow row)
    {
      History_parameter.System_view_rain_sensor_stopped_mowing = Get_parameter_value<object>(row["Humidity Operation Stop"]);
    }
    protected override void Get_system_view_rain_sensor_operation_ended(System.Data.DataRow row)
    {
      History_parameter.System_view_rain_sensor_operation_ended = Get_parameter_value<object>(row["Humidity"]);
    }
    protected override void Get_system_view_front_wheel_drop_off_avg_reading(System.Data.DataRow row)
    {
      History_parameter.System_view_front_wheel_drop_off_avg_reading = Get_parameter_value<object>(row["Front Wheel Dropoff"]);
    }
    /// <summary>
    /// The front-wheel drop-off count comes from Param 14 and the front bumper count from Param 18.
    /// </summary>
    protected override void Get_system_view_front_wheel_drop_off_event_count(System.Data.DataRow row)
    {
      History_parameter.System_view_front_wheel_drop_off_event_count = Get_parameter_value<object>(row["Param 14"]);
    }
    protected override void Get_system_view_front_wheel_slippage_event_count(System.Data.DataRow row)
    {
      History_parameter.System_view_front_wheel_slippage_event_count = Get_parameter_value<object>(row["Front Wheel Slippage Events"]);
    }
    protected override void Get_system_view_bumper_front_event_count(System.Data.DataRow row)
    {
      History_parameter.System_view_bumper_front_event_count = Get_parameter_value<object>(row["Param 18"]);
    }
    protected override void Get_system_view_bumper_avg_reading_left(System.Data.DataRow row)
    {
      History_parameter.System_view_bumper_avg_reading_left = Get_parameter_value<object>(row["Bumper Left"]);
    }
    protected override void Get_system_view_bumper_avg_reading_right(System.Data.DataRow row)
    {
      History_parameter.System_view_bumper_avg_reading_right = Get_parameter_value<object>(row["Bumper Right"]);
    }
    /// <summary>
    /// The charging temperature comes from Param 9; the battery and mow temperatures read named
    /// columns.
    /// </summary>
    protected override void Get_system_view_temperature_charging(System.Data.DataRow row)
    {
      History_parameter.System_view_temperature_charging = Get_parameter_value<object>(row["Param 9"]);
    }
    protected override void Get_system_view_temperature_battery(System.Data.DataRow row)
    {
      History_parameter.System_view_temperature_battery = Get_parameter_value<object>(row["Battery Temperature"]);
    }
    protected override void Get_system_view_temperature_mowing_left(System.Data.DataRow row)
    {
      History_parameter.System_view_temperature_mowing_left = Get_parameter_value<object>(row["Mow Left Temperature"]);
    }
    protected override void Get_system_view_temperature_mowing_right(System.Data.DataRow row)
    {
      History_parameter.System_view_temperature_mowing_right = Get_parameter_value<object>(row["Mow Right Temperature"]);
    }
    protected override void Get_system_view_roboconnect_sim_card_id(System.Data.DataRow row)
    {
      History_parameter.System_view_roboconnect_sim_card_id = Get_parameter_value<object>(row["GSM Sim Card ID"]);
    }
    protected override void Get_system_view_roboconnect_gsm_rssi_level(System.Data.DataRow row)
    {
      History_parameter.System_view_roboconnect_gsm_rssi_level = Get_parameter_value<object>(row["GSM RSSI Level"]);
    }

    /// <summary>
    /// The average tilt angles come from Param 19 and Param 20, and the absolute angles from Param
    /// 218 and Param 219.
    /// </summary>
    protected override void Get_system_view_tilt_avg_angle_vertical(System.Data.DataRow row)
    {
      History_parameter.System_view_tilt_avg_angle_vertical = Get_parameter_value<object>(row["Param 19"]);
    }
    protected override void Get_system_view_tilt_avg_angle_horizontal(System.Data.DataRow row)
    {
      History_parameter.System_view_tilt_avg_angle_horizontal = Get_parameter_value<object>(row["Param 20"]);
    }
    protected override void Get_system_view_tilt_abs_angle_vertical(System.Data.DataRow row)
    {
      History_parameter.System_view_tilt_abs_angle_vertical = Get_parameter_value<object>(row["Param 218"]);
    }
    protected override void Get_system_view_tilt_abs_angle_horizontal(System.Data.DataRow row)
    {
      History_parameter.System_view_tilt_abs_angle_horizontal = Get_parameter_value<object>(row["Param 219"]);
    }
    /// <summary>
    /// The main zone is always enabled, so every main-zone setting below is decoded rather than
    /// shown as "-".
    /// </summary>
    protected override void Get_settings_zones_enable_main(System.Data.DataRow row)
    {
      History_parameter.Settings_zones_enable_main = true;
    }
    /// <summary>
    /// Passes bits 0 to 6 of Param 22 with index 3 to Get_bool_from_db_bool_array. Sub2, sub3 and
    /// sub4 use indices 4, 5 and 6 of the same value, and zones A and B use indices 1 and 2 of bits
    /// 0 to 2. A DBNull cell leaves the flag at its default.
    /// </summary>
    protected override void Get_settings_zones_enable_sub1(System.Data.DataRow row)
    {
      if (row["Param 22"] != System.DBNull.Value)
      {
        History_parameter.Settings_zones_enable_sub1 = Get_bool_from_db_bool_array((short)Get_bit_from_short_value((short)row["Param 22"], 0, 6), 3);
      }
    }
    protected override void Get_settings_zones_enable_sub2(System.Data.DataRow row)
    {
      if (row["Param 22"] != System.DBNull.Value)
      {
        History_parameter.Settings_zones_enable_sub2 = Get_bool_from_db_bool_array((short)Get_bit_from_short_value((short)row["Param 22"], 0, 6), 4);
      }
    }
    protected override void Get_settings_zones_enable_sub3(System.Data.DataRow row)
    {
      if (row["Param 22"] != System.DBNull.Value)
      {
        History_parameter.Settings_zones_enable_sub3 = Get_bool_from_db_bool_array((short)Get_bit_from_short_value((short)row["Param 22"], 0, 6), 5);
      }
    }
    protected override void Get_settings_zones_enable_sub4(System.Data.DataRow row)
    {
      if (row["Param 22"] != System.DBNull.Value)
      {
        History_parameter.Settings_zones_enable_sub4 = Get_bool_from_db_bool_array((short)Get_bit_from_short_value((short)row["Param 22"], 0, 6), 6);
      }
    }
    protected override void Get_settings_zones_enable_a(System.Data.DataRow row)
    {
      if (row["Param 22"] != System.DBNull.Value)
      {
        History_parameter.Settings_zones_enable_a = Get_bool_from_db_bool_array((short)Get_bit_from_short_value((short)row["Param 22"], 0, 2), 1);
      }
    }
    protected override void Get_settings_zones_enable_b(System.Data.DataRow row)
    {
      if (row["Param 22"] != System.DBNull.Value)
      {
        History_parameter.Settings_zones_enable_b = Get_bool_from_db_bool_array((short)Get_bit_from_short_value((short)row["Param 22"], 0, 2), 2);
      }
    }
    /// <summary>
    /// Bits 3 to 7 of Param 22, a value from 0 to 31, are the Zones_area key. A match shows its
    /// Max_area_square_meter; otherwise the raw Param 22 is shown. Example: Param 22 = 74 (0100
    /// 1010) shifts right by 3 to 9 and masks to 9.
    /// </summary>
    protected override void Get_settings_zones_area_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        if (row["Param 22"] != System.DBNull.Value)
        {
          GlobalVariables.ZonesAreaType zone_area = Zones_area.Find(area => area.Zones_id == Get_bit_from_short_value((short)row["Param 22"], 3, 7));
          if (zone_area != null)
            History_parameter.Settings_zones_area_main = zone_area.Max_area_square_meter.ToString();
          else
            History_parameter.Settings_zones_area_main = Get_parameter_value<object>(row["Param 22"]);
        }
      }
      else
        History_parameter.Settings_zones_area_main = "-";
    }
    /// <summary>
    /// The sub-zone and A/B areas use the whole Param 23 to Param 28 value as the Zones_id key, not
    /// a bit field. A disabled zone shows "-", and a DBNull cell leaves the field unset.
    /// </summary>
    protected override void Get_settings_zones_area_sub1(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub1)
      {
        if (row["Param 23"] != System.DBNull.Value)
        {
          GlobalVariables.ZonesAreaType zone_area = Zones_area.Find(area => area.Zones_id == (short)row["Param 23"]);
          if (zone_area != null)
            History_parameter.Settings_zones_area_sub1 = zone_area.Max_area_square_meter.ToString();
          else
            History_parameter.Settings_zones_area_sub1 = Get_parameter_value<object>(row["Param 23"]);
        }
      }
      else
        History_parameter.Settings_zones_area_sub1 = "-";
    }
    protected override void Get_settings_zones_area_sub2(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub2)
      {
        if (row["Param 24"] != System.DBNull.Value)
        {
          GlobalVariables.ZonesAreaType zone_area = Zones_area.Find(area => area.Zones_id == (short)row["Param 24"]);
          if (zone_area != null)
            History_parameter.Settings_zones_area_sub2 = zone_area.Max_area_square_meter.ToString();
          else
            History_parameter.Settings_zones_area_sub2 = Get_parameter_value<object>(row["Param 24"]);
        }
      }
      else
        History_parameter.Settings_zones_area_sub2 = "-";
    }
    protected override void Get_settings_zones_area_sub3(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub3)
      {
        if (row["Param 25"] != System.DBNull.Value)
        {
          GlobalVariables.ZonesAreaType zone_area = Zones_area.Find(area => area.Zones_id == (short)row["Param 25"]);
          if (zone_area != null)
            History_parameter.Settings_zones_area_sub3 = zone_area.Max_area_square_meter.ToString();
          else
            History_parameter.Settings_zones_area_sub3 = Get_parameter_value<object>(row["Param 25"]);
        }
      }
      else
        History_parameter.Settings_zones_area_sub3 = "-";
    }
    protected override void Get_settings_zones_area_sub4(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub4)
      {
        if (row["Param 26"] != System.DBNull.Value)
        {
          GlobalVariables.ZonesAreaType zone_area = Zones_area.Find(area => area.Zones_id == (short)row["Param 26"]);
          if (zone_area != null)
            History_parameter.Settings_zones_area_sub4 = zone_area.Max_area_square_meter.ToString();
          else
            History_parameter.Settings_zones_area_sub4 = Get_parameter_value<object>(row["Param 26"]);
        }
      }
      else
        History_parameter.Settings_zones_area_sub4 = "-";
    }
    protected override void Get_settings_zones_area_a(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_a)
      {
        if (row["Param 27"] != System.DBNull.Value)
        {
          GlobalVariables.ZonesAreaType zone_area = Zones_area.Find(area => area.Zones_id == (short)row["Param 27"]);
          if (zone_area != null)
            History_parameter.Settings_zones_area_a = zone_area.Max_area_square_meter.ToString();
          else
            History_parameter.Settings_zones_area_a = Get_parameter_value<object>(row["Param 27"]);
        }
      }
      else
        History_parameter.Settings_zones_area_a = "-";
    }
    /// <summary>
    /// Param 28 is also read by Get_settings_schedule, as bits 5 to 7.
    /// </summary>
    protected override void Get_settings_zones_area_b(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_b)
      {
        if (row["Param 28"] != System.DBNull.Value)
        {
          GlobalVariables.ZonesAreaType zone_area = Zones_area.Find(area => area.Zones_id == (short)row["Param 28"]);
          if (zone_area != null)
            History_parameter.Settings_zones_area_b = zone_area.Max_area_square_meter.ToString();
          else
            History_parameter.Settings_zones_area_b = Get_parameter_value<object>(row["Param 28"]);
        }
      }
      else
        History_parameter.Settings_zones_area_b = "-";
    }
    /// <summary>
    /// The base station and edge flags are single bits 0 to 5 of Param 42: base station for main, A
    /// and B, then edge for main, A and B. A bit is read only for an enabled zone. There is no
    /// DBNull check, so a null Param 42 throws and ends the row's remaining getters.
    /// </summary>
    protected override void Get_settings_zones_base_station_enable_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        History_parameter.Settings_zones_base_station_enable_main = Get_bit_from_short_value((short)row["Param 42"], 0, 0) == 0 ? false : true;
      }
      else
        History_parameter.Settings_zones_base_station_enable_main = false;
    }
    protected override void Get_settings_zones_base_station_enable_a(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_a)
      {
        History_parameter.Settings_zones_base_station_enable_a = Get_bit_from_short_value((short)row["Param 42"], 1, 1) == 0 ? false : true;
      }
      else
        History_parameter.Settings_zones_base_station_enable_a = false;
    }
    protected override void Get_settings_zones_base_station_enable_b(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_b)
      {
        History_parameter.Settings_zones_base_station_enable_b = Get_bit_from_short_value((short)row["Param 42"], 2, 2) == 0 ? false : true;
      }
      else
        History_parameter.Settings_zones_base_station_enable_b = false;
    }
    protected override void Get_settings_zones_edge_enable_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        History_parameter.Settings_zones_edge_enable_main = Get_bit_from_short_value((short)row["Param 42"], 3, 3) == 0 ? false : true;
      }
      else
        History_parameter.Settings_zones_edge_enable_main = false;
    }
    protected override void Get_settings_zones_edge_enable_a(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_a)
      {
        History_parameter.Settings_zones_edge_enable_a = Get_bit_from_short_value((short)row["Param 42"], 4, 4) == 0 ? false : true;
      }
      else
        History_parameter.Settings_zones_edge_enable_a = false;
    }
    protected override void Get_settings_zones_edge_enable_b(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_b)
      {
        History_parameter.Settings_zones_edge_enable_b = Get_bit_from_short_value((short)row["Param 42"], 5, 5) == 0 ? false : true;
      }
      else
        History_parameter.Settings_zones_edge_enable_b = false;
    }
    /// <summary>
    /// The sub-zone distances read Param 56 to Param 59 for sub1 to sub4, and only for enabled
    /// zones.
    /// </summary>
    protected override void Get_settings_zones_distance_sub1(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub1)
      {
        History_parameter.Settings_zones_distance_sub1 = Get_parameter_value<object>(row["Param 56"]);
      }
      else
        History_parameter.Settings_zones_distance_sub1 = "-";
    }
    protected override void Get_settings_zones_distance_sub2(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub2)
      {
        History_parameter.Settings_zones_distance_sub2 = Get_parameter_value<object>(row["Param 57"]);
      }
      else
        History_parameter.Settings_zones_distance_sub2 = "-";
    }
    protected override void Get_settings_zones_distance_sub3(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub3)
      {
        History_parameter.Settings_zones_distance_sub3 = Get_parameter_value<object>(row["Param 58"]);
      }
      else
        History_parameter.Settings_zones_distance_sub3 = "-";
    }
    protected override void Get_settings_zones_distance_sub4(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub4)
      {
        History_parameter.Settings_zones_distance_sub4 = Get_parameter_value<object>(row["Param 59"]);
      }
      else
        History_parameter.Settings_zones_distance_sub4 = "-";
    }
    /// <summary>
    /// Mowing hours are 4-bit nibbles: main is the low nibble of Param 48 and sub1 its high nibble;
    /// sub2 and sub3 are the nibbles of Param 49; sub4 and A are the nibbles of Param 50; B is the
    /// low nibble of Param 51. Example: Param 48 = 0x52 gives main "2" and sub1 "5". Without a
    /// DBNull check, a null cell throws.
    /// </summary>
    protected override void Get_settings_zones_mowing_hours_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        History_parameter.Settings_zones_mowing_hours_main = Get_bit_from_short_value((short)row["Param 48"], 0, 3).ToString();
      }
      else
        History_parameter.Settings_zones_mowing_hours_main = "-";
    }
    protected override void Get_settings_zones_mowing_hours_sub1(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub1)
      {
        History_parameter.Settings_zones_mowing_hours_sub1 = Get_bit_from_short_value((short)row["Param 48"], 4, 7).ToString();
      }
      else
        History_parameter.Settings_zones_mowing_hours_sub1 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_sub2(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub2)
      {
        History_parameter.Settings_zones_mowing_hours_sub2 = Get_bit_from_short_value((short)row["Param 49"], 0, 3).ToString();
      }
      else
        History_parameter.Settings_zones_mowing_hours_sub2 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_sub3(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub3)
      {
        History_parameter.Settings_zones_mowing_hours_sub3 = Get_bit_from_short_value((short)row["Param 49"], 4, 7).ToString();
      }
      else
        History_parameter.Settings_zones_mowing_hours_sub3 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_sub4(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub4)
      {
        History_parameter.Settings_zones_mowing_hours_sub4 = Get_bit_from_short_value((short)row["Param 50"], 0, 3).ToString();
      }
      else
        History_parameter.Settings_zones_mowing_hours_sub4 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_a(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_a)
      {
        History_parameter.Settings_zones_mowing_hours_a = Get_bit_from_short_value((short)row["Param 50"], 4, 7).ToString();
      }
      else
        History_parameter.Settings_zones_mowing_hours_a = "-";
    }
    protected override void Get_settings_zones_mowing_hours_b(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_b)
      {
        History_parameter.Settings_zones_mowing_hours_b = Get_bit_from_short_value((short)row["Param 51"], 0, 3).ToString();
      }
      else
        History_parameter.Settings_zones_mowing_hours_b = "-";
    }
    /// <summary>
    /// The same high/low split as the total work time, over Param 183 and Param 184. For example, 0
    /// and 5400 give 5400 seconds, shown as 01:30. A zero or negative total leaves the field unset.
    /// </summary>
    protected override void Get_settings_zones_mowing_hours_required_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        if (row["Param 183"] != System.DBNull.Value && row["Param 184"] != System.DBNull.Value)
        {
          int time_identifier = ((short)row["Param 183"] << 16) | (ushort)(short)row["Param 184"];
          if (time_identifier > 0)
          {
            System.DateTime required_mow_hours_main = new System.DateTime();
            required_mow_hours_main = required_mow_hours_main.AddSeconds(time_identifier);
            History_parameter.Settings_zones_mowing_hours_required_main = required_mow_hours_main.ToString("HH:mm");
          }
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_required_main = "-";
    }
    /// <summary>
    /// Sub1 to sub4 use the pairs Param 189/190 to Param 195/196; zone A uses Param 185/186 and
    /// zone B Param 187/188.
    /// </summary>
    protected override void Get_settings_zones_mowing_hours_required_sub1(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub1)
      {
        if (row["Param 189"] != System.DBNull.Value && row["Param 190"] != System.DBNull.Value)
        {
          int time_identifier = ((short)row["Param 189"] << 16) | (ushort)(short)row["Param 190"];
          if (time_identifier > 0)
          {
            System.DateTime required_mow_hours_sub1 = new System.DateTime();
            required_mow_hours_sub1 = required_mow_hours_sub1.AddSeconds(time_identifier);
            History_parameter.Settings_zones_mowing_hours_required_sub1 = required_mow_hours_sub1.ToString("HH:mm");
          }
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_required_sub1 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_required_sub2(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub2)
      {
        if (row["Param 191"] != System.DBNull.Value && row["Param 192"] != System.DBNull.Value)
        {
          int time_identifier = ((short)row["Param 191"] << 16) | (ushort)(short)row["Param 192"];
          if (time_identifier > 0)
          {
            System.DateTime required_mow_hours_sub2 = new System.DateTime();
            required_mow_hours_sub2 = required_mow_hours_sub2.AddSeconds(time_identifier);
            History_parameter.Settings_zones_mowing_hours_required_sub2 = required_mow_hours_sub2.ToString("HH:mm");
          }
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_required_sub2 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_required_sub3(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub3)
      {
        if (row["Param 193"] != System.DBNull.Value && row["Param 194"] != System.DBNull.Value)
        {
          int time_identifier = ((short)row["Param 193"] << 16) | (ushort)(short)row["Param 194"];
          if (time_identifier > 0)
          {
            System.DateTime required_mow_hours_sub3 = new System.DateTime();
            required_mow_hours_sub3 = required_mow_hours_sub3.AddSeconds(time_identifier);
            History_parameter.Settings_zones_mowing_hours_required_sub3 = required_mow_hours_sub3.ToString("HH:mm");
          }
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_required_sub3 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_required_sub4(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub4)
      {
        if (row["Param 195"] != System.DBNull.Value && row["Param 196"] != System.DBNull.Value)
        {
          int time_identifier = ((short)row["Param 195"] << 16) | (ushort)(short)row["Param 196"];
          if (time_identifier > 0)
          {
            System.DateTime required_mow_hours_sub4 = new System.DateTime();
            required_mow_hours_sub4 = required_mow_hours_sub4.AddSeconds(time_identifier);
            History_parameter.Settings_zones_mowing_hours_required_sub4 = required_mow_hours_sub4.ToString("HH:mm");
          }
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_required_sub4 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_required_a(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_a)
      {
        if (row["Param 185"] != System.DBNull.Value && row["Param 186"] != System.DBNull.Value)
        {
          int time_identifier = ((short)row["Param 185"] << 16) | (ushort)(short)row["Param 186"];
          if (time_identifier > 0)
          {
            System.DateTime required_mow_hours_a = new System.DateTime();
            required_mow_hours_a = required_mow_hours_a.AddSeconds(time_identifier);
            History_parameter.Settings_zones_mowing_hours_required_a = required_mow_hours_a.ToString("HH:mm");
          }
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_required_a = "-";
    }
    protected override void Get_settings_zones_mowing_hours_required_b(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_b)
      {
        if (row["Param 187"] != System.DBNull.Value && row["Param 188"] != System.DBNull.Value)
        {
          int time_identifier = ((short)row["Param 187"] << 16) | (ushort)(short)row["Param 188"];
          if (time_identifier > 0)
          {
            System.DateTime required_mow_hours_b = new System.DateTime();
            required_mow_hours_b = required_mow_hours_b.AddSeconds(time_identifier);
            History_parameter.Settings_zones_mowing_hours_required_b = required_mow_hours_b.ToString("HH:mm");
          }
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_required_b = "-";
    }
    /// <summary>
    /// Param 30 is a seconds count held in a short, so the most it can show is 32767 seconds, which
    /// is 09:06. A negative value falls before DateTime.MinValue and makes AddSeconds throw. Zone A
    /// reads Param 31, zone B Param 32, and sub1 to sub4 read Param 33 to Param 36.
    /// </summary>
    protected override void Get_settings_zones_mowing_hours_actual_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        if (row["Param 30"] != System.DBNull.Value)
        {
          System.DateTime actual_hours_main = new System.DateTime();
          actual_hours_main = actual_hours_main.AddSeconds((short)row["Param 30"]);
          History_parameter.Settings_zones_mowing_hours_actual_main = actual_hours_main.ToString("HH:mm");
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_actual_main = "-";
    }
    protected override void Get_settings_zones_mowing_hours_actual_sub1(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub1)
      {
        if (row["Param 33"] != System.DBNull.Value)
        {
          System.DateTime actual_hours_sub1 = new System.DateTime();
          actual_hours_sub1 = actual_hours_sub1.AddSeconds((short)row["Param 33"]);
          History_parameter.Settings_zones_mowing_hours_actual_sub1 = actual_hours_sub1.ToString("HH:mm");
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_actual_sub1 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_actual_sub2(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub2)
      {
        if (row["Param 34"] != System.DBNull.Value)
        {
          System.DateTime actual_hours_sub2 = new System.DateTime();
          actual_hours_sub2 = actual_hours_sub2.AddSeconds((short)row["Param 34"]);
          History_parameter.Settings_zones_mowing_hours_actual_sub2 = actual_hours_sub2.ToString("HH:mm");
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_actual_sub2 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_actual_sub3(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub3)
      {
        if (row["Param 35"] != System.DBNull.Value)
        {
          System.DateTime actual_hours_sub3 = new System.DateTime();
          actual_hours_sub3 = actual_hours_sub3.AddSeconds((short)row["Param 35"]);
          History_parameter.Settings_zones_mowing_hours_actual_sub3 = actual_hours_sub3.ToString("HH:mm");
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_actual_sub3 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_actual_sub4(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub4)
      {
        if (row["Param 36"] != System.DBNull.Value)
        {
          System.DateTime actual_hours_sub4 = new System.DateTime();
          actual_hours_sub4 = actual_hours_sub4.AddSeconds((short)row["Param 36"]);
          History_parameter.Settings_zones_mowing_hours_actual_sub4 = actual_hours_sub4.ToString("HH:mm");
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_actual_sub4 = "-";
    }
    protected override void Get_settings_zones_mowing_hours_actual_a(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_a)
      {
        if (row["Param 31"] != System.DBNull.Value)
        {
          System.DateTime actual_hours_a = new System.DateTime();
          actual_hours_a = actual_hours_a.AddSeconds((short)row["Param 31"]);
          History_parameter.Settings_zones_mowing_hours_actual_a = actual_hours_a.ToString("HH:mm");
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_actual_a = "-";
    }
    protected override void Get_settings_zones_mowing_hours_actual_b(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_b)
      {
        if (row["Param 32"] != System.DBNull.Value)
        {
          System.DateTime actual_hours_b = new System.DateTime();
          actual_hours_b = actual_hours_b.AddSeconds((short)row["Param 32"]);
          History_parameter.Settings_zones_mowing_hours_actual_b = actual_hours_b.ToString("HH:mm");
        }
      }
      else
        History_parameter.Settings_zones_mowing_hours_actual_b = "-";
    }
    /// <summary>
    /// A 2-bit field maps 0, 1 and 2 to Low, Medium and High, and a value of 3 leaves the field
    /// unchanged. Main uses bits 1 to 2 of Param 22, zone A bits 3 to 4 and zone B bits 5 to 6.
    /// Example: Param 22 = 74 gives Medium, Medium and High.
    /// </summary>
    protected override void Get_settings_zones_mowing_freq_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        if (row["Param 22"] != System.DBNull.Value)
        {
          int mow_freq = Get_bit_from_short_value((short)row["Param 22"], 1, 2);
          if (mow_freq == 0)
            History_parameter.Settings_zones_mowing_freq_main = "Low";
          else if (mow_freq == 1)
            History_parameter.Settings_zones_mowing_freq_main = "Medium";
          else if (mow_freq == 2)
            History_parameter.Settings_zones_mowing_freq_main = "High";
        }
      }
      else
        History_parameter.Settings_zones_mowing_freq_main = "-";
    }
    protected override void Get_settings_zones_mowing_freq_a(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_a)
      {
        if (row["Param 22"] != System.DBNull.Value)
        {
          int mow_freq = Get_bit_from_short_value((short)row["Param 22"], 3, 4);
          if (mow_freq == 0)
            History_parameter.Settings_zones_mowing_freq_a = "Low";
          else if (mow_freq == 1)
            History_parameter.Settings_zones_mowing_freq_a = "Medium";
          else if (mow_freq == 2)
            History_parameter.Settings_zones_mowing_freq_a = "High";
        }
      }
      else
        History_parameter.Settings_zones_mowing_freq_a = "-";
    }
    protected override void Get_settings_zones_mowing_freq_b(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_b)
      {
        if (row["Param 22"] != System.DBNull.Value)
        {
          int mow_freq = Get_bit_from_short_value((short)row["Param 22"], 5, 6);
          if (mow_freq == 0)
            History_parameter.Settings_zones_mowing_freq_b = "Low";
          else if (mow_freq == 1)
            History_parameter.Settings_zones_mowing_freq_b = "Medium";
          else if (mow_freq == 2)
            History_parameter.Settings_zones_mowing_freq_b = "High";
        }
      }
      else
        History_parameter.Settings_zones_mowing_freq_b = "-";
    }
    /// <summary>
    /// Bit 3 of Param 79 gives Off for 0 and On for 1.
    /// </summary>
    protected override void Get_settings_zones_islands_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        if (row["Param 79"] != System.DBNull.Value)
          History_parameter.Settings_zones_islands_main = Get_bit_from_short_value((short)row["Param 79"], 3, 3) == 0 ? "Off" : "On";
      }
      else
        History_parameter.Settings_zones_islands_main = "-";
    }
    /// <summary>
    /// Bits 0, 1 and 2 of Param 1 give the near-wire follow setting for main, A and B, shown as Off
    /// or On.
    /// </summary>
    protected override void Get_settings_zones_near_wire_follow_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        if (row["Param 1"] != System.DBNull.Value)
          History_parameter.Settings_zones_near_wire_follow_main = Get_bit_from_short_value((short)row["Param 1"], 0, 0) == 0 ? "Off" : "On";
      }
      else
        History_parameter.Settings_zones_near_wire_follow_main = "-";
    }
    protected override void Get_settings_zones_near_wire_follow_a(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_a)
      {
        if (row["Param 1"] != System.DBNull.Value)
          History_parameter.Settings_zones_near_wire_follow_a = Get_bit_from_short_value((short)row["Param 1"], 1, 1) == 0 ? "Off" : "On";
      }
      else
        History_parameter.Settings_zones_near_wire_follow_a = "-";
    }
    protected override void Get_settings_zones_near_wire_follow_b(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_b)
      {
        if (row["Param 1"] != System.DBNull.Value)
          History_parameter.Settings_zones_near_wire_follow_b = Get_bit_from_short_value((short)row["Param 1"], 2, 2) == 0 ? "Off" : "On";
      }
      else
        History_parameter.Settings_zones_near_wire_follow_b = "-";
    }
    /// <summary>
    /// Max distances read Param 85 for main, Param 86 for A, Param 87 for B and Param 88 to Param
    /// 91 for sub1 to sub4.
    /// </summary>
    protected override void Get_settings_zones_max_distance_main(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_main)
      {
        History_parameter.Settings_zones_max_distance_main = Get_parameter_value<object>(row["Param 85"]);
      }
      else
        History_parameter.Settings_zones_max_distance_main = "-";
    }
    protected override void Get_settings_zones_max_distance_sub1(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub1)
      {
        History_parameter.Settings_zones_max_distance_sub1 = Get_parameter_value<object>(row["Param 88"]);
      }
      else
        History_parameter.Settings_zones_max_distance_sub1 = "-";
    }
    protected override void Get_settings_zones_max_distance_sub2(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub2)
      {
        History_parameter.Settings_zones_max_distance_sub2 = Get_parameter_value<object>(row["Param 89"]);
      }
      else
        History_parameter.Settings_zones_max_distance_sub2 = "-";
    }
    protected override void Get_settings_zones_max_distance_sub3(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub3)
      {
        History_parameter.Settings_zones_max_distance_sub3 = Get_parameter_value<object>(row["Param 90"]);
      }
      else
        History_parameter.Settings_zones_max_distance_sub3 = "-";
    }
    protected override void Get_settings_zones_max_distance_sub4(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_sub4)
      {
        History_parameter.Settings_zones_max_distance_sub4 = Get_parameter_value<object>(row["Param 91"]);
      }
      else
        History_parameter.Settings_zones_max_distance_sub4 = "-";
    }
    protected override void Get_settings_zones_max_distance_a(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_a)
      {
        History_parameter.Settings_zones_max_distance_a = Get_parameter_value<object>(row["Param 86"]);
      }
      else
        History_parameter.Settings_zones_max_distance_a = "-";
    }
    protected override void Get_settings_zones_max_distance_b(System.Data.DataRow row)
    {
      if (History_parameter.Settings_zones_enable_b)
      {
        History_parameter.Settings_zones_max_distance_b = Get_parameter_value<object>(row["Param 87"]);
      }
      else
        History_parameter.Settings_zones_max_distance_b = "-";
    }
    /// <summary>
    /// Zero in bits 5 to 7 of Param 28 gives "On"; any other value gives "Off". Example: Param 28 =
    /// 32 gives 1, so "Off".
    /// </summary>
    protected override void Get_settings_schedule(System.Data.DataRow row)
    {
      if (row["Param 28"] != System.DBNull.Value)
        History_parameter.Settings_schedule = Get_bit_from_short_value((short)row["Param 28"], 5, 7) == 0 ? "On" : "Off";
    }
    /// <summary>
    /// Child lock, anti-theft and eco mode are bits 4, 5 and 6 of Param 51, whose low nibble also
    /// holds the zone B mowing hours.
    /// </summary>
    protected override void Get_settings_child_lock_enable(System.Data.DataRow row)
    {
      if (row["Param 51"] != System.DBNull.Value)
        History_parameter.Settings_child_lock_enable = Get_bit_from_short_value((short)row["Param 51"], 4, 4) == 0 ? false : true;
    }
    protected override void Get_settings_anti_theft_enable(System.Data.DataRow row)
    {
      if (row["Param 51"] != System.DBNull.Value)
        History_parameter.Settings_anti_theft_enable = Get_bit_from_short_value((short)row["Param 51"], 5, 5) == 0 ? false : true;
    }
    /// <summary>
    /// The PIN code is copied from Param 83 as text.
    /// </summary>
    protected override void Get_settings_pin_code(System.Data.DataRow row)
    {
      History_parameter.Settings_pin_code = Get_parameter_value<object>(row["Param 83"]);
    }
    /// <summary>
    /// Only the exact text "Off" gives false; any other text, including an empty one, counts as
    /// enabled.
    /// </summary>
    protected override void Get_settings_rain_sensor_enable(System.Data.DataRow row)
    {
      History_parameter.Settings_rain_sensor_enable = Get_parameter_value<object>(row["Humidity Enable"]) == "Off" ? false : true;
    }
    /// <summary>
    /// An empty sensitivity text is shown as "N/A". Get_parameter_value is called twice on the same
    /// cell.
    /// </summary>
    protected override void Get_settings_sensitivity(System.Data.DataRow row)
    {
      History_parameter.Settings_sensitivity = Get_parameter_value<object>(row["Humidity Sensitivity"]) != string.Empty ? Get_parameter_value<object>(row["Humidity Sensitivity"]) : "N/A";
    }
    protected override void Get_settings_turbo_mow_enable(System.Data.DataRow row)
    {
      if (row["Param 105"] != System.DBNull.Value)
        History_parameter.Settings_turbo_mow_enable = ((short)row["Param 105"] == 0 ? 0 : 1) != 0;
    }
    protected override void Get_settings_eco_mode_enable(System.Data.DataRow row)
    {
      if (row["Param 51"] != System.DBNull.Value)
        History_parameter.Settings_eco_mode_enable = Get_bit_from_short_value((short)row["Param 51"], 6, 6) == 0 ? false : true;
    }
    /// <summary>
    /// Any nonzero Param 66 counts as enabled.
    /// </summary>
    protected override void Get_settings_smart_mow_enable(System.Data.DataRow row)
    {
      if (row["Param 66"] != System.DBNull.Value)
        History_parameter.Settings_smart_mow_enable = ((short)row["Param 66"] == 0 ? 0 : 1) != 0;
    }
    /// <summary>
    /// The (bool) unbox needs "Shelter Enable" to be stored as a bit column.
    /// </summary>
    protected override void Get_settings_roboHome_enable(System.Data.DataRow row)
    {
      if (row["Shelter Enable"] != System.DBNull.Value)
        History_parameter.Settings_roboHome_enable = (bool)row["Shelter Enable"];
    }
    /// <summary>
    /// Param 215 is cast to the SignalTypes enum. A value with no matching member prints as its
    /// number.
    /// </summary>
    protected override void Get_settings_signal_type(System.Data.DataRow row)
    {
      if (row["Param 215"] != System.DBNull.Value)
        History_parameter.Settings_signal_type = ((GlobalVariables.SignalTypes)(short)row["Param 215"]).ToString();
    }
    /// <summary>
    /// The _mon through _san methods read indices 0 to 6 of Param 43 through
    /// Get_bool_from_db_bool_array.
    /// </summary>
    protected override void Get_settings_program_schedule_inactive_day_mon(System.Data.DataRow row)
    {
      if (row["Param 43"] != System.DBNull.Value)
      {
        History_parameter.Settings_program_schedule_inactive_day_mon = Get_bool_from_db_bool_array((short)row["Param 43"], 0);
      }
    }
    protected override void Get_settings_program_schedule_inactive_day_tue(System.Data.DataRow row)
    {
      if (row["Param 43"] != System.DBNull.Value)
      {
        History_parameter.Settings_program_schedule_inactive_day_tue = Get_bool_from_db_bool_array((short)row["Param 43"], 1);
      }
    }
    protected override void Get_settings_program_schedule_inactive_day_wen(System.Data.DataRow row)
    {
      if (row["Param 43"] != System.DBNull.Value)
      {
        History_parameter.Settings_program_schedule_inactive_day_wen = Get_bool_from_db_bool_array((short)row["Param 43"], 2);
      }
    }
    protected override void Get_settings_program_schedule_inactive_day_thu(System.Data.DataRow row)
    {
      if (row["Param 43"] != System.DBNull.Value)
      {
        History_parameter.Settings_program_schedule_inactive_day_thu = Get_bool_from_db_bool_array((short)row["Param 43"], 3);
      }
    }
    protected override void Get_settings_program_schedule_inactive_day_fri(System.Data.DataRow row)
    {
      if (row["Param 43"] != System.DBNull.Value)
      {
        History_parameter.Settings_program_schedule_inactive_day_fri = Get_bool_from_db_bool_array((short)row["Param 43"], 4);
      }
    }
    protected override void Get_settings_program_schedule_inactive_day_sat(System.Data.DataRow row)
    {
      if (row["Param 43"] != System.DBNull.Value)
      {
        History_parameter.Settings_program_schedule_inactive_day_sat = Get_bool_from_db_bool_array((short)row["Param 43"], 5);
      }
    }
    protected override void Get_settings_program_schedule_inactive_day_san(System.Data.DataRow row)
    {
      if (row["Param 43"] != System.DBNull.Value)
      {
        History_parameter.Settings_program_schedule_inactive_day_san = Get_bool_from_db_bool_array((short)row["Param 43"], 6);
      }
    }
    /// <summary>
    /// The window applies only when index 15 of Param 44 reads true. Bits 0 to 14 then hold the
    /// start minute count. Example: the short -32288 (0x81E0) has bit 15 set, and bits 0 to 14 give
    /// 480, which is passed to the minutes helper.
    /// </summary>
    protected override void Get_settings_program_schedule_inactive_hours_1_from(System.Data.DataRow row)
    {
      if (row["Param 44"] != System.DBNull.Value && Get_bool_from_db_bool_array((short)row["Param 44"], 15))
        History_parameter.Settings_program_schedule_inactive_hours_1_from = Get_time_from_minutes_interval(Get_bit_from_short_value((short)row["Param 44"], 0, 14), "HH:mm");
    }
    /// <summary>
    /// Param 45 holds the window's end minute count, read only under the same index 15 condition on
    /// Param 44.
    /// </summary>
    protected override void Get_settings_program_schedule_inactive_hours_1_to(System.Data.DataRow row)
    {
      if (row["Param 45"] != System.DBNull.Value && row["Param 44"] != System.DBNull.Value && Get_bool_from_db_bool_array((short)row["Param 44"], 15))
        History_parameter.Settings_program_schedule_inactive_hours_1_to = Get_time_from_minutes_interval(row["Param 45"], "HH:mm");
    }
    /// <summary>
    /// The second window repeats the first: the flag and start come from Param 46, and the end
    /// comes from Param 47.
    /// </summary>
    protected override void Get_settings_program_schedule_inactive_hours_2_from(System.Data.DataRow row)
    {
      if (row["Param 46"] != System.DBNull.Value && Get_bool_from_db_bool_array((short)row["Param 46"], 15))
        History_parameter.Settings_program_schedule_inactive_hours_2_from = Get_time_from_minutes_interval(Get_bit_from_short_value((short)row["Param 46"], 0, 14), "HH:mm");
    }
    protected override void Get_settings_program_schedule_inactive_hours_2_to(System.Data.DataRow row)
    {
      if (row["Param 46"] != System.DBNull.Value && row["Param 47"] != System.DBNull.Value && Get_bool_from_db_bool_array((short)row["Param 46"], 15))
        History_parameter.Settings_program_schedule_inactive_hours_2_to = Get_time_from_minutes_interval(row["Param 47"], "HH:mm");
    }
  }
}
