/*
 * Exercises the serial links of the robot families, the docking station, the ATE board and the
 * multimeter without opening a port. Frame builds each reply, RobotFrameTests.Feed hands it to a
 * device, and that device's own incoming thread decodes it. Answered lets a blocking request start
 * before its reply arrives, so the request's wait and the decoding meet as they would on a line.
 * The constructor runs before every test and leaves an RX robot on a serial link with periodic
 * communication off. Each test starts from that robot and adds the devices it needs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    /// <summary>
    /// The serial links: no port opens here, so the replies are put into each device's receive buffer,
    /// as the port's DataReceived handler does, and its own incoming thread decodes them.
    /// </summary>
    [Collection("6 Serial links")]
    public class SerialLinksTests
    {
        public SerialLinksTests()
        {
            Manager.Robot_enable_periodic_communication(false);
            Manager.Add_new_device(DeviceType.Robot, ConnectionType.Serial_port, RobotType.RX_robot);
        }

        private static byte[] Frame(params byte[] message)
        {
            // The length byte counts the whole frame: the three leading bytes, the message and the
            // checksum byte. A 7-byte message therefore gives 11.
            List<byte> frame = new List<byte> { 0xAA, (byte)(message.Length + 4), 30 };
            frame.AddRange(message);
            // A zero placeholder makes the array its final length when Check_sum runs over it, and
            // is then overwritten with the result.
            frame.Add(0);
            frame[frame.Count - 1] = GlobalFunctions.Check_sum(frame.ToArray(), frame.Count);
            return frame.ToArray();
        }

        /// <summary>Feeds the bytes when the call that waits for them has begun.</summary>
        private static T Answered<T>(CommunicationType link, System.Func<T> call, params byte[] bytes)
        {
            // The 400 ms delay lets call send its request and begin waiting before the reply is
            // fed.
            Task feed = Task.Run(() => { Thread.Sleep(400); RobotFrameTests.Feed(link, bytes); });
            T result = call();
            // Waiting for the feed keeps its task from running on into the next test, and rethrows
            // any exception it raised.
            feed.Wait();
            return result;
        }

        [Fact]
        public void B1_each_robot_family_and_test_device_gets_its_api_on_its_port_at_its_baud_rate()
        {
            // Each tuple holds the device, robot family, port, expected API type and expected baud
            // rate. RS and RC use 19200, the multimeter uses 2400, and the rest use 57600.
            var expected = new[]
            {
                (DeviceType.Robot, RobotType.RS_robot, "COM3", typeof(RsAPI), 19200),
                (DeviceType.Robot, RobotType.RC_robot, "COM4", typeof(RcAPI), 19200),
                (DeviceType.Robot, RobotType.RK_robot, "COM5", typeof(RkAPI), 57600),
                (DeviceType.Docking_station, RobotType.None, "COM6", typeof(DockingStationAPI), 57600),
                (DeviceType.Ate, RobotType.None, "COM7", typeof(AteAPI), 57600),
                (DeviceType.Mulitimeter, RobotType.None, "COM8", typeof(MultimeterAPI), 2400),
            };
            foreach (var (device, robot, port, api, baud_rate) in expected)
            {
                Manager.Add_new_device(device, ConnectionType.Serial_port, robot, port);
                // Manager.Devices is indexed by the device type's integer value. Each Robot entry
                // therefore lands in the same slot as the robot before it.
                DeviceTypeAPI created = Manager.Devices[(int)device];
                // The multimeter holds its link in Multimeter_communication_device. Every other
                // device here is a RobotAPI with Communication_device.
                ComPort link = (ComPort)(created is MultimeterAPI meter ? meter.Multimeter_communication_device : ((RobotAPI)created).Communication_device);
                Assert.IsType(api, created);
                Assert.Equal((port, baud_rate), (link.Get_port_name(), link.Baud_rate()));
            }

            // Set_robot_params puts an RX API on COM9 in the robot slot, and that same object must
            // also be Manager.Robot_api.
            Manager.Set_robot_params(RobotType.RX_robot, "COM9");
            Assert.Same(Manager.Robot_api, Assert.IsType<RxAPI>(Manager.Devices[(int)DeviceType.Robot]));
            Assert.Equal((57600, "COM9"), (((ComPort)Manager.Robot_api.Communication_device).Baud_rate(), Manager.Get_com_setting()));
        }

        [Fact]
        public void B2_the_robot_family_is_the_one_its_configuration_reply_names()
        {
            // A 3000 ms wait leaves the search room to see the reply fed after Answered's 400 ms
            // delay.
            Manager.Set_connect_robot_wating_time(3000);
            // The reply names RK in its second byte. 7 is the configuration id, and 0x01, 0x2C
            // read high byte first are 0x012C = 300, the release id checked below.
            RobotType found = Answered(Manager.Robot_api.Communication_device, () => Manager.Robot_api.Find_robot("COM3"),
                                       Frame(15, (byte)RobotType.RK_robot, 7, 0x01, 0x2C, 0, 4));
            Assert.Equal(RobotType.RK_robot, found);
            Assert.Equal((7, 300), (Manager.Robot_info.Software_configuration_id, Manager.Robot_info.Software_release_id));

            // The wait is now 300 ms, under Answered's 400 ms delay, and the reply names family 0.
            // The search is expected to give None.
            Manager.Set_connect_robot_wating_time(300);
            Assert.Equal(RobotType.None, Answered(Manager.Robot_api.Communication_device, () => Manager.Robot_api.Find_robot("COM3"),
                                                  Frame(15, 0, 7, 0x01, 0x2C, 0, 4)));
        }

        [Fact]
        public void E4_an_rs_battery_current_reply_keeps_its_message_type_before_its_four_values()
        {
            // The frame below is decoded by an RS robot API, which replaces the constructor's RX
            // robot.
            Manager.Add_new_device(DeviceType.Robot, ConnectionType.Serial_port, RobotType.RS_robot, "COM3");
            // Resetting first makes the WaitOne below pass only on the signal raised for this
            // frame.
            Manager.Robot_api.Api_params_returned.Reset();
            // After the leading 22 and three zero bytes come the type 22 and four values sent as
            // two-byte pairs, 0x0005 to 0x0008.
            RobotFrameTests.Feed(Manager.Robot_api.Communication_device, Frame(22, 0, 0, 0, 22, 0, 5, 0, 6, 0, 7, 0, 8));
            Assert.True(Manager.Robot_api.Api_params_returned.WaitOne(2000));
            // Result index 0 is the message type, and indexes 1 to 4 hold the four values.
            Assert.Equal(new long[] { 22, 5, 6, 7, 8 }, Enumerable.Range(0, 5).Select(index => Manager.Get_miscellaneous_result(new TestDeviceType(), index)));
        }

        [Fact]
        public void B3_B7_the_search_stops_and_the_multimeter_port_is_listed_changed_and_released()
        {
            // Starting and then stopping the search must publish a ConnectedRobotChangeEvent with
            // no robot and leave Search_robot_enable false.
            Manager.Find_robot(true, "COM3");
            int from = Events.Mark();
            Manager.Find_robot(false);
            Assert.Equal(RobotType.None, Events.Wait<ConnectedRobotChangeEvent>(from).Robot_type);
            Assert.False(Manager.Search_robot_enable);

            Manager.Add_new_device(DeviceType.Mulitimeter, ConnectionType.Serial_port, RobotType.None, "COM8");
            from = Events.Mark();
            Manager.Get_all_ports(DeviceType.Mulitimeter);
            // Get_all_ports answers with a ServerSettingEvent, and the filter skips any such event
            // that carries no port list.
            Assert.NotNull(Events.Wait<ServerSettingEvent>(from, e => e.Server_com_ports != null));
            Manager.Change_com_port(DeviceType.Mulitimeter, "COM9");
            Assert.Equal("COM9", Manager.Multimeter_api.Multimeter_communication_device.Get_port_name());
            Manager.Release_device(DeviceType.Mulitimeter, ConnectionType.Serial_port);
        }

        [Fact]
        public void B4_the_connection_type_is_applied_stored_and_published()
        {
            int from = Events.Mark();
            Manager.Set_connection_type(ConnectionType.Serial_port);
            // The filter waits for the setting event carrying the serial-port type. The robot's
            // link must then be a ComPort.
            Assert.NotNull(Events.Wait<ServerSettingEvent>(from, e => e.Connection_type == ConnectionType.Serial_port));
            Assert.IsType<ComPort>(Manager.Robot_api.Communication_device);
            Assert.Equal(ConnectionType.Serial_port, Manager.Get_connection_type());
        }

        [Fact]
        public void M1_the_docking_station_parameters_are_decoded_and_published()
        {
            Manager.Add_new_device(DeviceType.Docking_station, ConnectionType.Serial_port, RobotType.None);
            int from = Events.Mark();
            // The reply's type byte is 70, which StartUpTests lists as the docking station's
            // get_parameters id. The encoded parameters follow it.
            bool answered = Answered(Manager.Docking_station_api.Communication_device, Manager.Get_docking_station_parameters,
                                     Frame(22, 0, 0, 0, 70, 0x01, 0x02, 3, (byte)DockingStationAPI.WireSignalType.B, 1, 1, 80, 0x01, 0xF4, 0x02, 0x58, 0x03, 0x20, 0x1F, 0x40));
            Assert.True(answered);
            long[] parameters = Events.Wait<DeviceResponseEvent>(from).Response_info[22].api_parameters.Take(10).Select(p => p.parameter).ToArray();
            // Two-byte fields are read high byte first: 0x0102 = 258, 0x01F4 = 500, 0x0258 = 600,
            // 0x0320 = 800 and 0x1F40 = 8000. Single bytes pass through unchanged.
            Assert.Equal(new long[] { 258, 3, 1, 1, 1, 80, 500, 600, 800, 8000 }, parameters);
        }

        [Fact]
        public void M2_the_ate_board_confirms_its_garden_and_reports_its_parameters()
        {
            Manager.Add_new_device(DeviceType.Ate, ConnectionType.Serial_port, RobotType.None);
            CommunicationType link = Manager.Ate_api.Communication_device;
            // The confirming reply carries type 74 and no values, and Set_garden_parameters is
            // expected to return true on it.
            Assert.True(Answered(link, () => Manager.Set_garden_parameters(AteAPI.GardenType.B, AteAPI.GardenLength.Three_hundred_meter), Frame(22, 0, 0, 0, 74)));

            int from = Events.Mark();
            Assert.True(Answered(link, Manager.Get_ate_parameter, Frame(22, 0, 0, 0, 77, 1, 0, 2, 0x01, 0x03, 0x04, 0xB0)));
            long[] parameters = Events.Wait<DeviceResponseEvent>(from).Response_info[22].api_parameters.Take(5).Select(p => p.parameter).ToArray();
            // The first three values are single bytes. 0x0103 = 259 and 0x04B0 = 1200, read high
            // byte first.
            Assert.Equal(new long[] { 1, 0, 2, 259, 1200 }, parameters);
        }

        [Fact]
        public void M3_the_multimeter_display_frames_give_volts_and_an_ohm_reading_is_not_taken_for_volts()
        {
            Manager.Add_new_device(DeviceType.Mulitimeter, ConnectionType.Serial_port, RobotType.None);
            MultimeterAPI meter = Manager.Multimeter_api;
            // Clearing first ensures a reading left from an earlier frame cannot satisfy the
            // polling below.
            meter.Measurement_clear();
            // "1.234 V": the 14 bytes of a display frame, each numbered in its high nibble, after the end of the last one
            byte[] volts = { 0xE0, 0x10, 0x20, 0x35, 0x4D, 0x5B, 0x61, 0x7F, 0x82, 0x97, 0xA0, 0xB0, 0xC0, 0xD4, 0xE0 };
            RobotFrameTests.Feed(meter.Multimeter_communication_device, volts);
            // Polls up to 40 times at 50 ms, two seconds in all, for the incoming thread to decode
            // the frame.
            for (int i = 0; i < 40 && !meter.Measurement_valid_voltage(); i++) Thread.Sleep(50);
            Assert.Equal(1.234, meter.Measurement_get_voltage());

            meter.Measurement_clear();
            // The copy changes only the low nibbles of the bytes numbered C and D. It keeps their
            // numbering, so the frame is still read as a display frame.
            byte[] ohms = volts.ToArray();
            ohms[12] = 0xC4;
            ohms[13] = 0xD0;
            RobotFrameTests.Feed(meter.Multimeter_communication_device, ohms);
            for (int i = 0; i < 40 && !meter.Measurement_invalid_setup_ampere(); i++) Thread.Sleep(50);
            Assert.True(meter.Measurement_invalid_setup_ampere());
            Assert.False(meter.Measurement_valid_voltage());
        }
    }
}
