/*
 * Starts the network interface, expects four boards, connects to index 3 and checks that its type
 * and serial are those of the type-43 board, then checks the text for code 55, the code the boards
 * return for a command they don't support.
 */
using System.Threading;
using ValvoVan;
using Xunit;

namespace OCT.Tests
{
    [Collection("Boards")]
    public class LibraryCoreTests
    {
        [Fact]
        public void NetworkInterfaceFindsEveryBoardType()
        {
            var AOCT = new ValvoVan.ValvoVan();
            AOCT.StartNetworkControlInterface();
            Assert.Equal(4, AOCT.GetNumberOfOCTDevicesPresent());
            uint Type = 0, Board = 0; string TypeString = "", BoardString = "";
            Assert.True(AOCT.ConnectToOCTDevice(3));
            Assert.Equal(0u, AOCT.GetSystemTypeAndBoardVersion(ref Type, ref Board, ref TypeString, ref BoardString));
            Assert.Equal(43u, Type);
            Assert.Equal("SN43-1003", AOCT.ConnectedDevices[3].DeviceSerialNum);
            Assert.Equal("System does not support this command", AOCT.GetErrorString(55));
            AOCT.ShutdownOCTControl();
        }
    }
}
