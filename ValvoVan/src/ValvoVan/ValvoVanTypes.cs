using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace ValvoVan
{
    /// <summary>
    /// How a device is attached. Two naming sets are in use, so each link has several names.
    /// </summary>
    public enum CONNECTION_TYPE
    {
        NONE = 0,
        NOT_CONNECTED = NONE,
        CONNECTION_NONE = NONE,
        USB = 1,
        CONNECTION_USB = USB,
        USB3 = 2,
        CONNECTION_USB_OCT_GEN_2 = USB3,
        SERIAL = 3,
        RS232 = SERIAL,
        CONNECTION_RS232 = SERIAL,
        NETWORK = 4,
        CONNECTION_NETWORK = NETWORK,
        CAMERALINK_USB = 5,
        CONNECTION_USB_DAQ_PASSTHROUGH = 6
    }

    /// <summary>
    /// One device found on a link. Index in ConnectedDevices is the device number used by
    /// ConnectToOCTDevice.
    /// </summary>
    public class OCTDeviceClass
    {
        public string DeviceSerialNum = "";
        public uint DeviceType = OCT_SYSTEM_TYPES.SYSTEM_TYPE_NOT_CONNECTED;
        public uint BoardType = 0;
        public string DeviceFirmwareVersion = "";
        public CONNECTION_TYPE ConnectionType = CONNECTION_TYPE.NONE;
        /// <summary>
        /// Serial port of an RS232 device, null on other links.
        /// </summary>
        public SerialPort SP = null;

        internal string Address = "";
        internal TcpClient CommandSocket = null;
        internal TcpClient EventSocket = null;
        internal Stream Link = null;
        internal HEARTBEAT_VERSION HeartbeatVersion = HEARTBEAT_VERSION.HEARTBEAT_NONE;
        internal bool InDFU = false;
    }

    public class PacketsSentArgs : EventArgs
    {
        public int BytesSent;
        public int BytesTotal;
        public int Errors;
        public bool Done;
    }

    public class FPGASectionsSentArgs : EventArgs
    {
        public int FPGASectionsSent;
        public int FPGASectionsTotal;
        public bool Done;
    }

    /// <summary>
    /// An event record (DAQEventType) received on a device's event channel.
    /// </summary>
    public class DAQEventArgs : EventArgs
    {
        public uint EventType;
        public uint EventCode;
        public string MessageString;

        public DAQEventArgs(DAQEventType Event)
        {
            EventType = Event.u32_EventType;
            EventCode = Event.u32_EventCode;
            MessageString = Event.str_EventString;
        }
    }

    public class DAQHeartbeatArgs : EventArgs
    {
    }

    public class SocketConnectArgs : EventArgs
    {
        public bool CommandSocketConnected;
        public bool EventSocketConnected;

        public SocketConnectArgs(SocketConnectStateClass State)
        {
            CommandSocketConnected = State.CommandSocketConnected;
            EventSocketConnected = State.EventSocketConnected;
        }
    }

    public class RS232ScanProgressArgs : EventArgs
    {
        public string MessageString;
    }

    public class FirmwareDownloadMessageArgs : EventArgs
    {
        public string Message;
        public bool ReplaceLast;
        public bool Done;
    }
}
