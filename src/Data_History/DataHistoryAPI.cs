using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Server.Data_History
{
    /// <summary>
    /// Loads one robot's operation history and its lookup tables, then turns each database row into
    /// a HistoryPatametersType of display strings. The lookups must be loaded before
    /// Get_robot_operations for the fields that use them to fill. Every row getter is virtual, so a
    /// subclass can change how any one column is read.
    /// </summary>
    public class DataHistoryAPI : System.Attribute
    {
        #region Consts

        /// <summary>
        /// Shown by Get_stop_cause when the database sends "N/A (0)".
        /// </summary>
        public const string NO_RESULT_FOUND = "-----";

        public const string NO_DATA         = "-";

        #endregion

        #region Members and Properies

        public string Robot_serial_number;
 
        /// <summary>
        /// Must be set before the loaders and the parse. It filters the lookup queries, is matched
        /// against near wire end reasons, and is passed along when the model text is built.
        /// </summary>
        public  GlobalVariables.RobotType Robot_type;

        /// <summary>
        /// Starts empty from the constructor; the no depart reason getter searches it.
        /// </summary>
        public  List<GlobalVariables.HistoryDataDepartureDisableReasonsType> Departure_disable_reasons;

        /// <summary>
        /// Starts empty from the constructor; the near wire end reason getter searches it.
        /// </summary>
        public  List<GlobalVariables.HistoryDataNearWireEndReasonsType> Near_wire_end_reasons;

        public List<GlobalVariables.RobotStopReasonsType> Stop_reasons;

        /// <summary>
        /// Not created by the constructor; null until Get_zones_area runs.
        /// </summary>
        public List<GlobalVariables.ZonesAreaType> Zones_area;

        /// <summary>
        /// Both table names are placed into the query text as given and must be set before
        /// Get_robot_operations.
        /// </summary>
        public string T_operation_status_table_name;

        public string Operation_data_final_table_name;

        /// <summary>
        /// Set by any loader whose query returns null; within this class only the constructor sets
        /// it to false.
        /// </summary>
        public bool Timeout_expired;

        public bool Robot_data_exist;

        /// <summary>
        /// The row object currently being filled. Every Get_ row getter writes here, so those
        /// getters only make sense inside the parse loop.
        /// </summary>
        public HistoryPatametersType History_parameter;

        /// <summary>
        /// Replaced at the start of each parse.
        /// </summary>
        public List<HistoryPatametersType> History_parameters;

        #endregion


        #region Methods
        /// <summary>
        /// Stop_reasons and Zones_area stay null until their loaders run.
        /// </summary>
        public DataHistoryAPI(string robot_serial_number)
        {
            Robot_serial_number = robot_serial_number;
            Departure_disable_reasons = new List<GlobalVariables.HistoryDataDepartureDisableReasonsType>();
            Near_wire_end_reasons= new List<GlobalVariables.HistoryDataNearWireEndReasonsType>();
            History_parameter = new HistoryPatametersType();
            History_parameters = new List<HistoryPatametersType>();
            Timeout_expired = false;
            Robot_data_exist = false;
        }

        /// <summary>
        /// This method gets the robot operation data
        /// </summary>
        /// <returns>A list of robot operations</returns>
        public virtual List<HistoryPatametersType> Get_robot_operations() 
        {
            DataTable result = new DataTable();
            int timeout = 30;
            // Reset first, so a timeout or an empty result leaves it false.
            Robot_data_exist = false;
            // The serial is wrapped in single quotes with any quote doubled, and null is treated
            // as empty. The two table name fields go into the text as given and must be set before
            // this call. The left join keeps operations with no status row, whose RoleIDx is then
            // NULL. Rows come back in SortID order, which the parsed list keeps.
            string query = "SELECT " + T_operation_status_table_name + ".RoleIDx,* FROM" + Operation_data_final_table_name + " Left JOIN " + T_operation_status_table_name + " ON " + Operation_data_final_table_name + ".[OperationID] = " + T_operation_status_table_name + ".OperationID Where [Robot Serial Number]= '" + (Robot_serial_number ?? string.Empty).Replace("'", "''") + "' Order By [SortID]";
            result = Manager.Database_api.Send_query(query,timeout);
            if (result == null)
            {
                Timeout_expired = true;
                // On a null result the list from the last completed parse is returned unchanged;
                // after construction that list is empty.
                return History_parameters;
            }
            else
            {
                // Set from the raw row count, so it can be true even when parsing stops early and
                // fewer operations are returned.
                if (result.Rows.Count > 0)
                    Robot_data_exist = true;
                return Get_history_raw_data(result);
            }
        }

        /// <summary>
        /// This method gets the departure disable reasons from the database
        /// </summary>
        /// <returns>A list of departure disable reasons</returns>
        public List<GlobalVariables.HistoryDataDepartureDisableReasonsType> Get_departure_disable_reasons()
        {
            DataTable result = new DataTable();
            // GetHashCode on an int-based enum returns the number itself, so the family number is
            // compared as quoted text.
            result = Manager.Database_api.Send_query("SELECT * FROM [BI_AGGR_DB].[dbo].[V_Departure_Disable_Reasons] Where [product family type]= '" +  Robot_type.GetHashCode() + "'", 5);
            // The list is replaced before the null check, so a timeout leaves it empty and sets
            // Timeout_expired. Nothing in these loaders sets that flag back to false.
            Departure_disable_reasons = new List<GlobalVariables.HistoryDataDepartureDisableReasonsType>();
            if (result == null)
            {
                Timeout_expired = true;
                return Departure_disable_reasons;
            }
            GlobalVariables.HistoryDataDepartureDisableReasonsType disable_reason;
            foreach (DataRow row in result.Rows)
            {
                disable_reason = new GlobalVariables.HistoryDataDepartureDisableReasonsType();
                // Unboxing casts need the stored column types to match exactly; a mismatch throws
                // to the caller, because this loop has no catch.
                if (row["product family type"] != System.DBNull.Value) disable_reason.Robot_type                        = (GlobalVariables.RobotType)row["product family type"];
                if (row["ds departure disable reason id"] != System.DBNull.Value) disable_reason.Disable_reason_id                   = (int)row["ds departure disable reason id"];
                if (row["RMS ds departure disable reason short description"] != System.DBNull.Value) disable_reason.Disable_reason_short_description = row["RMS ds departure disable reason short description"].ToString();
                if (row["RMS ds departure disable reason description"] != System.DBNull.Value) disable_reason.Disable_reason_description       = row["RMS ds departure disable reason description"].ToString();
                Departure_disable_reasons.Add(disable_reason);
            }
            return Departure_disable_reasons;
        }

        /// <summary>
        /// This method gets the near wire following end reasons from the database
        /// </summary>
        /// <returns>A list of near wire following end reasons</returns>
        public virtual List<GlobalVariables.HistoryDataNearWireEndReasonsType> Get_near_wire_end_reasons()
        {
            DataTable result=new DataTable();
            result = Manager.Database_api.Send_query("SELECT * FROM [BI_AGGR_DB].[dbo].[V_EdgeFollowNearWireEndReason] Where [Edge Follow Near Wire End Reason family]= '" + Robot_type.GetHashCode() + "'", 5);
            Near_wire_end_reasons = new List<GlobalVariables.HistoryDataNearWireEndReasonsType>();
            if (result == null)
            {
                Timeout_expired = true;
                return Near_wire_end_reasons;
            }
            GlobalVariables.HistoryDataNearWireEndReasonsType end_reason;
            foreach (DataRow row in result.Rows)
            {
                end_reason = new GlobalVariables.HistoryDataNearWireEndReasonsType();
                if (row["Edge Follow Near Wire End Reason family"] != System.DBNull.Value)        end_reason.Robot_type = (GlobalVariables.RobotType)row["Edge Follow Near Wire End Reason family"];
                if (row["Edge Follow Near Wire End Reason ID"] != System.DBNull.Value)            end_reason.End_reason_id = (int)row["Edge Follow Near Wire End Reason ID"];
                if (row["Edge Follow Near Wire End Reason"] != System.DBNull.Value)               end_reason.Description = row["Edge Follow Near Wire End Reason"].ToString();
                if (row["Edge Follow Near Wire End Reason Binary"] != System.DBNull.Value)        end_reason.Description_binary = row["Edge Follow Near Wire End Reason Binary"].ToString();
                Near_wire_end_reasons.Add(end_reason);
            }
            return Near_wire_end_reasons;
        }

        /// <summary>
        /// This method gets the stop reasons from the database
        /// </summary>
        /// <returns>A list of robot stop reasons</returns>
        public List<GlobalVariables.RobotStopReasonsType> Get_stop_reasons()
        {
            DataTable result = new DataTable();
            result = Manager.Database_api.Send_query("SELECT * FROM [SW_DATA_GENERAL].[dbo].[Stop Reasons] Where [product family type]= '" + Robot_type.GetHashCode() + "'", 5);
            Stop_reasons = new List<GlobalVariables.RobotStopReasonsType>();
            if (result == null)
            {
                Timeout_expired = true;
                return Stop_reasons;
            }
            GlobalVariables.RobotStopReasonsType stop_reason;
            foreach (DataRow row in result.Rows)
            {
                stop_reason = new GlobalVariables.RobotStopReasonsType();
                if (row["product family type"] != System.DBNull.Value)           stop_reason.Robot_type               = (GlobalVariables.RobotType)row["product family type"];
                if (row["stop reason id"] != System.DBNull.Value)                 stop_reason.Stop_reason_id           = (int)row["stop reason id"];
                if (row["stop reason description"] != System.DBNull.Value)        stop_reason.Stop_reason_descripition = row["stop reason description"].ToString();
                if (row["operation status id"] != System.DBNull.Value)            stop_reason.Operation_status_id      = (int)row["operation status id"];
                if (row["user message"] != System.DBNull.Value)                   stop_reason.User_message             = row["user message"].ToString();
                // Stop Alert must be stored as smallint for the short cast.
                if (row["Stop Alert"] != System.DBNull.Value)                     stop_reason.Stop_alert               = (short)row["Stop Alert"];
                Stop_reasons.Add(stop_reason);
            }
            return Stop_reasons;
        }

        /// <summary>
        /// This method gets the zones data
        /// </summary>
        /// <returns>A list of zones data</returns>
        public  List<GlobalVariables.ZonesAreaType> Get_zones_area()
        {
            DataTable result=new DataTable();
            // Not filtered by robot type: every zone area row is loaded.
            result = Manager.Database_api.Send_query("SELECT * FROM [SW_DATA_GENERAL].[dbo].[Operation Zones Area]", 5);
            Zones_area = new List<GlobalVariables.ZonesAreaType>();
            if (result == null)
            {
                Timeout_expired = true;
                return Zones_area;
            }
            GlobalVariables.ZonesAreaType zone;
            foreach (DataRow row in result.Rows)
            {
                zone = new GlobalVariables.ZonesAreaType();
                // Zones_id is what the settings area getters compare against each row's short zone
                // IDs.
                if (row["zone area id"] != System.DBNull.Value)              zone.Zones_id               = (int)row["zone area id"];
                if (row["area square meter"] != System.DBNull.Value)         zone.Area_square_meter      = row["area square meter"].ToString();
                if (row["area square feet"] != System.DBNull.Value)          zone.Area_square_feet       = row["area square feet"].ToString();
                if (row["area square meter min"] != System.DBNull.Value)     zone.Min_area_square_meter  = (int)row["area square meter min"];
                if (row["area square feet min"] != System.DBNull.Value)      zone.Min_area_square_feet   = (int)row["area square feet min"];
                if (row["area square meter max"] != System.DBNull.Value)     zone.Max_area_square_meter  = (int)row["area square meter max"];
                if (row["area square feet max"] != System.DBNull.Value)      zone.Max_area_square_feet   = (int)row["area square feet max"];
                Zones_area.Add(zone);
            }
            return Zones_area;
        }


        /// <summary>
        /// This method parses the raw data of the robot operations
        /// </summary>
        /// <param name="data_table"> The raw data</param>
        public virtual List<DataHistoryAPI.HistoryPatametersType> Get_history_raw_data(DataTable data_table)
        {
            History_parameters = new List<DataHistoryAPI.HistoryPatametersType>();
            // The try wraps the whole loop, so an exception from any getter ends parsing for good.
            // Such exceptions include an unboxing cast on a column stored as another type, an
            // unknown column name, or a lookup list still null. The failing row is dropped, no
            // later row is read, and the returned list holds only the rows completed before it.
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    // A new object per row means every flag starts false and every string null. A
                    // zone that this row does not enable therefore reads as disabled, and a field
                    // no getter sets stays null.
                    History_parameter = new DataHistoryAPI.HistoryPatametersType();
                    //Getting operation status data
                    Get_sort_id(row);
                    Get_email_id(row);
                    Get_email_receive_date(row);
                    Get_operation_mode_id(row);
                    Get_continue_stage(row);
                    Get_operation_stop_reason_id(row);
                    Get_charge_time_sort_id(row);
                    Get_operation_start_from_base(row);
                    Get_operation_start_automatic(row);
                    Get_base_depart_disable_short_reason(row);
                    Get_edge_mow_time(row);
                    Get_mowing_duration_without_conditions(row);
                    Get_average_operation_current(row);
                    Get_mow_stop_time(row);
                    Get_searching_base_laps(row);
                    //Getting robot data
                    Get_robot_model(row);
                    Get_robot_serial(row);
                    Get_robot_time(row);
                    Get_robot_total_work_time(row);
                    Get_software_version(row);
                    Get_last_software_update(row);
                    Get_email_source(row);
                    //Operation Details
                    Get_operation_id(row);
                    Get_operation_id_number(row);
                    Get_charging_duration(row);
                    Get_charging_current(row);
                    Get_active_zone(row);
                    Get_operation_date(row);
                    Get_operation_start_time(row);
                    Get_mowing_duration(row);
                    Get_go_to_base_reason(row);
                    Get_go_to_base_start_time(row);
                    Get_go_to_base_duration(row);
                    Get_stop_cause(row);
                    Get_alert_icon(row);
                    Get_alert_id(row);
                    //Getting the charge table feilds
                    Get_charge_stage1_start_time(row);
                    Get_charge_stage1_capacity_start(row);
                    Get_charge_stage1_avg_current(row);
                    Get_charge_stage1_min_cell_volltage(row);
                    Get_charge_stage1_duration(row);
                    Get_charge_stage2_start_time(row);
                    Get_charge_stage2_capacity_start(row);
                    Get_charge_stage2_duration(row);
                    Get_charge_stage3_start_time(row);
                    Get_charge_stage3_capacity_start(row);
                    Get_charge_stage3_duration(row);
                    Get_charge_summery_duration(row);
                    Get_charge_summery_capacity(row);
                    Get_charge_power_supply_voltage(row);
                    Get_charge_ready_for_operation(row);
                    Get_battery_cells_operation_start_cell1(row);
                    Get_battery_cells_operation_start_cell2(row);
                    Get_battery_cells_operation_start_cell3(row);
                    Get_battery_cells_operation_start_cell4(row);
                    Get_battery_cells_operation_start_cell5(row);
                    Get_battery_cells_operation_start_cell6(row);
                    Get_battery_cells_operation_start_cell7(row);
                    Get_battery_cells_operation_start_cell8(row);
                    Get_battery_cells_go_to_base_cell1(row);
                    Get_battery_cells_go_to_base_cell2(row);
                    Get_battery_cells_go_to_base_cell3(row);
                    Get_battery_cells_go_to_base_cell4(row);
                    Get_battery_cells_go_to_base_cell5(row);
                    Get_battery_cells_go_to_base_cell6(row);
                    Get_battery_cells_go_to_base_cell7(row);
                    Get_battery_cells_go_to_base_cell8(row);
                    Get_battery_cells_operation_stop_cell1(row);
                    Get_battery_cells_operation_stop_cell2(row);
                    Get_battery_cells_operation_stop_cell3(row);
                    Get_battery_cells_operation_stop_cell4(row);
                    Get_battery_cells_operation_stop_cell5(row);
                    Get_battery_cells_operation_stop_cell6(row);
                    Get_battery_cells_operation_stop_cell7(row);
                    Get_battery_cells_operation_stop_cell8(row);
                    Get_charging_operation_battery_voltage_start(row);
                    Get_charging_operation_battery_capacity_start(row);
                    Get_charging_operation_battery_capacity_end(row);
                    Get_charging_operation_battery_cycle_number(row);
                    //Getting the "when robot operation stop" feilds
                    Get_operation_timeline_ready(row);
                    // Fills only if Departure_disable_reasons was loaded by
                    // Get_departure_disable_reasons before parsing; otherwise the field stays
                    // null.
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
                    Get_operation_timeline_searching_base_duration(row);
                    Get_operation_timeline_searching_base_duration_to_wire(row);
                    Get_operation_timeline_searching_base_duration_on_wire(row);
                    // Fills only if Robot_type is set and Get_near_wire_end_reasons ran before
                    // parsing; otherwise the field stays null.
                    Get_operation_timeline_near_wire_following_end_reason(row);
                    Get_operation_timeline_stop_time(row);
                    Get_operation_timeline_operation_duration(row);
                    //Getting the end operation: wire following section feilds
                    Get_wire_following_edge_distance(row);
                    Get_wire_following_on_wire_edge_distance(row);
                    Get_wire_following_edge_quarters(row);
                    Get_wire_following_total_time(row);
                    Get_wire_following_end_reason(row);
                    //Getting the end operation section: Robot Halt section
                    Get_stop_information_stop_time(row);
                    Get_stop_information_stop_reason(row);
                    Get_stop_information_timing(row);
                    Get_stop_information_temporary_stop_reason(row);
                    Get_stop_information_temporary_stop_duration(row);
                    //Getting the end operation section: System view section
                    Get_system_view_mowing_turbo_mode_enable(row);
                    Get_system_view_mowing_over_current_event_left(row);
                    Get_system_view_mowing_over_current_event_right(row);
                    Get_system_view_mowing_over_current_event_total(row);
                    Get_system_view_mowing_over_heat_event_left(row);
                    Get_system_view_mowing_over_heat_event_right(row);
                    Get_system_view_mowing_over_heat_event_total(row);
                    Get_system_view_mowing_mow_current_left(row);
                    Get_system_view_mowing_mow_current_right(row);
                    Get_system_view_mowing_mowing_speed_left(row);
                    Get_system_view_mowing_mowing_speed_right(row);
                    Get_system_view_mowing_speed_settings_eco(row);
                    Get_system_view_mowing_speed_settings_normal(row);
                    Get_system_view_drive_over_current_event_left(row);
                    Get_system_view_drive_over_current_event_right(row);
                    Get_system_view_drive_over_current_event_total(row);
                    Get_system_view_drive_over_heat_event(row);
                    Get_system_view_drive_current_left(row);
                    Get_system_view_drive_current_right(row);
                    Get_system_view_wire_avg_reading_in_left(row);
                    Get_system_view_wire_avg_reading_in_right(row);
                    Get_system_view_wire_avg_reading_out_left(row);
                    Get_system_view_wire_avg_reading_out_right(row);
                    Get_system_view_wire_no_wire_signal_event(row);
                    Get_system_view_rain_sensor_departure_disables(row);
                    Get_system_view_rain_sensor_stopped_mowing(row);
                    Get_system_view_rain_sensor_operation_ended(row);
                    Get_system_view_front_wheel_drop_off_avg_reading(row);
                    Get_system_view_front_wheel_drop_off_event_count(row);
                    Get_system_view_front_wheel_slippage_event_count(row);
                    Get_system_view_bumper_front_event_count(row);
                    Get_system_view_bumper_avg_reading_left(row);
                    Get_system_view_bumper_avg_reading_right(row);
                    Get_system_view_temperature_charging(row);
                    Get_system_view_temperature_battery(row);
                    Get_system_view_temperature_mowing_left(row);
                    Get_system_view_temperature_mowing_right(row);
                    Get_system_view_roboconnect_sim_card_id(row);
                    Get_system_view_roboconnect_gsm_rssi_level(row);
                    Get_system_view_tilt_avg_angle_vertical(row);
                    Get_system_view_tilt_avg_angle_horizontal(row);
                    Get_system_view_tilt_abs_angle_vertical(row);
                    Get_system_view_tilt_abs_angle_horizontal(row);
                    //Getting the Settings page section
                    Get_settings_zones_enable_main(row);
                    Get_settings_zones_enable_sub1(row);
                    Get_settings_zones_enable_sub2(row);
                    Get_settings_zones_enable_sub3(row);
                    Get_settings_zones_enable_sub4(row);
                    Get_settings_zones_enable_a(row);
                    Get_settings_zones_enable_b(row);
                    // The area getters look IDs up in Zones_area. While it is null, any enabled
                    // zone with a non-NULL ID makes Find throw, and parsing stops at this row.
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
                    Get_settings_schedule(row);
                    Get_settings_child_lock_enable(row);
                    Get_settings_anti_theft_enable(row);
                    Get_settings_pin_code(row);
                    Get_settings_rain_sensor_enable(row);
                    Get_settings_sensitivity(row);
                    Get_settings_turbo_mow_enable(row);
                    Get_settings_eco_mode_enable(row);
                    Get_settings_smart_mow_enable(row);
                    Get_settings_roboHome_enable(row);
                    Get_settings_signal_type(row);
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
                    //Add struct to list
                    History_parameters.Add(History_parameter);

                }    

            }
            catch (Exception ex)
            {

                //Ignore
            }
            return History_parameters;
        }

        /// <summary>
        /// This method gets the values of a DB field in the the right format
        /// </summary>
        /// <typeparam name="T">The datatype of the feild</typeparam>
        /// <param name="value">The value of the datatype feild</param>
        /// <returns>The new string value</returns>
        public string Get_parameter_value<T>(T value, int round = 0)
        {
            // Columns arrive as object, so T is object and a DB NULL is DBNull.Value, not null. It
            // passes this check, and its ToString gives an empty string, which is how a NULL
            // column becomes "" throughout this class.
            if (value == null) return string.Empty;
            Type type = typeof(T);
            try
            {
                // With T as object, ChangeType hands back the value itself, so this is just the
                // value's own ToString under the current culture.
                string str_value = Convert.ChangeType(value, type).ToString();
                // When round is nonzero and the text parses as a number, the value is rounded to
                // two decimal places, e.g. 3.14159 → "3.14". Math.Round on a double rounds halves
                // to even, so 0.125 → "0.12".
                if (round != 0 && double.TryParse(str_value, out double result))
                    str_value = Math.Round((double)Convert.ChangeType(value, typeof(double)), 2).ToString();
                return str_value;
            }
            catch (Exception ex)
            {
                // A failed conversion shows as an empty field instead of ending the row.
                return string.Empty;
            }
        }

        /// <summary>
        /// This method parses a time as decimal to func datetime time
        /// </summary>
        /// <returns>The new datetime string</returns>
        public string Get_time_from_hour_interval(object hours, string datatime_format = "HH:mm")
        {
            // NULL gives an empty string; some callers then replace it with "-".
            if (hours == null || hours == System.DBNull.Value) return string.Empty; 
            DateTime datetime = new DateTime(); 
            try
            {
                double total_hours = (double)Convert.ChangeType(hours, typeof(double));
                return datetime.AddHours(total_hours*24).ToString(datatime_format);
            }
            catch (Exception ex)
            {
                // Text that is not numeric, or a negative value that would move before
                // DateTime.MinValue, ends here with an empty string.
                return string.Empty;
            }
        }


        /// <summary>
        /// This method parses a time as decimal to func datetime time
        /// </summary>
        /// <returns>The new datetime string</returns>
        public string Get_time_from_minutes_interval(object minutes, string datatime_format = "HH:mm")
        {
            if (minutes == null || minutes == System.DBNull.Value) return string.Empty;
            DateTime datetime = new DateTime(); 
            try
            {
                double total_minutes = (double)Convert.ChangeType(minutes, typeof(double));
                // Minutes are added to midnight, e.g. 90 → "01:30". Whole days are dropped by the
                // format, so 1500 → "01:00".
                return datetime.AddMinutes(total_minutes).ToString(datatime_format);
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This method gets the datetime value and gets the time out of it
        /// </summary>
        /// <returns>The new datetime string</returns>
        public string Get_time_from_datetime(object datetime, string datatime_format= "dd/MM/yyyy HH:mm")
        {
            if (datetime == null || datetime == System.DBNull.Value) return string.Empty;
            DateTime datetime_time = new DateTime();
            try
            {
                // Non-DateTime values are converted, so strings are parsed with the current
                // culture; text that does not parse returns empty.
                datetime_time = (DateTime)Convert.ChangeType(datetime, typeof(DateTime));
                // A '/' in a custom format is replaced by the current culture's date separator, so
                // "dd/MM/yyyy" can print with other separators.
                return datetime_time.ToString(datatime_format);
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This method gets a string value from the db and puts that in a bool format
        /// </summary>
        /// <returns>A boolean value</returns>
        public bool Get_bool_from_db_string(string format, int index)
        {
            // The text is '-'-separated flags, e.g. "1-0-1-0-0-0-0" with index 2 → true. Only "0"
            // is false; any other part, including an empty one, is true. An index past the last
            // part throws, and a null format throws, so callers pass only non-empty text.
            List<string> values = format.Split('-').ToList();
            return values[index] == "0" ? false: true;
        }

        /// <summary>
        /// This method gets a string values array and parses a boolean
        /// </summary>
        public bool Get_bool_from_db_bool_array_string(string format,int index)
        {
            // Only the last seven characters are used, index 0 being the first of them. For
            // example, "0000000101" keeps "0000101", and index 4 → '1' → true. Text shorter than
            // seven characters makes Substring throw.
            char[] values = format.Substring(format.Length - 7).ToCharArray();
            return values[index] == '0' ? false : true;
        }

        /// <summary>
        /// This method gets a short value and parses a boolean
        /// </summary>
        public bool Get_bool_from_db_bool_array(short bitmap, int index)
        {
            // The index counts from the least significant bit: bitmap 5 (binary 101) gives true
            // for 0 and 2 and false for 1.
            return ( (bitmap >> index) & 1) == 1 ? true : false;
        }

        /// <summary>
        /// This method gets the robot original image
        /// </summary>
        /// <param name="image_type">The type of the image</param>
        /// <param name="value">The index of the image</param>
        public string Get_image(GlobalVariables.ImageType image_type, int value)
        {
            switch (image_type)
            {
                case GlobalVariables.ImageType.Operation_status:
                    switch  (value)
                    {   
                        case 0: return "\\Icons\\Data History\\non applicable.png";
                        case 1: return "\\Icons\\Data History\\V.png";
                        case 2: return "\\Icons\\Data History\\follow up.png";
                        case 3: return "\\Icons\\Data History\\X.png";
                        case 4: return "\\Icons\\Data History\\red flag.png";
                        case 5: return "\\Icons\\Data History\\non applicable.png";
                    }
                    break;
                case GlobalVariables.ImageType.Active_zone:
                    switch (value)
                    {
                        case 0: return "\\Icons\\Data History\\Main.png";
                        case 1: return "\\Icons\\Data History\\SeparateA.png";
                        case 2: return "\\Icons\\Data History\\SeparateB.png";
                        case 3: return "\\Icons\\Data History\\Sub1.png";
                        case 4: return "\\Icons\\Data History\\Sub2.png";
                        case 5: return "\\Icons\\Data History\\Sub3.png";
                        case 6: return "\\Icons\\Data History\\Sub4.png";
                    }
                    break;
                case GlobalVariables.ImageType.Data_history_schema_charging_status:
                    switch (value)
                    {
                        case 0: return "\\Icons\\Data History\\thumb.png";
                        case 1: return "\\Icons\\Data History\\stop.png";
                    }
                    break;
                case GlobalVariables.ImageType.Data_history_schema_depart:
                    switch (value)
                    {
                        case 0: return "\\Icons\\Data History\\Play.png";
                        case 1: return "\\Icons\\Data History\\Pause.png";
                        case 2: return "\\Icons\\Data History\\pressing finger.png";
                    }
                    break;
                case GlobalVariables.ImageType.Data_history_schema_operation_starting_mode:
                    switch (value)
                    {
                        case 0: return "\\Icons\\Data History\\Edging.png";
                        case 1: return "\\Icons\\Data History\\Scan.png";
                        case 2: return "\\Icons\\Data History\\Searching Base.png";
                    }
                    break;
                case GlobalVariables.ImageType.Data_history_schema_wire_distance:
                    switch (value)
                    {
                        // Wire distance images start at 1; 0 and values above 12 fall through to
                        // an empty path.
                        case 1: return "\\Icons\\Data History\\Searching Near Wire_1.png";
                        case 2: return "\\Icons\\Data History\\Searching Near Wire_2.png";
                        case 3: return "\\Icons\\Data History\\Searching Near Wire_3.png";
                        case 4: return "\\Icons\\Data History\\Searching Near Wire_4.png";
                        case 5: return "\\Icons\\Data History\\Searching Near Wire_5.png";
                        case 6: return "\\Icons\\Data History\\Searching Near Wire_6.png";
                        case 7: return "\\Icons\\Data History\\Searching Near Wire_7.png";
                        case 8: return "\\Icons\\Data History\\Searching Near Wire_8.png";
                        case 9: return "\\Icons\\Data History\\Searching Near Wire_9.png";
                        case 10: return "\\Icons\\Data History\\Searching Near Wire_10.png";
                        case 11: return "\\Icons\\Data History\\Searching Near Wire_11.png";
                        case 12: return "\\Icons\\Data History\\Searching Near Wire_12.png";
                    }
                    break;
            }
            // Any image type or value not listed above gives an empty path rather than an
            // exception.
            return "";
        }

        /// <summary>
        /// This method Gets the interval time as decimal value and returns it as time format
        /// </summary>
        public string Interval_decimal_to_time_format(decimal format)
        {
            DateTime datetime = new DateTime();
            // The fraction is read as hundredths of an hour: 2.75 → 2 hours plus 75/100 × 60 = 45
            // minutes → "02:45". Totals of 24 hours or more wrap, since only HH:mm is printed.
            int hours = (int)Math.Truncate(format);
            double minutes = (double)Math.Round(100 * Math.Abs(format - hours),5);
            datetime = datetime.AddHours(hours);
            datetime = datetime.AddMinutes((minutes/100)*60);
            return datetime.ToString("HH:mm");
        }

        /// <summary>
        /// This method Gets the interval time as decimal value and returns it as time format
        /// </summary>
        public string Interval_decimal_days_to_time_format(decimal format)
        {
            DateTime datetime = new DateTime();
            int days = (int)Math.Truncate(format);
            double hours = (double)Math.Round(100 * Math.Abs(format - days), 5);
            datetime     = datetime.AddDays(days);
            datetime     = datetime.AddHours((hours / 100) * 60);
            return datetime.ToString("HH:mm");
        }


        #endregion

        #region set robot operation raw data methods

        /// <summary>
        /// Get sort id from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_sort_id(DataRow row)
        {
            // Sort_id and the other typed values are public fields because a property cannot be
            // passed by ref.
            Manager.Get_object_value<int>(ref History_parameter.Sort_id, row["SortID"]);
        }

        /// <summary>
        /// Get email id from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_email_id(DataRow row)
        {
            if (row["Email ID"] != System.DBNull.Value)
            {
                Manager.Get_object_value<int>(ref History_parameter.Email_id_int, row["Email ID"]);
                // Email_id is only set when the column is not NULL; otherwise it stays null.
                History_parameter.Email_id = History_parameter.Email_id_int.ToString();
            }
        }

        /// <summary>
        ///  Get email receive date from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_email_receive_date(DataRow row)
        {
            if (row["Email Receive Date"] != System.DBNull.Value)
            {
                Manager.Get_object_value<DateTime>(ref History_parameter.Email_recive_date_date_time, row["Email Receive Date"]);
                // The '/' separators follow the current culture's date separator.
                History_parameter.Email_recive_date = History_parameter.Email_recive_date_date_time.ToString("dd/MM/yy HH:mm");
            }
        }

        /// <summary>
        /// Get operation mode id from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_mode_id(DataRow row)
        {
            Manager.Get_object_value<int>(ref History_parameter.Operation_mode_id, row["OperationModeID"]);
        }

        /// <summary>
        /// Get continue stage from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_continue_stage(DataRow row)
        {
            Manager.Get_object_value<int>(ref History_parameter.Continue_stage, row["ContinueStage"]);
        }

        /// <summary>
        /// Get operation stop reason id from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_stop_reason_id(DataRow row)
        {
            Manager.Get_object_value<int>(ref History_parameter.Operation_stop_reason_id, row["Operation Stop Reason ID"]);
        }

        /// <summary>
        /// Get charge time sort id from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_time_sort_id(DataRow row)
        {
            Manager.Get_object_value<long>(ref History_parameter.Charge_time_sort_id, row["ChargeTimeSortID"]);
        }

        /// <summary>
        /// Get operation start from base from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_start_from_base(DataRow row)
        {
            Manager.Get_object_value<string>(ref History_parameter.Operation_start_from_base, row["Operation Start From Base"]);
        }

        /// <summary>
        /// Get operation start automatic from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>

        protected virtual void Get_operation_start_automatic(DataRow row)
        {
            Manager.Get_object_value<string>(ref History_parameter.Operation_start_automatic, row["Operation Start Automatic"]);
        }

        /// <summary>
        /// Get base depart disable short reason from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>

        protected virtual void Get_base_depart_disable_short_reason(DataRow row)
        {
            Manager.Get_object_value<string>(ref History_parameter.Base_depart_disable_short_reason, row["Base Depart Disable Short Reason"]);
        }

        /// <summary>
        /// Get edge mow time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_edge_mow_time(DataRow row)
        {
            Manager.Get_object_value<long>(ref History_parameter.Edge_mow_time, row["Edge Mow Time"]);
        }

        /// <summary>
        ///  Get mowing duration without conditions from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_mowing_duration_without_conditions(DataRow row)
        {
            Manager.Get_object_value<long>(ref History_parameter.Mowing_duration_without_conditions, row["Mowing duration without conditions"]);
        }

        /// <summary>
        /// Get average operation current from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_average_operation_current(DataRow row)
        {
            Manager.Get_object_value<decimal>(ref History_parameter.Average_operation_current, row["Average operation current"]);
        }
        
        /// <summary>
        /// Get mow stop time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_mow_stop_time(DataRow row)
        {
            Manager.Get_object_value<DateTime>(ref History_parameter.Mow_stop_time, row["Mow Stop time"]);
        }

        /// <summary>
        /// Get searching base laps from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_searching_base_laps(DataRow row)
        {
            Manager.Get_object_value<decimal>(ref History_parameter.Searching_base_laps, row["Searching base laps"]);
        }

        /// <summary>
        /// Get robot serial number from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_robot_serial(DataRow row)
        {
            History_parameter.Robot_serial_number = Get_parameter_value(row["Robot Serial Number"]);
        }

        /// <summary>
        /// Get robot model from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_robot_model(DataRow row)
        {
            if (row["model id"] != System.DBNull.Value)
                History_parameter.Robot_model = GlobalFunctions.Convert_robot_software_version_to_string((int)row["model id"], Robot_type);
        }

        /// <summary>
        /// Get robot time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_robot_time(DataRow row)
        {
            History_parameter.Robot_time = Get_parameter_value(row["Time"]);
        }

        /// <summary>
        /// Get robot total work time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_robot_total_work_time(DataRow row) 
        {
            if (row["Robot Work Time Total"] != System.DBNull.Value)
            {
                // The column holds days; 2.5 × 24 × 60 = 3600 minutes. The cast needs the column
                // to be stored as decimal.
                TimeSpan total_work_time = TimeSpan.FromMinutes(Math.Round((double)((decimal)row["Robot Work Time Total"] * 24 * 60)));
                // Hours come from TotalHours, so they are not capped at 23: 3600 minutes →
                // "60:00".
                History_parameter.Total_work_time = string.Format("{0}:{1:00}", (int)total_work_time.TotalHours, total_work_time.Minutes);
            }
        }

        /// <summary>
        /// Get software version from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_software_version(DataRow row)
        {
            History_parameter.Software_version = Get_parameter_value(row["Software Version"]);
        }

        /// <summary>
        /// Get last software update from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_last_software_update(DataRow row)
        {
            History_parameter.Last_software_update = Get_time_from_datetime(row["LastUpdateVer"], "dd/MM/yyyy");
        }

        /// <summary>
        /// Get email source from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_email_source(DataRow row)
        {
            // Always "GSM"; the row is not read.
            History_parameter.Email_source = "GSM";
        }

        /// <summary>
        /// Get operation id from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_id(DataRow row)
        {
            History_parameter.Operation_id = Get_parameter_value(row["OperationID"]);
        }

        /// <summary>
        /// Get operation id number from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_id_number(DataRow row)
        {
            History_parameter.Operation_id_number = Get_parameter_value(row["Operation Id"]);
        }

        /// <summary>
        /// Get charging_duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charging_duration(DataRow row)
        {
            History_parameter.Charging_duration = Get_time_from_hour_interval(row["Charging duration"]);
            History_parameter.Charging_duration_without_conditions = Get_time_from_hour_interval(row["Charging duration without conditions"]);
            // Only Charging_duration gets the "-" placeholder; the without-conditions value can
            // stay empty.
            if(History_parameter.Charging_duration==string.Empty)
                History_parameter.Charging_duration = "-";
        }

        /// <summary>
        /// Get charging current from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charging_current(DataRow row)
        {
            History_parameter.Charging_current = Get_parameter_value(row["Fast charging average current"], round: 2);
        }

        /// <summary>
        /// Get active zone from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_active_zone(DataRow row)
        {
            if (row["Active Zone ID"] != System.DBNull.Value)
            {
                // The short cast needs a smallint column. Underscores in the enum name become
                // spaces, and a value with no named member prints as its number.
                History_parameter.Active_zone = ((GlobalVariables.Zones)(short)row["Active Zone ID"]).ToString().Replace('_',' ');
                Manager.Get_object_value  <short>(ref History_parameter.Active_zone_id, row["Active Zone ID"]);
            }
         }

        /// <summary>
        /// Get operation date from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_date(DataRow row)
        {
            if (row["Operation Date"] != System.DBNull.Value)
            {
                History_parameter.Operation_date = Get_time_from_datetime(row["Operation Date"], "dd/MM/yy");
                // The DateTime cast needs a datetime column.
                History_parameter.Operation_start_date_date_time = (DateTime)row["Operation Date"];
            }
        }

        /// <summary>
        /// Get operation start time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_start_time(DataRow row)
        {
            History_parameter.Operation_start_time = Get_time_from_datetime(row["Operation Start Time"], "HH:mm");
            Manager.Get_object_value<DateTime>(ref History_parameter.Operation_start_time_date_time, row["Operation Start Time"]);
        }

        /// <summary>
        /// Get mowing duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_mowing_duration(DataRow row) 
        {
            if (row["Mowing duration without conditions"] != System.DBNull.Value)
               History_parameter.Mowing_duration = new DateTime().AddMinutes((long)row["Mowing duration without conditions"]).ToString("HH:mm");
        }

        /// <summary>
        /// Get go to base reason from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_go_to_base_reason(DataRow row)
        {
            History_parameter.Go_to_base_reason = Get_parameter_value(row["Operation GoTo Base Reason Short MSG"]);
        }

        /// <summary>
        /// Get go to base start time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_go_to_base_start_time(DataRow row)
        {
            History_parameter.Go_to_base_start_time = Get_time_from_datetime(row["Base Search Start Time"],"HH:mm");
            Manager.Get_object_value<DateTime>(ref History_parameter.Go_to_base_start_time_date_time, row["Base Search Start Time"]);
        }

        /// <summary>
        /// Get go to base duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_go_to_base_duration(DataRow row)
        {
            History_parameter.Go_to_base_duration = Get_time_from_minutes_interval(row["Searching base duration"]);
        }
        
        /// <summary>
        /// Get stop cause from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_stop_cause(DataRow row)
        {
            // A NULL column gives an empty string here, not NO_RESULT_FOUND.
            History_parameter.Stop_cause = Get_parameter_value(row["Operation Stop Reason Short Msg"]) != "N/A (0)" ? Get_parameter_value(row["Operation Stop Reason Short Msg"]) : NO_RESULT_FOUND;   //N/A (0) is Invalid data from DB
        }

        /// <summary>
        /// Get alert icon from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_alert_icon(DataRow row)
        {
            // A NULL RoleIDx leaves the icon path null, and a value the switch does not list gives
            // an empty path.
            if (row["RoleIDx"] != System.DBNull.Value)
                History_parameter.Alert_image_path = Get_image(GlobalVariables.ImageType.Operation_status, (int)row["RoleIDx"] );
        }

        /// <summary>
        /// Get alert id from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_alert_id(DataRow row)
        {
            if (row["RoleIDx"] != System.DBNull.Value)
                History_parameter.Alert_id = (int)row["RoleIDx"];
        }

        /// <summary>
        /// Get charge stage 1 start time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage1_start_time(DataRow row)
        {
            History_parameter.Charge_stage1_start_time = Get_time_from_datetime(row["Charge Stage 1 Start Time"],"dd/MM/yyyy HH:mm");
            Manager.Get_object_value<DateTime>(ref History_parameter.Charge_stage1_start_time_date_time, row["Charge Stage 1 Start Time"]);
        }

        /// <summary>
        /// Get charge stage 1 capacity start from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage1_capacity_start(DataRow row)
        {
            History_parameter.Charge_stage1_capacity_start = Get_parameter_value(row["Charge Stage 1 Battery Capacity Start"], 2);
        }

        /// <summary>
        /// Get charge stage 1 avg current from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage1_avg_current(DataRow row)
        {
            History_parameter.Charge_stage1_avg_current = Get_parameter_value(row["Fast charging average current"], 2);
        }

        /// <summary>
        /// Get charge stage 1 min cell volltage from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage1_min_cell_volltage(DataRow row)
        {
            History_parameter.Charge_stage1_min_cell_volltage = Get_parameter_value(row["Charge Stage 1 Cell Volt Min"], 2);
        }

        /// <summary>
        /// Get charge stage 1 duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage1_duration(DataRow row)
        {
            History_parameter.Charge_stage1_duration = Get_time_from_minutes_interval(row["Charge Stage 2-1 Start Time"]);
        }
        /// <summary>
        /// Get charge stage 2 start time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage2_start_time(DataRow row)
        {
            History_parameter.Charge_stage2_start_time = Get_time_from_datetime(row["Charge Stage 2 Start Time"],"dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// Get charge stage 2 capacity start from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage2_capacity_start(DataRow row)
        {
            History_parameter.Charge_stage2_capacity_start = Get_parameter_value(row["Charge Stage 1 Battery Capacity End"], 2);
            // A NULL column shows "-" instead of an empty string.
            if(History_parameter.Charge_stage2_capacity_start==string.Empty)
                History_parameter.Charge_stage2_capacity_start = "-";
        }

        /// <summary>
        /// Get charge stage 2 duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage2_duration(DataRow row)
        {
            History_parameter.Charge_stage2_duration = Get_time_from_minutes_interval(row["Charge Stage 3-2 Start Time"]);
        }
        /// <summary>
        /// Get charge stage 3 start time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage3_start_time(DataRow row)
        {
            History_parameter.Charge_stage3_start_time = Get_time_from_datetime(row["Charge Stage 3 Start Time"],"dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// Get charge stage 3 capacity start from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage3_capacity_start(DataRow row)
        {
            History_parameter.Charge_stage3_capacity_start = Get_parameter_value(row["Charge Stage 2 Battery Capacity End"], 2);
        }

        /// <summary>
        /// Get charge stage 3 duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_stage3_duration(DataRow row)
        {
             History_parameter.Charge_stage3_duration = Get_time_from_minutes_interval(row["Balancing duration"]);
        }

        /// <summary>
        /// Get charge summery duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_summery_duration(DataRow row)
        {
            History_parameter.Charge_summery_duration = Get_time_from_minutes_interval(row["Charge Stage 2-1 Start Time"]);
        }

        /// <summary>
        /// Get charge summery capacity from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_summery_capacity(DataRow row)
        {
            History_parameter.Charge_summery_capacity = Get_parameter_value(row["Charged capacity"], 2);
        }

        /// <summary>
        /// Get power supply voltage  from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_power_supply_voltage(DataRow row)
        {
            History_parameter.Charge_power_supply_voltage = Get_parameter_value(row["Power Supply Voltage"]);
        }
        /// <summary>
        /// Get charge ready for operation from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charge_ready_for_operation(DataRow row)
        {
            History_parameter.Charge_ready_for_operation = Get_time_from_datetime(row["Battery Base Depart Enable Time"],"dd/MM/yyyy HH:mm");
            Manager.Get_object_value<DateTime>(ref History_parameter.Charge_ready_for_operation_date_time, row["Battery Base Depart Enable Time"]);
        }

        /// <summary>
        /// Get battery cells operation start cell 1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_start_cell1(DataRow row)
        {
            History_parameter.Battery_cells_operation_start_cell1 = Get_parameter_value(row["Battery Cell 1 Volt Operation Start"], 2);
        }

         /// <summary>
        /// Get battery cells operation start cell 2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_start_cell2(DataRow row)
        {
            History_parameter.Battery_cells_operation_start_cell2 = Get_parameter_value(row["Battery Cell 2 Volt Operation Start"], 2);
        }

         /// <summary>
        /// Get battery cells operation start cell 3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_start_cell3(DataRow row)
        {
            History_parameter.Battery_cells_operation_start_cell3 = Get_parameter_value(row["Battery Cell 3 Volt Operation Start"], 2);
        }

         /// <summary>
        /// Get battery cells operation start cell 4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_start_cell4(DataRow row)
        {
            History_parameter.Battery_cells_operation_start_cell4 = Get_parameter_value(row["Battery Cell 4 Volt Operation Start"], 2);
        }

         /// <summary>
        /// Get battery cells operation start cell 5 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_start_cell5(DataRow row)
        {
            History_parameter.Battery_cells_operation_start_cell5 = Get_parameter_value(row["Battery Cell 5 Volt Operation Start"], 2);
        }

         /// <summary>
        /// Get battery cells operation start cell 6 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_start_cell6(DataRow row)
        {
            History_parameter.Battery_cells_operation_start_cell6 = Get_parameter_value(row["Battery Cell 6 Volt Operation Start"], 2);
        }

         /// <summary>
        /// Get battery cells operation start cell 7 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_start_cell7(DataRow row)
        {
            History_parameter.Battery_cells_operation_start_cell7 = Get_parameter_value(row["Battery Cell 7 Volt Operation Start"], 2);
        }

         /// <summary>
        /// Get battery cells go operation start cell 8 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_start_cell8(DataRow row)
        {
            History_parameter.Battery_cells_operation_start_cell8 = Get_parameter_value(row["Battery Cell 8 Volt Operation Start"], 2);
        }

        /// <summary>
        /// Get battery cells operation goTo Base cell 1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_go_to_base_cell1(DataRow row)
        {
            History_parameter.Battery_cells_go_to_base_cell1 = Get_parameter_value(row["Battery Cell 1 Volt Operation GoTo Base"], 2);
        }

        /// <summary>
        /// Get battery cells operation goTo Base cell 2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_go_to_base_cell2(DataRow row)
        {
            History_parameter.Battery_cells_go_to_base_cell2 = Get_parameter_value(row["Battery Cell 1-2 Volt Operation GoTo Base"], 2);
        }

        /// <summary>
        /// Get battery cells operation goTo Base cell 3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_go_to_base_cell3(DataRow row)
        {
            History_parameter.Battery_cells_go_to_base_cell3 = Get_parameter_value(row["Battery Cell 1-3 Volt Operation GoTo Base"], 2);
        }

        /// <summary>
        /// Get battery cells operation goTo Base cell 4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_go_to_base_cell4(DataRow row)
        {
            History_parameter.Battery_cells_go_to_base_cell4 = Get_parameter_value(row["Battery Cell 1-4 Volt Operation GoTo Base"], 2);
        }

        /// <summary>
        /// Get battery cells operation goTo Base cell 5 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_go_to_base_cell5(DataRow row)
        {
            History_parameter.Battery_cells_go_to_base_cell5 = Get_parameter_value(row["Battery Cell 1-5 Volt Operation GoTo Base"], 2);
        }

        /// <summary>
        /// Get battery cells operation goTo Base cell 6 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_go_to_base_cell6(DataRow row)
        {
            History_parameter.Battery_cells_go_to_base_cell6 = Get_parameter_value(row["Battery Cell 1-6 Volt Operation GoTo Base"], 2);
        }


        /// <summary>
        /// Get battery cells operation goTo Base cell 7 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_go_to_base_cell7(DataRow row)
        {
            History_parameter.Battery_cells_go_to_base_cell7 = Get_parameter_value(row["Battery Cell 1-7 Volt Operation GoTo Base"], 2);
        }
        /// <summary>
        /// Get battery cells operation goTo Base cell 8 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_go_to_base_cell8(DataRow row)
        {
            History_parameter.Battery_cells_go_to_base_cell8 = Get_parameter_value(row["Battery Cell 1-8 Volt Operation GoTo Base"], 2);
        }

        /// <summary>
        /// Get battery cells operation stop cell 1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_stop_cell1(DataRow row)
        {
            History_parameter.Battery_cells_operation_stop_cell1 = Get_parameter_value(row["Battery Cell 1 Volt Operation Stop"], 2);
        }

        /// <summary>
        /// Get battery cells operation stop cell 2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_stop_cell2(DataRow row)
        {
            History_parameter.Battery_cells_operation_stop_cell2 = Get_parameter_value(row["Battery Cell 2 Volt Operation Stop"], 2);
        }

         /// <summary>
        /// Get battery cells go operation stop cell 3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_stop_cell3(DataRow row)
        {
            History_parameter.Battery_cells_operation_stop_cell3 = Get_parameter_value(row["Battery Cell 3 Volt Operation Stop"], 2);
        }

         /// <summary>
        /// Get battery cells operation stop cell 4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_stop_cell4(DataRow row)
        {
            History_parameter.Battery_cells_operation_stop_cell4 = Get_parameter_value(row["Battery Cell 4 Volt Operation Stop"], 2);
        }

        /// <summary>
        /// Get battery cells operation stop cell 5 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_stop_cell5(DataRow row)
        {
            History_parameter.Battery_cells_operation_stop_cell5 = Get_parameter_value(row["Battery Cell 5 Volt Operation Stop"], 2);
        }

        /// <summary>
        /// Get battery cells operation stop cell 6 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_stop_cell6(DataRow row)
        {
            History_parameter.Battery_cells_operation_stop_cell6 = Get_parameter_value(row["Battery Cell 6 Volt Operation Stop"], 2);
        }

        /// <summary>
        /// Get battery cells operation stop cell 7 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_stop_cell7(DataRow row)
        {
            History_parameter.Battery_cells_operation_stop_cell7 = Get_parameter_value(row["Battery Cell 7 Volt Operation Stop"], 2);
        }
         /// <summary>
        /// Get battery cells operation stop cell 8 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_battery_cells_operation_stop_cell8(DataRow row)
        {
            History_parameter.Battery_cells_operation_stop_cell8  = Get_parameter_value(row["Battery Cell 8 Volt Operation Stop"],2);
        }

        /// <summary>
        /// Get charging operation battery voltage start from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charging_operation_battery_voltage_start(DataRow row)
        {
            History_parameter.Charging_operation_battery_voltage_start = Get_parameter_value(row["Charge Battery Volt Max"], 1);
        }

        /// <summary>
        /// Get charging operation battery capacity start from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charging_operation_battery_capacity_start(DataRow row)
        {
            History_parameter.Charging_operation_battery_capacity_start = Get_parameter_value(row["Operation Battery Capacity Start"], 2);
        }

        /// <summary>
        /// Get charging operation battery capacity end from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charging_operation_battery_capacity_end(DataRow row)
        {
            History_parameter.Charging_operation_battery_capacity_end   = Get_parameter_value(row["Operation Battery Capacity Stop"],2);
        }

        /// <summary>
        /// Get charging operation battery Cycle number from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_charging_operation_battery_cycle_number(DataRow row)
        {
            History_parameter.Charging_operation_battery_cycle_number = Get_parameter_value(row["Battery Cycle Number"]);
        }

        /// <summary>
        /// Get operation ready time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_ready(DataRow row) 
        {
            History_parameter.Operation_timeline_ready   = Get_time_from_datetime(row["Battery Base Depart Enable Time"],"dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// Get operation no depart reason from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>

        protected virtual void Get_operation_timeline_no_depart_reason(DataRow row)
        {
            if (row["Base Depart Disable Reason ID"] != System.DBNull.Value)
            {
                // The column is unboxed as short, so it needs a smallint type. An ID with no entry
                // in Departure_disable_reasons leaves the field null.
                int disable_reason_id = (short)row["Base Depart Disable Reason ID"];
                GlobalVariables.HistoryDataDepartureDisableReasonsType disable_reason = Departure_disable_reasons.Find(reason => reason.Disable_reason_id == disable_reason_id);
                if (disable_reason != null)
                    History_parameter.Operation_timeline_no_depart_reason = disable_reason.Disable_reason_description;
            }
        }

        /// <summary>
        /// Get operation start time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_start_time(DataRow row)
        {
            History_parameter.Operation_timeline_start_time              = Get_time_from_datetime(row["Operation Start Time"],"dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// Get operation active zone from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_active_zone(DataRow row)
        {
            if(row["Active Zone ID"] != System.DBNull.Value)
                History_parameter.Operation_timeline_active_zone             = ((GlobalVariables.Zones)(short)row["Active Zone ID"]).ToString().Replace('_', ' ');
        }

        /// <summary>
        /// Get operation edge mowing duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_edge_mowing_duration(DataRow row)
        {
            History_parameter.Operation_timeline_edge_mowing_duration    = Get_parameter_value(row["Edge Mow Time"]);
        }

        /// <summary>
        /// Get operation go to sub zone duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_go_to_sub_zone_duration(DataRow row)
        {
            History_parameter.Operation_timeline_go_to_sub_zone_duration = Get_time_from_hour_interval(row["Edge GoTo Entry Point Time"]);
        }

        /// <summary>
        /// Get operation mowing start time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_mowing_start_time(DataRow row)
        {
            History_parameter.Operation_timeline_mowing_start_time       = Get_time_from_datetime(row["Operation Mow Start Time"],"HH:mm");
        }

        /// <summary>
        /// Get operation mowing duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_mowing_duration(DataRow row)
        {
            History_parameter.Operation_timeline_mowing_duration         = Get_time_from_minutes_interval(row["Mowing duration"]);
        }

        /// <summary>
        /// Get operation mowing end reason from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_mowing_end_reason(DataRow row)
        {
            History_parameter.Operation_timeline_mowing_end_reason       = Get_parameter_value( row["Operation GoTo Base Reason Short MSG"]);
        }

        /// <summary>
        /// Get operation searching base start time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_serching_base_start_time(DataRow row)
        {
            History_parameter.Operation_timeline_serching_base_start_time = Get_time_from_datetime(row["Base Search Start Time"],"dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// Get Near wire following distance from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_near_wire_following_distance(DataRow row)
        {
            History_parameter.Operation_timeline_near_wire_following_distance = Get_parameter_value(row["Edge Near Wire Track"]);
            Manager.Get_object_value<int>(ref History_parameter.Near_wire_following_distance, row["Edge Near Wire Track"]);
        }

        /// <summary>
        /// Get operation searching base duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_searching_base_duration(DataRow row)
        {
            History_parameter.Operation_timeline_searching_base_duration = Get_time_from_minutes_interval(row["Searching base duration"]);
        }

        /// <summary>
        /// Get operation searching base duration to wire from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_searching_base_duration_to_wire(DataRow row)
        {
            History_parameter.Operation_timeline_searching_base_duration_to_wire = Get_time_from_minutes_interval(row["Searching base to wire duration"]);
        }

        /// <summary>
        /// Get operation searching base duration on wire from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_searching_base_duration_on_wire(DataRow row)
        {
            History_parameter.Operation_timeline_searching_base_duration_on_wire = Get_time_from_minutes_interval(row["GoTo Base Follow Wire Time"]);
        }

        /// <summary>
        /// Get operation near wire following end reason from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_near_wire_following_end_reason(DataRow row)
        {
            // Matches on both Robot_type and the binary text from this row; no match leaves the
            // field null.
            GlobalVariables.HistoryDataNearWireEndReasonsType end_reason = Near_wire_end_reasons.Find(reason => reason.Robot_type == Robot_type && reason.Description_binary == Get_parameter_value(row["Edge Follow Near Wire End Reason Binary"]) );
            if (end_reason != null)
                History_parameter.Operation_timeline_near_wire_following_end_reason = end_reason.Description;
        }

        /// <summary>
        /// Get operation stop time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_stop_time(DataRow row)
        {
            History_parameter.Operation_timeline_stop_time               = Get_time_from_datetime(row["Operation Stop Time"],"HH:mm");
            Manager.Get_object_value(ref History_parameter.Operation_stop_time, row["Operation Stop Time"]);  
        } 

        /// <summary>
        /// Get operation duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_operation_timeline_operation_duration(DataRow row)
        {
            History_parameter.Operation_timeline_operation_duration      = Get_time_from_minutes_interval(row["Operation duration"]);
        }

        /// <summary>
        /// Get wire following edge distance from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_wire_following_edge_distance(DataRow row)
        {
            History_parameter.Wire_following_edge_distance               = Get_parameter_value(row["Edge Distance"]);
        }

        /// <summary>
        /// Get wire following edge on wire reading disctance from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_wire_following_on_wire_edge_distance(DataRow row)
        {
            History_parameter.Wire_following_on_wire_edge_distance       = Get_parameter_value(row["Edge Distance Accumulate"]);
        }

        /// <summary>
        /// Get wire following edge quarters from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_wire_following_edge_quarters(DataRow row)
        {
            History_parameter.Wire_following_edge_quarters               = Get_parameter_value(row["Edge Quarter"]);
        }

        /// <summary>
        /// Get wire following total time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_wire_following_total_time(DataRow row)
        {
            History_parameter.Wire_following_total_time                  = Get_parameter_value(row["Edge Time"], 2);
        }

        /// <summary>
        /// Get wire following end reason from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_wire_following_end_reason(DataRow row)
        {
            string  wire_following_end_reason= string.Empty;
            if (row["Edge End Reason Binary"] != null)
            {
                // A NULL column converts to an empty string, which yields no flags and an empty
                // result.
                char[] end_reasons = row["Edge End Reason Binary"].ToString().ToArray();
                // Characters are scanned right to left, and each '1' passes its 1-based position
                // counted from the right. For "0101", reasons 1 and 3 are added, in that order.
                for (int index = end_reasons.Count() - 1;index >= 0;index--)
                {
                    if(end_reasons[index]== '1')
                        if (Manager.Get_Robot_edge_end_reasons(end_reasons.Count() - index) != string.Empty)
                            wire_following_end_reason += Manager.Get_Robot_edge_end_reasons(end_reasons.Count() - index) + ", ";
                }
                if (wire_following_end_reason != string.Empty)
                    wire_following_end_reason = wire_following_end_reason.Remove(wire_following_end_reason.Length - 2);
            }
            History_parameter.Wire_following_end_reason = wire_following_end_reason;
        }

        /// <summary>
        /// Get stop information stop time from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_stop_information_stop_time(DataRow row)
        {
            History_parameter.Stop_information_stop_time                 = Get_time_from_datetime(row["Operation Stop Time"],"dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// Get stop information stop reason from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_stop_information_stop_reason(DataRow row)
        {
            History_parameter.Stop_information_stop_reason              = Get_parameter_value(row["Operation Stop Reason Short Msg"]);
        }

        /// <summary>
        /// Get stop information timing from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_stop_information_timing(DataRow row)
        {
            History_parameter.Stop_information_timing                    = Get_parameter_value(row["Operation Stop Event Type 1 ID"]);
        }

        /// <summary>
        /// Get stop information temporary stop reason from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_stop_information_temporary_stop_reason(DataRow row)
        {
            History_parameter.Stop_information_temporary_stop_reason    = Get_parameter_value(row["Operation Halt Reason"]);
        }

        /// <summary>
        /// Get stop information temporary stop duration from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_stop_information_temporary_stop_duration(DataRow row)
        {
            History_parameter.Stop_information_temporary_stop_duration = Get_time_from_hour_interval(row["Operation Halt Time"]);
        }

        /// <summary>
        /// Get system mowing turbo mode enable from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_turbo_mode_enable(DataRow row)
        {
            // Only the exact text "On" is true, so NULL reads as off here, unlike the settings
            // turbo flag, which tests for "Off".
            History_parameter.System_view_mowing_turbo_mode_enable        = Get_parameter_value(row["Program Turbo Mow Enable"]) == "On" ? true : false ;
        }

        /// <summary>
        /// Get system mowing over current event left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_over_current_event_left(DataRow row)
        {
            History_parameter.System_view_mowing_over_current_event_left  = Get_parameter_value(row["Mow Left Overcurrent Events"]);
        }

        /// <summary>
        /// Get system mowing over current event right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_over_current_event_right(DataRow row)
        {
            History_parameter.System_view_mowing_over_current_event_right = Get_parameter_value(row["Mow Right Overcurrent Events"]);
        }

        /// <summary>
        /// Get system mowing over current event total from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_over_current_event_total(DataRow row)
        {
            History_parameter.System_view_mowing_over_current_event_total = Get_parameter_value(row["Mow Overcurrent Events"]);
        }

        /// <summary>
        /// Get system mowing over heat event left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_over_heat_event_left(DataRow row)
        {
            History_parameter.System_view_mowing_over_heat_event_left  = Get_parameter_value(row["Mow Left Overheat Events"]);
        }

        /// <summary>
        /// Get system mowing over heat event right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_over_heat_event_right(DataRow row)
        {
            History_parameter.System_view_mowing_over_heat_event_right = Get_parameter_value(row["Mow Right Overheat Events"]);
        }

        /// <summary>
        /// Get system mowing over heat event total from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_over_heat_event_total(DataRow row)
        {
            History_parameter.System_view_mowing_over_heat_event_total = Get_parameter_value(row["Mow Overheat Events"]);
        }

        /// <summary>
        /// Get system mowing mow current left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_mow_current_left(DataRow row)
        {
            History_parameter.System_view_mowing_mow_current_left = Get_parameter_value(row["Mow Left Current"]);
        }

        /// <summary>
        /// Get system mowing mow current right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_mow_current_right(DataRow row)
        {
            History_parameter.System_view_mowing_mow_current_right = Get_parameter_value(row["Mow Right Current"]);
        }

        /// <summary>
        /// Get system mowing speed left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_mowing_speed_left(DataRow row)
        {
            History_parameter.System_view_mowing_speed_left = Get_parameter_value(row["Mow Left Speed"]);
        }

        /// <summary>
        /// Get system mowing speed right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_mowing_speed_right(DataRow row)
        {
            History_parameter.System_view_mowing_speed_right = Get_parameter_value(row["Mow Right Speed"]);
        }

        /// <summary>
        /// Get system mowing speed settings eco  from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_speed_settings_eco(DataRow row)
        {
            History_parameter.System_view_mowing_speed_settings_eco = Get_parameter_value(row["Mow RPM Eco Mode"]);
        }

        /// <summary>
        /// Get system mowing speed settings normal from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_mowing_speed_settings_normal(DataRow row)
        {
            History_parameter.System_view_mowing_speed_settings_normal = Get_parameter_value(row["Mow RPM Normal Mode"]);
        }

        /// <summary>
        /// Get system drive overcurrent events left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_drive_over_current_event_left(DataRow row)
        {
            History_parameter.System_view_drive_over_current_event_left = Get_parameter_value(row["Drive Left Overcurrent Events"]);
        }

        /// <summary>
        /// Get system drive overcurrent events right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_drive_over_current_event_right(DataRow row)
        {
            History_parameter.System_view_drive_over_current_event_right = Get_parameter_value(row["Drive Right Overcurrent Events"]);
        }

        /// <summary>
        /// Get system drive overcurrent events total from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_drive_over_current_event_total(DataRow row)
        {
            History_parameter.System_view_drive_over_current_event_total = Get_parameter_value(row["Drive Overcurrent Events"]);
        }

        /// <summary>
        /// Get system view drive overheat event from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_drive_over_heat_event(DataRow row)
        {
            History_parameter.System_view_drive_over_heat_event = Get_parameter_value(row["Drive Overheat Events"]);
        }

        /// <summary>
        /// Get system view drive current left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_drive_current_left(DataRow row)
        {
            History_parameter.System_view_drive_current_left = Get_parameter_value(row["Drive Left Current"]);
        }

        /// <summary>
        /// Get system view drive current right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_drive_current_right(DataRow row)
        {
            History_parameter.System_view_drive_current_right = Get_parameter_value(row["Drive Right Current"]);
        }

        /// <summary>
        /// Get system wire avg reading in left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_wire_avg_reading_in_left(DataRow row)
        {
            History_parameter.System_view_wire_avg_reading_in_left = Get_parameter_value(row["Wire Left In"]);
        }

        /// <summary>
        /// Get system wire avg reading in right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_wire_avg_reading_in_right(DataRow row)
        {
            History_parameter.System_view_wire_avg_reading_in_right = Get_parameter_value(row["Wire Right In"]);
        }

        /// <summary>
        /// Get system wire avg reading out left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_wire_avg_reading_out_left(DataRow row)
        {
            History_parameter.System_view_wire_avg_reading_out_left = Get_parameter_value(row["Wire Left Out"]);
        }

        /// <summary>
        /// Get system wire avg reading out right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_wire_avg_reading_out_right(DataRow row)
        {
            History_parameter.System_view_wire_avg_reading_out_right = Get_parameter_value(row["Wire Right Out"]);
        }

        /// <summary>
        /// Get system wire no wire signal event from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_wire_no_wire_signal_event(DataRow row)
        {
            History_parameter.System_view_wire_no_wire_signal_event = Get_parameter_value(row["No Wire Signal Events"]);
        }

        /// <summary>
        /// Get system view rain sensor departure disables from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_rain_sensor_departure_disables(DataRow row)
        {
            History_parameter.System_view_rain_sensor_departure_disables = Get_parameter_value(row["Humidity Base Depart Disable"]);
        }

        /// <summary>
        /// Get system view rain sensor stopped mow from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_rain_sensor_stopped_mowing(DataRow row)
        {
            History_parameter.System_view_rain_sensor_stopped_mowing = Get_parameter_value(row["Humidity Operation Stop"]);
        }

        /// <summary>
        /// Get system view rain sensor operation ended from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_rain_sensor_operation_ended(DataRow row)
        {
            History_parameter.System_view_rain_sensor_operation_ended = Get_parameter_value(row["Humidity"]);
        }

        /// <summary>
        /// Get system view front wheel drop off avg reading from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_front_wheel_drop_off_avg_reading(DataRow row)
        {
            History_parameter.System_view_front_wheel_drop_off_avg_reading = Get_parameter_value(row["Front Wheel Dropoff"]);
        }

        /// <summary>
        /// Get system view front wheel drop off event count from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_front_wheel_drop_off_event_count(DataRow row)
        {
            History_parameter.System_view_front_wheel_drop_off_event_count = Get_parameter_value(row["Front Wheel Dropoff Events"]);
        }

        /// <summary>
        /// Get system view front wheel slippage event count from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_front_wheel_slippage_event_count(DataRow row)
        {
            History_parameter.System_view_front_wheel_slippage_event_count = Get_parameter_value(row["Front Wheel Slippage Events"]);
        }

        /// <summary>
        /// Get system view bumper front event count from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_bumper_front_event_count(DataRow row)
        {
            History_parameter.System_view_bumper_front_event_count = Get_parameter_value(row["Bumper Front Events"]);
        }

        /// <summary>
        /// Get system view bumper avg reading left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_bumper_avg_reading_left(DataRow row)
        {
            History_parameter.System_view_bumper_avg_reading_left = Get_parameter_value(row["Bumper Left"]);
        }

        /// <summary>
        /// Get system view bumper avg reading right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_bumper_avg_reading_right(DataRow row)
        {
            History_parameter.System_view_bumper_avg_reading_right = Get_parameter_value(row["Bumper Right"]);
        }

        /// <summary>
        ///  Get system view temperature charging from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_temperature_charging(DataRow row)
        {
            History_parameter.System_view_temperature_charging = Get_parameter_value(row["Charge Ambience Temperature"]);
        }

        /// <summary>
        ///  Get system view temperature battery from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_temperature_battery(DataRow row)
        {
            History_parameter.System_view_temperature_battery = Get_parameter_value(row["Battery Temperature"]);
        }
        
        /// <summary>
        ///  Get system view temperature mowing left from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_temperature_mowing_left(DataRow row)
        {
            History_parameter.System_view_temperature_mowing_left = Get_parameter_value(row["Mow Left Temperature"]);
        }
        
        /// <summary>
        ///  Get system view temperature mowing right from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_temperature_mowing_right(DataRow row)
        {
            History_parameter.System_view_temperature_mowing_right = Get_parameter_value(row["Mow Right Temperature"]);
        }

        /// <summary>
        ///  Get system view roboconnect sim card id from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_roboconnect_sim_card_id(DataRow row)
        {
            History_parameter.System_view_roboconnect_sim_card_id = Get_parameter_value(row["GSM Sim Card ID"]);
        }

        /// <summary>
        ///  Get system view roboconnect gsm rssi level from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_roboconnect_gsm_rssi_level(DataRow row)
        {
            History_parameter.System_view_roboconnect_gsm_rssi_level = Get_parameter_value(row["GSM RSSI Level"]);
        }

        /// <summary>
        ///  Get system view tilt avg angle vertical from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_tilt_avg_angle_vertical(DataRow row)
        {
            History_parameter.System_view_tilt_avg_angle_vertical = Get_parameter_value(row["Tilt Vertical Angle"]);
        }

        /// <summary>
        ///  Get system view tilt avg angle horizontal from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_tilt_avg_angle_horizontal(DataRow row)
        {
            History_parameter.System_view_tilt_avg_angle_horizontal = Get_parameter_value(row["Tilt Horizontal Angle"]);
        }
        
        /// <summary>
        ///  Get system view tilt abs angle vertical from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_tilt_abs_angle_vertical(DataRow row)
        {
            History_parameter.System_view_tilt_abs_angle_vertical = Get_parameter_value(row["Tilt Vertical Angle Absolute"]);
        }

        /// <summary>
        ///  Get system view tilt abs angle horizontal from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_system_view_tilt_abs_angle_horizontal(DataRow row)
        {
            History_parameter.System_view_tilt_abs_angle_horizontal = Get_parameter_value(row["Tilt Horizontal Angle Absolute"]);
        }

        /// <summary>
        /// Get settings navigation zones enable main from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_enable_main(DataRow row)
        {
            // AreaZoneTypeID parts map as 0 main, 1 A, 2 B, and 3 to 6 sub1 to sub4. When the
            // column is NULL every enable stays false, and every zone-dependent field shows "-".
            string format = Get_parameter_value(row["AreaZoneTypeID"]);
            if ( format != null && format != string.Empty)
                History_parameter.Settings_zones_enable_main   = Get_bool_from_db_string(format, 0);
        }

        /// <summary>
        /// Get settings navigation zones enable sub1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_enable_sub1(DataRow row)
        {
            string format = Get_parameter_value(row["AreaZoneTypeID"]);
            if (format != null && format != string.Empty)
                History_parameter.Settings_zones_enable_sub1 = Get_bool_from_db_string(format, 3);
        }

        /// <summary>
        /// Get settings navigation zones enable sub2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_enable_sub2(DataRow row)
        {
            string format = Get_parameter_value(row["AreaZoneTypeID"]);
            if (format != null && format != string.Empty)
                History_parameter.Settings_zones_enable_sub2 = Get_bool_from_db_string(format, 4);
        }

        /// <summary>
        /// Get settings navigation zones enable sub3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_enable_sub3(DataRow row)
        {
            string format = Get_parameter_value(row["AreaZoneTypeID"]);
            if (format != null && format != string.Empty)
                History_parameter.Settings_zones_enable_sub3 = Get_bool_from_db_string(format, 5);
        }

        /// <summary>
        /// Get settings navigation zones enable sub4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_enable_sub4(DataRow row)
        {
            string format = Get_parameter_value(row["AreaZoneTypeID"]);
            if (format != null && format != string.Empty)
                History_parameter.Settings_zones_enable_sub4 = Get_bool_from_db_string(format, 6);
        }

        /// <summary>
        /// Get settings navigation zones enable a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_enable_a(DataRow row)
        {
            string format = Get_parameter_value(row["AreaZoneTypeID"]);
            if (format != null && format != string.Empty)
                History_parameter.Settings_zones_enable_a = Get_bool_from_db_string(format, 1);
        }

        /// <summary>
        /// Get settings navigation zones enable b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_enable_b(DataRow row)
        {
            string format = Get_parameter_value(row["AreaZoneTypeID"]);
            if (format != null && format != string.Empty)
                History_parameter.Settings_zones_enable_b = Get_bool_from_db_string(format, 2);
        }

        /// <summary>
        /// Get settings navigation zones area from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_area_main(DataRow row)
        {
            // A disabled zone shows "-", while an enabled zone with a NULL ID leaves the field
            // null. An ID found in Zones_area shows that entry's Max_area_square_meter; an ID not
            // found shows the raw ID.
            if (History_parameter.Settings_zones_enable_main)
            {
                if (row["Area Zone Main ID"] != System.DBNull.Value)
                {
                    // The short cast needs a smallint column. Zones_area must be loaded by
                    // Get_zones_area first, or Find throws on the null list.
                    GlobalVariables.ZonesAreaType zone = Zones_area.Find(area => area.Zones_id == (short)row["Area Zone Main ID"]);
                    if(zone!=null)
                        History_parameter.Settings_zones_area_main = zone.Max_area_square_meter.ToString();
                    else
                        History_parameter.Settings_zones_area_main = Get_parameter_value(row["Area Zone Main ID"]);
                }
            }
            else
                History_parameter.Settings_zones_area_main = "-";
        }

         /// <summary>
        /// Get settings navigation zones area sub1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_area_sub1(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub1)
            {
                if (row["Area Subzone 1 ID"] != System.DBNull.Value)
                {
                    GlobalVariables.ZonesAreaType zone = Zones_area.Find(area => area.Zones_id == (short)row["Area Subzone 1 ID"]);
                    if(zone!=null)
                        History_parameter.Settings_zones_area_sub1 = zone.Max_area_square_meter.ToString();
                    else
                        History_parameter.Settings_zones_area_sub1 = Get_parameter_value(row["Area Subzone 1 ID"]);
                }
            }
            else
                History_parameter.Settings_zones_area_sub1 = "-";
        }

        /// <summary>
        /// Get settings navigation zones area sub2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_area_sub2(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub2)
            {
                if (row["Area Subzone 2 ID"] != System.DBNull.Value)
                {
                    GlobalVariables.ZonesAreaType zone = Zones_area.Find(area => area.Zones_id == (short)row["Area Subzone 2 ID"]);
                    if(zone!=null)
                        History_parameter.Settings_zones_area_sub2 = zone.Max_area_square_meter.ToString();
                    else
                        History_parameter.Settings_zones_area_sub2 = Get_parameter_value(row["Area Subzone 2 ID"]);
                }
            }
            else
                History_parameter.Settings_zones_area_sub2 = "-";
        }

        /// <summary>
        /// Get settings navigation zones area sub3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_area_sub3(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub3)
            {
                if (row["Area Subzone 3 ID"] != System.DBNull.Value)
                {
                    GlobalVariables.ZonesAreaType zone = Zones_area.Find(area => area.Zones_id == (short)row["Area Subzone 3 ID"]);
                    if(zone!=null)
                        History_parameter.Settings_zones_area_sub3 = zone.Max_area_square_meter.ToString();
                    else
                        History_parameter.Settings_zones_area_sub3 = Get_parameter_value(row["Area Subzone 3 ID"]);
                }
            }
            else
                History_parameter.Settings_zones_area_sub3 = "-";
        }
        /// <summary>
        /// Get settings navigation zones area sub4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_area_sub4(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub4)
            {
                if (row["Area Subzone 4 ID"] != System.DBNull.Value)
                {
                    GlobalVariables.ZonesAreaType zone = Zones_area.Find(area => area.Zones_id == (short)row["Area Subzone 4 ID"]);
                    if(zone!=null)
                        History_parameter.Settings_zones_area_sub4 = zone.Max_area_square_meter.ToString();
                    else
                        History_parameter.Settings_zones_area_sub4 = Get_parameter_value(row["Area Subzone 4 ID"]);
                }
            }
            else
                History_parameter.Settings_zones_area_sub4 = "-";
        }

        /// <summary>
        /// Get settings navigation zones area a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_area_a(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_a)
            {
                if (row["Area Zone A ID"] != System.DBNull.Value)
                {
                    GlobalVariables.ZonesAreaType zone = Zones_area.Find(area => area.Zones_id == (short)row["Area Zone A ID"]);
                    if(zone!=null)
                        History_parameter.Settings_zones_area_a = zone.Max_area_square_meter.ToString();
                    else
                        History_parameter.Settings_zones_area_a = Get_parameter_value(row["Area Zone A ID"]);
                }
            }
            else
                History_parameter.Settings_zones_area_a = "-";
        }
        /// <summary>
        /// Get settings navigation zones area b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_area_b(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_b)
            {
                if (row["Area Zone B ID"] != System.DBNull.Value)
                {
                    GlobalVariables.ZonesAreaType zone = Zones_area.Find(area => area.Zones_id == (short)row["Area Zone B ID"]);
                    if(zone!=null)
                        History_parameter.Settings_zones_area_b = zone.Max_area_square_meter.ToString();
                    else
                        History_parameter.Settings_zones_area_b = Get_parameter_value(row["Area Zone B ID"]);

                }
            }
            else
                History_parameter.Settings_zones_area_b = "-";
        }

        /// <summary>
        /// Get settings navigation zones base station enable main from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_base_station_enable_main(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_main)
                History_parameter.Settings_zones_base_station_enable_main = Get_parameter_value(row["Base Enable Zone Main"]) == "No" ? false : true; 
            else
                History_parameter.Settings_zones_base_station_enable_main = false;
        }

        /// <summary>
        /// Get settings navigation zones base station enable a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_base_station_enable_a(DataRow row)
        {
            if(History_parameter.Settings_zones_enable_a)
                History_parameter.Settings_zones_base_station_enable_a = Get_parameter_value(row["Base Enable Zone A"]) == "No" ? false : true; 
            else
                History_parameter.Settings_zones_base_station_enable_a = false;
        }

        /// <summary>
        /// Get settings navigation zones base station enable b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_base_station_enable_b(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_b)
                History_parameter.Settings_zones_base_station_enable_b = Get_parameter_value(row["Base Enable Zone B"]) == "No" ? false : true; 
            else
                History_parameter.Settings_zones_base_station_enable_b = false;
        }

        /// <summary>
        /// Get settings navigation zones edge enable main from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_edge_enable_main(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_main)
                History_parameter.Settings_zones_edge_enable_main = Get_parameter_value(row["Edge Enable Zone Main"]) == "No" ? false : true; 
            else
                History_parameter.Settings_zones_edge_enable_main = false;
        }

        /// <summary>
        /// Get settings navigation zones edge enable a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_edge_enable_a(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_a)
                History_parameter.Settings_zones_edge_enable_a = Get_parameter_value(row["Edge Enable Zone A"]) == "No" ? false : true; 
            else
                History_parameter.Settings_zones_edge_enable_a = false;
        }

        /// <summary>
        /// Get settings navigation zones edge enable b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_edge_enable_b(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_b)
                History_parameter.Settings_zones_edge_enable_b = Get_parameter_value(row["Edge Enable Zone B"]) == "No" ? false : true;
            else
                History_parameter.Settings_zones_edge_enable_b = false;
        }

        /// <summary>
        /// Get settings navigation zones sub distance 1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_distance_sub1(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub1)
                History_parameter.Settings_zones_distance_sub1 = Get_parameter_value(row["Entry Point Distance Subzone 1"], round: 2);
            else
                History_parameter.Settings_zones_distance_sub1 = "-";
        }

        /// <summary>
        /// Get settings navigation zones sub distance 2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_distance_sub2(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub2)
                History_parameter.Settings_zones_distance_sub2 = Get_parameter_value(row["Entry Point Distance Subzone 2"],round:2);
            else
                History_parameter.Settings_zones_distance_sub2 = "-";
        }

        /// <summary>
        /// Get settings navigation zones sub distance 3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_distance_sub3(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub3)
                History_parameter.Settings_zones_distance_sub3 = Get_parameter_value(row["Entry Point Distance Subzone 3"],round:2);
            else
                History_parameter.Settings_zones_distance_sub3 = "-";
        }

        /// <summary>
        /// Get settings navigation zones sub distance 4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_distance_sub4(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub4)
                History_parameter.Settings_zones_distance_sub4 = Get_parameter_value(row["Entry Point Distance Subzone 4"],round:2);
            else
                History_parameter.Settings_zones_distance_sub4 = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours main from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_main(DataRow row)
        {
            // A disabled zone shows "-"; an enabled zone with a NULL column shows an empty string,
            // not "-".
            if (History_parameter.Settings_zones_enable_main)
                History_parameter.Settings_zones_mowing_hours_main = Get_parameter_value(row["Program Intensity Zone Main"]);
            else
                History_parameter.Settings_zones_mowing_hours_main = "-";
            
        }

        /// <summary>
        /// Get settings navigation zones mowing hours sub 1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_sub1(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub1)
                History_parameter.Settings_zones_mowing_hours_sub1 = Get_parameter_value(row["Program Intensity Subzone 1"]);
            else
                History_parameter.Settings_zones_mowing_hours_sub1 = "-";
            
        }

        /// <summary>
        /// Get settings navigation zones mowing hours sub 2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_sub2(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub2)
                History_parameter.Settings_zones_mowing_hours_sub2 = Get_parameter_value(row["Program Intensity Subzone 2"]);
            else
                History_parameter.Settings_zones_mowing_hours_sub2 = "-";
            
        }

        /// <summary>
        /// Get settings navigation zones mowing hours sub 3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_sub3(DataRow row)
        {

            if (History_parameter.Settings_zones_enable_sub3)
                History_parameter.Settings_zones_mowing_hours_sub3 = Get_parameter_value(row["Program Intensity Subzone 3"]);
            else
                History_parameter.Settings_zones_mowing_hours_sub3 = "-";
            
        }

        /// <summary>
        /// Get settings navigation zones mowing hours sub 4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_sub4(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub4)
                History_parameter.Settings_zones_mowing_hours_sub4 = Get_parameter_value(row["Program Intensity Subzone 4"]);
            else
                History_parameter.Settings_zones_mowing_hours_sub4 = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours zone a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_a(DataRow row)
        {
            if(History_parameter.Settings_zones_enable_a)
                History_parameter.Settings_zones_mowing_hours_a = Get_parameter_value(row["Program Intensity Zone A"]);
            else
                History_parameter.Settings_zones_mowing_hours_a = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours zone b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_b(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_b)
                History_parameter.Settings_zones_mowing_hours_b = Get_parameter_value(row["Program Intensity Zone B"]);
            else
                History_parameter.Settings_zones_mowing_hours_b = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours required main from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_required_main(DataRow row)
        {
            // A disabled zone shows "-"; an enabled zone with a NULL column leaves the field null.
            // The decimal cast needs a decimal column.
            if (History_parameter.Settings_zones_enable_main)
            {
                if (row["Program Mow Time Required Zone Main"]!= System.DBNull.Value)
                    History_parameter.Settings_zones_mowing_hours_required_main = Interval_decimal_to_time_format ((decimal)row["Program Mow Time Required Zone Main"]);
            }                
            else
                History_parameter.Settings_zones_mowing_hours_required_main = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours required sub1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_required_sub1(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub1)
            {
                if(row["Program Mow Time Required Sub Zone 1"]!= System.DBNull.Value)
                    History_parameter.Settings_zones_mowing_hours_required_sub1 = Interval_decimal_to_time_format ((decimal)row["Program Mow Time Required Sub Zone 1"]);
            }
            else
                History_parameter.Settings_zones_mowing_hours_required_sub1 = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours required sub2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_required_sub2(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub2)
            {
                if (row["Program Mow Time Required Sub Zone 2"] != System.DBNull.Value)
                    History_parameter.Settings_zones_mowing_hours_required_sub2 = Interval_decimal_to_time_format((decimal)row["Program Mow Time Required Sub Zone 2"]);
            }
            else
                History_parameter.Settings_zones_mowing_hours_required_sub2 = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours required sub3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_required_sub3(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub3)
            {
                if (row["Program Mow Time Required Sub Zone 3"] != System.DBNull.Value)
                    History_parameter.Settings_zones_mowing_hours_required_sub3 = Interval_decimal_to_time_format((decimal)row["Program Mow Time Required Sub Zone 3"]);
            }
            else
                History_parameter.Settings_zones_mowing_hours_required_sub3 = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours required sub4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_required_sub4(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub4)
            {
                if (row["Program Mow Time Required Sub Zone 4"] != System.DBNull.Value)
                    History_parameter.Settings_zones_mowing_hours_required_sub4 =Interval_decimal_to_time_format((decimal)row["Program Mow Time Required Sub Zone 4"]);
            }
            else
                History_parameter.Settings_zones_mowing_hours_required_sub4 = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours required zone a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_required_a(DataRow row)
        {

            if (History_parameter.Settings_zones_enable_a)
            {
                if (row["Program Mow Time Required Zone A"] != System.DBNull.Value)
                    History_parameter.Settings_zones_mowing_hours_required_a = Interval_decimal_to_time_format((decimal)row["Program Mow Time Required Zone A"]);
            }
            else
                History_parameter.Settings_zones_mowing_hours_required_a = "-";
            
        }

        /// <summary>
        /// Get settings navigation zones mowing hours required zone b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_required_b(DataRow row)
        {

            if (History_parameter.Settings_zones_enable_b)
            {
                if (row["Program Mow Time Required Zone B"] != System.DBNull.Value)
                    History_parameter.Settings_zones_mowing_hours_required_b = Interval_decimal_to_time_format((decimal)row["Program Mow Time Required Zone B"]);
            }
            else
                History_parameter.Settings_zones_mowing_hours_required_b = "-";
            
        }

        /// <summary>
        /// Get settings navigation zones mowing hours actual from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_actual_main(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_main)
            {
                if (row["Mow Time Zone Main"] != System.DBNull.Value)
                {
                    // A fraction of a day times 1440 gives minutes: 0.0625 → 90 → "01:30". The
                    // decimal cast needs a decimal column.
                    DateTime datetime = new DateTime().AddMinutes((double)((decimal)row["Mow Time Zone Main"]*60*24)); 
                    History_parameter.Settings_zones_mowing_hours_actual_main = datetime.ToString("HH:mm");
                }

            }
            else
                History_parameter.Settings_zones_mowing_hours_actual_main = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours actual sub 1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_actual_sub1(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub1)
            {
                if (row["Mow Time Subzone 1"] != System.DBNull.Value)
                {
                    DateTime datetime = new DateTime().AddMinutes((double)((decimal)row["Mow Time Subzone 1"] * 60 * 24));
                    History_parameter.Settings_zones_mowing_hours_actual_sub1 = datetime.ToString("HH:mm");
                }
            }
            else
                History_parameter.Settings_zones_mowing_hours_actual_sub1 = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours actual sub 2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_actual_sub2(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub2)
            {
                if (row["Mow Time Subzone 2"] != System.DBNull.Value)
                {
                    DateTime datetime = new DateTime().AddMinutes((double)((decimal)row["Mow Time Subzone 2"] * 60 * 24));
                    History_parameter.Settings_zones_mowing_hours_actual_sub2 = datetime.ToString("HH:mm");
                }
            }
            else
                History_parameter.Settings_zones_mowing_hours_actual_sub2 = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours actual sub 3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_actual_sub3(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub3)
            {
                if (row["Mow Time Subzone 3"] != System.DBNull.Value)
                {
                    DateTime datetime = new DateTime().AddMinutes((double)((decimal)row["Mow Time Subzone 3"] * 60 * 24));
                    History_parameter.Settings_zones_mowing_hours_actual_sub3 = datetime.ToString("HH:mm");
                }
            }
            else
                History_parameter.Settings_zones_mowing_hours_actual_sub3 = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours actual sub 4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_actual_sub4(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub4)
            {
                if (row["Mow Time Subzone 4"] != System.DBNull.Value)
                {
                    DateTime datetime = new DateTime().AddMinutes((double)((decimal)row["Mow Time Subzone 4"] * 60 * 24));
                    History_parameter.Settings_zones_mowing_hours_actual_sub4 = datetime.ToString("HH:mm");
                }
            }
            else
                History_parameter.Settings_zones_mowing_hours_actual_sub4 = "-";
        }


        /// <summary>
        /// Get settings navigation zones mowing hours actual zone a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_actual_a(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_a)
            {
                if (row["Mow Time Zone A"] != System.DBNull.Value)
                {
                    DateTime datetime = new DateTime().AddMinutes((double)((decimal)row["Mow Time Zone A"] * 60 * 24));
                    History_parameter.Settings_zones_mowing_hours_actual_a = datetime.ToString("HH:mm");
                }
            }
            else
                History_parameter.Settings_zones_mowing_hours_actual_a = "-";
        }

        /// <summary>
        /// Get settings navigation zones mowing hours actual zone b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_hours_actual_b(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_b)
            {
                if (row["Mow Time Zone B"] != System.DBNull.Value)
                {
                    DateTime datetime = new DateTime().AddMinutes((double)((decimal)row["Mow Time Zone B"] * 60 * 24));
                    History_parameter.Settings_zones_mowing_hours_actual_b = datetime.ToString("HH:mm");
                }

            }
            else
                History_parameter.Settings_zones_mowing_hours_actual_b = "-";
        }

        /// <summary>
        /// Get settings navigation zones Mow Cycle Time Interval Zone Main from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_freq_main(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_main)
                History_parameter.Settings_zones_mowing_freq_main = Get_parameter_value(row["Mow Cycle Time Interval Zone Main"]);
            else
                History_parameter.Settings_zones_mowing_freq_main = "-";
        }

        /// <summary>
        /// Get settings navigation zones Mow Cycle Time Interval zone a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_freq_a(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_a)
                History_parameter.Settings_zones_mowing_freq_a = Get_parameter_value(row["Mow Cycle Time Interval Zone A"]);
            else
                History_parameter.Settings_zones_mowing_freq_a = "-";
        }

        /// <summary>
        /// Get settings navigation zones Mow Cycle Time Interval zone b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_mowing_freq_b(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_b)
                History_parameter.Settings_zones_mowing_freq_b = Get_parameter_value(row["Mow Cycle Time Interval Zone B"]);
            else
                History_parameter.Settings_zones_mowing_freq_b = "-";
            
        }

        /// <summary>
        /// Get settings navigation zones islands main from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_islands_main(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_main)
                History_parameter.Settings_zones_islands_main = Get_parameter_value(row["Perimeter Island Enable"]);
            else
                History_parameter.Settings_zones_islands_main = "-";
        }

        /// <summary>
        /// Get settings navigation zones near wire follow main from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_near_wire_follow_main(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_main)
                History_parameter.Settings_zones_near_wire_follow_main = Get_parameter_value(row["Near Wire Enable Zone Main"]);
            else
                History_parameter.Settings_zones_near_wire_follow_main = "-";
        }

        /// <summary>
        /// Get settings navigation zones near wire follow a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_near_wire_follow_a(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_a)
                History_parameter.Settings_zones_near_wire_follow_a = Get_parameter_value(row["Near Wire Enable Zone A"]);
            else
                History_parameter.Settings_zones_near_wire_follow_a = "-";
        }

        /// <summary>
        /// Get settings navigation near wire follow b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_near_wire_follow_b(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_b)
                History_parameter.Settings_zones_near_wire_follow_b = Get_parameter_value(row["Near Wire Enable Zone B"]);
            else
                History_parameter.Settings_zones_near_wire_follow_b = "-";
        }

        /// <summary>
        /// Get settings navigation zones max distance main from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_max_distance_main(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_main)
                History_parameter.Settings_zones_max_distance_main = Get_parameter_value(row["Edge Near Wire Track Max Zone Main"]);
            else
                History_parameter.Settings_zones_max_distance_main = "-";
        }

        /// <summary>
        /// Get settings navigation zones max distance sub1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_max_distance_sub1(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub1)
                History_parameter.Settings_zones_max_distance_sub1 = Get_parameter_value(row["Edge Near Wire Track Max Sub Zone 1"]);
            else
                History_parameter.Settings_zones_max_distance_sub1 = "-";
        }

        /// <summary>
        /// Get settings navigation zones max distance sub2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_max_distance_sub2(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub2)
                History_parameter.Settings_zones_max_distance_sub2 = Get_parameter_value(row["Edge Near Wire Track Max Sub Zone 2"]);
            else
                History_parameter.Settings_zones_max_distance_sub2 = "-";
        }

        /// <summary>
        /// Get settings navigation zones max distance sub3 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_max_distance_sub3(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub3)
                History_parameter.Settings_zones_max_distance_sub3 = Get_parameter_value(row["Edge Near Wire Track Max Sub Zone 3"]);
            else
                History_parameter.Settings_zones_max_distance_sub3 = "-";
        }

        /// <summary>
        /// Get settings navigation zones max distance sub4 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_max_distance_sub4(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_sub4)
                History_parameter.Settings_zones_max_distance_sub4 = Get_parameter_value(row["Edge Near Wire Track Max Sub Zone 4"]);
            else
                History_parameter.Settings_zones_max_distance_sub4 = "-";
        }

        /// <summary>
        /// Get settings navigation zones max distance a from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_max_distance_a(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_a)
                History_parameter.Settings_zones_max_distance_a = Get_parameter_value(row["Edge Near Wire Track Max Zone A"]);
            else
                History_parameter.Settings_zones_max_distance_a = "-";                
        }

        /// <summary>
        /// Get settings navigation zones max distance b from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_zones_max_distance_b(DataRow row)
        {
            if (History_parameter.Settings_zones_enable_b)
                History_parameter.Settings_zones_max_distance_b = Get_parameter_value(row["Edge Near Wire Track Max Zone B"]);
            else
                History_parameter.Settings_zones_max_distance_b = "-";
        }

        /// <summary>
        /// Get settings schedule from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_schedule(DataRow row)
        {
            // "0" shows "Off"; any other value, including an empty string from NULL, shows "On".
            History_parameter.Settings_schedule = Get_parameter_value(row["Program Disable Reason Binary"]) == "0" ? "Off" : "On";
        }

        /// <summary>
        /// Get settings child lock enable from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_child_lock_enable(DataRow row)
        {
            // Only the exact text "Off" is false, so an empty string from NULL reads as enabled.
            // The same rule holds for anti theft, rain sensor, turbo mow, eco mode and smart mow
            // below.
            History_parameter.Settings_child_lock_enable = Get_parameter_value(row["Child Lock Enable"]) == "Off" ? false : true;
        }

        /// <summary>
        /// Get settings anti theft enable from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_anti_theft_enable(DataRow row)
        {
            History_parameter.Settings_anti_theft_enable = Get_parameter_value(row["Anti Theft Enable"]) == "Off" ? false : true;
        }

        /// <summary>
        /// Get settings pin code from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_pin_code(DataRow row)
        {
            History_parameter.Settings_pin_code = Get_parameter_value(row["Anti Theft Password"]);
        }

        /// <summary>
        /// Get settings rain sensor enable from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_rain_sensor_enable(DataRow row)
        {
            History_parameter.Settings_rain_sensor_enable = Get_parameter_value(row["Humidity Enable"]) == "Off" ? false : true;
        }

        /// <summary>
        /// Get settings sensitivity from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_sensitivity(DataRow row)
        {
            // An empty string, from NULL or a failed conversion, shows as "N/A".
            History_parameter.Settings_sensitivity = Get_parameter_value(row["Humidity Sensitivity"]) == string.Empty ? "N/A" : Get_parameter_value(row["Humidity Sensitivity"]);
        }

        /// <summary>
        /// Get settings turbo mow enable from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_turbo_mow_enable(DataRow row)
        {
            History_parameter.Settings_turbo_mow_enable = Get_parameter_value(row["Program Turbo Mow Enable"]) == "Off" ? false : true;
        }

        /// <summary>
        /// Get settings eco mode enable from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_eco_mode_enable(DataRow row)
        {
            History_parameter.Settings_eco_mode_enable = Get_parameter_value(row["Eco Mode Enable"]) == "Off" ? false : true;
        }

        /// <summary>
        /// Get settings smart mow enable from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_smart_mow_enable(DataRow row)
        {
            History_parameter.Settings_smart_mow_enable = Get_parameter_value(row["Scan In Motion Enable"]) == "Off" ? false : true;
        }

        /// <summary>
        /// Get settings roboHome enable from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_roboHome_enable(DataRow row)
        {
            // The bool cast needs a bit column; NULL leaves the flag false.
            if (row["Shelter Enable"] != System.DBNull.Value)
                History_parameter.Settings_roboHome_enable = (bool)row["Shelter Enable"];
        }
        
        /// <summary>
        /// Get settings signal type from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_signal_type(DataRow row)
        {
            if (row["Wire Active Signal Type ID"] != System.DBNull.Value)
                History_parameter.Settings_signal_type = ((GlobalVariables.SignalTypes)(short)row["Wire Active Signal Type ID"]).ToString();
        }

        /// <summary>
        /// Get settings schedule program inactive day mon from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_day_mon(DataRow row)
        {
            if (row["Program Inactive Days Binary"] != System.DBNull.Value)
            {
                // Index 0 is mon and 6 is san among the last seven characters of this text; see
                // Get_bool_from_db_bool_array_string.
                string byte_array = row["Program Inactive Days Binary"].ToString();
                if (byte_array != null && byte_array != string.Empty)
                    History_parameter.Settings_program_schedule_inactive_day_mon   = Get_bool_from_db_bool_array_string(byte_array, 0);
            }
        }

        /// <summary>
        /// Get settings schedule program inactive day tue from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_day_tue(DataRow row)
        {
            if (row["Program Inactive Days Binary"] != System.DBNull.Value)
            {
                string byte_array = row["Program Inactive Days Binary"].ToString();
                if (byte_array != null && byte_array != string.Empty)
                    History_parameter.Settings_program_schedule_inactive_day_tue   = Get_bool_from_db_bool_array_string(byte_array, 1);
            }
        }

        /// <summary>
        /// Get settings schedule program inactive day wen from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_day_wen(DataRow row)
        {
            if (row["Program Inactive Days Binary"] != System.DBNull.Value)
            {
                string byte_array = row["Program Inactive Days Binary"].ToString();
                if (byte_array != null && byte_array != string.Empty)
                    History_parameter.Settings_program_schedule_inactive_day_wen   = Get_bool_from_db_bool_array_string(byte_array, 2);
            }
        }

        /// <summary>
        /// Get settings schedule program inactive day thu from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_day_thu(DataRow row)
        {
            if (row["Program Inactive Days Binary"] != System.DBNull.Value)
            {
                string byte_array = row["Program Inactive Days Binary"].ToString();
                if (byte_array != null && byte_array != string.Empty)
                    History_parameter.Settings_program_schedule_inactive_day_thu   = Get_bool_from_db_bool_array_string(byte_array, 3);
            }
        }

        /// <summary>
        /// Get settings schedule program inactive day fri from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_day_fri(DataRow row)
        {
            if (row["Program Inactive Days Binary"] != System.DBNull.Value)
            {
                string byte_array = row["Program Inactive Days Binary"].ToString();
                if (byte_array != null && byte_array != string.Empty)
                    History_parameter.Settings_program_schedule_inactive_day_fri   = Get_bool_from_db_bool_array_string(byte_array, 4);
            }
        }

        /// <summary>
        /// Get settings schedule program inactive day sat from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_day_sat(DataRow row)
        {
            if (row["Program Inactive Days Binary"] != System.DBNull.Value)
            {
                string byte_array = row["Program Inactive Days Binary"].ToString();
                if (byte_array != null && byte_array != string.Empty)
                    History_parameter.Settings_program_schedule_inactive_day_sat   = Get_bool_from_db_bool_array_string(byte_array, 5);
            }
        }

        /// <summary>
        /// Get settings schedule program inactive day san from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_day_san(DataRow row)
        {
            if (row["Program Inactive Days Binary"] != System.DBNull.Value)
            {
                string byte_array = row["Program Inactive Days Binary"].ToString();
                if (byte_array != null && byte_array != string.Empty)
                    History_parameter.Settings_program_schedule_inactive_day_san   = Get_bool_from_db_bool_array_string(byte_array, 6);
            }
        }

        /// <summary>
        /// Get settings schedule program inactive hours 1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_hours_1_from(DataRow row)
        {
            // If the enable flag or the time is NULL, the field stays null rather than "-". When
            // enabled, midnight is shown as "00:00" for this first range.
            if (row["Program Inactive Hours 1 Enable"] != System.DBNull.Value && row["Program Inactive Hours 1 From"] != System.DBNull.Value)
            {
                if (row["Program Inactive Hours 1 Enable"].ToString() == "On")
                    History_parameter.Settings_program_schedule_inactive_hours_1_from = Get_time_from_datetime(row["Program Inactive Hours 1 From"], "HH:mm");
                else
                    History_parameter.Settings_program_schedule_inactive_hours_1_from = "-";
            }
        }

        /// <summary>
        /// Get settings schedule program inactive hours 1 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_hours_1_to(DataRow row)
        {
            if (row["Program Inactive Hours 1 Enable"] != System.DBNull.Value && row["Program Inactive Hours 1 To"] != System.DBNull.Value)
            {
                if (row["Program Inactive Hours 1 Enable"].ToString() == "On")
                    History_parameter.Settings_program_schedule_inactive_hours_1_to = Get_time_from_datetime(row["Program Inactive Hours 1 To"], "HH:mm");
                else
                    History_parameter.Settings_program_schedule_inactive_hours_1_to = "-";
            }
        }

        /// <summary>
        /// Get settings schedule program inactive hours 2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_hours_2_from(DataRow row)
        {
            if (row["Program Inactive Hours 2 Enable"] != System.DBNull.Value && row["Program Inactive Hours 2 From"] != System.DBNull.Value)
            {
                // For the second range, a time of "00:00" counts as unset and shows "-" even when
                // enabled.
                if (row["Program Inactive Hours 2 Enable"].ToString() == "On" && Get_time_from_datetime(row["Program Inactive Hours 2 From"], "HH:mm") != "00:00")
                    History_parameter.Settings_program_schedule_inactive_hours_2_from = Get_time_from_datetime(row["Program Inactive Hours 2 From"], "HH:mm");
                else
                    History_parameter.Settings_program_schedule_inactive_hours_2_from = "-";
            }
        }

        /// <summary>
        /// Get settings schedule program inactive hours 2 from raw data and set it in the robot history operation
        /// </summary>
        /// <param name="row">The raw data row</param>
        protected virtual void Get_settings_program_schedule_inactive_hours_2_to(DataRow row)
        {
            if (row["Program Inactive Hours 2 Enable"] != System.DBNull.Value && row["Program Inactive Hours 2 To"] != System.DBNull.Value)
            {
                if (row["Program Inactive Hours 2 Enable"].ToString() == "On" && Get_time_from_datetime(row["Program Inactive Hours 2 To"], "HH:mm") != "00:00")
                    History_parameter.Settings_program_schedule_inactive_hours_2_to = Get_time_from_datetime(row["Program Inactive Hours 2 To"], "HH:mm");
                else
                    History_parameter.Settings_program_schedule_inactive_hours_2_to = "-";
            }
        }
        #endregion


        #region Robot operation details
        /// <summary>
        /// This class is a struct of the arobot operation details
        /// </summary>
        public class HistoryPatametersType
        {
            /// <summary>
            /// The seriral number of the robot
            /// </summary>
            public string Robot_serial_number
            { 
                get; 
                set;
            }

            /// <summary>
            /// The email id
            /// </summary>
            public string Email_id
            {
                get;
                set; 
            }

            public string Email_recive_date
            {   get; 
                set;
            }

            /// <summary>
            /// The robot model
            /// </summary>
            public string Robot_model
            { 
                get; 
                set;
            }

            /// <summary>
            /// The robot operation time
            /// </summary>
            public string Robot_time
            {
                get; 
                set;
            }  

            /// <summary>
            /// The robot total work time
            /// </summary>
            public string Total_work_time 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot software version
            /// </summary>
            public string Software_version 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot last software update
            /// </summary>
            public string Last_software_update 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The email source
            /// </summary>
            public string Email_source 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The operation id
            /// </summary>
            public string Operation_id 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The operation id number
            /// </summary>
            public string Operation_id_number 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The charging duration
            /// </summary>
            public string Charging_duration 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The charging current
            /// </summary>
            public string Charging_current 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The charging duration without conditions
            /// </summary>
            public string Charging_duration_without_conditions 
            {   
                get;
                set;
            } 

            /// <summary>
            /// The Active zone name
            /// </summary>
            public string Active_zone 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot operation date
            /// </summary>
            public string Operation_date 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot operation start time
            /// </summary>
            public string Operation_start_time 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot operation mowing duration
            /// </summary>
            public string Mowing_duration 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot ended operation reason reason string
            /// </summary>
            public string Go_to_base_reason 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot operation go to base start time
            /// </summary>
            public string Go_to_base_start_time 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot operation gobase duration
            /// </summary>
            public string Go_to_base_duration 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot operation stop reason
            /// </summary>
            public string Stop_cause 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot operation description stop reason
            /// </summary>
            public string Stop_cause_description 
            { 
                get;
                set;
            } 

            /// <summary>
            /// The robot operation status image path
            /// </summary>
            public string Alert_image_path 
            { 
                get;set; 
            } 

            /// <summary>
            /// The robot operation status id
            /// </summary>
            public int Alert_id 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page start time
            /// </summary>
            public string Charge_stage1_start_time 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page capacity start
            /// </summary>
            public string Charge_stage1_capacity_start 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page avg current
            /// </summary>
            public string Charge_stage1_avg_current 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page min cell volltage
            /// </summary>
            public string Charge_stage1_min_cell_volltage 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page duration
            /// </summary>
            public string Charge_stage1_duration 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page start time
            /// </summary>
            public string Charge_stage2_start_time 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page capacity start
            /// </summary>
            public string Charge_stage2_capacity_start 
            { 
                get;set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page duration
            /// </summary>
            public string Charge_stage2_duration 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page start time
            /// </summary>
            public string Charge_stage3_start_time 
            { 
                get;set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page capacity start
            /// </summary>
            public string Charge_stage3_capacity_start 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page duration
            /// </summary>
            public string Charge_stage3_duration 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page summary duration
            /// </summary>
            public string Charge_summery_duration 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page summary capacity
            /// </summary>
            public string Charge_summery_capacity 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page summary power supply voltage
            /// </summary>
            public string Charge_power_supply_voltage 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charge Stages page charge ready for operation
            /// </summary>
            public string Charge_ready_for_operation 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation start cell1
            /// </summary>
            public string Battery_cells_operation_start_cell1 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation start cell2
            /// </summary>
            public string Battery_cells_operation_start_cell2 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation start cell3
            /// </summary>
            public string Battery_cells_operation_start_cell3 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation start cell4
            /// </summary>
            public string Battery_cells_operation_start_cell4 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation start cell5
            /// </summary>
            public string Battery_cells_operation_start_cell5 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation start cell6
            /// </summary>
            public string Battery_cells_operation_start_cell6 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation start cell7
            /// </summary>
            public string Battery_cells_operation_start_cell7 
            { 
                get; set; 

            } 

            /// <summary>
            /// The robot operation Battery cells page operation start cell8
            /// </summary>
            public string Battery_cells_operation_start_cell8 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page go to base cell1
            /// </summary>
            public string Battery_cells_go_to_base_cell1 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page go to base cell2
            /// </summary>
            public string Battery_cells_go_to_base_cell2 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page go to base cell3
            /// </summary>
            public string Battery_cells_go_to_base_cell3 
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Battery cells page go to base cell4
            /// </summary>
            public string Battery_cells_go_to_base_cell4 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page go to base cell5
            /// </summary>
            public string Battery_cells_go_to_base_cell5 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page go to base cell6
            /// </summary>
            public string Battery_cells_go_to_base_cell6 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page go to base cell7
            /// </summary>
            public string Battery_cells_go_to_base_cell7 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page go to base cell8
            /// </summary>
            public string Battery_cells_go_to_base_cell8 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation stop cell1
            /// </summary>
            public string Battery_cells_operation_stop_cell1 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation stop cell2
            /// </summary>
            public string Battery_cells_operation_stop_cell2 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation stop cell3
            /// </summary>
            public string Battery_cells_operation_stop_cell3 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation stop cell4
            /// </summary>
            public string Battery_cells_operation_stop_cell4 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation stop cell5
            /// </summary>
            public string Battery_cells_operation_stop_cell5 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation stop cell6
            /// </summary>
            public string Battery_cells_operation_stop_cell6 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation stop cell7
            /// </summary>
            public string Battery_cells_operation_stop_cell7 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Battery cells page operation stop cell8
            /// </summary>
            public string Battery_cells_operation_stop_cell8 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charging page battery voltage start
            /// </summary>
            public string Charging_operation_battery_voltage_start 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charging page battery capacity start
            /// </summary>
            public string Charging_operation_battery_capacity_start 
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Charging page battery capacity end
            /// </summary>
            public string Charging_operation_battery_capacity_end 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Charging page battery cycle number
            /// </summary>
            public string Charging_operation_battery_cycle_number 
            { 
                get;set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation ready time
            /// </summary>
            public string Operation_timeline_ready 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation no depart reason
            /// </summary>
            public string Operation_timeline_no_depart_reason 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation work start time
            /// </summary>
            public string Operation_timeline_start_time 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation active zone
            /// </summary>
            public string Operation_timeline_active_zone 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation edge mowing duration
            /// </summary>
            public string Operation_timeline_edge_mowing_duration 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation go to sub zone duration
            /// </summary>
            public string Operation_timeline_go_to_sub_zone_duration 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation mowing start time
            /// </summary>
            public string Operation_timeline_mowing_start_time 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation mowing duration
            /// </summary>
            public string Operation_timeline_mowing_duration 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation mowing end reason
            /// </summary>
            public string Operation_timeline_mowing_end_reason 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation searching base start time
            /// </summary>
            public string Operation_timeline_serching_base_start_time 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation near wire follow distance
            /// </summary>
            public string Operation_timeline_near_wire_following_distance 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation searching base duration
            /// </summary>
            public string Operation_timeline_searching_base_duration 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation searching base to wire duration
            /// </summary>
            public string Operation_timeline_searching_base_duration_to_wire 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation searching base on wire duration
            /// </summary>
            public string Operation_timeline_searching_base_duration_on_wire 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation near wire end reason
            /// </summary>
            public string Operation_timeline_near_wire_following_end_reason 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation stop time
            /// </summary>
            public string Operation_timeline_stop_time 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Operation timeline page operation operation duration
            /// </summary>
            public string Operation_timeline_operation_duration 
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Wire following page operation edge distance
            /// </summary>
            public string Wire_following_edge_distance 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Wire following page operation on wire edge distance
            /// </summary>
            public string Wire_following_on_wire_edge_distance 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Wire following page operation edge quarters
            /// </summary>
            public string Wire_following_edge_quarters 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Wire following page operation total time
            /// </summary>
            public string Wire_following_total_time 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Wire following page operation end reason
            /// </summary>
            public string Wire_following_end_reason 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Stop information page operation stop time
            /// </summary>
            public string Stop_information_stop_time 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Stop information page operation stop reason
            /// </summary>
            public string Stop_information_stop_reason 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Stop information page operation timing
            /// </summary>
            public string Stop_information_timing 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Stop information page operation temporary duration
            /// </summary>
            public string Stop_information_temporary_stop_duration 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Stop information page operation temporary reason
            /// </summary>
            public string Stop_information_temporary_stop_reason 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation turbo mode enable
            /// </summary>
            public bool System_view_mowing_turbo_mode_enable 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing over current event left
            /// </summary>
            public string System_view_mowing_over_current_event_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing over current event right
            /// </summary>
            public string System_view_mowing_over_current_event_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing over current event total
            /// </summary>
            public string System_view_mowing_over_current_event_total 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing over heat event left
            /// </summary>
            public string System_view_mowing_over_heat_event_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing over heat event right
            /// </summary>
            public string System_view_mowing_over_heat_event_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing over heat event total
            /// </summary>
            public string System_view_mowing_over_heat_event_total 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing current left
            /// </summary>
            public string System_view_mowing_mow_current_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing current right
            /// </summary>
            public string System_view_mowing_mow_current_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing speed left
            /// </summary>
            public string System_view_mowing_speed_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing speed right
            /// </summary>
            public string System_view_mowing_speed_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing speed settings eco
            /// </summary>
            public string System_view_mowing_speed_settings_eco 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation mowing speed settings normal
            /// </summary>
            public string System_view_mowing_speed_settings_normal 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation drive over current event left
            /// </summary>
            public string System_view_drive_over_current_event_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation drive over current event right
            /// </summary>
            public string System_view_drive_over_current_event_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation drive over current event total
            /// </summary>
            public string System_view_drive_over_current_event_total 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation drive over heat event
            /// </summary>
            public string System_view_drive_over_heat_event 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation drive current left
            /// </summary>
            public string System_view_drive_current_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation drive current right
            /// </summary>
            public string System_view_drive_current_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation wire avg reading in left
            /// </summary>
            public string System_view_wire_avg_reading_in_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation wire avg reading in right
            /// </summary>
            public string System_view_wire_avg_reading_in_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation wire avg reading out left
            /// </summary>
            public string System_view_wire_avg_reading_out_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation wire avg reading out right
            /// </summary>
            public string System_view_wire_avg_reading_out_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation wire no wire signal event
            /// </summary>
            public string System_view_wire_no_wire_signal_event 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation rain sensor departure disables
            /// </summary>
            public string System_view_rain_sensor_departure_disables 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation rain sensor stopped mowing
            /// </summary>
            public string System_view_rain_sensor_stopped_mowing 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation rain sensor operation ended
            /// </summary>
            public string System_view_rain_sensor_operation_ended 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation front wheel drop off avg readin
            /// </summary>
            public string System_view_front_wheel_drop_off_avg_reading 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation front wheel drop off event count
            /// </summary>
            public string System_view_front_wheel_drop_off_event_count 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation front wheel slippage event count
            /// </summary>
            public string System_view_front_wheel_slippage_event_count 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation bumper front event count
            /// </summary>
            public string System_view_bumper_front_event_count 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation bumper avg reading left
            /// </summary>
            public string System_view_bumper_avg_reading_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation bumper avg reading right
            /// </summary>
            public string System_view_bumper_avg_reading_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation temperature charging
            /// </summary>
            public string System_view_temperature_charging 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation temperature battery
            /// </summary>
            public string System_view_temperature_battery 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation temperature mowing left
            /// </summary>
            public string System_view_temperature_mowing_left 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation temperature mowing right
            /// </summary>
            public string System_view_temperature_mowing_right 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation roboconnect sim card id
            /// </summary>
            public string System_view_roboconnect_sim_card_id 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation roboconnect gsm rssi level
            /// </summary>
            public string System_view_roboconnect_gsm_rssi_level 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation tilt avg angle vertical
            /// </summary>
            public string System_view_tilt_avg_angle_vertical 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation tilt avg angle horizontal
            /// </summary>
            public string System_view_tilt_avg_angle_horizontal 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation tilt abs angle vertical
            /// </summary>
            public string System_view_tilt_abs_angle_vertical 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation System view page operation tilt abs angle horizontal
            /// </summary>
            public string System_view_tilt_abs_angle_horizontal 
            { 
                get; set; 
            } 
    
            /// <summary>
            /// The robot operation Settings page operation zones enable main 
            /// </summary>
            public bool Settings_zones_enable_main
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Settings page operation zones enable sub1 
            /// </summary>
            public bool Settings_zones_enable_sub1 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page operation zones enable sub2 
            /// </summary>
            public bool Settings_zones_enable_sub2 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page operation zones enable sub3 
            /// </summary>
            public bool Settings_zones_enable_sub3 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page operation zones enable sub4 
            /// </summary>
            public bool Settings_zones_enable_sub4 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page zones enable a
            /// </summary>
            public bool Settings_zones_enable_a
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Settings page zones enable b
            /// </summary>
            public bool Settings_zones_enable_b 
            { 
                get;set; 
            } 

            /// <summary>
            /// The robot operation Settings page zones area main
            /// </summary>
            public string Settings_zones_area_main 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones area sub 1
            /// </summary>
            public string Settings_zones_area_sub1 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones area sub2
            /// </summary>
            public string Settings_zones_area_sub2 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones area sub3
            /// </summary>
            public string Settings_zones_area_sub3 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones area sub4
            /// </summary>
            public string Settings_zones_area_sub4 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page zones area a
            /// </summary>
            public string Settings_zones_area_a 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones area b
            /// </summary>
            public string Settings_zones_area_b 
            { 
                get; set;
            } 
            
            /// <summary>
            /// The robot operation Settings page base station enable main
            /// </summary>
            public bool Settings_zones_base_station_enable_main 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page base station enable a
            /// </summary>
            public bool Settings_zones_base_station_enable_a 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page base station enable b
            /// </summary>
            public bool Settings_zones_base_station_enable_b
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones edge enable main
            /// </summary>
            public bool Settings_zones_edge_enable_main 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones edge enable a 
            /// </summary>
            public bool Settings_zones_edge_enable_a 
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Settings page zones edge enable b
            /// </summary>
            public bool Settings_zones_edge_enable_b 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones distance subzone1
            /// </summary>
            public string Settings_zones_distance_sub1
            { 
                get;set;
            } 

            /// <summary>
            /// The robot operation Settings page zones distance subzone2
            /// </summary>
            public string Settings_zones_distance_sub2 
            { 
                get;set;
            } 

            /// <summary>
            /// The robot operation Settings page zones distance subzone3
            /// </summary>
            public string Settings_zones_distance_sub3 
            { 
                get;set;
            } 

            /// <summary>
            /// The robot operation Settings page zones distance subzone4
            /// </summary>
            public string Settings_zones_distance_sub4
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours main
            /// </summary>
            public string Settings_zones_mowing_hours_main
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub1
            /// </summary>
            public string Settings_zones_mowing_hours_sub1
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub2
            /// </summary>
            public string Settings_zones_mowing_hours_sub2
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub3
            /// </summary>
            public string Settings_zones_mowing_hours_sub3
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub4
            /// </summary>
            public string Settings_zones_mowing_hours_sub4
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours a
            /// </summary>
            public string Settings_zones_mowing_hours_a
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours b
            /// </summary>
            public string Settings_zones_mowing_hours_b
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours required main
            /// </summary>
            public string Settings_zones_mowing_hours_required_main
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub 1 required
            /// </summary>
            public string Settings_zones_mowing_hours_required_sub1
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub 2 required
            /// </summary>
            public string Settings_zones_mowing_hours_required_sub2
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub 3 required
            /// </summary>
            public string Settings_zones_mowing_hours_required_sub3
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub 4 required
            /// </summary>
            public string Settings_zones_mowing_hours_required_sub4 
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub a required
            /// </summary>
            public string Settings_zones_mowing_hours_required_a
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours sub b required
            /// </summary>
            public string Settings_zones_mowing_hours_required_b
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours actual main
            /// </summary>
            public string Settings_zones_mowing_hours_actual_main
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours actual sub 1
            /// </summary>
            public string Settings_zones_mowing_hours_actual_sub1
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours actual sub 2
            /// </summary>
            public string Settings_zones_mowing_hours_actual_sub2
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones mowing hours actual sub 3
            /// </summary>
            public string Settings_zones_mowing_hours_actual_sub3
            { 
                get;set;
            } 

            /// <summary>
            /// The robot operation Settings page zones mowing hours actual sub 4
            /// </summary>
            public string Settings_zones_mowing_hours_actual_sub4
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours actual sub a
            /// </summary>
            public string Settings_zones_mowing_hours_actual_a
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing hours actual sub b
            /// </summary>
            public string Settings_zones_mowing_hours_actual_b
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones mowing freq main
            /// </summary>
            public string Settings_zones_mowing_freq_main
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing freq zone a
            /// </summary>
            public string Settings_zones_mowing_freq_a
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones mowing freq zone b
            /// </summary>
            public string Settings_zones_mowing_freq_b
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones islands main
            /// </summary>
            public string Settings_zones_islands_main
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones islands sub1
            /// </summary>
            public string Settings_zones_islands_sub1 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones islands sub2
            /// </summary>
            public string Settings_zones_islands_sub2
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones islands sub3
            /// </summary>
            public string Settings_zones_islands_sub3 
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones islands sub4
            /// </summary>
            public string Settings_zones_islands_sub4 
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones islands zone a
            /// </summary>
            public string Settings_zones_islands_a 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones islands zone b
            /// </summary>
            public string Settings_zones_islands_b 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones near wire follow main
            /// </summary>
            public string Settings_zones_near_wire_follow_main 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones near wire follow sub 1
            /// </summary>
            public string Settings_zones_near_wire_follow_sub1 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page zones near wire follow sub2
            /// </summary>
            public string Settings_zones_near_wire_follow_sub2 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones near wire follow sub3
            /// </summary>
            public string Settings_zones_near_wire_follow_sub3 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones near wire follow sub4
            /// </summary>
            public string Settings_zones_near_wire_follow_sub4 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones near wire follow zone a
            /// </summary>
            public string Settings_zones_near_wire_follow_a 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones near wire follow zone b
            /// </summary>
            public string Settings_zones_near_wire_follow_b 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones max distance main
            /// </summary>
            public string Settings_zones_max_distance_main
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones max distance sub 1
            /// </summary>
            public string Settings_zones_max_distance_sub1
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones max distance sub 2
            /// </summary>
            public string Settings_zones_max_distance_sub2 
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones max distance sub 3
            /// </summary>
            public string Settings_zones_max_distance_sub3
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones max distance sub 4
            /// </summary>
            public string Settings_zones_max_distance_sub4
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones max distance zone a
            /// </summary>
            public string Settings_zones_max_distance_a
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones max distance zone b
            /// </summary>
            public string Settings_zones_max_distance_b 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones min distance main
            /// </summary>
            public string Settings_zones_min_distance_main
            { 
                get;set;
            }

            /// <summary>
            /// The robot operation Settings page zones min distance sub 1
            /// </summary>
            public string Settings_zones_min_distance_sub1
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones min distance sub 2
            /// </summary>
            public string Settings_zones_min_distance_sub2 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones min distance sub 3
            /// </summary>
            public string Settings_zones_min_distance_sub3
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones min distance sub 4
            /// </summary>
            public string Settings_zones_min_distance_sub4
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones min distance zone a
            /// </summary>
            public string Settings_zones_min_distance_a 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page zones min distance zone b
            /// </summary>
            public string Settings_zones_min_distance_b 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page schedule disable
            /// </summary>
            public string Settings_schedule 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page child lock enable
            /// </summary>
            public bool Settings_child_lock_enable
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page anti theft enable
            /// </summary>
            public bool Settings_anti_theft_enable
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page pin code
            /// </summary>
            public string Settings_pin_code 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page rain sensor enable
            /// </summary>
            public bool Settings_rain_sensor_enable 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page sensitivity
            /// </summary>
            public string Settings_sensitivity 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page turbo mow enable
            /// </summary>
            public bool Settings_turbo_mow_enable 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page eco mode enable
            /// </summary>
            public bool Settings_eco_mode_enable 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page smart mow enable
            /// </summary>
            public bool Settings_smart_mow_enable 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page roboHome enable
            /// </summary>
            public bool Settings_roboHome_enable 
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Settings page external base enable
            /// </summary>
            public bool Settings_external_base_enable 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page distance
            /// </summary>
            public string Settings_distance 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page bumber sensitivity
            /// </summary>
            public string Settings_bumper_sensitivity 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page singnal type
            /// </summary>
            public string Settings_signal_type 
            { 
                get; set; 
            } 

            /// <summary>
            /// The robot operation Settings page schedule inactive day mon
            /// </summary>
            public bool Settings_program_schedule_inactive_day_mon
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Settings page schedule inactive day tue
            /// </summary>
            public bool Settings_program_schedule_inactive_day_tue
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Settings page schedule inactive day wen
            /// </summary>
            public bool Settings_program_schedule_inactive_day_wen
            { 
                get; set; 
            }

            /// <summary>
            /// The robot operation Settings page schedule inactive day thu
            /// </summary>
            public bool Settings_program_schedule_inactive_day_thu 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page schedule inactive day fri
            /// </summary>
            public bool Settings_program_schedule_inactive_day_fri 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page schedule inactive day sat
            /// </summary>
            public bool Settings_program_schedule_inactive_day_sat
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page sschedule inactive day san
            /// </summary>
            public bool Settings_program_schedule_inactive_day_san 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page schedule inactive hours 1 from
            /// </summary>
            public string Settings_program_schedule_inactive_hours_1_from 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page schedule inactive hours 1 to
            /// </summary>
            public string Settings_program_schedule_inactive_hours_1_to 
            { 
                get; set;
            } 

            /// <summary>
            /// The robot operation Settings page schedule inactive hours 2 from
            /// </summary>
            public string Settings_program_schedule_inactive_hours_2_from 
            { 
                get; set;
            }

            /// <summary>
            /// The robot operation Settings page schedule inactive hours 2 to
            /// </summary>
            public string Settings_program_schedule_inactive_hours_2_to 
            { 
                get; set;
            }

            /// <summary>
            /// The sort id
            /// </summary>
            public int Sort_id;

            /// <summary>
            /// The email id int
            /// </summary>
            public int Email_id_int;

            /// <summary>
            /// the time and date the email recived
            /// </summary>
            public DateTime Email_recive_date_date_time;

            /// <summary>
            /// The robot operation date and time
            /// </summary>
            public DateTime Operation_start_date_date_time;

            /// <summary>
            /// The robot operation status id
            /// </summary>
            public int Operation_status_id;

            /// <summary>
            /// The robot operation mode id
            /// </summary>
            public int Operation_mode_id;

            /// <summary>
            /// The robot operation continue stage
            /// </summary>
            public int Continue_stage;

            /// <summary>
            /// The robot operation active zone id
            /// </summary>
            public short Active_zone_id;

            /// <summary>
            /// The robot operation charge time sort id
            /// </summary>
            public long Charge_time_sort_id;

            /// <summary>
            /// true iff the operation start from base
            /// </summary>
            public string Operation_start_from_base;

            /// <summary>
            /// true iff the operation start automatically
            /// </summary>
            public string Operation_start_automatic;

            /// <summary>
            /// The Base depart disable short reason
            /// </summary>
            public string Base_depart_disable_short_reason;

            /// <summary>
            /// The charge stare start time
            /// </summary>
            public DateTime Charge_stage1_start_time_date_time;

            /// <summary>
            /// The charge ready for operation time
            /// </summary>
            public DateTime Charge_ready_for_operation_date_time;

            /// <summary>
            /// The starting time of the operation
            /// </summary>
            public DateTime Operation_start_time_date_time;

            /// <summary>
            /// The robot operation stop reason id
            /// </summary>
            public int Operation_stop_reason_id;

            /// <summary>
            /// The edge mow time
            /// </summary>
            public long Edge_mow_time;

            /// <summary>
            /// The robot operation mowing duration without conditions
            /// </summary>
            public long Mowing_duration_without_conditions;

            /// <summary>
            /// The robot average operation current
            /// </summary>
            public decimal Average_operation_current;

            /// <summary>
            /// The mowing start time
            /// </summary>
            public DateTime Mow_start_time;

            /// <summary>
            /// The mowing end time
            /// </summary>
            public DateTime Mow_stop_time;

            /// <summary>
            /// The go to base start time
            /// </summary>
            public DateTime Go_to_base_start_time_date_time;

            /// <summary>
            /// The robot operation stop time
            /// </summary>
            public DateTime Operation_stop_time;

            /// <summary>
            /// The near wire following distance
            /// </summary>
            public int Near_wire_following_distance;

            /// <summary>
            /// The searching base laps
            /// </summary>
            public decimal Searching_base_laps;

            /// <summary>
            /// The robot operation id
            /// </summary>
            public int Id;

            /// <summary>
            /// empty constructor
            /// </summary>
            public HistoryPatametersType(){}

        }

        #endregion
    }
}
