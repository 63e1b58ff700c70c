using System.Collections.Generic;
using System.Linq;
using Server.Properties;
using System.IO.Ports;
using System.Threading;
using Server.Interfaces;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace Server
{
    /// <summary>
    /// Base for every transport behind ICommunicationType. Subclasses must implement the abstract
    /// port operations. The RS232, DFU and HTTP hooks below default to doing nothing, so a
    /// transport overrides only the ones it supports.
    /// </summary>
    public abstract class CommunicationType : ICommunicationType
    {
        /// <summary>
        /// A transport sets this each time it stores incoming bytes, so a waiting reader can wake.
        /// An AutoResetEvent releases one waiter per Set and then resets itself.
        /// </summary>
        public System.Threading.AutoResetEvent Incoming_byte_auto_reset_event;

        #region Abstract methods

        // Close the communication port
        public abstract bool Close([CallerMemberName]string caller_name = null);
        // Open the communication port
        public abstract bool Open(int max_connection_retry = MAX_CONNECTION_RETRY, bool send_user_message = false);
        // Write bytes to communication port
        public abstract bool Write(byte[] packet_to_send, int offset, int count);
        // Is the buffer empty
        public abstract bool Is_buffer_empty();
        // Read all from incoming in the buffer
        public abstract byte[] Read_all();
        // Read the first byte from incoming in the buffer end delete it
        public abstract byte Read_byte();
        // Clear incoming buffer
        public abstract void Discard_in_buffer();
        // Number of bytes in incoming buffer
        public abstract int Bytes_to_read();
        // Is communication opened
        public abstract bool Is_open();
        // Opens communication buffer
        public abstract bool Try_open();

        #endregion

        #region Parameters

        /// <summary>
        /// Size of Incomming_buffer in bytes. It is also the wrap point for
        /// Receive_buffer_cyclic_index, which stays in 0..1023.
        /// </summary>
        public const int COM_INCOMING_BUFFER_BYTES_NUMBER_MAX = 1024;
        //Used for waiting between Get_Configuration3() to the next packet receiving
        public int Robot_get_configuration_wait_time;

        // Number of maximum connection retries
        private const int MAX_CONNECTION_RETRY = 5;

        //RS232 comunication port
        public int Receive_buffer_cyclic_index;
        /// <summary>
        /// The subclass allocates this; the base class leaves it null.
        /// </summary>
        public byte[] Incomming_buffer;
        /// <summary>
        /// Typed as object so each transport can keep its own port handle here.
        /// </summary>
        public object Communication_port;

        #endregion

        /// <summary>
        /// Construcor
        /// </summary>
        public CommunicationType()
        {
        }

        #region Enable signals
        /// <summary>
        /// --For RS232 comunication only.
        /// Enable or disable DTR signal.
        /// </summary>
        /// <param name="status">True/False</param>
        public virtual void Dtr_enable(bool status)
        {
        }

        #endregion

        #region Port definitions

        /// <summary>
        /// --For RS232 comunication only.
        /// Update port name.
        /// </summary>
        /// <param name="port_name">COM7 untill COM1</param>
        public virtual void Update_port_name(string port_name)
        {
        }

        /// <summary>
        /// --For RS232 comunication only.
        /// Update port parameters. for STM this is the RS232 to use
        /// </summary>
        /// <param name="port_name">COM7 untill COM1</param>
        /// <param name="baud_rate">Port srial baud rate</param>
        /// <returns></returns>
        public virtual bool Update_port_parameters(string port_name, int baud_rate)
        {
            // The default returns false so callers can tell that the transport does not support
            // this overload.
            return false;
        }

        /// <summary>
        /// -- For segot config usage
        /// Update comports paremeters.
        /// </summary>
        /// <param name="port_name">COM7 untill COM1</param>
        /// <param name="device_type">Torque or Hall</param>
        /// <param name="robot_type">Robot type</param>
        /// <returns></returns>
        public virtual bool Update_port_parameters(string port_name, GlobalVariables.DeviceType device_type, GlobalVariables.RobotType robot_type)
        {
            return false;
        }

        /// <summary>
        /// Http Client communication setting
        /// </summary>
        /// <param name="serial_number">Robot serial number</param>
        /// <param name="station_name">CRM Robot station in CRM</param>
        /// <param name="session_id">Saved session id, if any</param>
        /// <param name="is_Remote_robotool_mode">For CRM or for the app</param>
        /// <returns></returns>
        public virtual bool Update_port_parameters(string serial_number, string station_name, int session_id, bool is_Remote_robotool_mode)
        {
            return false;
        }

        /// <summary>
        /// Load COMPORT lock list
        /// </summary>
        /// <param name="comport_name">port name. eg. COM6</param>
        public virtual void Add_new_locked_comport(string comport_name)
        {
        }

        /// <summary>
        /// Get current port name
        /// </summary>
        /// <returns>port name. eg. COM6</returns>
        public virtual string Get_port_name()
        {
            // Returns an empty string, not null, when the transport has no port name.
            return string.Empty;
        }

        /// <summary>
        /// Get COM port lists
        /// </summary>
        /// <returns></returns>
        public virtual List<string> Get_ports_name()
        {
            return new List<string>();
        }

        /// <summary>
        /// For DFU
        /// </summary>
        /// <returns></returns>
        public virtual List<string> Get_available_port_names()
        {
            // Returns null, unlike Get_ports_name, which returns an empty list. Callers must check
            // for null.
            return null;
        }
        #endregion
        /// <summary>
        /// Does nothing by default.
        /// </summary>
        public virtual void Connect(string robot_name)
        { 
        }
    }
}
