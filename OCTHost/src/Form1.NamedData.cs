/*
 * Event handlers and helpers for a Windows Forms host that drives OCT devices through the AOCT
 * object. They switch engine configurations, set and reset on-time counters, read and reset error
 * states, edit a table of named data entries, list boot errors, and read or write Gen2 DAC
 * register setups. Most handlers first make a device connection active through a ConnectTo helper,
 * make one AOCT call, and treat a non-zero uint status as an error, then re-read and redraw what
 * changed. Several routines save AOCT.GetLastConnectedDeviceIndex first and pass it to
 * AOCT.ConnectToOCTDevice at the end, so the active connection returns to what it was. Named data
 * flows from AOCT.GetAllNamedData into NamedDataDisplayList, then into the dgNamedData grid, and
 * from the selected row into the editing boxes, with LastSelectedNamedDataRow carrying the
 * selection across refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Runtime;
using System.Security;
using ValvoVan; 


namespace OCTHost
{	
	public partial class Form1 : Form
	{
        #region User functions
        //--------------------------------------------------------------------------//
        #region OCT Engine Controls tab

        private void buttonSwitchConfig2_Click(object sender, EventArgs e)
        {
            //Switch configuration 2
        if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            { 
            	// This is reached only when UIData.ConnectedDevice is an engine of either
            	// generation; for any other device the click does nothing. The configuration
            	// number comes from the second configuration dropdown, and its status is kept
            	// until after the status read.
            	int value        = GetConfigNumberFromDropdown(comboBoxConfiguration2);
            	uint status      = AOCT.SwitchConfiguration(value);

                // The status is read before IsATECWarmingUp is checked, so that check sees values
                // taken after the switch rather than values from before it.
                UserGetStatus(false, true);//read latest status
                // Nothing here blocks while the warm-up runs; the handler goes straight on to
                // showing errors and redrawing.
                if (IsATECWarmingUp())
                {
                    //trigger a delayed check of the Enable status, to see if the laser has finished the startup of light
                    CheckStatusOnPowerup = true;
                }

                // The error from the switch is shown only after the status read, which is the
                // reverse of the order in the restart handler below.
                ShowOCTError(status);
                // The available configurations are re-read and redrawn, and the DAC readings are
                // then requested, so the panel matches the configuration now active on the device.
                CheckWhatConfigurationsAreAvailable(true);
                DrawConfigurationsAvailable(true);
                UserRequestDAC(true, true);//read latest dac readings
        
            }	
		}
		
		private void buttonSwitchConfigRestartLaser_Click(object sender, EventArgs e)
		{
            // Unlike the second-configuration handler, this one has no device-type check and reads
            // the number from comboBoxConfiguration. The engine control panel buttons are disabled
            // for the whole sequence and re-enabled at the end.
            EnableEngineControlPanelButtons(false);
			int value        = GetConfigNumberFromDropdown(comboBoxConfiguration);
			uint status      = AOCT.SwitchConfiguration(value);
            // Errors are shown straight after the switch, before the status read.
            ShowOCTError(status);//  show errors

            UserGetStatus(false, true);//read latest status
            if (IsATECWarmingUp())
            {
                //trigger a delayed check of the Enable status, to see if the laser has finished the startup of light
                CheckStatusOnPowerup = true;
            }
            // No DAC readings are requested after this switch, unlike the other switch handler.
            CheckWhatConfigurationsAreAvailable(true);
            DrawConfigurationsAvailable(true);
            EnableEngineControlPanelButtons(true);
		}
		
		private void textClockDelay_TextChanged(object sender, EventArgs e)
		{
		}
		
		
		private void labelLaserTotalOnTime_Click(object sender, EventArgs e)
		{
		}
		
		private void label79_Click(object sender, EventArgs e)
		{
		}
		
        private void buttonResetSystemOnTimer_Click(object sender, EventArgs e)
		{
            UInt32                  status;
            bool                    Connected = false;

            // Acts only when an engine of either generation is flagged as connected. When both
            // flags are set, the Gen2 connection attempt runs second, so its result alone decides
            // Connected.
            if ((OCTEngineConnected) || (OCTGen2Connected))
            {
                if (OCTEngineConnected) Connected = ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE);
                if (OCTGen2Connected)   Connected = ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                if (Connected)
                {
                    // use SYSTEM SETTINGS tab connection system, not active connection
                    status = AOCT.ResetSystemOnTime();
                    // Every non-zero code is logged, including 39. Only codes other than 0 and 39
                    // reach ShowOCTError; on 0 or 39 the on-time is re-read and redrawn.
                    if (status != 0)
                    {
                        DebugLog.WriteToDebugLog(status.ToString());
                    }
                    // ok until disconnected for errors...
                    if ((status != 39) && (status != 0))  // 39 is disconnected
                    {									 // don't redraw if disconnected
                        ShowOCTError(status);
                    }
                    else
                    {
                        GetSystemOnTime();
                        DrawSystemOnTime();
                    }
                }
            }
		}
		
		private void buttonSetSystemOnTime_Click(object sender, EventArgs e)
		{
            // SYSTEM SETTINGS... not connected OCT... use SYSTEM SETTINGS connection
            UInt32 status;
            bool Connected = false;
            UInt32 newValue = 0; 

            // The text is validated before any connection is attempted, so non-numeric text brings
            // up a message box and never reaches the device.
            if (Utilities.IsInteger(textBoxSystemOnTime.Text))
            {
                newValue = Convert.ToUInt32(textBoxSystemOnTime.Text);

                if ((OCTEngineConnected) || (OCTGen2Connected))
                {
                    // As in the reset handler, when both engine flags are set the Gen2 connection
                    // result overrides the first one.
                    if (OCTEngineConnected) Connected = ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE);
                    if (OCTGen2Connected)   Connected = ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                    if (Connected)
                    {
                        status = AOCT.SetSystemOnTime(newValue);
                        // The status handling matches the reset handler: log any non-zero code,
                        // show errors other than 39, and re-read and redraw the on-time on 0 or
                        // 39.
                        if (status != 0)
                        {
                            DebugLog.WriteToDebugLog(status.ToString());
                        }
                        if ((status != 39) && (status != 0)) // 39 is disconnected
                        {
                            ShowOCTError(status);
                        }
                        else
                        {
                            GetSystemOnTime();
                            DrawSystemOnTime();
                        }
                    }
                }
            }
            else
            {
                // Application.ProductName supplies the caption of the message box.
                MessageBox.Show("System on Time Must be numeric", Application.ProductName);
            } 
		}
		
		private void buttonRefreshSystemSettings_Click(object sender, EventArgs e)
		{
            RefreshSettings();
		}
		
		private void RefreshSettings()
		{
            // Saved first, because the ConnectToSystemSettingsSystem call below changes the active
            // connection and the ConnectToOCTDevice call at the end restores it.
            int oldDeviceIndex = AOCT.GetLastConnectedDeviceIndex(); //start with latest
            // The device type returned by ConnectToSystemSettingsSystem decides which values are
            // fetched and which timer group boxes are shown.
            OCT_DEVICE_TYPES ConnectedTo = ConnectToSystemSettingsSystem();
            switch (ConnectedTo)
            {
                // Both engine generations share the full read, and every Get call runs before any
                // Draw call. This branch leaves the Visible state of the timer group boxes as it
                // was, so boxes hidden by an earlier DAQ or ADC refresh stay hidden.
                case OCT_DEVICE_TYPES.OCT_ENGINE:
                case OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2:
                    GetLaserOnTime();
                    GetSystemOnTime();
                    GetSerialNumber(true);
                    GetPartNumber(true);
                    UserGetScanSettings(true);
                    GetWavelengthAtSweepTrigger();
                    GetWavelengthAtEndTrigger();
                    GetKClockFSR();
                    CheckWhatConfigurationsAreAvailable(true);
                    GetClockDelay(false);
                    DrawLaserOnTime();
                    DrawSystemOnTime();
                    DrawSerialNumber();
                    DrawPartNumber();
                    DrawScanSettings();
                    break;
                // For a DAQ only the serial and part numbers are read, and both timer group boxes
                // are hidden.
                case OCT_DEVICE_TYPES.OCT_DAQ:
                    GetSerialNumber(true);
                    GetPartNumber(true);
                    groupBoxLaserOnTimer.Visible   = false;
                    groupBoxSystemOnTimer.Visible  = false;
                    DrawSystemOnTime();
                    DrawSerialNumber();
                    DrawPartNumber();
                    break;
                // For the ADC only the serial number is read; the system timer box is made visible
                // and the laser timer box is hidden.
                case OCT_DEVICE_TYPES.OCT_ADC:
                    GetSerialNumber(true);
                    groupBoxLaserOnTimer.Visible   = false;
                    groupBoxSystemOnTimer.Visible  = true;
                    DrawSerialNumber();
                    break;
                // With nothing connected, both timer boxes are hidden and no values are read. The
                // restore call below still runs.
                case OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED:
                    groupBoxLaserOnTimer.Visible   = false;
                    groupBoxSystemOnTimer.Visible  = false;    
                    break;
                default:
                    break;
            }
            // This runs after every branch, including an unrecognised device type, and returns the
            // active connection to the index saved at the top.
            AOCT.ConnectToOCTDevice(oldDeviceIndex);
		}
		
		private void textBoxLaserOnTime_TextChanged(object sender, EventArgs e)
		{
		}
		
		
		private void groupBoxOCTEngineControls_Enter(object sender, EventArgs e)
		{
		}
		
		private void groupBoxSystemErrors_Enter(object sender, EventArgs e)
		{
		}
		
        private void buttonResetErrorStates_Click(object sender, EventArgs e)
		{
            UserResetErrorStates();
		}

        /// <summary>
        /// Maps the error-device dropdown text to a device type, connects to it, resets its error
        /// state and re-reads status. The strings must match the combo box items exactly; an
        /// unknown string, a null selection or a failed connection returns before the reset.
        /// </summary>
        private void UserResetErrorStates()
        {
            UInt32 status = 0;
            int oldDeviceIndex = AOCT.GetLastConnectedDeviceIndex(); //start with latest
            
            if (comboBoxErrorDevice.SelectedItem == null) return;
            String SelectedDevice;
            SelectedDevice = comboBoxErrorDevice.SelectedItem.ToString();
            switch (SelectedDevice)
            {
                case "Light Source":
                    if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE)) return;
                    break;
                case "Engine Gen 2":
                    if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)) return;
                    break;
                case "Cameralink ADC":
                    if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC)) return;
                    break;
                case "DAQ":
                    if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ)) return;
                    break;
                default:
                    return;
            }
            // This is reached only after a successful connect to the chosen device, so the reset
            // applies to that device.
            status = AOCT.ResetSystemErrorState();
            if (status != 0)
            {
                DebugLog.WriteToDebugLog(status.ToString());
            }
            // ShowOCTError receives the status even when it is 0.
            ShowOCTError(status);

            // Status is re-read while the chosen device is still active, before the earlier
            // connection is restored.
            UserGetStatus(false, true);//read latest status

            AOCT.ConnectToOCTDevice(oldDeviceIndex);
        }

        /// <summary>
        /// Connects to whatever ConnectToErrorsSystem selects, reads and draws its error status,
        /// then restores the saved connection.
        /// </summary>
        private void UserReadErrorStates()
        {
            int oldDeviceIndex = AOCT.GetLastConnectedDeviceIndex();//start with latest
            ConnectToErrorsSystem();
            GetSystemErrorStatus();
            DrawSystemErrorStatus();
            AOCT.ConnectToOCTDevice(oldDeviceIndex);
        }
		
		private void comboBoxErrorDevice_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Only visibility changes here. The error group box shows for the two engine entries
            // and hides for the ADC and DAQ, and unknown text leaves it unchanged. No device
            // connection is made.
            if (UpdatingControls) return;
            if (comboBoxErrorDevice.SelectedItem == null) return;
            String SelectedDevice;
            SelectedDevice = comboBoxErrorDevice.SelectedItem.ToString();
            switch (SelectedDevice)
            {
                case "Light Source":
                    groupBoxSystemErrors.Visible =  true;
                    break;
                case "Engine Gen 2":
                    groupBoxSystemErrors.Visible =  true;
                    break;
                case "Cameralink ADC":
                    groupBoxSystemErrors.Visible =  false;
                    break;
                case "DAQ":
                    groupBoxSystemErrors.Visible =  false;
                    break;
                default:
                    break;
            }
		}

        /// <summary>
        /// The Gen2 and first-generation read and reset buttons call the same routines. The device
        /// is chosen by the dropdown or by ConnectToErrorsSystem, not by which button was clicked.
        /// </summary>
        private void buttonGen2ReadErrorStates_Click(object sender, EventArgs e)
        {
            UserReadErrorStates();
        }

        private void buttonGen2ResetErrorStates_Click(object sender, EventArgs e)
        {
            UserResetErrorStates();
        }

        private void buttonReadErrorStates_Click(object sender, EventArgs e)
        {
            UserReadErrorStates();
        }



        #endregion //OCT Engine Controls tab

        //--------------------------------------------------------------------------//
        #region connection tab

		private void buttonScanForUSBDevices_Click(object sender, EventArgs e)
		{
            // The device count is zeroed, the tree redrawn and the engine list cleared before
            // ManualScanForUSBDevices runs, so stale entries are removed first.
            DeviceTreeViewData.devices = 0;
            DrawDeviceTree();
            listViewEngineDevices.Items.Clear();
            AOCT.ManualScanForUSBDevices();
		}
        #endregion // connection tab

        //--------------------------------------------------------------------------//
        #region Clock Calibration

        private void textClockDelay_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends the typed text as the clock delay, then selects all of the text so the
            // next typing replaces it.
            if (e.KeyCode == Keys.Return)
            {
                UserSetClockDelay(textClockDelay.Text);
                textClockDelay.SelectionStart = 0;
                textClockDelay.SelectionLength = textClockDelay.Text.Length;
            }
        }

        private void textClockDelay_KeyUp(object sender, KeyEventArgs e)
        {
            UInt32 Value = 0;
            // Up and Down step the delay by one within 0 to 254 inclusive, and each new value is
            // sent at once. For example, 10 with Up becomes 11 and 11 is sent, while 254 with Up
            // or 0 with Down does nothing. Text that is not an integer is ignored.
            if (e.KeyCode == Keys.Up && Utilities.IsInteger(textClockDelay.Text))
            {
                Value = Convert.ToUInt32(textClockDelay.Text);
                if (Value < 254)
                {
                    Value++;
                    textClockDelay.Text = Value.ToString();
                    UserSetClockDelay(Value.ToString());
                    textClockDelay.SelectionStart = 0;
                    textClockDelay.SelectionLength = textClockDelay.Text.Length;
                }
            }
            if (e.KeyCode == Keys.Down  && Utilities.IsInteger(textClockDelay.Text))
            {
                Value = Convert.ToUInt32(textClockDelay.Text);
                if (Value > 0 )
                {
                    Value--;
                    textClockDelay.Text = Value.ToString();
                    UserSetClockDelay(Value.ToString());
                    textClockDelay.SelectionStart = 0;
                    textClockDelay.SelectionLength = textClockDelay.Text.Length;
                }
            }
        }

        #endregion //Clock Calibration 

        //--------------------------------------------------------------------------//
        #region Named Data
        private void buttonReadNamedDataEntry_Click(object sender, EventArgs e)
        {
            UserReadNamedDataEntry();
        }

        private void buttonSaveNamedDataEntry_Click(object sender, EventArgs e)
        {
            UserSetNamedData();
        }	

        private void buttonClearNamedDataEntry_Click(object sender, EventArgs e)
        {
            UInt32                                      status;

            // Each named data action reconnects through ConnectToNamedDataSystem first. With no
            // device found, the editing boxes are disabled and nothing else happens.
            if (ConnectToNamedDataSystem() == OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                EnableNamedDataPanel(false);
                return;
            }
            if (!Utilities.IsInteger(textBoxNamedDataIndex.Text))
            {
                Utilities.ShowError("Index is not an Integer", DebugLog);
                return;
            }
            // There is no range check on the index here; a non-zero status from the clear is shown
            // as its error string.
            int EntryNumber = Convert.ToInt32(textBoxNamedDataIndex.Text);
            
            // Set position EntryNumber as Type NamedData_Uninitialized
            status = AOCT.ClearNamedDataEntry(EntryNumber);
            if (status != 0)
            {
                Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
            }
            // The table is refreshed even when the clear failed, so the grid reflects whatever the
            // device now holds.
            UserRefreshNamedData();
        }

        private void buttonRefreshNamedData_Click(object sender, EventArgs e)
        {
            UserRefreshNamedData();
        }

        private void buttonClearAllNamedData_Click(object sender, EventArgs e)
        {
            UInt32                   status;

            OCT_DEVICE_TYPES connectedto = ConnectToNamedDataSystem();
            
            // The editing boxes are emptied before the connection result is checked, so they are
            // cleared even when no device is found.
            ClearNamedDataPanel();
            if (connectedto == OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                EnableNamedDataPanel(false);
                return;
            }

            // Clears every entry in one call instead of looping over the indexes.
            status = AOCT.ClearAllNamedData();
            if (status != 0)
            {
                Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
            }
            UserRefreshNamedData();
        }

        /// <summary>
        /// Changes only the four editing controls; the grid itself keeps its state.
        /// </summary>
        private void EnableNamedDataPanel(bool enable)
        {
            Utilities.SetControlEnableFromGUIThread(textBoxNamedDataIndex, enable);
            Utilities.SetControlEnableFromGUIThread(textBoxNamedDataName, enable);
            Utilities.SetControlEnableFromGUIThread(textBoxNamedDataValue, enable);
            Utilities.SetControlEnableFromGUIThread(comboBoxNamedDataType, enable);
        }
        
        /// <summary>
        /// Empties the index, name and value boxes; the type combo box keeps its selection.
        /// </summary>
        private void ClearNamedDataPanel()
        {
            Utilities.SetControlTextFromGUIThread(textBoxNamedDataIndex,"");

            Utilities.SetControlTextFromGUIThread(textBoxNamedDataName,"");

            Utilities.SetControlTextFromGUIThread(textBoxNamedDataValue,"");
        }
       

        /// <summary>
        /// Reads one entry in two steps: a first read gives its type, then the typed overload for
        /// that type fetches the value and name. The combo box indexes 0 to 3 follow the order
        /// Uninitialized, Boolean, Integer, Float, the same order the grid row handler uses.
        /// </summary>
        private void UserReadNamedDataEntry()
        {
            UInt32                                      status;
            ValvoVan.NamedDataTypeEnum           type = NamedDataTypeEnum.NamedData_Bool;
            bool                                        Bool = false;
            Int32                                       Int = 0;
            Single                                      Float = 0;
            UInt32                                      rawval = 0;
            String                                      Name="";
            int                                         EntryNumber;
            OCT_DEVICE_TYPES connectedto = ConnectToNamedDataSystem();
            if (connectedto == OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                EnableNamedDataPanel(false);

                return;
            }
            // CHECK FOR VALLID INPUTS
            if (!Utilities.IsInteger(textBoxNamedDataIndex.Text))
            {
                Utilities.ShowError("Index is not an Integer", DebugLog);
                return;
            }
            
            EntryNumber = Convert.ToInt32(textBoxNamedDataIndex.Text);
               
            // GET DATA TYPE
            status = AOCT.GetNamedData(EntryNumber, ref type, ref rawval, ref Name);
            // A failed first read returns before any box changes, so the panel still shows the
            // previous entry.
            if (status != 0)
            {
                Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
                return;
            }
            // A type outside the four known values matches no case; the name and value boxes keep
            // their old contents, while the index box is still rewritten below.
            switch (type)
            {
                // Uninitialized entries have no value, so the value and name boxes are blanked
                // without a second read.
                case NamedDataTypeEnum.NamedData_Uninitialized:
                    comboBoxNamedDataType.SelectedIndex = 0;
                    textBoxNamedDataValue.Text = "";
                    textBoxNamedDataName.Text = "";
                    break;
                case NamedDataTypeEnum.NamedData_Bool:
                    comboBoxNamedDataType.SelectedIndex = 1;
                    status = AOCT.GetNamedData(EntryNumber, ref Bool, ref Name);
                    if (status != 0)
                    {
                        Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
                        return;
                    }
                    // Bool.ToString gives "True" or "False", which UserSetNamedData accepts back
                    // because it compares lower-cased text.
                    textBoxNamedDataValue.Text = Bool.ToString();
                    textBoxNamedDataName.Text = Name; 
                    break;
                case NamedDataTypeEnum.NamedData_Int:
                    comboBoxNamedDataType.SelectedIndex = 2;
                    status = AOCT.GetNamedData(EntryNumber, ref Int, ref Name);
                    if (status != 0)
                    {
                        Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
                        return;
                    }
                    textBoxNamedDataValue.Text = Int.ToString();
                    textBoxNamedDataName.Text = Name; 
                    break;
                case NamedDataTypeEnum.NamedData_Float:
                    comboBoxNamedDataType.SelectedIndex = 3;
                    status = AOCT.GetNamedData(EntryNumber, ref Float, ref Name);
                    if (status != 0)
                    {
                        Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
                        return;
                    }
                    // Float.ToString and the Convert.ToSingle in UserSetNamedData both use the
                    // current culture, so they agree on the decimal separator.
                    textBoxNamedDataValue.Text = Float.ToString();
                    textBoxNamedDataName.Text = Name;
                    break;
            }
            // Rewriting the index box normalises its text; for example, "007", if accepted by
            // IsInteger, converts to 7 and is shown as "7".
            textBoxNamedDataIndex.Text = EntryNumber.ToString();
        }

        /// <summary>
        /// Writes the entry at the typed index using the type chosen in the combo box. The value
        /// text is validated for that type first, and a bad value shows an error and returns before
        /// any write. After a write attempt, the index becomes the remembered grid row and the
        /// whole table is re-read.
        /// </summary>
        private void UserSetNamedData()
        {
            bool                                        Bool;
            Int32                                       Int;
            Single                                      Float;
            UInt32                                      status;
            OCT_DEVICE_TYPES connectedto = ConnectToNamedDataSystem();

            if (connectedto == OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                EnableNamedDataPanel(false);
                return;
            }
            // CHECK FOR VALLID INPUTS
            if (!Utilities.IsInteger(textBoxNamedDataIndex.Text))
            {
                Utilities.ShowError("Index is not an Integer", DebugLog);
                return;
            }
            int EntryNumber = Convert.ToInt32(textBoxNamedDataIndex.Text);

            // The cast gives null when nothing is selected. A null or unknown type matches no
            // case, so nothing is written, but the row is still remembered and the table
            // refreshed.
            String Type = (string)comboBoxNamedDataType.SelectedItem;
            switch (Type)
            {
                case "Uninitialized":
                    // Set position EntryNumber as Type NamedData_Uninitialized
                    status = AOCT.ClearNamedDataEntry(EntryNumber);
                    if (status != 0)
                    { 
                        Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
                    }
                    break;
                case "Boolean":
                    // The text is compared after ToLower, so "True", "TRUE" and "true" all give
                    // true. Anything else, including text with surrounding spaces, is rejected.
                    if (textBoxNamedDataValue.Text.ToLower() == "true")
                    {
                        Bool = true; 
                    }
                    else
                        if (textBoxNamedDataValue.Text.ToLower() == "false")
                        {
                            Bool = false;
                        }
                        else
                        {
                            Utilities.ShowError("For boolean type, value must be either 'true' or 'false'", DebugLog);
                            return;
                        }
                    status = AOCT.SetNamedData(EntryNumber, Bool, textBoxNamedDataName.Text);
                    if (status != 0)
                    {
                        Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
                    }
                    break;
                case "Integer":
                    // Integer text must pass IsInteger before it is converted to Int32.
                    if (!Utilities.IsInteger(textBoxNamedDataValue.Text))
                    {
                        Utilities.ShowError("For integer type, value must be an integer", DebugLog);
                        return;
                    }
                    Int = Convert.ToInt32(textBoxNamedDataValue.Text);
                    status = AOCT.SetNamedData(EntryNumber, Int, textBoxNamedDataName.Text);
                    if (status != 0)
                    {
                        Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
                    }
                    break;
                case "Float":
                    // Float text must pass IsSingle before Convert.ToSingle runs.
                    if (!Utilities.IsSingle(textBoxNamedDataValue.Text))
                    {
                        Utilities.ShowError("For float type, value must be a float", DebugLog);
                        return;
                    }
                    Float = Convert.ToSingle(textBoxNamedDataValue.Text);
                    status = AOCT.SetNamedData(EntryNumber, Float, textBoxNamedDataName.Text);
                    if (status != 0)
                    {
                        Utilities.ShowError(AOCT.GetErrorString(status), DebugLog);
                    }
                    break;
            }
            // Remembering the index makes the refreshed grid select the row just written. For
            // example, saving entry 5 leaves row 5 selected when the table has at least six rows,
            // or the last row otherwise.
            LastSelectedNamedDataRow = EntryNumber;
            UserRefreshNamedData();
        }

        /// <summary>
        /// RefreshNamedData reads from whatever device is active; this wrapper connects to the
        /// named data device first.
        /// </summary>
        private void UserRefreshNamedData()
        {
            OCT_DEVICE_TYPES connectedto = ConnectToNamedDataSystem();
            if (connectedto == OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                EnableNamedDataPanel(false);                
                return;
            }
            RefreshNamedData();
        }

        public void RefreshNamedData()
        {
            UInt32 status;
            List<ValvoVan.ValvoVan.OneNamedDataClass> AllNamedData = new List<ValvoVan.ValvoVan.OneNamedDataClass>();
           
            // On 55 the editing boxes are disabled and the grid and display list keep their old
            // contents. Status 0 and 33 both rebuild the list, and any other code goes to
            // ShowOCTError.
            status = AOCT.GetAllNamedData(ref AllNamedData);
            if (status == 55) // connected device lost. . consisten with disconnecting and reconnecting just the engine
            {
                EnableNamedDataPanel(false);
                return;
            }
            if (status == 0 || status == 33)  //error 33 is found name data values as zero length,  actual data could be there . . .must be an engine issue, since it should return 0
            {
                NamedDataDisplayList.Clear();  //used for storing the DataGridView information

                // Row numbers are list positions, so an entry's index equals its position in the
                // list returned by GetAllNamedData; for example, the third item becomes row 2.
                for (int ctr = 0; ctr < AllNamedData.Count; ctr++)
                {
                    OneNamedDataDisplayClass NDD = new OneNamedDataDisplayClass();
                    NDD.index = ctr;
                    NDD.DataType = GetNamedDataTypeString(AllNamedData[ctr]);
                    NDD.DataValue = GetValueString(AllNamedData[ctr]);
                    NDD.DataName = AllNamedData[ctr].Name;
                    NamedDataDisplayList.Add(NDD);
                }
                // A negative remembered row, which UpdateNamedDataGrid sets when the grid was
                // empty, becomes 0 here, so the first row is selected after the rebuild.
                if (LastSelectedNamedDataRow < 0)
                {
                    LastSelectedNamedDataRow = 0;
                    UpdataNamedDataBoxesFromIndex(LastSelectedNamedDataRow);
                }
                UpdateNamedDataGrid();
            }
            else
            {
                ShowOCTError(status);
            }
        }

        /// <summary>
        /// Rebuilds the columns, then the rows from NamedDataDisplayList, reselects
        /// LastSelectedNamedDataRow and fills the editing boxes from the selected row.
        /// RefreshNamedData must fill the list before this runs.
        /// </summary>
        public void UpdateNamedDataGrid()
        {
            // Build grid headers
            UpdateNamedDataGridHeaders();

            bool SelectedCellFlag = false;
            // Add data
            dgNamedData.Rows.Clear();
            for (int ctr = 0; ctr < NamedDataDisplayList.Count; ctr++)
            {
                // Rows are added one at a time, and cells are filled by column index (0 type, 1
                // value, 2 name), matching the column order set in UpdateNamedDataGridHeaders. The
                // row header shows the entry index.
                dgNamedData.Rows.Add();
                dgNamedData.Rows[ctr].HeaderCell.Value = ctr.ToString();

                dgNamedData[0, ctr].Value = NamedDataDisplayList[ctr].DataType;
                dgNamedData[1, ctr].Value = NamedDataDisplayList[ctr].DataValue;
                dgNamedData[2, ctr].Value = NamedDataDisplayList[ctr].DataName;
                if (ctr == LastSelectedNamedDataRow)
                {
                    dgNamedData.Rows[ctr].Selected = true;
                    SelectedCellFlag = true;
                }
                else
                {
                    dgNamedData.Rows[ctr].Selected = false;
                }
            }
            // When the remembered row was not found, an empty grid sets it to -1. A row past the
            // end moves to the last row; for example, a remembered 9 with 4 rows selects row 3.
            // Otherwise, for a negative value with rows present, it moves to row 0.
            if (!SelectedCellFlag)
            {
                if (dgNamedData.Rows.Count == 0)
                {
                    LastSelectedNamedDataRow = -1;
                }
                else if (LastSelectedNamedDataRow >= dgNamedData.Rows.Count)
                {
                    LastSelectedNamedDataRow = dgNamedData.Rows.Count - 1;//last
                    dgNamedData.Rows[LastSelectedNamedDataRow].Selected = true;
                }
                else
                {
                    LastSelectedNamedDataRow = 0;//first
                    dgNamedData.Rows[LastSelectedNamedDataRow].Selected = true;
                }
            }
            // With -1 the box update does nothing, so the editing boxes keep their previous text.
            UpdataNamedDataBoxesFromIndex(LastSelectedNamedDataRow);
        }

        public void UpdateNamedDataGridHeaders()
        {
            dgNamedData.Columns.Clear();

            // Get the size of the form
            int FormWidth = dgNamedData.Width;
            // The name column gets what is left after 210 pixels, which is 20 more than the two
            // fixed columns' 90 plus 100, and after the 60 pixel row header, with a floor of 50.
            // For example, a grid 500 wide gives 500 - 270 = 230, and one 300 wide gives 50.
            int nameWidth = FormWidth - (210 + 60);
            if (nameWidth < 50)
            {
                nameWidth = 50;
            }

            dgNamedData.RowHeadersWidth = 60;
            
            dgNamedData.Columns.Clear();
            dgNamedData.Columns.Add("Data Type", "Data Type");
            // All three columns are read-only, so edits go only through the editing boxes.
            dgNamedData.Columns[0].ReadOnly = true;
            dgNamedData.Columns[0].Width = 90;
            dgNamedData.Columns[0].HeaderText = "Data Type";

            dgNamedData.Columns.Add("Value", "Value");
            dgNamedData.Columns[1].ReadOnly = true;
            dgNamedData.Columns[1].Width = 100;
            dgNamedData.Columns[1].HeaderText = "Value";

            dgNamedData.Columns.Add("Name", "Name");
            dgNamedData.Columns[2].ReadOnly = true;
            dgNamedData.Columns[2].Width = nameWidth;
            dgNamedData.Columns[2].HeaderText = "Name";
        }

        /// <summary>
        /// Decodes the raw UInt32 value according to DataType using the Utilities conversions.
        /// Uninitialized and unknown types give an empty string. Bool text is "True" or "False",
        /// which is copied into the value box on row selection and accepted case-insensitively on
        /// save.
        /// </summary>
        private string GetValueString(ValvoVan.ValvoVan.OneNamedDataClass OneNamedData)
        {
            switch (OneNamedData.DataType)
            {
                case NamedDataTypeEnum.NamedData_Uninitialized:
                    return "";
                case NamedDataTypeEnum.NamedData_Bool:
                    if (Utilities.U32ToBool(OneNamedData.Value))
                        return "True";
                    else
                        return "False";
                case NamedDataTypeEnum.NamedData_Int:
                    Int32 i = Utilities.U32ToInt(OneNamedData.Value);
                    return i.ToString();
                case NamedDataTypeEnum.NamedData_Float:
                    Single f = Utilities.U32ToSingle(OneNamedData.Value);
                    return f.ToString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// These four strings are what UpdataNamedDataBoxesFromIndex matches, lower-cased, to set
        /// the combo index, and what UserSetNamedData compares with the combo box item text, so all
        /// three places must stay in step.
        /// </summary>
        private string GetNamedDataTypeString(ValvoVan.ValvoVan.OneNamedDataClass OneNamedData)
        {
            switch (OneNamedData.DataType)
            {
                case NamedDataTypeEnum.NamedData_Uninitialized:
                    return "Uninitialized";
                case NamedDataTypeEnum.NamedData_Bool:
                    return "Boolean";
                case NamedDataTypeEnum.NamedData_Int:
                    return "Integer";
                case NamedDataTypeEnum.NamedData_Float:
                    return "Float";
                default:
                    return "";
            }
        }

        private void comboBoxNamedDataSystemSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatingControls) return;
            OCT_DEVICE_TYPES DeviceType = ConnectToNamedDataSystem(); ;
            // Only an OCT_ENGINE or OCT_DAQ result triggers a refresh; a Gen2 engine, an ADC or no
            // device leaves the grid as it was. UserRefreshNamedData connects again before
            // reading.
            switch (DeviceType)
            {
                case OCT_DEVICE_TYPES.OCT_ENGINE:
                    UserRefreshNamedData();
                    break;
                case OCT_DEVICE_TYPES.OCT_DAQ:
                    UserRefreshNamedData();
                    break;
            }
        }

        private void dgNamedData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a column header gives RowIndex -1, which UpdataNamedDataBoxesFromIndex
            // ignores.
            int Index = e.RowIndex;
            UpdataNamedDataBoxesFromIndex(Index);
        }

        private void dgNamedData_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowEnter also fires when the current row changes by keyboard, so the boxes follow
            // keyboard navigation as well as clicks.
            int Index = e.RowIndex;
            UpdataNamedDataBoxesFromIndex(Index);
        }

        private void UpdataNamedDataBoxesFromIndex(int Index)
        {
            // The bounds check makes -1 and indexes past the grid harmless. Value and name cells
            // are cast to string, and a null cell leaves its box empty. LastSelectedNamedDataRow
            // is updated only when the type cell holds a value.
            if (Index >= 0 && dgNamedData.Rows.Count > Index)
            {
                textBoxNamedDataIndex.Text = Index.ToString();
                textBoxNamedDataValue.Text = (string)dgNamedData[1, Index].Value;
                textBoxNamedDataName.Text = (string)dgNamedData[2, Index].Value;
                if (dgNamedData[0, Index].Value != null)
                {
                    // Matches the lower-cased type text from GetNamedDataTypeString; the empty
                    // string of an unknown type matches no case and leaves the combo box
                    // unchanged.
                    switch (dgNamedData[0, Index].Value.ToString().ToLower())
                    {
                        case "uninitialized":
                            comboBoxNamedDataType.SelectedIndex = 0;
                            break;
                        case "boolean":
                            comboBoxNamedDataType.SelectedIndex = 1;
                            break;
                        case "integer":
                            comboBoxNamedDataType.SelectedIndex = 2;
                            break;
                        case "float":
                            comboBoxNamedDataType.SelectedIndex = 3;
                            break;
                    }
                    LastSelectedNamedDataRow = Index;
                }
            }
        }
        #endregion  //named data 

        #region USB events
        private void buttonReadUSBEvents_Click(object sender, EventArgs e)
        {
            uint[]      errors = new uint[0];
            uint        TotalErrors = 0;
            int         index = 0;
            uint        status;

            status = AOCT.GetBootErrors(ref errors, ref TotalErrors);
            // A failed read shows the code with its error string and leaves the text box
            // unchanged.
            if (status != 0)
            {
                Utilities.ShowError("Error:  " + status.ToString() + "  " + AOCT.GetErrorString(status),DebugLog);
                return;
            }
            
            System.Text.StringBuilder message= new System.Text.StringBuilder();
            if (TotalErrors==0)
            {
                message.AppendLine("No Errors During Boot");  
            }
            else
            {
                // The loop runs to the smaller of the reported total and the array length; for
                // example, TotalErrors 5 with a 3-element array lists 3 lines.
                for (index=0;index<Math.Min(TotalErrors,errors.Length);index++)
                {
                    message.AppendLine(errors[index].ToString() + "  " + AOCT.GetErrorString(errors[index]));
                }
            }
            // Each line is the numeric code, two spaces, then the error string for that code.
            textBoxUSBEvents.Text = message.ToString();
        }
        #endregion

        #region Gen2 DAC Controls

        /// <summary>
        /// Pads s to 40 characters and appends u32 in decimal, which gives column-aligned label and
        /// value text. For example, GS("Gain", 12) is "Gain", 36 spaces, then "12". A label longer
        /// than 40 characters is not shortened.
        /// </summary>
        private string GS(string s, uint u32)
        {
            return s.PadRight(40) + u32.ToString();
        }

        #endregion //Gen2 DAC Controls

        #region Gen2 DAC Tab

        private void buttonOCTGen2SetDACRegister_Click(object sender, EventArgs e)
        {
        }
        
        private void buttonOCTGen2ReadDACRegister_Click(object sender, EventArgs e)
        {
            UserReadGen2DACRegisters();
        }

        /// <summary>
        /// Reads register numbers and values from a Gen2 engine into two arrays and lists them.
        /// Failure to connect, or a non-zero status, is written into the list as a row rather than
        /// shown in a message box.
        /// </summary>
        private void UserReadGen2DACRegisters()
        {
            UInt32                      status;
            uint[]                      DACNumbers      = new uint[0];
            uint[]                      DACRegisters    = new uint[0];   

            if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
			{	
				listViewG2DACRegisters.Items.Clear();
				status = AOCT.ReadEngineDACRegisters(ref DACNumbers, ref DACRegisters);
				if (status != 0)
				{
                    Utilities.AddToListView(status.ToString(), "", "", listViewG2DACRegisters);
				}
				else
				{
					// Only pairs present in both arrays are listed, each with a running row number
					// and both columns in lower-case hex. For example, 3 numbers and 4 values give
					// 3 rows, and 255 shows as "ff".
					for (int ctr=0; ctr<Math.Min(DACNumbers.Length,DACRegisters.Length); ctr++)
					{
                        Utilities.AddToListView(ctr.ToString(), DACNumbers[ctr].ToString("x"), DACRegisters[ctr].ToString("x"), listViewG2DACRegisters);
					}
				}
			}
			else
			{
                Utilities.AddToListView("No G2", "device", "found", listViewG2DACRegisters);
			}
        }

		/// <summary>
		/// Loads a user-chosen file into LocalDACRegisterSetupTable, the table also used by the
		/// display, save and send routines. Nothing is sent to the device here.
		/// </summary>
		private void UserReadGen2DACSetupFromFile()
		{
			UInt32                      status;
			System.Windows.Forms.OpenFileDialog FileToRead = new System.Windows.Forms.OpenFileDialog();
			
			FileToRead.Filter = "DAC setup files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			// FilterIndex is 1-based, so the CSV filter is selected by default.
			FileToRead.FilterIndex = 1;
			
			if (FileToRead.ShowDialog() == DialogResult.OK)
			{
				// On failure the status is added as a row to the setup list without clearing the
				// earlier rows.
				status = AOCT.ReadGen2DACSetupFile(FileToRead.FileName, ref LocalDACRegisterSetupTable);
				if (status != 0)
				{
                    Utilities.AddToListView(status.ToString(), "", "", listViewG2DACSetup);
				}
				else
				{
                    DisplayGen2DACSetupFile();
				}
			}
		}
		
		private void UserSaveGen2DACSetupToFile()
		{
			System.Windows.Forms.SaveFileDialog FileToWrite = new System.Windows.Forms.SaveFileDialog();
			
			FileToWrite.Filter = "DAC setup files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			FileToWrite.FilterIndex = 1;
			
			if (FileToWrite.ShowDialog() == DialogResult.OK)
			{
				// Writes the in-memory table as it stands, whichever way it was last filled.
				AOCT.WriteGen2DACSetupFile(FileToWrite.FileName, LocalDACRegisterSetupTable);
			}
		}	

		/// <summary>
		/// Sends the in-memory table to a Gen2 engine. If no Gen2 engine connects, the message row
		/// goes to the register list, not the setup list.
		/// </summary>
		private void UserSendGen2DACSetupToSystem()
		{
			UInt32                      status;
			if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
			{	
				status = AOCT.SendDACRegisterSetupTable(ref LocalDACRegisterSetupTable);
				if (status!=0)
				{
					ShowOCTError(status);
					return;
				} 
			}
			else
			{
                Utilities.AddToListView("No G2", "device", "found", listViewG2DACRegisters);
			}
		}

		private void UserEraseGen2DACSetupFromSystem()
		{
			UInt32 status;
			if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
			{	
				// The erase is done by replacing the in-memory table with a newly constructed one
				// and sending that; the device table is then read back.
				LocalDACRegisterSetupTable = new ValvoVan.ValvoVan.DACRegisterSetupTableClass();
				status = AOCT.SendDACRegisterSetupTable(ref LocalDACRegisterSetupTable);
				if (status != 0)
				{
					ShowOCTError(status);
				} 
			}
			else
			{
                Utilities.AddToListView("No G2", "device", "found", listViewG2DACRegisters);
			}
			// The read-back runs even when the connect failed, which repeats the connect attempt
			// and adds another "No G2" row.
			UserReadGen2DACSetupFileFromSystem();
		}
		
		private void UserReadGen2DACSetupFileFromSystem()
		{
			if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
			{	
                UInt32 status;
				listViewG2DACSetup.Items.Clear();
				// A successful read replaces LocalDACRegisterSetupTable, so later saves or sends
				// use the device's table.
				status = AOCT.GetDACRegisterSetupTable(ref LocalDACRegisterSetupTable);
				if (status != 0)
				{
					Utilities.AddToListView(status.ToString(), "", "", listViewG2DACSetup);              
				}
				else
				{
					DisplayGen2DACSetupFile();
				}
			}
			else
			{
                Utilities.AddToListView("No G2", "device", "found", listViewG2DACRegisters);
			}
		}
		
		private void DisplayGen2DACSetupFile()
		{
			listViewG2DACSetup.Items.Clear();
			// Shows TableSize rows, each with the DAC and register in decimal and the value in
			// hex; for example, a value of 4096 shows as "1000".
			for (int ctr=0; ctr<LocalDACRegisterSetupTable.TableSize; ctr++)
            {
                Utilities.AddToListView(LocalDACRegisterSetupTable.WhichDAC[ctr].ToString(), LocalDACRegisterSetupTable.Register[ctr].ToString(), LocalDACRegisterSetupTable.Value[ctr].ToString("x"), listViewG2DACSetup);
            }
        }

        private void buttonOCTGen2SetDACRegister_Click_1(object sender, EventArgs e)
        {
            // The last argument is 1 here and 0 in the filter DAC handler, which is the only
            // difference between the two buttons. Both re-read all registers afterwards so the
            // list shows the result.
            UserSetGen2DACRegister(textBoxGen2DACRegisterNumber.Text, textBoxGen2DACRegisterValue.Text, checkBoxGen2DACRegisterHex.Checked, 1);
            UserReadGen2DACRegisters();
        }

        private void buttonOCTGen2SetFilterDACRegister_Click(object sender, EventArgs e)
        {
            UserSetGen2DACRegister(textBoxGen2DACRegisterNumber.Text, textBoxGen2DACRegisterValue.Text, checkBoxGen2DACRegisterHex.Checked, 0); 
            UserReadGen2DACRegisters();
        }

        private void buttonOCTGen2SaveDACRegisterFile_Click(object sender, EventArgs e)
        {
            UserSaveGen2DACSetupToFile();
        }
#endregion // Gen2 DAC Tab
        #endregion //User functions
    }
}
