/*
 * Reads and drives the low-level IO lines of a connected OCT engine, mostly through numbered
 * diagnostic calls: type 11 with a per-line index for the on/off lines, type 14 for raw port
 * words. UserReadIOStatus picks the Gen 1 or Gen 2 reader from UIData.ConnectedDevice, and each
 * reader walks a fixed chain of panels through SetIOPanel, stopping at the first read it cannot
 * show. The same partial class also reads the clock delay, system type and TEC status into shared
 * UIData fields. Separate Draw methods then push those values to controls through the GUI-thread
 * helpers, so a read must come before its draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ValvoVan;

using System.IO.Ports;
namespace OCTHost
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Switches IO2 on: diagnostic type 11, index 31, value 1. UserReadIOStatusGen2 reads the
        /// same type and index to color panelGen2IO2.
        /// </summary>
        private void buttonGen2IO2On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 31, 1, 0 , OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        /// <summary>
        /// Same type and index as the IO2 "on" handler, with value 0 instead of 1.
        /// </summary>
        private void buttonGen2IO2Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 31, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        /// <summary>
        /// Index 32 is what UserReadIOStatusGen2 reads back into panelGen2IO3.
        /// </summary>
        private void buttonGen2IO3On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 32, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO3Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 32, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        /// <summary>
        /// Index 33 matches the read for panelGen2IO4. On Gen 1 the same index belongs to the
        /// panel185V line, so the device type argument is what tells the two apart.
        /// </summary>
        private void buttonGen2IO4On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 33, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO4Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 33, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        /// <summary>
        /// IO5 uses index 120, not the 3x run used by IO2 to IO4. The status reader queries 120 for
        /// panelGen2IO5.
        /// </summary>
        private void buttonGen2IO5On_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 120, 1, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        private void buttonGen2IO5Off_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(11, 120, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        /// <summary>
        /// Sends diagnostic type 16 to the Gen 2 engine with every numeric argument zero. It goes
        /// through the same UserSetDiagnostic path as the IO buttons but carries no IO index.
        /// </summary>
        private void buttonGen2RenumerateUSB_Click(object sender, EventArgs e)
        {
            UserSetDiagnostic(16, 0, 0, 0, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
        }

        /// <summary>
        /// Single-panel form. It forwards to the three-panel overload with both extra panels null,
        /// so only ThePanel1 is colored or hidden.
        /// </summary>
        bool SetIOPanel(Panel ThePanel1,  Button B1, Button B2, uint ResultCode, uint Data)
        {
            return SetIOPanel(ThePanel1, null, null, B1, B2, ResultCode, Data);
        }
        /// <summary>
        /// Two-panel form, for lines shown in two places, such as a laser panel plus its IO-tab
        /// twin. The third panel is passed as null.
        /// </summary>
        bool SetIOPanel(Panel ThePanel1, Panel ThePanel2, Button B1, Button B2, uint ResultCode, uint Data)
        {
            return SetIOPanel(ThePanel1, ThePanel2, null, B1, B2, ResultCode, Data);
        }
        /// <summary>
        /// Shows one diagnostic result on up to three panels and an on/off button pair. It returns
        /// true when the result could be shown (codes 0 and 12) and false for any other code.
        /// Callers use false to stop their read chain and log the failure. ThePanel1 is
        /// dereferenced in both handled cases, so it must not be null; the other panels and the
        /// buttons may be.
        /// </summary>
        bool SetIOPanel(Panel ThePanel1, Panel ThePanel2, Panel ThePanel3, Button B1, Button B2, uint ResultCode, uint Data)
        {
            switch (ResultCode)
            {   //No Error
                case 0:
                    // The buttons are re-enabled only as a pair. If either one is null, neither is
                    // touched, which lets display-only lines pass null for both.
                    if (B1 != null && B2 != null) { B1.Enabled = true; B2.Enabled = true; };
                    // Any nonzero Data counts as on. For example, Data 2 colors the panels IO_ON
                    // just as 1 does.
                    if (Data == 0)
                    {
                        ThePanel1.BackColor = IO_COLORS.IO_OFF;
                        if (ThePanel2  != null) { ThePanel2.BackColor = IO_COLORS.IO_OFF; }
                        if (ThePanel3  != null) { ThePanel3.BackColor = IO_COLORS.IO_OFF; }
                    }
                    else
                    {
                        ThePanel1.BackColor = IO_COLORS.IO_ON;
                        if (ThePanel2  != null) { ThePanel2.BackColor = IO_COLORS.IO_ON; }
                        if (ThePanel3 != null) { ThePanel3.BackColor = IO_COLORS.IO_ON; }
                    }
                    return true;

                //Option is not supported by hardware
                case 12:
                    // Unsupported lines are hidden rather than recolored. Nothing in case 0 sets
                    // Visible back to true, so a panel hidden here stays hidden after later
                    // successful reads.
                    ThePanel1.Visible = false;
                    if (ThePanel2 != null) { ThePanel2.Visible = false; }
                    if (ThePanel3 != null) { ThePanel3.Visible = false; }
                    if (B1 != null && B2 != null){B1.Enabled = false; B2.Enabled = false;}
                    return true;

                // Any other code leaves the colors, visibility and button state exactly as they
                // were.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Dispatches on the connected device type. Any type other than the two engine generations
        /// returns 0 without reading anything or showing an error.
        /// </summary>
        internal uint UserReadIOStatus(bool ShowError)
        {
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE)
            {
                return UserReadIOStatusGen1(ShowError);
            }
            else if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                return UserReadIOStatusGen2(ShowError);
            }

            return 0;
        }

        /// <summary>
        /// Reads each Gen 2 IO line in a fixed order and paints its panel. Each read happens only
        /// if the one before it was shown, so the first failure stops the chain. ErrorPanel records
        /// which step was in progress, so the log can name the failing panel. The return value is
        /// the last diagnostic result seen.
        /// </summary>
        internal uint UserReadIOStatusGen2(bool ShowError)
        {
            uint pResult = 0;
            uint ErrorCode = 0;
            int ErrorPanel = 0;


            // The whole chain runs inside a HostSetAsOnlyOneInstanceRunning(true)/(false) pair.
            // Both the success return and the failure tail call it with false. If the call with
            // true returns false, no reads happen, and the tail logs "Comm Error 0  Panel 0".
            if (HostSetAsOnlyOneInstanceRunning(true) == true)
            {
                //IO1, 305V Power
                ErrorPanel = 1;
                // pResult is reused for every line. Each UserGetDiagnostic call fills it, and the
                // next SetIOPanel consumes it before the following read overwrites it.
                ErrorCode = UserGetDiagnostic(11, 30, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                if (SetIOPanel(panelGen2IO1, buttonGen2IO1On, buttonGen2IO1Off, ErrorCode, pResult) == true)
                {   //IO2, Discard Sweep Before Trigger  
                    ErrorPanel = 2;
                    ErrorCode = UserGetDiagnostic(11, 31, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                    if (SetIOPanel(panelGen2IO2, buttonGen2IO2On, buttonGen2IO2Off, ErrorCode, pResult) == true)
                    {   //IO3, Toggle Sweep
                        ErrorPanel = 3;
                        ErrorCode = UserGetDiagnostic(11, 32, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                        if (SetIOPanel(panelGen2IO3, buttonGen2IO3On, buttonGen2IO3Off, ErrorCode, pResult) == true)
                        {   //IO4, Image Laser
                            ErrorPanel = 4;
                            ErrorCode = UserGetDiagnostic(11, 33, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                            if (SetIOPanel(panelGen2IO4, buttonGen2IO4On, buttonGen2IO4Off, ErrorCode, pResult) == true)
                            {   //IO5, Pointing Laser
                                ErrorPanel = 5;
                                ErrorCode = UserGetDiagnostic(11, 120, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                if (SetIOPanel(panelGen2IO5, buttonGen2IO5On, buttonGen2IO5Off, ErrorCode, pResult) == true)
                                {   //IO6, Blowout Protect
                                    ErrorPanel = 5;
                                    ErrorCode = UserGetDiagnostic(11, 120, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                    if (SetIOPanel(panelGen2IO5, buttonGen2IO5On, buttonGen2IO5Off, ErrorCode, pResult) == true)
                                    {   //IO7, Shutdown Failure  
                                        ErrorPanel = 6;
                                        ErrorCode = UserGetDiagnostic(11, 40, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                        if (SetIOPanel(panelGen2IO6, buttonGen2IO6On, buttonGen2IO6Off, ErrorCode, pResult) == true)
                                        {   //IO8, 2.5V Power
                                            ErrorPanel = 7;
                                            ErrorCode = UserGetDiagnostic(11, 5, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                            if (SetIOPanel(panelGen2IO7, buttonGen2IO7On, buttonGen2IO7Off, ErrorCode, pResult) == true)
                                            {   //IO9, Shutter 
                                                ErrorPanel = 8;
                                                ErrorCode = UserGetDiagnostic(11, 42, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                if (SetIOPanel(panelGen2IO8, buttonGen2IO8On, buttonGen2IO8Off, ErrorCode, pResult) == true)
                                                {   //IO10, 5V
                                                    ErrorPanel = 10;
                                                    ErrorCode = UserGetDiagnostic(11, 202, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                    if (SetIOPanel(panelGen2IO10, buttonGen2IO10On, buttonGen2IO10Off, ErrorCode, pResult) == true)
                                                    {   //IO11, Loop Status
                                                        ErrorPanel = 11;
                                                        ErrorCode = UserGetDiagnostic(11, 43, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                        if (SetIOPanel(panelGen2IO11, buttonGen2IO11On, buttonGen2IO11Off, ErrorCode, pResult) == true)
                                                        {   //IO12, Master Laser 
                                                            ErrorPanel = 12;
                                                            ErrorCode = UserGetDiagnostic(11, 203, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                            if (SetIOPanel(panelGen2IO12, buttonGen2IO12On, buttonGen2IO12Off, ErrorCode, pResult) == true)
                                                            {   //IO13, Shutdown Master Laser 
                                                                ErrorPanel = 13;
                                                                ErrorCode = UserGetDiagnostic(11, 204, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                                if (SetIOPanel(panelGen2IO13, buttonGen2IO13On, buttonGen2IO13Off, ErrorCode, pResult) == true)
                                                                {   //IO14, Shutdown Amplifier
                                                                    ErrorPanel = 14;
                                                                    ErrorCode = UserGetDiagnostic(11, 205, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                                    if (SetIOPanel(panelGen2IO14, buttonGen2IO14On, buttonGen2IO14Off, ErrorCode, pResult) == true)
                                                                    {   //IO20, Last Trigger Level  
                                                                        ErrorPanel = 20;
                                                                        ErrorCode = UserGetDiagnostic(11, 121, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                                        // IO20 to IO25 are display-only. They pass null for
                                                                        // both buttons, so SetIOPanel colors or hides the
                                                                        // panel and never enables controls.
                                                                        if (SetIOPanel(panelGen2IO20, null, null, ErrorCode, pResult) == true)
                                                                        {   //IO21, Boom Laser After Trigger Level
                                                                            ErrorPanel = 21;
                                                                            ErrorCode = UserGetDiagnostic(11, 123, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                                            if (SetIOPanel(panelGen2IO21, null, null, ErrorCode, pResult) == true)
                                                                            {   //IO22, Boom After Delayed Trigger Level
                                                                                ErrorPanel = 22;
                                                                                ErrorCode = UserGetDiagnostic(11, 125, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                                                if (SetIOPanel(panelGen2IO22, null, null, ErrorCode, pResult) == true)
                                                                                {   //IO23, Shutdown Amplifier Trigger Level 
                                                                                    ErrorPanel = 23;
                                                                                    ErrorCode = UserGetDiagnostic(11, 124, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                                                    if (SetIOPanel(panelGen2IO23, null, null, ErrorCode, pResult) == true)
                                                                                    {   //IO24, Exp Boost Booster 
                                                                                        ErrorPanel = 24;
                                                                                        ErrorCode = UserGetDiagnostic(11, 4, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                                                        if (SetIOPanel(panelGen2IO24, null, null, ErrorCode, pResult) == true)
                                                                                        {   //IO25, Booster On  
                                                                                            ErrorPanel = 25;
                                                                                            ErrorCode = UserGetDiagnostic(11, 2, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2);
                                                                                            if (SetIOPanel(panelGen2IO25, null, null, ErrorCode, pResult) == true)
                                                                                            {
                                                                                                // On the success path ErrorCode holds the IO25
                                                                                                // result, which is 0 or 12. A caller can therefore
                                                                                                // see 12 here even though every line was displayed.
                                                                                                HostSetAsOnlyOneInstanceRunning(false);
                                                                                                return ErrorCode;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached when the gate is refused or any SetIOPanel returns false. For example, if
            // the IO3 read returns 7, the chain stops with ErrorCode 7 and ErrorPanel 3, and "Comm
            // Error 7  Panel 3" is logged.
            string TechString = "Comm Error " + ErrorCode.ToString() + "  Panel " + ErrorPanel.ToString();
            DebugLog.WriteToDebugLog(TechString);
            HostSetAsOnlyOneInstanceRunning(false);
            // The log entry and the gate release happen whether or not ShowError is set. Only the
            // user-facing error display depends on it.
            if (ShowError == true) { ShowOCTError(ErrorCode); }
            return ErrorCode;
        }

        /// <summary>
        /// Gen 1 version of the same chained read. It uses type 11 indices that differ from Gen 2
        /// (33, 34, 31, 32, 30, 71, 39, 40, 42, 43, 44, 72, 73), and ErrorPanel runs 1 to 13 in
        /// step.
        /// </summary>
        internal uint UserReadIOStatusGen1(bool ShowError)
        {
            uint pResult = 0;
            uint ErrorCode = 0;
            int ErrorPanel = 0;


            if (HostSetAsOnlyOneInstanceRunning(true) == true)
            {
                ErrorPanel = 1;
                ErrorCode = UserGetDiagnostic(11, 33, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                if (SetIOPanel(panel185V, Button185VOn, Button185VOff, ErrorCode, pResult) == true)
                { 
                    ErrorPanel = 2;
                    ErrorCode = UserGetDiagnostic(11, 34, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                    if (SetIOPanel(panelDACToggle, ButtonDACToggleOn, ButtonDACToggleOff, ErrorCode, pResult) == true)
                    {
                        ErrorPanel = 3;
                        ErrorCode = UserGetDiagnostic(11, 31, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                        // The image and pointing lasers use the two-panel overload, so a reading
                        // here also colors the matching IO panel (panelImageLaserIO,
                        // panelPointingLaserIO).
                        if (SetIOPanel(panelImageLaser, panelImageLaserIO, ButtonImageLaserOn, ButtonImageLaserOff, ErrorCode, pResult) == true)
                        {
                            ErrorPanel = 4;
                            ErrorCode = UserGetDiagnostic(11, 32, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                            if (SetIOPanel(panelPointingLaser, panelPointingLaserIO, ButtonPointingLaserOn, ButtonPointingLaserOff, ErrorCode, pResult) == true)
                            {
                                ErrorPanel = 5;
                                ErrorCode = UserGetDiagnostic(11, 30, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                                if (SetIOPanel(panelTECIO, ButtonTECOn, ButtonTECOff, ErrorCode, pResult) == true)
                                {
                                    ErrorPanel = 6;
                                    ErrorCode = UserGetDiagnostic(11, 71, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                                    // The two-panel overload with a null second panel. The result
                                    // matches the single-panel form, so only panelTEC2IO is
                                    // painted.
                                    if (SetIOPanel(panelTEC2IO, null, ButtonTEC2On, ButtonTEC2Off, ErrorCode, pResult) == true)
                                    {
                                        ErrorPanel = 7;
                                        ErrorCode = UserGetDiagnostic(11, 39, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                                        if (SetIOPanel(panelStepperPower, buttonStepperPowerOn, buttonStepperPowerOff, ErrorCode, pResult) == true)
                                        {
                                            ErrorPanel = 8;
                                            ErrorCode = UserGetDiagnostic(11, 40, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                                            if (SetIOPanel(panelVDLEnable, buttonVDLEnableOn, buttonVDLEnableOff, ErrorCode, pResult) == true)
                                            {
                                                ErrorPanel = 9;
                                                ErrorCode = UserGetDiagnostic(11, 42, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                                                if (SetIOPanel(panelDelayEnable, buttonDelayEnableOn, buttonDelayEnableOff, ErrorCode, pResult) == true)
                                                {
                                                    ErrorPanel = 10;
                                                    ErrorCode = UserGetDiagnostic(11, 43, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                                                    if (SetIOPanel(panelTIAEnable, buttonTIAEnableOn, buttonTIAEnableOff, ErrorCode, pResult) == true)
                                                    {
                                                        ErrorPanel = 11;
                                                        ErrorCode = UserGetDiagnostic(11, 44, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                                                        if (SetIOPanel(panelPowerEnable, buttonPowerEnableOn, buttonPowerEnableOff, ErrorCode, pResult) == true)
                                                        {
                                                            ErrorPanel = 12;
                                                            ErrorCode = UserGetDiagnostic(11, 72, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                                                            if (SetIOPanel(panelPhantomClockSelect, buttonPhantomClockSelectOn, buttonPhantomClockSelectOff, ErrorCode, pResult) == true)
                                                            {
                                                                ErrorPanel = 13;
                                                                ErrorCode = UserGetDiagnostic(11, 73, ref pResult, false, OCT_DEVICE_TYPES.OCT_ENGINE);
                                                                if (SetIOPanel(panelDelayRangeSelect, buttonDelayRangeSelectOn, buttonDelayRangeSelectOff, ErrorCode, pResult) == true)
                                                                {
                                                                    // As in the Gen 2 reader, the value returned here is
                                                                    // the last line's result, 0 or 12.
                                                                    HostSetAsOnlyOneInstanceRunning(false);
                                                                    return ErrorCode;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Same failure tail as Gen 2. ErrorPanel names the step (1 to 13) that stopped the
            // chain.
            string TechString = "Comm Error " + ErrorCode.ToString() + "  Panel " + ErrorPanel.ToString();
            DebugLog.WriteToDebugLog(TechString);
            HostSetAsOnlyOneInstanceRunning(false);
            if (ShowError == true) { ShowOCTError(ErrorCode); }
            return ErrorCode;
        }

        /// <summary>
        /// Sends a value that may be typed in hex. For example, "0x1F" is sent as "31", while "31",
        /// "abc" or "0xZZ" is passed on unchanged for the receiver to parse.
        /// </summary>
        private void SendDiagnosticDecorHex(uint DiagType, string TextInput, OCT_DEVICE_TYPES WhichDevice)
        {
            // TextInput must not be null, because its Length is read before anything else.
            string TempString;
            int HexValue;

            // Inputs of two characters or fewer, including "0x" alone, skip the hex check. This
            // also keeps Substring(0, 2) from throwing on short strings.
            if (TextInput.Length > 2)
            {
                // Only a lowercase "0x" prefix with up to 0x7FFFFFFF is converted, so "0X1F" is sent
                // unchanged.
                if (TextInput.Substring(0, 2) == ("0x") && int.TryParse(TextInput.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out HexValue))
                {
                    // The parsed value is re-sent in decimal. For example, "0xFF" becomes "255"
                    // and "0x7FFFFFFF" becomes "2147483647".
                    TempString = HexValue.ToString();
                }
                else
                {
                    TempString = TextInput;
                }
            }
            else
            {
                TempString = TextInput;
            }
            // The value is always sent with index 0. The diagnostic type and device come from the
            // caller.
            SendDiagTextBox(DiagType, 0, TempString, WhichDevice);
        }

        /// <summary>
        /// Writes the raw IO value as diagnostic type 14 to the Gen 1 engine, then reads all raw
        /// ports back so the label shows the state after the write.
        /// </summary>
        private void ButtonSetRawIO_Click(object sender, EventArgs e)
        {
            SendDiagnosticDecorHex(14, textIOPortVal.Text, OCT_DEVICE_TYPES.OCT_ENGINE);
            UserButtonGetRawIO();
        }

        /// <summary>
        /// One-shot refresh guarded by HaveUpdatedIOTab. The first call reads status once with
        /// errors hidden and sets the flag, and later calls do nothing until something else clears
        /// the flag.
        /// </summary>
        private void CheckIfWeNeedToUpdateIOTab()
        {
            if (HaveUpdatedIOTab == false)
            {          
                ReadStatusOnce(false);
                HaveUpdatedIOTab = true;           
            }
        }

        /// <summary>
        /// Reads five raw words from the Gen 1 engine using diagnostic type 14, indices 0 to 4,
        /// into the shared fields portf, portg, porth, I2C0 and I2C1. It returns the first nonzero
        /// error at once. Fields read before the failure keep their new values, and the label is
        /// not redrawn.
        /// </summary>
        private uint UserButtonGetRawIO()
        {
            uint ErrorCode = 0;
            ErrorCode = UserGetDiagnostic(14, 0, ref portf, false, OCT_DEVICE_TYPES.OCT_ENGINE); if (ErrorCode != 0) { return ErrorCode; };
            ErrorCode = UserGetDiagnostic(14, 1, ref portg, false, OCT_DEVICE_TYPES.OCT_ENGINE); if (ErrorCode != 0) { return ErrorCode; };
            ErrorCode = UserGetDiagnostic(14, 2, ref porth, false, OCT_DEVICE_TYPES.OCT_ENGINE); if (ErrorCode != 0) { return ErrorCode; };
            ErrorCode = UserGetDiagnostic(14, 3, ref I2C0, false, OCT_DEVICE_TYPES.OCT_ENGINE); if (ErrorCode != 0) { return ErrorCode; };
            ErrorCode = UserGetDiagnostic(14, 4, ref I2C1, false, OCT_DEVICE_TYPES.OCT_ENGINE); if (ErrorCode != 0) { return ErrorCode; };
            // The redraw is handed to the label's RunFunctionFromGUIThread helper, because this
            // method may run off the GUI thread while DrawIOPorts sets control text.
            LabelIOPortVal.RunFunctionFromGUIThread(new Action(DrawIOPorts));
            return 0;
        }

        /// <summary>
        /// Builds five lines, one per raw word, each formatted by ShowHexAndBin from the fields
        /// that UserButtonGetRawIO last filled.
        /// </summary>
        private void DrawIOPorts()
        {
            LabelIOPortVal.SetControlTextFromGUIThread("Port F " + ShowHexAndBin(portf) + "\nPort G " + ShowHexAndBin(portg) + "\nPort H " + ShowHexAndBin(porth)
                + "\nI2C 0  " + ShowHexAndBin(I2C0) + "\nI2C 1  " + ShowHexAndBin(I2C1));
        }

        /// <summary>
        /// Formats a value as decimal followed by hex. For example, 300 gives "300      0x12C".
        /// </summary>
        private string ShowDecAndHex(uint value)
        {
            return (value.ToString() + "      0x" + value.ToString("X"));
        }
        /// <summary>
        /// Shows the value in hex, then the low 16 bits as four 4-bit groups, most significant
        /// first.
        /// </summary>
        private string ShowHexAndBin(uint value)
        {
            uint value3 = (value >> 12) & 0xf;
            uint value2 = (value >> 8) & 0xf;
            uint value1 = (value >> 4) & 0xf;
            uint value0 = (value >> 0) & 0xf;

            // X4 pads to at least four hex digits but does not truncate. A value above 0xFFFF
            // shows all of its digits in hex, while the binary groups cover only the low 16 bits.
            // For example, 0x1A5 gives "0x01A5  0000  0001  1010  0101".
            return ("0x" + value.ToString("X4") + "  " + GetIntBinaryString(value3, 4) + "  " + GetIntBinaryString(value2, 4) + "  " + GetIntBinaryString(value1, 4) + "  " + GetIntBinaryString(value0, 4));
        }

        /// <summary>
        /// Returns the low bits of n as a string of exactly bits characters, most significant bit
        /// first.
        /// </summary>
        private string GetIntBinaryString(uint n, int bits)
        {

            char[] b = new char[bits];
            int pos = bits - 1;
            int i = 0;

            while (i < bits)
            {

                // Bit i is written at index bits-1-i, so the string reads MSB first. For example,
                // n 10 with bits 4: bit0 0→b[3], bit1 1→b[2], bit2 0→b[1], bit3 1→b[0], giving
                // "1010".
                if ((n & (1 << i)) != 0)
                {
                    b[pos] = '1';
                }
                else
                {
                    b[pos] = '0';
                }
                pos--;
                i++;
            }
            return new string(b);
        }

        private void ButtonGetRawIO_Click(object sender, EventArgs e)
        {
            UserButtonGetRawIO();
        }

        /// <summary>
        /// Reads the clock delay into UIData.ClockDelay and returns the driver's error code. For
        /// device types other than the two engines it returns 0 without calling the driver.
        /// DrawClockDelay must be called separately to show the value.
        /// </summary>
        private uint GetClockDelay(bool ShowError)
        {
            uint ErrorCode = 0;
            uint value = 0;

            if (UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ENGINE && UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                return 0;
            }

            // value starts at 0 and is passed by ref. Whatever it holds after the call is stored,
            // even when ErrorCode is nonzero.
            ErrorCode = AOCT.GetClockDelay(ref value);
            // The cast to int turns values above int.MaxValue into negative numbers in
            // UIData.ClockDelay.
            UIData.ClockDelay = (int)value;
            if (ErrorCode != 0)
            {
                DebugLog.WriteToDebugLog(ErrorCode.ToString());
            }
        
            // Error 288 is logged above but never shown to the user, even when ShowError is true.
            // Every other code, 0 included, is passed to ShowOCTError.
            if ((ShowError == true) && (ErrorCode != 288))
            {
                ShowOCTError(ErrorCode);
            }

            return ErrorCode;
        }

        /// <summary>
        /// Shows the cached UIData.ClockDelay through the GUI-thread text helper. It does not read
        /// the device.
        /// </summary>
        public void DrawClockDelay()
        {
            textClockDelay.SetControlTextFromGUIThread(UIData.ClockDelay.ToString());
        }

        /// <summary>
        /// Reads with errors shown but does not call DrawClockDelay, so the text box changes only
        /// when that draw runs elsewhere.
        /// </summary>
        private void ButtonGetClockDelay_Click(object sender, EventArgs e)
        {
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                GetClockDelay(true);
            }
        }
   

        private void ButtonGetUSBInfo_Click(object sender, EventArgs e)
        {
            UserGetUSBInfo(true);
        }

        /// <summary>
        /// Reads the system type and connection type into UIData, then maps the system type onto
        /// UIData.ConnectedDevice. That field drives the device checks in the other methods of this
        /// class.
        /// </summary>
        public uint UserGetSystemType(bool ShowError)
        {
            uint ErrorCode;
            uint Destination = 0;
     
            // A failure here is only logged. ErrorCode is overwritten by the next call, so it
            // affects neither the error display nor the return value.
            ErrorCode = AOCT.GetSystemTypeAndBoardVersion(ref UIData.SystemType, ref UIData.OCTEngineBoardType,ref UIData.SystemTypeString,  ref UIData.BoardVersionString);
            if (ErrorCode != 0)
            {
                DebugLog.WriteToDebugLog(ErrorCode.ToString());
            }

            // Destination is filled by the driver but not used afterwards. The value shown and
            // returned is this call's error code.
            ErrorCode = AOCT.GetConnectionType(ref UIData.ConnectionType, ref Destination, ref UIData.port);
               
            // Each known system type maps to one device type. For example,
            // SYSTEM_TYPE_OCT_CAMERALINK sets OCT_ADC.
            switch (UIData.SystemType)
            {
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_NOT_CONNECTED:  //UNDEFINED_DEVICE
                    UIData.ConnectedDevice = OCT_DEVICE_TYPES.NO_DEVICE_CONNECTED;
                    break;
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE:
                    UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ENGINE;
                    break;
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_CAMERALINK:
                    UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ADC;
                    break;
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ:
                    UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_DAQ;  //DEVICE_OCT_DAQ
                    break;
                case OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2:
                    UIData.ConnectedDevice = OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2;
                    break;
                // An unlisted system type leaves ConnectedDevice at its previous value rather than
                // resetting it.
                default:
                    break;
            }
            // ShowOCTError receives the connection-type result whenever ShowError is true,
            // including when it is 0.
            if (ShowError == true) { ShowOCTError(ErrorCode); }

            return ErrorCode;
        }

        /// <summary>
        /// Pushes the cached system-type strings to the labels for the current device. It reads
        /// nothing from the hardware, so UserGetSystemType must run first.
        /// </summary>
        public void DrawSystemType()
        {
            switch (UIData.ConnectedDevice)
            {
                default:
                    break;
                case OCT_DEVICE_TYPES.OCT_ENGINE:
                case OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2:
                    labelSystemType.SetControlTextFromGUIThread(UIData.SystemTypeString);
                    labelBoardVersion.SetControlTextFromGUIThread(UIData.BoardVersionString);
                    labelConnectionType.SetControlTextFromGUIThread(UIData.ConnectionType.ToString());
                    // labelBoardVersionl is shown only for a nonzero OCTEngineBoardType. It is set
                    // directly rather than through a GUI-thread helper like the labels above.
                    if (UIData.OCTEngineBoardType == 0)
                    {
                        labelBoardVersionl.Visible = false;
                    }
                    else
                    {
                        labelBoardVersionl.Visible = true;
                    }
                    break;
                // The ADC view shows only the system type string. It has no board version or
                // connection labels.
                case OCT_DEVICE_TYPES.OCT_ADC:
                    labelADCSystemType.SetControlTextFromGUIThread(UIData.SystemTypeString);
                    break;
                // DAQ and handpiece devices, like any unlisted type through default, leave every
                // label unchanged.
                case OCT_DEVICE_TYPES.OCT_DAQ:
                case OCT_DEVICE_TYPES.OCT_HANDPIECE:
                    break;

            }
        }

        public void UserGetUSBInfo(bool ShowError)
        {
            uint[] pUSBErrors = new uint[50];     
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            UserPressTimerEnable();
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            UserPressTimerEnable();
        }

        private void UserPressTimerEnable()
        {
            uint ErrorValue = 0;

            ShowOCTError(ErrorValue);
        }

        /// <summary>
        /// Fetches channel 1 TEC status with errors shown. Only the LaserTEC1 status list is
        /// redrawn, although the TEC2 group's visibility may also change.
        /// </summary>
        private void buttonGetTECStatus_Click(object sender, EventArgs e)
        {
            UserGetTECStatus(TECChannelType.LaserTEC1, true);
        }

        /// <summary>
        /// Reads one TEC channel's status and temperature history into
        /// UIData.TECStatus[(int)Channel], then rebuilds that channel's history list. It returns 0
        /// without reading when no engine is connected, and 0 after a completed rebuild.
        /// </summary>
        public uint GetTECHistory(TECChannelType Channel, bool ShowError)
        {
            uint ErrorCode;
            int i;

            int TECTemp = 0;

            int[]    OCTTECTemps = new int[100];

            if (UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ENGINE && UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                return 0;
            }
     
            // LaserTEC1 uses GetTECStatus. Any other channel value uses GetTEC2Status.
            if (Channel == TECChannelType.LaserTEC1)
            {
                ErrorCode = AOCT.GetTECStatus(ref UIData.TECStatus[(int)Channel].LaserTECState, ref UIData.TECStatus[(int)Channel].CountsInRange,
                    ref UIData.TECStatus[(int)Channel].CountsWarmingUp, ref UIData.TECStatus[(int)Channel].CountsOutOfRange,
                    ref UIData.TECStatus[(int)Channel].TECError, ref TECTemp, ref UIData.TECStatus[(int)Channel].DataPoints,
                    ref OCTTECTemps, ref UIData.TECStatus[(int)Channel].TECTimes, ref UIData.TECStatus[(int)Channel].TECStates);

                if (ErrorCode != 0) {DebugLog.WriteToDebugLog(" 1 " + ErrorCode);	}
            }
            else
            {
                ErrorCode = AOCT.GetTEC2Status(ref UIData.TECStatus[(int)Channel].LaserTECState, ref UIData.TECStatus[(int)Channel].CountsInRange,
                   ref UIData.TECStatus[(int)Channel].CountsWarmingUp, ref UIData.TECStatus[(int)Channel].CountsOutOfRange,
                   ref UIData.TECStatus[(int)Channel].TECError, ref TECTemp, ref UIData.TECStatus[(int)Channel].DataPoints,
                   ref OCTTECTemps, ref UIData.TECStatus[(int)Channel].TECTimes, ref UIData.TECStatus[(int)Channel].TECStates);

                if (ErrorCode != 0) { DebugLog.WriteToDebugLog(" 2 " + ErrorCode); }
            }

            //mostly to kill error from timer during program shutdown
            if ((Closing == false) && (ErrorCode != 0))
            {
                if (ShowError == true) { ShowOCTError(ErrorCode); }
                return ErrorCode;
            }

            // The list is cleared before refilling, so repeated calls replace the history instead
            // of appending to it. A channel other than TEC1 or TEC2 clears nothing and adds no
            // rows.
            switch (Channel)
            {
                case TECChannelType.LaserTEC1:
                    listViewTEC1History.Items.Clear();
                    break;
                case TECChannelType.LaserTEC2:
                    listViewTEC2History.Items.Clear();
                    break;
                default:
                    break;
            }

            // DataPoints comes from the same driver call, so it bounds the loop over the
            // temperature, time and state arrays that call returned.
            for (i = 0; i < UIData.TECStatus[(int)Channel].DataPoints; i++)
            {
                float TECTempInC;

                // The driver reports hundredths of a degree. For example, 2537 becomes 25.37 °C,
                // which is stored and shown.
                TECTempInC = OCTTECTemps[i] / 100.0f;
                UIData.TECStatus[(int)Channel].TECTemps[i] = TECTempInC;

                switch (Channel)
                {
                    case TECChannelType.LaserTEC1:
                        // Entries with a time of 0 are stored in TECTemps but get no list row.
                        if (UIData.TECStatus[(int)Channel].TECTimes[i] != 0)
                        {
                            AddLineToListView(listViewTEC1History, UIData.TECStatus[(int)Channel].TECTimes[i].ToString(), UIData.TECStatus[(int)Channel].TECTemps[i].ToString(),
                             GetTECStatusString(UIData.TECStatus[(int)Channel].TECStates[i]));
                        }
                        break;
                    case TECChannelType.LaserTEC2:
                        if (UIData.TECStatus[(int)Channel].TECTimes[i] != 0)
                        {
                            AddLineToListView(listViewTEC2History, UIData.TECStatus[(int)Channel].TECTimes[i].ToString(), UIData.TECStatus[(int)Channel].TECTemps[i].ToString(),
                             GetTECStatusString(UIData.TECStatus[(int)Channel].TECStates[i]));
                        }
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Reads one TEC channel's current status, updates its temperature and error text, sets the
        /// TEC2 group's visibility and redraws that channel's status list. During shutdown (Closing
        /// true) none of that happens and it returns 0, even if the read failed.
        /// </summary>
        public uint UserGetTECStatus(TECChannelType Channel, bool ShowError)
        {
            uint ErrorCode;

            int TECTemp = 0;
            int[] TECTemps = new int[100];

            // Returns 0 without a driver call for device types other than the two engines.
            if (UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ENGINE && UIData.ConnectedDevice != OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                return 0;
            }
     
            // The channel choice works as in GetTECHistory: LaserTEC1 reads TEC 1, and any other
            // value reads TEC 2. The history arrays are filled here too, but only the current
            // values are displayed.
            if (Channel == TECChannelType.LaserTEC1)
            {
                ErrorCode = AOCT.GetTECStatus(ref UIData.TECStatus[(int)Channel].LaserTECState, ref UIData.TECStatus[(int)Channel].CountsInRange,
                    ref UIData.TECStatus[(int)Channel].CountsWarmingUp, ref UIData.TECStatus[(int)Channel].CountsOutOfRange,
                    ref UIData.TECStatus[(int)Channel].TECError, ref TECTemp, ref UIData.TECStatus[(int)Channel].DataPoints,
                    ref TECTemps, ref UIData.TECStatus[(int)Channel].TECTimes, ref UIData.TECStatus[(int)Channel].TECStates);

                if (ErrorCode != 0) { DebugLog.WriteToDebugLog(" A " + ErrorCode); }
            }
            else
            {
                ErrorCode = AOCT.GetTEC2Status(ref UIData.TECStatus[(int)Channel].LaserTECState, ref UIData.TECStatus[(int)Channel].CountsInRange,
                   ref UIData.TECStatus[(int)Channel].CountsWarmingUp, ref UIData.TECStatus[(int)Channel].CountsOutOfRange,
                   ref UIData.TECStatus[(int)Channel].TECError, ref TECTemp, ref UIData.TECStatus[(int)Channel].DataPoints,
                   ref TECTemps, ref UIData.TECStatus[(int)Channel].TECTimes, ref UIData.TECStatus[(int)Channel].TECStates);

                if (ErrorCode != 0) { DebugLog.WriteToDebugLog(" B " + ErrorCode); }
            }

            // Unlike GetTECHistory, a read error is returned only while not closing, and only
            // after it is logged both here and by the channel-specific log line above.
            if (Closing == false)
            {
                //mostly to kill error from timer during program shutdown
                if (ErrorCode != 0) { DebugLog.WriteToDebugLog(" C " + ErrorCode); }
                if (ErrorCode != 0) { return ErrorCode; }

                // Same hundredths scaling as the history. For example, TECTemp 2537 gives TECTemp
                // 25.37.
                UIData.TECStatus[(int)Channel].TECTemp = TECTemp / 100.0f;

                System.Threading.Thread.Sleep(10);
                // The error text is looked up from the TECError code just read, after a 10 ms
                // pause following the status call.
                UIData.TECStatus[(int)Channel].TECErrorString = AOCT.GetErrorString(UIData.TECStatus[(int)Channel].TECError);

                //turn off extra tec control when it's not present
                if (OCTGen2Connected == true)
                {
                    // Gen 2 hides the TEC2 group whichever channel was read.
                    SetTEC2Visible(false);
                }
                else
                {
                    // The check uses channel 1 (TEC 2) data even when this call read LaserTEC1, so
                    // it depends on an earlier TEC2 read. This branch can only show the group,
                    // never hide it.
                    if (UIData.TECStatus[1].LaserTECState != TEC_STATUS_CODES.TEC_NOT_INSTALLED)
                    {
                        SetTEC2Visible(true);
                    }
                }

                // The draw receives both the new status and the previous snapshot for the channel.
                // A channel value other than TEC1 or TEC2 draws nothing.
                switch (Channel)
                {
                    case TECChannelType.LaserTEC1:
                        DrawTECStatusListView(listViewTEC1Status, UIData.TECStatus[0], UIData.LastTECStatus[0]);
                        break;
                    case TECChannelType.LaserTEC2:
                        DrawTECStatusListView(listViewTEC2Status, UIData.TECStatus[1], UIData.LastTECStatus[1]);
                        break;
                    default:
                        break;
                }
                // Both snapshots are replaced only after drawing, so the next draw compares
                // against this reading. Taking them before the draw would hand
                // DrawTECStatusListView the same data twice.
                UIData.LastTECStatus[0] = UIData.TECStatus[0].GetCopy();
                UIData.LastTECStatus[1] = UIData.TECStatus[1].GetCopy();
            }

            return 0;
        }

        /// <summary>
        /// Sets the TEC2 group's visibility through the GUI-thread helper, so UserGetTECStatus can
        /// call it from its timer path.
        /// </summary>
        void SetTEC2Visible(bool Visible)
        {
            groupBoxTEC2.SetControlVisibleFromGUIThread(Visible);
        }


    }


}
