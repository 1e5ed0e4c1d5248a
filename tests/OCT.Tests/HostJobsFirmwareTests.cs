using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static OCT.Tests.BoardStandIn;
using AOCTClass = ValvoVan.ValvoVan;

namespace OCT.Tests
{
    /// <summary>
    /// Host jobs of firmware, Gen 2 FPGA slots, Cameralink and DAQ FPGA registers, settings and
    /// data, the lifetime test and the manufacturing check, from the host's start on
    /// the stand-in's boards: 0 engine, 1 Cameralink ADC, 2 DAQ, 3 engine Gen 2.
    /// </summary>
    [Collection("Boards")]
    public class HostJobsFirmwareTests : IClassFixture<EngineeringHost>, IDisposable
    {
        readonly HostFixture Host;
        /// <summary>
        /// The GUID in "N" format makes the folder name unique to each test instance, so files from
        /// different tests never meet.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "oct-firmware-" + Guid.NewGuid().ToString("N"));

        public HostJobsFirmwareTests(EngineeringHost Fixture)
        {
            Host = Fixture.Host;
            // Message boxes are answered OK and other dialogs Cancel, until a test sets its own
            // answers with AnswerWith.
            Host.Answer = (d, t) => HostFixture.IsMessageBox(d) ? DialogResult.OK : DialogResult.Cancel;
            lock (Host.Dialogs) Host.Dialogs.Clear();
            Directory.CreateDirectory(Dir);
        }

        /// <summary>
        /// Removes the test's files; a lifetime test step still ending may write its log anew.
        /// </summary>
        public void Dispose()
        {
            // Deletes the folder and everything in it. An IOException, for example from a log file
            // still being written, leaves the folder behind without failing the test; other
            // exceptions still propagate.
            try { Directory.Delete(Dir, true); }
            catch (IOException) { }
        }

        static string FirmwareVersion(int Device)
        {
            // Returns the version string board Device reports; it stays "" if the call sets
            // nothing.
            return OnBoard(Device, A => { string v = ""; A.GetFirmwareVersion(ref v); return v; });
        }

        static uint Register(int Device, uint Number)
        {
            // The read must return 0 before its value is used.
            return OnBoard(Device, A => { uint v = 0; Assert.Equal(0u, A.GetFPGARegister(Number, ref v)); return v; });
        }

        /// <summary>
        /// A firmware image whose last bytes carry its version, as the boards read it; an FPGA
        /// image starts with 16 bytes 0xFF.
        /// </summary>
        static byte[] Firmware(int Bytes, string Version, bool FPGA = false)
        {
            // Byte i is i*31 truncated to a byte, so i = 9 gives 279, stored as 23. With FPGA set,
            // the first 16 bytes are 0xFF instead.
            byte[] Image = Enumerable.Range(0, Bytes).Select(i => FPGA && i < 16 ? (byte)0xFF : (byte)(i * 31)).ToArray();
            // For "2.5.1" the marker is 17 bytes: 11 for the prefix, 5 for the version and a
            // closing 0. It overwrites the image's last 17 bytes, so Bytes must be at least the
            // marker's length or CopyTo throws.
            byte[] Marker = Encoding.ASCII.GetBytes("FW_VERSION=" + Version + "\0");
            Marker.CopyTo(Image, Bytes - Marker.Length);
            return Image;
        }

        static void RestoreFirmware(int Device)
        {
            // Reloads the 100-byte image with version "1.0.0", the version that other tests expect
            // on untouched boards.
            OnBoard(Device, A => { byte[] Image = Firmware(100, "1.0.0"); return A.LoadFirmware(ref Image); });
        }

        string NewFile(string Name, byte[] Data)
        {
            string FileName = Path.Combine(Dir, Name);
            // Files go into the test's own folder and are removed with it in Dispose.
            File.WriteAllBytes(FileName, Data);
            return FileName;
        }

        static string HexRecord(int Type, int Address, byte[] Data)
        {
            // A record is its length, a 16-bit address (high byte, then low), its type and the
            // data. Address bits above 16 are dropped by the byte casts.
            byte[] R = new byte[] { (byte)Data.Length, (byte)(Address >> 8), (byte)Address, (byte)Type }.Concat(Data).ToArray();
            // The checksum is the two's complement of the byte sum, kept to one byte. The end
            // record 00 00 00 01 sums to 1 and gets FF, giving ":00000001FF".
            return ":" + string.Concat(R.Select(b => b.ToString("X2"))) + ((byte)-R.Sum(b => b)).ToString("X2") + "\r\n";
        }

        /// <summary>
        /// The Intel HEX text of an image at 0x08000000
        /// </summary>
        static byte[] Hex(byte[] Image)
        {
            // A type 4 record with data 0x0800 sets the upper 16 address bits, so each data
            // record's offset i lands at 0x08000000 + i.
            var Text = new StringBuilder(HexRecord(4, 0, new byte[] { 0x08, 0 }));
            // Writes 16-byte data records; a last record may be shorter. A 40000-byte image gives
            // 2500 full records.
            for (int i = 0; i < Image.Length; i += 16) Text.Append(HexRecord(0, i, Image.Skip(i).Take(16).ToArray()));
            // The type 1 end-of-file record closes the text.
            return Encoding.ASCII.GetBytes(Text.Append(HexRecord(1, 0, new byte[0])).ToString());
        }

