/*
 * Drives the manager against the relay robot: connection loss and recovery, robot info, telemetry,
 * periodic keep-alive frames, reading and writing settings, reset, and the first open of a
 * remote-access session. Most tests start with RelayRobot.Connected so they can run alone, mark
 * the event log before acting and wait for the event that follows. The counts of frames the relay
 * has received show what the manager sent. Anything that changes the robot, its power or the
 * manager's periodic sends is undone in finally, because the other tests in the collection share
 * the same connection.
 */
using System.Linq;
using System.Threading;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("2 Relay robot")]
    public class RemoteAccessTests
    {
        [Fact]
        public void B8_the_watchdog_drops_a_robot_that_stops_answering_and_finds_it_again()
        {
            RelayRobot.Connected();
            int from = Events.Mark();
            // Turning the robot off on the relay must make the watchdog report that no robot is
            // connected.
            RelayRobot.State("power?on=0");
            try
            {
                // The first change event after the mark is the drop.
                Assert.Equal(RobotType.None, Events.Wait<ConnectedRobotChangeEvent>(from).Robot_type);
                Assert.False(Manager.Robot_info.Is_connected);
            }
            finally
            {
                // Power comes back in finally, so a failed assertion does not leave the robot off.
                RelayRobot.State("power?on=1");
            }
            // With the same mark, the filter skips the drop event and waits up to 40 s for the
            // reconnection.
            Assert.Equal(RobotType.RX_robot, Events.Wait<ConnectedRobotChangeEvent>(from, e => e.Robot_type != RobotType.None, 40000).Robot_type);
            // A reconnection reads the settings again.
            Assert.NotNull(RelayRobot.Settings_read(from));
        }

        [Fact]
        public void B9_robot_info_and_configuration_come_from_the_robot()
        {
            RelayRobot.Connected();
            RobotConfigurationInfo info = Manager.Get_robot_info();
            Assert.Equal(RobotType.RX_robot, info.Robot_type);
            Assert.Equal(RelayRobot.Serial_number, info.Robot_serial_number);
            Assert.Equal((string)RelayRobot.Data["strings"]["3"], info.Mainboard_serial_number);
            Assert.Equal((int)RelayRobot.Data["software_release"], info.Software_release_id);
            Assert.Equal((int)RelayRobot.Data["mainboard_version"], info.Mainboard_version);
            Assert.Equal((int)RelayRobot.Data["software_configuration"], info.Software_configuration_id);
            // Name to id and back gives the same name, so this message-table entry maps
            // one-to-one.
            Assert.Equal("Robot_configuration", Manager.Get_api_message_id(Manager.Get_api_message_id("Robot_configuration")));
        }

        [Fact]
        public void C1_the_telemetry_stream_carries_the_robot_telemetry()
        {
            RelayRobot.Connected();
            int from = Events.Mark();
            int battery_voltage = Telemetry_data_dictionary["battery_voltage"];
            Manager.Robot_enable_telemetry(true);
            try
            {
                // Waits for a telemetry answer that carries a non-zero battery voltage.
                Assert.NotNull(Events.Wait<TelemetryResponseEvent>(from, e => e.Response_info[2].api_parameters[battery_voltage].parameter != 0));
            }
            finally
            {
                // Telemetry is switched off even when the wait fails.
                Manager.Robot_enable_telemetry(false);
            }
            // The manager's stored values equal the ones robot.json gives for these telemetry
            // entries.
            Assert.Equal((long)RelayRobot.Data["telemetry"]["61"][1], Manager.Get_robot_telemetry_by_index(battery_voltage));
            Assert.Equal((long)RelayRobot.Data["telemetry"]["79"][1], Manager.Get_robot_telemetry_by_index(Telemetry_data_dictionary["mainboard_temperature"]));
        }

        [Fact]
        public void C3_keep_alive_and_sleep_counter_reach_the_robot_until_the_link_is_paused()
        {
            RelayRobot.Connected();
            // Keep-alive and sleep-counter frames are counted by their Miscellaneous ids; the
            // counts before enabling are the baseline.
            int keep_alive = RelayRobot.Received("Miscellaneous/28"), sleep_counter = RelayRobot.Received("Miscellaneous/72");
            // Both are sent every 400 ms, so the 3 s sleep gives about seven of each.
            Manager.Robot_enable_keep_alive(true, 400);
            Manager.Robot_reset_sleep_counter(true, 400);
            try
            {
                Thread.Sleep(3000);
                Assert.True(RelayRobot.Received("Miscellaneous/28") > keep_alive);
                Assert.True(RelayRobot.Received("Miscellaneous/72") > sleep_counter);

                // Pausing periodic communication stops the keep-alives.
                Manager.Robot_enable_periodic_communication(false);
                // The first wait lets frames already sent reach the relay; the count must then
                // stay still over the next 2 s.
                Thread.Sleep(2000);
                keep_alive = RelayRobot.Received("Miscellaneous/28");
                Thread.Sleep(2000);
                Assert.Equal(keep_alive, RelayRobot.Received("Miscellaneous/28"));
            }
            finally
            {
                // Restores the link and calls both enable methods with their default arguments, so
                // later tests keep the usual periodic sends.
                Manager.Robot_enable_periodic_communication(true);
                Manager.Robot_enable_keep_alive();
                Manager.Robot_reset_sleep_counter();
            }
        }

        [Fact]
        public void D1_all_settings_arrive_again_on_request_as_the_robot_holds_them()
        {
            RelayRobot.Connected();
            int from = Events.Mark();
            Manager.Robot_enable_get_settings();
            EepromParametersResponseEvent parameters = RelayRobot.Settings_read(from);
            Assert.NotNull(parameters);
            // The remote-access event marks this read as a settings-update process.
            Assert.NotNull(Events.Wait<RemoteAccessEvent>(from, e => e.Is_update_setting_process));
            EepromStringResponseEvent strings = Events.Wait<EepromStringResponseEvent>(from, e => e.All_strings_returned);
            foreach (var text in RelayRobot.Data["strings"].Children<Newtonsoft.Json.Linq.JProperty>())
                Assert.Equal((string)text.Value, strings.Response_info[Manager.Get_api_message_id("Eeprom_string_get")].api_parameters[int.Parse(text.Name)].parameter_string);
            // There is one value per id from 0 to the highest, e.g. a highest id of 400 gives 401
            // values.
            Assert.Equal((int)RelayRobot.Data["highest_param_id"] + 1, parameters.Eeprom_param_values.Count);
            foreach (var value in RelayRobot.Data["values"].Children<Newtonsoft.Json.Linq.JProperty>())
                Assert.Equal((long)value.Value, parameters.Eeprom_param_values.Single(p => p.Parameter_id == int.Parse(value.Name)).Parameter_value);
            foreach (var value in RelayRobot.Data["defaults"].Children<Newtonsoft.Json.Linq.JProperty>())
                Assert.Equal((long)value.Value, parameters.Eeprom_param_values.Single(p => p.Parameter_id == int.Parse(value.Name)).Parameter_default_value);
        }

        [Fact]
        public void D2_one_parameter_its_default_and_one_string_are_read()
        {
            RelayRobot.Connected();
            Assert.Equal((long)RelayRobot.Data["values"]["141"], Manager.Get_robot_eeprom_parameter_value_by_index(141));
            // The same parameter read with the default flag gives its default instead of its
            // value.
            Assert.Equal((long)RelayRobot.Data["defaults"]["141"], Manager.Get_robot_eeprom_parameter_value_by_index(141, true));
            Assert.Equal((string)RelayRobot.Data["strings"]["3"], Manager.Get_robot_eeprom_string_value_by_id(3));
        }

        [Fact]
        public void D3_a_written_parameter_and_string_are_read_back()
        {
            RelayRobot.Connected();
            try
            {
                // Written while waiting for the acknowledgement, then read back from the robot.
                Assert.True(Manager.Set_robot_eeprom_param(370, 123456, wait_for_ack: true));
                Assert.Equal(123456, Manager.Get_robot_eeprom_parameter_value_by_index(370));
                Assert.True(Manager.Set_robot_eeprom_string(13, "2525"));
                Assert.Equal("2525", Manager.Get_robot_eeprom_string_value_by_id(13));
            }
            finally
            {
                // The relay reloads robot.json, which undoes both writes for later tests.
                RelayRobot.State("reload");
            }
        }

        [Fact]
        public void E1_the_robot_resets_wakes_up_and_answers_dummy_and_type()
        {
            RelayRobot.Connected();
            int resets = RelayRobot.Received("Reset"), dummies = RelayRobot.Received("Dummy");
            Assert.True(Manager.Robot_reset(true, true, 1000));
            // One reset call must reach the relay as exactly one reset frame, and the robot
            // answers dummies afterwards.
            Assert.Equal(resets + 1, RelayRobot.Received("Reset"));
            Assert.True(RelayRobot.Received("Dummy") > dummies);
            Assert.True(Manager.Robot_dummy(1000));
            Assert.Equal(RobotType.RX_robot, Manager.Robot_get_type(true, 2000));
        }
    }

    /// <summary>Runs before the other relay-robot collections: the program has not seen this robot yet, as at a new user's first opens.</summary>
    [Collection("1 Remote access")]
    public class RemoteAccessOpenTests
    {
        [Fact]
        public void B6_after_a_missing_serial_and_a_refused_robot_the_right_open_reads_the_settings_and_a_close_drops_the_session()
        {
            // An empty serial is refused with a user message under the Remote Access header.
            int from = RelayRobot.Open(string.Empty);
            Assert.Equal("Please enter a vaild robot serial and station name", Events.Wait<UserMessageEvent>(from, e => e.Header == "Remote Access").Message);

            // With an unknown serial, the session reports that it is not connected.
            from = RelayRobot.Open("RX0000000000");
            Assert.False(Events.Wait<RemoteAccessEvent>(from, e => !e.Is_update_setting_process).Is_connected);

            from = RelayRobot.Open();
            // The filter skips update-setting events and takes the open's own result.
            RemoteAccessEvent opened = Events.Wait<RemoteAccessEvent>(from, e => !e.Is_update_setting_process);
            Assert.True(opened.Is_connected);
            Assert.Equal(RelayRobot.Serial_number, opened.Robot_serial_number);
            // The session id must be one the relay lists as open.
            Assert.Contains(opened.Session_id, RelayRobot.State()["sessions"].Select(id => (int)id));
            Assert.Equal(RobotType.RX_robot, Events.Wait<ConnectedRobotChangeEvent>(from, e => e.Robot_type != RobotType.None).Robot_type);
            Assert.NotNull(RelayRobot.Settings_read(from));
            // Init flags of the read requests, in order; pairing each with the next, flags true,
            // false, true give the pairs (true, false) and (false, true), neither of which is two
            // inits in a row.
            bool[] starts = Events.All<EepromParametersResponseEvent>(from).Where(e => e.All_params_requested).Select(e => e.Get_settings_init).ToArray();
            Assert.DoesNotContain(true, starts.Zip(starts.Skip(1), (read, next) => read && next)); // no read starts while another runs
            Assert.Equal(RelayRobot.Serial_number, Manager.Robot_info.Robot_serial_number);

            from = Events.Mark();
            // Closing the session drops the robot and removes the session from the relay.
            Manager.Remote_access(false, RelayRobot.Serial_number, RelayRobot.STATION);
            Assert.Equal(RobotType.None, Events.Wait<ConnectedRobotChangeEvent>(from).Robot_type);
            Assert.DoesNotContain(opened.Session_id, RelayRobot.State()["sessions"].Select(id => (int)id));
        }
    }
}
