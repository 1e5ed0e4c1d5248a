/*
 * Builds and maintains the main window's device-dependent layout, and loads and saves its
 * persisted settings. The constructor wires everything in order: it shows a progress form, builds
 * the designer controls, records the tab pages, restores settings from the registry, creates the
 * device object AOCT and subscribes to its events, then starts the background worker and the
 * optional RS232 scan timer. SaveTabs keeps every page in the Tabs array and tags it with its
 * designer index. SetTabs can then clear and rebuild the visible tab set for user or engineering
 * mode and for whichever device flags are set, and restore the previous selection by tag.
 * EnableControls, SetSFFControlEnable and SetOCTGen2ControlsEnable set which controls show or
 * accept input for the connected hardware.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.IO;
using System.Security.Permissions;
using System.Collections.Generic;


namespace OCTHost
{
    [PermissionSet (SecurityAction.Demand, Name = "FullTrust")] 
    public partial class Form1 : Form
    {
        /// <summary>
        /// Maps Value to a colour that sweeps red, yellow, green, cyan, blue and magenta as Value
        /// falls from 1 to 0. The range is cut into five bands of width 0.2, and Fraction (0 to
        /// 254) is the position inside a band. For example, Value 0.5 gives Scaled about 2.5, Group
        /// 2 and Fraction about 127, so roughly (0, 255, 127). Value 1 gives pure red. Value 0
        /// gives Group 5, which is magenta. A Value above 1, or below about -0.2, matches no group
        /// and yields black.
        /// </summary>
        private System.Drawing.Color MapFPGAColor(double Value)
        {
            double Scaled = (1.0 - Value) / 0.2;
            double Group = Math.Floor(Scaled);
            // Scaled - Group is in [0, 1), so Fraction never exceeds 254 and every channel stays
            // in FromArgb's 0 to 255 range.
            double Fraction = Math.Floor(255.0 * (Scaled - Group));
            int Red = 0;
            int Green = 0;
            int Blue = 0;
            if (Group == 0)
            {
                Red = 255;
                Green = (int)Fraction;
                Blue = 0;
            }
            else if (Group == 1)
            {
                Red = 255 - (int)Fraction;
                Green = 255;
                Blue = 0;
            }
            else if (Group == 2)
            {
                Red = 0;
                Green = 255;
                Blue = (int)Fraction;
            }
            else if (Group == 3)
            {
                Red = 0;
                Green = 255 - (int)Fraction;
                Blue = 255;
            }
            else if (Group == 4)
            {
                Red = (int)Fraction;
                Green = 0;
                Blue = 255;
            }
            else if (Group == 5)
            {
                Red = 255;
                Green = 0;
                Blue = 255;
            }
            return System.Drawing.Color.FromArgb(Red, Green, Blue);
        }

        /// <summary>
        /// Compares the FPGA image read from the device with the one loaded from disk. It returns
        /// an empty string when either image is absent or has fewer than 10 entries, so the caller
        /// can show nothing rather than a verdict. It returns a length mismatch message, the index
        /// of the first differing word, or a match message.
        /// </summary>
        private string CheckFPGAImages()
        {
            if (UIData.FPGAFromSystem.DataArray == null)
            {
                return "";
            }
            if (UIData.FPGAFromDisk.DataArray == null)
            {
                return "";
            }
            if (UIData.FPGAFromSystem.DataArray.Length < 10)
            {
                return "";
            }
            if (UIData.FPGAFromDisk.DataArray.Length < 10)
            {
                return "";
            }
            if (UIData.FPGAFromSystem.Bytes != UIData.FPGAFromDisk.Bytes)
            {
                return "FPGA Image Lengths do not match";
            }
            // The loop runs over Bytes entries of each DataArray. The equal Bytes check above is
            // what lets one count index both arrays.
            for (int i = 0; i < UIData.FPGAFromSystem.Bytes; i++)
            {
                if (UIData.FPGAFromSystem.DataArray[i] != UIData.FPGAFromDisk.DataArray[i])
                {
                    return "Data does not match at position " + i.ToString();
                }
            }
            return "FPGA Images Match";
        }

        /// <summary>
        /// These four arrays have 40 entries each, indexed by the same slot number.
        /// </summary>
        internal uint[] RawVals = new uint[40];
        internal float[] SingleVals = new float[40];
        internal string[] ChannelNames = new string[40];
        internal float[] StdDevVals = new float[40];
        List<OneLowSpeedADData> LastLowSpeedADData = new List<OneLowSpeedADData>();
        string FirmwareDownloadFilename = "";
        DeviceTreeViewDataClass DeviceTreeViewData = new DeviceTreeViewDataClass();
        /// <summary>
        /// Delay count consumed by code elsewhere in the class. It starts at 4.
        /// </summary>
        internal int CheckStatusOnPowerupDelay = 4;
        string ContinuousSaveLowSpeedADFileName = "";
        /// <summary>
        /// Set again on every SetTabsFromGUI call from EngineeringMode, so this starting value only
        /// holds until the first tab rebuild.
        /// </summary>
        private int TabMode = TAB_MODE_USER;
        /// <summary>
        /// All four device numbers start at the not-connected sentinel.
        /// </summary>
        int EngineDeviceNum = DEVICE_NUM_NOT_CONNECTED;
        int CameralinkDeviceNum = DEVICE_NUM_NOT_CONNECTED;
        int DAQDeviceNum = DEVICE_NUM_NOT_CONNECTED;
        int EngineGen2DeviceNum = DEVICE_NUM_NOT_CONNECTED;
        public UInt16[] FPGADataFile = new UInt16[20000];
        /// <summary>
        /// Holds every designer tab page by slot, so pages survive TabPages.Clear and can be
        /// reinserted. SaveTabs fills slots 0 to 22.
        /// </summary>
        TabPage[] Tabs = new TabPage[30];
        StatusMonitorClass StatusMonitor = new StatusMonitorClass();
        internal LifetimeTestClass LifetimeTest = new LifetimeTestClass();
        System.Timers.Timer timerRS232Scan = new System.Timers.Timer();
        public DebugLog_Class DebugLog = new DebugLog_Class("OCTHost ", DebugLogLocation.APP_DATA);
        /// <summary>
        /// NO_TAB until a page is selected. It is updated by the SelectedIndexChanged handler and
        /// by SetTab.
        /// </summary>
        TAB_PAGES SelectedTab = TAB_PAGES.NO_TAB;
        IO_COLORS_Class IO_COLORS = new IO_COLORS_Class();
        ValvoVan.HEARTBEAT_VERSION HeartbeatVersion = ValvoVan.HEARTBEAT_VERSION._DAQ_HEARTBEAT_V1;
        string LastDeviceUptime = "";
        List<TreeNode> UptimeNodes = new List<TreeNode>();
        UInt16[] FPGAImageArray = new UInt16[80000];
        public List<OneNamedDataDisplayClass> NamedDataDisplayList = new List<OneNamedDataDisplayClass>();
        /// <summary>
        /// -1 means no row of the named data list has been selected yet.
        /// </summary>
        int LastSelectedNamedDataRow = -1;
        ValvoVan.ValvoVan.DACRegisterSetupTableClass LocalDACRegisterSetupTable = new ValvoVan.ValvoVan.DACRegisterSetupTableClass();
        ValvoVan.ValvoVan.FPGASettingsClass AllFPGASettings = new ValvoVan.ValvoVan.FPGASettingsClass();
        ValvoVan.ValvoVan.DAQSettingsClass AllDAQSettings = new ValvoVan.ValvoVan.DAQSettingsClass();
        /// <summary>
        /// The constructor replaces this instance with a fresh one before anything else runs.
        /// </summary>
        public UIDataClass UIData = new UIDataClass();

        public Form1()
        {
            UIData = new UIDataClass();

            // The closing form is shown as a progress window during construction, and its text is
            // updated at each stage below.
            HostClosingForm = new ClosingForm();
            HostClosingForm.Show();
            HostClosingForm.SetText("OCT Control Initializing...");
            // Lets worker threads and timer callbacks, such as the System.Timers.Timer below,
            // touch controls directly without an exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Must come before SaveTabs and SetTabs, because both read the tab pages the designer
            // code creates.
            InitializeComponent();
            
            // SaveTabs must run first: SetTabs clears the tab control and reinserts pages from the
            // Tabs array that SaveTabs fills.
            SaveTabs();
            SetTabs();
            // Replaces ControlData with the registry copy or with defaults. The checkbox, report
            // folder and RS232 timer settings below read it, so this call must stay ahead of them.
            GetGUISettingsFromRegistry(ref ControlData, DebugLog);
            if (ControlData.ScanForNetworkDevices)
            {
                checkBoxScanForNetworkDevices.Checked = true;
            }
            InitialTab = Utilities.ReadRegistryKeyInt("LastTab");
            Utilities.SetControlTextFromGUIThread(textBoxMFGReportFolder, ControlData.MFGReportFolder);
            SetMFGReportFileName(true);            
            InitRS232ComboBox();
            InitConfigurationSelectComboBox(0, comboBoxConfiguration);
            InitConfigurationSelectComboBox(0, comboBoxConfiguration2);
            InitFPGASelectComboBox();
            HostClosingForm.SetText("Initializing USB...");
            DebugLog.WriteToDebugLog("1");

            // The device object is created and its events are subscribed before it is added to the
            // form's controls.
            AOCT = new ValvoVan.ValvoVan();
            ConnectHandlers();
            HostClosingForm.SetText("Initializing Data...");
            Controls.Add(AOCT);
            InitListViews();
            InitScanSettings();
            InitLowSpeedADData();
            InitFPGARegisterData();
            InitNamedDataTypeComboBox();
            // No argument is passed, so DoWork receives a null e.Argument and hands that to
            // FillTree.
            backgroundWorker1.RunWorkerAsync();
            // The handler is attached in all cases, but the timer only ticks when RS232 scanning
            // is enabled. It fires on a thread-pool thread every 1000 ms.
            timerRS232Scan.Elapsed += new System.Timers.ElapsedEventHandler(timerRS232Scan_Tick);
            if (ControlData.ScanForRS232Devices)
            {
                timerRS232Scan.Interval = 1000;
                timerRS232Scan.Enabled = true;
            }
            else
            {
                timerRS232Scan.Enabled = false;
            }
            InitFormDataAfterWindowCreation = true;
            // Double buffering these list and tree views reduces flicker when they are refreshed
            // often.
            Utilities.DoubleBuffered(ListViewLowSpeedAD, true);
            Utilities.DoubleBuffered(listViewTEC1Status, true);
            Utilities.DoubleBuffered(listViewTEC2Status, true);
            Utilities.DoubleBuffered(treeViewDeviceList, true);
            InitDAQRegisterButtons();
            ReadDAQRegisterNames();
            GetEngineeringModeKey();
            
            ShowUSBErrors = Utilities.ReadRegistryKeyBoolDebug("ShowUSBErrors", false);

            HostAboutForm = new AboutForm(this);
            HostClosingForm.SetText("Finishing...");
            DebugLog.WriteToDebugLog("6");
        }

        /// <summary>
        /// Loads one register name per non-blank, trimmed line of DAQRegisterStringFile. The list
        /// is replaced before reading, so a missing or unreadable file leaves it empty, or partly
        /// filled if reading fails midway, and the exception is dropped.
        /// </summary>
        public void ReadDAQRegisterNames()
        {
            UIData.DAQRegisterNames = new List<string>();
            try
            {
                StreamReader SR = new StreamReader(DAQRegisterStringFile);
                while (!SR.EndOfStream)
                {
                    string s = SR.ReadLine();
                    s = s.Trim();
                    if (s.Length > 0)
                    {
                        UIData.DAQRegisterNames.Add(s);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        public void SaveGUISettings()
        {
            SaveGUISettingsToRegistry(ControlData, DebugLog);
        }

        /// <summary>
        /// Stores ControlData in the registry as a BinaryFormatter blob under GUIControlDataV1, and
        /// records the format version under ControlDataVersion. GetGUISettingsFromRegistry only
        /// reads the blob when that version matches. If serialization throws, the error is logged
        /// and whatever the stream holds, possibly nothing, is still written.
        /// </summary>
        public static void SaveGUISettingsToRegistry(GUIControlDataClass ControlData, DebugLog_Class DebugLog)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                Utilities.WriteRegistryKeyInt("ControlDataVersion", GlobalDefines.INTERNAL_GUI_CONTROL_DATA_VERSION_1);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                try
                {
                    binaryFormatter.Serialize(memoryStream, ControlData);
                }
                catch (Exception Ex)
                {
                    if (DebugLog != null)
                    {
                        DebugLog.WriteToDebugLog(Ex.ToString());
                    }
                }
                byte[] b = memoryStream.ToArray();
                Utilities.WriteRegistryBinaryData("GUIControlDataV1", b);
            }
        }

        /// <summary>
        /// ControlData is reset to a new default object first. A version mismatch, a missing blob
        /// or a deserialization failure therefore all leave the caller with defaults rather than a
        /// partly read object.
        /// </summary>
        public void GetGUISettingsFromRegistry(ref GUIControlDataClass ControlData, DebugLog_Class DebugLog)
        {
            byte[] PackedData = null;
            MemoryStream memoryStream = new MemoryStream();
            GUIControlDataClass Temp_ControlData = new GUIControlDataClass();
            ControlData = new GUIControlDataClass();
            if (Utilities.ReadRegistryKeyInt("ControlDataVersion") == GlobalDefines.INTERNAL_GUI_CONTROL_DATA_VERSION_1)
            {
                PackedData = Utilities.ReadRegistryBinaryData("GUIControlDataV1");
            }
            if (PackedData != null)
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                memoryStream.Write(PackedData, 0, PackedData.Length);
                // The stream must be rewound after writing, or Deserialize would start reading at
                // the end.
                memoryStream.Seek(0, SeekOrigin.Begin);
                try
                {
                    Temp_ControlData = (GUIControlDataClass)binaryFormatter.Deserialize(memoryStream);
                    ControlData = Temp_ControlData;
                }
                catch (Exception Ex)
                {
                    if (DebugLog != null)
                    {
                        DebugLog.WriteToDebugLog(Ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes the form's handlers to every AOCT event. It must run after AOCT is created
        /// and before the device raises events, which the constructor ensures.
        /// </summary>
        public void ConnectHandlers()
        {
            AOCT.OCTDeviceConnectOrDisconnectEvent += new ValvoVan.ValvoVan.OCTDeviceConnectOrDisconnectHandler(AOCT_OCTDeviceConnectOrDisconnectEvent);
            AOCT.PacketSentEvent += new ValvoVan.ValvoVan.PacketSentHandler(AOCT_PacketSentEvent);
            AOCT.PacketSentEvent += new ValvoVan.ValvoVan.PacketSentHandler(AOCT_PacketSentEvent);
            AOCT.FPGASectionSentEvent += new ValvoVan.ValvoVan.FPGASectionSentHandler(AOCT_FPGASectionSentEvent);
            AOCT.DAQEvent += new ValvoVan.ValvoVan.DAQEventHandler(AOCT_DAQEvent);
            AOCT.DAQHeartbeatEvent += new ValvoVan.ValvoVan.DAQHeartbeatHandler(AOCT_DAQHeartbeatEvent);
            AOCT.SocketConnectEvent += new ValvoVan.ValvoVan.SocketConnectHandler(AOCT_SocketConnectEvent);
            AOCT.RS232ScanCompleteEvent += new ValvoVan.ValvoVan.RS232ScanCompleteHandler(AOCT_RS232ScanCompleteEvent);
            AOCT.RS232ScanProgressEvent += new ValvoVan.ValvoVan.RS232ScanProgressHandler(AOCT_RS232ScanProgressEvent);
            AOCT.FirmwareDownloadMessageEvent += new ValvoVan.ValvoVan.FirmwareDownloadMessageHandler(AOCT_FirmwareDownloadMessageEvent);
            AOCT.Gen2FPGADownloadMessageEvent += new ValvoVan.ValvoVan.Gen2FPGADownloadMessageHandler(AOCT_Gen2FPGADownloadMessageEvent);
        }

        ~Form1()
        {
        }

        /// <summary>
        /// Runs on the worker thread. FillTree marshals the actual tree change back to the GUI
        /// thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            FillTree((TreeNode)e.Argument);
        }

        /// <summary>
        /// Invoke runs AddDeviceNode on the tree view's thread and blocks until it finishes. Any
        /// exception, for example one raised before the window handle exists, is swallowed.
        /// </summary>
        public void FillTree(TreeNode TN)
        {
            try
            {
                treeViewDeviceList.Invoke(new AddToDeviceListTreeView(AddDeviceNode), new object[] { TN });
            }
            catch (Exception)
            {
            }
        }
        public void AddDeviceNode(TreeNode TN)
        {
            treeViewDeviceList.Nodes.Add(TN);
        }

        /// <summary>
        /// Tag holds the page's designer index set by SaveTabs, cast to TAB_PAGES, so the enum
        /// values must follow the designer page order. SelectedIndex is -1 while the tab control is
        /// empty during a rebuild, and the guard skips that case.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex >= 0)
            {
                SelectedTab = (TAB_PAGES)tabControl1.TabPages[tabControl1.SelectedIndex].Tag;
                if (SelectedTab == TAB_PAGES.LOW_LEVEL_IO)
                {
                    CheckIfWeNeedToUpdateIOTab();
                }
            }
        }

        /// <summary>
        /// Each page's Tag is set to its designer index before any page is removed. This is the
        /// stable identity that SetTab and the selection handler rely on after the visible order
        /// changes. Pages are then stored by their designer name. A name with no matching page
        /// leaves a null slot.
        /// </summary>
        private void SaveTabs()
        {
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                tabControl1.TabPages[i].Tag = i;
            }
            Tabs[0] = tabControl1.TabPages["TabDeviceControl"];
            Tabs[1] = tabControl1.TabPages["TabDACTables"];
            Tabs[2] = tabControl1.TabPages["TabScanSettings"];
            Tabs[3] = tabControl1.TabPages["TabSystemSettings"];
            Tabs[4] = tabControl1.TabPages["TabVoltages"];
            Tabs[5] = tabControl1.TabPages["TabLowLevelIO"];
            Tabs[6] = tabControl1.TabPages["tabTECStatus"];
            Tabs[7] = tabControl1.TabPages["tabDevices"];
            Tabs[8] = tabControl1.TabPages["tabErrors"];
            Tabs[9] = tabControl1.TabPages["tabFirmware"];
            Tabs[10] = tabControl1.TabPages["tabCameralinkFPGA"];
            // 12 and 11 are used here as slot indexes, between slots 10 and 13.
            Tabs[12] = tabControl1.TabPages["tabDAQSettings"];
            Tabs[11] = tabControl1.TabPages["tabFPGAData"];
            Tabs[13] = tabControl1.TabPages["tabDAQFPGARegisters"];
            Tabs[14] = tabControl1.TabPages["tabLifetimeTesting"];
            Tabs[15] = tabControl1.TabPages["tabVDLMotor"];
            Tabs[16] = tabControl1.TabPages["tabDAQConfiguration"];
            Tabs[17] = tabControl1.TabPages["tabBoardConfig"];
            Tabs[18] = tabControl1.TabPages["tabManufacturing"];
            Tabs[19] = tabControl1.TabPages["tabNamedData"];
            Tabs[20] = tabControl1.TabPages["tabDebugConsole"];
            Tabs[21] = tabControl1.TabPages["tabGen2Setup"];
            Tabs[22] = tabControl1.TabPages["tabPageModuleSettings"];
        }

        /// <summary>
        /// Safe to call from any thread: off the GUI thread it marshals SetTabsFromGUI through
        /// Invoke and discards any exception.
        /// </summary>
        public void SetTabs()
        {
            if (tabControl1.InvokeRequired)
            {
                try
                {
                    tabControl1.Invoke((ThreadStart)(delegate { SetTabsFromGUI(); }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                SetTabsFromGUI();
            }
        }

        /// <summary>
        /// Rebuilds the visible tab set from scratch and then reselects the page that was showing.
        /// The current page's tag is read before Clear, so the selection can be restored
        /// afterwards. The tab control must hold a page when this runs, since SelectedIndex is used
        /// as an index.
        /// </summary>
        public void SetTabsFromGUI()
        {
            int TabNumber = 0;
            int LastTabTag = Convert.ToInt32(tabControl1.TabPages[tabControl1.SelectedIndex].Tag);
            if (EngineeringMode)
            {
                TabMode = TAB_MODE_ENGINEERING;
            }
            else
            {
                TabMode = TAB_MODE_USER;
            }
            // Insertion order below sets the visible order. TabNumber is the next position to fill
            // and must be advanced after each insert. The focus goes to the tab control first:
            // under Mono, removing the page that holds the focused control moves the focus into
            // the half cleared tab control, which throws.
            ActiveControl = tabControl1;
            tabControl1.TabPages.Clear();

            // Example: in user mode with only the DAQ connected, the pages are slots 0, 7, 8, 9,
            // 11, 13, 16 and 19, in that order.
            switch (TabMode)
            {
                case TAB_MODE_USER:
                    tabControl1.TabPages.Insert(TabNumber, Tabs[0]);
                    TabNumber++;
                    if (OCTEngineConnected || OCTGen2Connected)
                    {
                        tabControl1.TabPages.Insert(TabNumber, Tabs[4]);
                        TabNumber++;
                    }
                    if (OCTEngineConnected || OCTGen2Connected)
                    {
                        tabControl1.TabPages.Insert(TabNumber, Tabs[6]);
                        TabNumber++;
                    }
                    tabControl1.TabPages.Insert(TabNumber, Tabs[7]);
                    TabNumber++;
                    if (OCTEngineConnected || OCTDAQConnected)
                    {
                        tabControl1.TabPages.Insert(TabNumber, Tabs[8]);
                        TabNumber++;
                    }
                    tabControl1.TabPages.Insert(TabNumber, Tabs[9]);
                    TabNumber++;
                    if (OCTADCConnected)
                    {
                        tabControl1.TabPages.Insert(TabNumber, Tabs[10]);
                        TabNumber++;
                    }
                    if (OCTDAQConnected)
                    {
                        tabControl1.TabPages.Insert(TabNumber, Tabs[11]);
                        TabNumber++;
                    }
                    if (OCTDAQConnected)
                    {
                        tabControl1.TabPages.Insert(TabNumber, Tabs[13]);
                        TabNumber++;
                    }
                    if (OCTDAQConnected)
                    {
                        tabControl1.TabPages.Insert(TabNumber, Tabs[16]);
                        TabNumber++;
                    }
                    if (OCTEngineConnected || OCTGen2Connected)
                    {
                        tabControl1.TabPages.Insert(TabNumber, Tabs[15]);
                        TabNumber++;
                    }
                    if (OCTEngineConnected || OCTDAQConnected || OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[19]);
                        TabNumber++;
                    }
                    groupBoxHostSettings.Visible = true;
                    groupBoxConsole.Visible = false;
                    buttonEraseFlash.Visible = false;
                    break;
                // Engineering mode inserts slot 12 before slot 11, so the DAQ settings page
                // precedes the FPGA data page. Slot 14 is always shown.
                case TAB_MODE_ENGINEERING:
                    Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[0]);
                    TabNumber++;
                    if (OCTEngineConnected || OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[1]);
                        TabNumber++;
                    }
                    Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[2]);
                    TabNumber++;
                    if (OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[22]);
                        TabNumber++;
                    }
                    Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[3]);
                    TabNumber++;
                    if (OCTEngineConnected || OCTADCConnected || OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[4]);
                        TabNumber++;
                    }
                    if (OCTEngineConnected || OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[5]);
                        TabNumber++;
                    }
                    if (OCTEngineConnected || OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[6]);
                        TabNumber++;
                    }
                    Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[7]);
                    TabNumber++;
                    if (OCTEngineConnected || OCTADCConnected || OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[8]);
                        TabNumber++;
                    }
                    Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[9]);
                    TabNumber++;
                    if (OCTADCConnected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[10]);
                        TabNumber++;
                    }
                    if (OCTDAQConnected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[12]);
                        TabNumber++;
                    }
                    if (OCTDAQConnected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[11]);
                        TabNumber++;
                    }
                    if (OCTDAQConnected || OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[13]);
                        TabNumber++;
                    }

                    Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[14]);
                    TabNumber++;

                    if (OCTDAQConnected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[16]);
                        TabNumber++;
                    }
                    if (OCTEngineConnected || OCTGen2Connected)
                    {
                        // The motor page in slot 15 is left out for board type 6. EnableControls
                        // keys the SFF controls on the same value.
                        if (UIData.OCTEngineBoardType != 6)
                        {
                            Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[15]);
                            TabNumber++;
                        }
                    }
                    if (OCTEngineConnected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[18]);
                        TabNumber++;
                    }
                    if (OCTEngineConnected || OCTDAQConnected || OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[19]);
                        TabNumber++;
                    }
                    if (OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[20]);
                        TabNumber++;
                    }
                    if (OCTGen2Connected)
                    {
                        Utilities.InsertTabFromGUIThread(tabControl1, TabNumber, Tabs[21]);
                        TabNumber++;
                    }

                    groupBoxHostSettings.Visible = true;
                    groupBoxConsole.Visible = true;
                    buttonEraseFlash.Visible = true;
                    break;
            }
            // The three DAQ debug boxes are hidden first and re-shown below, so they end up
            // visible exactly when the DAQ is connected.
            Utilities.SetControlVisibleFromGUIThread(groupBoxDAQDebug1, false);
            Utilities.SetControlVisibleFromGUIThread(groupBoxDAQDebug2, false);
            Utilities.SetControlVisibleFromGUIThread(groupBoxDAQDebug3, false);
            if (OCTDAQConnected)
            {
                Utilities.SetControlVisibleFromGUIThread(groupBoxDAQDebug1, true);
                Utilities.SetControlVisibleFromGUIThread(groupBoxDAQDebug2, true);
                Utilities.SetControlVisibleFromGUIThread(groupBoxDAQDebug3, true);
            }
            SetTab(LastTabTag);
        }

        /// <summary>
        /// Selects the page whose Tag equals TabTag. If that page is not in the current set, for
        /// example because its device disconnected, the first page is selected instead. The
        /// lifetime testing page also moves the focus to panelFocus1.
        /// </summary>
        public void SetTab(int TabTag)
        {
            bool TabFound = false;
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (Convert.ToInt32(tabControl1.TabPages[i].Tag) == TabTag)
                {
                    tabControl1.SelectedIndex = i;
                    TabFound = true;
                    if (TabTag == (int)TAB_PAGES.LIFETIME_TESTING)
                    {
                        panelFocus1.Focus();
                    }
                    break;
                }
            }
            if (!TabFound)
            {
                tabControl1.SelectedIndex = 0;
            }
            // Set directly because assigning SelectedIndex its current value raises no
            // SelectedIndexChanged event, which would leave SelectedTab stale.
            SelectedTab = (TAB_PAGES)tabControl1.TabPages[tabControl1.SelectedIndex].Tag;
        }
        /// <summary>
        /// Starts from everything disabled and then enables controls per connected device. The
        /// flags are checked one by one, not exclusively, so blocks add up. With both the engine
        /// and Gen2 connected, the Gen2 block runs later and its label texts and error box
        /// visibility win. Firmware download is enabled in every case.
        /// </summary>
        public void EnableControls()
        {
            DisableAllControls();
            if (OCTEngineConnected)
            {
                Utilities.SetControlTextFromGUIThread(labelPark1, "Filter 1");
                Utilities.SetControlTextFromGUIThread(labelPark2, "Source Current 1");
                Utilities.SetControlTextFromGUIThread(labelPark3, "Filter 2");
                Utilities.SetControlTextFromGUIThread(labelPark4, "Source Current 2");
                Utilities.SetControlTextFromGUIThread(labelPark5, "1 or 2 Channels are selected based on scan settings");
                panelGen2Status.Visible = false;
                groupBoxOCTEngineControls.Enabled = true;
                groupBoxDACFromOCT.Enabled = true;
                ButtonSendDAC.Enabled = true;
                ButtonSendScanParams.Enabled = true;
                buttonRequestScanParams.Enabled = true;
                groupBoxSerialNum.Enabled = true;
                groupBoxEraseSettings.Enabled = true;
                groupBoxLowSpeedAD.Enabled = true;
                groupBoxPartNumber.Enabled = true;
                groupBoxWriteDA.Enabled = true;
                groupBoxIOToggle.Enabled = true;
                groupBoxRawIO.Enabled = true;
                groupBoxParkFilterAndLaser.Enabled = true;
                buttonResetTEC.Enabled = true;
                buttonResetTEC2.Enabled = true;
                groupBoxDAQ5.Enabled = true;
                groupBoxLaserOnTimer.Enabled = true;
                groupBoxSystemOnTimer.Enabled = true;
                comboBoxConfiguration.Enabled = true;
                comboBoxConfiguration2.Enabled = true;
                buttonSwitchConfig.Enabled = true;
                buttonSwitchConfig2.Enabled = true;
                groupBoxSystemErrors.Visible = false;
                groupBoxErrorList.Visible = true;

                // Board type 6 hides the SFF-specific controls; every other engine board type
                // shows them.
                switch (UIData.OCTEngineBoardType)
                {
                    case 6:
                        SetSFFControlEnable(false);
                        break;
                    default:
                        SetSFFControlEnable(true);
                        break;
                }
            }
            if (OCTGen2Connected)
            {
                panelGen2Status.Visible = true;
                Utilities.SetControlTextFromGUIThread(labelPark1, "Filter");
                Utilities.SetControlTextFromGUIThread(labelPark2, "SOA");
                Utilities.SetControlTextFromGUIThread(labelPark3, "Pullin");
                Utilities.SetControlTextFromGUIThread(labelPark4, "Pump");
                Utilities.SetControlTextFromGUIThread(labelPark5, "");
                groupBoxOCTEngineControls.Enabled = true;
                groupBoxDACFromOCT.Enabled = true;
                ButtonSendDAC.Enabled = true;
                ButtonSendScanParams.Enabled = true;
                buttonRequestScanParams.Enabled = true;
                groupBoxSerialNum.Enabled = true;
                groupBoxEraseSettings.Enabled = true;
                groupBoxLowSpeedAD.Enabled = true;
                groupBoxPartNumber.Enabled = true;
                groupBoxWriteDA.Enabled = true;
                groupBoxIOToggle.Enabled = true;
                groupBoxParkFilterAndLaser.Enabled = true;
                buttonResetTEC.Enabled = true;
                groupBoxDAQ5.Enabled = true;
                groupBoxLaserOnTimer.Enabled = true;
                groupBoxSystemOnTimer.Enabled = true;
                comboBoxConfiguration.Enabled = true;
                comboBoxConfiguration2.Enabled = true;
                buttonSwitchConfig.Enabled = true;
                buttonSwitchConfig2.Enabled = true;
                groupBoxSystemErrors.Top = groupBoxSystemErrors.Top;
                groupBoxSystemErrors.Visible = true;
                groupBoxErrorList.Visible = false;
                // The order matters: SetSFFControlEnable(false) hides the clock delay and second
                // park controls, and SetOCTGen2ControlsEnable(true) then shows them again for
                // Gen2.
                SetSFFControlEnable(false);
                SetOCTGen2ControlsEnable(true);
            }
            if (OCTADCConnected)
            {
                groupBoxADCControls.Visible = true;
                groupBoxSerialNum.Enabled = true;
                groupBoxEraseSettings.Enabled = true;
                groupBoxLowSpeedAD.Enabled = true;
                groupBoxPartNumber.Enabled = true;
                groupBoxFirmwareDownload.Enabled = true;
                groupBoxFPGASettings.Enabled = true;
                groupBoxFPGARegisters.Enabled = true;
                groupBoxDataACQMode.Enabled = true;
                groupBoxSetFPGARegister.Enabled = true;
            }
            if (OCTDAQConnected)
            {
                groupBoxSerialNum.Enabled = true;
                groupBoxEraseSettings.Enabled = true;
                buttonSendDAQSettings.Enabled = true;
                buttonRequestDAQSettings.Enabled = true;
                groupBoxDataFromFPGA.Enabled = true;
                groupBoxPartNumber.Enabled = true;
            }
            groupBoxFirmwareDownload.Enabled = true;
        }

        /// <summary>
        /// The combo boxes and switch buttons are shown and enabled together, so a hidden control
        /// can't be used. The labels and the configuration group box only change visibility.
        /// </summary>
        public void SetMultipleConfigurationControlEnable(bool enabled)
        {
            labelCurrentConfiguration.Visible = enabled;
            labelCurrentConfiguration2.Visible = enabled;
            labelCurrentConfigurationl.Visible = enabled;
            label76.Visible = enabled;
            comboBoxConfiguration.Visible = enabled;
            comboBoxConfiguration2.Visible = enabled;
            buttonSwitchConfig.Visible = enabled;
            buttonSwitchConfig2.Visible = enabled;
            groupBoxDACPanelConfiguration.Visible = enabled;
            comboBoxConfiguration.Enabled = enabled;
            comboBoxConfiguration2.Enabled = enabled;
            buttonSwitchConfig.Enabled = enabled;
            buttonSwitchConfig2.Enabled = enabled;
        }

        /// <summary>
        /// Toggles the Gen2-only panels and the FPGA image group boxes. It also swaps between the
        /// system error box and the error list, so exactly one of the two is visible.
        /// </summary>
        public void SetOCTGen2ControlsEnable(bool enabled)
        {

            panelGen2DACs.Visible = enabled;
            labelPark3.Visible = enabled;
            textParkFilter2.Visible = enabled;
            labelPark4.Visible = enabled;
            textParkLaser2.Visible = enabled;
            groupBoxInterlockBypass.Visible = enabled;
            labelClockDelayl.Visible = enabled;
            textClockDelay.Visible = enabled;
            panelGen2IOs.Visible = enabled;
            groupBoxSystemErrors.Top = groupBoxSystemErrors.Top;
            groupBoxSystemErrors.Visible = enabled;
            groupBoxErrorList.Visible = !enabled;
            groupBoxFPGAFromDisk.Visible = enabled;
            groupBoxFPGAFromOCT.Visible = enabled;
            groupBoxGen2FPGADownload.Visible = enabled;
        }

        /// <summary>
        /// Shows or hides the SFF board controls and relabels the second TEC status as "Interlock"
        /// when they are hidden. The IO panels are moved up when the rows above them are hidden, so
        /// no gap is left: panels 1 and 2 move from 50 and 78 to 0 and 28, panel 3 from 286 to 167,
        /// and panel 4 from 145 to 94.
        /// </summary>
        public void SetSFFControlEnable(bool enabled)
        {
            if (enabled)
            {
                labelTECStatus2l.Text = "TEC 2";
            }
            else
            {
                labelTECStatus2l.Text = "Interlock";
            }
            labelClockDelayl.Visible = enabled;
            textClockDelay.Visible = enabled;
            panelSFFIOs1.Visible = enabled;
            buttonDelayRangeSelectOnl.Visible = enabled;
            buttonDelayRangeSelectOn.Visible = enabled;
            buttonDelayRangeSelectOff.Visible = enabled;
            panelDelayRangeSelect.Visible = enabled;
            if (enabled)
            {
                panelSFFIOs1.Top = 50;
                panelSFFIOs2.Top = 78;
                panelSFFIOs3.Top = 286;
                panelSFFIOs4.Top = 145;
            }
            else
            {
                panelSFFIOs1.Top = 0;
                panelSFFIOs2.Top = 28;
                panelSFFIOs3.Top = 167;
                panelSFFIOs4.Top = 94;
            }
            ButtonTEC2Onl.Visible = enabled;
            ButtonTEC2On.Visible = enabled;
            ButtonTEC2Off.Visible = enabled;
            panelTEC2IO.Visible = enabled;
            buttonStepperPowerOnl.Visible = enabled;
            buttonStepperPowerOn.Visible = enabled;
            buttonStepperPowerOff.Visible = enabled;
            panelStepperPower.Visible = enabled;
            buttonVDLEnableOnl.Visible = enabled;
            buttonVDLEnableOn.Visible = enabled;
            buttonVDLEnableOff.Visible = enabled;
            panelVDLEnable.Visible = enabled;
            buttonDelayEnableOnl.Visible = enabled;
            buttonDelayEnableOn.Visible = enabled;
            buttonDelayEnableOff.Visible = enabled;
            panelDelayEnable.Visible = enabled;
            DAOutValue7l.Visible = enabled;
            DAOutValue7.Visible = enabled;
            ButtonSetDA7.Visible = enabled;
            DAOutValue4l.Visible = enabled;
            DAOutValue4.Visible = enabled;
            ButtonSetDA4.Visible = enabled;
            DAOutValue6l.Visible = enabled;
            DAOutValue6.Visible = enabled;
            ButtonSetDA6.Visible = enabled;
            labelPark3.Visible = enabled;
            textParkFilter2.Visible = enabled;
            labelPark4.Visible = enabled;
            textParkLaser2.Visible = enabled;
            groupBoxTEC2.Visible = enabled;
        }
    }
}
#pragma warning restore 1591
