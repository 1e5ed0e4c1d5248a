using System;
using System.Windows.Forms;

namespace ValvoVan
{
    public class DEFINES

    {
        public const int MAX_USB_PACKET_SIZE = 400;
        public const int BELDEVIO_OCT_VID = 0xffff;
        public const int BELDEVIO_OCT_PID = 0x0133;
        public const Int32 USB_COMMAND_TIMEOUT = 1000;
    }

    public class VID_PID_SET_CLASS
    {
        public Int32 VID;
        public Int32 PID;
        public Guid GUID;
        public string Description;
        public USB_DEVICE_ID DeviceID;

        public VID_PID_SET_CLASS(Int32 NewVID, Int32 NewPID, string NewDescription, Guid NewGUID, USB_DEVICE_ID NewDeviceID)
        {
            VID = NewVID;
            PID = NewPID;
            Description = NewDescription;
            GUID = NewGUID;
            DeviceID = NewDeviceID;
        }
        /// <summary>
        /// GUID and DeviceID keep their default values with this constructor.
        /// </summary>
        public VID_PID_SET_CLASS()
        {
            VID = 0;
            PID = 0;
            Description = "Unknown";
        }
    }

    public class CommandHeaderType
    {
        /// <summary>
        /// Twelve 32-bit fields of 4 bytes each, 48 bytes.
        /// </summary>
        public const int COMMAND_HEADER_SIZE_BYTES = 4 * 12;
        public UInt32 u32_CommandChecksum; /// this is the sum of the command with this set to zero. So we want to zero before calculating for setting. 
        public UInt32 u32_DataSize;        /// the number of attributes attached to the struct. Only valid for uint32_t type attributes. Strings must include their size.
        public UInt32 u32_Command;         /// The command that is to be executed
        public UInt32 u32_Destination;    /// The ultimate destination of the command (engine vs pim)
        public UInt32 u32_CommandNumber;   /// The number of this current command out of some larger series of commands.
        public UInt32 u32_Error;
        public UInt32 u32_Data1;           /// These are spots where we can stick generic data if we like to pass
        public UInt32 u32_Data2;
        public UInt32 u32_Data3;
        public UInt32 u32_Data4;
        public UInt32 u32_Data5;
        public UInt32 u32_Data6;
    }

    public class PacketHeaderType
    {
        /// <summary>
        /// Three 32-bit fields, 12 bytes.
        /// </summary>
        public const int PACKET_HEADER_SIZE_BYTES = 3 * 4;
        public UInt32 u32_DataBytes;	/// the number of data bytes actually in the packet not including the header data size
        public UInt32 u32_StartIndex;	/// only used on download to PIM.
        public UInt32 u32_Checksum;	/// only used on download to PIM.
    }

    /// <summary>
    /// This struct is send as the first 16 bytes sent over the sockets.
    /// It prepares the server for reassembly of the data before sending
    /// It also directs whether the data is a command or an event
    /// The last filed is for the server only so it knows when it has downloaded everything
    /// </summary>
    public class SyncHeaderType
    {
        /// <summary>
        /// Four 32-bit fields, 16 bytes.
        /// </summary>
        public const int SYNC_HEADER_SIZE_BYTES = 4 * 4;
        public UInt32 u32_LastPacketNum;	/// index num of the last packet, only used for splitting downloads, ignored otherwise
        public UInt32 u32_BytesRecieved;	/// the number of bytes actually in the download. Should equal commandbytesize at the end 
        public UInt32 u32_CommandSize;	/// 	the size in bytes of the command passed with this header
        public UInt32 u32_Error;
    }

    public class PIMEventType // this is not a serializable struct because of the string
    {
        public const int EVENT_STRING_SIZE = 200;
        /// <summary>
        /// Eleven 32-bit fields (44 bytes) plus the 200-byte string field, 244 bytes.
        /// </summary>
        public const int PIM_EVENT_SIZE_BYTES = 4 * 11 + EVENT_STRING_SIZE;
        public UInt32 u32_Checksum;
        public UInt32 u32_EventType;
        public UInt32 u32_EventCode;
        public UInt32 u32_Error;
        public UInt32 u32_EventData1;
        public UInt32 u32_EventData2;
        public UInt32 u32_EventData3;
        public UInt32 u32_EventData4;
        public UInt32 u32_EventData5;
        public UInt32 u32_EventData6;
        public UInt32 u32_StringSize;
        public String str_EventString;
    };

    public class SocketConnectStateClass
    {
        public Boolean EventSocketConnected = false;
        public Boolean CommandSocketConnected = false;
    }

    public class PIMStateClass
    {
        public Boolean Connected = false;
        public Boolean RequestImageOn = false;
        public Boolean ErrorsArePresent = false;
        public Boolean JoggingComplete = false;
        public Boolean Sweeping = false;
        public Boolean LightSourceOn = false;
        public Boolean PointingSourceOn = false;
        public UInt32 NumberOfErrorsPresent = 0;
        public UInt32 VDLMotorMode = 1;
        public float VDLPosition = 0;
        public UInt32 NumHeartbeats = 0;
        public Boolean EngineConnected = false;
        public Boolean CatheterConnected = false;
        public UInt32 FrameCount = 0;
        public TECState TEC1State = TECState.TEC_NOT_INSTALLED;
        public TECState TEC2State = TECState.TEC_NOT_INSTALLED;
        public UInt32 EngineUptime = 0;
        public UInt32 HandpieceUptime = 0;
        public Boolean EngineIOUpdated = false;
        public HEARTBEAT_VERSION HeartbeatVersion = HEARTBEAT_VERSION.HEARTBEAT_NONE;
    }

    public class BoardConfigClass
    {
        public UInt32 BoardConfigVersion = 0;
        public UInt32 BoardType = 0;
        public UInt32 BoardVersion = 0;
        public UInt32 Data1 = 0;
        public UInt32 Data2 = 0;
        public UInt32 Data3 = 0;
        public UInt32 Data4 = 0;
        public UInt32 Data5 = 0;
        public UInt32 Data6 = 0;
        public string SerialNum = "";
    }
}
