/*
 * Wraps one System.IO.Ports.SerialPort as a CommunicationType. The constructor fixes the line
 * settings, discovers ports through WMI, publishes the usable list and hooks a receive handler
 * that copies each incoming byte into a cyclic buffer and signals a wait event. Discovery lists
 * COM devices from Win32_PnPEntity captions, test-opens each one, and sorts them into a shared
 * usable list and a locked list. WMI device-change watchers later add or drop names as hardware
 * comes and goes, republishing the list. Open, close, rename and baud changes act on the same
 * SerialPort, and a port left closed by a parameter change must be reopened by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Management;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using static Server.GlobalVariables;
using System.Diagnostics;
using ServerSettingEvent = Server.Events.ServerSettingEvent;
using Server;
using Server.Events;

namespace Server
{
    public class ComPort : CommunicationType
    {
        /// <summary>
        /// The single port this instance drives; the constructor also stores it in
        /// Communication_port, so both names refer to one object.
        /// </summary>
        public SerialPort Serial_port;

        /// <summary>
        /// Static, so shared by every ComPort: ports whose test open failed, kept so
        /// Get_available_port_names can retry them later.
        /// </summary>
        private static List<string> Locked_comports;
        /// <summary>
        /// Names parsed from WMI device captions during discovery; the input to the first round of
        /// test opens.
        /// </summary>
        private static List<string> Computer_comports;
        /// <summary>
        /// Snapshot of SerialPort.GetPortNames that the device-change handler compares against to
        /// find added and removed names; it is refreshed only when a change is applied.
        /// </summary>
        private static List<string> All_ports;

        /// <summary>
        /// Static backing for Ports_name, so every instance and the static WMI handler edit one
        /// shared list of usable ports; it may hold duplicates, which the getters drop with
        /// Distinct.
        /// </summary>
        private static List<string> ports_name;
        public List<string> Ports_name
        {
            get { return ports_name; }
            set { ports_name = value; }
        }

        private const int ROBOT_GET_CONFIGURATION_WAIT_TIME = 120; //comments: lower rate causes stage to stop working after power reset

        public static Mutex com_port_mutex;

        /// <summary>
        /// The caller supplies the event that consumers wait on; Incoming_Handler sets it once per
        /// received byte.
        /// </summary>
        public ComPort(AutoResetEvent incoming_byte_auto_reset_event)
        {
            Receive_buffer_cyclic_index = 0;

            Serial_port = new SerialPort();

            Serial_port.Parity = PARITY;
            Serial_port.DataBits = DATA_BYTES;
            Serial_port.StopBits = STOP_BIT;
            Serial_port.Handshake = HAND_SHAKE;
            Serial_port.DtrEnable = DTR_ENABLE;
            Serial_port.WriteTimeout = WRITE_TIMEOUT;

            // The write timeout is 500 ms while discovery runs below and goes back to
            // WRITE_TIMEOUT (5000 ms) afterwards.
            Serial_port.WriteTimeout = 500;

            try { Ports_name = Get_available_ports(); }
            catch (NotImplementedException) { Ports_name = new List<string>(); } // no WMI (Mono)
            // Announces the usable ports to subscribers; without WMI this is an empty list.
            Manager.Publish(new ServerSettingEvent() { Server_com_ports = Ports_name });

            Serial_port.WriteTimeout = WRITE_TIMEOUT;
            // A threshold of 1 makes DataReceived fire as soon as any byte arrives.
            try { Serial_port.ReceivedBytesThreshold = 1; }
            catch (NotImplementedException) { } // not in Mono's SerialPort
            Serial_port.DataReceived += new SerialDataReceivedEventHandler(Incoming_Handler);

            // Cyclic receive buffer; its length is also the modulus that wraps
            // Receive_buffer_cyclic_index in Incoming_Handler.
            Incomming_buffer = new byte[COM_INCOMING_BUFFER_BYTES_NUMBER_MAX];

            Communication_port = Serial_port;
            Incoming_byte_auto_reset_event = incoming_byte_auto_reset_event;
            Robot_get_configuration_wait_time = ROBOT_GET_CONFIGURATION_WAIT_TIME;

        }

        /// <summary>
        /// Static WMI watchers recreated by each discovery call; their EventArrived handlers run on
        /// WMI threads and edit the shared port lists.
        /// </summary>
        private static ManagementEventWatcher arrival;
        private static ManagementEventWatcher removal;
        private static ManagementEventWatcher configuration_changed;
        private static ManagementEventWatcher docking;

        public enum EventType
        {
            Insertion,
            Removal
        }

        /// <summary>
        /// Rebuilds both lists, starts the device-change watchers, then returns only the
        /// caption-derived ports that pass a test open.
        /// </summary>
        private List<string> Get_available_ports()
        {
            Computer_comports = new List<string>();
            Locked_comports = new List<string>();
            All_ports = SerialPort.GetPortNames().ToList();
            var connectionScope = new ManagementScope("root\\CIMV2");
            var query = new ObjectQuery("SELECT * FROM Win32_PnPEntity");
            var searcher = new ManagementObjectSearcher(connectionScope, query);
            foreach (ManagementObject item in searcher.Get())
            {
                if (item["Caption"] != null && item["Caption"].ToString().Contains("(COM"))
                {
                    // The substring starts at "COM" and the last character is dropped: a caption
                    // "USB Serial Device (COM3)" gives "COM3)" and then "COM3".
                    var port = item["Caption"].ToString().Substring(item["Caption"].ToString().IndexOf("COM"));
                    port = port.Remove(port.Length - 1);
                    Computer_comports.Add(port);
                }
            }

            WqlEventQuery insertQuery;
            WqlEventQuery removeQuery;
            WqlEventQuery ConfigurationChange;
            WqlEventQuery DockingChange;

            try
            {
                // Win32_DeviceChangeEvent EventType values: 1 configuration changed, 2 device
                // arrival, 3 device removal, 4 docking.
                insertQuery = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent WHERE EventType = 2");
                removeQuery = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent WHERE EventType = 3");
                ConfigurationChange = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent WHERE EventType = 1");
                DockingChange = new WqlEventQuery("SELECT * FROM Win32_DeviceChangeEvent WHERE EventType = 4");

                arrival = new ManagementEventWatcher(insertQuery);
                removal = new ManagementEventWatcher(removeQuery);
                configuration_changed = new ManagementEventWatcher(ConfigurationChange);
                docking = new ManagementEventWatcher(DockingChange);

                // Set the event handler
                arrival.EventArrived += (o, args) => RaisePortsChangedIfNecessary(EventType.Insertion);
                removal.EventArrived += (sender, eventArgs) => RaisePortsChangedIfNecessary(EventType.Removal);
                // Configuration and docking events are treated as removals, so they can only drop
                // a name from the list.
                configuration_changed.EventArrived += (o, args) => RaisePortsChangedIfNecessary(EventType.Removal);
                docking.EventArrived += (o, args) => RaisePortsChangedIfNecessary(EventType.Removal);

                arrival.Start();
                removal.Start();

            }
            catch (ManagementException Ex)
            {
                // A WMI watcher failure is reported but does not stop discovery; the test opens
                // below still run.
                Manager.Catch_exception(Ex, "Get_available_ports");
            }

            // Only names taken from device captions are tested here; All_ports serves just as the
            // baseline for change detection.
            List<string> available_ports = Check_for_available_ports(Computer_comports);

            return available_ports;
        }

        /// <summary>
        /// Test-opens each name on a scratch SerialPort; successes are returned and failures are
        /// added to Locked_comports once each. The port this instance already holds open would fail
        /// that test, so it is appended to the result when open.
        /// </summary>
        private List<string> Check_for_available_ports(List<string> all_ports)
        {
            List<string> available_ports = new List<string>();

            SerialPort temp_serial_port = new SerialPort();
            foreach (string port in all_ports)
            {
                try
                {
                    temp_serial_port.PortName = port;

                    if (temp_serial_port.IsOpen)
                        temp_serial_port.Close();

                    // A port held elsewhere throws here, which routes it to the locked list.
                    temp_serial_port.Open();

                    temp_serial_port.Close();
                    available_ports.Add(port);

                }
                catch (Exception Ex)
                {
                    if (!Locked_comports.Contains(port))
                        Locked_comports.Add(port);

                    Manager.Catch_exception(Ex, "Check_for_available_ports");
                }

            }

            //if it is open - it didn't appear in the list. Add it as available
            if (Is_open())
                available_ports.Add(Serial_port.PortName);

            return available_ports;
        }

        private static void RaisePortsChangedIfNecessary(EventType eventType)
        {
            // Set differences against the baseline: baseline {COM1, COM3} with current {COM1,
            // COM3, COM5} gives added [COM5] and removed [].
            var removednames = All_ports.Except(SerialPort.GetPortNames().ToList()).ToList();
            var addednames = SerialPort.GetPortNames().ToList().Except(All_ports).ToList();

            bool port_changed = false;

            // The event type selects which difference counts; an Insertion with only removed names
            // changes nothing and leaves the baseline as it was.
            if (eventType == EventType.Insertion && addednames.Count != 0)
            {
                port_changed = true;
                // Only the first added or removed name is applied per event.
                ports_name.Add(addednames[0]);
            }
            else if (eventType == EventType.Removal && removednames.Count != 0)
            {
                port_changed = true;
                ports_name.Remove(removednames[0]);
            }

            if (port_changed)
            {
                All_ports = SerialPort.GetPortNames().ToList();
                Manager.Publish(new ServerSettingEvent() { Server_com_ports = ports_name });
            }
        }

        public override string Get_port_name()
        {
            return Serial_port.PortName;
        }

        public override List<string> Get_ports_name()
        {
            // Distinct hides duplicate entries without changing the stored list.
            return Ports_name.Distinct().ToList();
        }

        /// <summary>
        /// Retries ports that were locked; any that now open are moved into Ports_name. The result
        /// of Check_for_available_ports can also include this instance's own open port, which may
        /// duplicate an existing entry, hence the Distinct on return.
        /// </summary>
        public override List<string> Get_available_port_names()
        {
            List<string> available_ports = Check_for_available_ports(Locked_comports);

            if (available_ports.Count > 0)
            {
                foreach (string available_port in available_ports)
                {
                    Locked_comports.Remove(available_port);
                    Ports_name.Add(available_port);
                }
            }

            return Ports_name.Distinct().ToList();
        }

        /// <summary>
        /// Marks a port as locked and removes it from the usable list; subscribers are notified
        /// only when the list actually changed.
        /// </summary>
        public override void Add_new_locked_comport(string comport_name)
        {
            if (!Locked_comports.Contains(comport_name))
            {
                Locked_comports.Add(comport_name);
            }
            if (Ports_name.Contains(comport_name))
            {
                Ports_name.Remove(comport_name);
                Manager.Publish(new ServerSettingEvent() { Server_com_ports = ports_name });
            }
        }

        public virtual void Incoming_Handler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort sp = sender as SerialPort;

                // Drains every pending byte in one call, wrapping the write index: if the maximum
                // were 1024, index 1023 would be followed by 0.
                while (sp.IsOpen && sp.BytesToRead > 0)
                {
                    Incomming_buffer[Receive_buffer_cyclic_index] = (byte)sp.ReadByte();
                    Receive_buffer_cyclic_index = (Receive_buffer_cyclic_index + 1) % COM_INCOMING_BUFFER_BYTES_NUMBER_MAX;
                    // Signalled per byte, so a waiting reader wakes after the first byte, not
                    // after a whole packet.
                    Incoming_byte_auto_reset_event.Set();
                }
            }
            catch (Exception e_)
            {
                Manager.Catch_exception(e_, "Incoming_Handler");
            }
        }

        /// <summary>
        /// "None" marks an unset port name; it returns false without attempting an open.
        /// </summary>
        public override bool Try_open()
        {
            if (Is_open())
                return true;
            else if (Serial_port.PortName != "None")
            {
                return Open();
            }
            else return false;
        }

        /// <summary>
        /// Each thrown exception uses one attempt; after max_connection_retry failures, or with
        /// zero attempts allowed, it returns false.
        /// </summary>
        public override bool Open(int max_connection_retry = 5, bool send_user_message = false)
        {
            if (Serial_port.IsOpen)
                return true;

            int connection_retry = 0;

            while (connection_retry < max_connection_retry)
            {
                try
                {
                    // A name missing from the system port list fails at once without using up
                    // retries.
                    if (!SerialPort.GetPortNames().Any(port => port == Serial_port.PortName))
                    {
                        return false; //Return false immediately if port does not exist (don't waste time trying ports which do not exist)
                    }

                    Serial_port.Open();
                    return Serial_port.IsOpen;
                }
                catch (Exception e)
                {
                    connection_retry++;
                    Manager.Catch_exception(e, "Open");
                }
            }

            return false;
        }

        /// <summary>
        /// Closing an already closed port counts as success.
        /// </summary>
        public override bool Close([CallerMemberName] string caller_name = null)
        {
            if (!Serial_port.IsOpen)
                return true;

            int connection_retry = 0;
            int max_connection_retry = 4;

            while (connection_retry < max_connection_retry)
            {
                try
                {
                    if (Serial_port.PortName != "None")
                    {
                        // Unread input is dropped before closing; each failure uses one of four
                        // attempts, after which false is returned.
                        Serial_port.DiscardInBuffer();
                        Serial_port.Close();
                        return !Serial_port.IsOpen;
                    }
                }
                catch (Exception e)
                {
                    connection_retry++;
                    Manager.Catch_exception(e, "Close");
                }
            }

            return false;
        }

        /// <summary>
        /// SerialPort rejects a PortName change while open, so an open port is closed, renamed and
        /// reopened; a closed one is only renamed.
        /// </summary>
        public override void Update_port_name(string port_name)
        {
            if (Serial_port.IsOpen)
            {
                Serial_port.Close();
                Serial_port.PortName = port_name;
                Serial_port.Open();
            }
            else
            {
                Serial_port.PortName = port_name;
            }
        }

        /// <summary>
        /// Maps device kinds to baud rates, for example an RX robot to 57600 and a multimeter to
        /// 2400; an unlisted robot type falls through to false.
        /// </summary>
        public override bool Update_port_parameters(string port_name, DeviceType device_type, RobotType robot_type)
        {
            switch (device_type)
            {
                case DeviceType.Robot:
                    switch (robot_type)
                    {
                        case RobotType.RS_robot:
                        case RobotType.RC_robot:
                            return Update_port_parameters(port_name, 19200);
                        case RobotType.RX_robot:
                        case RobotType.RK_robot:
                            return Update_port_parameters(port_name, 57600);
                    }
                    break;
                case DeviceType.Ate:
                case DeviceType.Docking_station:
                    return Update_port_parameters(port_name, 57600);
                case DeviceType.Mulitimeter:
                    return Update_port_parameters(port_name, 2400);
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the name or baud rate differs; the port is then closed and left
        /// closed for the caller to reopen. Same name and baud returns false without touching the
        /// port, and any exception also returns false.
        /// </summary>
        public override bool Update_port_parameters(string port_name, int baud_rate)
        {
            try
            {
                if (port_name != Serial_port.PortName || baud_rate != Serial_port.BaudRate)
                {
                    if (Serial_port.IsOpen)
                    {
                        Serial_port.Close();
                    }
                    Serial_port.PortName = port_name;
                    Serial_port.BaudRate = baud_rate;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false rather than throwing when the port is closed or the write fails.
        /// </summary>
        public override bool Write(byte[] packet_to_send, int offset, int count)
        {
            try
            {
                if (Is_open())
                {
                    Serial_port.Write(packet_to_send, offset, count);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                Manager.Catch_exception(e, "Write");
                // Closing after a failed write makes later Is_open calls report false.
                if (Serial_port.IsOpen)
                    Close("Write");
                return false;
            }
        }

        public override bool Is_open()
        {
            if (Serial_port != null)
                return Serial_port.IsOpen;
            else
                return false;
        }

        /// <summary>
        /// A closed port counts as empty.
        /// </summary>
        public override bool Is_buffer_empty()
        {
            if (Serial_port.IsOpen)
            {
                return Serial_port.BytesToRead <= 0;
            }
            return true;
        }

        public override byte[] Read_all()
        {
            Stopwatch timer = new Stopwatch();

            byte[] buffer = new byte[COM_INCOMING_BUFFER_BYTES_NUMBER_MAX];

            int buffer_wait_time = 2 * 1000;
            int total_bytes_read = 0;
            int new_bytes_read = 0;

            timer.Start();

            // Stops when no bytes are pending, the buffer is full, or two seconds have passed;
            // each read is capped to the space left in the buffer.
            while (Serial_port.BytesToRead > 0 && total_bytes_read < buffer.Length && timer.ElapsedMilliseconds < buffer_wait_time)
            {
                new_bytes_read = Math.Min(Serial_port.BytesToRead, buffer.Length - total_bytes_read);
                new_bytes_read = Serial_port.Read(buffer, total_bytes_read, new_bytes_read);
                total_bytes_read += new_bytes_read;
            }

            timer.Restart();
            timer.Stop();

            return buffer;
        }

        public override byte Read_byte()
        {
            // SerialPort.ReadByte blocks until a byte arrives or the read timeout expires.
            return byte.Parse(Serial_port.ReadByte().ToString());
        }

        public override void Discard_in_buffer()
        {
            if (Serial_port.IsOpen)
            {
                Serial_port.DiscardInBuffer();
            }
        }

        public void Discard_out_buffer()
        {
            if (Serial_port.IsOpen)
            {
                Serial_port.DiscardOutBuffer();
            }
        }

        public int Baud_rate()
        {
            return Serial_port.BaudRate;
        }

        public override int Bytes_to_read()
        {
            return Serial_port.BytesToRead;
        }

        public string Read_line()
        {
            // Blocks until the port's NewLine sequence is received or the read timeout expires.
            return Serial_port.ReadLine();
        }

        public void Rts_enable(bool status)
        {
            Serial_port.RtsEnable = status;
        }

        public override void Dtr_enable(bool status)
        {
            Serial_port.DtrEnable = status;
        }

        /// <summary>
        /// Line format applied by the constructor: 8 data bits, no parity, one stop bit, no
        /// handshake, DTR off.
        /// </summary>
        private const Parity PARITY = Parity.None;
        private const byte DATA_BYTES = 8;
        private const StopBits STOP_BIT = StopBits.One;
        private const Handshake HAND_SHAKE = Handshake.None;
        private const bool DTR_ENABLE = false;
        private const int WRITE_TIMEOUT = 5000;
        private const int MAX_CONNECTION_RETRY = 5;
    }
}
