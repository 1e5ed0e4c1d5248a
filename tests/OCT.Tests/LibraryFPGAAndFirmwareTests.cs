/*
 * Tests drive the device library against attached boards and check each result by reading it back
 * from the board or from a file. Each test except the file-only one gets its instance from Open,
 * works one board and ends with ShutdownOCTControl. The helpers write temporary text tables,
 * firmware images that end in a version marker, and Intel HEX files built from such images. The
 * firmware tests load a new version and then reload the board's original one, so the board's
 * version is put back. The "Boards" collection makes xUnit run these tests one at a time, never in
 * parallel with each other.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ValvoVan;
using Xunit;

namespace OCT.Tests
{
    /// <summary>
    /// FPGA tables, registers and data, downloads, the Gen 2 FPGA slots and DFU mode through the
    /// library, on the stand-in's boards: 0 engine, 1 Cameralink ADC, 2 DAQ, 3 engine Gen 2.
    /// </summary>
    [Collection("Boards")]
    public class LibraryFPGAAndFirmwareTests
    {
        static ValvoVan.ValvoVan Open(int Device)
        {
            // The network interface is started before connecting, and the connection is asserted,
            // so callers get a live board and must shut it down themselves.
            var AOCT = new ValvoVan.ValvoVan();
            AOCT.StartNetworkControlInterface();
            Assert.True(AOCT.ConnectToOCTDevice(Device));
            return AOCT;
        }

        static string TempFile(params string[] Lines)
        {
            // GetTempFileName creates a unique empty file, and WriteAllLines then replaces its
            // content; called with no lines, it leaves an empty file.
            string FileName = Path.GetTempFileName();
            File.WriteAllLines(FileName, Lines);
            return FileName;
        }

        /// <summary>
        /// A firmware image whose last bytes carry its version, as the boards read it
        /// </summary>
        static byte[] Firmware(int Bytes, string Version)
        {
            // The filler is i*31 truncated to a byte, so the image is not all zeros. Bytes must be
            // at least the marker's length, or CopyTo gets a negative index. For example, "2.0.0"
            // gives a 17-byte marker, which fills the last 17 bytes.
            byte[] Image = Enumerable.Range(0, Bytes).Select(i => (byte)(i * 31)).ToArray();
            byte[] Marker = Encoding.ASCII.GetBytes("FW_VERSION=" + Version + "\0");
            Marker.CopyTo(Image, Bytes - Marker.Length);
            return Image;
        }

        static string HexRecord(int Type, int Address, byte[] Data)
        {
            // A record is its data length, a 16-bit address with the high byte first, the type,
            // and then the data; the casts keep only the low 16 bits of Address.
            byte[] R = new byte[] { (byte)Data.Length, (byte)(Address >> 8), (byte)Address, (byte)Type }.Concat(Data).ToArray();
            // The checksum is the two's complement of the byte sum. The end record with type 1,
            // address 0 and no data sums to 1, so it becomes ":00000001FF".
            return ":" + string.Concat(R.Select(b => b.ToString("X2"))) + ((byte)-R.Sum(b => b)).ToString("X2") + "\r\n";
        }

        /// <summary>
        /// An Intel HEX file of the image at 0x08000000: 16 bytes a record, a linear address
        /// record at each 64 KB.
        /// </summary>
        static string HexFile(byte[] Image)
        {
            var Text = new StringBuilder();
            for (int i = 0; i < Image.Length; i += 16)
            {
                // Every 64 KB a type 4 record sets the upper address to 0x0800 plus the block
                // number. For a 70000-byte image this happens at offsets 0 and 65536, giving
                // 0x0800 and 0x0801.
                if (i % 65536 == 0) Text.Append(HexRecord(4, 0, new byte[] { 0x08, (byte)(i >> 16) }));
                // The final record is shorter when the length is not a multiple of 16; for
                // example, a 3-byte image gives one 3-byte record.
                Text.Append(HexRecord(0, i, Image.Skip(i).Take(16).ToArray()));
            }
            // The end-of-file record closes the file.
            Text.Append(HexRecord(1, 0, new byte[0]));
            string FileName = Path.GetTempFileName();
            File.WriteAllText(FileName, Text.ToString());
            return FileName;
        }

        [Fact]
        public void FPGAConfigTableGoesFromFileToTheDAQAndBack()
        {
            var AOCT = Open(2);
            var Table = new ValvoVan.ValvoVan.FPGAConfigTableClass { Points = 3, Register = new uint[] { 1, 7, 63 }, Data = new uint[] { 0x12, 0xFFFF, 40000 } };
            string FileName = Path.GetTempFileName();
            // The table is saved, read back from the file, sent to the DAQ and requested again, so
            // every step of the round trip is checked against the original values.
            Assert.Equal(0u, AOCT.SaveFPGAConfigFile(FileName, Table));
            var FromFile = new ValvoVan.ValvoVan.FPGAConfigTableClass();
            Assert.Equal(0u, AOCT.ReadFPGAConfigFile(FileName, ref FromFile));
            Assert.Equal(0u, AOCT.SendFPGAConfig(FromFile));
            var FromUnit = new ValvoVan.ValvoVan.FPGAConfigTableClass();
            Assert.Equal(0u, AOCT.RequestFPGAConfig(ref FromUnit));
            Assert.Equal(3, FromUnit.Points);
            Assert.Equal(Table.Register, FromUnit.Register);
            Assert.Equal(Table.Data, FromUnit.Data);
            // hand-written tables may give numbers in hex
            Assert.Equal(0u, AOCT.ReadFPGAConfigFile(TempFile("0x10, 0x1F", "", "2,3"), ref FromFile));
            Assert.Equal(new uint[] { 16, 2 }, FromFile.Register);
            Assert.Equal(new uint[] { 31, 3 }, FromFile.Data);
            AOCT.ShutdownOCTControl();
        }

        [Fact]
        public void FPGARegistersBitsAndPHYRegistersAreWrittenAndReadBack()
        {
            var AOCT = Open(2);
            uint Value = 0, Returned = 0;
            bool Are32Bit = true;
            uint[] Values = new uint[10000];
            string[] Names = new string[100];
            Assert.Equal(0u, AOCT.SetFPGARegister(5, 0x1234));
            Assert.Equal(0u, AOCT.WriteDAQRegisterBit(5, 15, 1));
            Assert.Equal(0u, AOCT.GetFPGARegister(5, ref Value));
            // Setting bit 15 of 0x1234 ORs in 0x8000, which gives 0x9234.
            Assert.Equal(0x9234u, Value);
            // Bit 2 of 0x9234 is set because the low digit 4 is binary 0100, so the read returns
            // 1.
            Assert.Equal(0u, AOCT.ReadDAQRegisterBit(5, 2, ref Value));
            Assert.Equal(1u, Value);
            Assert.Equal(0u, AOCT.GetFPGARegisters(ref Values, ref Names, ref Returned, ref Are32Bit));
            Assert.False(Are32Bit);
            Assert.Equal(0x9234u, Values[5]);
            // Names is passed by ref, and the test expects the returned count to equal the array's
            // length after the call.
            Assert.Equal(Returned, (uint)Names.Length);
            Assert.Equal(0u, AOCT.WriteDAQPHYRegister(1, 4, 0x01E1));
            Assert.Equal(0u, AOCT.ReadDAQPHYRegister(1, 4, ref Value));
            Assert.Equal(0x01E1u, Value);
            // the Gen 2 engine's registers are 32 bits wide
            Assert.True(AOCT.ConnectToOCTDevice(3));
            Assert.Equal(0u, AOCT.SetFPGARegister(5, 0x12345678));
            Assert.Equal(0u, AOCT.GetFPGARegisters(ref Values, ref Names, ref Returned, ref Are32Bit));
            Assert.True(Are32Bit);
            Assert.Equal(0x12345678u, Values[5]);
            AOCT.ShutdownOCTControl();
        }

        [Fact]
        public void FPGADataFileIsSentToTheDAQAndReadBack()
        {
            var AOCT = Open(2);
            ushort[] Data = new ushort[20000];
            int Length = 0;
            // Five lines with one blank line give four values.
            Assert.Equal(0u, AOCT.ReadFPGADataFile(TempFile("0", "65535", "", "1234", "7"), ref Data, ref Length));
            Assert.Equal(4, Length);
            Assert.Equal(0u, AOCT.SendFPGAData(Data, Length, 9, 100));
            ushort[] Image = new ushort[2];
            // Image starts with two elements, but the test expects four values back through the
            // ref array.
            Assert.Equal(0u, AOCT.GetFPGAImage(4, 100, ref Image));
            Assert.Equal(new ushort[] { 0, 65535, 1234, 7 }, Image);
            AOCT.ShutdownOCTControl();
        }

        [Fact]
        public void BadFilesGiveReadErrorsAndLeaveTheCallersData()
        {
            // Reading files needs no board, so this instance is never connected or shut down.
            var AOCT = new ValvoVan.ValvoVan();
            var Table = new ValvoVan.ValvoVan.FPGAConfigTableClass();
            // The semicolon in "3;4" makes the read fail, and Points must stay at zero.
            Assert.Equal((uint)Host_Error_Codes.ERROR_READING_FPGA_DATA_FILE, AOCT.ReadFPGAConfigFile(TempFile("1,2", "3;4"), ref Table));
            Assert.Equal(0, Table.Points);
            ushort[] Data = new ushort[3];
            int Length = 3;
            // 65536 is one more than a ushort can hold, so the read fails and Length keeps the
            // caller's value of 3.
            Assert.Equal((uint)Host_Error_Codes.ERROR_READING_FPGA_DATA_FILE, AOCT.ReadFPGADataFile(TempFile("1", "65536"), ref Data, ref Length));
            Assert.Equal(3, Length);
            byte[] Image = null;
            int Bytes = 0;
            Assert.Equal((uint)Host_Error_Codes.ERROR_FIRMWARE_IS_EMPTY, AOCT.LoadFirmwareFromFile(TempFile(), ref Image, ref Bytes));
            Assert.Null(Image);
            string Hex = HexFile(new byte[] { 1, 2, 3 });
            Assert.True(AOCT.CheckIfGen2FirmwareIsValid(Hex));
            string Text = File.ReadAllText(Hex);
            // Skipping past the newline and colon of the second record, plus the length, address
            // and type digits, lands on the first data digit. That digit is "0" of "01", so it is
            // changed to "1", which breaks that record's checksum.
            int At = Text.IndexOf("\n:") + 10;
            File.WriteAllText(Hex, Text.Substring(0, At) + (Text[At] == '0' ? '1' : '0') + Text.Substring(At + 1));
            Assert.False(AOCT.CheckIfGen2FirmwareIsValid(Hex));
        }

        [Fact]
        public void DownloadsReportTheirProgressAndEndDone()
        {
            var AOCT = Open(0);
            var Packets = new List<PacketsSentArgs>();
            var Sections = new List<FPGASectionsSentArgs>();
            AOCT.PacketSentEvent += (s, e) => Packets.Add(e);
            AOCT.FPGASectionSentEvent += (s, e) => Sections.Add(e);
            // The version is saved so the board can be returned to it after the test image is
            // loaded.
            string Original = AOCT.ConnectedDevices[0].DeviceFirmwareVersion;
            byte[] Image = Firmware(100000, "2.0.0");
            Assert.Equal(0u, AOCT.LoadFirmware(ref Image));
            Assert.True(Packets.Count > 2);
            Assert.All(Packets.Take(Packets.Count - 1), e => Assert.False(e.Done));
            Assert.True(Packets.Last().Done);
            // The last progress event is the only one marked done, and its count covers the whole
            // image.
            Assert.Equal(100000, Packets.Last().BytesSent);
            // The device list is rescanned so that the version is read again from the newly loaded
            // image's marker.
            AOCT.ManualScanForUSBDevices();
            Assert.Equal("2.0.0", AOCT.ConnectedDevices[0].DeviceFirmwareVersion);
            Image = Firmware(1000, Original);
            Assert.Equal(0u, AOCT.LoadFirmware(ref Image));

            Assert.True(AOCT.ConnectToOCTDevice(2));
            Image = new byte[150000];
            Assert.Equal(0u, AOCT.LoadFPGAMultisection(ref Image, true));
            // Three sections are reported and then repeated with done set. Because this is an
            // exact sequence, it also shows that the firmware loads above raised no section
            // events.
            Assert.Equal(new[] { 1, 2, 3, 3 }, Sections.Select(e => e.FPGASectionsSent));
            Assert.Equal(new[] { false, false, false, true }, Sections.Select(e => e.Done));
            AOCT.ShutdownOCTControl();
        }

        [Fact]
        public void Gen2FPGAImageSentToASlotIsReadBackEqual()
        {
            var AOCT = Open(3);
            var Messages = new List<FirmwareDownloadMessageArgs>();
            AOCT.Gen2FPGADownloadMessageEvent += (s, e) => Messages.Add(e);
            byte[] Bits = Enumerable.Range(0, 80000).Select(i => (byte)(i % 7)).ToArray();
            // The name is fixed because the table of contents is expected to record it.
            string FileName = Path.Combine(Path.GetTempPath(), "oct-gen2-fpga.bit");
            File.WriteAllBytes(FileName, Bits);
            var Disk = new OCTGen2FPGAImageClass();
            Assert.Equal(0u, AOCT.LoadGen2FPGAFromFile(FileName, ref Disk));
            Assert.Equal(0u, AOCT.SendGen2FPGA(Disk, 1));
            // At least one message must set ReplaceLast, and the last one must be done.
            Assert.Contains(Messages, e => e.ReplaceLast);
            Assert.True(Messages.Last().Done);
            var Unit = new OCTGen2FPGAImageClass();
            Assert.Equal(0u, AOCT.ReadFPGAFromOCTGen2(1, ref Unit));
            Assert.Equal(Bits, Unit.DataArray);
            Assert.Equal(Disk.GetChecksum(), Unit.GetChecksum());
            var TOC = new OCTGen2FPGATableOfContentsClass();
            Assert.Equal(0u, AOCT.ReadFPGATableOfContents(ref TOC));
            var Entry = TOC.TableOfContents[1];
            Assert.Equal("oct-gen2-fpga.bit", Entry.TableName.FileName);
            // The entry's date must equal the file's last write time, so the file must not be
            // rewritten before sending.
            Assert.Equal(File.GetLastWriteTime(FileName), Entry.TableName.FileDate);
            Assert.Equal(80000, Entry.Bytes);
            Assert.Equal(2, Entry.Sectors);
            // For i % 7 over 80000 bytes, 11429 values are zero, which leaves 68571 nonzero bytes.
            Assert.Equal(Bits.Count(b => b != 0), Entry.TableName.NonZeros);
            AOCT.ShutdownOCTControl();
        }

        [Fact]
        public void Gen2FirmwareIsDownloadedInDFUMode()
        {
            var AOCT = Open(3);
            var Messages = new List<FirmwareDownloadMessageArgs>();
            int Changes = 0;
            AOCT.FirmwareDownloadMessageEvent += (s, e) => Messages.Add(e);
            AOCT.OCTDeviceConnectOrDisconnectEvent += () => Changes++;
            string Original = AOCT.ConnectedDevices[3].DeviceFirmwareVersion;
            try
            {
                // the second pass puts the board's own firmware version back
                foreach (string Version in new[] { "2.1.0", Original })
                {
                    Assert.True(AOCT.ConnectToOCTDevice(3));
                    Assert.Equal(0u, AOCT.EnterDFU());
                    Assert.True(AOCT.CheckForGen2USBDFU());
                    // While board 3 is in DFU, only the other three boards are counted.
                    Assert.Equal(3, AOCT.GetNumberOfOCTDevicesPresent());
                    // Messages are cleared on each pass, so the ReplaceLast and done checks apply
                    // to that pass's download only.
                    Messages.Clear();
                    Assert.Equal(0u, AOCT.LoadGen2FirmwareFromFile(HexFile(Firmware(70000, Version))));
                    Assert.Contains(Messages, e => e.ReplaceLast);
                    Assert.True(Messages.Last().Done);
                    Assert.Equal(0u, AOCT.LeaveDFU());
                    Assert.False(AOCT.CheckForGen2USBDFU());
                    Assert.Equal(Version, AOCT.ConnectedDevices[3].DeviceFirmwareVersion);
                }
                // The test expects two connect or disconnect events per pass, one on entering DFU
                // and one on leaving it.
                Assert.Equal(4, Changes);
            }
            finally
            {
                // This runs even when an assertion fails mid-pass, so the board leaves DFU before
                // shutdown.
                AOCT.LeaveDFU();
                AOCT.ShutdownOCTControl();
            }
        }
    }
}
