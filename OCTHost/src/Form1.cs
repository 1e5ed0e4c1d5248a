/*
 * Form1 is the host program's main window. This part of the partial class holds only its state:
 * public and private constants, and flags that record which parts of the OCT system are connected
 * and which polling loops should run. It also holds counters, thread and background-worker fields,
 * two bitmap and Graphics pairs for image display, and the WinForms control fields for the many
 * tab pages. Any field without an initializer holds its language default (false, zero or null)
 * before any constructor code runs. Every connection flag and every continuous-poll flag therefore
 * starts out false. The class carries a declarative FullTrust code access security demand.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Text.RegularExpressions;    // Used to provide String filtering
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;

namespace OCTHost
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class Form1 : Form
    {

        /// Settable dac values for laser and filter
        public const int LASER_DAC = 50;
        /// <summary>
        /// Public constants like this one and LASER_DAC are copied into the compiled code of each
        /// assembly that references them. A changed value reaches another assembly only after that
        /// assembly is rebuilt as well.
        /// </summary>
        public const int FILTER_DAC = 51;

        /// <summary>
        /// How many low-speed A/D channels the last read returned.
        /// </summary>
        uint ChannelsReturned = 0;

        /// <summary>
        /// This counter starts at zero with each new Form1. It is a signed int, while
        /// ChannelsReturned above is a uint. C# promotes an expression that mixes int and uint to
        /// long, so comparisons between them give long results.
        /// </summary>
        int LowSpeedADDrawCount = 0;

        /// <summary>
        /// Display bitmap for disk graphics data
        /// </summary>
        Bitmap bmpDisk;
        /// <summary>
        /// Counterpart of bmpDisk for the system-side image, null until assigned. A Bitmap owns
        /// unmanaged GDI+ memory. If it is replaced without calling Dispose on the old one, that
        /// memory stays held until the finalizer runs.
        /// </summary>
        Bitmap bmpSystem;

        /// <summary>
        /// Graphic to place the image to the system
        /// </summary>
        Graphics gdisk;
        /// <summary>
        /// Drawing surface for bmpSystem, as gdisk is for bmpDisk. If it is created with
        /// Graphics.FromImage, it draws into that specific bitmap. It must then be disposed and
        /// recreated whenever the bitmap is replaced, and disposed before the bitmap it targets.
        /// </summary>
        Graphics gsystem;

        /// <summary>
        /// The FIRMWARE_LOAD_DEVICES target that a firmware download is aimed at. It has no
        /// initializer, so it holds that type's default value until code assigns it.
        /// </summary>
        private FIRMWARE_LOAD_DEVICES FirmwareDownloadSystem;

        /// <summary>
        /// Thread to send firmware for the download field
        /// </summary>
        private bool SendThreadRunning = false;
        /// <summary>
        /// Companion to SendThreadRunning: a request flag, false by default, that a running send
        /// loop can check to stop early. It is a plain bool, so setting it does nothing by itself;
        /// it only matters to code that reads it.
        /// </summary>
        private bool SendThreadAbort;
        // Signal we are in a DFU connection so allow send to work when status red OFF!
        private bool DFUConnected = false;

        /// <summary>
        /// Private codes for the two host modes, alongside the EngineeringMode flag below. Only
        /// code inside Form1 can refer to them. The two values differ, so code that branches on
        /// them needs a case for each.
        /// </summary>
        private const int TAB_MODE_USER = 30;
        private const int TAB_MODE_ENGINEERING = 31;

        // Default types
        private const int DEVICE_NUM_NOT_CONNECTED = 999;

        /// <summary>
        /// Public codes for two lifetime test variants, 11 and 12. The same compile-time copying
        /// noted at FILTER_DAC applies: other assemblies keep the old numbers until they are
        /// rebuilt.
        /// </summary>
        public const int LIFETIME_TEST_ENGINE = 11;
        public const int LIFETIME_TEST_DISCONNECT = 12;


        /// <summary>
        /// If this is used as timer1.Interval, which WinForms takes in milliseconds, 50 gives at
        /// most 20 ticks per second. A WinForms Timer raises Tick on the UI thread and does not
        /// queue up missed ticks while that thread is busy, so the real rate can be lower.
        /// </summary>
        private const int TIMER_1_INTERVAL = 50;

        /// <summary>
        /// A bare file name with no directory part. File APIs resolve such a name against the
        /// process's current working directory, which is not necessarily the folder the executable
        /// lives in.
        /// </summary>
        public const string DAQRegisterStringFile = "DAQRegisterNames.txt";

        /// <summary>
        /// Raw firmware image bytes, null until a file is read into it. Code that sends or measures
        /// it has to handle the null case as well as a zero-length array.
        /// </summary>
        internal byte[] OCTFirmwareBIN;

        // Which parts of the system are connected
        internal bool OCTEngineConnected;
        /// <summary>
        /// Per-part connection flags for the ADC, DAQ and Gen2 parts, alongside OCTEngineConnected
        /// above. All of them start false.
        /// </summary>
        internal bool OCTADCConnected;
        internal bool OCTDAQConnected;
        internal bool OCTGen2Connected;
        /// <summary>
        /// Declared separately from the four per-part flags. Nothing in these declarations ties its
        /// value to theirs, so each flag has to be set on its own.
        /// </summary>
        internal bool OCTConnected;

        /// <summary>
        /// When set, we start up the status poll thread.
        /// </summary>
        internal bool ContinuousCheckStatus;
        /// <summary>
        /// Continuous low-speed A/D read switch, false by default. The form also declares
        /// ButtonContinuousReadLowSpeedAD and ButtonStopReadLowSpeedAD among its controls.
        /// </summary>
        internal bool ContinuousCheckLowSpeedAD;
        /// <summary>
        /// Continuous save switch for low-speed A/D readings. It is a separate bool from
        /// ContinuousCheckLowSpeedAD, so either can be true without the other. Both start false.
        /// </summary>
        internal bool ContinuousSaveLowSpeedAD;

        /// <summary>
        /// Do we send saved settings to ED on power of success?
        /// </summary>
        internal bool CheckStatusOnPowerup;
        /// <summary>
        /// Switch for checking motor status during a move. WhichMotorisMoving above names the
        /// device the move was sent to and starts as OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED.
        /// </summary>
        internal bool CheckMotorStatusWhenMoving;

        /// <summary>
        /// WinForms creates a form's window handle after the constructor has run, and
        /// Control.Invoke and BeginInvoke need that handle. The window-creation point this flag's
        /// name refers to is that moment. It starts false.
        /// </summary>
        internal bool InitFormDataAfterWindowCreation;

        /// <summary>
        /// A connect event came while the first timer tick's start-up block was listing the
        /// devices; it is handled once that block has ended.
        /// </summary>
        bool ConnectEventDuringStartup;

        /// <summary>
        /// USB event polling switch, false by default. It is one of several independently declared
        /// polling switches, with ContinuousCheckStatus and PollForEngineHeartbeat. Setting one
        /// does not imply any other.
        /// </summary>
        internal bool PollForEventsOverUSB;

        /// <summary>
        /// Engine heartbeat polling switch. AllowEngineHeartbeat further down is a separate public
        /// bool with a related name; the two are declared independently and both start false.
        /// </summary>
        internal bool PollForEngineHeartbeat;

        /// <summary>
        /// Pending-update flag for the device list, false at construction. The form's device tree
        /// members are treeViewDeviceList and mainNode.
        /// </summary>
        internal bool NeedToUpdateDeviceList;

        /// <summary>
        /// Allow and trap testing for vda and vdl
        /// </summary>
        internal bool CheckTest;

        /// <summary>
        /// Keep track of device that we sent the move command to. Use to test valid mvoing after moving started
        /// </summary>
        internal OCT_DEVICE_TYPES WhichMotorisMoving = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;

        /// <summary>
        /// Once we in status poll after continuous check, check one more time so we can be
        /// sure we are current!
        /// </summary>
        private bool OnceCheckStatus;

        // Mode of the host, either user or engineering
        public bool EngineeringMode;

        // Used in Lifetime Test to know length of last valid "flat" file read
        public int FPGADataFileLength;

        /// <summary>
        /// Element count for temperature history storage, as a uint. It is zero until set, so an
        /// array allocated from it before assignment would have no elements.
        /// </summary>
        private uint TemperatureHistoryArraySize;

        /// <summary>
        /// Last VDL motor state as a raw uint, zero until a state is stored.
        /// </summary>
        internal uint LastVDLMotorState;

        /// <summary>
        /// Engine test selector. It sits with EngineTestState and EngineTestCount below, and all
        /// three are private ints that start at zero. The form also declares a
        /// labelCyclesEngineTest control on the lifetime testing tab.
        /// </summary>
        private int EngineTest;
        private int EngineTestState;
        /// <summary>
        /// Cycle counter for the engine test. As a signed int it can count to 2,147,483,647 before
        /// overflowing.
        /// </summary>
        private int EngineTestCount;

        /// <summary>
        /// Index of the tab to show first, zero until set. For a TabControl, index zero is the
        /// first page in its TabPages collection.
        /// </summary>
        private int InitialTab;

        /// <summary>
        /// Public reference to the ValvoVan.ValvoVan object, null until assigned. Code that can run
        /// before assignment, such as timer ticks or early events, has to allow for null.
        /// LastHeartbeat near the end uses a type from the same ValvoVan namespace.
        /// </summary>
        public ValvoVan.ValvoVan AOCT;

        /// <summary>
        /// Main window for the about data display
        /// </summary>
        internal AboutForm HostAboutForm;

        /// <summary>
        /// Main window for the closing display
        /// </summary>
        internal ClosingForm HostClosingForm;

        /// <summary>
        /// Set when the form begins closing. The explicit false here is the same as the bool
        /// default.
        /// </summary>
        internal bool Closing = false;

        // Used to start the associated thread workers
        private Thread StatusMonitorThread;
        /// <summary>
        /// Thread fields are null until a Thread is created. A Thread that has already been started
        /// cannot be started again; doing so throws ThreadStateException. Each run therefore needs
        /// a new Thread object assigned here and to StatusMonitorThread above.
        /// </summary>
        private Thread LifetimeTestThread;

        /// <summary>
        /// Because anytime we get status request done, we want to also send a clear
        /// </summary>
        public Thread USBClearThread;

        /// <summary>
        /// Public heartbeat permission flag, false until set. It is separate from
        /// PollForEngineHeartbeat.
        /// </summary>
        public bool AllowEngineHeartbeat;

        /// <summary>
        /// Let controls know they don't need to generate events when they update themselves
        /// </summary>
        public bool UpdatingControls;

        /// <summary>
        /// Public toggle for showing USB errors, false by default.
        /// </summary>
        public bool ShowUSBErrors;

        /// <summary>
        /// Holder for GUI control data of type GUIControlDataClass, null until an instance is
        /// created.
        /// </summary>
        private GUIControlDataClass ControlData;

        /// <summary>
        /// Connection counter, a signed int starting at zero.
        /// </summary>
        int Connects;

        /// <summary>
        /// Five uint fields declared on one line. Each name has its own "= 0", so all five start at
        /// zero; an initializer written only on the last name would not apply to the others.
        /// </summary>
        uint portf = 0; uint portg = 0; uint porth = 0; uint I2C0 = 0; uint I2C1 = 0;

        /// <summary>
        /// Whether the IO tab has been filled in at least once. It starts false.
        /// </summary>
        bool HaveUpdatedIOTab = false;

        /// <summary>
        /// Root TreeNode for the device tree, null until a node is created. A TreeNode can belong
        /// to only one tree at a time. Adding it to another TreeView, or again elsewhere, without
        /// removing it first throws ArgumentException.
        /// </summary>
        private TreeNode mainNode;

        /// <summary>
        /// Size used for FPGA image arrays, as a uint starting at zero.
        /// </summary>
        uint FPGAImageArraysSize;

        /// <summary>
        /// Debug counter, starting at zero like TestCount below.
        /// </summary>
        int DebugTrap = 0;

        int TestCount = 0;

        /// <summary>
        /// A stored tick count, as a long. If it holds DateTime.Ticks, each tick is 100
        /// nanoseconds, so 50 ms is 500,000 ticks. A Stopwatch tick count would depend on
        /// Stopwatch.Frequency instead.
        /// </summary>
        long LastTicks;

        /// <summary>
        /// Container for non-visual designer components. In the standard WinForms designer pattern,
        /// components added through the designer are placed in it so that disposing the container
        /// disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Host for the TabPage fields that follow, such as TabDeviceControl and tabDebugConsole. A
        /// TabPage is shown only while it is in tabControl1.TabPages, so hiding a page means
        /// removing it from that collection.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabDeviceControl;
        private System.Windows.Forms.TabPage TabDACTables;
        private System.Windows.Forms.TabPage TabScanSettings;
        /// <summary>
        /// One of two DAC table displays. This group has ListViewDACFile, and groupBoxDACFromOCT
        /// has ListViewDACUnit. Each list has its own three column headers and two column labels.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxDACFromFile;
        private System.Windows.Forms.Label LabelFileCol2;
        private System.Windows.Forms.Label LabelFileCol1;
        private System.Windows.Forms.ListView ListViewDACFile;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox groupBoxDACFromOCT;
        private System.Windows.Forms.Label LabelUnitCol2;
        private System.Windows.Forms.Label LabelUnitCol1;
        private System.Windows.Forms.ListView ListViewDACUnit;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ButtonLoadScanParams;
        private System.Windows.Forms.Label labelOCTControlVersion;
        private System.Windows.Forms.Label labelOCTHostVersion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonAbout;
        private System.Windows.Forms.TabPage TabSystemSettings;
        /// <summary>
        /// Scan settings are split across three grids by value type: this one, dGScanSettingsInt
        /// and dGScanSettingsBool. The DAQ and module settings grids further down follow the same
        /// split.
        /// </summary>
        private System.Windows.Forms.DataGridView dGScanSettingsFloat;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button buttonRequestScanParams;
        private System.Windows.Forms.Button ButtonSendScanParams;
        private System.Windows.Forms.TabPage TabVoltages;
        private System.Windows.Forms.GroupBox groupBoxLowSpeedAD;
        private System.Windows.Forms.Button ButtonStopReadLowSpeedAD;
        private System.Windows.Forms.Button ButtonContinuousReadLowSpeedAD;
        private System.Windows.Forms.Button ButtonReadLowSpeedAD;
        private System.Windows.Forms.ListView ListViewLowSpeedAD;
        /// <summary>
        /// Fully qualified because the usings import both System.Windows.Forms and
        /// System.Threading, and each defines a Timer type. An unqualified Timer here would be an
        /// ambiguous reference and would not compile.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabPage TabLowLevelIO;
        private System.Windows.Forms.GroupBox groupBoxWriteDA;
        private System.Windows.Forms.Label DAOutValue4l;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox DAOutValue4;
        private System.Windows.Forms.TextBox DAOutValue3;
        private System.Windows.Forms.TextBox DAOutValue2;
        private System.Windows.Forms.TextBox DAOutValue1;
        private System.Windows.Forms.Button ButtonSetDA4;
        private System.Windows.Forms.Button ButtonSetDA3;
        private System.Windows.Forms.Button ButtonSetDA2;
        private System.Windows.Forms.Button ButtonSetDA1;
        private System.Windows.Forms.GroupBox groupBoxIOToggle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button Button185VOff;
        private System.Windows.Forms.Button Button185VOn;
        private System.Windows.Forms.Button ButtonPointingLaserOff;
        private System.Windows.Forms.Button ButtonPointingLaserOn;
        private System.Windows.Forms.Button ButtonImageLaserOff;
        private System.Windows.Forms.Button ButtonImageLaserOn;
        private System.Windows.Forms.Button ButtonTECOff;
        private System.Windows.Forms.Button ButtonTECOn;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBoxRawIO;
        private System.Windows.Forms.Label LabelIOPortVal;
        private System.Windows.Forms.Button ButtonGetRawIO;
        private System.Windows.Forms.Button ButtonSetRawIO;
        private System.Windows.Forms.TextBox textIOPortVal;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabTECStatus;
        private System.Windows.Forms.Button ButtonDACToggleOff;
        private System.Windows.Forms.Button ButtonDACToggleOn;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DataGridView dGScanSettingsInt;
        private System.Windows.Forms.DataGridView dGScanSettingsBool;
        private System.Windows.Forms.GroupBox groupBoxParkFilterAndLaser;
        private System.Windows.Forms.TextBox textParkFilter;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button buttonParkFilterAndLaser;
        private System.Windows.Forms.TextBox textParkLaser;
        private System.Windows.Forms.Label labelPark2;
        private System.Windows.Forms.Label labelPark1;
        private System.Windows.Forms.TabPage tabDevices;
        private System.Windows.Forms.TabPage tabErrors;
        private System.Windows.Forms.Label labelUSBInfo6;
        private System.Windows.Forms.Label labelUSBInfo5;
        private System.Windows.Forms.Label labelUSBInfo4;
        private System.Windows.Forms.Label labelUSBInfo3;
        private System.Windows.Forms.Label labelUSBInfo2;
        private System.Windows.Forms.Label labelUSBInfo1;
        private System.Windows.Forms.Button ButtonGetUSBInfo;
        private System.Windows.Forms.Button ButtonLoadDAC;
        private System.Windows.Forms.Button ButtonSendDAC;
        private System.Windows.Forms.Button ButtonRequestDAC;
        private System.Windows.Forms.Button ButtonSaveDAC;
        private System.Windows.Forms.Button buttonCopyADToClipboard;
        private System.Windows.Forms.Panel panelDACToggle;
        private System.Windows.Forms.Panel panel185V;
        private System.Windows.Forms.Panel panelPointingLaserIO;
        private System.Windows.Forms.Panel panelImageLaserIO;
        private System.Windows.Forms.Panel panelTECIO;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button buttonSaveLowSpeedADToFile;
        private System.Windows.Forms.Button buttonSaveContinuousToFile;
        private System.Windows.Forms.TabPage tabCameralinkFPGA;
        private System.Windows.Forms.GroupBox groupBoxFPGASettings;
        private System.Windows.Forms.Button buttonSaveFPGASettings;
        private System.Windows.Forms.Button buttonRequestFPGASettings;
        private System.Windows.Forms.Button buttonSendFPGASettings;
        private System.Windows.Forms.Button buttonLoadFPGASettings;
        private System.Windows.Forms.DataGridView dgFPGASettings;
        private System.Windows.Forms.GroupBox groupBoxFPGARegisters;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        /// <summary>
        /// A ToolStripProgressBar throws ArgumentOutOfRangeException if Value is set outside its
        /// Minimum to Maximum range. Progress values have to be clamped or scaled to that range
        /// first.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ListView listViewCameralinkFPGARegisters;
        private System.Windows.Forms.Button buttonGetFPGARegisters;
        private System.Windows.Forms.GroupBox groupBoxSetFPGARegister;
        private System.Windows.Forms.TextBox textBoxFPGARegister;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBoxFPGAValue;
        private System.Windows.Forms.GroupBox groupBoxDataACQMode;
        private System.Windows.Forms.Button FPGAADCPowerOff;
        private System.Windows.Forms.Button FPGAADCPowerOn;
        private System.Windows.Forms.TabPage tabFPGAData;
        /// <summary>
        /// A PictureBox does not dispose the previous Image when a new one is assigned. The old
        /// image's memory stays held until it is disposed or finalized.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxFPGAImage;
        private System.Windows.Forms.Button buttonGetFPGAImage;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.Button buttonConnectToOCTEngine;
        private System.Windows.Forms.ListView listViewEngineDevices;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.ListView listViewCameralinkDevices;
        private System.Windows.Forms.Button buttonConnectToCameralink;
        private System.Windows.Forms.GroupBox groupBoxOCTEngineControls;
        private System.Windows.Forms.Label labelPointingLaser;
        private System.Windows.Forms.Panel panelPointingLaser;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label labelImageLaser;
        private System.Windows.Forms.Panel panelImageLaser;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label labelUptime;
        private System.Windows.Forms.Label labelTECStatus;
        private System.Windows.Forms.Label labelSweeping;
        private System.Windows.Forms.Panel panelTECStatus;
        private System.Windows.Forms.Panel panelSweeping;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.GroupBox groupBoxADCControls;
        private System.Windows.Forms.Label labelSystemType;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label LabelSerialNumber;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label labelFirmware;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonFPGAStandby;
        private System.Windows.Forms.Button buttonFPGAAquire;
        private System.Windows.Forms.Label labelADCSystemType;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label labelADCSerialNumber;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label labelADCFirmware;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label labelADCUptime;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label labelAquiring;
        private System.Windows.Forms.Panel panelAquiring;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.GroupBox groupBoxSerialNum;
        private System.Windows.Forms.Label labelSerialNum;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Button SetSerialNumberEngine;
        private System.Windows.Forms.TabPage tabDAQSettings;
        private System.Windows.Forms.TabPage tabDAQFPGARegisters;
        private System.Windows.Forms.GroupBox groupBoxDAQ4;
        private System.Windows.Forms.Button buttonSaveDAQSettings;
        private System.Windows.Forms.Button buttonRequestDAQSettings;
        private System.Windows.Forms.Button buttonSendDAQSettings;
        private System.Windows.Forms.Button buttonLoadDAQSettings;
        private System.Windows.Forms.DataGridView dgDAQIntSettings;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView listViewDAQFPGARegisters;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TabPage tabFirmware;
        private System.Windows.Forms.GroupBox groupBoxFirmwareDownload;
        private System.Windows.Forms.Label labelFirmwareDownload4;
        private System.Windows.Forms.Label labelFirmwareDownload3;
        private System.Windows.Forms.Label labelFirmwareDownload2;
        private System.Windows.Forms.Label labelFirmwareDownload1;
        private System.Windows.Forms.Button buttonResetAllSystem;
        private System.Windows.Forms.Button buttonSendAllFirmware;
        private System.Windows.Forms.Button buttonLoadAllFirmware;
        private System.Windows.Forms.Label label66;
        /// <summary>
        /// ComboBox.SelectedIndex is -1 when nothing is selected. Code that turns it into a device
        /// choice or an array index has to handle that value.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxFirmwareDownloadSystemSelect;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxSystemSettingsSystemSelect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxDAQValue1;
        private System.Windows.Forms.Button buttonDAQFPGASetRegDec1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBoxDAQRegister1;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex1;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex1;
        private System.Windows.Forms.TextBox textBoxDAQValueHex1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TreeView treeViewDeviceList;
        private System.Windows.Forms.Panel panelPowerEnable;
        private System.Windows.Forms.Button buttonPowerEnableOff;
        private System.Windows.Forms.Button buttonPowerEnableOn;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel panelTIAEnable;
        private System.Windows.Forms.Panel panelDelayEnable;
        private System.Windows.Forms.Panel panelVDLEnable;
        private System.Windows.Forms.Panel panelStepperPower;
        private System.Windows.Forms.Button buttonTIAEnableOff;
        private System.Windows.Forms.Button buttonTIAEnableOn;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button buttonDelayEnableOff;
        private System.Windows.Forms.Button buttonDelayEnableOn;
        private System.Windows.Forms.Button buttonVDLEnableOff;
        private System.Windows.Forms.Button buttonVDLEnableOn;
        private System.Windows.Forms.Button buttonStepperPowerOff;
        private System.Windows.Forms.Button buttonStepperPowerOn;
        /// <summary>
        /// Despite the button prefix, this field and the two after it are Labels, not Buttons.
        /// </summary>
        private System.Windows.Forms.Label buttonDelayEnableOnl;
        private System.Windows.Forms.Label buttonVDLEnableOnl;
        private System.Windows.Forms.Label buttonStepperPowerOnl;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label DAOutValue6l;
        private System.Windows.Forms.Button ButtonSetDA6;
        private System.Windows.Forms.TextBox DAOutValue6;
        private System.Windows.Forms.Button ButtonSetDA5;
        private System.Windows.Forms.TextBox DAOutValue5;
        private System.Windows.Forms.Label labelPark3;
        private System.Windows.Forms.TextBox textParkLaser2;
        private System.Windows.Forms.TextBox textParkFilter2;
        private System.Windows.Forms.Label labelPark4;
        private System.Windows.Forms.Label labelPark5;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread. It raises ProgressChanged and
        /// RunWorkerCompleted through the synchronization context that was current when
        /// RunWorkerAsync was called. Started from the UI thread, those two events can touch
        /// controls directly, but DoWork cannot.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.GroupBox groupBoxDataFromFPGA;
        private System.Windows.Forms.TextBox textBoxDAQBytesToRead;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.ListView listViewDAQData;
        private System.Windows.Forms.Button buttonGetFGADAQData;
        private System.Windows.Forms.Button buttonCopyDAQToClipboard;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex3;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex3;
        private System.Windows.Forms.TextBox textBoxDAQValueHex3;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex2;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex2;
        private System.Windows.Forms.TextBox textBoxDAQValueHex2;
        private System.Windows.Forms.GroupBox groupBoxDataToFPGA;
        private System.Windows.Forms.ListView listViewDAQDownloadData;
        private System.Windows.Forms.Button buttonPasteFPGADataFromClipboard;
        private System.Windows.Forms.Button buttonSendFPGAData;
        private System.Windows.Forms.Button buttonLoadFPGADataFromFile;
        private System.Windows.Forms.DataGridView dgDAQBoolSettings;
        private System.Windows.Forms.Label labelDataToFPGA;
        private System.Windows.Forms.GroupBox groupBoxErrorList;
        private System.Windows.Forms.ComboBox comboBoxErrorDevice;
        private System.Windows.Forms.Button buttonClearErrorList;
        private System.Windows.Forms.Button buttonRefreshErrorList;
        private System.Windows.Forms.ListView listViewErrorList;
        private System.Windows.Forms.TextBox textBoxFPGADownloadLocation;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelGetFPGARegister;
        private System.Windows.Forms.Button buttonDAQGetFPGARegister;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TextBox textBoxGetDAQRegister;
        private System.Windows.Forms.TabPage tabLifetimeTesting;
        private System.Windows.Forms.Button buttonEngineSourceCurrentOff;
        private System.Windows.Forms.Button buttonEngineSourceCurrentOn;
        private System.Windows.Forms.TabPage tabVDLMotor;
        private System.Windows.Forms.GroupBox groupBoxDAQ5;
        private System.Windows.Forms.Label labelVDLLastMoveTime;
        private System.Windows.Forms.Label labelVDLErrorFromLastHome;
        private System.Windows.Forms.Label labelVDLMotorTarget;
        private System.Windows.Forms.Label labelVDLMotorLimit;
        private System.Windows.Forms.Label labelVDLMotorHome;
        private System.Windows.Forms.Panel panelVDLMotorLimit;
        private System.Windows.Forms.Button buttonVDLMotorStop;
        private System.Windows.Forms.Panel panelVDLMotorHome;
        private System.Windows.Forms.Label labelVDLMotorSpeed;
        private System.Windows.Forms.Label labelVDLMotorState;
        private System.Windows.Forms.Panel panelVDLMotorStatus;
        private System.Windows.Forms.Button buttonGetVDLMotorStatus;
        private System.Windows.Forms.Label labelVDLMotorPosition;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox textBoxVDLMoveRel;
        private System.Windows.Forms.TextBox textBoxVDLMoveAbs;
        private System.Windows.Forms.Button buttonVDLMotorMoveRel;
        private System.Windows.Forms.Button buttonVDLMotorMoveAbs;
        private System.Windows.Forms.Button buttonVDLMotorHome;
        private System.Windows.Forms.DataGridView dgDAQFloatSettings;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button buttonEngineTest;
        private System.Windows.Forms.Label labelUptimeTest1;
        private System.Windows.Forms.Label labelSweepingTest1;
        private System.Windows.Forms.Panel panelSweepingTest1;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label labelCyclesEngineTest;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.GroupBox groupBoxEraseSettings;
        private System.Windows.Forms.Button buttonResetNVRAM;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCommandSocket;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelEventSocket;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.GroupBox groupBoxHostSettings;
        private System.Windows.Forms.CheckBox checkBoxScanForNetworkDevices;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.TextBox textBoxStartAddrToFPGA;
        private System.Windows.Forms.TextBox textBoxStartAddrFromFPGA;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.GroupBox groupBoxTEC1;
        private System.Windows.Forms.Button buttonSaveTECDataToFile;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ListView listViewTEC1History;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.Button buttonResetTEC;
        private System.Windows.Forms.ListView listViewTEC1Status;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.GroupBox groupBoxTEC2;
        private System.Windows.Forms.Button buttonSaveTEC2ToFile;
        private System.Windows.Forms.Button buttonCopyTEC2ToClipbpoard;
        private System.Windows.Forms.ListView listViewTEC2History;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.Button buttonResetTEC2;
        private System.Windows.Forms.ListView listViewTEC2Status;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.Label labelTECStatus2;
        private System.Windows.Forms.Panel panelTECStatus2;
        private System.Windows.Forms.Label labelTECStatus2l;
        private System.Windows.Forms.Panel panelTEC2IO;
        private System.Windows.Forms.Button ButtonTEC2Off;
        private System.Windows.Forms.Button ButtonTEC2On;
        /// <summary>
        /// Despite the button prefix, this field is a Label.
        /// </summary>
        private System.Windows.Forms.Label ButtonTEC2Onl;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex4;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex4;
        private System.Windows.Forms.TextBox textBoxDAQValueHex4;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex5;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex5;
        private System.Windows.Forms.TextBox textBoxDAQValueHex5;
        private System.Windows.Forms.Button ButtonSetDA7;
        private System.Windows.Forms.TextBox DAOutValue7;
        private System.Windows.Forms.Label DAOutValue7l;
        private System.Windows.Forms.TabPage tabBoardConfig;
        private System.Windows.Forms.GroupBox groupBox35;
        private System.Windows.Forms.TextBox textBoxBoardType;
        private System.Windows.Forms.Button buttonSetBoardConfiguration;
        private System.Windows.Forms.Button buttonGetBoardConfigurations;
        private System.Windows.Forms.ListView listViewBoardConfigList;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox textBoxBoardVersion;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.TextBox textBoxBoardData4;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.TextBox textBoxBoardData3;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.TextBox textBoxBoardData2;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.TextBox textBoxBoardData1;
        private System.Windows.Forms.Button buttonGetBoardConfiguration;
        private System.Windows.Forms.TextBox textBoxBoardSerialNum;
        private System.Windows.Forms.Label label300;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.ListView listViewBoardConfigDevices;
        private System.Windows.Forms.Label labelBoardTypeText;
        private System.Windows.Forms.CheckBox checkBoxWriteFPGAToFlash;
        private System.Windows.Forms.TextBox textBoxLifetimeTestEvents;
        private System.Windows.Forms.TextBox textBoxLifetimeLogDataPath;
        private System.Windows.Forms.Button buttonSelectLifetimeLogDataPath;
        private System.Windows.Forms.CheckBox checkBoxLifetimeTestLogging;
        private System.Windows.Forms.Label labellifetimetest;
        private System.Windows.Forms.Label labellifetimetestFirmware;
        private System.Windows.Forms.Button buttonLifetimeTestLoadFirmware;
        private System.Windows.Forms.CheckBox checkBoxLifetimeTestLoadFirmware;
        private System.Windows.Forms.Panel panelDelayRangeSelect;
        private System.Windows.Forms.Button buttonDelayRangeSelectOff;
        private System.Windows.Forms.Button buttonDelayRangeSelectOn;
        /// <summary>
        /// Despite the button prefix, this field is a Label.
        /// </summary>
        private System.Windows.Forms.Label buttonDelayRangeSelectOnl;
        private System.Windows.Forms.Panel panelPhantomClockSelect;
        private System.Windows.Forms.Button buttonPhantomClockSelectOff;
        private System.Windows.Forms.Button buttonPhantomClockSelectOn;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label labelLaserTotalOnTime;
        private System.Windows.Forms.GroupBox groupBoxLaserOnTimer;
        private System.Windows.Forms.Label labelLaserTotalOnTime2;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Button buttonResetLaserOnTimer;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox textClockDelay;
        private System.Windows.Forms.Label labelClockDelayl;
        private System.Windows.Forms.Label labelWavelengthAtSweepTrigger;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Button buttonDAQFPGASetRegDec3;
        private System.Windows.Forms.TextBox textBoxDAQValue3;
        private System.Windows.Forms.TextBox textBoxDAQRegister3;
        private System.Windows.Forms.Button buttonDAQFPGASetRegDec2;
        private System.Windows.Forms.TextBox textBoxDAQValue2;
        private System.Windows.Forms.TextBox textBoxDAQRegister2;
        private System.Windows.Forms.Button buttonDAQFPGASetRegDec4;
        private System.Windows.Forms.TextBox textBoxDAQValue4;
        private System.Windows.Forms.TextBox textBoxDAQRegister4;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex9;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex8;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex7;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex6;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex9;
        private System.Windows.Forms.TextBox textBoxDAQValueHex9;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex8;
        private System.Windows.Forms.TextBox textBoxDAQValueHex8;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex7;
        private System.Windows.Forms.TextBox textBoxDAQValueHex7;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex6;
        private System.Windows.Forms.TextBox textBoxDAQValueHex6;
        private System.Windows.Forms.Button buttonDAQFPGASetRegHex10;
        private System.Windows.Forms.TextBox textBoxDAQRegisterHex10;
        private System.Windows.Forms.TextBox textBoxDAQValueHex10;
        private System.Windows.Forms.Button buttonGetTEC2History;
        private System.Windows.Forms.Button buttonGetTEC1History;
        private System.Windows.Forms.TabPage tabDAQConfiguration;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.Button buttonSaveFPGAConfigToFile;
        private System.Windows.Forms.Button buttonRequestFPGAConfigFromDAQ;
        private System.Windows.Forms.Label labelFPGAConfigDataPoints2;
        private System.Windows.Forms.ListView listViewFPGAConfigFromDAQ;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.Button buttonSendFPGAConfigttoDAC;
        private System.Windows.Forms.Button buttonLoadFPGAConfigFromFile;
        private System.Windows.Forms.ListView listViewFPGAConfigFromFile;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.Label labelFPGAConfigDataPoints1;
        private System.Windows.Forms.Panel panelFocus1;
        private System.Windows.Forms.Button buttonEngineContinuous;
        private System.Windows.Forms.Button buttonEngineGetStatus;
        private System.Windows.Forms.Button buttonVoltagesContinuous;
        private System.Windows.Forms.Button buttonVoltagesRead;
        private System.Windows.Forms.Button buttonIOContinuous;
        private System.Windows.Forms.Button buttonIORead;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxLaserOnTime;
        private System.Windows.Forms.Button buttonSetLaserOnTime;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Lifetime test step options, one CheckBox each. More of the same family are declared
        /// further down, such as checkBoxLTSwitchConfigurations, checkBoxLTRandomize,
        /// checkBoxLTPowerOnOff and the module settings pair. Each Checked value is independent of
        /// the others.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxLTDetachUSB;
        private System.Windows.Forms.CheckBox checkBoxLTScan;
        private System.Windows.Forms.CheckBox checkBoxLTSourceOnOff;
        private System.Windows.Forms.CheckBox checkBoxLTReadSN;
        private System.Windows.Forms.CheckBox checkBoxLTSetClockDelay;
        private System.Windows.Forms.CheckBox checkBoxLTReboot;
        private System.Windows.Forms.CheckBox checkBoxReadVoltages;
        private System.Windows.Forms.CheckBox checkBoxLTWriteScanSettings;
        private System.Windows.Forms.CheckBox checkBoxLTReadScanSettings;
        private System.Windows.Forms.CheckBox checkBoxLTSwitchDevices;
        /// <summary>
        /// Second and third workers. A BackgroundWorker throws InvalidOperationException if
        /// RunWorkerAsync is called while IsBusy is true, so jobs that may overlap need separate
        /// workers.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private System.Windows.Forms.TabPage tabManufacturing;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button buttonSetSerialNumber2;
        private System.Windows.Forms.TextBox textBoxMFGReportFolder;
        private System.Windows.Forms.Button buttonMFGFolderSelect;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBoxSerialNumber2;
        private System.Windows.Forms.Label labelMFGBoardCheck;
        private System.Windows.Forms.Button buttonMFGCheck;
        private System.Windows.Forms.Panel panelMFGBoardCheck;
        private System.Windows.Forms.TextBox textBoxMFGReport;
        private System.Windows.Forms.Label labelMFGReportFilename;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label labelBoardVersion;
        private System.Windows.Forms.Label labelBoardVersionl;
        private System.Windows.Forms.Panel panelSFFIOs3;
        private System.Windows.Forms.Panel panelSFFIOs1;
        private System.Windows.Forms.Panel panelSFFIOs2;
        private System.Windows.Forms.Panel panelSFFIOs4;
        private System.Windows.Forms.Label labelConnectionType;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button buttonRS232Connect;
        private System.Windows.Forms.ComboBox comboBoxRS232Select;
        /// <summary>
        /// Two radio buttons for the RS232 scan choice. WinForms keeps radio buttons mutually
        /// exclusive only among those that share the same parent control.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonNoScanForRS232;
        private System.Windows.Forms.RadioButton radioButtonScanForRS232;
        private System.Windows.Forms.Button buttonManualScan;
        private System.Windows.Forms.CheckBox checkBoxLifetimeTestSpeedTestVoltages;
        private System.Windows.Forms.CheckBox checkBoxLifetimeTestSpeedTestScanSettings;
        private System.Windows.Forms.CheckBox checkBoxLifetimeTestSpeedTestErrorString;
        private System.Windows.Forms.GroupBox groupBoxDAQDebug3;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBoxDebugRead2;
        private System.Windows.Forms.TextBox textBoxDebugWrite2;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxDebugRead1;
        private System.Windows.Forms.Button ButtonDebug;
        private System.Windows.Forms.TextBox textBoxDebugWrite1;
        private System.Windows.Forms.GroupBox groupBoxDAQDebug1;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBoxSetRegisterBitValue;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox textBoxSetRegisterBitBit;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Button buttonSetFPGARegisterBit;
        private System.Windows.Forms.TextBox textBoxSetRegisterBitRegister;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox textBoxReadRegisterBitBit;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Button buttonReadFPGARegisterBit;
        private System.Windows.Forms.TextBox textBoxReadRegisterBitRegister;
        private System.Windows.Forms.Label labelReadRegisterBitBit;
        private System.Windows.Forms.GroupBox groupBoxDAQDebug2;
        private System.Windows.Forms.Label labelPHYRegisterReadValue;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Button buttonPHYRegisterRead;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox textBoxPHYRegisterRegister;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox textBoxPHYRegisterValue;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Button buttonPHYRegisterWrite;
        private System.Windows.Forms.TextBox textBoxPHYRegisterPHY;
        private System.Windows.Forms.Button buttonSwitchConfig;
        private System.Windows.Forms.ComboBox comboBoxConfiguration;
        private System.Windows.Forms.Label labelCurrentConfigurationl;
        private System.Windows.Forms.Label labelCurrentConfiguration;
        private System.Windows.Forms.Label labelModelNumber2;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label labelSystemOnTime;
        private System.Windows.Forms.Label labelSystemOnTimel;
        private System.Windows.Forms.Label labelKClockFSR;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label labelWavelengthAtEndSweepTrigger;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.GroupBox groupBoxSystemOnTimer;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxSystemOnTime;
        private System.Windows.Forms.Button buttonSetSystemOnTime;
        private System.Windows.Forms.Label labelSystemOnTime2;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Button buttonResetSystemOnTimer;
        private System.Windows.Forms.Label labelOnTimel;
        private System.Windows.Forms.Button buttonRefreshSystemSettings;
        private System.Windows.Forms.GroupBox groupBoxPartNumber;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label labelPartNumber;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBoxPartNumber;
        private System.Windows.Forms.Button buttonSetPartNumber;
        private System.Windows.Forms.GroupBox groupBoxErrorCodes;
        private System.Windows.Forms.Button buttonGetErrorCodeList;
        private System.Windows.Forms.ListView listViewErrors;
        private System.Windows.Forms.CheckBox checkBoxLifetimeTestSpeedTestDACDownload;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label labelSaveDACToFlashStatus;
        private System.Windows.Forms.Panel panelSaveDACToFlashStatus;
        private System.Windows.Forms.Button buttonDoNotSaveDACToFlash;
        private System.Windows.Forms.Button buttonSaveDACToFlash;
        private System.Windows.Forms.GroupBox groupBoxDACPanelConfiguration;
        private System.Windows.Forms.Label labelCurrentConfiguration2;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Button buttonSwitchConfig2;
        private System.Windows.Forms.ComboBox comboBoxConfiguration2;
        private System.Windows.Forms.Button buttonEraseFlash;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label labelSystemStatusl;
        private System.Windows.Forms.Label labelSystemStatus;
        private System.Windows.Forms.Panel panelSystemStatus;
        private System.Windows.Forms.TabPage tabDebugConsole;
        private System.Windows.Forms.GroupBox groupBoxConsole;
        /// <summary>
        /// A RichTextBox rather than a TextBox, so it can hold formatted text. AppendText adds to
        /// the end without reassigning the whole Text property.
        /// </summary>
        private System.Windows.Forms.RichTextBox textBoxConsoleMessages;
        private System.Windows.Forms.ComboBox comboBoxConsoleDevice;
        private System.Windows.Forms.Button buttonClearConsoleMessages;
        private System.Windows.Forms.Button buttonRefreshConsoleMessages;
        private System.Windows.Forms.Label labelTEC1Errorl;
        private System.Windows.Forms.Label labelTEC1Error;
        private System.Windows.Forms.Panel panelTEC1Error;
        private System.Windows.Forms.Label labelTEC0Errorl;
        private System.Windows.Forms.Label labelTEC0Error;
        private System.Windows.Forms.Panel panelTEC0Error;
        private System.Windows.Forms.Label labelM5VErrorLabell;
        private System.Windows.Forms.Label labelM5VErrorLabel;
        private System.Windows.Forms.Panel panelM5VError;
        private System.Windows.Forms.Label labelPowerMonitorErrorl;
        private System.Windows.Forms.Label labelPowerMonitorError;
        private System.Windows.Forms.Panel panelPowerMonitorError;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.CheckBox checkBoxLifetimeTestSpeedTestStatus;
        private System.Windows.Forms.CheckBox checkBoxLTSwitchConfigurations;
        private System.Windows.Forms.CheckBox checkBoxLTRandomize;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button buttonScanForUSBDevices;
        private System.Windows.Forms.CheckBox checkBoxLTPowerOnOff;
        private System.Windows.Forms.Label labelltError2;
        private System.Windows.Forms.Label labelltError1;
        private System.Windows.Forms.TabPage tabNamedData;
        private System.Windows.Forms.Button buttonReadNamedDataEntry;
        private System.Windows.Forms.ComboBox comboBoxNamedDataType;
        private System.Windows.Forms.TextBox textBoxNamedDataName;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox textBoxNamedDataValue;
        private System.Windows.Forms.TextBox textBoxNamedDataIndex;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Button buttonClearNamedDataEntry;
        private System.Windows.Forms.Button buttonRefreshNamedData;
        private System.Windows.Forms.Button buttonSaveNamedDataEntry;
        private System.Windows.Forms.Button buttonClearAllNamedData;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.ComboBox comboBoxNamedDataSystemSelect;
        private System.Windows.Forms.DataGridView dgNamedData;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TextBox textBoxUSBEvents;
        private System.Windows.Forms.Button buttonReadUSBEvents;
        private System.Windows.Forms.TabPage tabGen2Setup;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Button buttonOCTGen2ReadDACRegister;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox textBoxGen2DACRegisterNumber;
        private System.Windows.Forms.TextBox textBoxGen2DACRegisterValue;
        private System.Windows.Forms.Button buttonReadG2DACRegisterConfigFromSystem;
        private System.Windows.Forms.Label labelG2DACRegisterConfigFromSystemCount;
        private System.Windows.Forms.ListView listViewG2DACRegisterConfigFromSystem;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ListView listViewG2DACRegisterConfigFromFile;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.Button buttonSendG2DACRegisterConfig;
        private System.Windows.Forms.Label labelG2DACRegisterConfigFromFileCount;
        private System.Windows.Forms.Button buttonLoadG2DACRegisterConfigFromFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView listViewG2DACRegisters;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.CheckBox checkBoxGen2DACRegisterHex;
        private System.Windows.Forms.Button buttonOCTGen2SetLaserDACRegister;
        private System.Windows.Forms.Button buttonOCTGen2SetFilterDACRegister;
        private System.Windows.Forms.TextBox textBoxGen2Download;
        private System.Windows.Forms.GroupBox groupBoxFPGAFromOCT;
        /// <summary>
        /// Panel for the system-side FPGA image, next to FPGADiskImagePanel further down. These
        /// match the same system and disk split as the bmpSystem/gsystem and bmpDisk/gdisk fields.
        /// </summary>
        private System.Windows.Forms.Panel FPGASystemImagePanel;
        private System.Windows.Forms.GroupBox groupBoxFPGAFromDisk;
        private System.Windows.Forms.Panel FPGADiskImagePanel;
        private System.Windows.Forms.Button buttonReadFPGAFromOCT;
        private System.Windows.Forms.Button buttonEnterDFU;
        private System.Windows.Forms.Panel panelGen2DACs;
        private System.Windows.Forms.Button ButtonSetDAGen24;
        private System.Windows.Forms.TextBox DAOutValueGen24;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Button ButtonSetDAGen23;
        private System.Windows.Forms.Button ButtonSetDAGen22;
        private System.Windows.Forms.Button ButtonSetDAGen21;
        private System.Windows.Forms.TextBox DAOutValueGen23;
        private System.Windows.Forms.TextBox DAOutValueGen22;
        private System.Windows.Forms.TextBox DAOutValueGen21;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label labelPullInVoltage;
        private System.Windows.Forms.Label labelFilterVoltage;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label labelPumpVoltage;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label labelSOAVoltage;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Panel panelGen2IOs;
        private System.Windows.Forms.Panel panelGen2IO2;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Button buttonGen2IO2On;
        private System.Windows.Forms.Button buttonGen2IO2Off;
        private System.Windows.Forms.Button buttonGen2IO3On;
        private System.Windows.Forms.Button buttonGen2IO3Off;
        private System.Windows.Forms.Button buttonGen2IO4On;
        private System.Windows.Forms.Button buttonGen2IO4Off;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Button buttonGen2IO5On;
        private System.Windows.Forms.Button buttonGen2IO5Off;
        private System.Windows.Forms.Panel panelGen2IO3;
        private System.Windows.Forms.Panel panelGen2IO4;
        private System.Windows.Forms.Panel panelGen2IO5;
        private System.Windows.Forms.Panel panelGen2IO1;
        private System.Windows.Forms.Button buttonGen2IO1Off;
        private System.Windows.Forms.Button buttonGen2IO1On;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Panel panelGen2IO21;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Panel panelGen2IO20;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Panel panelGen2IO23;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Panel panelGen2IO22;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.ComboBox comboBoxFPGARegistersSystemSelect;
        private System.Windows.Forms.Label labelDACSpeed1;
        private System.Windows.Forms.TabPage tabPageModuleSettings;
        private System.Windows.Forms.Button ButtonSaveModuleSettingsToDisk;
        private System.Windows.Forms.Button ButtonRequestModuleSettings;
        private System.Windows.Forms.Button ButtonSendModuleSettings;
        private System.Windows.Forms.DataGridView dGModuleSettingsFloat;
        private System.Windows.Forms.Button ButtonLoadModuleSettingsFromDisk;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label labelSystemInfo;
        private System.Windows.Forms.Button buttonReadSystemInfo;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.ListView listViewG2DACSetup;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button buttonOCTGen2ReadDACRegisterFileFromSystem;
        private System.Windows.Forms.Button buttonOCTGen2LoadDACRegisterFile;
        private System.Windows.Forms.Button buttonOCTGen2DACRegisterSetupClear;
        private System.Windows.Forms.Button buttonOCTGen2SendDACRegisterFileToSystem;
        private System.Windows.Forms.Panel panelGen2Status;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label labelFPGAClockDivider;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label labelGen2FramesPerSecond;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.ComboBox comboBoxSelectFPGAConfigurationToDownload;
        private System.Windows.Forms.Button buttonSendFPGAToOCT;
        private System.Windows.Forms.Button buttonLoadFPGAFromDisk;
        private System.Windows.Forms.Label labelFPGAConfigurationTOC2;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label labelFPGAConfigurationTOC1;
        private System.Windows.Forms.Label labelCurrentFPGAConfiguration;
        private System.Windows.Forms.ComboBox comboBoxFPGAConfigurationSwitch;
        private System.Windows.Forms.Button buttonFPGAConfigurationSwitch;
        private System.Windows.Forms.Button buttonReadFPGAConfigurations;
        private System.Windows.Forms.Button buttonDAC1Off;
        private System.Windows.Forms.Button buttonDAC1On;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button buttonSerDACDataSet;
        private System.Windows.Forms.TextBox textBoxSerDACData;
        private System.Windows.Forms.Button buttonDAC2Off;
        private System.Windows.Forms.Button buttonDAC2On;
        private System.Windows.Forms.Button buttonDAC4off;
        private System.Windows.Forms.Button buttonDAC4On;
        private System.Windows.Forms.Button buttonDAC3Off;
        private System.Windows.Forms.Button buttonDAC3On;
        private System.Windows.Forms.Button buttonDAC5Off;
        private System.Windows.Forms.Button buttonDAC5On;
        private System.Windows.Forms.Button buttonDAC6Off;
        private System.Windows.Forms.Button buttonDAC6On;
        private System.Windows.Forms.Button buttonDAC7Off;
        private System.Windows.Forms.Button buttonDAC7On;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.GroupBox groupBoxInterlockBypass;
        private System.Windows.Forms.Button buttonBypassInterlockOn;
        private System.Windows.Forms.Panel panelBypassInterlock;
        private System.Windows.Forms.Button buttonBypassInterlockOff;
        private System.Windows.Forms.Label labelInterlockBypass;
        private System.Windows.Forms.DataGridView dGModuleSettingsInt;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Button buttonDAC9Off;
        private System.Windows.Forms.Button buttonDAC9On;
        private System.Windows.Forms.Button buttonDAC8On;
        private System.Windows.Forms.Button buttonDAC8Off;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label labelGen2FPGAVersion;
        private System.Windows.Forms.Button buttonOCTGen2DACRegisterFileEraseFromSystem;
        private System.Windows.Forms.Button buttonEnginePointingLaserOff;
        private System.Windows.Forms.Button buttonEnginePointingLaserOn;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Button ButtonSetDAGen25;
        private System.Windows.Forms.TextBox DAOutValueGen25;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label labelPointerCurrent;
        private System.Windows.Forms.CheckBox checkBoxLTWriteModuleSettings;
        private System.Windows.Forms.CheckBox checkBoxLTReadModuleSettings;
        private System.Windows.Forms.Button buttonOCTGen2SaveDACRegisterFile;
        private System.Windows.Forms.CheckBox checkBoxLifetimeTestSpeedTestTECStatus;
        private System.Windows.Forms.GroupBox groupBoxSystemErrors;
        private System.Windows.Forms.Button buttonGen2ReadErrorStates;
        private System.Windows.Forms.Button buttonGen2ResetErrorStates;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label labelP6V;
        private System.Windows.Forms.Panel panel6VError;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label18V;
        private System.Windows.Forms.Panel panel18VError;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label labelP25V;
        private System.Windows.Forms.Panel panel25VError;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label labelP33V;
        private System.Windows.Forms.Panel panel33VError;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label labelP5V;
        private System.Windows.Forms.Panel panel5VError;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label labelP12V;
        private System.Windows.Forms.Panel panel12VError;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label labelP15V;
        private System.Windows.Forms.Panel panel15VError;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label labelHV;
        private System.Windows.Forms.Panel panelHVError;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label labelSystemErrorStatus;
        private System.Windows.Forms.Panel panelSystemErrorStatus;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label labelCPUTemp;
        private System.Windows.Forms.Panel panelCPUTempError;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Panel panelBoardTempError;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label labelM15V;
        private System.Windows.Forms.Panel panelM15VError;
        private System.Windows.Forms.Label labelBoardTemp;
        private System.Windows.Forms.GroupBox groupBoxGen2FPGADownload;
        private System.Windows.Forms.TextBox textBoxGen2FPGADownload;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label labelClockBoardError;
        private System.Windows.Forms.Panel panelClockBoardError;
        private System.Windows.Forms.Button buttonEnterDFU2;
        private System.Windows.Forms.Button buttonLeaveDFU;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label labelHVOnDuringDACDownload;
        private System.Windows.Forms.Panel panelHVOnDuringDACDownload;
        private System.Windows.Forms.Button buttonHighVoltageOffDuringDACDownload;
        private System.Windows.Forms.Button buttonHighVoltageOnDuringDACDownload;
        private System.Windows.Forms.CheckBox checkBoxLTDebugData;
        private System.Windows.Forms.CheckBox checkBoxLifetimeTestSpeedTestReadBackDAC;
        private System.Windows.Forms.Panel panelGen2IO7;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Button buttonGen2IO7On;
        private System.Windows.Forms.Button buttonGen2IO7Off;
        private System.Windows.Forms.Button buttonGen2IO8On;
        private System.Windows.Forms.Button buttonGen2IO8Off;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Button buttonGen2IO10On;
        private System.Windows.Forms.Button buttonGen2IO10Off;
        private System.Windows.Forms.Panel panelGen2IO8;
        private System.Windows.Forms.Panel panelGen2IO10;
        private System.Windows.Forms.Panel panelGen2IO6;
        private System.Windows.Forms.Button buttonGen2IO6Off;
        private System.Windows.Forms.Button buttonGen2IO6On;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Button buttonGen2IO11On;
        private System.Windows.Forms.Button buttonGen2IO11Off;
        private System.Windows.Forms.Panel panelGen2IO11;
        private System.Windows.Forms.Panel panelGen2IO12;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Button buttonGen2IO12On;
        private System.Windows.Forms.Button buttonGen2IO12Off;
        private System.Windows.Forms.Button buttonGen2IO13On;
        private System.Windows.Forms.Button buttonGen2IO13Off;
        private System.Windows.Forms.Panel panelGen2IO13;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Panel panelGen2IO25;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Panel panelGen2IO24;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Button buttonGen2IO14On;
        private System.Windows.Forms.Button buttonGen2IO14Off;
        /// <summary>
        /// Last of the control fields. The members below are plain state and constants again.
        /// </summary>
        private System.Windows.Forms.Panel panelGen2IO14;

        // Members for the Device Display panel
        public const int MAX_DEVICE_SETTINGS = 50;

        /// <summary>
        /// Null until assigned. In C#, concatenating a string with null yields the other operand,
        /// so appending with += works even before the first assignment.
        /// </summary>
        private string DebugText;

        // Little check to see if the DAQ portion updated to tell that it came back from the dead so make sure we/it get things setup!
        internal bool NeedToUpdateDAQInfo;

        // Have to cache for the view to operate!
        internal ValvoVan.DAQHeartbeatArgs LastHeartbeat;

        /// <summary>
        /// Private counter starting at zero.
        /// </summary>
        int upd = 0;

        /// <summary>
        /// Same value as MAX_DEVICE_SETTINGS above, but a separate constant. Changing one leaves
        /// the other at 50.
        /// </summary>
        public const int MAX_SCAN_SETTINGS = 50;
    }
}
