/*
 * Integration tests of the client against SQL Server: loading the reference tables, falling back
 * to a backup server, the history database, storing an authored test and reading robot settings.
 * Each test starts with Loaded, which brings the client up once and waits for the
 * ServerPropertiesEvent carrying the test type table. Later waits begin at Events.Mark, so they
 * match only events raised after the call under test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    /// <summary>
    /// CollectionsByName runs collections in ordinal order of their names, so this one runs after
    /// the collection named "2 Relay robot", since '2' sorts before '3'.
    /// </summary>
    [Collection("3 Database")]
    public class DatabaseTests
    {
        /// <summary>
        /// Folder of marker files for the servers; file names are appended directly, so the
        /// trailing slash is needed.
        /// </summary>
        private const string STATE = "/tmp/sqlserver-state/";

        /// <summary>The reference tables, as the background thread loads them after Client_up.</summary>
        public static ServerPropertiesEvent Loaded()
        {
            Events.Client_up();
            // Waiting from index 0 lets any earlier matching event count, so after the first call
            // this returns at once; the 60 second limit covers the background load.
            ServerPropertiesEvent loaded = Events.Wait<ServerPropertiesEvent>(0, e => e.Tests_type_table != null, 60000);
            Assert.NotNull(loaded);
            return loaded;
        }

        [Fact]
        public void I1_the_reference_tables_load_from_the_sql_server_and_a_backup_serves_when_the_main_is_down()
        {
            ServerPropertiesEvent loaded = Loaded();
            Assert.Contains("SQL Connection OK", loaded.Test_connection_messages);
            Assert.Contains(loaded.Software_verions_table, version => version.Robot_type == 3 && version.software_version_release_id == 300);

            File.WriteAllText(STATE + "127.0.0.4.down", "");
            try
            {
                // Lets the background thread finish first, so the connection check below does not
                // race its network renewal.
                Events.Background_idle();
                // Marked after the wait so the messages already raised by Loaded are not matched
                // again.
                int from = Events.Mark();
                Manager.Check_network_connection();
                ServerPropertiesEvent backup = Events.Wait<ServerPropertiesEvent>(from, e => e.Test_connection_messages != null);
                Assert.Contains("SQL Connection Forword to Backup Line 1", backup.Test_connection_messages);
                Assert.NotEmpty(backup.Tests_type_table);
            }
            finally
            {
                // Removed even when an assertion fails, so later tests reach the main server
                // again.
                File.Delete(STATE + "127.0.0.4.down");
                System.Data.SqlClient.SqlConnection.ClearAllPools(); // a pool whose server failed refuses new connections for a while
            }
        }

        [Fact]
        public void I2_the_loaders_fill_their_lists_and_a_command_without_a_test_is_reported()
        {
            Loaded();
            TestType quick_check = Tests_type_table.Single(test => test.Test_id == 1);
            Assert.Equal("RX Quick Check", quick_check.Test_name);
            // Distinct keeps the first occurrence of each id, so repeated command rows still
            // compare as 1, 2, 3 in order.
            Assert.Equal(new[] { 1, 2, 3 }, quick_check.Test_commands.Select(command => command.Command_id).Distinct());
            Assert.Equal(2, Bit_input_params_table.Single(bit => bit.robot_type == 3 && bit.test_id == 1).input_params.Count);
            Assert.Contains(Robot_user_messages, message => message.Message_id == 7 && message.Message == "Blade blocked");
            Assert.Equal(3, Manager.Mails_configuration.Count);

            // A commands table whose only row names test 99, which is not among the loaded tests;
            // the loader is expected to report this as a notification.
            DataTable commands = new DataTable();
            commands.Columns.Add("Test Id", typeof(int));
            commands.Columns.Add("Command Id", typeof(int));
            commands.Rows.Add(99, 1);
            Manager.Clear_notification();
            int from = Events.Mark();
            Manager.Insert_test_commands_table_to_list(commands);
            Assert.NotNull(Events.Wait<UserNotificationEvent>(from, e => e.Notification_message == "There is a problem with SQL data."));
        }

        [Fact]
        public void I5_the_history_database_answers()
        {
            Loaded();
            Assert.True(Manager.Check_history_data_connection());
        }

        [Fact]
        public void G4_an_authored_test_is_stored_with_its_devices_commands_and_results()
        {
            Loaded();
            TestType test = new TestType { Test_name = "Authored check", Robot_type = 3, Robot_configuration = new List<int> { 2 }, Required_loops = 1,
                                           Required_time = TimeSpan.FromMinutes(5), Software_release_id = 300, Software_test_id = 12, Mainboard_id = 5, Api_version_id = 1 };
            test.Devices.Add(new TestDeviceType { Device_id = 1, Device_type = DeviceType.Robot, Robot_type = RobotType.RX_robot, Device_name = "Robot", Default_com = "COM3" });
            TestCommandType command = new TestCommandType { Command_id = 1, Command_name = "Battery", Api_message_id = 2, Wait_for_result = true, Device_id = 1 };
            command.Test_Results.Add(new TestResultType { Command_id = 1, Result_index = 33, Result_name = "Battery Voltage", Min_expected_value = 22000, Max_expected_value = 29400 });
            test.Test_commands.Add(command);
            // Read before inserting: the new test is expected to take exactly this id.
            int expected_id = Manager.Get_last_test_id();

            int from = Events.Mark();
            Manager.Insert_new_test(new List<TestType> { test });
            AddNewTestEvent added = Events.Wait<AddNewTestEvent>(from);
            Assert.Equal(expected_id, added.New_test_id);
            Assert.Equal(0, added.Error_count);
            // Send_query runs against this catalog, so it is set before the direct queries below.
            Manager.Database_api.Database_initial_catalog = "SW_ROBOTESTS";
            DataTable results = Manager.Database_api.Send_query("SELECT * FROM [Test Results] WHERE [Test Id] = " + added.New_test_id);
            // Single requires exactly one result row for the new test, and the cast needs the
            // column to hold an int.
            Assert.Equal(29400, (int)results.Rows.Cast<DataRow>().Single()["Max Expected Value"]);
            Assert.Equal("COM3", Manager.Database_api.Send_query("SELECT * FROM [Test Devices] WHERE [Test Id] = " + added.New_test_id).Rows[0]["Default Com"]);

            test.Devices.Clear();
            from = Events.Mark();
            Manager.Insert_new_test(new List<TestType> { test });
            Assert.Equal(0, Events.Wait<AddNewTestEvent>(from).Error_count);
        }

        [Fact]
        public void H5_the_robot_configuration_and_software_versions_come_from_the_loaded_tables()
        {
            Loaded();
            RelayRobot.Connected();
            Manager.Robot_enable_get_settings();
            // From index 0 with a 30 second limit, so a configuration event raised before the call
            // also counts.
            Assert.NotNull(Events.Wait<RobotConfigurationEvent>(0, e => e.Robot_configuration == 2, 30000));
            Assert.Equal(2, Manager.Get_robot_configuration());
            // With configuration 2 loaded, a list holding 2 validates and the list {3} does not.
            Assert.True(Manager.Check_robot_validation(new List<int> { 1, 2 }));
            Assert.False(Manager.Check_robot_validation(new List<int> { 3 }));
            Assert.Equal(Software_version_table, Manager.Get_software_version_table());
        }
    }
}
