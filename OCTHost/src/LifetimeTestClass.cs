/*
 * Runs a repeating stress and timing test against a connected OCT device, and keeps a rolling
 * on-screen event list and an optional log file of it. StartEngineLifetimeTest copies the options,
 * resets the counters and the display ring, sets LifetimeTestRunning and writes a header.
 * LifetimeTestTask loops until Closing is set and runs the enabled steps, either every enabled
 * step in a fixed order or one randomly drawn enabled step at a time. Each step calls the device
 * through ParentControl.AOCT and reports through WriteToTextBox, and many steps call
 * StopThisLifetimeTest on an error result. That call clears LifetimeTestRunning, so the loops
 * leave at their next check. Text builds up in a pending line until WriteNewLineToTextBox stamps
 * it with the cycle count and time, stores it in a 44-slot ring, and appends it to the log.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Linq;
using System.Windows.Forms;

namespace OCTHost
{
    /// <summary>
    /// Holds the state of one test run at a time. StartEngineLifetimeTest resets most of it, but
    /// CurrentConfiguration and ModuleSettingsTECTemp keep their values from one test to the next.
    /// </summary>
    class LifetimeTestClass
    {
        /// <summary>
        /// Must be set before any step runs. The steps reach the device through ParentControl.AOCT
        /// and report through its setter methods.
        /// </summary>
        public Form1 ParentControl;                            // points to parent
        /// <summary>
        /// LifetimeTestTask's outer loop and the retry and wait loops in the steps check this. Once
        /// it is true, LifetimeTestTask returns.
        /// </summary>
        public bool Closing;                                   // show when app is closing
        /// <summary>
        /// StopThisLifetimeTest clears this. The sequence loops and the retry and timing loops test
        /// it, so clearing it ends them at their next check, not in the middle of a device call.
        /// </summary>
        public bool LifetimeTestRunning;                       // = true when test is running
        /// <summary>
        /// Grows by one per drawn step in random mode and by one per full ordered pass otherwise.
        /// It is written into every display line and every log line.
        /// </summary>
        public int LifetimeTestCount;                          // count the number of cycles
        public bool StopLifetimeTest;                          // = true when a user presses Start/Stop Test 
        public int LifetimeTestIdleCount=0;                       // count how many times the comptuer was idle
        public const int NUM_PERFORMANCE_DATA_SAVED = 5;        // save the last 5 minute-increments of perfomance info
        public string PerformanceDataString="";                 // used to make one-line string of performance data
        public const int NUM_TEXT_BOX_STRINGS = 44;             // save the last 44 lines of text in the ParentControl.TextBoxLifetimeTestEvents box
        /// <summary>
        /// Ring of finished lines. TextBoxStringIndex is the next slot to write, so once the ring
        /// has wrapped, that slot also holds the oldest line.
        /// </summary>
        public string[] TextBoxMessages = new string[NUM_TEXT_BOX_STRINGS]; // use a string array to store these lines
        /// <summary>
        /// Ranges from 0 to 43 and wraps back to 0 in WriteNewLineToTextBox.
        /// </summary>
        public int TextBoxStringIndex = 0;                      // remember where we are in this array
        /// <summary>
        /// Each WriteToTextBox call appends its text plus four spaces to this string.
        /// WriteNewLineToTextBox moves it into TextBoxMessages and empties it.
        /// </summary>
        private string ThisTextBoxString = "";                  // used to store this string to later add to the TextBoxMessages[]
        private string SystemErrors;
        /// <summary>
        /// StartEngineLifetimeTest fills this from GetLoadedConfiguration, but only when the
        /// SwitchConfig option is on. Otherwise it keeps its earlier value, which is zero for a
        /// fresh instance.
        /// </summary>
        private int NumAvailableConfigurations;
        /// <summary>
        /// StartEngineLifetimeTest does not reset this, so a new test carries on from the
        /// configuration index the previous test reached.
        /// </summary>
        private int CurrentConfiguration = 0;
        /// <summary>
        /// Reset to zero at each start and shown in the error label. TestUSBDisconnect adds one
        /// each time it gives up on attaching and falls back to a power cycle.
        /// </summary>
        internal int USBAttachErrors = 0;
        /// <summary>
        /// The TEC value WriteModuleSettings sends next. It goes up by one per call from 35 to 45,
        /// wraps to 25, and is not reset when a new test starts.
        /// </summary>
        float ModuleSettingsTECTemp = 35;

        /// <summary>
        /// Set from a copy in StartEngineLifetimeTest. LifetimeTestTask reads it to choose the
        /// steps, and the log code reads its LogFileName.
        /// </summary>
        private LifetimeTestOptions Options;

        /// <summary>
        /// Clearing LifetimeTestRunning does not interrupt the step in progress. The loops see it
        /// at their next check. "Test Stopped" is added to the pending text and the line is
        /// finished, so it reaches the log when logging is on.
        /// </summary>
        public void StopThisLifetimeTest()
        {
            LifetimeTestRunning = false;
            ParentControl.SetLifetimeTestButtonText("Start Test");
            ParentControl.SetLifetimeTestText("");
            WriteToTextBox("Test Stopped");
            WriteNewLineToTextBox();
        }

        /// <summary>
        /// Runs cmd with args, with no window and no shell, and blocks the calling thread until the
        /// program exits. Process.Start throws when the file cannot be started, and that exception
        /// goes out of this method to the step that called it.
        /// </summary>
        public void RunCommand(string cmd, string args)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            Process exeProcess = new Process();
            startInfo.FileName = cmd;
            startInfo.RedirectStandardInput = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.Arguments = args;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            exeProcess = Process.Start(startInfo);
            exeProcess.WaitForExit();
            string output = exeProcess.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// Writes one line per call: the local time, a tab, LifetimeTestCount, a tab, the text and
        /// CRLF. It does nothing while ParentControl reports that logging is off.
        /// </summary>
        void WriteToLog(string LogString)
        {
            string ThisLogString;
            if (ParentControl.GetLifetimeTestAllowLogging())
            {
                // first write to text log file
                ThisLogString = DateTime.Now.ToString() + '\t' + LifetimeTestCount.ToString() + '\t' + LogString + "\r\n";
                StreamWriter writer;
                // If the file cannot be opened, for example because the path does not exist, the
                // line is dropped and the test goes on with no message.
                try
                {
                    // File.AppendText creates the file if it is missing. The writer is opened and
                    // closed for every line, so each line is flushed before the next step runs.
                    writer = File.AppendText(Options.LogFileName);
                }
                catch
                {
                    return;
                }
                writer.Write(ThisLogString);
                writer.Close();
            }
        }

        /// <summary>
        /// Finishes the pending line. It logs the line, stores it with LifetimeTestCount and the
        /// time in the current ring slot, and moves the index on, wrapping from 43 back to 0, then
        /// redraws the box.
        /// </summary>
        void WriteNewLineToTextBox()
        {
            // The log gets the bare pending text. The count and time prefix below is only for the
            // on-screen copy, because WriteToLog adds its own.
            WriteToLog(ThisTextBoxString);  // first, write this line to the log if things are set that way

            TextBoxMessages[TextBoxStringIndex] = LifetimeTestCount.ToString() + "    " + DateTime.Now.ToString() + "    " + ThisTextBoxString;
            ThisTextBoxString = "";
            if (++TextBoxStringIndex == NUM_TEXT_BOX_STRINGS)
                TextBoxStringIndex = 0;
            // Redraws the box so the new line shows. Passing "" also starts the next pending line
            // with four spaces and blanks the one-line status text.
            WriteToTextBox("");
        }

        /// <summary>
        /// Adds NewString to the pending line and rebuilds the whole multi-line box from the ring,
        /// oldest first. The slot at TextBoxStringIndex is skipped because it is the next one to be
        /// overwritten, so at most 43 finished lines show. The pending text shows only in the
        /// one-line status text.
        /// </summary>
        void WriteToTextBox(string NewString)
        {
            string TextBoxString = "";
            ThisTextBoxString = ThisTextBoxString + NewString + "    ";
            int index;
            // Once the ring has wrapped, the slots after the index hold the older lines. Before
            // the first wrap they are null and are skipped. Example: with the index at 3 after a
            // wrap, slots 4 to 43 are listed, then slots 0 to 2.
            for (index = TextBoxStringIndex + 1; index < NUM_TEXT_BOX_STRINGS; index++)  // first write all the strings down in the array after this one, these are oldest
            {
                if (TextBoxMessages[index] != null)
                    TextBoxString = TextBoxString + TextBoxMessages[index] + "\r\n";
            }
            // WriteNewLineToTextBox has filled every slot below the index since the last reset, so
            // these slots need no null check.
            for (index = 0; index < TextBoxStringIndex; index++) // then write all the strings down in the array before this on, these are newest
            {
                TextBoxString = TextBoxString + TextBoxMessages[index] + "\r\n";
            }
            ParentControl.SetTextBoxLifetimeTestEvents(TextBoxString);
            ParentControl.SetLifetimeTestText(NewString);
        }

        /// <summary>
        /// Runs the external tool from c:\batch with its attach flags for device 1. DetachUSB
        /// differs only in the flag passed.
        /// </summary>
        public void AttachUSB()
        {
            RunCommand("c:\\batch\\mcci2101.exe", "-Dev 1 -hsattach");
        }

        public void DetachUSB()
        {
            RunCommand("c:\\batch\\mcci2101.exe", "-Dev 1 -detach");
        }

        /// <summary>
        /// Blocks the caller for whole seconds by spinning on a Stopwatch. A zero or negative value
        /// returns at once. The thread stays busy for the whole wait and does not check
        /// LifetimeTestRunning, so a stop is only noticed afterwards.
        /// </summary>
        public void LTWait(int seconds)
        {
            var stopwatch = new Stopwatch();
            int elapsed = 0;
            stopwatch.Start();
            while (elapsed < seconds)
            {
                // The int cast truncates, so 1999 ms counts as 1 second, and LTWait(2) returns
                // once 2000 ms have passed.
                elapsed = (int)((double)stopwatch.ElapsedMilliseconds / 1000f);
            }
            return;
        }

        /// <summary>
        /// Detaches and re-attaches the device over USB, retrying until ParentControl reports an
        /// engine or a Gen2 connection. One attempt is: detach, wait, attach, wait 2 s, poll once a
        /// second up to 22 times, then wait one more second per device. On success it waits 3 s and
        /// returns.
        /// </summary>
        public void TestUSBDisconnect()
        {
            int count = 0;
            int count1 = 0;
            while (!Closing && LifetimeTestRunning)
            {
                // Taken before the detach, this count scales the waits. For example, 3 devices
                // give 2 + 3*2 = 8 s after the detach and 3 s after polling.
                int NumDevices = ParentControl.AOCT.GetNumberOfOCTDevicesPresent();
                WriteToTextBox("Detach USB");
                DetachUSB();
                LTWait(2 + NumDevices * 2);
                WriteToTextBox("Dev " + ParentControl.AOCT.GetNumberOfOCTDevicesPresent().ToString());
                WriteToTextBox("Attach");
                AttachUSB();
                count1 = 0;
                LTWait(2);
                // Shows the count as it was before this attempt. An increment later in this call
                // only appears on the next attempt or the next call.
                ParentControl.SetLifetimeTestError1Text("Attach Errors: " + USBAttachErrors.ToString());
                while (!ParentControl.OCTEngineConnected && !ParentControl.OCTGen2Connected)
                {
                    LTWait(1);
                    // count1 is tested before it is incremented, so the break comes after the 22nd
                    // one-second wait, when 21 > 20.
                    if (count1++ > 20)
                    {
                        break;
                    }
                }
                LTWait(NumDevices);
                WriteToTextBox("Dev " + ParentControl.AOCT.GetNumberOfOCTDevicesPresent().ToString());
                // Either connection flag counts as re-attached.
                if (ParentControl.OCTEngineConnected || ParentControl.OCTGen2Connected)
                {
                    WriteToTextBox("Re-Attached");
                    LTWait(3);
                    return;
                }
                else
                {
                    // The test also uses the value before the increment. Failed attempts 1 to 5
                    // retry the whole cycle, and the sixth failed attempt gives up.
                    if (count++ > 4)
                    {
                        // With the PowerOnOff option on, a failed attach is counted and the device
                        // is power-cycled instead of stopping the test. PowerOnOff can still stop
                        // the test if power cycling fails as well.
                        if (Options.PowerOnOff)
                        {
                            WriteToTextBox("Error in USB Attach  ");
                            USBAttachErrors++;
                            PowerOnOff();
                            return;
                        }
                        else
                        {
                            WriteToTextBox("Error in USB Attach  ");
                            StopThisLifetimeTest();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the parent's ContinuousCheckStatus before asking the device to start scanning.
        /// The StartScan result is not checked, so this step never stops the test.
        /// </summary>
        public void TestStartScan()
        {
            // Start/Stop Test
            WriteToTextBox("Start");
            ParentControl.ContinuousCheckStatus = false;
            ParentControl.AOCT.StartScan();
        }

        /// <summary>
        /// Turns the source current on, waits one second, then turns it off. Neither call's result
        /// is checked.
        /// </summary>
        public void TestSourceOnOff()
        {
            WriteToTextBox("Source On");
            ParentControl.AOCT.SourceCurrentOn();
            LTWait(1);
            WriteToTextBox("Source Off");
            ParentControl.AOCT.SourceCurrentOff();
        }

        /// <summary>
        /// Reads the device debug block into a 20-int array and shows entries 1 to 3. debugBools is
        /// filled but not displayed.
        /// </summary>
        public void GetDebugInfo()
        {
            // Get debug messages from OCTEngine
            int[] debugLongs = new int[20] ;
            uint debugBools = 0;
            ParentControl.AOCT.GetDebugData(ref debugLongs, ref debugBools);
            WriteToTextBox("Fl Err " + debugLongs[1] + "  SS Sector " + debugLongs[2] + "  SS Index " + debugLongs[3]);
        }

        public void TestStopScan()
        {
            // Start/Stop Test
            WriteToTextBox("Stop");
            ParentControl.ContinuousCheckStatus = false;
            ParentControl.AOCT.StopScan();
        }

        /// <summary>
        /// The serial number is written before RetVal is checked. On failure the line shows
        /// whatever GetSerialNum left in SerialNumber, empty unless it was set, followed by the
        /// error text.
        /// </summary>
        public void ReadSerialNumber()
        {
            string SerialNumber="";
            uint RetVal = 0;
            RetVal = ParentControl.AOCT.GetSerialNum(ref SerialNumber);
            WriteToTextBox("SN: " + SerialNumber+ "  ");
            if (RetVal != 0)
            {
                WriteToTextBox("Error " + RetVal + "  in GetSerialNum  " + ParentControl.AOCT.GetErrorString(RetVal));
                StopThisLifetimeTest();
                return;
            }
        }

        /// <summary>
        /// Sends ClockDelay, then moves the caller's copy on by one, wrapping above 60: 60 becomes
        /// 61, then 0, so the values sent cycle through 0 to 60. The read-back then replaces the
        /// copy with the device's reported value, and a reported value above 60 is also forced to
        /// 0. A failed set returns before the read-back and leaves the advanced value in place.
        /// </summary>
        public void SetClockDelay(ref uint ClockDelay)
        {
            uint RetVal = 0;
            WriteToTextBox("Set Clock Delay " + ClockDelay);
            RetVal = ParentControl.AOCT.SetClockDelay(ClockDelay++);
            if (ClockDelay > 60)
                ClockDelay = 0;
            if (RetVal != 0)
            {
                WriteToTextBox("Error " + RetVal + "  in SetClockDelay  " + ParentControl.AOCT.GetErrorString(RetVal));
                StopThisLifetimeTest();
                return;
            }
            Thread.Sleep(1);
            RetVal = ParentControl.AOCT.GetClockDelay(ref ClockDelay);
            WriteToTextBox("Get Clock Delay " + ClockDelay);
            if (ClockDelay > 60)
                ClockDelay = 0;
            if (RetVal != 0)
            {
                WriteToTextBox("Error " + RetVal + "  in GetClockDelay  " + ParentControl.AOCT.GetErrorString(RetVal));
                StopThisLifetimeTest();
                return;
            }
        }

        /// <summary>
        /// Reads the low-speed analog channels into 40-slot arrays but shows only temperatures. On
        /// an error the test is stopped, but the temperatures are still written from the arrays in
        /// whatever state the call left them.
        /// </summary>
        public void ReadVoltages()
        {
            uint RetVal = 0;
            uint[] AD_Values = new uint[40];
            float[] AD_RealValues = new float[40];
            string[] TextStrings = new string[40];
            uint NumValues = 0;
            RetVal = ParentControl.AOCT.GetLowSpeedAD(ref AD_Values, ref AD_RealValues, ref TextStrings, ref NumValues);
            if (RetVal != 0)
            {
                WriteToTextBox("Error " + RetVal + "  in Read Low Speed AD  " + ParentControl.AOCT.GetErrorString(RetVal));
                StopThisLifetimeTest();
            }
            // Which slots hold temperatures depends on the device generation that ParentControl
            // reports.
            if (ParentControl.OCTGen2Connected)
                WriteToTextBox("TEC " + AD_RealValues[10].ToString("0.00"));   // TEC temperature for Gen 2 
            else
                WriteToTextBox("Board " + AD_RealValues[8].ToString("0.00") + "  TEC " + AD_RealValues[5].ToString("0.00"));  // BaseplateTemp and TEC temperature for Gen 1
        }

        /// <summary>
        /// Moves to the next device index and wraps. With 2 devices, index 1 becomes 0. With no
        /// devices present the index becomes 0. The status bar is only updated when that index
        /// exists in ConnectedDevices, which guards the list access.
        /// </summary>
        public void SwitchDevices(ref int DeviceNum)
        {
            int NumDevices = ParentControl.AOCT.GetNumberOfOCTDevicesPresent();
            if (++DeviceNum >= NumDevices)
                DeviceNum = 0;

            WriteToTextBox("Device " + DeviceNum.ToString() + " of " + NumDevices.ToString());

            bool RetVal = ParentControl.AOCT.ConnectToOCTDevice(DeviceNum);
            if (DeviceNum < ParentControl.AOCT.ConnectedDevices.Count)
            {
                ParentControl.SetStatusBarText("Device " + DeviceNum + "  " + ParentControl.AOCT.ConnectedDevices[DeviceNum].ConnectionType.ToString() + "  SN: " + ParentControl.AOCT.ConnectedDevices[DeviceNum].DeviceSerialNum);
            }
            // A network connection gets 3 extra seconds, 4 s in all, before the next step. A USB
            // connection waits 1 s.
            if (DeviceNum < ParentControl.AOCT.ConnectedDevices.Count && ParentControl.AOCT.ConnectedDevices[DeviceNum].ConnectionType == ValvoVan.CONNECTION_TYPE.NETWORK)
                LTWait(3);
            LTWait(1);
            // A failed connect is reported only after the wait and does not stop the test.
            if (!RetVal)
            {
                WriteToTextBox("Error Connecting");
                return;
            }
        }

        /// <summary>
        /// Asks the device to reboot and waits for the engine connection to come back. Result 1040
        /// or 1041 is reported and the test goes on; any other nonzero result stops the test.
        /// </summary>
        public void Reboot()
        {
            uint RetVal = 0;
            WriteToTextBox("Reboot");
            // Finishes the current line first, so the reboot request is logged and shown before
            // the device goes away.
            WriteNewLineToTextBox();
            LTWait(1);
            RetVal = ParentControl.AOCT.RebootSystem();
            if (RetVal == 1040 || RetVal == 1041)
            {
                WriteToTextBox("Error " + RetVal + "  in LifetimeTestReboot  Continuing");  // don't stop the test
            }
            else
            {
                if (RetVal != 0)
                {
                    WriteToTextBox("Error " + RetVal + "  in LifetimeTestReboot  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
            }
            LTWait(2);
            // Spins with no pause until OCTEngineConnected is true, the test is stopped or the app
            // is closing. It has no time limit, so only a change made outside this method ends it.
            // If the reboot call already stopped the test, the loop is skipped.
            while (!Closing && LifetimeTestRunning)
            {
                if (ParentControl.OCTEngineConnected)
                {
                    WriteToTextBox("Device Reconnected");
                    LTWait(2);
                    break;
                }
            }
            // A fixed 4 s settling wait, whether or not the device came back.
            LTWait(4);
        }

        /// <summary>
        /// Power-cycles the device with the external tool, whose two runs match the "Power Off OCT"
        /// and "Power On" messages. It retries until ParentControl reports the engine connected.
        /// One attempt is: 3 s off, 2 s, up to 22 one-second polls, then 4 s. Only
        /// OCTEngineConnected counts as success here, while TestUSBDisconnect also accepts Gen2.
        /// </summary>
        public void PowerOnOff()
        {
            int count = 0;
            int count1 = 0;
            while (!Closing && LifetimeTestRunning)
            {
                int NumDevices = ParentControl.AOCT.GetNumberOfOCTDevicesPresent();
                WriteToTextBox("Power Off OCT");
                RunCommand("c:\\batch\\PwrUsbCmd.exe", "0 0 0");
                LTWait(3);
                WriteToTextBox("Dev " + ParentControl.AOCT.GetNumberOfOCTDevicesPresent().ToString());
                WriteToTextBox("Power On");
                RunCommand("c:\\batch\\PwrUsbCmd.exe", "1 0 0");
                count1 = 0;
                LTWait(2);
                while (!ParentControl.OCTEngineConnected)
                {
                    LTWait(1);
                    if (count1++ > 20)
                    {
                        break;
                    }
                }
                LTWait(4);
                WriteToTextBox("Dev " + ParentControl.AOCT.GetNumberOfOCTDevicesPresent().ToString());
                if (ParentControl.OCTEngineConnected)
                {
                    WriteToTextBox("Rebooted");
                    return;
                }
                else
                {
                    // Post-increment: failed attempts 1 to 11 retry, and the twelfth stops the
                    // test.
                    if (count++ > 10)
                    {
                        WriteToTextBox("Error in Power on-off  ");
                        StopThisLifetimeTest();
                        return;
                    }
                }
            }
            // Reached only when the loop ends because the test was stopped or the app is closing.
            LTWait(2);
            return;
        }

        /// <summary>
        /// Reads the device scan settings straight into the parent's shared AllScanSettings.
        /// WriteScanSettings and SpeedTestScanSettings send that same object back.
        /// </summary>
        public void ReadScanSettings()
        {
            uint RetVal = 0;
            WriteToTextBox("Read SS");
            RetVal = ParentControl.AOCT.GetScanSettings(ref ParentControl.UIData.AllScanSettings);
            if (RetVal != 0)
            {
                WriteToTextBox("Error " + RetVal + "  in Read Scan Settings  " + ParentControl.AOCT.GetErrorString(RetVal));
                StopThisLifetimeTest();
            }
        }

        /// <summary>
        /// Module settings exist only on Gen2. For other devices a note is written and nothing is
        /// read. The result fills ParentControl.UIData.ModuleSettings, which WriteModuleSettings
        /// changes and sends.
        /// </summary>
        public void ReadModuleSettings()
        {
            uint RetVal = 0;
            if (ParentControl.OCTGen2Connected)
            {
                WriteToTextBox("Read MS");
                RetVal = ParentControl.AOCT.GetModuleSettings(ref ParentControl.UIData.ModuleSettings);
                if (RetVal != 0)
                {
                    WriteToTextBox("Error " + RetVal + "  in Read Module Settings  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
            }
            else
            {
                WriteToTextBox("Read MS G2 Only");
            }
        }

        /// <summary>
        /// Advances CurrentConfiguration with wrap-around. The test compares the old value, so with
        /// 3 configurations 0 goes to 1, 1 to 2, and 2 to 0. If NumAvailableConfigurations is 0,
        /// the comparison is old &gt;= -1, which is always true, so the index stays 0.
        /// </summary>
        public void SwitchConfigurations()
        {
            uint RetVal = 0;
            if (CurrentConfiguration++ >= NumAvailableConfigurations-1)
            {
                CurrentConfiguration = 0;
            }
            WriteToTextBox("Switch Config " + CurrentConfiguration);
            RetVal = ParentControl.AOCT.SwitchConfiguration(CurrentConfiguration);
            // The device's active configuration is read back into CurrentConfiguration, and only
            // this read's result decides whether the step fails.
            RetVal = ParentControl.AOCT.GetConfiguration(ref CurrentConfiguration);
            if (RetVal != 0)
            {
                WriteToTextBox("Error " + RetVal + "  in switch configurations  " + ParentControl.AOCT.GetErrorString(RetVal));
                StopThisLifetimeTest();
            }
        }

        /// <summary>
        /// Times 100 GetErrorString calls while the parent is marked as the only running instance,
        /// then reports the average. RetVal is never assigned here, so only an empty string counts
        /// as a failure. The stopwatch starts before the flag is set, so that call is timed too,
        /// and the divisor stays 100 even if a stop ends the loop early.
        /// </summary>
        public void SpeedTestErrorString()
        {
            uint RetVal = 0;
            Stopwatch oStopwatch = new Stopwatch();
            oStopwatch.Start();
            // Set for the length of the loop and cleared afterwards. Every speed test wraps its
            // loop in this pair of calls.
            ParentControl.HostSetAsOnlyOneInstanceRunning(true);
            for (int i = 0; i < 100; i++)
            {
                string ErrorString = ParentControl.AOCT.GetErrorString(0);
                if (RetVal != 0 || ErrorString=="")
                {
                    WriteToTextBox("Error " + RetVal + "  in GetErrorString  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
                ParentControl.SetLifetimeTestText(i.ToString() + "/100");
                if (!LifetimeTestRunning)
                    break;
            }
            ParentControl.HostSetAsOnlyOneInstanceRunning(false);
            oStopwatch.Stop();
            WriteToTextBox("Error String " + (oStopwatch.ElapsedMilliseconds/100.0).ToString("0.00 ms"));
        }

        /// <summary>
        /// Times 100 reads of the low-speed analog channels. The stopwatch runs over the whole
        /// loop, progress text included, and the total is divided by 100.
        /// </summary>
        public void SpeedTestVoltages()
        {
            uint RetVal = 0;
            uint[] AD_Values = new uint[40];
            float[] AD_RealValues = new float[40];
            string[] TextStrings = new string[40];
            uint NumValues = 0;
            Stopwatch oStopwatch = new Stopwatch();
            ParentControl.HostSetAsOnlyOneInstanceRunning(true);
            oStopwatch.Start();
            for (int i = 0; i < 100; i++)
            {
                RetVal = ParentControl.AOCT.GetLowSpeedAD(ref AD_Values, ref AD_RealValues, ref TextStrings, ref NumValues);
                if (RetVal != 0)
                {
                    WriteToTextBox("Error " + RetVal + "  in GetLowSpeedAD  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
                ParentControl.SetLifetimeTestText(i.ToString() + "/100");
                if (!LifetimeTestRunning)
                    break;
            }
            ParentControl.HostSetAsOnlyOneInstanceRunning(false);
            oStopwatch.Stop();
            ParentControl.SetLifetimeTestText("");
            WriteToTextBox("Voltages " + (oStopwatch.ElapsedMilliseconds/100.0).ToString("0.00 ms"));
        }

        /// <summary>
        /// Each of the 20 iterations reads the scan settings and sends the same values back, so the
        /// reported average is one read plus one write, with display updates included.
        /// </summary>
        public void SpeedTestScanSettings()
        {
            uint RetVal = 0;
            Stopwatch oStopwatch = new Stopwatch();
            ParentControl.HostSetAsOnlyOneInstanceRunning(true);
            oStopwatch.Start();
            for (int i = 0; i < 20; i++)
            {
                RetVal = ParentControl.AOCT.GetScanSettings(ref ParentControl.UIData.AllScanSettings);
                if (RetVal != 0)
                {
                    WriteToTextBox("Error " + RetVal + "  in GetScanSettings  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
                RetVal = ParentControl.AOCT.SendScanSettings(ParentControl.UIData.AllScanSettings);
                if (RetVal != 0)
                {
                    WriteToTextBox("Error " + RetVal + "  in SetScanSettings  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
                ParentControl.SetLifetimeTestText(i.ToString() + "/20");
                if (!LifetimeTestRunning)
                    break;
            }
            ParentControl.HostSetAsOnlyOneInstanceRunning(false);
            oStopwatch.Stop();
            ParentControl.SetLifetimeTestText("");
            WriteToTextBox("Scan Settings " + (oStopwatch.ElapsedMilliseconds/20.0).ToString("0.00 ms"));
        }

        /// <summary>
        /// Calls ParentControl.UserPressResetTEC1 once, before the loop. The 20 iterations only
        /// recheck that one result and update the progress text, so the reported figure is mostly
        /// that single call's time divided by 20.
        /// </summary>
        public void SpeedTestTECStatus()
        {
            uint RetVal = 0;
            Stopwatch oStopwatch = new Stopwatch();
            oStopwatch.Start();
            RetVal = ParentControl.UserPressResetTEC1();
            ParentControl.HostSetAsOnlyOneInstanceRunning(true);
            for (int i = 0; i < 20; i++)
            {
                if (RetVal != 0)
                {
                    WriteToTextBox("Error " + RetVal + "  in UserGetTECStatus  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
                ParentControl.SetLifetimeTestText(i.ToString() + "/20");
                if (!LifetimeTestRunning)
                    break;
            }
            ParentControl.HostSetAsOnlyOneInstanceRunning(false);
            oStopwatch.Stop();
            ParentControl.SetLifetimeTestText("");
            WriteToTextBox("Get TEC Status " + (oStopwatch.ElapsedMilliseconds/20.0).ToString("0.00 ms"));
        }

        /// <summary>
        /// Reads the current DAC table from the device into FileDAC, then sends it back 10 times.
        /// After each send it can read the table back into UnitDAC and compare the two. The
        /// flash-save call's result is replaced by the request's result before anything checks it.
        /// </summary>
        public void SpeedTestDACDownload()
        {
            uint RetVal = 0;
            Stopwatch oStopwatch = new Stopwatch();
            string ErrString = "";
            RetVal = ParentControl.AOCT.SetSaveDACTableToFlash(false);
            if (ParentControl.OCTGen2Connected)
            {
                // UsingGen2DAC is set on both FileDAC and UnitDAC to match the generation actually
                // connected.
                RetVal = ParentControl.AOCT.RequestGen2DAC(ref ParentControl.UIData.FileDAC.Gen2DAC);
                ParentControl.UIData.FileDAC.UsingGen2DAC = true;
                ParentControl.UIData.UnitDAC.UsingGen2DAC = true;
            }
            else
            {
                RetVal = ParentControl.AOCT.RequestDAC(ref ParentControl.UIData.FileDAC.Gen1DAC);
                ParentControl.UIData.FileDAC.UsingGen2DAC = false;
                ParentControl.UIData.UnitDAC.UsingGen2DAC = false;
            }
            ParentControl.HostSetAsOnlyOneInstanceRunning(true);
            // Reset once, then started and stopped only around the send and the read-back. The
            // total therefore leaves out the comparison and the display work, and is divided by
            // 10.
            oStopwatch.Reset();
            for (int i = 0; i < 10; i++)
            {
                oStopwatch.Start();
                if (ParentControl.OCTGen2Connected)
                    RetVal = ParentControl.AOCT.SendGen2DAC(ParentControl.UIData.FileDAC.Gen2DAC);
                else
                    RetVal = ParentControl.AOCT.SendDAC(ParentControl.UIData.FileDAC.Gen1DAC);
                oStopwatch.Stop();
                if (RetVal != 0)
                {
                    WriteToTextBox("Error " + RetVal + "  in SendDAC  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
                if (Options.SpeedTestReadBackDAC)
                {
                    // Read back the DAC
                    oStopwatch.Start();
                    if (ParentControl.OCTGen2Connected)
                        RetVal = ParentControl.AOCT.RequestGen2DAC(ref ParentControl.UIData.UnitDAC.Gen2DAC);
                    else
                        RetVal = ParentControl.AOCT.RequestDAC(ref ParentControl.UIData.UnitDAC.Gen1DAC);
                    oStopwatch.Stop();
                    if (RetVal != 0)
                    {
                        WriteToTextBox("Error " + RetVal + "  in Request DAC  " + ParentControl.AOCT.GetErrorString(RetVal));
                        StopThisLifetimeTest();
                    }
                    // ParentControl.CompareDACs fills ErrString with the mismatch text when it
                    // returns false.
                    if (!ParentControl.CompareDACs(ref ErrString))
                    {
                        WriteToTextBox("Error comparing dacs: " + ErrString);
                        StopThisLifetimeTest();
                    }
                }
                ParentControl.SetLifetimeTestText(i.ToString() + "/10");
                if (!LifetimeTestRunning)
                    break;
            }
            ParentControl.HostSetAsOnlyOneInstanceRunning(false);
            ParentControl.SetLifetimeTestText("");
            WriteToTextBox("DAC Download " + (oStopwatch.ElapsedMilliseconds/10.0).ToString("0.00 ms"));
        }

        /// <summary>
        /// Only GetSystemStatus sits between Start and Stop, so the 100-call average leaves out the
        /// display updates. AOCT's last debug string is appended to the result line.
        /// </summary>
        public void SpeedTestStatus()
        {
            uint RetVal = 0;
            Stopwatch oStopwatch = new Stopwatch();
            uint status = 0;
            ParentControl.HostSetAsOnlyOneInstanceRunning(true);
            for (int i = 0; i < 100; i++)
            {
                oStopwatch.Start();
                RetVal = ParentControl.AOCT.GetSystemStatus(ref ParentControl.UIData.StatusArray, ref status);
                oStopwatch.Stop();
                if (RetVal != 0)
                {
                    WriteToTextBox("Error " + RetVal + "  in Get Status  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
                ParentControl.SetLifetimeTestText(i.ToString() + "/100");
                if (!LifetimeTestRunning)
                    break;
            }
            ParentControl.HostSetAsOnlyOneInstanceRunning(false);
            ParentControl.SetLifetimeTestText("");
            WriteToTextBox("Get Status " + (oStopwatch.ElapsedMilliseconds/100.0).ToString("0.00 ms") + "  " + ParentControl.AOCT.GetLastDebugString());
        }

        /// <summary>
        /// Sends the parent's AllScanSettings unchanged. In random mode this can run before any
        /// ReadScanSettings, and then it sends whatever the parent already holds.
        /// </summary>
        public void WriteScanSettings()
        {
            uint RetVal = 0;
            WriteToTextBox("Write SS");
            RetVal = ParentControl.AOCT.SendScanSettings(ParentControl.UIData.AllScanSettings);
            if (RetVal != 0)
            {
                WriteToTextBox("Error " + RetVal + "  in Write Scan Settings  " + ParentControl.AOCT.GetErrorString(RetVal));
                StopThisLifetimeTest();
            }
        }

        /// <summary>
        /// Gen2 only. It puts the current TEC value into float setting 8, moves the value on, and
        /// sends the full module settings. Successive calls send 35, 36 and so on up to 45, then 25
        /// upward again.
        /// </summary>
        public void WriteModuleSettings()  // uses TECTemp will now send all settings but could modify
        {
            uint RetVal = 0;
            if (ParentControl.OCTGen2Connected)
            {
                WriteToTextBox("Write MS TEC = " + ModuleSettingsTECTemp.ToString("0.0"));
                ParentControl.UIData.ModuleSettings.ModuleSettingsFloat[8].val = ModuleSettingsTECTemp;
                // The increment comes before the test: after 45 is sent the value becomes 46,
                // which is above 45, so the next call sends 25.
                if (++ModuleSettingsTECTemp > 45)
                    ModuleSettingsTECTemp = 25;
                RetVal = ParentControl.AOCT.SendModuleSettings(ParentControl.UIData.ModuleSettings);
                if (RetVal != 0)
                {
                    WriteToTextBox("Error " + RetVal + "  in Write Module Settings  " + ParentControl.AOCT.GetErrorString(RetVal));
                    StopThisLifetimeTest();
                }
            }
            else
            {
                WriteToTextBox("Write MS G2 Only");
            }
        }

        /// <summary>
        /// Runs until Closing is set and idles in 2 ms sleeps while no test is running. While
        /// LifetimeTestRunning is set, each inner pass runs either one randomly drawn enabled step
        /// or every enabled step in a fixed order, then counts the pass. ClockDelay and DeviceNum
        /// are local, so they carry across passes of one call but start again from 0 if the method
        /// is entered again.
        /// </summary>
        public void LifetimeTestTask()
        {
            uint ClockDelay = 0;
            int DeviceNum = 0;
            // Milliseconds between steps and passes. It only keeps the loops from spinning; the
            // real settling waits are the LTWait calls inside the steps.
            int delay = 2;
            // Used only in random mode: the number of steps since the last finished display line.
            int TestsSinceLastLine = 0;
            var rnd = new Random();
            // A separate generator for the one-in-four gate on Reboot and PowerOnOff.
            var rnd1 = new Random();
            while (!Closing)
            {
                while (LifetimeTestRunning && !Closing)
                {
                    if (Options.Randomize)
                    {
                        bool TestIsDone = false;
                        while (!TestIsDone && LifetimeTestRunning && !Closing)
                        {
                            // Next(1,23) returns 1 to 22, one value per case. Draws repeat until a
                            // case whose option is enabled runs. At least one option must be
                            // enabled, or no case sets TestIsDone and this loop keeps drawing. A
                            // stop request or closing ends the drawing before the next draw.
                            switch (rnd.Next(1,23))
                            {
                                case 1:
                                    if (Options.DetachUSB)
                                    {
                                        TestUSBDisconnect();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 2:
                                    if (Options.StartStopScan)
                                    {
                                        TestStartScan();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 3:
                                    if (Options.SourceOnOff)
                                    {
                                        TestSourceOnOff();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 4:
                                    if (Options.ReadSerialNumber)
                                    {
                                        ReadSerialNumber();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 5:
                                    if (Options.SetClockDelay)
                                    {
                                        SetClockDelay(ref ClockDelay);
                                        TestIsDone = true;
                                    }
                                    break;
                                case 6:
                                    if (Options.ReadVoltgaes)
                                    {
                                        ReadVoltages();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 7:
                                    if (Options.Reboot)
                                    {
                                        // Next(1, 5) returns 1 to 4, so a reboot happens on a
                                        // quarter of the draws that land here. Otherwise
                                        // TestIsDone stays false and another case is drawn.
                                        if (rnd1.Next(1, 5) == 4)
                                        {
                                            Reboot();
                                            TestIsDone = true;
                                        }
                                    }
                                    break;
                                case 8:
                                    if (Options.ReadScanSettings)
                                    {
                                        ReadScanSettings();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 9:
                                    if (Options.WriteScanSettings)
                                    {
                                        WriteScanSettings();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 10:
                                    if (Options.WriteModuleSettings)
                                    {
                                        WriteModuleSettings();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 11:
                                    if (Options.ReadModuleSettings)
                                    {
                                        ReadModuleSettings();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 12:
                                    if (Options.SwitchDevices)
                                    {
                                        SwitchDevices(ref DeviceNum);
                                        TestIsDone = true;
                                    }
                                    break;
                                case 13:
                                    if (Options.SpeedTestVoltages)
                                    {
                                        SpeedTestVoltages();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 14:
                                    if (Options.SpeedTestErrorString)
                                    {
                                        SpeedTestErrorString();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 15:
                                    if (Options.SpeedTestScanSettings)
                                    {
                                        SpeedTestScanSettings();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 16:
                                    if (Options.SpeedTestDACDownload)
                                    {
                                        SpeedTestDACDownload();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 17:
                                    if (Options.SpeedTestStatus)
                                    {
                                        SpeedTestStatus();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 18: 
                                    if (Options.SpeedTestTECStatus)
                                    {
                                        SpeedTestTECStatus();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 19:
                                    if (Options.SwitchConfig)
                                    {
                                        SwitchConfigurations();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 20:
                                    if (Options.StartStopScan)
                                    {
                                        TestStopScan();
                                        TestIsDone = true;
                                    }
                                    break;
                                case 21:
                                    if (Options.PowerOnOff)
                                    {
                                        // The same one-in-four gate as for Reboot, so power cycles
                                        // are rarer than the other steps.
                                        if (rnd1.Next(1, 5) == 4)
                                        {
                                            PowerOnOff();
                                            TestIsDone = true;
                                        }
                                    }
                                    break;
                                case 22:
                                    if (Options.DebugData)
                                    {
                                        GetDebugInfo();
                                        TestIsDone = true;
                                    }
                                    break;
                            }
                        }
                        // A stop during the step leaves the inner while here, before the pass is
                        // counted.
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                    }
                    else
                    {
                        // each run though
                        if (Options.DetachUSB)
                        {
                            TestUSBDisconnect();
                        }
                        // Each break in this ordered sequence is outside any switch, so it leaves
                        // the inner while. A stop therefore skips the rest of the sequence and the
                        // pass count.
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.StartStopScan)
                        {
                            TestStartScan();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SourceOnOff)
                        {
                            TestSourceOnOff();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.ReadSerialNumber)
                        {
                            ReadSerialNumber();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SetClockDelay)
                        {
                            SetClockDelay(ref ClockDelay);
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.ReadVoltgaes)
                        {
                            ReadVoltages();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        // In ordered mode, Reboot and PowerOnOff run on every pass, without the
                        // one-in-four gate used in random mode.
                        if (Options.Reboot)
                        {
                            Reboot();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.ReadScanSettings)
                        {
                            ReadScanSettings();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.WriteScanSettings)
                        {
                            WriteScanSettings();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.ReadModuleSettings)
                        {
                            ReadModuleSettings();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.WriteModuleSettings)
                        {
                            WriteModuleSettings();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SwitchDevices)
                        {
                            SwitchDevices(ref DeviceNum);
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SpeedTestVoltages)
                        {
                            SpeedTestVoltages();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SpeedTestErrorString)
                        {
                            SpeedTestErrorString();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SpeedTestScanSettings)
                        {
                            SpeedTestScanSettings();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SpeedTestDACDownload)
                        {
                            SpeedTestDACDownload();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SpeedTestStatus)
                        {
                            SpeedTestStatus();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SwitchConfig)
                        {
                            SwitchConfigurations();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.StartStopScan)
                        {
                            TestStopScan();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.SpeedTestTECStatus)
                        {
                            SpeedTestTECStatus();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.PowerOnOff)
                        {
                            PowerOnOff();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                        if (Options.DebugData)
                        {
                            GetDebugInfo();
                        }
                        if (!LifetimeTestRunning)
                            break;
                        Thread.Sleep(delay);
                    }   
                    // these statements get run after every one of the above tests, with some checks to remain interactive during long sequences
                    if (Options.Randomize)
                    {
                        // Post-increment: steps with values 0 to 5 do nothing and the seventh step
                        // finishes a line, so in random mode a line normally gathers seven steps.
                        // Random mode skips FunctionsAfterEachLifetimeTestLine, so the USB error
                        // view is not refreshed there.
                        if (TestsSinceLastLine++ > 5)
                        {
                            WriteNewLineToTextBox();
                            TestsSinceLastLine = 0;
                        }
                    }
                    else
                        FunctionsAfterEachLifetimeTestLine();
                    // In random mode this counts single steps; in ordered mode it counts whole
                    // passes. The cycles label shows it after each one.
                    LifetimeTestCount++;
                    ParentControl.SetLifetimeTestCyclesText(LifetimeTestCount.ToString());
                    Thread.Sleep(delay);
                }
                // Idle wait while no test is running, so a newly set LifetimeTestRunning is picked
                // up within a few milliseconds.
                Thread.Sleep(delay);
            }
        }

        /// <summary>
        /// Called after each ordered pass. It refreshes the USB error view in the about window when
        /// that window is visible and ShowUSBErrors is on, then finishes the display line for the
        /// pass.
        /// </summary>
        public void FunctionsAfterEachLifetimeTestLine()
        {
            if (ParentControl.HostAboutForm.Visible && ParentControl.ShowUSBErrors)
                ParentControl.HostAboutForm.UpdateUSBErrors();
            WriteNewLineToTextBox();
        }

        public void SetTextBoxLines()
        {
        }

        /// <summary>
        /// Prepares and announces a new test. It copies the options, resets the counters and the
        /// display ring, fixes up the log path, names the log file, stores the options and writes a
        /// header about the device. LifetimeTestRunning is set before the header is gathered.
        /// </summary>
        public void StartEngineLifetimeTest(LifetimeTestOptions NewOptions)
        {
            // The test works on the object GetCopy returns, so the LogPath and LogFileName changes
            // below go to that copy and not to NewOptions.
            Options = NewOptions.GetCopy();
            string temp="";
            USBAttachErrors = 0;
            ParentControl.SetLifetimeTestError1Text("Attach Errors: " + USBAttachErrors.ToString());
            ParentControl.SetLifetimeTestButtonText("Stop Test");
            ParentControl.CheckStatusOnPowerup = false;
            StopLifetimeTest = false;
            LifetimeTestRunning = true;
            LifetimeTestCount = 0;
            // A new array drops the previous test's lines. Its slots start null, which
            // WriteToTextBox skips.
            TextBoxMessages = new string[NUM_TEXT_BOX_STRINGS];
            TextBoxStringIndex = 0;
            // save a log file if it is turned on
            if (Options.LogPath.Length > 3)
            {
                // Paths longer than three characters get a trailing separator so the file name can
                // be appended directly. They are also passed back to the parent.
                if (Options.LogPath.Substring(Options.LogPath.Length - 1, 1) != Path.DirectorySeparatorChar.ToString())
                {
                    Options.LogPath += Path.DirectorySeparatorChar;
                }
                ParentControl.SetLifetimeTestPath(Options.LogPath);
            }
            // Built whether or not the path was adjusted. The name is "LT " plus day-month-year
            // and hour-minute, so two tests started in the same minute append to one file.
            Options.LogFileName = Options.LogPath + "LT " + DateTime.Now.ToString("dd-MM-yyyy HH-mm") + ".txt";
            // Stores the completed copy, log file name included, through
            // Utilities.WriteRegistryObject under "LifetimeTestOptions".
            Utilities.WriteRegistryObject("LifetimeTestOptions", Options);
            // Every header part ends in Environment.NewLine and goes into the same pending line.
            // The whole header therefore becomes one ring entry and one log entry spanning several
            // text lines, finished by the WriteNewLineToTextBox at the end.
            WriteToTextBox("Start Test       " + DateTime.Now.ToString("dd-MM-yyyy HH-mm") + Environment.NewLine);
            // temp is reused for the serial number, the firmware text, the network port text and
            // the control version. The return codes of these reads are not checked.
            ParentControl.AOCT.GetSerialNum(ref temp);
            WriteToTextBox("Serial Number    " + temp + Environment.NewLine);
            ParentControl.AOCT.GetFirmwareVersion(ref temp);
            WriteToTextBox("Firmware         " + temp + Environment.NewLine);
            if (Options.SwitchConfig)
            {
                // SwitchConfigurations needs this count for its wrap-around. It is fetched only
                // when that option is on.
                ParentControl.AOCT.GetLoadedConfiguration(ref NumAvailableConfigurations);
                WriteToTextBox("Configurations   " + NumAvailableConfigurations + Environment.NewLine);
            }
            ValvoVan.CONNECTION_TYPE type = new ValvoVan.CONNECTION_TYPE();
            uint Destination = 0;
            // Destination is filled but not displayed. temp is shown only for network connections.
            ParentControl.AOCT.GetConnectionType(ref type, ref Destination, ref temp);
            WriteToTextBox("Connection Type  " + type.ToString() + Environment.NewLine);
            if (type == ValvoVan.CONNECTION_TYPE.NETWORK)
                WriteToTextBox("Port            " + temp + Environment.NewLine);
            temp = (ParentControl.AOCT.GetControlVersion());
            WriteToTextBox("OCTControl       " + temp + Environment.NewLine);
            WriteToTextBox("--------------------------------------------------" + Environment.NewLine);
            WriteNewLineToTextBox();
        }
    }
}
