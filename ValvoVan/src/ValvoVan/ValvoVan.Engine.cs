/*
 * Host-side wrappers for engine commands to the selected device, each returning a status code
 * where NO_ERROR means success. Setters and actions pass zero to four command words through
 * SendCommand. Single-value reads go through GetWord, GetSingle or GetText. Reads that need
 * several answer fields or a payload call Transaction directly and copy the answer header's
 * u32_Data fields into their ref parameters. The reads that decode their own answers here write
 * those parameters only after NO_ERROR, so on failure the caller keeps its previous values. Both
 * TEC channels share one private GetTECStatus that differs only by the channel word.
 */
using System;

namespace ValvoVan
{
    /// <summary>
    /// Engine commands: sweep, light sources, park, TECs, clock delay, wavelengths,
    /// configurations, interlock, reboot, erase, identity numbers and firmware version.
    /// </summary>
    public partial class ValvoVan
    {
        public uint StartScan()
        {
            return SendCommand(COMMAND_IDs.START_SWEEP);
        }

        public uint StopScan()
        {
            return SendCommand(COMMAND_IDs.END_SWEEP);
        }

        public uint SourceCurrentOn()
        {
            return SendCommand(COMMAND_IDs.LIGHT_SOURCE_CURRENT_ON);
        }

        public uint SourceCurrentOff()
        {
            return SendCommand(COMMAND_IDs.LIGHT_SOURCE_CURRENT_OFF);
        }

        public uint SetPointingLaserEnable(bool Enable)
        {
            // The flag travels as the single command word produced by Utilities.BoolToUInt32.
            return SendCommand(COMMAND_IDs.SET_POINTING_LASER, Utilities.BoolToUInt32(Enable));
        }

        /// <summary>
        /// Stops the sweep and holds filter and laser (pair 2: SOA and pump on Gen 2) at the values
        /// </summary>
        public uint ParkFilterAndLaser2Channels(uint FilterVal, uint LaserVal, uint FilterVal2, uint LaserVal2)
        {
            // The four values go as command words in this order: filter, laser, second filter,
            // second laser. Swapping arguments swaps which channel is parked at which value.
            return SendCommand(COMMAND_IDs.PARK_FILTER, FilterVal, LaserVal, FilterVal2, LaserVal2);
        }

        public uint ResetTEC()
        {
            // The channel travels as its enum value cast to uint: TEC_1 is 0, and ResetTEC2 sends
            // TEC_2 as 1.
            return SendCommand(COMMAND_IDs.RESET_TEC, (uint)TECChannelType.TEC_1);
        }

        public uint ResetTEC2()
        {
            return SendCommand(COMMAND_IDs.RESET_TEC, (uint)TECChannelType.TEC_2);
        }

        public uint GetTECStatus(ref uint LaserTECState, ref uint CountsInRange, ref uint CountsWarmingUp, ref uint CountsOutOfRange, ref uint TECError, ref int TECTemp, ref uint DataPoints, ref int[] TECTemps, ref uint[] TECTimes, ref uint[] TECStates)
        {
            // These public per-channel entry points only pin the channel; all decoding happens in
            // the private overload below.
            return GetTECStatus(TECChannelType.TEC_1, ref LaserTECState, ref CountsInRange, ref CountsWarmingUp, ref CountsOutOfRange, ref TECError, ref TECTemp, ref DataPoints, ref TECTemps, ref TECTimes, ref TECStates);
        }

        public uint GetTEC2Status(ref uint LaserTECState, ref uint CountsInRange, ref uint CountsWarmingUp, ref uint CountsOutOfRange, ref uint TECError, ref int TECTemp, ref uint DataPoints, ref int[] TECTemps, ref uint[] TECTimes, ref uint[] TECStates)
        {
            return GetTECStatus(TECChannelType.TEC_2, ref LaserTECState, ref CountsInRange, ref CountsWarmingUp, ref CountsOutOfRange, ref TECError, ref TECTemp, ref DataPoints, ref TECTemps, ref TECTimes, ref TECStates);
        }

