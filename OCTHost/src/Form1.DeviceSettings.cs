/*
 * Moves four groups of device settings (FPGA, DAQ, scan and module) between settings files, the
 * connected device through AOCT, and the form's DataGridViews. It also handles engine socket,
 * heartbeat and DAQ events, and holds small nested data classes. Each group follows one cycle.
 * Init or Load fills a shared settings object (AllFPGASettings, AllDAQSettings,
 * UIData.AllScanSettings or UIData.ModuleSettings), and an Update or Draw method binds its lists
 * to grids and styles the columns. Get erases the grids before reading from the device, and Send
 * writes the object back. Each device call is gated on a connection flag or on
 * UIData.ConnectedDevice.
 */
#pragma warning disable 162
#pragma warning disable 108
#pragma warning disable 109

#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValvoVan;
using Microsoft.Win32;
using System.Reflection;

using System.Net.NetworkInformation;

#endregion





namespace OCTHost
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Class Definitions
        /// <summary>
        /// Holds both kinds of DAC table at once, each created along with the object; UsingGen2DAC
        /// starts false, and nothing in this class switches it.
        /// </summary>
        public class LocalDACClass
        {
            public bool UsingGen2DAC;
            public ValvoVan.ValvoVan.DACTableClass Gen1DAC = new ValvoVan.ValvoVan.DACTableClass();
            public ValvoVan.ValvoVan.OCTGen2DACTableClass Gen2DAC = new ValvoVan.ValvoVan.OCTGen2DACTableClass();
        }

        /// <summary>
        /// Companion to one ListView row; the constructor sizes both arrays to the column count but
        /// leaves LVItem null and every array slot empty.
        /// </summary>
        public class ListViewShadowDataRow
        {
            public ListViewItem LVItem;
            public string[] DisplayedString;
            public ListViewItem.ListViewSubItem[] LVSubItem;

            /// <summary>
            /// A Columns value of 0 gives two empty arrays; a negative value makes the array
            /// allocation throw OverflowException.
            /// </summary>
            public ListViewShadowDataRow(int Columns)
            {
                DisplayedString = new string[Columns];
                LVSubItem = new ListViewItem.ListViewSubItem[Columns];
            }
        }

        /// <summary>
        /// Snapshot of laser TEC counters plus three history arrays of 100 entries each, allocated
        /// at construction, so a fresh instance always holds 100 zeroed entries per array whatever
        /// DataPoints says.
        /// </summary>
        [Serializable()]
        public class TECStatusClass
        {
            public uint LaserTECState;
            public uint CountsInRange;
            public uint CountsWarmingUp;
            public uint CountsOutOfRange;
            public uint TECError;
            public float TECTemp;
            public uint DataPoints;
            public string TECErrorString = "";
            public float[] TECTemps = new float[100];
            public uint[] TECTimes = new uint[100];
            public uint[] TECStates = new uint[100];

            /// <summary>
            /// Returns whatever the generic DeepClone helper produces for this instance, typed as
            /// TECStatusClass.
            /// </summary>
            public TECStatusClass GetCopy()
            {
                return System.Utilities.DeepClone<TECStatusClass>(this);
            }
        }

        /// <summary>
        /// Both device-scan flags default to true, so network and RS232 scanning stay on unless
        /// something sets them false.
        /// </summary>
        [Serializable()]
        public class GUIControlDataClass
        {
            public int LastTab;
            public uint FilterVal;
            public uint LaserVal;
            public uint FilterVal2;
            public uint LaserVal2;
            public string MFGReportFolder;
            public string MFGReportFile;
            public bool ScanForNetworkDevices = true;
            public bool ScanForRS232Devices = true;
        }

        /// <summary>
        /// On/off indicator colors; AOCT_SocketConnectEvent uses the same green and transparent
        /// pair directly rather than through this class.
        /// </summary>
        public class IO_COLORS_Class
        {
            public System.Drawing.Color IO_ON = Color.Green;
            public System.Drawing.Color IO_OFF = Color.Transparent;
        }

        /// <summary>
        /// One named value for display; the three strings stay null and index stays 0 until
        /// assigned.
        /// </summary>
        public class OneNamedDataDisplayClass
        {
            public int index;
            public string DataType;
            public string DataValue;
            public string DataName;
        }

        public partial class UIDataClass
        {
            public uint StatusWordsReturned;
            public int ClockDelay;

            public uint SystemType;
            public uint BoardVersion;
            public uint OCTEngineBoardType;
            public double WavelengthAtStartTrigger;
            public double WavelengthAtEndTrigger;
            public string KClockFSRString;
            public double KClockFSR;
            public uint LaserOnTime;
            public uint SystemOnTime;
            public string Uptime;

            public CONNECTION_TYPE ConnectionType;

            /// <summary>
            /// These list fields start null; nothing in this class allocates them, and
            /// FPGARegistersReturned is a separate count, not derived from either list.
            /// </summary>
            public List<string> DAQRegisterNames;
            public List<OneFPGARegisterData> FPGARegisterData;
            public uint FPGARegistersReturned;
            public List<OneFPGARegisterData> LastFPGARegisterData;
            public int LoadedConfigurations;
            public int CurrentConfiguration;
            public uint ErrorStatesResult;
        }
        #endregion Class Definitions

        #region OCT SCAN SETTINGS

        /// <summary>
        /// The reader receives AllFPGASettings by ref, so it may replace the object; the grid is
        /// not rebound here, so a caller that wants the values shown must call
        /// UpdateFPGASettingsGrid.
        /// </summary>
        private void ReadFPGASettingsFromFile(String filename)
        {
            UInt32 Error = AOCT.ReadFPGASettingsFromFile(filename, ref AllFPGASettings);
            // ShowOCTError is given the code whether or not it is 0.
            ShowOCTError(Error);
        }

        private void InitFPGASettings()
        {
            // Replaces the whole settings object with the one AOCT.CreateInitialFPGASettings
            // returns, then rebinds the grid to the new object's list.
            AllFPGASettings = AOCT.CreateInitialFPGASettings();
            UpdateFPGASettingsGrid();
        }

        private void UserSaveFPGASettings()
        {
            SaveFileDialog SaveFileDialogObj = new SaveFileDialog();
            SaveFileDialogObj.Filter = "OCT FPGA Setting files (*.ofs)|*.ofs|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 1 selects the *.ofs entry as the default filter.
            SaveFileDialogObj.FilterIndex = 1;
            // Cancelling the dialog writes nothing and shows nothing.
            if (SaveFileDialogObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Any nonzero return counts as failure; the code itself is not shown to the user.
                UInt32 Error = AOCT.WriteFPGASettingsToFile(SaveFileDialogObj.FileName, AllFPGASettings);
                if (Error != 0)
                {
                    MessageBox.Show("Error writing scan settings to " + SaveFileDialogObj.FileName, Application.ProductName);
                }
            }
        }

        private void UserLoadFPGASettings()
        {
            OpenFileDialog OpenFileDialogObj = new OpenFileDialog();
            OpenFileDialogObj.Filter = "OCT FPGA Setting files (*.ofs)|*.ofs|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            OpenFileDialogObj.FilterIndex = 1;
            if (OpenFileDialogObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UInt32 Error = AOCT.ReadFPGASettingsFromFile(OpenFileDialogObj.FileName, ref AllFPGASettings);
                // Only a 0 result rebinds the grid; on failure the grid is not redrawn.
                if (Error != 0)
                {
                    MessageBox.Show("Error reading FPGA settings from " + OpenFileDialogObj.FileName, Application.ProductName);
                }
                else
                {
                    UpdateFPGASettingsGrid();
                }
            }
        }

        private void UserSendFPGASettings()
        {
            this.Cursor = Cursors.WaitCursor;
            // The && short-circuits: ConnectToDeviceType is only tried when OCTADCConnected is
            // already true, and it must also return true before anything is sent.
            if (OCTADCConnected && ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC))
            {
                UInt32 Error = AOCT.SendFPGASettings(AllFPGASettings);
                ShowOCTError(Error);
            }
            this.Cursor = Cursors.Default;
        }

        private void EraseFPGASettings()
        {
            // The grid is hidden while its list is emptied and unbound, then shown again, so the
            // intermediate states are not painted.
            dgFPGASettings.Visible = false;
            // The list is cleared in place, so any other holder of this same list object sees it
            // empty too.
            AllFPGASettings.IntScanSettings.Clear();
            dgFPGASettings.DataSource = null;
            dgFPGASettings.Refresh();
            dgFPGASettings.Visible = true;

        }

        private uint UserGetFPGASettings(bool ShowError)
        {
            this.Cursor = Cursors.WaitCursor;
            uint Error = 0;
            // When the device is not connected, nothing is erased and the grid keeps its old
            // contents. The return value is the error code the device reported, or 0.
            if (OCTADCConnected && ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC))
            {
                // Erasing first removes stale rows; UpdateFPGASettingsGrid then runs even when
                // Error is nonzero, binding whatever the read left in the list.
                EraseFPGASettings();
                Error = AOCT.GetFPGASettings(ref AllFPGASettings);
                if (ShowError) ShowOCTError(Error);
                UpdateFPGASettingsGrid();
            }
            this.Cursor = Cursors.Default;
            return Error;
        }

        public void UpdateFPGASettingsGrid()
        {
            // Binds straight to the live list, so edits made in the grid act on
            // AllFPGASettings.IntScanSettings itself.
            dgFPGASettings.DataSource = AllFPGASettings.IntScanSettings;

            dgFPGASettings.Refresh();
            // Header styling runs after binding, since that is when the bound list's columns are
            // present.
            UpdateFPGASettingGridHeaders();
        }

        public void UpdateFPGASettingGridHeaders()
        {
            // With no columns the styling is skipped; otherwise column 0 is locked read-only and
            // widened to 250 pixels, while column 1 stays editable with a blank header.
            if (dgFPGASettings.ColumnCount > 0)
            {
                dgFPGASettings.Columns[0].ReadOnly = true;
                dgFPGASettings.Columns[0].Width = 250;
                dgFPGASettings.Columns[0].HeaderText = "Integer Values";
                dgFPGASettings.Columns[1].HeaderText = "";
            }

        }

        #endregion

        #region DAQ SCAN SETTINGS

        /// <summary>
        /// Same pattern as the FPGA reader: the object is passed by ref, the code goes to
        /// ShowOCTError, and the DAQ grids are not redrawn here.
        /// </summary>
        private void ReadDAQSettingsFromFile(String filename)
        {
            UInt32 Error = AOCT.ReadDAQSettingsFromFile(filename, ref AllDAQSettings);
            ShowOCTError(Error);
        }

        private void InitDAQSettings()
        {
            AllDAQSettings = AOCT.CreateInitialDAQSettings();
            DrawDAQSettings();
        }

        private void UserSaveDAQSettings()
        {
            SaveFileDialog SaveFileDialogObj = new SaveFileDialog();
            // DAQ settings use the same .ofs extension as the FPGA settings, so the default filter
            // lists both kinds of file.
            SaveFileDialogObj.Filter = "OCT DAQ Setting files (*.ofs)|*.ofs|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            SaveFileDialogObj.FilterIndex = 1;
            if (SaveFileDialogObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UInt32 Error = AOCT.WriteDAQSettingsToFile(SaveFileDialogObj.FileName, AllDAQSettings);
                if (Error != 0)
                {
                    MessageBox.Show("Error writing scan settings to " + SaveFileDialogObj.FileName, Application.ProductName);
                }
            }
        }

        private void UserLoadDAQSettings()
        {
            OpenFileDialog OpenFileDialogObj = new OpenFileDialog();
            OpenFileDialogObj.Filter = "OCT DAQ Setting files (*.ofs)|*.ofs|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            OpenFileDialogObj.FilterIndex = 1;
            if (OpenFileDialogObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UInt32 Error = AOCT.ReadDAQSettingsFromFile(OpenFileDialogObj.FileName, ref AllDAQSettings);
                if (Error != 0)
                {
                    MessageBox.Show("Error reading DAQ settings from " + OpenFileDialogObj.FileName, Application.ProductName);
                }
                else
                {
                    // Only a successful read redraws the three DAQ grids.
                    DrawDAQSettings();
                }
            }
        }

        private void UserSendDAQSettings()
        {
            this.Cursor = Cursors.WaitCursor;
            // Sends only when OCTDAQConnected is true and switching to the DAQ device then
            // succeeds.
            if (OCTDAQConnected && ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
            {
                uint Error = AOCT.SendDAQSettings(AllDAQSettings);
                ShowOCTError(Error);
            }
            this.Cursor = Cursors.Default;
        }

        private void EraseDAQSettings()
        {
            // Hides all three grids, clears the int, float and bool lists in place, unbinds each
            // grid that has a source, then shows them again.
            dgDAQIntSettings.Visible = false;
            dgDAQFloatSettings.Visible = false;
            dgDAQBoolSettings.Visible = false;
            AllDAQSettings.IntScanSettings.Clear();
            AllDAQSettings.FloatScanSettings.Clear();
            AllDAQSettings.BoolScanSettings.Clear();


            if ((dgDAQIntSettings != null) && (dgDAQIntSettings.DataSource != null))
            {
                dgDAQIntSettings.DataSource = null;
            }
            if ((dgDAQBoolSettings != null) && (dgDAQBoolSettings.DataSource != null))
            {
                dgDAQBoolSettings.DataSource = null;
            }
            if ((dgDAQFloatSettings != null) && (dgDAQFloatSettings.DataSource != null))
            {
                dgDAQFloatSettings.DataSource = null;
            }
            dgDAQIntSettings.Refresh();
            dgDAQBoolSettings.Refresh();
            dgDAQFloatSettings.Refresh();
            dgDAQIntSettings.Visible = true;
            dgDAQFloatSettings.Visible = true;
            dgDAQBoolSettings.Visible = true;
        }

        private uint UserGetDAQSettings(bool ShowError)
        {
            this.Cursor = Cursors.WaitCursor;
            // Erasing happens as soon as the DAQ flag is set, before the ConnectedDevice check, so
            // the grids are cleared even when the method then returns early without reading.
            if (OCTDAQConnected)
            {
                EraseDAQSettings();
                // Unlike the FPGA path, no ConnectToDeviceType call is made; the read happens only
                // when UIData.ConnectedDevice is already the DAQ.
                if (UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_DAQ)
                {
                    this.Cursor = Cursors.Default;
                    return 0;
                }
                // The device code is only shown, and only when ShowError is true; the method
                // returns 0 on every path and does not rebind the grids, so DrawDAQSettings is
                // needed to display the result.
                uint Error = AOCT.GetDAQSettings(ref AllDAQSettings);
                if (ShowError) ShowOCTError(Error);
            }
            this.Cursor = Cursors.Default;
            return 0;
        }

        public void DrawDAQSettings()
        {

            // All three grids bind to the live lists of AllDAQSettings.
            dgDAQIntSettings.DataSource = AllDAQSettings.IntScanSettings;
            dgDAQBoolSettings.DataSource = AllDAQSettings.BoolScanSettings;
            dgDAQFloatSettings.DataSource = AllDAQSettings.FloatScanSettings;
            dgDAQIntSettings.Refresh();
            dgDAQBoolSettings.Refresh();
            dgDAQFloatSettings.Refresh();
            UpdateDAQSettingGridHeaders();
        }

        public void UpdateDAQSettingGridHeaders()
        {
            // Only the int grid's column count is tested; the bool and float grids are styled in
            // the same block, each with a read-only 270-pixel name column and a 100-pixel value
            // column.
            if (dgDAQIntSettings.ColumnCount > 0)
            {
                dgDAQIntSettings.Columns[0].ReadOnly = true;
                dgDAQIntSettings.Columns[0].Width = 270;
                dgDAQIntSettings.Columns[1].Width = 100;
                dgDAQIntSettings.Columns[0].HeaderText = "Integer Values";
                dgDAQIntSettings.Columns[1].HeaderText = "";
                dgDAQBoolSettings.Columns[0].ReadOnly = true;
                dgDAQBoolSettings.Columns[0].Width = 270;
                dgDAQBoolSettings.Columns[1].Width = 100;
                dgDAQBoolSettings.Columns[0].HeaderText = "Boolean Values";
                dgDAQBoolSettings.Columns[1].HeaderText = "";
                dgDAQFloatSettings.Columns[0].ReadOnly = true;
                dgDAQFloatSettings.Columns[0].Width = 270;
                dgDAQFloatSettings.Columns[1].Width = 100;
                dgDAQFloatSettings.Columns[0].HeaderText = "Float Values";
                dgDAQFloatSettings.Columns[1].HeaderText = "";
            }

        }



        #endregion


        #region OCT ENGINE EVENT HANDLERS
        /// <summary>
        /// The command and event socket indicators are set independently: green when that socket is
        /// connected, transparent otherwise.
        /// </summary>
        private void AOCT_SocketConnectEvent(object sender, SocketConnectArgs e)
        {
            if (e.CommandSocketConnected) toolStripStatusLabelCommandSocket.BackColor = Color.Green;
            else toolStripStatusLabelCommandSocket.BackColor = Color.Transparent;
            if (e.EventSocketConnected) toolStripStatusLabelEventSocket.BackColor = Color.Green;
            else toolStripStatusLabelEventSocket.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Heartbeats are received and ignored.
        /// </summary>
        private void AOCT_DAQHeartbeatEvent(object sender, DAQHeartbeatArgs e)
        {
            return;
        }

        /// <summary>
        /// Dispatches on EventType, then on EventCode for connect/disconnect; other types and
        /// unknown codes fall through without action.
        /// </summary>
        internal void ProcessDAQEvent(ValvoVan.DAQEventArgs e)
        {
            UInt32 EventType = e.EventType;
            switch (EventType)
            {
                case DAQ_EVENT_TYPES.CONNECT_DISCONNECT:
                    switch ((uint)e.EventCode)
                    {
                        case DAQ_CONNECT_CODES.DAQ_CONNECTED:
                            UpdateDebugText("DAQ Connected\n");
                            // A connect only raises NeedToUpdateDAQInfo; no device info is fetched
                            // inside this handler.
                            NeedToUpdateDAQInfo = true;
                            break;
                        case DAQ_CONNECT_CODES.DAQ_DISCONNECTED:
                            UpdateDebugText("DAQ Disconnected\n");
                            // ClearDAQInfo has an empty body, so a disconnect in effect only logs.
                            ClearDAQInfo();
                            break;
                    }
                    break;
                case DAQ_EVENT_TYPES.DEBUG_STRING:
                    UpdateDebugText(e.MessageString);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Empty body; calls have no effect.
        /// </summary>
        private void DrawLastEvent(String NewEvent, UInt32 Time)
        {
        }


        /// <summary>
        /// Forwards to ProcessDAQEvent, which is internal, so other code in the assembly can feed
        /// events through the same path.
        /// </summary>
        private void AOCT_DAQEvent(object sender, DAQEventArgs e)
        {
            ProcessDAQEvent(e);
        }


        #endregion



        #region Misc utilities

        private void UpdateDebugText(string newdebugstring)
        {
            // DebugText gets one more newline than the text box: "DAQ Connected\n" becomes "DAQ
            // Connected\n\n" in DebugText but stays "DAQ Connected\n" in the box.
            DebugText += (newdebugstring + "\n");
            textBoxConsoleMessages.Text += newdebugstring;
        }

        private void UpdateDAQInfo()
        {
            // ConnectToFirstDevices runs first; the DAQ reads happen only if switching to the DAQ
            // then succeeds.
            ConnectToFirstDevices();
            if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
            {
                // The three Get calls pass false to suppress error popups, and they run before the
                // matching Draw calls that display the stored values.
                UserGetSerialNum(false);
                GetFirmwareVersion(false);
                UserGetSystemType(false);
                DrawSerialNumber();
                DrawFirmwareVersion();
                DrawSystemType();
            }
        }

        private void ClearDAQInfo()
        {
        }

        private void GetDAQFirmware()
        {

        }


        #endregion

        #region OCT SCAN SETTINGS
        /// <summary>
        /// Nonzero codes are written to the debug log as plain numbers before ShowOCTError sees
        /// them; as with the other file readers, the grids are not rebound here.
        /// </summary>
        private void ReadScanSettingsFromFile(String filename)
        {
            UInt32 Error = AOCT.ReadScanSettingsFromFile(filename, ref UIData.AllScanSettings);
            if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
            ShowOCTError(Error);

        }

        private void InitScanSettings()
        {
            // Replaces UIData.AllScanSettings with the object from AOCT.CreateInitialScanSettings
            // and rebinds all three scan grids.
            UIData.AllScanSettings = AOCT.CreateInitialScanSettings();
            UpdateScanSettingsGrids();
        }

        private void UserSaveScanSettings()
        {
            SaveFileDialog SaveFileDialogObj = new SaveFileDialog();
            // The .oss entry is the default filter for scan settings.
            SaveFileDialogObj.Filter = "OCT Scan Setting files (*.oss)|*.oss|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            SaveFileDialogObj.FilterIndex = 1;
            if (SaveFileDialogObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UInt32 Error = AOCT.WriteScanSettingsToFile(SaveFileDialogObj.FileName, UIData.AllScanSettings);
                if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
                if (Error != 0)
                {
                    MessageBox.Show("Error writing scan settings to " + SaveFileDialogObj.FileName, Application.ProductName);
                }
            }
        }

        private void UserLoadScanSettings()
        {
            OpenFileDialog OpenFileDialogObj = new OpenFileDialog();
            OpenFileDialogObj.Filter = "OCT Scan Setting files (*.oss)|*.oss|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            OpenFileDialogObj.FilterIndex = 1;
            if (OpenFileDialogObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UInt32 Error = AOCT.ReadScanSettingsFromFile(OpenFileDialogObj.FileName, ref UIData.AllScanSettings);
                if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
                if (Error != 0)
                {
                    MessageBox.Show("Error reading scan settings from " + OpenFileDialogObj.FileName, Application.ProductName);
                }
                else
                {
                    UpdateScanSettingsGrids();

                }
            }
        }

        /// <summary>
        /// Sends only over an OCT_ENGINE or OCT_ENGINE_GEN_2 connection; any other device returns 0
        /// at once and skips the readbacks below.
        /// </summary>
        internal uint UserSendScanSettings()
        {
            UInt32 Error = 0;
            this.Cursor = Cursors.WaitCursor;
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                Error = AOCT.SendScanSettings(UIData.AllScanSettings);
                if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
                ShowOCTError(Error);
            }
            else
            {
                this.Cursor = Cursors.Default;
                return Error;
            }
            // The trigger wavelengths and k-clock FSR are re-read after every attempted send,
            // including one that returned a nonzero code; the method still returns the send's
            // code.
            GetWavelengthAtSweepTrigger();
            GetWavelengthAtEndTrigger();
            GetKClockFSR();
            this.Cursor = Cursors.Default;
            return Error;
        }

        public void EraseScanSettings()
        {
            dGScanSettingsBool.Visible = false;
            dGScanSettingsInt.Visible = false;
            dGScanSettingsFloat.Visible = false;
            // The lists are cleared in place before unbinding, so UIData.AllScanSettings keeps the
            // same list instances.
            UIData.AllScanSettings.FloatScanSettings.Clear();
            UIData.AllScanSettings.IntScanSettings.Clear();
            UIData.AllScanSettings.BoolScanSettings.Clear();

            if (dGScanSettingsFloat.DataSource != null)
            {
                dGScanSettingsFloat.DataSource = null;
            }
            if (dGScanSettingsInt.DataSource != null)
            {
                dGScanSettingsInt.DataSource = null;
            }
            if (dGScanSettingsBool.DataSource != null)
            {
                dGScanSettingsBool.DataSource = null;
            }

            dGScanSettingsFloat.Refresh();
            dGScanSettingsInt.Refresh();
            dGScanSettingsBool.Refresh();

            dGScanSettingsBool.Visible = true;
            dGScanSettingsInt.Visible = true;
            dGScanSettingsFloat.Visible = true;

        }

        /// <summary>
        /// Same device gate as the send. Nonzero codes go only to the debug log, ShowError is not
        /// consulted, and the grids stay cleared until DrawScanSettings or UpdateScanSettingsGrids
        /// rebinds them.
        /// </summary>
        internal uint UserGetScanSettings(bool ShowError)
        {
            uint Error = 0;
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                // The cursor is set through Utilities.SetCursorFromGUIThread rather than through
                // this.Cursor as in the send paths.
                Utilities.SetCursorFromGUIThread(this, Cursors.WaitCursor);
                EraseScanSettings();
                Error = AOCT.GetScanSettings(ref UIData.AllScanSettings);
                if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
                Utilities.SetCursorFromGUIThread(this, Cursors.Default);

            }
            else return Error;
            return Error;
        }

        internal void DrawScanSettings()
        {
            UpdateScanSettingsGrids();
        }

        public void UpdateScanSettingsGrids()
        {
            // Only the float list is tested for null; when it is null, none of the three grids is
            // redrawn.
            if (UIData.AllScanSettings.FloatScanSettings != null)
            {
                dGScanSettingsBool.Visible = false;
                dGScanSettingsInt.Visible = false;
                dGScanSettingsFloat.Visible = false;
                // Nulling DataSource first makes the next assignment a real change even when the
                // same list objects are assigned again, so the grids rebind.
                dGScanSettingsFloat.DataSource = null;
                dGScanSettingsInt.DataSource = null;
                dGScanSettingsBool.DataSource = null;
                dGScanSettingsFloat.DataSource = UIData.AllScanSettings.FloatScanSettings;
                dGScanSettingsInt.DataSource = UIData.AllScanSettings.IntScanSettings;
                dGScanSettingsBool.DataSource = UIData.AllScanSettings.BoolScanSettings;
                // EndEdit ends any cell edit still in progress on each grid.
                dGScanSettingsFloat.EndEdit();
                dGScanSettingsInt.EndEdit();
                dGScanSettingsBool.EndEdit();
                dGScanSettingsFloat.Refresh();
                dGScanSettingsInt.Refresh();
                dGScanSettingsBool.Refresh();
                // Headers are styled while the grids are still hidden, after binding has produced
                // their columns.
                UpdateScanSettingGridHeaders();
                dGScanSettingsBool.Visible = true;
                dGScanSettingsInt.Visible = true;
                dGScanSettingsFloat.Visible = true;
                // Each height follows its list's row count; SetDataGridHeight shows the
                // arithmetic.
                this.SetDataGridHeight(dGScanSettingsBool, UIData.AllScanSettings.BoolScanSettings.Count);
                this.SetDataGridHeight(dGScanSettingsFloat, UIData.AllScanSettings.FloatScanSettings.Count);
                this.SetDataGridHeight(dGScanSettingsInt, UIData.AllScanSettings.IntScanSettings.Count);
                // The int grid is stacked 10 pixels under the float grid, so this must follow the
                // height update: a float Top of 20 and Height of 134 put the int grid at Top 164.
                // The bool grid's position is not changed here.
                dGScanSettingsInt.Top = dGScanSettingsFloat.Top + dGScanSettingsFloat.Height + 10;
            }
        }


        #endregion

        #region OCT MODULE SETTINGS

        private void ReadModuleSettingsFromFile(String filename)
        {
            // The module object is passed by ref; nonzero codes are logged, then passed to
            // ShowOCTError, and the grids are not redrawn here.
            UInt32 Error = AOCT.ReadModuleSettingsFromFile(filename, ref UIData.ModuleSettings);
            if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
            ShowOCTError(Error);
        }

        private void InitModuleSettings()
        {
            // Replaces UIData.ModuleSettings with the object from AOCT.CreateInitialModuleSettings
            // and rebinds both module grids.
            UIData.ModuleSettings = AOCT.CreateInitialModuleSettings();
            UpdateModuleSettingsGrid();
        }

        private void UserSaveModuleSettings()
        {
            SaveFileDialog SaveFileDialogObj = new SaveFileDialog();
            // The .ms entry is the default filter for module settings.
            SaveFileDialogObj.Filter = "OCT Module Setting files (*.ms)|*.ms|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            SaveFileDialogObj.FilterIndex = 1;
            if (SaveFileDialogObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UInt32 Error = AOCT.WriteModuleSettingsToFile(SaveFileDialogObj.FileName, UIData.ModuleSettings);
                if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
                if (Error != 0)
                {
                    MessageBox.Show("Error writing module settings to " + SaveFileDialogObj.FileName, Application.ProductName);
                }
            }
        }

        private void UserLoadModuleSettings()
        {
            OpenFileDialog OpenFileDialogObj = new OpenFileDialog();
            OpenFileDialogObj.Filter = "OCT Module Setting files (*.ms)|*.ms|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            OpenFileDialogObj.FilterIndex = 1;
            if (OpenFileDialogObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UInt32 Error = AOCT.ReadModuleSettingsFromFile(OpenFileDialogObj.FileName, ref UIData.ModuleSettings);
                if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
                if (Error != 0)
                {
                    MessageBox.Show("Error reading module settings from " + OpenFileDialogObj.FileName, Application.ProductName);
                }
                else
                {
                    UpdateModuleSettingsGrid();

                }
            }
        }

        internal uint UserSendModuleSettings()
        {
            UInt32 Error = 0;
            this.Cursor = Cursors.WaitCursor;

            // Module settings are only sent to an OCT_ENGINE_GEN_2; other devices return 0
            // immediately.
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                Error = AOCT.SendModuleSettings(UIData.ModuleSettings);
                if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
                ShowOCTError(Error);
            }
            else
            {
                this.Cursor = Cursors.Default;
                return Error;
            }
            // Both trigger wavelengths are re-read after the send, but unlike the scan send, the
            // k-clock FSR is not.
            GetWavelengthAtSweepTrigger();
            GetWavelengthAtEndTrigger();
            this.Cursor = Cursors.Default;
            return Error;
        }

        public void EraseModuleSettings()
        {
            dGModuleSettingsFloat.Visible = false;
            dGModuleSettingsInt.Visible = false;
            // Both lists are cleared in place before the grids are unbound.
            UIData.ModuleSettings.ModuleSettingsFloat.Clear();
            UIData.ModuleSettings.ModuleSettingsInt.Clear();


            if (dGModuleSettingsFloat.DataSource != null)
            {
                dGModuleSettingsFloat.DataSource = null;
            }
            if (dGModuleSettingsInt.DataSource != null)
            {
                dGModuleSettingsInt.DataSource = null;
            }

            dGModuleSettingsFloat.Refresh();
            dGModuleSettingsInt.Refresh();

            dGModuleSettingsFloat.Visible = true;
            dGModuleSettingsInt.Visible = true;



        }

        /// <summary>
        /// Only a Gen 2 engine is read; other devices return 0. As with scan settings, errors go
        /// only to the debug log, and ShowError is not used.
        /// </summary>
        internal uint UserGetModuleSettings(bool ShowError)
        {
            uint Error = 0;
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                Utilities.SetCursorFromGUIThread(this, Cursors.WaitCursor);
                EraseModuleSettings();
                Error = AOCT.GetModuleSettings(ref UIData.ModuleSettings);
                if (Error != 0) DebugLog.WriteToDebugLog(Error.ToString());
                Utilities.SetCursorFromGUIThread(this, Cursors.Default);

            }
            else return 0;
            return Error;
        }

        internal void DrawModuleSettings()
        {
            UpdateModuleSettingsGrid();
        }

        public void UpdateModuleSettingsGrid()
        {
            // Same rebinding sequence as the scan grids, for two grids; it is skipped entirely if
            // the float list is null, and the int grid's position is not adjusted.
            if (UIData.ModuleSettings.ModuleSettingsFloat != null)
            {
                dGModuleSettingsFloat.Visible = false;
                dGModuleSettingsInt.Visible = false;
                dGModuleSettingsFloat.DataSource = null;
                dGModuleSettingsInt.DataSource = null;

                dGModuleSettingsFloat.DataSource = UIData.ModuleSettings.ModuleSettingsFloat;
                dGModuleSettingsInt.DataSource = UIData.ModuleSettings.ModuleSettingsInt;


                dGModuleSettingsFloat.EndEdit();
                dGModuleSettingsInt.EndEdit();

                dGModuleSettingsFloat.Refresh();
                dGModuleSettingsInt.Refresh();

                UpdateModuleSettingsGridHeaders();

                dGModuleSettingsFloat.Visible = true;
                dGModuleSettingsInt.Visible = true;

                this.SetDataGridHeight(dGModuleSettingsFloat, UIData.ModuleSettings.ModuleSettingsFloat.Count);
                this.SetDataGridHeight(dGModuleSettingsInt, UIData.ModuleSettings.ModuleSettingsInt.Count);

            }
        }
        public void UpdateModuleSettingsGridHeaders()
        {
            // Each grid is styled only if it has columns: a read-only 250-pixel name column and a
            // 90-pixel value column with a blank header.
            if (dGModuleSettingsFloat.ColumnCount > 0)
            {
                dGModuleSettingsFloat.Columns[0].ReadOnly = true;
                dGModuleSettingsFloat.Columns[0].Width = 250;
                dGModuleSettingsFloat.Columns[1].Width = 90;
                dGModuleSettingsFloat.Columns[0].HeaderText = "Floating Point Values";
                dGModuleSettingsFloat.Columns[1].HeaderText = "";
            }
            if (dGModuleSettingsInt.ColumnCount > 0)
            {
                dGModuleSettingsInt.Columns[0].ReadOnly = true;
                dGModuleSettingsInt.Columns[0].Width = 250;
                dGModuleSettingsInt.Columns[1].Width = 90;
                dGModuleSettingsInt.Columns[0].HeaderText = "Integer Values";
                dGModuleSettingsInt.Columns[1].HeaderText = "";
            }
        }

        /// <summary>
        /// Sizes the grid to one row height more than Rows, plus 2 pixels. With a
        /// RowTemplate.Height of 22 and Rows of 5: (5 + 1) * 22 + 2 = 134. Rows of 0 still gives
        /// 24.
        /// </summary>
        public void SetDataGridHeight(DataGridView DG, Int32 Rows)
        {
            Int32 RowHeight = DG.RowTemplate.Height;
            DG.Height = (Rows + 1) * RowHeight + 2;
        }
        public void UpdateScanSettingGridHeaders()
        {
            // Only the float grid's column count is tested; the int and bool grids are styled
            // alongside it, each with a read-only 270-pixel name column, a 90-pixel value column
            // and a blank value header.
            if (dGScanSettingsFloat.ColumnCount > 0)
            {
                dGScanSettingsFloat.Columns[0].ReadOnly = true;
                dGScanSettingsInt.Columns[0].ReadOnly = true;
                dGScanSettingsBool.Columns[0].ReadOnly = true;
                dGScanSettingsFloat.Columns[0].Width = 270;
                dGScanSettingsInt.Columns[0].Width = 270;
                dGScanSettingsBool.Columns[0].Width = 270;
                dGScanSettingsFloat.Columns[1].Width = 90;
                dGScanSettingsInt.Columns[1].Width = 90;
                dGScanSettingsBool.Columns[1].Width = 90;
                dGScanSettingsFloat.Columns[0].HeaderText = "Floating Point Values";
                dGScanSettingsInt.Columns[0].HeaderText = "Integer Values";
                dGScanSettingsBool.Columns[0].HeaderText = "Boolean Values";
                dGScanSettingsFloat.Columns[1].HeaderText = "";
                dGScanSettingsInt.Columns[1].HeaderText = "";
                dGScanSettingsBool.Columns[1].HeaderText = "";
            }

        }


        #endregion
    }

}
