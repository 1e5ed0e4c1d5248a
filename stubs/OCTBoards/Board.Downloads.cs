// Stand-in for the boards' downloads: firmware (its version is the text after FW_VERSION= in the
// image), the Cameralink and DAQ FPGA images and the FPGA image kept in flash, the Gen 2 engine's
// three FPGA configuration slots with their table of contents and the FPGA program running, and
// its firmware download (DFU) mode. An image comes in chunks (words: offset, total bytes, option).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ValvoVan;

namespace OCTBoards
{
    partial class Board
    {
        public const int SECTOR_BYTES = 65536;
        /// <summary>
        /// Size of the file name field of a table of contents record
        /// </summary>
        const int FILE_NAME_BYTES = 64;
        const string VERSION_MARKER = "FW_VERSION=";
        const uint FPGA_DID_NOT_PROGRAM = 10, CONFIGURATION_NOT_LOADED = 28, CONFIGURATION_OUT_OF_RANGE = 29;

        class FPGASlot
        {
            public byte[] Data = new byte[0];
            public string FileName = "";
            public long FileDate, LoadDate;
        }

        readonly FPGASlot[] Slots = { new FPGASlot(), new FPGASlot(), new FPGASlot() };
        /// <summary>
        /// FPGA program running: configuration slot 0-2, or 3 when the FPGA is erased
        /// </summary>
        public int FPGAProgram = 0;
        byte[] FlashFPGA = null;
        readonly Dictionary<uint, byte[]> Incoming = new Dictionary<uint, byte[]>();

        /// <summary>
        /// Puts one chunk of a download in place; gives the image once its last chunk is in.
        /// </summary>
        byte[] Receive(Request Req)
        {
            uint Command = Req.Header.u32_Command, Offset = Req.Header.u32_Data1, Total = Req.Header.u32_Data2;
            byte[] Image;
            if (Offset == 0) Incoming[Command] = new byte[Total];
            if (!Incoming.TryGetValue(Command, out Image) || Image.Length != Total || (long)Offset + Req.Data.Length > Total)
            {
                Req.Error = VALUE_OUT_OF_RANGE;
                return null;
            }
            Req.Data.CopyTo(Image, Offset);
            if (Offset + Req.Data.Length < Total) return null;
            Incoming.Remove(Command);
            return Image;
        }

        void ReceiveFirmware(Request Req)
        {
            byte[] Image = Receive(Req);
            if (Image == null) return;
            string Text = Encoding.ASCII.GetString(Image);
            int Start = Text.IndexOf(VERSION_MARKER), End;
            if (Start < 0) return;
            Start += VERSION_MARKER.Length;
            for (End = Start; End < Text.Length && Text[End] > ' ' && Text[End] < 127; End++) { }
            FirmwareVersion = Text.Substring(Start, End - Start);
        }

