using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ValvoVan
{
    /// <summary>
    /// A Gen 2 FPGA image, loaded from a .bit/.bin file or read back from a configuration slot.
    /// </summary>
    public class OCTGen2FPGAImageClass
    {
        public int Bytes = 0;
        public byte[] DataArray = null;
        internal string FileName = "";
        internal DateTime FileDate = DateTime.MinValue;

        /// <summary>
        /// Sum of the image's bytes
        /// </summary>
        public uint GetChecksum()
        {
            uint Sum = 0;
            if (DataArray != null) foreach (byte b in DataArray) Sum += b;
            return Sum;
        }
    }

    /// <summary>
    /// What the Gen 2 engine's FPGA configuration slots hold; an empty slot has no sectors.
    /// </summary>
    public class OCTGen2FPGATableOfContentsClass
    {
        public class TableNameClass
        {
            public DateTime FileDate;
            public DateTime LoadDate;
            public int NonZeros;
            public string FileName = "";
        }

        public class EntryClass
        {
            public int Sectors;
            public int Bytes;
            public TableNameClass TableName = new TableNameClass();
        }

        public List<EntryClass> TableOfContents = new List<EntryClass>();
    }

    /// <summary>
    /// Downloads: firmware, the Cameralink and DAQ FPGA images, the Gen 2 engine's FPGA
    /// configuration slots and its firmware download (DFU) mode. An image goes in chunks, one
    /// command each with the words offset, total bytes and an option.
    /// </summary>
    public partial class ValvoVan
    {
        private const int DOWNLOAD_CHUNK_BYTES = 32768;
        /// <summary>
        /// Size of the file name field of a table of contents record
        /// </summary>
        private const int FPGA_FILE_NAME_BYTES = 64;

        /// <summary>
        /// Sends an image in chunks of ChunkBytes; Progress gets the bytes sent after each chunk.
        /// </summary>
        private uint SendImage(OCTDeviceClass Device, uint Command, byte[] Image, int ChunkBytes, uint Option, Action<int> Progress)
        {
            CommandHeaderType Answer;
            byte[] AnswerData;
            for (int Offset = 0; Offset < Image.Length; Offset += ChunkBytes)
            {
                byte[] Chunk = new byte[Math.Min(ChunkBytes, Image.Length - Offset)];
                Array.Copy(Image, Offset, Chunk, 0, Chunk.Length);
                uint Result = Transaction(Device, Command, new uint[] { (uint)Offset, (uint)Image.Length, Option }, Chunk,
                    out Answer, out AnswerData, OCT_DEVICE_DEFINES.READ_TIMEOUT_WITH_FLASH_WRITE);
                if (Result != NO_ERROR) return Result;
                Progress(Offset + Chunk.Length);
            }
            return NO_ERROR;
        }

        private uint ReadImageFile(string FileName, out byte[] Image)
        {
            Image = null;
            try
            {
                Image = File.ReadAllBytes(FileName);
            }
            catch (Exception)
            {
            }
            return Image == null || Image.Length == 0 ? (uint)Host_Error_Codes.ERROR_FIRMWARE_IS_EMPTY : NO_ERROR;
        }

        private static uint FlashOption(bool WriteFPGAToFlash)
        {
            return WriteFPGAToFlash ? OCT_FPGA_WRITE_TO_FLASH_OPTIONS.WRITE_FPGA_TO_FLASH_AFTER_PROGRAMMING : OCT_FPGA_WRITE_TO_FLASH_OPTIONS.DONT_WRITE_FPGA_TO_FLASH_AFTER_PROGRAMMING;
        }

        /// <summary>
        /// Reads a .bin/.bit file as it is.
        /// </summary>
        public uint LoadFirmwareFromFile(string FileName, ref byte[] Image, ref int BytesLoaded)
        {
            byte[] Bytes;
            uint Result = ReadImageFile(FileName, out Bytes);
            if (Result != NO_ERROR) return Result;
            Image = Bytes;
            BytesLoaded = Bytes.Length;
            return NO_ERROR;
        }

        public uint LoadFirmware(ref byte[] Image)
        {
            return LoadImage(COMMAND_IDs.LOAD_FIRMWARE, Image, 0);
        }

        /// <summary>
        /// Cameralink ADC: programs its FPGA, and keeps the image in flash when asked.
        /// </summary>
        public uint LoadFPGA(ref byte[] Image, bool WriteFPGAToFlash)
        {
            return LoadImage(COMMAND_IDs.LOAD_FPGA, Image, FlashOption(WriteFPGAToFlash));
        }

        /// <summary>
        /// Sends an image to the selected device; PacketSentEvent tells the bytes sent and the end.
        /// </summary>
        private uint LoadImage(uint Command, byte[] Image, uint Option)
        {
            if (Image == null || Image.Length == 0) return Host_Error_Codes.ERROR_FIRMWARE_IS_EMPTY;
            int Sent = 0;
            uint Result = SendImage(CurrentDevice, Command, Image, DOWNLOAD_CHUNK_BYTES, Option, Bytes => RaisePacketSent(Sent = Bytes, Image.Length, 0, false));
            RaisePacketSent(Sent, Image.Length, Result == NO_ERROR ? 0 : 1, true);
            return Result;
        }

        /// <summary>
        /// DAQ: sends the FPGA image in sections of FPGA_MULTIPART_PROGRAM_SIZE (the board erases
        /// its FPGA flash section with the first); FPGASectionSentEvent tells each. Blocks until
        /// the last is written.
        /// </summary>
        public uint LoadFPGAMultisection(ref byte[] Image, bool WriteFPGAToFlash)
        {
            if (Image == null || Image.Length == 0) return Host_Error_Codes.ERROR_FIRMWARE_IS_EMPTY;
            int Size = (int)OCT_DATA_SIZES.FPGA_MULTIPART_PROGRAM_SIZE;
            int Sections = (Image.Length + Size - 1) / Size, Sent = 0;
            uint Result = SendImage(CurrentDevice, COMMAND_IDs.LOAD_FPGA_MULTISECTION, Image, Size, FlashOption(WriteFPGAToFlash),
                Bytes => RaiseFPGASectionSent(Sent = (Bytes + Size - 1) / Size, Sections, false));
            RaiseFPGASectionSent(Sent, Sections, true);
            return Result;
        }

        /// <summary>
        /// Reads an Intel HEX file into the image it describes, from its lowest address to its
        /// highest (gaps 0xFF). Every record must be well formed with a right checksum, and the
        /// file must end with an end-of-file record.
        /// </summary>
        private uint ReadIntelHex(string FileName, out byte[] Image)
        {
            Image = null;
            var Records = new List<KeyValuePair<uint, byte[]>>();
            uint Base = 0;
            bool End = false;
            try
            {
                foreach (string Text in File.ReadAllLines(FileName))
                {
                    string Line = Text.Trim();
                    if (Line.Length == 0) continue;
                    if (End || Line[0] != ':' || Line.Length % 2 == 0) return Host_Error_Codes.ERROR_FIRMWARE_IS_EMPTY;
                    byte[] R = new byte[Line.Length / 2];
                    for (int i = 0; i < R.Length; i++) R[i] = Convert.ToByte(Line.Substring(1 + 2 * i, 2), 16);
                    if (R.Length < 5 || R[0] != R.Length - 5) return Host_Error_Codes.ERROR_FIRMWARE_IS_EMPTY;
                    if ((byte)R.Sum(b => b) != 0) return Host_Error_Codes.CHECKSUM_ERROR;
                    switch (R[3])
                    {
                        case 0: Records.Add(new KeyValuePair<uint, byte[]>(Base + (uint)(R[1] << 8 | R[2]), R.Skip(4).Take(R[0]).ToArray())); break;
                        case 1: End = true; break;
                        case 2: Base = (uint)(R[4] << 8 | R[5]) << 4; break;
                        case 4: Base = (uint)(R[4] << 8 | R[5]) << 16; break;
                    }
                }
            }
            catch (Exception)
            {
                return Host_Error_Codes.ERROR_FIRMWARE_IS_EMPTY;
            }
            if (!End || Records.Count == 0) return Host_Error_Codes.ERROR_FIRMWARE_IS_EMPTY;
            uint Start = Records.Min(r => r.Key);
            Image = Enumerable.Repeat((byte)0xFF, (int)(Records.Max(r => r.Key + r.Value.Length) - Start)).ToArray();
            foreach (var Record in Records) Record.Value.CopyTo(Image, Record.Key - Start);
            return NO_ERROR;
        }

        public bool CheckIfGen2FirmwareIsValid(string FileName)
        {
            byte[] Image;
            return ReadIntelHex(FileName, out Image) == NO_ERROR;
        }

        /// <summary>
        /// Sends a Gen 2 firmware .hex file to the Gen 2 engine in firmware download (DFU) mode;
        /// FirmwareDownloadMessageEvent tells the progress (in place) and the end (Done).
        /// </summary>
        public uint LoadGen2FirmwareFromFile(string FileName)
        {
            byte[] Image;
            List<OCTDeviceClass> DFU = DFUDevices;
            uint Result = ReadIntelHex(FileName, out Image);
            if (Result == NO_ERROR && DFU.Count == 0) Result = Host_Error_Codes.NO_DEVICE_PRESENT;
            if (Result == NO_ERROR)
            {
                RaiseFirmwareDownloadMessage(Path.GetFileName(FileName) + ": " + Image.Length + " bytes", false, false);
                Result = SendImage(DFU[0], COMMAND_IDs.LOAD_FIRMWARE, Image, DOWNLOAD_CHUNK_BYTES, 0,
                    Sent => RaiseFirmwareDownloadMessage("Written " + Sent + " of " + Image.Length + " bytes", Sent > DOWNLOAD_CHUNK_BYTES, false));
            }
            RaiseFirmwareDownloadMessage(Result == NO_ERROR ? "Firmware download complete" : "Firmware download failed: " + Result + " " + GetErrorString(Result), false, true);
            return Result;
        }

        /// <summary>
        /// Puts the selected Gen 2 engine in firmware download (DFU) mode. It restarts as a DFU
        /// device: no longer among ConnectedDevices, and no longer selected.
        /// </summary>
        public uint EnterDFU()
        {
            OCTDeviceClass Device = CurrentDevice;
            uint Result = SendCommand(COMMAND_IDs.ENTER_DFU);
            return Result == NO_ERROR ? ReidentifyDevice(Device) : Result;
        }

        /// <summary>
        /// Restarts the Gen 2 engine in DFU mode into its firmware; it is listed again.
        /// </summary>
        public uint LeaveDFU()
        {
            CommandHeaderType Answer;
            byte[] Data;
            List<OCTDeviceClass> DFU = DFUDevices;
            if (DFU.Count == 0) return Host_Error_Codes.NO_DEVICE_PRESENT;
            uint Result = Transaction(DFU[0], COMMAND_IDs.LEAVE_DFU, null, null, out Answer, out Data, OCT_DEVICE_DEFINES.READ_TIMEOUT);
            return Result == NO_ERROR ? ReidentifyDevice(DFU[0]) : Result;
        }

        /// <summary>
        /// A device that restarted in another mode: identifies it again and lists it where that
        /// mode belongs.
        /// </summary>
        private uint ReidentifyDevice(OCTDeviceClass Device)
        {
            uint Result = IdentifyDevice(Device, OCT_DEVICE_DEFINES.READ_TIMEOUT);
            if (Result != NO_ERROR) return Result;
            AddDevice(Device);
            if (Device.InDFU && CurrentDevice == Device) CurrentDevice = null;
            RaiseDeviceConnectOrDisconnect();
            return NO_ERROR;
        }

        public uint LoadGen2FPGAFromFile(string FileName, ref OCTGen2FPGAImageClass Image)
        {
            byte[] Bytes;
            uint Result = ReadImageFile(FileName, out Bytes);
            if (Result == NO_ERROR)
                Image = new OCTGen2FPGAImageClass { Bytes = Bytes.Length, DataArray = Bytes, FileName = Path.GetFileName(FileName), FileDate = File.GetLastWriteTime(FileName) };
            return Result;
        }

        /// <summary>
        /// Gen 2: erases configuration slot SlotIndex (0-2) and writes the image into it, with
        /// its file name and date for the table of contents. Gen2FPGADownloadMessageEvent tells
        /// the progress (in place) and the end (Done).
        /// </summary>
        public uint SendGen2FPGA(OCTGen2FPGAImageClass Image, int SlotIndex)
        {
            CommandHeaderType Answer;
            byte[] AnswerData;
            OCTDeviceClass Device = CurrentDevice;
            byte[] Data = Image.DataArray;
            uint Slot = Utilities.IntToUInt32(SlotIndex);
            long Date = Image.FileDate.Ticks;
            uint Result = Data == null || Data.Length == 0 ? (uint)Host_Error_Codes.ERROR_FIRMWARE_IS_EMPTY : NO_ERROR;
            if (Result == NO_ERROR)
            {
                RaiseGen2FPGADownloadMessage("Erasing configuration " + SlotIndex, false, false);
                Result = Transaction(Device, COMMAND_IDs.ERASE_GEN2_FPGA_SLOT, new uint[] { Slot, (uint)Date, (uint)(Date >> 32) },
                    StringToBytes(Image.FileName), out Answer, out AnswerData, OCT_DEVICE_DEFINES.READ_TIMEOUT_WITH_FLASH_WRITE);
            }
            if (Result == NO_ERROR)
                Result = SendImage(Device, COMMAND_IDs.WRITE_GEN2_FPGA, Data, DOWNLOAD_CHUNK_BYTES, Slot,
                    Sent => RaiseGen2FPGADownloadMessage("Written " + Sent + " of " + Data.Length + " bytes", Sent > DOWNLOAD_CHUNK_BYTES, false));
            RaiseGen2FPGADownloadMessage(Result == NO_ERROR ? "FPGA written to configuration " + SlotIndex : "FPGA download failed: " + Result + " " + GetErrorString(Result), false, true);
            return Result;
        }

        /// <summary>
        /// Gen 2: reads configuration slot SlotIndex back in chunks (words: slot, offset, bytes;
        /// the answer's u32_Data1 is the slot's size); Gen2FPGADownloadMessageEvent tells the progress.
        /// </summary>
        public uint ReadFPGAFromOCTGen2(int SlotIndex, ref OCTGen2FPGAImageClass Image)
        {
            CommandHeaderType Answer;
            byte[] Chunk;
            uint Result;
            var Data = new MemoryStream();
            RaiseGen2FPGADownloadMessage("Reading configuration " + SlotIndex, false, false);
            do
            {
                Result = Transaction(COMMAND_IDs.READ_GEN2_FPGA, new uint[] { Utilities.IntToUInt32(SlotIndex), (uint)Data.Length, DOWNLOAD_CHUNK_BYTES }, null, out Answer, out Chunk);
                Data.Write(Chunk, 0, Chunk.Length);
                if (Result == NO_ERROR) RaiseGen2FPGADownloadMessage("Read " + Data.Length + " of " + Answer.u32_Data1 + " bytes", Data.Length > DOWNLOAD_CHUNK_BYTES, false);
            } while (Result == NO_ERROR && Chunk.Length > 0 && Data.Length < Answer.u32_Data1);
            if (Result == NO_ERROR) Image = new OCTGen2FPGAImageClass { Bytes = (int)Data.Length, DataArray = Data.ToArray() };
            RaiseGen2FPGADownloadMessage(Result == NO_ERROR ? "Read complete" : "FPGA read failed: " + Result + " " + GetErrorString(Result), false, true);
            return Result;
        }

        /// <summary>
        /// Gen 2: one record per configuration slot (u32_Data1 records): sectors, bytes and
        /// non-zero bytes (int32), file and load date (DateTime ticks, int64), file name.
        /// </summary>
        public uint ReadFPGATableOfContents(ref OCTGen2FPGATableOfContentsClass TOC)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_GEN2_FPGA_TOC, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            var R = new BinaryReader(new MemoryStream(Data));
            TOC = new OCTGen2FPGATableOfContentsClass();
            for (uint i = 0; i < Answer.u32_Data1; i++)
            {
                var Entry = new OCTGen2FPGATableOfContentsClass.EntryClass { Sectors = R.ReadInt32(), Bytes = R.ReadInt32() };
                Entry.TableName.NonZeros = R.ReadInt32();
                Entry.TableName.FileDate = new DateTime(R.ReadInt64());
                Entry.TableName.LoadDate = new DateTime(R.ReadInt64());
                Entry.TableName.FileName = BytesToString(R.ReadBytes(FPGA_FILE_NAME_BYTES));
                TOC.TableOfContents.Add(Entry);
            }
            return NO_ERROR;
        }
    }
}
