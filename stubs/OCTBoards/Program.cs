// Stand-in for the OCT boards (engine 40, Cameralink ADC 41, DAQ 42, engine Gen 2 43), which
// these machines lack. It plays one board per link and speaks the boards' framing (ValvoVan's
// SyncHeaderType, PacketHeaderType, CommandHeaderType, DAQEventType): on TCP a board listens on a
// command port and, one above it, an event port; on RS232 it serves one end of a serial pty pair
// (made with socat). It keeps what is set and returns it on the matching get.
//
//   mono OCTBoards.exe --tcp 40:47000 --tcp 43:47010 --serial 40:/tmp/oct-rs232
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace OCTBoards
{
    static class Program
    {
        static int Main(string[] args)
        {
            var Boards = new List<Board>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string[] Parts = args[i + 1].Split(new char[] { ':' }, 2);
                var NewBoard = new Board(uint.Parse(Parts[0]), Boards.Count);
                if (args[i] == "--tcp") ServeTcp(NewBoard, int.Parse(Parts[1]));
                else if (args[i] == "--serial") ServeSerial(NewBoard, Parts[1]);
                else
                {
                    Console.Error.WriteLine("usage: OCTBoards (--tcp TYPE:PORT | --serial TYPE:PATH)...");
                    return 1;
                }
                Boards.Add(NewBoard);
            }
            if (Boards.Count == 0)
            {
                Console.Error.WriteLine("usage: OCTBoards (--tcp TYPE:PORT | --serial TYPE:PATH)...");
                return 1;
            }
            Console.WriteLine("ready");
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void ServeTcp(Board TheBoard, int Port)
        {
            var Commands = new TcpListener(IPAddress.Loopback, Port);
            var Events = new TcpListener(IPAddress.Loopback, Port + 1);
            Commands.Start();
            Events.Start();
            StartThread(() =>
            {
                while (true)
                {
                    TcpClient Client = Commands.AcceptTcpClient();
                    Client.NoDelay = true;
                    StartThread(() => TheBoard.Serve(Client.GetStream()));
                }
            });
            StartThread(() =>
            {
                while (true)
                {
                    TheBoard.AddEventClient(Events.AcceptTcpClient());
                    // a host opens its event channel after its command channel
                    TheBoard.CommandChannelConnected();
                }
            });
            StartThread(TheBoard.HeartbeatTask);
        }

        static void ServeSerial(Board TheBoard, string Path)
        {
            StartThread(() =>
            {
                using (var Link = new FileStream(Path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                    TheBoard.Serve(Link);
            });
        }

        internal static void StartThread(ThreadStart Task)
        {
            new Thread(Task) { IsBackground = true }.Start();
        }
    }
}
