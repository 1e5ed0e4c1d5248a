using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValvoVan;

namespace OCTHost
{
    public partial class Form1 : Form
    {

        #region TEC Diagnostics
        private void buttonRefreshErrorList_Click(object sender, System.EventArgs e)
        {
            //GET list of error strings from driver
            UserGetErrorMessages(true);
        }

 

        private void buttonClearErrorList_Click(object sender, System.EventArgs e)
        {
            // The driver-side list is cleared through AOCT as well as the on-screen list view, so
            // the two lists stay in step.
            AOCT.ClearErrorMessages();
            listViewErrorList.Items.Clear();
        }
        #endregion

        #region buttonResetPHY_Click
        /// <summary>
        /// Does nothing unless OCTDAQConnected is set and ConnectToDeviceType can switch to the
        /// DAQ. The status from ResetPHY is not checked, so no error reaches the user.
        /// </summary>
        private void buttonResetPHY_Click(object sender, System.EventArgs e)
        {
            //ResetPHY
            if (OCTDAQConnected)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                {
                    AOCT.ResetPHY();
                }
            }
        }
        #endregion

        #region buttonEngineSourceCurrentOn_Click and buttonEngineSourceCurrentOff_Click
        /// <summary>
        /// The engine panel buttons are disabled for the duration of the call, so a second engine
        /// command cannot be clicked while this one is still running, and are enabled again once it
        /// returns.
        /// </summary>
        private void buttonEngineSourceCurrentOn_Click(object sender, System.EventArgs e)
        {
            EnableEngineControlPanelButtons(false);
            UserSourceCurrentOn(true);
            EnableEngineControlPanelButtons(true);
        }

