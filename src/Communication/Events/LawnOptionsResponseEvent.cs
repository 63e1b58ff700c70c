/*
 * Event arguments for a lawn options result, carrying a System.Data DataTable together with two
 * separate info objects, one of them labelled alternative.
 */
using System.Data;

namespace Server.Events
{
    /// <summary>
    /// Class which is result "LawnOptions" event.
    /// </summary>
    public class LawnOptionsResponseEvent :BaseEventArgs
    {
        public DataTable Lawn_options_table;
        public GlobalVariables.LawnOptionsInfo Lawn_options_info;
        public GlobalVariables.LawnOptionsAlternativeInfo Lawn_options_alternative_info;
        /// <summary>
        /// All three values are stored as passed with no null checks, so receivers get exactly what
        /// the publisher provided.
        /// </summary>
        public LawnOptionsResponseEvent(DataTable lawn_options_table, GlobalVariables.LawnOptionsInfo lawn_options_info, GlobalVariables.LawnOptionsAlternativeInfo lawn_options_alternative_info)
        {
            Lawn_options_table = lawn_options_table;
            Lawn_options_info = lawn_options_info;
            Lawn_options_alternative_info = lawn_options_alternative_info;
        }

    }    
}
