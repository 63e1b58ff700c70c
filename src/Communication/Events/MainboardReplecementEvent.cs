/*
 * Event arguments for a mainboard replacement step: a message plus two flags, one saying a
 * software update is needed and one saying it failed.
 */
namespace Server.Events
{
   public class MainboardReplecementEvent : BaseEventArgs
    {
        public string Message;
        public bool Software_update_fail;
        public bool Need_software_update;
        public MainboardReplecementEvent(string message, bool software_update_fail, bool need_software_update)
        {
            Message = message;
            Software_update_fail = software_update_fail;
            Need_software_update = need_software_update;
        }
    }
}
