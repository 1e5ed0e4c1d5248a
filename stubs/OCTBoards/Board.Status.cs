// Stand-in for a board's status commands: status words, on-time counters, error states, system
// information, low-speed A/D, boot errors, debug data and diagnostics (digital I/O lines).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using ValvoVan;

namespace OCTBoards
{
    partial class Board
    {
        /// <summary>
        /// Mode of the Cameralink ADC (status word ADC_MODE); set by FPGA_ADC_ENABLE
        /// </summary>
        public uint ADCMode = OCT_FPGA_AQUIRE_MODES.FPGA_ADC_DISABLED;
        public bool LowSpeedADPolling;
        /// <summary>
        /// Frames per second of a sweeping Gen 2 engine
        /// </summary>
        const uint FRAMES_PER_SECOND = 100000;
        /// <summary>
        /// Bits of the error states answer, in the field order of SystemErrorStateType
        /// </summary>
        const int ERROR_STATE_SYSTEM = 0, ERROR_STATE_TEC0 = 15;
        /// <summary>
        /// Error states latched until RESET_SYSTEM_ERROR_STATE
        /// </summary>
        uint ErrorStates;
        uint SystemOnBase, LaserOnBase;
        readonly Stopwatch SystemOnClock = Stopwatch.StartNew();
        readonly List<uint> BootErrors = new List<uint>();
        uint Boots;
        /// <summary>
        /// Low-speed A/D channels of each system type: name=nominal value (0 when left out); Gen 1's
        /// 11-15 are the supplies the host's manufacturing check reads
        /// </summary>
        static readonly Dictionary<uint, string> ADChannels = new Dictionary<uint, string>
        {
            { 40, "3.3V=3.3,5V=5,12V=12,-5V=-5,TEC Current=0.8,TEC Temp,Laser Current=150,Filter Voltage=12.5,Baseplate Temp=31.5,185V=185," +
                  "Photodiode=1.2,3.3V Ref=3.3,-5V Supply=-5,+5V Supply=5.15,15V=15.2,185V Supply=190" },
            { 41, "3.3V=3.3,5V=5,12V=12,FPGA Temp=45,Board Temp=38" },
            { 42, "3.3V=3.3,5V=5,12V=12,24V=24,Board Temp=36,Motor Current=0.4" },
            { 43, "3.3V=3.3,5V=5,12V=12,-5V=-5,1.8V=1.8,2.5V=2.5,6V=6,15V=15,-15V=-15,TEC Current=0.8,TEC Temp,Heater Temp,Board Temp=35," +
                  "CPU Temp=48,Photodiode=1.2,Seed Current=80,Booster Current=250,Pointer Current=35,Filter Voltage=12.5,Pull-in Voltage=3.5," +
                  "Pump Voltage=4.2,High Voltage=180,SOA Voltage=2.1,Power Monitor=0.9" }
        };
        /// <summary>
        /// Digital I/O lines (diagnostic type 11) of each system type; other lines answer error 12
        /// </summary>
        static readonly Dictionary<uint, uint[]> IOLines = new Dictionary<uint, uint[]>
        {
            { 40, new uint[] { 30, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 72, 73 } },
            { 43, new uint[] { 2, 4, 5, 30, 31, 32, 33, 40, 41, 42, 43, 120, 121, 123, 124, 125, 202, 203, 204, 205 } }
        };
        const uint DIAG_IO_LINE = 11, DIAG_IO_PORT = 14, LINE_NOT_AVAILABLE = 12;
        readonly HashSet<uint> LinesOn = new HashSet<uint>();
        /// <summary>
        /// Other diagnostic values as set, by type and channel
        /// </summary>
        readonly Dictionary<ulong, uint> Diagnostics = new Dictionary<ulong, uint>();

        uint SystemOnTime { get { return SystemOnBase + (uint)SystemOnClock.Elapsed.TotalSeconds; } }
        uint LaserOnTime { get { return LaserOnBase + (uint)LaserOnClock.Elapsed.TotalSeconds; } }
        static uint Bit(bool Value) { return Value ? 1u : 0u; }

