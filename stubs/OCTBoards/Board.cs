// Stand-in for one OCT board: its framing, identity and event channel. The commands of each area
// are answered in the Board.*.cs files beside this one.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ValvoVan;

namespace OCTBoards
{
    /// <summary>
    /// One command as received, and the answer the handlers build.
    /// </summary>
    class Request
    {
        public CommandHeaderType Header;
        public byte[] Data;
        public uint Error = 0;
        public uint[] Words = new uint[6];
        public byte[] Answer = new byte[0];
    }

    partial class Board
    {
        /// <summary>
        /// Answer to a command this board does not know
        /// </summary>
        public const uint NOT_SUPPORTED = 55;

        /// <summary>
        /// The board's error texts; the code is the index
        /// </summary>
        static readonly string[] ErrorStrings =
        {
            "No Error", "Unknown command", "Command data is too short", "Value out of range", "Flash write failed",
            "Flash erase failed", "Flash read failed", "NVRAM write failed", "NVRAM read failed", "Checksum error in command",
            "FPGA did not program", "FPGA not ready", "Digital I/O line is not available on this board", "D/A channel is not available", "A/D read failed",
            "TEC 1 failed to reach temperature", "TEC 2 failed to reach temperature", "TEC sensor out of range", "Laser current out of range", "Filter drive out of range",
            "DAC table is empty", "DAC table is too long", "Scan settings are invalid", "Scan settings not found in flash", "Sweep could not start",
            "Sweep trigger missing", "Sweep is not running", "Clock delay out of range", "Configuration not loaded", "Configuration index out of range",
            "Firmware image is invalid", "Firmware image is too large", "Bootloader error", "Named data entry has no name", "Named data index out of range",
            "Named data type mismatch", "Motor is not homed", "Motor limit reached", "Motor timed out", "Light source is not enabled",
            "Sweep stop timed out", "Interlock is open", "High voltage fault", "Power supply fault", "Board over temperature",
            "CPU over temperature", "Clock board fault", "Power monitor fault", "Serial number is too long", "Part number is too long",
            "Register not found", "PHY did not answer", "DAQ link lost", "Engine link lost", "Handpiece link lost",
            "System does not support this command"
        };

        public readonly uint SystemType;
        public uint BoardType = 0;
        public HEARTBEAT_VERSION HeartbeatVersion;
        public bool InDFU = false;
        public string SerialNumber;
        public string FirmwareVersion = "1.0.0";
        /// <summary>
        /// Time since the board started (uptime)
        /// </summary>
        public Stopwatch Uptime = Stopwatch.StartNew();

        readonly List<Stream> EventClients = new List<Stream>();

        public Board(uint Type, int Number)
        {
            SystemType = Type;
            SerialNumber = "SN" + Type + "-" + (1000 + Number);
            HeartbeatVersion = Type == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2 ? HEARTBEAT_VERSION.VERSION_2 : HEARTBEAT_VERSION.VERSION_1;
            if (IsEngine) LoadFactoryFlash();
            All.Add(this);
        }

        /// <summary>
        /// Answers the commands that arrive on one link until it closes.
        /// </summary>
        public void Serve(Stream Link)
        {
            try
            {
                while (true)
                {
                    byte[] Command = ReadMessage(Link);
                    var R = new BinaryReader(new MemoryStream(Command));
                    var Req = new Request { Header = new CommandHeaderType() };
                    CommandHeaderType H = Req.Header;
                    H.u32_CommandChecksum = R.ReadUInt32(); H.u32_DataSize = R.ReadUInt32(); H.u32_Command = R.ReadUInt32();
                    H.u32_Destination = R.ReadUInt32(); H.u32_CommandNumber = R.ReadUInt32(); H.u32_Error = R.ReadUInt32();
                    H.u32_Data1 = R.ReadUInt32(); H.u32_Data2 = R.ReadUInt32(); H.u32_Data3 = R.ReadUInt32();
                    H.u32_Data4 = R.ReadUInt32(); H.u32_Data5 = R.ReadUInt32(); H.u32_Data6 = R.ReadUInt32();
                    Req.Data = R.ReadBytes((int)H.u32_DataSize);
                    if (H.u32_CommandChecksum != Sum(Command, 4, Command.Length - 4)) Req.Error = Host_Error_Codes.CHECKSUM_ERROR;
                    else Handle(Req);
                    WriteAnswer(Link, Req);
                }
            }
            catch (Exception)
            {
            }
        }

