// Stand-in for the boards' FPGA side: FPGA registers (16 bits wide on the DAQ and Cameralink ADC,
// 32 on the Gen 2 engine), the FPGA config table written to them each time the FPGA is
// programmed, the DAQ's FPGA data memory and Ethernet PHY registers, the Cameralink acquire mode.
using System;
using ValvoVan;

namespace OCTBoards
{
    partial class Board
    {
        public const int FPGA_REGISTERS = 64;
        public const int FPGA_DATA_WORDS = 65536;
        const int PHYS = 2, PHY_REGISTERS = 32;
        const uint VALUE_OUT_OF_RANGE = 3, REGISTER_NOT_FOUND = 50, PHY_DID_NOT_ANSWER = 51;

        public uint[] Registers = new uint[FPGA_REGISTERS];
        /// <summary>
        /// Register, value pairs
        /// </summary>
        uint[] ConfigTable = new uint[0];
        readonly ushort[] FPGAData = new ushort[FPGA_DATA_WORDS];
        readonly uint[] PHYRegisters = new uint[PHYS * PHY_REGISTERS];

        bool Registers32Bit
        {
            get { return SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2; }
        }

        uint SetRegister(uint Register, uint Value)
        {
            if (Register >= FPGA_REGISTERS) return REGISTER_NOT_FOUND;
            Registers[Register] = Registers32Bit ? Value : Value & 0xFFFF;
            return 0;
        }

        /// <summary>
        /// A newly programmed FPGA: registers cleared, then the config table written.
        /// </summary>
        void ProgramFPGA()
        {
            Registers = new uint[FPGA_REGISTERS];
            for (int i = 0; i + 1 < ConfigTable.Length; i += 2) SetRegister(ConfigTable[i], ConfigTable[i + 1]);
        }

        partial void HandleFPGA(Request Req, ref bool Handled)
        {
            CommandHeaderType H = Req.Header;
            Handled = true;
            switch (H.u32_Command)
            {
                case COMMAND_IDs.GET_FPGA_REGISTERS:
                    int Width = Registers32Bit ? 4 : 2;
                    Req.Words[0] = Registers32Bit ? 1u : 0u;
                    Req.Answer = new byte[FPGA_REGISTERS * Width];
                    for (int i = 0; i < FPGA_REGISTERS; i++) Array.Copy(BitConverter.GetBytes(Registers[i]), 0, Req.Answer, i * Width, Width);
                    break;
                case COMMAND_IDs.SET_FPGA_REGISTER:
                    Req.Error = SetRegister(H.u32_Data1, H.u32_Data2);
                    break;
                case COMMAND_IDs.READ_FPGA_REGISTER:
                    if (H.u32_Data1 >= FPGA_REGISTERS) Req.Error = REGISTER_NOT_FOUND;
                    else Req.Words[0] = Registers[H.u32_Data1];
                    break;
                case COMMAND_IDs.WRITE_DAQ_REGISTER_BIT:
                case COMMAND_IDs.READ_DAQ_REGISTER_BIT:
                    if (H.u32_Data1 >= FPGA_REGISTERS) Req.Error = REGISTER_NOT_FOUND;
                    else if (H.u32_Data2 >= 32) Req.Error = VALUE_OUT_OF_RANGE;
                    else if (H.u32_Command == COMMAND_IDs.READ_DAQ_REGISTER_BIT) Req.Words[0] = (Registers[H.u32_Data1] >> (int)H.u32_Data2) & 1;
                    else if (H.u32_Data3 != 0) SetRegister(H.u32_Data1, Registers[H.u32_Data1] | 1u << (int)H.u32_Data2);
                    else SetRegister(H.u32_Data1, Registers[H.u32_Data1] & ~(1u << (int)H.u32_Data2));
                    break;
                case COMMAND_IDs.SET_FPGA_CONFIG_TABLE:
                    uint[] Pairs = new uint[Req.Data.Length / 4];
                    Buffer.BlockCopy(Req.Data, 0, Pairs, 0, Pairs.Length * 4);
                    for (int i = 0; i < Pairs.Length; i += 2)
                    {
                        if (Pairs[i] >= FPGA_REGISTERS) Req.Error = REGISTER_NOT_FOUND;
                    }
                    if (Req.Error == 0) ConfigTable = Pairs;
                    break;
                case COMMAND_IDs.GET_FPGA_CONFIG_TABLE:
                    Req.Answer = new byte[ConfigTable.Length * 4];
                    Buffer.BlockCopy(ConfigTable, 0, Req.Answer, 0, Req.Answer.Length);
                    break;
                case COMMAND_IDs.FPGA_ADC_ENABLE:
                    if (H.u32_Data1 != OCT_FPGA_AQUIRE_MODES.FPGA_ADC_ENABLED && H.u32_Data1 != OCT_FPGA_AQUIRE_MODES.FPGA_ADC_DISABLED) Req.Error = VALUE_OUT_OF_RANGE;
                    else ADCMode = H.u32_Data1;
                    break;
                case COMMAND_IDs.SET_FPGA_DATA:
                    // words: count, data register, start address; each value goes through the data register
                    if ((long)H.u32_Data3 + H.u32_Data1 > FPGA_DATA_WORDS || Req.Data.Length != H.u32_Data1 * 2) Req.Error = VALUE_OUT_OF_RANGE;
                    else if (H.u32_Data2 >= FPGA_REGISTERS) Req.Error = REGISTER_NOT_FOUND;
                    else for (int i = 0; i < H.u32_Data1; i++) SetRegister(H.u32_Data2, FPGAData[H.u32_Data3 + i] = BitConverter.ToUInt16(Req.Data, 2 * i));
                    break;
                case COMMAND_IDs.GET_FPGA_IMAGE:
                    // words: count, start address
                    if ((long)H.u32_Data2 + H.u32_Data1 > FPGA_DATA_WORDS) Req.Error = VALUE_OUT_OF_RANGE;
                    else
                    {
                        Req.Answer = new byte[H.u32_Data1 * 2];
                        Buffer.BlockCopy(FPGAData, (int)H.u32_Data2 * 2, Req.Answer, 0, Req.Answer.Length);
                    }
                    break;
                case COMMAND_IDs.WRITE_DAQ_PHY_REGISTER:
                case COMMAND_IDs.READ_DAQ_PHY_REGISTER:
                    if (H.u32_Data1 >= PHYS) Req.Error = PHY_DID_NOT_ANSWER;
                    else if (H.u32_Data2 >= PHY_REGISTERS) Req.Error = VALUE_OUT_OF_RANGE;
                    else if (H.u32_Command == COMMAND_IDs.READ_DAQ_PHY_REGISTER) Req.Words[0] = PHYRegisters[H.u32_Data1 * PHY_REGISTERS + H.u32_Data2];
                    else PHYRegisters[H.u32_Data1 * PHY_REGISTERS + H.u32_Data2] = H.u32_Data3 & 0xFFFF;
                    break;
                default:
                    Handled = false;
                    break;
            }
        }
    }
}
