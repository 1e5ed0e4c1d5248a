/*
 * Calls the library the way the host does, one board at a time, against the boards the collection
 * provides. xUnit builds a new instance for each test, so each test gets a new library object, and
 * Dispose shuts its control down afterwards. Select starts the network interface only when no
 * devices are present yet and then connects, so tests can switch boards freely. Status trims the
 * status buffer to the word count the board reports. WaitFor polls for conditions that change over
 * time, such as motor moves and events arriving from other threads. Values a test changes on a
 * board are set back at its end, because later tests expect the defaults.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using ValvoVan;
using Xunit;

namespace OCT.Tests
{
    // The library as the host calls it, against the board stand-in: devices 0..3 are the network
    // boards 40, 41, 42, 43 of the tests' App.config.
    [Collection("Boards")]
    public class LibraryDeviceControlTests : IDisposable
    {
        /// <summary>
        /// Device indexes of the boards the tests use; index 1, the Cameralink ADC, isn't needed
        /// here.
        /// </summary>
        const int Engine = 0, DAQ = 2, Gen2 = 3;
        readonly BoardStandIn Boards;
        readonly ValvoVan.ValvoVan AOCT = new ValvoVan.ValvoVan();

        public LibraryDeviceControlTests(BoardStandIn Boards)
        {
            this.Boards = Boards;
        }

        public void Dispose()
        {
            AOCT.ShutdownOCTControl();
        }

        void Select(int Device)
        {
            // Starting the interface again once devices are present would be needless, so repeated
            // Select calls within a test reuse the existing connection.
            if (AOCT.GetNumberOfOCTDevicesPresent() == 0) AOCT.StartNetworkControlInterface();
            Assert.True(AOCT.ConnectToOCTDevice(Device));
        }

        uint[] Status()
        {
            // 30 words leaves room for either status layout, 13 or 16 words; only the first Count
            // words are returned.
            uint[] Words = new uint[30];
            uint Count = 0;
            Assert.Equal(0u, AOCT.GetSystemStatus(ref Words, ref Count));
            return Words.Take((int)Count).ToArray();
        }

        /// <summary>
        /// Polls every 50 ms for up to 10 s, then asserts once more, so a condition that turns true
        /// at the last moment still passes and a timeout fails here.
        /// </summary>
        static void WaitFor(Func<bool> Condition)
        {
            var Time = Stopwatch.StartNew();
            while (!Condition() && Time.ElapsedMilliseconds < 10000) Thread.Sleep(50);
            Assert.True(Condition());
        }

        [Fact]
        public void EachSelectedBoardAnswersWithItsOwnIdentityAndStatusLayout()
        {
            // Each board's type is 40 plus its index, and its serial is built from both. Device 2
            // gives type 42 and "SN42-1002", the value SerialAndPartNumbersReadBackWhatWasSet
            // restores.
            for (int Device = 0; Device < 4; Device++)
            {
                Select(Device);
                // The version numbers start at 9, so a call that didn't write them would fail the
                // 1, 0, 0 check.
                uint Type = 0, Board = 0, Major = 9, Minor = 9, Build = 9;
                string TypeString = "", BoardString = "", Serial = "", Date = "";
                Assert.Equal(0u, AOCT.GetSystemTypeAndBoardVersion(ref Type, ref Board, ref TypeString, ref BoardString));
                Assert.Equal(40u + (uint)Device, Type);
                Assert.Equal(0u, AOCT.GetSerialNum(ref Serial));
                Assert.Equal("SN" + Type + "-100" + Device, Serial);
                Assert.Equal(0u, AOCT.GetNumericalFirmwareVersion(ref Major, ref Minor, ref Build));
                Assert.Equal(new uint[] { 1, 0, 0 }, new[] { Major, Minor, Build });
                Assert.Equal(0u, AOCT.GetFirmwareBuildDate(ref Date));
                Assert.NotEqual("", Date);
                // VERSION_1 boards answer the 13 words of STATUS_COMMAND_INDEXES_V1, Gen 2 all 16
                bool V2 = AOCT.GetCurrentDeviceHeartbeatVersion() == HEARTBEAT_VERSION.VERSION_2;
                Assert.Equal(Device == Gen2, V2);
                Assert.Equal(V2 ? 16 : 13, Status().Length);
            }
        }

        [Fact]
        public void StatusWordsFollowSweepStartAndStop()
        {
            Select(Gen2);
            uint[] Gen2Words = new uint[30];
            uint Count = 0;
            // Read before the sleep, so the later uptime must have grown past it.
            uint Uptime = Status()[STATUS_COMMAND_INDEXES.UPTIME];
            Thread.Sleep(10);
            Assert.Equal(0u, AOCT.StartScan());
            Assert.Equal(1u, Status()[STATUS_COMMAND_INDEXES.SWEEPING]);
            Assert.Equal(0u, AOCT.GetSystemStatusGen2(ref Gen2Words, ref Count));
            // Word 11 of the Gen 2 status must be above zero while the sweep runs.
            Assert.True(Gen2Words[11] > 0, "frames per second while sweeping");
            Assert.Equal(0u, AOCT.StopScan());
            uint[] Words = Status();
            Assert.Equal(AOCT.SWEEP_OFF, Words[STATUS_COMMAND_INDEXES.SWEEPING]);
            Assert.True(Words[STATUS_COMMAND_INDEXES.UPTIME] > Uptime);
            // The board refuses a second StopScan once sweeping has stopped, answering 26 instead
            // of 0.
            Assert.Equal(26u, AOCT.StopScan());
        }

        [Fact]
        public void TECAndInterlockStatusFollowResetAndBypass()
        {
            Select(Gen2);
            // Resets the Gen 2 board's second TEC, which then reports warming up in its own status
            // word.
            Assert.Equal(0u, AOCT.ResetTEC2());
            Assert.Equal(TEC_STATUS_CODES.TEC_WARMING_UP, Status()[STATUS_COMMAND_INDEXES.SOURCE_TEC_STATE_2]);
            Assert.Equal(0u, AOCT.BypassInterlock(true));
            uint[] Gen2Words = new uint[30];
            uint Count = 0;
            Assert.Equal(0u, AOCT.GetSystemStatusGen2(ref Gen2Words, ref Count));
            // Word 15 of the Gen 2 status reports the bypass as 1, and SYSTEM_STATE reads 0 while
            // it's on and 1 once it's off again.
            Assert.Equal(1u, Gen2Words[15]);
            Assert.Equal(0u, Status()[STATUS_COMMAND_INDEXES.SYSTEM_STATE]);
            AOCT.BypassInterlock(false);
            Assert.Equal(1u, Status()[STATUS_COMMAND_INDEXES.SYSTEM_STATE]);

            // a Gen 1 engine has one TEC, with its history since its last start
            Select(Engine);
            uint State = 0, InRange = 0, Warming = 0, Out = 0, Error = 0, Points = 0;
            int Temp = 0;
            int[] Temps = new int[100];
            uint[] Times = new uint[100], States = new uint[100];
            Assert.Equal(0u, AOCT.GetTEC2Status(ref State, ref InRange, ref Warming, ref Out, ref Error, ref Temp, ref Points, ref Temps, ref Times, ref States));
            // The Gen 1 engine reports its second TEC as not installed, so only ResetTEC and
            // GetTECStatus apply to it.
            Assert.Equal(TEC_STATUS_CODES.TEC_NOT_INSTALLED, State);
            Assert.Equal(0u, AOCT.ResetTEC());
            Assert.Equal(0u, AOCT.GetTECStatus(ref State, ref InRange, ref Warming, ref Out, ref Error, ref Temp, ref Points, ref Temps, ref Times, ref States));
            // the history starts at the ambient temperature (1/100 degC), warming up
            Assert.Equal(TEC_STATUS_CODES.TEC_WARMING_UP, State);
            // One or two history points, depending on whether a second sample was taken before the
            // read.
            Assert.InRange(Points, 1u, 2u);
            Assert.Equal(new[] { 3000, (int)TEC_STATUS_CODES.TEC_WARMING_UP }, new[] { Temps[0], (int)States[0] });
            // The current reading has moved down from the 3000 starting point but stays within
            // 2500 to 3000.
            Assert.InRange(Temp, 2500, 3000);
        }

        [Fact]
        public void SerialAndPartNumbersReadBackWhatWasSet()
        {
            Select(DAQ);
            string Serial = "", Part = "";
            Assert.Equal(0u, AOCT.SetSerialNum("SN-TEST-7"));
            Assert.Equal(0u, AOCT.SetPartNum("PN 1234-A"));
            AOCT.GetSerialNum(ref Serial);
            AOCT.GetPartNum(ref Part);
            Assert.Equal(new[] { "SN-TEST-7", "PN 1234-A" }, new[] { Serial, Part });
            // Puts the DAQ board's serial back to what
            // EachSelectedBoardAnswersWithItsOwnIdentityAndStatusLayout expects for device 2.
            AOCT.SetSerialNum("SN42-1002");
        }

        [Fact]
        public void OnTimesReadBackWhatWasSetAndReset()
        {
            Select(Engine);
            uint System = 0, Laser = 0;
            Assert.Equal(0u, AOCT.SetSystemOnTime(90061));
            Assert.Equal(0u, AOCT.SetLaserOnTime(3725));
            AOCT.GetSystemOnTime(ref System);
            AOCT.GetLaserOnTime(ref Laser);
            // System on time keeps counting after it's set, so up to two more are allowed; the
            // laser count stays exactly as set.
            Assert.InRange(System, 90061u, 90063u);
            Assert.Equal(3725u, Laser);
            Assert.Equal(0u, AOCT.ResetLaserOnTime());
            AOCT.GetLaserOnTime(ref Laser);
            Assert.Equal(0u, Laser);
        }

        [Fact]
        public void ClockDelayAndConfigurationReadBackWhatWasSet()
        {
            Select(Gen2);
            uint Delay = 0;
            int Configuration = -1, Configurations = 0;
            double Start = 0, End = 0;
            Assert.Equal(0u, AOCT.SetClockDelay(37));
            AOCT.GetClockDelay(ref Delay);
            Assert.Equal(37u, Delay);
            Assert.Equal(0u, AOCT.GetLoadedConfiguration(ref Configurations));
            // The board has three configurations; switching to 2 changes the wavelengths at the
            // sweep and end triggers to 1220 and 1370.
            Assert.Equal(3, Configurations);
            Assert.Equal(0u, AOCT.SwitchConfiguration(2));
            AOCT.GetConfiguration(ref Configuration);
            Assert.Equal(2, Configuration);
            AOCT.GetWavelengthAtSweepTrigger(ref Start);
            AOCT.GetWavelengthAtEndTrigger(ref End);
            Assert.Equal(new[] { 1220.0, 1370.0 }, new[] { Start, End });
            // Switches back to configuration 0 so later tests see the board's default
            // configuration.
            Assert.Equal(0u, AOCT.SwitchConfiguration(0));
        }

        [Fact]
        public void RefusedValueGivesAnErrorCodeWithItsTextInTheErrorList()
        {
            Select(Gen2);
            // Clearing first makes the refused call the only entry in the error list.
            Assert.Equal(0u, AOCT.ClearErrorMessages());
            uint Result = AOCT.SetClockDelay(300);
            Assert.Equal(27u, Result);
            Assert.Equal("Clock delay out of range", AOCT.GetErrorString(Result));
            var Errors = new ErrorListClass();
            Assert.Equal(0u, AOCT.GetErrorMessages(ref Errors));
            Assert.Equal(1, Errors.NumSystemErrors);
            // Each list entry keeps the code 27, the type of the board that raised it (43, the Gen
            // 2 board at index 3) and the refused value 300.
            Assert.Equal(new uint[] { 27, 43, 300 }, new[] { Errors.ErrorList[0], Errors.ErrorBoardType[0], Errors.ErrorData[0] });
            string Console = "";
            uint Length = 0;
            Assert.Equal(0u, AOCT.GetConsoleMessages(ref Console, ref Length));
            Assert.Contains("Error 27: Clock delay out of range", Console);
            // The reported length must match the returned text exactly.
            Assert.Equal((uint)Console.Length, Length);
            Assert.Equal("No device present", AOCT.GetErrorString(Host_Error_Codes.NO_DEVICE_PRESENT));
        }

        [Fact]
        public void PointingLaserAndItsDigitalLineFollowEachOther()
        {
            Select(Engine);
            uint Line = 0;
            Assert.Equal(0u, AOCT.SetPointingLaserEnable(true));
            // Reads the digital line addressed by 11 and 32; enabling the pointing laser sets it
            // to 1. Clearing the line below turns the pointing-laser status word off too, so the
            // two follow each other both ways.
            Assert.Equal(0u, AOCT.GetDiagnostic(11, 32, ref Line));
            Assert.Equal(1u, Line);
            Assert.Equal(1u, Status()[STATUS_COMMAND_INDEXES_V1.POINTING_LASER_ON]);
            Assert.Equal(0u, AOCT.SetDiagnostic(11, 32, 0, 0));
            Assert.Equal(0u, Status()[STATUS_COMMAND_INDEXES_V1.POINTING_LASER_ON]);
            // a line the board type lacks: error 12, which the host takes to hide the line
            Assert.Equal(12u, AOCT.GetDiagnostic(11, 120, ref Line));
        }

        [Fact]
        public void LowSpeedADChannelsAtTheIndicesTheHostReads()
        {
            Select(Gen2);
            uint[] Raw = new uint[40];
            float[] Values = new float[40];
            string[] Names = new string[40];
            uint Count = 0;
            AOCT.SetPointingLaserEnable(true);
            Assert.Equal(0u, AOCT.GetLowSpeedAD(ref Raw, ref Values, ref Names, ref Count));
            // The indexes read below go up to 22, so at least 23 channels must come back.
            Assert.True(Count > 22);
            Assert.Equal(new[] { "TEC Temp", "Pointer Current", "Filter Voltage", "Pull-in Voltage", "Pump Voltage", "SOA Voltage" },
                new[] { Names[10], Names[17], Names[18], Names[19], Names[20], Names[22] });
            // Channel 17 reads 35 for a raw 3500, one hundredth of the raw count, and drops to 0
            // once the pointing laser is off.
            Assert.Equal(35f, Values[17]);
            Assert.Equal(3500u, Raw[17]);
            AOCT.SetPointingLaserEnable(false);
            AOCT.GetLowSpeedAD(ref Raw, ref Values, ref Names, ref Count);
            Assert.Equal(0f, Values[17]);
        }

        [Fact]
        public void NamedDataOfEachTypeReadsBackWhatWasSet()
        {
            Select(DAQ);
            bool Flag = false;
            int Offset = 0;
            float Gain = 0;
            string Name = "";
            var Type = NamedDataTypeEnum.NamedData_Uninitialized;
            uint Raw = 0;
            // Entries 5, 6 and 7 get one type each: bool, int and float.
            Assert.Equal(0u, AOCT.SetNamedData(5, true, "flag"));
            Assert.Equal(0u, AOCT.SetNamedData(6, -42, "offset"));
            Assert.Equal(0u, AOCT.SetNamedData(7, 1.5f, "gain"));
            Assert.Equal(0u, AOCT.GetNamedData(5, ref Flag, ref Name));
            Assert.True(Flag);
            Assert.Equal(0u, AOCT.GetNamedData(6, ref Offset, ref Name));
            Assert.Equal(0u, AOCT.GetNamedData(7, ref Gain, ref Name));
            Assert.Equal(new object[] { -42, 1.5f, "gain" }, new object[] { Offset, Gain, Name });
            Assert.Equal(0u, AOCT.GetNamedData(6, ref Type, ref Raw, ref Name));
            // The raw read gives the stored type with the 32-bit pattern: -42 as an unsigned
            // two's-complement value is 0xFFFFFFD6.
            Assert.Equal(new object[] { NamedDataTypeEnum.NamedData_Int, 0xFFFFFFD6u }, new object[] { Type, Raw });
            // Reading the int entry 6 as a float is refused with code 35 rather than being
            // converted.
            Assert.Equal(35u, AOCT.GetNamedData(6, ref Gain, ref Name));

            // an entry without a name: the list still comes, with the device's code 33
            AOCT.SetNamedData(8, 3, "");
            Assert.Equal(0u, AOCT.ClearNamedDataEntry(5));
            var All = new List<ValvoVan.ValvoVan.OneNamedDataClass>();
            // The board still returns all 32 entries despite code 33. Entry 5, cleared above,
            // reads Uninitialized, followed by the int, float and int entries 6 to 8.
            Assert.Equal(33u, AOCT.GetAllNamedData(ref All));
            Assert.Equal(32, All.Count);
            Assert.Equal(new[] { NamedDataTypeEnum.NamedData_Uninitialized, NamedDataTypeEnum.NamedData_Int, NamedDataTypeEnum.NamedData_Float, NamedDataTypeEnum.NamedData_Int },
                All.Skip(5).Take(4).Select(e => e.DataType).ToArray());
            // Value holds the raw 32 bits, so U32ToSingle turns entry 7's bits back into 1.5.
            Assert.Equal(1.5f, Utilities.U32ToSingle(All[7].Value));
            Assert.Equal(0u, AOCT.ClearAllNamedData());
            Assert.Equal(0u, AOCT.GetAllNamedData(ref All));
            Assert.All(All, e => Assert.Equal(NamedDataTypeEnum.NamedData_Uninitialized, e.DataType));
        }

        [Fact]
        public void MotorMovesOverTimeToItsTarget()
        {
            Select(Engine);
            float Position = 0, Target = 0, Speed = 0;
            uint State = 0, LastMove = 0, DAQErrors = 0;
            bool Home = false, Limit = false;
            int StepsOff = 0;
            Func<uint> Read = () =>
            {
                Assert.Equal(0u, AOCT.GetStepperStatus(ref Position, ref Target, ref Speed, ref State, ref Home, ref Limit, ref StepsOff, ref LastMove, ref DAQErrors));
                return State;
            };
            Assert.Equal(0u, AOCT.MoveAbsStepper(2f, 20f));
            // The move starts at once: the first read already shows the state as moving, with the
            // target and speed just sent.
            Assert.Equal(OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_MOVING, Read());
            Assert.Equal(new[] { 2f, 20f }, new[] { Target, Speed });
            WaitFor(() => Read() == OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IDLE);
            Assert.Equal(2f, Position);
            // The time of the finished move must be at least 90.
            Assert.True(LastMove >= 90, "last move time " + LastMove);
            // The board refuses this relative move with code 37 rather than starting it.
            Assert.Equal(37u, AOCT.MoveRelStepper(100f, 0));
            AOCT.HomeStepper();
            WaitFor(() => Read() == OCT_STEPPER_MOTOR_STATES.STEPPER_MOTOR_STATE_IS_HOME);
            Assert.True(Home);
        }

        [Fact]
        public void RebootOfTheDAQRestartsItsUptime()
        {
            Select(DAQ);
            // Lets the board run before the reboot, so an uptime between 0 and 150 afterwards
            // shows the count started again.
            Thread.Sleep(200);
            Assert.Equal(0u, AOCT.RebootSystem());
            Assert.InRange(Status()[STATUS_COMMAND_INDEXES_V1.UPTIME], 0u, 150u);
            string Console = "";
            uint Length = 0;
            AOCT.GetConsoleMessages(ref Console, ref Length);
            // After the reboot the console messages begin with the board's boot text.
            Assert.StartsWith("Boot", Console);
        }

        [Fact]
        public void EventsWhenBoardsConnectAndDrop()
        {
            int ConnectEvents = 0;
            var Sockets = new List<bool>();
            var DAQEvents = new List<DAQEventArgs>();
            AOCT.OCTDeviceConnectOrDisconnectEvent += () => ConnectEvents++;
            AOCT.SocketConnectEvent += (s, e) => Sockets.Add(e.CommandSocketConnected && e.EventSocketConnected);
            // The list is locked because DAQ events are added on another thread while WaitFor
            // reads it.
            AOCT.DAQEvent += (s, e) => { lock (DAQEvents) DAQEvents.Add(e); };
            AOCT.StartNetworkControlInterface();
            // Starting the interface raises one connect event and one socket event with both the
            // command and event sockets connected. Stopping it below adds a second connect event
            // and a false socket entry.
            Assert.Equal(1, ConnectEvents);
            Assert.Equal(new[] { true }, Sockets);
            WaitFor(() => { lock (DAQEvents) return DAQEvents.Any(e => e.EventType == DAQ_EVENT_TYPES.CONNECT_DISCONNECT && e.EventCode == DAQ_CONNECT_CODES.DAQ_CONNECTED); });

            // what a board logs comes as a debug string event
            Select(Gen2);
            AOCT.SourceCurrentOn();
            AOCT.SourceCurrentOff();
            // Switching the light source off makes the board log a line, which must arrive as a
            // DEBUG_STRING event with its line ending.
            WaitFor(() => { lock (DAQEvents) return DAQEvents.Any(e => e.EventType == DAQ_EVENT_TYPES.DEBUG_STRING && e.MessageString == "Light source off\r\n"); });

            AOCT.StopNetworkControlInterface();
            Assert.Equal(2, ConnectEvents);
            Assert.Equal(new[] { true, false }, Sockets);
        }

        [Fact]
        public void RS232ScanFindsTheSerialBoardAndManualConnectOpensIt()
        {
            var Progress = new List<string>();
            bool Complete = false;
            AOCT.RS232ScanProgressEvent += (s, e) => Progress.Add(e.MessageString);
            AOCT.RS232ScanCompleteEvent += () => Complete = true;
            string Serial = "", Error = "";
            // The scan path runs only where the serial port is listed; the manual connect below
            // runs either way.
            if (Boards.SerialPortListed)
            {
                AOCT.StartRS232Scan();
                WaitFor(() => Complete);
                Assert.Contains(Progress, m => m.Contains(Boards.SerialPortName));
                OCTDeviceClass Device = AOCT.ConnectedDevices.Single(d => d.ConnectionType == CONNECTION_TYPE.RS232);
                Assert.Equal(new object[] { Boards.SerialPortName, 40u, "SN40-1004" }, new object[] { Device.SP.PortName, Device.DeviceType, Device.DeviceSerialNum });
                AOCT.CloseAllRS232Ports();
                // Closing the RS232 ports leaves no devices, since this test never started the
                // network interface.
                Assert.Equal(0, AOCT.GetNumberOfOCTDevicesPresent());
            }
            int DeviceNum = -1;
            Assert.Equal(0u, AOCT.ManualRS232Connect(Boards.SerialPortName, ref Error, ref DeviceNum));
            // With no other device present, the manually opened serial board takes index 0.
            Assert.Equal(0, DeviceNum);
            Assert.Equal(0u, AOCT.GetSerialNum(ref Serial));
            Assert.Equal("SN40-1004", Serial);
            // The serial engine answers the 13-word VERSION_1 status layout.
            Assert.Equal(13, Status().Length);
            AOCT.CloseAllRS232Ports();
            Assert.Equal(0, AOCT.GetNumberOfOCTDevicesPresent());
        }

        [Fact]
        public void CommandsWithoutAnAnsweringBoardGiveAHostErrorAtOnce()
        {
            var Time = Stopwatch.StartNew();
            string Serial = "unchanged";
            // Before any device is selected, the library answers with its own error code.
            Assert.Equal((uint)Host_Error_Codes.NO_DEVICE_PRESENT, AOCT.GetSerialNum(ref Serial));
            Select(Gen2);
            AOCT.StopNetworkControlInterface();
            Assert.Equal((uint)Host_Error_Codes.NO_DEVICE_PRESENT, AOCT.StartScan());
            Assert.Equal((uint)Host_Error_Codes.NO_DEVICE_PRESENT, AOCT.GetSerialNum(ref Serial));
            // A failed read must leave the caller's string as it was.
            Assert.Equal("unchanged", Serial);
            // Both failures must come back within 2 s, so neither waits on a board that isn't
            // answering.
            Assert.True(Time.ElapsedMilliseconds < 2000);
        }
    }
}
