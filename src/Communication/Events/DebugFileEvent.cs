/*
 * Collects the output of a debug file analysis into standard, special and undefined entries plus
 * fixed and unfixed debug lists; the parameterless constructor only prepares empty lists that the
 * producer fills afterwards.
 */
using System.Collections.Generic;

namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "DebugFileAnalize" event.
    /// </summary>
    public class DebugFileAnalizeEvent : BaseEventArgs
    {
        public List<string> Fixed_debugs;
        public List<string> Unfixed_debugs;
        public List<GlobalVariables.DebugFileDataType> Standard_debug_file_data;
        public List<GlobalVariables.DebugFileDataType> Special_debug_file_data;
        public List<GlobalVariables.DateTimeStringPair> Undefined_debug_file_data;
        /// <summary>
        /// All five lists start empty rather than null, so code reading an event with no findings
        /// can iterate them without null checks.
        /// </summary>
        public DebugFileAnalizeEvent()
        {
            Standard_debug_file_data = new List<GlobalVariables.DebugFileDataType>();
            Special_debug_file_data = new List<GlobalVariables.DebugFileDataType>();
            Undefined_debug_file_data = new List<GlobalVariables.DateTimeStringPair>();
            Fixed_debugs = new List<string>();
            Unfixed_debugs = new List<string>();


        }
    }
}
