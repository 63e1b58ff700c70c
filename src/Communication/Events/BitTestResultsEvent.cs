/*
 * Event arguments for a bit test result: output names and values as given plus a pass flag, with
 * error and warning lists that start empty for later filling.
 */
using System.Collections.Generic;

namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "BitTestResults" event.
    /// </summary>
    public class BitTestResultsEvent : BaseEventArgs
    {
        public List<string> Output_names;
        public List<string> Output_values;
        public List<string> Errors_messages;
        public List<string> Warnings_messages;
        public bool Test_pass;
        public BitTestResultsEvent(List<string> output_names, List<string> output_values, bool  test_pass)
        {
            Output_names = output_names;
            Output_values = output_values;
            // Created here rather than passed in, so both message lists are never null after
            // construction and can be added to directly.
            Errors_messages = new List<string>();
            Warnings_messages = new List<string>();
            Test_pass = test_pass;

        }
    }
}
