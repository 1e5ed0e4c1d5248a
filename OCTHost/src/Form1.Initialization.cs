/*
 * Sets up the main window and links it to attached OCT hardware. DisableAllControls returns the
 * window to a no-device state, while Form1_Load, InitListViews and the combo-box initializers fill
 * in labels, defaults, columns and item lists. ConnectToFirstDevices walks the devices AOCT
 * reports, reads each one's system type, records the first device number of each type and calls
 * ConnectToDeviceType. The firmware helpers store what they read in the shared UIData, which
 * DrawFirmwareVersion then shows. AOCT event handlers restart device discovery on
 * backgroundWorker2, or move toolStripProgressBar1 during downloads. Two registry helpers save and
 * restore the engineering-mode flag and the lifetime test options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ValvoVan;

namespace OCTHost
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Disables or hides the device-facing groups and buttons, clears status text, VDL motor
		/// labels and gen-2 voltage readouts, and makes the motor indicator panels transparent.
		/// Nothing here turns anything back on, so other code must re-enable each group once a
		/// device is connected.
		/// </summary>
		public void DisableAllControls()
		{
			groupBoxOCTEngineControls.Enabled = false;
			
			// The ADC group is hidden rather than disabled, so it stays out of view until
			// something sets Visible back to true.
			groupBoxADCControls.Visible = false;
            
            EraseSystemStatus();
			EraseIOTogglePanels();
			groupBoxDACFromOCT.Enabled = false;
            ButtonSendDAC.Enabled = false;
            ButtonSendScanParams.Enabled = false;
            buttonRequestScanParams.Enabled = false;
            groupBoxSerialNum.Enabled = false;
            groupBoxEraseSettings.Enabled = false;
            groupBoxLowSpeedAD.Enabled = false;
            groupBoxPartNumber.Enabled = false;
            groupBoxWriteDA.Enabled = false;
            groupBoxIOToggle.Enabled = false;

            groupBoxRawIO.Enabled = false;

			groupBoxParkFilterAndLaser.Enabled = false;

			buttonResetTEC.Enabled = false;
			buttonResetTEC2.Enabled = false;

			groupBoxFirmwareDownload.Enabled = false;

			groupBoxFPGASettings.Enabled = false;
			groupBoxFPGARegisters.Enabled = false;

			groupBoxDataACQMode.Enabled = false;

			groupBoxSetFPGARegister.Enabled = false;

			buttonSendDAQSettings.Enabled = false;
			buttonRequestDAQSettings.Enabled = false;

			groupBoxDAQ5.Enabled = false;
			
			groupBoxDataFromFPGA.Enabled = false;

			groupBoxLaserOnTimer.Enabled = false;
			groupBoxSystemOnTimer.Enabled = false;

			// The bar stays hidden until a packet or FPGA section progress event makes it visible
			// again.
			toolStripProgressBar1.Visible = false;

			comboBoxConfiguration.Enabled = false;
		    comboBoxConfiguration2.Enabled = false;
			buttonSwitchConfig.Enabled = false;
		    buttonSwitchConfig2.Enabled = false;

			SetTEC2Visible(false);

			label2.Text = "";

			
			labelVDLMotorPosition.Text = "";
			labelVDLMotorTarget.Text = "";
			labelVDLMotorSpeed.Text = "";
			labelVDLErrorFromLastHome.Text = "";
			labelVDLLastMoveTime.Text = "";
			panelVDLMotorStatus.BackColor = Color.Transparent;
			labelVDLMotorState.Text = "";
			panelVDLMotorHome.BackColor = Color.Transparent;
			labelVDLMotorHome.Text = "";
			panelVDLMotorLimit.BackColor = Color.Transparent;
			labelVDLMotorLimit.Text = "";

			// The raw IO group was disabled above and is also hidden here, so it is both inert and
			// out of view.
			groupBoxRawIO.Visible = false;

			SetOCTGen2ControlsEnable(false);
			labelFilterVoltage.Text = "";
			labelPullInVoltage.Text = "";
			labelSOAVoltage.Text = "";
			labelPumpVoltage.Text = "";
			labelPointerCurrent.Text = "";
		}

		/// <summary>
		/// Only the item rows of the status and history lists for both TEC channels are removed;
		/// their columns stay.
		/// </summary>
		private void EraseTECStatus()
		{
			listViewTEC1Status.Items.Clear();
			listViewTEC1History.Items.Clear();

			listViewTEC2Status.Items.Clear();
			listViewTEC2History.Items.Clear();
		}

		/// <summary>
		/// Fills version labels, explanatory text, debug and DAQ defaults and park values, then
		/// starts timer1 and sizes the layout.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{

			labelOCTHostVersion.Text = Application.ProductVersion;
			labelOCTControlVersion.Text = AOCT.GetControlVersion();

			EraseAllStatusFields();

			EraseAllFirmwareFields();
			
			labelPark5.Text = GlobalDefines.PARK_FILTER_EXPLANATION;

			label55.Text = "This will erase all settings in NVRAM." + "\r\n" + "(Scan Settings, Serial Number, Part Number, Laser and System On Timers)";
			label71.Text = "This will erase all settings in flash memory (DAC tables)";

			// Default byte count shown in the DAQ read box before the user types one.
			textBoxDAQBytesToRead.Text = "100";

			toolStripStatusLabel1.Text = "";

			textBoxDebugRead1.Text = "";
			textBoxDebugRead2.Text = "";
			textBoxDebugWrite1.Text = "0";
			textBoxDebugWrite2.Text = "0";

			// Gives button5 the initial focus.
			button5.Select();

			LoadFPGARegisterTextBoxes();
			
			// With KeyPreview on, the form sees key events before the focused control does.
			KeyPreview = true;
			
			// The interval is set before the timer is enabled, so the first tick already uses
			// TIMER_1_INTERVAL.
			timer1.Interval = TIMER_1_INTERVAL;
			timer1.Enabled = true;
			
			labelltError1.Text = "";
			labelltError2.Text = "";
			
			labelDACSpeed1.Text = "";

			// Park text boxes show the four values currently held in ControlData.
			textParkFilter.Text = ControlData.FilterVal.ToString();
			textParkLaser.Text = ControlData.LaserVal.ToString();
			textParkFilter2.Text = ControlData.FilterVal2.ToString();
			textParkLaser2.Text = ControlData.LaserVal2.ToString();

			FirmwareDownloadDrawingInit();

			// Runs last, after all label text is in place.
			ResizeMe();
		}

		/// <summary>
		/// Turns EngineeringMode on only when the stored registry string equals the fixed value. It
		/// never sets the flag to false, so a mode that is already on stays on.
		/// </summary>
		public void GetEngineeringModeKey()
		{
			if (Utilities.ReadRegistryKeyString("EngineeringPassword") == "ENGINEERING_PASSWORD_PLACEHOLDER")
			{
				EngineeringMode = true;
			}
		}

		/// <summary>
		/// If the stored object is not a LifetimeTestOptions, the cast throws. The empty catch then
		/// leaves the GUI as it was, and it also drops any exception from
		/// SetLifetimeTestGUIFromOptions.
		/// </summary>
		public void ReadLifetimeTestOptionsFromRegistry()
		{
			LifetimeTestOptions LTOptions = new LifetimeTestOptions();
			// This plain object is only a placeholder for the ref argument. The cast below
			// succeeds only if ReadRegistryObject replaces it with stored options.
			object TestOptionsObject = new object();

			Utilities.ReadRegistryObject("LifetimeTestOptions", ref TestOptionsObject);
			try
			{
				LTOptions = (LifetimeTestOptions)TestOptionsObject;

				SetLifetimeTestGUIFromOptions(LTOptions);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes the fixed string when engineering mode is on and an empty string when it is off,
		/// so the next GetEngineeringModeKey call gives back the same state.
		/// </summary>
		public void SetEngineeringModeKey()
		{
			if (EngineeringMode)
			{
				Utilities.WriteRegistryKeyString("EngineeringPassword", "ENGINEERING_PASSWORD_PLACEHOLDER");
			}
			else
			{
				Utilities.WriteRegistryKeyString("EngineeringPassword", "");
			}
		}


        /// <summary>
        /// Relabels columns 2 to 4, which InitListViews creates, so it must run after InitListViews
        /// or the index lookups throw. Outside engineering mode those headings are blanked but the
        /// columns keep their width.
        /// </summary>
        public void SetListViewLowSpeedADHeaders()
        {
            if (EngineeringMode)
            {
                ListViewLowSpeedAD.Columns[2].Text = "Raw Val";
                ListViewLowSpeedAD.Columns[3].Text = "Raw Hex";
                ListViewLowSpeedAD.Columns[4].Text = "";
            }
            else
            {
                ListViewLowSpeedAD.Columns[2].Text = "";
                ListViewLowSpeedAD.Columns[3].Text = "";
                ListViewLowSpeedAD.Columns[4].Text = "";
            }
        }

		/// <summary>
		/// Adds columns, widths, alignment and selection behaviour to every list view. Columns.Add
		/// appends, so a second call would add a second set of columns.
		/// </summary>
		public void InitListViews()
		{
            ListViewLowSpeedAD.Columns.Add("Signal");
            ListViewLowSpeedAD.Columns.Add("Value");
            ListViewLowSpeedAD.Columns.Add("Raw Val");
            ListViewLowSpeedAD.Columns.Add("Raw Hex");
            ListViewLowSpeedAD.Columns.Add("");

            ListViewLowSpeedAD.Columns[0].Width = 140;
            ListViewLowSpeedAD.Columns[1].Width = 110;
            ListViewLowSpeedAD.Columns[2].Width = 70;
            ListViewLowSpeedAD.Columns[3].Width = 70;
            ListViewLowSpeedAD.Columns[4].Width = 70;

            ListViewLowSpeedAD.Columns[1].TextAlign = HorizontalAlignment.Right;
            ListViewLowSpeedAD.Columns[2].TextAlign = HorizontalAlignment.Right;
            ListViewLowSpeedAD.Columns[3].TextAlign = HorizontalAlignment.Right;
            ListViewLowSpeedAD.Columns[4].TextAlign = HorizontalAlignment.Right;


			listViewErrors.Columns.Add("Error");
			listViewErrors.Columns.Add("Description");

			listViewErrors.Columns[0].Width = 70;
			listViewErrors.Columns[1].Width = 300;


            listViewCameralinkFPGARegisters.Columns.Add("");
			listViewCameralinkFPGARegisters.Columns.Add("Value");
			listViewCameralinkFPGARegisters.Columns.Add("Hex");
			listViewCameralinkFPGARegisters.Columns.Add("");


            listViewCameralinkFPGARegisters.Columns[0].Width = 25;
			listViewCameralinkFPGARegisters.Columns[1].Width = 70;
			listViewCameralinkFPGARegisters.Columns[2].Width = 70;
			listViewCameralinkFPGARegisters.Columns[3].Width = 600;

            listViewDAQFPGARegisters.Columns.Add("");
            listViewDAQFPGARegisters.Columns.Add("Value");
            listViewDAQFPGARegisters.Columns.Add("Hex");
            listViewDAQFPGARegisters.Columns.Add("");


            listViewDAQFPGARegisters.Columns[0].Width = 25;
            listViewDAQFPGARegisters.Columns[1].Width = 70;
            listViewDAQFPGARegisters.Columns[2].Width = 70;
            listViewDAQFPGARegisters.Columns[3].Width = 440;

            listViewErrorList.Columns.Add("");
			listViewErrorList.Columns.Add("Code");
			listViewErrorList.Columns.Add("Error");
			listViewErrorList.Columns.Add("Board");
			listViewErrorList.Columns.Add("Time");
            listViewErrorList.Columns.Add("Data");


			listViewErrorList.Columns[0].Width = 60;
			listViewErrorList.Columns[1].Width = 60;
			listViewErrorList.Columns[2].Width = 270;
			listViewErrorList.Columns[3].Width = 100;
			listViewErrorList.Columns[4].Width = 60;
            listViewErrorList.Columns[4].Width = 60;

			// The DAQ data list has one narrow column and no visible header.
			listViewDAQData.Columns.Add("");
			listViewDAQData.Columns[0].Width = 60;
			listViewDAQData.HeaderStyle = ColumnHeaderStyle.None;

			listViewEngineDevices.Columns.Add("");
            listViewEngineDevices.Columns.Add("Device Type");
            listViewEngineDevices.Columns.Add("Serial Number");
            listViewEngineDevices.Columns.Add("Uptime");
            listViewEngineDevices.Columns.Add("Firmware Version");
			listViewEngineDevices.Columns.Add("Connection");

            listViewEngineDevices.Columns[0].Width = 30;
            listViewEngineDevices.Columns[1].Width = 80;
            listViewEngineDevices.Columns[2].Width = 90;
            listViewEngineDevices.Columns[3].Width = 70;
            listViewEngineDevices.Columns[4].Width = 190;
            listViewEngineDevices.Columns[5].Width = 130;

			listViewEngineDevices.Columns[3].TextAlign = HorizontalAlignment.Right;

			// FullRowSelect highlights the whole row, and HideSelection false keeps the selected
			// device visible after the list loses focus.
			listViewEngineDevices.FullRowSelect = true;
			listViewEngineDevices.HideSelection = false;

			listViewCameralinkDevices.Columns.Add("Device Number");
            listViewCameralinkDevices.Columns.Add("Device Type");
            listViewCameralinkDevices.Columns.Add("Serial Number");
            listViewCameralinkDevices.Columns.Add("Uptime");
			listViewCameralinkDevices.Columns.Add("Firmware Version");
						
            listViewCameralinkDevices.Columns[0].Width = 90;
            listViewCameralinkDevices.Columns[1].Width = 130;
            listViewCameralinkDevices.Columns[2].Width = 110;
            listViewCameralinkDevices.Columns[3].Width = 70;
            listViewCameralinkDevices.Columns[4].Width = 300;

            listViewCameralinkDevices.Columns[3].TextAlign = HorizontalAlignment.Right;

			listViewCameralinkDevices.FullRowSelect = true;
			listViewCameralinkDevices.HideSelection = false;


			listViewBoardConfigList.Columns.Add("Type");
			listViewBoardConfigList.Columns.Add("Version");
			listViewBoardConfigList.Columns.Add("");

			
			listViewBoardConfigList.Columns[0].Width = 100;
			listViewBoardConfigList.Columns[1].Width = 100;
			listViewBoardConfigList.Columns[2].Width = 200;
			
			listViewBoardConfigList.FullRowSelect = true;
			listViewBoardConfigList.HideSelection = false;


            listViewBoardConfigDevices.Columns.Add("Type");
            listViewBoardConfigDevices.Columns.Add("Serial Number");
            listViewBoardConfigDevices.Columns.Add("Firmware");


            listViewBoardConfigDevices.Columns[0].Width = 100;
            listViewBoardConfigDevices.Columns[1].Width = 200;
            listViewBoardConfigDevices.Columns[2].Width = 200;

            listViewBoardConfigDevices.FullRowSelect = true;
            listViewBoardConfigDevices.HideSelection = false;

		}

		/// <summary>
		/// Rebuilds the list only when the requested count differs from the current item count, so
		/// repeated calls with the same count keep the user's selection. At most four entries
		/// exist. For example, Configurations 2 on an empty box gives "Configuration 0" and
		/// "Configuration 1", and 0 or less just empties the box. A count above 4 never equals the
		/// four items it produces, so the box is cleared and refilled on each call.
		/// </summary>
		private void InitConfigurationSelectComboBox(int Configurations, ComboBox cb)
		{
			if (Configurations != cb.Items.Count)
			{
				cb.Items.Clear();
				if (Configurations > 0)
				{
					Utilities.AddComboBoxItemFromGUIThread(cb, "Configuration 0");
				}
				if (Configurations > 1)
				{
					Utilities.AddComboBoxItemFromGUIThread(cb, "Configuration 1");
				}
				if (Configurations > 2)
				{
					Utilities.AddComboBoxItemFromGUIThread(cb, "Configuration 2");
				}
				if (Configurations > 3)
				{
					Utilities.AddComboBoxItemFromGUIThread(cb, "Configuration 3");
				}
			}
		}

        /// <summary>
        /// Both boxes offer configurations 0 to 2. The switch box also has an erase entry at index
        /// 3, and each box starts at index 0.
        /// </summary>
        private void InitFPGASelectComboBox()
        {
            comboBoxSelectFPGAConfigurationToDownload.Items.Clear();
            Utilities.AddComboBoxItemFromGUIThread(comboBoxSelectFPGAConfigurationToDownload, "Configuration 0");
            Utilities.AddComboBoxItemFromGUIThread(comboBoxSelectFPGAConfigurationToDownload, "Configuration 1");
            Utilities.AddComboBoxItemFromGUIThread(comboBoxSelectFPGAConfigurationToDownload, "Configuration 2");

            comboBoxSelectFPGAConfigurationToDownload.SelectedIndex = 0;

            comboBoxFPGAConfigurationSwitch.Items.Clear();
            Utilities.AddComboBoxItemFromGUIThread(comboBoxFPGAConfigurationSwitch, "Configuration 0");
            Utilities.AddComboBoxItemFromGUIThread(comboBoxFPGAConfigurationSwitch, "Configuration 1");
            Utilities.AddComboBoxItemFromGUIThread(comboBoxFPGAConfigurationSwitch, "Configuration 2");
            Utilities.AddComboBoxItemFromGUIThread(comboBoxFPGAConfigurationSwitch, "Erase FPGA (No Program)");

            comboBoxFPGAConfigurationSwitch.SelectedIndex = 0;
        }

		/// <summary>
		/// Item order fixes the index: Uninitialized 0, Boolean 1, Integer 2, Float 3.
		/// </summary>
		private void InitNamedDataTypeComboBox()
		{
			comboBoxNamedDataType.Items.Clear();
			comboBoxNamedDataType.Items.Add("Uninitialized");
			comboBoxNamedDataType.Items.Add("Boolean");
			comboBoxNamedDataType.Items.Add("Integer");
			comboBoxNamedDataType.Items.Add("Float");
		}
		
        /// <summary>
        /// Appends every serial port name the system reports and selects the first. The box is not
        /// cleared first, and with no ports nothing is selected.
        /// </summary>
        private void InitRS232ComboBox()
        {
            string[] ports;
            
            ports = SerialPort.GetPortNames();
            
            foreach (string p in ports)
            {
                Utilities.AddComboBoxItemFromGUIThread(comboBoxRS232Select, p);
            }

            if (ports.Length > 0)
            {
                comboBoxRS232Select.SelectedIndex = 0;
            }

			// UpdatingControls stays true only while the radio buttons are set from
			// ControlData.ScanForRS232Devices.
			UpdatingControls = true;
			if (ControlData.ScanForRS232Devices)
			{
				radioButtonScanForRS232.Checked = true;
			}
			else
			{
				radioButtonNoScanForRS232.Checked = true;
			}
			UpdatingControls = false;
        }

		/// <summary>
		/// Resets all four device numbers and connection flags first, so a type that is not found
		/// this time ends up marked as not connected.
		/// </summary>
		public void ConnectToFirstDevices()
		{
			EngineDeviceNum = DEVICE_NUM_NOT_CONNECTED;
			CameralinkDeviceNum = DEVICE_NUM_NOT_CONNECTED;
			DAQDeviceNum = DEVICE_NUM_NOT_CONNECTED;
			EngineGen2DeviceNum = DEVICE_NUM_NOT_CONNECTED;
	
			OCTEngineConnected = false;
            OCTGen2Connected = false;
            OCTADCConnected = false;
			OCTDAQConnected = false;

			uint OCTResult;
			bool ConnectStatus;

			// The count is read once and discarded, then the code waits two seconds before the
			// loop reads it again.
			AOCT.GetNumberOfOCTDevicesPresent();
			Thread.Sleep(2000);

			int DeviceNumber = 0;

			// The device count is fetched again on every pass, so the loop bound follows any
			// change in the number of devices present.
			while (DeviceNumber < AOCT.GetNumberOfOCTDevicesPresent())
			{
				ConnectStatus = AOCT.ConnectToOCTDevice(DeviceNumber);

				if (!ConnectStatus)
				{
					DebugLog.WriteToDebugLog(" A " + ConnectStatus);
				}

				// A device that fails to connect is only logged and skipped; its number is still
				// incremented below.
				if (ConnectStatus == true)
				{
					OCTResult = AOCT.GetSystemTypeAndBoardVersion(ref UIData.SystemType, ref UIData.OCTEngineBoardType, ref UIData.SystemTypeString, ref UIData.BoardVersionString);

					if (OCTResult != 0)
					{
						// sometimes if uptime is very short the device configuration retrieval fails temporarily. we'll just try once more after a short delay, no error reporting or breakout of loop
						Thread.Sleep(2000);
						OCTResult = AOCT.GetSystemTypeAndBoardVersion(ref UIData.SystemType, ref UIData.OCTEngineBoardType, ref UIData.SystemTypeString, ref UIData.BoardVersionString);
						DebugLog.WriteToDebugLog(" B " + OCTResult);
					}

					// The branch uses whatever UIData.SystemType holds after the one or two
					// lookups, even if both returned an error.
					switch (UIData.SystemType)
					{
						case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE:		// engine
							// Only the first device of each type is recorded. For example, engines
							// at numbers 0 and 2 leave EngineDeviceNum at 0, but
							// ConnectToDeviceType still runs for both.
							if (EngineDeviceNum == DEVICE_NUM_NOT_CONNECTED)
							{
								EngineDeviceNum = DeviceNumber;
								OCTEngineConnected = true;
							}

							ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE);
							break;
						case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_CAMERALINK:		// "camera link image acquisition"
							if (CameralinkDeviceNum == DEVICE_NUM_NOT_CONNECTED)
							{
								CameralinkDeviceNum = DeviceNumber;
								OCTADCConnected = true;
							}

							ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC);
							break;
                        case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ:		// "daq"
                            if (DAQDeviceNum == DEVICE_NUM_NOT_CONNECTED)
                            {
                                DAQDeviceNum = DeviceNumber;
                                OCTDAQConnected = true;
                            }

                            ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ);
                            break;
						case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2:	// "engine gen 2"
							if (EngineGen2DeviceNum == DEVICE_NUM_NOT_CONNECTED)
							{
								EngineGen2DeviceNum = DeviceNumber;
								OCTGen2Connected = true;
							}

							ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
							break;
						// Unrecognised system types are logged with their type string and result,
						// and otherwise ignored.
						default:
							DebugLog.WriteToDebugLog("returned " + UIData.SystemTypeString + "  " + OCTResult);
							break;
					}
				}
				
				DeviceNumber++;
			}
		}

		/// <summary>
		/// Packs the three version parts as part1*10000 + part2*100 + part3, so 2.5.13 becomes
		/// 20513. Any nonzero result from AOCT gives 0. The packing is unambiguous only while the
		/// second and third parts stay below 100.
		/// </summary>
		public uint GetIntFWVersion(bool ShowError)
		{
			uint FirmwareResult;
			uint Version1 = 0;
			uint Version2 = 0;
			uint Version3 = 0;
			FirmwareResult = AOCT.GetNumericalFirmwareVersion(ref Version1, ref Version2, ref Version3);
			// ShowOCTError shows a box only for a nonzero result, so success stays silent.
			if(ShowError)
				ShowOCTError(FirmwareResult);

			if (FirmwareResult != 0)
			{
				DebugLog.WriteToDebugLog(FirmwareResult.ToString());
			}
			uint FwVer = Version3 + Version2 * 100 + Version1 * 10000;
			if (FirmwareResult != 0)
				FwVer = 0;
			return FwVer;
		}

		/// <summary>
		/// Stores the version text in UIData.Firmware for DrawFirmwareVersion, and also returns it.
		/// A null result becomes an empty string.
		/// </summary>
		public string GetFirmwareVersion(bool ShowError)
		{
			uint FirmwareResult;

			FirmwareResult = AOCT.GetFirmwareVersion(ref UIData.Firmware);
			if (ShowError)
				ShowOCTError(FirmwareResult);

			if (FirmwareResult != 0)
			{
				DebugLog.WriteToDebugLog(FirmwareResult.ToString());
			}

			if (UIData.Firmware == null)
			{
				UIData.Firmware = "";
				return "";
			}

			if (UIData.Firmware.Length > 26)
				UIData.Firmware.Insert(26, "\n");

			// Every run of whitespace, including line breaks and tabs, becomes one space, so
			// "v1.2\r\n  build" becomes "v1.2 build".
			UIData.Firmware = Regex.Replace(UIData.Firmware, @"\s+", " ");
			return UIData.Firmware;
		}

		/// <summary>
		/// Picks the label from UIData.ConnectedDevice. DAQ and handpiece devices have no firmware
		/// label, and any other value changes nothing.
		/// </summary>
		public void DrawFirmwareVersion()
		{
            switch (UIData.ConnectedDevice)
            {
                case OCT_DEVICE_TYPES.OCT_ENGINE:
				case OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2:
                    Utilities.SetControlTextFromGUIThread(labelFirmware, UIData.Firmware);
                    break;
                case OCT_DEVICE_TYPES.OCT_ADC:
                    Utilities.SetControlTextFromGUIThread(labelADCFirmware, UIData.Firmware);
                    break;
                case OCT_DEVICE_TYPES.OCT_DAQ:
                case OCT_DEVICE_TYPES.OCT_HANDPIECE:
                    break;
            }
		}

		/// <summary>
		/// The date goes into UIData.FirmwareBuildDate. A failure is only logged, never shown to
		/// the user.
		/// </summary>
		public void GetFirmwareBuildDate()
		{
			uint FirmwareBuildResult;

			FirmwareBuildResult = AOCT.GetFirmwareBuildDate(ref UIData.FirmwareBuildDate);

			if (FirmwareBuildResult != 0)
			{
				DebugLog.WriteToDebugLog(FirmwareBuildResult.ToString());
			}
		}

		private void ButtonSendFilterDAC_Click(object sender, EventArgs e)
		{
			UserSendFilterDAC();
		}

		/// <summary>
		/// DoEvents lets the status strip repaint while a long task runs on the UI thread; it also
		/// lets other queued messages run at this point.
		/// </summary>
		public void SetStatusBarText(string text)
		{
			Utilities.SetToolStripLabelFromGUIThread(statusStrip1, toolStripStatusLabel3, text);
			Application.DoEvents();
		}

		private void ButtonLoadDAC_Click(object sender, EventArgs e)
		{
			UserLoadDAC();
		}

		/// <summary>
		/// Each panel passes its own bitmap, graphics object and FPGA image data, from disk or from
		/// the system, to the shared DrawFPGAImage.
		/// </summary>
		private void FPGADiskImagePanel_Paint(object sender, PaintEventArgs e)
		{
			DrawFPGAImage(FPGADiskImagePanel, bmpDisk, gdisk, UIData.FPGAFromDisk, e);
		}

		private void FPGASystemImagePanel_Paint(object sender, PaintEventArgs e)
		{
			DrawFPGAImage(FPGASystemImagePanel, bmpSystem, gsystem, UIData.FPGAFromSystem, e);
		}

		private void ButtonRequestDAC_Click(object sender, EventArgs e)
		{
			UserRequestDAC(true, true);
		}

		private void ButtonSaveDAC_Click(object sender, EventArgs e)
		{
			UserSaveDAC();
		}

		/// <summary>
		/// Zero shows nothing. Code 55 gets a fixed message instead of the AOCT lookup, and the
		/// code is appended in parentheses, as in "... (55)".
		/// </summary>
		private void ShowOCTError(uint ErrorVal)
		{
			if (ErrorVal != 0)
			{
				string ErrorStr;
				if (ErrorVal == 55)
				{
					ErrorStr = "System does not support this command";
				}
				else
				{
					ErrorStr = AOCT.GetErrorString(ErrorVal);
				}
				MessageBox.Show(ErrorStr + " (" + ErrorVal + ")", Application.ProductName);
			}
		}

		/// <summary>
		/// The two codes are checked separately, so a failed call that also reports a device error
		/// shows two message boxes.
		/// </summary>
		private void ShowCommandError(uint result, uint ErrorReturned)
		{
			if (result != 0)
			{
				MessageBox.Show(AOCT.GetErrorString(result) + " (" + result + ")", Application.ProductName);
			}

			if (ErrorReturned != 0)
			{
				MessageBox.Show(AOCT.GetErrorString(ErrorReturned) + " (" + ErrorReturned + ")", Application.ProductName);
			}
		}

		/// <summary>
		/// During startup the event only sets a flag and returns. Otherwise it counts the event,
		/// clears the device tree and starts backgroundWorker2 to rediscover devices. If the worker
		/// is already running, no new run is queued; only the status text is shown again.
		/// </summary>
		private void AOCT_OCTDeviceConnectOrDisconnectEvent()
		{
			if (InitFormDataAfterWindowCreation)
			{
				ConnectEventDuringStartup = true;
				return;
			}

			Connects++;
			SetStatusBarText("Devices Connecting...");
			Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 10);

			DeviceTreeViewData.devices = 0;	// erase all devices after the first device is gone, since we'll be repopulating as we go
			DrawDeviceTree();

			Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 20);

			timer1.Interval = TIMER_1_INTERVAL;

			if (backgroundWorker2.IsBusy == false)
			{
				backgroundWorker2.RunWorkerAsync();
			}
			else
			{
				SetStatusBarText("Devices Connecting...");
			}
		}

		/// <summary>
		/// Turns bytes sent into a percentage, for example 500 of 2000 gives 25. The value is
		/// capped at 100, and a positive byte count with a zero total gives infinity, which the cap
		/// also turns into 100.
		/// </summary>
		private void AOCT_PacketSentEvent(object sender, ValvoVan.PacketsSentArgs e)
		{
			int Errors;
			int Bytes;
			int BytesTotal;

			double PercentSent;

			Bytes = e.BytesSent;
			BytesTotal = e.BytesTotal;
			Errors = e.Errors;
			PercentSent = ((double)Bytes) / ((double)BytesTotal) * 100.0;

			if (PercentSent > 100.0)
				PercentSent = 100.0;

			// When done, the bar drops to 0 but stays visible; only the FPGA section handler hides
			// it.
			if (e.Done)
			{
				try
				{
					toolStripProgressBar1.Value = 0;
				}
				catch
				{
				}
			}
			else
			{
				// Any exception from setting the bar, such as a value outside its range, is
				// dropped and the bar keeps its previous state.
				try
				{
					toolStripProgressBar1.Visible = true;
					toolStripProgressBar1.Value = (int)(PercentSent);
				}
				catch
				{
				}
			}

			Application.DoEvents();
		}

        /// <summary>
        /// Same progress logic as the packet handler, but counted in FPGA sections. Three of twelve
        /// sections gives 25 percent and the label "Writing section 3 out of 12...". Completion
        /// also hides the bar.
        /// </summary>
        private void AOCT_FPGASectionSentEvent(object sender, ValvoVan.FPGASectionsSentArgs e)
        {
            int Section;
            int SectionTotal;
            
            double PercentSent;

            Section = e.FPGASectionsSent;
            SectionTotal = e.FPGASectionsTotal;
            PercentSent = ((double)Section) / ((double)SectionTotal) * 100.0;

            if (PercentSent > 100.0)
                PercentSent = 100.0;

            if (e.Done)
            {
                try
                {
                    toolStripProgressBar1.Value = 0;
                    toolStripProgressBar1.Visible = false;
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // The label goes through the GUI-thread helper, while the progress bar is set
                    // directly. Either failing is caught together.
                    Utilities.SetControlTextFromGUIThread(labelFirmwareDownload3, "Writing section " + Section + " out of " + SectionTotal + "...");
                    toolStripProgressBar1.Visible = true;
                    toolStripProgressBar1.Value = (int)(PercentSent);
                }
                catch
                {
                }
            }

            Application.DoEvents();
        }

        /// <summary>
        /// Passes the flag straight to AOCT and returns its result unchanged.
        /// </summary>
        public bool HostSetAsOnlyOneInstanceRunning(bool OnlyOneInstanceRunning)
        {
            return AOCT.SetAsOnlyOneInstanceRunning(OnlyOneInstanceRunning);
        }
	}
}