        /// <summary>
        /// Answers file and folder dialogs with a path as a user does (types it, clicks
        /// Open/Save/OK); message boxes get Answer.
        /// </summary>
        void AnswerWith(string Path, DialogResult Answer = DialogResult.OK)
        {
            // The handler gets the dialog window and its text. For file dialogs it fills in the
            // path and presses the dialog's own button, so the host receives the path through the
            // normal dialog flow.
            Host.Answer = (d, t) =>
            {
                // Reads the window's private "owner" field, if it has one, to find the common
                // dialog behind it; the null-conditional leaves Owner null otherwise.
                object Owner = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(d);
                // A folder browser gets Path as its selection before OK is returned.
                if (Owner is FolderBrowserDialog) ((FolderBrowserDialog)Owner).SelectedPath = Path;
                // A message box gets Answer, and any other window that is not a file dialog gets
                // OK.
                if (!(Owner is FileDialog)) return HostFixture.IsMessageBox(d) ? Answer : DialogResult.OK;
                // Reads a private FileDialog field of the dialog by name; the file name combo box
                // and the open/save button are reached this way.
                Func<string, object> Part = Name => typeof(FileDialog).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Owner);
                ((ComboBox)Part("fileNameComboBox")).Text = Path;
                ((Button)Part("openSaveButton")).PerformClick();
                // OK is returned after the button has been pressed.
                return DialogResult.OK;
            };
        }

        /// <summary>
        /// Picks an entry of a combo box (by text, or index); its handler runs even when the
        /// entry was picked before.
        /// </summary>
        void Choose(string Combo, object Item)
        {
            Host.OnGui(f =>
            {
                // Host.ShowTabOf brings forward the combo box's tab before its selection changes.
                var Box = Host.Get<ComboBox>(Combo);
                Host.ShowTabOf(Box);
                // Clearing the selection first makes the next assignment a change, so
                // SelectedIndexChanged fires even for the entry already chosen. An item the box
                // does not hold leaves it at -1.
                Box.SelectedIndex = -1;
                // An int is taken as an index; anything else is matched as an item.
                if (Item is int) Box.SelectedIndex = (int)Item;
                else Box.SelectedItem = Item;
            });
        }

        void Type(string Box, string Text)
        {
            // Setting Text directly does not raise key events; the handlers that follow read the
            // text when their button is clicked.
            Host.OnGui(f => Host.Get<Control>(Box).Text = Text);
        }

        /// <summary>
        /// Checks the lifetime test's options named, clears the others
        /// </summary>
        void Options(params string[] Boxes)
        {
            Host.OnGui(f =>
            {
                // Walks every control under tabLifetimeTesting breadth first, with a queue, so
                // check boxes inside nested group boxes are reached too.
                var Pending = new System.Collections.Generic.Queue<Control>(new[] { Host.Get<Control>("tabLifetimeTesting") });
                while (Pending.Count > 0)
                {
                    Control c = Pending.Dequeue();
                    // A box is checked only if its Name is among Boxes, so Options() with no names
                    // clears them all.
                    if (c is CheckBox) ((CheckBox)c).Checked = Boxes.Contains(c.Name);
                    foreach (Control Child in c.Controls) Pending.Enqueue(Child);
                }
            });
        }

        string[] Items(string Combo)
        {
            return Host.OnGui(f => Host.Get<ComboBox>(Combo).Items.Cast<object>().Select(o => o.ToString()).ToArray());
        }