        /// <summary>
        /// GET_TEC_STATE of one channel: u32_Data1..6 are state (TEC_STATUS_CODES), counts in range,
        /// warming up and out of range, error code and temperature (1/100 degC); the payload holds
        /// the history, three words a point: temperature, time (s of uptime), state.
        /// </summary>
        private uint GetTECStatus(TECChannelType Channel, ref uint LaserTECState, ref uint CountsInRange, ref uint CountsWarmingUp, ref uint CountsOutOfRange, ref uint TECError, ref int TECTemp, ref uint DataPoints, ref int[] TECTemps, ref uint[] TECTimes, ref uint[] TECStates)
        {
            CommandHeaderType Answer;
            byte[] Data;
            // The channel is the only command word. The device answers with header fields plus a
            // history payload.
            uint Result = Transaction(COMMAND_IDs.GET_TEC_STATE, new uint[] { (uint)Channel }, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            LaserTECState = Answer.u32_Data1;
            CountsInRange = Answer.u32_Data2;
            CountsWarmingUp = Answer.u32_Data3;
            CountsOutOfRange = Answer.u32_Data4;
            TECError = Answer.u32_Data5;
            // The temperature word is signed (hundredths of a degree), so it goes through U32ToInt
            // instead of being cast.
            TECTemp = Utilities.U32ToInt(Answer.u32_Data6);
            uint[] Words = BytesToWords(Data);
            // Integer division drops a trailing partial point. For example, a 7-word payload gives
            // Points = 2: point 1 reads Words[3], Words[4] and Words[5], and Words[6] is ignored.
            int Points = Words.Length / 3;
            var Temps = new int[Points];
            var Times = new uint[Points];
            var States = new uint[Points];
            for (int i = 0; i < Points; i++)
            {
                Temps[i] = Utilities.U32ToInt(Words[i * 3]);
                Times[i] = Words[i * 3 + 1];
                States[i] = Words[i * 3 + 2];
            }
            // The history is decoded into local arrays first, so the caller's arrays reach Fill
            // only after the whole payload has been parsed.
            Fill(ref TECTemps, Temps);
            Fill(ref TECTimes, Times);
            Fill(ref TECStates, States);
            // DataPoints counts decoded triples, not payload words.
            DataPoints = (uint)Points;
            return NO_ERROR;
        }

        public uint SetClockDelay(uint ClockDelay)
        {
            return SendCommand(COMMAND_IDs.SET_CLOCK_DELAY, ClockDelay);
        }

        public uint GetClockDelay(ref uint ClockDelay)
        {
            return GetWord(COMMAND_IDs.GET_CLOCK_DELAY, ref ClockDelay);
        }

        /// <summary>
        /// A value the device answers as the IEEE bits of a float in u32_Data1
        /// </summary>
        private uint GetSingle(uint Command, ref double Value)
        {
            // Bits is a local and Value is assigned only on NO_ERROR, so a failed read leaves the
            // caller's double untouched.
            uint Bits = 0;
            uint Result = GetWord(Command, ref Bits);
            // U32ToSingle reads the word as float bits, and the float then widens to double. This
            // is not a numeric conversion of the integer.
            if (Result == NO_ERROR) Value = Utilities.U32ToSingle(Bits);
            return Result;
        }

        public uint GetWavelengthAtSweepTrigger(ref double WavelengthNm)
        {
            return GetSingle(COMMAND_IDs.GET_WAVELENGTH_AT_SWEEP_TRIGGER, ref WavelengthNm);
        }

        public uint GetWavelengthAtEndTrigger(ref double WavelengthNm)
        {
            return GetSingle(COMMAND_IDs.GET_WAVELENGTH_AT_END_TRIGGER, ref WavelengthNm);
        }

        public uint GetKClockFSR(ref double KClockFSRGHz)
        {
            return GetSingle(COMMAND_IDs.GET_K_CLOCK_FSR, ref KClockFSRGHz);
        }

        public uint SwitchConfiguration(int Configuration)
        {
            // The signed index is carried as a uint word via IntToUInt32. GetConfiguration turns
            // the answer back with U32ToInt.
            return SendCommand(COMMAND_IDs.SWITCH_CONFIGURATION, Utilities.IntToUInt32(Configuration));
        }

        public uint GetConfiguration(ref int CurrentConfiguration)
        {
            uint Value = 0;
            uint Result = GetWord(COMMAND_IDs.GET_CONFIGURATION, ref Value);
            // CurrentConfiguration changes only on NO_ERROR, so a failed GetWord leaves it as it
            // was.
            if (Result == NO_ERROR) CurrentConfiguration = Utilities.U32ToInt(Value);
            return Result;
        }

        public uint GetLoadedConfiguration(ref int NumberOfConfigurations)
        {
            uint Value = 0;
            uint Result = GetWord(COMMAND_IDs.GET_LOADED_CONFIGURATIONS, ref Value);
            // The count arrives as one word and is converted to int the same way as the
            // configuration index.
            if (Result == NO_ERROR) NumberOfConfigurations = Utilities.U32ToInt(Value);
            return Result;
        }

        public uint BypassInterlock(bool Bypass)
        {
            return SendCommand(COMMAND_IDs.BYPASS_INTERLOCK, Utilities.BoolToUInt32(Bypass));
        }

        /// <summary>
        /// Restarts the selected device; a DAQ restarts the whole system (REBOOT_ALL).
        /// </summary>
        public uint RebootSystem()
        {
            // CurrentDevice is read once into a local, so the null check and the type check see
            // the same device.
            OCTDeviceClass Device = CurrentDevice;
            // With no selected device, DAQ is false and SW_RESET is sent. Only a device of type
            // SYSTEM_TYPE_OCT_DAQ gets REBOOT_ALL.
            bool DAQ = Device != null && Device.DeviceType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ;
            return SendCommand(DAQ ? COMMAND_IDs.REBOOT_ALL : COMMAND_IDs.SW_RESET);
        }

        public uint EraseNVRAM()
        {
            return FlashCommand(COMMAND_IDs.ERASE_NVRAM);
        }

        public uint EraseFlash()
        {
            return FlashCommand(COMMAND_IDs.ERASE_FLASH);
        }

        /// <summary>
        /// A command that writes flash, with the longer timeout
        /// </summary>
        private uint FlashCommand(uint Command)
        {
            CommandHeaderType Answer;
            byte[] Data;
            // This passes the device and READ_TIMEOUT_WITH_FLASH_WRITE explicitly instead of going
            // through SendCommand. Only the status is returned; Answer and Data are discarded.
            return Transaction(CurrentDevice, Command, null, null, out Answer, out Data, OCT_DEVICE_DEFINES.READ_TIMEOUT_WITH_FLASH_WRITE);
        }

        public uint ResetPHY()
        {
            return SendCommand(COMMAND_IDs.RESET_PHY);
        }

        public uint SetSerialNum(string SerialNumber)
        {
            // Serial and part numbers travel as text through SendText and come back through
            // GetText.
            return SendText(COMMAND_IDs.SET_SERIAL_NUM, SerialNumber);
        }

        public uint GetSerialNum(ref string SerialNumber)
        {
            return GetText(COMMAND_IDs.GET_SERIAL_NUM, ref SerialNumber);
        }

        public uint SetPartNum(string PartNumber)
        {
            return SendText(COMMAND_IDs.SET_PART_NUM, PartNumber);
        }

        public uint GetPartNum(ref string PartNumber)
        {
            return GetText(COMMAND_IDs.GET_PART_NUM, ref PartNumber);
        }

        public uint GetFirmwareVersion(ref string FirmwareVersion)
        {
            return GetText(COMMAND_IDs.GET_FW_VERSION, ref FirmwareVersion);
        }

        public uint GetNumericalFirmwareVersion(ref uint Major, ref uint Minor, ref uint Build)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_NUMERICAL_FV_VERSION, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            // Major, minor and build are the first three answer header words, assigned only after
            // NO_ERROR.
            Major = Answer.u32_Data1;
            Minor = Answer.u32_Data2;
            Build = Answer.u32_Data3;
            return NO_ERROR;
        }

        public uint GetFirmwareBuildDate(ref string BuildDate)
        {
            return GetText(COMMAND_IDs.GET_BUILD_DATE, ref BuildDate);
        }
    }

    /// <summary>
    /// TEC channels of an engine; the host's parts use several names for each
    /// </summary>
    public enum TECChannelType
    {
        /// <summary>
        /// Aliases share values, so TEC_1, LaserTEC1 and LASER_TEC_TEC1 all cast to the same
        /// command word 0. TEC_2, LaserTEC2 and TECChannelHeater all cast to 1.
        /// </summary>
        TEC_Channel_0 = 0,
        LaserTEC1 = TEC_Channel_0,
        TEC_1 = TEC_Channel_0,
        LASER_TEC_TEC1 = TEC_Channel_0,
        LaserTEC2 = 1,
        TEC_2 = LaserTEC2,
        TECChannelHeater = LaserTEC2
    }
}
