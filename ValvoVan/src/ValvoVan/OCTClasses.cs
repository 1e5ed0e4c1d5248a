using System;
using System.Linq;
using System.Windows.Forms;

namespace ValvoVan
{
    /// <summary>
    /// The header used to transmit a single command.
    /// </summary>
    public class CommandHeaderType
    {
        /// <summary>
        /// 48 bytes equals the twelve uint fields below at 4 bytes each. Adding, removing or
        /// resizing a field changes this total, so the constant must be updated with it.
        /// </summary>
        public const int COMMAND_HEADER_SIZE_BYTES = 48;
        /// <summary>
        /// Checksum for the header
        /// </summary>
        public uint u32_CommandChecksum;
        /// <summary>
        /// Number of bytes in the data portion of the packet.
        /// </summary>
        public uint u32_DataSize;
        /// <summary>
        /// Code identifing the command that was sent
        /// </summary>
        public uint u32_Command;

        /// <summary>
        /// Unused destination parameter.  Set to zero.
        /// </summary>
        public uint u32_Destination;/* Set to zero for now */
        /// <summary>
        /// Command number. Should match response. Not used currently.
        /// </summary>
        public uint u32_CommandNumber;
        /// <summary>
        /// Our API does not set this. Response will set to error code if faulty command was sent.
        /// </summary>
        public uint u32_Error;
        /// <summary>
        /// Data field for command. Meaning is unique to each command.
        /// </summary>
        public uint u32_Data1;
        /// <summary>
        /// Data field for command. Meaning is unique to each command.
        /// </summary>
        public uint u32_Data2;
        /// <summary>
        /// Data field for command. Meaning is unique to each command.
        /// </summary>
        public uint u32_Data3;
        /// <summary>
        /// Data field for command. Meaning is unique to each command.
        /// </summary>
        public uint u32_Data4;
        /// <summary>
        /// Data field for command. Meaning is unique to each command.
        /// </summary>
        public uint u32_Data5;
        /// <summary>
        /// Data field for command. Meaning is unique to each command.
        /// </summary>
        public uint u32_Data6;
    };

    /// <summary>
    /// Header of each packet that is part of a transaction.
    /// </summary>
    public class PacketHeaderType
    {
        /// <summary>
        /// 12 bytes equals three uint fields at 4 bytes each. Keep this constant in step with the
        /// fields.
        /// </summary>
        public const int PACKET_HEADER_SIZE_BYTES = 12;
        /// <summary>
        /// Count of bytes in data portion of packet
        /// </summary>
        public uint u32_DataBytes;
        /// <summary>
        /// Index of first byte in packet with respect to first byte in command
        /// </summary>
        public uint u32_StartIndex;    /* This lets the pc know where this packet goes in the RxBuffer */
        /// <summary>
        /// Checksum covering header and bytes in data portion of packet.
        /// </summary>
        public uint u32_Checksum;
    };

    /// <summary>
    /// Special packet sent after final packet of command to make sure the response doesn't start before the command is finished. 
    /// </summary>
    public class SyncHeaderType
    {
        /// <summary>
        /// 16 bytes equals four uint fields at 4 bytes each. Keep this constant in step with the
        /// fields.
        /// </summary>
        public const int SYNC_HEADER_SIZE_BYTES = 16;
        /// <summary>
        /// Index of last packet, which should be the same as the total number of packets.
        /// </summary>
        public uint u32_LastPacketNum;
        /// <summary>
        /// Usually matches command size
       /// </summary>
        public uint u32_BytesRecieved;
        /// <summary>
        /// Count of bytes in the full command, used on the receiving ude to reassemble the entire command for processing.
        /// </summary>
        public uint u32_CommandSize;
        /// <summary>
        /// API does not set this. Response will set error field to indicate an error it encounters (USB timout, checksum error, etc)
        /// </summary>
        public uint u32_Error;      /* Set if there was an error on the target */
    }

    /// <summary>
    /// Each board can return multiple event structures that indicate errors, events, or debug information.
    /// </summary>
    public class DAQEventType
    {
        /// <summary>
        /// Fixed byte length reserved for the event string, whatever the length of the text it
        /// holds. u32_StringSize carries the size of the string field.
        /// </summary>
        public const int EVENT_STRING_SIZE = 200;
        /// <summary>
        /// 244 bytes is eleven uint fields (44 bytes) plus the fixed EVENT_STRING_SIZE of 200 bytes
        /// reserved for str_EventString. A change to either part changes this total.
        /// </summary>
        public const int DAQ_EVENT_SIZE_BYTES = 244;
        /// <summary>
        /// Packet checksum, not used
        /// </summary>
        public uint u32_Checksum;
        /// <summary>
        /// Identifier of event type. Defined in DAQ_EVENT_TYPES
        /// </summary>
        public uint u32_EventType;
        /// <summary>
        /// Code identiying the event type. Defined in DAQ_EVENT_TYPES, and most are in Host_Error_Codes as well.
        /// </summary>
        public uint u32_EventCode;
        /// <summary>
        /// If Event type is an error, this will contain the error code, otherwise zero.
        /// </summary>
        public uint u32_Error;/* System error code for a hardware or software failure */