        void Handle(Request Req)
        {
            bool Handled = false;
            lock (this)
            {
                if (Req.Header.u32_Command == COMMAND_IDs.GET_SYSTEM_TYPE)
                {
                    Req.Words[0] = SystemType;
                    Req.Words[1] = BoardType;
                    Req.Words[2] = (uint)HeartbeatVersion;
                    Req.Words[3] = InDFU ? 1u : 0u;
                    return;
                }
                if (InDFU)
                {
                    HandleDFU(Req, ref Handled);
                }
                else
                {
                    HandleIdentity(Req, ref Handled);
                    if (!Handled) HandleStatus(Req, ref Handled);
                    if (!Handled) HandleEngine(Req, ref Handled);
                    if (!Handled) HandleMotors(Req, ref Handled);
                    if (!Handled) HandleNamedData(Req, ref Handled);
                    if (!Handled) HandleDebug(Req, ref Handled);
                    if (!Handled) HandleTables(Req, ref Handled);
                    if (!Handled) HandleSettings(Req, ref Handled);
                    if (!Handled) HandleFPGA(Req, ref Handled);
                    if (!Handled) HandleDownloads(Req, ref Handled);
                }
            }
            if (!Handled) Req.Error = NOT_SUPPORTED;
        }

        partial void HandleDFU(Request Req, ref bool Handled);
        partial void HandleStatus(Request Req, ref bool Handled);
        partial void HandleEngine(Request Req, ref bool Handled);
        partial void HandleMotors(Request Req, ref bool Handled);
        partial void HandleNamedData(Request Req, ref bool Handled);
        partial void HandleDebug(Request Req, ref bool Handled);
        partial void HandleTables(Request Req, ref bool Handled);
        partial void HandleSettings(Request Req, ref bool Handled);
        partial void HandleFPGA(Request Req, ref bool Handled);
        partial void HandleDownloads(Request Req, ref bool Handled);

        void HandleIdentity(Request Req, ref bool Handled)
        {
            Handled = true;
            switch (Req.Header.u32_Command)
            {
                case COMMAND_IDs.GET_SERIAL_NUM: Req.Answer = Encoding.ASCII.GetBytes(SerialNumber); break;
                case COMMAND_IDs.GET_FW_VERSION: Req.Answer = Encoding.ASCII.GetBytes(FirmwareVersion); break;
                case COMMAND_IDs.GET_ERROR_STRING:
                    if (Req.Header.u32_Data1 < ErrorStrings.Length) Req.Answer = Encoding.ASCII.GetBytes(ErrorStrings[Req.Header.u32_Data1]);
                    break;
                default: Handled = false; break;
            }
        }

        #region Framing

        static uint Sum(byte[] Bytes, int Start, int Count)
        {
            uint Total = 0;
            for (int i = Start; i < Start + Count; i++) Total += Bytes[i];
            return Total;
        }

        static byte[] ReadBytes(Stream Link, int Count)
        {
            byte[] Bytes = new byte[Count];
            for (int Read = 0; Read < Count;)
            {
                int n = Link.Read(Bytes, Read, Count - Read);
                if (n <= 0) throw new EndOfStreamException();
                Read += n;
            }
            return Bytes;
        }

        static byte[] ReadMessage(Stream Link)
        {
            byte[] Sync = ReadBytes(Link, SyncHeaderType.SYNC_HEADER_SIZE_BYTES);
            uint Packets = BitConverter.ToUInt32(Sync, 0);
            byte[] Command = new byte[BitConverter.ToUInt32(Sync, 8)];
            for (uint i = 0; i < Packets; i++)
            {
                byte[] Header = ReadBytes(Link, PacketHeaderType.PACKET_HEADER_SIZE_BYTES);
                byte[] Data = ReadBytes(Link, (int)BitConverter.ToUInt32(Header, 0));
                Data.CopyTo(Command, BitConverter.ToUInt32(Header, 4));
            }
            return Command;
        }

