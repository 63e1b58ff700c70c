/*
 * Configures the base history API for one RS robot serial number with the RS robot type and two
 * fully qualified SQL Server table names.
 */
using static Server.GlobalVariables;

namespace Server.Data_History
{
    internal class RsDataHistoryAPI : DataHistoryAPI
    {
        public RsDataHistoryAPI(string robot_serial_number) : base(robot_serial_number)
        {
            Robot_type = RobotType.RS_robot;

            T_operation_status_table_name = "[BI_AGGR_DB].[dbo].[T_OperationStatus_RS_Inc_1]";
            Operation_data_final_table_name = "[BI_AGGR_DB].[dbo].[OperationData_Final_FULL_RS]";
        }
    }
}