        /// <summary>
        /// Data field, meaning is specific to EventType
        /// </summary>
        public uint u32_EventData1;
        /// <summary>
        /// Data field, meaning is specific to EventType
        /// </summary>
        public uint u32_EventData2;
        /// <summary>
        /// Data field, meaning is specific to EventType
        /// </summary>
        public uint u32_EventData3;
        /// <summary>
        /// Data field, meaning is specific to EventType
        /// </summary>
        public uint u32_EventData4;
        /// <summary>
        /// Data field, meaning is specific to EventType
        /// </summary>
        public uint u32_EventData5;
        /// <summary>
        /// Data field, meaning is specific to EventType
        /// </summary>
        public uint u32_EventData6;
        /// <summary>
        /// Size of Event String field
        /// </summary>
        public uint u32_StringSize;
        /// <summary>
        /// Optional event string for debugging
        /// </summary>
        public string str_EventString;
    };

    /// <summary>
    /// Connection flags for the two channels, event and command. Both start false until a
    /// connection is made.
    /// </summary>
    public class SocketConnectStateClass
    {
        public bool EventSocketConnected = false;
        public bool CommandSocketConnected = false;
    }

    /// <summary>
    /// Snapshot of the device state. The defaults describe a device that is not connected: every
    /// flag false, every counter zero and no heartbeat version.
    /// </summary>
    public class DAQStateClass
    {
        public bool Connected = false;
        public bool RequestImageOn = false;
        public bool ErrorsArePresent = false;
        public bool JoggingComplete = false;
        public bool Sweeping = false;
        public bool LightSourceOn = false;
        public bool PointingSourceOn = false;
        public uint NumberOfErrorsPresent = 0;
        /// <summary>
        /// Holds one of the OCT_STEPPER_MOTOR_STATES values as a raw uint. It starts at IDLE (1),
        /// because zero is not a defined motor state.
        /// </summary>
        public uint VDLMotorMode = (uint)OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IDLE;
        public float VDLPosition = 0;
        public uint NumHeartbeats = 0;
        public bool EngineConnected = false;
        public bool CatheterConnected = false;
        public uint FrameCount = 0;
        /// <summary>
        /// Both TECs default to not installed, so a TEC is treated as absent until the device
        /// reports otherwise.
        /// </summary>
        public TECState TEC1State = TECState.TEC_NOT_INSTALLED;
        public TECState TEC2State = TECState.TEC_NOT_INSTALLED;
        public uint EngineUptime = 0;
        public uint HandpieceUptime = 0;
        public bool EngineIOUpdated = false;
        public HEARTBEAT_VERSION HeartbeatVersion = HEARTBEAT_VERSION.HEARTBEAT_NONE;
    }

    /// <summary>
    /// Board configuration record. SerialNum starts as an empty string rather than null, so it can
    /// be read before any configuration has been filled in.
    /// </summary>
    public class BoardConfigClass
    {
        public uint BoardConfigVersion = 0;
        public uint BoardType = 0;
        public uint BoardVersion = 0;
        public uint Data1 = 0;
        public uint Data2 = 0;
        public uint Data3 = 0;
        public uint Data4 = 0;
        public uint Data5 = 0;
        public uint Data6 = 0;
        public String SerialNum = "";
    }

    /// <summary>
    /// One entry of the board configuration list. A board type and version pair is given a readable
    /// configuration name.
    /// </summary>
    public class BoardConfigListClass
    {
        public uint BoardType = 0;
        public uint BoardVersion = 0;
        public String ConfigName = "";
    }


    /// <summary>
    /// Error codes shared by the PC side and the target. Each comment marks where a code is raised:
    /// "PC API Code" or "Target Code". Failure codes start at 1000 so they never collide with
    /// NO_ERROR (0). Every value must be unique and must match the target's definitions.
    /// </summary>
    public class Host_Error_Codes
    {
        /// <summary>
        /// No error has occurred
        /// </summary>
        public const int NO_ERROR = 0;

        /// <summary>
        /// Generic error indicating that the OCT device could not be read.
        /// PC API Code
        /// </summary>
        public const int ERROR_READING = 1000;

        /// <summary>
        /// Generic error indicating that an attempt to write to the OCT device failed
        /// PC API Code
        /// </summary>
        public const int ERROR_WRITING = 1001;

        /// <summary>
        /// Generic error indicating that the OCT device indicated in device settings is not present
        /// PC API Code
        /// </summary>
        public const int NO_DEVICE_PRESENT = 1002;

        /// <summary>
        /// Error occurred related to a checksum error. Either local calculated checksum versus received host checksum didn't coinside
        /// or the device calcualted checksum didn't agree with what was received
        /// Target Code
        /// </summary>
        public const int CHECKSUM_ERROR = 1003;

        /// <summary>
        /// Error occurred related to an expected USB packet to a target OCT device never arrived
        /// PC API Code
        /// </summary>
        public const int TOO_MANY_PACKET_TRIES = 1004;

