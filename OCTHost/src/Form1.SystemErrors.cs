/*
 * Shows and drives an OCT engine's thermo-electric cooler (TEC) status, scan start and stop,
 * serial and part numbers, park settings, console and error messages, configuration selection and
 * system error states in the Form1 window. Button handlers disable their panel, call a User*
 * method that checks UIData.ConnectedDevice, calls AOCT, logs any nonzero return code to DebugLog
 * and passes it to ShowOCTError, then re-enable the panel. Device readings are kept in the shared
 * UIData object, and separate Draw* methods later paint them, so a Get* call must come before its
 * matching Draw* call. Several methods record AOCT.GetLastConnectedDeviceIndex at entry and
 * reconnect to that index at the end, because AOCT talks to one connected device at a time.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValvoVan;

namespace OCTHost
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void DrawTECStatusListView(ListView TECStatusListView, TECStatusClass LocalTECStatus, TECStatusClass LocalLastTECStatus)
        {
            // The list view may be updated from a worker thread, so the drawing is marshalled onto
            // the thread that owns the control.
            if (TECStatusListView.InvokeRequired)
            {
                // Invoke blocks until the draw finishes. Any exception it raises, such as when the
                // control has already been disposed, is discarded and that update is skipped.
                try { TECStatusListView.Invoke(new System.Threading.ThreadStart(delegate { DrawTECStatusFromGUIThread(TECStatusListView, LocalTECStatus, LocalLastTECStatus); })); }
                catch (Exception) { }
            }
            else { DrawTECStatusFromGUIThread(TECStatusListView, LocalTECStatus, LocalLastTECStatus); }
        }

        /// <summary>
        /// Turns a raw TEC state code into the text shown in the "Source TEC State" row. Any code
        /// without a case, for example a value newer than this table, shows as "unknown" instead of
        /// throwing.
        /// </summary>
        private string GetTECStatusString(UInt32 Status)
        {
            switch (Status)
            {
                case TEC_STATUS_CODES.TEC_UNINT: { return "Unitialized"; }
                case TEC_STATUS_CODES.TEC_READY: { return "Ok"; }                
                case TEC_STATUS_CODES.TEC_WARMING_UP:  { return "Warming Up"; }
                case TEC_STATUS_CODES.TEC_WAITING_IN_RANGE:  { return "Waiting for Ready"; }                
                case TEC_STATUS_CODES.TEC_OFF_ERROR: { return "Error"; }
                case TEC_STATUS_CODES.TEC_NOT_INSTALLED: { return "Not Installed"; }
                default: { return "unknown"; }
            }
        }

        private void DrawTECStatusFromGUIThread(ListView TECStatusListView, TECStatusClass LocalTECStatus, TECStatusClass LocalLastTECStatus)
        {
            // With no earlier snapshot, a freshly built TECStatusClass is used for the comparison,
            // so each field that differs from its initial value is rewritten below.
            if (LocalLastTECStatus == null) { LocalLastTECStatus = new TECStatusClass(); }

            // Fewer than six rows means the list has not been built yet, or was cleared elsewhere.
            // It is rebuilt from scratch so the row indices 0 to 5 used in the else branch line up
            // with the rows added here.
            if (TECStatusListView.Items.Count < 6)
            {
                // Clearing first keeps a partial list, for example three leftover rows, from
                // ending up with nine rows and shifted indices.
                TECStatusListView.Items.Clear();
                AddLineToListView(TECStatusListView, "TEC Temp", LocalTECStatus.TECTemp.ToString());                
                AddLineToListView(TECStatusListView, "Source TEC State", GetTECStatusString(LocalTECStatus.LaserTECState));
                AddLineToListView(TECStatusListView, "TEC Error", LocalTECStatus.TECError.ToString() + " (" + LocalTECStatus.TECErrorString + ")");
                AddLineToListView(TECStatusListView, "Counts In Range", LocalTECStatus.CountsInRange.ToString());
                AddLineToListView(TECStatusListView, "Counts Warming Up", LocalTECStatus.CountsWarmingUp.ToString());                
                AddLineToListView(TECStatusListView, "Counts Out Of Range", LocalTECStatus.CountsOutOfRange.ToString());
            }
            else
            {
                // Each cell is rewritten only when its value changed since the last snapshot,
                // which avoids needless repaints on every poll. SubItems[1] is the value column
                // next to the label added by AddLineToListView.
                if (LocalTECStatus.TECTemp != LocalLastTECStatus.TECTemp)
                {
                    TECStatusListView.Items[0].SubItems[1].Text = LocalTECStatus.TECTemp.ToString();
                }
                if (LocalTECStatus.LaserTECState != LocalLastTECStatus.LaserTECState)
                {
                    TECStatusListView.Items[1].SubItems[1].Text = GetTECStatusString(LocalTECStatus.LaserTECState);
                }
                if (LocalTECStatus.TECError != LocalLastTECStatus.TECError)
                {
                    // The error cell joins the number and its text, for example 3 and "Overheat"
                    // give "3 (Overheat)". It is refreshed only when the number changes, so a
                    // changed TECErrorString alone does not update the cell.
                    TECStatusListView.Items[2].SubItems[1].Text = LocalTECStatus.TECError.ToString() + " (" + LocalTECStatus.TECErrorString + ")";
                }
                if (LocalTECStatus.CountsInRange != LocalLastTECStatus.CountsInRange)
                {
                    TECStatusListView.Items[3].SubItems[1].Text = LocalTECStatus.CountsInRange.ToString();
                }
                if (LocalTECStatus.CountsWarmingUp != LocalLastTECStatus.CountsWarmingUp)
                {
                    TECStatusListView.Items[4].SubItems[1].Text = LocalTECStatus.CountsWarmingUp.ToString();
                }
                if (LocalTECStatus.CountsOutOfRange != LocalLastTECStatus.CountsOutOfRange)
                {
                    TECStatusListView.Items[5].SubItems[1].Text = LocalTECStatus.CountsOutOfRange.ToString();
                }                
            }
        }




        private void buttonResetTEC_Click(object sender, EventArgs e)
        {
            // The panel buttons stay disabled for the whole synchronous reset, so a second click
            // cannot start another reset before this one returns. The return code is not used here
            // because each step already reports its own errors.
            EnableEngineTECPanelButtons(false);            
            UserPressResetTEC1();            
            EnableEngineTECPanelButtons(true);
        }

        /// <summary>
        /// Resets TEC channel 0, then rereads its status and history. The chain stops at the first
        /// nonzero return code and returns that code, so a failed reset skips both reads.
        /// </summary>
        public UInt32 UserPressResetTEC1()
        {

            UInt32 ReturnVal = UserResetTEC(TECChannelType.TEC_Channel_0);
            if (ReturnVal != 0) { return ReturnVal; }
            ReturnVal = UserGetTECStatus(TECChannelType.TEC_Channel_0, true);
            if (ReturnVal != 0) { return ReturnVal; }
            ReturnVal = GetTECHistory(TECChannelType.TEC_Channel_0, true);
            if (ReturnVal != 0) { return ReturnVal; }
                       

            // CheckStatusOnPowerup is only ever set here, never cleared, and only when a TEC
            // reports that it is still warming up after the reset.
            if (IsATECWarmingUp())
            {                
                CheckStatusOnPowerup = true;
            }
            return 0;
        }


        /// <summary>
        /// Returns 0 without doing anything when the connected device is not an engine of either
        /// generation. TEC_Channel_0 uses ResetTEC, and any other channel value uses ResetTEC2.
        /// </summary>
        public UInt32 UserResetTEC(TECChannelType Channel)
        {
            UInt32 ReturnVal = 0;
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                if (Channel == TECChannelType.TEC_Channel_0)
                {
                    ReturnVal = AOCT.ResetTEC();
                }
                else
                {
                    ReturnVal = AOCT.ResetTEC2();
                }

                if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
                // The general status is refreshed even when the reset failed, so the panel shows
                // the device's state after the attempt.
                UserGetStatus(false, true);                
                ShowOCTError(ReturnVal);
            }
            return ReturnVal;
        }

        /// <summary>
        /// After the scan starts, both the status and the I/O state are read again so the panel
        /// shows the new scan state.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            EnableEngineControlPanelButtons(false);            
            UserPressStartScan();

            UserGetStatus(true, true);
            UserReadIOStatus(false);
            EnableEngineControlPanelButtons(true);
        }

        public UInt32 UserPressStartScan()
        {
            UInt32 ReturnVal = 0;
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                ReturnVal = AOCT.StartScan();
                if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
                // Return code 39 is still logged and still clears EngineTest, but no message is
                // shown to the user.
                if ((ReturnVal != 39)) { ShowOCTError(ReturnVal); }
                // Moves focus to the stop button, which handles button6's click, so the next Enter
                // or Space press stops the scan.
                button6.Select();
                // Any failure clears EngineTest, including the codes that are not shown to the
                // user.
                if (ReturnVal != 0) { EngineTest = 0; }
            }
            return ReturnVal;
        }

        private void button6_Click(object sender, EventArgs e)
        {
            EnableEngineControlPanelButtons(false);            
            UserPressStopScan();
            UserGetStatus(true, true);            
            UserReadIOStatus(false);
            EnableEngineControlPanelButtons(true);
        }

        public UInt32 UserPressStopScan()
        {
            UInt32 ReturnVal = 0;
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                ReturnVal = AOCT.StopScan();
                if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
                // Codes 40 and 26 are logged but not shown to the user. Focus then returns to the
                // start button.
                if ((ReturnVal != 40) && (ReturnVal != 26)) { ShowOCTError(ReturnVal); }
                button5.Select();
                if (ReturnVal != 0) { EngineTest = 0; }
            }
            return ReturnVal;
        }

        private void ButtonDACToggleOn_Click(object sender, EventArgs e)
        {
            // Both DAC toggle buttons send the same diagnostic call to an engine and differ only
            // in the third argument, 1 for on and 0 for off.
            UserSetDiagnostic(11, 34, 1, 0.0f, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonDACToggleOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 34, 0, 0.0f, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void dGScanSettings2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dGScanSettingsInt_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling the edit puts back the cell's last value when the typed text cannot be
            // converted. Because the DataError event has a handler, the grid does not show its own
            // error dialog.
            dGScanSettingsInt.CancelEdit();
        }

        private void dGScanSettingsBool_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dGScanSettingsBool.CancelEdit();
        }

        /// <summary>
        /// The index of the device in use is recorded first, because ConnectToSystemSettingsSystem
        /// switches the AOCT connection to the system-settings device. That index is reconnected at
        /// the end whether or not the serial number was written.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            int DeviceNumber = AOCT.GetLastConnectedDeviceIndex();

            if (ConnectToSystemSettingsSystem() != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                UserSetSerialNum(textBoxSerialNumber.Text);
                // The serial number is read back and drawn after the write, so the screen shows
                // the value the device actually stored and not just the text that was typed.
                GetSerialNumber(true);
                DrawSerialNumber();
            }

            AOCT.ConnectToOCTDevice(DeviceNumber);
        }

        public void UserSetSerialNum(String SerialNumber)
        {
            // The wait cursor covers only the blocking AOCT call. The error is shown after the
            // cursor is restored, so a message box does not appear over a wait cursor.
            this.Cursor = Cursors.WaitCursor;
            UInt32 ReturnVal = AOCT.SetSerialNum(SerialNumber);
            if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
            this.Cursor = Cursors.Default;
            ShowOCTError(ReturnVal);
        }

        public String UserGetSerialNum(bool ShowError)
        {
            UInt32 ReturnVal = 0;

            // The device writes the serial number straight into UIData.SerialNumber. On failure
            // the method still returns whatever that field holds, so callers should check the log
            // or pass ShowError to learn of the failure.
            ReturnVal = AOCT.GetSerialNum(ref UIData.SerialNumber);
            if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
            if (ShowError) { ShowOCTError(ReturnVal); }

            return UIData.SerialNumber;
        }

        public void UserSetPartNum(String PartNumber)
        {
            this.Cursor = Cursors.WaitCursor;
            UInt32 ReturnVal = AOCT.SetPartNum(PartNumber);
            if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
            this.Cursor = Cursors.Default;
            ShowOCTError(ReturnVal);
        }

        public String UserGetPartNum(bool ShowError)
        {
            UInt32 ReturnVal = 0;

            // As with the serial number, UIData.PartNumber is filled by reference and returned
            // whether or not the read worked.
            ReturnVal = AOCT.GetPartNum(ref UIData.PartNumber);
            if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
            if (ShowError) { ShowOCTError(ReturnVal); }

            return UIData.PartNumber;
        }


        private void buttonParkFilterAndLaser_Click(object sender, EventArgs e)
        {
            UserParkFilterAndLaser();
        }

        /// <summary>
        /// Checks every park field before any ControlData field is assigned. Invalid input shows a
        /// message box and returns with ControlData unchanged and no command sent to the device.
        /// Nothing happens unless an engine of either generation is connected.
        /// </summary>
        public void UserParkFilterAndLaser()
        {
            UInt32 ReturnVal;

            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                UInt32 ParkCheck;
                // Each field must pass both IsInteger and UInt32.TryParse. For example, "12a"
                // fails IsInteger, and "-5" fails TryParse because UInt32 has no negative values.
                if ((IsInteger(textParkFilter.Text) == false) || !UInt32.TryParse(textParkFilter.Text, out ParkCheck)) { MessageBox.Show("Filter Value not Numeric", Application.ProductName); return; }
                if ((IsInteger(textParkLaser.Text) == false) || !UInt32.TryParse(textParkLaser.Text, out ParkCheck)) { MessageBox.Show("Source Current Value not Numeric", Application.ProductName); return; }
                // On a second-generation engine the second pair of text boxes holds SOA and pump
                // values. On other engines the same boxes hold a second filter and source current,
                // which is why the messages differ.
                if (OCTGen2Connected)
                {
                    if ((IsInteger(textParkFilter2.Text) == false) || !UInt32.TryParse(textParkFilter2.Text, out ParkCheck)) { MessageBox.Show("SOA Value not Numeric", Application.ProductName); return; }
                    if ((IsInteger(textParkLaser2.Text) == false) || !UInt32.TryParse(textParkLaser2.Text, out ParkCheck)) { MessageBox.Show("Pump Value not Numeric", Application.ProductName); return; }
                    ControlData.FilterVal2 = Convert.ToUInt32(textParkFilter2.Text);
                    ControlData.LaserVal2 = Convert.ToUInt32(textParkLaser2.Text);
                }
                else
                {
                    switch (UIData.OCTEngineBoardType)
                    {
                        // Board type 6 uses only the first channel. Its second-channel values are
                        // forced to 0 and the second pair of text boxes is not checked at all.
                        case 6:
                            {
                                ControlData.FilterVal2 = 0;
                                ControlData.LaserVal2 = 0;
                                break;
                            }
                        default:
                            {
                                if ((IsInteger(textParkFilter2.Text) == false) || !UInt32.TryParse(textParkFilter2.Text, out ParkCheck)) { MessageBox.Show("Filter Value 2 not Numeric", Application.ProductName); return; }
                                if ((IsInteger(textParkLaser2.Text) == false) || !UInt32.TryParse(textParkLaser2.Text, out ParkCheck)) { MessageBox.Show("Source Current 2 Value not Numeric", Application.ProductName); return; }
                                ControlData.FilterVal2 = Convert.ToUInt32(textParkFilter2.Text);
                                ControlData.LaserVal2 = Convert.ToUInt32(textParkLaser2.Text);
                                break;
                            }
                    }
                }
                // IsInteger passing does not guarantee the value fits in UInt32, so both values were
                // also checked above to parse as UInt32 before Convert.ToUInt32 runs.
                ControlData.FilterVal = Convert.ToUInt32(textParkFilter.Text);
                ControlData.LaserVal = Convert.ToUInt32(textParkLaser.Text);


                // Every engine gets the two-channel park command. Single-channel boards receive 0
                // for the second pair, as set above.
                ReturnVal = AOCT.ParkFilterAndLaser2Channels(ControlData.FilterVal, ControlData.LaserVal, ControlData.FilterVal2, ControlData.LaserVal2);
                if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
                // GUI settings are saved after the device call whether or not it worked, so the
                // typed park values are kept even when the device rejected them.
                SaveGUISettings();

                ShowOCTError(ReturnVal);

                // Reads status once after parking so the panel shows the new filter and source
                // settings.
                ReadStatusOnce(true);
                
            }


        }

        private void buttonGetBootErrors_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Connects AOCT to the index stored for the requested device type, and records the result
        /// in UIData.ConnectedDevice. Both an index equal to DEVICE_NUM_NOT_CONNECTED and a failed
        /// connect leave ConnectedDevice as NO_DEVICE_CONNECTED and return false. Any type without
        /// its own case, such as OCT_HANDPIECE, takes the default branch and also returns false.
        /// </summary>
        internal bool ConnectToDeviceType(OCT_DEVICE_TYPES OCTDeviceType)
        {
            switch (OCTDeviceType)
            {
                case OCT_DEVICE_TYPES.OCT_ENGINE:
                    {
                        if (EngineDeviceNum == DEVICE_NUM_NOT_CONNECTED)
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                            return false;
                        }
                        else if (!AOCT.ConnectToOCTDevice(EngineDeviceNum))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                            return false;
                        }
                        else
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ENGINE;
                            return true;
                        }                        
                    }
                case OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2:
                    {
                        if (EngineGen2DeviceNum == DEVICE_NUM_NOT_CONNECTED)
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                            return false;
                        }
                        else if (!AOCT.ConnectToOCTDevice(EngineGen2DeviceNum))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                            return false;
                        }
                        else
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2;
                            return true;
                        }                        
                    }
                case OCT_DEVICE_TYPES.OCT_ADC:
                    {
                        if (CameralinkDeviceNum == DEVICE_NUM_NOT_CONNECTED)
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                            return false;
                        }
                        else if (!AOCT.ConnectToOCTDevice(CameralinkDeviceNum))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                            return false;
                        }
                        else
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ADC;
                            return true;
                        }
                    }
                case OCT_DEVICE_TYPES.OCT_DAQ:
                    {
                        if (DAQDeviceNum == DEVICE_NUM_NOT_CONNECTED)
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                            return false;
                        }
                        else if (!AOCT.ConnectToOCTDevice(DAQDeviceNum))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                            return false;
                        }
                        else
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_DAQ;
                            return true;
                        }
                    }
                default:
                    {
                        UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        return false;
                    }
            }

        }


        /// <summary>
        /// Returns 0 both when nothing is selected and when the connect fails, so a 0 result does
        /// not prove that messages were read. The connection is not restored afterwards, so the
        /// chosen device stays connected.
        /// </summary>
        public UInt32 UserGetConsoleMessages(bool ShowError)
        {
            if(comboBoxConsoleDevice.SelectedItem == null)
            {
                return 0;
            }
            switch (comboBoxConsoleDevice.SelectedItem.ToString())
            {
                // The cases match the combo box's item text exactly. Any other text skips every
                // case and reads messages from whatever device is already connected.
                case "Light Source":
                    {
                        if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE))
                            return 0;
                        break;
                    }
                case "Engine Gen 2":
                    {
                        if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
                            return 0;
                        break;
                    }
                case "Cameralink ADC":
                    {
                        if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC))
                            return 0; 
                        break;
                    }
                case "DAQ":
                    {
                        if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                            return 0;
                        break;
                    }
                case "DAQ Handpiece":
                    {
                        // ConnectToDeviceType has no OCT_HANDPIECE case, so this choice takes its
                        // default branch and returns 0 without reading messages.
                        if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_HANDPIECE))
                            return 0;
                        break;
                    }
            }
            return GetConsoleMessages(ShowError);
        }


        /// <summary>
        /// Reads messages from the device that is currently connected into UIData.ConsoleMessages.
        /// The text box is updated through the GUI-thread helper, so this can run from a worker
        /// thread. The text box is refreshed even after a failed read and then shows the field's
        /// previous contents. OutVal is filled by the call but not used.
        /// </summary>
        public UInt32 GetConsoleMessages(bool ShowError)
        {
            UInt32 ReturnVal = 0;
            UInt32 OutVal = 0;
            ReturnVal = AOCT.GetConsoleMessages(ref UIData.ConsoleMessages, ref OutVal);

            if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
            if (ShowError) { ShowOCTError(ReturnVal); }

            Utilities.SetControlTextFromGUIThread(textBoxConsoleMessages, UIData.ConsoleMessages);

            return ReturnVal;
        }

        public UInt32 UserGetErrorMessages(bool ShowError)
        {
            String Desc;
            int ErrorListIndex;
            UInt32 Error;
            UInt32 ReturnVal = 0;
            ErrorListClass TempErrorList = new ErrorListClass();
            // The current device index is recorded so the connection can be restored at the end of
            // the method.
            int DeviceNumber = AOCT.GetLastConnectedDeviceIndex();

            ReturnVal = AOCT.GetErrorMessages(ref TempErrorList);

            if (ReturnVal != 0) { DebugLog.WriteToDebugLog(ReturnVal.ToString()); }
            // The list is cleared before it is filled, and a single placeholder row is added when
            // the count is 0. That way an empty result never looks like a stale list.
            listViewErrorList.Items.Clear();
            if (TempErrorList.NumSystemErrors == 0) { AddLineToListView(listViewErrorList, "", "", "No errors present", "", ""); }

            // ErrorList, ErrorBoardType, ErrorDAQTime and ErrorData are parallel arrays read up to
            // NumSystemErrors, so each one must have at least that many entries. Each row holds
            // the index, the code, its description, the board type name, the DAQ time and the
            // extra data.
            for (ErrorListIndex = 0; ErrorListIndex < TempErrorList.NumSystemErrors; ErrorListIndex++)
            {
                Error = TempErrorList.ErrorList[ErrorListIndex];
                Desc = AOCT.GetErrorString(Error);
                AddLineToListView(listViewErrorList, ErrorListIndex.ToString(), TempErrorList.ErrorList[ErrorListIndex].ToString(), Desc, AOCT.GetSystemTypeName(TempErrorList.ErrorBoardType[ErrorListIndex]), TempErrorList.ErrorDAQTime[ErrorListIndex].ToString(), TempErrorList.ErrorData[ErrorListIndex].ToString());
            }

            if (ShowError) { ShowOCTError(ReturnVal); }

            AOCT.ConnectToOCTDevice(DeviceNumber);
            return ReturnVal;
        }

        /// <summary>
        /// Only the DAQ board is queried. When it cannot be connected, the result is an empty
        /// string. After a successful connect, UIData.ConnectedDevice stays OCT_DAQ. The return
        /// code of GetErrorMessages is not checked, so a failed read formats whatever TempErrorList
        /// holds.
        /// </summary>
        internal string GetErrorsFromAllBoards()
        {
            string TempErrorString = "";
            ErrorListClass TempErrorList = new ErrorListClass();
            if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
            {
                AOCT.GetErrorMessages(ref TempErrorList);
                BuildThisErrorListString("DAQ", ref TempErrorList, ref TempErrorString);
            }

            return TempErrorString;

        }



        internal void SaveSystemErrorsListToFile()
        {
            // The text goes to WriteTextToFile as a whole. An empty string is passed through
            // unchanged when the DAQ could not be reached.
            string TempErrorString = GetErrorsFromAllBoards();
            WriteTextToFile(TempErrorString);
        }


        /// <summary>
        /// Appends one block to buf: a local timestamp line, the system name line, then one
        /// tab-separated row per error, and finally a blank line. Because buf is passed by
        /// reference, several calls can add blocks to one growing string.
        /// </summary>
        internal void BuildThisErrorListString(string SystemType, ref ErrorListClass ErrorList, ref string buf)
        {
            int ErrorListIndex;

            string TempDesc = "";
            DateTime Today = DateTime.Now;

            buf = buf + Today.ToString() + "\r\n";
            buf = buf + SystemType + "\r\n";


            // With zero errors, a block looks like "timestamp\r\nDAQ\r\nNo errors
            // present\r\n\r\n".
            if (ErrorList.NumSystemErrors == 0) { buf = buf + "No errors present\r\n"; }

            for (ErrorListIndex = 0; ErrorListIndex < ErrorList.NumSystemErrors; ErrorListIndex++)
            {
                buf = buf + ErrorListIndex.ToString() + "\t";
                buf = buf + ErrorList.ErrorList[ErrorListIndex].ToString() + "\t";
                // TempDesc stays empty, so this column is blank. It keeps the same column order as
                // the on-screen error list: index, code, description, system, time, data.
                buf = buf + TempDesc + "\t";
                buf = buf + SystemType + "\t";
                buf = buf + ErrorList.ErrorDAQTime[ErrorListIndex].ToString() + "\t";
                buf = buf + ErrorList.ErrorData[ErrorListIndex].ToString() + "\t";
                buf = buf + "\r\n";
            }
            buf = buf + "\r\n";
        }




        /// <summary>
        /// Visits each present device in turn, refreshes its status, and writes "Uptime: " plus
        /// LastDeviceUptime into that device's tree node. Devices that fail to connect are logged
        /// with an " A " prefix and skipped. The original connection is restored afterwards, and
        /// the method always returns 0.
        /// </summary>
        internal UInt32 UpdateSystemUptimes()
        {

            HostSetAsOnlyOneInstanceRunning(false);


            int DeviceNum;
            bool ConnectValid;
            int DeviceNumber = AOCT.GetLastConnectedDeviceIndex();

            try
            {
                // The device count is read again on every pass of the loop, so a device that
                // appears or disappears mid-loop changes how many indices are visited.
                for (DeviceNum = 0; DeviceNum < AOCT.GetNumberOfOCTDevicesPresent(); DeviceNum++)
                {
                    ConnectValid = AOCT.ConnectToOCTDevice(DeviceNum);
                    if (!ConnectValid) { DebugLog.WriteToDebugLog(" A " + ConnectValid.ToString()); }
                    if (ConnectValid)
                    {
                        UserGetStatus(false, true);
                        // A device without a matching uptime node is still polled but not drawn.
                        // For example, with three devices and two nodes, index 2 is skipped, which
                        // avoids an index-out-of-range exception.
                        if (UptimeNodes.Count > DeviceNum)
                        {
                            Utilities.SetTreeNodeTextFromGUIThread(treeViewDeviceList, UptimeNodes[DeviceNum], "Uptime: " + LastDeviceUptime);
                        }
                    }
                }
            }
            catch
            {
            }



            AOCT.ConnectToOCTDevice(DeviceNumber);
            return 0;
        }







        private void CheckWhatConfigurationsAreAvailable(bool UpdateDropdown)
        {
            UInt32 ReturnVal;

            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {

                // Return code 55 is treated as "no configurations" and forces the count to 0, so
                // DrawConfigurationsAvailable hides the configuration controls. The current
                // configuration is read whatever that result was, and its return code is ignored.
                ReturnVal = AOCT.GetLoadedConfiguration(ref UIData.LoadedConfigurations);
                if (ReturnVal == 55) { UIData.LoadedConfigurations = 0; }
                AOCT.GetConfiguration(ref UIData.CurrentConfiguration);
            }
        }

        /// <summary>
        /// Chooses one of three layouts from the stored count. A count of 0 hides every
        /// configuration control. A count above 1 fills both combo boxes and the labels. A count of
        /// exactly 1 only disables the multiple-configuration controls and leaves the labels as
        /// they were.
        /// </summary>
        private void DrawConfigurationsAvailable(bool UpdateDropdown)
        {

            if (UIData.LoadedConfigurations == 0)
            {
                SetMultipleConfigurationControlEnable(false);
                labelCurrentConfiguration.Visible = false;
                labelCurrentConfigurationl.Visible = false;
                labelCurrentConfiguration2.Visible = false;
                label76.Visible = false;
                comboBoxConfiguration.Visible = false;
                comboBoxConfiguration2.Visible = false;
                buttonSwitchConfig.Visible = false;
            }
            else if (UIData.LoadedConfigurations > 1)
            {
                SetMultipleConfigurationControlEnable(true);

                InitConfigurationSelectComboBox(UIData.LoadedConfigurations, comboBoxConfiguration);
                InitConfigurationSelectComboBox(UIData.LoadedConfigurations, comboBoxConfiguration2);

                // The selection is set only when the current index exists in the list and
                // UpdateDropdown is true.
                if (UIData.CurrentConfiguration < comboBoxConfiguration.Items.Count)
                {
                    if (UpdateDropdown)
                    {
                        // A combo box that the user has open is left alone, so polling does not
                        // change the choice under the user's mouse.
                        if (comboBoxConfiguration.DroppedDown == false)
                        {
                            comboBoxConfiguration.SelectedIndex = UIData.CurrentConfiguration;
                        }

                        if (comboBoxConfiguration2.DroppedDown == false)
                        {
                            comboBoxConfiguration2.SelectedIndex = UIData.CurrentConfiguration;
                        }
                    }
                }
                // For example, CurrentConfiguration 1 with LoadedConfigurations 3 gives
                // "Configuration 1 of 3". The label text is updated on every call, even when the
                // combo selection is not.
                labelCurrentConfiguration.Text = "Configuration " + UIData.CurrentConfiguration.ToString() + " of " + UIData.LoadedConfigurations.ToString();
                labelCurrentConfiguration2.Text = "Configuration " + UIData.CurrentConfiguration.ToString() + " of " + UIData.LoadedConfigurations.ToString();
            }
            else
            {
                SetMultipleConfigurationControlEnable(false);
            }
        }
        internal void GetLaserOnTime()
        {
            UInt32 ReturnVal;
            // The on-time is written straight into UIData.LaserOnTime for DrawLaserOnTime to show
            // later. Failures are only logged, with a " B " prefix.
            ReturnVal = AOCT.GetLaserOnTime(ref UIData.LaserOnTime);

            if (ReturnVal != 0) { DebugLog.WriteToDebugLog(" B " + ReturnVal.ToString()); }

        }

        internal void DrawLaserOnTime()
        {
            // Both on-time labels are cleared and the group box is shown before the overload draws
            // the stored value, so old text is not left behind when the overload writes nothing.
            Utilities.SetControlTextFromGUIThread(labelLaserTotalOnTime, "");
            Utilities.SetControlTextFromGUIThread(labelLaserTotalOnTime2, "");
            Utilities.SetControlVisibleFromGUIThread(labelOnTimel, true);
            Utilities.SetControlVisibleFromGUIThread(groupBoxLaserOnTimer, true);
            DrawLaserOnTime(UIData.LaserOnTime);
        }


        /// <summary>
        /// Counts the 16 separate fault flags. SystemIsInError is not among them, so a system
        /// flagged in error with none of these flags set counts as 0.
        /// </summary>
        private int CountSystemErrors(SystemErrorStateType SystemErrorStates)
        {
            int NumErrors = 0;

            if (SystemErrorStates.B12VInError == true) { NumErrors++; }
            if (SystemErrorStates.B15VInError == true) { NumErrors++; }
            if (SystemErrorStates.B1P8VInError == true) { NumErrors++; }
            if (SystemErrorStates.B2P5VInError == true) { NumErrors++; }
            if (SystemErrorStates.B33RefInError == true) { NumErrors++; }
            if (SystemErrorStates.B5VInError == true) { NumErrors++; }
            if (SystemErrorStates.B6VInError == true) { NumErrors++; }
            if (SystemErrorStates.BHighVoltageInError == true) { NumErrors++; }
            if (SystemErrorStates.BM15VInError == true) { NumErrors++; }
            if (SystemErrorStates.BMinus5VInError == true) { NumErrors++; }
            if (SystemErrorStates.BoardTempError == true) { NumErrors++; }
            if (SystemErrorStates.BPowerMonitorInError == true) { NumErrors++; }
            if (SystemErrorStates.ClockBoardInError == true) { NumErrors++; }
            if (SystemErrorStates.CPUTemperatureInError == true) { NumErrors++; }
            if (SystemErrorStates.TEC0Error == true) { NumErrors++; }
            if (SystemErrorStates.TEC1Error == true) { NumErrors++; }
            return NumErrors;

        }



        private void GetSystemErrorStatus()
        {
            UInt32 CommandResult = 0;

            // CommandResult stays 0 for devices that are not engines, so ErrorStatesResult reads
            // as success while SystemErrorStates keeps whatever values it last held.
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                CommandResult = AOCT.GetSystemErrorStates(ref UIData.SystemErrorStates);
            }

            UIData.ErrorStatesResult = CommandResult;

        }



        /// <summary>
        /// Paints both panels from the state that GetSystemErrorStatus stored in UIData, so that
        /// method has to run first to show fresh values.
        /// </summary>
        private void DrawSystemErrorStatus()
        {
            DrawEnginePanelErrorStatus(UIData.SystemErrorStates, UIData.ErrorStatesResult);
            DrawErrorPanelErrorStatus(UIData.SystemErrorStates, UIData.ErrorStatesResult);
        }


        private void DrawEnginePanelErrorStatus(SystemErrorStateType SystemErrorStates, UInt32 CommandResult)
        {
            // Code 55 hides the whole status area. Code 0 shows it and colours it from the flags.
            // Any other code shows "Error n Reading Error States" in the label and leaves the
            // colour and visibility as they were.
            if (CommandResult == 55)
            {
                labelSystemStatusl.Visible = false;
                labelSystemStatus.Visible = false;
                panelSystemStatus.Visible = false;
            }
            else if (CommandResult == 0)
            {
                labelSystemStatusl.Visible = true;
                labelSystemStatus.Visible = true;
                panelSystemStatus.Visible = true;
                if (SystemErrorStates.SystemIsInError == false)
                {
                    Utilities.SetControlTextFromGUIThread(labelSystemStatus, "No Error");                    
                    panelSystemStatus.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    panelSystemStatus.BackColor = System.Drawing.Color.Red;
                    // With two or more flags set, the text points the user to the Errors tab
                    // instead of naming one error.
                    if (CountSystemErrors(SystemErrorStates) > 1) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "Multiple Errors.  See Errors Tab"); }
                    else
                    {
                        // Exactly one flag can be set in this branch, so only one of these lines
                        // changes the text, and their order does not matter. When SystemIsInError
                        // is true but the count is 0, none of them match and the label keeps its
                        // previous text over a red panel.
                        if (SystemErrorStates.B15VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "15V Error"); }
                        if (SystemErrorStates.BHighVoltageInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "180V Error"); }
                        if (SystemErrorStates.B33RefInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "3.3V Error"); }
                        if (SystemErrorStates.B5VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "5V Error"); }
                        if (SystemErrorStates.BMinus5VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "-5V Error"); }
                        if (SystemErrorStates.BPowerMonitorInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "Power Monitor Error"); }
                        if (SystemErrorStates.TEC0Error == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "TEC0 Error"); }
                        if (SystemErrorStates.TEC1Error == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "TEC1 Error"); }
                        if (SystemErrorStates.BoardTempError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "Board Temp Error"); }
                        if (SystemErrorStates.B12VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "12V Error"); }
                        if (SystemErrorStates.B15VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "15V Error"); }
                        if (SystemErrorStates.B1P8VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "1.8V Error"); }
                        if (SystemErrorStates.B2P5VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "2.5V Error"); }
                        if (SystemErrorStates.B5VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "5V Error"); }
                        if (SystemErrorStates.B6VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "6V Error"); }
                        if (SystemErrorStates.BM15VInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "-15V Error"); }
                        if (SystemErrorStates.BoardTempError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "Board Temp Error"); }
                        if (SystemErrorStates.CPUTemperatureInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "CPU Temp Error"); }
                        if (SystemErrorStates.ClockBoardInError == true) { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "Clock Board Error"); }
                    }
                }
            }
            else { Utilities.SetControlTextFromGUIThread(labelSystemStatus, "Error " + CommandResult.ToString() + " Reading Error States"); }
        }


        /// <summary>
        /// Paints one error indicator: a red panel with the given label text when the flag is set,
        /// otherwise a green panel with "No Error". The label is set through the GUI-thread helper,
        /// while the panel colour is set directly on the panel.
        /// </summary>
        private void DrawOneSystemErrorState(bool ErrorState, Panel P, Label l, string ErrorLabel)
        {
            if (ErrorState)
            {
                P.BackColor = System.Drawing.Color.Red;
                Utilities.SetControlTextFromGUIThread(l, ErrorLabel);
            }
            else
            {
                P.BackColor = System.Drawing.Color.Green;
                Utilities.SetControlTextFromGUIThread(l, "No Error");
            }
        }
    }
}
