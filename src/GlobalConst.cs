namespace Server
{
    /// <summary>Frame constants of the robot link, named after the values in GlobalVariables and CommunicationType</summary>
    public static class GlobalConst
    {
        public const int READ_BUFFER_SIZE = CommunicationType.COM_INCOMING_BUFFER_BYTES_NUMBER_MAX;

        public enum ApiType { Rc = GlobalVariables.API_MSG_TYPE_UART }

        public enum HeaderBytes { Soc = GlobalVariables.API_MSG_PREAMBLE }

        public enum DecoderStates : byte { Seeking_cc, Soc_found, Length_found, Collect_packet }
    }
}
