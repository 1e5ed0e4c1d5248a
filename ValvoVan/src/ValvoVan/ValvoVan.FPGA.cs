using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ValvoVan
{
    /// <summary>
    /// FPGA side of the boards: the FPGA config table and its .csv files, FPGA registers, the
    /// DAQ's FPGA data memory and data files, the DAQ's register bits and Ethernet PHY registers,
    /// the Cameralink ADC's acquire mode and the Gen 2 engine's FPGA program.
    /// </summary>
    public partial class ValvoVan
    {
        /// <summary>
        /// Register/value pairs the board writes to its FPGA registers each time the FPGA is
        /// programmed. Files: one "register,value" line per pair (numbers decimal or 0x hex).
        /// </summary>
        public class FPGAConfigTableClass
        {
            public int Points = 0;
            public uint[] Register = new uint[0];
            public uint[] Data = new uint[0];
        }

        /// <summary>
        /// Same layout as the FPGA config table; the host only shows it.
        /// </summary>
        public class Gen2DACConfigTableClass : FPGAConfigTableClass
        {
        }

        public uint SendFPGAConfig(FPGAConfigTableClass Table)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint[] Pairs = new uint[Table.Points * 2];
            for (int i = 0; i < Table.Points; i++)
            {
                Pairs[2 * i] = Table.Register[i];
                Pairs[2 * i + 1] = Table.Data[i];
            }
            return Transaction(COMMAND_IDs.SET_FPGA_CONFIG_TABLE, null, WordsToBytes(Pairs, Pairs.Length), out Answer, out Data);
        }

        public uint RequestFPGAConfig(ref FPGAConfigTableClass Table)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_FPGA_CONFIG_TABLE, null, null, out Answer, out Data);
            if (Result == NO_ERROR) Table = ConfigTableFromPairs(BytesToWords(Data));
            return Result;
        }

        public uint ReadFPGAConfigFile(string FileName, ref FPGAConfigTableClass Table)
        {
            var Pairs = new List<uint>();
            try
            {
                foreach (string Line in File.ReadAllLines(FileName))
                {
                    if (Line.Trim().Length == 0) continue;
                    string[] Fields = Line.Split(',');
                    if (Fields.Length != 2) return Host_Error_Codes.ERROR_READING_FPGA_DATA_FILE;
                    Pairs.Add(ParseTableNumber(Fields[0]));
                    Pairs.Add(ParseTableNumber(Fields[1]));
                }
            }
            catch (Exception)
            {
                return Host_Error_Codes.ERROR_READING_FPGA_DATA_FILE;
            }
            Table = ConfigTableFromPairs(Pairs.ToArray());
            return NO_ERROR;
        }

        public uint SaveFPGAConfigFile(string FileName, FPGAConfigTableClass Table)
        {
            try
            {
                File.WriteAllLines(FileName, Enumerable.Range(0, Table.Points).Select(i => Table.Register[i] + "," + Table.Data[i]));
            }
            catch (Exception)
            {
                return Host_Error_Codes.ERROR_WRITING;
            }
            return NO_ERROR;
        }

        private static FPGAConfigTableClass ConfigTableFromPairs(uint[] Pairs)
        {
            int Points = Pairs.Length / 2;
            var Table = new FPGAConfigTableClass { Points = Points, Register = new uint[Points], Data = new uint[Points] };
            for (int i = 0; i < Points; i++)
            {
                Table.Register[i] = Pairs[2 * i];
                Table.Data[i] = Pairs[2 * i + 1];
            }
            return Table;
        }

        private static uint ParseTableNumber(string Text)
        {
            Text = Text.Trim();
            if (Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return uint.Parse(Text.Substring(2), NumberStyles.HexNumber);
            return uint.Parse(Text);
        }

        /// <summary>
        /// A command whose answer is one word (u32_Data1).
        /// </summary>
        private uint AnswerWord(uint Command, ref uint Value, params uint[] Words)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(Command, Words, null, out Answer, out Data);
            if (Result == NO_ERROR) Value = Answer.u32_Data1;
            return Result;
        }

        public uint SetFPGARegister(uint Register, uint Value)
        {
            return SendCommand(COMMAND_IDs.SET_FPGA_REGISTER, Register, Value);
        }

        public uint GetFPGARegister(uint Register, ref uint Value)
        {
            return AnswerWord(COMMAND_IDs.READ_FPGA_REGISTER, ref Value, Register);
        }

        /// <summary>
        /// All FPGA registers of the selected board. The board sends them 16 or 32 bits wide
        /// (u32_Data1 = 1 for 32); both arrays are replaced by ones of RegistersReturned entries.
        /// </summary>
        public uint GetFPGARegisters(ref uint[] Values, ref string[] Names, ref uint RegistersReturned, ref bool RegistersAre32Bit)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_FPGA_REGISTERS, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            RegistersAre32Bit = Answer.u32_Data1 != 0;
            int Width = RegistersAre32Bit ? 4 : 2;
            RegistersReturned = (uint)(Data.Length / Width);
            Values = new uint[RegistersReturned];
            Names = new string[RegistersReturned];
            for (int i = 0; i < Values.Length; i++)
            {
                Values[i] = RegistersAre32Bit ? BitConverter.ToUInt32(Data, i * 4) : BitConverter.ToUInt16(Data, i * 2);
                Names[i] = "Register " + i;
            }
            return NO_ERROR;
        }

        public uint FPGAADCEnable(bool Enable)
        {
            return SendCommand(COMMAND_IDs.FPGA_ADC_ENABLE, Enable ? OCT_FPGA_AQUIRE_MODES.FPGA_ADC_ENABLED : OCT_FPGA_AQUIRE_MODES.FPGA_ADC_DISABLED);
        }

        /// <summary>
        /// Length words of the DAQ's FPGA data memory from StartAddress; Image is replaced when it
        /// is too short.
        /// </summary>
        public uint GetFPGAImage(uint Length, uint StartAddress, ref ushort[] Image)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_FPGA_IMAGE, new uint[] { Length, StartAddress }, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            if (Image == null || Image.Length < Length) Image = new ushort[Length];
            Buffer.BlockCopy(Data, 0, Image, 0, (int)Math.Min(Data.Length, Length * 2));
            return NO_ERROR;
        }

        /// <summary>
        /// Reads one value (0-65535) per line. Data and Length change only when the whole file is
        /// read; Data is replaced only when it is too short.
        /// </summary>
        public uint ReadFPGADataFile(string FileName, ref ushort[] Data, ref int Length)
        {
            var Values = new List<ushort>();
            try
            {
                foreach (string Line in File.ReadAllLines(FileName))
                {
                    if (Line.Trim().Length > 0) Values.Add(ushort.Parse(Line.Trim()));
                }
            }
            catch (Exception)
            {
                return Host_Error_Codes.ERROR_READING_FPGA_DATA_FILE;
            }
            if (Data == null || Data.Length < Values.Count) Data = new ushort[Values.Count];
            Values.CopyTo(Data);
            Length = Values.Count;
            return NO_ERROR;
        }

        /// <summary>
        /// Writes Length values into the DAQ's FPGA data memory from StartAddress, through the data
        /// register UploadLocation.
        /// </summary>
        public uint SendFPGAData(ushort[] Data, int Length, uint UploadLocation, uint StartAddress)
        {
            CommandHeaderType Answer;
            byte[] AnswerData;
            byte[] Bytes = new byte[Length * 2];
            Buffer.BlockCopy(Data, 0, Bytes, 0, Bytes.Length);
            return Transaction(COMMAND_IDs.SET_FPGA_DATA, new uint[] { (uint)Length, UploadLocation, StartAddress }, Bytes, out Answer, out AnswerData);
        }

        public uint JustProgramFPGA()
        {
            return SendCommand(COMMAND_IDs.JUST_PROGRAM_FPGA);
        }

        /// <summary>
        /// Gen 2: programs the FPGA from configuration slot 0-2; 3 erases it.
        /// </summary>
        public uint SwitchFPGAProgram(int FPGAIndex)
        {
            return SendCommand(COMMAND_IDs.SWITCH_FPGA_PROGRAM, Utilities.IntToUInt32(FPGAIndex));
        }

        public uint WriteDAQRegisterBit(uint Register, uint Bit, uint Value)
        {
            return SendCommand(COMMAND_IDs.WRITE_DAQ_REGISTER_BIT, Register, Bit, Value);
        }

        public uint ReadDAQRegisterBit(uint Register, uint Bit, ref uint Value)
        {
            return AnswerWord(COMMAND_IDs.READ_DAQ_REGISTER_BIT, ref Value, Register, Bit);
        }

        public uint WriteDAQPHYRegister(uint PHY, uint Register, uint Value)
        {
            return SendCommand(COMMAND_IDs.WRITE_DAQ_PHY_REGISTER, PHY, Register, Value);
        }

        public uint ReadDAQPHYRegister(uint PHY, uint Register, ref uint Value)
        {
            return AnswerWord(COMMAND_IDs.READ_DAQ_PHY_REGISTER, ref Value, PHY, Register);
        }
    }
}