        /// <summary>
        /// Error occurred processing an expected packet. 
        /// PC API Code
        /// </summary>
        public const int INTERNAL_DATA_ERROR = 1005;

        /// <summary>
        /// No scan settings have been defined.  Likely the ReadScanSettingsFile was not run prior to performaning a SetScanSettings command
        /// PC API Code
        /// </summary>
        public const int SCAN_SETTINGS_ARE_EMPTY = 1006;

        /// <summary>
        /// Generic error indicating that a file could not be found or could not be read properly
        /// PC API Code
        /// </summary>
        public const int ERROR_READING_SCAN_SETTINGS = 1007;

        /// <summary>
        /// Generic error indicating that a file could not be found or could not be written properly
        /// PC API Code
        /// </summary>
        public const int ERROR_WRITING_SCAN_SETTINGS = 1008;

        /// <summary>
        /// Generic error indicating that a file could not be found or could not be written properly
        /// Target Code
        /// </summary>
        public const int ERROR_SAVING_DAC_FILE = 1009;
        /// <summary>
        /// These codes continue the same numbering without a gap. New codes should take the next
        /// free value rather than reuse one.
        /// </summary>
        public const int ERROR_READING_DAC_FILE = 1010;
        public const int ERROR_WRITING_FPGA_SETTINGS = 1011;
        public const int ERROR_READING_FPGA_SETTINGS = 1012;
        public const int ERROR_WRITING_DAQ_SETTINGS = 1013;
        public const int ERROR_READING_DAQ_SETTINGS = 1014;
        public const int ERROR_WRITING_HANDPIECE_SETTINGS = 1015;
        public const int ERROR_READING_HANDPIECE_SETTINGS = 1016;

        /// <summary>
        /// Settings information from the last readsettings file operation is not defined
        /// </summary>
        public const int FPGA_SETTINGS_ARE_EMPTY = 1017;
        /// <summary>
        /// Same meaning as FPGA_SETTINGS_ARE_EMPTY, applied to the DAQ settings. The next code
        /// applies it to the handpiece settings.
        /// </summary>
        public const int DAQ_SETTINGS_ARE_EMPTY = 1018;
        public const int HANDPIECE_SETTINGS_ARE_EMPTY = 1019;

        /// <summary>
        /// Generic error indicating that a tcp read failed
        /// PC API Code
        /// </summary>
        public const int TCP_READ_ERROR = 1020;
        /// <summary>
        /// Generic error indicating that a tcp write failed
        /// PC API Code
        /// </summary>
        public const int TCP_WRITE_ERROR = 1021;
        /// <summary>
        /// Generic error indicating that a tcp connection attempt failed
        /// PC API Code
        /// </summary>
        public const int TCP_CONNECT_ERROR = 1022;
        /// <summary>
        /// Generic error indicating that a tcp event channel failed or was lost
        /// PC API Code
        /// </summary>
        public const int TCP_EVENT_SOCKET_ERROR = 1023;
        /// <summary>
        /// Can't connect to Engine from DAQ for heartbeat checking
        /// Target Code
        /// </summary>
        public const int ERROR_CONNECTING_TO_DEVICE_FOR_HEARTBEAT = 1024;

        /// <summary>
        /// Read timed out while trying to read from Engine to DAQ via RS232
        /// Target Code
        /// </summary>
        public const int ERROR_READING_RS232 = 1025;

        /// <summary>
        /// This board doesn't understand the command - probably setup for incorrect board type or old software
        /// Target Code
        /// </summary>
        public const int BOARD_DOES_NOT_SUPPORT_THIS_COMMAND = 1026;
        /// <summary>
        /// The fpga data file could not be read and is missing or corrupt.  This could be due to an earlier write error
        /// PC API Code
        /// </summary>
        public const int ERROR_READING_FPGA_DATA_FILE = 1027;

        /// <summary>
        /// Incoming tcp data is wrong number of bytes
        /// Target Code
        /// </summary>
        public const int ERROR_STRUCTURE_SIZE_DOES_NOT_MATCH = 1028;
        /// <summary>
        /// Outgoing data is too large for the buffer for tcp and/or usb
        /// PC API Code
        /// </summary>
        public const int ERROR_DATA_SIZE_TOO_BIG = 1029;
        /// <summary>
        /// Firmware file read from disk has no data in it, may be corrupt
        /// </summary>
        public const int ERROR_FIRMWARE_IS_EMPTY = 1030;
        /// <summary>
        /// Cannot write to usb device.  Possibly device disconnection
        /// PC API Code
        /// </summary>
        public const int ERROR_USB_WRITE_ERROR = 1031;
        /// <summary>
        /// Cannot read from a usb device.  Possibly device disconnection
        /// PC API Code
        /// </summary>
        public const int ERROR_USB_READ_ERROR = 1032;
        /// <summary>
        /// Failed to start an asynchronous usb read
        /// PC API Code
        /// </summary>
        public const int ERROR_USB_READ_INIT = 1033;
        /// <summary>
        /// Failed to start an asynchronous usb write
        /// PC API Code
        /// </summary>
        public const int ERROR_USB_WRITE_INIT = 1034;
        /// <summary>
        /// Request for windows to register for device connect/disconnect events failed
        /// PC API Code
        /// </summary>
        public const int ERROR_REGISTERING_FOR_DEVICE_NOTIFICATION = 1035;
        /// <summary>
        /// The filestream that should've been valid on a usb write was null
        /// PC API Code
        /// </summary>
        public const int ERROR_USB_NULL_FILESTREAM = 1036;
        /// <summary>
        /// Generic usb read timedout
        /// PC API Code
        /// </summary>
        public const int ERROR_USB_READ_LEVEL_1_TIMEOUT = 1037;
        /// <summary>
        /// usb read timed out while waiting a completed transfer.  Level 2 requires user to answer messagebox to terminate
        /// PC API Code
        /// </summary>
        public const int ERROR_USB_READ_LEVEL_2_TIMEOUT = 1038;
    }