        partial void HandleStatus(Request Req, ref bool Handled)
        {
            CommandHeaderType H = Req.Header;
            Handled = true;
            switch (H.u32_Command)
            {
                case COMMAND_IDs.GET_SYSTEM_STATUS: Req.Answer = WordBytes(StatusWords()); break;
                case COMMAND_IDs.GET_SYSTEM_STATUS_GEN_2 when IsGen2: Req.Answer = WordBytes(Gen2StatusWords()); break;
                case COMMAND_IDs.GET_SYSTEM_ON_TIME: Req.Words[0] = SystemOnTime; break;
                case COMMAND_IDs.SET_SYSTEM_ON_TIME:
                case COMMAND_IDs.RESET_SYSTEM_ON_TIME:
                    SystemOnBase = H.u32_Command == COMMAND_IDs.SET_SYSTEM_ON_TIME ? H.u32_Data1 : 0;
                    SystemOnClock.Restart();
                    Log("System on time set to " + SystemOnBase + " s");
                    break;
                case COMMAND_IDs.GET_LASER_ON_TIME: Req.Words[0] = LaserOnTime; break;
                case COMMAND_IDs.SET_LASER_ON_TIME:
                case COMMAND_IDs.RESET_LASER_TIMER:
                    LaserOnBase = H.u32_Command == COMMAND_IDs.SET_LASER_ON_TIME ? H.u32_Data1 : 0;
                    LaserOnClock.Reset();
                    if (ImageOn) LaserOnClock.Start();
                    Log("Laser on time set to " + LaserOnBase + " s");
                    break;
                case COMMAND_IDs.GET_SYSTEM_ERROR_STATES when IsEngine:
                    uint States = ErrorStates | Bit(TECOff[0]) << ERROR_STATE_TEC0 | Bit(TECOff[1]) << ERROR_STATE_TEC0 + 1;
                    Req.Words[0] = States | Bit(States != 0) << ERROR_STATE_SYSTEM;
                    break;
                case COMMAND_IDs.RESET_SYSTEM_ERROR_STATE when IsEngine: ErrorStates = 0; break;
                case COMMAND_IDs.GET_SYSTEM_INFO:
                    Req.Words[0] = SystemType;
                    Req.Answer = Encoding.ASCII.GetBytes("System type " + SystemType + ", board type " + BoardType + "\nSerial number " + SerialNumber +
                        "\nFirmware " + FirmwareVersion + " built " + BuildDate + "\nBoots " + Boots + ", up " + Uptime.ElapsedMilliseconds / 1000 + " s");
                    break;
                case COMMAND_IDs.GET_LOW_SPEED_AD:
                    string[] Names;
                    float[] Values = ADValues(out Names);
                    Req.Words[0] = (uint)Values.Length;
                    // raw counts are the values in 1/100 units
                    Req.Answer = WordBytes(Values.Select(v => (uint)(int)Math.Round(v * 100)).Concat(Values.Select(Utilities.SingleToUInt32)).ToArray())
                        .Concat(Encoding.ASCII.GetBytes(string.Join("\0", Names) + "\0")).ToArray();
                    break;
                case COMMAND_IDs.GET_LOW_SPEED_AD_STD_DEV when IsGen2:
                    Req.Answer = WordBytes(ADValues(out _).Select(v => Utilities.SingleToUInt32(Math.Abs(v) * 0.002f)).ToArray());
                    break;
                case COMMAND_IDs.SET_LOW_SPEED_AD_POLLING: LowSpeedADPolling = H.u32_Data1 != 0; break;
                case COMMAND_IDs.GET_BOOT_ERRORS:
                    Req.Words[0] = (uint)BootErrors.Count;
                    Req.Answer = WordBytes(BootErrors.Take((int)OCT_DATA_SIZES.MAX_BOOT_ERRORS).ToArray());
                    break;
                case COMMAND_IDs.GET_DEBUG_DATA:
                    // 0 boots, 1 flash error, 2 scan settings sector, 3 scan settings index
                    var Debug = new uint[OCT_DATA_SIZES.MAX_USB_DEBUG_DATA_WORDS];
                    Debug[0] = Boots;
                    Debug[1] = FlashErased ? 6u : 0;
                    Debug[2] = 8 + Configuration;
                    Debug[3] = Configuration;
                    Req.Answer = WordBytes(Debug);
                    Req.Words[0] = Bit(Sweeping) | Bit(ImageOn) << 1 | Bit(PointingOn) << 2 | Bit(LowSpeedADPolling) << 3;
                    break;
                case COMMAND_IDs.GET_DIAGNOSTIC:
                    if (H.u32_Data1 == DIAG_IO_LINE && !HasLine(H.u32_Data2)) Req.Error = LINE_NOT_AVAILABLE;
                    else if (H.u32_Data1 == DIAG_IO_LINE) Req.Words[0] = Bit(LineOn(H.u32_Data2));
                    else if (H.u32_Data1 == DIAG_IO_PORT)
                    {
                        // a port holds the lines 32 * channel .. 32 * channel + 31
                        for (uint b = 0; b < 32; b++) Req.Words[0] |= Bit(HasLine(H.u32_Data2 * 32 + b) && LineOn(H.u32_Data2 * 32 + b)) << (int)b;
                    }
                    else Diagnostics.TryGetValue((ulong)H.u32_Data1 << 32 | H.u32_Data2, out Req.Words[0]);
                    break;
                case COMMAND_IDs.WRITE_TO_DIAGNOSTIC:
                    if (H.u32_Data1 == DIAG_IO_LINE && !HasLine(H.u32_Data2)) Req.Error = LINE_NOT_AVAILABLE;
                    else if (H.u32_Data1 == DIAG_IO_LINE) SetLine(H.u32_Data2, H.u32_Data3 != 0);
                    else Diagnostics[(ulong)H.u32_Data1 << 32 | H.u32_Data2] = H.u32_Data3;
                    break;
                default: Handled = false; break;
            }
        }

