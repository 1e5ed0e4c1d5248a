/*
 * Holds parallel fixed-size arrays describing discovered devices for a device tree view. Each
 * array is read at the same slot index for one device, alongside the device count field.
 */
using System;
using System.Security;
using ValvoVan;
using System.Security.Permissions;


namespace OCTHost
{
    /// <summary>
    /// Class containing device tree data
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public class DeviceTreeViewDataClass
    {
        /// <summary>
        /// This is the length of every array below, so slots run from 0 to 39. An index of 40 or
        /// more throws IndexOutOfRangeException.
        /// </summary>
        public const int MAX_DEVICES = 40;
        public int devices;
        public String[] SystemTypeString = new String[MAX_DEVICES];
        public String[] FirmwareVersion = new String[MAX_DEVICES];
        public String[] SerialNum = new String[MAX_DEVICES];
        public CONNECTION_TYPE[] ConnectionType = new CONNECTION_TYPE[MAX_DEVICES];
        public String[] UpTime = new String[MAX_DEVICES];
        public uint[] Destination = new uint[MAX_DEVICES];
        public String[] BoardTypeString = new String[MAX_DEVICES];
    }
}