    /// <summary>
    /// Values placed in u32_Command. They are grouped by range: 1xx for common commands, 131-192
    /// for the DAQ, 2xx for the engine, 300-304 for the handpiece and 354+ for the catheter. The
    /// numbers must match what the target expects, so existing values must never be renumbered. The
    /// gaps in the sequence are not free slots unless the target confirms it.
    /// </summary>
    public class COMMAND_IDs
    {
        ///Common Commands
        public const uint GET_FW_VERSION = 100;
        public const uint LOAD_DAC = 101;
        public const uint RETURN_DAC = 102;
        public const uint START_SWEEP = 103;
        public const uint END_SWEEP = 104;
        public const uint LOAD_FIRMWARE = 105;
        public const uint GET_BUILD_DATE = 106;
        public const uint LOAD_SCAN_SETTINGS = 107;
        public const uint GET_SCAN_SETTINGS = 108;
        public const uint GET_ERROR_STRING = 109;
        public const uint GET_LOW_SPEED_AD = 110;
        public const uint WRITE_TO_DIAGNOSTIC = 111;
        public const uint GET_DIAGNOSTIC = 112;
        public const uint GET_USB_DATA = 113;
        public const uint SET_TIMER_ENABLE = 114;
        public const uint GET_TEC_STATE = 115;
        public const uint RESET_TEC = 116;
        public const uint SET_SERIAL_NUM = 117;
        public const uint GET_SERIAL_NUM = 118;
        public const uint PARK_FILTER = 119;
        public const uint GET_BOOT_ERRORS = 120;
        public const uint GET_SYSTEM_STATUS = 121;
        public const uint SW_RESET = 122;
        public const uint GET_SYSTEM_TYPE = 123;
        public const uint SET_LOW_SPEED_AD_POLLING = 124;
        public const uint ARE_OTHER_BOARDS_ATTACHED = 125;
        public const uint GET_NUMERICAL_FV_VERSION = 126;
        public const uint GET_DEBUG_TEXT = 127;
        public const uint CLEAR_DEBUG_TEXT = 128;

       ///DAQ Specific Commands
        public const uint GET_DAQ_SETTINGS = 131;
        public const uint SET_DAQ_SETTINGS = 132;
        public const uint MOVE_ABS_STEPPER_MOTOR = 133;
        public const uint MOVE_REL_STEPPER_MOTOR = 134;
        public const uint HOME_STEPPER_MOTOR = 135;
        public const uint GET_STEPPER_STATUS = 136;
        public const uint STOP_STEPPER = 137;
        public const uint READ_FPGA_REGISTER = 143;
        public const uint READ_FPGA_REGISTER_RANGE = 144;
        public const uint RESET_PHY = 145;
        public const uint LIGHT_SOURCE_CURRENT_ON = 146;
        public const uint LIGHT_SOURCE_CURRENT_OFF = 147;
        public const uint ERASE_NVRAM = 153;
        public const uint GET_BOARD_TEMP = 154;
        public const uint GET_PERFORMANCE_DATA = 155;
        public const uint ERASE_FLASH = 156;
        public const uint SET_PERFORMANCE_TRIGGER = 157;
        public const uint GET_PERFORMANCE_TRIGGER = 158;
        public const uint GET_LAST_EVENT = 159;
        public const uint GET_TEMPERATURE_HISTORY = 178;
        public const uint ENABLE_INTERBOARD_HEARTBEATS = 179;
        public const uint GET_BOARD_CONFIG = 180;
        public const uint SET_BOARD_CONFIG = 181;
        public const uint GET_BOARD_CONFIG_LIST = 182;
        public const uint SAVE_DAC_TO_FLASH = 183;
        public const uint GET_SAVE_DAC_STATUS = 184;
        public const uint SET_PART_NUM = 185;
        public const uint GET_PART_NUM = 186;
        public const uint SET_SWEEP_RATE = 187;
        public const uint GET_SWEEP_RATE = 188;
        public const uint GET_SWEEP_RATE_LIST = 189;
        public const uint GET_LASER_ON_TIME = 190;
        public const uint RESET_LASER_TIMER = 191;
        public const uint GET_WAVELENGTH_AT_SWEEP_TRIGGER = 192;
        ///Status, engine, named data and debug commands of the library (400-449)
        public const uint GET_SYSTEM_STATUS_GEN_2 = 400;
        public const uint GET_SYSTEM_ON_TIME = 401;
        public const uint SET_SYSTEM_ON_TIME = 402;
        public const uint RESET_SYSTEM_ON_TIME = 403;
        public const uint SET_LASER_ON_TIME = 404;
        public const uint GET_SYSTEM_INFO = 405;
        public const uint GET_LOW_SPEED_AD_STD_DEV = 406;
        public const uint GET_DEBUG_DATA = 407;
        public const uint SET_POINTING_LASER = 408;
        public const uint SET_CLOCK_DELAY = 409;
        public const uint GET_CLOCK_DELAY = 410;
        public const uint GET_WAVELENGTH_AT_END_TRIGGER = 411;
        public const uint GET_K_CLOCK_FSR = 412;
        public const uint SWITCH_CONFIGURATION = 413;
        public const uint GET_CONFIGURATION = 414;
        public const uint GET_LOADED_CONFIGURATIONS = 415;
        public const uint BYPASS_INTERLOCK = 416;
        public const uint GET_NAMED_DATA = 417;
        public const uint SET_NAMED_DATA = 418;
        public const uint CLEAR_NAMED_DATA_ENTRY = 419;
        public const uint CLEAR_ALL_NAMED_DATA = 420;
        public const uint GET_ALL_NAMED_DATA = 421;
        public const uint DEBUG_COMMAND = 422;
        public const uint PING = 423;