        static byte[] WordBytes(uint[] Words)
        {
            return Words.SelectMany(BitConverter.GetBytes).ToArray();
        }

        /// <summary>
        /// Status words in the STATUS_COMMAND_INDEXES layout; VERSION_1 boards leave out
        /// TEC_2_ERROR, SOURCE_TEC_STATE_2 and SYSTEM_STATE. SYSTEM_STATE is 1 while the interlock
        /// is active (not bypassed).
        /// </summary>
        uint[] StatusWords()
        {
            long Now = Uptime.ElapsedMilliseconds;
            var W = new uint[STATUS_COMMAND_INDEXES.SYSTEM_STATE + 1];
            W[STATUS_COMMAND_INDEXES.UPTIME] = (uint)Now;
            W[STATUS_COMMAND_INDEXES.SWEEPING] = Bit(Sweeping);
            W[STATUS_COMMAND_INDEXES.TEC_1_ERROR] = Bit(TECOff[0]);
            W[STATUS_COMMAND_INDEXES.TEC_2_ERROR] = Bit(TECOff[1]);
            W[STATUS_COMMAND_INDEXES.IMAGE_LASER_ON] = Bit(ImageOn);
            W[STATUS_COMMAND_INDEXES.POINTING_LASER_ON] = Bit(PointingOn);
            W[STATUS_COMMAND_INDEXES.BOOT_REGISTER_1] = (uint)BootErrors.Count;
            W[STATUS_COMMAND_INDEXES.BOOT_REGISTER_2] = Boots;
            W[STATUS_COMMAND_INDEXES.SOURCE_TEC_STATE_1] = TECState(0, Now);
            W[STATUS_COMMAND_INDEXES.SOURCE_TEC_STATE_2] = TECState(1, Now);
            W[STATUS_COMMAND_INDEXES.ADC_MODE] = ADCMode;
            W[STATUS_COMMAND_INDEXES.POLL_LOW_SPEED_AD] = Bit(LowSpeedADPolling);
            W[STATUS_COMMAND_INDEXES.SYSTEM_STATE] = Bit(IsGen2 && !InterlockBypassed);
            if (HeartbeatVersion == HEARTBEAT_VERSION.VERSION_2) return W;
            return W.Where((w, i) => i != STATUS_COMMAND_INDEXES.TEC_2_ERROR && i != STATUS_COMMAND_INDEXES.SOURCE_TEC_STATE_2 &&
                i != STATUS_COMMAND_INDEXES.SYSTEM_STATE).ToArray();
        }

