/*
 * Event arguments for a ROM CRC test: a pass flag, the integer CRC result, a message and a flag
 * for whether the result was received.
 */
using System.Windows;
namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "RomCrcTest" event.
    /// </summary>
    public class RomCrcTestEvent : BaseEventArgs
    {
        public int Rom_crc_result;
        public bool Pass;
        public string Message;
        public bool Crc_result_recived;
        /// <summary>
        /// Omitted trailing arguments leave Crc_result_recived false.
        /// </summary>
        public RomCrcTestEvent(bool pass, int rom_crc_result, string message = "", bool crc_result_recived =false)
        {
            Rom_crc_result = rom_crc_result;
            Pass = pass;
            Message = message;
            Crc_result_recived = crc_result_recived;
        }
    }
}
