/*
 * Presents a remote HTTP session as a byte-stream port. Update_port_parameters stores the robot
 * serial number and station name and chooses the server URL. Open then calls CreateRemoteSession
 * until the server reports status 2, and that starts a timer. Each timer tick pulls data, decodes
 * pairs of hex digits into Incomming_buffer and signals the shared AutoResetEvent. Readers drain
 * the buffer through Read_byte, Read_all and Bytes_to_read, all under buffer_lock. Write
 * hex-encodes outgoing bytes and pushes them, and Close drops the session and saves the serial
 * number, station name and session id to application Settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Server;
using Server.Properties;
using System.Net.Mime;
using Server.Interfaces;
using System.Timers;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace Server
{
    /// <summary>
    /// The session fields are static, so every instance shares them, including instances made
    /// through the public constructor instead of Instance.
    /// </summary>
    public class HttpClientDevice : CommunicationType
    {
        /// <summary>
        /// The field is volatile so the unlocked first check in Instance sees a fully published
        /// object.
        /// </summary>
        private static volatile HttpClientDevice instance;
        private static readonly object lockObj = new object();
        /// <summary>
        /// Guards Incomming_buffer and Receive_buffer_cyclic_index, which the timer thread writes
        /// and reader threads consume.
        /// </summary>
        private readonly object buffer_lock = new object();

        #region Parameters

        // HTTP Server types
        private enum HttpServerType
        {
            /// <summary>
            /// These values are used as ints, Test = 0 through Development_israel = 3;
            /// Http_server_type and Update_server compare against those ints.
            /// </summary>
            Test,
            Development,
            Production,
            Development_israel,
        };

        // RemoteClient status
        public const int REMOTE_CLIENT_STATUS_SESSION_NOT_FOUND = -1;
        /// <summary>
        /// Status codes are parsed from the server's XML. A RemoteClient whose parse failed keeps
        /// its default status of 0, which reads as SESSION_FAILED.
        /// </summary>
        public const int REMOTE_CLIENT_STATUS_SESSION_FAILED = 0;
        public const int REMOTE_CLIENT_STATUS_SESSION_PASSED = 1;
        public const int REMOTE_CLIENT_STATUS_SESSION_OPEN = 2;

        //RemoteRobotConnection HTTP Server
        private const string REMOTE_ACCESS_SERVER_DEVELOPMENT_GSM = @"http://stage.rcm.remote-access.example/RemoteToolkit/";
        private const string REMOTE_ACCESS_SERVER_TEST_GSM = @"http://stage.rcm.remote-access.example/RemoteToolkit/";
        private const string REMOTE_ACCESS_SERVER_PRODUCTION_GSM = @"http://rcm.remote-access.example/RemoteToolkit/";

        /// <summary>
        /// The APP endpoints are chosen when Is_app_robotools_connection is true; otherwise
        /// Update_server picks the GSM ones.
        /// </summary>
        private const string REMOTE_ACCESS_SERVER_DEVELOPMENT_APP = @"http://appdev.remote-access.example/RemoteRobotConnection.asmx/";
        private const string REMOTE_ACCESS_SERVER_TEST_APP = @"http://apptest.remote-access.example/RemoteRobotConnection.asmx/";
        private const string REMOTE_ACCESS_SERVER_PRODUCTION_APP = @"http://appprod.remote-access.example/RemoteRobotConnection.asmx/";

        private const string REMOTE_ACCESS_SERVER_DEVELOPMENT_ISRAEL_APP = @"http://192.168.1.32/RemoteRobotConnection.asmx/";

        // HTTP request number of retries
        private const int MAX_CONNECTION_RETRY = 5;
        /// <summary>
        /// This is the pause in milliseconds between HTTP retries, and also the minimum spacing
        /// between push attempts in Write.
        /// </summary>
        private const int HTTP_REQUEST_RETRY_WAIT_TIME = 200;

        // Get_configuration() wait time
        private const int ROBOT_GET_CONFIGURATION_WAIT_TIME = 200;

        // Incoming timer variable
        private const int REMOTE_CLIENT_PULL_DATAT_TIMER_INTERVAL = 200;
        /// <summary>
        /// The timer runs Incoming_Handler on a thread-pool thread at each interval; Open turns it
        /// on and Close turns it off.
        /// </summary>
        private System.Timers.Timer Remote_client_pull_data_timer;
        private static int remote_client_pull_data_timer_interval;

        // Remote client handler
        private static string Robot_serial_number;
        private static int Session_id;
        private static string Station_name;
        private static bool is_open;

        // HTTP Server handler
        private static string Remote_server;
        /// <summary>
        /// In this class Remote_client is read only by Get_status; Open, Close, Write and the timer
        /// parse into their own local RemoteClient objects.
        /// </summary>
        public RemoteClient Remote_client; // remote client object


        // Client setting
        private static int Http_request_retry_wait_time;
        private static bool Is_app_robotools_connection;
        private static int Http_server_type;
        #endregion

        #region Private methods

        /// <summary>
        /// Implementation of singleton class to using threading safely outside this class.
        /// </summary>
        /// <returns></returns>
        public static HttpClientDevice Instance(AutoResetEvent incoming_byte_auto_reset_event)
        {
            // Double-checked locking: the lock is taken only while no instance exists yet.
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        // Once the instance exists, the event passed to later calls is ignored.
                        instance = new HttpClientDevice(incoming_byte_auto_reset_event);
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HttpClientDevice(AutoResetEvent incoming_byte_auto_reset_event)
        {
            // The constructor resets the static session state, which any other instance also sees.
            is_open = false;

            Remote_client = new RemoteClient();
            Robot_serial_number = string.Empty;
            Station_name = string.Empty;
            Session_id = 0;

            // The receive buffer holds 1024 bytes, and the write index wraps at that size.
            Incomming_buffer = new byte[COM_INCOMING_BUFFER_BYTES_NUMBER_MAX];

            // Default server
            Remote_server = REMOTE_ACCESS_SERVER_PRODUCTION_APP;

            // Default Client setting
            Http_request_retry_wait_time = HTTP_REQUEST_RETRY_WAIT_TIME;

            Is_app_robotools_connection = false;

            Http_server_type = (int)HttpServerType.Production;

            Robot_get_configuration_wait_time = ROBOT_GET_CONFIGURATION_WAIT_TIME;

            remote_client_pull_data_timer_interval = REMOTE_CLIENT_PULL_DATAT_TIMER_INTERVAL;
            // The timer is created disabled, so no pull requests go out before Open succeeds.
            Remote_client_pull_data_timer = new System.Timers.Timer(remote_client_pull_data_timer_interval);
            Remote_client_pull_data_timer.Enabled = false;
            // Incoming_Handler is the only writer of received bytes into Incomming_buffer.
            Remote_client_pull_data_timer.Elapsed += new ElapsedEventHandler(Incoming_Handler);

            // Incoming_Handler sets this event once for every decoded byte.
            this.Incoming_byte_auto_reset_event = incoming_byte_auto_reset_event;
        }

        /// <summary>
        /// Return the opening status of the port
        /// </summary>
        /// <returns> Is Remote port open</returns>
        public override bool Is_open()
        {
            return is_open;
        }

        /// <summary>
        /// Closing the port request.
        /// </summary>
        /// <returns>True if the port is still open</returns>
        public override bool Close([CallerMemberName]string caller_name = null)
        {
            // With no open port and no session id there is nothing to drop, so the server is not
            // contacted.
            if (!is_open && Session_id == 0)
                return true;
            RemoteClient remote_client = new RemoteClient();
            int retry_attempt = 0;
            string drop_session_request = string.Empty;

            // The timer is stopped first so no pull request runs against a session that is being
            // dropped.
            Remote_client_pull_data_timer.Enabled = false;

            Discard_in_buffer();

            // Send a drop session request
            while ((retry_attempt < MAX_CONNECTION_RETRY))
            {
                // There are at most MAX_CONNECTION_RETRY (5) attempts with a 200 ms pause after
                // each failure, so about one second of sleeping before giving up.
                drop_session_request = Http_get("DropRemoteSession?sessionid=" + Session_id);
                remote_client.Client_data_load(drop_session_request);
                // Only a status of SESSION_PASSED clears the session. After five failures,
                // Session_id and is_open keep their old values, and those are what gets saved.
                if (remote_client.status == REMOTE_CLIENT_STATUS_SESSION_PASSED)
                {
                    Session_id = 0;
                    is_open = false;
                    break;
                }
                retry_attempt++;
                Thread.Sleep(Http_request_retry_wait_time);
            }

            // The session id, station name and serial number are saved whether or not the drop
            // succeeded.
            Settings.Default.Remote_access_session_id=Session_id;

            Settings.Default.Remote_access_staion_name = Station_name;

            Settings.Default.Remote_access_robot_serial_number = Robot_serial_number;

            Settings.Default.Save();
            Settings.Default.Upgrade();
            // Returns false after a successful drop and stays true if every attempt failed.
            return is_open;
        }

        /// <summary>
        /// Http get client request
        /// </summary>
        /// <param name="get_parameter"> Parameters to complete the get request</param>
        /// <returns></returns>
        private string Http_get(string get_parameter)
        {
            // CRC_calculation takes the parameter by ref, so the string appended to Remote_server
            // is whatever that call leaves in it.
            HttpAPI.CRC_calculation(ref get_parameter, "CRC_SALT_PLACEHOLDER");
            return HttpAPI.Get_command(Remote_server + get_parameter);
        }

        /// <summary>
        /// Opening client port
        /// </summary>
        /// <param name="max_connection_retry"> Number of times to attemp to open a client session</param>
        /// <param name="send_user_message"> Send a message to the user</param>
        /// <returns></returns>
        public override bool Open(int max_connection_retry = MAX_CONNECTION_RETRY, bool send_user_message = false)
        {
            RemoteClient remote_client = new RemoteClient();
            int retry_count = 0;
            string open_session_request = string.Empty;

            // The loop stops as soon as the port is open; if it is already open, no request is
            // sent.
            while ((retry_count < max_connection_retry) && !Is_open())
            {
                // Format the GET request
                open_session_request = Http_get("CreateRemoteSession?sn="
                                                      + Robot_serial_number
                                                      + "&sender=toolkit"
                                                      + "&sessionid=" + Session_id
                                                      + "&stationname=" + Station_name);
        
                remote_client.Client_data_load(open_session_request);
                if (remote_client != null) 
                {
                    // Status 1 means the server accepted the request but the session is not open
                    // yet, so the id is kept and the loop retries. Only status 2 opens the port
                    // and starts pulling.
                    if (remote_client.status >= REMOTE_CLIENT_STATUS_SESSION_PASSED)
                    {
                        Session_id = remote_client.id;

                        if (remote_client.status == REMOTE_CLIENT_STATUS_SESSION_OPEN)
                        {
                            is_open = true;
                            Remote_client_pull_data_timer.Enabled = true;
                            break;
                        }
                    }
                }
                else
                {
                    Session_id = 0;
                }
                retry_count++;
                // With the default 5 attempts, a peer that never connects costs about 1 second of
                // sleeps plus request time.
                Thread.Sleep(Http_request_retry_wait_time);
            }

            if (!Is_open() && send_user_message)
            {
                // The message depends on the last status: status 1 tells the user the server
                // answered but the peer is missing; anything else reports that the session could
                // not be opened.
                if (remote_client.status == REMOTE_CLIENT_STATUS_SESSION_PASSED)
                    Manager.Show_user_message("Remote Robotools",
                        "Communication with the server was established successfully, make sure the Synodor App is connected to the server and press \"Connect\" again.");
                else
                    Manager.Show_user_message("Remote Robotools",
                                "Session with robot s/n " + Robot_serial_number + " couldn’t be opened." );
            }
            return is_open;
        }

        /// <summary>
        /// Try to open port
        /// </summary>
        /// <returns> true if succeed</returns>
        public override bool Try_open()
        {
            // Returns false when the port is already open, so false does not always mean the port
            // is closed.
            if (!Is_open())
            {
                return Open();
            }
            return false;
        }

        /// <summary>
        /// Write data to port.
        /// </summary>
        /// <param name="packet_to_send"> bytes to send</param>
        /// <param name="offset"> starting byte</param>
        /// <param name="count"> length of bytes to send</param>
        public override bool Write(byte[] packet_to_send, int offset, int count)
        {
            try
            {
                if (Is_open())
                {
                    RemoteClient remote_client = new RemoteClient();
                    int retry_attempt = 0;
                    StringBuilder command = new StringBuilder();
                    string send_command_request = string.Empty;

                    // Generate hex string command to be sent
                    for (int i = 0; i < count; i++)
                    {
                        // "X02" writes two uppercase hex digits per byte, so bytes {0x0A, 0xFF}
                        // become "0AFF" and the message is 2 × count characters long.
                        command.Append(packet_to_send[i + offset].ToString("X02"));
                    }

                    // Starting from DateTime.MinValue lets the first push go out at once. Each
                    // retry then waits in 100 ms sleeps until 200 ms have passed since the
                    // previous attempt.
                    DateTime start_time = DateTime.MinValue;
                    while (retry_attempt < MAX_CONNECTION_RETRY)
                    {
                        while (DateTime.Now.Subtract(start_time).TotalMilliseconds < Http_request_retry_wait_time)
                        {
                            Thread.Sleep(100);
                        }
                        start_time = DateTime.Now;

                        send_command_request = Http_get("RemoteClientPushData?sessionid=" + Session_id
                                                                + "&message=" + command.ToString());

                        remote_client.Client_data_load(send_command_request);

                        // Only SESSION_PASSED counts as delivered; any other status, including a
                        // failed parse (0), uses up one retry.
                        if (remote_client.status == REMOTE_CLIENT_STATUS_SESSION_PASSED)
                            return true;
                        retry_attempt++;
                    }
                }
                return false;
            }
            catch (Exception)
            {   
                // Any exception, such as offset + count going past the array, is reported as a
                // failed write.
                return false;
            }
         
        }

        /// <summary>
        /// Timer event when timer elapsed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Incoming_Handler(object sender, ElapsedEventArgs e)
        {
            // A tick that was already queued can still run after Close, so a closed port returns
            // without making a request.
            if (!is_open)return;
            try
            {
                string pull_data_request = string.Empty;
                string message = string.Empty;
                RemoteClient remote_client = new RemoteClient();

                // Formatting client pull request
                pull_data_request = Http_get("RemoteClientPullData?sessionid=" + Session_id + "&message=" + "");

                // Request for data
                remote_client.Client_data_load(pull_data_request);

                message = remote_client.message;

                // Copy the new data to the buffer and set a signal
                
                if (message != string.Empty && remote_client.status == REMOTE_CLIENT_STATUS_SESSION_PASSED)
                {
                    // Steps over pairs of characters, so an odd trailing character is dropped: for
                    // "0AF", i reaches only 0 and just 0x0A is stored.
                    for (int i = 0; i < (message.Length-1); i = i + 2)
                    {
                        lock (buffer_lock)
                        {
                            // A non-hex pair throws and ends the loop through the outer catch.
                            // Bytes stored before it stay in the buffer.
                            Incomming_buffer[Receive_buffer_cyclic_index] = byte.Parse(message.Substring(i, 2), NumberStyles.HexNumber);
                            // The index wraps to 0 after position 1023.
                            Receive_buffer_cyclic_index = (Receive_buffer_cyclic_index + 1) % COM_INCOMING_BUFFER_BYTES_NUMBER_MAX;
                        }
                        // AutoResetEvent releases one waiter, so several Set calls made before
                        // anyone waits count as a single signal.
                        Incoming_byte_auto_reset_event.Set();
                    }   
                } 
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Update port parameters
        /// </summary>
        /// <param name="serial_number"> ROBOT Serial number</param>
        /// <param name="station_name"> CRM Station name associated to the serial number</param>
        /// <param name="session_id"> Current session id if already open</param>
        /// <param name="is_app_robotool_mode"> True is connecting to the App, else connecting to CRM</param>
        /// <returns></returns>
        public override bool Update_port_parameters(string serial_number, string station_name, int session_id, bool is_app_robotool_mode)
        {
            try
            {
                // Closing and resetting happen only when the serial number or station name
                // changes; otherwise the caller's saved session_id is adopted for the next Open.
                if (Robot_serial_number != serial_number || Station_name != station_name)
                {
                    // Close saves the old identity to Settings before the new values are stored.
                    if (Is_open()) Close("Update_port_parameters");
                    Robot_serial_number = serial_number;
                    // Spaces become %20 because the station name is placed straight into the query
                    // string.
                    Station_name = station_name.Replace(" ", "%20");
                    Session_id = 0;
                    Is_app_robotools_connection = is_app_robotool_mode;
                    // Picks the server from the current Http_server_type, now using the new app
                    // flag.
                    Update_server(Http_server_type);
                }
                else
                    Session_id = session_id;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Update Http client server
        /// </summary>
        /// <param name="Remote_robotool_server_id"> Id correspondant to one on the http server options</param>
        public void Update_server(int Remote_robotool_server_id)
        {
            try
            {
                // An id outside 0–3 matches no case and leaves Remote_server unchanged.
                // Development_israel ignores the app flag.
                switch (Remote_robotool_server_id)
                {
                    case (int)HttpServerType.Test:
                        if (Is_app_robotools_connection)
                            Remote_server = REMOTE_ACCESS_SERVER_TEST_APP;
                        else
                            Remote_server = REMOTE_ACCESS_SERVER_DEVELOPMENT_GSM;
                        break;
                    case (int)HttpServerType.Development:
                        if (Is_app_robotools_connection)
                            Remote_server = REMOTE_ACCESS_SERVER_DEVELOPMENT_APP;
                        else
                            Remote_server = REMOTE_ACCESS_SERVER_DEVELOPMENT_GSM;
                        break;
                    case (int)HttpServerType.Production:
                        if (Is_app_robotools_connection)
                            Remote_server = REMOTE_ACCESS_SERVER_PRODUCTION_APP;
                        else
                            Remote_server = REMOTE_ACCESS_SERVER_PRODUCTION_GSM;
                        break;
                    case (int)HttpServerType.Development_israel:
                        Remote_server = REMOTE_ACCESS_SERVER_DEVELOPMENT_ISRAEL_APP;
                        break;
                }
            }
            catch (Exception)
            {
            }

        }

        public override bool Is_buffer_empty()
        {
            lock (buffer_lock)
            {
                // Reports empty whenever the port is closed, even if bytes are still stored, or
                // whenever the index is 0.
                if (Is_open() && Receive_buffer_cyclic_index > 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// not used
        /// </summary>
        /// <returns></returns>
        public override List<string> Get_ports_name()
        {
            return new List<string>() { string.Empty };
        }

        /// <summary>
        /// Read all data from the cyclic buffer
        /// </summary>
        /// <returns></returns>
        public override byte[] Read_all()
        {
            // When empty, a fresh all-zero array is returned. Otherwise all 1024 bytes are copied,
            // so callers need Bytes_to_read to know how many are valid.
            byte[] received_buffer = new byte[COM_INCOMING_BUFFER_BYTES_NUMBER_MAX];
            lock (buffer_lock)
            {
                // Is_buffer_empty locks buffer_lock again; Monitor locks are reentrant, so the
                // same thread does not block itself.
                if (!Is_buffer_empty())
                {
                    received_buffer = (byte[])Incomming_buffer.Clone();
                    Discard_in_buffer();
                }
            }
            return received_buffer;
        }

        /// <summary>
        /// Read one byte from the cyclic buffer
        /// </summary>
        /// <returns></returns>
        public override byte Read_byte()
        {
            byte received_byte = 0;
            lock (buffer_lock)
            {
                if (!Is_buffer_empty())
                {
                    // Returns 0 when the buffer is empty, which looks the same as a received 0x00,
                    // so check Bytes_to_read first.
                    received_byte = Incomming_buffer[0];
                    // Shifts the whole array left by one so the next byte is always at index 0,
                    // and decrements the write index to match.
                    Array.Copy(Incomming_buffer, 1, Incomming_buffer, 0, Incomming_buffer.Length - 1);
                    Receive_buffer_cyclic_index--;
                }
            }

            return received_byte;
        }

        /// <summary>
        /// Clean cyclic buffer
        /// </summary>
        public override void Discard_in_buffer()
        {
            lock (buffer_lock)
            {
                if (!Is_buffer_empty())
                {
                    // Zeroes the contents; Receive_buffer_cyclic_index is not changed here.
                    Array.Clear(Incomming_buffer, 0, Incomming_buffer.Length);
                }
            }

        }

        /// <summary>
        /// Number of bytes in the cyclic buffer
        /// </summary>
        /// <returns></returns>
        public override int Bytes_to_read()
        {
            lock (buffer_lock)
            {
                return Receive_buffer_cyclic_index;
            }
        }


        #endregion

        #region public methods

        /// <summary>
        /// Get the RemoteClient object status
        /// </summary>
        /// <returns></returns>
        public int Get_status()
        {
            // Reads the Remote_client field, not the results of Open, Write or Close.
            return Remote_client.status;
        }

        /// <summary>
        /// Get the RemoteClient Sesion ID
        /// </summary>
        /// <returns></returns>
        public int Get_Session_id()
        {
            return Session_id;
        }

        /// <summary>
        /// Get the CRM Remote client station name
        /// </summary>
        /// <returns></returns>
        public string Get_Station_name()
        {
            return Station_name;
        }

        /// <summary>
        /// Get the client Type
        /// </summary>
        /// <returns></returns>
        public string Get_Type()
        {
            // Returns the full type name, "Server.HttpClientDevice".
            return typeof(HttpClientDevice).ToString();
        }

        /// <summary>
        /// Set client timing parameters
        /// </summary>
        /// <param name="http_server_type"> CRM HTTP Server</param>
        /// <param name="robot_get_configuration_wait_time"> Time to wait between a Get_Configuration3() and the next request</param>
        /// <param name="pull_data_interval"> Interval between client pull request</param>
        public void Set_client_setting(int http_server_type = -1, int robot_get_configuration_wait_time = -1, int pull_data_interval = -1)
        {
            // Passing -1 leaves a setting as it is. A new server type takes effect only when
            // Update_port_parameters next sees a new serial number or station name and calls
            // Update_server.
            if (http_server_type != -1)
                Http_server_type = http_server_type;
            if (robot_get_configuration_wait_time != -1)
                Robot_get_configuration_wait_time = robot_get_configuration_wait_time;
            if (pull_data_interval != -1)
                Set_incoming_timer_interval(pull_data_interval);
        }

        /// <summary>
        /// To be used when trying Get_Configuration with delay
        /// </summary>
        /// <param name="incoming_data_timer_interval">Interval time between set configuration in ms</param>
        public void Set_incoming_timer_interval(int incoming_data_timer_interval)
        {
           // Disabling before setting Interval restarts the count from the new value. This also
           // enables the timer while closed; ticks then return early.
           Remote_client_pull_data_timer.Enabled = false;
           Remote_client_pull_data_timer.Interval = incoming_data_timer_interval;
           Remote_client_pull_data_timer.Enabled = true;
        }

        /// <summary>
        /// Get current incoming set time
        /// </summary>
        /// <returns></returns>
        public double Get_incoming_timer_interval() {
            // The interval is in milliseconds, returned as a double because that is the Timer's
            // Interval type.
            return Remote_client_pull_data_timer.Interval;
        }

        /// <summary>
        /// Get current HTTP server type
        /// </summary>
        /// <returns></returns>

        public int Get_http_server_type()
        {
            return Http_server_type;
        }
        #endregion




    }
}