       ///Engine specific commands
        public const uint LOAD_FPGA = 201;
        public const uint RESET_FPGA = 202;
        public const uint GET_FPGA_SETTINGS = 203;
        public const uint SET_FPGA_SETTINGS = 204;
        public const uint GET_FPGA_IMAGE = 205;
        public const uint JUST_PROGRAM_FPGA = 206;
        public const uint GET_FPGA_REGISTERS = 207;
        public const uint SET_FPGA_REGISTER = 208;
        public const uint FPGA_ADC_ENABLE = 209;
        public const uint LOAD_FPGA_MULTISECTION = 210;
        public const uint GET_HOST_MAC_ADDR = 211;
        public const uint SET_HOST_MAC_ADDR = 212;
        public const uint SET_FPGA_DATA = 213;
        public const uint ENGINE_HEARTBEAT = 214;
        public const uint GET_CURRENT_ERRORS = 216;
        public const uint CLEAR_CURRENT_ERRORS = 217;
        public const uint SET_FPGA_CONFIG_TABLE = 220;
        public const uint GET_FPGA_CONFIG_TABLE = 221;
        public const uint RESET_SYSTEM_ERROR_STATE = 233;
        public const uint GET_SYSTEM_ERROR_STATES = 234;
        ///Gen 2 firmware download (DFU), Gen 2 FPGA configuration slots, DAQ register bits and PHY
        public const uint ENTER_DFU = 480;
        public const uint LEAVE_DFU = 481;
        public const uint ERASE_GEN2_FPGA_SLOT = 482;
        public const uint WRITE_GEN2_FPGA = 483;
        public const uint READ_GEN2_FPGA = 484;
        public const uint GET_GEN2_FPGA_TOC = 485;
        public const uint SWITCH_FPGA_PROGRAM = 486;
        public const uint WRITE_DAQ_REGISTER_BIT = 487;
        public const uint READ_DAQ_REGISTER_BIT = 488;
        public const uint WRITE_DAQ_PHY_REGISTER = 489;
        public const uint READ_DAQ_PHY_REGISTER = 490;

       ///Handpiece specific commands
        public const uint DAQ_HEARTBEAT = 300;
        public const uint HOME_VDL = 301;
        public const uint MOVE_ABS_VDL = 302;
        public const uint MOVE_REL_VDL = 303;
        public const uint GET_VDL_STATUS = 304;

       ///Catheter Specific Commands
        public const uint START_IMAGING = 354;
        public const uint STOP_IMAGING = 355;
        public const uint START_RECORDING = 356;
        public const uint SET_RECORD_PARAMETERS = 365;
        public const uint RESET_LIVE_TIMER = 369;
        public const uint REBOOT_ALL = 373;
        public const uint STOP_VDL = 376;

       ///DAC tables, DAC chip registers and module settings
        public const uint LOAD_GEN2_DAC = 450;
        public const uint RETURN_GEN2_DAC = 451;
        public const uint SET_HV_ON_DURING_DAC_DOWNLOAD = 452;
        public const uint GET_HV_ON_DURING_DAC_DOWNLOAD = 453;
        public const uint WRITE_ENGINE_DAC_REGISTER = 454;
        public const uint READ_ENGINE_DAC_REGISTER = 455;
        public const uint READ_ENGINE_DAC_REGISTERS = 456;
        public const uint SET_DAC_REGISTER_SETUP_TABLE = 457;
        public const uint GET_DAC_REGISTER_SETUP_TABLE = 458;
        public const uint SET_MODULE_SETTINGS = 459;
        public const uint GET_MODULE_SETTINGS = 460;
    }