        /// <summary>
        /// The rows of a list view, their cells joined with commas; a row in bold ends with *
        /// </summary>
        string[] Rows(string List)
        {
            return Host.OnGui(f => Host.Get<ListView>(List).Items.Cast<ListViewItem>()
                .Select(r => string.Join(",", r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text)) + (r.SubItems.Count > 1 && r.SubItems[1].Font.Bold ? "*" : "")).ToArray());
        }

        string WaitText(string Control, string Part)
        {
            string Text = "";
            // The last text read is kept, so callers can make further checks on what matched.
            Host.WaitFor(() => (Text = Host.Text(Control)).Contains(Part), "\"" + Part + "\" in " + Control);
            return Text;
        }

        string Dialog(string Part)
        {
            string Text = null;
            // Searches a snapshot taken with ToArray, since dialogs may be added while the list is
            // searched, and returns the first matching entry.
            Host.WaitFor(() => (Text = Host.Dialogs.ToArray().FirstOrDefault(d => d.Contains(Part))) != null, "a dialog with \"" + Part + "\"");
            return Text;
        }

        [Fact]
        public void FirmwareGoesToTheEngineAndResetRestartsIt()
        {
            try
            {
                Choose("comboBoxFirmwareDownloadSystemSelect", "Light Source");
                // Choosing "Light Source" makes the download label show board 0's serial.
                Assert.Contains("SN: SN40-1000", Host.Text("labelFirmwareDownload4"));
                AnswerWith(NewFile("engine.bin", Firmware(70000, "2.5.1")));
                Host.Click("buttonLoadAllFirmware");
                // Loading shows the file name, then the kind the host takes the file for, then its
                // size.
                Assert.StartsWith("engine.bin\nDSP Firmware\n", Host.Text("labelFirmwareDownload2"));
                // The size is shown with a thousands separator: 70000 bytes appears as "70,000".
                Assert.Contains("\n70,000\n", Host.Text("labelFirmwareDownload2"));
                Host.Click("buttonSendAllFirmware");
                WaitText("labelFirmwareDownload3", "Firmware sent 70,000 bytes successfully");
                // The version is read from board 0 itself and must equal the marker written into
                // the image.
                Assert.Equal("2.5.1", FirmwareVersion(0));
                Host.Click("buttonResetAllSystem");
                // After Reset, status word 0 of board 0 must lie between 0 and 5000.
                Assert.InRange(OnBoard(0, A => { uint[] Status = null; uint n = 0; A.GetSystemStatus(ref Status, ref n); return Status[0]; }), 0u, 5000u);
            }
            finally
            {
                // Board 0 always ends this test with the "1.0.0" image.
                RestoreFirmware(0);
            }
        }

        [Fact]
        public void Gen2FirmwareGoesToTheUnitInDownloadMode()
        {
            try
            {
                Choose("comboBoxFirmwareDownloadSystemSelect", "Engine Gen 2");
                // Once the unit is in download mode, the combo box shows the download-mode entry
                // and no longer lists "Engine Gen 2".
                Host.Click("buttonEnterDFU2");
                Host.WaitFor(() => Items("comboBoxFirmwareDownloadSystemSelect").Contains("OCT Gen2 In Firmware Download Mode"), "the unit in download mode");
                Host.WaitIdle();
                Assert.DoesNotContain("Engine Gen 2", Items("comboBoxFirmwareDownloadSystemSelect"));
                Choose("comboBoxFirmwareDownloadSystemSelect", "OCT Gen2 In Firmware Download Mode");
                // a file that is no Intel HEX is refused
                AnswerWith(NewFile("engine.bin.hex", Firmware(1000, "0.0.1")));
                Host.Click("buttonLoadAllFirmware");
                Assert.Contains("\nNot Valid Gen2 Firmware\n", Host.Text("labelFirmwareDownload2"));
                // A proper Intel HEX file of a 40000-byte image; the host reports the 40000 image
                // bytes written, not the length of the HEX text.
                AnswerWith(NewFile("gen2.hex", Hex(Firmware(40000, "3.1.4"))));
                Host.Click("buttonLoadAllFirmware");
                Assert.StartsWith("gen2.hex\nGen2 Firmware\n", Host.Text("labelFirmwareDownload2"));
                Host.Click("buttonSendAllFirmware");
                Assert.Contains("Written 40000 of 40000 bytes", WaitText("textBoxGen2Download", "Firmware download complete"));
                // After leaving download mode the unit is listed again, and board 3 reports the
                // version from the HEX image's marker.
                Host.Click("buttonLeaveDFU");
                Host.WaitFor(() => Items("comboBoxFirmwareDownloadSystemSelect").Contains("Engine Gen 2"), "the unit back");
                Host.WaitIdle();
                Assert.Equal("3.1.4", FirmwareVersion(3));
            }
            finally
            {
                RestoreFirmware(3);
            }
        }

        [Fact]
        public void FirmwareOfTheWrongKindIsSentOnlyWhenConfirmedAndFPGAImagesReachTheirBoards()
        {
            try
            {
                // an FPGA image for the engine: No keeps it from the board
                Choose("comboBoxFirmwareDownloadSystemSelect", "Light Source");
                // The image begins with 16 bytes 0xFF, so the host takes it for FPGA firmware and
                // asks before sending it to the engine. No declines the send.
                AnswerWith(NewFile("fpga.bin", Firmware(5000, "6.6.6", true)), DialogResult.No);
                Host.Click("buttonLoadAllFirmware");
                Assert.Contains("\nFPGA Firmware\n", Host.Text("labelFirmwareDownload2"));
                Host.Click("buttonSendAllFirmware");
                Assert.Contains("This Firmware appears to be FPGA Firmware.  Continue download to DSP?", Dialog("appears to be"));
                Thread.Sleep(500);
                // Half a second after the declined send, board 0 still holds "1.0.0" and no
                // success text is shown.
                Assert.Equal("1.0.0", FirmwareVersion(0));
                Assert.DoesNotContain("Firmware sent", Host.Text("labelFirmwareDownload3"));
                // The declined send must leave the status monitor's AllowStatusMonitorToRun flag
                // set to true.
                Assert.True(HostFixture.Field<bool>(Host.Get<object>("StatusMonitor"), "AllowStatusMonitorToRun"));

                // a DSP image for the Cameralink FPGA: Yes sends it, the FPGA starts anew
                OnBoard(1, A => A.SetFPGARegister(5, 99));
                Choose("comboBoxFirmwareDownloadSystemSelect", "Cameralink FPGA");
                // The write-to-flash option is shown once the Cameralink FPGA is chosen.
                Assert.True(Host.OnGui(f => Host.Get<CheckBox>("checkBoxWriteFPGAToFlash").Visible));
                // Without the 0xFF lead-in the image is taken for DSP firmware; Yes sends it to
                // the FPGA anyway.
                AnswerWith(NewFile("adc.bin", Firmware(80000, "0.0.0")), DialogResult.Yes);
                Host.Click("buttonLoadAllFirmware");
                Host.Click("buttonSendAllFirmware");
                Assert.Contains("This Firmware appears to be DSP Firmware.  Continue download to FPGA?", Dialog("appears to be DSP"));
                WaitText("labelFirmwareDownload3", "Firmware sent 80,000 bytes successfully");
                Assert.Equal(0u, Register(1, 5));

                // the DAQ FPGA goes in sections
                OnBoard(2, A => A.SetFPGARegister(60, 99));
                Choose("comboBoxFirmwareDownloadSystemSelect", "DAQ FPGA");
                AnswerWith(NewFile("daq.bit", Firmware(140000, "0.0.0", true)));
                Host.Click("buttonLoadAllFirmware");
                // Dialogs are cleared just before the send, so the last check sees only what the
                // send raised; an FPGA image for an FPGA board must not ask for confirmation.
                lock (Host.Dialogs) Host.Dialogs.Clear();
                Host.Click("buttonSendAllFirmware");
                WaitText("labelFirmwareDownload3", "Firmware sent 140,000 bytes successfully");
                Assert.Equal(0u, Register(2, 60));
                Assert.Empty(Host.Dialogs.Where(d => d.Contains("appears to be")));
            }
            finally
            {
                RestoreFirmware(0);
            }
        }

        [Fact]
        public void Gen2FPGAImageGoesToASlotAndReadsBackTheSame()
        {
            Choose("comboBoxFirmwareDownloadSystemSelect", "Engine Gen 2");
            // The table of contents of the Gen 2 FPGA slots starts with an "Index" header.
            Host.Click("buttonReadFPGAConfigurations");
            Assert.StartsWith("Index", Host.Text("labelFPGAConfigurationTOC2"));
            // 100000 bytes of the pattern i*13 truncated to a byte; no version marker is needed
            // here.
            AnswerWith(NewFile("slot.bit", Enumerable.Range(0, 100000).Select(i => (byte)(i * 13)).ToArray()));
            Host.Click("buttonLoadFPGAFromDisk");
            Assert.Contains("File Size:          100,000", Host.Text("textBoxGen2FPGADownload"));
            // Slot 1 is chosen by its index in the combo box.
            Choose("comboBoxSelectFPGAConfigurationToDownload", 1);
            Host.Click("buttonSendFPGAToOCT");
            Assert.Contains("FPGA written to configuration 1", WaitText("textBoxGen2FPGADownload", "Download Complete"));
            // The table line that starts with "1 " belongs to slot 1 and must show the size and
            // the file name; Single throws if there is no such line or more than one.
            string Slot1 = Host.Text("labelFPGAConfigurationTOC2").Split('\n').Single(l => l.StartsWith("1 "));
            Assert.Contains("100,000", Slot1);
            Assert.EndsWith("slot.bit", Slot1.Trim());
            // Reading the slot back compares it with the file last loaded from disk.
            Host.Click("buttonReadFPGAFromOCT");
            Assert.Contains("Read 100000 of 100000 bytes", WaitText("textBoxGen2FPGADownload", "FPGA Images Match"));
            // another file on disk: the comparison tells
            AnswerWith(NewFile("other.bit", new byte[5000]));
            Host.Click("buttonLoadFPGAFromDisk");
            Host.Click("buttonReadFPGAFromOCT");
            WaitText("textBoxGen2FPGADownload", "FPGA Image Lengths do not match");
        }

        [Fact]
        public void CameralinkRegistersAndFPGASettingsReachTheADC()
        {
            // the engine was the board in use last
            OnBoard(1, A => A.SetFPGARegister(6, 4321));
            // Although Light Source is chosen, the Cameralink register list is read from board 1.
            Choose("comboBoxSystemSettingsSystemSelect", "Light Source");
            Host.Click("buttonGetFPGARegisters");
            // The list shows 64 registers.
            Assert.Equal(64, Rows("listViewCameralinkFPGARegisters").Length);
            // Each row is the register number, its decimal value, four hex digits and its name;
            // 4321 is 0x10E1.
            Assert.StartsWith("6,4321,10E1,Register 6", Rows("listViewCameralinkFPGARegisters")[6]);
            Type("textBoxFPGARegister", "5");
            Type("textBoxFPGAValue", "1234");
            // button7 writes the typed value: 1234 appears as 04D2 in the list and reaches board
            // 1.
            Host.Click("button7");
            Assert.Equal("5,1234,04D2,Register 5", Rows("listViewCameralinkFPGARegisters")[5]);
            Assert.Equal(1234u, Register(1, 5));
            // A non-numeric value is refused with a message box titled "OCTHost".
            Type("textBoxFPGAValue", "12x");
            Host.Click("button7");
            Assert.Contains("OCTHost: Register value not Numeric", Host.Dialogs);

            // The settings file is made with a separate ValvoVan object, starting from
            // CreateInitialFPGASettings with entry 2 set to 7.
            var Settings = new AOCTClass().CreateInitialFPGASettings();
            Settings.IntScanSettings[2].val = 7;
            string Ofs = Path.Combine(Dir, "adc.ofs"), Saved = Path.Combine(Dir, "saved.ofs");
            Assert.Equal(0u, new AOCTClass().WriteFPGASettingsToFile(Ofs, Settings));
            AnswerWith(Ofs);
            Host.Click("buttonLoadFPGASettings");
            Host.Click("buttonSendFPGASettings");
            // After loading the file and sending it, board 1 reports 7 in entry 2.
            Assert.Equal(7, OnBoard(1, A => { var s = new AOCTClass.FPGASettingsClass(); Assert.Equal(0u, A.GetFPGASettings(ref s)); return s.IntScanSettings[2].val; }));
            // Board 1 is changed behind the host to entry 2 = 9, so Request must read the board
            // again; the grid shows the value in row 2, cell 1.
            OnBoard(1, A => { Settings.IntScanSettings[2].val = 9; return A.SendFPGASettings(Settings); });
            Host.Click("buttonRequestFPGASettings");
            Assert.Equal("9", Host.OnGui(f => Host.Get<DataGridView>("dgFPGASettings").Rows[2].Cells[1].FormattedValue.ToString()));
            AnswerWith(Saved);
            Host.Click("buttonSaveFPGASettings");
            var FromFile = new AOCTClass.FPGASettingsClass();
            Assert.Equal(0u, new AOCTClass().ReadFPGASettingsFromFile(Saved, ref FromFile));
            // The saved file holds board 1's settings, with 9 at index 2 as sent there.
            Assert.Equal(new[] { 1024, 512, 9, 0, 0, 2, 12, 0 }, FromFile.IntScanSettings.Select(s => s.val));
        }

        [Fact]
        public void FPGADataGoesToTheDAQAndBack()
        {
            // A byte count of "4x" is refused with a "not numeric" message before anything is
            // read.
            Type("textBoxDAQBytesToRead", "4x");
            Host.Click("buttonGetFGADAQData");
            Assert.Contains("Text: 4x is not numeric.", Dialog("is not numeric"));
            // Four lines give four values; 65535 is the largest value a ushort can hold.
            AnswerWith(NewFile("data.csv", Encoding.ASCII.GetBytes("1\n2\n300\n65535\n")));
            Host.Click("buttonLoadFPGADataFromFile");
            Assert.Equal("Loaded 4 Values", Host.Text("labelDataToFPGA"));
            Type("textBoxFPGADownloadLocation", "17");
            Type("textBoxStartAddrToFPGA", "200");
            Host.Click("buttonSendFPGAData");
            // Reads 4 ushort values from board 2 starting at address Start; the call must return
            // 0.
            Func<uint, ushort[]> Image = Start => OnBoard(2, A => { ushort[] d = null; Assert.Equal(0u, A.GetFPGAImage(4, Start, ref d)); return d; });
            Assert.Equal(new ushort[] { 1, 2, 300, 65535 }, Image(200));
            // a start address that is not a number is told and nothing is sent
            ushort[] AtZero = Image(0);
            Type("textBoxStartAddrToFPGA", "2x0");
            lock (Host.Dialogs) Host.Dialogs.Clear();
            Host.Click("buttonSendFPGAData");
            Assert.Equal(new[] { "OCTHost: Location box is not a number" }, Host.Dialogs);
            Assert.Equal(AtZero, Image(0));
            Type("textBoxDAQBytesToRead", "5");
            // Five values read from address 199: the word just before the written block, which
            // reads 0, then the four values sent to 200.
            Type("textBoxStartAddrFromFPGA", "199");
            Host.Click("buttonGetFGADAQData");
            Assert.Equal(new[] { "0", "1", "2", "300", "65535" }, Rows("listViewDAQData"));
            Host.Click("buttonCopyDAQToClipboard");
            // The copy puts each value on its own line, ending with "\n".
            Assert.Equal("0\n1\n2\n300\n65535\n", Host.OnGui(f => Clipboard.GetText()));
            Host.OnGui(f => Clipboard.SetText("7\n8\n9\n"));
            Host.Click("buttonPasteFPGADataFromClipboard");
            Assert.Equal("Loaded 3 Values", Host.Text("labelDataToFPGA"));
            Assert.Equal(new[] { "7", "8", "9" }, Rows("listViewDAQDownloadData"));
            // a line that is not a number ends the paste, told, with the values before it
            Host.OnGui(f => Clipboard.SetText("5\nx\n"));
            Host.Click("buttonPasteFPGADataFromClipboard");
            Assert.Equal("Loaded 1 Values", Host.Text("labelDataToFPGA"));
            Assert.Equal(new[] { "5" }, Rows("listViewDAQDownloadData"));
            Assert.Contains("OCTHost: Clipboard line 2 is not a number", Host.Dialogs);
        }

        [Fact]
        public void DAQRegistersAndDebugGroupsReachTheDAQ()
        {
            Choose("comboBoxFPGARegistersSystemSelect", "DAQ");
            // With "DAQ" chosen, button9 reads the 64 registers of board 2.
            Host.Click("button9");
            Assert.Equal(64, Rows("listViewDAQFPGARegisters").Length);
            Type("textBoxDAQRegister1", "3");
            Type("textBoxDAQValue1", "77");
            Type("textBoxDAQRegisterHex1", "4");
            Type("textBoxDAQValueHex1", "1F");
            Host.Click("buttonDAQFPGASetRegDec1");
            Host.Click("buttonDAQFPGASetRegHex1");
            // Decimal 77 shows as 004D. Hex 1F is written as 31, and the row written through the
            // hex boxes is shown in bold.
            Assert.Equal(new[] { "3,77,004D,Register 3", "4,31,001F,Register 4*" }, Rows("listViewDAQFPGARegisters").Skip(3).Take(2));
            Type("textBoxSetRegisterBitRegister", "3");
            Type("textBoxSetRegisterBitBit", "8");
            Type("textBoxSetRegisterBitValue", "1");
            // Setting bit 8 of register 3 to 1 adds 256 to 77, giving 333, which is 0x14d both in
            // the label and on board 2.
            Host.Click("buttonSetFPGARegisterBit");
            Type("textBoxGetDAQRegister", "3");
            Host.Click("buttonDAQGetFPGARegister");
            Assert.Equal("333      0x14d", Host.Text("labelGetFPGARegister"));
            Assert.Equal(333u, Register(2, 3));
            Type("textBoxPHYRegisterPHY", "1");
            Type("textBoxPHYRegisterRegister", "4");
            // The PHY value is typed in hex; clearing the box before the read shows that "1e1"
            // comes back from the board.
            Type("textBoxPHYRegisterValue", "1e1");
            Host.Click("buttonPHYRegisterWrite");
            Type("textBoxPHYRegisterValue", "");
            Host.Click("buttonPHYRegisterRead");
            Assert.Equal("1e1", Host.Text("labelPHYRegisterReadValue"));
            // PHY 7 gives "Error 51" in the value label.
            Type("textBoxPHYRegisterPHY", "7");
            Host.Click("buttonPHYRegisterRead");
            Assert.Equal("Error 51", Host.Text("labelPHYRegisterReadValue"));
            Type("textBoxDebugWrite1", "5");
            Type("textBoxDebugWrite2", "9");
            // After two clicks the read boxes show the 5 and 9 typed into the write boxes.
            Host.Click("ButtonDebug");
            Host.Click("ButtonDebug");
            Assert.Equal(new[] { "5", "9" }, new[] { Host.Text("textBoxDebugRead1"), Host.Text("textBoxDebugRead2") });
            // "x" in a debug box leads to a dialog ending with the parse error text, and "abc" as
            // a register value to the "not Numeric" message.
            Type("textBoxDebugWrite1", "x");
            Host.Click("ButtonDebug");
            Type("textBoxDAQValue1", "abc");
            Host.Click("buttonDAQFPGASetRegDec1");
            Assert.Contains("OCTHost: Register value not Numeric", Host.Dialogs);
            Assert.Contains(Host.Dialogs, d => d.EndsWith("Input string was not in a correct format."));
        }

        [Fact]
        public void Gen2FPGAProgramSwitchesToALoadedSlot()
        {
            // Reads word 16 of board 3's Gen 2 status, which the test compares with the chosen
            // slot.
            Func<uint> Program = () => OnBoard(3, A => { uint[] Status = null; uint n = 0; A.GetSystemStatusGen2(ref Status, ref n); return Status[16]; });
            // A 300-byte image is put into slot 1 so switching to it can succeed; slot 2 stays
            // empty.
            OnBoard(3, A => A.SendGen2FPGA(new ValvoVan.OCTGen2FPGAImageClass { Bytes = 300, DataArray = new byte[300] }, 1));
            Choose("comboBoxFPGARegistersSystemSelect", "Engine Gen 2");
            Host.Click("button9");
            Assert.Equal(64, Rows("listViewDAQFPGARegisters").Length);
            Assert.Equal("Erase FPGA (No Program)", Items("comboBoxFPGAConfigurationSwitch")[3]);
            // Entry 3 is the erase choice, and word 16 then reads 3.
            Choose("comboBoxFPGAConfigurationSwitch", 3);
            Host.Click("buttonFPGAConfigurationSwitch");
            Assert.Equal(3u, Program());
            Choose("comboBoxFPGAConfigurationSwitch", 1);
            Host.Click("buttonFPGAConfigurationSwitch");
            Assert.Equal(1u, Program());
            // an empty slot: the board refuses and keeps its program
            Choose("comboBoxFPGAConfigurationSwitch", 2);
            Host.Click("buttonFPGAConfigurationSwitch");
            // Switching to the empty slot 2 shows "Error 28" and leaves word 16 at 1.
            Assert.Equal("Error 28", Host.Text("labelCurrentFPGAConfiguration"));
            Assert.Equal(1u, Program());
        }

        /// <summary>
        /// Clicks Stop Test and waits for the step under way to end.
        /// </summary>
        void StopLifetimeTest(int StepMilliseconds = 1500)
        {
            // Clicks only while the button reads "Stop Test", so calling this with no test running
            // only waits.
            if (Host.Text("buttonEngineTest") == "Stop Test") Host.Click("buttonEngineTest");
            // The wait lets the step under way end: 1.5 s by default, 5 s after a reboot step.
            Thread.Sleep(StepMilliseconds);
        }

        [Fact]
        public void LifetimeTestRunsItsStepsOnTheGen2EngineAndLogsThem()
        {
            // on what the board holds in flash as shipped
            Choose("comboBoxSystemSettingsSystemSelect", "Engine Gen 2");
            // The folder dialog is answered with the test folder, so the "LT *.txt" logs are
            // written where Dispose removes them.
            AnswerWith(Dir);
            Host.Click("buttonSelectLifetimeLogDataPath");
            // The firmware file that the load-firmware step sends.
            AnswerWith(NewFile("lt.bin", Firmware(1000, "4.4.4")));
            Host.Click("buttonLifetimeTestLoadFirmware");
            Assert.StartsWith("lt.bin\n", Host.Text("labellifetimetestFirmware"));
            // Checks every listed step and option, so one cycle runs them all.
            Options("checkBoxLifetimeTestLogging", "checkBoxLifetimeTestLoadFirmware", "checkBoxLTScan", "checkBoxLTSourceOnOff", "checkBoxLTReadSN",
                "checkBoxLTSetClockDelay", "checkBoxReadVoltages", "checkBoxLTReadScanSettings", "checkBoxLTWriteScanSettings", "checkBoxLTReadModuleSettings",
                "checkBoxLTWriteModuleSettings", "checkBoxLTSwitchConfigurations", "checkBoxLTDebugData", "checkBoxLifetimeTestSpeedTestVoltages",
                "checkBoxLifetimeTestSpeedTestErrorString", "checkBoxLifetimeTestSpeedTestScanSettings", "checkBoxLifetimeTestSpeedTestDACDownload",
                "checkBoxLifetimeTestSpeedTestReadBackDAC", "checkBoxLifetimeTestSpeedTestStatus", "checkBoxLifetimeTestSpeedTestTECStatus");
            try
            {
                // The button text changes to "Stop Test" while the test runs.
                Host.Click("buttonEngineTest");
                Assert.Equal("Stop Test", Host.Text("buttonEngineTest"));
                // two complete cycles, each a line in the log file and in the event box
                Host.WaitFor(() => Directory.GetFiles(Dir, "LT *.txt").SelectMany(File.ReadAllLines).Any(l => l.Contains("\t2\t")) &&
                    Host.Text("textBoxLifetimeTestEvents").Split('\n').Any(l => l.StartsWith("2    ")), "two cycles");
            }
            finally
            {
                // The test is stopped even if the wait timed out, so it does not run on into later
                // tests.
                StopLifetimeTest();
            }
            string Events = Host.Text("textBoxLifetimeTestEvents");
            Assert.Contains("Serial Number    SN43-1003", Events);
            Assert.Contains("Configurations   3", Events);
            Assert.Contains("Start Test", Host.Text("buttonEngineTest"));
            // Exactly one log file must exist in the folder.
            string Log = File.ReadAllText(Directory.GetFiles(Dir, "LT *.txt").Single());
            // The first line with cycle number 1 must name each step, each preceded by four
            // spaces.
            string Cycle = Log.Split('\n').First(l => l.Contains("\t1\t"));
            foreach (string Step in new[] { "Start", "Source On", "Source Off", "SN: SN43-1003", "Set Clock Delay", "Get Clock Delay", "TEC ", "Read SS",
                "Write SS", "Read MS", "Write MS TEC = ", "Voltages", "Error String", "Scan Settings", "DAC Download", "Get Status", "Switch Config",
                "Stop", "Get TEC Status", "Fl Err 0" })
                Assert.Contains("    " + Step, Cycle);
            // The cycle line's third tab-separated field must also appear in the event box.
            Assert.Contains(Cycle.Split('\t')[2].Trim(), Events);
            // No step in the whole log may report "Error" followed by a digit.
            Assert.DoesNotMatch(@"Error \d", Log);
        }

        [Fact]
        public void LifetimeTestRebootsAndSwitchesDevicesAndStopsOnAFailedStep()
        {
            // Clears every option before the first start.
            Options();
            // not an engine: the test does not start
            Choose("comboBoxFPGARegistersSystemSelect", "DAQ");
            Host.Click("button9");
            Host.Click("buttonEngineTest");
            Assert.Equal("Start Test", Host.Text("buttonEngineTest"));
            Assert.Equal("", Host.Text("textBoxLifetimeTestEvents"));
            try
            {
                // From here on the tests run on the Gen 2 engine.
                Choose("comboBoxSystemSettingsSystemSelect", "Engine Gen 2");
                // at random with no step chosen: Stop ends the drawing and the test's thread idles
                Options("checkBoxLTRandomize");
                Host.Click("buttonEngineTest");
                StopLifetimeTest();
                var TestThread = Host.Get<Thread>("LifetimeTestThread");
                // Waits until the test's thread is in WaitSleepJoin, without asserting beyond
                // that.
                Host.WaitFor(() => (TestThread.ThreadState & ThreadState.WaitSleepJoin) != 0, "the lifetime test's thread to idle");

                // at random, one step a cycle and a line each seventh
                Options("checkBoxLTRandomize", "checkBoxLTReadSN");
                Host.Click("buttonEngineTest");
                // The "0" prefix makes an empty label parse as 0: "" becomes 0, and "14" reads as
                // "014", which is 14.
                Host.WaitFor(() => int.Parse("0" + Host.Text("labelCyclesEngineTest")) >= 14, "fourteen cycles");
                StopLifetimeTest();
                // Seven serial readings in a row must appear on one line of the event box.
                Assert.Contains(string.Concat(Enumerable.Repeat("    SN: SN43-1003  ", 7)), Host.Text("textBoxLifetimeTestEvents"));

                // in order: reboot, then the next device
                Options("checkBoxLTReboot", "checkBoxLTSwitchDevices");
                Host.Click("buttonEngineTest");
                // stopped while it waits on the next device, before the next reboot
                WaitText("labellifetimetest", "Device 1 of ");
                // The longer wait covers the reboot step.
                StopLifetimeTest(5000);
                string Events = Host.Text("textBoxLifetimeTestEvents");
                Assert.Contains("    Reboot", Events);
                Assert.Contains("Device Reconnected    Device 1 of ", Events);
                // After the reboot, status word 0 of board 3 must lie between 0 and 30000.
                Assert.InRange(OnBoard(3, A => { uint[] Status = null; uint n = 0; A.GetSystemStatus(ref Status, ref n); return Status[0]; }), 0u, 30000u);

                // a step the board refuses stops the test: module settings of a Gen 1 engine
                Options("checkBoxLTReadModuleSettings");
                // Read module settings on the Gen 1 engine is refused with error 55, and the test
                // stops by itself.
                Choose("comboBoxSystemSettingsSystemSelect", "Light Source");
                Host.Click("buttonEngineTest");
                Host.WaitFor(() => Host.Text("buttonEngineTest") == "Start Test", "the test to stop");
                Assert.Contains("Read MS    Error 55  in Read Module Settings  System does not support this command    Test Stopped",
                    Host.Text("textBoxLifetimeTestEvents"));
            }
            finally
            {
                // The test is always stopped, whichever part of this test ran last.
                StopLifetimeTest();
            }
        }

        [Fact]
        public void ManufacturingCheckPassesAndSavesItsReportUnderTheNewSerial()
        {
            try
            {
                // with another board current, the check and the save act on the Gen 1 engine
                Choose("comboBoxSystemSettingsSystemSelect", "Engine Gen 2");
                // The check reports on board 0: its firmware "1.0.0" and serial SN40-1000 appear
                // in the report.
                Host.Click("buttonMFGCheck");
                Assert.Equal("Pass", Host.Text("labelMFGBoardCheck"));
                string Report = Host.Text("textBoxMFGReport");
                Assert.Contains("Firmware\t1.0.0", Report);
                Assert.Contains("Serial Number\tSN40-1000", Report);
                // Each voltage line is its name, its value and Pass, separated by tabs.
                Assert.Contains("3.3V Ref  \t3.30\tPass", Report);
                Assert.Contains("185V      \t190.00\tPass", Report);
                // The folder dialog is answered with the test folder, which then shows in the
                // folder box.
                AnswerWith(Dir);
                Host.Click("buttonMFGFolderSelect");
                Assert.Equal(Dir, Host.Text("textBoxMFGReportFolder"));
                Choose("comboBoxSystemSettingsSystemSelect", "Engine Gen 2");
                // With Gen 2 chosen, the new serial still goes to board 0, while board 3 keeps
                // SN43-1003.
                Type("textBoxSerialNumber2", "MFG-0042");
                Host.Click("buttonSetSerialNumber2");
                Assert.Equal("MFG-0042", OnBoard(0, A => { string s = ""; A.GetSerialNum(ref s); return s; }));
                Assert.Equal("SN43-1003", OnBoard(3, A => { string s = ""; A.GetSerialNum(ref s); return s; }));
                // The report is saved as "P <serial>-*.csv" in the chosen folder, and its name
                // shows in the label. The CSV separates fields with commas where the on-screen
                // report uses tabs.
                string FileName = Directory.GetFiles(Dir, "P MFG-0042-*.csv").Single();
                Assert.Equal(FileName, Host.Text("labelMFGReportFilename"));
                Assert.Contains("Serial Number,MFG-0042" + Environment.NewLine, File.ReadAllText(FileName));
                Assert.Contains("+5V       ,5.15,Pass" + Environment.NewLine, File.ReadAllText(FileName));
            }
            finally
            {
                // Board 0's serial is always set back to SN40-1000.
                OnBoard(0, A => A.SetSerialNum("SN40-1000"));
            }
        }

        [Fact]
        public void ManufacturingReportToAMissingFolderIsTold()
        {
            // The folder named in the box does not exist, so saving the report after setting the
            // serial fails.
            Type("textBoxMFGReportFolder", Path.Combine(Dir, "missing"));
            Type("textBoxSerialNumber2", "SN40-1000");
            Host.Click("buttonSetSerialNumber2");
            // The failure message has an empty title and names the path the host tried, starting
            // with "P SN40-1000-".
            Assert.Contains(Host.Dialogs, d => d.StartsWith(": Error writing to file: " + Path.Combine(Dir, "missing", "P SN40-1000-")));
        }
    }
}
