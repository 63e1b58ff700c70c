using System.Collections.Generic;
using System.Data;

namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "ServerSetting" event.
    /// </summary>
    public class ServerSettingEvent : BaseEventArgs
    {
        /// <summary>
        /// The constructor never sets Server_com_ports, so it stays null until assigned directly.
        /// </summary>
        public List<string> Server_com_ports;
        public List<GlobalVariables.SoftwareVerions> Software_verions_table;
        public DataTable Row_table;

        /// <summary>
        /// Check what is the current connection type( serial port or bluetooth).
        /// </summary>
        public GlobalVariables.ConnectionType? Connection_type;
        public List<string> Ble_devices;
        /// <summary>
        /// Every argument is optional, so an event may carry any subset. A null Connection_type
        /// means none was given; no default type is chosen.
        /// </summary>
        public ServerSettingEvent(DataTable row_table = null, List<GlobalVariables.SoftwareVerions> software_verions_table = null, GlobalVariables.ConnectionType? connection_type = null, List<string> ble_devices = null)
        {
            Row_table = row_table;
            Software_verions_table = software_verions_table;
            Connection_type = connection_type;
            Ble_devices = ble_devices;

        }
    }    
}
