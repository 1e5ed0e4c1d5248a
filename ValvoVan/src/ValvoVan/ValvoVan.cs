using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ValvoVan
{
    /// <summary>
    /// The OCT device control. Every command goes to the device chosen with ConnectToOCTDevice;
    /// devices are found on the network control interface and on RS232 ports. A Control, so the
    /// host can place it on its form and connect events reach the GUI thread.
    /// </summary>
    public partial class ValvoVan : Control
    {
        /// <summary>
        /// Success code of every call
        /// </summary>
        public readonly uint NO_ERROR = Host_Error_Codes.NO_ERROR;
        /// <summary>
        /// Value of the sweeping status word while the sweep is stopped
        /// </summary>
        public readonly uint SWEEP_OFF = 0;
        /// <summary>
        /// Values of the Cameralink ADC mode status word
        /// </summary>
        public const uint ADC_STATUS_IS_AQUIRING = OCT_FPGA_AQUIRE_MODES.FPGA_ADC_ENABLED;
        public const uint ADC_STATUS_IS_WAITING = OCT_FPGA_AQUIRE_MODES.FPGA_ADC_DISABLED;

        public class ReturnCodes
        {
            public readonly uint RET_OK = Host_Error_Codes.NO_ERROR;
        }
        public readonly ReturnCodes RET_CODES = new ReturnCodes();

        /// <summary>
        /// Devices found, in device number order. Replaced, never changed in place, so a reader
        /// always sees a whole list.
        /// </summary>
        public List<OCTDeviceClass> ConnectedDevices = new List<OCTDeviceClass>();
        /// <summary>
        /// Gen 2 engines in firmware download (DFU) mode; not counted as devices
        /// </summary>
        internal List<OCTDeviceClass> DFUDevices = new List<OCTDeviceClass>();

        public delegate void OCTDeviceConnectOrDisconnectHandler();
        public delegate void PacketSentHandler(object sender, PacketsSentArgs e);
        public delegate void FPGASectionSentHandler(object sender, FPGASectionsSentArgs e);
        public delegate void DAQEventHandler(object sender, DAQEventArgs e);
        public delegate void DAQHeartbeatHandler(object sender, DAQHeartbeatArgs e);
        public delegate void SocketConnectHandler(object sender, SocketConnectArgs e);
        public delegate void RS232ScanCompleteHandler();
        public delegate void RS232ScanProgressHandler(object sender, RS232ScanProgressArgs e);
        public delegate void FirmwareDownloadMessageHandler(object sender, FirmwareDownloadMessageArgs e);
        public delegate void Gen2FPGADownloadMessageHandler(object sender, FirmwareDownloadMessageArgs e);

        public event OCTDeviceConnectOrDisconnectHandler OCTDeviceConnectOrDisconnectEvent;
        public event PacketSentHandler PacketSentEvent;
        public event FPGASectionSentHandler FPGASectionSentEvent;
        public event DAQEventHandler DAQEvent;
        public event DAQHeartbeatHandler DAQHeartbeatEvent;
        public event SocketConnectHandler SocketConnectEvent;
        public event RS232ScanCompleteHandler RS232ScanCompleteEvent;
        public event RS232ScanProgressHandler RS232ScanProgressEvent;
        public event FirmwareDownloadMessageHandler FirmwareDownloadMessageEvent;
        public event Gen2FPGADownloadMessageHandler Gen2FPGADownloadMessageEvent;

        private readonly object DeviceListLock = new object();
        private OCTDeviceClass CurrentDevice = null;
        private int LastConnectedDeviceIndex = 0;
        private int OnlyOneInstanceRunning = 0;

        private readonly int GUIThread = Thread.CurrentThread.ManagedThreadId;
        private volatile bool ShutDown = false;

        public ValvoVan()
        {
            Visible = false;
        }

        #region Devices

        public int GetNumberOfOCTDevicesPresent()
        {
            return ConnectedDevices.Count;
        }

        public bool CheckIfOCTDevicePresent()
        {
            return ConnectedDevices.Count > 0;
        }

        public bool ConnectToOCTDevice(int DeviceIndex)
        {
            List<OCTDeviceClass> Devices = ConnectedDevices;
            if (DeviceIndex < 0 || DeviceIndex >= Devices.Count) return false;
            CurrentDevice = Devices[DeviceIndex];
            LastConnectedDeviceIndex = DeviceIndex;
            return true;
        }

        public int GetLastConnectedDeviceIndex()
        {
            return LastConnectedDeviceIndex;
        }

        public bool CheckForGen2USBDFU()
        {
            return DFUDevices.Count > 0;
        }

        /// <summary>
        /// USB has no host here: re-enumerates every device that is reachable, drops those that
        /// no longer answer, and tells the host to rebuild its lists.
        /// </summary>
        public uint ManualScanForUSBDevices()
        {
            foreach (OCTDeviceClass Device in AllDevices())
            {
                if (IdentifyDevice(Device, OCT_DEVICE_DEFINES.READ_TIMEOUT) != NO_ERROR) DropDevice(Device, false);
            }
            if (NetworkInterfaceRunning) ConnectNetworkDevices();
            RaiseDeviceConnectOrDisconnect();
            return NO_ERROR;
        }

        public uint GetConnectionType(ref CONNECTION_TYPE ConnectionType, ref uint Destination, ref string Port)
        {
            OCTDeviceClass Device = CurrentDevice;
            if (Device == null)
            {
                ConnectionType = CONNECTION_TYPE.NONE;
                return Host_Error_Codes.NO_DEVICE_PRESENT;
            }
            ConnectionType = Device.ConnectionType;
            Destination = DESTINATION_PORTS.DIRECT_CONNECT;
            Port = Device.Address;
            return NO_ERROR;
        }

        public uint GetSystemTypeAndBoardVersion(ref uint SystemType, ref uint BoardType, ref string SystemTypeString, ref string BoardVersionString)
        {
            OCTDeviceClass Device = CurrentDevice;
            uint Result = Device == null ? Host_Error_Codes.NO_DEVICE_PRESENT : IdentifyDevice(Device, OCT_DEVICE_DEFINES.READ_TIMEOUT);
            if (Result != NO_ERROR) return Result;
            SystemType = Device.DeviceType;
            BoardType = Device.BoardType;
            SystemTypeString = GetSystemTypeString(SystemType);
            BoardVersionString = GetBoardVersionString(BoardType);
            return NO_ERROR;
        }

        public string GetSystemTypeString(uint SystemType)
        {
            switch (SystemType)
            {
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE: return "OCT Engine";
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_CAMERALINK: return "Cameralink ADC";
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ: return "OCT DAQ";
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2: return "OCT Engine Gen 2";
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_NOT_CONNECTED: return "Not Connected";
                default: return "Unknown System " + SystemType;
            }
        }

        public string GetSystemTypeName(uint SystemType)
        {
            return GetSystemTypeString(SystemType);
        }

        public string GetBoardVersionString(uint BoardType)
        {
            return "Board Type " + BoardType;
        }

        /// <summary>
        /// Reads type, board, heartbeat layout and DFU state of a device, then its serial number
        /// and firmware version.
        /// </summary>
        internal uint IdentifyDevice(OCTDeviceClass Device, int Timeout)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(Device, COMMAND_IDs.GET_SYSTEM_TYPE, null, null, out Answer, out Data, Timeout);
            if (Result != NO_ERROR) return Result;
            Device.DeviceType = Answer.u32_Data1;
            Device.BoardType = Answer.u32_Data2;
            Device.HeartbeatVersion = (HEARTBEAT_VERSION)Answer.u32_Data3;
            Device.InDFU = Answer.u32_Data4 != 0;
            if (Device.InDFU) return NO_ERROR;
            Result = Transaction(Device, COMMAND_IDs.GET_SERIAL_NUM, null, null, out Answer, out Data, Timeout);
            if (Result != NO_ERROR) return Result;
            Device.DeviceSerialNum = BytesToString(Data);
            Result = Transaction(Device, COMMAND_IDs.GET_FW_VERSION, null, null, out Answer, out Data, Timeout);
            if (Result != NO_ERROR) return Result;
            Device.DeviceFirmwareVersion = BytesToString(Data);
            return NO_ERROR;
        }

        private List<OCTDeviceClass> AllDevices()
        {
            lock (DeviceListLock)
            {
                var Devices = new List<OCTDeviceClass>(ConnectedDevices);
                Devices.AddRange(DFUDevices);
                return Devices;
            }
        }

        private OCTDeviceClass FindDevice(string Address)
        {
            return AllDevices().Find(d => d.Address == Address);
        }

        /// <summary>
        /// Puts a device in the device list, or in the DFU list when it is in firmware download
        /// mode; a device already listed is moved to where its mode belongs.
        /// </summary>
        internal void AddDevice(OCTDeviceClass Device)
        {
            lock (DeviceListLock)
            {
                var Devices = new List<OCTDeviceClass>(ConnectedDevices);
                var DFU = new List<OCTDeviceClass>(DFUDevices);
                Devices.Remove(Device);
                DFU.Remove(Device);
                if (Device.InDFU) DFU.Add(Device);
                else Devices.Add(Device);
                ConnectedDevices = Devices;
                DFUDevices = DFU;
            }
        }

        /// <summary>
        /// Closes a device's link and takes it out of the lists.
        /// </summary>
        internal void DropDevice(OCTDeviceClass Device, bool RaiseEvents)
        {
            bool Removed;
            lock (DeviceListLock)
            {
                var Devices = new List<OCTDeviceClass>(ConnectedDevices);
                var DFU = new List<OCTDeviceClass>(DFUDevices);
                Removed = Devices.Remove(Device) | DFU.Remove(Device);
                ConnectedDevices = Devices;
                DFUDevices = DFU;
            }
            CloseLink(Device);
            if (CurrentDevice == Device) CurrentDevice = null;
            if (Removed && RaiseEvents)
            {
                if (Device.ConnectionType == CONNECTION_TYPE.NETWORK) RaiseSocketConnect();
                RaiseDeviceConnectOrDisconnect();
            }
        }

        #endregion

        #region Library state

        /// <summary>
        /// Takes (true) or gives up (false) the flag that keeps other callers away from the
        /// devices. The thread that holds it may take it again; giving it up frees it at once.
        /// While another thread holds it, a worker thread waits for it up to READ_TIMEOUT; the
        /// GUI thread never waits (the holder may be waiting for the GUI thread).
        /// </summary>
        public bool SetAsOnlyOneInstanceRunning(bool OnlyOneInstance)
        {
            if (!OnlyOneInstance)
            {
                OnlyOneInstanceRunning = 0;
                return true;
            }
            int Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            bool Wait = Thread != GUIThread;
            var Waited = System.Diagnostics.Stopwatch.StartNew();
            while (true)
            {
                int Holder = Interlocked.CompareExchange(ref OnlyOneInstanceRunning, Thread, 0);
                if (Holder == 0 || Holder == Thread) return true;
                if (!Wait || Waited.ElapsedMilliseconds > OCT_DEVICE_DEFINES.READ_TIMEOUT) return false;
                System.Threading.Thread.Sleep(10);
            }
        }

        public bool GetOnlyOneInstanceRunning()
        {
            return OnlyOneInstanceRunning != 0;
        }

        public string GetControlName()
        {
            return Assembly.GetExecutingAssembly().GetName().Name;
        }

        public string GetControlVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public HEARTBEAT_VERSION GetCurrentDeviceHeartbeatVersion()
        {
            OCTDeviceClass Device = CurrentDevice;
            return Device == null ? HEARTBEAT_VERSION.HEARTBEAT_NONE : Device.HeartbeatVersion;
        }

        public string GetLastDebugString()
        {
            return LastDebugString;
        }

        /// <summary>
        /// Text of an error code. Codes below 1000 are the device's own and are asked of the
        /// selected device; the PC side's codes come from Host_Error_Codes. Unknown codes give "".
        /// </summary>
        public string GetErrorString(uint ErrorCode)
        {
            CommandHeaderType Answer;
            byte[] Data;
            if (ErrorCode < 1000 && CurrentDevice != null &&
                Transaction(COMMAND_IDs.GET_ERROR_STRING, new uint[] { ErrorCode }, null, out Answer, out Data) == NO_ERROR)
                return BytesToString(Data);
            foreach (FieldInfo Code in typeof(Host_Error_Codes).GetFields())
            {
                if ((uint)(int)Code.GetValue(null) == ErrorCode)
                {
                    string Text = Code.Name.Replace('_', ' ').ToLower();
                    return char.ToUpper(Text[0]) + Text.Substring(1);
                }
            }
            return "";
        }

        /// <summary>
        /// Closes every link; no more events or scans after it.
        /// </summary>
        public uint ShutdownOCTControl()
        {
            ShutDown = true;
            StopNetworkControlInterface();
            CloseAllRS232Ports();
            foreach (OCTDeviceClass Device in AllDevices()) DropDevice(Device, false);
            return NO_ERROR;
        }

        #endregion

        #region Events

        /// <summary>
        /// Reaches the host on the GUI thread of the form that holds this control, like a device
        /// notification would; without a form, on the calling thread. None after shutdown.
        /// </summary>
        internal void RaiseDeviceConnectOrDisconnect()
        {
            OCTDeviceConnectOrDisconnectHandler Handler = OCTDeviceConnectOrDisconnectEvent;
            if (Handler == null || ShutDown) return;
            Form HostForm = FindForm();
            if (HostForm != null && HostForm.IsHandleCreated)
            {
                try
                {
                    HostForm.BeginInvoke((Action)(() => { if (!ShutDown) Handler(); }));
                    return;
                }
                catch (InvalidOperationException)
                {
                }
            }
            Handler();
        }

        internal void RaisePacketSent(int BytesSent, int BytesTotal, int Errors, bool Done)
        {
            PacketSentEvent?.Invoke(this, new PacketsSentArgs { BytesSent = BytesSent, BytesTotal = BytesTotal, Errors = Errors, Done = Done });
        }

        internal void RaiseFPGASectionSent(int Sent, int Total, bool Done)
        {
            FPGASectionSentEvent?.Invoke(this, new FPGASectionsSentArgs { FPGASectionsSent = Sent, FPGASectionsTotal = Total, Done = Done });
        }

        internal void RaiseFirmwareDownloadMessage(string Message, bool ReplaceLast, bool Done)
        {
            FirmwareDownloadMessageEvent?.Invoke(this, new FirmwareDownloadMessageArgs { Message = Message, ReplaceLast = ReplaceLast, Done = Done });
        }

        internal void RaiseGen2FPGADownloadMessage(string Message, bool ReplaceLast, bool Done)
        {
            Gen2FPGADownloadMessageEvent?.Invoke(this, new FirmwareDownloadMessageArgs { Message = Message, ReplaceLast = ReplaceLast, Done = Done });
        }

        private void RaiseDAQEvent(OCTDeviceClass Device, DAQEventType Event)
        {
            if (Event.u32_EventType == DAQ_EVENT_TYPES.HEARTBEAT)
            {
                Device.HeartbeatVersion = (HEARTBEAT_VERSION)Event.u32_EventData1;
                DAQHeartbeatEvent?.Invoke(this, new DAQHeartbeatArgs());
            }
            else
            {
                DAQEvent?.Invoke(this, new DAQEventArgs(Event));
            }
        }

        #endregion
    }
}
