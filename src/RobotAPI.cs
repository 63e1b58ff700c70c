/*
 * Base class for robot device APIs. It frames command packets, queues them to a background sender,
 * and decodes replies on a background receiver. Robot_prepare_packet_to_send builds each command
 * as a start byte, a length, a type id, a message id, two packet-id bytes, a payload and a
 * checksum. Robot_packet_send queues it, and Outgoing_communication_handler takes packets by
 * priority and writes them to the device chosen by Set_Connection_Type.
 * Incoming_communication_handler rebuilds frames from the device's cyclic buffer and passes each
 * to Analyze_incoming_communication_packet, which checks it and dispatches by message name to
 * analyzers that fill Response_info and set AutoResetEvents. Callers that need a reply reset an
 * event, send, then wait with a timeout; acknowledgement and EEPROM replies are matched against
 * the packet ids of the last auto-numbered send.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json.Linq;
using Server.Events;
using Server.Interfaces;
using DataTable = System.Data.DataTable;
using Server.Properties;
using static Server.GlobalVariables;

namespace Server
{
    /// <summary>
    /// Derived robot types override the virtual tables, column names and message decoders. This
    /// class owns the two handler threads, packet framing, and the event handshakes that the
    /// send-and-wait methods rely on.
    /// </summary>
    public abstract class RobotAPI : DeviceTypeAPI, IRobotAPI
    {
        #region Enums
        /// <summary>
        /// Each value serves two purposes: it is the api_parameters index in the
        /// Robot_configuration entry of Response_info, and, plus an offset, the byte position in
        /// the configuration reply. Adding 4 gives family_type at byte 4, software_configuration_id
        /// at byte 5 and the two-byte release id at bytes 6–7. That is why mainboard_version is
        /// read with +5: 3 + 5 = 8, the byte after the release id.
        /// </summary>
        private enum RobotConfigurationParameters
        {
            family_type,
            software_configuration_id,
            software_version_release_id,
            mainboard_version,
            Configuration
        };

        /// <summary>
        /// Factory_default_performe casts the chosen value to a byte and sends it as the single
        /// payload byte of the Factory_default message.
        /// </summary>
        public enum FactoryDefaultType
        {
            None,
            Factory_default_software,
            Factory_default_hardware,
            Factory_default_erase,
            Factory_default_release,
            Factory_default_out_of_the_box,
            Software_upgrade
        };

        /// <summary>
        /// This is the bitmap byte that follows the 16-bit parameter id in EEPROM get and set
        /// packets. The request methods in this class pass bitmap_type_fixed_id.
        /// </summary>
        public enum EepromParameterBitmap
        {
            bitmap_type_eeprom_index = 0xff,
            bitmap_type_fixed_id = 0xfe,
            bitmap_type_bitmap_bit_0 = (1 << 0),
            bitmap_type_bitmap_bit_1 = (1 << 1),
            bitmap_type_bitmap_bit_2 = (1 << 2),
            bitmap_type_bitmap_bit_3 = (1 << 3),
            bitmap_type_bitmap_bit_4 = (1 << 4),
            bitmap_type_bitmap_bit_5 = (1 << 5),
            bitmap_type_bitmap_bit_6 = (1 << 6),
            bitmap_type_bitmap_bit_7 = (1 << 7)
        };

        public enum Markers
        {
            MARKER_ID_DS_ZONE_MAIN = 0,
            MARKER_ID_DS_ZONE_A = 1,
            MARKER_ID_DS_ZONE_B = 2,
            MARKER_ID_MISC_1 = 3,
            MARKER_ID_MISC_2,
            MARKER_ID_MISC_3,
            MARKER_ID_MISC_4,
            MARKER_ID_MISC_5,
            MARKER_ID_MISC_6,
            MARKER_ID_MISC_7,
            MARKER_ID_MISC_8,
            MARKER_ID_MISC_9,
            MARKER_ID_MISC_10
        }
        #endregion
        #region Const
        public const int SYSTEM_OPERATION_STOP_EVENT_HISTORY_SIZE = 10;
        public const int BATTERY_RUN_TIME_HISTORY_SIZE = 10;
        public const UInt32 EMPTY_EEPROM = 0xffffffff;
        #endregion

        #region Private Members
        private Thread incoming_communication_buffer_handler_thread;
        private Thread outgoing_communication_handler_thread;
        private GlobalVariables.OutgoingPacketsQueue outgoing_packets_queue;
        /// <summary>
        /// This field is static, so every RobotAPI instance shares one connection type. The
        /// constructor sets it to No_connection, Set_Connection_Type overwrites it, and Find_robot
        /// branches on it.
        /// </summary>
        private static ConnectionType Robot_connection_type;
        /// <summary>
        /// Static and shared by all instances; the constructor sets it back to 0.
        /// </summary>
        public static int Bit_test_id;
        public bool Is_smart_test = true;
        /// <summary>
        /// Packet_id_1 and Packet_id_2 hold the random id pair from the last send that let
        /// Robot_prepare_packet_to_send pick the ids. Acknowledge and eeprom_params replies only
        /// count when they echo this pair, so a newer auto-numbered send makes an older pending
        /// reply stop matching.
        /// </summary>
        private byte Packet_id_1;
        private byte Packet_id_2;
        /// <summary>
        /// Static and created signalled. It is set by a matching acknowledge and by any
        /// Robot_configuration reply. Waiters call Reset before WaitOne so that an old signal
        /// cannot end the wait.
        /// </summary>
        private static AutoResetEvent Acknowledge_recived_auto_reset_event;
        /// <summary>
        /// Update_robot_configuration writes it from a valid configuration reply; Find_robot and
        /// Robot_get_type return it.
        /// </summary>
        private RobotType found_robot;
        #endregion
        #region Public Members
        /// <summary>
        /// Set_Connection_Type assigns or replaces it. The incoming thread only starts draining
        /// once it is non-null.
        /// </summary>
        public CommunicationType Communication_device;
        /// <summary>
        /// It is handed to the device constructor in Set_Connection_Type. The incoming thread
        /// blocks on it before each pass over the device's receive buffer.
        /// </summary>
        public AutoResetEvent Incoming_auto_reset_event;
        public AutoResetEvent Outgoing_auto_reset_event;
        public AutoResetEvent Find_robot_auto_reset_event;
        public AutoResetEvent Get_rom_crc_reset_event;
        public AutoResetEvent Api_params_returned;
        public static AutoResetEvent Sd_card_auto_reset_event;
        public AutoResetEvent ble_connection_type;
        public AutoResetEvent Bit_recived_auto_reset_event;
        public AutoResetEvent uart_connection_type;
        public AutoResetEvent Eeprom_params_received;
        public AutoResetEvent Bit_results_received;
        /// <summary>
        /// Wait_for_acknowledge sets this static flag to true when an acknowledge arrives in time
        /// and to false otherwise.
        /// </summary>
        public static bool Acknowledge_recived;
        /// <summary>
        /// Robot_get_eeprom_param sets it before sending. The single-parameter reply is then stored
        /// at this api_parameters index, because the reply itself is not matched by packet id.
        /// </summary>
        public static int Requested_eeprom_param_index;
        /// <summary>
        /// Holds the first 32-bit value of the latest Eeprom_param_get or eeprom_params reply, read
        /// as a signed number.
        /// </summary>
        public static int Requested_eeprom_param_value;
        /// <summary>
        /// Stays -1 until the first Eeprom_string_get reply is stored. After that it holds the slot
        /// index taken from byte 5 of that reply.
        /// </summary>
        public int Received_string_id = -1;
        /// <summary>
        /// If non-empty, debug lines whose text does not start with this prefix are blanked for
        /// display. They are still written to the debug files.
        /// </summary>
        public string Debug_Raw_data_filter;
        /// <summary>
        /// One flag per numeric debug value position; a false entry hides that value from the
        /// displayed raw line. The list grows with true entries when packets carry more values than
        /// it covers.
        /// </summary>
        public List<bool> Debug_Raw_data_index_filter;
        /// <summary>
        /// Goes into bits 3 and up of the remote-control mask byte. Remote_control_enable counts it
        /// from 0 to 14 and then wraps.
        /// </summary>
        public static byte Remote_control_safety_counter;
        public int Requested_string_id;
        /// <summary>
        /// Indexed by API message id. The constructor leaves it empty, so an entry must exist for
        /// every message id that replies are stored under. Otherwise indexing throws, and the catch
        /// in Analyze_incoming_communication_packet only logs it.
        /// </summary>
        public List<ResponseInfoType> Response_info;
        private string debug_raw_data;
        private string debug_saving_file_data;
        /// <summary>
        /// Counts frames rejected by the header or checksum test; nothing in this class resets it.
        /// </summary>
        private int fail = 0;
        #endregion
        #region Debug Members
        /// <summary>
        /// The debug table row matched by the last numeric debug packet. It is set to null at the
        /// start of each debug packet, so it stays null when no row matches.
        /// </summary>
        public GlobalVariables.DebugInfoType Debug_info;
        public List<GlobalVariables.DebugGraphParameterType> Debug_graph_parameters;
        /// <summary>
        /// When true, the packet receive time is appended to displayed numeric debug lines and to
        /// debug group headers.
        /// </summary>
        public bool Add_timestamp;
        public bool Debug_selection_enable;
        public bool Debug_graph_enable;
        #endregion

        /// <summary>
        /// These array properties return null unless a derived class overrides them.
        /// Convert_area_robot_to_pc reads Length on the zone arrays, so those two must be
        /// overridden before it is called.
        /// </summary>
        public virtual string[] Language_name
        {
            get { return null; }
        }

        public virtual string[] Lawn_options_table_columns
        {
            get { return null; }
        }

        public virtual string[] Operation_events_log_table_columns
        {
            get { return null; }
        }

        public virtual string[] Battery_run_time_log_table_columns
        {
            get { return null; }
        }

        public virtual string[] Zone_area_name_in_meters
        {
            get { return null; }
        }

        public virtual string[] Zone_area_name_in_feet
        {
            get { return null; }
        }

        /// <summary>
        /// Placed between the text and the receive time in debug file lines, for example "abc"
        /// becomes "abc T*12:34:56:78".
        /// </summary>
        public const string DEBUG_FILE_TIMESTAMP_SEPERATOR = " T*";

        /// <summary>
        /// Resets state and creates the events and the outgoing queue. It then starts both handler
        /// threads and only opens a device at the end, through Set_Connection_Type. The incoming
        /// thread does nothing until Communication_device and Incoming_auto_reset_event are both
        /// non-null.
        /// </summary>
        public RobotAPI(ConnectionType connection_type, GlobalVariables.DeviceType device_type, RobotType robot_type, string com_port = null) : base(connection_type, device_type, robot_type)
        {
            Init_Robot_settings();
            Robot_connection_type = ConnectionType.No_connection;
            // The handshake events that waiters Reset before use start signalled. Incoming,
            // Find_robot, ROM CRC, outgoing and BIT-result events start unsignalled, so their
            // first WaitOne blocks until a real signal.
            Acknowledge_recived_auto_reset_event = new AutoResetEvent(true);
            uart_connection_type = new AutoResetEvent(true);
            ble_connection_type = new AutoResetEvent(true);
            Bit_recived_auto_reset_event = new AutoResetEvent(true);
            Eeprom_params_received = new AutoResetEvent(true);
            Incoming_auto_reset_event = new AutoResetEvent(false);
            Find_robot_auto_reset_event = new AutoResetEvent(false);
            Get_rom_crc_reset_event = new AutoResetEvent(false);
            Outgoing_auto_reset_event = new AutoResetEvent(false);
            Api_params_returned = new AutoResetEvent(true);
            Bit_results_received = new AutoResetEvent(false);
            Sd_card_auto_reset_event = new AutoResetEvent(true);
            Response_info = new List<ResponseInfoType>();
            outgoing_packets_queue = new GlobalVariables.OutgoingPacketsQueue();
            Bit_test_id = 0;
            if (incoming_communication_buffer_handler_thread != null)
                incoming_communication_buffer_handler_thread.Abort();
            // Both threads are background threads, so their endless loops do not keep the process
            // alive when the foreground threads end.
            incoming_communication_buffer_handler_thread = new Thread(Incoming_communication_handler) { IsBackground = true, Name = "Robot Api Incomming thread" };
            incoming_communication_buffer_handler_thread.Start();
            if (outgoing_communication_handler_thread != null)
                outgoing_communication_handler_thread.Abort();
            outgoing_communication_handler_thread = new Thread(Outgoing_communication_handler) { IsBackground = true, Name = "Robot Api Outgoing thread" };
            outgoing_communication_handler_thread.Start();
            // Runs last, so the device is built with the same Incoming_auto_reset_event the
            // incoming thread is waiting on.
            Set_Connection_Type(connection_type, com_port);
        }

        /// <summary>
        /// Clears per-connection state, including the global Received_all_robot_settings and
        /// Number_of_eeproms_in_robot. It allocates fresh Debug_info and list objects, so any
        /// references handed out earlier keep pointing at the old ones.
        /// </summary>
        public void Init_Robot_settings()
        {
            debug_raw_data = string.Empty;
            Requested_string_id = 0;
            Packet_id_1 = 0;
            Packet_id_2 = 0;
            GlobalVariables.Received_all_robot_settings = false;
            GlobalVariables.Number_of_eeproms_in_robot = 0;
            Requested_eeprom_param_index = 0;
            Requested_eeprom_param_value = 0;
            Remote_control_safety_counter = 0;
            Acknowledge_recived = false;
            Debug_info = new GlobalVariables.DebugInfoType();
            Debug_graph_parameters = new List<GlobalVariables.DebugGraphParameterType>();
            Add_timestamp = false;
            Debug_selection_enable = true;
            Debug_graph_enable = true;
            found_robot = RobotType.None;
            Debug_Raw_data_filter = string.Empty;
            Debug_Raw_data_index_filter = new List<bool>();
        }

        /// <summary>
        /// set connection type between Robot and PC.
        /// in case of SerialPort the port shoud be setled.
        /// </summary>
        /// <param name="connection_type"></param>
        /// <param name="com_port"></param>
        public void Set_Connection_Type(ConnectionType connection_type, string com_port = null)
        {
            Manager.Add_line_to_log_file("Set Robot Connection Type", "Connection Type - " + connection_type);
            Robot_connection_type = connection_type;
            switch (connection_type)
            {
                // A new ComPort is created on every call. With a null com_port the device is left
                // unopened, and Find_robot later supplies the port name.
                case ConnectionType.Serial_port:
                    Communication_device = new ComPort(Incoming_auto_reset_event);
                    if (com_port == null)
                        break;
                    Communication_device.Update_port_parameters(com_port, Device_type, Robot_type);
                    Communication_device.Try_open();
                    break;
                // An existing BLE device is reused and reopened under the fixed port name shown.
                case ConnectionType.Ble:
                    if (!(Communication_device is BLE))
                        Communication_device = new BLE(Incoming_auto_reset_event);
                    Communication_device.Update_port_parameters("COM101", Device_type, Robot_type);
                    Communication_device.Try_open();
                    break;
                // An existing HTTP device is reused; nothing is opened here. Connection types with
                // no case, such as No_connection, leave the previous device in place.
                case ConnectionType.Http_client:
                    if (!(Communication_device is HttpClientDevice))
                        Communication_device = new HttpClientDevice(Incoming_auto_reset_event);
                    break;
            }
        }

        /// <summary>
        /// The communication handler takes the data receive via the communication device
        /// and extract packets from it and deliver them to analyze packet function
        /// </summary>
        public override void Incoming_communication_handler()
        {
            byte data;
            // This read cursor into the device's cyclic receive buffer persists across wakeups.
            // Each pass consumes bytes until the cursor reaches the device's
            // Receive_buffer_cyclic_index.
            int index = 0;
            byte[] packet_buffer = new byte[255];
            // The decoder goes from Seeking_cc to Soc_found, then Length_found, then
            // Collect_packet, and returns to Seeking_cc after each complete or rejected frame.
            byte state = (byte)GlobalConst.DecoderStates.Seeking_cc;
            byte i = 0;

            while (true)
            {
                if (Communication_device != null && Incoming_auto_reset_event != null)
                {
                    Incoming_auto_reset_event.WaitOne();

                    while (Communication_device.Receive_buffer_cyclic_index != index)
                    {
                        data = Communication_device.Incomming_buffer[index++];

                        // Wraps the cursor after the increment. Reading the last slot makes index
                        // equal READ_BUFFER_SIZE, and the modulo turns that into 0.
                        index = index % GlobalConst.READ_BUFFER_SIZE;
                        switch (state)
                        {
                            case (byte)GlobalConst.DecoderStates.Seeking_cc:
                                {
                                    if (data == (byte)GlobalConst.HeaderBytes.Soc)
                                    {
                                        packet_buffer[0] = data;
                                        state = (byte)GlobalConst.DecoderStates.Soc_found;
                                    }
                                }
                                break;

                            // The byte after the start byte is the total frame length, counting
                            // the start byte and the trailing checksum. Frame assembly continues
                            // at position 2.
                            case (byte)GlobalConst.DecoderStates.Soc_found:
                                {
                                    state = (byte)GlobalConst.DecoderStates.Length_found;
                                    packet_buffer[1] = data;
                                    i = 2;
                                }
                                break;

                            // The third byte is the type id. Only the listed values go on to
                            // collection. Any other value drops the frame, and the search restarts
                            // at the next byte without testing this one as a start byte.
                            case (byte)GlobalConst.DecoderStates.Length_found:
                                {
                                    packet_buffer[2] = data;
                                    switch (data)
                                    {
                                        case 7:
                                        case (byte)DebugMessages.Debug_string:
                                        case (byte)DebugMessages.Debug_number:
                                        case (byte)GlobalConst.ApiType.Rc:
                                        case 31:
                                        case 32:
                                            {
                                                // Moves i from 2 to 3 so that the next byte is
                                                // stored at position 3.
                                                i++;
                                                state = (byte)GlobalConst.DecoderStates.Collect_packet;
                                            }
                                            break;
                                        default:
                                            state = (byte)GlobalConst.DecoderStates.Seeking_cc;
                                            break;
                                    }
                                }
                                break;

                            case (byte)GlobalConst.DecoderStates.Collect_packet:
                                {
                                    // Stops i from running past the 255-byte buffer. If the length
                                    // byte is below 4, i never equals it, so bytes are absorbed
                                    // until i reaches 0xff and the decoder resets.
                                    if (i < 0xff)
                                    {
                                        packet_buffer[i] = data;
                                        i++;
                                        // The frame is complete when i reaches the length byte.
                                        // With length 8, bytes 0–7 are stored, and after storing
                                        // byte 7 i becomes 8 and the frame is analysed.
                                        if (i == packet_buffer[1])
                                        {
                                            state = (byte)GlobalConst.DecoderStates.Seeking_cc;
                                            i = 0;
                                            // The analyser runs synchronously on this thread and
                                            // uses the shared buffer, which the next frame
                                            // overwrites. Bytes past the current length are left
                                            // over from earlier frames.
                                            Analyze_incoming_communication_packet(packet_buffer);
                                            Communication_device.Incoming_byte_auto_reset_event.Reset();
                                        }

                                    }
                                    else
                                    {
                                        Communication_device.Incoming_byte_auto_reset_event.Reset();
                                        state = (byte)GlobalConst.DecoderStates.Seeking_cc;
                                        i = 0;
                                    }
                                }
                                break;

                            default:
                                state = (byte)GlobalConst.DecoderStates.Seeking_cc;
                                i = 0;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The communication handler takes a packet from the outgoing queue
        /// and sent it to the communication device.
        /// </summary>
        public override void Outgoing_communication_handler()
        {
            while (true)
            {
               outgoing_packets_queue.m_outgoing_communication_auto_reset_event.WaitOne();
               // Takes a snapshot of the queue size after each wakeup; it is refreshed after every
               // packet so that packets queued during the drain go out in the same pass.
               int queue_packets_count = outgoing_packets_queue.Count;

                while (queue_packets_count > 0)
                {
                    byte[] packet_data = null;
                    var packet_index = outgoing_packets_queue.Index_get_by_priority();
                    // An index outside the current count ends this drain. The thread then waits
                    // for the next signal.
                    if (packet_index < 0 || packet_index > (queue_packets_count - 1))
                    {
                        break;
                    }
                    // A timed-out packet is discarded and the priority choice is made again. Only
                    // one timed-out packet is skipped per iteration.
                    if (outgoing_packets_queue.Item_is_timeout(packet_index))
                    {
                        outgoing_packets_queue.Dequeue(packet_index);
                        packet_index = outgoing_packets_queue.Index_get_by_priority();
                    }

                    var packet_index_data = outgoing_packets_queue.Dequeue(packet_index);
                    CommunicationType packet_device = null;
                    
                    // A null dequeue result leaves packet_data null, so nothing is written for it.
                    if (packet_index_data != null)
                    {
                        packet_data = packet_index_data.Values;
                        packet_device = (CommunicationType)packet_index_data.Communication;
                    }
                    
                    // A packet is written only if it has at least two bytes, is at least as long
                    // as its own length byte, and its captured device is open.
                    if (packet_data != null)
                        if (packet_data.Count() > 1)
                            if (packet_data.Count() >= packet_data[1])
                                if (packet_device.Is_open())
                                {
                                    // Non-BLE devices get the whole frame in one write. BLE gets
                                    // chunks of at most 10 bytes with a 5 ms pause; a 23-byte
                                    // frame goes out as 10, 10 and 3 bytes.
                                    if (Connection_type != ConnectionType.Ble)
                                        packet_device.Write(packet_data, 0, packet_data[1]);
                                    else
                                        for (int i = 0; i < packet_data[1]; i += 10)
                                        {
                                            packet_device.Write(packet_data, i, packet_data[1] - i > 10 ? 10 : packet_data[1] - i);
                                            System.Threading.Thread.Sleep(5);
                                        }
                                }
                    queue_packets_count = outgoing_packets_queue.Count;
                }
            }
        }

        /// <summary>
        /// Insert a new outgoing packet to the outgoing packet queue,
        /// and trigger the outgoing communication thread by setting
        /// the m_outgoing_communication_auto_reset_event.
        /// </summary>
        /// <param name="outgoing_packet"></param>
        public void Robot_packet_send(byte[] outgoing_packet)
        {
            // The device is captured when the packet is queued, so the packet goes to that device
            // even if Set_Connection_Type swaps devices before it is sent. The object cast is
            // needed for the ref parameter. Priority is 0.
            var communication_device = (object)Communication_device;
            outgoing_packets_queue.Enqueue(outgoing_packet, ref communication_device, 0);
        }

        /// <summary>
        /// Waits at most 5 ms and returns true only if the mutex was acquired.
        /// </summary>
        public   bool  Mutex_lock(Mutex mutex ) {
            return mutex.WaitOne(5) ? true : false;
        }
        /// <summary>
        /// Under Mutex rules, only the thread that acquired the mutex may release it; any other
        /// thread gets an ApplicationException.
        /// </summary>
        public void Mutex_unlock(Mutex  mutex)
        {
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Takes the given port and try to open connection of incoming type,
        /// send Get Robot Configuration outgoing packet and after response return the found robot type to caller
        /// </summary>
        /// <param name="port"></param>
        /// <returns>found robot type or None in case of problem.</returns>
        public RobotType Find_robot(string port)
        {
            // Tries each RobotType except None in turn. The result is the family reported by the
            // reply, which Update_robot_configuration stores in found_robot, not the loop value.
            Communication_device.Discard_in_buffer();
            Stopwatch stopWatch = new Stopwatch();
            foreach (RobotType item in Enum.GetValues(typeof(RobotType)))
            {
                if (item != RobotType.None)
                {
                    try
                    {
                        switch (Robot_connection_type)
                        {

                            
                            // For serial, the port is set up for each candidate type, opened, and
                            // sent a configuration request. The port is closed after the attempt
                            // whether or not a reply arrived.
                            case ConnectionType.Serial_port:
                                bool status = true;
                                    bool update_status = Communication_device.Update_port_parameters(port, DeviceType.Robot, item);
                                status = Communication_device.Open(5, false);
                                stopWatch.Restart();
                                // Resetting before the send keeps an earlier configuration reply
                                // from ending this wait.
                                Find_robot_auto_reset_event.Reset();
                                Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Robot_configuration", DeviceType.Robot)));
                                if (Find_robot_auto_reset_event.WaitOne(Communication_device.Robot_get_configuration_wait_time))
                                {
                                    stopWatch.Stop();
                                    Manager.Add_line_to_log_file("Found Robot", "Robot type - " + item + ", Found in " + stopWatch.ElapsedMilliseconds + " MilSec");
                                    Communication_device.Close("Find_robot");
                                    return found_robot;
                                }
                                Communication_device.Close("Find_robot");
                                continue;

                            // HTTP sends the request without opening or closing anything and
                            // sleeps 200 ms between unanswered attempts.
                            case ConnectionType.Http_client:
                                Find_robot_auto_reset_event.Reset();
                                Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Robot_configuration", DeviceType.Robot)));
                                if (Find_robot_auto_reset_event.WaitOne(Communication_device.Robot_get_configuration_wait_time))
                                {
                                    return found_robot;
                                }

                                    Thread.Sleep(200);
                                continue;

                            // BLE only tries when the port name contains "Mo". It uses this
                            // instance's Robot_type instead of the loop value and sends the
                            // request with type id 31.
                            case ConnectionType.Ble:
                                if (port.Contains("Mo"))
                                {
                                    status = true;
                                    update_status = Communication_device.Update_port_parameters("COM101", DeviceType.Robot, Robot_type);
                                    status = Communication_device.Open(5, false);
                                    stopWatch.Restart();
                                    Find_robot_auto_reset_event.Reset();
                                    Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Robot_configuration", DeviceType.Robot), 0, 0, null, 0, 0, 31));
                                    if (Find_robot_auto_reset_event.WaitOne(Communication_device.Robot_get_configuration_wait_time))
                                    {
                                        stopWatch.Stop();
                                        Manager.Add_line_to_log_file("Found Robot", "Robot type - " + item + ", Found in " + stopWatch.ElapsedMilliseconds + " MilSec");
                                        Communication_device.Close("Find_robot");
                                        return found_robot;
                                    }
                                    continue;
                                }
                                continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        // This test is true when the thrown type is UnauthorizedAccessException or
                        // one of its base types. In that case the port is recorded as locked
                        // before the error is logged.
                        if (ex.GetType().IsAssignableFrom(typeof(UnauthorizedAccessException)))
                        {
                            Communication_device.Add_new_locked_comport(port);
                        }
                        Manager.Catch_exception(ex, "Find_robot", 650);
                        Communication_device.Close("Find_robot");
                        continue;
                    }
                }
            }
            // Reached when no attempt got a valid configuration reply within
            // Robot_get_configuration_wait_time.
            return RobotType.None;
        }

        /// <summary>
        /// Analyze incoming packet 
        /// </summary>
        /// <param name="incoming_packet"></param>
        public virtual void Analyze_incoming_communication_packet(byte[] incoming_packet)
        {
            try
            {
                //test header
                if ((incoming_packet[0] == (byte)GlobalConst.HeaderBytes.Soc) && (incoming_packet[1] > 0) && (incoming_packet[incoming_packet[1] - 1] == GlobalFunctions.Check_sum(incoming_packet, incoming_packet[1])))
                {
                    // Byte 2 is the type id the decoder accepted, not the API message id. For Rc
                    // frames the API id is byte 3.
                    int message_id = incoming_packet[2];
                    int[] packet_id = new int[2];
                    if (incoming_packet[1] > 5)
                    {
                        packet_id[0] = incoming_packet[4];
                        packet_id[1] = incoming_packet[5];
                    }
                    switch (message_id)
                    {
                        case (int)DebugMessages.Debug_string:
                        case (int)DebugMessages.Debug_number:
                            // Debug frames are decoded only while the robot is connected and debug
                            // output is enabled in Manager.
                            if (Manager.Robot_info.Is_connected && Manager.Get_robot_debug_enable())
                            {
                                Analyze_incoming_communication_packet_debug(incoming_packet);

                            }
                            break;

                        case 32: //Ping.
                            ble_connection_type.Set();
                            break;
                        case (int)GlobalConst.ApiType.Rc:
                            {
                                // The API message id selects both the handler, through Manager's
                                // id-to-name lookup, and the Response_info entry that stores the
                                // reply's packet ids.
                                int response_id = incoming_packet[3];
                                // Any Rc frame signals this event, which is what
                                // Wait_for_uart_connection waits on.
                                uart_connection_type.Set();
                                switch (Manager.Get_api_message_id(incoming_packet[3], DeviceType.Robot))
                                {
                                    case "A2d":
                                        {
                                            Analyze_incoming_a2d_message(incoming_packet);
                                            break;
                                        }
                                    case "Telemetry":
                                        {
                                            Analyze_incoming_telemetry_message(incoming_packet);
                                            break;
                                        }
                                    case "Bit":
                                        {
                                            Analyze_incoming_bit_message(incoming_packet);
                                            // Set after the derived BIT decoder returns, so
                                            // waiters see the results it stored.
                                            Bit_results_received.Set();
                                            break;
                                        }
                                    case "Acknowledge":
                                        {
                                            Analyze_incoming_acknowledge_message(incoming_packet);
                                            break;
                                        }
                                    case "Eeprom_param_get_default":
                                    case "Eeprom_param_get":
                                        {
                                            Analyze_incoming_eeprom_param_get_message(incoming_packet, response_id);
                                            break;
                                        }
                                    case "eeprom_default_params_get":
                                    case "eeprom_params_get":
                                    case "external_data":
                                    case "eeprom_params_get_1":
                                        {
                                            Analyze_incoming_eeprom_params_get_message(incoming_packet, response_id);
                                            break;
                                        }
                                    case "Robot_configuration":
                                        {
                                            // Configuration replies also signal the acknowledge
                                            // event, so a pending Wait_for_acknowledge ends on
                                            // one.
                                            Acknowledge_recived_auto_reset_event.Set();
                                            Update_robot_configuration(incoming_packet);
                                            break;
                                        }
                                    // No payload is decoded, but the packet ids are still recorded
                                    // and Api_params_returned is still set below.
                                    case "remote_control":
                                        {
                                            break;
                                        }
                                    case "Eeprom_string_get":
                                        {
                                            Analyze_incoming_eeprom_string_get_message(incoming_packet);
                                            break;
                                        }
                                    case "Miscellaneous":
                                        {
                                            Analyze_incoming_miscellaneous_message(incoming_packet);
                                            break;
                                        }
                                    case "special_information":
                                        {
                                            Analyze_incoming_special_information_message(incoming_packet);
                                            break;
                                        }
                                    case "rom_memory_test":
                                        {
                                            Analyze_incoming_rom_memory_test_message(incoming_packet);
                                            break;
                                        }
                                    case "user_message":
                                        {
                                            if (Manager.Robot_info.Robot_type != RobotType.None)
                                                Analyze_incoming_user_message(incoming_packet);
                                            break;
                                        }
                                    // An unknown message name returns early, skipping
                                    // Api_params_returned and the packet-id record.
                                    default:
                                        return;

                                }
                                // Set for each handled message name, whether or not its decoder
                                // matched packet ids or stored anything. Bytes 4 and 5 of the
                                // reply are then copied into Response_info at the API message id.
                                Api_params_returned.Set();
                                Response_info[response_id].packet_id[0] = incoming_packet[4];
                                Response_info[response_id].packet_id[1] = incoming_packet[5];
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Counts rejected frames only; a bad frame is otherwise ignored.
                    fail++;
                }
            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Analyze_incoming_communication_packet", 842, "Analyze incoming communication packet ");
            }
        }

        public virtual void Analyze_incoming_a2d_message(byte[] incoming_packet)
        {
            // Byte 6 gives the number of 16-bit readings, which start at byte 7. For a count of 3,
            // offsets 7, 9 and 11 go to api_parameters 0, 1 and 2 of the A2d entry.
            int length = incoming_packet[6];
            for (int i = 0; i < length; i++)
            {
                Response_info[Manager.Get_api_message_id("A2d", DeviceType.Robot)].api_parameters[i].parameter = (long)GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 7 + i * 2);
            }
        }
        public virtual void Analyze_incoming_eeprom_params_get_message(byte[] incoming_packet, int message_id)
        {
            if ((incoming_packet[4] == Packet_id_1) && (incoming_packet[5] == Packet_id_2))
            {
                int index = 1;
                // Slot 0 gets the number of 4-byte values: the length minus a 6-byte header and a
                // 1-byte checksum, divided by 4. Length 15 gives (15 - 7) / 4 = 2.
                Response_info[message_id].api_parameters[0].parameter = (incoming_packet[1] - 7) / 4;
                Requested_eeprom_param_value = (int)GlobalFunctions.Convert_byte_array_to_slong_value(incoming_packet, 6);

                // Values start at byte 6 and are stored from slot 1 upward. With length 15, i
                // takes 6 and 10, and 14 is past length - 5 = 10, so exactly two values are read.
                for (int i = 6; i <= (incoming_packet[1] - 5); i += 4)
                {
                    long param_value = GlobalFunctions.Convert_byte_array_to_slong_value(incoming_packet, i);
                    Response_info[message_id].api_parameters[index].parameter = param_value;
                    index++;
                }
                // Set only when the packet ids matched, so callers waiting on it see the filled
                // slots.
                Eeprom_params_received.Set();
            }
        }

        public virtual void Analyze_incoming_bit_message(byte[] incoming_packet)
        {
        }

        public virtual void Analyze_incoming_telemetry_message(byte[] incoming_packet)
        {
        }

        public virtual void Analyze_incoming_acknowledge_message(byte[] incoming_packet)
        {
            // Reply bytes 4 and 5, the echoed packet ids, are stored in slots 0 and 1 of the
            // Acknowledge entry whether or not they match.
            Response_info[Manager.Get_api_message_id("Acknowledge", DeviceType.Robot)].api_parameters[0].parameter = (long)incoming_packet[4];
            Response_info[Manager.Get_api_message_id("Acknowledge", DeviceType.Robot)].api_parameters[1].parameter = (long)incoming_packet[5];
            if ((incoming_packet[4] == Packet_id_1) && (incoming_packet[5] == Packet_id_2))
            {
                Acknowledge_recived_auto_reset_event.Set();
            }
            // An echo of 0x50 in both bytes signals the event behind Wait_for_bit_acknowledge.
            if ((incoming_packet[4] == 0x50) && (incoming_packet[5] == 0x50))
            {
                Bit_recived_auto_reset_event.Set();
            }
        }

        public virtual void Analyze_incoming_eeprom_param_get_message(byte[] incoming_packet, int message_id)
        {
            // Stored at the index Robot_get_eeprom_param set before sending. The reply carries no
            // id check here, so a later request that changes the index redirects a reply that is
            // still pending.
            Response_info[message_id].api_parameters[Requested_eeprom_param_index].parameter = GlobalFunctions.Convert_byte_array_to_slong_value(incoming_packet, 6);

            Requested_eeprom_param_value = (int)GlobalFunctions.Convert_byte_array_to_slong_value(incoming_packet, 6);
            Eeprom_params_received.Set();
        }

        public virtual void Analyze_incoming_eeprom_string_get_message(byte[] incoming_packet)
        {
            try
            {
                // The slot is byte 5, the second echoed packet id, which Robot_get_eeprom_string
                // fills from the string id. The slot is cleared before characters are appended.
                Response_info[Manager.Get_api_message_id("Eeprom_string_get", DeviceType.Robot)].api_parameters[incoming_packet[5]].parameter_string = string.Empty;
                // The characters are the bytes between the 6-byte header and the checksum, one
                // char per byte. Length 12 gives 5 characters from bytes 6–10.
                int length = incoming_packet[1] - 7;
                for (int i = 0; i < length; i++)
                {
                    Response_info[Manager.Get_api_message_id("Eeprom_string_get", DeviceType.Robot)].api_parameters[incoming_packet[5]]
                        .parameter_string += Convert.ToChar(incoming_packet[6 + i]);
                }
                Received_string_id = incoming_packet[5]; // once the string is stored, for the waiting reader
            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Analyze_incoming_eeprom_string_get_message", 1005);
            }
        }

        public virtual void Analyze_incoming_miscellaneous_message(byte[] incoming_packet)
        {
        }

        public virtual void Analyze_incoming_special_information_message(byte[] incoming_packet)
        {
            // Byte 6 goes to slot 0, then (length - 8) / 2 signed 16-bit values from byte 7 go to
            // slot 2 onward, with their count in slot 1. Length 14 gives 3 values at offsets 7, 9
            // and 11.
            int count = (incoming_packet[1] - 8) / 2;
            Response_info[Manager.Get_api_message_id("special_information", DeviceType.Robot)].api_parameters[0].parameter = incoming_packet[6];
            Response_info[Manager.Get_api_message_id("special_information", DeviceType.Robot)].api_parameters[1].parameter = count;
            for (int i = 0; i < count; i++)
            {
                Response_info[Manager.Get_api_message_id("special_information", DeviceType.Robot)]
                    .api_parameters[2 + i].parameter =
                    GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 7 + i * 2));
            }
        }

        public virtual void Analyze_incoming_rom_memory_test_message(byte[] incoming_packet)
        {
            // A zero result is ignored and the event is not set, so a caller waiting on
            // Get_rom_crc_reset_event times out.
            if (GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6) != 0)
            {
                Response_info[Manager.Get_api_message_id("rom_memory_test", DeviceType.Robot)].api_parameters[0].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);
                // The sleep runs on the incoming thread, so frame decoding pauses for 50 ms before
                // the event is set.
                Thread.Sleep(50);
                Get_rom_crc_reset_event.Set();
            }
        }

        /// <summary>
        /// Byte 4 is a flag byte, and bits 0–2 are handled in order as the mask shifts. A value of
        /// 5 (binary 101) processes the user-message and stop-reason parts and skips the system
        /// failure.
        /// </summary>
        public virtual void Analyze_incoming_user_message(byte[] incoming_packet)
        {
            RobotUserMessageType robot_user_message;
            string message = string.Empty;
            long mask = 1;
            int mask_count = 3;
            if (incoming_packet[4] == 0 || Manager.Robot_info.Robot_type == RobotType.None)
                return;

            for (int i = 0; i < mask_count; i++)
            {
                // A user-message id is read from bytes 5–6 and looked up for the current robot
                // type. RS_robot skips this part entirely. For RK_robot, an id with no table entry
                // is shown as its number.
                if (i == 0 && ((incoming_packet[4] & mask) != 0)) //Send user message.
                {
                    if (Manager.Robot_info.Robot_type != RobotType.RS_robot)
                    {
                        robot_user_message = GlobalVariables.Robot_user_messages.Find(user_message => (user_message.Message_type == RobotMessageType.User_message && user_message.Robot_type == Manager.Robot_info.Robot_type && user_message.Message_id == Convert.ToUInt32(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 5))));

                        if (robot_user_message != null)
                        {
                            message = robot_user_message.Message;
                            Manager.Send_robot_message_Notification(message, RobotMessageType.User_message);
                        }
                        else if (Manager.Robot_info.Robot_type == RobotType.RK_robot)
                        {
                            message = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 5).ToString();
                            Manager.Send_robot_message_Notification(message, RobotMessageType.User_message);
                        }
                    }
                }
                else if (i == 1 && ((incoming_packet[4] & mask) != 0)) //Send system failure.
                {
                    robot_user_message = GlobalVariables.Robot_user_messages.Find(user_message => (user_message.Message_type == RobotMessageType.System_failure && user_message.Robot_type == Manager.Robot_info.Robot_type && user_message.Message_id == Convert.ToUInt32(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9))));

                    if (robot_user_message != null)
                    {
                        message = robot_user_message.Message;

                        Manager.Send_robot_message_Notification(message, RobotMessageType.System_failure);
                        Manager.Stop_test_by_system_failure(message);
                    }
                    else if (Manager.Robot_info.Robot_type == RobotType.RK_robot)
                    {
                        message = Convert.ToUInt32(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 5)).ToString();
                        Manager.Send_robot_message_Notification(message, RobotMessageType.User_message);
                    }
                }
                else if (i == 2 && ((incoming_packet[4] & mask) != 0)) //Send robot stop reason.
                {
                    // The stop reason, id from bytes 7–8, is handled only when the bytes 9–10
                    // value is 0.
                    if (Convert.ToUInt32(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9)) == 0)
                    {
                        robot_user_message = GlobalVariables.Robot_user_messages.Find(user_message => (user_message.Message_type == RobotMessageType.Stop_reason && user_message.Robot_type == Manager.Robot_info.Robot_type && user_message.Message_id == Convert.ToUInt32(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 7))));

                        if (robot_user_message != null)
                        {
                            message = robot_user_message.Message;
                            Manager.Send_robot_message_Notification(message, RobotMessageType.Stop_reason);
                        }
                        else if (Manager.Robot_info.Robot_type == RobotType.RK_robot)
                        {
                            message = Convert.ToUInt32(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 5)).ToString();
                            Manager.Send_robot_message_Notification(message, RobotMessageType.User_message);
                        }
                    }
                }
                mask <<= 1;
            }
        }

        /// <summary>
        /// Analyze incoming debug packet
        /// </summary>
        /// <param name="incoming_packet"></param>
        public void Analyze_incoming_communication_packet_debug(byte[] incoming_packet)
        {
            try
            {
                // The output strings and Debug_info are cleared first, so the file and spreadsheet
                // calls at the end only see what this packet produced.
                debug_raw_data = String.Empty;
                debug_saving_file_data = String.Empty;
                string debug_main_raw_data = string.Empty;
                List<string> params_list = new List<string>();
                UTF8Encoding encoding = new UTF8Encoding();
                Debug_info = null;
                string debug_string = null;
                // Hours, minutes, seconds and hundredths, as used in file lines and timestamps.
                string get_time = DateTime.Now.ToString("HH:mm:ss:ff");
                switch ((DebugMessages)incoming_packet[2])
                {
                    case DebugMessages.Debug_string:
                        // The text is the bytes after the 3-byte header, minus the checksum,
                        // decoded as UTF-8.
                        debug_main_raw_data += encoding.GetString(incoming_packet, 3, incoming_packet[1] - 3 - 1);
                        // For the file line, every newline is removed and the separator and time
                        // are appended. "abc\r\n" becomes "abc T*12:00:00:00" followed by a
                        // newline.
                        if (debug_main_raw_data.EndsWith(Environment.NewLine))
                        {
                            debug_saving_file_data = debug_main_raw_data.Replace(Environment.NewLine, "") + DEBUG_FILE_TIMESTAMP_SEPERATOR + get_time + Environment.NewLine;
                        }
                        else
                        {
                            debug_saving_file_data = debug_main_raw_data + DEBUG_FILE_TIMESTAMP_SEPERATOR + get_time + Environment.NewLine;
                        }
                        // A newline is put in front for display, and the prefix filter below is
                        // tested against this newline-prefixed text.
                        debug_main_raw_data = Environment.NewLine + debug_main_raw_data;
                        if (Debug_Raw_data_filter != string.Empty && !debug_main_raw_data.StartsWith(Debug_Raw_data_filter))
                            debug_raw_data = String.Empty;
                        else
                        {
                            debug_raw_data = debug_main_raw_data;
                            if (!debug_raw_data.EndsWith(Environment.NewLine))
                            {
                                debug_raw_data += Environment.NewLine;
                            }
                        }
                        
                        // Published even when the filter has blanked the text, with no group text,
                        // marked as a string debug event.
                        Manager.Publish(new DebugEvent(debug_raw_data, null, DateTime.Now, true));
                        break;
                    case DebugMessages.Debug_number:
                        // Byte 3 selects the width of the values that follow from byte 4, and each
                        // value is converted to its signed form. The loop bound length - 5 keeps
                        // the checksum out. With length 10 and bytes, i runs 1..5 over bytes 4..8.
                        // With length 11 and words, i takes 1, 3 and 5, reading pairs 4–5, 6–7 and
                        // 8–9.
                        switch (incoming_packet[3])
                        {
                            case 0://Unsigned byte.
                                for (int i = 1; i <= (incoming_packet[1] - 3 - 2); i++)
                                {
                                    params_list.Add(GlobalFunctions.Convert_ubyte_to_sbyte(incoming_packet[3 + i]).ToString());
                                }
                                break;
                            case 1://Unsigned word.
                                for (int i = 1; i <= (incoming_packet[1] - 3 - 2); i += 2)
                                {
                                    byte[] bytes = { incoming_packet[3 + i], incoming_packet[3 + i + 1] };
                                    params_list.Add(GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(bytes, 0)).ToString());
                                }
                                break;
                            case 2://Unsigned long.
                                for (int i = 1; i <= (incoming_packet[1] - 3 - 2); i += 4)
                                {
                                    byte[] bytes = { incoming_packet[3 + i], incoming_packet[3 + i + 1], incoming_packet[3 + i + 2], incoming_packet[3 + i + 3] };
                                    params_list.Add(GlobalFunctions.Convert_ulong_to_slong(GlobalFunctions.Convert_byte_array_to_ulong_value(bytes, 0)).ToString());
                                }
                                break;
                        }
                        // Extends the display filter with true entries when it has fewer set flags
                        // than there are values. A filter of 3 entries with 1 true and 5 values
                        // gains 2 true entries, giving 5.
                        if (Debug_Raw_data_index_filter.Count(s => s.Equals(true)) < params_list.Count)
                        {
                            for (int i = Debug_Raw_data_index_filter.Count; i < params_list.Count; i++)
                            {
                                Debug_Raw_data_index_filter.Add(true);
                            }
                        }
                        // The file line gets every value; the display line gets only the flagged
                        // ones, separated by spaces, with no space after the last value.
                        for (int i = 0; i < params_list.Count; i++)
                        {
                            debug_main_raw_data = debug_main_raw_data + params_list[i] + " ";
                            if (Debug_Raw_data_index_filter[i])
                            {
                                debug_raw_data += params_list[i];
                                if (!(i == (params_list.Count - 1)))
                                    debug_raw_data += " ";
                            }
                        }

                        debug_saving_file_data = debug_main_raw_data + DEBUG_FILE_TIMESTAMP_SEPERATOR + get_time + Environment.NewLine;
                        // The prefix filter is tested against the unfiltered value line. A match
                        // with some shown values adds the optional timestamp and a newline.
                        if (Debug_Raw_data_filter != string.Empty && !debug_main_raw_data.StartsWith(Debug_Raw_data_filter))
                            debug_raw_data = String.Empty;
                        else if (debug_raw_data != string.Empty)
                        {
                            if (Add_timestamp) debug_raw_data += " - " + get_time;
                            debug_raw_data += Environment.NewLine;
                        }

                        // Table decoding needs more than one value. Parse failures, out-of-range
                        // reads and number conversions all land in the empty catch below, leaving
                        // whatever Debug_info and graph values were set so far.
                        if ((Debug_selection_enable || Debug_graph_enable) && (params_list.Count() > 1))
                        {
                            try
                            {
                                int debug_type_number;
                                Debug_info = new GlobalVariables.DebugInfoType();
                                Debug_graph_parameters = new List<GlobalVariables.DebugGraphParameterType>();
                                int.TryParse(params_list[1], out debug_type_number);
                                int debug_row;
                                int.TryParse(params_list[2], out debug_row);
                                var debug_prefix = params_list[0];
                                int debug_params_start_index;
                                // A first value of "100" means data starts at value 3, and the
                                // table row must match robot type, type number, prefix and row
                                // number. Any other first value is matched by robot type and
                                // prefix alone, with data from value 2.
                                if (debug_prefix == "100")
                                {
                                    debug_params_start_index = 3;
                                    Debug_info =
                                        GlobalVariables.Debug_info_Table.Find(
                                            recived_debug =>
                                                recived_debug.Robot_type == Manager.Robot_info.Robot_type &&
                                                recived_debug.Debug_id == debug_type_number &&
                                                recived_debug.Row_prefix == debug_prefix &&
                                                recived_debug.Debug_row_number == debug_row);
                                }
                                else
                                {
                                    debug_params_start_index = 2;
                                    Debug_info =
                                        GlobalVariables.Debug_info_Table.Find(
                                            recived_debug =>
                                                recived_debug.Robot_type == Manager.Robot_info.Robot_type &&
                                                recived_debug.Row_prefix == debug_prefix);
                                }

                                if (Debug_info != null)
                                {
                                    Debug_info.Time_stamp = get_time;
                                    // Copies parameter values into all but the last Debug_data
                                    // entry. Only entries marked Show_param go into the group text
                                    // and, when graphs are enabled, into the graph list with the
                                    // current time.
                                    for (int i = 0; i < Debug_info.Debug_data.Count - 1; i++)
                                    {
                                        Debug_info.Debug_data[i].Value = params_list[i + debug_params_start_index];
                                        if (Debug_info.Debug_data[i].Show_param)
                                        {
                                            debug_string = debug_string + Debug_info.Debug_data[i].Name + ": " + Debug_info.Debug_data[i].Value + Environment.NewLine;

                                            if (Debug_graph_enable)
                                                Debug_graph_parameters.Add(new GlobalVariables.DebugGraphParameterType(Debug_info.Debug_data[i].Name, new GlobalVariables.DebugGraphParameterType.GraphValueType(DateTime.Now, double.Parse(Debug_info.Debug_data[i].Value))));
                                        }
                                    }
                                    // The group name header, with the timestamp when Add_timestamp
                                    // is set, is only added when at least one parameter was shown.
                                    if (debug_string != null)
                                    {
                                        if (Add_timestamp)
                                            debug_string = Debug_info.Debug_gruop_name + " - " +
                                                           Debug_info.Time_stamp + Environment.NewLine + debug_string +
                                                           Environment.NewLine;
                                        else
                                            debug_string = Debug_info.Debug_gruop_name + Environment.NewLine + debug_string +
                                                           Environment.NewLine;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                //in case a param had a none number value exeption is thrown 
                            }
                        }
                        // Published with the filtered raw line, the group text (which may be null)
                        // and the graph list, which may be one left from an earlier packet if
                        // table decoding never began.
                        Manager.Publish(new DebugEvent(debug_raw_data, debug_string, DateTime.Now, false, Debug_graph_parameters));
                        break;

                    default:
                        break;
                }
                // Runs for every debug type, including unknown ones, for which both strings are
                // empty. The spreadsheet call receives Debug_info, which is null unless a table
                // row matched.
                Manager.Add_debug_row_to_text_file(debug_saving_file_data, debug_main_raw_data);
                Manager.Add_new_debug_line_to_excel_file(Debug_info);


            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Analyze_incoming_communication_packet_debug", 1345);
            }
        }

        public virtual DataTable Get_lawn_options_table()
        {
            return null;
        }

        /// <summary>
        /// The display unit setting picks the feet or meters name table. An area outside the
        /// table's range falls back to entry 0; area 7 with a five-name table returns names[0].
        /// </summary>
        public string Convert_area_robot_to_pc(long area)
        {
            string[] lawn_area_names;
            if (Settings.Default.distance_format_feet)
            {
                lawn_area_names = Zone_area_name_in_feet;
            }
            else
            {
                lawn_area_names = Zone_area_name_in_meters;
            }

            if (area >= 0 && area < lawn_area_names.Length)
                return lawn_area_names[area];
            return lawn_area_names[0];
        }

        public virtual DataTable Get_operation_events_log_table()
        {
            return null;
        }

        public virtual DataTable Get_battery_run_time_log_table()
        {
            return null;
        }

        public virtual LawnOptionsInfo Get_lawn_options_info()
        {
            return null;
        }

        public virtual LawnOptionsAlternativeInfo Get_lawn_options_alternative_info()
        {
            return null;
        }

        public virtual bool Send_lawn_options_info(LawnOptionsInfo lawn_options_info)
        {
            return false;
        }

        public virtual bool Send_lawn_options_info(LawnOptionsAlternativeInfo lawn_options_alt_info)
        {
            return false;
        }

        public virtual void Update_robot_configuration(byte[] incoming_packet)
        {

            // The update only happens when the family byte is non-zero and a defined RobotType,
            // and the release id is non-zero. Otherwise nothing is stored, and Find_robot or
            // Robot_get_type time out waiting.
            if (incoming_packet[(int)RobotConfigurationParameters.family_type + 4] != 0 && Enum.IsDefined(typeof(RobotType), (int)incoming_packet[(int)RobotConfigurationParameters.family_type + 4]) &&
                GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, (int)RobotConfigurationParameters.software_version_release_id + 4) != 0)
            {
                Manager.Robot_info.Software_configuration_id = incoming_packet[(int)RobotConfigurationParameters.software_configuration_id + 4];
                Manager.Robot_info.Software_release_id = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, (int)RobotConfigurationParameters.software_version_release_id + 4);
                Manager.Robot_info.Mainboard_version = incoming_packet[(int)RobotConfigurationParameters.mainboard_version + 5];
                // The family slot stores Manager.Robot_info.Robot_type, not the family byte just
                // read.
                Response_info[Manager.Get_api_message_id("Robot_configuration", DeviceType.Robot)].api_parameters[(int)RobotConfigurationParameters.family_type].parameter = (long)Manager.Robot_info.Robot_type;
                Response_info[Manager.Get_api_message_id("Robot_configuration", DeviceType.Robot)].api_parameters[(int)RobotConfigurationParameters.software_configuration_id].parameter = (long)Manager.Robot_info.Software_configuration_id;
                Response_info[Manager.Get_api_message_id("Robot_configuration", DeviceType.Robot)].api_parameters[(int)RobotConfigurationParameters.software_version_release_id].parameter = (long)Manager.Robot_info.Software_release_id;
                Response_info[Manager.Get_api_message_id("Robot_configuration", DeviceType.Robot)].api_parameters[(int)RobotConfigurationParameters.mainboard_version].parameter = (long)Manager.Robot_info.Mainboard_version;
                // found_robot is written before the event is set, so a woken waiter reads the new
                // value.
                found_robot = (RobotType)incoming_packet[(int)RobotConfigurationParameters.family_type + 4];
                Find_robot_auto_reset_event.Set();
            }
        }

        /// <summary>
        /// Frame layout: start byte, length, type id, message id, two packet-id bytes,
        /// message-specific payload and a checksum. Callers that pass non-zero packet ids send them
        /// as given, and Packet_id_1 and Packet_id_2 keep their earlier values.
        /// </summary>
        public virtual byte[] Robot_prepare_packet_to_send(int message_id, byte packet_id1 = 0, byte packet_id2 = 0, List<byte> parameters = null, int parameter_id = 0, byte bitmap = 0, byte uart_type_id = (int)GlobalConst.ApiType.Rc)
        {
            // With both ids zero, a fresh random pair is generated and remembered for reply
            // matching, except for message ids 22, 15 and Ping, which are sent with zero ids.
            if ((packet_id1 == 0) && (packet_id2 == 0) && (message_id != 22) && (message_id != 15) && (message_id != (byte)ApiMessages.Ping))
            {
                Random rnd = new Random();
                byte[] random_bytes = new byte[2];
                rnd.NextBytes(random_bytes);
                Packet_id_1 = random_bytes[0];
                Packet_id_2 = random_bytes[1];
                packet_id1 = Packet_id_1;
                packet_id2 = Packet_id_2;
            }
            var packet = new List<byte>();
            packet.Add((byte)GlobalConst.HeaderBytes.Soc);
            // Placeholder for the length, filled in once the payload is known.
            packet.Add(0x00);
            packet.Add(uart_type_id);
            packet.Add((byte)message_id);
            packet.Add(packet_id1);
            packet.Add(packet_id2);
            switch (Manager.Get_api_message_id(message_id, DeviceType.Robot))
            {
                // These messages carry no payload. Any name not listed below also gets a
                // header-only frame.
                case ("Telemetry"):
                case ("Robot_configuration"):
                case ("Reset"):
                case ("Final_test_enable"):
                case "rom_memory_test":
                case "Charge_prepare":
                case "user_message":
                    break;

                case ("A2d"):
                    {
                        packet.Add(0xFF);
                        break;
                    }

                case ("special_information"):
                    {
                        packet.Add((byte)parameter_id);
                        break;
                    }

                case ("Bit"):
                case ("Factory_default"):
                    // Bit and Factory_default need a non-null parameter list, because
                    // List.AddRange throws ArgumentNullException on null.
                    packet.AddRange(parameters);
                    break;

                case ("Eeprom_string_get"):
                case ("Eeprom_param_get"):
                case ("Eeprom_param_get_default"):
                    {
                        // The parameter id is sent as two bytes, in the order
                        // Convert_short_value_to_byte_array returns them, followed by the bitmap
                        // byte.
                        byte[] value = GlobalFunctions.Convert_short_value_to_byte_array((short)parameter_id);
                        packet.Add(value[0]);
                        packet.Add(value[1]);
                        packet.Add(bitmap);
                        break;
                    }

                case ("eeprom_default_params_get"):
                case ("eeprom_params_get"):
                case "Fake_button_press":
                case ("drive_motor"):
                case ("Mow_motor"):
                case "remote_control":
                case "Automatic_operation":
                case ("eeprom_params_get_1"):
                case "Sleep":
                case "Charge_exit":
                case "Drive_navigation":
                case "robot_operation_information_get":
                    {
                        if (parameters != null)
                            foreach (byte parameter in parameters)
                                packet.Add(parameter);
                        break;
                    }

                case ("Eeprom_param_set"):
                case ("eeprom_string_set"):
                    {
                        byte[] value = GlobalFunctions.Convert_short_value_to_byte_array((short)parameter_id);
                        packet.Add(value[0]);
                        packet.Add(value[1]);
                        packet.Add(bitmap);
                        if (parameters != null)
                            foreach (byte parameter in parameters)
                                packet.Add(parameter);
                        break;
                    }

                case ("Miscellaneous"):
                case ("external_data"):
                case ("eeprom_params_set"):
                    {
                        byte[] value = GlobalFunctions.Convert_short_value_to_byte_array((short)parameter_id);
                        packet.Add(value[0]);
                        packet.Add(value[1]);
                        if (parameters != null)
                            foreach (byte parameter in parameters)
                                packet.Add(parameter);
                        break;
                    }
                case ("Menu_place_set"):
                    {
                        // This message puts the bitmap before the two id bytes, in reverse of the
                        // EEPROM messages.
                        packet.Add(bitmap);
                        byte[] value = GlobalFunctions.Convert_short_value_to_byte_array((short)parameter_id);
                        packet.Add(value[0]);
                        packet.Add(value[1]);
                        break;
                    }
            }
            // The length counts the checksum still to be added. A header-only frame has 6 bytes,
            // so its length is 7; Eeprom_param_get has 9 bytes before the checksum, so its length
            // is 10.
            packet[1] = (byte)(packet.Count() + 1);        //update packet length
            packet.Add(GlobalFunctions.Check_sum(packet.ToArray(), packet[1]));
            return packet.ToArray();
        }

        public virtual RobotType Robot_get_type(bool wait_for_ack = false, int max_waiting_time = 500)
        {
            // Reset before sending, so only a configuration reply to this or a later request ends
            // the wait.
            Find_robot_auto_reset_event.Reset();
            if (wait_for_ack) found_robot = RobotType.None; // a reply that wakes another waiter (the connection check) still answers this call
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Robot_configuration", DeviceType.Robot), 0, 0, null, 0, 0, (int)GlobalConst.ApiType.Rc));
            if (wait_for_ack)
            {
                // On timeout found_robot is still None because of the reset above. Without
                // wait_for_ack, the value from an earlier reply is returned immediately.
                Find_robot_auto_reset_event.WaitOne(max_waiting_time);
                return found_robot;
            }
            else
                return found_robot;
        }

        /// <summary>
        /// The single payload byte is the FactoryDefaultType value. Without wait_for_ack the method
        /// returns true once the packet is queued.
        /// </summary>
        public virtual bool Factory_default_performe(FactoryDefaultType factory_default_type, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Factory_default", DeviceType.Robot), 0, 0, new List<byte>() { (byte)factory_default_type }, 0, 0, (int)GlobalConst.ApiType.Rc));
            if (wait_for_ack)
                return Wait_for_acknowledge(max_waiting_time);
            return true;
        }

        /// <summary>
        /// Sends a Miscellaneous message with a one-byte payload of 0x3C, without waiting.
        /// </summary>
        public virtual void Robot_connector_keep_alive(int parameter_id = 0)
        {
            List<byte> parameters = new List<byte>() { 0x3C };
            Robot_send_miscellaneous(parameter_id, parameters);
        }

        /// <summary>
        /// A Miscellaneous message with an empty payload, so only the parameter id goes after the
        /// header.
        /// </summary>
        public virtual void Robot_reset_sleep_counter(int parameter_id = 0)
        {
            Robot_send_miscellaneous(parameter_id, new List<byte>());
        }

        public virtual void Robot_get_user_messages()
        {
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("user_message", DeviceType.Robot), 0, 0, null, 0, 0, (int)GlobalConst.ApiType.Rc));
        }

        public virtual int Get_bit_test_id(string test_name)
        {
            return 0;
        }

        public virtual void Robot_get_telemetry()
        {
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Telemetry", DeviceType.Robot), 0, 0, null, 0, 0, (int)GlobalConst.ApiType.Rc));
        }

        public virtual bool Reset(bool wait_for_ack = false, int max_waiting_time = 500)
        {
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Reset", DeviceType.Robot), 0, 0, null, 0, 0, (int)GlobalConst.ApiType.Rc));
            if (wait_for_ack)
                return Wait_for_acknowledge(max_waiting_time);
            return true;
        }

        /// <summary>
        /// Always waits for an acknowledgement and returns whether one arrived in time.
        /// </summary>
        public virtual bool Dummy(int max_waiting_time = 500)
        {
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Dummy", DeviceType.Robot), 0, 0, null, 0, 0, (int)GlobalConst.ApiType.Rc));
            return Wait_for_acknowledge(max_waiting_time);
        }

        public virtual void Robot_get_special_information(int type)
        {
        }

        /// <summary>
        /// The packet ids are fixed: 0x46 and one byte of the string id. No random pair is
        /// generated, and the robot's echo of the second byte picks the slot the reply string is
        /// stored in.
        /// </summary>
        public virtual bool Robot_get_eeprom_string(int string_id, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            byte[] value = GlobalFunctions.Convert_short_value_to_byte_array((short)string_id);
            Requested_string_id = string_id;
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Eeprom_string_get", DeviceType.Robot), 0x46, value[1], null, string_id, (byte)EepromParameterBitmap.bitmap_type_fixed_id, (int)GlobalConst.ApiType.Rc));
            if (wait_for_ack)
                return Wait_for_acknowledge(max_waiting_time);
            return true;
        }

        public virtual void Robot_get_analog_data()
        {
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("A2d", DeviceType.Robot), 0, 0, null, 0, 0, (int)GlobalConst.ApiType.Rc));
        }

        /// <summary>
        /// The index is set before sending so the reply decoder stores the value at this param_id.
        /// </summary>
        public virtual void Robot_get_eeprom_param(int param_id)
        {
            Requested_eeprom_param_index = param_id;
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Eeprom_param_get", DeviceType.Robot), 0, 0, null, param_id, (byte)EepromParameterBitmap.bitmap_type_fixed_id, (int)GlobalConst.ApiType.Rc));
        }

        /// <summary>
        /// The payload is the first and last parameter id, two bytes each. api_msg_id chooses which
        /// range message is sent.
        /// </summary>
        public virtual bool Robot_get_eeprom_params(int api_msg_id, short param_id_first, short param_id_last, bool get_defaults = false, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            List<byte> parameters = GlobalFunctions.Convert_short_value_to_byte_array(param_id_first).ToList();
            parameters.AddRange(GlobalFunctions.Convert_short_value_to_byte_array(param_id_last).ToList());

            Robot_packet_send(Robot_prepare_packet_to_send(api_msg_id, 0, 0, parameters, 0, 0, (int)GlobalConst.ApiType.Rc));
            if (wait_for_ack)
                return Wait_for_acknowledge(max_waiting_time);
            return true;
        }

        /// <summary>
        /// The same id is given as both first and last, so the range holds a single parameter.
        /// </summary>
        public virtual void Robot_get_eeprom_default_param(short param_id)
        {
            List<byte> parameters = GlobalFunctions.Convert_short_value_to_byte_array(param_id).ToList();
            parameters.AddRange(GlobalFunctions.Convert_short_value_to_byte_array(param_id).ToList());
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("eeprom_default_params_get", DeviceType.Robot), 0, 0, parameters, 0, (byte)EepromParameterBitmap.bitmap_type_fixed_id, (int)GlobalConst.ApiType.Rc));
        }

        public virtual void Robot_get_eeprom_params_default(short param_id_first, short param_id_last)
        {
            List<byte> parameters = GlobalFunctions.Convert_short_value_to_byte_array(param_id_first).ToList();
            parameters.AddRange(GlobalFunctions.Convert_short_value_to_byte_array(param_id_last).ToList());
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("eeprom_default_params_get", DeviceType.Robot), 0, 0, parameters, 0, (byte)EepromParameterBitmap.bitmap_type_fixed_id, (int)GlobalConst.ApiType.Rc));
        }

        public virtual bool Robot_send_miscellaneous(int parameter_id, List<byte> parameters, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Miscellaneous", DeviceType.Robot), 0, 0, parameters, parameter_id, 0, (int)GlobalConst.ApiType.Rc));
            if (wait_for_ack)
                return Wait_for_acknowledge(max_waiting_time);
            return true;
        }

        /// <summary>
        /// Returns the built frame, or a one-byte array when an acknowledgement was requested and
        /// did not arrive, so callers can tell them apart by length.
        /// </summary>
        public virtual byte[] Robot_send_api_message(int message_id, List<byte> parameters = null, int parameter_id = 0, byte bitmap = 0, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            byte[] packet = Robot_prepare_packet_to_send(message_id, 0, 0, parameters, parameter_id, bitmap);
            Robot_packet_send(packet);

            if (wait_for_ack)
            {
                if (!Wait_for_acknowledge(max_waiting_time))
                    return new byte[1];
            }
            return packet;
        }

        /// <summary>
        /// This function sends Bit packet and check if ack was recived within max_waiting_time (default 1 Sec)
        /// </summary>
        /// <param name="bit_test_type"></param>
        /// <param name="test_name"></param>
        /// <param name="param_to_change"></param>
        /// <param name="wait_for_ack"></param>
        /// <param name="max_waiting_time"></param>
        /// <param name="max_retry"></param>
        public virtual void Robot_start_bit(byte bit_test_type, string test_name, Dictionary<int, string> param_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 3)
        {

        }

        public virtual void Robot_start_bit(byte bit_test_type, int test_id, Dictionary<int, string> param_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 3)
        {

        }

        public virtual bool Robot_set_eeprom_param(int param_id, uint param_value, bool wait_for_ack = false, int max_waiting_time = 1000)
        {
            // The new value goes after the id and bitmap as the bytes from
            // Convert_long_value_to_byte_array.
            List<byte> parameters = GlobalFunctions.Convert_long_value_to_byte_array(param_value).ToList();
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Eeprom_param_set", DeviceType.Robot), 0, 0, parameters, param_id, (byte)EepromParameterBitmap.bitmap_type_fixed_id, (int)GlobalConst.ApiType.Rc));
            if (wait_for_ack)
                return Wait_for_acknowledge(max_waiting_time);
            return true;
        }

        public virtual bool Robot_set_eeprom_string(int param_id, string param_value)
        {
            List<byte> value = new List<byte>();
            // The payload is a count byte followed by the ASCII bytes; characters outside ASCII
            // are encoded as '?'.
            List<byte> bytes = Encoding.ASCII.GetBytes(param_value.ToCharArray()).ToList();
            value.Add((byte)bytes.Count);
            foreach (byte b in bytes)
            {
                value.Add(b);
            }
            // Reset before the send, then up to 500 ms wait on the same event Wait_for_acknowledge
            // uses. The result is true only if it was signalled in time.
            Acknowledge_recived_auto_reset_event.Reset();
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("eeprom_string_set", DeviceType.Robot), 0, 0, value, param_id, (byte)EepromParameterBitmap.bitmap_type_fixed_id, (int)GlobalConst.ApiType.Rc));
            bool wait = Acknowledge_recived_auto_reset_event.WaitOne(500);
            if (!wait)
                return false;
            else
                return true;
        }



        public virtual void Robot_get_debug_misc_bitmap(int parameter_id = 0)
        {
            // Reads the bitmap as an ordinary fixed-id Eeprom_param_get. It does not change
            // Requested_eeprom_param_index, so the reply lands at the index left by the last
            // Robot_get_eeprom_param.
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Eeprom_param_get", DeviceType.Robot), 0, 0, null, parameter_id, (byte)EepromParameterBitmap.bitmap_type_fixed_id, (int)GlobalConst.ApiType.Rc));
        }

        public virtual void Robot_set_debug_misc_bitmap(UInt32 param_value, int parameter_id = 0)
        {
            // Writes through Robot_set_eeprom_param without waiting for an acknowledgement.
            Robot_set_eeprom_param(parameter_id, param_value, false);
        }

        public virtual void Robot_fake_button_press(byte button_index)
        {
            // The payload is the button index followed by 0xFE.
            List<byte> parameters = new List<byte>() { button_index, 0xFE };
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Fake_button_press", DeviceType.Robot), 0, 0, parameters, 0, 0, (int)GlobalConst.ApiType.Rc));
        }

        public virtual void Final_test_enable()
        {
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Final_test_enable", DeviceType.Robot), 0, 0, null, 0, 0, (int)GlobalConst.ApiType.Rc));
        }

        /// <summary>
        /// Clears the ID and Result slots of the Acknowledge entry so that a stale result is not
        /// read as new.
        /// </summary>
        public virtual void Robot_response_init()
        {
            Response_info[Manager.Get_api_message_id("Acknowledge", DeviceType.Robot)].api_parameters[(int)Response.ID].parameter = 0;
            Response_info[Manager.Get_api_message_id("Acknowledge", DeviceType.Robot)].api_parameters[(int)Response.Result].parameter = 0;
        }

        public virtual void Mow_motors_enable(short time, byte left_pwm, byte right_pwm, byte left_direction, byte right_direction)
        {
        }

        public virtual void Drive_motors_enable(byte left_direction, byte right_direction, byte left_pwm, byte right_pwm)
        {
        }

        public virtual void Remote_control_enable(bool mow_enable, bool down_enable, bool up_enable, bool right_enable, bool left_enable)
        {
            byte drive_mask = 1; //Drive ID 1 
            byte mask = 0;
            byte lr_loc;
            byte drive_enable = mow_enable ? (byte)1 : (byte)0;
            byte speed;

            // Maps the pressed combination to the direction byte. Combinations are tested in
            // order, so up with right wins over single keys. With nothing pressed the byte is 255
            // and the speed 0; any direction uses speed 100.
            if (up_enable && right_enable)
                lr_loc = 22;
            else if (up_enable && left_enable)
                lr_loc = 157;
            else if (down_enable && right_enable)
                lr_loc = 67;
            else if (down_enable && left_enable)
                lr_loc = 112;
            else if (up_enable)
                lr_loc = 0;
            else if (right_enable)
                lr_loc = 45;
            else if (left_enable)
                lr_loc = 135;
            else if (down_enable)
                lr_loc = 90;
            else
                lr_loc = 255;

            if (lr_loc == 255)
                speed = 0;
            else
                speed = 100;


            // Mask layout: bit 1 comes from mow_enable, bit 2 from the fixed drive id 1, and bits
            // 3 and up from the safety counter. Counter 5 with mow on gives 2 | 4 | 40 = 46.
            mask |= (byte)((drive_enable << 1));
            mask |= (byte)((drive_mask) << 2);
            mask |= (byte)(Remote_control_safety_counter << 3);

            List<byte> rc_parameters = new List<byte>() { speed, 0, 0 };
            // The mask and direction go in the packet-id positions, so no random pair is generated
            // and Packet_id_1 and Packet_id_2 stay as they were.
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("remote_control", DeviceType.Robot), mask, lr_loc, rc_parameters, 0, 0, (int)GlobalConst.ApiType.Rc));

            // The counter cycles from 0 to 14, so its largest shifted value, 112, still fits in
            // the mask byte.
            Remote_control_safety_counter++;
            if (Remote_control_safety_counter >= 15)
                Remote_control_safety_counter = 0;
        }

        public virtual void Robot_automatic_operation(List<byte> parameters)
        {
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("Automatic_operation", DeviceType.Robot), 0, 0, parameters, 0, 0, (int)GlobalConst.ApiType.Rc));
        }

        public virtual void Set_robot_date_time()
        {
            // Eight bytes in order: day, month, the two bytes of the year, day of week (Sunday =
            // 0), hour, minute and a format flag byte.
            byte[] parameters = new byte[8];
            parameters[0] = (byte)DateTime.Now.Day;
            parameters[1] = (byte)DateTime.Now.Month;
            parameters[2] = GlobalFunctions.Convert_short_value_to_byte_array((short)DateTime.Now.Year)[0];
            parameters[3] = GlobalFunctions.Convert_short_value_to_byte_array((short)DateTime.Now.Year)[1];
            parameters[4] = (byte)DateTime.Now.DayOfWeek;
            parameters[5] = (byte)DateTime.Now.Hour;
            parameters[6] = (byte)DateTime.Now.Minute;
            // Bit 0 is set unless the short time pattern is exactly "HH:mm". Bit 1 is set unless
            // the short date pattern is exactly "dd/MM/yyyy". A culture using "h:mm tt" and
            // "M/d/yyyy" gets 3.
            if (System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.ToString() == "HH:mm")
                parameters[7] = 0x00;
            else
                parameters[7] = 0x01;
            if (System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToString() == "dd/MM/yyyy")
                parameters[7] = (byte)(parameters[7] | 0x00);
            else
                parameters[7] = (byte)(parameters[7] | 0x02);

            // Sent as external_data, with the parameter id being the position of
            // current_date_and_time in ExternalDataType.
            Robot_packet_send(Robot_prepare_packet_to_send(Manager.Get_api_message_id("external_data", DeviceType.Robot), 0, 0, parameters.ToList(), Manager.Get_index_of_enum_value("ExternalDataType", "current_date_and_time"), 0, (int)GlobalConst.ApiType.Rc));

        }

        public virtual Dictionary<int, string> Get_eeprom_param_names()
        {
            return new Dictionary<int, string>();
        }

        public virtual Dictionary<int, string> Get_eeprom_string_names()
        {
            return new Dictionary<int, string>();
        }

        public virtual Dictionary<int, string> Get_miscellaneous_names()
        {
            return new Dictionary<int, string>();
        }

        public virtual Dictionary<int, string> Get_api_messages_names()
        {
            return new Dictionary<int, string>();
        }

        public bool Update_eeprom(int parameter_id, long new_value)
        {

            // The write is queued without waiting for an acknowledgement, so set_status is true.
            // The result depends on the value Manager reads back matching new_value.
            bool set_status = Robot_set_eeprom_param(parameter_id, (uint)new_value);
            long get_result = Manager.Get_robot_eeprom_parameter_value_by_index((short)parameter_id, false);
            return (set_status && get_result == new_value);
        }

        public virtual void Erase_operation_log()
        {

        }

        public virtual void Erase_battery_run_time_log()
        {

        }

        public virtual Dictionary<int, bool> Get_calibrations_state()
        {
            return new Dictionary<int, bool>();
        }

        public virtual bool Robot_get_rom_crc(bool wait_for_ack = false, int max_waiting_time = 500)
        {
            return false;
        }

        public virtual void Get_sd_card_files_name()
        {
        }

        public virtual void Get_sd_card_files_content(List<string> files_name)
        {
        }

        public virtual void Delete_sd_card_file(List<string> files_name)
        {
        }

        

        public ConnectionType Get_robot_connection_type()
        {
            return Robot_connection_type;
        }
        /// <summary>
        /// Resets, then waits for any Rc frame to arrive within the time given.
        /// </summary>
        public bool Wait_for_uart_connection(int max_waiting_time)
        {
            uart_connection_type.Reset();
            bool wait = uart_connection_type.WaitOne(max_waiting_time);
            if (!wait)
                return false;
            return true;
        }
        /// <summary>
        /// Resets, then waits for a frame of type 32 to arrive within the time given.
        /// </summary>
        public bool Wait_for_ble_connection(int max_waiting_time)
        {
            ble_connection_type.Reset();
            bool wait = ble_connection_type.WaitOne(max_waiting_time);
            if (!wait)
                return false;
            return true;
        }

        /// <summary>
        /// Resets, then waits for an acknowledge echoing 0x50 in both id bytes.
        /// </summary>
        public bool Wait_for_bit_acknowledge(int max_waiting_time)
        {
            Bit_recived_auto_reset_event.Reset();
            bool wait = Bit_recived_auto_reset_event.WaitOne(max_waiting_time);
            if (!wait)
                return false;
            return true;
        }

        /// <summary>
        /// Clears the flag and the event, then waits. The event is set by a matching acknowledge or
        /// a configuration reply, so the caller must have sent its packet just before calling.
        /// </summary>
        public virtual bool Wait_for_acknowledge(int max_waiting_time = 500)
        {
            Acknowledge_recived = false;
            Acknowledge_recived_auto_reset_event.Reset();
            if (!Acknowledge_recived_auto_reset_event.WaitOne(max_waiting_time))
                return false;
            Acknowledge_recived = true;
            return true;
        }


    }
}
