// Stand-in for a board's engine commands: sweep, light sources, park, TECs, clock delay,
// wavelengths, configurations, interlock, reboot, NVRAM/flash erase, PHY reset, part number,
// numerical firmware version and build date.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ValvoVan;

namespace OCTBoards
{
    partial class Board
    {
        /// <summary>
        /// A TEC warms up for this long after a start, reset or configuration switch
        /// </summary>
        const int TEC_WARM_UP_MS = 3000;
        /// <summary>
        /// TEC temperatures, 1/100 degC
        /// </summary>
        const int TEC_AMBIENT = 3000, TEC_SET_POINT = 2500;
        /// <summary>
        /// Wavelength at the sweep and end triggers (nm) and K-clock FSR (GHz) of each
        /// configuration; a Gen 2 engine has three, a Gen 1 engine two.
        /// </summary>
        static readonly float[][] Configurations = { new[] { 1260f, 1360f, 100f }, new[] { 1290f, 1340f, 120f }, new[] { 1220f, 1370f, 80f } };

        public bool Sweeping, ImageOn, PointingOn, InterlockBypassed, FlashErased, NVRAMErased;
        public string PartNumber = "";
        public string BuildDate = File.GetLastWriteTime(typeof(Board).Assembly.Location).ToString("MMM dd yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        public uint ClockDelay, Configuration;
        public uint[] ParkValues = new uint[4];
        /// <summary>
        /// Uptime (ms) at the last start of each TEC, and whether it was switched off
        /// </summary>
        readonly long[] TECStart = new long[2];
        readonly bool[] TECOff = new bool[2];
        readonly Stopwatch LaserOnClock = new Stopwatch();

        bool IsEngine { get { return SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE || IsGen2; } }
        bool IsGen2 { get { return SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2; } }
        bool HasTEC(uint Channel) { return Channel == 0 ? IsEngine : Channel == 1 && IsGen2; }
        uint ConfigurationCount { get { return IsGen2 ? 3u : 2u; } }

        partial void HandleEngine(Request Req, ref bool Handled)
        {
            CommandHeaderType H = Req.Header;
            Handled = true;
            switch (H.u32_Command)
            {
                case COMMAND_IDs.START_SWEEP when IsEngine:
                    if (!Sweeping) Log("Sweep started");
                    Sweeping = true;
                    break;
                case COMMAND_IDs.END_SWEEP when IsEngine:
                    if (!Sweeping) Req.Error = 26;
                    else Log("Sweep stopped");
                    Sweeping = false;
                    break;
                case COMMAND_IDs.LIGHT_SOURCE_CURRENT_ON when IsEngine: SetImage(true); break;
                case COMMAND_IDs.LIGHT_SOURCE_CURRENT_OFF when IsEngine: SetImage(false); break;
                case COMMAND_IDs.SET_POINTING_LASER when IsEngine: SetPointing(H.u32_Data1 != 0); break;
                case COMMAND_IDs.PARK_FILTER when IsEngine:
                    ParkValues = new[] { H.u32_Data1, H.u32_Data2, H.u32_Data3, H.u32_Data4 };
                    Sweeping = false;
                    Log("Parked at " + string.Join(", ", ParkValues));
                    break;
                case COMMAND_IDs.RESET_TEC when IsEngine:
                    if (HasTEC(H.u32_Data1)) ResetTEC(H.u32_Data1);
                    else Req.Error = NOT_SUPPORTED;
                    break;
                case COMMAND_IDs.GET_TEC_STATE when IsEngine && H.u32_Data1 < 2: TECStatus(Req, H.u32_Data1); break;
                case COMMAND_IDs.SET_CLOCK_DELAY when IsEngine:
                    if (H.u32_Data1 > 255) Req.Error = Fail(27, H.u32_Data1);
                    else ClockDelay = H.u32_Data1;
                    break;
                case COMMAND_IDs.GET_CLOCK_DELAY when IsEngine: Req.Words[0] = ClockDelay; break;
                case COMMAND_IDs.GET_WAVELENGTH_AT_SWEEP_TRIGGER when IsEngine: Req.Words[0] = Utilities.SingleToUInt32(Configurations[Configuration][0]); break;
                case COMMAND_IDs.GET_WAVELENGTH_AT_END_TRIGGER when IsEngine: Req.Words[0] = Utilities.SingleToUInt32(Configurations[Configuration][1]); break;
                case COMMAND_IDs.GET_K_CLOCK_FSR when IsEngine: Req.Words[0] = Utilities.SingleToUInt32(Configurations[Configuration][2]); break;
                case COMMAND_IDs.SWITCH_CONFIGURATION when IsEngine:
                    if (H.u32_Data1 >= ConfigurationCount)
                    {
                        Req.Error = Fail(29, H.u32_Data1);
                        break;
                    }
                    Configuration = H.u32_Data1;
                    Sweeping = false;
                    TECStart[0] = TECStart[1] = Uptime.ElapsedMilliseconds;
                    Log("Switched to configuration " + Configuration);
                    break;
                case COMMAND_IDs.GET_CONFIGURATION when IsEngine: Req.Words[0] = Configuration; break;
                case COMMAND_IDs.GET_LOADED_CONFIGURATIONS when IsEngine: Req.Words[0] = ConfigurationCount; break;
                case COMMAND_IDs.BYPASS_INTERLOCK when IsGen2:
                    InterlockBypassed = H.u32_Data1 != 0;
                    Log(InterlockBypassed ? "Interlock bypassed" : "Interlock active");
                    break;
                case COMMAND_IDs.SW_RESET:
                case COMMAND_IDs.REBOOT_ALL when SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ:
                    Reboot();
                    break;
                case COMMAND_IDs.ERASE_NVRAM:
                    SerialNumber = PartNumber = "";
                    ClearNamedData();
                    NVRAMErased = true;
                    Log("NVRAM erased");
                    break;
                case COMMAND_IDs.ERASE_FLASH:
                    // what the board keeps in flash: DAC tables, settings, FPGA images
                    KeptDACTable = FlashFPGA = null;
                    KeptSettings.Clear();
                    for (int i = 0; i < Slots.Length; i++) Slots[i] = new FPGASlot();
                    FlashErased = true;
                    Log("Flash erased");
                    break;
                case COMMAND_IDs.RESET_PHY when SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ: Log("Ethernet PHY reset"); break;
                case COMMAND_IDs.SET_SERIAL_NUM:
                case COMMAND_IDs.SET_PART_NUM:
                    bool Serial = H.u32_Command == COMMAND_IDs.SET_SERIAL_NUM;
                    string Text = Encoding.ASCII.GetString(Req.Data);
                    if (Text.Length > OCT_DATA_SIZES.SERIAL_NUMBER_SIZE) Req.Error = Fail(Serial ? 48u : 49u, (uint)Text.Length);
                    else if (Serial) SerialNumber = Text;
                    else PartNumber = Text;
                    break;
                case COMMAND_IDs.GET_PART_NUM: Req.Answer = Encoding.ASCII.GetBytes(PartNumber); break;
                case COMMAND_IDs.GET_NUMERICAL_FV_VERSION:
                    uint[] Version = FirmwareVersion.Split('.').Select(v => uint.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                    Array.Copy(Version, Req.Words, Math.Min(3, Version.Length));
                    break;
                case COMMAND_IDs.GET_BUILD_DATE: Req.Answer = Encoding.ASCII.GetBytes(BuildDate); break;
                default: Handled = false; break;
            }
        }

        void SetImage(bool On)
        {
            if (On == ImageOn) return;
            ImageOn = On;
            if (On) LaserOnClock.Start();
            else LaserOnClock.Stop();
            Log(On ? "Light source on" : "Light source off");
        }

        void SetPointing(bool On)
        {
            if (On != PointingOn) Log(On ? "Pointing laser on" : "Pointing laser off");
            PointingOn = On;
        }

        void ResetTEC(uint Channel)
        {
            TECOff[Channel] = false;
            TECStart[Channel] = Uptime.ElapsedMilliseconds;
            Log("TEC " + (Channel + 1) + " reset");
        }

        uint TECState(uint Channel, long Ms)
        {
            if (!HasTEC(Channel)) return TEC_STATUS_CODES.TEC_NOT_INSTALLED;
            if (TECOff[Channel]) return TEC_STATUS_CODES.TEC_OFF_ERROR;
            return Ms - TECStart[Channel] < TEC_WARM_UP_MS ? TEC_STATUS_CODES.TEC_WARMING_UP : TEC_STATUS_CODES.TEC_READY;
        }

        int TECTemp(uint Channel, long Ms)
        {
            if (!HasTEC(Channel) || TECOff[Channel]) return TEC_AMBIENT;
            long Warm = Math.Max(0, Math.Min(Ms - TECStart[Channel], TEC_WARM_UP_MS));
            return (int)(TEC_AMBIENT - (TEC_AMBIENT - TEC_SET_POINT) * Warm / TEC_WARM_UP_MS);
        }

        /// <summary>
        /// State, counts, error and temperature of a TEC, and its history since its last start: one
        /// point a second of uptime, at most 100.
        /// </summary>
        void TECStatus(Request Req, uint Channel)
        {
            long Now = Uptime.ElapsedMilliseconds;
            var Counts = new uint[TEC_STATUS_CODES.TEC_NOT_INSTALLED + 1];
            var History = new MemoryStream();
            var W = new BinaryWriter(History);
            for (long s = Math.Max(TECStart[Channel] / 1000, Now / 1000 - 99); HasTEC(Channel) && s <= Now / 1000; s++)
            {
                uint State = TECState(Channel, s * 1000);
                Counts[State]++;
                W.Write(TECTemp(Channel, s * 1000));
                W.Write((uint)s);
                W.Write(State);
            }
            Req.Answer = History.ToArray();
            Req.Words[0] = TECState(Channel, Now);
            Req.Words[1] = Counts[TEC_STATUS_CODES.TEC_READY];
            Req.Words[2] = Counts[TEC_STATUS_CODES.TEC_WARMING_UP];
            Req.Words[3] = Counts[TEC_STATUS_CODES.TEC_OFF_ERROR];
            Req.Words[4] = TECOff[Channel] ? 15 + Channel : 0;
            Req.Words[5] = (uint)TECTemp(Channel, Now);
        }

        /// <summary>
        /// Answers first (the answer is written after this), then starts again: uptime, sources,
        /// sweep and TECs start over and the boot errors are found anew.
        /// </summary>
        void Reboot()
        {
            StopMotor();
            Uptime.Restart();
            Sweeping = PointingOn = ImageOn = InterlockBypassed = LowSpeedADPolling = false;
            LaserOnClock.Stop();
            TECStart[0] = TECStart[1] = 0;
            TECOff[0] = TECOff[1] = false;
            LinesOn.Clear();
            BootErrors.Clear();
            if (NVRAMErased) BootErrors.Add(8);
            if (FlashErased && IsEngine) BootErrors.Add(23);
            Boots++;
            ConsoleText.Clear();
            Log("Boot " + Boots + ", " + BootErrors.Count + " boot errors");
        }
    }
}
