/*
 * Holds the options for a lifetime test: flags choosing which operations run, plus a log file name
 * and path. GetCopy passes this instance to Utilities.DeepClone and returns the result, so callers
 * can keep a separate copy.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;



namespace OCTHost
{
    /// <summary>
    /// Lets serialization-based formatters process this type. Every field is a bool or a string.
    /// </summary>
    [Serializable]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class LifetimeTestOptions
    {
        /// <summary>
        /// Unset bools are false, so a new instance starts with every option off and with empty log
        /// name and path strings.
        /// </summary>
        public bool LogData;
        public String LogFileName = String.Empty;
        public String LogPath = String.Empty;
        public bool DetachUSB;
        public bool StartStopScan;
        public bool SourceOnOff;
        public bool ReadSerialNumber;
        public bool SetClockDelay;
        public bool ReadVoltgaes;
        public bool Reboot;
        public bool ReadScanSettings;
        public bool WriteScanSettings;
        public bool ReadModuleSettings;
        public bool WriteModuleSettings;
        public bool LoadFirmware;
        public bool SwitchDevices;
        public bool SpeedTestVoltages;
        public bool SpeedTestErrorString;
        public bool SpeedTestScanSettings;
        public bool SpeedTestDACDownload;
        public bool SpeedTestReadBackDAC;
        public bool SpeedTestStatus;
        public bool SwitchConfig;
        public bool SpeedTestTECStatus;
        public bool Randomize;
        public bool PowerOnOff;
        public bool DebugData;

        public LifetimeTestOptions GetCopy()
        {
            return Utilities.DeepClone(this);

        }
    }
}