        /// <summary>
        /// Only runs for OCT_ENGINE or OCT_ENGINE_GEN_2. For any other device it returns 0 without
        /// sending anything, so a 0 result does not prove the command was sent. A failure is only
        /// logged; no error dialog is shown here, unlike the source-current methods.
        /// </summary>
        public uint UserPointingLaserEnable(bool PointingLaserEnable)
        {
            uint rtn = 0;
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                rtn = AOCT.SetPointingLaserEnable(PointingLaserEnable);
                if (rtn != 0)
                {
                    DebugLog.WriteToDebugLog(rtn.ToString());
                }
                // Status and IO state are read back after every attempt, whether or not it
                // succeeded, so the panels show what the engine reports rather than what was
                // requested.
                UserGetStatus(true, true);
                UserReadIOStatus(false);
            }
            return rtn;
        }

        /// <summary>
        /// Returns the raw AOCT status, or 0 when no engine type is connected. The ShowError flag
        /// only controls the dialog; logging and the status refresh happen either way.
        /// </summary>
        public uint UserSourceCurrentOn(bool ShowError)
        {
            uint rtn = 0;
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                rtn = AOCT.SourceCurrentOn();
                if (rtn != 0)
                {
                    DebugLog.WriteToDebugLog(rtn.ToString());
                }
                // Status 39 is still logged and returned, but no dialog is shown for it. Every
                // other status goes to ShowOCTError when ShowError is true, including 0.
                if (rtn != 39)
                {
                    if (ShowError == true)
                    {
                        ShowOCTError(rtn);
                    }
                }

                UserGetStatus(true, true);
                UserReadIOStatus(false);
            }
            return rtn;
        }

        /// <summary>
        /// Same gating, logging, 39 exception and status refresh as UserSourceCurrentOn, but it
        /// calls SourceCurrentOff.
        /// </summary>
        public uint UserSourceCurrentOff(bool ShowError)
        {
            uint rtn = 0;
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                rtn = AOCT.SourceCurrentOff();
                if (rtn != 0)
                {
                    DebugLog.WriteToDebugLog(rtn.ToString());
                }
                if (rtn != 39)
                {
                    if (ShowError == true)
                    {
                        ShowOCTError(rtn);
                    }
                }

                UserGetStatus(true, true);
                UserReadIOStatus(false);
            }
            return rtn;
        }

        /// <summary>
        /// Same disable, call, re-enable sequence as the On button, with ShowError true so failures
        /// other than 39 are shown.
        /// </summary>
        private void buttonEngineSourceCurrentOff_Click(object sender, System.EventArgs e)
        {
            EnableEngineControlPanelButtons(false);
            UserSourceCurrentOff(true);
            EnableEngineControlPanelButtons(true);
        }
        #endregion

        #region buttonEngineTEST_Click
        /// <summary>
        /// Copies each checkbox state into a new LifetimeTestOptions. The result is a snapshot:
        /// ticking boxes after this call does not change the object already handed to LifetimeTest.
        /// Any new option must also be added to SetLifetimeTestGUIFromOptions so the two stay
        /// symmetric.
        /// </summary>
        private LifetimeTestOptions GetLifetimeTestOptions()
        {
            LifetimeTestOptions lto = new LifetimeTestOptions();
            lto.LogData = checkBoxLifetimeTestLogging.Checked;
            // The log path is taken as typed. Nothing here checks that the folder exists or that
            // the text is empty.
            lto.LogPath = textBoxLifetimeLogDataPath.Text;
            lto.LoadFirmware = checkBoxLifetimeTestLoadFirmware.Checked;
            lto.DetachUSB = checkBoxLTDetachUSB.Checked;
            lto.StartStopScan = checkBoxLTScan.Checked;
            lto.SourceOnOff = checkBoxLTSourceOnOff.Checked;
            lto.ReadSerialNumber = checkBoxLTReadSN.Checked;
            lto.SetClockDelay = checkBoxLTSetClockDelay.Checked;
            lto.ReadVoltgaes = checkBoxReadVoltages.Checked;
            lto.Reboot = checkBoxLTReboot.Checked;
            lto.ReadScanSettings = checkBoxLTReadScanSettings.Checked;
            lto.WriteScanSettings = checkBoxLTWriteScanSettings.Checked;
            lto.ReadModuleSettings = checkBoxLTReadModuleSettings.Checked;
            lto.WriteModuleSettings = checkBoxLTWriteModuleSettings.Checked;
            lto.SwitchDevices = checkBoxLTSwitchDevices.Checked;
            lto.SpeedTestVoltages = checkBoxLifetimeTestSpeedTestVoltages.Checked;
            lto.SpeedTestErrorString = checkBoxLifetimeTestSpeedTestErrorString.Checked;
            lto.SpeedTestScanSettings = checkBoxLifetimeTestSpeedTestScanSettings.Checked;
            lto.SpeedTestDACDownload = checkBoxLifetimeTestSpeedTestDACDownload.Checked;
            lto.SpeedTestStatus = checkBoxLifetimeTestSpeedTestStatus.Checked;
            lto.SpeedTestTECStatus = checkBoxLifetimeTestSpeedTestTECStatus.Checked;
            lto.SwitchConfig = checkBoxLTSwitchConfigurations.Checked;
            lto.Randomize = checkBoxLTRandomize.Checked;
            lto.PowerOnOff = checkBoxLTPowerOnOff.Checked;
            lto.DebugData = checkBoxLTDebugData.Checked;
            lto.SpeedTestReadBackDAC = checkBoxLifetimeTestSpeedTestReadBackDAC.Checked;
            return lto;
        }

        /// <summary>
        /// Inverse of GetLifetimeTestOptions, used to put saved options back on the tab. Only the
        /// path text goes through the GUI-thread helper; the checkboxes are set directly, so this
        /// should be called on the GUI thread.
        /// </summary>
        private void SetLifetimeTestGUIFromOptions(LifetimeTestOptions LTO)
        {
            checkBoxLifetimeTestLogging.Checked = LTO.LogData;
            Utilities.SetControlTextFromGUIThread(textBoxLifetimeLogDataPath, LTO.LogPath);
            checkBoxLifetimeTestLoadFirmware.Checked = LTO.LoadFirmware;
            checkBoxLTDetachUSB.Checked = LTO.DetachUSB;
            checkBoxLTScan.Checked = LTO.StartStopScan;
            checkBoxLTSourceOnOff.Checked = LTO.SourceOnOff;
            checkBoxLTReadSN.Checked = LTO.ReadSerialNumber;
            checkBoxLTSetClockDelay.Checked = LTO.SetClockDelay;
            checkBoxReadVoltages.Checked = LTO.ReadVoltgaes;
            checkBoxLTReboot.Checked = LTO.Reboot;
            checkBoxLTReadScanSettings.Checked = LTO.ReadScanSettings;
            checkBoxLTWriteScanSettings.Checked = LTO.WriteScanSettings;
            checkBoxLTReadModuleSettings.Checked = LTO.ReadModuleSettings;
            checkBoxLTWriteModuleSettings.Checked = LTO.WriteModuleSettings;
            checkBoxLTSwitchDevices.Checked = LTO.SwitchDevices;
            checkBoxLifetimeTestSpeedTestVoltages.Checked = LTO.SpeedTestVoltages;
            checkBoxLifetimeTestSpeedTestErrorString.Checked = LTO.SpeedTestErrorString;
            checkBoxLifetimeTestSpeedTestScanSettings.Checked = LTO.SpeedTestScanSettings;
            checkBoxLifetimeTestSpeedTestDACDownload.Checked = LTO.SpeedTestDACDownload;
            checkBoxLifetimeTestSpeedTestStatus.Checked = LTO.SpeedTestStatus;
            checkBoxLifetimeTestSpeedTestTECStatus.Checked = LTO.SpeedTestTECStatus;
            checkBoxLTSwitchConfigurations.Checked = LTO.SwitchConfig;
            checkBoxLTRandomize.Checked = LTO.Randomize;
            checkBoxLTPowerOnOff.Checked = LTO.PowerOnOff;
            checkBoxLTDebugData.Checked = LTO.DebugData;
            checkBoxLifetimeTestSpeedTestReadBackDAC.Checked = LTO.SpeedTestReadBackDAC;
        }

        /// <summary>
        /// A single button both starts and stops the test, chosen by
        /// LifetimeTest.LifetimeTestRunning rather than by the button text. Options are read and
        /// the event box is cleared on every click, including a stop click.
        /// </summary>
        private void buttonEngineTest_Click(object sender, System.EventArgs e)
        {
            LifetimeTestOptions LTO = GetLifetimeTestOptions();
            Utilities.SetControlTextFromGUIThread(textBoxLifetimeTestEvents, "");
            if (LifetimeTest.LifetimeTestRunning == false)
            {
                // When no engine type is connected, the click does nothing visible: the test does
                // not start and the button keeps its text.
                if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
                {
                    Utilities.SetControlTextFromGUIThread(buttonEngineTest, "Stop Test");
                    LifetimeTest.StartEngineLifetimeTest(LTO);
                }
            }
            else
            {
                //stop ALL!
                LifetimeTest.StopThisLifetimeTest();

                // After stopping, the button text and the EngineTest and EngineTestState fields
                // are reset to 0, so the next click takes the start branch.
                Utilities.SetControlTextFromGUIThread(buttonEngineTest, "Start Test");
                EngineTest = 0;
                EngineTestState = 0;

            }
        }
        #endregion

        #region buttonResetNVRAM_Click
        /// <summary>
        /// Uses the save-device, switch, reconnect pattern because the NVRAM lives on whichever
        /// device ConnectToSystemSettingsSystem selects. A confirmation prompt runs before
        /// EraseNVRAM.
        /// </summary>
        private void buttonResetNVRAM_Click(object sender, System.EventArgs e)
        {
            uint BoardType = 0;
            string TheSystemName = "";
            string BoardVersionString = "";
            uint SystemType = 0;
            uint AOCTstatus = 0;
            //remember the device index...ConnectToSystemSettingsSystem might switch device (example UHR ENGINE/DAQ)
            int DeviceIndex = AOCT.GetLastConnectedDeviceIndex();
            //NOTE..this erases the NVRAM in the engine
            if (ConnectToSystemSettingsSystem() != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                // This read only supplies TheSystemName for the prompt. If it fails, the name
                // stays empty and the prompt is still shown, reading "erase all settings in the
                // \nContinue?".
                AOCTstatus = AOCT.GetSystemTypeAndBoardVersion(ref SystemType, ref BoardType, ref TheSystemName, ref BoardVersionString);
                if (AOCTstatus != 0)
                {
                    // The " A " and " B " prefixes tell the two log entries apart: " A " for the
                    // type and version read, " B " for the erase.
                    DebugLog.WriteToDebugLog(" A " + AOCTstatus.ToString());
                }
                if (MessageBox.Show("This will erase all settings in the " + TheSystemName + "\nContinue?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    AOCTstatus = AOCT.EraseNVRAM();

                    if (AOCTstatus != 0)
                    {
                        DebugLog.WriteToDebugLog(" B " + AOCTstatus.ToString());
                    }
                    if (AOCTstatus == 0)
                    {
                        MessageBox.Show("NVRAM Erase Complete", Application.ProductName, MessageBoxButtons.OK);
                    }
                    else
                    {
                        ShowOCTError(AOCTstatus);
                    }
                }
                // RefreshSettings runs whether the user answered Yes or No, as long as a settings
                // device was connected.
                RefreshSettings();
            }
            // Runs even when no settings device could be connected, so the form always ends up on
            // the index it started with.
            AOCT.ConnectToOCTDevice(DeviceIndex);   //	re-connect to the original device...ConnectToSystemSettingsSystem might have switched to another device

        }
        #endregion

        #region buttonEraseFlash_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Confirms first and connects afterwards, the reverse of buttonResetNVRAM_Click. It does
        /// not save and restore the device index, so the form can stay on the device
        /// ConnectToSystemSettingsSystem chose.
        /// </summary>
        private void buttonEraseFlash_Click(object sender, System.EventArgs e)
        {
            uint AOCTstatus = 0;

            if (MessageBox.Show("This will erase the flash data (Settings, DAC tables, FPGA)", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {

                OCT_DEVICE_TYPES AOCTConnectStatus = ConnectToSystemSettingsSystem();
                // Only the three listed device types reach EraseFlash. Any other result, including
                // NO_DEVICE_CONNECTED, falls out of the switch silently.
                switch (AOCTConnectStatus)
                {
                    case OCT_DEVICE_TYPES.OCT_ENGINE:
                    case OCT_DEVICE_TYPES.OCT_DAQ:
                    case OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2:

                        // The wait cursor is set and DoEvents processes pending messages so the
                        // cursor change is drawn before the blocking EraseFlash call holds the GUI
                        // thread.
                        Cursor = Cursors.WaitCursor;
                        Application.DoEvents();

                        AOCTstatus = AOCT.EraseFlash();

                        if (AOCTstatus != 0)
                        {
                            // An erase failure is only logged; unlike the NVRAM erase, no dialog
                            // reports success or failure.
                            DebugLog.WriteToDebugLog(AOCTstatus.ToString());
                        }

                        Cursor = Cursors.Default;

                        break;
                }
                // RefreshSettings runs after any OK answer, even when the erase was skipped.
                RefreshSettings();
            }
        }
        #endregion

        #region GetU32FromTextBox, GetSingleFromTextBox
        /// <summary>
        /// On text that is not an integer, the user is told and Value is left unchanged.
        /// Negative or too large input that passes IsInteger is handled the same way.
        /// </summary>
        private bool GetU32FromTextBox(TextBox tb, string TextBoxName, ref uint Value)
        {
            uint parsed;
            // Both checks must pass. TryParse rejects anything outside 0 to 4294967295, so
            // "4294967296" returns false and leaves Value untouched, whatever IsInteger decides.
            if (IsInteger(tb.Text) == false || UInt32.TryParse(tb.Text, out parsed) == false)
            {
                MessageBox.Show(TextBoxName + " is not numeric");
                return false;
            }
            else
            {
                Value = parsed;
                return true;
            }
        }
        /// <summary>
        /// Value is written only after IsSingle accepts the text. Convert.ToSingle parses with the
        /// current culture, so the decimal separator follows the machine's locale.
        /// </summary>
        private bool GetSingleFromTextBox(TextBox tb, string TextBoxName, ref float Value)
        {
            if (IsSingle(tb.Text) == false)
            {
                MessageBox.Show(TextBoxName + " is not numeric");
                return false;
            }
            else
            {
                Value = Convert.ToSingle(tb.Text);
                return true;
            }
        }
        #endregion

        #region buttonRebootAll_Click
        private void buttonRebootAll_Click(object sender, System.EventArgs e)
        {
            RebootAll();
        }

        /// <summary>
        /// Public so other code can reboot without a click. It only acts when the DAQ flag is set
        /// and the switch to the DAQ succeeds. ShowOCTError receives the status even when it is 0.
        /// </summary>
        public void RebootAll()
        {
            if (OCTDAQConnected)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                {
                    uint Stat = AOCT.RebootSystem();
                    if (Stat != 0)
                    {
                        DebugLog.WriteToDebugLog(Stat.ToString());
                    }
                    ShowOCTError(Stat);
                }
            }
        }
        #endregion
        #region TEC Diagnostics

        /// <summary>
        /// The TEC buttons are disabled around the reset, as the engine buttons are around
        /// source-current commands. This handler and the next three all work on
        /// TECChannelType.TECChannelHeater.
        /// </summary>
        private void buttonResetTEC2_Click(object sender, System.EventArgs e)
        {
            EnableEngineTECPanelButtons(false);
            UserResetTEC(TECChannelType.TECChannelHeater);
            EnableEngineTECPanelButtons(true);
        }

        private void buttonGetTECStatus2_Click(object sender, System.EventArgs e)
        {
            EnableEngineTECPanelButtons(false);
            // The second argument is passed as true; the status read refreshes the heater
            // channel's displayed data.
            UserGetTECStatus(TECChannelType.TECChannelHeater, true);
            EnableEngineTECPanelButtons(true);
        }

        private void buttonCopyTEC2ToClipbpoard_Click(object sender, System.EventArgs e)
        {
            CopyTECStatusToClipboard(TECChannelType.TECChannelHeater);
        }

        private void buttonSaveTEC2ToFile_Click(object sender, System.EventArgs e)
        {
            // The file content is the same string CreateTECDataString builds, the one the
            // copy-to-clipboard button uses for this channel.
            string StatusString = CreateTECDataString(TECChannelType.TECChannelHeater);
            WriteTextToFile(StatusString);
        }
        #endregion


        /// <summary>
        /// Handling DataError with an empty body stops the DataGridView from showing its default
        /// error dialog; a bad cell value is dropped without any message. The same applies to the
        /// two grids below.
        /// </summary>
        private void dgDAQIntSettings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgDAQBoolSettings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgDAQFloatSettings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #region TEC on/off
        private void ButtonTEC2On_Click(object sender, System.EventArgs e)
        {
            // On and Off differ only in the third argument, 1 versus 0. Both send OCT_ENGINE as
            // the device argument, even when a GEN_2 engine is connected.
            UserSetDiagnostic(11, 71, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonTEC2Off_Click(object sender, System.EventArgs e)
        {
            UserSetDiagnostic(11, 71, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        #endregion

        private void buttonSaveAllErrorsToFile_Click(object sender, System.EventArgs e)
        {
            SaveSystemErrorsListToFile();
        }

        /// <summary>
        /// Writes the flag, then reads it back with UserGetSaveDACTabletoFlashStatus, so the
        /// indicator shows what the engine reports. The read-back runs even if the write failed.
        /// </summary>
        private void buttonSaveDACToFlash_Click(object sender, System.EventArgs e)
        {
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                uint status = AOCT.SetSaveDACTableToFlash(true);
                if (status != 0)
                {
                    DebugLog.WriteToDebugLog(status.ToString());
                }
                UserGetSaveDACTabletoFlashStatus(true);
                // The indicator is repainted here as well as inside
                // UserGetSaveDACTabletoFlashStatus.
                DrawSaveDACToFlashStatus();
            }
        }

        /// <summary>
        /// Same sequence as buttonSaveDACToFlash_Click with false.
        /// </summary>
        private void buttonDoNotSaveDACToFlash_Click(object sender, System.EventArgs e)
        {
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                uint status = AOCT.SetSaveDACTableToFlash(false);
                if (status != 0)
                {
                    DebugLog.WriteToDebugLog(status.ToString());
                }
                UserGetSaveDACTabletoFlashStatus(true);
                DrawSaveDACToFlashStatus();
            }
        }

        /// <summary>
        /// Unlike the DAC save flag, this setting is only sent when a GEN_2 engine is connected.
        /// </summary>
        private void buttonHighVoltageOnDuringDACDownload_Click(object sender, System.EventArgs e)
        {
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                uint status = AOCT.SetHighVoltageOnDuringDACDownload(true);
                if (status != 0)
                {
                    DebugLog.WriteToDebugLog(status.ToString());
                }
                UserGetHighVoltageOnDuringDACDownloadStatus(true);
                DrawHVOnDuringDACDownloadStatus();
            }
        }

        /// <summary>
        /// Same sequence as the On handler with false.
        /// </summary>
        private void buttonHighVoltageOffDuringDACDownload_Click(object sender, System.EventArgs e)
        {
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                uint status = AOCT.SetHighVoltageOnDuringDACDownload(false);
                if (status != 0)
                {
                    DebugLog.WriteToDebugLog(status.ToString());
                }
                UserGetHighVoltageOnDuringDACDownloadStatus(true);
                DrawHVOnDuringDACDownloadStatus();
            }
        }

        /// <summary>
        /// Fills UIData.WavelengthAtStartTrigger through ref; DrawWavelengthAtSweepTrigger only
        /// shows that cached value, so this must run first for the label to change. A failure is
        /// only logged.
        /// </summary>
        private void GetWavelengthAtSweepTrigger()
        {
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                uint status = AOCT.GetWavelengthAtSweepTrigger(ref UIData.WavelengthAtStartTrigger);
                if (status != 0)
                {
                    DebugLog.WriteToDebugLog(status.ToString());
                }
            }
        }

        public void DrawWavelengthAtSweepTrigger()
        {
            // NaN and 0 both mean no value: the text is blanked and label63 is hidden. Otherwise
            // the value is shown with two decimals, so 1310.5 is displayed as "1310.50 nm".
            if (Double.IsNaN(UIData.WavelengthAtStartTrigger) || (UIData.WavelengthAtStartTrigger == 0))
            {
                Utilities.SetControlTextFromGUIThread(labelWavelengthAtSweepTrigger, "");
                Utilities.SetControlVisibleFromGUIThread(label63, false);
            }
            else
            {
                Utilities.SetControlTextFromGUIThread(labelWavelengthAtSweepTrigger, UIData.WavelengthAtStartTrigger.ToString("0.00") + " nm");
                Utilities.SetControlVisibleFromGUIThread(label63, true);
            }
        }

        /// <summary>
        /// Same as GetWavelengthAtSweepTrigger, filling UIData.WavelengthAtEndTrigger.
        /// </summary>
        private void GetWavelengthAtEndTrigger()
        {
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                uint status = AOCT.GetWavelengthAtEndTrigger(ref UIData.WavelengthAtEndTrigger);
                if (status != 0)
                {
                    DebugLog.WriteToDebugLog(status.ToString());
                }
            }
        }

        private void DrawWavelengthAtEndTrigger()
        {
            // Same NaN-or-zero rule as DrawWavelengthAtSweepTrigger, with label82 as the caption
            // that is hidden or shown.
            if (Double.IsNaN(UIData.WavelengthAtEndTrigger) || (UIData.WavelengthAtEndTrigger == 0))
            {
                Utilities.SetControlTextFromGUIThread(labelWavelengthAtEndSweepTrigger, "");
                Utilities.SetControlVisibleFromGUIThread(label82, false);
            }
            else
            {
                Utilities.SetControlTextFromGUIThread(labelWavelengthAtEndSweepTrigger, UIData.WavelengthAtEndTrigger.ToString("0.00") + " nm");
                Utilities.SetControlVisibleFromGUIThread(label82, true);
            }
        }

        /// <summary>
        /// Fills UIData.KClockFSR for DrawKClockFSR; it is skipped for non-engine devices and
        /// failures are only logged.
        /// </summary>
        private void GetKClockFSR()
        {
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                uint status = AOCT.GetKClockFSR(ref UIData.KClockFSR);
                if (status != 0)
                {
                    DebugLog.WriteToDebugLog(status.ToString());
                }
            }
        }

        public void DrawKClockFSR()
        {
            // NaN or 0 hides the value and label83. Otherwise the value is formatted with two
            // decimals and a GHz suffix, so 2.5 becomes "2.50 GHz".
            if (Double.IsNaN(UIData.KClockFSR) || (UIData.KClockFSR == 0))
            {
                Utilities.SetControlTextFromGUIThread(labelKClockFSR, "");
                Utilities.SetControlVisibleFromGUIThread(label83, false);
            }
            else
            {
                Utilities.SetControlTextFromGUIThread(labelKClockFSR, UIData.KClockFSR.ToString("0.00") + " GHz");
                Utilities.SetControlVisibleFromGUIThread(label83, true);
            }
        }

        /// <summary>
        /// Turns the device reply into the three-state UIData.SaveToFlash. The method always
        /// returns 0; the device status is only logged and mapped. For non-engine devices,
        /// UIData.SaveToFlash keeps its previous value and nothing is redrawn.
        /// </summary>
        private uint UserGetSaveDACTabletoFlashStatus(bool ShowError)
        {
            uint rtn = 0;

            bool SaveDACTable = false;
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                rtn = AOCT.GetSaveDACTableToFlash(ref SaveDACTable);

                if (rtn != 0)
                {
                    DebugLog.WriteToDebugLog(rtn.ToString());
                }

                switch (rtn)
                {
                    case 0:
                        if (SaveDACTable == true)
                        {
                            UIData.SaveToFlash = SaveToFlashEnum.SAVE_TO_FLASH;
                        }
                        else
                        {
                            UIData.SaveToFlash = SaveToFlashEnum.DO_NOT_SAVE_TO_FLASH;
                        }
                        break;

                    // Status 55 is mapped to SAVE_TO_FLASH without looking at SaveDACTable. Any
                    // other non-zero status gives UNKNOWN.
                    case 55:
                        UIData.SaveToFlash = SaveToFlashEnum.SAVE_TO_FLASH;
                        break;

                    default:
                        UIData.SaveToFlash = SaveToFlashEnum.UNKNOWN;
                        break;
                }
                DrawSaveDACToFlashStatus();
            }
            return 0;
        }
        /// <summary>
        /// Paints from the cached UIData.SaveToFlash only and reads nothing from the device. A
        /// value outside the three cases leaves the panel and label as they were.
        /// </summary>
        private void DrawSaveDACToFlashStatus()
        {
            switch (UIData.SaveToFlash)
            {
                case SaveToFlashEnum.SAVE_TO_FLASH:
                    panelSaveDACToFlashStatus.BackColor = Color.Green;
                    Utilities.SetControlTextFromGUIThread(labelSaveDACToFlashStatus, "DAC Table will\nbe saved to flash");
                    break;

                case SaveToFlashEnum.DO_NOT_SAVE_TO_FLASH:
                    panelSaveDACToFlashStatus.BackColor = Color.Red;
                    Utilities.SetControlTextFromGUIThread(labelSaveDACToFlashStatus, "DAC Table will\nnot be saved to flash");
                    break;

                case SaveToFlashEnum.UNKNOWN:
                    panelSaveDACToFlashStatus.BackColor = Color.Transparent;
                    Utilities.SetControlTextFromGUIThread(labelSaveDACToFlashStatus, "Unknown");
                    break;
            }
        }

        /// <summary>
        /// Same mapping as UserGetSaveDACTabletoFlashStatus, including 55 counting as on and the
        /// constant 0 return, but only for GEN_2 engines.
        /// </summary>
        private uint UserGetHighVoltageOnDuringDACDownloadStatus(bool ShowError)
        {
            uint rtn = 0;

            bool HighVoltageOnDuringDACDownload = false;

            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                rtn = AOCT.GetHighVoltageOnDuringDACDownload(ref HighVoltageOnDuringDACDownload);

                if (rtn != 0)
                {
                    DebugLog.WriteToDebugLog(rtn.ToString());
                }

                switch (rtn)
                {
                    case 0:
                        if (HighVoltageOnDuringDACDownload == true)
                        {
                            UIData.HVOnDuringDACDownload = HVOnDuringDACDownloadEnum.HV_ON_DURING_DAC_DOWNLOAD;
                        }
                        else
                        {
                            UIData.HVOnDuringDACDownload = HVOnDuringDACDownloadEnum.HV_OFF_DURING_DAC_DOWNLOAD;
                        }
                        break;

                    case 55:
                        UIData.HVOnDuringDACDownload = HVOnDuringDACDownloadEnum.HV_ON_DURING_DAC_DOWNLOAD;
                        break;

                    default:
                        UIData.HVOnDuringDACDownload = HVOnDuringDACDownloadEnum.UNKNOWN;
                        break;
                }
                DrawHVOnDuringDACDownloadStatus();
            }
            return 0;
        }
        /// <summary>
        /// Paints from the cached UIData.HVOnDuringDACDownload only. Green means on, red means off,
        /// and transparent means the state is unknown.
        /// </summary>
        private void DrawHVOnDuringDACDownloadStatus()
        {
            switch (UIData.HVOnDuringDACDownload)
            {
                case HVOnDuringDACDownloadEnum.HV_ON_DURING_DAC_DOWNLOAD:
                    panelHVOnDuringDACDownload.BackColor = Color.Green;
                    Utilities.SetControlTextFromGUIThread(labelHVOnDuringDACDownload, "HV will stay on\nduring DAC download");
                    break;

                case HVOnDuringDACDownloadEnum.HV_OFF_DURING_DAC_DOWNLOAD:
                    panelHVOnDuringDACDownload.BackColor = Color.Red;
                    Utilities.SetControlTextFromGUIThread(labelHVOnDuringDACDownload, "HV will turn off\nduring DAC download");
                    break;

                case HVOnDuringDACDownloadEnum.UNKNOWN:
                    panelHVOnDuringDACDownload.BackColor = Color.Transparent;
                    Utilities.SetControlTextFromGUIThread(labelHVOnDuringDACDownload, "Unknown");
                    break;
            }
        }

        private void buttonSelectLifetimeLogDataPath_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            // The path box changes only when the user confirms the dialog; cancelling keeps the
            // previous path.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                Utilities.SetControlTextFromGUIThread(textBoxLifetimeLogDataPath, fbd.SelectedPath);
            }
        }


        /// <summary>
        /// Counts newline characters, not visible lines. "a\nb\n" splits into three parts and
        /// returns 2, "a\nb" returns 1, and empty text returns 0.
        /// </summary>
        internal int GetNumberOfLinesInLifetimeTextBox()
        {
            // number of lines.

            int LineCount = textBoxLifetimeTestEvents.Text.Split('\n').Length;
            return LineCount - 1;
        }

        internal void SetTextBoxLifetimeTestEvents(string buf)
        {
            // The text and the caret move are two separate GUI-thread calls, and the caret is
            // moved after the new text is in place.
            Utilities.SetControlTextFromGUIThread(textBoxLifetimeTestEvents, buf);
            // The caret is moved to the end so that ScrollToCaret keeps the newest event in view;
            // on the GUI thread, as the lifetime test thread calls this.
            Utilities.RunFunctionFromGUIThread(textBoxLifetimeTestEvents, delegate
            {
                textBoxLifetimeTestEvents.SelectionStart = textBoxLifetimeTestEvents.Text.Length;
                textBoxLifetimeTestEvents.ScrollToCaret();
            });
        }

        /// <summary>
        /// Variant for callers already on the GUI thread. It touches the box directly, then moves
        /// focus to panelFocus1.
        /// </summary>
        internal void SetTextBoxLifetimeTestEventsFromGUI(string buf)
        {
            Utilities.SetControlTextFromGUIThread(textBoxLifetimeTestEvents, buf);
            textBoxLifetimeTestEvents.SelectionStart = textBoxLifetimeTestEvents.Text.Length;
            textBoxLifetimeTestEvents.ScrollToCaret();
            this.panelFocus1.Focus();
        }

        internal void SetLifetimeTestText(string StatusString)
        {
            // Marshals through the GUI-thread helper; the FromGUI variant below also moves focus
            // to panelFocus1.
            Utilities.SetControlTextFromGUIThread(labellifetimetest, StatusString);
        }

        internal void SetLifetimeTestTextFromGUI(string StatusString)
        {
            Utilities.SetControlTextFromGUIThread(labellifetimetest, StatusString);
            this.panelFocus1.Focus();
        }

        internal void SetLifetimeTestError1Text(string buf)
        {
            // This setter and the ones that follow only write one control each through the
            // GUI-thread helper; they exist so LifetimeTest can update the tab.
            Utilities.SetControlTextFromGUIThread(labelltError1, buf);
        }

        internal void SetLifetimeTestError2Text(string buf)
        {
            Utilities.SetControlTextFromGUIThread(labelltError2, buf);
        }

        internal void SetLifetimeTestButtonText(string StatusString)
        {
            Utilities.SetControlTextFromGUIThread(buttonEngineTest, StatusString);
        }

        /// <summary>
        /// The getters below read control properties directly rather than through the GUI-thread
        /// helpers.
        /// </summary>
        internal string GetLifetimeTestPath()
        {
            return this.textBoxLifetimeLogDataPath.Text;
        }

        internal void SetLifetimeTestPath(string path)
        {
            Utilities.SetControlTextFromGUIThread(textBoxLifetimeLogDataPath, path);
        }

        internal bool GetLifetimeTestAllowLogging()
        {
            return this.checkBoxLifetimeTestLogging.Checked;
        }

        /// <summary>
        /// The setters for the two checkboxes assign Checked directly, unlike the text setters,
        /// which use the GUI-thread helper.
        /// </summary>
        internal void SetLifetimeTestAllowLogging(bool ischecked)
        {
            this.checkBoxLifetimeTestLogging.Checked = ischecked;
        }

        internal bool GetLifetimeTestLoadFirmware()
        {
            return this.checkBoxLifetimeTestLoadFirmware.Checked;
        }

        internal void SetLifetimeTestLoadFirmware(bool ischecked)
        {
            this.checkBoxLifetimeTestLoadFirmware.Checked = ischecked;
        }

        private void buttonLifetimeTestLoadFirmware_Click(object sender, System.EventArgs e)
        {
            // Loads firmware on demand, separately from the LoadFirmware option that the lifetime
            // test reads from its checkbox.
            UserLoadFirmware();
        }

        internal void SetLifetimeTestCyclesText(string StatusString)
        {
            Utilities.SetControlTextFromGUIThread(labelCyclesEngineTest, StatusString);
        }

        private void tabLifetimeTesting_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Re-lays out the tab on every paint of tabLifetimeTesting, so sizing follows any
            // change that causes a repaint.
            SizeLifetimeTestTab();
        }

        private void buttonPhantomClockSelectOn_Click(object sender, System.EventArgs e)
        {
            // TEST_MODE_XCLOCK
            UserSetDiagnostic(11, 72, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void buttonPhantomClockSelectOff_Click(object sender, System.EventArgs e)
        {
            // TEST_MODE_KCLOCK
            UserSetDiagnostic(11, 72, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void buttonDelayRangeSelectOn_Click(object sender, System.EventArgs e)
        {
            // TEST_MODE_TEST_DELAY_RANGE
            UserSetDiagnostic(11, 73, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void buttonDelayRangeSelectOff_Click(object sender, System.EventArgs e)
        {
            // TEST_MODE_OFF
            UserSetDiagnostic(11, 73, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        #region buttonSendDAQSettings_Click

        private void buttonSendDAQSettings_Click(object sender, System.EventArgs e)
        {
            UserSendDAQSettings();
        }
        #endregion

        #region buttonRequestDAQSettings_Click
        private void buttonRequestDAQSettings_Click(object sender, System.EventArgs e)
        {
            // Fetches the settings first and then draws them, so the grids show the values just
            // read.
            UserGetDAQSettings(true);
            DrawDAQSettings();
        }
        #endregion

        #region buttonLoadDAQSettings_Click
        private void buttonLoadDAQSettings_Click(object sender, System.EventArgs e)
        {
            UserLoadDAQSettings();
        }
        #endregion

        #region  buttonSaveDAQSettings_Click
        private void buttonSaveDAQSettings_Click(object sender, System.EventArgs e)
        {
            UserSaveDAQSettings();

        }
        #endregion
        #region buttonSetPartNumber_Click
        private void buttonSetPartNumber_Click(object sender, System.EventArgs e)
        {
            // Same save, switch and reconnect pattern as the NVRAM reset, because the part number
            // belongs to the settings device.
            int DeviceIndex = AOCT.GetLastConnectedDeviceIndex();   // remember the device

            if (ConnectToSystemSettingsSystem() != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                // The part number is written and then read back and drawn, so the display shows
                // what the device stored.
                UserSetPartNum(textBoxPartNumber.Text);
                GetPartNumber(true);
                DrawPartNumber();
            }
            AOCT.ConnectToOCTDevice(DeviceIndex);   //	re-connect to the original device...ConnectToSystemSettingsSystem might have switched to another device
        }

        #endregion

        #region buttonDAQGetFPGARegister_Click
        private void buttonDAQGetFPGARegister_Click(object sender, System.EventArgs e)
        {
            uint FPGARegisterValue = 0;

            // The returned device type is both the connected check and the first argument of
            // UserGetFPGARegister, which decides where the register is read.
            OCT_DEVICE_TYPES Status = ConnectToFPGARegisterSystem();

            if (Status != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                UserGetFPGARegister(Status, textBoxGetDAQRegister.Text, ref FPGARegisterValue);
                // Shows the value in decimal and lowercase hex, so 255 appears as "255      0xff".
                // If the read does not write FPGARegisterValue, the label shows its starting value
                // 0.
                Utilities.SetControlTextFromGUIThread(labelGetFPGARegister, FPGARegisterValue.ToString() + "      0x" + (FPGARegisterValue.ToString("x")));
            }
        }
        #endregion

        private void buttonResetLaserOnTimer_Click(object sender, System.EventArgs e)
        {
            // Status 39 is treated like success here: the on-time is read back and redrawn. Any
            // other non-zero status goes to ShowOCTError.
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                uint status = AOCT.ResetLaserOnTime();
                if (status != 0)
                {
                    DebugLog.WriteToDebugLog(status.ToString());
                }
                if ((status != 39) && (status != 0))
                {
                    ShowOCTError(status);
                }
                else
                {
                    GetLaserOnTime();
                    DrawLaserOnTime();
                }
            }
        }

        private void buttonSetLaserOnTime_Click(object sender, System.EventArgs e)
        {
            uint status;
            uint TheLaserOnTimeValue = 0;
            // The numeric check runs before the device check, so non-numeric text gets the warning
            // even when no engine is connected.
            if (Utilities.IsInteger(textBoxLaserOnTime.Text))
            {
                TheLaserOnTimeValue = Convert.ToUInt32(textBoxLaserOnTime.Text);

                if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
                {
                    status = AOCT.SetLaserOnTime(TheLaserOnTimeValue);

                    if (status != 0)
                    {
                        DebugLog.WriteToDebugLog(status.ToString());
                    }

                    // Same rule as the reset: 0 and 39 lead to a read-back and redraw, and any
                    // other status is shown.
                    if ((status != 39) && (status != 0))
                    {
                        ShowOCTError(status);
                    }
                    else
                    {
                            GetLaserOnTime();
                            DrawLaserOnTime();
                    }
                }
            }
            else
            {
                MessageBox.Show("Laser on Time Must be numeric", Application.ProductName);
            }
        }


        /// <summary>
        /// An x or y of 0 means default placement, 200 pixels right of and below the form's corner:
        /// with Left at 100, x becomes 300. A real coordinate of 0 cannot be requested.
        /// </summary>
        public System.Windows.Forms.DialogResult GetUserInput(string DialogTitle, string DialogText, string Description, string StartingValue, ref string ReturnedString, int x, int y, bool TwoLine)
        {
            string EnteredText = string.Empty;
            InputBox lBox = new InputBox();

            if (x == 0) x = this.Left + 200;

            if (y == 0) y = this.Top + 200;

            DialogResult rtn = lBox.Show(DialogText, DialogTitle, StartingValue, Description, x, y, ref EnteredText, TwoLine);
            // ReturnedString gets the entered text only on OK. Cancel and every other result set
            // it to "", so callers should check the returned DialogResult rather than test for an
            // empty string.
            switch (rtn)
            {
                case DialogResult.OK:
                    ReturnedString = EnteredText;
                    break;
                case DialogResult.Cancel:
                    ReturnedString = "";
                    break;
                default:
                    ReturnedString = "";
                    break;
            }
            return rtn;
        }



    }
}
