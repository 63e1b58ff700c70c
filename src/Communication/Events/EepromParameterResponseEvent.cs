namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "EepromParameterResponse" event.
    /// </summary>
    public class EepromParameterResponseEvent : BaseEventArgs
    {
      
        public int Param_index;
        public int Param_value;
        public string Param_name;
        /// <summary>
        /// Holds a single parameter. Index, value and name are stored as given, with no range or
        /// null checks.
        /// </summary>
        public EepromParameterResponseEvent(int param_index, int param_value, string param_name)
        {
            Param_index = param_index;
            Param_value = param_value;
            Param_name = param_name;        
        }
    }
}
