/*
 * Shared helper that connects the manager to an RX robot through the remote-access relay and reads
 * the relay's state. Open and Connected drive the manager, while State and Received query the
 * relay over HTTP, and State also sends it commands such as switching the robot's power.
 */
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    /// <summary>
    /// The RX robot behind the remote-access relay stand-in (stubs/RemoteAccessServer), connected as a client does it:
    /// Add_new_device, Remote_access, and the probe wait raised by Set_incoming_timer_interval.
    /// </summary>
    public static class RelayRobot
    {
        /// <summary>
        /// The station name used by every open and close.
        /// </summary>
        public const string STATION = "Lab 1";
        private const string STAND_IN = "http://appprod.remote-access.example/stand-in/";
        /// <summary>
        /// Loaded once at type initialisation from robot.json, relative to the working directory;
        /// the tests compare the manager's readings against it.
        /// </summary>
        public static readonly JObject Data = JObject.Parse(File.ReadAllText("../../../stubs/RemoteAccessServer/robot.json"));

        /// <summary>
        /// String slot 2 holds the serial; slot 3 is compared elsewhere with the mainboard serial.
        /// </summary>
        public static string Serial_number { get { return (string)Data["strings"]["2"]; } }

        public static int Open(string serial_number = null)
        {
            // Marked before anything is sent, so the caller's waits see every event of this open.
            int from = Events.Mark();
            Events.Client_up();
            // The device is added only once, and later opens reuse it.
            if (Manager.Robot_api == null)
                Manager.Add_new_device(DeviceType.Robot, ConnectionType.Http_client, RobotType.RX_robot);
            Manager.Remote_access(true, serial_number ?? Serial_number, STATION);
            // Shortens the configuration wait and the pull interval to the values given, so reads
            // complete within the tests' waits.
            Manager.Set_incoming_timer_interval(robot_get_configuration_wait_time: 2000, pull_data_interval: 50);
            return from;
        }

        public static void Connected()
        {
            // Already connected over an open link: nothing to do.
            if (Manager.Robot_info.Is_connected && Manager.Robot_api.Communication_device.Is_open())
                return;
            // Otherwise opens the session and requires a full settings read.
            Assert.NotNull(Settings_read(Open()));
        }

        public static EepromParametersResponseEvent Settings_read(int from)
        {
            // Skips the init event of a read and returns the one with all parameters returned,
            // waiting up to 60 s.
            return Events.Wait<EepromParametersResponseEvent>(from, e => e.All_params_returned == true && !e.Get_settings_init, 60000);
        }

        /// <summary>How many frames of a kind the stand-in robot has received, e.g. "Reset" or "Miscellaneous/28".</summary>
        public static int Received(string message)
        {
            // A kind never received is absent from the map and counts as 0.
            return (int?)State()["received"][message] ?? 0;
        }

        public static JObject State(string call = "state")
        {
            // A GET on the relay path: "state" reads the state, while other paths such as "reload"
            // or "power?on=0" act on the robot.
            using (WebClient client = new WebClient())
                return JObject.Parse(client.DownloadString(STAND_IN + call));
        }
    }
}
