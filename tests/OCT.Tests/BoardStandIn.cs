using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace OCT.Tests
{
    /// <summary>
    /// Starts the board stand-in (stubs/OCTBoards) with the four boards the tests' App.config
    /// names: engine 40, Cameralink ADC 41, DAQ 42 and engine Gen 2 43, in that order.
    /// </summary>
    public class BoardStandIn : IDisposable
    {
        public const int FirstPort = 47100;
        Process StandIn;

        public BoardStandIn()
        {
            string Exe = Path.Combine(Path.GetDirectoryName(typeof(BoardStandIn).Assembly.Location), "OCTBoards.exe");
            var Start = new ProcessStartInfo("mono", "\"" + Exe + "\" --tcp 40:" + FirstPort + " --tcp 41:" + (FirstPort + 10) +
                " --tcp 42:" + (FirstPort + 20) + " --tcp 43:" + (FirstPort + 30))
            { UseShellExecute = false, RedirectStandardOutput = true };
            StandIn = Process.Start(Start);
            string Line = StandIn.StandardOutput.ReadLine();
            if (Line != "ready") throw new InvalidOperationException("board stand-in did not start: " + Line);
        }

        public void Dispose()
        {
            try { StandIn.Kill(); } catch (Exception) { }
            StandIn.WaitForExit(5000);
        }
    }

    [CollectionDefinition("Boards")]
    public class BoardsCollection : ICollectionFixture<BoardStandIn>
    {
    }
}