    /// <summary>
    ///Status codes related to the Source TEC control loops 
    /// </summary>
    public class TEC_STATUS_CODES
    {
        /// <summary>
        /// Source TEC loop states as reported by the target. Zero means the hardware was never
        /// initialised. It does not mean ready.
        /// </summary>
        public const uint TEC_UNINT = 0; /* TEC hardware was not initialized */
        public const uint TEC_WARMING_UP = 1; /* TEC temperature is out of range and is warming up or cooling down to meet set target */
        public const uint TEC_WAITING_IN_RANGE = 2; /* TEC temperatur is in range and is waiting to be issued desired temperature point */
        public const uint TEC_READY = 3; /* TEC is in range and ready for normal operation */
        public const uint TEC_OFF_ERROR = 4; /* TEC was either forced off by user or an error was detected in TEC control loop */
        public const uint TEC_NOT_INSTALLED = 5; /* TEC is not present on board - safe to ignore */
    }

    /// <summary>
    /// Word positions within the status command response. The highest index here is 15, so a
    /// response must hold at least 16 words. MAX_SYSTEM_STATUS_WORDS (20) leaves room for that.
    /// </summary>
    public class STATUS_COMMAND_INDEXES
    {/* Index in the status command of each piece of information */
        public const uint UPTIME = 0;
        public const uint SWEEPING = 1;        /* Are we currently sweeping? */
        public const uint DMA_ERROR = 2;        /* Has an error occurred since last status check? */
        public const uint PPI_ERROR = 3;    /* Has a PPI error occured since last check? */
        public const uint TEC_1_ERROR = 4;   /* Error in the TEC */
        public const uint TEC_2_ERROR = 5;
        public const uint PPI_ERRORS = 6;   
        public const uint IMAGE_LASER_ON = 7;     ///True if a request for a light source to be turned on was processed and the source is currently on
        public const uint POINTING_LASER_ON = 8;     ///True if a request for a light source to be turned on was processed and the source is currently on
        public const uint BOOT_REGISTER_1 = 9;      ///read this during boot routine
        public const uint BOOT_REGISTER_2 = 10;      ///read this during boot routine
        public const uint SOURCE_TEC_STATE_1 = 11;      
        public const uint SOURCE_TEC_STATE_2 = 12;      
        public const uint ADC_MODE = 13;      
        public const uint POLL_LOW_SPEED_AD = 14;      
        public const uint SYSTEM_STATE = 15;
    }

/// <summary>
/// The older status layout. It has no TEC_2_ERROR, SOURCE_TEC_STATE_2 or SYSTEM_STATE, so every
/// entry after TEC_1_ERROR sits one word lower than in STATUS_COMMAND_INDEXES. For example,
/// PPI_ERRORS is word 6 in the current layout but word 5 here. Reading a response with the wrong
/// table therefore shifts every later field.
/// </summary>
public class STATUS_COMMAND_INDEXES_V1
{/* Index in the status command of each piece of information */
        public const uint UPTIME = 0;
        public const uint SWEEPING = 1;        /* Are we currently sweeping? */
        public const uint DMA_ERROR = 2;        /* Has an error occurred since last status check? */
        public const uint PPI_ERROR = 3;    /* Has a PPI error occured since last check? */
        public const uint TEC_1_ERROR = 4;   /* Error in the TEC */
        public const uint PPI_ERRORS = 5;   
        public const uint IMAGE_LASER_ON = 6;     ///True if a request for a light source to be turned on was processed and the source is currently on
        public const uint POINTING_LASER_ON = 7;     ///True if a request for a light source to be turned on was processed and the source is currently on
        public const uint BOOT_REGISTER_1 = 8;      ///read this during boot routine
        public const uint BOOT_REGISTER_2 = 9;      ///read this during boot routine
        public const uint SOURCE_TEC_STATE_1 = 10;      
        public const uint ADC_MODE = 11;      
        public const uint POLL_LOW_SPEED_AD = 12;      
    }
    /// <summary>
    /// Enumerated value identifying which type of board initiated this command - set in u32_data1 field of command packet.
    /// </summary>
    public class OCT_SYSTEM_TYPES
    {
        /// <summary>
        /// No board type was identified
        /// </summary>
        public const uint SYSTEM_TYPE_NOT_CONNECTED = 0;
        ///<summary>
        ///source board
        ///</summary>
        public const uint SYSTEM_TYPE_OCT_SOURCE = 40;
        ///<summary>
        ///Board that reads line camera data and send to host PC
        ///</summary> 
        public const uint SYSTEM_TYPE_OCT_CAMERALINK = 41;
        ///<summary>
        ///Data aquisition board that connects to handpiece and PC
        ///</summary> 
        public const uint SYSTEM_TYPE_OCT_DAQ = 42;
        public const uint SYSTEM_TYPE_OCT_ENGINE_GEN_2 = 43;

    };
    /// <summary>
    /// Defined constants indicating the variable sizes in the target memory. Same in host code
    /// </summary>
    public class OCT_DATA_SIZES
    {
        /// <summary>
        /// Size of FPGA Serial number. 
        /// </summary>
        public const uint SERIAL_NUMBER_SIZE = 200;
        /// <summary>
        /// The maximum FPGA image size in bytes. This must match the target's buffer size, because
        /// an image larger than this does not fit.
        /// </summary>
        public const uint FPGA_IMAGE_SIZE = 1000000;
        public const uint BUILD_DATE_SIZE = 100;
        public const uint MAX_BOOT_ERRORS = 50;
        /// <summary>
        /// Must stay at least 16 so that the highest STATUS_COMMAND_INDEXES entry, which is 15, is
        /// still covered.
        /// </summary>
        public const uint MAX_SYSTEM_STATUS_WORDS = 20;
        public const uint MAX_USB_DEBUG_DATA_WORDS = 20;
        public const uint MAX_TEC_DEBUG_BYTES = 2000;
        public const uint LOW_SPEED_AD_DATA_BYTES = 2000;
        public const uint FPGA_REGISTER_DATA_BYTES = 20000;
        public const uint CONSOLE_MESSAGE_CHARACTERS = 2000;
        public const uint FPGA_MULTIPART_PROGRAM_SIZE = 65500;
        /// <summary>
        /// Number of items in the spin history arrays continuously recording a history of the last spin rate values
        /// </summary>
        public const uint SPIN_MOTOR_HISTORY_SIZE = 200;
        /// <summary>
        /// Number of items in the error arrays
        /// </summary>
        public const uint MAX_ERRORS = 50;
        public const uint ERROR_CLASS_DATA_BYTES = 2000;
        /// <summary>
        /// The largest amount of data a single command response is expected to return.
        /// </summary>
        public const uint MAX_RETURNED_DATA_AMOUNT = 800000;
        public const uint PERFORMANCE_DATA_ARRAY_SIZE = 2000;
        /// <summary>
        /// 100 times PERFORMANCE_DATA_ARRAY_SIZE: 2000 × 100 = 200000.
        /// </summary>
        public const uint MAX_PERFORMANCE_DATA_ARRAY_SIZE = 200000;
        public const uint TEMPERATURE_HISTORY_ARRAY_SIZE = 2000;
        /// <summary>
        /// 50 times TEMPERATURE_HISTORY_ARRAY_SIZE: 2000 × 50 = 100000.
        /// </summary>
        public const uint MAX_TEMPERATURE_DATA_ARRAY_SIZE = 100000;

