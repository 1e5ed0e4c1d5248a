using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace OCT.Tests
{
    /// <summary>
    /// Starts the board stand-in (stubs/OCTBoards) with the four boards the tests' App.config
    /// names: engine 40, Cameralink ADC 41, DAQ 42 and engine Gen 2 43, in that order; and one
    /// RS232 engine 40 on a pty pair made with socat.
    /// </summary>
    public class BoardStandIn : IDisposable
    {
        public const int FirstPort = 47100;
        /// <summary>
        /// The host's end of the RS232 board's pty pair: /dev/ttyUSBn where /dev is writable, so
        /// that SerialPort.GetPortNames (Mono lists /dev/ttyS*, ttyUSB*, ttyACM*...) finds it.
        /// </summary>
        public readonly string SerialPortName;
        public readonly bool SerialPortListed;
        Process StandIn, Socat;

        [DllImport("__Internal")]
        static extern void mono_dllmap_insert(IntPtr Assembly, string Dll, string Func, string TargetDll, string TargetFunc);

        public BoardStandIn()
        {
            string Output = Path.GetDirectoryName(typeof(BoardStandIn).Assembly.Location);
            // Mono's SerialPort opens the pty through the modem-line stand-in (stubs/ptymodem)
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                mono_dllmap_insert(IntPtr.Zero, "MonoPosixHelper", null, Path.Combine(Output, "libptymodem.so"), null);
            string BoardEnd = Path.Combine(Path.GetTempPath(), "octboards-" + Process.GetCurrentProcess().Id);
            SerialPortListed = DevIsWritable();
            SerialPortName = SerialPortListed ? FreeTtyUSB() : BoardEnd + "-host";
            Socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + BoardEnd + " pty,raw,echo=0,link=" + SerialPortName) { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(BoardEnd) && File.Exists(SerialPortName)); i++) Thread.Sleep(100);

            string Exe = Path.Combine(Output, "OCTBoards.exe");
            var Start = new ProcessStartInfo("mono", "\"" + Exe + "\" --tcp 40:" + FirstPort + " --tcp 41:" + (FirstPort + 10) +
                " --tcp 42:" + (FirstPort + 20) + " --tcp 43:" + (FirstPort + 30) + " --serial 40:" + BoardEnd)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            StandIn = Process.Start(Start);
            string Line = StandIn.StandardOutput.ReadLine();
            if (Line == "ready") return;
            string Error = StandIn.StandardError.ReadToEnd();
            Dispose();
            throw new InvalidOperationException("board stand-in did not start: " + Line + Error);
        }

        /// <summary>
        /// A job on one of the stand-in's TCP boards (0 engine, 1 ADC, 2 DAQ, 3 Gen 2) through a
        /// library instance of its own, to see or change what a board holds behind the host.
        /// </summary>
        public static T OnBoard<T>(int Device, Func<ValvoVan.ValvoVan, T> Job)
        {
            var AOCT = new ValvoVan.ValvoVan();
            try
            {
                AOCT.StartNetworkControlInterface();
                Assert.True(AOCT.ConnectToOCTDevice(Device));
                return Job(AOCT);
            }
            finally
            {
                AOCT.ShutdownOCTControl();
            }
        }

        static bool DevIsWritable()
        {
            try
            {
                string Probe = "/dev/.octboards-" + Process.GetCurrentProcess().Id;
                File.WriteAllText(Probe, "");
                File.Delete(Probe);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        static string FreeTtyUSB()
        {
            int n = 40;
            while (File.Exists("/dev/ttyUSB" + n)) n++;
            return "/dev/ttyUSB" + n;
        }

        public void Dispose()
        {
            try { StandIn.Kill(); } catch (Exception) { }
            StandIn.WaitForExit(5000);
            // SIGTERM, so that socat removes its links
            Process.Start("kill", Socat.Id.ToString()).WaitForExit();
            Socat.WaitForExit(5000);
        }
    }

    [CollectionDefinition("Boards")]
    public class BoardsCollection : ICollectionFixture<BoardStandIn>
    {
    }
}
