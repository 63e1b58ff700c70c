/*
 * Covers start-up and settings. One test runs the built Server.exe as a child process under mono
 * and talks to it through standard input and output. The others drive the Manager in this process.
 * They switch project types and check the tables each one loads, and send notices and user
 * messages and read back the events published. They also store the dealer logo and server settings
 * and read them from a second application domain, and query the catalogue of API names, enums and
 * messages for each robot family and device.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("7 Start-up")]
    public class StartUpTests
    {
        [Fact]
        public void A1_A2_A5_the_program_starts_loads_its_tables_prints_its_events_and_ends_when_its_input_closes()
        {
            // A fresh, uniquely named working folder keeps the files the program writes apart from
            // other runs.
            string folder = Path.Combine(Path.GetTempPath(), "server-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The executable path is quoted because the base directory may contain spaces.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe") + "\"")
            {
                WorkingDirectory = folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            using (Process server = Process.Start(start))
            {
                string line;
                // Reads until the properties event naming the RX Quick Check test appears. A null
                // line means the output closed first, which the next assertion rejects.
                do line = server.StandardOutput.ReadLine();
                while (line != null && !(line.StartsWith("ServerPropertiesEvent ") && line.Contains("\"Test_name\":\"RX Quick Check\"")));
                Assert.NotNull(line);
                // Under mono on Unix this Windows path is not rooted, so Path.Combine places a
                // file of that name inside the working folder. Where the path is rooted, Combine
                // returns it unchanged.
                Assert.True(File.Exists(Path.Combine(folder, @"C:\RenbeLio\Robotools\Project\Files\Logs\User Settings.txt")));

                // Closing standard input tells the program to end. It then has 20 seconds to exit
                // with code 0.
                server.StandardInput.Close();
                Assert.True(server.WaitForExit(20000));
                Assert.Equal(0, server.ExitCode);
            }
        }

        [Fact]
        public void A3_Robotest_and_Devtools_load_their_own_tables_and_Robotools_its_own_again()
        {
            try
            {
                Manager.Set_project_type(ProjectType.Robotest);
                Assert.Equal(@"C:\RenbeLio\Robotests\Project\Files\", Manager.Application_local_folder_path);
                // After Check_network_connection the tables are those of the chosen project; here
                // test 1 has a single RX robot device on COM3.
                Assert.True(Manager.Check_network_connection());
                TestDeviceType device = Tests_type_table.Single(test => test.Test_id == 1).Devices.Single();
                Assert.Equal((DeviceType.Robot, RobotType.RX_robot, "COM3"), (device.Device_type, device.Robot_type, device.Default_com));

                Manager.Set_project_type(ProjectType.Devtools);
                Assert.True(Manager.Check_network_connection());
                // Devtools yields exactly one translate user.
                Assert.Equal("translator", Manager.Robotools_translate_users.Single().User_name);
            }
            finally
            {
                // Restored in finally, so a failed assertion above does not leave later tests with
                // another project's tables.
                Manager.Set_project_type(ProjectType.Robotools);
                Manager.Check_network_connection();
            }
            // Back under Robotools, no test lists any device.
            Assert.Empty(Tests_type_table.SelectMany(test => test.Devices));
        }

        [Fact]
        public void A4_L4_notices_are_stamped_delivered_once_and_again_after_clearing()
        {
            // Clearing first makes the notices below count as new, even if earlier tests sent the
            // same text.
            Manager.Clear_notification();
            int from = Events.Mark();
            DateTime before = DateTime.Now;
            // Each notice is sent twice, and a user-type robot message is added. Only two notices
            // are expected: the text once, and the system failure once with an empty message.
            Manager.Send_notifications("Check the wire");
            Manager.Send_notifications("Check the wire");
            Manager.Send_robot_message_Notification("Lifted", RobotMessageType.System_failure);
            Manager.Send_robot_message_Notification("Lifted", RobotMessageType.System_failure);
            Manager.Send_robot_message_Notification("N/A", RobotMessageType.User_message);
            Manager.Show_user_message("Wire", "Wire is cut");
            List<UserNotificationEvent> notices = Events.All<UserNotificationEvent>(from);
            Assert.Equal(new[] { "Check the wire", "" }, notices.Select(e => e.Notification_message));
            Assert.Equal("Lifted", notices[1].Robot_system_failure);
            UserMessageEvent message = Events.Wait<UserMessageEvent>(from);
            Assert.Equal("Wire is cut", message.Message);
            // Publish_time must fall between the moment before sending and now.
            Assert.InRange(message.Publish_time, before, DateTime.Now);

            // After clearing, the same text is delivered once more, and only once.
            Manager.Clear_notification();
            from = Events.Mark();
            Manager.Send_notifications("Check the wire");
            Assert.Single(Events.All<UserNotificationEvent>(from));
        }

        [Fact]
        public void L5_L6_the_server_settings_and_the_dealer_logo_persist_and_come_back()
        {
            string logo = Path.Combine(Path.GetTempPath(), "dealer-logo-" + Guid.NewGuid().ToString("N") + ".png");
            // Four bytes are enough for a file to copy, and the copy is compared byte for byte.
            File.WriteAllBytes(logo, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            Manager.Set_dealer_info(DealerDetails.logo_path, logo);
            Assert.Equal(logo, Manager.Get_dealer_info().Logo_image_path);
            // Set_dealer_info copies the logo, under its own file name, into the Company Settings
            // folder under the local folder path.
            Assert.Equal(File.ReadAllBytes(logo), File.ReadAllBytes(Manager.Application_local_folder_path + "Company Settings\\" + Path.GetFileName(logo)));

            Manager.Set_server_settings(new ServerSettingsInfo
            {
                update_version_baud_rate = "57600", Last_used_com_ports = new List<string> { "COM4", "COM2" },
                distance_format_feet = true, time_format_twelve_hours = true, Dealer_logo_image_path = logo
            });
            // a second start of the program, in a domain of this one's name and so with its user settings, as a client reads them then
            AppDomain second_start = AppDomain.CreateDomain(AppDomain.CurrentDomain.FriendlyName, null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // CreateInstanceAndUnwrap builds a Client inside the second domain and returns a
                // proxy. Server_settings runs there and only its string comes back; the booleans
                // print as True.
                Assert.Equal("57600|COM4,COM2|True|True|" + logo, ((Client)second_start.CreateInstanceAndUnwrap(typeof(Client).Assembly.FullName, typeof(Client).FullName)).Server_settings());
            }
            finally
            {
                // Unloaded in finally, so the second domain does not outlive a failed assertion.
                AppDomain.Unload(second_start);
            }
        }

        /// <summary>
        /// Client derives from MarshalByRefObject, so calls to it run in the domain it was created
        /// in instead of copying the object across.
        /// </summary>
        public class Client : MarshalByRefObject
        {
            public string Server_settings()
            {
                ServerSettingsInfo settings = Manager.Get_server_settings();
                // Joins the fields with '|' and the ports with ',' in order, so one string
                // comparison covers the whole record.
                return string.Join("|", settings.update_version_baud_rate, string.Join(",", settings.Last_used_com_ports), settings.distance_format_feet,
                                   settings.time_format_twelve_hours, settings.Dealer_logo_image_path);
            }
        }

        [Fact]
        public void L8_names_and_ids_of_each_robot_family_and_device_come_from_their_apis()
        {
            // The API name of each family is its type's full name in the Server namespace.
            Assert.Equal(new[] { "Server.RsAPI", "Server.RcAPI", "Server.RxAPI", "Server.RkAPI" },
                         new[] { RobotType.RS_robot, RobotType.RC_robot, RobotType.RX_robot, RobotType.RK_robot }.Select(robot => Manager.Get_api_name_of_device(DeviceType.Robot, robot)));
            // The docking station's MiscellaneousType has exactly these two members. Gsm below
            // gives an empty dictionary.
            Assert.Equal(new Dictionary<int, string> { { 69, "set_signal_type" }, { 70, "get_parameters" } },
                         Manager.Get_enum_as_dictionary(DeviceType.Docking_station, RobotType.None, "MiscellaneousType"));
            Assert.Equal("Acknowledge", Manager.Get_enum_as_dictionary(DeviceType.Robot, RobotType.RK_robot, "ApiMessageId")[4]);
            Assert.Empty(Manager.Get_enum_as_dictionary(DeviceType.Gsm, RobotType.None, "ApiMessageId"));

            // These lookups take no device argument. The RX robot is installed first because their
            // expected values are taken from RxAPI.
            Manager.Add_new_device(DeviceType.Robot, ConnectionType.Serial_port, RobotType.RX_robot);
            Assert.Equal(22, Manager.Get_index_of_enum_value("ApiMessageId", "Miscellaneous"));
            // An unknown name gives -1 instead of throwing.
            Assert.Equal(-1, Manager.Get_index_of_enum_value("ApiMessageId", "No_such_message"));
            Assert.Equal(Enum.GetValues(typeof(RxAPI.ApiMessageId)).Cast<int>().Max(), Manager.Get_max_value_of_enum("ApiMessageId"));
            Assert.Contains("Robot_configuration", Manager.Get_enum_as_list("ApiMessageId", true));

            // The catalogue is keyed by device type and robot family, with None for devices that
            // are not robots.
            var catalogue = Manager.Get_api_messges();
            Assert.Equal(new[] { "Miscellaneous" }, catalogue[DeviceType.Docking_station, RobotType.None].Select(message => message.Name));
            // A robot's Miscellaneous message lists its sub-commands with their ids; here
            // battery_current_calibration has id 5.
            Assert.Contains(catalogue[DeviceType.Robot, RobotType.RS_robot].Single(message => message.Name == "Miscellaneous").Sub_api_command,
                            command => command.Name == "battery_current_calibration" && command.Api_message_id == 5);
            Assert.Contains("Get_ate_parameters", catalogue[DeviceType.Ate, RobotType.None].Single(message => message.Name == "Miscellaneous").Result_Values);
            Assert.True(catalogue.ContainsKey(DeviceType.Robot, RobotType.RK_robot) && catalogue.ContainsKey(DeviceType.Mulitimeter, RobotType.None));
        }
    }
}
