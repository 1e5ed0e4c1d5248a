/*
 * Connects the form's tables and list views to the device library (AOCT): it reads and writes DAC
 * tables, FPGA configuration tables, Gen2 DAC register sets, low-speed A-D readings, diagnostics
 * and FPGA registers. Most methods call one AOCT function, log any nonzero status to DebugLog,
 * pass it to ShowOCTError, and then redraw a list view from the shared UIData fields. Low-speed
 * readings flow from UserReadLowSpeedAD, which clears UIData.LowSpeedADData, into
 * UpdateLowSpeedADDataFromCurrentDevice, which fills it and either rebuilds ListViewLowSpeedAD or
 * lets DrawLowSpeedData update only changed cells against LastLowSpeedADData. FPGA registers are
 * fetched by UserReadFPGARegisters into UIData arrays, which DrawFPGARegisters must be called
 * after to turn into rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValvoVan;
using System.Xml.Serialization;

namespace OCTHost
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fetches the DAC table from a Gen1 or Gen2 engine into UIData.UnitDAC and redraws the
        /// unit, file and comparison views. When SetAsOnlyInstance is true, the single-instance
        /// mode is switched on only for the request call and switched off right after it. For any
        /// other connected device, no request is made and 0 is returned.
        /// </summary>
        private uint UserRequestDAC(bool ShowError, bool SetAsOnlyInstance)
        {
            uint CallStatus = 0;

            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE)
            {
                // The on/off pair brackets only the request, so the redraws below run with the
                // mode already switched back off.
                if (SetAsOnlyInstance)
                {
                    AOCT.SetAsOnlyOneInstanceRunning(true);
                }

                CallStatus = AOCT.RequestDAC(ref UIData.UnitDAC.Gen1DAC);
                if (SetAsOnlyInstance)
                {
                    AOCT.SetAsOnlyOneInstanceRunning(false);
                }
                if (CallStatus != 0) { DebugLog.WriteToDebugLog(CallStatus.ToString()); }

                
                // This flag records which table was last fetched; UserSaveDAC reads it to choose
                // the Gen1 or Gen2 file writer.
                UIData.UnitDAC.UsingGen2DAC = false;

                DisplayUnitDAC();
                DisplayFileDAC();
                UserCompareDACs();

            }

            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                if (SetAsOnlyInstance)
                {
                    AOCT.SetAsOnlyOneInstanceRunning(true);
                }
                CallStatus = 0;
                // The Gen2 table goes into its own field, so a Gen1 table fetched earlier stays in
                // Gen1DAC untouched.
                CallStatus = AOCT.RequestGen2DAC(ref UIData.UnitDAC.Gen2DAC);
                if (SetAsOnlyInstance)
                {
                    AOCT.SetAsOnlyOneInstanceRunning(false);
                }
                if (CallStatus != 0) { DebugLog.WriteToDebugLog(CallStatus.ToString()); }

                UIData.UnitDAC.UsingGen2DAC = true;
              
                DisplayUnitDAC();
                DisplayFileDAC();

                UserCompareDACs();

            }
            // ShowOCTError is reached even when no engine was connected; in that case it receives
            // the initial 0.
            if (ShowError)
            {
                ShowOCTError(CallStatus);
            }
            return CallStatus;
        }

        /// <summary>
        /// Writes the unit DAC table fetched last by UserRequestDAC to a user-chosen file; nothing
        /// is written if the dialog is cancelled.
        /// </summary>
        private void UserSaveDAC()
        {

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "DAC files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                
                // The Gen1/Gen2 choice follows the last fetch, not the device connected now;
                // before any fetch the flag holds its default value.
                if (UIData.UnitDAC.UsingGen2DAC)

                {
                    
                    AOCT.SaveGen2DACFile(saveFileDialog1.FileName, UIData.UnitDAC.Gen2DAC);
                    
                }
                else
                {
                    AOCT.SaveDACFile(saveFileDialog1.FileName, UIData.UnitDAC.Gen1DAC);
                }
            }
        }

        //
        // FPGA Config Helpers
        //
        private void DisplayFileFPGAConfigTable()
        {
            Utilities.SetControlTextFromGUIThread(this.labelFPGAConfigDataPoints1, "Registers: " + UIData.FileFPGAConfig.Points.ToString());


            listViewFPGAConfigFromFile.Items.Clear();

            // Points sets the row count; each row shows the index, the register, the data in
            // decimal, and the same data in hex with a "0x" prefix, so data 255 shows as "255" and
            // "0xFF".
            for (int i = 0; i < UIData.FileFPGAConfig.Points; i++)
            {
                AddLineToListView(listViewFPGAConfigFromFile,
                                  i.ToString(), UIData.FileFPGAConfig.Register[i].ToString(), UIData.FileFPGAConfig.Data[i].ToString(),
                                  "0x" + UIData.FileFPGAConfig.Data[i].ToString("X"));
            }
        }

        /// <summary>
        /// Redraws the table read back from the DAQ; rows use the same layout as the file table.
        /// </summary>
        private void DisplayUnitFPGAConfigTable()
        {
            Utilities.SetControlTextFromGUIThread(this.labelFPGAConfigDataPoints2, "Registers: " + UIData.UnitFPGAConfig.Points.ToString());


            listViewFPGAConfigFromDAQ.Items.Clear();

            // Points comes from the device, so it is checked against the array size first; if it
            // is larger, one "Error" row showing the count is drawn instead of indexing past the
            // array.
            if (UIData.UnitFPGAConfig.Points > UIData.UnitFPGAConfig.Register.Length)
            {
                AddLineToListView(listViewFPGAConfigFromDAQ, "Error", "Number Points", UIData.UnitFPGAConfig.Points.ToString());
                return;
            }


            for (int i = 0; i < UIData.UnitFPGAConfig.Points; i++)
            {
                AddLineToListView(listViewFPGAConfigFromDAQ,
                                  i.ToString(), UIData.UnitFPGAConfig.Register[i].ToString(), UIData.UnitFPGAConfig.Data[i].ToString(),
                                  "0x" + UIData.UnitFPGAConfig.Data[i].ToString("X"));
            }
        }

        /// <summary>
        /// Sends the file-loaded FPGA configuration to a connected DAQ; for other devices only the
        /// cursor and monitor flag are toggled.
        /// </summary>
        private void UserSendFPGAConfig()
        {
            
            uint CallStatus = 0;

            this.Cursor = Cursors.WaitCursor;

            // The status monitor is held off during the send and released after it on the same
            // path.
            StatusMonitor.AllowStatusMonitorToRun = false;

            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_DAQ)
            {
                // Lets pending window messages, such as the cursor change, run before the send
                // call holds the UI thread.
                Application.DoEvents();

                CallStatus = AOCT.SendFPGAConfig(UIData.FileFPGAConfig);
                if (CallStatus != 0) { DebugLog.WriteToDebugLog(CallStatus.ToString()); }
                ShowOCTError(CallStatus);
            }

            StatusMonitor.AllowStatusMonitorToRun = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads an FPGA configuration file into UIData.FileFPGAConfig and redraws the file table
        /// only when the read returns 0.
        /// </summary>
        private void UserLoadFPGAConfig()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "FPGA Config files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // ReadFPGAConfigFile fills the shared structure through ref, so a later
                // UserSendFPGAConfig sends whatever was read here.
                uint CallStatus = AOCT.ReadFPGAConfigFile(openFileDialog1.FileName, ref UIData.FileFPGAConfig);
                if (CallStatus != 0) { DebugLog.WriteToDebugLog(CallStatus.ToString()); }

                if (CallStatus != 0)
                {
                    ShowOCTError(CallStatus);
                }
                else
                {
                    DisplayFileFPGAConfigTable();
                }
            }
        }

        /// <summary>
        /// Reads the configuration held by a connected DAQ into UIData.UnitFPGAConfig and redraws
        /// the unit table; other devices are ignored.
        /// </summary>
        private void UserRequestFPGAConfigFile(bool ShowError)
        {
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_DAQ)
            {
                //UnitFPGAConfig
                uint CallStatus =  AOCT.RequestFPGAConfig(ref UIData.UnitFPGAConfig);
                if (CallStatus != 0) { DebugLog.WriteToDebugLog(CallStatus.ToString()); }

                if (ShowError)
                {
                    ShowOCTError(CallStatus);
                }

                // The table is redrawn even after a failed read, and the Points check in
                // DisplayUnitFPGAConfigTable guards against an out-of-range count.
                DisplayUnitFPGAConfigTable();
            }
        }

        /// <summary>
        /// Saves the configuration read back from the unit, not the one loaded from file.
        /// </summary>
        private void UserSaveFPGAConfig()
        {

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "FPGA Config files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AOCT.SaveFPGAConfigFile(saveFileDialog1.FileName, UIData.UnitFPGAConfig);
            }
        }
        //
        // Gen2 Helpers
        //
        private void DisplayFileG2DACConfigTable()
        {
            // The label shows the register count; the rows below use the same index, register,
            // decimal and hex layout as the FPGA tables.
            Utilities.SetControlTextFromGUIThread(this.labelG2DACRegisterConfigFromFileCount, "Registers: " + UIData.FileG2DACConfig.Points.ToString());


            listViewG2DACRegisterConfigFromFile.Items.Clear();

            for (int i = 0; i < UIData.FileG2DACConfig.Points; i++)
            {
                AddLineToListView(listViewG2DACRegisterConfigFromFile,
                                  i.ToString(), UIData.FileG2DACConfig.Register[i].ToString(), UIData.FileG2DACConfig.Data[i].ToString(),
                                  "0x" + UIData.FileG2DACConfig.Data[i].ToString("X"));
            }
        }

        private void DisplayUnitG2DACConfigTable()
        {
            Utilities.SetControlTextFromGUIThread(this.labelFPGAConfigDataPoints2, "Registers: " + UIData.UnitG2DACConfig.Points.ToString());


            listViewG2DACRegisterConfigFromSystem.Items.Clear();

            // Same guard as for the FPGA unit table: a device count larger than the Register array
            // yields a single "Error" row.
            if (UIData.UnitG2DACConfig.Points > UIData.UnitG2DACConfig.Register.Length)
            {
                AddLineToListView(listViewG2DACRegisterConfigFromSystem, "Error", "Number Points", UIData.UnitG2DACConfig.Points.ToString());
                return;
            }


            for (int i = 0; i < UIData.UnitG2DACConfig.Points; i++)
            {
                AddLineToListView(listViewG2DACRegisterConfigFromSystem,
                                  i.ToString(), UIData.UnitG2DACConfig.Register[i].ToString(), UIData.UnitG2DACConfig.Data[i].ToString(),
                                  "0x" + UIData.UnitG2DACConfig.Data[i].ToString("X"));
            }
        }

        /// <summary>
        /// Uses the same pattern as UserSendFPGAConfig, but runs the send only when a Gen2 engine
        /// is connected.
        /// </summary>
        private void UserSendG2DACConfig()
        {
            
            uint CallStatus = 0;

            this.Cursor = Cursors.WaitCursor;

            // Paused before the device call and resumed after it on the same path.
            StatusMonitor.AllowStatusMonitorToRun = false;

            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                Application.DoEvents();

                CallStatus = AOCT.SendFPGAConfig(UIData.FileFPGAConfig);
                if (CallStatus != 0) { DebugLog.WriteToDebugLog(CallStatus.ToString()); }
                ShowOCTError(CallStatus);
            }

            StatusMonitor.AllowStatusMonitorToRun = true;
            this.Cursor = Cursors.Default;
        }

        private void UserLoadG2DACConfig()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "FPGA Config files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                uint CallStatus = AOCT.ReadFPGAConfigFile(openFileDialog1.FileName, ref UIData.FileFPGAConfig);
                if (CallStatus != 0) { DebugLog.WriteToDebugLog(CallStatus.ToString()); }
                if (CallStatus != 0)
                {
                    ShowOCTError(CallStatus);
                }
                else
                {
                    DisplayFileFPGAConfigTable();
                }
            }
        }

        private void UserRequestG2DACConfigFile(bool ShowError)
        {
           
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_DAQ)
            {
                //UnitFPGAConfig
                uint CallStatus = AOCT.RequestFPGAConfig(ref UIData.UnitFPGAConfig);
                if (CallStatus != 0) { DebugLog.WriteToDebugLog(CallStatus.ToString()); }
                if (ShowError)
                {
                    ShowOCTError(CallStatus);
                }

                DisplayUnitFPGAConfigTable();
            }
        }

        /// <summary>
        /// Writes the configuration held in UIData.UnitFPGAConfig to the chosen file; a cancelled
        /// dialog writes nothing.
        /// </summary>
        private void UserSaveG2DACConfig()
        {
           
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "FPGA Config files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                
                AOCT.SaveFPGAConfigFile(saveFileDialog1.FileName, UIData.UnitFPGAConfig);
            }
        }
        //
        // Low Speed A-D Helpers
        //
        private void InitLowSpeedADData()
        {
            // Replaces the list rather than clearing it, so any reference held to the old list
            // keeps its contents.
            UIData.LowSpeedADData = new List<OneLowSpeedADData>();
        }

        /// <summary>
        /// Starts with an empty list, which DrawFPGARegisters treats as its first draw.
        /// </summary>
        private void InitFPGARegisterData()
        {
            UIData.FPGARegisterData = new List<OneFPGARegisterData>();
        }


        /// <summary>
        /// Sets a diagnostic value on the chosen device and, on success, refreshes status and the
        /// I/O view of whichever engine kind is connected. Returns 1 without calling the library
        /// when the device cannot be connected; otherwise returns the library status.
        /// </summary>
        private uint UserSetDiagnostic(uint type, uint channel, uint U32Data, float SingleData, OCT_DEVICE_TYPES WhichDevice)
        {
            // This failure path shows a message box, unlike UserGetDiagnostic, which returns 1
            // silently.
            if (!ConnectToDeviceType(WhichDevice)) { MessageBox.Show("Device not connected", Application.ProductName); return 1; }
            uint CallStatus = AOCT.SetDiagnostic(type, channel, U32Data, SingleData);
            ShowOCTError(CallStatus);
            // The refreshes run only on status 0, so a failed set leaves the displayed status as
            // it was.
            if (CallStatus == 0)
            {
                UserGetStatus(true, true);

                //we call these diagnostics to set debug information and
                //we change a few changes in the gui
                if (this.OCTEngineConnected)
                {
                    UserReadIOStatus(true);
                }
                if (this.OCTGen2Connected)
                {
                    UserReadIOStatusGen2(true);
                }
            }
            return CallStatus;
        }

        /// <summary>
        /// Reads one diagnostic value into data through ref; data keeps its incoming value when the
        /// device cannot be connected, and 1 is returned.
        /// </summary>
        private uint UserGetDiagnostic(uint type, uint channel, ref uint data, bool ShowError, OCT_DEVICE_TYPES WhichDevice)
        {
            if (!ConnectToDeviceType(WhichDevice)) { return  1; }
            uint CallStatus = AOCT.GetDiagnostic(type, channel, ref data);
            if (ShowError)
            {
                ShowOCTError(CallStatus);
            }
            return CallStatus;
        }

        /// <summary>
        /// Shows a firmware status in a message box, splitting codes into two ranges.
        /// </summary>
        private void ShowErrorFromFW(uint Errorcode)
        {
            // Codes 6 and above get the library's text for the code, such as "1042 - " followed by
            // that text; 0 to 5 are shown only as "Communications Error - 3" style numbers.
            if (Errorcode > 5)
            {
                MessageBox.Show(Errorcode.ToString() + " - " + AOCT.GetErrorString(Errorcode), Application.ProductName);
            }
            else
            {
                MessageBox.Show("Communications Error - " + Errorcode.ToString(), Application.ProductName);
            }
        }

        /// <summary>
        /// Always returns 0. The status from UpdateLowSpeedADDataFromCurrentDevice is discarded,
        /// and all four device types take the same non-Gen2 path.
        /// </summary>
        internal uint UserReadLowSpeedAD(bool ShowError)
        {
            // Clearing first makes LastCount zero in UpdateLowSpeedADDataFromCurrentDevice, so the
            // new readings land at index 0.
            UIData.LowSpeedADData.Clear();

            if (UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_DAQ &&
                UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ENGINE &&
                UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2 &&
                UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ADC)
            {
                return 0;
            }
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_DAQ || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE)
            {
                UpdateLowSpeedADDataFromCurrentDevice(ShowError, false);
            }
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                UpdateLowSpeedADDataFromCurrentDevice(ShowError, false);
            }
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ADC)
            {
                UpdateLowSpeedADDataFromCurrentDevice(ShowError, false);
            }

            return 0;
        }

        /// <summary>
        /// Adds a row whose first column holds Header and whose other three columns are empty.
        /// </summary>
        private void DrawLowSpeedADHeader(string Header)
        {
            AddLineToListView(ListViewLowSpeedAD, Header,
                              "", "", "");
        }

        /// <summary>
        /// Fetches one set of low-speed A-D readings, appends them to UIData.LowSpeedADData and
        /// updates ListViewLowSpeedAD. When the number of entries differs from LastLowSpeedADData,
        /// the view is rebuilt row by row; then DrawLowSpeedData updates the value cells, and
        /// LastLowSpeedADData is copied from the current list. Returns the library status when the
        /// fetch fails, 1 when filling the entries throws, and 0 otherwise.
        /// </summary>
        private uint UpdateLowSpeedADDataFromCurrentDevice(bool ShowError, bool IsGen2)
        {
            uint CallStatus;

            // New entries are written from this offset, so readings are appended after any already
            // in the list; with 3 entries present and 5 channels returned they fill indexes 3 to
            // 7.
            int LastCount = UIData.LowSpeedADData.Count;

            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            // Returns before any device call when the form is closing.
            if (this.Closing)
            {
                return 0;
            }

            //Stage 1, Get the data from the DLL
            sw.Start();
            {
                // The library fills the form's raw, scaled, name and count fields through ref; the
                // stages below read those fields.
                CallStatus = AOCT.GetLowSpeedAD(ref RawVals, ref SingleVals, ref ChannelNames, ref ChannelsReturned);
            }
            // The stopwatch covers only this call, and its time becomes the engineering-mode
            // "Transaction Time (ms)" entry.
            sw.Stop();

            if (CallStatus == 1042)//service not in use
            {
                Application.Exit();
            }

            if (CallStatus == 1129)//Register not implemented
            {
                return 0;
            }
            if (CallStatus != 0) { DebugLog.WriteToDebugLog("UpdateLowSpeedADDataFromCurrentDevice " + CallStatus.ToString()); }


            // With ShowError the status is shown for every code that reaches here, including 0.
            if (ShowError)
            {
                ShowOCTError(CallStatus);
            }

            // Checked again because the form may have started closing during the device call or
            // the error box.
            if (this.Closing)
            {
                return 0;
            }

            // A failed fetch also sets ContinuousCheckStatus to false and leaves the list view as
            // it was.
            if (CallStatus != 0)
            {
                DebugLog.WriteToDebugLog("GetLowSpeedAD " + CallStatus.ToString());
                this.ContinuousCheckStatus = false;

                return CallStatus;
            }

           
            //Stage 1A, Get the std deviations, if asked
            if (IsGen2)
            {
                // The standard deviations arrive in the StdDevVals field and share
                // ChannelsReturned with the fetch above; their status overwrites CallStatus and is
                // not checked.
                CallStatus = AOCT.GetLowSpeedADStdDev(ref StdDevVals, ref ChannelsReturned);
                // Column 4 gets a header only for Gen2 readings and is blanked otherwise.
                ListViewLowSpeedAD.Columns[4].Text = "Std Dev";
            }
            else
            {
                ListViewLowSpeedAD.Columns[4].Text = "";
            }
            //Stage 2, Populate the data into the classes
            for (int i = 0; i < ChannelsReturned; i++)//allocate items required
            {
                // The entries are added before they are filled, so the indexing below can address
                // them at LastCount plus i.
                UIData.LowSpeedADData.Add(new OneLowSpeedADData());
            }
            // Any exception while copying, such as an array shorter than ChannelsReturned, shows
            // one message and returns 1, leaving the added entries in the list.
            try
            {
                for (int i = 0; i < ChannelsReturned; i++)
                {
                    UIData.LowSpeedADData[i + LastCount].RawVal = RawVals[i];
                    UIData.LowSpeedADData[i + LastCount].ScaledVal = SingleVals[i];
                    UIData.LowSpeedADData[i + LastCount].FieldName = ChannelNames[i];
                    // StdDev is copied for every channel, whether or not the Gen2 fetch ran.
                    UIData.LowSpeedADData[i + LastCount].StdDev = StdDevVals[i];
                }
            }
            catch
            {
                MessageBox.Show("Error reading data from low speed A-D");
                return 1;
            }

            //
            // Add one more field to the low speed data from the internals of AXSDOCTControl
            //
            if (EngineeringMode)
            {
                // The extra entry stores the elapsed milliseconds as its scaled value with raw
                // value 0, so the list has one more entry than the device returned.
                OneLowSpeedADData myLowSpeedData = new OneLowSpeedADData("Transaction Time (ms)", 0, (float)(uint)sw.ElapsedMilliseconds);
                UIData.LowSpeedADData.Add(myLowSpeedData);
            }

            //Stage 3, POPULATE THE USER INTERFACE!!

            try
            {
                // A change in entry count means the rows no longer line up, so the view is
                // rebuilt; with equal counts the existing rows are updated in place by
                // DrawLowSpeedData.
                if (UIData.LowSpeedADData.Count != LastLowSpeedADData.Count)//we have changed the sizes
                {
                    // Each rebuilt row holds name, scaled value with two decimals, raw value in
                    // decimal and raw value in hex, plus a Gen2 standard deviation with three
                    // decimals.
                    ListViewLowSpeedAD.Items.Clear();

                    for (int i = 0; i < UIData.LowSpeedADData.Count; i++)//we have changed the sizes
                    {
                        if(IsGen2)
                        {
                            AddLineToListView(ListViewLowSpeedAD, 
                                              UIData.LowSpeedADData[i].FieldName, 
                                              UIData.LowSpeedADData[i].ScaledVal.ToString("0.00"),
                                              UIData.LowSpeedADData[i].RawVal.ToString(), UIData.LowSpeedADData[i].RawVal.ToString("X"),
                                              StdDevVals[i].ToString("0.000"));
                        }
                        else
                        {
                            AddLineToListView(ListViewLowSpeedAD,
                                              UIData.LowSpeedADData[i].FieldName,
                                              UIData.LowSpeedADData[i].ScaledVal.ToString("0.00"),
                                              UIData.LowSpeedADData[i].RawVal.ToString(), UIData.LowSpeedADData[i].RawVal.ToString("X"));
                        }
                    }
                    // The Counter row sits just past the data rows, so the view then has one more
                    // item than UIData.LowSpeedADData; the draw count is written to it further
                    // down.
                    if (EngineeringMode)
                    {
                        AddLineToListView(ListViewLowSpeedAD,
                                                             "Counter", "", "", "");
                    }
                    // Copying here makes LastLowSpeedADData the same length as the current list
                    // before DrawLowSpeedData indexes both by the same position.
                    LastLowSpeedADData = new List<OneLowSpeedADData>(UIData.LowSpeedADData);

                }
                // With no readings, the view and the comparison list are emptied and nothing is
                // drawn.
                if (UIData.LowSpeedADData.Count == 0)
                {
                    ListViewLowSpeedAD.Items.Clear();
                    LastLowSpeedADData = new List<OneLowSpeedADData>();
                    return 0;
                }
                try
                {
                    // Any exception from the cell update is swallowed, so the counter and
                    // LastLowSpeedADData below are still updated.
                    Utilities.RunFunctionFromGUIThread(ListViewLowSpeedAD, DrawLowSpeedData);
                }
                catch
                {

                }
                // Item index LowSpeedADData.Count points to the row just past the data, which is
                // the Counter row. It is written only when that row exists, as in engineering
                // mode.
                if (ListViewLowSpeedAD.Items.Count > UIData.LowSpeedADData.Count)
                {
                    Utilities.SetListViewSubItemTextFromGUIThread(ListViewLowSpeedAD,
                                                                  ListViewLowSpeedAD.Items[UIData.LowSpeedADData.Count].SubItems[1],
                                                                  LowSpeedADDrawCount.ToString());
                }

                // The new copy becomes the baseline DrawLowSpeedData compares the next readings
                // against.
                LastLowSpeedADData = new List<OneLowSpeedADData>(UIData.LowSpeedADData);
            }
            catch
            {

            }
            return 0;
        }

        /// <summary>
        /// Updates the existing ListViewLowSpeedAD rows in place, writing a name or scaled value
        /// only when it differs from the same index in LastLowSpeedADData. It relies on the view
        /// and LastLowSpeedADData having at least as many entries as UIData.LowSpeedADData, which
        /// UpdateLowSpeedADDataFromCurrentDevice arranges before calling it.
        /// </summary>
        private void DrawLowSpeedData()
        {
            
            bool ShowStdDev = false;
        

            // Counts draws; the caller writes this number into the Counter row.
            LowSpeedADDrawCount++;

            // The standard deviation column is filled only if at least one entry has a nonzero
            // value; all zeros leave that column untouched.
            for (int i = 0; i < UIData.LowSpeedADData.Count; i++)
            {
                if (UIData.LowSpeedADData[i].StdDev != 0.0)
                {
                    ShowStdDev = true;
                }
            }
           
            for (int CurrData = 0; CurrData < UIData.LowSpeedADData.Count; CurrData++)
            {
                // Names are compared by index against the previous reading, so a channel moving to
                // a new position gets its row renamed.
                if (UIData.LowSpeedADData[CurrData].FieldName != LastLowSpeedADData[CurrData].FieldName)
                {
                    ListViewLowSpeedAD.Items[CurrData].SubItems[0].Text = UIData.LowSpeedADData[CurrData].FieldName;
                }

                // Each check ends the whole draw, not just this row, so later rows keep their old
                // text.
                if (ListViewLowSpeedAD.Items == null) return;
                if (ListViewLowSpeedAD.Items[CurrData] == null) return;
                if (ListViewLowSpeedAD.Items[CurrData].SubItems == null) return;
                if (ListViewLowSpeedAD.Items[CurrData].SubItems.Count < 2) return;
                if (ListViewLowSpeedAD.Items[CurrData].SubItems[2] == null) return;

                // The loop only runs with at least one entry, so this branch is reached only if
                // the list empties during the draw.
                if (UIData.LowSpeedADData.Count == 0)
                {
                    ListViewLowSpeedAD.Items.Clear();
                    LastLowSpeedADData = new List<OneLowSpeedADData>();
                    return;
                }


                // Only the scaled value is compared; raw and hex cells are rewritten on every draw
                // in engineering mode.
                if (UIData.LowSpeedADData[CurrData].ScaledVal != LastLowSpeedADData[CurrData].ScaledVal)
                {
                    if (ListViewLowSpeedAD.Items[CurrData].SubItems.Count > 1)
                    {
                        Utilities.SetListViewSubItemTextFromGUIThread(ListViewLowSpeedAD,
                                                                      ListViewLowSpeedAD.Items[CurrData].SubItems[1],
                                                                      UIData.LowSpeedADData[CurrData].ScaledVal.ToString("0.00"));

                    }
                }
                // Engineering mode fills the raw decimal and hex cells and the standard deviation;
                // otherwise the raw and hex cells are blanked each draw.
                if (EngineeringMode)
                {
                    if (ListViewLowSpeedAD.Items[CurrData].SubItems.Count > 2)
                    {
                        Utilities.SetListViewSubItemTextFromGUIThread(ListViewLowSpeedAD,
                                                                      ListViewLowSpeedAD.Items[CurrData].SubItems[2],
                                                                      UIData.LowSpeedADData[CurrData].RawVal.ToString());
                    }
                    if (ListViewLowSpeedAD.Items[CurrData].SubItems.Count > 3)
                    {
                        Utilities.SetListViewSubItemTextFromGUIThread(ListViewLowSpeedAD,
                                                                      ListViewLowSpeedAD.Items[CurrData].SubItems[3],
                                                                      UIData.LowSpeedADData[CurrData].RawVal.ToString("X"));
                    }
                    if (ListViewLowSpeedAD.Items[CurrData].SubItems.Count > 4)
                    {
                        string s;
                        if (ShowStdDev)
                        {
                            s = UIData.LowSpeedADData[CurrData].StdDev.ToString("0.00");
                            // A value whose two-decimal text is longer than seven characters shows
                            // as "-": 1234.5 gives "1234.50" and is shown, while 12345.678 gives
                            // "12345.68" and is replaced.
                            if (s.Length > 7)
                            {
                                Utilities.SetListViewSubItemTextFromGUIThread(ListViewLowSpeedAD,
                                                             ListViewLowSpeedAD.Items[CurrData].SubItems[4],
                                                             "-");
                            }
                            else
                            {
                                Utilities.SetListViewSubItemTextFromGUIThread(ListViewLowSpeedAD,
                                                             ListViewLowSpeedAD.Items[CurrData].SubItems[4],
                                                             s);
                            }
                        }
                    }
                }
                else
                {
                    // These cells were filled when the rows were built, so outside engineering
                    // mode they are cleared here on each draw.
                    Utilities.SetListViewSubItemTextFromGUIThread(ListViewLowSpeedAD,
                                                                  ListViewLowSpeedAD.Items[CurrData].SubItems[2],
                                                                  "");
                    Utilities.SetListViewSubItemTextFromGUIThread(ListViewLowSpeedAD,
                                                                  ListViewLowSpeedAD.Items[CurrData].SubItems[3],
                                                                  "");
                }
               
            }
        }

        //
        // FPGA Registers
        //
        private uint UserFPGAADCEnable(bool enable)
        {
            // Enables or disables the FPGA ADC only when an ADC device is connected; the status is
            // logged and shown, and 0 is returned either way.
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ADC)
            {
                uint CallStatus = AOCT.FPGAADCEnable(enable);
                if (CallStatus != 0) { DebugLog.WriteToDebugLog("UserFPGAADCEnable " + CallStatus.ToString()); }
                ShowOCTError(CallStatus);
            }
            return 0;
        }
       
        /// <summary>
        /// Writes one Gen2 engine DAC register; WhichDAC 0 writes DAC 0, 1 writes DAC 1, and 2
        /// writes both with the same value. Returns 0 in every case, so a failed write shows only
        /// through the log and ShowOCTError.
        /// </summary>
        private uint SetGen2DACRegister(uint Register, uint Value, uint WhichDAC)
        {
            uint CallStatus = 0;
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                // With WhichDAC 2 both writes run, and CallStatus keeps the second write's status,
                // so only that status is passed to ShowOCTError.
                if ((WhichDAC == 0) || (WhichDAC == 2))
                {
                    CallStatus = AOCT.WriteEngineDACRegister(Register, Value, 0);
                    if (CallStatus != 0) { DebugLog.WriteToDebugLog("UserSetFPGARegister " + CallStatus.ToString()); }
                }
                if ((WhichDAC == 1) || (WhichDAC == 2))
                {
                    CallStatus = AOCT.WriteEngineDACRegister(Register, Value, 1);
                    if (CallStatus != 0) { DebugLog.WriteToDebugLog("UserSetFPGARegister " + CallStatus.ToString()); }
                }
                ShowOCTError(CallStatus);
            }
            return 0;
        }

        /// <summary>
        /// Sets or clears one bit of a Gen2 DAC register by reading both DAC values, changing the
        /// bit, and writing back to the chosen DACs. Value 1 sets the bit; any other value clears
        /// it.
        /// </summary>
        private uint SetGen2DACRegisterBit(uint Register, int Bit, int Value, uint WhichDAC)
        {
            uint FilterDAC = 0;
            uint LaserDAC = 0;
            // One read returns both values, so with WhichDAC 2 each DAC keeps its own other bits
            // and only the target bit changes in each.
            uint CallStatus = GetGen2DACRegister(Register, ref FilterDAC, ref LaserDAC);
            if (CallStatus != 0)
            {
                return CallStatus;
            }

            // Example: FilterDAC 0b1010 with Bit 0 and Value 1 becomes 0b1011; with Bit 3 and
            // Value 0 it becomes 0b0010.
            if ((WhichDAC == 0) || (WhichDAC == 2))
            {
                if (Value == 1)
                {
                    // C# masks a uint shift count to its low five bits, so a Bit of 33 acts on bit
                    // 1.
                    FilterDAC |= (uint)1 << Bit;
                }
                else
                {
                    FilterDAC &= ~((uint)1 << Bit);
                }
                CallStatus = SetGen2DACRegister(Register, FilterDAC, 0);
            }
            if ((WhichDAC == 1) || (WhichDAC == 2))
            {
                if (Value == 1)
                {
                    LaserDAC |= (uint)1 << Bit;
                }
                else
                {
                    LaserDAC &= ~((uint)1 << Bit);
                }
                // The returned status comes from SetGen2DACRegister, which returns 0, so after a
                // successful read this method returns 0.
                CallStatus = SetGen2DACRegister(Register, LaserDAC, 1);
            }
            return CallStatus;
        }   

            /// <summary>
            /// Returns the read status, so SetGen2DACRegisterBit can skip the write when the read
            /// fails.
            /// </summary>
            private uint GetGen2DACRegister(uint Register, ref uint FilterValue, ref uint LaserValue)
        {
            uint CallStatus = 0;
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                CallStatus = AOCT.ReadEngineDACRegister(Register, ref FilterValue, ref LaserValue);
                if (CallStatus != 0) { DebugLog.WriteToDebugLog("GetGen2DACRegister " + CallStatus.ToString()); }
                ShowOCTError(CallStatus);
            }
            return CallStatus;
        }

        /// <summary>
        /// Parses a register number and value typed by the user and writes them to the chosen Gen2
        /// DAC. The register is always decimal; the value is hex when SetHex is true, so "1F"
        /// becomes 31. An input that fails its check shows a message and returns 0, the same value
        /// as a completed write.
        /// </summary>
        private uint UserSetGen2DACRegister(string Register, string Value, bool SetHex, uint WhichDAC)
        {
            uint RegNumber;
            uint RegVal;

            if (SetHex)
            {
                if (!IsInteger(Register))
                {
                    MessageBox.Show("Register Number not Numeric", Application.ProductName);
                    return 0;
                }
                if (!IsHex(Value))
                {
                    MessageBox.Show("Register value not Hex", Application.ProductName);
                    return 0;
                }
                RegNumber = Convert.ToUInt32(Register);
                RegVal = Convert.ToUInt32(Value, 16);
            }
            else
            {
                if (!IsInteger(Register))
                {
                    MessageBox.Show("Register Number not Numeric", Application.ProductName);
                    return 0;
                }
                if (!IsInteger(Value))
                {
                    MessageBox.Show("Register value not Numeric", Application.ProductName);
                    return 0;
                }
                RegNumber = Convert.ToUInt32(Register);
                RegVal = Convert.ToUInt32(Value);
            }

            // Passes WhichDAC through unchanged, keeping the 0, 1 and 2 meanings of
            // SetGen2DACRegister.
            return SetGen2DACRegister(RegNumber, RegVal, WhichDAC); 
        }

        /// <summary>
        /// Parses and writes one FPGA register, then re-reads and redraws the whole register table
        /// for DeviceType. Input rules match UserSetGen2DACRegister: decimal register, value in hex
        /// or decimal. Every path returns 0.
        /// </summary>
        private uint UserSetFPGARegister(OCT_DEVICE_TYPES DeviceType, string Register, string Value, bool SetHex)
        {
            uint RegNumber;
            uint RegVal;

            if (SetHex)
            {
                if (!IsInteger(Register))
                {
                    MessageBox.Show("Register Number not Numeric", Application.ProductName);
                    return 0;
                }
                if (!IsHex(Value))
                {
                    MessageBox.Show("Register value not Hex", Application.ProductName);
                    return 0;
                }
                RegNumber = Convert.ToUInt32(Register);
                RegVal = Convert.ToUInt32(Value, 16);
            }
            else
            {
                if (!IsInteger(Register))
                {
                    MessageBox.Show("Register Number not Numeric", Application.ProductName);
                    return 0;
                }
                if (!IsInteger(Value))
                {
                    MessageBox.Show("Register value not Numeric", Application.ProductName);
                    return 0;
                }
                RegNumber = Convert.ToUInt32(Register);
                RegVal = Convert.ToUInt32(Value);

            }
            // The device is connected only after the input passes its checks, so bad text never
            // triggers a connect.
            if (!ConnectToDeviceType(DeviceType)) { return 0; }
            uint CallStatus = AOCT.SetFPGARegister(RegNumber, RegVal);
            if (CallStatus != 0) { DebugLog.WriteToDebugLog("UserSetFPGARegister " + CallStatus.ToString()); }
            ShowOCTError(CallStatus);


            // The read must come before the draw, because DrawFPGARegisters builds rows from the
            // arrays this read fills; the written register then shows bold if its value changed.
            UserReadFPGARegisters(DeviceType, true);

            DrawFPGARegisters(DeviceType);

            return 0;
        }

        /// <summary>
        /// Reads one FPGA register into RegVal through ref; RegVal keeps its incoming value when
        /// the device cannot be connected or the register text is not numeric. Every path returns
        /// 0.
        /// </summary>
        private uint UserGetFPGARegister(OCT_DEVICE_TYPES DeviceType,  string Register, ref uint RegVal)
        {
            if (!ConnectToDeviceType(DeviceType)) return 0;
            
            if (!IsInteger(Register))
            {
                MessageBox.Show("Register Number not Numeric", Application.ProductName);
                return 0;
            }
                

            uint RegNumber = Convert.ToUInt32(Register);
            uint CallStatus = AOCT.GetFPGARegister(RegNumber,
                                                    ref RegVal);
            if (CallStatus != 0) { DebugLog.WriteToDebugLog("UserSetFPGARegister " + CallStatus.ToString()); }

            ShowOCTError(CallStatus);

            // The read status goes only to the log and ShowOCTError; callers see 0 even on
            // failure.
            return 0;
        }

        /// <summary>
        /// Fills UIData.FPGARegVals, FPGARegisterNames, FPGARegistersReturned and FPGARegsAre32Bit
        /// for a DAQ, ADC or Gen2 engine; for other devices it returns without changing them.
        /// DeviceType is not used; the connected device decides.
        /// </summary>
        uint UserReadFPGARegisters(OCT_DEVICE_TYPES DeviceType, bool ShowError)
        {
            if (UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_DAQ &&
               UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ADC &&
               UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                return 0;
            }
            // Returns 0 whatever this status is; callers learn of failures only through the log
            // and ShowOCTError.
            uint CallStatus = AOCT.GetFPGARegisters(ref UIData.FPGARegVals,
                                                    ref UIData.FPGARegisterNames,
                                                    ref UIData.FPGARegistersReturned,
                                                    ref UIData.FPGARegsAre32Bit);
            if (ShowError)
            {
                ShowOCTError(CallStatus);
            }
            if (CallStatus != 0) { DebugLog.WriteToDebugLog("UserReadFPGARegisters " + CallStatus.ToString()); }
            return 0;
        }

        /// <summary>
        /// Turns the register arrays from UserReadFPGARegisters into UIData.FPGARegisterData and
        /// redraws the list view for DeviceType, marking in bold each register whose value differs
        /// from the previous draw. The previous values are kept in UIData.LastFPGARegisterData.
        /// </summary>
        private void DrawFPGARegisters(OCT_DEVICE_TYPES DeviceType)
        {
            int i;
            bool DrawingFirstTime;
            System.Windows.Forms.ListView t = null;
            // DAQ and Gen2 engine share one list view; a handpiece or any other type draws
            // nothing.
            switch (DeviceType)
            {
                case OCT_DEVICE_TYPES.OCT_ADC:
                    t = this.listViewCameralinkFPGARegisters;
                    break;
                case OCT_DEVICE_TYPES.OCT_DAQ:
                    t = this.listViewDAQFPGARegisters;
                    break;
                case OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2:
                    t = this.listViewDAQFPGARegisters;
                    break;
                case OCT_DEVICE_TYPES.OCT_HANDPIECE:
                    return;
                default:
                    return;
            }

            // An empty list means no earlier draw to compare with, so no row will be bold this
            // time.
            if (UIData.FPGARegisterData == null || UIData.FPGARegisterData.Count == 0)
            {
                DrawingFirstTime = true;
            }
            else
            {
                DrawingFirstTime = false;
            }
            // The copy holds the same entry objects, and the new entries are added after Clear, so
            // the comparison below is between old and new objects.
            UIData.LastFPGARegisterData = new List<OneFPGARegisterData>(UIData.FPGARegisterData);

            if (UIData.FPGARegisterData != null)
            {
                UIData.FPGARegisterData.Clear();
            }
            // One entry per register returned, so the list length follows FPGARegistersReturned
            // even if the previous draw had a different count.
            for (i = 0; i < UIData.FPGARegistersReturned; i++)
            {
                UIData.FPGARegisterData.Add(new OneFPGARegisterData());
            }

            try
            {
                string RegHexValue = "";
                for (i = 0; i < UIData.FPGARegistersReturned; i++)
                {
                    UIData.FPGARegisterData[i].RegVal = UIData.FPGARegVals[i];
                    UIData.FPGARegisterData[i].FieldName = UIData.FPGARegisterNames[i];
                    if (UIData.FPGARegsAre32Bit)
                    {
                        // Both cases format at least four hex digits; 32-bit registers are then
                        // padded on the left with spaces to eight characters, so 0x1A gives "
                        // 001A" rather than "001A".
                        RegHexValue = UIData.FPGARegVals[i].ToString("X4").PadLeft(8);
                    }
                    else
                    {
                        RegHexValue = UIData.FPGARegVals[i].ToString("X4");
                    }
                    UIData.FPGARegisterData[i].RegValHex = RegHexValue;
                }
            }
            catch
            {
                MessageBox.Show("Error reading FPGA registers");
                return;
            }
            // On the first draw the baseline becomes the current values, so every comparison below
            // finds them equal.
            if (DrawingFirstTime)
            {
                UIData.LastFPGARegisterData = new List<OneFPGARegisterData>(UIData.FPGARegisterData);
            }

            // When DAQRegisterNames has entries they replace the names from the device by index,
            // and registers past the end of that list get an empty name.
            if (UIData.DAQRegisterNames.Count > 0)
            {
                for (i = 0; i < Math.Min(UIData.DAQRegisterNames.Count, UIData.FPGARegisterData.Count); i++)
                {
                    UIData.FPGARegisterData[i].FieldName = UIData.DAQRegisterNames[i];
                }
                for (i = UIData.DAQRegisterNames.Count; i < UIData.FPGARegisterData.Count; i++)
                {
                    UIData.FPGARegisterData[i].FieldName = "";
                }
            }
			
            // The view is rebuilt from scratch on each call; bold marks the change rather than an
            // in-place update.
            t.Items.Clear();

            for (i = 0; i < UIData.FPGARegistersReturned; i++)
            {
                try
                {
                    // If the previous draw had fewer registers, this index throws and the catch
                    // below adds the row without bold.
                    if (UIData.FPGARegisterData[i].RegVal != UIData.LastFPGARegisterData[i].RegVal)
                    {
                        AddLineToListViewWithBold(t,
                           i.ToString(), UIData.FPGARegisterData[i].RegVal.ToString(), UIData.FPGARegisterData[i].RegValHex, UIData.FPGARegisterData[i].FieldName, true);
                    }
                    else
                    {
                        AddLineToListViewWithBold(t,
                            i.ToString(), UIData.FPGARegisterData[i].RegVal.ToString(), UIData.FPGARegisterData[i].RegValHex, UIData.FPGARegisterData[i].FieldName, false);
                    }
                }
                catch
                {
                    // A register that was not present in the previous draw is shown as unchanged.
                    AddLineToListViewWithBold(t,
                        i.ToString(), UIData.FPGARegisterData[i].RegVal.ToString(), UIData.FPGARegisterData[i].RegValHex, UIData.FPGARegisterData[i].FieldName, false);
                }
            }
        }
    }
}