        static void WriteAnswer(Stream Link, Request Req)
        {
            CommandHeaderType H = Req.Header;
            var Command = new MemoryStream();
            var W = new BinaryWriter(Command);
            foreach (uint Field in new uint[] { 0, (uint)Req.Answer.Length, H.u32_Command, H.u32_Destination, H.u32_CommandNumber, Req.Error })
                W.Write(Field);
            foreach (uint Word in Req.Words) W.Write(Word);
            W.Write(Req.Answer);
            byte[] Bytes = Command.ToArray();
            BitConverter.GetBytes(Sum(Bytes, 4, Bytes.Length - 4)).CopyTo(Bytes, 0);

            int PacketData = OCT_DEVICE_DEFINES.MAX_PACKET_SIZE - PacketHeaderType.PACKET_HEADER_SIZE_BYTES;
            int Packets = Math.Max(1, (Bytes.Length + PacketData - 1) / PacketData);
            var Message = new MemoryStream();
            W = new BinaryWriter(Message);
            W.Write((uint)Packets); W.Write((uint)Bytes.Length); W.Write((uint)Bytes.Length); W.Write((uint)0);
            for (int p = 0; p < Packets; p++)
            {
                int Start = p * PacketData, Count = Math.Min(PacketData, Bytes.Length - Start);
                byte[] Header = new byte[PacketHeaderType.PACKET_HEADER_SIZE_BYTES];
                BitConverter.GetBytes((uint)Count).CopyTo(Header, 0);
                BitConverter.GetBytes((uint)Start).CopyTo(Header, 4);
                BitConverter.GetBytes(Sum(Header, 0, 8) + Sum(Bytes, Start, Count)).CopyTo(Header, 8);
                W.Write(Header);
                W.Write(Bytes, Start, Count);
            }
            Link.Write(Message.ToArray(), 0, (int)Message.Length);
            Link.Flush();
        }

        #endregion

        #region Events

        public void AddEventClient(TcpClient Client)
        {
            lock (EventClients) EventClients.Add(Client.GetStream());
        }

        /// <summary>
        /// A host opened its command and event channels; a DAQ reports it on its event channel.
        /// </summary>
        public void CommandChannelConnected()
        {
            if (SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ)
                SendEvent(DAQ_EVENT_TYPES.CONNECT_DISCONNECT, DAQ_CONNECT_CODES.DAQ_CONNECTED, 0, "");
        }

        /// <summary>
        /// Sends one event record (DAQEventType) to every open event channel.
        /// </summary>
        public void SendEvent(uint EventType, uint EventCode, uint Data1, string Text)
        {
            byte[] Record = new byte[DAQEventType.DAQ_EVENT_SIZE_BYTES];
            byte[] TextBytes = Encoding.ASCII.GetBytes(Text);
            int Length = Math.Min(TextBytes.Length, DAQEventType.EVENT_STRING_SIZE);
            BitConverter.GetBytes(EventType).CopyTo(Record, 4);
            BitConverter.GetBytes(EventCode).CopyTo(Record, 8);
            BitConverter.GetBytes(Data1).CopyTo(Record, 16);
            BitConverter.GetBytes((uint)Length).CopyTo(Record, 40);
            Array.Copy(TextBytes, 0, Record, 44, Length);
            lock (EventClients)
            {
                foreach (Stream Client in EventClients.ToArray())
                {
                    try
                    {
                        Client.Write(Record, 0, Record.Length);
                    }
                    catch (Exception)
                    {
                        EventClients.Remove(Client);
                    }
                }
            }
        }

        public void HeartbeatTask()
        {
            while (true)
            {
                Thread.Sleep(1000);
                SendEvent(DAQ_EVENT_TYPES.HEARTBEAT, 0, (uint)HeartbeatVersion, "");
            }
        }

        #endregion
    }
}
