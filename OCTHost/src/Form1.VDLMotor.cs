/*
 * Backs the VDL motor, system-select, FPGA register, diagnostic and DAQ data tabs of the main
 * form. Motor status is read from the engine stepper and painted onto labels and coloured panels.
 * Move and stop commands go through the DAQ when it is flagged as connected, and through the
 * engine stepper otherwise. After a successful connect, each motor command sets the shared fields
 * WhichMotorisMoving and CheckMotorStatusWhenMoving. Combo-box helpers turn a selected board name
 * into a ConnectToDeviceType call. Two pairs of shared fields, FPGAImageArray/FPGAImageArraysSize
 * and FPGADataFile/FPGADataFileLength, carry data between the read, display, clipboard, file and
 * send handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Xsl;

using System.Diagnostics;

using System.Security.Cryptography;


using System.Security.Principal;
using System.Security.AccessControl;


namespace OCTHost
{
public partial class Form1 : System.Windows.Forms.Form
    {

        #region HELPER_FUNCTIONS_VDL_MOTOR

        /// <summary>
        /// Returns RET_OK without touching any control when the engine is not flagged as connected
        /// or the connect fails, so RET_OK does not prove the labels were refreshed. Only a failing
        /// GetStepperStatus call gives a different result: its code is logged and returned, and a
        /// dialog is shown only when ShowError is true, which lets callers that poll repeatedly
        /// pass false and avoid a stream of dialogs.
        /// </summary>
        internal uint UserGetVDLMotorStatus(bool ShowError)
        {
            // All outputs start at zero because they are passed by ref; on a failed call the
            // method returns before any of them is shown, so the zeros never reach the screen.
            float MotorPosition = 0;
            float MotorTarget = 0;
            float MotorSpeed = 0;
            uint LastMoveTime = 0;
            int ErrorsFromLastHome = 0;

            UInt32 MotorState = 0;
            bool MotorHome = false;
            bool MotorLimit = false;
            UInt32 DAQErrorCounter = 0;

            UInt32 MotorRet = 0;

            {
                // Both the connection flag and a successful ConnectToDeviceType are needed,
                // because the status query goes to whichever device was last selected by that
                // call.
                if (OCTEngineConnected == true)
                {
                    if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE))
                    {
                        MotorRet = AOCT.GetStepperStatus(ref MotorPosition, ref MotorTarget, ref MotorSpeed, ref MotorState, ref MotorHome, ref MotorLimit,
                                ref ErrorsFromLastHome, ref LastMoveTime, ref DAQErrorCounter);

                        // The failure is logged whatever ShowError says, so silent polling errors
                        // still leave a trace in the debug log.
                        if (MotorRet != AOCT.RET_CODES.RET_OK)
                            DebugLog.WriteToDebugLog(MotorRet.ToString());

                        if (MotorRet != AOCT.RET_CODES.RET_OK)
                        {
                            if (ShowError)
                                ShowOCTError(MotorRet);

                            return MotorRet;
                        }

                        // The "0.00" format always shows two decimals, for example a position of
                        // 12.5 prints as "Position: 12.50 mm" and 3 prints as "3.00".
                        labelVDLMotorPosition.Text = "Position: " + MotorPosition.ToString("0.00") + " mm";
                        labelVDLMotorTarget.Text = "Target: " + MotorTarget.ToString("0.00") + " mm";
                        labelVDLMotorSpeed.Text = "Velocity: " + MotorSpeed.ToString("0.00") + " mm/sec";
                        // The error count and move time are integers and are printed without
                        // formatting, with "steps" and "ms" as their units.
                        labelVDLErrorFromLastHome.Text = "Error from last Home: " + ErrorsFromLastHome.ToString() + " steps";
                        labelVDLLastMoveTime.Text = "Last Move Time: " + LastMoveTime.ToString() + " ms";
                        // The raw state is kept in LastVDLMotorState before it is painted, so
                        // other code of the form can read the most recent state without another
                        // device query.
                        LastVDLMotorState = MotorState;
                        // The panel and label are passed by ref to the shared painter, which picks
                        // the colour and text from the state value.
                        SetMotorPanelAndLabel(MotorState, ref panelVDLMotorStatus, ref labelVDLMotorState);

                        // The home switch shows green when active; when inactive the panel is
                        // cleared to transparent rather than given a colour, so only the active
                        // case stands out.
                        if (MotorHome == true)
                        {
                            panelVDLMotorHome.BackColor = Color.Green;
                            labelVDLMotorHome.Text = "Home Switch Active";
                        }
                        else
                        {
                            panelVDLMotorHome.BackColor = Color.Transparent;
                            labelVDLMotorHome.Text = "Home Inactive";
                        }

                        // The limit switch uses red for active, unlike the green of the home
                        // switch, and clears to transparent when inactive.
                        if (MotorLimit == true)
                        {
                            panelVDLMotorLimit.BackColor = Color.Red;
                            labelVDLMotorLimit.Text = "Limit Switch Active";
                        }
                        else
                        {
                            panelVDLMotorLimit.BackColor = Color.Transparent;
                            labelVDLMotorLimit.Text = "Limit Inactive";
                        }
                    }
                }
            }

            return AOCT.RET_CODES.RET_OK;
        }

        //sets the motor panel and adds the String name to the specified Label
        void SetMotorPanelAndLabel(UInt32 State, ref Panel MotorPanel, ref Label MotorLabel)
        {
            // Zero is matched as a literal ahead of the named ValvoVan states, and any value
            // matching none of them falls to black "Unknown". Moving and At Home share blue, so
            // only the label text tells those two apart. Colours are set directly while label text
            // goes through SetControlTextFromGUIThread.
            switch (State)
            {
                case 0:
                    MotorPanel.BackColor = Color.Transparent;
                    Utilities.SetControlTextFromGUIThread(MotorLabel, "No State");
                    break;
                case ValvoVan.OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_HOMING_1:
                    MotorPanel.BackColor = Color.Orange;
                    Utilities.SetControlTextFromGUIThread(MotorLabel, "Seeking home");
                    break;
                case ValvoVan.OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_HOMING_2:
                    MotorPanel.BackColor = Color.Yellow;
                    Utilities.SetControlTextFromGUIThread(MotorLabel, "Backing off home");
                    break;
                case ValvoVan.OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_MOVING:
                    MotorPanel.BackColor = Color.Blue;
                    Utilities.SetControlTextFromGUIThread(MotorLabel, "Moving");
                    break;
                case ValvoVan.OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IDLE:
                    MotorPanel.BackColor = Color.Green;
                    Utilities.SetControlTextFromGUIThread(MotorLabel, "Idle");
                    break;
                case ValvoVan.OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IS_HOME:
                    MotorPanel.BackColor = Color.Blue;
                    Utilities.SetControlTextFromGUIThread(MotorLabel, "At Home");
                    break;
                case ValvoVan.OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_ERROR:
                    MotorPanel.BackColor = Color.Red;
                    Utilities.SetControlTextFromGUIThread(MotorLabel, "Error");
                    break;
                default:
                    MotorPanel.BackColor = Color.Black;
                    Utilities.SetControlTextFromGUIThread(MotorLabel, "Unknown");
                    break;
            }
        }

        /// <summary>
        /// Homing has no DAQ branch: it always goes to the engine stepper and does nothing when the
        /// engine is not flagged as connected. The HomeStepper return code is ignored, and the two
        /// motion flags are set only after a successful connect.
        /// </summary>
        private void buttonVDLMotorHome_Click(object sender, EventArgs e)
        {
            if (OCTEngineConnected == true)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE))
                {
                    AOCT.HomeStepper();
                    WhichMotorisMoving = OCT_DEVICE_TYPES.OCT_ENGINE;
                    CheckMotorStatusWhenMoving = true;
                }
            }
        }

        /// <summary>
        /// Absolute moves accept any text that IsSingle accepts, for example "25.4" becomes 25.4f.
        /// The same value then goes to MoveAbsVDL on the DAQ or to MoveAbsStepper on the engine,
        /// both with a second argument of 0.
        /// </summary>
        private void buttonVDLMotorMoveAbs_Click(object sender, EventArgs e)
        {
            float Move = 0;

            // Bad input stops the handler before any device is contacted, so no move is sent and
            // the motion flags stay as they were.
            if (IsSingle(textBoxVDLMoveAbs.Text))
                Move = Convert.ToSingle(textBoxVDLMoveAbs.Text);
            else
            {
                MessageBox.Show(textBoxVDLMoveAbs.ToString() + " is not numeric.", Application.ProductName);
                return;
            }

            // The DAQ path wins whenever its flag is set. Because the engine path is an else-if, a
            // failed DAQ connect does not fall back to the engine stepper, and the handler then
            // does nothing.
            if (OCTDAQConnected == true)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                {
                    // The return code of the move call is not checked, so the flags below are set
                    // even if the device refused the move.
                    AOCT.MoveAbsVDL(Move, 0);
                    WhichMotorisMoving = OCT_DEVICE_TYPES.OCT_ENGINE;   // VDL uses Engine Commands
                    CheckMotorStatusWhenMoving = true;
                }
            }
            else if (OCTEngineConnected == true)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE))
                {
                    AOCT.MoveAbsStepper(Move, 0);
                    WhichMotorisMoving = OCT_DEVICE_TYPES.OCT_ENGINE;
                    CheckMotorStatusWhenMoving = true;
                }
            }
        }

        /// <summary>
        /// Relative moves follow the absolute handler step by step. The parsed value is an offset,
        /// so "-2.5" sends -2.5f and moves back from the current position.
        /// </summary>
        private void buttonVDLMotorMoveRel_Click(object sender, EventArgs e)
        {
            float Move = 0;

            if (IsSingle(textBoxVDLMoveRel.Text))
                Move = Convert.ToSingle(textBoxVDLMoveRel.Text);
            else
            {
                MessageBox.Show(textBoxVDLMoveRel.ToString() + " is not numeric.", Application.ProductName);
                return;
            }

            // As with absolute moves, the DAQ takes priority, and a failed DAQ connect leaves the
            // engine untried.
            if (OCTDAQConnected == true)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                {
                    AOCT.MoveRelVDL(Move, 0);
                    WhichMotorisMoving = OCT_DEVICE_TYPES.OCT_ENGINE;  // VDL Uses Engine commands
                    CheckMotorStatusWhenMoving = true;
                }
            }
            else if (OCTEngineConnected == true)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE))
                {
                    AOCT.MoveRelStepper(Move, 0);
                    WhichMotorisMoving = OCT_DEVICE_TYPES.OCT_ENGINE;
                    CheckMotorStatusWhenMoving = true;
                }
            }
        }

        /// <summary>
        /// Stopping also raises CheckMotorStatusWhenMoving, the same as a move, and it uses the
        /// same DAQ-first, no-fallback order.
        /// </summary>
        private void buttonVDLMotorStop_Click(object sender, EventArgs e)
        {
            if (OCTDAQConnected == true)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                {
                    AOCT.StopVDL();
                    WhichMotorisMoving = OCT_DEVICE_TYPES.OCT_ENGINE;     // VDL uses Engine commands
                    CheckMotorStatusWhenMoving = true;
                }
            }
            else if (OCTEngineConnected == true)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE))
                {
                    AOCT.StopStepper();
                    WhichMotorisMoving = OCT_DEVICE_TYPES.OCT_ENGINE;
                    CheckMotorStatusWhenMoving = true;
                }
            }
        }
        #endregion

        #region HELPER_FUNCTIONS_OCT_FIRMWARE_SYSTEM_SETTINGS

        // Sets pointers in gui to the correct system board and match it to the connection type
        OCT_DEVICE_TYPES ConnectToSystemSettingsSystem()
        {

            // With no selection, or text that matches none of the cases, UIData.ConnectedDevice is
            // returned unchanged, so the result can be whatever an earlier call left there. A
            // failed connect returns NO_DEVICE_CONNECTED and leaves UIData.ConnectedDevice
            // untouched. Matching is on the exact item text, so renaming a combo-box entry without
            // changing its case here makes that entry fall through.
            if (comboBoxSystemSettingsSystemSelect.SelectedItem != null)
            {
                switch (comboBoxSystemSettingsSystemSelect.SelectedItem.ToString())
                {
                    // The "Light Source" entry is served by the OCT_ENGINE device type.
                    case "Light Source":
                        if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ENGINE;
                        }
                        else
                        {
                            return OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        }
                        break;          // got it

                    case "Engine Gen 2":
                        if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2;
                        }
                        else
                        {
                            return OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        }
                        break;          // got it

                    case "Cameralink ADC":
                        if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ADC;
                        }
                        else
                        {
                            return OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        }
                        break;

                    case "DAQ":
                        if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_DAQ;
                        }
                        else
                        {
                            return OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        }
                        break;
                }
            }

            return UIData.ConnectedDevice;
        }

        #endregion

        #region HELPER_FUNCTIONS_OCT_NAMED_DATA

        // Sets pointers in gui to the correct system board and match it to the connection type
        OCT_DEVICE_TYPES ConnectToNamedDataSystem()
        {

            // Same rules as the system-settings helper, except that there is no "Cameralink ADC"
            // case. Such an entry would fall through and return the current UIData.ConnectedDevice
            // without connecting anything.
            if (comboBoxNamedDataSystemSelect.SelectedItem != null)
            {
                switch (comboBoxNamedDataSystemSelect.SelectedItem.ToString())
                {
                    case "Light Source":
                        if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ENGINE;
                        }
                        else
                        {
                            return OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        }
                        break;          // got it

                    case "Engine Gen 2":
                        if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2;
                        }
                        else
                        {
                            return OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        }
                        break;          // got it

                    case "DAQ":
                        if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                        {
                            UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_DAQ;
                        }
                        else
                        {
                            return OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        }
                        break;
                }
            }

            return UIData.ConnectedDevice;
        }

        #endregion

        #region HELPER_FUNCTIONS_OCT_FIRMWARE_FPGA_REGISTER

        // Sets pointers in gui to the correct system board and match it to the connection type
        OCT_DEVICE_TYPES ConnectToFPGARegisterSystem()
        {
            // Unlike the two helpers above, the choice is kept in a local and
            // UIData.ConnectedDevice is never written. A null selection or any text other than the
            // two cases returns NO_DEVICE_CONNECTED.
            OCT_DEVICE_TYPES RetDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;

            if (comboBoxFPGARegistersSystemSelect.SelectedItem != null)
            {
                switch (comboBoxFPGARegistersSystemSelect.SelectedItem.ToString())
                {
                    case "Engine Gen 2":
                        if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
                        {
                            RetDevice = OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2;
                        }
                        else
                        {
                            return OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        }
                        break;          // got it

                    case "DAQ":
                        if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                        {
                            RetDevice = OCT_DEVICE_TYPES.OCT_DAQ;
                        }
                        else
                        {
                            return OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                        }
                        break;
                }
            }

            return RetDevice;
        }

        #endregion

        #region HELPER_FUNCTIONS_OCT_FIRMWARE_ERRORS

        // set the COM port for the diagnostic dialog for the connected unit
        void ConnectToErrorsSystem()
        {
            // Nothing happens when no device is selected in the combo box.
            if (comboBoxErrorDevice.SelectedItem == null)
                return;

            // The result of each connect is discarded, so a failure here goes unreported, and any
            // diagnostic call that follows goes to whatever device connection is current.
            switch (comboBoxErrorDevice.SelectedItem.ToString())
            {
                case "Light Source":
                    ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE);
                    break;

                case "Engine Gen 2":
                    ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                    break;

                case "Cameralink ADC":
                    ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC);
                    break;

                case "DAQ":
                    ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ);
                    break;
            }
        }
        #endregion


        #region BUTTON_EVENT_HANDLERS
        /// <summary>
        /// Reboots whatever device the last ConnectToDeviceType call selected, without connecting
        /// first, and hands the device's return code straight back to the caller.
        /// </summary>
        public UInt32 LifetimeTestReboot()
        {
            UInt32 rc;

            rc = AOCT.RebootSystem();

            return rc;
        }

        /// <summary>
        /// if one of the buttons is pushed reset all the embedded firmware
        /// if one of them is connected it will reset all firmware connected on the system
        /// </summary>
        private void buttonResetAllSystem_Click(object sender, EventArgs e)
        {
            // The result of ConnectToFirmwareDownloadSystem decides the action. DAQ_FPGA
            // deliberately does nothing, the six listed devices are rebooted, and any other value
            // falls through with no action. The return code of RebootSystem is not checked.
            switch (ConnectToFirmwareDownloadSystem())              // set up which is the selected system to download
            {
                case FIRMWARE_LOAD_DEVICES.DAQ_FPGA:
                    break;

                case FIRMWARE_LOAD_DEVICES.ENGINE:
                case FIRMWARE_LOAD_DEVICES.CAMERALINK:
                case FIRMWARE_LOAD_DEVICES.CAMERALINK_FPGA:
                case FIRMWARE_LOAD_DEVICES.DAQ:
                case FIRMWARE_LOAD_DEVICES.HANDPIECE:
                case FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2:
                    AOCT.RebootSystem();
                    break;
            }
        }
        #endregion


        #region INTERFACE_EVENT_HANDLERS_OCT_FIRMWARE_SYSTEM_SETTINGS_SYSTEM_SELECT
        /// <summary>
        /// this routine will pull the serial number in from the system and also set up the controls
        /// for the laser on time readout, used in lifetime tests
        /// </summary>
        private void comboBoxSystemSettingsSystemSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While UpdatingControls is true the handler returns at once, so setting the combo box
            // from code does not start a connect and a serial-number read.
            if ((UpdatingControls == true))
                return;

            OCT_DEVICE_TYPES DeviceType = ConnectToSystemSettingsSystem();

            // ENGINE shows both timers, ADC only the system timer, and DAQ neither.
            // NO_DEVICE_CONNECTED hides both and returns before the serial read. OCT_ENGINE_GEN_2
            // has no case, so the timer groups keep their previous visibility while the serial
            // number is still read.
            switch (DeviceType)
            {
                case OCT_DEVICE_TYPES.OCT_ENGINE:
                    groupBoxLaserOnTimer.Visible = true;
                    groupBoxSystemOnTimer.Visible = true;
                    break;

                case OCT_DEVICE_TYPES.OCT_DAQ:
                    groupBoxLaserOnTimer.Visible = false;
                    groupBoxSystemOnTimer.Visible = false;
                    break;

                case OCT_DEVICE_TYPES.OCT_ADC:
                    groupBoxLaserOnTimer.Visible = false;
                    groupBoxSystemOnTimer.Visible = true;
                    break;

                case OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED:
                    groupBoxLaserOnTimer.Visible = false;
                    groupBoxSystemOnTimer.Visible = false;
                    return;
            }

            if (DeviceType != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                // The same serial string is written to both the read-only label and the editable
                // text box, so the text box starts from the value read from the device.
                string serial = UserGetSerialNum(false);

                Utilities.SetControlTextFromGUIThread(labelSerialNum, serial);
                Utilities.SetControlTextFromGUIThread(textBoxSerialNumber, serial);
            }
        }
        #endregion

        #region INTERFACE_EVENT_HANDLERS_OCT_FIRMWARE_FPGA_REGISTERS

        /// <summary>
        /// reads the FPGA registers from the selected system and draws them
        /// </summary>
        private void button9_Click_1(object sender, EventArgs e)
        {
            // The registers are read only when the connect succeeds, but DrawFPGARegisters is
            // called in every case, including with NO_DEVICE_CONNECTED, so the draw routine must
            // cope with that value.
            OCT_DEVICE_TYPES DeviceType = ConnectToFPGARegisterSystem();
            if (DeviceType != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                UserReadFPGARegisters(DeviceType, true);
            }

            DrawFPGARegisters(DeviceType);
        }

        /// <summary>
        /// sets the register and value from the text boxes tied to the button
        /// </summary>
        private void buttonDAQFPGASetReg_Click(object sender, EventArgs e)
        {
            // Every button wired to this handler must carry a DAQSetRegButtonTagClass in Tag. The
            // cast throws for any other type, and the tag says which register and value boxes to
            // use and whether they are read as hex.
            DAQSetRegButtonTagClass p = (DAQSetRegButtonTagClass)((Button)sender).Tag;

            OCT_DEVICE_TYPES DeviceType = ConnectToFPGARegisterSystem();
            if (DeviceType != OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED)
            {
                // The raw box text and the hex flag are passed through unparsed, so number
                // checking is left to UserSetFPGARegister.
                UserSetFPGARegister(DeviceType, p.RegisterNumBox.Text, p.RegisterValBox.Text, p.IsHex);
                // All the register boxes, not only the pair used here, are saved to the registry,
                // and only after a set was attempted on a connected device.
                SaveFPGARegisterTextBoxes();
            }
        }

        /// <summary>
        /// Each registry key is named exactly after its control, and SaveFPGARegisterTextBoxes
        /// writes the same 28 names: 4 decimal register boxes, 4 decimal value boxes, 10 hex
        /// register boxes and 10 hex value boxes. Adding a box means adding it to both methods.
        /// </summary>
        void LoadFPGARegisterTextBoxes()
        {
            // write numbers and values
            textBoxDAQRegister1.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegister1");
            textBoxDAQRegister2.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegister2");
            textBoxDAQRegister3.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegister3");
            textBoxDAQRegister4.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegister4");
            textBoxDAQValue1.Text = Utilities.ReadRegistryKeyString("textBoxDAQValue1");
            textBoxDAQValue2.Text = Utilities.ReadRegistryKeyString("textBoxDAQValue2");
            textBoxDAQValue3.Text = Utilities.ReadRegistryKeyString("textBoxDAQValue3");
            textBoxDAQValue4.Text = Utilities.ReadRegistryKeyString("textBoxDAQValue4");

            textBoxDAQRegisterHex1.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex1");
            textBoxDAQRegisterHex2.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex2");
            textBoxDAQRegisterHex3.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex3");
            textBoxDAQRegisterHex4.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex4");
            textBoxDAQRegisterHex5.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex5");
            textBoxDAQRegisterHex6.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex6");
            textBoxDAQRegisterHex7.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex7");
            textBoxDAQRegisterHex8.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex8");
            textBoxDAQRegisterHex9.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex9");
            textBoxDAQRegisterHex10.Text = Utilities.ReadRegistryKeyString("textBoxDAQRegisterHex10");
            textBoxDAQValueHex1.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex1");
            textBoxDAQValueHex2.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex2");
            textBoxDAQValueHex3.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex3");
            textBoxDAQValueHex4.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex4");
            textBoxDAQValueHex5.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex5");
            textBoxDAQValueHex6.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex6");
            textBoxDAQValueHex7.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex7");
            textBoxDAQValueHex8.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex8");
            textBoxDAQValueHex9.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex9");
            textBoxDAQValueHex10.Text = Utilities.ReadRegistryKeyString("textBoxDAQValueHex10");
        }

        /// <summary>
        /// Mirror of LoadFPGARegisterTextBoxes. The key list must stay identical so that each box
        /// reloads under the name it was saved with.
        /// </summary>
        void SaveFPGARegisterTextBoxes()
        {
            // write numbers and values
            Utilities.WriteRegistryKeyString("textBoxDAQRegister1", textBoxDAQRegister1.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegister2", textBoxDAQRegister2.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegister3", textBoxDAQRegister3.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegister4", textBoxDAQRegister4.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValue1", textBoxDAQValue1.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValue2", textBoxDAQValue2.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValue3", textBoxDAQValue3.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValue4", textBoxDAQValue4.Text);

            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex1", textBoxDAQRegisterHex1.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex2", textBoxDAQRegisterHex2.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex3", textBoxDAQRegisterHex3.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex4", textBoxDAQRegisterHex4.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex5", textBoxDAQRegisterHex5.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex6", textBoxDAQRegisterHex6.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex7", textBoxDAQRegisterHex7.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex8", textBoxDAQRegisterHex8.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex9", textBoxDAQRegisterHex9.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQRegisterHex10", textBoxDAQRegisterHex10.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex1", textBoxDAQValueHex1.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex2", textBoxDAQValueHex2.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex3", textBoxDAQValueHex3.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex4", textBoxDAQValueHex4.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex5", textBoxDAQValueHex5.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex6", textBoxDAQValueHex6.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex7", textBoxDAQValueHex7.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex8", textBoxDAQValueHex8.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex9", textBoxDAQValueHex9.Text);
            Utilities.WriteRegistryKeyString("textBoxDAQValueHex10", textBoxDAQValueHex10.Text);
        }
        #endregion



        /// <summary>
        /// turns the power on for the vdl stepper
        /// </summary>
        private void buttonStepperPowerOn_Click(object sender, EventArgs e)
        {
            // The diagnostic buttons come in on/off pairs. Each pair uses its own second argument,
            // 39 to 44, and the two buttons of a pair differ only in the third argument, 1 for on
            // and 0 for off. All of them go to OCT_ENGINE.
            UserSetDiagnostic(11, 39, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// turns the power off for the vdl stepper
        /// </summary>
        private void buttonStepperPowerOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 39, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// sets the enable line for the VDL motor electronics
        /// </summary>
        private void buttonVDLEnableOn_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 40, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// sets the enable line for the VDL motor electronics
        /// </summary>
        private void buttonVDLEnableOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 40, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// sets the enable line for the Source electronics
        /// </summary>
        private void buttonSourceEnableOn_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 41, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// sets the enable line for the Source electronics
        /// </summary>
        private void buttonSourceEnableOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 41, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// sets the enable line for the Delay Board
        /// </summary>
        private void buttonDelayEnableOn_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 42, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// sets the enable line for the Delay Board
        /// </summary>
        private void buttonDelayEnableOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 42, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// turns on / off the ADC
        /// </summary>
        private void buttonTIAEnableOn_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 43, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// turns on / off the ADC
        /// </summary>
        private void buttonTIAEnableOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 43, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// turns on or off the pull up / pull down on the source laser current
        /// </summary>
        private void buttonPowerEnableOn_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 44, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// turns on or off the pull up / pull down on the source laser current
        /// </summary>
        private void buttonPowerEnableOff_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 44, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE);
        }

        /// <summary>
        /// sends the DA Output 5 Value to the diagnostic board
        /// </summary>
        private void ButtonSetDA5_Click(object sender, EventArgs e)
        {
            // The text is passed unparsed, so number checking is left to SendDiagTextBox. The DA5
            // button passes 4 as the second argument and the DA6 button passes 5.
            SendDiagTextBox(10, 4, DAOutValue5.Text, OCT_DEVICE_TYPES.OCT_ENGINE);
        }
        /// <summary>
        /// Same as the DA5 handler, but for the DA6 text box.
        /// </summary>
        private void ButtonSetDA6_Click(object sender, EventArgs e)
        {
            SendDiagTextBox(10, 5, DAOutValue6.Text, OCT_DEVICE_TYPES.OCT_ENGINE);
        }


        #region DAQ_DATA

        /// <summary>
        /// this routine collects fpga image data from the DAQ if its connected it collects as many samples
        /// as the user request. the fpga firmware will have the pattern to read back. an example of this is data
        /// to and from a user FIFO.
        /// </summary>
        private void buttonGetFGADAQData_Click(object sender, EventArgs e)
        {
            UInt32 Length;
            UInt32 Start = 0;

            // The list and FPGAImageArraysSize are cleared before any check. After an input error
            // or a failed read, the clipboard copy therefore finds a size of zero and does
            // nothing, instead of copying stale data.
            listViewDAQData.Clear();

            FPGAImageArraysSize = 0;

            // Both boxes must pass IsInteger before the DAQ is contacted. Length is the number of
            // values to fetch and Start is the address the read begins at.
            if (IsInteger(textBoxDAQBytesToRead.Text))
                Length = Convert.ToUInt32(textBoxDAQBytesToRead.Text);
            else
            {
                MessageBox.Show(textBoxDAQBytesToRead.ToString() + " is not numeric.", Application.ProductName);
                return;
            }

            if (IsInteger(textBoxStartAddrFromFPGA.Text))
                Start = Convert.ToUInt32(textBoxStartAddrFromFPGA.Text);
            else
            {
                MessageBox.Show(textBoxStartAddrFromFPGA.ToString() + " is not numeric.", Application.ProductName);
                return;
            }

            // Without a DAQ connection the handler ends silently, leaving the list empty.
            if ((OCTDAQConnected == true))
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                {
                    // FPGAImageArray is passed by ref, so the call fills or replaces the shared
                    // array that the clipboard copy reads later.
                    UInt32 rc = AOCT.GetFPGAImage(Length, Start, ref FPGAImageArray);

                    if (rc != AOCT.RET_CODES.RET_OK)
                        DebugLog.WriteToDebugLog(rc.ToString());

                    if (rc != AOCT.RET_CODES.RET_OK)
                    {
                        ShowOCTError(rc);
                        return;
                    }

                    // The size is published only after RET_OK, so FPGAImageArraysSize is non-zero
                    // only when the array holds a complete read. For example, Length 100 and Start
                    // 0 leave 100 values to show and copy.
                    FPGAImageArraysSize = Length;

                    // Drawing is suspended around the loop so the list view is not repainted once
                    // per added line, which matters for reads of thousands of values.
                    Utilities.SuspendDrawing(listViewDAQData);

                    for (int i = 0; i < FPGAImageArraysSize; i++)
                    {
                        AddLineToListView(listViewDAQData, FPGAImageArray[i].ToString());
                    }

                    Utilities.ResumeDrawing(listViewDAQData);
                }
            }
        }
        /// <summary>
        /// this routine copies the fpga image data to the clipboard if the user wishes to save it. the ui speed is slow due to the data size
        /// which can be as high as 16000 locations.
        /// </summary>
        private void buttonCopyDAQToClipboard_Click(object sender, EventArgs e)
        {
            // Copies one value per line with "\n" after each, so the values 5 and 7 become
            // "5\n7\n". When no data has been read the clipboard is left untouched, not even
            // cleared.
            int i;
            string textstring = "";

            if (FPGAImageArraysSize > 0)
            {
                Clipboard.Clear();

                for (i = 0; i < FPGAImageArraysSize; i++)
                {
                    // The text is built by repeated string concatenation, which is why the cost
                    // grows quickly with the number of values.
                    textstring += FPGAImageArray[i].ToString() + "\n";         // write the data from the image mem
                }
                Clipboard.SetText(textstring);
            }
        }

        #endregion

        #region DAQ_BLOCK_DOWNLOAD
        /// <summary>
        /// routine that takes a file and copies it to the data table which is ready to be written to the fpga firmware image
        /// </summary>
        private void buttonLoadFPGADataFromFile_Click(object sender, EventArgs e)
        {
            // FilterIndex is 1-based, so the dialog opens on the first filter, the .csv one.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "FPGA Data files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // ReadFPGADataFile fills the shared FPGADataFile table and its length by ref.
                // These are the same fields the clipboard paste writes and the send button
                // uploads.
                UInt32 rc = AOCT.ReadFPGADataFile(openFileDialog1.FileName, ref FPGADataFile, ref FPGADataFileLength);

                if (rc != AOCT.RET_CODES.RET_OK)
                    DebugLog.WriteToDebugLog(rc.ToString());

                // On failure the table is not redisplayed, so the list may still show earlier
                // values while the fields hold whatever the failed read left in them.
                if (rc != AOCT.RET_CODES.RET_OK)
                {
                    ShowOCTError(rc);
                    return;
                }

                DisplayFPGADownloadData();
            }
        }
        /// <summary>
        /// shared routine that displays the fpga managed table available for download to the DAQ firmware as in image
        /// </summary>
        private void DisplayFPGADownloadData()
        {
            // Clears the list and rebuilds it from the first FPGADataFileLength entries of
            // FPGADataFile, with the label showing that count, for example "Loaded 3 Values". Both
            // the file load and the clipboard paste call it after changing the table.
            listViewDAQDownloadData.Items.Clear();

            Utilities.SetControlTextFromGUIThread(labelDataToFPGA, "Loaded " + FPGADataFileLength + " Values");

            for (int i = 0; i < FPGADataFileLength; i++)
            {
                AddLineToListView(listViewDAQDownloadData, FPGADataFile[i].ToString());
            }
        }
        /// <summary>
        /// routine to get the numbers in the managed table and copy it up using the clipboard. Note this will not work
        /// if the clip board has anything else but numbers in it.  The format is 1 line per number. The first line is
        /// the amount of numbers in the set plus all the numbers up to 19999. extra numbers do not cause errors they are just ignored.
        /// </summary>
        private void buttonPasteFPGADataFromClipboard_Click(object sender, EventArgs e)
        {
            int i;
            // Splitting only on '\n' leaves a '\r' at the end of Windows-style lines. UInt16.Parse
            // accepts it as trailing white space, so "12\r" still reads as 12.
            string[] tableWords = Clipboard.GetText().Split('\n');

            // subtract 1 because the first is a num plus every line has a CR at the end
            FPGADataFileLength = tableWords.GetLength(0) - 1;

            // Parsing starts at the first line, and each value is stored at the same index it had
            // in the clipboard text.
            for (i = 0; i < FPGADataFileLength; i++)
            {
                ushort temp;

                try
                {
                    // Negative numbers, values above 65535 and non-numeric text all throw here,
                    // which sends the loop into the catch below.
                    temp = UInt16.Parse(tableWords[i]);
                }
                catch
                {
                    // The first line that is not a 0..65535 integer ends the paste, told; the
                    // table keeps the entries before it.
                    System.Windows.Forms.MessageBox.Show("Clipboard line " + (i + 1) + " is not a number", Application.ProductName);
                    FPGADataFileLength = i;
                    break;
                }

                FPGADataFile[i] = temp;
            }

            // The table is redisplayed even after an early stop, so the list and the count label
            // match the truncated length.
            DisplayFPGADownloadData();
        }
        /// <summary>
        /// download the managed data table to the DAQ firmware image at the specified start address
        /// </summary>
        private void buttonSendFPGAData_Click(object sender, EventArgs e)
        {
            UInt32 rc = 0;
            UInt32 UploadTo = 0;
            UInt32 StartAddress = 0;

            // The wait cursor is set first, so every exit below has to restore it.
            Cursor = Cursors.WaitCursor;

            // UploadTo and StartAddress are both checked with IsInteger before any device work. A
            // bad value shows a message and restores the cursor before returning.
            if (IsInteger(textBoxFPGADownloadLocation.Text))
                UploadTo = Convert.ToUInt32(textBoxFPGADownloadLocation.Text);
            else
            {
                System.Windows.Forms.MessageBox.Show("Location box is not a number", Application.ProductName);
                Cursor = Cursors.Default;
                return;
            }

            if (IsInteger(textBoxStartAddrToFPGA.Text))
                StartAddress = Convert.ToUInt32(textBoxStartAddrToFPGA.Text);
            else
            {
                System.Windows.Forms.MessageBox.Show("Location box is not a number", Application.ProductName);
                Cursor = Cursors.Default;
                return;
            }

            // Without a DAQ connection nothing is sent and no message is shown; the cursor is
            // still reset at the end.
            if ((OCTDAQConnected == true))
            {
                // Update the UI so that the "Cursor" is changed
                Application.DoEvents();

                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ))
                {
                    // Sends the first FPGADataFileLength entries of the shared table, however it
                    // was last filled by file or paste, to the UploadTo location starting at
                    // StartAddress.
                    rc = AOCT.SendFPGAData(FPGADataFile, FPGADataFileLength, UploadTo, StartAddress);

                    if (rc != AOCT.RET_CODES.RET_OK)
                        DebugLog.WriteToDebugLog(rc.ToString());

                    // ShowOCTError is given rc whatever its value, whereas the logging above runs
                    // only for codes other than RET_OK.
                    ShowOCTError(rc);
                }
            }

            // The cursor is reset on every path through this handler, including when a box is not
            // a number, the DAQ is not connected or the connect fails.
            Cursor = Cursors.Default;
        }
        #endregion
    }
}
