/*
 * Adapts the shared data-history API to RC robots. The constructor sets the robot type and the two
 * table names held by the base class. The robot model is read from a row's "model id" column and
 * converted using that type. Several system-view readers are overridden with empty bodies.
 */
using System;
using System.Data;
using static Server.GlobalVariables;

namespace Server.Data_History
{
    internal class RcDataHistoryAPI : DataHistoryAPI
    {
        public RcDataHistoryAPI(string robot_serial_number) : base(robot_serial_number)
        {
            Robot_type = RobotType.RC_robot;

            T_operation_status_table_name = "[BI_AGGR_DB].[dbo].[T_OperationStatus_RC_Inc_1]";
            Operation_data_final_table_name = "[BI_AGGR_DB].[dbo].[OperationData_Final_FULL_RC]";
        }

        protected override void Get_robot_model(DataRow row)
        {
            // A null model id leaves Robot_model unchanged; a value that is not a 16-bit integer
            // throws InvalidCastException at the cast.
            if (row["model id"] != DBNull.Value)
            {
                History_parameter.Robot_model = GlobalFunctions.Convert_robot_software_version_to_string((Int16)row["model id"], Robot_type);
            }
        }

        /// <summary>
        /// These empty overrides take no values from the row for their system-view fields.
        /// </summary>
        protected override void Get_system_view_mowing_over_current_event_left(DataRow row) { }
        protected override void Get_system_view_mowing_over_current_event_right(DataRow row) { }
        protected override void Get_system_view_mowing_over_heat_event_left(DataRow row) { }
        protected override void Get_system_view_mowing_over_heat_event_right(DataRow row) { }
        protected override void Get_system_view_mowing_mow_current_right(DataRow row) { }
        protected override void Get_system_view_mowing_mowing_speed_right(DataRow row) { }
        protected override void Get_system_view_temperature_mowing_right(DataRow row) { }
    }
}
