/*
 * Drives the Gen 2 engine setup tab of the main form. Handlers that call AOCT directly first call
 * ConnectToDeviceType for the Gen 2 engine and do nothing more if it returns false. Each DAC
 * on/off button writes one or two bits into a DAC register through SetGen2DACRegisterBit and then
 * calls UserReadGen2DACRegisters, so the displayed registers come from the device after the
 * change. Module settings, FPGA switching and interlock bypass use the same order: write, then
 * read back status or registers, so the screen shows device state rather than the request. Paint
 * and data-binding handlers rebuild layout and grid headers, and Dispose releases the designer's
 * components.
 */
using System;
using System.Windows.Forms;
using ValvoVan;
using System.Threading;

namespace OCTHost
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Calls EnterDFU only after a successful connection. Its return value is not checked, so
        /// nothing on screen reports a failure.
        /// </summary>
        private void buttonEnterDFU_Click(object sender, EventArgs e)
        {
            if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2) == false)
                return;

            AOCT.EnterDFU(); 
        }
        /// <summary>
        /// Invalidate only marks both FPGA image panels for repaint; their Paint handlers redraw
        /// them later on the UI thread.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            FPGADiskImagePanel.Invalidate();
            FPGASystemImagePanel.Invalidate();
        }


        private void buttonReadSystemInfo_Click(object sender, EventArgs e)
        {
            UserReadSystemInfo(); 
        }

        /// <summary>
        /// Fetches the system info string and puts it in labelSystemInfo. If the connection fails,
        /// the label keeps its previous text. A nonzero result shows "Error N" in the same label,
        /// for example "Error 5", and the info text is not shown.
        /// </summary>
        void UserReadSystemInfo()
        {

            uint res;
            string SystemInfo = "";
            UInt32 DeviceType = 0;
            if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                // Both arguments are passed by ref and filled in by the call; a zero result means
                // success.
                res = AOCT.GetSystemInfo(ref SystemInfo, ref DeviceType);
                if (res != 0)
                {
                    Utilities.SetControlTextFromGUIThread(labelSystemInfo, "Error " + res.ToString());
                    return;
                }

                Utilities.SetControlTextFromGUIThread(labelSystemInfo, SystemInfo );
            }

            

        }

        /// <summary>
        /// Sends the grid's settings, then reads them back and redraws, so the grid shows what the
        /// device accepted rather than what was typed.
        /// </summary>
        private void ButtonSendModuleSettings_Click(object sender, EventArgs e)
        {
            UserSendModuleSettings();
            // Blocks the UI thread for 500 ms between the send and the readback, so the form does
            // not respond during that time.
            Thread.Sleep(500);
            // Passes true to UserGetModuleSettings, as the Request button does, so both paths read
            // back the same way.
            UserGetModuleSettings(true);
            DrawModuleSettings(); 

            // check status now to latch on to any faults in OCT Eng
            // also update interface lock, if specified keys are set in the DG
            UserGetStatus(false, true);


            // This handler only ever sets the flag to true; clearing it is left to other code.
            if (IsATECWarmingUp())
            {
                // need to set on powerup flag for 476 FW, to update config on powerup screen
                CheckStatusOnPowerup = true;
            }

        }

        /// <summary>
        /// Reads the settings from the device and redraws the grid without sending anything.
        /// </summary>
        private void ButtonRequestModuleSettings_Click(object sender, EventArgs e)
        {
            UserGetModuleSettings(true);

            DrawModuleSettings(); 

        }

        private void ButtonLoadModuleSettingsFromDisk_Click(object sender, EventArgs e)
        {
            UserLoadModuleSettings(); 
        }

        private void ButtonSaveModuleSettingsToDisk_Click(object sender, EventArgs e)
        {
            UserSaveModuleSettings(); 
        }

        /// <summary>
        /// Second handler for the same action; both route to UserReadSystemInfo, so the two buttons
        /// behave identically.
        /// </summary>
        private void buttonReadSystemInfo_Click_1(object sender, EventArgs e)
        {
            UserReadSystemInfo(); 
        }


        private void buttonOCTGen2ReadDACRegisterFileFromSystem_Click(object sender, EventArgs e)
        {
            UserReadGen2DACSetupFileFromSystem();         
        }

        /// <summary>
        /// Clears only the local list view. Nothing is sent to the device, and the erase button
        /// below handles the stored setup.
        /// </summary>
        private void buttonOCTGen2DACRegisterSetupClear_Click(object sender, EventArgs e)
        {
            listViewG2DACSetup.Items.Clear();
        }

        private void buttonOCTGen2LoadDACRegisterFile_Click(object sender, EventArgs e)
        {
            UserReadGen2DACSetupFromFile(); 
        }

        private void buttonOCTGen2SendDACRegisterFileToSystem_Click(object sender, EventArgs e)
        {
            UserSendGen2DACSetupToSystem(); 
        }

        private void dGModuleSettings_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            UpdateModuleSettingsGridHeaders(); 
        }

        /// <summary>
        /// Runs on every repaint of the tab, so the sizing is redone whenever the tab is drawn, not
        /// only when it is resized.
        /// </summary>
        private void tabGen2Setup_Paint(object sender, PaintEventArgs e)
        {
            SizeGen2DACTab();
        }

        
        /// <summary>
        /// SelectedIndex is passed unchanged, so an empty combo box sends -1.
        /// </summary>
        private void buttonFPGAConfigurationSwitch_Click(object sender, EventArgs e)
        {
            uint res;
            int NewFPGAIndex;
            NewFPGAIndex = comboBoxFPGAConfigurationSwitch.SelectedIndex;

            if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                res = AOCT.SwitchFPGAProgram(NewFPGAIndex);

                // An error is shown in the label, but the status and register refresh below still
                // run, so the screen reflects whatever configuration the device reports
                // afterwards.
                if (res != 0)
                {
                    Utilities.SetControlTextFromGUIThread(labelCurrentFPGAConfiguration, "Error " + res.ToString());
                }

                ReadStatusOnce(true); 

                // Registers are read with true before DrawFPGARegisters, so the drawing uses
                // values taken after the switch.
                UserReadFPGARegisters(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2, true);
                DrawFPGARegisters(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);

            }


        }



        /// <summary>
        /// Writes 1 to bit 7 of register 0x04; the Off button writes 0 to the same bit. Every DAC
        /// pair below follows this pattern with its own register and bit.
        /// </summary>
        private void buttonDAC1On_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x04, 7, 1, 2);
            UserReadGen2DACRegisters();
        }

        private void buttonDAC1Off_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x04, 7, 0, 2);
            UserReadGen2DACRegisters();
        }


        /// <summary>
        /// Takes a hex value from the text box and writes it as two bytes, low byte first.
        /// </summary>
        private void buttonSerDACDataSet_Click(object sender, EventArgs e)
        {
            uint DACValue = 0;
            uint DACLower = 0; 
            uint DACUpper = 0;

            // Text that IsHex rejects is refused with a message box and nothing is written.
            if (!IsHex(textBoxSerDACData.Text))
            {
                MessageBox.Show("DAC Value not Numeric", Application.ProductName);
                return;
            }


            // Base 16 parsing: "1A2B" gives 0x1A2B, which splits into lower 0x2B and upper 0x1A.
            DACValue = Convert.ToUInt32(textBoxSerDACData.Text, 16);
            DACLower = DACValue & 0xFF;
            // Only 16 bits are kept. For "12345" the lower byte is 0x45, the upper byte is 0x23,
            // and the leading 1 is dropped.
            DACUpper = (DACValue >> 8) & 0xFF; 
            

            // Register 0x14 takes the low byte and 0x15 the high byte. Each is a separate write,
            // so the two registers change one after the other.
            SetGen2DACRegister(0x14, DACLower, 2); 
            SetGen2DACRegister(0x15, DACUpper, 2);
            
            UserReadGen2DACRegisters();

        }

      


        private void buttonDAC2On_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x01, 3, 1, 2);
            UserReadGen2DACRegisters();

        }
        private void buttonDAC2Off_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x01, 3, 0, 2);
            UserReadGen2DACRegisters();

        }
        private void buttonDAC3On_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x01, 4, 1, 2);
            UserReadGen2DACRegisters();

        }
        private void buttonDAC3Off_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x01, 4, 0, 2);
            UserReadGen2DACRegisters();
        }
        private void buttonDAC4On_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x01, 2, 1, 2);
            UserReadGen2DACRegisters();
        }
        private void buttonDAC4off_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x01, 2, 0, 2);
            UserReadGen2DACRegisters();
        }
        private void buttonDAC5On_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x02, 7, 1, 2);
            UserReadGen2DACRegisters();
        }
        private void buttonDAC5Off_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x02, 7, 0, 2);
            UserReadGen2DACRegisters();
        }
        private void buttonDAC6On_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x02, 6, 1, 2);
            UserReadGen2DACRegisters();
        }
        private void buttonDAC6Off_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x02, 6, 0, 2);
            UserReadGen2DACRegisters();
        }
        private void buttonDAC7On_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x02, 4, 1, 2);
            UserReadGen2DACRegisters();
        }
        private void buttonDAC7Off_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x02, 4, 0, 2);
            UserReadGen2DACRegisters();
        }
        /// <summary>
        /// DAC8 is controlled by two bits, 5 and 4 of register 0x1A, set together. The Off handler
        /// clears both.
        /// </summary>
        private void buttonDAC8On_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x1A, 5, 1, 2);
            SetGen2DACRegisterBit(0x1A, 4, 1, 2);
            UserReadGen2DACRegisters();
        }

        private void buttonDAC8Off_Click(object sender, EventArgs e)
        {

            SetGen2DACRegisterBit(0x1A, 5, 0, 2);
            SetGen2DACRegisterBit(0x1A, 4, 0, 2);
            UserReadGen2DACRegisters();
        }


        /// <summary>
        /// DAC9 writes bits 1 and 0 of register 0x1A with opposite values: On gives bit1=1 and
        /// bit0=0, and Off gives the reverse.
        /// </summary>
        private void buttonDAC9On_Click(object sender, EventArgs e)
        {
            SetGen2DACRegisterBit(0x1A, 1, 1, 2);
            SetGen2DACRegisterBit(0x1A, 0, 0, 2);

            UserReadGen2DACRegisters();
        }

        private void buttonDAC9Off_Click(object sender, EventArgs e)
        {

            SetGen2DACRegisterBit(0x1A, 1, 0, 2);
            SetGen2DACRegisterBit(0x1A, 0, 1, 2);
            UserReadGen2DACRegisters();
        }



        /// <summary>
        /// Turns the interlock bypass on, then reads status once so the status display shows the
        /// new interlock state.
        /// </summary>
        private void buttonBypassInterlockOn_Click(object sender, EventArgs e)
        {
            if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                AOCT.BypassInterlock(true);
                ReadStatusOnce(true); 
            }
        }

        /// <summary>
        /// Same as the On handler with false, followed by the same status read.
        /// </summary>
        private void buttonBypassInterlockOff_Click(object sender, EventArgs e)
        {
            if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
            {
                AOCT.BypassInterlock(false);
                ReadStatusOnce(true); 
            }
        }

        private void button8_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the CheckTest flag and sets the caption to the action the next click will take:
        /// "Stop Test" while the flag is true.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            CheckTest = !CheckTest;
            if (CheckTest)
                Utilities.SetControlTextFromGUIThread(buttonTest, "Stop Test");
            else
                Utilities.SetControlTextFromGUIThread(buttonTest, "Start Test");

        }

        private void buttonOCTGen2DACRegisterFileEraseFromSystem_Click(object sender, EventArgs e)
        {
            UserEraseGen2DACSetupFromSystem(); 
        }

        /// <summary>
        /// Disables the engine control buttons while the laser command runs, so no other engine
        /// command can be clicked in the middle, then enables them again.
        /// </summary>
        private void buttonEnginePointingLaserOn_Click(object sender, EventArgs e)
        {
            EnableEngineControlPanelButtons(false); 
            UserPointingLaserEnable(true);
            EnableEngineControlPanelButtons(true); 
        }


        private void buttonEnginePointingLaserOff_Click(object sender, EventArgs e)
        {
            EnableEngineControlPanelButtons(false); 
            UserPointingLaserEnable(false);
            EnableEngineControlPanelButtons(true); 
        }

        private void label127_Click(object sender, EventArgs e)
        {

        }

        private void label124_Click(object sender, EventArgs e)
        {

        }

        private void label114_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enables or disables the engine control panel buttons together; callers pass false before
        /// a command and true after it.
        /// </summary>
        void EnableEngineControlPanelButtons(Boolean enable)
        {
            button5.Enabled = enable;
            button6.Enabled = enable;
            buttonEngineSourceCurrentOn.Enabled = enable;
            buttonEngineSourceCurrentOff.Enabled = enable;

            buttonEnginePointingLaserOn.Enabled = enable;
            buttonEnginePointingLaserOff.Enabled = enable;


            buttonEngineGetStatus.Enabled = enable;
            buttonEngineContinuous.Enabled = enable;
            buttonSwitchConfig.Enabled = enable;
        }
        /// <summary>
        /// Enables or disables the four TEC history and reset buttons as one group.
        /// </summary>
        void EnableEngineTECPanelButtons(Boolean enable)
        {
            buttonGetTEC1History.Enabled = enable;
            buttonResetTEC.Enabled = enable;
            buttonGetTEC2History.Enabled = enable;
            buttonResetTEC2.Enabled = enable;
        }


        private void dGScanSettingsFloat_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dGScanSettingsInt_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dGScanSettingsBool_RowEnter(object sender, DataGridViewCellEventArgs e)
        {


        }

        /// <summary>
        /// Both scan settings grids rebuild their headers on every paint, so header text follows
        /// any change in the bound data without a separate refresh call.
        /// </summary>
        private void dGScanSettingsBool_Paint(object sender, PaintEventArgs e)
        {
            UpdateScanSettingGridHeaders(); 
        }
        private void dGScanSettingsInt_Paint(object sender, PaintEventArgs e)
        {
            UpdateScanSettingGridHeaders(); 
        }

        private void Gen2labelP15V_Click(object sender, EventArgs e)
        {

        }

        private void panelGen2ClockBoardError_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label114_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each IO On/Off pair calls UserSetDiagnostic with the same first, second and fourth
        /// arguments and differs only in the third, 1 for on and 0 for off.
        /// </summary>
        private void buttonGen2IO6On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0x28, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO6Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0x28, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO8On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0x2A, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO8Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0x2A, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO9On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCB, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO9Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCB, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO10On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCA, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO10Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCA, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO11On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0x2B, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO11Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0x2B, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO7On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0x05, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO7Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0x05, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO12On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCB, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO12Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCB, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO13On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCC, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO13Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCC, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO14On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCD, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO14Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(0x0B, 0xCD, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose with disposing
        /// true and the container exists, then always passes the call to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