        /// <summary>
        /// Size limits for the board configuration record and the configuration list. These must
        /// match the target's sizes.
        /// </summary>
        public const uint BOARD_CONFIG_SIZE = 255;
        public const uint BOARD_CONFIG_LIST_SIZE = 10000;
    };

    /// <summary>
    /// Defined constants related to sequence of operations to write FPGA program to flash memory
    /// </summary>
    public class OCT_FPGA_WRITE_TO_FLASH_OPTIONS
    {
        /// <summary>
        /// Write the FPGA to flash after writing RAM at time of final packet received order to prevent potentially writing corrupt data
        /// this corrupt data can further corrupt the boot registers if later reset and can make the hardware bootup into an unuseful state
        /// </summary>
        public const uint WRITE_FPGA_TO_FLASH_AFTER_PROGRAMMING = 0;
        /// <summary>
        /// DO not write FPGA to flash after writing RAM. This option was build for very fast development that wanted to avoid long flash write times
        /// </summary>
        public const uint DONT_WRITE_FPGA_TO_FLASH_AFTER_PROGRAMMING = 1;
    }

    /// <summary>
    /// The enabled and disabled modes use the values 10 and 11, not 1 and 0. A boolean cast to uint
    /// therefore never selects either mode.
    /// </summary>
    public class OCT_FPGA_AQUIRE_MODES
    {
        /// <summary>
        /// Use the FPGA autonomous OCT data aquisition
        /// </summary>
        public const uint FPGA_ADC_ENABLED = 10;
        /// <summary>
        /// Turn OFF Use the FPGA autonomous OCT data aquisition
        /// </summary>
        public const uint FPGA_ADC_DISABLED = 11;
    };

    /// <summary>
    /// Motor states as reported by the target. Zero is not a valid state. The error state is 10,
    /// which sits apart from the normal sequence 1-5.
    /// </summary>
    public class OCT_STEPPER_MOTOR_STATES
    {
        /// <summary>
        /// Not doing anything at all - default startup condition
        /// </summary>
        public const uint STEPPER_MOTOR_STATE_IDLE = 1;
        /// <summary>
        /// Motor is turning in either direction to get to position
        /// </summary>
        public const uint STEPPER_MOTOR_STATE_MOVING = 2;
        /// <summary>
        /// First phase of homing operation - move far away from limit switch if on
        /// </summary>
        public const uint STEPPER_MOTOR_STATE_HOMING_1 = 3;
        /// <summary>
        /// Second phase of the motor homing sequence - move to the limit switch at slow speed
        /// </summary>
        public const uint STEPPER_MOTOR_STATE_HOMING_2 = 4;
        /// <summary>
        /// State of the motor after succesful homing
        /// </summary>
        public const uint STEPPER_MOTOR_STATE_IS_HOME = 5;
        /// <summary>
        /// An unusual error occurred - homing to the wrong point or stall condition likely
        /// </summary>
        public const uint STEPPER_MOTOR_STATE_ERROR = 10;

    }


