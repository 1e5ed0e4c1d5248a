/*
 * Defines the data types that the main form uses for its display. UIDataClass gathers everything
 * the tabs show: device identity strings, status arrays, TEC status, paired File and Unit copies
 * of DAC and FPGA tables, FPGA register and image buffers, and message logs. The enums give fixed
 * numeric codes for tabs, device kinds and option states. The delegate gives one reusable
 * signature for adding a tree node to the device list. OneLowSpeedADData and OneFPGARegisterData
 * are plain rows holding one named value each, exposed through get/set properties with no
 * validation.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Xml;           // for serializing user settings
using ValvoVan;


namespace OCTHost
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Updating Listview and UI Structures
        /// <summary>
        /// Holds the information displayed in the Low Speed information section of the
        /// device control tab.
        /// </summary>
        public partial class UIDataClass
        {

            /// <summary>
            /// This stays null until the constructor assigns an empty list.
            /// </summary>
            public List<OneLowSpeedADData> LowSpeedADData;
            /// <summary>
            /// The 4 is only the starting capacity. The list begins empty and grows as rows are
            /// added.
            /// </summary>
            public List<ListViewShadowDataRow> LowSpeedADShadowData = new List<ListViewShadowDataRow>(4);


            /// <summary>
            /// Each status array has 30 zero-filled entries. An index outside 0..29 throws.
            /// </summary>
            public uint[] StatusArray = new uint[30];
            public uint[] StatusArrayGen2 = new uint[30];
            /// <summary>
            /// Two slots each, and the constructor fills all four with new objects, so none is null
            /// after construction.
            /// </summary>
            public TECStatusClass[] TECStatus = new TECStatusClass[2];
            public TECStatusClass[] LastTECStatus = new TECStatusClass[2];
            public ValvoVan.ValvoVan.AllScanSettingsClass AllScanSettings = new ValvoVan.ValvoVan.AllScanSettingsClass();
            public ValvoVan.ValvoVan.ModuleSettingsClass ModuleSettings = new ValvoVan.ValvoVan.ModuleSettingsClass();

            public String Firmware = "";
            public String FirmwareBuildDate = "";
            public String SerialNumber = "";
            public String PartNumber = "";
            public String ModelNumber = "";
            public String SystemTypeString = "";
            public String BoardVersionString = "";
            public String WavelengthAtStartTriggerString = "";
            public String WavelengthAtEndTriggerString = "";
            public String UptimeString = "";
            /// <summary>
            /// These start as UNKNOWN. Without an initializer they would take the value 0, which is
            /// the first member, SAVE_TO_FLASH or HV_ON_DURING_DAC_DOWNLOAD, and would look like a
            /// real reading.
            /// </summary>
            public SaveToFlashEnum SaveToFlash = SaveToFlashEnum.UNKNOWN;
            public HVOnDuringDACDownloadEnum HVOnDuringDACDownload = HVOnDuringDACDownloadEnum.UNKNOWN;
            public String FPGAVersion = "";
            public String FramesPerSecond = "";
            public String ClockDivider = "";
            /// <summary>
            /// NO_DEVICE_CONNECTED is the last enum member and not 0, so it must be set explicitly.
            /// The index of -1 is never a valid array slot, so check it before indexing.
            /// </summary>
            public OCT_DEVICE_TYPES ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
            public int ConnectedDeviceIndex = -1;
            public String ConnectionTypeString = "";
            public String port = "";
            public String ConnectedBoards = "";

            /// <summary>
            /// File and Unit copies are kept side by side, and each starts as a new, separate
            /// object.
            /// </summary>
            public LocalDACClass FileDAC = new LocalDACClass();
            public LocalDACClass UnitDAC = new LocalDACClass();


            public ValvoVan.ValvoVan.FPGAConfigTableClass FileFPGAConfig = new ValvoVan.ValvoVan.FPGAConfigTableClass();
            public ValvoVan.ValvoVan.FPGAConfigTableClass UnitFPGAConfig = new ValvoVan.ValvoVan.FPGAConfigTableClass();

            public ValvoVan.ValvoVan.Gen2DACConfigTableClass FileG2DACConfig = new ValvoVan.ValvoVan.Gen2DACConfigTableClass();
            public ValvoVan.ValvoVan.Gen2DACConfigTableClass UnitG2DACConfig = new ValvoVan.ValvoVan.Gen2DACConfigTableClass();

            public OCTGen2FPGAImageClass FPGAFromSystem = new OCTGen2FPGAImageClass();
            public OCTGen2FPGAImageClass FPGAFromDisk = new OCTGen2FPGAImageClass();

            /// <summary>
            /// These are allocated up front. 10,000 uints take about 40 KB, and the 1,000,000-entry
            /// ushort image at 448 takes about 2 MB per UIDataClass instance.
            /// </summary>
            public uint[] FPGARegVals = new uint[10000];
            public String[] FPGARegisterNames = new String[100];
            /// <summary>
            /// Defaults to treating FPGA registers as 32-bit until something clears it.
            /// </summary>
            public bool FPGARegsAre32Bit = true;
            public ushort[] FPGAImage = new ushort[1000000];

            public OCTGen2FPGATableOfContentsClass TOC = new OCTGen2FPGATableOfContentsClass();

            /// <summary>
            /// These start as empty lists and an empty string, so appending never meets a null.
            /// </summary>
            public List<String> Gen2DownloadMessages = new List<String>();
            public List<String> Gen2FPGADownloadMessages = new List<String>();
            public String ConsoleMessages = "";

            public SystemErrorStateType SystemErrorStates = new SystemErrorStateType();


            /// <summary>
            /// Builds both TEC arrays with fresh objects and creates the empty low-speed list. The
            /// other fields are already set by their initializers.
            /// </summary>
            public UIDataClass()
            {
                // Temperatures, Laser Current and Status
                for (int i = 0; i < 2; i++)
                {
                    TECStatus[i] = new TECStatusClass();
                    LastTECStatus[i] = new TECStatusClass();
                }
                LowSpeedADData = new List<OneLowSpeedADData>();

                TECStatus = new TECStatusClass[2];
                LastTECStatus = new TECStatusClass[2];
                TECStatus[0] = new TECStatusClass();
                TECStatus[1] = new TECStatusClass();

                LastTECStatus[0] = new TECStatusClass();
                LastTECStatus[1] = new TECStatusClass();

            } // public UIDataClass()

        } // public class UIDataClass
        #endregion


        #region Various status containers etc..

        /// <summary>
        /// Each of these enums numbers its members from 0 in order, so UNKNOWN is 2 in the first
        /// two. Reordering members changes any stored numeric value.
        /// </summary>
        public enum HVOnDuringDACDownloadEnum { HV_ON_DURING_DAC_DOWNLOAD, HV_OFF_DURING_DAC_DOWNLOAD, UNKNOWN };
        public enum SaveToFlashEnum { SAVE_TO_FLASH, DO_NOT_SAVE_TO_FLASH, UNKNOWN };
        public enum FIRMWARE_LOAD_DEVICES { NO_DEVICE_CONNECTED, ENGINE, CAMERALINK, CAMERALINK_FPGA, DAQ, DAQ_FPGA, HANDPIECE, ENGINE_GEN_2, GEN_2_FPGA };

        /// <summary>
        /// Handle for thread which will add board data to the TreeView. We don't
        /// want this created every time we find a device since this kills performance.
        /// We create it once and update it.
        /// </summary>
        public delegate void AddToDeviceListTreeView(TreeNode NewNode);

        /// <summary>
        /// NO_TAB is -1 and the rest count up from 0. For example SCAN_SETTINGS is 2,
        /// DAQ_FPGA_REGISTERS is 13 and MODULE_SETTINGS is 22. Inserting a member shifts every
        /// later value.
        /// </summary>
        internal enum TAB_PAGES
        {
            NO_TAB = -1,
            DEVICE_CONTROL,       // Pages must go in ascending order with tab ID.
            DAC_TABLES,
            SCAN_SETTINGS,
            SYSTEM_SETTINGS,
            VOLTAGES,
            LOW_LEVEL_IO,
            TEC_STATUS,
            DEVICES,
            ERRORS,
            FIRMWARE,
            CAMERALINK_FPGA,
            FPGA_DATA,                      
            DAQ_SETTINGS,
            DAQ_FPGA_REGISTERS,
            LIFETIME_TESTING,
            VDL_MOTOR,
            DAQ_CONFIG,
            BOARD_CONFIG,
            MANUFACTURING,
            NAMED_DATA,
            DEBUG_CONSOLE,
            GEN2_SETUP,
            MODULE_SETTINGS,

        }

        /// <summary>
        /// OCT_ENGINE is 0, so default(OCT_DEVICE_TYPES) means an engine, not "no device".
        /// </summary>
        public enum OCT_DEVICE_TYPES
        {
            OCT_ENGINE,
            OCT_ADC,
            OCT_DAQ,
            OCT_HANDPIECE,
            OCT_ENGINE_GEN_2,
            NO_DEVICE_CONNECTED
        }

        #endregion
    }


    /// <summary>
    /// Holds a single low speed IO value on the device control tab.
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class OneLowSpeedADData
    {
        private String _fieldName;
        private uint _rawval;
        private float _scaledval;
        private float _stddev;

        /// <summary>
        /// The empty row has a blank name and all values zero.
        /// </summary>
        public OneLowSpeedADData()
        {
            _fieldName = "";
            _rawval = 0;
            _scaledval = 0;
            _stddev = 0;
        }


        /// <summary>
        /// The standard deviation is set to 0 when none is given.
        /// </summary>
        public OneLowSpeedADData(String fieldname, uint rawVal, float scaledVal)
        {
            _fieldName = fieldname;
            _rawval = rawVal;
            _scaledval = scaledVal;
            _stddev = 0;
        }

        /// <summary>
        /// Sets all four values, including the caller's standard deviation.
        /// </summary>
        public OneLowSpeedADData(String fieldname, uint rawVal, float scaledVal, float stddev)
        {
            _fieldName = fieldname;
            _rawval = rawVal;
            _scaledval = scaledVal;
            _stddev = stddev;
        }

        public String FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public uint RawVal
        {
            get { return _rawval; }
            set { _rawval = value; }
        }

        public float ScaledVal
        {
            get { return _scaledval; }
            set { _scaledval = value; }
        }

        public float StdDev
        {
            get { return _stddev; }
            set { _stddev = value; }
        }
    }

    /// <summary>
    /// Holds a single FPGA Register value on the FPGA Register tab.
    /// </summary>
    public class OneFPGARegisterData
    {
        private String _fieldName;
        private uint _regval;
        private String _regvalhex;

        /// <summary>
        /// The empty row has a blank name, register value 0 and an empty hex string.
        /// </summary>
        public OneFPGARegisterData()
        {
            _fieldName = "";
            _regval = 0;
            _regvalhex = "";
        }


        /// <summary>
        /// The hex text is stored as given and not derived from regVal.
        /// </summary>
        public OneFPGARegisterData(String fieldname, uint regVal, String regValHex)
        {
            _fieldName = fieldname;
            _regval = regVal;
            _regvalhex = regValHex;
        }


        public String FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public uint RegVal
        {
            get { return _regval; }
            set { _regval = value; }
        }

        /// <summary>
        /// Setting RegVal does not update this string, and setting this string does not update
        /// RegVal. Keep the two in step yourself.
        /// </summary>
        public String RegValHex
        {
            get { return _regvalhex; }
            set { _regvalhex = value; }
        }
    }


}
