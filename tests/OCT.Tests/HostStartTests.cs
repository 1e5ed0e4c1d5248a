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
            var Host = new HostFixture();
            Thread StatusMonitor, LifetimeTest;
            try
            {
                // Devices tab: one tree node per board of the stand-in (the RS232 board once the
                // RS232 scan has found it), the engines in the engine list
                var Expected = new[] { "SN40-1000", "SN41-1001", "SN42-1002", "SN43-1003", "SN40-1004" }
                    .Take(Boards.SerialPortListed ? 5 : 4).Select(s => "Serial Number: " + s).ToArray();
                string[] Serials = null;
                Host.WaitFor(() => (Serials = Host.OnGui(f => Host.Get<TreeView>("treeViewDeviceList").Nodes[0].Nodes.Cast<TreeNode>()
                    .Select(n => n.Nodes[2].Text).ToArray())).Length == Expected.Length, "the device tree");
                Assert.Equal(Expected, Serials);
                Assert.Equal(Expected.Length - 2, Host.OnGui(f => Host.Get<ListView>("listViewEngineDevices").Items.Count));
                // Engine Control: the connect sequence ends on the first engine, whose status is polled
                Assert.Equal("SN40-1000", Host.Text("LabelSerialNumber"));
                Assert.Equal("Stopped", Host.Text("labelSweeping"));
                Assert.NotEqual("00", Host.Text("labelUptime"));
                StatusMonitor = Host.Get<Thread>("StatusMonitorThread");
                LifetimeTest = Host.Get<Thread>("LifetimeTestThread");
                Assert.True(StatusMonitor.IsAlive);
            }
            finally
            {
                Host.Dispose();
            }
            Assert.True(Host.Host.IsDisposed);
            Assert.False(StatusMonitor.IsAlive);
            Assert.False(LifetimeTest.IsAlive);
            Assert.Empty(Host.Host.AOCT.ConnectedDevices);
            Assert.Empty(Host.Errors);
            // A board that the first RS232 scan finds while the first tick still reads status
            // starts the host's rescan beside that read, which may then fail (README, known issues)
            Assert.Empty(Host.Dialogs.Where(d => d != "OCTHost: Unknown command (1)"));
        }
    }
}
