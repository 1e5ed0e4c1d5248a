/*
 * These xUnit tests drive the host form the way a user does, through the shared HostFixture, which
 * runs work on the form's thread. Each test picks a board with Choose, clicks buttons and answers
 * file dialogs through ClickWithFile. It then reads what the board holds with OnBoard and a
 * separate AOCTClass instance, and checks that against the list views, grids, saved files and
 * message-box texts. The fixture outlives each test, so the constructor resets its dialog answer
 * and captured dialogs and gives every test its own temporary folder. Choose must come before
 * clicks that act on a particular board.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static OCT.Tests.BoardStandIn;
using AOCTClass = ValvoVan.ValvoVan;

namespace OCT.Tests
{
    /// <summary>
    /// Jobs of the host's table and settings tabs (DAC tables and their flags, scan, Gen 2 module
    /// and DAQ settings, the DAQ FPGA configuration table, DAC registers) in engineering mode:
    /// the board is chosen as a user does, on the System Settings tab; files go through the
    /// host's file dialogs; what the board then holds is read through a library of its own
    /// (device 0 engine, 2 DAQ, 3 engine Gen 2).
    /// </summary>
    [Collection("Boards")]
    public class HostJobsTablesTests : IClassFixture<HostFixture>, IDisposable
    {
        /// <summary>
        /// One fixture instance serves every test in the class, and the "Boards" collection keeps
        /// these tests from running in parallel with others in it. Form state therefore carries
        /// over from one test to the next.
        /// </summary>
        readonly HostFixture Host;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own folder; the
        /// "N" format gives 32 hex digits without hyphens.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "oct-tables-" + Guid.NewGuid().ToString("N"));

        public HostJobsTablesTests(HostFixture Host)
        {
            this.Host = Host;
            Directory.CreateDirectory(Dir);
            // An earlier test may already have entered engineering mode on the shared form, so it
            // is entered only when it is off.
            if (Host.OnGui(f => !f.EngineeringMode)) Host.EnterEngineeringMode();
            // By default message boxes get OK and any other dialog gets Cancel, so a file dialog
            // opened without ClickWithFile is cancelled.
            Host.Answer = (Dialog, Text) => HostFixture.IsMessageBox(Dialog) ? DialogResult.OK : DialogResult.Cancel;
            // Dialogs is read under the same lock in Messages; clearing it here leaves only this
            // test's dialogs.
            lock (Host.Dialogs) Host.Dialogs.Clear();
        }

        public void Dispose()
        {
            // The delete is recursive, so it also removes the files the host saved into the
            // folder.
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Chooses the board on the System Settings tab ("Light Source", "DAQ", "Engine Gen 2").
        /// </summary>
        void Choose(string System)
        {
            Host.OnGui(f =>
            {
                var Select = Host.Get<ComboBox>("comboBoxSystemSettingsSystemSelect");
                // The board selector's tab is brought forward first, as a user would have to do.
                Host.ShowTabOf(Select);
                // Setting SelectedItem to the item already selected raises no change event.
                // Clearing the selection first makes the host's handler run even when that board
                // was chosen before.
                Select.SelectedIndex = -1;
                Select.SelectedItem = System;
            });
        }

        /// <summary>
        /// Clicks a button that opens a file dialog, which the user answers with this file.
        /// </summary>
        void ClickWithFile(string Button, string FileName)
        {
            // This answer stays in place for later dialogs until the next ClickWithFile or the
            // next test's constructor. Message boxes raised while the file is handled still get
            // OK.
            Host.Answer = (Dialog, Text) =>
            {
                if (HostFixture.IsMessageBox(Dialog)) return DialogResult.OK;
                // The dialog passed in holds its FileDialog in a private "owner" field. The file
                // name box and the open/save button are private FileDialog fields looked up by
                // name. If one of those names is not found, GetField returns null and the next
                // call throws.
                object Owner = Dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dialog);
                FieldInfo Box = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance);
                ((ComboBox)Box.GetValue(Owner)).Text = FileName;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Owner)).PerformClick();
                // The file name is typed and open/save clicked before OK is returned, so the
                // dialog closes as if the user had accepted that file.
                return DialogResult.OK;
            };
            // The answer must be set before the click, because the dialog opens while the click
            // runs.
            Host.Click(Button);
        }

        /// <summary>
        /// Each item's subitem texts are joined with commas. An item "0" with subitems "100" and
        /// "1" gives "0,100,1".
        /// </summary>
        string[] Rows(string ListView)
        {
            return Host.OnGui(f => Host.Get<ListView>(ListView).Items.Cast<ListViewItem>()
                .Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
        }

        /// <summary>
        /// "name=value" of each row of a settings grid
        /// </summary>
        string[] Grid(string Name)
        {
            // A null cell value is concatenated as an empty string, so an empty value cell reads
            // as "name=".
            return Host.OnGui(f => Host.Get<DataGridView>(Name).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray());
        }

        /// <summary>
        /// Types a value into a settings grid's value cell as a user does.
        /// </summary>
        void Edit(string GridName, int Row, string Text)
        {
            Host.OnGui(f =>
            {
                var Grid = Host.Get<DataGridView>(GridName);
                Host.ShowTabOf(Grid);
                // The value column is index 1. BeginEdit(true) selects the existing text, and it
                // returns false when the cell is read-only, which fails the test with the grid's
                // name.
                Grid.CurrentCell = Grid.Rows[Row].Cells[1];
                Assert.True(Grid.BeginEdit(true), GridName + " cannot be edited");
                Grid.EditingControl.Text = Text;
                // EndEdit commits through the grid's own validation, so a refused value leaves the
                // cell as it was, which the last test relies on.
                Grid.EndEdit();
            });
        }

        void Type(string TextBox, string Text)
        {
            Host.OnGui(f => Host.Get<TextBox>(TextBox).Text = Text);
        }

        /// <summary>
        /// Texts of the host's message boxes so far
        /// </summary>
        string[] Messages()
        {
            // Only the host's own message boxes are kept; the "OCTHost: " prefix is 9 characters
            // and is cut off.
            lock (Host.Dialogs) return Host.Dialogs.Where(d => d.StartsWith("OCTHost: ")).Select(d => d.Substring(9)).ToArray();
        }

        /// <summary>
        /// The lines are written into this test's folder, and the full path is returned for
        /// ClickWithFile.
        /// </summary>
        string Write(string Name, params string[] Lines)
        {
            string FileName = Path.Combine(Dir, Name);
            File.WriteAllLines(FileName, Lines);
            return FileName;
        }

        /// <summary>
        /// Gen1File holds six "name,value" header rows, then the column header "Filter,Source",
        /// then three points. 65535 is the largest ushort value.
        /// </summary>
        static readonly string[] Gen1File = { "Data Points,3", "Clock Divisor,2", "Sweep Trigger Time,5", "Sweep Trigger Duration,6",
            "Timer 2 Time,7", "Timer 2 Duration,8", "Filter,Source", "100,1", "200,2", "65535,3" };

        [Fact]
        public void Gen1DACTableFromAFileGoesToTheEngine()
        {
            Choose("Light Source");
            ClickWithFile("ButtonLoadDAC", Write("gen1.csv", Gen1File));
            // The file list shows each point with its index 0 to 2 in front of filter and source.
            Assert.Equal(new[] { "0,100,1", "1,200,2", "2,65535,3" }, Rows("ListViewDACFile"));
            Host.Click("ButtonSendDAC");
            Assert.StartsWith("Sent 3 points in ", Host.Text("labelDACSpeed1"));
            // Device 0 is the engine. RequestDAC fills the table by ref, and 0 is its success
            // result.
            var Held = OnBoard(0, A => { var T = new AOCTClass.DACTableClass(); Assert.Equal(0u, A.RequestDAC(ref T)); return T; });
            // The header rows land in order: Data Points in Points, Clock Divisor in Speed, Sweep
            // Trigger Time and Duration in Timer1, then Timer 2.
            Assert.Equal(new[] { 3, 2, 5, 6, 7, 8 }, new[] { Held.Points, Held.Speed, Held.Timer1Time, Held.Timer1Duration, Held.Timer2Time, Held.Timer2Duration });
            Assert.Equal(new ushort[] { 100, 200, 65535 }, Held.FilterDAC);
            // The file's Source column is held as LaserDAC.
            Assert.Equal(new ushort[] { 1, 2, 3 }, Held.LaserDAC);
            Assert.Empty(Messages());
        }

        [Fact]
        public void Gen1DACTableFromTheEngineIsShownSavedAndCompared()
        {
            // The table is put on the engine directly, without the host, so the request below has
            // a known table to show.
            var Table = new AOCTClass.DACTableClass { Points = 2, Speed = 4, Timer1Time = 1, Timer1Duration = 2, Timer2Time = 3, Timer2Duration = 4,
                FilterDAC = new ushort[] { 10, 20 }, LaserDAC = new ushort[] { 30, 40 } };
            Assert.Equal(0u, OnBoard(0, A => A.SendDAC(Table)));
            Choose("Light Source");
            Host.Click("ButtonRequestDAC");
            Assert.Equal(new[] { "0,10,30", "1,20,40" }, Rows("ListViewDACUnit"));
            string Saved = Path.Combine(Dir, "unit.csv");
            ClickWithFile("ButtonSaveDAC", Saved);
            // The saved file has the same layout as Gen1File, with the unit's laser values in the
            // Source column.
            Assert.Equal(new[] { "Data Points,2", "Clock Divisor,4", "Sweep Trigger Time,1", "Sweep Trigger Duration,2", "Timer 2 Time,3",
                "Timer 2 Duration,4", "Filter,Source", "10,30", "20,40" }, File.ReadAllLines(Saved));
            ClickWithFile("ButtonLoadDAC", Saved);
            // Loading a file while a unit table is shown compares the two tables, and the result
            // is reported in label2.
            Assert.Equal("Compared 2 points. Gen 1 DAC tables are identical", Host.Text("label2"));
            Assert.Empty(Messages());
        }

        [Fact]
        public void Gen2DACTableIsToldApartByItsColumnsAndGoesToAndFromTheGen2Engine()
        {
            // This file differs from Gen1File by its "Fast Or Slow" row and six columns. A value
            // of 1 is shown as slow mode.
            string[] Gen2File = { "Data Points,2", "Clock Divisor,4", "Fast Or Slow,1", "Filter,Pullin,SOA,Pump,Trigger,Blanking", "1,3,5,7,0,1", "2,4,6,8,1,0" };
            Choose("Engine Gen 2");
            ClickWithFile("ButtonLoadDAC", Write("gen2.csv", Gen2File));
            Assert.Equal(new[] { "0,1,3,5,7,0,1", "1,2,4,6,8,1,0" }, Rows("ListViewDACFile"));
            Assert.Contains("Slow Mode", Host.Text("LabelFileCol2"));
            Host.Click("ButtonSendDAC");
            // The Gen 2 send message says "Sent 2 in" rather than "Sent 2 points in".
            Assert.StartsWith("Sent 2 in ", Host.Text("labelDACSpeed1"));
            var Held = OnBoard(3, A => { var T = new AOCTClass.OCTGen2DACTableClass(); Assert.Equal(0u, A.RequestGen2DAC(ref T)); return T; });
            // Pump is the fourth data column, holding 7 and 8 in the file.
            Assert.Equal(new ushort[] { 7, 8 }, Held.Pump);
            Host.Click("ButtonRequestDAC");
            Assert.Equal(Rows("ListViewDACFile"), Rows("ListViewDACUnit"));
            // The Gen 2 compare text breaks its line with \r\n, where the Gen 1 text uses a full
            // stop and a space.
            Assert.Equal("Compared 2 points.\r\nGen 2 DAC tables are identical", Host.Text("label2"));
            string Saved = Path.Combine(Dir, "unit.csv");
            ClickWithFile("ButtonSaveDAC", Saved);
            // The save is a full round trip: every line of the loaded file comes back unchanged.
            Assert.Equal(Gen2File, File.ReadAllLines(Saved));
            Assert.Empty(Messages());
        }

        [Fact]
        public void SaveToFlashAndHighVoltageFlagsReachTheEngines()
        {
            // Each getter's ref starts at the opposite of the first value checked, so a getter
            // that left the ref untouched would fail that check.
            Func<AOCTClass, bool> SaveFlag = A => { bool Save = true; Assert.Equal(0u, A.GetSaveDACTableToFlash(ref Save)); return Save; };
            Func<AOCTClass, bool> HVFlag = A => { bool On = false; Assert.Equal(0u, A.GetHighVoltageOnDuringDACDownload(ref On)); return On; };
            Choose("Light Source");
            Host.Click("buttonDoNotSaveDACToFlash");
            Assert.Equal("DAC Table will\nnot be saved to flash", Host.Text("labelSaveDACToFlashStatus"));
            Assert.False(OnBoard(0, SaveFlag));
            Host.Click("buttonSaveDACToFlash");
            Assert.Equal("DAC Table will\nbe saved to flash", Host.Text("labelSaveDACToFlashStatus"));
            Assert.True(OnBoard(0, SaveFlag));
            // The high-voltage flag is set on device 3, the Gen 2 engine, so that board is chosen
            // first.
            Choose("Engine Gen 2");
            Host.Click("buttonHighVoltageOnDuringDACDownload");
            Assert.Equal("HV will stay on\nduring DAC download", Host.Text("labelHVOnDuringDACDownload"));
            Assert.True(OnBoard(3, HVFlag));
            Host.Click("buttonHighVoltageOffDuringDACDownload");
            Assert.Equal("HV will turn off\nduring DAC download", Host.Text("labelHVOnDuringDACDownload"));
            Assert.False(OnBoard(3, HVFlag));
        }

        [Fact]
        public void ScanSettingsAreLoadedEditedSentRequestedAndSaved()
        {
            // This instance is used only to write and read settings files, not to reach a board.
            var AOCT = new AOCTClass();
            string Loaded = Path.Combine(Dir, "scan.oss"), Saved = Path.Combine(Dir, "saved.oss");
            // The initial scan settings give "Sweep Rate (kHz)" a value of 100, which the grid
            // check below expects.
            Assert.Equal(0u, AOCT.WriteScanSettingsToFile(Loaded, AOCT.CreateInitialScanSettings()));
            Choose("Light Source");
            ClickWithFile("ButtonLoadScanParams", Loaded);
            Assert.Equal("Sweep Rate (kHz)=100", Grid("dGScanSettingsFloat")[0]);
            Edit("dGScanSettingsFloat", 0, "50.5");
            // Row 1 of the integer grid is Clock Divisor.
            Edit("dGScanSettingsInt", 1, "3");
            Host.Click("ButtonSendScanParams");
            var Held = OnBoard(0, A => { var S = new AOCTClass.AllScanSettingsClass(); Assert.Equal(0u, A.GetScanSettings(ref S)); return S; });
            Assert.Equal(50.5f, Held.FloatScanSettings[0].val);
            Assert.Equal(3, Held.IntScanSettings[1].val);
            // The grid is changed to 70 without sending, so the request must overwrite it with the
            // board's 50.5.
            Edit("dGScanSettingsFloat", 0, "70");
            Host.Click("buttonRequestScanParams");
            Assert.Equal("Sweep Rate (kHz)=50.5", Grid("dGScanSettingsFloat")[0]);
            Assert.Equal("Clock Divisor=3", Grid("dGScanSettingsInt")[1]);
            // "button2" saves the scan settings; the file is then read back with the library, not
            // the host.
            ClickWithFile("button2", Saved);
            var Read = new AOCTClass.AllScanSettingsClass();
            Assert.Equal(0u, AOCT.ReadScanSettingsFromFile(Saved, ref Read));
            Assert.Equal(50.5f, Read.FloatScanSettings[0].val);
            Assert.Empty(Messages());
        }

        [Fact]
        public void Gen2ModuleSettingsAreLoadedEditedSentRequestedAndSaved()
        {
            var AOCT = new AOCTClass();
            string Loaded = Path.Combine(Dir, "module.ms"), Saved = Path.Combine(Dir, "saved.ms");
            Assert.Equal(0u, AOCT.WriteModuleSettingsToFile(Loaded, AOCT.CreateInitialModuleSettings()));
            Choose("Engine Gen 2");
            ClickWithFile("ButtonLoadModuleSettingsFromDisk", Loaded);
            Assert.Equal("Pullin Current (mA)=100", Grid("dGModuleSettingsFloat")[0]);
            // The same pattern as the scan settings test, on the Gen 2 engine's module settings.
            Edit("dGModuleSettingsFloat", 0, "120");
            Host.Click("ButtonSendModuleSettings");
            var Held = OnBoard(3, A => { var S = new AOCTClass.ModuleSettingsClass(); Assert.Equal(0u, A.GetModuleSettings(ref S)); return S; });
            Assert.Equal(120f, Held.ModuleSettingsFloat[0].val);
            // Changed to 90 without sending; the request must bring back the 120 held on the
            // board.
            Edit("dGModuleSettingsFloat", 0, "90");
            Host.Click("ButtonRequestModuleSettings");
            Assert.Equal("Pullin Current (mA)=120", Grid("dGModuleSettingsFloat")[0]);
            ClickWithFile("ButtonSaveModuleSettingsToDisk", Saved);
            var Read = new AOCTClass.ModuleSettingsClass();
            Assert.Equal(0u, AOCT.ReadModuleSettingsFromFile(Saved, ref Read));
            Assert.Equal(120f, Read.ModuleSettingsFloat[0].val);
            Assert.Empty(Messages());
        }

        [Fact]
        public void DAQSettingsAreLoadedEditedSentRequestedAndSaved()
        {
            var AOCT = new AOCTClass();
            string Loaded = Path.Combine(Dir, "daq.ofs"), Saved = Path.Combine(Dir, "saved.ofs");
            Assert.Equal(0u, AOCT.WriteDAQSettingsToFile(Loaded, AOCT.CreateInitialDAQSettings()));
            Choose("DAQ");
            ClickWithFile("buttonLoadDAQSettings", Loaded);
            Assert.Equal("Samples per A-Line=1024", Grid("dgDAQIntSettings")[0]);
            // The same pattern again on device 2, the DAQ; 999 below is never sent.
            Edit("dgDAQIntSettings", 0, "2048");
            Host.Click("buttonSendDAQSettings");
            var Held = OnBoard(2, A => { var S = new AOCTClass.DAQSettingsClass(); Assert.Equal(0u, A.GetDAQSettings(ref S)); return S; });
            Assert.Equal(2048, Held.IntScanSettings[0].val);
            Edit("dgDAQIntSettings", 0, "999");
            Host.Click("buttonRequestDAQSettings");
            Assert.Equal("Samples per A-Line=2048", Grid("dgDAQIntSettings")[0]);
            ClickWithFile("buttonSaveDAQSettings", Saved);
            var Read = new AOCTClass.DAQSettingsClass();
            Assert.Equal(0u, AOCT.ReadDAQSettingsFromFile(Saved, ref Read));
            Assert.Equal(2048, Read.IntScanSettings[0].val);
            Assert.Empty(Messages());
        }

        [Fact]
        public void DAQFPGAConfigTableIsLoadedSentRequestedAndSaved()
        {
            Choose("DAQ");
            // Each row is "register,data", and data may be hex with 0x or decimal. The list shows
            // index, register, data in decimal and data in hex: 0x10 is 16 and 300 is 0x12C.
            ClickWithFile("buttonLoadFPGAConfigFromFile", Write("config.csv", "1,0x10", "2,300"));
            Assert.Equal(new[] { "0,1,16,0x10", "1,2,300,0x12C" }, Rows("listViewFPGAConfigFromFile"));
            Assert.Equal("Registers: 2", Host.Text("labelFPGAConfigDataPoints1"));
            Host.Click("buttonSendFPGAConfigttoDAC");
            var Held = OnBoard(2, A => { var T = new AOCTClass.FPGAConfigTableClass(); Assert.Equal(0u, A.RequestFPGAConfig(ref T)); return T; });
            Assert.Equal(new uint[] { 1, 2 }, Held.Register);
            Assert.Equal(new uint[] { 16, 300 }, Held.Data);
            Host.Click("buttonRequestFPGAConfigFromDAQ");
            Assert.Equal(Rows("listViewFPGAConfigFromFile"), Rows("listViewFPGAConfigFromDAQ"));
            Assert.Equal("Registers: 2", Host.Text("labelFPGAConfigDataPoints2"));
            string Saved = Path.Combine(Dir, "saved.csv");
            ClickWithFile("buttonSaveFPGAConfigToFile", Saved);
            // The save writes decimal data with no header, whichever form the loaded file used.
            Assert.Equal(new[] { "1,16", "2,300" }, File.ReadAllLines(Saved));
            Assert.Empty(Messages());
        }

        [Fact]
        public void Gen2DACChipRegistersAreSetBitwiseAndRead()
        {
            Choose("Engine Gen 2");
            Type("textBoxGen2DACRegisterNumber", "5");
            Type("textBoxGen2DACRegisterValue", "1F");
            // With the hex box checked, the value "1F" is taken as 31 and "2A" as 42.
            Host.OnGui(f => Host.Get<CheckBox>("checkBoxGen2DACRegisterHex").Checked = true);
            Host.Click("buttonOCTGen2SetFilterDACRegister");
            Type("textBoxGen2DACRegisterValue", "2A");
            Host.Click("buttonOCTGen2SetLaserDACRegister");
            Host.Click("buttonDAC2On");       // 2s Comp: bit 3 of register 1 of both DACs
            Type("textBoxSerDACData", "1A3F");
            Host.Click("buttonSerDACDataSet"); // registers 0x14 (low byte) and 0x15
            Host.Click("buttonOCTGen2ReadDACRegister");
            string[] Registers = Rows("listViewG2DACRegisters");
            // With 32 registers per chip, 64 rows are filter registers 0 to 31, then laser
            // registers 0 to 31, so row 33 is laser register 1. Each row is row, register in hex,
            // value in lower-case hex. 8 is bit 3, and 1A3F splits into 3f in register 0x14 and 1a
            // in 0x15 on both DACs.
            Assert.Equal(64, Registers.Length);
            Assert.Equal(new[] { "1,1,8", "5,5,1f", "20,14,3f", "21,15,1a", "33,1,8", "37,5,2a", "52,14,3f", "53,15,1a" },
                new[] { 1, 5, 20, 21, 33, 37, 52, 53 }.Select(i => Registers[i]));
            Host.Click("buttonDAC2Off");
            // Turning two's complement off clears register 1 on both DACs. F and L start at 1 so
            // an untouched ref would fail.
            Assert.Equal(new uint[] { 0, 0 }, OnBoard(3, A => { uint F = 1, L = 1; Assert.Equal(0u, A.ReadEngineDACRegister(1, ref F, ref L)); return new[] { F, L }; }));
            Assert.Empty(Messages());
        }

        [Fact]
        public void DACRegisterSetupTableIsLoadedSentReadSavedAndErased()
        {
            Choose("Engine Gen 2");
            ClickWithFile("buttonOCTGen2LoadDACRegisterFile", Write("setup.csv", "Which DAC,Register,Value", "0,4,0x80", "1,26,0x31"));
            // The list shows registers in decimal and values in hex without the 0x prefix.
            Assert.Equal(new[] { "0,4,80", "1,26,31" }, Rows("listViewG2DACSetup"));
            Host.Click("buttonOCTGen2SendDACRegisterFileToSystem");
            // Clear empties only the list. Reading the board back then shows that the send stored
            // the table on the board.
            Host.Click("buttonOCTGen2DACRegisterSetupClear");
            Assert.Empty(Rows("listViewG2DACSetup"));
            Host.Click("buttonOCTGen2ReadDACRegisterFileFromSystem");
            Assert.Equal(new[] { "0,4,80", "1,26,31" }, Rows("listViewG2DACSetup"));
            string Saved = Path.Combine(Dir, "saved.csv");
            ClickWithFile("buttonOCTGen2SaveDACRegisterFile", Saved);
            // The saved file repeats the loaded one, header and 0x values included.
            Assert.Equal(new[] { "Which DAC,Register,Value", "0,4,0x80", "1,26,0x31" }, File.ReadAllLines(Saved));
            Host.Click("buttonOCTGen2DACRegisterFileEraseFromSystem");
            Assert.Empty(Rows("listViewG2DACSetup"));
            // After the erase the board's table holds no entries.
            Assert.Equal(0, OnBoard(3, A => { var T = new AOCTClass.DACRegisterSetupTableClass(); Assert.Equal(0u, A.GetDACRegisterSetupTable(ref T)); return T.TableSize; }));
            Assert.Empty(Messages());
        }

        [Fact]
        public void FilesOfTheWrongKindAreRefusedAndLeaveTheTablesAsTheyWere()
        {
            var AOCT = new AOCTClass();
            string Settings = Path.Combine(Dir, "scan.oss"), DACTable = Write("gen1.csv", Gen1File);
            Assert.Equal(0u, AOCT.WriteScanSettingsToFile(Settings, AOCT.CreateInitialScanSettings()));
            // A valid DAC table and valid scan settings are loaded first, so the refused loads
            // below have something to leave alone.
            ClickWithFile("ButtonLoadDAC", DACTable);
            ClickWithFile("ButtonLoadScanParams", Settings);
            string[] DACRows = Rows("ListViewDACFile"), ScanRows = Grid("dGScanSettingsFloat");
            // A scan settings file is given to the DAC loader, then the DAC table file is given to
            // four settings loaders. This yields the five messages below, in order.
            ClickWithFile("ButtonLoadDAC", Settings);
            foreach (string Button in new[] { "ButtonLoadScanParams", "ButtonLoadModuleSettingsFromDisk", "buttonLoadDAQSettings", "buttonLoadFPGAConfigFromFile" })
                ClickWithFile(Button, DACTable);
            Assert.Equal(new[] { "Error opening " + Settings + Environment.NewLine + "File may be open in another program",
                "Error reading scan settings from " + DACTable, "Error reading module settings from " + DACTable,
                "Error reading DAQ settings from " + DACTable, "Error reading fpga data file (1027)" }, Messages());
            Assert.Equal(DACRows, Rows("ListViewDACFile"));
            Assert.Equal(ScanRows, Grid("dGScanSettingsFloat"));
            // This loader is checked by the last row it lists rather than by a message.
            ClickWithFile("buttonOCTGen2LoadDACRegisterFile", DACTable);
            Assert.Equal("1010,,", Rows("listViewG2DACSetup").Last());
        }

        [Fact]
        public void TypedMistakesAndValuesOutOfRangeAreRefused()
        {
            Choose("Engine Gen 2");
            Host.OnGui(f => Host.Get<CheckBox>("checkBoxGen2DACRegisterHex").Checked = true);
            Type("textBoxGen2DACRegisterNumber", "7");
            Type("textBoxGen2DACRegisterValue", "XY");
            Host.Click("buttonOCTGen2SetFilterDACRegister");
            // The value still reads "XY", yet the message names the register number, so that check
            // comes first for this button.
            Type("textBoxGen2DACRegisterNumber", "r7");
            Host.Click("buttonOCTGen2SetLaserDACRegister");
            Type("textBoxSerDACData", "zz");
            Host.Click("buttonSerDACDataSet");
            // This click is the only one of the four that reaches the board; the first three are
            // refused before sending.
            Type("textBoxGen2DACRegisterNumber", "40"); // past the chip's 32 registers: the board refuses it
            Type("textBoxGen2DACRegisterValue", "1F");
            Host.Click("buttonOCTGen2SetFilterDACRegister");
            Assert.Equal(new[] { "Register value not Hex", "Register Number not Numeric", "DAC Value not Numeric", "Register not found (50)" }, Messages());
            // Register 7 reads 0 on both DACs, so none of the refused clicks wrote to it; F and L
            // start at 1 so the read must set them.
            Assert.Equal(new uint[] { 0, 0 }, OnBoard(3, A => { uint F = 1, L = 1; Assert.Equal(0u, A.ReadEngineDACRegister(7, ref F, ref L)); return new[] { F, L }; }));
            // the float grid takes no text that is not a number
            var AOCT = new AOCTClass();
            string Loaded = Path.Combine(Dir, "scan.oss");
            Assert.Equal(0u, AOCT.WriteScanSettingsToFile(Loaded, AOCT.CreateInitialScanSettings()));
            ClickWithFile("ButtonLoadScanParams", Loaded);
            Edit("dGScanSettingsFloat", 1, "abc");
            Assert.Equal("Filter Drive Start (V)=0.5", Grid("dGScanSettingsFloat")[1]);
            // nor an integer out of range
            string Divisor = Grid("dGScanSettingsInt")[1];
            // 99999999999 is larger than 2,147,483,647, the largest 32-bit signed integer.
            Edit("dGScanSettingsInt", 1, "99999999999");
            Assert.Equal(Divisor, Grid("dGScanSettingsInt")[1]);
            // Messages still holds the four refusals from above, so the grid edits are checked
            // through the fixture's error list instead.
            Assert.Empty(Host.Errors);
        }
    }
}
