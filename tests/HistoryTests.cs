/*
 * Checks the data-history path end to end. Each of the first two tests asks Manager for a robot's
 * history by serial number and family, waits for the RobotHistoryEvent it publishes, and reads the
 * formatted rows from its DataHistoryAPI. History makes the request. Operation runs the checks
 * common to every robot with data, then picks one row by operation id. The last test calls the
 * formatting methods of a DataHistoryAPI directly with raw values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Server.Data_History;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("3 Database")]
    public class HistoryTests
    {
        private static RobotHistoryEvent History(string serial_number, RobotType robot_type)
        {
            DatabaseTests.Loaded();
            // The mark is taken before Get_history_data, so the event that call publishes comes
            // after the point Wait starts from.
            int from = Events.Mark();
            Manager.Get_history_data(serial_number, robot_type);
            return Events.Wait<RobotHistoryEvent>(from);
        }

        private static DataHistoryAPI.HistoryPatametersType Operation(RobotHistoryEvent history, string operation_id)
        {
            Assert.True(history.Valid_robot);
            Assert.True(history.Data_history_api.Robot_data_exist);
            // Each robot with data in these tests has exactly three operations. Single then fails
            // the test if the id is missing or repeated.
            Assert.Equal(3, history.Data_history_api.History_parameters.Count);
            return history.Data_history_api.History_parameters.Single(operation => operation.Operation_id == operation_id);
        }

        [Fact]
        public void K1_each_family_gets_one_formatted_row_per_operation()
        {
            RobotHistoryEvent rs_history = History("RS2209000456", RobotType.RS_robot);
            DataHistoryAPI.HistoryPatametersType rs = Operation(rs_history, "50101");
            Assert.Equal("RS 630", rs.Robot_model);
            // RS dates carry a two-digit year, while the RK row below carries four digits.
            Assert.Equal("04/05/26", rs.Operation_date);
            Assert.Equal("02:54", rs.Charging_duration);
            Assert.Equal("02:30", rs.Settings_zones_mowing_hours_required_main);
            Assert.Equal("\\Icons\\Data History\\V.png", rs.Alert_image_path);
            // Work-time totals are hours:minutes with no wrap at 24 hours, so all 1263 hours stay
            // in the hours field.
            Assert.Equal("1263:30", Operation(rs_history, "50102").Total_work_time);

            DataHistoryAPI.HistoryPatametersType rc = Operation(History("RC2410000123", RobotType.RC_robot), "60201");
            Assert.Equal("RC 306", rc.Robot_model);
            Assert.Equal("Mowing time completed", rc.Go_to_base_reason);

            DataHistoryAPI.HistoryPatametersType rk = Operation(History("RK2503000789", RobotType.RK_robot), "303");
            Assert.Equal("[1] - Mowing completed", rk.Go_to_base_reason);
            Assert.Equal("[4] - Robot lifted", rk.Stop_cause);
            Assert.Equal("Lift", rk.Stop_cause_description);
            Assert.Equal("07/07/2026", rk.Operation_date);
            // Only the second of the four sub-zone enable flags is set for this operation.
            Assert.Equal(new[] { false, true, false, false }, new[] { rk.Settings_zones_enable_sub1, rk.Settings_zones_enable_sub2, rk.Settings_zones_enable_sub3, rk.Settings_zones_enable_sub4 });
        }

        [Fact]
        public void K1_a_robot_without_operations_has_no_rows_and_an_rx_robot_has_no_history()
        {
            // A serial with no operations is still a valid robot, but it gets an empty row list
            // and no failure.
            RobotHistoryEvent unknown = History("RC0000000000", RobotType.RC_robot);
            Assert.True(unknown.Valid_robot);
            Assert.False(unknown.Data_history_api.Robot_data_exist);
            Assert.Empty(unknown.Data_history_api.History_parameters);
            // The RX family is refused for history, so its event reports an invalid robot.
            Assert.False(History("RX2611000417", RobotType.RX_robot).Valid_robot);
        }

        [Fact]
        public void K2_the_formatters_read_day_fractions_minutes_decimal_hours_flags_and_icons()
        {
            DataHistoryAPI history = new DataHistoryAPI("RS2209000456");
            // 0.125 of a day is 0.125 × 24 = 3 hours, so the result is 03:00. DBNull gives an
            // empty string.
            Assert.Equal("03:00", history.Get_time_from_hour_interval(0.125m));
            Assert.Equal(string.Empty, history.Get_time_from_hour_interval(DBNull.Value));
            // 95 minutes are 1 hour and 35 minutes. A value that is not a number gives an empty
            // string.
            Assert.Equal("01:35", history.Get_time_from_minutes_interval(95));
            Assert.Equal(string.Empty, history.Get_time_from_minutes_interval("later"));
            // 2.5 decimal hours are 2 hours and 30 minutes.
            Assert.Equal("02:30", history.Interval_decimal_to_time_format(2.5m));
            // The second argument is the number of decimals kept, so 3.14159 becomes 3.14.
            Assert.Equal("3.14", history.Get_parameter_value<object>(3.14159, 2));
            // Day comes before month: 4 May gives 04/05.
            Assert.Equal("04/05/2026 09:00", history.Get_time_from_datetime(new DateTime(2026, 5, 4, 9, 0, 0)));

            Assert.Equal(new[] { true, false, true }, Enumerable.Range(0, 3).Select(i => history.Get_bool_from_db_string("1-0-1", i)));
            Assert.Equal(new[] { true, false }, Enumerable.Range(0, 2).Select(i => history.Get_bool_from_db_bool_array_string("0001000010", i)));
            // Reads bit i of the number 4 (binary 100): bit 1 is clear and bit 2 is set.
            Assert.Equal(new[] { false, true }, new[] { 1, 2 }.Select(i => history.Get_bool_from_db_bool_array(4, i)));

            // Zone 3 maps to Sub1.png, and a status code with no icon gives an empty path.
            Assert.Equal("\\Icons\\Data History\\Sub1.png", history.Get_image(ImageType.Active_zone, 3));
            Assert.Equal(string.Empty, history.Get_image(ImageType.Operation_status, 9));
        }
    }
}
