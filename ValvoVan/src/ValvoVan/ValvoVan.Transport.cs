/*
 * Connects to devices over TCP sockets or serial ports and runs the request-and-answer exchange
 * with them. A transaction builds a command header plus its data and frames it as a sync record
 * followed by checksummed packets. It writes that message, then reads one framed answer, puts its
 * packets back together and checks the command checksum before returning the device's error code.
 * Network devices come from an appSettings list: they are connected once at start and then every
 * second by a monitor thread, and each has a second socket that its own thread reads for events.
 * Serial devices are found by a background scan of every port name, or opened by name.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ValvoVan
{
    /// <summary>
    /// Links to the devices and the framing of a transaction. A message is a SyncHeaderType
    /// followed by its packets, each a PacketHeaderType and at most MAX_PACKET_SIZE bytes in all;
    /// the packets carry the command: a CommandHeaderType and u32_DataSize bytes of data. The
    /// answer comes back the same way. All values are little-endian uint32.
    /// </summary>
    public partial class ValvoVan
    {
        /// <summary>
        /// appSettings key of the network devices: "host:port" entries split by ';'. The event
        /// socket of a device is on the next port.
        /// </summary>
        public const string NETWORK_DEVICES_SETTING = "OCTNetworkDevices";
        public const int RS232_BAUD_RATE = 115200;

        /// <summary>
        /// One lock for every device: it covers the command number and the whole write-then-read
        /// exchange, so two threads never interleave messages on a link.
        /// </summary>
        private readonly object TransactionLock = new object();
        /// <summary>
        /// Increased inside the lock before each send, so the first command goes out as number 1
        /// and each later one gets the next number.
        /// </summary>
        private uint CommandNumber = 0;
        private string LastDebugString = "";
        /// <summary>
        /// Volatile because the monitor thread reads the flag that StopNetworkControlInterface
        /// clears on another thread.
        /// </summary>
        private volatile bool NetworkInterfaceRunning = false;
        private Thread NetworkThread = null;
        /// <summary>
        /// An int rather than a bool so Interlocked.CompareExchange can claim it; it is 1 while a
        /// scan runs and 0 otherwise.
        /// </summary>
        private int RS232ScanRunning = 0;

        #region Transactions

        /// <summary>
        /// Sends a command to the selected device and returns its answer: the device's error code
        /// (0 = done), or a Host_Error_Codes value when the link fails.
        /// </summary>
        internal uint Transaction(uint Command, uint[] Words, byte[] Data, out CommandHeaderType Answer, out byte[] AnswerData)
        {
            return Transaction(CurrentDevice, Command, Words, Data, out Answer, out AnswerData, OCT_DEVICE_DEFINES.READ_TIMEOUT);
        }

        /// <summary>
        /// A command of up to six data words whose answer carries no data.
        /// </summary>
        internal uint SendCommand(uint Command, params uint[] Words)
        {
            CommandHeaderType Answer;
            byte[] AnswerData;
            return Transaction(Command, Words, null, out Answer, out AnswerData);
        }

        internal uint Transaction(OCTDeviceClass Device, uint Command, uint[] Words, byte[] Data, out CommandHeaderType Answer, out byte[] AnswerData, int Timeout)
        {
            // Set before any check so every early return hands back an empty header and empty data
            // rather than leaving them unassigned.
            Answer = new CommandHeaderType();
            AnswerData = new byte[0];
            if (Device == null) return Host_Error_Codes.NO_DEVICE_PRESENT;
            if (Data == null) Data = new byte[0];
            // Always six words: words past the sixth are dropped and missing ones stay zero, so
            // Words {5} gives u32_Data1 = 5 and u32_Data2..6 = 0.
            uint[] W = new uint[6];
            if (Words != null) Array.Copy(Words, W, Math.Min(6, Words.Length));
            byte[] Message;
            Stopwatch Time = Stopwatch.StartNew();
            // The lock spans both the write and the read, so the answer read is the one for this
            // command; decoding and the checksum check run after it on the local copy.
            lock (TransactionLock)
            {
                Stream Link = Device.Link;
                // A null Link means the device was dropped, because CloseLink clears it first.
                if (Link == null) return Host_Error_Codes.NO_DEVICE_PRESENT;
                bool Network = Device.ConnectionType == CONNECTION_TYPE.NETWORK;
                var Header = new CommandHeaderType
                {
                    u32_DataSize = (uint)Data.Length, u32_Command = Command, u32_CommandNumber = ++CommandNumber,
                    u32_Data1 = W[0], u32_Data2 = W[1], u32_Data3 = W[2], u32_Data4 = W[3], u32_Data5 = W[4], u32_Data6 = W[5]
                };
                try
                {
                    // On a serial link, bytes left over from an earlier answer that timed out are
                    // thrown away so they are not read as this answer's sync record.
                    if (Device.SP != null) Device.SP.DiscardInBuffer();
                    // This timeout applies to every read of the answer, not to the whole message.
                    Link.ReadTimeout = Timeout;
                    WriteMessage(Link, CommandToBytes(Header, Data));
                }
                catch (Exception)
                {
                    // A failed write drops the device on both kinds of link.
                    DropDevice(Device, true);
                    return Network ? (uint)Host_Error_Codes.TCP_WRITE_ERROR : Host_Error_Codes.ERROR_WRITING;
                }
                try
                {
                    // An error from the framing (the sync record's error, a bad packet) is
                    // returned without the command checksum being checked, and the device stays
                    // connected.
                    uint Error = ReadMessage(Link, out Message);
                    if (Error != NO_ERROR) return Error;
                }
                catch (Exception)
                {
                    // a lost or silent link; network devices come back through the monitor
                    if (Network) DropDevice(Device, true);
                    // A serial device that times out stays listed; its next transaction discards
                    // whatever arrives late.
                    return Network ? (uint)Host_Error_Codes.TCP_READ_ERROR : Host_Error_Codes.ERROR_READING;
                }
            }
            // A shorter message could not hold the twelve header words that BytesToCommand reads.
            if (Message.Length < CommandHeaderType.COMMAND_HEADER_SIZE_BYTES) return Host_Error_Codes.INTERNAL_DATA_ERROR;
            Answer = BytesToCommand(Message, out AnswerData);
            // Compared with the byte sum of everything after the first four bytes, the same rule
            // CommandToBytes uses to fill the field.
            if (Answer.u32_CommandChecksum != CommandChecksum(Message)) return Host_Error_Codes.CHECKSUM_ERROR;
            // Set only for answers that passed the checksum.
            LastDebugString = "Command " + Command + " error " + Answer.u32_Error + ", " + Message.Length + " bytes back in " + Time.ElapsedMilliseconds + " ms";
            return Answer.u32_Error;
        }

        /// <summary>
        /// Writes the header with 0 in the checksum slot, then the data. It then sums every byte
        /// after the first four and writes that sum over the first four bytes.
        /// </summary>
        internal static byte[] CommandToBytes(CommandHeaderType Header, byte[] Data)
        {
            var Stream = new MemoryStream();
            var W = new BinaryWriter(Stream);
            // This order is the wire order and must match the reads in BytesToCommand.
            foreach (uint Field in new uint[] { 0, Header.u32_DataSize, Header.u32_Command, Header.u32_Destination,
                Header.u32_CommandNumber, Header.u32_Error, Header.u32_Data1, Header.u32_Data2, Header.u32_Data3,
                Header.u32_Data4, Header.u32_Data5, Header.u32_Data6 })
                W.Write(Field);
            W.Write(Data);
            byte[] Bytes = Stream.ToArray();
            Header.u32_CommandChecksum = CommandChecksum(Bytes);
            BitConverter.GetBytes(Header.u32_CommandChecksum).CopyTo(Bytes, 0);
            return Bytes;
        }

        /// <summary>
        /// Every byte after the header becomes Data, whatever u32_DataSize says. The message must
        /// be at least the header size, or ReadUInt32 throws; Transaction checks this first.
        /// </summary>
        internal static CommandHeaderType BytesToCommand(byte[] Bytes, out byte[] Data)
        {
            var R = new BinaryReader(new MemoryStream(Bytes));
            var Header = new CommandHeaderType
            {
                u32_CommandChecksum = R.ReadUInt32(), u32_DataSize = R.ReadUInt32(), u32_Command = R.ReadUInt32(),
                u32_Destination = R.ReadUInt32(), u32_CommandNumber = R.ReadUInt32(), u32_Error = R.ReadUInt32(),
                u32_Data1 = R.ReadUInt32(), u32_Data2 = R.ReadUInt32(), u32_Data3 = R.ReadUInt32(),
                u32_Data4 = R.ReadUInt32(), u32_Data5 = R.ReadUInt32(), u32_Data6 = R.ReadUInt32()
            };
            Data = R.ReadBytes(Bytes.Length - CommandHeaderType.COMMAND_HEADER_SIZE_BYTES);
            return Header;
        }

        /// <summary>
        /// Sum of the command's bytes with the checksum field taken as zero
        /// </summary>
        internal static uint CommandChecksum(byte[] Command)
        {
            // A plain uint sum that needs at least four bytes; bytes 01 02 FF after the checksum
            // slot give 1 + 2 + 255 = 258.
            return ByteSum(Command, 4, Command.Length - 4);
        }

        private static uint ByteSum(byte[] Bytes, int Start, int Count)
        {
            uint Sum = 0;
            // The uint sum wraps past 2^32 in the default unchecked context instead of throwing.
            for (int i = Start; i < Start + Count; i++) Sum += Bytes[i];
            return Sum;
        }

        internal static void WriteMessage(Stream Link, byte[] Command)
        {
            // Room for command bytes in one packet once its header is taken out of
            // MAX_PACKET_SIZE.
            int PacketData = OCT_DEVICE_DEFINES.MAX_PACKET_SIZE - PacketHeaderType.PACKET_HEADER_SIZE_BYTES;
            // Ceiling division with at least one packet, so even an empty command sends a header.
            // If PacketData were 1000, a 2500-byte command would go as 3 packets of 1000, 1000 and
            // 500 bytes starting at 0, 1000 and 2000.
            int Packets = Math.Max(1, (Command.Length + PacketData - 1) / PacketData);
            var Stream = new MemoryStream();
            var W = new BinaryWriter(Stream);
            // Sync record: packet count, 0, command length, 0. ReadMessage reads the same four
            // words as last packet number, bytes received, command size and error.
            W.Write((uint)Packets);
            W.Write((uint)0);
            W.Write((uint)Command.Length);
            W.Write((uint)0);
            for (int Packet = 0; Packet < Packets; Packet++)
            {
                int Start = Packet * PacketData;
                int Bytes = Math.Min(PacketData, Command.Length - Start);
                // Packet header: byte count at offset 0, start offset at 4, checksum at 8, any
                // remaining bytes zero. The checksum covers the first eight header bytes plus this
                // packet's data.
                byte[] Header = new byte[PacketHeaderType.PACKET_HEADER_SIZE_BYTES];
                BitConverter.GetBytes((uint)Bytes).CopyTo(Header, 0);
                BitConverter.GetBytes((uint)Start).CopyTo(Header, 4);
                uint Checksum = ByteSum(Header, 0, 8) + ByteSum(Command, Start, Bytes);
                BitConverter.GetBytes(Checksum).CopyTo(Header, 8);
                W.Write(Header);
                W.Write(Command, Start, Bytes);
            }
            // The whole message is assembled first so it goes to the link in one write.
            byte[] Message = Stream.ToArray();
            Link.Write(Message, 0, Message.Length);
            Link.Flush();
        }

        /// <summary>
        /// Reads one message and puts its packets together; returns the sync record's error, or
        /// CHECKSUM_ERROR / INTERNAL_DATA_ERROR for a damaged message.
        /// </summary>
        internal static uint ReadMessage(Stream Link, out byte[] Command)
        {
            var R = new BinaryReader(new MemoryStream(ReadBytes(Link, SyncHeaderType.SYNC_HEADER_SIZE_BYTES)));
            var Sync = new SyncHeaderType { u32_LastPacketNum = R.ReadUInt32(), u32_BytesRecieved = R.ReadUInt32(), u32_CommandSize = R.ReadUInt32(), u32_Error = R.ReadUInt32() };
            Command = new byte[0];
            // Checked before the buffer is allocated, so a damaged sync record can neither ask for
            // a huge buffer nor set off a long packet loop. Returning here leaves that message's
            // packet bytes unread on the link.
            if (Sync.u32_CommandSize > OCT_DATA_SIZES.MAX_RETURNED_DATA_AMOUNT * 2 || Sync.u32_LastPacketNum > Sync.u32_CommandSize + 1)
                return Host_Error_Codes.INTERNAL_DATA_ERROR;
            Command = new byte[Sync.u32_CommandSize];
            uint Error = Sync.u32_Error;
            // A bad packet does not end the loop: every packet is still read, so the link stays
            // lined up for the next message. An error set by a packet stays in place through later
            // good packets.
            for (uint Packet = 0; Packet < Sync.u32_LastPacketNum; Packet++)
            {
                byte[] Header = ReadBytes(Link, PacketHeaderType.PACKET_HEADER_SIZE_BYTES);
                uint Bytes = BitConverter.ToUInt32(Header, 0);
                uint Start = BitConverter.ToUInt32(Header, 4);
                // An oversized count returns at once, before that packet's data and any later
                // packets are read.
                if (Bytes > OCT_DEVICE_DEFINES.MAX_PACKET_SIZE) return Host_Error_Codes.INTERNAL_DATA_ERROR;
                byte[] Data = ReadBytes(Link, (int)Bytes);
                if (BitConverter.ToUInt32(Header, 8) != ByteSum(Header, 0, 8) + ByteSum(Data, 0, Data.Length))
                    Error = Host_Error_Codes.CHECKSUM_ERROR;
                else if (Start + Bytes > Command.Length)
                    Error = Host_Error_Codes.INTERNAL_DATA_ERROR;
                else
                    Data.CopyTo(Command, Start);
            }
            return Error;
        }

        /// <summary>
        /// Loops because one Read may return fewer bytes than asked. A return of 0 means the stream
        /// closed and becomes EndOfStreamException, which callers treat as a lost link; a read
        /// timeout throws from Link.Read itself.
        /// </summary>
        private static byte[] ReadBytes(Stream Link, int Count)
        {
            byte[] Bytes = new byte[Count];
            int Read = 0;
            while (Read < Count)
            {
                int n = Link.Read(Bytes, Read, Count - Read);
                if (n <= 0) throw new EndOfStreamException();
                Read += n;
            }
            return Bytes;
        }

        internal static byte[] StringToBytes(string Text)
        {
            // Null text sends an empty payload.
            return Encoding.ASCII.GetBytes(Text ?? "");
        }

        internal static string BytesToString(byte[] Bytes)
        {
            // Only trailing NULs are removed; NULs inside the text stay.
            return Encoding.ASCII.GetString(Bytes).TrimEnd('\0');
        }

        internal static byte[] WordsToBytes(uint[] Words, int Count)
        {
            // Count must not be more than Words.Length, or the loop runs past the array.
            byte[] Bytes = new byte[Count * 4];
            for (int i = 0; i < Count; i++) BitConverter.GetBytes(Words[i]).CopyTo(Bytes, i * 4);
            return Bytes;
        }

        internal static uint[] BytesToWords(byte[] Bytes)
        {
            // Trailing bytes that do not fill a word are ignored, so 10 bytes give 2 words.
            uint[] Words = new uint[Bytes.Length / 4];
            for (int i = 0; i < Words.Length; i++) Words[i] = BitConverter.ToUInt32(Bytes, i * 4);
            return Words;
        }

        private void CloseLink(OCTDeviceClass Device)
        {
            // Cleared before closing, so Transaction sees the device as gone even if a Close call
            // throws; errors from closing are ignored.
            Device.Link = null;
            try
            {
                if (Device.CommandSocket != null) Device.CommandSocket.Close();
                if (Device.EventSocket != null) Device.EventSocket.Close();
                if (Device.SP != null) Device.SP.Close();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Network control interface

        public uint StartNetworkControlInterface()
        {
            // A second start does nothing; otherwise the first connection pass runs on the
            // caller's thread.
            if (NetworkInterfaceRunning) return NO_ERROR;
            NetworkInterfaceRunning = true;
            // the first pass is made at once, so the devices are listed when this returns
            ConnectNetworkDevices();
            // A background thread, so it does not keep the process alive.
            NetworkThread = new Thread(NetworkMonitorTask) { IsBackground = true, Name = "Network Control Interface" };
            NetworkThread.Start();
            return NO_ERROR;
        }

        public uint StopNetworkControlInterface()
        {
            // The monitor loop sees this after its current sleep, and ConnectNetworkDevices checks
            // it for each entry.
            NetworkInterfaceRunning = false;
            bool Dropped = false;
            foreach (OCTDeviceClass Device in AllDevices())
            {
                if (Device.ConnectionType != CONNECTION_TYPE.NETWORK) continue;
                DropDevice(Device, false);
                Dropped = true;
            }
            // The connect events are raised once after the loop, and only when a network device
            // was dropped.
            if (Dropped)
            {
                RaiseSocketConnect();
                RaiseDeviceConnectOrDisconnect();
            }
            return NO_ERROR;
        }

        private void NetworkMonitorTask()
        {
            while (NetworkInterfaceRunning)
            {
                // Sleeps first because StartNetworkControlInterface already made the first pass;
                // the flag is checked again after waking.
                Thread.Sleep(1000);
                if (NetworkInterfaceRunning) ConnectNetworkDevices();
            }
        }

        /// <summary>
        /// Connects to every configured network device that is not connected yet.
        /// </summary>
        private void ConnectNetworkDevices()
        {
            bool Found = false;
            string Setting = ConfigurationManager.AppSettings[NETWORK_DEVICES_SETTING] ?? "";
            // Empty entries are skipped and each entry is trimmed, so "hostA:5000; hostB:6000;"
            // gives two addresses.
            foreach (string Entry in Setting.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string Address = Entry.Trim();
                // An address already in the device list is not connected again.
                if (!NetworkInterfaceRunning || FindDevice(Address) != null) continue;
                OCTDeviceClass Device = ConnectNetworkDevice(Address);
                if (Device == null) continue;
                AddDevice(Device);
                // One event-reading thread per new device, which receives the device as its state.
                new Thread(EventSocketTask) { IsBackground = true, Name = "Event Socket " + Address }.Start(Device);
                Found = true;
            }
            if (Found)
            {
                RaiseSocketConnect();
                RaiseDeviceConnectOrDisconnect();
            }
        }

        private OCTDeviceClass ConnectNetworkDevice(string Address)
        {
            var Device = new OCTDeviceClass { Address = Address, ConnectionType = CONNECTION_TYPE.NETWORK };
            try
            {
                // LastIndexOf keeps any colons inside the host part. An entry with no colon or a
                // bad port throws here, is caught, and yields no device.
                int Colon = Address.LastIndexOf(':');
                string Host = Address.Substring(0, Colon);
                int Port = int.Parse(Address.Substring(Colon + 1));
                Device.CommandSocket = ConnectSocket(Host, Port);
                Device.Link = Device.CommandSocket.GetStream();
                // The event socket is on the command port plus one.
                Device.EventSocket = ConnectSocket(Host, Port + 1);
                // A device that does not answer identification falls through to CloseLink, which
                // closes both sockets.
                if (IdentifyDevice(Device, OCT_DEVICE_DEFINES.READ_TIMEOUT) == NO_ERROR) return Device;
            }
            catch (Exception)
            {
            }
            CloseLink(Device);
            return null;
        }

        private static TcpClient ConnectSocket(string Host, int Port)
        {
            var Client = new TcpClient();
            // Waits RS232_READ_TIMEOUT ms for the connection; a timeout closes the client and
            // throws, and a refused connection makes Wait throw. ConnectNetworkDevice catches
            // both.
            if (!Client.ConnectAsync(Host, Port).Wait(OCT_DEVICE_DEFINES.RS232_READ_TIMEOUT))
            {
                Client.Close();
                throw new IOException("No answer from " + Host + ":" + Port);
            }
            // Turns off Nagle's algorithm so small command messages are sent at once.
            Client.NoDelay = true;
            return Client;
        }

        /// <summary>
        /// Reads the event records of one network device until its socket closes.
        /// </summary>
        private void EventSocketTask(object State)
        {
            var Device = (OCTDeviceClass)State;
            try
            {
                Stream Events = Device.EventSocket.GetStream();
                while (true)
                {
                    // Each event is a fixed-size record of eleven words followed by
                    // EVENT_STRING_SIZE bytes of text.
                    var R = new BinaryReader(new MemoryStream(ReadBytes(Events, DAQEventType.DAQ_EVENT_SIZE_BYTES)));
                    var Event = new DAQEventType
                    {
                        u32_Checksum = R.ReadUInt32(), u32_EventType = R.ReadUInt32(), u32_EventCode = R.ReadUInt32(),
                        u32_Error = R.ReadUInt32(), u32_EventData1 = R.ReadUInt32(), u32_EventData2 = R.ReadUInt32(),
                        u32_EventData3 = R.ReadUInt32(), u32_EventData4 = R.ReadUInt32(), u32_EventData5 = R.ReadUInt32(),
                        u32_EventData6 = R.ReadUInt32(), u32_StringSize = R.ReadUInt32()
                    };
                    byte[] Text = R.ReadBytes(DAQEventType.EVENT_STRING_SIZE);
                    // The text is cut to u32_StringSize and to the bytes actually read, so a size
                    // of 5 takes the first five text bytes.
                    Event.str_EventString = Encoding.ASCII.GetString(Text, 0, (int)Math.Min(Event.u32_StringSize, (uint)Text.Length));
                    RaiseDAQEvent(Device, Event);
                }
            }
            catch (Exception)
            {
            }
            // The loop ends only by an exception such as a closed socket. The device is dropped
            // only if its Link is still set, since a stop or a failed transaction may already have
            // dropped it.
            if (Device.Link != null) DropDevice(Device, true);
        }

        private void RaiseSocketConnect()
        {
            // Each flag becomes true if any linked network device has that socket connected.
            var State = new SocketConnectStateClass();
            foreach (OCTDeviceClass Device in AllDevices())
            {
                if (Device.ConnectionType != CONNECTION_TYPE.NETWORK || Device.Link == null) continue;
                State.CommandSocketConnected |= Device.CommandSocket.Connected;
                State.EventSocketConnected |= Device.EventSocket.Connected;
            }
            SocketConnectEvent?.Invoke(this, new SocketConnectArgs(State));
        }

        #endregion

        #region RS232

        /// <summary>
        /// Looks for devices on every serial port in the background: devices found before must
        /// still answer, new ones are added. Progress and the end are reported by events.
        /// </summary>
        public uint StartRS232Scan()
        {
            // CompareExchange sets the flag only when it is 0, so a call made during a scan, or
            // after ShutDown, starts nothing and still returns NO_ERROR.
            if (ShutDown || Interlocked.CompareExchange(ref RS232ScanRunning, 1, 0) != 0) return NO_ERROR;
            new Thread(RS232ScanTask) { IsBackground = true, Name = "RS232 Scan" }.Start();
            return NO_ERROR;
        }

        private void RS232ScanTask()
        {
            bool Changed = false;
            // First pass: known serial devices must answer identification within the serial
            // timeout, or they are dropped.
            foreach (OCTDeviceClass Device in AllDevices())
            {
                if (Device.ConnectionType != CONNECTION_TYPE.RS232) continue;
                RS232ScanProgressEvent?.Invoke(this, new RS232ScanProgressArgs { MessageString = "Checking " + Device.Address });
                if (IdentifyDevice(Device, OCT_DEVICE_DEFINES.RS232_READ_TIMEOUT) == NO_ERROR) continue;
                DropDevice(Device, false);
                Changed = true;
            }
            // Second pass: every port name not already used by a device is opened and tried.
            foreach (string Port in SerialPort.GetPortNames())
            {
                if (FindDevice(Port) != null) continue;
                RS232ScanProgressEvent?.Invoke(this, new RS232ScanProgressArgs { MessageString = "Searching " + Port });
                string ErrString = "";
                Changed |= OpenRS232Device(Port, ref ErrString) == NO_ERROR;
            }
            // Cleared before the final events, so a handler of the complete event can start a new
            // scan.
            RS232ScanRunning = 0;
            if (Changed) RaiseDeviceConnectOrDisconnect();
            RS232ScanCompleteEvent?.Invoke();
        }

        private uint OpenRS232Device(string PortName, ref string ErrString)
        {
            var Device = new OCTDeviceClass { Address = PortName, ConnectionType = CONNECTION_TYPE.RS232 };
            uint Result;
            try
            {
                // 115200 baud, 8 data bits, no parity, one stop bit.
                Device.SP = new SerialPort(PortName, RS232_BAUD_RATE, Parity.None, 8, StopBits.One);
                Device.SP.Open();
                // Transactions use the port's BaseStream; SP is kept so input can be discarded and
                // the port closed.
                Device.Link = Device.SP.BaseStream;
                Result = IdentifyDevice(Device, OCT_DEVICE_DEFINES.RS232_READ_TIMEOUT);
                if (Result != NO_ERROR) ErrString = "No OCT device answered";
            }
            catch (Exception ex)
            {
                ErrString = ex.Message;
                // Any exception while opening or identifying is returned as ERROR_WRITING, with
                // its message in ErrString.
                Result = Host_Error_Codes.ERROR_WRITING;
            }
            // Only a device that answered identification is added; otherwise its port is closed.
            if (Result == NO_ERROR) AddDevice(Device);
            else CloseLink(Device);
            return Result;
        }

        public uint ManualRS232Connect(string PortName, ref string ErrString, ref int DeviceNum)
        {
            // A device already on this port is reused, and only a newly opened one raises the
            // connect event.
            if (FindDevice(PortName) == null)
            {
                uint Result = OpenRS232Device(PortName, ref ErrString);
                if (Result != NO_ERROR) return Result;
                RaiseDeviceConnectOrDisconnect();
            }
            // The index comes from matching the port name against ConnectedDevices, and is also
            // passed to ConnectToOCTDevice.
            DeviceNum = ConnectedDevices.FindIndex(d => d.Address == PortName);
            ConnectToOCTDevice(DeviceNum);
            return NO_ERROR;
        }

        public uint CloseAllRS232Ports()
        {
            bool Closed = false;
            // Every serial device is dropped, with one connect event afterwards if there was any.
            foreach (OCTDeviceClass Device in AllDevices())
            {
                if (Device.ConnectionType != CONNECTION_TYPE.RS232) continue;
                DropDevice(Device, false);
                Closed = true;
            }
            if (Closed) RaiseDeviceConnectOrDisconnect();
            return NO_ERROR;
        }

        #endregion
    }
}
