/*
 * Exercises robot commands end to end against a relay robot: `RelayRobot.Data` holds the values
 * the relay answers with, and `RelayRobot.State()` reports what it last received, counted and set.
 * Most tests follow one order. They call `Connected()`, record a mark with `Events.Mark()`, send a
 * command through `Manager`, and then use `Events.Wait` to take the first matching event published
 * after that mark, so events from earlier tests are never matched. Tests that change robot values
 * send `State("reload")` in a `finally` block, so the next test reads the relay's values again
 * whatever failed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("2 Relay robot")]
    public class RobotCommandsTests
    {
        /// <summary>
        /// Reads the server's copy of an eeprom parameter, so an assert on it shows that a write
        /// reached the robot and came back.
        /// </summary>
        private static long Robot_value(int parameter_id)
        {
            return Manager.Get_robot_eeprom_parameter_value_by_index((short)parameter_id);
        }

        /// <summary>
        /// Returns the text the relay kept for the last message of that name, which the E2/E3 test
        /// matches by its ending.
        /// </summary>
        private static string Last(string message)
        {
            return (string)RelayRobot.State()["last"][message];
        }

        [Fact]
        public void C2_the_analog_stream_carries_the_robot_readings()
        {
            RelayRobot.Connected();
            int from = Events.Mark();
            Manager.Robot_enable_analog_data(true, 300);
            try
            {
                // The predicate skips analog replies whose battery voltage is still 0 and takes
                // the first filled one, so the comparison never runs on an empty reply.
                AnalogDataResponseEvent a2d = Events.Wait<AnalogDataResponseEvent>(from, e => e.Response_info[1].api_parameters[e.Analog_data_dictionary["battery_volt"]].parameter != 0);
                // The first 14 parameters of the reply must equal the relay's `a2d` readings, in
                // the same order.
                Assert.Equal(RelayRobot.Data["a2d"].Select(v => (long)v), a2d.Response_info[1].api_parameters.Take(14).Select(p => p.parameter));
            }
            finally
            {
                // Turning the stream off in `finally` stops analog replies from reaching the
                // events of later tests.
                Manager.Robot_enable_analog_data(false);
            }
        }

        [Fact]
        public void C4_a_message_the_robot_reports_becomes_a_notification()
        {
            RelayRobot.Connected();
            DataTable messages = new DataTable();
            // The three id columns are typed int and the text column keeps the default string
            // type; the row below maps the relay's user message id for an RX robot to "Blade
            // blocked".
            foreach (string column in new[] { "Message Type", "Robot Type", "Message Id" })
                messages.Columns.Add(column, typeof(int));
            messages.Columns.Add("Message");
            messages.Rows.Add((int)RobotMessageType.User_message, (int)RobotType.RX_robot, (int)RelayRobot.Data["user_message"]["message_id"], "Blade blocked");
            Manager.Insert_robot_user_messages_table_to_list(messages);
            // Clearing first matters because a notice already delivered is not delivered again
            // until cleared (see A4_L4), which would make the wait below time out.
            Manager.Clear_notification();

            int from = Events.Mark();
            Manager.Robot_get_user_messages_enable(true, 300);
            try
            {
                Assert.NotNull(Events.Wait<UserNotificationEvent>(from, e => e.Robot_message == "Blade blocked"));
            }
            finally
            {
                Manager.Robot_get_user_messages_enable(false);
            }
        }

        [Fact]
        public void D4_settings_and_the_eeprom_dump_are_saved_with_the_robot_values()
        {
            RelayRobot.Connected();
            // The saved file names carry a timestamp with second resolution, and a save can cross
            // into the next second. Both stamps are therefore tried, the later one first.
            string before = DateTime.Now.ToString("yyyy.MM.dd_HH.mm.ss");
            Assert.True(Manager.Save_robot_setting());
            Assert.True(Manager.Save_robot_eeprom_to_file());
            string after = DateTime.Now.ToString("yyyy.MM.dd_HH.mm.ss");
            string[] settings = Saved("User Settings\\", before, after), dump = Saved("Temp\\", before, after);

            // A settings line is "id,name,value"; a dump line is "id,name,default,value".
            Assert.Contains("141,API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY," + RelayRobot.Data["values"]["141"], settings);
            // The dump has one line per parameter id from 0 to the highest id, so for a highest id
            // of 400 it has 401 lines.
            Assert.Equal((int)RelayRobot.Data["highest_param_id"] + 1, dump.Length);
            Assert.Contains("141,API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY," + RelayRobot.Data["defaults"]["141"] + "," + RelayRobot.Data["values"]["141"], dump);
        }

        private static string[] Saved(string folder, params string[] stamps)
        {
            // `Last(File.Exists)` picks the last candidate path that exists and throws when none
            // does, which fails the test.
            string path = stamps.Select(stamp => Manager.Application_local_folder_path + folder + Manager.Robot_info.Robot_serial_number + " - " + stamp + ".csv").Last(File.Exists);
            return File.ReadAllLines(path);
        }

        [Fact]
        public void D5_settings_are_restored_from_a_file_and_a_bad_file_fails()
        {
            RelayRobot.Connected();
            string good = Path.GetTempFileName(), bad = Path.GetTempFileName();
            // The good file sets parameter 141 to 650 and parameter 305 to 0. The bad file's
            // second line has no comma-separated values, so the whole load must report failure.
            File.WriteAllLines(good, new[] { "141,API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY,650", "305,API_EEPROM_PARAM_ID_ENABLE_GSM,0" });
            File.WriteAllLines(bad, new[] { "141,API_EEPROM_PARAM_ID_PROGRAM_MOW_DEPARTURE_TIME_SUNDAY,700", "no values here" });
            try
            {
                int from = Events.Mark();
                Manager.Load_robot_settings(good);
                Assert.True(Events.Wait<LoadSettingsResultEvent>(from).Sucess);
                Assert.Equal(650, Robot_value(141));
                Assert.Equal(0, Robot_value(305));

                from = Events.Mark();
                Manager.Load_robot_settings(bad);
                Assert.False(Events.Wait<LoadSettingsResultEvent>(from).Sucess);
            }
            finally
            {
                RelayRobot.State("reload");
            }
        }

        [Fact]
        public void D6_the_catalogues_name_the_robot_ids()
        {
            RelayRobot.Connected();
            // The name list is indexed by parameter id, so it has one entry more than the highest
            // id.
            Assert.Equal((int)RelayRobot.Data["highest_param_id"] + 1, Manager.Get_robot_eeprom_param_names().Count);
            Assert.Equal("API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP", Manager.Get_robot_eeprom_param_names()[55]);
            Assert.Equal("API_EEPROM_STRING_ID_ROBOT_SERIAL_NUMBER", Manager.Get_robot_eeprom_string_names()[2]);
            Assert.Equal("eeprom_param_id_number", Manager.Get_robot_miscellaneous_names()[3]);
            Assert.Equal("Robot_configuration", Manager.Get_robot_api_messages_names()[15]);
        }

        [Fact]
        public void D7_D8_the_debug_bitmap_and_the_gsm_flag_are_written_to_the_robot()
        {
            RelayRobot.Connected();
            try
            {
                // 0x12 is 18. It must come back both from the debug bitmap getter (a uint, hence
                // `0x12u`) and as parameter 55, which D6 names `DEBUG_MISC_BITMAP`.
                Manager.Set_robot_debug_misc_bitmap(0x12);
                Assert.Equal(0x12u, Manager.Get_debug_bitmap());
                Assert.Equal(0x12, Robot_value(55));
                // Parameter 305 is the GSM enable flag named in the D5 file, so false must read
                // back as 0.
                Assert.True(Manager.Robot_set_gsm_enable_flag(false));
                Assert.Equal(0, Robot_value(305));
            }
            finally
            {
                RelayRobot.State("reload");
            }
        }

        [Fact]
        public void D9_lawn_options_are_read_from_the_robot_values_and_sent_back()
        {
            RelayRobot.Connected();
            int from = Events.Mark();
            Manager.Get_lawn_options_data();
            LawnOptionsAlternativeInfo options = Events.Wait<LawnOptionsResponseEvent>(from).Lawn_options_alternative_info;
            Assert.True(options.program_schedule_on_off);
            // 600 minutes is a departure at 10:00 on Sunday.
            Assert.Equal(TimeSpan.FromMinutes(600), options.departure_time[(int)Days.Sunday]);
            Assert.Equal("90", options.mow_time_required[(int)Days.Sunday]);
            Assert.Equal(3, options.active_zones[(int)Days.Sunday]);
            Assert.True(options.active_days[(int)Days.Sunday]);
            try
            {
                // 435 minutes is 7:15. The test sends it for Monday and expects it in parameter
                // 142, the id after Sunday's 141.
                options.departure_time[(int)Days.Monday] = TimeSpan.FromMinutes(435);
                Assert.True(Manager.Send_lawn_options_data(options));
                Assert.Equal(435, Robot_value(142));
            }
            finally
            {
                RelayRobot.State("reload");
            }
        }

        [Fact]
        public void D10_the_operation_and_battery_logs_are_read_and_erased()
        {
            RelayRobot.Connected();
            int from = Events.Mark();
            Manager.Get_operation_log_data();
            OperationLogResponseEvent logs = Events.Wait<OperationLogResponseEvent>(from);
            // The assert passes when any row of the operation log has time "10:15" with stop
            // reason "3".
            Assert.Contains(logs.Operation_events_log_table.Rows.Cast<DataRow>(), row => (string)row["Operation Time"] == "10:15" && (string)row["Operation Stop Reason"] == "3");
            DataRow battery = logs.Battery_run_time_log_table.Rows[0];
            Assert.Equal("09:00", battery[3]);
            Assert.Equal("25100", battery[4]);
            try
            {
                from = Events.Mark();
                Manager.Erase_operation_log_data();
                // The `null` predicate takes the first log event after the mark, with a 60-second
                // wait for the erase to finish.
                logs = Events.Wait<OperationLogResponseEvent>(from, null, 60000);
                Assert.All(logs.Operation_events_log_table.Rows.Cast<DataRow>(), row => Assert.Equal("Not Set", row["Operation Date"]));
                from = Events.Mark();
                Manager.Erase_battery_run_time_log_data();
                logs = Events.Wait<OperationLogResponseEvent>(from, null, 60000);
                Assert.All(logs.Battery_run_time_log_table.Rows.Cast<DataRow>(), row => Assert.Equal("Not Set", row[1]));
            }
            finally
            {
                RelayRobot.State("reload");
            }
        }

        [Fact]
        public void D11_the_robot_clock_is_set_and_a_factory_default_restores_the_defaults()
        {
            RelayRobot.Connected();
            Manager.Set_robot_date_time();
            // The pause gives the clock message time to reach the relay before its state is read.
            // A difference under two minutes then counts as set.
            Thread.Sleep(500);
            Assert.True(Math.Abs((DateTime.Parse((string)RelayRobot.State()["clock"]) - DateTime.Now).TotalMinutes) < 2);
            try
            {
                int from = Events.Mark();
                Manager.Robot_factory_default(RobotAPI.FactoryDefaultType.Factory_default_software, true, 1000, true);
                Assert.True(Events.Wait<FactoryDefaultEvent>(from).Success);
                // After a software factory default, parameter 55 must hold the relay's default
                // value again.
                Assert.Equal((long)RelayRobot.Data["defaults"]["55"], Robot_value(55));
            }
            finally
            {
                RelayRobot.State("reload");
            }
        }

        [Fact]
        public void E2_E3_button_motor_and_remote_control_commands_reach_the_robot()
        {
            RelayRobot.Connected();
            Manager.Robot_fake_button_press(3);
            Manager.Robot_mow_motors_enable(100, 50, 60, 1, 0);
            Manager.Robot_drive_motors_enable(1, 0, 70, 80);
            Manager.Robot_remote_control(true, false, true, false, false);
            // The one-second pause lets all four commands reach the relay before its last messages
            // are read.
            Thread.Sleep(1000);
            Assert.EndsWith("03FE", Last("Fake_button_press"));
            // In the mow motor message, 0x64 is the 100 and 0x32 is the 50 passed above.
            Assert.EndsWith("00643201", Last("Mow_motor"));
            // In the drive motor message, 0x46 is the 70 and 0x50 is the 80 passed above.
            Assert.EndsWith("01460050", Last("drive_motor"));
            Assert.EndsWith("00640000", Last("remote_control"));
        }

        [Fact]
        public void E4_raw_api_and_miscellaneous_messages_get_their_response()
        {
            RelayRobot.Connected();
            // A `TestDeviceType` is passed as the target, and each result is read back through the
            // same object.
            TestDeviceType robot = new TestDeviceType();
            Assert.True(Manager.Telemetry_send(robot, false, 2000));
            Assert.Equal((long)RelayRobot.Data["telemetry"]["79"][1], Manager.Get_telemetry_result(robot, Telemetry_data_dictionary["mainboard_temperature"]));
            // The byte 3 selects the miscellaneous query at index 3 of the D6 names,
            // `eeprom_param_id_number`. Its result 1 must therefore equal the relay's highest
            // parameter id.
            Assert.True(Manager.Device_send_api_message(robot, Manager.Get_api_message_id("Miscellaneous"), new List<byte> { 0, 3 }, false, 2000));
            Assert.Equal((long)RelayRobot.Data["highest_param_id"], Manager.Get_miscellaneous_result(robot, 1));
            try
            {
                // A reply longer than one byte counts as answered; the write of 4321 to parameter
                // 371 is then checked through the server's copy.
                Assert.True(Manager.Robot_api_message("Eeprom_param_set", new List<uint> { 4321 }, 371, 0xFE, true, 1000).Length > 1);
                Assert.Equal(4321, Robot_value(371));
                Assert.True(Manager.Robot_miscellaneous("eeprom_param_id_number", new List<byte>()));
            }
            finally
            {
                RelayRobot.State("reload");
            }
        }

        [Fact]
        public void E5_the_calibration_state_comes_from_the_robot_bits()
        {
            RelayRobot.Connected();
            int from = Events.Mark();
            Manager.Robot_check_calibration_state();
            Dictionary<int, bool> calibrations = Events.Wait<CalibrationStateEvent>(from).Calibrations_state;
            // Every `RobotCalibration` value must appear as a key, in enum order. The relay's bits
            // give a false bumper and a true wire calibration.
            Assert.Equal(Enum.GetValues(typeof(RxAPI.RobotCalibration)).Cast<int>(), calibrations.Keys);
            Assert.False(calibrations[(int)RxAPI.RobotCalibration.Bumper]);
            Assert.True(calibrations[(int)RxAPI.RobotCalibration.Wire]);
        }

        private static List<string> Sd_card_files()
        {
            int from = Events.Mark();
            Manager.Get_sd_card_files_name();
            // File names can be published before the whole list has arrived, so the wait only
            // accepts an event whose list already holds as many files as its count says.
            return Events.Wait<SdCardEvent>(from, e => e.Sd_card_command == SdCardCommand.Get_files_name && e.Files_count == e.Sd_files.Count).Sd_files.Select(file => file.Name).ToList();
        }

        [Fact]
        public void E6_the_rk_robot_lists_its_sd_card_files_reads_one_and_deletes_one()
        {
            // String id 2 of the RK description is the serial number, which D6 names
            // `ROBOT_SERIAL_NUMBER`; its `sd_card` entries list each file's name and content.
            JObject rk = JObject.Parse(File.ReadAllText("../../../stubs/RemoteAccessServer/robot_rk.json"));
            string rk_serial = (string)rk["strings"]["2"];
            List<JToken> files = rk["sd_card"].ToList();
            RelayRobot.Connected();
            // The RX session is closed and an RK device is added before the RK robot is opened, as
            // a client does when it switches robots.
            Close_and_add_robot(RelayRobot.Serial_number, RobotType.RK_robot);
            try
            {
                Assert.NotNull(RelayRobot.Settings_read(RelayRobot.Open(rk_serial)));
                Assert.Equal(RobotType.RK_robot, Manager.Robot_info.Robot_type);
                Assert.Equal(files.Select(file => (string)file["name"]), Sd_card_files());

                int from = Events.Mark();
                Manager.Get_sd_card_files_content(new List<string> { (string)files[1]["name"] });
                // File content is only complete once an event for that command reports
                // `Proccess_end`.
                Assert.Equal((string)files[1]["content"], Events.Wait<SdCardEvent>(from, e => e.Sd_card_command == SdCardCommand.Get_file_content && e.Proccess_end).File_content);

                from = Events.Mark();
                Manager.Delete_sd_card_files(new List<string> { (string)files[0]["name"] });
                Assert.Equal((string)files[0]["name"], Events.Wait<SdCardEvent>(from, e => e.Sd_card_command == SdCardCommand.Delete_file).File_name);
                // After the first file is deleted, a fresh listing must hold exactly the remaining
                // files in their order.
                Assert.Equal(files.Skip(1).Select(file => (string)file["name"]), Sd_card_files());
            }
            finally
            {
                // The finally block restores the RK relay's values, then switches back to an RX
                // device and session, so later tests find the RX robot connected.
                RelayRobot.State("reload?sn=" + rk_serial);
                Close_and_add_robot(rk_serial, RobotType.RX_robot);
                RelayRobot.Connected();
            }
        }

        /// <summary>Closes the remote session of one robot and adds the device of the next robot family, as a client switches robots.</summary>
        private static void Close_and_add_robot(string serial_number, RobotType next_robot_type)
        {
            int from = Events.Mark();
            Manager.Remote_access(false, serial_number, RelayRobot.STATION);
            // Adding the next device waits until the session change has been published.
            Events.Wait<ConnectedRobotChangeEvent>(from);
            Manager.Add_new_device(DeviceType.Robot, ConnectionType.Http_client, next_robot_type);
        }

        [Fact]
        public void E7_ble_debug_sends_nothing_to_a_remote_rx_robot()
        {
            RelayRobot.Connected();
            // Sums the relay's received-message counts over every name except
            // `Robot_configuration`. BLE debug must not change that sum within one second.
            int received = ((JObject)RelayRobot.State()["received"]).Properties().Sum(p => (int)p.Value - (p.Name == "Robot_configuration" ? (int)p.Value : 0));
            Manager.Enable_ble_debug(true);
            Thread.Sleep(1000);
            Assert.Equal(received, ((JObject)RelayRobot.State()["received"]).Properties().Sum(p => (int)p.Value - (p.Name == "Robot_configuration" ? (int)p.Value : 0)));
        }
    }
}
