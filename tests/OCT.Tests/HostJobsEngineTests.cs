using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OCTHost;
using Xunit;
using static OCT.Tests.BoardStandIn;

namespace OCT.Tests
{
    /// <summary>
    /// Jobs of the host's devices, engine control, status, Cameralink and About box, run on one
    /// host through Form1's controls. Each test leaves the host on the first network engine
    /// (SN40-1000), in user mode, with the boards as it found them.
    /// </summary>
    [Collection("Boards")]
    public class HostJobsEngineTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Shared through the "Boards" collection; SerialPortListed and SerialPortName decide
        /// whether the RS232 parts of these tests apply.
        /// </summary>
        readonly BoardStandIn Boards;
        readonly HostFixture Host;

        public HostJobsEngineTests(BoardStandIn Boards, HostFixture Host)
        {
            this.Boards = Boards;
            this.Host = Host;
            // Message boxes are answered OK and any other dialog Cancel, so a stray file or input
            // dialog is declined rather than acted on.
            Host.Answer = (Dialog, Text) => HostFixture.IsMessageBox(Dialog) ? DialogResult.OK : DialogResult.Cancel;
            // Clearing here means that checks such as Assert.Empty(Host.Dialogs) only see dialogs
            // raised by the current test.
            lock (Host.Dialogs) Host.Dialogs.Clear();
            // the RS232 scan finds its board after the start
            Host.WaitFor(() => EngineList().Length == (Boards.SerialPortListed ? 3 : 2), "the engine list");
            // Waiting for idle as well lets the scan's follow-up GUI work finish before the test
            // touches controls.
            Host.WaitIdle();
        }

        string Text(string Control)
        {
            return Host.Text(Control);
        }

        void WaitText(string Control, string Expected)
        {
            // Host.Text is read once more while the failure text is built, so the message shows
            // what the control held at that point next to the expected value.
            Host.WaitFor(() => Text(Control) == Expected, Control + " = " + Expected + " (it is " + Text(Control) + ")");
        }

        string[] EngineList()
        {
            // Column 2 of each row holds the serial number; ChooseEngine matches on the same
            // column.
            return Host.OnGui(f => Host.Get<ListView>("listViewEngineDevices").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());
        }

        /// <summary>
        /// Devices tab: selects the engine of this serial number and presses Connect To This OCT Engine.
        /// </summary>
        void ChooseEngine(string Serial)
        {
            // Each row is set, not only the match, so exactly one engine is selected. If no row
            // matches, none is selected and the serial-number check after Connect fails.
            Host.OnGui(f =>
            {
                foreach (ListViewItem Item in Host.Get<ListView>("listViewEngineDevices").Items) Item.Selected = Item.SubItems[2].Text == Serial;
            });
            Host.Click("buttonConnectToOCTEngine");
            // The label is checked right after the click, so Connect must have updated it by the
            // time Click returns.
            Assert.Equal(Serial, Text("LabelSerialNumber"));
        }

        /// <summary>
        /// Raises a control's key or mouse event as the user's key press or double-click does.
        /// </summary>
        void Raise(string Control, string Method, EventArgs e)
        {
            Host.OnGui(f =>
            {
                // Host.ShowTabOf brings forward the tab that holds the control before the event is
                // raised on it.
                var Box = Host.Get<Control>(Control);
                Host.ShowTabOf(Box);
                // Calls the protected Control method named by Method (OnKeyDown, OnKeyUp,
                // OnDoubleClick) through reflection. That raises the event to the form's handlers
                // the way real input does. A wrong name makes GetMethod return null, and Invoke
                // then throws.
                typeof(Control).GetMethod(Method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Box, new object[] { e });
            });
        }

        void Check(string RadioOrBox, bool Checked)
        {
            Host.OnGui(f =>
            {
                var Button = Host.Get<ButtonBase>(RadioOrBox);
                Host.ShowTabOf(Button);
                // Checking a radio button unchecks the others in its container, which raises their
                // CheckedChanged handlers too. Any other ButtonBase is cast to CheckBox and throws
                // if it is not one.
                if (Button is RadioButton) ((RadioButton)Button).Checked = Checked;
                else ((CheckBox)Button).Checked = Checked;
            });
        }

