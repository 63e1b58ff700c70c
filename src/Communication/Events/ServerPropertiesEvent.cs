/*
 * Event arguments for server property updates; only the test type list is required and every other
 * value is optional, so one class can report table contents, connection status, offline mode or
 * download progress on its own.
 */
using System.Collections.Generic;

namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "ServerProperties" event.
    /// </summary>
    public class ServerPropertiesEvent : BaseEventArgs
    {
        public List<GlobalVariables.TestType> Tests_type_table;
        public List<GlobalVariables.SoftwareVerions> Software_verions_table;
        public string Message;
        /// <summary>
        /// These nullable values stay null when not passed, letting receivers tell "not reported"
        /// apart from an explicit false or zero.
        /// </summary>
        public bool? Remote_server_connection;
        public bool? Work_offline;
        public bool? Download_files;
        public int?  Download_files_count;
        public bool Is_table_update;
        public string Test_connection_messages;
        /// <summary>
        /// Is_table_update comes last and defaults to false, so a caller sets it by naming it or by
        /// supplying every earlier argument.
        /// </summary>
        public ServerPropertiesEvent(List<GlobalVariables.TestType> tests_type, List<GlobalVariables.SoftwareVerions> software_verions_table = null, string message = null, bool? remote_server_connection = null, bool? work_offline = null,
                                    bool? download_files = null, int? download_files_count =null, string test_connection_messages = null, bool is_table_update = false)
        {
            Tests_type_table = tests_type;
            Software_verions_table = software_verions_table;
            Message = message;
            Remote_server_connection = remote_server_connection;
            Work_offline = work_offline;
            Download_files = download_files;
            Download_files_count = download_files_count;
            Test_connection_messages = test_connection_messages;
            Is_table_update = is_table_update;
        }
    }
}
