/*
 * Polls connected OCT devices and updates the form for each tab. It also runs the connect sequence
 * on a background worker, builds and saves manufacturing voltage reports, and handles the RS232
 * and network connection controls and the low-level debug register buttons. PollDevices is the
 * periodic entry point: it calls ReadStatusOnce, which picks reads by SelectedTab and the
 * connected device type, then may append a low-speed AD log line and track a moving VDL motor.
 * backgroundWorker2 runs ProcessConnectEvent and starts itself again when the Connects counter
 * changed during the run. Shared flags such as ContinuousCheckStatus, CheckStatusOnPowerup and
 * Closing link these paths. The SingleVals array, filled by low-speed AD reads, feeds both the Gen
 * 2 IO labels and the manufacturing channel checks.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Threading;
using System.Net.Sockets;
using System.Linq;
using System.Net.NetworkInformation;
using System.Drawing;
using ValvoVan;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Security;


namespace OCTHost
{
    public partial class Form1 : Form
    {

        #region Clock Delay
        /// <summary>
        /// Checks the entered text in order: it must be numeric, then in 0–255, then a Gen 1 or Gen
        /// 2 engine must be connected. Each failed check shows its own message box and sends
        /// nothing. For example "300" passes the numeric check but fails the range check, and "abc"
        /// fails first.
        /// </summary>
        private void UserSetClockDelay(string NewClockDelayString)
        {
            UInt32 NewClockDelayVal = 0;
            UInt32 errorcode = 0;

            if (Utilities.IsInteger(NewClockDelayString))
            {
                NewClockDelayVal = Convert.ToUInt32(NewClockDelayString);
                if (NewClockDelayVal >= 0 && NewClockDelayVal <= 255)
                {
                    if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
                    {
                        // A nonzero code from the device is logged before being shown.
                        errorcode = AOCT.SetClockDelay(NewClockDelayVal);
                        if (errorcode != 0)
                        {
                            DebugLog.WriteToDebugLog(errorcode.ToString());
                        }
                        // ShowOCTError and GetClockDelay(true) run after every set attempt,
                        // whether it succeeded or not.
                        ShowOCTError(errorcode);
                        GetClockDelay(true);

                    }
                    else
                    {
                        MessageBox.Show("Error Connecting to Engine", Application.ProductName);
                    }
                }
                else
                {
                    MessageBox.Show("Clock Delay Must be between 0 and 255", Application.ProductName);
                }
            }
            else
            {
                MessageBox.Show("Clock Delay Must be numeric", Application.ProductName);
            }
        }

        /// <summary>
        /// Opens the input dialog with the current delay as its default value, and applies the
        /// result only when the user presses OK.
        /// </summary>
        private void textClockDelay_Click(object sender, EventArgs e)
        {
            System.Drawing.Point Offset;
            String TextResult = "";


            // The dialog is placed relative to the text box's top-left corner on screen: 150 px to
            // the left and 50 px below.
            Offset = textClockDelay.PointToScreen(Point.Empty);
            if (GetUserInput("Clock Delay", "Enter ClockDelay",
 GlobalDefines.CLOCK_DELAY_EXPLANATION,
                textClockDelay.Text, ref TextResult, Offset.X - 150, Offset.Y + 50, false) == DialogResult.OK)
            {
                UserSetClockDelay(TextResult);
            }
            
        }
        #endregion 

        /// <summary>
        /// Reads whatever data the selected tab displays from the connected device. A read that
        /// returns a nonzero code is logged and ends the method at once, so later reads for that
        /// tab are skipped. FromUserButton is passed on only to the device-control status read.
        /// Every other status read here passes true in that position.
        /// </summary>
        private void ReadStatusOnce(bool FromUserButton)
        {
            // Until one status read succeeds after power-up, each call first tries that read. A
            // failure returns before any tab-specific work, and only a zero result clears the flag
            // so later calls skip this step.
            if (CheckStatusOnPowerup)
            {
                if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
                {
                    if (UserGetStatus(false, true) == 0)
                    {
                        CheckStatusOnPowerup = false;
                    }
                    else
                    {
                        DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                        // The same counter increment follows each failed read and the normal exit,
                        // and depends on GetOnlyOneInstanceRunning.
                        if (AOCT.GetOnlyOneInstanceRunning()) 
                        {
                            DebugTrap++;
                        }
                        return;
                    }
                }
            }

            // Each case reads only for the device types listed in its condition. For any other
            // connected type the case does nothing, and tabs with no case fall to default.
            switch (SelectedTab)
            {
                case TAB_PAGES.DEVICE_CONTROL:  //servicing the engine agent control page
                    // need to read and display dtecterls and spectrometer
                    if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2 || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ADC)
                    {
                        if (UserGetStatus(false, FromUserButton) != 0)
                        {
                            DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                            if (AOCT.GetOnlyOneInstanceRunning()) 
                            {
                                DebugTrap++;
                            }
                            return;
                        }

                    }
                    break;
                case TAB_PAGES.VOLTAGES:
                    if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2 || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ADC)
                    {
                        if (UserReadLowSpeedAD(false) != 0)
                        {
                            DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                            if (AOCT.GetOnlyOneInstanceRunning()) 
                            {
                                DebugTrap++;
                            }
                            return;
                        }
                    }
                    break;
                case TAB_PAGES.SYSTEM_SETTINGS:
                    if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
                    {
                        if (UserGetStatus(false, true) != 0)
                        {
                            DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                            if (AOCT.GetOnlyOneInstanceRunning()) 
                            {
                                DebugTrap++;
                            }
                            return;
                        }
                    }
                    break;
                case TAB_PAGES.LOW_LEVEL_IO:
                    // A Gen 1 engine reads raw IO here. A Gen 2 engine instead reads status plus
                    // the low-speed AD values below.
                    if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE)
                    {
                        if (UserButtonGetRawIO() != 0) {
                            DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                            if (AOCT.GetOnlyOneInstanceRunning()) 
                            {
                                DebugTrap++;
                            }
                            return;
                        }
                    }
                    if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
                    {
                        if (UserGetStatus(false, true) != 0)
                        {
                            DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                            if (AOCT.GetOnlyOneInstanceRunning()) 
                            {
                                DebugTrap++;
                            }
                            return;
                        }
                        // Both Gen 2 reads must succeed before the labels below are filled. The
                        // labels take SingleVals entries 18, 19, 22, 20 and 17, formatted to two
                        // decimals.
                        if (UserReadLowSpeedAD(false) != 0)
                        {
                            DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                            if (AOCT.GetOnlyOneInstanceRunning()) 
                            {
                                DebugTrap++;
                            }
                            return;
                        }

                        // ad read don't show on this page for gen2, so there update them from the AD read
                        Utilities.SetControlTextFromGUIThread(this.labelFilterVoltage, this.SingleVals[18].ToString("0.00"));
                        Utilities.SetControlTextFromGUIThread(this.labelPullInVoltage, this.SingleVals[19].ToString("0.00"));
                        Utilities.SetControlTextFromGUIThread(this.labelSOAVoltage, this.SingleVals[22].ToString("0.00"));
                        Utilities.SetControlTextFromGUIThread(this.labelPumpVoltage, this.SingleVals[20].ToString("0.00"));
                        Utilities.SetControlTextFromGUIThread(this.labelPointerCurrent, this.SingleVals[17].ToString("0.00"));

                    }

                    // Runs for every connected device type on this tab, including types that
                    // matched neither branch above. Its return code is not checked.
                    UserReadIOStatus(false);
                    
                    break;
                case TAB_PAGES.TEC_STATUS:
                    
                    if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
                    {
                        // Need to do this first to get number of TECs on gen2 - there are fewer exception cases this way
                        // and getting number should just happen automatically anyway
                        if (UserGetTECStatus(TECChannelType.TEC_1, false) != 0)
                        {
                            DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                            if (AOCT.GetOnlyOneInstanceRunning()) 
                            {
                                DebugTrap++;
                            }
                            return;
                        }
                        // TEC_2 is read only after TEC_1 succeeds, so a TEC_1 failure leaves the
                        // TEC_2 display unchanged.
                        if (UserGetTECStatus(TECChannelType.TEC_2, false) != 0)
                        {
                            DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                            if (AOCT.GetOnlyOneInstanceRunning()) 
                            {
                                DebugTrap++;
                            }
                            return;
                        }
                    }

                    break;
                case TAB_PAGES.ERRORS:
                    // first get IO and status bits, then read history
                    if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
                    {
                        if (UserGetStatus(false, true) != 0)
                        {
                            DebugLog.WriteToDebugLog("Error Reading Status Setting ProcessConnectEvent");
                            if (AOCT.GetOnlyOneInstanceRunning()) 
                            {
                                DebugTrap++;
                            }
                            return;
                        }

                    }

                    break;
                case TAB_PAGES.DEVICES:
                    // Uptimes are refreshed only while at least one OCT device is reported
                    // present.
                    if (AOCT.GetNumberOfOCTDevicesPresent() > 0)
                    {
                        UpdateSystemUptimes();
                    }
                    break;
                default:
                    break;

            }

            if (AOCT.GetOnlyOneInstanceRunning()) 
            {
                DebugTrap++;
            }
            return;
        }

        /// <summary>
        /// Sends one test command and shows the running count of commands sent in label110. The
        /// test command's result is not examined here.
        /// </summary>
        public void SendTest()
        {
            AOCT.TestCommand();
            TestCount++;
            Utilities.SetControlTextFromGUIThread(this.label110, this.TestCount.ToString());

        }

        /// <summary>
        /// Runs one polling pass in a fixed order: status read, test command, shutdown check, AD
        /// logging, then motor tracking. The status and test steps run before the Closing check, so
        /// they can still fire on the pass where closing begins.
        /// </summary>
        public void PollDevices()
        {
            string TempString = "";
            // Ignore Status error codes for this so we'll be sure to get the error message which explains more
            if (ContinuousCheckStatus && AOCT.GetOnlyOneInstanceRunning() == false)
            {
                // Passes false so the device-control status read behaves as an automatic poll, not
                // a button press.
                ReadStatusOnce(false);
            }
            // if checking receive errors, then send PING to the engine board - common command
            if (CheckTest)
            {
                SendTest();
            }

            // see if were closing down
            if (Closing)
            {
                return;
            }


            // Each poll appends one tab-separated line to the log file. The line holds a 12-hour
            // "hh:mm:ss" time, then every LowSpeedADData ScaledVal, each followed by a tab. For
            // example, two channels reading 1.2 and 3.4 give "03:15:07\t1.2\t3.4\t\r\n".
            if (this.ContinuousSaveLowSpeedAD == true)
            {
                StreamWriter SaveADFile;
                DateTime Now1;
                Now1 = DateTime.Now;
                try
                {

                    // Opened in append mode so lines add up across polls. The file is opened and
                    // closed on every pass.
                    SaveADFile = new StreamWriter(this.ContinuousSaveLowSpeedADFileName, true);
                }
                catch
                {
                    // If the file cannot be opened, logging is switched off so the error is not
                    // repeated every poll. The return also skips the motor check for this pass.
                    MessageBox.Show("Error writing to file: " + this.ContinuousSaveLowSpeedADFileName, Application.ProductName);
                    this.ContinuousSaveLowSpeedAD = false;
                    return;
                }
                TempString = Now1.ToString("hh:mm:ss") + "\t";
                foreach (OneLowSpeedADData ADVal in this.UIData.LowSpeedADData)
                {
                    TempString = TempString + ADVal.ScaledVal.ToString() + "\t";
                }
                TempString = TempString + "\r\n";
                SaveADFile.Write(TempString);
                SaveADFile.Close();
            }

            // periodially check if a VDL motor has stalled - it can stall for any reason, but this info is useful for
            // each move the motor again will try to reset same flag, then be re-set even though the motor is recovered
            //so we can't rely on continuous status poll
            if (this.CheckMotorStatusWhenMoving && this.WhichMotorisMoving == OCT_DEVICE_TYPES.OCT_ENGINE)
            {
                // A failed motor status read clears the flag. The state switch below still runs on
                // LastVDLMotorState and can set the flag again.
                if (UserGetVDLMotorStatus(false) != 0)
                {
                    this.CheckMotorStatusWhenMoving = false;
                }
                // Moving and both homing states keep polling. Idle, home and error states stop it.
                // Any other state leaves the flag as it is.
                switch (LastVDLMotorState)
                {
                    case OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_MOVING:
                    case OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_HOMING_1:
                    case OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_HOMING_2:
                        // if were still checking CheckMotorStatusWhenMoving, we are still moving
                        this.CheckMotorStatusWhenMoving = true;
                        break;
                    case OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IDLE:
                    case OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IS_HOME:
                    case OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_ERROR:
                        this.CheckMotorStatusWhenMoving = false;
                        break;
                    default:
                        break;

                }
            }



        }



        #region Background Worker
        /// <summary>
        /// determine which devices are available and set tabs appropriately
        /// 
        /// </summary>
        /// <returns></returns>
        private void ProcessConnectEvent()
        {
            // Service controls disabled so make sure not displaying what's going on cause it confuses the user.
            Utilities.RunFunctionFromGUIThread(this.statusStrip1, EraseScanSettings);
            // If the device lists cannot be refreshed, a placeholder "Reading..." row is added to
            // the engine list and the rest of the sequence is skipped.
            if (!UpdateDeviceLists())
            {
                DebugLog.WriteToDebugLog("Could Not Connect");


                AddLineToListView(listViewEngineDevices, "", "Reading...",
                    "", "", "");
                return;
            }
            // The progress bar steps through 20, 40 and 60 and returns to 0. A Closing check
            // between steps lets shutdown abandon the sequence part-way.
            Utilities.SetToolStripProgressBarFromGUIThread(this.statusStrip1, this.toolStripProgressBar1, 20);
            if (Closing)
            {
                return;
            }
            // Called directly here, after the GUI-thread call at the start of the method.
            EraseScanSettings();  // tried above already

            // The device connection is made before controls are enabled and the connect status is
            // shown, so both reflect the devices just connected.
            ConnectToFirstDevices();

            Utilities.SetToolStripProgressBarFromGUIThread(this.statusStrip1, this.toolStripProgressBar1, 40);
            if (Closing)
            {
                return;
            }

            Utilities.RunFunctionFromGUIThread(this.statusStrip1, EnableControls);

            if (Closing)
            {
                return;
            }

            ShowOCTConnectStatus();

            Utilities.SetToolStripProgressBarFromGUIThread(this.statusStrip1, this.toolStripProgressBar1, 60);
            if (Closing)
            {
                return;
            }

            // Configuration availability is checked and drawn before the first status read and the
            // scan-settings grid refresh.
            CheckWhatConfigurationsAreAvailable(true);
            DrawConfigurationsAvailable(true);

            // Passes true so the device-control read runs as if from the user button.
            ReadStatusOnce(true);

            UpdateScanSettingsGrids();
            // done with GUI sequence, turn off progress bar
            Utilities.SetToolStripProgressBarFromGUIThread(this.statusStrip1, this.toolStripProgressBar1, 0);
            // Any exception while refreshing the About form is swallowed, so the tab setup and
            // IO-tab reset below still run.
            try
            {
                if (this.HostAboutForm.Visible)
                {
                    Utilities.RunFunctionFromGUIThread(this.statusStrip1, this.HostAboutForm.UpdateAboutData);
                }
            }
            catch
            {
            }
            // Clearing HaveUpdatedIOTab makes the IO tab read again the next time it is selected.
            this.SetTabs();
            // make sure we update when selected so all devices get read
            HaveUpdatedIOTab = false;  // this gets set in user read io thread


        }

        #endregion

        #region UISupport
        /// <summary>
        /// The scan-settings header refresh runs on every paint of the float grid.
        /// </summary>
        private void dGScanSettingsFloat_Paint(object sender, PaintEventArgs e)
        {
            UpdateScanSettingGridHeaders();
        }

        #region DAQ Registers


        /// <summary>
        /// Each Set button's Tag pairs its register and value text boxes with a hex flag. Buttons
        /// 1–4 use decimal text; hex buttons 1–10 set the flag to true.
        /// </summary>
        private void InitDAQRegisterButtons()
        {
            buttonDAQFPGASetRegDec1.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegister1, textBoxDAQValue1, false);
            buttonDAQFPGASetRegDec2.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegister2, textBoxDAQValue2, false);
            buttonDAQFPGASetRegDec3.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegister3, textBoxDAQValue3, false);
            buttonDAQFPGASetRegDec4.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegister4, textBoxDAQValue4, false);

            buttonDAQFPGASetRegHex1.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex1, textBoxDAQValueHex1, true);
            buttonDAQFPGASetRegHex2.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex2, textBoxDAQValueHex2, true);
            buttonDAQFPGASetRegHex3.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex3, textBoxDAQValueHex3, true);
            buttonDAQFPGASetRegHex4.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex4, textBoxDAQValueHex4, true);
            buttonDAQFPGASetRegHex5.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex5, textBoxDAQValueHex5, true);
            buttonDAQFPGASetRegHex6.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex6, textBoxDAQValueHex6, true);
            buttonDAQFPGASetRegHex7.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex7, textBoxDAQValueHex7, true);
            buttonDAQFPGASetRegHex8.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex8, textBoxDAQValueHex8, true);
            buttonDAQFPGASetRegHex9.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex9, textBoxDAQValueHex9, true);
            buttonDAQFPGASetRegHex10.Tag = new DAQSetRegButtonTagClass(textBoxDAQRegisterHex10, textBoxDAQValueHex10, true);
        }

        #endregion

        private void buttonGetErrorCodeList_Click(object sender, EventArgs e)
        {
            GetAllErrorCodes();
        }

        /// <summary>
        /// Panel buttons are disabled while the TEC_1 status and then its history are read, and
        /// enabled again afterwards. buttonGetTEC2History_Click does the same for TEC_2.
        /// </summary>
        private void buttonGetTEC1History_Click(object sender, EventArgs e)
        {
            EnableEngineTECPanelButtons(false);
            UserGetTECStatus(TECChannelType.TEC_1, true);
            GetTECHistory(TECChannelType.TEC_1, true);
            EnableEngineTECPanelButtons(true);

        }

        private void buttonGetTEC2History_Click(object sender, EventArgs e)
        {
            EnableEngineTECPanelButtons(false);
            UserGetTECStatus(TECChannelType.TEC_2, true);
            GetTECHistory(TECChannelType.TEC_2, true);
            EnableEngineTECPanelButtons(true);
        }

        private void buttonLoadFPGAConfigFromFile_Click(object sender, EventArgs e)
        {
            UserLoadFPGAConfig();
        }

        private void buttonSendFPGAConfigttoDAC_Click(object sender, EventArgs e)
        {
            UserSendFPGAConfig();
        }

        private void buttonRequestFPGAConfigFromDAQ_Click(object sender, EventArgs e)
        {
            UserRequestFPGAConfigFile(true);
        }

        private void buttonSaveFPGAConfigToFile_Click(object sender, EventArgs e)
        {
            UserSaveFPGAConfig();
        }
        #endregion

        private void textBoxLifetimeTestEvents_Enter(object sender, EventArgs e)
        {

        }

        private void radioButtonLifetimeTest1_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region Background Workers

        /// <summary>
        /// Engine control buttons are disabled during the read so a second press cannot start
        /// another read alongside it.
        /// </summary>
        private void buttonReadOnce(object sender, EventArgs e)
        {
            EnableEngineControlPanelButtons(false);
            ReadStatusOnce(true);
            EnableEngineControlPanelButtons(true);

        }



        /// <summary>
        /// Flips the flag that PollDevices checks before each status read, and keeps the labels of
        /// all three Continuous buttons in step with it.
        /// </summary>
        private void buttonContinuous_Click(object sender, EventArgs e)
        {
            ContinuousCheckStatus = !ContinuousCheckStatus;
            if (ContinuousCheckStatus)
            {
                Utilities.SetControlTextFromGUIThread(this.buttonEngineContinuous, "Stop Continuous");
                Utilities.SetControlTextFromGUIThread(this.buttonVoltagesContinuous, "Stop Continuous");
                Utilities.SetControlTextFromGUIThread(this.buttonIOContinuous, "Stop Continuous");
            }
            else
            {
                Utilities.SetControlTextFromGUIThread(this.buttonEngineContinuous, "Continuous");
                Utilities.SetControlTextFromGUIThread(this.buttonVoltagesContinuous, "Continuous");
                Utilities.SetControlTextFromGUIThread(this.buttonIOContinuous, "Continuous");
            }
        }


        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {


            // The Connects value is captured before the connect sequence and returned as the
            // result. The completed handler compares it with the current value.
            int bgConnect = this.Connects;

            ProcessConnectEvent();

            this.DrawDeviceTree();

            SetStatusBarText("");
            e.Result = bgConnect;

        }

        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // if Connects is not still the same as what we started with, this means a new connect event occurred while we were talking to the device
            // re-read all the device lists to see if there are new responses
            if ((int)e.Result != this.Connects)
            {
                // For example, the worker starts with Connects at 5 and a connect event raises it
                // to 6 during the run. The result 5 differs from 6, so the whole sequence runs
                // again.
                backgroundWorker2.RunWorkerAsync();
            }

        }

        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            // Tries at most three times, sleeping one second whenever backgroundWorker2 is busy.
            // If it is still busy on the third try, no new run is started.
            int retrys = 3;
            while (retrys-- > 0)
            {
                if (backgroundWorker2.IsBusy)
                {
                    // innermost thread is busy wait a bit then try again - wont need device list then...
                    // dont need lock here because this just a helper to se if the other is busy - it will check for itself
                    Thread.Sleep(1000);
                }
                else
                {
                    backgroundWorker2.RunWorkerAsync();
                    break;
                }
            }
                
       }
        #endregion

        private void buttonMFGCheck_Click(object sender, EventArgs e)
        {
            bool bResult = true;
            // setting this to false allows service controls to be used in power supply mode
            CheckStatusOnPowerup = false;
            // The powerup flag is cleared and old results are erased before connecting, so a
            // failed connect leaves empty fields.
            ClearMFGMessages();
            // the Manufacturing tab is the Gen 1 engine's
            if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE)) return;
            // Lets pending UI messages be processed after connecting and before the report is
            // generated.
            Application.DoEvents();
            // Commas in the report become tabs for display. The pass/fail value in bResult is not
            // used here.
            string ReportString = GenerateMFGReport(ref bResult).Replace(',', '\t');
            Utilities.SetControlTextFromGUIThread(textBoxMFGReport, ReportString);
        }




        #region MFG and debug support
        private void buttonSetSerialNumber2_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Uses slightly different -5V limits (-5.06 to -4.85) from GenerateMFGReport (-5.1 to
        /// -4.9). It turns the panel green if bResult stays true, otherwise red.
        /// </summary>
        private void ManufacturingEngineBoardCheck()
        {
            StringBuilder TempString = new StringBuilder();
            bool bResult = true;

            // Both early exits show their message in the board-check label and leave the panel
            // colour unchanged.
            if (this.OCTEngineConnected == false)
            {
                ShowMFGError("No Engine Connected");
                return;
            }

            // The AD read must succeed first, because each ReportOneChannel call below reads its
            // SingleVals entry.
            if (UserReadLowSpeedAD(true) != 0)
            {
                ShowMFGError("Error Reading Voltages");
                return;
            }

            TempString.AppendLine(this.ReportOneChannel(11, 3.29F, 3.31F, "3.3V Ref", ref bResult));
            TempString.AppendLine(this.ReportOneChannel(12, -5.06F, -4.85F, "-5V     ", ref bResult));
            TempString.AppendLine(this.ReportOneChannel(13, 5.05F, 5.25F, "+5V     ", ref bResult));
            TempString.AppendLine(this.ReportOneChannel(14, 14.8F, 15.7F, "15V     ", ref bResult));
            TempString.AppendLine(this.ReportOneChannel(15, 185.0F, 197.0F, "185V    ", ref bResult));
            // The report lines built above are not displayed or returned; only the panel colour
            // shows the outcome.
            panelMFGBoardCheck.BackColor = bResult ? Color.Green : Color.Red;




        }
        /// <summary>
        /// Resets the panel colour and clears the pass/fail label, report box and serial number
        /// box.
        /// </summary>
        private void ClearMFGMessages()
        {
            panelMFGBoardCheck.BackColor = Color.Transparent;
            Utilities.SetControlTextFromGUIThread(labelMFGBoardCheck, "");
            Utilities.SetControlTextFromGUIThread(textBoxMFGReport, "");
            Utilities.SetControlTextFromGUIThread(textBoxSerialNumber2, "");
        }



 

          /// <summary>
          /// Returns the comma-separated report. bresult starts true and is set false by any
          /// out-of-range channel; if no engine is connected or the voltages cannot be read, the
          /// report ends early and bresult is set false.
          /// </summary>
          private string GenerateMFGReport(ref bool bresult)
        {
            StringBuilder TempString = new StringBuilder();
            // Cleared so later status reads skip the power-up check.
            CheckStatusOnPowerup = false;

            bresult = true;

            // Trailing and leading NUL characters are trimmed from the firmware and serial strings
            // before they are shown and written.
            string FirmwareRev = GetFirmwareVersion(false).Trim((char)0);
            string SerialNumberString = UserGetSerialNum(false).Trim((char)0); 
            Utilities.SetControlTextFromGUIThread(textBoxSerialNumber2, SerialNumberString);


            // The header holds a 12-hour timestamp, the machine name, the host and control names
            // and versions, the firmware and the serial number. Each is on its own line, with
            // comma-separated fields.
            TempString.AppendLine(string.Format("{0:yyyy/MM/dd hh:mm:ss}", DateTime.Now));
            TempString.AppendLine(Environment.MachineName);
            TempString.AppendLine("");

            TempString.AppendLine(Application.ProductName + "," + Application.ProductVersion);
            TempString.AppendLine(AOCT.GetControlName() + "," + AOCT.GetControlVersion());
            TempString.AppendLine("Firmware," + FirmwareRev);
            TempString.AppendLine("");
            TempString.AppendLine("Serial Number," + SerialNumberString);
            TempString.AppendLine("");

            // The header is written before this check, so even a "No Engine Connected" report
            // carries the version and serial lines.
            if (this.OCTEngineConnected == false)
            {
                TempString.Append("No Engine Connected");
                bresult = false;
                return TempString.ToString();
            }
            // Reads ADs for MFG report regardless of whether they are selected, they are default setup to read whole engine
            if (UserReadLowSpeedAD(true) != 0)
            {
                TempString.Append("Error Reading Voltages");
                bresult = false;
                return TempString.ToString();
            }

            // 11 and 12 are used here as SingleVals
            // indices for the 3.3V and -5V channels, next to indices 13-15.
            TempString.AppendLine(this.ReportOneChannel(11, 3.29F, 3.31F, "3.3V Ref  ", ref bresult));
            TempString.AppendLine(this.ReportOneChannel(12, -5.1F, -4.9F, "-5V       ", ref bresult));
            TempString.AppendLine(this.ReportOneChannel(13, 5.05F, 5.25F, "+5V       ", ref bresult));
            TempString.AppendLine(this.ReportOneChannel(14, 14.8F, 15.7F, "15V       ", ref bresult));
            TempString.AppendLine(this.ReportOneChannel(15, 185.0F, 197.0F, "185V      ", ref bresult));
            // The label and panel show the combined result of all five channel checks.
            if(bresult)
            {
                panelMFGBoardCheck.BackColor = Color.Green;
                Utilities.SetControlTextFromGUIThread(labelMFGBoardCheck, "Pass");
            }
            else
            {
                panelMFGBoardCheck.BackColor = Color.Red;
                Utilities.SetControlTextFromGUIThread(labelMFGBoardCheck, "Fail");
            }
            Utilities.SetControlTextFromGUIThread(textBoxMFGReport, TempString.ToString().Replace(',', '\t')); // real tabs for MFG to paste to Excel
            return TempString.ToString();


        }

        /// <summary>
        /// Builds one comma-separated report line, and clears bResult only when the value is out of
        /// range. It never sets bResult back to true, so a single failure among several calls
        /// sticks. For example, a value of -5.12 against -5.1..-4.9 gives "-5V       ,-5.12,Fail,
        /// Range: -5.10 - -4.90".
        /// </summary>
        private string ReportOneChannel(int Index, float Low, float High, string ChannelName, ref bool bResult)
        {
            string RetString;

            if (CheckRange(this.SingleVals[Index], Low, High))
            {
                RetString = ChannelName + "," + this.SingleVals[Index].ToString("0.00") + ",Pass";
            }
            else
            {
                RetString = ChannelName + "," + this.SingleVals[Index].ToString("0.00") + ",Fail,   Range: " + Low.ToString("0.00") + 
                    " - " + High.ToString("0.00");
                bResult = false;
            }
            return RetString;
        }

        private void ShowMFGError(string ErrorString)
        {
            Utilities.SetControlTextFromGUIThread(labelMFGBoardCheck, ErrorString);
        }

        /// <summary>
        /// Both bounds are inclusive, so a value equal to Low or High passes.
        /// </summary>
        private bool CheckRange(float Value, float Low, float High)
        {
            if (Value < Low)
            {
                return false;
            }
            if (Value > High)
            {
                return false;
            }
            return true;
        }
        private void buttonMFGFolderSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderDialog = new FolderBrowserDialog();

            if (FolderDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder is saved to settings right away. The file name is rebuilt
                // assuming a pass, because no report result exists yet.
                this.ControlData.MFGReportFolder = FolderDialog.SelectedPath;
                SaveGUISettings();

                SetMFGReportFileName(true);
                Utilities.SetControlTextFromGUIThread(textBoxMFGReportFolder, FolderDialog.SelectedPath);
            }
        }

        private void SetMFGReportFileName(object sender, EventArgs e)
        {
            SetMFGReportFileName(true);
        }

        private void buttonMFGWriteReport_Click(object sender, EventArgs e)
        {
            StreamWriter ReportFile;
            string ReportString;
            bool bResult = true;

            if (!ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE)) return;
            // The serial number typed in the box is written to the device before the report reads
            // the serial back.
            UserSetSerialNum(this.textBoxSerialNumber2.Text);

            this.ControlData.MFGReportFolder = this.textBoxMFGReportFolder.Text;
            SaveGUISettings();
            // The file name is built twice. This first call uses a "P" prefix, and the call after
            // report generation replaces it with the real pass or fail prefix and a fresh
            // timestamp.
            this.SetMFGReportFileName(true);

            try
            {

                ReportString = GenerateMFGReport(ref bResult);

                SetMFGReportFileName(bResult);

                // The file keeps comma separators for CSV. Only the on-screen copy has them
                // replaced by tabs.
                ReportFile = new StreamWriter(ControlData.MFGReportFile);

                ReportFile.Write(ReportString);
                ReportFile.Close();
                Utilities.SetControlTextFromGUIThread(this.textBoxMFGReport, ReportString.Replace(',', '\t')); 
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error writing to file: " + ControlData.MFGReportFile + "\r\n" + Ex.Message);
            }
        }

        /// <summary>
        /// The folder, a "P " or "F " prefix for pass or fail, the serial number box text and a
        /// timestamp make the .csv path. The path is shown and saved to settings.
        /// </summary>
        private void SetMFGReportFileName(bool Result)
        {
            if (Result)
            {
                // Yields e.g. "<folder>/P 1234-250101031500.csv"; the hour is 12-hour with no
                // AM/PM, so reports made 12 hours apart in the same second would share a name.
                ControlData.MFGReportFile = ControlData.MFGReportFolder + Path.DirectorySeparatorChar + "P " + textBoxSerialNumber2.Text + "-" + string.Format("{0:yyMMddhhmmss}", DateTime.Now) + ".csv";
            }
            else
            {
                ControlData.MFGReportFile = ControlData.MFGReportFolder + Path.DirectorySeparatorChar + "F " + textBoxSerialNumber2.Text + "-" + string.Format("{0:yyMMddhhmmss}", DateTime.Now) + ".csv";
            }
            Utilities.SetControlTextFromGUIThread(labelMFGReportFilename, ControlData.MFGReportFile);
            SaveGUISettings();

        }
        #endregion  // End MFG and Debug

        #region Connection Tab

        private void radioButtonScanForRS232_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonScanForRS232.Checked)
            {
                ControlData.ScanForRS232Devices = true;
                comboBoxRS232Select.Enabled = false;
                buttonRS232Connect.Enabled = false;
                buttonManualScan.Enabled = false;
                // While controls are being set from saved settings, only the setting and the
                // enabled states change; no scan is started.
                if (!UpdatingControls)
                {
                    
                    AOCT.StartRS232Scan();
                }
            }

            SaveGUISettings();
        }

        private void radioButtonNoScanForRS232_CheckedChanged(object sender, EventArgs e)
        {
            ValvoVan.CONNECTION_TYPE ConnectionType = ValvoVan.CONNECTION_TYPE.NOT_CONNECTED;
            UInt32 Destination = 0;
            string portname = "";

            if (radioButtonNoScanForRS232.Checked)
            {
                // The rescan timer is stopped so a pending tick cannot restart scanning after
                // manual mode is chosen. It is stopped again at the end of the block.
                timerRS232Scan.Enabled = false;
                ControlData.ScanForRS232Devices = false;
                comboBoxRS232Select.Enabled = true;
                buttonRS232Connect.Enabled = true;
                buttonManualScan.Enabled = true;
                if (!UpdatingControls)
                {
                    // Only an existing RS232 connection is torn down. All RS232 ports are closed,
                    // the device lists are refreshed and the first devices are connected again.
                    AOCT.GetConnectionType(ref ConnectionType, ref Destination, ref portname);

                    if (ConnectionType == ValvoVan.CONNECTION_TYPE.RS232)
                    {
                        AOCT.CloseAllRS232Ports();
                        // need to update port lists in case we connected to an existing port on manual select - otherwise update occurs on each scan
                        UpdateDeviceLists();
                        ConnectToFirstDevices();
                    }
                    EnableControls();
                    ShowOCTConnectStatus();

                }
                timerRS232Scan.Enabled = false;
 
            }

            SaveGUISettings();
        }

        private void comboBoxRS232Select_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An error from the manual connect is shown, but the method goes on. It reads the system
        /// type, which also updates UIData.OCTEngineBoardType, and refreshes the tabs and lists
        /// either way.
        /// </summary>
        private void buttonRS232Connect_Click(object sender, EventArgs e)
        {
            string ErrString = "";
            UInt32 errorcode;
            UInt32 SystemType = 0;
            string SystemTypeString = "";
            string BoardVersionString = "";
            int Devnum = 0;

            errorcode = AOCT.ManualRS232Connect(comboBoxRS232Select.SelectedItem.ToString(), ref ErrString, ref Devnum);
            if (errorcode != 0)
            {
                Utilities.ShowError(AOCT.GetErrorString(errorcode) + "  " + ErrString + "  Port " + comboBoxRS232Select.SelectedItem.ToString(), DebugLog);

            }
            // update engine board type in case newly connected
            errorcode = AOCT.GetSystemTypeAndBoardVersion(ref SystemType, ref this.UIData.OCTEngineBoardType, ref SystemTypeString, ref BoardVersionString);
            // Now Update the board
            if (SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE)
            {
                // Only an OCT source system type records the device number and marks the engine as
                // connected.
                EngineDeviceNum = Devnum;
                this.OCTEngineConnected = true;
            }
            this.SetTabs();
            EnableControls();
            this.DrawOnlyDeviceLists();
            ShowOCTConnectStatus();
        }


        // need this to give port a few seconds to close before reopening hence the timer
        private void timerRS232Scan_Tick(object sender, EventArgs e)
        {
            // Current time in milliseconds. Ticks fire less than 1000 ms after the last handled
            // tick are ignored, which gives a closed port time before it is reopened.
            if (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond - this.LastTicks < 1000)
            {
                return;
            }
            LastTicks = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            // The timer is one-shot. It is rearmed by the scan-complete handler, so scans repeat
            // about every three seconds while automatic scanning stays selected.
            timerRS232Scan.Enabled = false;
            if(radioButtonScanForRS232.Checked)
            {
                AOCT.StartRS232Scan();
            }
        }

        private void AOCT_RS232ScanCompleteEvent()
        {
            if (radioButtonScanForRS232.Checked)
            {
                // In automatic mode the next scan is scheduled. In manual mode the progress form
                // opened by the Manual Scan button is hidden instead.
                timerRS232Scan.Interval = 3000;
                timerRS232Scan.Enabled = true;
            }
            else
            {
                this.HostClosingForm.Hide();
            }
            return;
        }


        private void AOCT_RS232ScanProgressEvent(object sender, RS232ScanProgressArgs e)
        {
            HostClosingForm.SetText(e.MessageString);
        }

        /// <summary>
        /// The progress form shows scan messages from AOCT_RS232ScanProgressEvent until the
        /// scan-complete handler hides it.
        /// </summary>
        private void buttonManualScan_Click(object sender, EventArgs e)
        {
            HostClosingForm.Show();
            HostClosingForm.SetText("Searching...");
                
            AOCT.StartRS232Scan();
 
        }

        private void buttonStartNetworkInterface_Click(object sender, EventArgs e)
        {
            AOCT.StartNetworkControlInterface();
        }

        private void buttonStopNetworkInterface_Click(object sender, EventArgs e)
        {
            AOCT.StopNetworkControlInterface();
        }

        private void checkBoxScanForNetworkDevices_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxScanForNetworkDevices.Checked)
            {
                // The interface is started or stopped only when the check state differs from the
                // saved setting, so repeated events do not call it twice.
                if (!ControlData.ScanForNetworkDevices)
                {
                    ControlData.ScanForNetworkDevices = true;
                    AOCT.StartNetworkControlInterface();
                }
            }
            else
            {
                if (ControlData.ScanForNetworkDevices)
                {
                    ControlData.ScanForNetworkDevices = false;
                    AOCT.StopNetworkControlInterface();
                }
            }
            SaveGUISettings();
        }
        #endregion

        #region Debug

        /// <summary>
        /// only used if user needs to talk to the DAC (or other) MCU at a low level or if we are debugging
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDebug_Click(object sender, EventArgs e)
        {
            UInt32 Write1 = 0;
            UInt32 Write2 = 0;
            UInt32 Read1 = 0;
            UInt32 Read2 = 0;

            // Bad text makes Convert.ToUInt32 throw. The exception is shown and the read boxes
            // keep their old values.
            try
            {
                Write1 = Convert.ToUInt32(textBoxDebugWrite1.Text);
                Write2 = Convert.ToUInt32(textBoxDebugWrite2.Text);
                AOCT.DebugCommand(Write1, Write2, ref Read1, ref Read2);
                textBoxDebugRead1.Text = Read1.ToString();
                textBoxDebugRead2.Text = Read2.ToString();
            }
            catch (Exception Ex)
            {
                Utilities.ShowError(Ex.Message, DebugLog);
            }
        }

        /// <summary>
        /// All three fields are parsed as decimal. A parse error is shown before any register write
        /// is made.
        /// </summary>
        private void buttonSetFPGARegisterBit_Click(object sender, EventArgs e)
        {
            UInt32 Reg = 0;
            UInt32 Bit = 0;
            UInt32 Value = 0;
            try
            {
                Reg = Convert.ToUInt32(textBoxSetRegisterBitRegister.Text);
                Bit = Convert.ToUInt32(textBoxSetRegisterBitBit.Text);
                Value = Convert.ToUInt32(textBoxSetRegisterBitValue.Text);
                AOCT.WriteDAQRegisterBit(Reg, Bit, Value);

            }
            catch (Exception Ex)
            {
                Utilities.ShowError(Ex.Message, DebugLog);
            }
        }

        /// <summary>
        /// The register and bit numbers are decimal. The read value is shown in decimal.
        /// </summary>
        private void buttonReadFPGARegisterBit_Click(object sender, EventArgs e)
        {
            UInt32 Reg = 0;
            UInt32 Bit = 0;
            UInt32 Value = 0;
            try
            {
                Reg = Convert.ToUInt32(textBoxReadRegisterBitRegister.Text);
                Bit = Convert.ToUInt32(textBoxReadRegisterBitBit.Text);
                AOCT.ReadDAQRegisterBit(Reg, Bit, ref Value);
                labelReadRegisterBitBit.Text = Value.ToString();

            }
            catch (Exception Ex)
            {
                Utilities.ShowError(Ex.Message, DebugLog);
            }

        }

        private void buttonPHYRegisterWrite_Click(object sender, EventArgs e)
        {
            UInt32 PHY = 0;
            UInt32 Reg = 0;
            UInt32 Value = 0;
            try
            {
                PHY = Convert.ToUInt32(textBoxPHYRegisterPHY.Text);
                Reg = Convert.ToUInt32(textBoxPHYRegisterRegister.Text);
                // PHY and register numbers are decimal, but the value is parsed as hex, so "1F"
                // writes 31.
                Value = Convert.ToUInt32(textBoxPHYRegisterValue.Text, 16);
                AOCT.WriteDAQPHYRegister(PHY, Reg, Value);

            }
            catch (Exception Ex)
            {
                Utilities.ShowError(Ex.Message, DebugLog);
            }

        }

        private void buttonPHYRegisterRead_Click(object sender, EventArgs e)
        {
            UInt32 PHY = 0;
            UInt32 Reg = 0;
            UInt32 Value = 0;
            try
            {
                PHY = Convert.ToUInt32(textBoxPHYRegisterPHY.Text);
                Reg = Convert.ToUInt32(textBoxPHYRegisterRegister.Text);
                // A nonzero return shows "Error" and the code. Otherwise the value is shown in
                // lowercase hex.
                UInt32 Error = AOCT.ReadDAQPHYRegister(PHY, Reg, ref Value);
                if(Error != 0)
                {
                    labelPHYRegisterReadValue.Text = "Error " + Error.ToString();
                }
                else
                {
                    labelPHYRegisterReadValue.Text = Value.ToString("x");
                }
            }
            catch (Exception Ex)
            {
                Utilities.ShowError(Ex.Message, DebugLog);
            }
        }
        #endregion

        #region Configurations

        private int GetConfigNumberFromDropdown(ComboBox CB)
        {

            // Maps the dropdown text to a configuration number. Any text other than the four
            // listed names returns 0, the same as "Configuration 0".
            switch (CB.SelectedItem.ToString())
            {
                case "Configuration 0":
                    return 0;
                case "Configuration 1":
                    return 1;
                case "Configuration 2":
                    return 2;
                case "Configuration 3":
                    return 3;
                default:
                    return 0;
            }
        }
        #endregion
    }
}
