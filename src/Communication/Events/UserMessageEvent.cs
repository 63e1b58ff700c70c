namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "UserMessage" event.
    /// </summary>
    public class UserMessageEvent : BaseEventArgs
    {
        public string Header;
        public string Message;
        public string Image_path;
        /// <summary>
        /// Image_path defaults to null, so a message without an image needs only a header and text.
        /// </summary>
        public UserMessageEvent(string header, string message, string image_path = null)
        {
            Header = header;
            Message = message;
            Image_path = image_path;
        }
    }
}
