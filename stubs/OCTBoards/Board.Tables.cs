// Stand-in for the boards' DAC tables: the Gen 1 table of an engine or DAQ, the Gen 2 engine's
// table, the save-to-flash and high-voltage-during-download flags, and the Gen 2 engine's two DAC
// chips (0 filter, 1 laser) with their register setup table. Tables arrive as images in chunks.
using System;
using System.IO;
using ValvoVan;

namespace OCTBoards
{
    partial class Board
    {
        /// <summary>
        /// Registers of each Gen 2 DAC chip
        /// </summary>
        const int DAC_CHIP_REGISTERS = 32;

        /// <summary>
        /// Table image kept (Gen 1 or Gen 2 by board type): header words, point count first, then
        /// each column's points as uint16
        /// </summary>
        byte[] KeptDACTable = null;
        byte[] DACTableDownload = null;
        bool SaveDACTableToFlash = true;
        bool HVOnDuringDACDownload = false;
        readonly uint[][] DACChipRegisters = { new uint[DAC_CHIP_REGISTERS], new uint[DAC_CHIP_REGISTERS] };
        /// <summary>
        /// (which DAC, register, value) triples
        /// </summary>
        byte[] DACRegisterSetup = new byte[0];

        partial void HandleTables(Request Req, ref bool Handled)
        {
            CommandHeaderType H = Req.Header;
            bool Gen2 = SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2;
            bool Gen1 = SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE || SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ;
            Handled = true;
            switch (H.u32_Command)
            {
                case COMMAND_IDs.LOAD_DAC when Gen1: LoadDACChunk(Req, 6, 2); break;
                case COMMAND_IDs.LOAD_GEN2_DAC when Gen2: LoadDACChunk(Req, 3, 6); break;
                case COMMAND_IDs.RETURN_DAC when Gen1:
                case COMMAND_IDs.RETURN_GEN2_DAC when Gen2:
                    if (KeptDACTable == null) Req.Error = 20; // DAC table is empty
                    else Req.Answer = KeptDACTable;
                    break;
                case COMMAND_IDs.SAVE_DAC_TO_FLASH when Gen1 || Gen2: SaveDACTableToFlash = H.u32_Data1 != 0; break;
                case COMMAND_IDs.GET_SAVE_DAC_STATUS when Gen1 || Gen2: Req.Words[0] = SaveDACTableToFlash ? 1u : 0u; break;
                case COMMAND_IDs.SET_HV_ON_DURING_DAC_DOWNLOAD when Gen2: HVOnDuringDACDownload = H.u32_Data1 != 0; break;
                case COMMAND_IDs.GET_HV_ON_DURING_DAC_DOWNLOAD when Gen2: Req.Words[0] = HVOnDuringDACDownload ? 1u : 0u; break;
                case COMMAND_IDs.WRITE_ENGINE_DAC_REGISTER when Gen2:
                    if (H.u32_Data3 > 1) Req.Error = 3; // value out of range
                    else if (H.u32_Data1 >= DAC_CHIP_REGISTERS) Req.Error = 50; // register not found
                    else DACChipRegisters[H.u32_Data3][H.u32_Data1] = H.u32_Data2;
                    break;
                case COMMAND_IDs.READ_ENGINE_DAC_REGISTER when Gen2:
                    if (H.u32_Data1 >= DAC_CHIP_REGISTERS) Req.Error = 50;
                    else
                    {
                        Req.Words[0] = DACChipRegisters[0][H.u32_Data1];
                        Req.Words[1] = DACChipRegisters[1][H.u32_Data1];
                    }
                    break;
                case COMMAND_IDs.READ_ENGINE_DAC_REGISTERS when Gen2:
                    var Pairs = new MemoryStream();
                    var W = new BinaryWriter(Pairs);
                    foreach (uint[] Chip in DACChipRegisters)
                    {
                        for (uint r = 0; r < Chip.Length; r++)
                        {
                            W.Write(r);
                            W.Write(Chip[r]);
                        }
                    }
                    Req.Answer = Pairs.ToArray();
                    break;
                case COMMAND_IDs.SET_DAC_REGISTER_SETUP_TABLE when Gen2:
                    if (Req.Data.Length != 12L * H.u32_Data1) Req.Error = 2; // command data is too short
                    else DACRegisterSetup = Req.Data;
                    break;
                case COMMAND_IDs.GET_DAC_REGISTER_SETUP_TABLE when Gen2:
                    Req.Words[0] = (uint)DACRegisterSetup.Length / 12;
                    Req.Answer = DACRegisterSetup;
                    break;
                default: Handled = false; break;
            }
        }

        /// <summary>
        /// One chunk of a table image (words: offset, total bytes); the image is checked and kept
        /// once its last chunk is in.
        /// </summary>
        void LoadDACChunk(Request Req, int HeaderWords, int Columns)
        {
            uint Offset = Req.Header.u32_Data1, Total = Req.Header.u32_Data2;
            if (Offset == 0) DACTableDownload = new byte[Total];
            if (DACTableDownload == null || DACTableDownload.Length != Total || Offset + (long)Req.Data.Length > Total)
            {
                Req.Error = 3;
                return;
            }
            Req.Data.CopyTo(DACTableDownload, Offset);
            if (Offset + Req.Data.Length < Total) return;
            byte[] Table = DACTableDownload;
            DACTableDownload = null;
            uint Points = Table.Length < 4 ? 0 : BitConverter.ToUInt32(Table, 0);
            if (Points == 0) Req.Error = 20;
            else if (Table.Length != HeaderWords * 4 + 2L * Columns * Points) Req.Error = 2;
            else KeptDACTable = Table;
        }
    }
}
