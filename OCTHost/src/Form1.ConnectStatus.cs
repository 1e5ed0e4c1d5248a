/*
 * Builds the connection-status display for the attached OCT hardware and hosts a set of diagnostic
 * button handlers. ShowOCTConnectStatus composes the status-bar line from the four connection
 * flags and clears every status field. It then runs one read sequence chosen by
 * UIData.ConnectedDevice, followed by reads and redraws common to all devices. timer1_Tick runs
 * the one-time startup (device lists, first status refresh, background threads) and then, on later
 * ticks, polls UserGetStatus while OnceCheckStatus or CheckStatusOnPowerup is set. The remaining
 * handlers validate text-box input and pass fixed or parsed values to UserSetDiagnostic,
 * UserSetClockDelay and the scan-settings calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;
using OCTHost;

namespace OCTHost
{
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]

    public partial class Form1 : Form
    {
        //---------------------------------------------------------------
        //---------------------------------------------------------------
        // Spawned from timer every second.  Calls various API functions to check the
        // OCT Engine.
        //---------------------------------------------------------------
        //---------------------------------------------------------------
        internal void ShowOCTConnectStatus()
        {
            // Step marker that is written into the debug log when a read fails. Only the Gen 1
            // engine branch advances it (2, 3, then 6 to 10), so failures in the other branches
            // log T=0.
            int T = 0;
            uint Destination = 0;
              
            // Cleared first so the bracketed connection type is empty when the Gen 1 engine flag
            // is off, or when the type matches none of the cases below.
            UIData.ConnectionTypeString = "";  
           
            if (OCTEngineConnected)
            {
                // Fills UIData.ConnectionType and UIData.port through ref arguments; Destination
                // receives a value that nothing below reads.
                AOCT.GetConnectionType(ref UIData.ConnectionType, ref Destination, ref UIData.port);

                switch (UIData.ConnectionType)
                {
                    case ValvoVan.CONNECTION_TYPE.NETWORK:
                        UIData.ConnectionTypeString = "(Network)";
                        break;

                    case ValvoVan.CONNECTION_TYPE.SERIAL:
                        // The port number is shown inside the brackets: port 3 gives "(RS232 3)".
                        UIData.ConnectionTypeString = "(RS232 " + UIData.port + ")";
                        break;

                    case ValvoVan.CONNECTION_TYPE.USB:
                        UIData.ConnectionTypeString = "(USB)";
                        break;
                    // USB3 uses the same "(USB)" label as USB, so the two cannot be told apart in
                    // the status bar.
                    case ValvoVan.CONNECTION_TYPE.USB3:
                        UIData.ConnectionTypeString = "(USB)";
                        break;
                    case ValvoVan.CONNECTION_TYPE.NONE:
                        UIData.ConnectionTypeString = "(None)";
                        break;
                }//switch
                
            }//if engine connected

            // The board names appended next each end in ", ", which is trimmed afterwards.
            UIData.ConnectedBoards = "Connected Boards " + UIData.ConnectionTypeString + " : ";

            if (OCTEngineConnected)
            {
                UIData.ConnectedBoards += " OCT Engine Gen 1, ";
            }

            if (OCTGen2Connected)
            {
                UIData.ConnectedBoards += " Engine Gen 2, ";
            }

            if (OCTADCConnected)
            {
                UIData.ConnectedBoards += " Cameralink ADC, ";
            }
            
            if (OCTDAQConnected)
            {
                UIData.ConnectedBoards += " DAQ, ";
            }

            // Drops the last two characters. With only Gen 2 connected over USB, "Connected Boards
            // (USB) :  Engine Gen 2, " becomes "Connected Boards (USB) :  Engine Gen 2". With no
            // board flag set, the text ends in " : " and the trim removes ": ", leaving just the
            // label and its spaces.
            if (UIData.ConnectedBoards.Length > 2)
            {
                UIData.ConnectedBoards = UIData.ConnectedBoards.Substring(0, UIData.ConnectedBoards.Length - 2);
            }

            // show the engine is connected in dfu mode
            if (AOCT.CheckForGen2USBDFU() == true)
            {
                // Appended after the trim, so the firmware-update note follows the last board name
                // without a comma.
                UIData.ConnectedBoards += " Engine in Firmware Update Mode";
            }

            // The label is written through the Utilities helper rather than directly, the same way
            // every other control in this method is updated.
            Utilities.SetToolStripLabelFromGUIThread(statusStrip1, toolStripStatusLabel1, UIData.ConnectedBoards);

            // Clears every status field before any device is read, so values from a previously
            // shown device do not stay on screen. EraseAllStatusFields itself dispatches again
            // through RunFunctionFromGUIThread.
            Utilities.RunFunctionFromGUIThread(label2, EraseAllStatusFields);

            // User clicked on the OCT DAQ
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_DAQ)
            {
                // The DAQ branch reads the firmware version without drawing it; the
                // DrawFirmwareVersion call near the end of this method shows it.
                GetFirmwareVersion(false);

                // A nonzero result from UserGetSystemType is treated as failure. The exit below
                // releases the single-instance state, logs, hides the progress bar and clears the
                // status text. It then returns before the common reads and redraws at the end of
                // this method. The same exit block is repeated after each checked read.
                if (UserGetSystemType(false) != 0)
                {
                    HostSetAsOnlyOneInstanceRunning(false);
                    DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                    toolStripProgressBar1.Visible = false;
                    SetStatusBarText("");
                    return;
                } // Error
                GetSerialNumber(false);

                UserGetDAQSettings(false);
                DrawDAQSettings();
				
                // The result of this register read is not checked, so the DAQ branch carries on
                // and draws whatever register data is held.
                UserReadFPGARegisters(OCT_DEVICE_TYPES.OCT_DAQ,true);//gets fpga info
                DrawFPGARegisters(OCT_DEVICE_TYPES.OCT_DAQ);//displays fpga info 
						
            }//if OCTDAQ connected






            // User clicked on the OCT Engine Gen2
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {

                // Returns at once when the single-instance state cannot be set, leaving the status
                // fields erased above without any redraw.
                if (!HostSetAsOnlyOneInstanceRunning(true))
                {
                    return;
                }


				SetStatusBarText("Getting Firmware Version");
                // The Gen 2 branch moves the bar from 65 to 100. The common tail then sets 60, 70
                // and 90, so the bar visibly drops back after this branch.
                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 65);
      
                GetFirmwareVersion(false);
                DrawFirmwareVersion();

            
                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 70);
                      
                
            
                SetStatusBarText("Getting System Type");
                
                // Same failure exit as the DAQ branch. Note that T is still 0 here.
                if (UserGetSystemType(false) != 0)
                {
                    HostSetAsOnlyOneInstanceRunning(false);
                    DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                    toolStripProgressBar1.Visible = false;
                    SetStatusBarText("");
                    return;
                } // Error
				
                DrawSystemType();
                // as for Gen 1: what DrawConfigurationsAvailable shows at the end is this engine's
                CheckWhatConfigurationsAreAvailable(true);



                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 80);
              
                
                
                
                SetStatusBarText("Getting Clock Delay");

                // Unlike the Gen 1 branch, the clock delay is drawn immediately after it is read.
                GetClockDelay(false);
                DrawClockDelay();

                
                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 85);

                // The voltage, scan-setting and module-setting reads happen only in engineering
                // mode. Otherwise the branch goes straight to the serial number.
                if (EngineeringMode == true)
                {

             
                    SetStatusBarText("Getting Voltages");
                    
                    if (UserReadLowSpeedAD(false) != 0)
                    {
                        HostSetAsOnlyOneInstanceRunning(false);
                        DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                        toolStripProgressBar1.Visible = false;
                        SetStatusBarText("");
                        return;
                    } // Error

                    Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 95);
                    DrawLowSpeedData();
                    
                  
                    SetStatusBarText("Getting Scan Settings");
                    
                    // Scan settings read here are not drawn in this branch; DrawScanSettings in
                    // the closing block shows them.
                    if (UserGetScanSettings(false) != 0)
                    {
                        HostSetAsOnlyOneInstanceRunning(false);
                        DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                        toolStripProgressBar1.Visible = false;
                        SetStatusBarText("");
                        return;
                    } // Error

                    SetStatusBarText("Getting Status");
                    

                    // A second call with true is made while still inside the branch that already
                    // made one. A false result ends the refresh at this point.
                    if (!HostSetAsOnlyOneInstanceRunning(true))
                    {
                        return;
                    }

                    SetStatusBarText("Read Module Settings");
                    // These three reads pass true and their return values are ignored, so a
                    // failure here does not stop the refresh.
                    UserGetModuleSettings(true);
                    UserGetSaveDACTabletoFlashStatus(true);
                    UserGetHighVoltageOnDuringDACDownloadStatus(true);

                } //if (EngineeringMode == true

                SetStatusBarText("Getting Serial Number");
                GetSerialNumber(false);
                // Status is read while the single-instance state is still held. It is released
                // just below.
                UserGetStatus(false, true);  
                DrawSerialNumber();

                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 100);

                // Released before the named-data and console reads, so those two calls run after
                // the single-instance state is cleared.
                HostSetAsOnlyOneInstanceRunning(false);

                SetStatusBarText("Read Named Data");
                 RefreshNamedData();

                SetStatusBarText("Read Console Settings");
                 GetConsoleMessages(true);

            }//if OCTEngineGen2 connected





            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE)
            {
                // Gen 1 engine sequence. It uses progress values 5 to 50, below the 60 that the
                // common tail sets next.
                if (!HostSetAsOnlyOneInstanceRunning(true))
                {
                    return;
                }
                
                SetStatusBarText("Getting Firmware Version");
                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 5);
                GetFirmwareVersion(false);
                DrawFirmwareVersion();

                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 10);

                SetStatusBarText("Getting System Type");

                if (UserGetSystemType(false) != 0)
                {
                    HostSetAsOnlyOneInstanceRunning(false);
                    DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                    toolStripProgressBar1.Visible = false;
                    SetStatusBarText("");
                    return;
                } // Error

                // This call is made again after the serial number is read.
                CheckWhatConfigurationsAreAvailable(true); // need to do this after system type

                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 15);
                
                // Only the status text and the progress value change for this step; no board-type
                // read follows.
                SetStatusBarText("Getting Board Type");
                

                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 20);
                T = 2;


                SetStatusBarText("Getting Clock Delay");
                GetClockDelay(false);


                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 25);
               
                T = 3;

                if (EngineeringMode == true)
                {
                    // T records which read failed. A UserRequestDAC failure logs T=6, and a
                    // save-to-flash status failure logs T=7. A high-voltage status failure also
                    // logs T=7, because T is not advanced between those two reads. Voltages log
                    // T=8 and scan settings log T=9.
                    T = 6;
                    SetStatusBarText("Getting DAC Table");
                    
                    if (UserRequestDAC(false, false) != 0)
                    {
                        HostSetAsOnlyOneInstanceRunning(false);
                        DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                        toolStripProgressBar1.Visible = false;
                        SetStatusBarText("");
                        return;
                    } // Error

                    T = 7;

                    if (UserGetSaveDACTabletoFlashStatus(false) != 0)
                    {
                        HostSetAsOnlyOneInstanceRunning(false);
                        DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                        toolStripProgressBar1.Visible = false;
                        SetStatusBarText("");
                        return;
                    } // Error

                    
                    // 30 is used here as a progress bar percentage.
                    Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 30);


                    if (UserGetHighVoltageOnDuringDACDownloadStatus(false) != 0)
                    {
                        HostSetAsOnlyOneInstanceRunning(false);
                        DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                        toolStripProgressBar1.Visible = false;
                        SetStatusBarText("");
                        return;
                    } // Error


                   Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 35);
                 
                    
                    T = 8;

                    SetStatusBarText("Getting Voltages");
                    if (UserReadLowSpeedAD(false) != 0)
                    {
                        HostSetAsOnlyOneInstanceRunning(false);
                        DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                        toolStripProgressBar1.Visible = false;
                        SetStatusBarText("");
                        return;
                    } // Error

                    Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 40);
                    T = 9;

                    SetStatusBarText("Getting Scan Settings");

                    if (UserGetScanSettings(false) != 0)
                    {
                        HostSetAsOnlyOneInstanceRunning(false);
                        DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                        toolStripProgressBar1.Visible = false;
                        SetStatusBarText("");
                        return;
                    } // Error
                    T = 10;

                }

                SetStatusBarText("Getting Serial Number");
                // The serial number read is not drawn in this branch; DrawSerialNumber in the
                // closing block shows it.
                GetSerialNumber(false);

                CheckWhatConfigurationsAreAvailable(true);

                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 45);

 
                
                // The single-instance state is cleared both before and after ReadStatusOnce.
                HostSetAsOnlyOneInstanceRunning(false);

                ReadStatusOnce(true);

                HostSetAsOnlyOneInstanceRunning(false);
            
                Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 50);
                   
            } // OCT Engine
            

            // The ADC branch draws the firmware version and serial number immediately. Any of its
            // three checked reads can abort the refresh.
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ADC)
            {
                if (!HostSetAsOnlyOneInstanceRunning(true))
                {
                    return;
                }

                GetFirmwareVersion(false);
                DrawFirmwareVersion();

                GetSerialNumber(false);
                DrawSerialNumber();

                if (UserGetSystemType(false) != 0)
                {
                    HostSetAsOnlyOneInstanceRunning(false);
                    DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                    toolStripProgressBar1.Visible = false;
                    SetStatusBarText("");
                    return;
                } // Error

                if (UserGetFPGASettings(false) != 0)
                {
                    HostSetAsOnlyOneInstanceRunning(false);
                    DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                    toolStripProgressBar1.Visible = false;
                    SetStatusBarText("");
                    return;
                } // Error

                
                // Unlike the DAQ branch, a nonzero register-read result here aborts before the
                // registers are drawn.
                if (UserReadFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC, false) != 0)
                {
                    HostSetAsOnlyOneInstanceRunning(false);
                    DebugLog.WriteToDebugLog("ErrorReading  T=" + T.ToString());

                    toolStripProgressBar1.Visible = false;
                    SetStatusBarText("");
                    return;
                } // Error

                DrawFPGARegisters(OCT_DEVICE_TYPES.OCT_ADC);
                
                
                HostSetAsOnlyOneInstanceRunning(false);
            }//if OCT ADC


            // Everything from here runs for every device type, and also when no device is
            // connected. Serial and part numbers are read again even if a branch above already
            // read them.
            Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 60);      


            GetSerialNumber(false);

            GetPartNumber(false);


            // The two wavelength values and the k-clock FSR are read regardless of device type.
            // Their results are drawn by code outside this method, if at all.
            GetWavelengthAtSweepTrigger();
            Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 70);      
            GetWavelengthAtEndTrigger();
            GetKClockFSR();



            // The firmware tab connects to its own system; the device shown here is connected again after it
            OCT_DEVICE_TYPES ShownDevice = UIData.ConnectedDevice;
            UpdateFirmareDownloadFirmwareVersion(false);
            // Reconnects by the device type captured before the firmware-tab refresh, not by a
            // device index.
            ConnectToDeviceType(ShownDevice);


            Utilities.SetToolStripProgressBarFromGUIThread(statusStrip1, toolStripProgressBar1, 90);      

            // Start up sequence begins checking status.  Power up may take a while so check more often
            // or the control will hang up waiting for the engine.
            CheckStatusOnPowerupDelay = 8;
            // While this flag is set, each timer1_Tick calls UserGetStatus for the current device.
            // It keeps doing so until IsATECWarmingUp reports false.
            CheckStatusOnPowerup = true;

            // Set directly rather than through the GUI-thread helper used for the progress value.
            toolStripProgressBar1.Visible = false;
            SetStatusBarText("");

            // Draw Tabs
            DrawDAQSettings();
            // These redraws run for every device. DrawDAQSettings is called unconditionally above
            // and again in the DAQ block below.
            DrawFirmwareVersion();
            DrawSystemType();
            DrawSerialNumber();
            DrawPartNumber();
            DrawScanSettings();
            
            if (OCTDAQConnected == true)
            {
                DrawDAQSettings();
                DrawFPGARegisters(OCT_DEVICE_TYPES.OCT_DAQ);
            }


            if ((OCTEngineConnected == true) || (OCTGen2Connected == true))
            {
                // Configurations are only drawn when a Gen 1 or Gen 2 engine flag is set, matching
                // where CheckWhatConfigurationsAreAvailable is called.
                DrawConfigurationsAvailable(true);
            }

            if (OCTGen2Connected == true)
            {
                // Module settings are drawn whenever the Gen 2 flag is set. They are read only in
                // the engineering-mode part of the Gen 2 branch.
                DrawModuleSettings();
            }
        }//ShowOctConnectStatus
        

        /// <summary>
        /// Wrapper that runs the erase on the thread owning label2. The FromGUI method touches
        /// controls directly, such as clearing listViewErrorList.
        /// </summary>
        private void EraseAllStatusFields()
        {
            Utilities.RunFunctionFromGUIThread(label2, EraseAllStatusFieldsFromGUI);  
        }


        private void EraseAllFirmwareFields()
        {
            Utilities.RunFunctionFromGUIThread(label2, EraseAllFirmwareFieldsFromGUI);
        }


        /// <summary>
        /// Clears the four firmware-download labels; EraseAllFirmwareFields is the wrapper that
        /// dispatches to it.
        /// </summary>
        private void EraseAllFirmwareFieldsFromGUI()
        {
            Utilities.SetControlTextFromGUIThread(labelFirmwareDownload1, "");
            Utilities.SetControlTextFromGUIThread(labelFirmwareDownload2, "");
            Utilities.SetControlTextFromGUIThread(labelFirmwareDownload3, "");
            Utilities.SetControlTextFromGUIThread(labelFirmwareDownload4, "");
        }
        
        private void EraseAllStatusFieldsFromGUI()
        {
            Utilities.SetToolStripLabelFromGUIThread(statusStrip1, toolStripStatusLabel3, "");
            Utilities.SetControlTextFromGUIThread(label2, "");
            // Turning this flag off on every erase means each connect-status refresh stops
            // continuous low-speed A/D checking until it is turned on again.
            ContinuousCheckLowSpeedAD = false;
    
            Utilities.SetControlTextFromGUIThread(labelFirmware, "");
            Utilities.SetControlTextFromGUIThread(labelSerialNum, "");
            Utilities.SetControlTextFromGUIThread(LabelSerialNumber, "");
            Utilities.SetControlTextFromGUIThread(labelSystemType, "");
            Utilities.SetControlTextFromGUIThread(labelBoardVersion, "");
            Utilities.SetControlTextFromGUIThread(labelLaserTotalOnTime, "");
            Utilities.SetControlTextFromGUIThread(labelWavelengthAtEndSweepTrigger, "");
            Utilities.SetControlTextFromGUIThread(labelKClockFSR, "");

            Utilities.SetControlTextFromGUIThread(labelConnectionType, "");
            Utilities.SetControlTextFromGUIThread(labelModelNumber2, "");
            Utilities.SetControlTextFromGUIThread(labelSystemOnTime, "");
            Utilities.SetControlTextFromGUIThread(labelGen2FPGAVersion, "");
            Utilities.SetControlTextFromGUIThread(labelGen2FramesPerSecond, "");
            Utilities.SetControlTextFromGUIThread(labelFPGAClockDivider, "");
                 
            EraseScanSettings();

            EraseDAQSettings();

            EraseFPGASettings();
                  
            EraseSystemStatus();

            // Cleared directly rather than through a helper, so this method must run on the GUI
            // thread, which is how EraseAllStatusFields invokes it.
            listViewErrorList.Items.Clear();

            Utilities.SetControlTextFromGUIThread(labelADCUptime, "");
            Utilities.SetControlTextFromGUIThread(labelADCFirmware, "");
            Utilities.SetControlTextFromGUIThread(labelADCSerialNumber, "");
            Utilities.SetControlTextFromGUIThread(labelADCSystemType, "");

            Utilities.SetControlTextFromGUIThread(labelSaveDACToFlashStatus, "");
           

            Utilities.SetControlTextFromGUIThread(labellifetimetest, "");
            Utilities.SetControlTextFromGUIThread(labellifetimetestFirmware, "");
            Utilities.SetControlTextFromGUIThread(labelCyclesEngineTest, "");

            // These labels are hidden rather than cleared. Code that shows them again must set
            // them visible.
            Utilities.SetControlVisibleFromGUIThread(label63, false);
            Utilities.SetControlVisibleFromGUIThread(label82, false);
            Utilities.SetControlVisibleFromGUIThread(label83, false);
            Utilities.SetControlVisibleFromGUIThread(label79, false);
            Utilities.SetControlVisibleFromGUIThread(labelSystemOnTimel, false);
            Utilities.SetControlVisibleFromGUIThread(labelOnTimel, false);
            Utilities.SetControlTextFromGUIThread(labelWavelengthAtSweepTrigger, "");
            Utilities.SetControlTextFromGUIThread(labelWavelengthAtEndSweepTrigger, "");
            Utilities.SetControlTextFromGUIThread(labelKClockFSR, "");
            Utilities.SetControlTextFromGUIThread(labelLaserTotalOnTime, "");
            Utilities.SetControlTextFromGUIThread(labelLaserTotalOnTime2, "");
            Utilities.SetControlTextFromGUIThread(labelSystemOnTime, "");
            Utilities.SetControlTextFromGUIThread(labelSystemOnTime2, "");
            Utilities.SetControlTextFromGUIThread(labelFPGAConfigDataPoints1, "");
            Utilities.SetControlTextFromGUIThread(labelFPGAConfigDataPoints2, "");
            Utilities.SetControlTextFromGUIThread(labelInterlockBypass, "");


            ClearMFGMessages();
            
        }



        private void GetSerialNumber(bool ShowError)
        {          
           // Stores the result in UIData.SerialNumber, which DrawSerialNumber reads. Reading and
           // drawing are separate calls and can happen at different points.
           UIData.SerialNumber = UserGetSerialNum(ShowError);
        }



        private void DrawSerialNumber()
        {
            // Only the engine types and the ADC have a device-specific serial label. The general
            // label and both text boxes below are updated for every device, including the DAQ and
            // no device.
            switch (UIData.ConnectedDevice)
            {
                case OCT_DEVICE_TYPES.OCT_ENGINE:
                case OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2:
                    Utilities.SetControlTextFromGUIThread(LabelSerialNumber, UIData.SerialNumber);
                break;

                case OCT_DEVICE_TYPES.OCT_ADC:
                    Utilities.SetControlTextFromGUIThread(labelADCSerialNumber, UIData.SerialNumber);
                break;
            }//switch

            Utilities.SetControlTextFromGUIThread(labelSerialNum, UIData.SerialNumber);
            Utilities.SetControlTextFromGUIThread(textBoxSerialNumber, UIData.SerialNumber);
            Utilities.SetControlTextFromGUIThread(textBoxSerialNumber2, UIData.SerialNumber);
        }// DrawSerialNumber



        private void GetPartNumber(bool ShowError)
        {
            // Skipped when no device is connected. DrawPartNumber shows UIData.PartNumber, which
            // this method does not assign itself.
            if (UIData.ConnectedDevice != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                UserGetPartNum(ShowError);
            }
        }



        public void DrawPartNumber()
        {
            Utilities.SetControlTextFromGUIThread(labelPartNumber, UIData.PartNumber);
            Utilities.SetControlTextFromGUIThread(textBoxPartNumber, UIData.PartNumber);
        }



        // About Box
        private void buttonAbout_Click(object sender, EventArgs e)
        {
            // The About form is created on first use and created again after it has been closed
            // and disposed, because a disposed form cannot be shown.
            if (HostAboutForm == null)
            {
                HostAboutForm = new AboutForm(this);
            }

            if (HostAboutForm.IsDisposed)
            {
                HostAboutForm = new AboutForm(this);
            }

            HostAboutForm.Show();

            // The width is chosen after Show from ShowUSBErrors: 384 when it is off, 777 when it
            // is on.
            if (ShowUSBErrors == false)
            {
                HostAboutForm.Width = 384;
            }
            else
            {
                HostAboutForm.Width = 777;
            }
        }//button about

        private void dGScanSettings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancels the edit on dGScanSettingsFloat, so an invalid cell value is discarded and
            // the cell returns to its previous value.
            dGScanSettingsFloat.CancelEdit();
        }



        private void button2_Click(object sender, EventArgs e)
        {
            UserSaveScanSettings();
        }// Save Scan Settings 



        private void ButtonLoadScanParams_Click(object sender, EventArgs e)
        {
            UserLoadScanSettings();
        }



        /// <summary>
        /// Status values 1 or 2 in either status slot 11 or 12 count as warm-up in progress.
        /// </summary>
        private bool IsATECWarmingUp()
        {
            if ((UIData.StatusArray[11] == 1) ||
                (UIData.StatusArray[11] == 2) ||
                (UIData.StatusArray[12] == 1) ||
                (UIData.StatusArray[12] == 2))
            {
                return true;
            }

            return false;
        }



        private void ButtonSendScanParams_Click(object sender, EventArgs e)
        {
            // The send, read-back and status reads all run while the single-instance state is
            // held, and it is released at the end.
            if (!HostSetAsOnlyOneInstanceRunning(true))
            {
                return;
            }
            UserSendScanSettings();
            // Reading the settings back after sending means the grid shows the values the device
            // reports, not the values typed in.
            UserGetScanSettings(true);
            DrawScanSettings();

            
            UserReadIOStatus(false);
            UserGetStatus(false, true); 

            // If we are in ATEC mode, make sure we go back into the checking mode
            if (true == IsATECWarmingUp())
            {
                // If the status read above reports warm-up, power-up polling in timer1_Tick is
                // re-enabled until warm-up ends.
                CheckStatusOnPowerup = true;
            }
            

            HostSetAsOnlyOneInstanceRunning(false);


        }// Send Scan Parameters


        private void button1_Click(object sender, EventArgs e)
        {
            // Reads with errors shown, then redraws. No single-instance state is taken here.
            UserGetScanSettings(true);
            DrawScanSettings();
        }// Get Scan Settings 


        private void GetErrorCode_Click(object sender, EventArgs e)
        {
            GetAllErrorCodes();
        }


        private void GetAllErrorCodes()
        {
            uint ErrorNumber = 0;
            // Seeded with a non-empty value only so the while loop runs at least once.
            string ErrorMessage = "1";
            int ErrorNumberTry = 0;

            List<uint> TempErrorNumber = new List<uint>(); 
            List<string> TempErrorMessage = new List<string>();

            // Save so we can restore it later.
            int SaveDevice = AOCT.GetLastConnectedDeviceIndex();

            
            // Returning here is harmless because no connection has been changed yet.
            if (!HostSetAsOnlyOneInstanceRunning(true))
            {
                return;
            }
            

            Utilities.SetControlEnableFromGUIThread(buttonGetErrorCodeList, false);
            listViewErrors.Items.Clear();

            // Switches the connection to the error-string source. UIData.ConnectedDevice is
            // checked afterwards to see whether that worked.
            ConnectToErrorsSystem();


            if (UIData.ConnectedDevice != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                // Asks for codes 0, 1, 2, … until a code returns an empty string or 300 calls have
                // been made. If codes 0 to 41 have text and 42 is empty, the loop makes 43 calls
                // and collects 42 entries. The first empty code ends the listing, so codes after a
                // gap are never requested.
                while ((ErrorMessage != "") && (ErrorNumberTry < 300))
                {
                    ErrorNumberTry++;
                    ErrorMessage = "";
                    ErrorMessage = AOCT.GetErrorString(ErrorNumber);

                    if (ErrorMessage != "")
                    {                      
                       
                        TempErrorNumber.Add(ErrorNumber);
                        TempErrorMessage.Add(ErrorMessage);
                    }
                    ErrorNumber++;
                }

                // Entries are collected first and added to the list view only after the loop
                // finishes.
                for (int i = 0; i < TempErrorNumber.Count; i++)
                {                    
                    AddLineToListView(listViewErrors, TempErrorNumber[i].ToString(), TempErrorMessage[i]);                             
                }
            }//if (UIData.ConnectedDevice != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)

            // Re-enabled even when no device was connected, because the button was disabled above
            // before the check.
            Utilities.SetControlEnableFromGUIThread(buttonGetErrorCodeList, true);

            HostSetAsOnlyOneInstanceRunning(false);

            // Reconnect back to previously selected device.
            // There can be an event that turns the state machine on.
            // That can get a system stuck.
            AOCT.ConnectToOCTDevice(SaveDevice);

        }// Get Error Codes


        private void button3_Click(object sender, EventArgs e)
        {
            // test function that generates a ramp.  It was zoomed
            // to look at the granularity of the DAS hardware.

            SaveFileDialog SaveDialog = new SaveFileDialog();
            // FilterIndex is 1-based, so 1 preselects the .bin filter.
            SaveDialog.Filter = "Bin File (*.bin)|*.bin|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            SaveDialog.FilterIndex = 1;

            if (SaveDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream DaFile = new FileStream(SaveDialog.FileName, FileMode.Create, FileAccess.Write);
                BinaryWriter  Writer = new BinaryWriter(DaFile);
                // Writes 200000 unsigned 16-bit values that wrap at 65536: i = 65535 writes 65535
                // and i = 65536 writes 0. That gives three ramps, the last one partial, and a
                // 400000-byte file. BinaryWriter stores each value low byte first.
                for (int i =0; i<200000;i++)
                {
                    ushort i1 = (ushort)(i&0xFFFF);

                    Writer.Write(i1);
                }
                DaFile.Close();
            }
        }


        private void dGScanSettings_KeyPress(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
   
            // Separators come from the current culture. Where the decimal separator is a comma,
            // "," is accepted as a decimal point. Each separator is compared as a string with a
            // one-character key string, so a multi-character separator can never match.
            NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string groupSeparator = numberFormatInfo.NumberGroupSeparator;
            string negativeSign = numberFormatInfo.NegativeSign;

            string keyInput = e.KeyChar.ToString() ;

            // A key is swallowed by setting Handled only if it is not a digit, decimal separator,
            // group separator, negative sign, backspace or space. Letters, for example, never
            // reach the cell.
            if (Char.IsDigit(e.KeyChar) == false)
            {
                if (keyInput.Equals(decimalSeparator) == false)
                {
                    if (keyInput.Equals(groupSeparator) == false)
                    {
                        if (keyInput.Equals(negativeSign) == false)
                        {
                            if (e.KeyChar != (char)Keys.Back)
                            {
                                if (e.KeyChar != (char)Keys.Space)
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
        }


        public int IntValue
        {
            get 
            {
                // Parses the form's own Text property. int.Parse throws FormatException when that
                // text is not an integer, and OverflowException when it is outside the int range.
                return int.Parse(this.Text) ;
            }
        }

        public decimal DecimalValue
        {
            get
            {
                // Same as IntValue, but with decimal.Parse in the current culture.
                return decimal.Parse(this.Text);
            }
        }




        private void button8_Click(object sender, EventArgs e)
        {
            // Reads the low-speed A/D values with errors shown. No single-instance state is taken
            // here.
            UserReadLowSpeedAD(true);
        }



        /// <summary>
        /// Left empty so grid data errors are absorbed; a handled DataError stops the grid from
        /// showing its default error dialog.
        /// </summary>
        private void DataGridLowSpeedAD_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }





        // Gets status from engine every cycle

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each result stays 0 unless the matching device type is connected, so at most one of
            // the four is set on a tick.
            uint Result1 = 0;
            uint Result2 = 0;
            uint Result3 = 0;
            uint Result4 = 0;
             

            //Shutdown host already running
            //-------------------------------
            timer1.Enabled = false;
          
            // HostClosingForm is hidden on every tick.
            HostClosingForm.Hide();
    
            // The flag is cleared before the redraw, so one request produces one tree redraw.
            if (NeedToUpdateDeviceList)
            {
                NeedToUpdateDeviceList = false;
                DrawDeviceTree();
            }


            //this part only starts up ONCE
            //------------------------------
            if (InitFormDataAfterWindowCreation == true)
            {
                // One-time startup. The device lists are built and the first devices connected
                // before ShowOCTConnectStatus reads from them. The tabs are set up after that
                // status pass.
                ReadLifetimeTestOptionsFromRegistry();
                SetListViewLowSpeedADHeaders();

                if (ControlData.ScanForNetworkDevices)
                {
                    AOCT.StartNetworkControlInterface();
                }

                UpdateDeviceLists();
                ConnectToFirstDevices();
                EnableControls();
                ShowOCTConnectStatus();

                SetTabs();
                SetTab(InitialTab);

                OCTConnected = AOCT.CheckIfOCTDevicePresent();

                StatusMonitor.ParentControl = this ;
                // ParentControl is assigned before each thread starts, so the task methods see the
                // form from their first run.
                StatusMonitorThread = new Thread(new ThreadStart(StatusMonitor.StatusMonitorTask));
                StatusMonitorThread.Name = "Status Monitor" ;
                StatusMonitorThread.Start();

                LifetimeTest.ParentControl = this;
                LifetimeTestThread = new Thread(new ThreadStart(LifetimeTest.LifetimeTestTask));
                LifetimeTestThread.Name = "Lifetime Test";
                LifetimeTestThread.Start();

                textBoxLifetimeLogDataPath.Text = Utilities.ReadRegistryKeyString("LifetimeTestPath");        
                checkBoxLifetimeTestLogging.Checked = Utilities.ReadRegistryKeyBool("LifetimeTestLogging");
                
                // Cleared only after all startup work, so this block runs once, on the first tick.
                InitFormDataAfterWindowCreation = false;

                // A connect or disconnect event recorded during startup is handled here, once
                // startup has finished.
                if (ConnectEventDuringStartup)
                {
                    ConnectEventDuringStartup = false;
                    AOCT_OCTDeviceConnectOrDisconnectEvent();
                }
            }//if init form

            //this part is repeated every timer tick in timer1
            //perform error checks
            //-------------------------------------------

            if ((OnceCheckStatus == true) || (CheckStatusOnPowerup == true))
            {
                if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ADC)
                {
                    Result1 = UserGetStatus(false, true);
                }

                if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE)
                {
                    Result2 = UserGetStatus(false, true);
                }

                if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
                {
                    Result3 = UserGetStatus(false, true);
                }

                if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_DAQ)
                {
                    Result4 = UserGetStatus(false, true);
                }


                // Send the Log file that there was a status failure
                if ((Result1 + Result2 + Result3 + Result4) > 0)
                {
                    DebugLog.WriteToDebugLog("R1 " + Result1.ToString() + "  R2 " + Result2.ToString() + "  R3 " + Result3.ToString()+"  R4 " + Result4.ToString() );
                }

                // One-shot flag: cleared after a single status pass, whether or not that pass
                // succeeded.
                OnceCheckStatus = false;
            }

            // Power-up polling stops on the first tick where the warm-up check, made after the
            // status read above, reports no warm-up.
            if ( (CheckStatusOnPowerup == true) && (IsATECWarmingUp() == false))
            {
                CheckStatusOnPowerup = false;
            }
               
            // Re-enabled only at the end, so a further tick cannot start while this one is still
            // running. That includes a tick that would otherwise fire while a message box shown
            // during the work is pumping messages.
            timer1.Enabled = true;
        }//timer1 tick*********
        
        private void label11_Click(object sender, EventArgs e)
        {

        }
        //check if a number is a hex, if int use Integer of ctype function.
        
        public static bool IsHex(string theValue)
        {
            // Convert.ToInt32 with base 16 accepts an optional 0x prefix and treats 8-digit values
            // as two's complement. "FFFFFFFF" parses as -1 and counts as hex. A null string
            // converts to 0, so it returns true.
            try
            {
                Convert.ToInt32(theValue, 16);
                return true;
            }
            catch
            {
                return false;
            }
        }


        
        // use issigned function to see if int is good
        // in cType
        public static bool IsInteger(string theValue)
        {

 
                      try
                      {
                          // Parses in the current culture and allows surrounding whitespace. " 42
                          // " returns true, while "12.5" and "3000000000" (outside the int range)
                          // return false. A null string converts to 0 and returns true.
                          Convert.ToInt32(theValue);
                          return true;
                      }
                      catch
                      {
                          return false;
                      }

        }
        
        // use issigned function to see if it is a signle 
        // ctype function
        public static bool IsSingle(string theValue)
        {
            try
            {
                // Float parsing in the current culture also accepts exponents and group
                // separators. "1e3" returns true.
                Convert.ToSingle(theValue);
                return true;
            }
            catch
            {
                return false;
            }

        }

        // gets convert the data from the out boxes to the correct format to test.
        
        private void ButtonSetDA1_Click(object sender, EventArgs e)
        {
            // All five Gen 1 buttons use diagnostic type 10 with channels 0, 1, 2, 3 and 6. The
            // Gen 2 buttons below use channels 2, 3, 4, 5 and 1.
            SendDiagTextBox(10, 0, DAOutValue1.Text,OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonSetDA2_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 1, DAOutValue2.Text,OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonSetDA3_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 2, DAOutValue3.Text,OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonSetDA4_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 3, DAOutValue4.Text,OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonSetDA7_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 6, DAOutValue7.Text , OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonSetDAGen21_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 2, DAOutValueGen21.Text, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void ButtonSetDAGen22_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 3, DAOutValueGen22.Text, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void ButtonSetDAGen23_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 4, DAOutValueGen23.Text, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void ButtonSetDAGen24_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 5, DAOutValueGen24.Text, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void ButtonSetDAGen25_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 1, DAOutValueGen25.Text, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        // converts out values to convert strings to correct format.
        private void SendDiagTextBox(uint DiagType, uint channel, string TextBoxValue, OCT_DEVICE_TYPES WhichDevice)
        {
            float FloatValue = 0;
            uint IntegerValue = 0;


            // The target device is connected first. The message box appears and nothing is sent if
            // that connection fails.
            if (ConnectToDeviceType(WhichDevice) == false)
            {
                MessageBox.Show("Device not connected", Application.ProductName);
                return;
            }


            // The float value is always filled for numeric input. The integer value is filled only
            // for a non-negative whole number. "5" sends 5 and 5.0, "2.5" sends 0 and 2.5, and
            // "-3" sends 0 and -3.0.
            if (IsSingle(TextBoxValue))
            {
                FloatValue = Convert.ToSingle(TextBoxValue);              
            }

            if (IsInteger(TextBoxValue) && (Convert.ToInt32(TextBoxValue) >= 0))
            {
                IntegerValue = Convert.ToUInt32(TextBoxValue);
            }

            // Set DAC Out



            if (IsSingle(TextBoxValue) == false)
            {
                MessageBox.Show(TextBoxValue + " is not numeric." , Application.ProductName);
                return;
            }

            UserSetDiagnostic(DiagType, channel, IntegerValue, FloatValue, WhichDevice);
            
            // After a Gen 2 diagnostic, status is read once without showing errors.
            if (WhichDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
               ReadStatusOnce(false);
            }

        }// Generic Diag settings

        // set clock function.
        private void ButtonSetClockDelay_Click(object sender, EventArgs e)
        {
            uint ClockDelay = 0;

            // A negative value passes IsInteger, but Convert.ToUInt32 throws an OverflowException
            // for it, so it is rejected here as well.
            if ((IsInteger(textClockDelay.Text) == false) || (Convert.ToInt32(textClockDelay.Text) < 0))
            {
                MessageBox.Show("Clock Delay Value is not Numeric" , Application.ProductName);
                return;
            }

            ClockDelay = Convert.ToUInt32(textClockDelay.Text);
            UserSetClockDelay(ClockDelay);
            // The delay is read back with errors shown, so the device's value is fetched right
            // after the set.
            GetClockDelay(true);

        }// Diag Engine Clock Delay

        // return value for set clock.
        public uint UserSetClockDelay(uint ClockDelay)
        {
            uint ReturnValue=0;

            // The delay is sent only to Gen 1 or Gen 2 engines. For any other device nothing is
            // sent and the method returns 0, the same value as a successful set.
            if ((UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE) || (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                ReturnValue = AOCT.SetClockDelay(ClockDelay);
                if (ReturnValue != 0)
                {
                    DebugLog.WriteToDebugLog(ReturnValue.ToString());
                }

                // ShowOCTError is called for every result from SetClockDelay, including zero.
                ShowOCTError(ReturnValue);
            }

            return ReturnValue;
        }// Set Clock Delay

        private void ButtonTECOn_Click(object sender, EventArgs e)
        {
            // These buttons send diagnostic type 11 with a fixed channel (30 to 33) and value 1
            // for on or 0 for off. Unlike SendDiagTextBox, they do not connect to the device type
            // first.
            UserSetDiagnostic(11, 30, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);

        }

        private void ButtonTECOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 30, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonImageLaserOn_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 31, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonImageLaserOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 31, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonPointingLaserOn_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 32, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void ButtonPointingLaserOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 32, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void Button185VOn_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 33, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void Button185VOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 33, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        private void buttonGen2IO1On_Click(object sender, EventArgs e)
        {
            // Uses the same channel 30 as the Gen 1 button above, but targets the Gen 2 engine.
            UserSetDiagnostic(11, 30, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO1Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 30, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        
    }
}
