using System;
using System.Reflection;

namespace ValvoVan
{
    /// <summary>
    /// Status words, on-time counters, error states, system information, low-speed A/D, boot
    /// errors, debug data and diagnostics of the selected device.
    /// </summary>
    public partial class ValvoVan
    {
        #region Answer helpers

        /// <summary>
        /// A command whose answer is one word (u32_Data1); Value is left as it was on an error.
        /// </summary>
        private uint GetWord(uint Command, ref uint Value, params uint[] Words)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(Command, Words, null, out Answer, out Data);
            if (Result == NO_ERROR) Value = Answer.u32_Data1;
            return Result;
        }

        /// <summary>
        /// A command whose answer is a text in its payload
        /// </summary>
        private uint GetText(uint Command, ref string Text)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(Command, null, null, out Answer, out Data);
            if (Result == NO_ERROR) Text = BytesToString(Data);
            return Result;
        }

        private uint SendText(uint Command, string Text)
        {
            CommandHeaderType Answer;
            byte[] Data;
            return Transaction(Command, null, StringToBytes(Text), out Answer, out Data);
        }

        /// <summary>
        /// Copies values into the caller's array, which is replaced when it is too short
        /// </summary>
        private static void Fill<T>(ref T[] Target, T[] Values)
        {
            if (Target == null || Target.Length < Values.Length) Target = new T[Values.Length];
            Array.Copy(Values, Target, Values.Length);
        }

        #endregion

        /// <summary>
        /// Status words of the device: STATUS_COMMAND_INDEXES layout (STATUS_COMMAND_INDEXES_V1 on
        /// VERSION_1 devices); word 0 is the uptime in ms.
        /// </summary>
        public uint GetSystemStatus(ref uint[] StatusArray, ref uint StatusWordsReturned)
        {
            return GetStatusWords(COMMAND_IDs.GET_SYSTEM_STATUS, ref StatusArray, ref StatusWordsReturned);
        }

        /// <summary>
        /// Extended status words of a Gen 2 engine: 11 frames per second, 12 FPGA version, 13 FPGA
        /// clock divider, 15 interlock bypassed (1), 16 current FPGA configuration.
        /// </summary>
        public uint GetSystemStatusGen2(ref uint[] StatusArray, ref uint StatusWordsReturned)
        {
            return GetStatusWords(COMMAND_IDs.GET_SYSTEM_STATUS_GEN_2, ref StatusArray, ref StatusWordsReturned);
        }

        private uint GetStatusWords(uint Command, ref uint[] StatusArray, ref uint StatusWordsReturned)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(Command, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            uint[] Words = BytesToWords(Data);
            Fill(ref StatusArray, Words);
            StatusWordsReturned = (uint)Words.Length;
            return NO_ERROR;
        }

        public uint GetSystemOnTime(ref uint SystemOnTimeSeconds)
        {
            return GetWord(COMMAND_IDs.GET_SYSTEM_ON_TIME, ref SystemOnTimeSeconds);
        }

        public uint SetSystemOnTime(uint SystemOnTimeSeconds)
        {
            return SendCommand(COMMAND_IDs.SET_SYSTEM_ON_TIME, SystemOnTimeSeconds);
        }

        public uint ResetSystemOnTime()
        {
            return SendCommand(COMMAND_IDs.RESET_SYSTEM_ON_TIME);
        }

        public uint GetLaserOnTime(ref uint LaserOnTimeSeconds)
        {
            return GetWord(COMMAND_IDs.GET_LASER_ON_TIME, ref LaserOnTimeSeconds);
        }

        public uint SetLaserOnTime(uint LaserOnTimeSeconds)
        {
            return SendCommand(COMMAND_IDs.SET_LASER_ON_TIME, LaserOnTimeSeconds);
        }

        public uint ResetLaserOnTime()
        {
            return SendCommand(COMMAND_IDs.RESET_LASER_TIMER);
        }

        /// <summary>
        /// The device answers the flags as bits of u32_Data1, bit i for field i of
        /// SystemErrorStateType in declaration order.
        /// </summary>
        public uint GetSystemErrorStates(ref SystemErrorStateType SystemErrorStates)
        {
            uint Bits = 0;
            uint Result = GetWord(COMMAND_IDs.GET_SYSTEM_ERROR_STATES, ref Bits);
            if (Result != NO_ERROR) return Result;
            if (SystemErrorStates == null) SystemErrorStates = new SystemErrorStateType();
            FieldInfo[] Flags = typeof(SystemErrorStateType).GetFields();
            for (int i = 0; i < Flags.Length; i++) Flags[i].SetValue(SystemErrorStates, (Bits >> i & 1) != 0);
            return NO_ERROR;
        }

        public uint ResetSystemErrorState()
        {
            return SendCommand(COMMAND_IDs.RESET_SYSTEM_ERROR_STATE);
        }

        public uint GetSystemInfo(ref string SystemInfo, ref uint DeviceType)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_SYSTEM_INFO, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            SystemInfo = BytesToString(Data);
            DeviceType = Answer.u32_Data1;
            return NO_ERROR;
        }

        /// <summary>
        /// Low-speed A/D channels: u32_Data1 channels; the payload holds their raw counts, then
        /// their scaled values (IEEE bits), then their names, each ended by a NUL.
        /// </summary>
        public uint GetLowSpeedAD(ref uint[] RawValues, ref float[] ScaledValues, ref string[] ChannelNames, ref uint ChannelsReturned)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_LOW_SPEED_AD, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            int Count = (int)Answer.u32_Data1;
            if (Data.Length < Count * 8) return Host_Error_Codes.INTERNAL_DATA_ERROR;
            uint[] Words = BytesToWords(Data), Raw = new uint[Count];
            float[] Scaled = new float[Count];
            for (int i = 0; i < Count; i++)
            {
                Raw[i] = Words[i];
                Scaled[i] = Utilities.U32ToSingle(Words[Count + i]);
            }
            Fill(ref RawValues, Raw);
            Fill(ref ScaledValues, Scaled);
            string[] Names = System.Text.Encoding.ASCII.GetString(Data, Count * 8, Data.Length - Count * 8).Split('\0');
            Array.Resize(ref Names, Count);
            Fill(ref ChannelNames, Names);
            ChannelsReturned = (uint)Count;
            return NO_ERROR;
        }

        public uint GetLowSpeedADStdDev(ref float[] StdDev, ref uint ChannelsReturned)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_LOW_SPEED_AD_STD_DEV, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            Fill(ref StdDev, Array.ConvertAll(BytesToWords(Data), Utilities.U32ToSingle));
            ChannelsReturned = (uint)(Data.Length / 4);
            return NO_ERROR;
        }

        public uint SetLowSpeedADPolling(bool Enable)
        {
            return SendCommand(COMMAND_IDs.SET_LOW_SPEED_AD_POLLING, Utilities.BoolToUInt32(Enable));
        }

        /// <summary>
        /// Errors found at the last boot: u32_Data1 is their total, the payload the first
        /// MAX_BOOT_ERRORS codes.
        /// </summary>
        public uint GetBootErrors(ref uint[] Errors, ref uint TotalErrors)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_BOOT_ERRORS, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            Errors = BytesToWords(Data);
            TotalErrors = Answer.u32_Data1;
            return NO_ERROR;
        }

        /// <summary>
        /// Debug words of the device (payload, MAX_USB_DEBUG_DATA_WORDS) and its debug flags
        /// (u32_Data1).
        /// </summary>
        public uint GetDebugData(ref int[] DebugLongs, ref uint DebugBools)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_DEBUG_DATA, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            Fill(ref DebugLongs, Array.ConvertAll(BytesToWords(Data), Utilities.U32ToInt));
            DebugBools = Answer.u32_Data1;
            return NO_ERROR;
        }

        /// <summary>
        /// Reads one diagnostic value: type 11 a digital I/O line (Channel = line), 14 a raw port.
        /// </summary>
        public uint GetDiagnostic(uint Type, uint Channel, ref uint Data)
        {
            return GetWord(COMMAND_IDs.GET_DIAGNOSTIC, ref Data, Type, Channel);
        }

        /// <summary>
        /// Writes one diagnostic value: type 11 switches a digital I/O line (1 on, 0 off), type 10
        /// sets a D/A output from SingleData.
        /// </summary>
        public uint SetDiagnostic(uint Type, uint Channel, uint U32Data, float SingleData)
        {
            return SendCommand(COMMAND_IDs.WRITE_TO_DIAGNOSTIC, Type, Channel, U32Data, Utilities.SingleToUInt32(SingleData));
        }
    }

    /// <summary>
    /// Error flags of a device. The order of the fields is the bit order of the device's answer.
    /// </summary>
    public class SystemErrorStateType
    {
        public bool SystemIsInError;
        public bool B12VInError;
        public bool B15VInError;
        public bool B1P8VInError;
        public bool B2P5VInError;
        public bool B33RefInError;
        public bool B5VInError;
        public bool B6VInError;
        public bool BHighVoltageInError;
        public bool BM15VInError;
        public bool BMinus5VInError;
        public bool BPowerMonitorInError;
        public bool BoardTempError;
        public bool CPUTemperatureInError;
        public bool ClockBoardInError;
        public bool TEC0Error;
        public bool TEC1Error;
    }

    public enum USB_ERROR_CODE
    {
        NONE = 0
    }
}