    /// <summary>
    /// Parallel arrays of fixed length PERFORMANCE_DATA_ARRAY_SIZE (2000). Index i in every array
    /// refers to the same sample. NumData counts the valid entries, and anything beyond it is
    /// unused.
    /// </summary>
    public class PerformanceDataClass
    {
        public float[] Time = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public float[] SpinSpeed = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public float[] Position = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public float[] Velocity = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public float[] Volts33 = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public float[] Volts15 = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public float[] Volts24 = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public float[] VoltsSpin = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public uint[] LastSpinAD = new uint[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public float[] LastHZError = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public float[] LastHz = new float[OCT_DATA_SIZES.PERFORMANCE_DATA_ARRAY_SIZE];
        public uint NumData = 0;
    }

    /// <summary>
    /// Parallel arrays of fixed length TEMPERATURE_HISTORY_ARRAY_SIZE (2000). They share one index
    /// per sample, and NumData counts the valid entries.
    /// </summary>
    public class TemperatureHistoryClass
    {
        public uint[] Time = new uint[OCT_DATA_SIZES.TEMPERATURE_HISTORY_ARRAY_SIZE];
        public ushort[] FPGATemp = new ushort[OCT_DATA_SIZES.TEMPERATURE_HISTORY_ARRAY_SIZE];
        public ushort[] FPGABoardTemp = new ushort[OCT_DATA_SIZES.TEMPERATURE_HISTORY_ARRAY_SIZE];
        public ushort[] EngineBoardTemp = new ushort[OCT_DATA_SIZES.TEMPERATURE_HISTORY_ARRAY_SIZE];
        public ushort[] HandpieceBoardTemp = new ushort[OCT_DATA_SIZES.TEMPERATURE_HISTORY_ARRAY_SIZE];
        public uint NumData = 0;
    }
    /// <summary>
    /// Code identifying device port on DAQ board that this command should be sent to
    /// </summary>
    public class DESTINATION_PORTS
    {
        /// <summary>
        /// This command is addressing the DAQ board, no forwarding required
        /// </summary>
        public const uint DIRECT_CONNECT = 0;
        /// <summary>
        /// This command is for a device connected to RS232 port 1 on DAQ board
        /// </summary>
        public const uint RS232_1 = 1;
        /// <summary>
        /// This command is for a device connected to RS232 port 2 on DAQ board
        /// </summary>
        public const uint RS232_2 = 2;
    }
    /// <summary>
    /// Code identifying a DAQ event type.  Codes stored in u32_EventData1 field
    /// </summary>
    public class DAQ_EVENT_TYPES
    {
        /// <summary>
        /// This event contains information about a device connection or disconnect event.  Connection Code will indicate which device is attached
        /// </summary>
        public const uint CONNECT_DISCONNECT = 10;
        /// <summary>
        /// This event contains information about heartbeat information received from a connected device in the status channels
        /// </summary>
        public const uint HEARTBEAT = 11;
        /// <summary>
        /// This event contains information about an error condition detected in a connected device, along with a numeric code and associated strings
        /// </summary>
        public const uint ERROR = 12;
        /// <summary>
        /// This event contains an ascii string from a connected device
        /// </summary>
        public const uint DEBUG_STRING = 13;
    }
    /// <summary>
    /// Codes indicating device connect codes - can be connected or disconnected - for OCT command connections
    /// </summary>
    public class DAQ_CONNECT_CODES
    {
        /// <summary>
        /// Command Channel RS232 COM port connected
        /// </summary>
        public const uint DAQ_CONNECTED = 20;
        /// <summary>
        /// Command Channel RS232 COM port disconnected
        /// </summary>
        public const uint DAQ_DISCONNECTED = 21;
    }
    /// <summary>
    /// MAX_PACKET_SIZE has the same value as DEFINES.MAX_USB_PACKET_SIZE (400). Change the two
    /// together.
    /// </summary>
    public class OCT_DEVICE_DEFINES
    {


        /// <summary>
        /// size of single read USB data packet
        /// </summary>
        public const int MAX_PACKET_SIZE = 400;

        public const int RS232_READ_TIMEOUT = 500;
        /// <summary>
        /// The flash-write timeout is ten times the normal read timeout (5000 × 10 = 50000),
        /// because commands that write flash take much longer to answer.
        /// </summary>
        public const int READ_TIMEOUT = 5000;
        public const int READ_TIMEOUT_WITH_FLASH_WRITE = 50000;


    }    
}
