/*
 * Holds one USB device's vendor and product IDs, a description, a GUID and a device ID. The
 * parameterless constructor sets both IDs to 0 and the description to "Unknown", and leaves the
 * GUID and device ID at their defaults.
 */
using System;
using System.Windows.Forms;


namespace ValvoVan
{
    // identifies one USB device; a VID_PID_SET_CLASS keeps its default when none is given
    public struct USB_DEVICE_ID
    {
    }

    public class VID_PID_SET_CLASS
    {
        public int VID;
        public int PID;
        public Guid GUID;
        public string Description;
        public USB_DEVICE_ID DeviceID;

        public VID_PID_SET_CLASS(int NewVID, int NewPID, string NewDescription, Guid NewGUID, USB_DEVICE_ID NewDeviceID)
        {
            VID = NewVID;
            PID = NewPID;
            Description = NewDescription;
            GUID = NewGUID;
            DeviceID = NewDeviceID;
        }
        public VID_PID_SET_CLASS()
        {
            VID = 0;
            PID = 0;
            Description = "Unknown";
        }
    }
}