        string StatusStrip()
        {
            return Host.OnGui(f => Host.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
        }

        string[] TabTexts()
        {
            return Host.OnGui(f => Host.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
        }

        void Select(string Combo, string Item)
        {
            Host.OnGui(f => Host.Get<ComboBox>(Combo).SelectedItem = Item);
        }

        /// <summary>
        /// Reads the board's status words directly, bypassing the host. The call must return 0, and
        /// the word at STATUS_COMMAND_INDEXES.SWEEPING is nonzero while the board sweeps.
        /// </summary>
        static bool Sweeping(int Device)
        {
            return OnBoard(Device, AOCT =>
            {
                uint[] Words = new uint[20];
                uint Count = 0;
                Assert.Equal(0u, AOCT.GetSystemStatus(ref Words, ref Count));
                return Words[ValvoVan.STATUS_COMMAND_INDEXES.SWEEPING] != 0;
            });
        }

        [Fact]
        public void ChosenEngineIsTheOneTheEngineControlsUse()
        {
            // SN43-1003 is board 3, the Gen 2 engine, which reports three configurations.
            ChooseEngine("SN43-1003");
            Assert.Equal("OCT Engine Gen 2", Text("labelSystemType"));
            Assert.Matches("^Configuration [0-2] of 3$", Text("labelCurrentConfiguration"));
            // Run and Stop act on the chosen engine
            Host.Click("button5");
            // button5 is Run. Board 3 sweeps while board 0, the default engine, stays stopped, so
            // the command reached only the chosen engine.
            Assert.True(Sweeping(3));
            Assert.False(Sweeping(0));
            Host.Click("button6");
            Assert.False(Sweeping(3));
            // Going back to SN40-1000 leaves the host as the other tests expect; that engine
            // reports two configurations.
            ChooseEngine("SN40-1000");
            Assert.Matches("^Configuration [01] of 2$", Text("labelCurrentConfiguration"));
            Assert.Equal("Stopped", Text("labelSweeping"));
            Assert.Empty(Host.Dialogs);
        }

        [Fact]
        public void UsbRescanRebuildsTheDeviceLists()
        {
            // Lists, for each child of the tree's first root node, the text of that child's third
            // node, which holds "Serial Number: ...".
            Func<string[]> Tree = () => Host.OnGui(f => Host.Get<TreeView>("treeViewDeviceList").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Nodes[2].Text).ToArray());
            try
            {
                // The serial is changed on board 2 itself, so only a fresh USB scan can bring the
                // new name into the tree.
                OnBoard(2, AOCT => AOCT.SetSerialNum("SN42-RESCAN"));
                Host.Click("buttonScanForUSBDevices");
                Host.WaitIdle();
                Assert.Contains("Serial Number: SN42-RESCAN", Tree());
                // The rescan must not drop the network engine from the engine list.
                Assert.Contains("SN40-1000", EngineList());
            }
            finally
            {
                // Runs even when an assertion failed: the serial is put back and the host rescans,
                // so later tests see the old name.
                OnBoard(2, AOCT => AOCT.SetSerialNum("SN42-1002"));
                Host.Click("buttonScanForUSBDevices");
                Host.WaitIdle();
            }
            Assert.Contains("Serial Number: SN42-1002", Tree());
        }

        [Fact]
        public void RS232ScanAndConnect()
        {
            // the host lists the ports that SerialPort.GetPortNames names, /dev/tty* only
            if (!Boards.SerialPortListed) return;
            string Port = Boards.SerialPortName;
            try
            {
                // Manual mode makes Connect use the port chosen in the combo box instead of
                // scanning.
                Check("radioButtonNoScanForRS232", true);
                Select("comboBoxRS232Select", Port);
                Host.Click("buttonRS232Connect");
                Assert.Equal("SN40-1004", Text("LabelSerialNumber"));
                // The status strip starts with the port name and the board's generation.
                Assert.StartsWith("Connected Boards (RS232 " + Port + ") :  OCT Engine Gen 1", StatusStrip());
                // back to manual mode while on the RS232 board (after the automatic scan this
                // starts, which would open the port again): its port is closed
                Check("radioButtonScanForRS232", true);
                // RS232ScanRunning is read by reflection and must drop to 0. Only then does
                // switching back to manual mode close the port for good, instead of the scan
                // opening it again.
                Host.WaitFor(() => HostFixture.Field<int>(Host.Host.AOCT, "RS232ScanRunning") == 0, "the automatic scan");
                Check("radioButtonNoScanForRS232", true);
                Host.WaitIdle();
                Assert.DoesNotContain("SN40-1004", EngineList());
                // Scan now finds it again
                Host.Click("buttonManualScan");
                Host.WaitFor(() => EngineList().Contains("SN40-1004"), "the RS232 board");
                Host.WaitIdle();
                // After a manual scan the host's closing form must still be hidden.
                Assert.False(Host.OnGui(f => Host.Get<ClosingForm>("HostClosingForm").Visible));
                // a port where no board answers
                string Other = Host.OnGui(f => Host.Get<ComboBox>("comboBoxRS232Select").Items.Cast<string>().FirstOrDefault(p => p != Port));
                if (Other != null)
                {
                    Select("comboBoxRS232Select", Other);
                    Host.Click("buttonRS232Connect");
                    Assert.Contains(Host.Dialogs, d => d.EndsWith("Port " + Other));
                }
            }
            finally
            {
                // Restores automatic scanning and waits for the RS232 board to be listed again
                // before reselecting the default engine.
                Check("radioButtonScanForRS232", true);
                Host.WaitFor(() => EngineList().Contains("SN40-1004"), "the RS232 board");
                Host.WaitIdle();
                ChooseEngine("SN40-1000");
            }
        }

        [Fact]
        public void NetworkSearchOffAndOn()
        {
            // Reads whether the back color of each socket label, command first and then event, is
            // Green.
            Func<bool[]> Green = () => Host.OnGui(f => new[] { "toolStripStatusLabelCommandSocket", "toolStripStatusLabelEventSocket" }
                .Select(n => Host.Get<ToolStripStatusLabel>(n).BackColor == System.Drawing.Color.Green).ToArray());
            Assert.Equal(new[] { true, true }, Green());
            try
            {
                Check("checkBoxScanForNetworkDevices", false);
                Host.WaitIdle();
                Assert.Equal(new[] { false, false }, Green());
                // With network search off, only the RS232 board can remain in the engine list, or
                // nothing at all when no port is listed.
                Assert.Equal(Boards.SerialPortListed ? new[] { "SN40-1004" } : new string[0], EngineList());
            }
            finally
            {
                Check("checkBoxScanForNetworkDevices", true);
                // Waits for the same engine count the constructor waits for, so the network
                // engines are back before the socket colors are checked.
                Host.WaitFor(() => EngineList().Length == (Boards.SerialPortListed ? 3 : 2), "the engine list");
                Host.WaitIdle();
            }
            Assert.Equal(new[] { true, true }, Green());
            Assert.Contains("SN43-1003", EngineList());
            ChooseEngine("SN40-1000");
        }

        [Fact]
        public void StatusOnceAndContinuous()
        {
            Assert.Equal("SN40-1000", Text("LabelSerialNumber"));
            // the power-up polling after a connect has ended
            Host.WaitFor(() => !Host.Get<bool>("CheckStatusOnPowerup"), "the end of the power-up status checks");
            try
            {
                // The scan is started on the board itself, so only the Get Status click can bring
                // "Running" into the label.
                OnBoard(0, AOCT => AOCT.StartScan());
                Host.Click("buttonEngineGetStatus");
                Assert.Equal("Running", Text("labelSweeping"));
                Host.Click("buttonEngineContinuous");
                Assert.Equal("Stop Continuous", Text("buttonEngineContinuous"));
                // the status monitor polls the board; the panel follows it
                OnBoard(0, AOCT => AOCT.StopScan());
                WaitText("labelSweeping", "Stopped");
                Host.Click("buttonEngineContinuous");
                Assert.Equal("Continuous", Text("buttonEngineContinuous"));
                OnBoard(0, AOCT => AOCT.StartScan());
                // Continuous checking is off again, so the label must stay "Stopped" after half a
                // second even though the board now runs.
                Thread.Sleep(500);
                Assert.Equal("Stopped", Text("labelSweeping"));
            }
            finally
            {
                // Leaves continuous checking off and the board stopped whatever the test reached.
                if (Host.Get<bool>("ContinuousCheckStatus")) Host.Click("buttonEngineContinuous");
                OnBoard(0, AOCT => AOCT.StopScan());
            }
        }

        [Fact]
        public void SweepRunAndStop()
        {
            // button5 is Run and button6 is Stop; both the label and the board's own status are
            // checked.
            Host.Click("button5");
            Assert.Equal("Running", Text("labelSweeping"));
            Assert.True(Sweeping(0));
            Host.Click("button6");
            Assert.Equal("Stopped", Text("labelSweeping"));
            Assert.False(Sweeping(0));
            // the board answers a Stop while stopped with code 26, which is not shown
            Host.Click("button6");
            Assert.Empty(Host.Dialogs);
        }

        [Fact]
        public void SourceCurrentOnAndOff()
        {
            Host.Click("buttonEngineSourceCurrentOn");
            Assert.Equal("On", Text("labelImageLaser"));
            Host.Click("buttonEngineSourceCurrentOff");
            Assert.Equal("Off", Text("labelImageLaser"));
            Assert.Empty(Host.Dialogs);
        }

        [Fact]
        public void PointingLaserOnAndOff()
        {
            Host.Click("buttonEnginePointingLaserOn");
            Assert.Equal("On", Text("labelPointingLaser"));
            Host.Click("buttonEnginePointingLaserOff");
            Assert.Equal("Off", Text("labelPointingLaser"));
            Assert.Empty(Host.Dialogs);
        }

        [Fact]
        public void SwitchConfigurationOnBothTabs()
        {
            try
            {
                // The first combo box and button act on the Engine Control tab; the labels are
                // read straight after the click.
                Select("comboBoxConfiguration", "Configuration 1");
                Host.Click("buttonSwitchConfig");
                Assert.Equal("Configuration 1 of 2", Text("labelCurrentConfiguration"));
                Assert.StartsWith("1290", Text("labelWavelengthAtSweepTrigger"));
                // the DAC table tab's own pair, in engineering mode
                Host.EnterEngineeringMode();
                Select("comboBoxConfiguration2", "Configuration 0");
                Host.Click("buttonSwitchConfig2");
                Assert.Equal("Configuration 0 of 2", Text("labelCurrentConfiguration2"));
                // c starts at 1, so reading 0 shows that the board itself was switched by the
                // second tab's button.
                Assert.Equal(0, OnBoard(0, AOCT => { int c = 1; AOCT.GetConfiguration(ref c); return c; }));
            }
            finally
            {
                // Leaves engineering mode through the About box and sets board 0 back to
                // configuration 0 directly, so no host click is needed to restore it.
                LeaveEngineeringMode();
                OnBoard(0, AOCT => AOCT.SwitchConfiguration(0));
            }
        }

        /// <summary>
        /// Each OpenForm call takes the dialog the click before it opened: About leads to the
        /// engineering mode dialog, where the mode is turned off.
        /// </summary>
        void LeaveEngineeringMode()
        {
            Host.Click("buttonAbout");
            Host.Click(Host.OpenForm<AboutForm>(), "buttonEngineeringMode");
            Host.Click(Host.OpenForm<EngineeringModeForm>(), "ButtonEngineeringModeOff");
        }

        [Fact]
        public void ClockDelayByKeysAndDialog()
        {
            // Reads the clock delay from board 0 without going through the host.
            Func<uint> BoardDelay = () => OnBoard(0, AOCT => { uint d = 0; AOCT.GetClockDelay(ref d); return d; });
            // Sets the text box, then raises Return as a key-down and any other key as a key-up,
            // matching the events the host's handlers act on in this test.
            Action<string, Keys> Type = (Value, Key) =>
            {
                Host.OnGui(f => Host.Get<TextBox>("textClockDelay").Text = Value);
                Raise("textClockDelay", Key == Keys.Return ? "OnKeyDown" : "OnKeyUp", new KeyEventArgs(Key));
            };
            try
            {
                Type("17", Keys.Return);
                Assert.Equal(17u, BoardDelay());
                // a status read shows the delay read back
                Host.Click("buttonEngineGetStatus");
                Assert.Equal("17", Text("textClockDelay"));
                // The arrow keys step the typed value by one: Up from "17" sets 18 on the board,
                // and Down from "18" sets it back to 17.
                Type("17", Keys.Up);
                Assert.Equal(18u, BoardDelay());
                Type("18", Keys.Down);
                Assert.Equal(17u, BoardDelay());
                // Answers the double-click's input dialog by typing 42 into its single TextBox;
                // Single throws if the dialog has none or several.
                Host.Answer = (Dialog, Text) =>
                {
                    Dialog.Controls.OfType<TextBox>().Single().Text = "42";
                    return DialogResult.OK;
                };
                Raise("textClockDelay", "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(42u, BoardDelay());
                Host.Click("buttonEngineGetStatus");
                Assert.Equal("42", Text("textClockDelay"));
                // From here on every dialog is answered OK, so the error messages are acknowledged
                // and recorded.
                Host.Answer = (Dialog, Text) => DialogResult.OK;
                // "4x" and "1,0" are not numeric and "300" is above 255, so none of them reach the
                // board, which keeps 42.
                Type("4x", Keys.Return);
                Type("300", Keys.Return);
                Type("1,0", Keys.Return);
                Assert.Equal(42u, BoardDelay());
                // Skip(1) passes over the first dialog recorded in this test. Each remaining entry
                // is compared from just after its first ": ".
                Assert.Equal(new[] { "Clock Delay Must be numeric", "Clock Delay Must be between 0 and 255", "Clock Delay Must be numeric" },
                    Host.Dialogs.Skip(1).Select(d => d.Substring(d.IndexOf(": ") + 2)));
            }
            finally
            {
                // Always returns board 0 to a clock delay of 0.
                OnBoard(0, AOCT => AOCT.SetClockDelay(0));
            }
        }

        [Fact]
        public void CameralinkAcquireAndStandbyInBothPlaces()
        {
            try
            {
                // Cameralink FPGA tab, with the engine current: they reach the ADC, which Get
                // Status then shows
                Host.Click("FPGAADCPowerOn");
                // Get Status reads the ADC state back, so the label shows whether the FPGA tab's
                // buttons reached the board.
                Host.Click("buttonEngineGetStatus");
                Assert.Equal("Acquiring", Text("labelAquiring"));
                Host.Click("FPGAADCPowerOff");
                Host.Click("buttonEngineGetStatus");
                Assert.Equal("Standby", Text("labelAquiring"));
                // Engine Control, group Cameralink ADC: the panel shows the ADC then
                Host.Click("buttonFPGAAquire");
                Assert.Equal("Acquiring", Text("labelAquiring"));
                Host.Click("buttonFPGAStandby");
                Assert.Equal("Standby", Text("labelAquiring"));
                Assert.Empty(Host.Dialogs);
            }
            finally
            {
                // Reselects the default engine after the Cameralink buttons.
                ChooseEngine("SN40-1000");
            }
        }

        [Fact]
        public void AboutBoxAndEngineeringMode()
        {
            Host.Click("buttonAbout");
            var About = Host.OpenForm<AboutForm>();
            // The About box's board list, column 1, must match the serials of
            // AOCT.ConnectedDevices in the same order.
            Assert.Equal(Host.Host.AOCT.ConnectedDevices.Select(d => d.DeviceSerialNum),
                Host.OnGui(f => HostFixture.Field<ListView>(About, "listViewBoards").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray()));
            Host.Click(About, "buttonEngineeringMode");
            var Dialog = Host.OpenForm<EngineeringModeForm>();
            string[] UserTabs = TabTexts();
            // A wrong password must raise the "Invalid Password" message and leave the tabs as in
            // user mode.
            Host.OnGui(f => HostFixture.Field<TextBox>(Dialog, "textBoxPassword").Text = "engineering");
            Host.Click(Dialog, "ButtonEngineeringModeOn");
            Assert.Contains(": Invalid Password", Host.Dialogs);
            Assert.Equal(UserTabs, TabTexts());
            try
            {
                // Enters engineering mode through the fixture; two tabs then appear that user mode
                // does not show.
                Host.EnterEngineeringMode();
                Assert.Contains("Engine Settings", TabTexts());
                Assert.Contains("Lifetime Testing", TabTexts());
                // While the mode is on, the registry value EngineeringPassword is not empty; after
                // leaving it reads "", and the tabs match user mode again.
                Assert.NotEqual("", System.Utilities.ReadRegistryKeyString("EngineeringPassword"));
            }
            finally
            {
                LeaveEngineeringMode();
            }
            Assert.Equal(UserTabs, TabTexts());
            Assert.Equal("", System.Utilities.ReadRegistryKeyString("EngineeringPassword"));
        }
    }

    [Collection("Boards")]
    public class HostRestartTests
    {
        /// <summary>
        /// Passes true to HostFixture's constructor; the test uses this class for the second start,
        /// after the first host has closed.
        /// </summary>
        class RestartedHost : HostFixture
        {
            public RestartedHost() : base(true)
            {
            }
        }

        [Fact]
        public void HostStartsInTheModeAndOnTheTabItWasClosedIn()
        {
            // The first host is closed in engineering mode with the System Settings tab selected.
            var Host = new HostFixture();
            try
            {
                Host.EnterEngineeringMode();
                Host.OnGui(f => Host.Get<TabControl>("tabControl1").SelectedTab = Host.Get<TabPage>("TabSystemSettings"));
            }
            finally
            {
                Host.Dispose();
            }
            var Again = new RestartedHost();
            try
            {
                // The host started again must open on that same tab.
                Assert.Equal("System Settings", Again.OnGui(f => Again.Get<TabControl>("tabControl1").SelectedTab.Text));
            }
            finally
            {
                Again.Dispose();
            }
        }
    }
}
