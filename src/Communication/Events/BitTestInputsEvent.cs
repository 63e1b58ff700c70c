/*
 * Event arguments pairing a list of input names with a list of input values; the constructor
 * stores both lists as given.
 */
using System.Collections.Generic;

namespace Server.Events
{
    public class BitTestInputsEvent : BaseEventArgs
    {
        public List<string> Input_names;
        public List<string> Input_values;

        public BitTestInputsEvent(List<string> input_names, List<string> input_values)
        {
            Input_names = input_names;
            Input_values = input_values;

        }
    }
}
