namespace ValvoVan
{
    public class DEFINES
    {
        //MAX Standard requires a packet size of 512 or smaller
        public const int MAX_USB_PACKET_SIZE = 400;
        public const int BELDEVIO_OCT_VID = 0xFFFF;
        public const int BELDEVIO_OCT_PID = 0x133;
        /// <summary>
        /// Timeout for a single USB command. The unit is not stated here, so check the caller
        /// before changing the value.
        /// </summary>
        public const int USB_COMMAND_TIMEOUT = 1000;


    }
}
