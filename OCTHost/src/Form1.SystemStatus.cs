/*
 * Reads device status through the AOCT calls into the shared UIData buffers, then paints that data
 * onto the form's panels and labels; it also builds the connected-device tree and clears the
 * device selectors. The User... methods fetch first and draw second. UserGetStatus holds the
 * single-instance lock (HostSetAsOnlyOneInstanceRunning) only while it sends device commands,
 * releases it, and then runs the Draw methods. Those Draw methods read UIData.StatusArray,
 * StatusArrayGen2 and HeartbeatVersion, which are fields shared with the rest of the form.
 * UserUpdateContinuousStatus is a lighter polling pass that fetches and draws only what the
 * selected tab needs. Device rows are collected in DeviceTreeViewData through AddDeviceToTreeView
 * and rendered by DrawDeviceTree on the GUI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using System.Security.Permissions;
using ValvoVan;

namespace OCTHost
{
    public partial class Form1 : Form
    {
        #region PanelDrawingFunctions
        /// <summary>
        /// Shows or hides the system error group and paints every power-rail, temperature, TEC,
        /// clock board and power monitor flag through DrawOneSystemErrorState. A result of 55 hides
        /// the whole group and returns before any flag is read, so SystemErrorStates is ignored in
        /// that case.
        /// </summary>
        private void DrawErrorPanelErrorStatus(SystemErrorStateType SystemErrorStates, uint CommandResult)
        {
            if(CommandResult == 55)
            { groupBoxSystemErrors.Visible = false; return; }
            else
            { 
                groupBoxSystemErrors.Visible = true;
                // The flags are painted only on a successful read. For any other result code
                // except 55, the group stays visible and keeps the panel colors it already had.
                if(CommandResult == AOCT.NO_ERROR)
                {
                    // Each call pairs one flag of SystemErrorStates with its own panel, label and
                    // message. A new error indicator needs one more line here with its matching
                    // controls.
                    DrawOneSystemErrorState(SystemErrorStates.SystemIsInError, panelSystemErrorStatus, labelSystemErrorStatus, "System is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.B12VInError, panel12VError, labelP12V, "12V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.B15VInError, panel15VError, labelP15V, "15V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.B1P8VInError, panel18VError, label18V, "1.8V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.B2P5VInError, panel25VError, labelP25V, "2.5V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.B33RefInError, panel33VError, labelP33V, "3.3V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.B5VInError, panel5VError, labelP5V, "5V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.B6VInError, panel6VError, labelP6V, "6V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.BHighVoltageInError, panelHVError, labelHV, "High Voltage is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.BM15VInError, panelM15VError, labelM15V, "-15V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.BoardTempError, panelBoardTempError, labelBoardTemp, "Board Temp is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.CPUTemperatureInError, panelCPUTempError, labelCPUTemp, "CPU temp is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.TEC0Error, panelTEC0Error, labelTEC0Error, "TEC is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.TEC1Error, panelTEC1Error, labelTEC1Error, "TEC 1 is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.ClockBoardInError, panelClockBoardError, labelClockBoardError, "Clock Board is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.B15VInError, panel15VError, labelP15V, "15V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.BMinus5VInError, panelM5VError, labelM5VErrorLabel, "-5V is in Error");
                    DrawOneSystemErrorState(SystemErrorStates.BPowerMonitorInError, panelPowerMonitorError, labelPowerMonitorError, "Power Monitor is in Error");
                }
                else
                { 
                    return; 
                }
            }
        }
        #endregion PanelDrawingFunctions

        #region CallingFunctions
        /// <summary>
        /// Reads the uptime of the system from the device.
        /// </summary>
        internal void GetSystemOnTime()
        {
            // Fills UIData.SystemOnTime by reference. A failure is not shown to the user; only the
            // code is written to the debug log with the " B " tag. DrawSystemOnTime later draws
            // whatever UIData.SystemOnTime holds.
            uint result =AOCT.GetSystemOnTime(ref UIData.SystemOnTime);
            if (result != AOCT.NO_ERROR)
            { DebugLog.WriteToDebugLog(" B " + result.ToString()); }
        }
        /// <summary>
        /// Draws the system on time to the UI.
        /// </summary>
        internal void DrawSystemOnTime()
        {
            // Both the group box and its label are made visible first, because the draw that
            // follows only sets text.
            System.Utilities.SetControlVisibleFromGUIThread(groupBoxSystemOnTimer, true);
            System.Utilities.SetControlVisibleFromGUIThread(labelSystemOnTimel, true);
            DrawSystemOnTime(UIData.SystemOnTime);
        }
        /// <summary>
        /// Perfomrs a single Get System Status command to a reader if there is no reader connected out puts no error. 
        /// </summary>
        /// <returns>Result code of the status command.</returns>
        uint UserGetSystemStatus()
        {
            uint result = 0;
            // Returns 0 when the connected device is neither an engine nor the Cameralink ADC,
            // so callers treat a missing device or a DAQ as success.
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE || UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ADC){ result = AOCT.GetSystemStatus(ref UIData.StatusArray, ref UIData.StatusWordsReturned);}
            // A Gen 2 engine reads both the classic status words and the Gen 2 words. Both calls
            // write their word count into the same UIData.StatusWordsReturned, and the code
            // returned is the one from the Gen 2 call.
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2) 
            {
                result = AOCT.GetSystemStatus(ref UIData.StatusArray, ref UIData.StatusWordsReturned);
                result = AOCT.GetSystemStatusGen2(ref UIData.StatusArrayGen2, ref UIData.StatusWordsReturned);
            }
            return result;
        }
        /// <summary>
        /// Calls all of the needed functions to get SystemStatus, ect. Used to continuously check the device for links and other info. This does not need fault validation.
        /// </summary>
        internal uint UserUpdateContinuousStatus()
        {
            // HeartbeatVersion is refreshed before anything is drawn, because DrawSystemStatus
            // picks the status-array layout from it.
            HeartbeatVersion = AOCT.GetCurrentDeviceHeartbeatVersion();
            // Unlike UserGetSystemStatus, this classic status read is issued for every device
            // type, without checking UIData.ConnectedDevice.
            uint result = AOCT.GetSystemStatus(ref UIData.StatusArray, ref UIData.StatusWordsReturned);
            // On failure the code is logged with the " A " tag, EngineTest is reset to 0, and the
            // code is returned before any tab-specific read or the Gen 2 read runs.
            if (result != AOCT.NO_ERROR)
            { DebugLog.WriteToDebugLog(" A " + result.ToString()); }
            if (result != AOCT.NO_ERROR)
            { EngineTest = 0; }
            if (result != AOCT.NO_ERROR)
            { return result; }
            // Only the tab on screen gets extra reads, which keeps each polling pass short.
            // VOLTAGES, and any tab not listed, adds nothing here.
            switch (SelectedTab)
            {
                case TAB_PAGES.DEVICE_CONTROL:
                    // The lock keeps these reads from running alongside another caller's device
                    // commands. If the lock is already held, the pass returns 0 at once and also
                    // skips the Gen 2 read below.
                    if(HostSetAsOnlyOneInstanceRunning(true))
                    {
                        // UpdateSystemStatus is marshalled to the GUI thread through labelUptime,
                        // so DrawSystemStatus runs there with the status array just read above.
                        System.Utilities.RunFunctionFromGUIThread(labelUptime, new Action(UpdateSystemStatus));
                        GetWavelengthAtSweepTrigger(); GetWavelengthAtEndTrigger(); GetKClockFSR(); GetLaserOnTime(); GetSystemOnTime();
                        GetClockDelay(false);
                        // The lock is released before the Draw calls, so drawing does not hold up
                        // other device commands. The draws only use the values the Get calls
                        // stored.
                        HostSetAsOnlyOneInstanceRunning(false);
                        DrawLaserOnTime();
                        DrawSystemOnTime();
                    }
                    else
                    { return 0; }
                    break;
                case TAB_PAGES.ERRORS:
                    // The ERRORS tab reads and draws the error flags without taking the lock.
                    GetSystemErrorStatus();
                    DrawSystemErrorStatus();
                    break;
                case TAB_PAGES.VOLTAGES:
                    break;
            }
            // This runs after the tab work on every pass that gets this far, whatever tab is
            // shown. On a Gen 2 engine, StatusArrayGen2 is therefore refreshed each poll. A
            // failure is logged, resets EngineTest and returns its code.
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2) 
            {
                result = AOCT.GetSystemStatusGen2(ref UIData.StatusArrayGen2, ref UIData.StatusWordsReturned);
                if(result != AOCT.NO_ERROR)
                { 
                    DebugLog.WriteToDebugLog("Error reading gen2 status " + result.ToString());
                }
                if (result != AOCT.NO_ERROR)
                { EngineTest = 0; }
                if (result != AOCT.NO_ERROR)
                { return result; }
            }
            return AOCT.NO_ERROR;
        }
        /// <summary>
        /// This function is used by the user to get all of the device parameters at once.
        /// The function also calls all of the update functions used to update the Data Acquisition Dialog box. 
        /// </summary>
        /// <param name="ShowError"></param>
        /// <param name="FromUserButton"></param>
        /// <returns></returns>
        internal uint UserGetStatus(bool ShowError, bool FromUserButton)
        {
            // Refreshed before the status read, so the DrawSystemStatus call at the end uses the
            // layout of the device that is connected now.
            HeartbeatVersion = AOCT.GetCurrentDeviceHeartbeatVersion();
            // If another caller holds the lock, nothing is read or drawn and the method still
            // returns NO_ERROR. Every early return inside this block releases the lock before
            // leaving.
            if (HostSetAsOnlyOneInstanceRunning(true))
            {
                uint result = UserGetSystemStatus();
                // Result code 1129 ends the call quietly: the lock is released and NO_ERROR is
                // returned without logging, showing an error or drawing.
                if (result == 1129)
                { HostSetAsOnlyOneInstanceRunning(false); return AOCT.NO_ERROR; }
                if(result != AOCT.NO_ERROR)
                { DebugLog.WriteToDebugLog(" A " + result.ToString()); }
                // ShowOCTError gets the result whenever ShowError is true, so on success it is
                // called with NO_ERROR.
                if (ShowError == true)
                { ShowOCTError(result); }
                if (result != AOCT.NO_ERROR)
                {EngineTest = 0;}
                if (result != AOCT.NO_ERROR)
                { HostSetAsOnlyOneInstanceRunning(false); return result; }
                // Each tab fetches only the values it shows. FromUserButton is passed on to
                // CheckWhatConfigurationsAreAvailable and GetClockDelay.
                switch(SelectedTab)
                {
                    case TAB_PAGES.DEVICE_CONTROL:
                        GetWavelengthAtSweepTrigger(); GetWavelengthAtEndTrigger(); GetKClockFSR(); GetLaserOnTime(); GetSystemOnTime();
                        CheckWhatConfigurationsAreAvailable(FromUserButton);
                        GetSystemErrorStatus();
                        GetClockDelay(FromUserButton);
                        break;
                    case TAB_PAGES.SYSTEM_SETTINGS:
                        GetLaserOnTime(); GetSystemOnTime();
                        break;
                    case TAB_PAGES.DAC_TABLES:
                        CheckWhatConfigurationsAreAvailable(FromUserButton);
                        break;
                    case TAB_PAGES.ERRORS:
                        GetSystemErrorStatus();
                        break;
                    case TAB_PAGES.FIRMWARE:
                    case TAB_PAGES.DAQ_FPGA_REGISTERS:
                        // FPGA configurations are read only for a Gen 2 engine, and only on the
                        // firmware or register tab.
                        if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
                        {
                            UserReadFPGAConfigurations();
                        }
                        break;
                }
                // Released before drawing, so none of the Draw calls below hold the lock.
                HostSetAsOnlyOneInstanceRunning(false);
                // For a Gen 2 engine, the Gen 2 status and FPGA configurations are drawn on every
                // call, whichever tab is selected.
                if(UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
                {DrawSystemStatusGen2(UIData.StatusArrayGen2); DrawFPGAConfigurations(); }
                // Every draw runs whatever tab is selected, so a value that this tab did not fetch
                // is redrawn from what UIData already holds. DrawSystemStatus runs twice: once
                // marshalled to the GUI thread through UpdateSystemStatus, and once directly on
                // the calling thread.
                DrawWavelengthAtSweepTrigger();DrawWavelengthAtEndTrigger();DrawKClockFSR(); System.Utilities.RunFunctionFromGUIThread(labelUptime, new Action(UpdateSystemStatus)); DrawLaserOnTime(); DrawSystemOnTime(); DrawSystemErrorStatus(); DrawClockDelay();DrawSystemStatus(UIData.StatusArray, HeartbeatVersion);
            }
            // NO_ERROR is returned after a full pass and also when the lock was busy. Only a
            // failed status read returns another code.
            return AOCT.NO_ERROR;
        }
        /// <summary>
        /// Function to be called from the GUIThread to update just the System status on the dialog box.
        /// </summary>
        public void UpdateSystemStatus()
        {
            // Takes no arguments, so it can be passed as an Action to RunFunctionFromGUIThread. It
            // draws from the shared UIData.StatusArray and the last HeartbeatVersion.
            DrawSystemStatus(UIData.StatusArray, HeartbeatVersion);
        }
        /// <summary>
        /// Clears the System status panels and lables for when the device is disconnected.
        /// </summary>
        private void EraseSystemStatus()
        {
            // Label texts go through the GUI-thread helper, but each BackColor is written directly
            // on the calling thread.
            System.Utilities.SetControlTextFromGUIThread(labelUptime, ""); panelSweeping.BackColor = System.Drawing.Color.Transparent; System.Utilities.SetControlTextFromGUIThread(labelSweeping, "");
            panelTECStatus.BackColor = System.Drawing.Color.Transparent; System.Utilities.SetControlTextFromGUIThread(labelTECStatus, "");
            panelTECStatus2.BackColor = System.Drawing.Color.Transparent; System.Utilities.SetControlTextFromGUIThread(labelTECStatus2, "");
            panelImageLaser.BackColor = System.Drawing.Color.Transparent; System.Utilities.SetControlTextFromGUIThread(labelImageLaser, "");
            panelPointingLaser.BackColor = System.Drawing.Color.Transparent; System.Utilities.SetControlTextFromGUIThread(labelPointingLaser, "");
            panelAquiring.BackColor = System.Drawing.Color.Transparent; System.Utilities.SetControlTextFromGUIThread(labelAquiring, "");
            panelSystemStatus.BackColor = System.Drawing.Color.Transparent; System.Utilities.SetControlTextFromGUIThread(labelSystemStatus, "");    
        }
        /// <summary>
        /// Function clears the panels on the Power up status box for when the system is disconnected or switched to a non OCT Engine device.
        /// </summary>
        private void EraseIOTogglePanels()
        {
            // Only the color of each power-up toggle panel is reset; no label text is changed.
            panelTECIO.BackColor = System.Drawing.Color.Transparent; panelTEC2IO.BackColor = System.Drawing.Color.Transparent;
            panelImageLaserIO.BackColor = System.Drawing.Color.Transparent; panelPointingLaserIO.BackColor = System.Drawing.Color.Transparent;
            panel185V.BackColor = System.Drawing.Color.Transparent; panelDACToggle.BackColor = System.Drawing.Color.Transparent;
            panelStepperPower.BackColor = System.Drawing.Color.Transparent; panelDelayEnable.BackColor = System.Drawing.Color.Transparent;
            panelTIAEnable.BackColor = System.Drawing.Color.Transparent; panelPowerEnable.BackColor = System.Drawing.Color.Transparent;
        }
        /// <summary>
        /// Function to draw the time string to the drive in a dedicated format.
        /// </summary>
        /// <param name="ms">Milliseconds</param>
        /// <returns></returns>
        private string GetTimeStringFromMS(uint ms)
        {
            //Set string
            uint Hours = (uint)Math.Truncate(TimeSpan.FromMilliseconds(ms).TotalHours);
            // hms is the remainder in milliseconds after the whole hours are removed. Minutes and
            // seconds come from it, and any fraction of a second is dropped.
            uint hms = ms - (uint)TimeSpan.FromHours(Hours).TotalMilliseconds;
            uint Minutes = (uint)Math.Truncate(TimeSpan.FromMilliseconds((double)hms).TotalMinutes);
            uint Seconds = (uint)Math.Truncate(TimeSpan.FromMilliseconds((double)hms - (uint)TimeSpan.FromMinutes(Minutes).TotalMilliseconds).TotalSeconds);
            string TimeString;
            // Example: ms = 3,725,000 gives Hours 1, hms 125,000, Minutes 2, Seconds 5, so the
            // text is "1:02:05". ms = 65,000 gives "01:05", and ms = 999 gives "00". Hours are not
            // padded and are not wrapped at 24.
            if(Hours > 0)
            {TimeString = Hours.ToString() + ":" + Minutes.ToString("00") + ":" + Seconds.ToString("00");}
            else if(Minutes > 0)
            {TimeString = Minutes.ToString("00") + ":" + Seconds.ToString("00"); }
            else
            {TimeString = Seconds.ToString("00"); }
            return TimeString;
        }
        /// <summary>
        /// Function to draw the time string in a dedicated format.
        /// </summary>
        /// <param name="S">Time in seconds</param>
        /// <returns></returns>
        private string GetTimeStringFromS(uint S)
        {
            //Set string
            uint Days = (uint)Math.Truncate(TimeSpan.FromSeconds(S).TotalDays);
            // Lowercase days is the remainder in seconds after the whole days are removed, not a
            // day count. dms is what is left after the whole hours are then removed.
            uint days = S - (uint)TimeSpan.FromDays(Days).TotalSeconds;
            uint Hours = (uint)Math.Truncate(TimeSpan.FromSeconds(days).TotalHours);
            uint dms = days - (uint)TimeSpan.FromHours(Hours).TotalSeconds;
            uint Minutes = (uint)Math.Truncate(TimeSpan.FromSeconds((double)dms).TotalMinutes);
            uint Seconds = (uint)Math.Truncate(TimeSpan.FromSeconds(dms - (uint)TimeSpan.FromMinutes(Minutes).TotalSeconds).TotalSeconds);
            string TimeString;
            // Example: S = 90,061 gives Days 1, remainder 3,661, Hours 1, dms 61, Minutes 1,
            // Seconds 1, so the text is "1 Days 1:01:01". S = 3,661 gives "1:01:01", and S = 59
            // gives "59".
            if(Days > 0)
            {TimeString = Days.ToString() + " Days " + Hours.ToString() + ":" + Minutes.ToString("00") + ":" + Seconds.ToString("00");}
            else if(Hours > 0)
            {TimeString = Hours.ToString() + ":" + Minutes.ToString("00") + ":" + Seconds.ToString("00");}
            else if(Minutes > 0)
            { TimeString = Minutes.ToString("00") + ":" + Seconds.ToString("00"); }
            else
            { TimeString = Seconds.ToString("00"); }
            return TimeString;
        }
        /// <summary>
        /// Function checks if a TEC is still warming up during the power up phase of the system.
        /// </summary>
        /// <param name="TEC1State"></param>
        /// <param name="TEC2State"></param>
        /// <returns></returns>
        private bool ShouldWeStopUpdatingPowerupStatus(TECState TEC1State, TECState TEC2State)
        {
            // Returns false while either TEC is warming up or waiting for ready, and true
            // otherwise. A value in neither list, for the first or the second TEC, also falls
            // through to true.
            switch (TEC1State)
            {
                case TECState.TEC_WARMING_UP:
                case TECState.TEC_WAITING_FOR_READY: return false;
                case TECState.TEC_UNINTIALIZED:
                case TECState.TEC_OK:
                case TECState.TEC_ERRROR:
                case TECState.TEC_NOT_INSTALLED:
                    switch (TEC2State)
                    {
                        case TECState.TEC_WARMING_UP:
                        case TECState.TEC_WAITING_FOR_READY:
                            return false;
                        case TECState.TEC_UNINTIALIZED:
                        case TECState.TEC_OK:
                        case TECState.TEC_ERRROR:
                        case TECState.TEC_NOT_INSTALLED:
                            return true;
                    }
                    break;
            }
            return true;
        }
        /// <summary>
        /// Function to draw the on time string to the UI.
        /// </summary>
        /// <param name="LaserOnTime"></param>
        private void DrawLaserOnTime(uint LaserOnTime)
        {
            // Both labels get the same seconds-based text. Any exception is swallowed without
            // logging.
            try
            {
                System.Utilities.SetControlTextFromGUIThread(labelLaserTotalOnTime, GetTimeStringFromS(LaserOnTime));
                System.Utilities.SetControlTextFromGUIThread(labelLaserTotalOnTime2, GetTimeStringFromS(LaserOnTime));
            }
            catch
            {}
        }
        /// <summary>
        /// Function to draw the system on time to the user interface.
        /// </summary>
        /// <param name="SystemOnTime">Time in seconds</param>
        private void DrawSystemOnTime(uint SystemOnTime)
        {
            // The value is formatted as seconds here through GetTimeStringFromS. DrawSystemStatus
            // formats the SYSTEM_ON_TIME slot of the status array as milliseconds.
            try
            {
                System.Utilities.SetControlTextFromGUIThread(labelSystemOnTime, GetTimeStringFromS(SystemOnTime));
                System.Utilities.SetControlTextFromGUIThread(labelSystemOnTime2, GetTimeStringFromS(SystemOnTime));
            }
            catch
            {}
        }
        /// <summary>
        /// Function to draw the system status to the user interface for a gen 2 device.
        /// </summary>
        /// <param name="StatusArray">Array of unsigned integers</param>
        private void DrawSystemStatusGen2(uint[] StatusArray)
        {
            
            // Reads fixed slots of the Gen 2 array: 12 as the hex FPGA version, 11 as frames per
            // second with group separators, 13 as the clock divider and 16 as the current
            // configuration. There is no try block, so an array shorter than 17 words throws to
            // the caller.
            System.Utilities.SetControlTextFromGUIThread(labelGen2FPGAVersion, StatusArray[12].ToString("X"));
            System.Utilities.SetControlTextFromGUIThread(labelGen2FramesPerSecond, StatusArray[11].ToString("N0") + " fps");
            System.Utilities.SetControlTextFromGUIThread(labelFPGAClockDivider, StatusArray[13].ToString());
            System.Utilities.SetControlTextFromGUIThread(labelCurrentFPGAConfiguration, "Current FPGA: " + StatusArray[16].ToString());
            // Only the exact value 1 in slot 15 shows red "Bypassed". Any other value shows green
            // "Active".
            if (StatusArray[15] == 1)
            {
                panelBypassInterlock.BackColor = System.Drawing.Color.Red;
                System.Utilities.SetControlTextFromGUIThread(labelInterlockBypass, "Interlock is Bypassed");
            }
            else
            {
                panelBypassInterlock.BackColor = System.Drawing.Color.Green;
                System.Utilities.SetControlTextFromGUIThread(labelInterlockBypass, "Interlock is Active");
            }
        }
        /// <summary>
        /// Paints uptime, sweep, TEC, laser and acquisition indicators from one status array. The
        /// slot layout is chosen by UIData.ConnectedDevice and the heartbeat version. Any exception
        /// is caught and logged, so a short array can leave the indicators only partly updated.
        /// </summary>
        private void DrawSystemStatus(uint[] StatusArray, HEARTBEAT_VERSION HeatbeatVersion)
        {
            try
            {
                // LastDeviceUptime is set before the device switch, for every device type, from
                // the engine's SYSTEM_ON_TIME slot. The value is read as milliseconds.
                LastDeviceUptime = GetTimeStringFromMS(StatusArray[(int)OCT_DEVICE_STATUS.SYSTEM_ON_TIME]);
                switch (UIData.ConnectedDevice)
                {
                    case OCT_DEVICE_TYPES.OCT_ENGINE:
                    case OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2:
                        System.Utilities.SetControlTextFromGUIThread(labelUptime, GetTimeStringFromMS(StatusArray[(int)OCT_DEVICE_STATUS.SYSTEM_ON_TIME]));
                        System.Utilities.SetControlTextFromGUIThread(labelUptimeTest1, GetTimeStringFromMS(StatusArray[(int)OCT_DEVICE_STATUS.SYSTEM_ON_TIME]));
                        // Any value other than AOCT.SWEEP_OFF counts as running.
                        if (StatusArray[(int)OCT_DEVICE_STATUS.SYSTEM_SWEEPING] == AOCT.SWEEP_OFF)
                        {
                            panelSweeping.BackColor = System.Drawing.Color.Transparent;
                            System.Utilities.SetControlTextFromGUIThread(labelSweeping, "Stopped");
                            panelSweepingTest1.BackColor = System.Drawing.Color.Transparent;
                            System.Utilities.SetControlTextFromGUIThread(labelSweepingTest1, "Stopped");
                        }
                        else
                        {
                            panelSweeping.BackColor = System.Drawing.Color.Green;
                            System.Utilities.SetControlTextFromGUIThread(labelSweeping, "Running");
                            panelSweepingTest1.BackColor = System.Drawing.Color.Green;
                            System.Utilities.SetControlTextFromGUIThread(labelSweepingTest1, "Running");
                        }
                        // Version 1 and unknown heartbeats use the OCT_DEVICE_STATUS slots and
                        // report one TEC. The second TEC is passed in as not installed and is
                        // always drawn that way.
                        if (HeatbeatVersion == HEARTBEAT_VERSION.AseUnKnown || HeatbeatVersion == HEARTBEAT_VERSION.VERSION_1)
                        {
                            // Once the first TEC has settled, CheckStatusOnPowerupDelay steps down
                            // by one on each draw. Example: with 3 stored, the third settled draw
                            // brings it to 0; power-up checking then ends and the IO status is
                            // read once through UserReadIOStatus(true).
                            if (ShouldWeStopUpdatingPowerupStatus(NumToEnum<TECState>(StatusArray[(int)
                                OCT_DEVICE_STATUS.TUNABLE_LASER_TEMP_STATUS]),
                                TECState.TEC_NOT_INSTALLED) == true)
                            {
                                CheckStatusOnPowerupDelay--;
                                if (CheckStatusOnPowerupDelay == 0)
                                {
                                    CheckStatusOnPowerup = false;
                                    UserReadIOStatus(true);
                                }
                            }
                            UpdateTECStatusAndPanel(NumToEnum<TECState>(StatusArray[(int)OCT_DEVICE_STATUS.TUNABLE_LASER_TEMP_STATUS]), ref panelTECStatus, ref labelTECStatus);
                            UpdateTECStatusAndPanel(TECState.TEC_NOT_INSTALLED, ref panelTECStatus2, ref labelTECStatus2);
                            // Only the value 1 means the laser is on; any other value shows it as
                            // off.
                            if (StatusArray[(int)OCT_DEVICE_STATUS.SYSTEM_ON_IMAGE_LASER] == 1)
                            {
                                panelImageLaser.BackColor = System.Drawing.Color.Green;
                                System.Utilities.SetControlTextFromGUIThread(labelImageLaser, "On");
                            }
                            else
                            {
                                panelImageLaser.BackColor = System.Drawing.Color.Transparent;
                                System.Utilities.SetControlTextFromGUIThread(labelImageLaser, "Off");
                            }
                            if (StatusArray[(int)OCT_DEVICE_STATUS.SYSTEM_ON_POINTING_LASER] == 1)
                            {
                                panelPointingLaser.BackColor = System.Drawing.Color.Green;
                                System.Utilities.SetControlTextFromGUIThread(labelPointingLaser, "On");
                            }
                            else
                            {
                                panelPointingLaser.BackColor = System.Drawing.Color.Transparent;
                                System.Utilities.SetControlTextFromGUIThread(labelPointingLaser, "Off");
                            }
                        }
                        else if (HeatbeatVersion == HEARTBEAT_VERSION.VERSION_2)
                        {
                            // In the version 2 layout, the two TEC states are read from slots
                            // 11 and 12 of the status array.
                            if (ShouldWeStopUpdatingPowerupStatus(NumToEnum<TECState>(StatusArray[STATUS_COMMAND_INDEXES.SOURCE_TEC_STATE_1]),
                                NumToEnum<TECState>(StatusArray[STATUS_COMMAND_INDEXES.SOURCE_TEC_STATE_2])) == true)
                            {
                                // The countdown works as in the version 1 branch, but reaching 0
                                // only clears CheckStatusOnPowerup and does not read the IO
                                // status.
                                CheckStatusOnPowerupDelay--;
                                if (CheckStatusOnPowerupDelay == 0)
                                {
                                    CheckStatusOnPowerup = false;
                                }
                            }
                            UpdateTECStatusAndPanel(NumToEnum<TECState>(StatusArray[STATUS_COMMAND_INDEXES.SOURCE_TEC_STATE_1]), ref panelTECStatus, ref labelTECStatus);
                            // On these two board types, the second TEC panel shows the Gen 2
                            // interlock slot instead of a TEC state: 1 shows red "Interlock
                            // Active" and anything else shows "Off". Every other board type draws
                            // the second TEC state.
                            switch (UIData.OCTEngineBoardType)
                            {
                                case (uint)OCT_BOARD_TYPES.AXSUN_SEG_SRS_48K:
                                case (uint)OCT_BOARD_TYPES.AXSUN_SEG_HSDAQ:
                                    if (StatusArray[(int)GEN_2_STATUS.INTERLOCK_STATUS] == 1) { panelTECStatus2.BackColor = System.Drawing.Color.Red; System.Utilities.SetControlTextFromGUIThread(labelTECStatus2, "Interlock Active"); }
                                    else { panelTECStatus2.BackColor = System.Drawing.Color.Transparent; System.Utilities.SetControlTextFromGUIThread(labelTECStatus2, "Off"); }
                                    break;
                                default: UpdateTECStatusAndPanel(NumToEnum<TECState>(StatusArray[STATUS_COMMAND_INDEXES.SOURCE_TEC_STATE_2]), ref panelTECStatus2, ref labelTECStatus2);
                                    break;
                            }
                            // Version 2 reads the laser states from the GEN_2_STATUS slots of this
                            // same array.
                            if (StatusArray[(int)GEN_2_STATUS.SYSTEM_ON_IMAGE_LASER] == 1)
                            {
                                panelImageLaser.BackColor = System.Drawing.Color.Green;
                                System.Utilities.SetControlTextFromGUIThread(labelImageLaser, "On");
                            }
                            else
                            {
                                panelImageLaser.BackColor = System.Drawing.Color.Transparent;
                                System.Utilities.SetControlTextFromGUIThread(labelImageLaser, "Off");
                            }
                            if (StatusArray[(int)GEN_2_STATUS.SYSTEM_ON_POINTING_LASER] == 1)
                            {
                                panelPointingLaser.BackColor = System.Drawing.Color.Green;
                                System.Utilities.SetControlTextFromGUIThread(labelPointingLaser, "On");
                            }
                            else
                            {
                                panelPointingLaser.BackColor = System.Drawing.Color.Transparent;
                                System.Utilities.SetControlTextFromGUIThread(labelPointingLaser, "Off");
                            }
                        }
                        break;
                    // The ADC branch draws only uptime and acquisition mode, from the
                    // ADC_DEVICE_STATUS layout. Sweep, TEC and laser panels are left as they are.
                    case OCT_DEVICE_TYPES.OCT_ADC:
                        System.Utilities.SetControlTextFromGUIThread(labelADCUptime, GetTimeStringFromMS(StatusArray[(int)ADC_DEVICE_STATUS.SYSTEM_ON_TIME]));
                        if (HeatbeatVersion == HEARTBEAT_VERSION.AseUnKnown || HeatbeatVersion == HEARTBEAT_VERSION.VERSION_1)
                        {
                            // Version 1 compares the mode slot with the library's acquiring and
                            // waiting constants. Any other value shows "Unknown (FW not
                            // reporting)".
                            switch (StatusArray[STATUS_COMMAND_INDEXES_V1.ADC_MODE])
                            {
                                case ValvoVan.ValvoVan.ADC_STATUS_IS_AQUIRING:
                                    panelAquiring.BackColor = System.Drawing.Color.Green;
                                    System.Utilities.SetControlTextFromGUIThread(labelAquiring, "Acquiring");
                                    break;
                                case ValvoVan.ValvoVan.ADC_STATUS_IS_WAITING:
                                    panelAquiring.BackColor = System.Drawing.Color.Orange;
                                    System.Utilities.SetControlTextFromGUIThread(labelAquiring, "Standby");
                                    break;
                                default:
                                    panelAquiring.BackColor = System.Drawing.Color.Transparent;
                                    System.Utilities.SetControlTextFromGUIThread(labelAquiring, "Unknown (FW not reporting)");
                                    break;
                            }
                        }
                        else if (HeatbeatVersion == HEARTBEAT_VERSION.VERSION_2)
                        {
                            // Version 2 reads a different slot and compares it with HSDAQ_STATUS.
                            // Any value outside those two cases shows "Unknown".
                            switch (StatusArray[(int)ADC_DEVICE_STATUS.ADC_STATUS_IS_AQUIRING_V2])
                            {
                                case (uint)HSDAQ_STATUS.AQUIRING:
                                    panelAquiring.BackColor = System.Drawing.Color.Green;
                                    System.Utilities.SetControlTextFromGUIThread(labelAquiring, "Acquiring");
                                    break;
                                case (uint)HSDAQ_STATUS.WAITING:
                                    panelAquiring.BackColor = System.Drawing.Color.Orange;
                                    System.Utilities.SetControlTextFromGUIThread(labelAquiring, "Standby");
                                    break;
                                default:
                                    panelAquiring.BackColor = System.Drawing.Color.Transparent;
                                    System.Utilities.SetControlTextFromGUIThread(labelAquiring, "Unknown (FW not reporting)");
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged; the stack trace is dropped, and the
                // indicators keep whatever was drawn before the throw.
                DebugLog.WriteToDebugLog("TryCatch() " + e.Message);
            }
        }
        /// <summary>
        /// converts a value to an enum for the temp statuses.
        /// </summary>
        /// <typeparam name="T">Points to an enum</typeparam>
        /// <param name="number"></param>
        /// <returns></returns>
        public T NumToEnum<T>(uint number)
        {
            // Enum.ToObject does not check that the number is a defined member. An unknown value
            // yields an enum value that matches no case, so UpdateTECStatusAndPanel leaves its
            // panel as it was and ShouldWeStopUpdatingPowerupStatus returns true.
            return (T)Enum.ToObject(typeof(T), number);
        }

        /// <summary>
        /// Maps one TEC state to a panel color and a label text. A state with no case leaves both
        /// unchanged. The panel and label are passed by ref, but only their properties are changed,
        /// and any exception is swallowed.
        /// </summary>
        private void UpdateTECStatusAndPanel(TECState Status, ref Panel TECPanel, ref Label TECLabel)
        {
            try
            {
                switch (Status)
                {
                    case TECState.TEC_UNINTIALIZED:
                        TECPanel.BackColor = System.Drawing.Color.Transparent;
                        System.Utilities.SetControlTextFromGUIThread(TECLabel, "Unitialized");
                        break;
                    case TECState.TEC_OK:
                        TECPanel.BackColor = System.Drawing.Color.Green;
                        System.Utilities.SetControlTextFromGUIThread(TECLabel, "Ok");
                        break;
                    case TECState.TEC_WARMING_UP:
                        TECPanel.BackColor = System.Drawing.Color.Yellow;
                        System.Utilities.SetControlTextFromGUIThread(TECLabel, "Warming Up");
                        break;
                    case TECState.TEC_WAITING_FOR_READY:
                        TECPanel.BackColor = System.Drawing.Color.Orange;
                        System.Utilities.SetControlTextFromGUIThread(TECLabel, "Waiting for Ready");
                        break;
                    case TECState.TEC_ERRROR:
                        TECPanel.BackColor = System.Drawing.Color.Red;
                        System.Utilities.SetControlTextFromGUIThread(TECLabel, "Error");
                        break;
                    case TECState.TEC_NOT_INSTALLED:
                        TECPanel.BackColor = System.Drawing.Color.Transparent;
                        System.Utilities.SetControlTextFromGUIThread(TECLabel, "Not Installed");
                        break;
                }
            }
            catch
            { }
        }
        #endregion

        #region EventHandelers

        private void TabDeviceControl_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region WRCommunication
        /// <summary>
        /// Function to draw all connected devices from the reader in the tree view drawn on the 
        /// left hand side of the dialog box.
        /// </summary>
        private void DrawDeviceTree()
        {
            // IF we are trying to run the command on some weird thread not the GUI thread, handle the 
            // tree specially.
            if (this.treeViewDeviceList.InvokeRequired)
            {
                // When called off the GUI thread, the rebuild runs synchronously on the GUI thread
                // through Invoke. Any exception raised there is swallowed and the method returns.
                try
                {
                    treeViewDeviceList.Invoke(new ThreadStart(delegate { DrawDeviceTreeFromGUI(); }));
                }
                catch (Exception)
                {
                    return;
                }
            }
            else
            {
                DrawDeviceTreeFromGUI();
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from DeviceTreeViewData. It returns at once while the form is
        /// closing.
        /// </summary>
        private void DrawDeviceTreeFromGUI()
        {
            if (Closing == true) { return; }
            treeViewDeviceList.Nodes.Clear();

            // A new list is made on each rebuild. It holds the uptime child of each device, so
            // index i matches device i in the DeviceTreeViewData arrays.
            UptimeNodes = new List<TreeNode>();

            mainNode = new TreeNode();
            mainNode.Name = "Main";
            mainNode.Text = "Connected OCT Devices";
            // mainNode is handed to FillTree before the loop adds its device children.
            FillTree(mainNode);
            // Create one node for each connected device.
            for (int i = 0; i < DeviceTreeViewData.devices; i++)
            {
                TreeNode tn = new TreeNode();
                // A connection type with no case leaves the device node text empty.
                switch (DeviceTreeViewData.ConnectionType[i])
                {
                    case CONNECTION_TYPE.CONNECTION_USB_OCT_GEN_2: tn.Text = "USB Gen 2 Device"; break;
                    case CONNECTION_TYPE.CONNECTION_USB: tn.Text = "USB Device"; break;
                    case CONNECTION_TYPE.CONNECTION_NETWORK: tn.Text = "Network"; break;
                    case CONNECTION_TYPE.CONNECTION_RS232: tn.Text = "RS232"; break;
                    case CONNECTION_TYPE.CONNECTION_NONE: tn.Text = "None"; break;
                    case CONNECTION_TYPE.CONNECTION_USB_DAQ_PASSTHROUGH: tn.Text = "DAQ Passthrough"; break;
                }
                TreeNode SystemType = new TreeNode("System Type: " + DeviceTreeViewData.SystemTypeString[i]);
                tn.Nodes.Add(SystemType);
                TreeNode FirmwareNode = new TreeNode("Firmware Version: " + DeviceTreeViewData.FirmwareVersion[i]);
                tn.Nodes.Add(FirmwareNode);
                TreeNode SerialNumNode = new TreeNode("Serial Number: " + DeviceTreeViewData.SerialNum[i]);
                tn.Nodes.Add(SerialNumNode);
                TreeNode BoardTypeNode = new TreeNode("Board Type: " + DeviceTreeViewData.BoardTypeString[i]);
                tn.Nodes.Add(BoardTypeNode);
                TreeNode UpTimeNode = new TreeNode("Uptime: " + DeviceTreeViewData.UpTime[i]);
                tn.Nodes.Add(UpTimeNode);

                UptimeNodes.Add(UpTimeNode);
                mainNode.Nodes.Add(tn);
                // ExpandAll runs on every loop pass, so the finished tree is fully expanded.
                mainNode.ExpandAll();
            }
            // With no devices, a "No Devices" node is passed to FillTree in addition to the empty
            // main node.
            if (DeviceTreeViewData.devices == 0)
            {
                TreeNode tn = new TreeNode("No Devices");
                FillTree(tn);
            }
        }
        /// <summary>
        /// Function to draw all the device details to an array.  This array is used to draw the tree view.
        /// </summary>
        /// <param name="SystemTypeString"></param>
        /// <param name="FirmwareVersion"></param>
        /// <param name="SerialNum"></param>
        /// <param name="ConnectionType"></param>
        /// <param name="UpTime"></param>
        /// <param name="Destination"></param>
        /// <param name="BoardTypeString"></param>
        private void AddDeviceToTreeView(string SystemTypeString, string FirmwareVersion, string SerialNum, 
            CONNECTION_TYPE ConnectionType, string UpTime, uint Destination, string BoardTypeString)
        {
            // Every field is written at index devices, which is then incremented. devices is
            // therefore both the count and the next free slot; each array must have room for it,
            // and nothing here resets it.
            DeviceTreeViewData.SystemTypeString[DeviceTreeViewData.devices] = SystemTypeString;
            DeviceTreeViewData.FirmwareVersion[DeviceTreeViewData.devices] = FirmwareVersion;
            DeviceTreeViewData.SerialNum[DeviceTreeViewData.devices] = SerialNum;
            DeviceTreeViewData.ConnectionType[DeviceTreeViewData.devices] = ConnectionType;
            DeviceTreeViewData.UpTime[DeviceTreeViewData.devices] = UpTime;
            DeviceTreeViewData.Destination[DeviceTreeViewData.devices] = Destination;
            DeviceTreeViewData.BoardTypeString[DeviceTreeViewData.devices] = BoardTypeString;
            DeviceTreeViewData.devices++;
        }
        /// <summary>
        /// Function to clear the combo boxes and lists to inisilization for initializing or connecting to devices.
        /// </summary>
        private void ClearComboBoxAndListViews()
        {
            // Clears every device selector and both device list views. The tree view and
            // DeviceTreeViewData are left untouched.
            comboBoxConsoleDevice.Items.Clear();
            comboBoxErrorDevice.Items.Clear();
            comboBoxFirmwareDownloadSystemSelect.Items.Clear();
            comboBoxSystemSettingsSystemSelect.Items.Clear();
            comboBoxNamedDataSystemSelect.Items.Clear();
            comboBoxFPGARegistersSystemSelect.Items.Clear();
            listViewBoardConfigDevices.Items.Clear();
            listViewEngineDevices.Items.Clear();
            
        }
        /// <summary>
        /// Function to search combo box items for a string.
        /// </summary>
        /// <param name="CB"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        internal bool IsItemInComboBox(ComboBox CB, string text)
        {
            // Compares each item's ToString() with text using string ==, an exact, case-sensitive
            // ordinal match. An empty box returns false.
            for (int i = 0; i < CB.Items.Count; i++)
            {
                if (CB.Items[i].ToString() == text) { return true; }
            }
            return false;
        }
        #endregion
    }
}
