/*
 * Builds and manages the device-facing parts of the main form: the device tree, the device list
 * views and the device-selection combo boxes, plus the connect buttons, clipboard and file export
 * of low-speed AD and TEC data, tab resizing, FPGA button handlers and shutdown. UpdateDeviceLists
 * connects to each device by index in the library and reads it live, while DrawOnlyDeviceLists
 * rebuilds the same views from the library's cached device records. The index written into each
 * list row's first column is what the connect buttons later parse back to reconnect.
 * UpdatingControls, the UIData fields and the connection flags are form state shared with the rest
 * of Form1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoVan;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Text.RegularExpressions;

namespace OCTHost
{
    public partial class Form1 : Form
    {
        #region Device lists and controls

        /// <summary>
        /// Connects to every device the library reports, in index order, and fills the tree, list
        /// views and combo boxes from live reads. Returns false as soon as a connect, status read,
        /// connection-type read or instance lock fails. The devices before that point stay listed,
        /// the rest are skipped and NeedToUpdateDeviceList is left unchanged. Returns true, and
        /// sets that flag, only when every device was processed.
        /// </summary>
        internal bool UpdateDeviceLists()
        {
            Int32 DevicesFound = 0;
            Int32 x = 0;
            UInt32 ret;
            UInt32 Destination = 0;
            string temp = "";

            // All four connection flags are cleared up front, so after a refresh none of them is
            // set until a connect handler or other code sets it again.
            OCTDAQConnected = false;
            OCTEngineConnected = false;
            OCTADCConnected = false;
            OCTGen2Connected = false;

            // The clear runs through the GUI-thread helper, so this method can be called off the
            // UI thread; the combo-box additions below go through the same kind of helper.
            Utilities.RunFunctionFromGUIThread(comboBoxConsoleDevice, new Action(ClearComboBoxAndListViews));
            DevicesFound = AOCT.GetNumberOfOCTDevicesPresent();
            // The tree's device count is restarted here so AddDeviceToTreeView rebuilds it from
            // the first device.
            DeviceTreeViewData.devices = 0;
            for (x = 0; x < DevicesFound; x++)
            {
                if (AOCT.ConnectToOCTDevice(x))
                {
                    // The UIData fields read below (serial number, system type, status array,
                    // firmware) are not set in this method; they are read after these calls, for
                    // the device connected on the line above.
                    UserGetSerialNum(false);
                    ret = UserGetSystemType(false);
                    ret = UserGetSystemStatus();
                    // Only the status call's result is checked; a nonzero code is logged with the
                    // short tag " C " and ends the whole refresh.
                    if (ret != 0) DebugLog.WriteToDebugLog(" C " + ret.ToString());
                    if (ret != 0) return false;
                    GetFirmwareVersion(false);
                    // StatusArray[0] is passed to GetTimeStringFromMS to build the uptime text
                    // shown in the tree and engine list.
                    UIData.UptimeString = GetTimeStringFromMS(UIData.StatusArray[0]);
                    // Fills ConnectionType and port in UIData and the local Destination by
                    // reference; Destination is used only for the tree entry.
                    ret = AOCT.GetConnectionType(ref UIData.ConnectionType, ref Destination, ref UIData.port);
                    if (ret != 0) DebugLog.WriteToDebugLog(" E " + ret.ToString());
                    if (ret != 0) return false;
                    // Only CAMERALINK_USB connections show the port; a port of "COM3" gives
                    // "CAMERALINK_USB (COM3)", and other types show just the enum name.
                    if (UIData.ConnectionType == CONNECTION_TYPE.CAMERALINK_USB) UIData.ConnectionTypeString = UIData.ConnectionType.ToString()+" (" + UIData.port + ")";
                    else UIData.ConnectionTypeString = UIData.ConnectionType.ToString();
                    // Every device goes into the tree and the board-config list whatever its type;
                    // the switch below adds the type-specific entries.
                    AddDeviceToTreeView(UIData.SystemTypeString, UIData.Firmware, UIData.SerialNumber, UIData.ConnectionType, UIData.UptimeString, Destination, UIData.BoardVersionString);
                    AddLineToListView(listViewBoardConfigDevices, UIData.SystemTypeString, UIData.Firmware, UIData.SerialNumber);
                    // The tree is redrawn after each device is added, not once at the end.
                    DrawDeviceTree();
                    // Sources and Gen 2 engines go to the engine list and Cameralink boards go to
                    // their own list. DAQ boards get no list row, and unknown types get only the
                    // tree and board-config entries.
                    switch (UIData.SystemType)
                    {
                        case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE:
                            // The first column is the device index x as text;
                            // buttonConnectToEngineDevice_Click turns it back into an index with
                            // Convert.ToInt32.
                            AddLineToListView(listViewEngineDevices, (x).ToString(), UIData.SystemTypeString, UIData.SerialNumber, UIData.UptimeString, UIData.Firmware, UIData.ConnectionTypeString);
                            temp = "Light Source";
                            // The duplicate check looks only at comboBoxConsoleDevice, which
                            // receives the name in the same block. Two devices of one type
                            // therefore add the name to each combo box just once.
                            if (!IsItemInComboBox(comboBoxConsoleDevice, temp))
                            {
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxConsoleDevice, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxErrorDevice, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxSystemSettingsSystemSelect, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxNamedDataSystemSelect, temp);
                            }
                            break;

                        case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2:
                            AddLineToListView(listViewEngineDevices, (x).ToString(), UIData.SystemTypeString, UIData.SerialNumber, UIData.UptimeString, UIData.Firmware, UIData.ConnectionTypeString);
                            temp = "Engine Gen 2";
                            if (!IsItemInComboBox(comboBoxConsoleDevice, temp))
                            {
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxConsoleDevice, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxErrorDevice, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxSystemSettingsSystemSelect, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxNamedDataSystemSelect, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxFPGARegistersSystemSelect, temp);
                            }
                            break;

                        case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_CAMERALINK:
                            AddLineToListView(listViewCameralinkDevices, (x).ToString(), UIData.SystemTypeString, UIData.SerialNumber, UIData.UptimeString, UIData.Firmware);
                            temp = "Cameralink ADC";
                            if (!IsItemInComboBox(comboBoxConsoleDevice, temp))
                            {
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxConsoleDevice, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxErrorDevice, temp);
                                // The firmware-download combo gets two entries for a Cameralink
                                // board, one per downloadable part, instead of the plain device
                                // name.
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, "Cameralink ADC Firmware");
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, "Cameralink FPGA");
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxSystemSettingsSystemSelect, temp);
                            }
                            break;

                        case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ:
                            temp = "DAQ";
                            if (!IsItemInComboBox(comboBoxConsoleDevice, temp))
                            {
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxConsoleDevice, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxErrorDevice, temp);
                                // As for Cameralink, the DAQ gets two firmware-download entries.
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, "DAQ");
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, "DAQ FPGA");
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxSystemSettingsSystemSelect, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxNamedDataSystemSelect, temp);
                                Utilities.AddComboBoxItemFromGUIThread(comboBoxFPGARegistersSystemSelect, temp);
                            }
                            break;
                    }

                    // Every combo is reset to its first item after each device, so with several
                    // devices the selection ends on whichever name was added first.
                    UpdatingControls = true;
                    SetComboBoxToFirstItem(comboBoxConsoleDevice);
                    SetComboBoxToFirstItem(comboBoxErrorDevice);
                    SetComboBoxToFirstItem(comboBoxSystemSettingsSystemSelect);
                    SetComboBoxToFirstItem(comboBoxNamedDataSystemSelect);
                    SetComboBoxToFirstItem(comboBoxFPGARegistersSystemSelect);
                    SetComboBoxToFirstItem(comboBoxFirmwareDownloadSystemSelect);
                    // The firmware-download variable is set from the combo first, because the two
                    // calls after it use FirmwareDownloadSystem.
                    SetFirmwareDownloadSystemVariableFromComboBox();
                    UpdateFirmareDownloadFirmwareVersion(false);
                    DrawControlsForFirmwareDownload(FirmwareDownloadSystem);

                    UpdatingControls = false;

                    // The serial number, part number, wavelength and k-clock reads are bracketed
                    // by HostSetAsOnlyOneInstanceRunning(true) and (false). If taking it fails,
                    // the refresh stops with false.
                    if (!HostSetAsOnlyOneInstanceRunning(true))
                        return false;
                    GetSerialNumber(false);
                    GetPartNumber(false);
                    GetWavelengthAtSweepTrigger();
                    GetWavelengthAtEndTrigger();
                    GetKClockFSR();
                    // The draw calls run after the (false) call, so only the device reads are
                    // inside the bracket.
                    HostSetAsOnlyOneInstanceRunning(false);
                    DrawSerialNumber();
                    DrawPartNumber();
                    DrawWavelengthAtSweepTrigger();
                    DrawWavelengthAtEndTrigger();
                    DrawKClockFSR();
                }
                else
                    return false;

            }
            // Selecting the first row only when one exists avoids indexing an empty Items
            // collection.
            if (listViewBoardConfigDevices.Items.Count != 0)
                listViewBoardConfigDevices.Items[0].Selected = true;

            // A Gen 2 unit in firmware-download mode gets its own combo entry. Index 0 is then
            // selected, which is the new entry only if the combo held nothing before.
            if (AOCT.CheckForGen2USBDFU())
            {
                Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, "OCT Gen2 In Firmware Download Mode");
                if (comboBoxFirmwareDownloadSystemSelect.Items.Count > 0)
                {
                    Utilities.SetComboBoxIndexGUIThread(comboBoxFirmwareDownloadSystemSelect, 0);
                }
            }
            NeedToUpdateDeviceList = true;
            return true;
        }


        /// <summary>
        /// Guards against empty combo boxes, where index 0 does not exist; a non-empty box is moved
        /// to its first item through the GUI-thread helper.
        /// </summary>
        private void SetComboBoxToFirstItem(ComboBox cb)
        {
            if (cb.Items.Count > 0)
            {
                Utilities.SetComboBoxIndexGUIThread(cb, 0);
            }
        }
        /// <summary>
        /// Rebuilds the same lists from the library's cached ConnectedDevices without talking to
        /// any device. Uptime stays blank and Destination stays 0 because those values need a live
        /// connection.
        /// </summary>
        internal bool DrawOnlyDeviceLists()
        {
            // Mirrors UpdateDeviceLists but reads only AOCT.ConnectedDevices[x]. It does not reset
            // the connection flags, refresh the firmware-download controls, check for a Gen 2 in
            // download mode or set NeedToUpdateDeviceList.
            String SerialNum = "";
            string DeviceName;
            String FirmwareVersion = "";
            String SystemTypeString = "";
            String BoardString = "";
            CONNECTION_TYPE ConnectionType = 0;
            Int32 DevicesFound = 0;
            Int32 x = 0;
            UInt32 Destination = 0;
            string UptimeString = "";
            UInt32 DeviceType;
            UInt32 BoardType;
            string ConnectionTypeString;
            string portname;

            Utilities.RunFunctionFromGUIThread(comboBoxConsoleDevice, new Action(ClearComboBoxAndListViews));
            DevicesFound = AOCT.GetNumberOfOCTDevicesPresent();
            DeviceTreeViewData.devices = 0;
            for (x = 0; x < DevicesFound; x++)
            {
                // Each device's serial, type, board type, firmware and connection type come from
                // the cached record at index x, so that array must hold at least DevicesFound
                // entries.
                SerialNum = AOCT.ConnectedDevices[x].DeviceSerialNum;
                DeviceType = AOCT.ConnectedDevices[x].DeviceType;
                BoardType = AOCT.ConnectedDevices[x].BoardType;
                SystemTypeString = AOCT.GetSystemTypeString(DeviceType);
                BoardString = AOCT.GetBoardVersionString(BoardType);
                FirmwareVersion = AOCT.ConnectedDevices[x].DeviceFirmwareVersion;
                ConnectionType = AOCT.ConnectedDevices[x].ConnectionType;
                UptimeString = "";
                // Runs of whitespace in the cached firmware text collapse to single spaces, so
                // "1.2\r\n  B" is shown as "1.2 B".
                FirmwareVersion = Regex.Replace(FirmwareVersion, @"\s+", " ");
                // With no serial port object the port text is empty, so a CAMERALINK_USB entry
                // shows as "CAMERALINK_USB ()".
                if (AOCT.ConnectedDevices[x].SP != null)
                    portname = AOCT.ConnectedDevices[x].SP.PortName;
                else
                    portname = "";
                if (ConnectionType == CONNECTION_TYPE.CAMERALINK_USB) ConnectionTypeString = ConnectionType.ToString()+" (" + portname + ")";
                else ConnectionTypeString = ConnectionType.ToString();
                AddDeviceToTreeView(SystemTypeString, FirmwareVersion, SerialNum, ConnectionType, UptimeString, Destination, BoardString);
                AddLineToListView(listViewBoardConfigDevices, SystemTypeString, FirmwareVersion, SerialNum);
                DrawDeviceTree();
                // Same routing as UpdateDeviceLists: engine list for sources and Gen 2, Cameralink
                // list for Cameralink, combo boxes only for DAQ.
                switch (DeviceType)
                {
                    case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE:
                        // The index x in the first column is what the connect buttons parse, so
                        // rows drawn from the cache can still be connected to.
                        AddLineToListView(listViewEngineDevices, (x).ToString(), SystemTypeString, SerialNum, UptimeString, FirmwareVersion, ConnectionTypeString);
                        DeviceName = "Light Source";
                        if (!IsItemInComboBox(comboBoxConsoleDevice, DeviceName))
                        {
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxConsoleDevice, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxErrorDevice, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxSystemSettingsSystemSelect, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxNamedDataSystemSelect, DeviceName);
                        }
                        break;
                    case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2:
                        AddLineToListView(listViewEngineDevices, (x).ToString(), SystemTypeString, SerialNum, UptimeString, FirmwareVersion, ConnectionTypeString);
                        DeviceName = "Engine Gen 2";
                        if (!IsItemInComboBox(comboBoxConsoleDevice, DeviceName))
                        {
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxConsoleDevice, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxErrorDevice, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxSystemSettingsSystemSelect, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxNamedDataSystemSelect, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxFPGARegistersSystemSelect, DeviceName);
                        }
                        break;
                    case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_CAMERALINK:
                        AddLineToListView(listViewCameralinkDevices, (x).ToString(), SystemTypeString, SerialNum, UptimeString, FirmwareVersion);
                        DeviceName = "Cameralink ADC";
                        if (!IsItemInComboBox(comboBoxConsoleDevice, DeviceName))
                        {
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxConsoleDevice, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxErrorDevice, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, "Cameralink ADC Firmware");
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, "Cameralink FPGA");
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxSystemSettingsSystemSelect, DeviceName);
                        }
                        break;
                    case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ:
                        DeviceName = "DAQ";
                        if (!IsItemInComboBox(comboBoxConsoleDevice, DeviceName))
                        {
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxConsoleDevice, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxErrorDevice, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, "DAQ");
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxFirmwareDownloadSystemSelect, "DAQ FPGA");
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxSystemSettingsSystemSelect, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxNamedDataSystemSelect, DeviceName);
                            Utilities.AddComboBoxItemFromGUIThread(comboBoxFPGARegistersSystemSelect, DeviceName);
                        }
                        break;
                }

                // as in UpdateDeviceLists: the selection-changed handlers leave the devices alone
                UpdatingControls = true;
                SetComboBoxToFirstItem(comboBoxConsoleDevice);
                SetComboBoxToFirstItem(comboBoxErrorDevice);
                SetComboBoxToFirstItem(comboBoxFirmwareDownloadSystemSelect);
                SetComboBoxToFirstItem(comboBoxSystemSettingsSystemSelect);
                SetComboBoxToFirstItem(comboBoxNamedDataSystemSelect);
                SetComboBoxToFirstItem(comboBoxFPGARegistersSystemSelect);
                UpdatingControls = false;

            }
            // Same guard as in UpdateDeviceLists: the first row is selected only when the list is
            // not empty.
            if (listViewBoardConfigDevices.Items.Count != 0)
                listViewBoardConfigDevices.Items[0].Selected = true;

            return true;
        }
        private void buttonUpdateList_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// A list row's first column holds the device index in the library. Type 40 marks the
        /// engine as connected and type 43 marks Gen 2. Other types set neither flag but still
        /// enable the controls.
        /// </summary>
        private void buttonConnectToEngineDevice_Click(System.Object sender, System.EventArgs e)
        {
            UInt32 SystemType = 0;
            string SystemTypeString = "";
            String BoardVersionString = "";

            // Every selected row is connected in turn, so if several are selected the last one
            // processed decides EngineDeviceNum and the state shown.
            if (listViewEngineDevices.SelectedItems.Count != 0)
            {
                foreach (ListViewItem Item in listViewEngineDevices.SelectedItems)
                {
                    if (Item.Selected)
                    {
                        // The row text is the library index written by the list builders; text
                        // that is not a number would make Convert.ToInt32 throw.
                        EngineDeviceNum = Convert.ToInt32(Item.Text);
                        AOCT.ConnectToOCTDevice(EngineDeviceNum);
                        // The system type is read back from the connected device and not taken
                        // from the row, and UIData.OCTEngineBoardType is filled by reference.
                        AOCT.GetSystemTypeAndBoardVersion(ref SystemType, ref UIData.OCTEngineBoardType, ref SystemTypeString, ref BoardVersionString);
                        // The flags are only ever set to true here, so a flag set by an earlier
                        // connect stays set.
                        if (SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE)
                            OCTEngineConnected = true;
                        if (SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2)
                            OCTGen2Connected = true;
                        // the engine list holds engines only: ShowOCTConnectStatus shows the chosen one
                        UIData.ConnectedDevice = SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2 ? OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2 : OCT_DEVICE_TYPES.OCT_ENGINE;
                        // ConnectedDeviceIndex matches EngineDeviceNum, the library index just
                        // connected.
                        UIData.ConnectedDeviceIndex = EngineDeviceNum;
                        EnableControls();
                        ShowOCTConnectStatus();
                    }
                }
            }
        }

        private void buttonConnectToCameralinkDevice_Click(System.Object sender, System.EventArgs e)
        {
            if (listViewCameralinkDevices.SelectedItems.Count != 0)
            {
                foreach (ListViewItem Item in listViewCameralinkDevices.SelectedItems)
                {
                    if (Item.Selected)
                    {
                        // Like the engine handler, it parses the row's library index and connects.
                        // It sets no connection flag and leaves UIData.ConnectedDevice as it was.
                        CameralinkDeviceNum = Convert.ToInt32(Item.Text);
                        AOCT.ConnectToOCTDevice(CameralinkDeviceNum);
                        EnableControls();
                        ShowOCTConnectStatus();
                    }
                }
            }
        }
        private void panel2_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void buttonUSBInfo_Click(System.Object sender, System.EventArgs e)
        {
            // The true argument is passed straight through to UserGetUSBInfo.
            UserGetUSBInfo(true);
        }
        #endregion
        #region Tab general
        private void buttonCopyADToClipboard_Click(System.Object sender, System.EventArgs e)
        {

            CopyLowSpeedADToClipboard();

        }

        /// <summary>
        /// Builds one tab-separated line per channel: name, raw value in decimal, raw value in
        /// upper-case hex, scaled value, ending in CRLF. A raw 255 gives "255\tFF". No channels
        /// gives an empty string.
        /// </summary>
        private string CreateLowSpeedADDataString()
        {
            string data = "";

            foreach (OneLowSpeedADData chan in UIData.LowSpeedADData)
            {
                data = data + chan.FieldName + "\t" + chan.RawVal + "\t" + chan.RawVal.ToString("X") + "\t" + chan.ScaledVal + "\r\n";
            }
            return data;
        }

        /// <summary>
        /// Clipboard.SetText throws on an empty string, so with no channels read the clipboard is
        /// left as it is.
        /// </summary>
        private void CopyLowSpeedADToClipboard()
        {
            // The Count check runs before the string is built, so an empty clipboard text never
            // reaches SetText.
            if (UIData.LowSpeedADData.Count > 0)
                Clipboard.SetText(CreateLowSpeedADDataString());
        }

        private void BottonCopyTECStatusToClipboard_Click(System.Object sender, System.EventArgs e)
        {
            // Only TEC channel 1 is copied from this button.
            CopyTECStatusToClipboard(TECChannelType.LASER_TEC_TEC1);
        }

        private void button4_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The channel enum is cast to an index into UIData.TECStatus. The output is eight labelled
        /// summary lines, a column header, then one Time/Temp/State row per data point.
        /// </summary>
        private string CreateTECDataString(TECChannelType Channel)
        {
            Int32 x;
            string data = "";
            data = data + "State\t" + UIData.TECStatus[(Int32)Channel].LaserTECState + "\r\n";
            data = data + "Counts In Range\t" + UIData.TECStatus[(Int32)Channel].CountsInRange.ToString() + "\r\n";
            data = data + "Counts Warming Up\t" + UIData.TECStatus[(Int32)Channel].CountsWarmingUp.ToString() + "\r\n";
            data = data + "Counts Out Of Range\t" + UIData.TECStatus[(Int32)Channel].CountsOutOfRange.ToString() + "\r\n";
            data = data + "TEC Error\t" + UIData.TECStatus[(Int32)Channel].TECError.ToString() + "\r\n";
            data = data + "TEC Error String\t" + UIData.TECStatus[(Int32)Channel].TECErrorString + "\r\n";
            data = data + "TEC Temp\t" + UIData.TECStatus[(Int32)Channel].TECTemp.ToString() + "\r\n";
            data = data + "Number Data Points\t" + UIData.TECStatus[(Int32)Channel].DataPoints.ToString() + "\r\n";
            data += "\nTime\tTemp\tState\n";
            // DataPoints is cast to Int32 and sets the row count, so TECTimes, TECTemps and
            // TECStates must each hold at least that many entries.
            for (x = 0; x < (Int32)UIData.TECStatus[(Int32)Channel].DataPoints; x++)
            {
                data = data + UIData.TECStatus[(Int32)Channel].TECTimes[x].ToString() + "\t" + UIData.TECStatus[(Int32)Channel].TECTemps[x].ToString() + "\t" + UIData.TECStatus[(Int32)Channel].TECStates[x].ToString() + "\r\n";
            }
            return data;
        }

        private void CopyTECStatusToClipboard(TECChannelType Channel)
        {
            // The summary lines are always present, so the text passed here is never empty.
            Clipboard.SetText(CreateTECDataString(Channel));
        }
        #endregion
        #region DAC
        private void ButtonLoadDAC_Click_1(System.Object sender, System.EventArgs e)
        {
            UserLoadDAC();
        }
        #endregion
        #region Size for each Tab
        private void Form1_Resize(System.Object sender, System.EventArgs e)
        {
            ResizeMe();
        }

        /// <summary>
        /// Runs every tab's sizing routine on each form resize. SizeFPGATab is not in this list; it
        /// runs from tabFPGA_Paint.
        /// </summary>
        private void ResizeMe()
        {
            SizeDACTab();
            SizeScanSettingsTab();
            SizeTECStatusTab();
            SizeFPGARegsTab();
            SizeLifetimeTestTab();
            SizeControlTab();
            SizeFPGADataTab();
            SizeNamedDataTab();
            SizeGen2DACTab();
        }

        private void SizeControlTab()
        {
            // Keeps the About button 40 pixels in from the tab's right and bottom edges.
            buttonAbout.Left = TabDeviceControl.Width - buttonAbout.Width - 40;
            buttonAbout.Top = TabDeviceControl.Height - buttonAbout.Height - 40;
        }
        private void SizeGen2DACTab()
        {
            groupBox19.Height = tabGen2Setup.Height - 40;
            groupBox13.Height = tabGen2Setup.Height - 40;
            // Both Gen 2 list views take their height from groupBox19 minus 190, so they match
            // even though groupBox13 is sized separately.
            listViewG2DACRegisters.Height = groupBox19.Height - 190;
            listViewG2DACSetup.Height = groupBox19.Height - 190;
        }
        private void SizeDACTab()
        {
            groupBoxDACFromFile.Height = TabDACTables.Height - 40;
            groupBoxDACFromOCT.Height = TabDACTables.Height - 40;
            // Each DAC list is 225 pixels shorter than its group box, which is 40 shorter than the
            // tab.
            ListViewDACFile.Height = groupBoxDACFromFile.Height - 225;
            ListViewDACUnit.Height = groupBoxDACFromOCT.Height - 225;
        }

        private void SizeScanSettingsTab()
        {
            dGScanSettingsBool.Height = TabScanSettings.Height - 25;
            // The float grid takes the space left after the int grid's own height, and the int
            // grid is moved to sit 15 pixels below it. With a tab of 500 and an int grid of 100:
            // bool 475, float 375, int top 390. The float height must be set before the int top is
            // computed.
            dGScanSettingsFloat.Height = TabScanSettings.Height - 25 - dGScanSettingsInt.Height;
            dGScanSettingsInt.Top = dGScanSettingsFloat.Height + 15;
        }
        private void SizeTECStatusTab()
        {
            // Status lists are fixed at 135 pixels. The history lists start at 175 and fill the
            // group box less 190, so a 600 tab gives a group of 580 and a history height of 390.
            listViewTEC1Status.Height = 135;
            listViewTEC2Status.Height = listViewTEC1Status.Height;

            groupBoxTEC1.Height = tabTECStatus.Height - 20;
            listViewTEC1History.Height = groupBoxTEC1.Height - listViewTEC1Status.Height - 55;
            listViewTEC1History.Top = listViewTEC1Status.Height + 40;
            listViewTEC2History.Top = listViewTEC1History.Top;

            groupBoxTEC2.Height = groupBoxTEC1.Height;
            listViewTEC2History.Height = listViewTEC1History.Height;
        }
        private void SizeFPGADataTab()
        {
            groupBoxDataFromFPGA.Height = tabFPGAData.Height - 58;
            groupBoxDataToFPGA.Height = groupBoxDataFromFPGA.Height;
            listViewDAQData.Height = groupBoxDataFromFPGA.Height - 150;
            // Subtracting the difference in tops makes the download list end at the same bottom as
            // the DAQ list. A DAQ list at top 20 with height 300 and a download list at top 80
            // gives 240, and both end at 320.
            listViewDAQDownloadData.Height = listViewDAQData.Height - (listViewDAQDownloadData.Top - listViewDAQData.Top);
        }

        private void SizeNamedDataTab()
        {
            // The grid leaves 400 pixels beside it.
            dgNamedData.Width = tabNamedData.Width - 400;
            dgNamedData.Height = tabNamedData.Height - 35;
            // Only a three-column grid gets its last column resized: grid width minus 270, at
            // least 50. A 900 tab gives a grid of 500 and a column of 230; a 600 tab would give
            // -70, raised to 50.
            if (dgNamedData.Columns.Count == 3)
            {
                int temp = dgNamedData.Width - 270;
                if (temp < 50)
                    temp = 50;
                dgNamedData.Columns[2].Width = temp;
            }
        }

        private void SizeLifetimeTestTab()
        {
            textBoxLifetimeTestEvents.Height = tabLifetimeTesting.Height - (groupBox8.Height) - 40;
            textBoxLifetimeTestEvents.Width = tabLifetimeTesting.Width - 20;
            // SetTextBoxLines is called after the text box gets its new size.
            LifetimeTest.SetTextBoxLines();
        }

        private void SizeFPGARegsTab()
        {
            groupBox2.Height = tabDAQFPGARegisters.Height - 35;
            listViewDAQFPGARegisters.Height = tabDAQFPGARegisters.Height - 98;
        }


        /// <summary>
        /// These paint handlers resize their tab on each repaint as well as on form resize.
        /// </summary>
        private void TabDACTables_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SizeDACTab();
        }
        private void tabTECStatus_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SizeTECStatusTab();
        }

        private void TabScanSettings_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SizeScanSettingsTab();
        }
        private void SizeFPGATab()
        {
            groupBoxDACFromOCT.Height = tabCameralinkFPGA.Height - 292;
            pictureBoxFPGAImage.Height = tabCameralinkFPGA.Height - 261;
        }

        #endregion
        #region Files
        /// <summary>
        /// Asks for a file and writes Data to it. A cancelled dialog writes nothing. Only creating
        /// the StreamWriter is inside the try; a failure there shows a message and returns.
        /// </summary>
        internal void WriteTextToFile(string Data)
        {
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            SaveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            SaveFileDialog1.FilterIndex = 1;
            if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                StreamWriter sw;
                try
                {
                    sw = new StreamWriter(SaveFileDialog1.FileName);
                }
                catch
                {
                    MessageBox.Show("Error writing to file: " + SaveFileDialog1.FileName, Application.ProductName);
                    return;
                }
                sw.Write(Data);
                sw.Close();
            }
        }

        #region "FPGA Data"

        #endregion

        #region "Low Speed AD"
        private void buttonSaveTECDataToFile_Click(System.Object sender, System.EventArgs e)
        {
            // Saves channel 1 in the same format as the clipboard copy.
            string data = CreateTECDataString(TECChannelType.LASER_TEC_TEC1);
            WriteTextToFile(data);
        }

        private void buttonSaveLowSpeedADToFile_Click(System.Object sender, System.EventArgs e)
        {
            string data = CreateLowSpeedADDataString();
            WriteTextToFile(data);
        }

        /// <summary>
        /// Toggles continuous saving of low-speed AD data. When it is off, a file is chosen, the
        /// flag and button caption are switched, and the file is created or overwritten with a
        /// header row. When it is on, the click only clears the flag and restores the caption,
        /// leaving the file as it is.
        /// </summary>
        private void buttonSaveContinuousToFile_Click(System.Object sender, System.EventArgs e)
        {
            StreamWriter sw;
            string data = "";

            if (ContinuousSaveLowSpeedAD == false)
            {
                SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                SaveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                SaveFileDialog1.FilterIndex = 1;
                if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ContinuousSaveLowSpeedADFileName = SaveFileDialog1.FileName;
                    buttonSaveContinuousToFile.Text = "Stop Continuous Save to File...";
                    ContinuousSaveLowSpeedAD = true;
                }
                // Reached when the dialog was cancelled: the flag is still false, so nothing is
                // created.
                if (!ContinuousSaveLowSpeedAD)
                    return;
                try
                {
                    sw = new StreamWriter(ContinuousSaveLowSpeedADFileName);
                }
                catch
                {
                    MessageBox.Show("Error writing to file: " + ContinuousSaveLowSpeedADFileName, Application.ProductName);
                    return;
                }
                // Header is "Time" then each channel name, each followed by a tab; channels A and
                // B give "Time\tA\tB\t\r\n". Only this header row is written here.
                data = "Time\t";
                foreach (OneLowSpeedADData chan in UIData.LowSpeedADData)
                {
                    data = data + chan.FieldName + "\t";
                }
                data += "\r\n";
                sw.Write(data);
                sw.Close();
            }
            else
            {
                ContinuousSaveLowSpeedAD = false;
                buttonSaveContinuousToFile.Text = "Save Continuous to File...";
            }
        }
        #endregion
        #endregion
        #region FPGA setings
        private void timer2_Tick(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Sends the FPGA settings, then reads the ADC registers back and redraws them. Unlike the
        /// register buttons below, it does not call ConnectToDeviceType first.
        /// </summary>
        private void button9_Click(System.Object sender, System.EventArgs e)
        {
            UserSendFPGASettings();
            UserReadFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC, true);
            DrawFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC);
        }

        private void buttonRequestFPGASettings_Click(System.Object sender, System.EventArgs e)
        {
            UserGetFPGASettings(true);
        }

        private void buttonLoadFPGASettings_Click(System.Object sender, System.EventArgs e)
        {
            UserLoadFPGASettings();
        }

        private void buttonSaveFPGASettings_Click(System.Object sender, System.EventArgs e)
        {
            UserSaveFPGASettings();
        }

        private void buttonGetFPGAImage_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void buttonJustProgramFPGA_Click(System.Object sender, System.EventArgs e)
        {
            UInt32 ret;
            // A nonzero result is logged, and ShowOCTError gets the result whether or not it is
            // zero.
            ret = AOCT.JustProgramFPGA();
            if (ret != 0) DebugLog.WriteToDebugLog(ret.ToString());
            ShowOCTError(ret);
        }
        private void tabFPGA_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SizeFPGATab();
        }
        #endregion

        #region "FPGA REGISTERS"
        private void buttonGetFPGARegisters_Click(System.Object sender, System.EventArgs e)
        {
            // Each register action first connects to the ADC by type and does nothing if that
            // fails.
            if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC)) return;
            UserReadFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC, true);
            DrawFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC);
        }

        private void button7_Click(System.Object sender, System.EventArgs e)
        {
            // The register and value are passed as raw text box strings, so any parsing happens in
            // UserSetFPGARegister.
            UserSetFPGARegister(OCT_DEVICE_TYPES.OCT_ADC, textBoxFPGARegister.Text, textBoxFPGAValue.Text, false);
            DrawFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC);
        }

        private void FPGAADCRun_Click(System.Object sender, System.EventArgs e)
        {
            if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC)) return;
            UserFPGAADCEnable(true);
            UserReadFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC, true);
            DrawFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC);
        }

        private void FPGAADCPowerOff_Click(System.Object sender, System.EventArgs e)
        {
            if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC)) return;
            // Powering off re-reads the registers but does not redraw them, unlike the run button.
            UserFPGAADCEnable(false);
            UserReadFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC, true);
        }

        private void buttonSendFPGANoWrite_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void buttonFPGAAquire_Click(System.Object sender, System.EventArgs e)
        {
            // The && stops ConnectToDeviceType from being called when OCTADCConnected is false.
            // That flag is cleared by UpdateDeviceLists and set nowhere in this file.
            if (OCTADCConnected && ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC))
            {
                UserFPGAADCEnable(true);
                UserReadFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC, true);
                DrawFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC);
                UserGetStatus(true, true);
            }
        }

        private void buttonFPGAStandby_Click(System.Object sender, System.EventArgs e)
        {
            if (OCTADCConnected && ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC))
            {
                UserFPGAADCEnable(false);
                UserReadFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC, true);
                UserGetStatus(true, true);
            }
        }
        private void buttonPollADsOn_Click(System.Object sender, System.EventArgs e)
        {
            // Polling is switched in the library, then a status read refreshes the display.
            AOCT.SetLowSpeedADPolling(true);
            UserGetStatus(true, true);
        }
        private void buttonReadLowSpeedADPolling_Click(System.Object sender, System.EventArgs e)
        {
            UserGetStatus(true, true);
        }
        private void buttonPollADsOff_Click(System.Object sender, System.EventArgs e)
        {
            AOCT.SetLowSpeedADPolling(false);
            UserGetStatus(true, true);
        }
        #endregion

        #region "Main Form"
        private void groupBox1_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void Form1_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        private void Form1_FormClosing(System.Object sender, FormClosingEventArgs e)
        {
            // Flags are cleared and Closing is set before anything waits, so code that checks them
            // sees the shutdown first.
            OCTADCConnected = false;
            OCTEngineConnected = false;
            OCTDAQConnected = false;
            OCTGen2Connected = false;
            Closing = true;
            // When continuous status checking is running, it is switched off and the thread sleeps
            // 300 ms before shutdown continues.
            if (ContinuousCheckStatus == true)
            {
                ContinuousCheckStatus = false;
                Thread.Sleep(300);
            }
            DebugLog.WriteToDebugLog("Closing Start");
            
            // The selected tab's Tag goes through Convert.ToInt32, so a null Tag stores 0 and
            // non-numeric Tag text would throw.
            Utilities.WriteRegistryKeyInt("LastTab", Convert.ToInt32(tabControl1.TabPages[tabControl1.SelectedIndex].Tag));
            HostClosingForm.Show();
            StatusMonitor.Closing = true;
            // Each Join waits at most 200 ms and shutdown continues even if the thread is still
            // running. Both threads are told to close before ShutdownOCTControl runs.
            StatusMonitorThread.Join(200);
            LifetimeTest.Closing = true;
            LifetimeTestThread.Join(200);
            // DoEvents processes pending messages, including those for the closing form just
            // shown, before the library is shut down.
            Application.DoEvents();
            AOCT.ShutdownOCTControl();
            backgroundWorker1.Dispose();
            backgroundWorker2.Dispose();
            backgroundWorker3.Dispose();

            DebugLog.WriteToDebugLog("Closing Complete");
        }

        #endregion

        #region "ConsoleMessages"
        private void buttonRefreshConsoleMessages_Click(object sender, EventArgs e)
        {
            UserGetConsoleMessages(true);
        }

        private void buttonClearConsoleMessages_Click(object sender, EventArgs e)
        {
            // Clears the messages in the library and then empties the local text box.
            AOCT.ClearConsoleMessages();
            textBoxConsoleMessages.Text = "";
        }
        #endregion
    }
}
