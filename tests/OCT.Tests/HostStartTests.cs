using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OCT.Tests
{
    [Collection("Boards")]
    public class HostStartTests
    {
        readonly BoardStandIn Boards;

        public HostStartTests(BoardStandIn Boards)
        {
            this.Boards = Boards;
        }

        [Fact]
        public void HostConnectsToTheBoardsAtStartAndClosesCleanly()
        {
            // the README's order: an engine (40) last
            string AllBoards = EngineeringHost.SetNetworkDevices("127.0.0.1:47110;127.0.0.1:47120;127.0.0.1:47130;127.0.0.1:47100");
            var Host = new HostFixture();
            Thread StatusMonitor, LifetimeTest;
            try
            {
                // Devices tab: one tree node per board of the stand-in (the RS232 board once the
                // RS232 scan has found it), the engines in the engine list
                var Expected = new[] { "SN41-1001", "SN42-1002", "SN43-1003", "SN40-1000", "SN40-1004" }
                    .Take(Boards.SerialPortListed ? 5 : 4).Select(s => "Serial Number: " + s).ToArray();
                string[] Serials = null;
                Host.WaitFor(() => (Serials = Host.OnGui(f => Host.Get<TreeView>("treeViewDeviceList").Nodes[0].Nodes.Cast<TreeNode>()
                    .Select(n => n.Nodes[2].Text).ToArray())).Length == Expected.Length, "the device tree");
                Host.WaitIdle();
                Assert.Equal(Expected, Serials);
                Assert.Equal(Expected.Length - 2, Host.OnGui(f => Host.Get<ListView>("listViewEngineDevices").Items.Count));
                // Engine Control: the connect sequence ends on the engine, whose status is polled;
                // what the tab shows and the device the host drives are that engine's
                Assert.Equal("OCT Engine", Host.Text("labelSystemType"));
                Assert.Equal("SN40-1000", Host.Text("LabelSerialNumber"));
                Assert.Equal(3, Host.OnGui(f => f.AOCT.GetLastConnectedDeviceIndex()));
                Assert.Equal("Stopped", Host.Text("labelSweeping"));
                Assert.NotEqual("00", Host.Text("labelUptime"));
                StatusMonitor = Host.Get<Thread>("StatusMonitorThread");
                LifetimeTest = Host.Get<Thread>("LifetimeTestThread");
                Assert.True(StatusMonitor.IsAlive);
            }
            finally
            {
                Host.Dispose();
                EngineeringHost.SetNetworkDevices(AllBoards);
            }
            Assert.True(Host.Host.IsDisposed);
            Assert.False(StatusMonitor.IsAlive);
            Assert.False(LifetimeTest.IsAlive);
            Assert.Empty(Host.Host.AOCT.ConnectedDevices);
            Assert.Empty(Host.Errors);
            Assert.Empty(Host.Dialogs);
        }
    }
}