        partial void HandleDownloads(Request Req, ref bool Handled)
        {
            CommandHeaderType H = Req.Header;
            bool Gen2 = SystemType == OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2;
            byte[] Image;
            Handled = true;
            switch (H.u32_Command)
            {
                case COMMAND_IDs.LOAD_FIRMWARE:
                    ReceiveFirmware(Req);
                    break;
                case COMMAND_IDs.LOAD_FPGA:
                case COMMAND_IDs.LOAD_FPGA_MULTISECTION:
                    if ((Image = Receive(Req)) == null) break;
                    if (H.u32_Data3 == OCT_FPGA_WRITE_TO_FLASH_OPTIONS.WRITE_FPGA_TO_FLASH_AFTER_PROGRAMMING) FlashFPGA = Image;
                    ProgramFPGA();
                    break;
                case COMMAND_IDs.JUST_PROGRAM_FPGA:
                    if (FlashFPGA == null) Req.Error = FPGA_DID_NOT_PROGRAM;
                    else ProgramFPGA();
                    break;
                case COMMAND_IDs.ENTER_DFU when Gen2:
                    InDFU = true;
                    break;
                case COMMAND_IDs.ERASE_GEN2_FPGA_SLOT when Gen2:
                    // words: slot, file date (ticks, low and high word); data: file name
                    if (H.u32_Data1 >= Slots.Length) Req.Error = CONFIGURATION_OUT_OF_RANGE;
                    else Slots[H.u32_Data1] = new FPGASlot { FileName = Encoding.ASCII.GetString(Req.Data), FileDate = (long)H.u32_Data3 << 32 | H.u32_Data2 };
                    break;
                case COMMAND_IDs.WRITE_GEN2_FPGA when Gen2:
                    if (H.u32_Data3 >= Slots.Length) Req.Error = CONFIGURATION_OUT_OF_RANGE;
                    else if ((Image = Receive(Req)) != null)
                    {
                        Slots[H.u32_Data3].Data = Image;
                        Slots[H.u32_Data3].LoadDate = DateTime.Now.Ticks;
                    }
                    break;
                case COMMAND_IDs.READ_GEN2_FPGA when Gen2:
                    // words: slot, offset, bytes; answer: the slot's size
                    if (H.u32_Data1 >= Slots.Length) Req.Error = CONFIGURATION_OUT_OF_RANGE;
                    else if ((Image = Slots[H.u32_Data1].Data).Length == 0) Req.Error = CONFIGURATION_NOT_LOADED;
                    else
                    {
                        Req.Words[0] = (uint)Image.Length;
                        Req.Answer = Image.Skip((int)Math.Min(H.u32_Data2, (uint)Image.Length)).Take((int)Math.Min(H.u32_Data3, int.MaxValue)).ToArray();
                    }
                    break;
                case COMMAND_IDs.GET_GEN2_FPGA_TOC when Gen2:
                    // per slot: sectors, bytes, non-zero bytes, file date, load date, file name
                    var Table = new MemoryStream();
                    var W = new BinaryWriter(Table);
                    foreach (FPGASlot Slot in Slots)
                    {
                        W.Write((Slot.Data.Length + SECTOR_BYTES - 1) / SECTOR_BYTES);
                        W.Write(Slot.Data.Length);
                        W.Write(Slot.Data.Count(b => b != 0));
                        W.Write(Slot.FileDate);
                        W.Write(Slot.LoadDate);
                        W.Write(Encoding.ASCII.GetBytes(Slot.FileName.PadRight(FILE_NAME_BYTES, '\0').Substring(0, FILE_NAME_BYTES)));
                    }
                    Req.Words[0] = (uint)Slots.Length;
                    Req.Answer = Table.ToArray();
                    break;
                case COMMAND_IDs.SWITCH_FPGA_PROGRAM when Gen2:
                    if (H.u32_Data1 > Slots.Length) Req.Error = CONFIGURATION_OUT_OF_RANGE;
                    else if (H.u32_Data1 < Slots.Length && Slots[H.u32_Data1].Data.Length == 0) Req.Error = CONFIGURATION_NOT_LOADED;
                    else
                    {
                        FPGAProgram = (int)H.u32_Data1;
                        ProgramFPGA();
                        if (FPGAProgram == Slots.Length) Registers = new uint[FPGA_REGISTERS];
                    }
                    break;
                default:
                    Handled = false;
                    break;
            }
        }

        /// <summary>
        /// In firmware download mode a board takes only a firmware and the command to leave.
        /// </summary>
        partial void HandleDFU(Request Req, ref bool Handled)
        {
            Handled = true;
            switch (Req.Header.u32_Command)
            {
                case COMMAND_IDs.LOAD_FIRMWARE:
                    ReceiveFirmware(Req);
                    break;
                case COMMAND_IDs.LEAVE_DFU:
                    InDFU = false;
                    break;
                default:
                    Handled = false;
                    break;
            }
        }
    }
}
