namespace ValvoVan
{
    /// <summary>
    /// Field order mirrors the event layout in bytes, because the checksum covers every byte after
    /// u32_Checksum. Reordering fields breaks that correspondence.
    /// </summary>
    public class PIMEventType
	{
        /// <summary>
        /// Fixed byte capacity reserved for the event text within the event record.
        /// </summary>
        public const int EVENT_STRING_SIZE = 200;
        /// <summary>
        /// 244 bytes is the full event: eleven 4-byte uint fields (44 bytes) followed by
        /// EVENT_STRING_SIZE (200) bytes of text. Changing either constant means changing the
        /// other.
        /// </summary>
        public const int PIM_EVENT_SIZE_BYTES = 244;

        /// <summary>
		/// XOR checksum of every byte in the 
		/// structure that follows this member 
		/// variable
		/// </summary>
		public uint  u32_Checksum ;

        /// <summary>
		/// The event type specifies how this 
		/// event should be handled and 
		/// if it needs to be shared among other 
		/// nodes in the OCT system.
		/// </summary>
        public uint u32_EventType ;

		/// <summary>
		/// The event code is a code unique 
		/// to a specific component or subsystem 
		/// in the OCT node.  It cannot be 
		/// unique to the entire OCT system.
		/// </summary>
		public uint u32_EventCode ;

		/// <summary>
		/// Information about the error occured.
		/// For some information specified in 
		/// EventString.
		/// </summary>
		public uint u32_Error ;

		/// <summary>
		/// The 1st set of data stored in the 
		/// event.
		/// </summary>
		public uint u32_EventData1 ;

		/// <summary>
		/// The 2nd set of data stored in the 
		/// event.
		/// </summary>
		public uint u32_EventData2 ;

		/// <summary>
		/// The 3rd set of data stored in the 
		/// event.
		/// </summary>
		public uint u32_EventData3 ;

		/// <summary>
		/// The 4th set of data stored in the 
		/// event.
		/// </summary>
		public uint u32_EventData4 ;

		/// <summary>
		/// The 5th set of data stored in the 
		/// event.
		/// </summary>
		public uint u32_EventData5;

		/// <summary>
		/// The 6th set of data stored in the 
		/// event.
		/// </summary>
        public uint u32_EventData6;

		/// <summary>
		/// Size of the EventString in bytes
		/// </summary>
		public uint u32_StringSize ;

		/// <summary>
		/// A string containing the event and 
		/// the data stored with it.
		/// </summary>
		public string str_EventString ;
	}
}