        /// <summary>
        /// Gen 2 status words: 0 uptime, 1 sweeping, 2/3 TEC states, 4 image source, 5 pointing
        /// laser, 6 interlock active, 11 frames per second, 13 FPGA clock divider (the clock
        /// divisor of the DAC table, header word 1), 14 configuration, 15 interlock bypassed, 16
        /// FPGA program running; 12 FPGA version stays 0, as the FPGA images here carry none.
        /// </summary>
        uint[] Gen2StatusWords()
        {
            long Now = Uptime.ElapsedMilliseconds;
            var W = new uint[17];
            W[0] = (uint)Now;
            W[1] = Bit(Sweeping);
            W[2] = TECState(0, Now);
            W[3] = TECState(1, Now);
            W[4] = Bit(ImageOn);
            W[5] = Bit(PointingOn);
            W[6] = Bit(!InterlockBypassed);
            W[11] = Sweeping ? FRAMES_PER_SECOND : 0;
            W[13] = KeptDACTable == null ? 0 : BitConverter.ToUInt32(KeptDACTable, 4);
            W[14] = Configuration;
            W[15] = Bit(InterlockBypassed);
            W[16] = (uint)FPGAProgram;
            return W;
        }

        float[] ADValues(out string[] Names)
        {
            string[][] Channels = ADChannels[SystemType].Split(',').Select(c => c.Split('=')).ToArray();
            Names = Channels.Select(c => c[0]).ToArray();
            return Channels.Select(c => ADValue(c[0], c.Length > 1 ? float.Parse(c[1], CultureInfo.InvariantCulture) : 0)).ToArray();
        }

        float ADValue(string Name, float Nominal)
        {
            long Now = Uptime.ElapsedMilliseconds;
            switch (Name)
            {
                case "TEC Temp": return TECTemp(0, Now) / 100f;
                case "Heater Temp": return TECTemp(1, Now) / 100f;
                case "Pointer Current": return PointingOn ? Nominal : 0;
                case "Laser Current":
                case "Seed Current":
                case "Booster Current":
                case "Pump Voltage":
                case "SOA Voltage": return ImageOn ? Nominal : 0;
                case "Filter Voltage":
                case "Pull-in Voltage": return Sweeping ? Nominal : 0;
                case "Motor Current": return MotorMoving ? Nominal : 0;
                default: return Nominal;
            }
        }

        bool HasLine(uint Line)
        {
            uint[] Lines;
            return IOLines.TryGetValue(SystemType, out Lines) && Lines.Contains(Line);
        }

        // lines that switch the board's sources and TEC 1
        uint ImageLine { get { return IsGen2 ? 33u : 31u; } }
        uint PointingLine { get { return IsGen2 ? 120u : 32u; } }
        const uint GEN_1_TEC_LINE = 30;

        bool LineOn(uint Line)
        {
            if (Line == ImageLine) return ImageOn;
            if (Line == PointingLine) return PointingOn;
            if (Line == GEN_1_TEC_LINE && !IsGen2) return !TECOff[0];
            return LinesOn.Contains(Line);
        }

        void SetLine(uint Line, bool On)
        {
            if (Line == ImageLine) SetImage(On);
            else if (Line == PointingLine) SetPointing(On);
            else if (Line == GEN_1_TEC_LINE && !IsGen2 && On) ResetTEC(0);
            else if (Line == GEN_1_TEC_LINE && !IsGen2)
            {
                TECOff[0] = true;
                ErrorStates |= 1u << ERROR_STATE_TEC0;
                Fail(15, 0);
            }
            else if (On) LinesOn.Add(Line);
            else LinesOn.Remove(Line);
        }
    }
}
