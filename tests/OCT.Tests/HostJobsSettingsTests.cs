/*
 * Runs the OCT host's engineering-mode jobs the way a user would, through HostFixture, and then
 * reads the boards back over a second ValvoVan link to check what each job changed.
 * EngineeringHost starts the host on the App.config boards, enters engineering mode and starts the
 * tests' own link. Gen1Host first swaps the library's network devices setting for a list without
 * the Gen 2 board. Both test classes get their fixture through HostJobs, and each test makes a
 * temporary folder and clears the recorded dialogs. Because both classes are in the "Boards"
 * collection, they share one BoardStandIn, so many tests put back at the end what they changed on
 * a board.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ValvoVan;
using Xunit;

namespace OCT.Tests
{
    /// <summary>
    /// The host in engineering mode on the boards of the stand-in, and the tests' own link to the
    /// boards to see what they hold (devices 0..3: engine 40, Cameralink ADC 41, DAQ 42, engine
    /// Gen 2 43).
    /// </summary>
    public class EngineeringHost : IDisposable
    {
        /// <summary>
        /// Set only if the HostFixture constructor returns; if it throws, this stays null, and
        /// Dispose copes with that through ?.
        /// </summary>
        public readonly HostFixture Host;
        /// <summary>
        /// A library instance apart from the host's own, so a test can connect it to any device
        /// (see Select) without changing which board the host is connected to.
        /// </summary>
        public readonly ValvoVan.ValvoVan Boards = new ValvoVan.ValvoVan();
        /// <summary>
        /// Old value of the network devices setting, set only when the constructor replaced it;
        /// null means Dispose has nothing to put back.
        /// </summary>
        readonly string AllBoards;

        public EngineeringHost() : this(null) { }

        /// <summary>
        /// A host on the network boards given instead of the App.config's list.
        /// </summary>
        protected EngineeringHost(string NetworkDevices)
        {
            // The setting is changed before the host is made, so the host made below starts on the
            // given list.
            if (NetworkDevices != null) AllBoards = SetNetworkDevices(NetworkDevices);
            try
            {
                // The default HostFixture starts from empty saved settings and returns after the
                // first timer tick has connected the boards.
                Host = new HostFixture();
                Host.EnterEngineeringMode();
                // Waits until backgroundWorker2 has been idle for three checks in a row, so each
                // test starts without a device list rebuild under way.
                Host.WaitIdle();
                Boards.StartNetworkControlInterface();
            }
            catch (Exception)
            {
                // Undoes whatever was done so far, including putting back the network devices
                // setting, before the exception goes on to xUnit.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Sets the library's network devices setting in the configuration Mono keeps for the
        /// process (its AppSettings are made from it anew at each read); gives the old value.
        /// </summary>
        internal static string SetNetworkDevices(string Value)
        {
            // Walks Mono's hidden configuration objects by reflection, from the static
            // configSystem field, through its cfg, to the AppSettings section's settings
            // collection.
            const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            Type Manager = Type.GetType("System.Configuration.ConfigurationManager, System.Configuration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            // The value is read and thrown away, so that the configuration is loaded before its
            // hidden fields are read below.
            Manager.GetProperty("AppSettings").GetValue(null);
            object System = Manager.GetField("configSystem", Hidden).GetValue(null);
            object Config = System.GetType().GetField("cfg", Hidden).GetValue(System);
            object Section = Config.GetType().GetProperty("AppSettings").GetValue(Config);
            object Settings = Section.GetType().GetProperty("Settings").GetValue(Section);
            // The collection's string indexer, found as the property "Item" with one string
            // parameter, gives the element stored under the library's key.
            object Setting = Settings.GetType().GetProperty("Item", new[] { typeof(string) }).GetValue(Settings, new object[] { ValvoVan.ValvoVan.NETWORK_DEVICES_SETTING });
            PropertyInfo Text = Setting.GetType().GetProperty("Value");
            string Old = (string)Text.GetValue(Setting);
            // Because AppSettings is rebuilt from this element on each read, the next read in the
            // process sees Value. For example, Gen1Host passes three addresses and gets back the
            // App.config list, which its Dispose writes back later.
            Text.SetValue(Setting, Value);
            return Old;
        }

        /// <summary>
        /// Order: first the tests' link is shut, then the host is closed and its GUI thread joined,
        /// and only after that is the setting put back, so a running host never sees the change.
        /// </summary>
        public void Dispose()
        {
            Boards.ShutdownOCTControl();
            Host?.Dispose();
            if (AllBoards != null) SetNetworkDevices(AllBoards);
        }
    }

    /// <summary>
    /// An instrument without a Gen 2 engine: engine 40, Cameralink ADC and DAQ (devices 0..2), on
    /// which the host shows the Gen 1 error list, TEC 2 and SFF controls.
    /// </summary>
    public class Gen1Host : EngineeringHost
    {
        /// <summary>
        /// The ports are BoardStandIn.FirstPort (47100), +10 and +20, which belong to engine 40,
        /// the Cameralink ADC 41 and the DAQ 42. Leaving out 47130 (Gen 2 43) makes these devices
        /// 0..2.
        /// </summary>
        public Gen1Host() : base("127.0.0.1:47100;127.0.0.1:47110;127.0.0.1:47120") { }
    }

    /// <summary>
    /// Runs the jobs of a tab as a user does and looks at what the boards then hold.
    /// </summary>
    public abstract class HostJobs : IDisposable
    {
        /// <summary>
        /// Indexes into the library's device list, in the order of the network devices setting.
        /// Gen2 (3) is used only by HostJobsSettingsTests, since Gen1Host has no fourth device.
        /// </summary>
        protected const int Engine = 0, DAQ = 2, Gen2 = 3;
        protected readonly HostFixture Host;
        protected readonly ValvoVan.ValvoVan Boards;
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets a folder of its own,
        /// named by a GUID without dashes.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "oct-settings-" + Guid.NewGuid().ToString("N"));

        protected HostJobs(EngineeringHost Fixture)
        {
            Host = Fixture.Host;
            Boards = Fixture.Boards;
            Directory.CreateDirectory(Folder);
            // The shared fixture keeps its dialog list across tests, so it is cleared here; each
            // test's Dialogs() then shows only its own dialogs. The lock is needed because the
            // dialog watcher thread adds to the list.
            lock (Host.Dialogs) Host.Dialogs.Clear();
        }

        public void Dispose()
        {
            // Tests replace Host.Answer, and the fixture outlives the test, so the default of
            // HostFixture (OK for message boxes, Cancel otherwise) is put back.
            Host.Answer = (d, t) => HostFixture.IsMessageBox(d) ? DialogResult.OK : DialogResult.Cancel;
            Directory.Delete(Folder, true);
            // Errors is never cleared, so this checks every GUI exception raised on this fixture
            // so far, not only those of this test.
            Assert.Empty(Host.Errors);
        }

        protected void Choose(string Combo, string Item)
        {
            // ShowTabOf calls OnGui itself; since that Invoke comes from the GUI thread, it runs
            // at once inline.
            Host.OnGui(f =>
            {
                var Box = Host.Get<ComboBox>(Combo);
                Host.ShowTabOf(Box);
                // Setting SelectedItem raises the combo's change events on the GUI thread when the
                // selection changes, as a user's choice does.
                Box.SelectedItem = Item;
            });
        }

        protected void Type(string Box, string Text)
        {
            // The text is set directly, so TextChanged handlers run but no key events do.
            Host.OnGui(f => Host.Get<Control>(Box).Text = Text);
        }

        protected string[] Dialogs()
        {
            // Returns a copy taken under the lock, since the watcher thread may be adding at the
            // same time.
            lock (Host.Dialogs) return Host.Dialogs.ToArray();
        }

        protected Color Colour(string Panel)
        {
            // Tests compare this with the indicator colours the host sets: Green, Red or
            // Transparent.
            return Host.OnGui(f => Host.Get<Panel>(Panel).BackColor);
        }

        /// <summary>
        /// Message boxes get Yes (OK where they have no Yes); a file dialog gets File typed in.
        /// </summary>
        protected void AnswerWith(string File)
        {
            // Runs on the dialog's own thread from HostFixture.WatchDialogs, and its result
            // becomes the dialog's DialogResult.
            Host.Answer = (Dialog, Text) =>
            {
                // Mono shows a FileDialog through a form whose private "owner" field points back
                // to it; message boxes and other forms give null here.
                var Owner = Dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(Dialog) as FileDialog;
                // For example, "This will erase all settings in the OCT DAQ\nContinue?" gets Yes,
                // while a message without "Continue?" gets OK and any other dialog gets Cancel.
                if (Owner == null) return HostFixture.IsMessageBox(Dialog) ? (Text.Contains("Continue?") ? DialogResult.Yes : DialogResult.OK) : DialogResult.Cancel;
                // The file name is typed into the dialog's own combo and its Open/Save button is
                // clicked, so the dialog accepts the name through its own code; AnswerWith(null)
                // is used only where no file dialog is expected.
                Func<string, object> Field = Name => typeof(FileDialog).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Owner);
                ((ComboBox)Field("fileNameComboBox")).Text = File;
                ((Button)Field("openSaveButton")).PerformClick();
                return DialogResult.OK;
            };
        }

        protected string[][] Rows(string ListView)
        {
            // Each row lists its subitems' texts, and the first subitem is the item's own text.
            return Host.OnGui(f => Host.Get<ListView>(ListView).Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
        }

        protected void Select(int Device)
        {
            // The library acts on whichever device was connected last, so each read helper below
            // calls this first. Tests that call Boards directly rely on the last Select.
            Assert.True(Boards.ConnectToOCTDevice(Device));
        }

        protected uint Diagnostic(int Device, uint Type, uint Channel)
        {
            uint Value = 0;
            Select(Device);
            // Status 0 means success, and the value comes back through the ref parameter. Type 11
            // is used for IO lines and type 10 for DA channels in the tests below.
            Assert.Equal(0u, Boards.GetDiagnostic(Type, Channel, ref Value));
            return Value;
        }

        protected string Serial(int Device)
        {
            string Text = "";
            Select(Device);
            Assert.Equal(0u, Boards.GetSerialNum(ref Text));
            return Text;
        }

        protected string Console(int Device)
        {
            string Text = "";
            uint Length = 0;
            Select(Device);
            // Only the text is checked; the length returned alongside it is not used.
            Assert.Equal(0u, Boards.GetConsoleMessages(ref Text, ref Length));
            return Text;
        }
    }

    /// <summary>
    /// Jobs of the System Settings, Voltages, Low Level IO, Errors, VDL Motor, Named Data and
    /// Debug Console tabs on all boards.
    /// </summary>
    [Collection("Boards")]
    public class HostJobsSettingsTests : HostJobs, IClassFixture<EngineeringHost>
    {
        public HostJobsSettingsTests(EngineeringHost Fixture) : base(Fixture) { }

        [Fact]
        public void SerialAndPartNumberOfTheChosenBoard()
        {
            // The finally block gives the DAQ back its serial number, SN42-1002, which
            // EraseNVRAMAndFlashAfterTheirConfirmations expects.
            try
            {
                Choose("comboBoxSystemSettingsSystemSelect", "DAQ");
                Type("textBoxSerialNumber", "SN42-NEW");
                Host.Click("SetSerialNumberEngine");
                Type("textBoxPartNumber", "PN-4242");
                Host.Click("buttonSetPartNumber");
                Assert.Equal("SN42-NEW", Host.Text("labelSerialNum"));
                Assert.Equal("PN-4242", Host.Text("labelPartNumber"));
                Assert.Equal("SN42-NEW", Serial(DAQ));
                // a serial number the board refuses: its error, the number stays
                Type("textBoxSerialNumber", new string('9', 201));
                Host.Click("SetSerialNumberEngine");
                Assert.Contains(Dialogs(), d => d.EndsWith("Serial number is too long (48)"));
                Assert.Equal("SN42-NEW", Host.Text("labelSerialNum"));
            }
            finally
            {
                Select(DAQ);
                Boards.SetSerialNum("SN42-1002");
            }
        }

        [Fact]
        public void LaserAndSystemOnTimesSetResetAndRefresh()
        {
            Choose("comboBoxSystemSettingsSystemSelect", "Light Source");
            Type("textBoxLaserOnTime", "3600");
            Host.Click("buttonSetLaserOnTime");
            // 3600 s is 1:00:0x. Only a prefix is compared because the board's timer may have
            // moved on a few seconds.
            Assert.StartsWith("1:00:0", Host.Text("labelLaserTotalOnTime2"));
            Host.Click("buttonResetLaserOnTimer");
            // After a reset only a few seconds have passed, so just a two-digit seconds field
            // remains.
            Assert.Matches("^0[0-9]$", Host.Text("labelLaserTotalOnTime2"));
            Type("textBoxLaserOnTime", "1 h");
            Host.Click("buttonSetLaserOnTime");
            Assert.Equal(new[] { "OCTHost: Laser on Time Must be numeric" }, Dialogs());

            Choose("comboBoxSystemSettingsSystemSelect", "Engine Gen 2");
            Type("textBoxSystemOnTime", "90061");
            Host.Click("buttonSetSystemOnTime");
            // 90061 s = 86400 + 3600 + 61, that is 1 day 1:01:01, again compared only up to the
            // tens of seconds.
            Assert.StartsWith("1 Days 1:01:0", Host.Text("labelSystemOnTime2"));
            uint Seconds = 0;
            Select(Gen2);
            Assert.Equal(0u, Boards.GetSystemOnTime(ref Seconds));
            // The upper bound leaves room for seconds that passed between the set and the read.
            Assert.InRange(Seconds, 90061u, 90070u);
            Host.Click("buttonResetSystemOnTimer");
            Assert.Matches("^0[0-9]$", Host.Text("labelSystemOnTime2"));

            // Refresh Data shows what the chosen board holds now
            Select(Engine);
            // Changed behind the host, over the tests' link, to 7200 s (2:00:00), so only a
            // refresh can show it.
            Assert.Equal(0u, Boards.SetLaserOnTime(7200));
            Choose("comboBoxSystemSettingsSystemSelect", "Light Source");
            Host.Click("buttonRefreshSystemSettings");
            Assert.StartsWith("2:00:0", Host.Text("labelLaserTotalOnTime2"));
            Assert.Equal("SN40-1000", Host.Text("labelSerialNum"));
        }

        [Fact]
        public void EraseNVRAMAndFlashAfterTheirConfirmations()
        {
            Select(DAQ);
            // Settings are stored first so that a later erase has something to remove; the read at
            // 689 shows they are there.
            Assert.Equal(0u, Boards.SendDAQSettings(Boards.CreateInitialDAQSettings()));
            Choose("comboBoxSystemSettingsSystemSelect", "DAQ");
            // No and Cancel leave the board as it was
            Host.Answer = (d, t) => DialogResult.No;
            Host.Click("buttonResetNVRAM");
            Host.Answer = (d, t) => DialogResult.Cancel;
            Host.Click("buttonEraseFlash");
            Assert.Equal("SN42-1002", Serial(DAQ));
            var Settings = new ValvoVan.ValvoVan.DAQSettingsClass();
            Assert.Equal(0u, Boards.GetDAQSettings(ref Settings));

            // From here the NVRAM prompt gets Yes because it asks "Continue?", while the flash
            // prompt has no "Continue?" and gets OK, which also lets the erase go ahead.
            AnswerWith(null);
            Host.Click("buttonResetNVRAM");
            Assert.Equal("", Host.Text("labelSerialNum"));
            Assert.Equal("", Serial(DAQ));
            Host.Click("buttonEraseFlash");
            Select(DAQ);
            // Status 23 after the erase shows that the flash no longer holds DAQ settings.
            Assert.Equal(23u, Boards.GetDAQSettings(ref Settings));  // settings not found in flash
            // The serial number erased with the NVRAM is written back for the later tests on the
            // shared boards.
            Assert.Equal(0u, Boards.SetSerialNum("SN42-1002"));
            Assert.Equal(new[] {
                "OCTHost: This will erase all settings in the OCT DAQ\nContinue?", "OCTHost: This will erase the flash data (Settings, DAC tables, FPGA)",
                "OCTHost: This will erase all settings in the OCT DAQ\nContinue?", "OCTHost: NVRAM Erase Complete",
                "OCTHost: This will erase the flash data (Settings, DAC tables, FPGA)" }, Dialogs());
        }

        [Fact]
        public void VoltagesOfTheGen1EngineReadCopiedAndSaved()
        {
            // Selects the first engine in the host's list and connects the host to it, so the
            // voltages read below come from that engine.
            Host.OnGui(f => Host.Get<ListView>("listViewEngineDevices").Items[0].Selected = true);
            Host.Click("buttonConnectToOCTEngine");
            Host.Click("buttonVoltagesRead");
            string[][] Channels = Rows("ListViewLowSpeedAD");
            // Columns: name, volts, raw decimal, raw hex. For example, raw 330 is 0x14A, shown as
            // 3.30 V.
            Assert.Equal(new[] { "3.3V", "3.30", "330", "14A" }, Channels[0].Take(4));
            Assert.Equal(new[] { "185V Supply", "Transaction Time (ms)", "Counter" }, Channels.Skip(Channels.Length - 3).Select(c => c[0]));

            Host.Click("buttonCopyADToClipboard");
            string Copied = Host.OnGui(f => Clipboard.GetText());
            // The copy's columns are name, decimal, hex and volts, separated by tabs with CRLF
            // line ends; 5 V gives 500 and 0x1F4.
            Assert.StartsWith("3.3V\t330\t14A\t3.3\r\n5V\t500\t1F4\t5\r\n", Copied);
            string Single = Path.Combine(Folder, "single.txt"), Log = Path.Combine(Folder, "log.txt");
            AnswerWith(Single);
            Host.Click("buttonSaveLowSpeedADToFile");
            Assert.Equal(Copied, File.ReadAllText(Single));

            // continuous: the status monitor's PollDevices appends a line per poll
            AnswerWith(Log);
            // The first click asks for the log file, which is answered with Log. The second pair
            // of clicks at 728–729 stops the logging and the polling.
            Host.Click("buttonSaveContinuousToFile");
            Host.Click("buttonVoltagesContinuous");
            // Waiting for more than three lines means the header plus at least three polls.
            Host.WaitFor(() => File.ReadAllLines(Log).Length > 3, "the continuous log");
            Host.Click("buttonSaveContinuousToFile");
            Host.Click("buttonVoltagesContinuous");
            string[] Lines = File.ReadAllLines(Log);
            Assert.StartsWith("Time\t3.3V\t5V\t12V\t-5V\t", Lines[0]);
            Assert.Matches(@"^\d\d:\d\d:\d\d\t3.3\t5\t12\t-5\t", Lines[1]);
            Assert.Equal("Continuous", Host.Text("buttonVoltagesContinuous"));
            // Every dialog recorded was a file dialog, whose caption starts "Save As", so no error
            // message box was shown.
            Assert.All(Dialogs(), d => Assert.StartsWith("Save As:", d));
        }

        [Fact]
        public void Gen2LinesSwitchedAndIndicatorsRead()
        {
            Host.Click("buttonGen2IO6On");  // VDL Power Enable, line 40
            Assert.Equal(Color.Green, Colour("panelGen2IO6"));
            // Select(Gen2) inside Diagnostic leaves the tests' link on Gen 2, which the
            // SetDiagnostic calls at 747 and 750 rely on.
            Assert.Equal(1u, Diagnostic(Gen2, 11, 40));
            Host.Click("buttonGen2IO6Off");
            Assert.Equal(Color.Transparent, Colour("panelGen2IO6"));
            Assert.Equal(0u, Diagnostic(Gen2, 11, 40));
            // the read-only Interlock indicator (line 124) shows the board's line on Read
            Assert.Equal(0u, Boards.SetDiagnostic(11, 124, 1, 0));
            Host.Click("buttonIORead");
            Assert.Equal(Color.Green, Colour("panelGen2IO23"));
            Assert.Equal(0u, Boards.SetDiagnostic(11, 124, 0, 0));
            Host.Click("buttonIORead");
            Assert.Equal(Color.Transparent, Colour("panelGen2IO23"));
            Assert.Empty(Dialogs());
        }

        [Fact]
        public void Gen2DAOutputsWritten()
        {
            Type("DAOutValueGen21", "1234");  // Filter Snapdown, channel 2
            Host.Click("ButtonSetDAGen21");
            // Type 10 with channel 2 reads back the DA output the host just wrote.
            Assert.Equal(1234u, Diagnostic(Gen2, 10, 2));
            Type("DAOutValueGen24", "12 mA");
            Host.Click("ButtonSetDAGen24");
            Assert.Equal(new[] { "OCTHost: 12 mA is not numeric." }, Dialogs());
        }

        [Fact]
        public void InterlockBypassedAndActiveAgain()
        {
            // Buffer for the Gen 2 status words. Word 15 follows the bypass state, as the asserts
            // show.
            uint[] Words = new uint[30];
            uint Count = 0;
            Host.Click("buttonBypassInterlockOn");
            Assert.Equal("Interlock is Bypassed", Host.Text("labelInterlockBypass"));
            Select(Gen2);
            Assert.Equal(0u, Boards.GetSystemStatusGen2(ref Words, ref Count));
            Assert.Equal(1u, Words[15]);
            Host.Click("buttonBypassInterlockOff");
            Assert.Equal("Interlock is Active", Host.Text("labelInterlockBypass"));
            Assert.Equal(0u, Boards.GetSystemStatusGen2(ref Words, ref Count));
            Assert.Equal(0u, Words[15]);
        }

        [Fact]
        public void ErrorStatesReadAndResetAndTheCodeList()
        {
            // the engine's TEC switched off latches its TEC error until the states are reset
            Host.Click("ButtonTECOff");
            // Choosing another item first makes sure that choosing Light Source really changes the
            // selection, so its handler runs.
            Choose("comboBoxErrorDevice", "Engine Gen 2");
            Choose("comboBoxErrorDevice", "Light Source");
            Host.Click("buttonGen2ReadErrorStates");
            Assert.Equal(new[] { "TEC is in Error", "System is in Error" }, new[] { Host.Text("labelTEC0Error"), Host.Text("labelSystemErrorStatus") });
            Assert.Equal(Color.Red, Colour("panelTEC0Error"));
            Host.Click("ButtonTECOn");
            Host.Click("buttonGen2ReadErrorStates");
            // Switching the TEC back on does not clear the latched error; only the reset at 796
            // does.
            Assert.Equal("TEC is in Error", Host.Text("labelTEC0Error"));
            Host.Click("buttonGen2ResetErrorStates");
            Host.Click("buttonGen2ReadErrorStates");
            Assert.Equal(new[] { "No Error", "No Error" }, new[] { Host.Text("labelTEC0Error"), Host.Text("labelSystemErrorStatus") });
            Choose("comboBoxErrorDevice", "Engine Gen 2");
            Host.Click("buttonGen2ReadErrorStates");
            Assert.Equal(Color.Green, Colour("panelSystemErrorStatus"));

            Host.Click("buttonGetErrorCodeList");
            string[][] Codes = Rows("listViewErrors");
            // The code list has 56 rows, and row 15 holds code 15.
            Assert.Equal(56, Codes.Length);
            Assert.Equal(new[] { "15", "TEC 1 failed to reach temperature" }, Codes[15]);
            Assert.Empty(Dialogs());
            Select(Engine);
            // Clears the engine's error messages so that later tests on the shared boards do not
            // see this test's TEC error.
            Boards.ClearErrorMessages();
        }

        [Fact]
        public void VDLMotorHomedMovedAndStoppedFollowedByThePolls()
        {
            // The motor state and the position labels joined together, for example "Idle Position:
            // 4.00 mm".
            Func<string> State = () => Host.Text("labelVDLMotorState") + " " + Host.Text("labelVDLMotorPosition");
            try
            {
                Host.Click("buttonVDLMotorHome");
                // Homing and moves finish in the background, and the host's polls update the
                // labels, hence WaitFor and not an immediate assert.
                Host.WaitFor(() => State() == "At Home Position: 0.00 mm", "the VDL at home");
                // with a DAQ the moves go through it; the polls follow the engine's VDL
                Type("textBoxVDLMoveAbs", "4");
                Host.Click("buttonVDLMotorMoveAbs");
                Host.WaitFor(() => State() == "Idle Position: 4.00 mm", "the move to 4 mm");
                Type("textBoxVDLMoveRel", "-1.5");
                Host.Click("buttonVDLMotorMoveRel");
                Host.WaitFor(() => State() == "Idle Position: 2.50 mm", "the move by -1.5 mm");
                Type("textBoxVDLMoveAbs", "20");
                Host.Click("buttonVDLMotorMoveAbs");
                // Gives the 20 mm move time to get going, so that Stop catches the motor between
                // 2.5 and 20 mm.
                Thread.Sleep(400);
                // the status monitor's motor poll can take the library's device between the
                // handler's connect to the DAQ and its StopVDL: a user then clicks Stop again
                Host.WaitFor(() =>
                {
                    Host.Click("buttonVDLMotorStop");
                    Host.Click("buttonGetVDLMotorStatus");
                    return Host.Text("labelVDLMotorState") == "Idle";
                }, "the VDL stopped");
                float Position = float.Parse(Host.Text("labelVDLMotorPosition").Split(' ')[1]);
                // The bounds show the motor left 2.50 mm and stopped before reaching 20.
                Assert.InRange(Position, 2.6f, 19.9f);
                Assert.Equal("Idle", Host.Text("labelVDLMotorState"));
                // After a stop, the target label shows the position where the motor stopped.
                Assert.Equal("Target: " + Position.ToString("0.00") + " mm", Host.Text("labelVDLMotorTarget"));
                Type("textBoxVDLMoveRel", "far");
                Host.Click("buttonVDLMotorMoveRel");
                // Exactly one dialog, the host's message for the non-numeric text.
                Assert.Single(Dialogs(), d => d.EndsWith("far is not numeric."));
            }
            finally
            {
                // home again; the polls that follow the motor switch the host to the engine
                Host.Click("buttonVDLMotorHome");
                // Waits until the host stops following the moving motor, so later tests start with
                // the VDL at rest.
                Host.WaitFor(() => !Host.Get<bool>("CheckMotorStatusWhenMoving"), "the VDL at home");
            }
        }

        [Fact]
        public void NamedDataEntriesSavedReadAndCleared()
        {
            Action<string, string, string, string> Enter = (Index, DataType, Text, EntryName) =>
            {
                Type("textBoxNamedDataIndex", Index);
                Host.OnGui(f => Host.Get<ComboBox>("comboBoxNamedDataType").SelectedItem = DataType);
                Type("textBoxNamedDataValue", Text);
                Type("textBoxNamedDataName", EntryName);
                Host.Click("buttonSaveNamedDataEntry");
            };
            // Reads grid row i as strings; the row index equals the named data index, so rows 3..6
            // match the entries made below.
            Func<int, string[]> Row = i => Host.OnGui(f => Host.Get<DataGridView>("dgNamedData").Rows[i].Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray());
            Choose("comboBoxNamedDataSystemSelect", "Light Source");
            Enter("3", "Integer", "42", "Offset");
            Enter("4", "Float", "1.5", "Gain");
            // "TRUE" is saved as a Boolean and shown back as "True".
            Enter("5", "Boolean", "TRUE", "Flag");
            // The library rejects 4.5 as an integer under its own "ValvoVan" caption, so entry 6
            // stays Uninitialized.
            Enter("6", "Integer", "4.5", "Bad");
            Assert.Equal(new[] { "ValvoVan: For integer type, value must be an integer" }, Dialogs());
            Assert.Equal(new[] { new[] { "Integer", "42", "Offset" }, new[] { "Float", "1.5", "Gain" }, new[] { "Boolean", "True", "Flag" }, new[] { "Uninitialized", "", "" } },
                Enumerable.Range(3, 4).Select(Row));
            int Value = 0;
            string Name = "";
            Select(Engine);
            // The tests' link reads entry 3 from the engine, confirming the value reached the
            // board.
            Assert.Equal(0u, Boards.GetNamedData(3, ref Value, ref Name));
            Assert.Equal(42, Value);

            Type("textBoxNamedDataIndex", "4");
            // The value box is emptied first, so the 1.5 asserted next can only come from the
            // read.
            Type("textBoxNamedDataValue", "");
            Host.Click("buttonReadNamedDataEntry");
            Assert.Equal(new[] { "1.5", "Gain", "Float" }, new[] { Host.Text("textBoxNamedDataValue"), Host.Text("textBoxNamedDataName"), Host.Text("comboBoxNamedDataType") });
            Type("textBoxNamedDataIndex", "3");
            Host.Click("buttonClearNamedDataEntry");
            Assert.Equal(new[] { "Uninitialized", "", "" }, Row(3));
            Host.Click("buttonClearAllNamedData");
            Assert.Equal(new[] { "Uninitialized", "", "" }, Row(4));
            var Kind = NamedDataTypeEnum.NamedData_Int;
            uint Raw = 0;
            // This overload also returns the entry's type, which shows that Clear All left entry 5
            // uninitialized.
            Assert.Equal(0u, Boards.GetNamedData(5, ref Kind, ref Raw, ref Name));
            Assert.Equal(NamedDataTypeEnum.NamedData_Uninitialized, Kind);
        }

        [Fact]
        public void ConsoleOfTheChosenBoardBootErrorsAndSystemInfo()
        {
            Select(Gen2);
            // Done over the tests' link and not through the host, so the host sees the console
            // line only when it refreshes.
            Assert.Equal(0u, Boards.BypassInterlock(false));  // the board logs "Interlock active"
            Choose("comboBoxConsoleDevice", "Engine Gen 2");
            Host.Click("buttonRefreshConsoleMessages");
            Assert.EndsWith("Interlock active\r\n", Host.Text("textBoxConsoleMessages"));
            Host.Click("buttonClearConsoleMessages");
            // Clearing in the host empties the board's own console as well.
            Assert.Equal("", Console(Gen2));
            // what the boards log meanwhile comes as DAQ events of type 13
            Assert.Equal(0u, Boards.BypassInterlock(false));
            // No refresh here: the new line must reach the host as a DAQ event of type 13.
            Host.WaitFor(() => Host.Text("textBoxConsoleMessages").Contains("Interlock active"), "the console event");

            Host.Click("buttonReadUSBEvents");
            Assert.Equal("No Errors During Boot" + Environment.NewLine, Host.Text("textBoxUSBEvents"));
            Host.Click("buttonReadSystemInfo");
            // Compared only as a prefix, because more lines follow the serial number.
            Assert.StartsWith("System type 43, board type 0\nSerial number SN43-1003\n", Host.Text("labelSystemInfo"));
            Assert.Empty(Dialogs());
        }
    }

    /// <summary>
    /// Jobs of the Low Level IO, TEC and Errors tabs that the host offers only without a Gen 2
    /// engine.
    /// </summary>
    [Collection("Boards")]
    public class HostJobsGen1Tests : HostJobs, IClassFixture<Gen1Host>
    {
        public HostJobsGen1Tests(Gen1Host Fixture) : base(Fixture) { }

        [Fact]
        public void Gen1LinesSwitchedAndAnUnsupportedLineHidden()
        {
            Host.Click("ButtonDACToggleOn");  // line 34
            Assert.Equal(Color.Green, Colour("panelDACToggle"));
            Assert.Equal(1u, Diagnostic(Engine, 11, 34));
            Host.Click("buttonDelayEnableOn");  // an SFF line, 42
            Assert.Equal(Color.Green, Colour("panelDelayEnable"));
            Host.Click("ButtonDACToggleOff");
            Host.Click("buttonDelayEnableOff");
            Assert.Equal(new[] { Color.Transparent, Color.Transparent }, new[] { Colour("panelDACToggle"), Colour("panelDelayEnable") });
            Assert.Equal(0u, Diagnostic(Engine, 11, 42));
            // the board has no TEC 2: its line 71 answers error 12, which hides it
            Assert.False(Host.OnGui(f => Host.Get<Panel>("panelTEC2IO").Visible || Host.Get<Button>("ButtonTEC2On").Enabled));
            Assert.Empty(Dialogs());
        }

        [Fact]
        public void Gen1DAOutputsWritten()
        {
            Type("DAOutValue1", "1000");  // Filter 1 Snapdown, channel 0
            Host.Click("ButtonSetDA1");
            Type("DAOutValue7", "2500");  // Source TEC 2 setpoint (SFF), channel 6
            Host.Click("ButtonSetDA7");
            // Channels 0 and 6 hold the values written through DAOutValue1 and DAOutValue7.
            Assert.Equal(new[] { 1000u, 2500u }, new[] { Diagnostic(Engine, 10, 0), Diagnostic(Engine, 10, 6) });
            // text that is not a number is told and leaves the output as it was
            Type("DAOutValue1", "1O00");
            Host.Click("ButtonSetDA1");
            Assert.Equal(new[] { "OCTHost: 1O00 is not numeric." }, Dialogs());
            Assert.Equal(1000u, Diagnostic(Engine, 10, 0));
        }

        [Fact]
        public void FilterAndSourcesParked()
        {
            Type("textParkFilter", "100");
            Type("textParkLaser", "200");
            Type("textParkFilter2", "300");
            Type("textParkLaser2", "400");
            Host.Click("buttonParkFilterAndLaser");
            // The engine's console shows the four park values in the order of the boxes.
            Assert.EndsWith("Parked at 100, 200, 300, 400\r\n", Console(Engine));
            // The letters O make this value non-numeric; the host refuses it, and the console's
            // last line stays the same.
            Type("textParkLaser2", "4OO");
            Host.Click("buttonParkFilterAndLaser");
            Assert.Equal(new[] { "OCTHost: Source Current 2 Value not Numeric" }, Dialogs());
            Assert.EndsWith("Parked at 100, 200, 300, 400\r\n", Console(Engine));
        }

        [Fact]
        public void TECStatusResetCopiedAndSaved()
        {
            Host.Click("buttonResetTEC");
            // Row 1, column 1 of the status list holds the TEC state after the reset.
            Assert.Equal("Warming Up", Rows("listViewTEC1Status")[1][1]);
            Host.Click("buttonGetTEC1History");
            Assert.Equal(new[] { "Source TEC State", "Warming Up" }, Rows("listViewTEC1Status")[1]);
            Assert.NotEmpty(Rows("listViewTEC1History"));
            // button4 copies the TEC 1 status, which the file saved at 986 must match.
            Host.Click("button4");
            string Copied = Host.OnGui(f => Clipboard.GetText());
            Assert.StartsWith("State\t1\r\n", Copied);
            string TEC1 = Path.Combine(Folder, "tec1.txt"), TEC2 = Path.Combine(Folder, "tec2.txt");
            AnswerWith(TEC1);
            Host.Click("buttonSaveTECDataToFile");
            Assert.Equal(Copied, File.ReadAllText(TEC1));

            // TEC 2, which this engine lacks
            Host.Click("buttonGetTEC2History");
            // The engine has no TEC 2, so its state reads Not Installed.
            Assert.Equal(new[] { "Source TEC State", "Not Installed" }, Rows("listViewTEC2Status")[1]);
            Host.Click("buttonResetTEC2");
            Host.Click("buttonCopyTEC2ToClipbpoard");
            Assert.StartsWith("State\t5\r\n", Host.OnGui(f => Clipboard.GetText()));
            AnswerWith(TEC2);
            Host.Click("buttonSaveTEC2ToFile");
            Assert.StartsWith("State\t5\r\n", File.ReadAllText(TEC2));
            // Of all the dialogs only this one is a host message, error 55 from one of the TEC 2
            // jobs; the rest are file dialogs.
            Assert.Equal("OCTHost: System does not support this command (55)", Dialogs().Single(d => d.StartsWith("OCTHost")));
        }

        [Fact]
        public void ErrorListRefreshedAndCleared()
        {
            Host.Click("ButtonTECOff");
            // Switching the TEC off and on leaves TEC 1 error 15 in the engine's list.
            Host.Click("ButtonTECOn");
            Host.Click("buttonRefreshErrorList");
            string[] Error = Rows("listViewErrorList").Last();
            // The first column is skipped; the next three are the code, its text and the device.
            Assert.Equal(new[] { "15", "TEC 1 failed to reach temperature", "OCT Engine" }, Error.Skip(1).Take(3));
            Host.Click("buttonClearErrorList");
            Assert.Empty(Rows("listViewErrorList"));
            Host.Click("buttonRefreshErrorList");
            // With no errors, the host shows a single row with a message in its third column.
            Assert.Equal(new[] { "", "", "No errors present", "", "" }, Rows("listViewErrorList").Single());
            Select(Engine);
            // Resets the engine's error state, so the TEC error from this test does not carry over
            // to later tests on the shared boards.
            Boards.ResetSystemErrorState();
            Assert.Empty(Dialogs());
        }
    }
}
