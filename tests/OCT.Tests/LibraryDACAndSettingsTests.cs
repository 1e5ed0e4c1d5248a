/*
 * Covers two paths for the same data. The file tests need no board: each table or settings object
 * is saved, read back into an empty object and compared field by field. The board tests connect,
 * send, request back and compare the same way, and also check the codes the boards give for empty
 * input or unsupported commands. Flags the board keeps are set back to their defaults afterwards,
 * because every test in the Boards collection talks to the same boards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValvoVan;
using Xunit;
using AOCTClass = ValvoVan.ValvoVan;

namespace OCT.Tests
{
    /// <summary>
    /// DAC tables, DAC registers and settings: files, and transfers through the board stand-in
    /// (device 0 engine, 1 Cameralink ADC, 2 DAQ, 3 engine Gen 2).
    /// </summary>
    [Collection("Boards")]
    public class LibraryDACAndSettingsTests
    {
        /// <summary>
        /// A small Gen 1 table with three points. FilterDAC ends at 65535, the largest ushort, so
        /// round trips are checked at the top of the range.
        /// </summary>
        static AOCTClass.DACTableClass Gen1Table()
        {
            return new AOCTClass.DACTableClass { Points = 3, Speed = 2, Timer1Time = 5, Timer1Duration = 6, Timer2Time = 7, Timer2Duration = 8,
                FilterDAC = new ushort[] { 100, 200, 65535 }, LaserDAC = new ushort[] { 1, 2, 3 } };
        }

        /// <summary>
        /// Builds each Gen 2 channel as a ramp of i times a channel factor. With Points 4, Filter
        /// is 0,7,14,21 and Pullin is 0,3,6,9. SweepTrigger alternates 0,1,0,1 and BlankingTrigger
        /// is all zeros. At 200 points the largest value is Pump, 199*11 = 2189, which still fits a
        /// ushort.
        /// </summary>
        static AOCTClass.OCTGen2DACTableClass Gen2Table(int Points)
        {
            ushort[] Ramp(int k) => Enumerable.Range(0, Points).Select(i => (ushort)(i * k)).ToArray();
            return new AOCTClass.OCTGen2DACTableClass { Points = Points, Speed = 4, FastOrSlow = 1, Filter = Ramp(7), Pullin = Ramp(3),
                SOA = Ramp(5), Pump = Ramp(11), SweepTrigger = Ramp(1).Select(v => (ushort)(v % 2)).ToArray(), BlankingTrigger = Ramp(0) };
        }

        /// <summary>
        /// Compares the six scalar fields as one array, so a failure shows all of them at once,
        /// then both DAC arrays element by element.
        /// </summary>
        static void AssertSame(AOCTClass.DACTableClass A, AOCTClass.DACTableClass B)
        {
            Assert.Equal(new[] { A.Points, A.Speed, A.Timer1Time, A.Timer1Duration, A.Timer2Time, A.Timer2Duration },
                new[] { B.Points, B.Speed, B.Timer1Time, B.Timer1Duration, B.Timer2Time, B.Timer2Duration });
            Assert.Equal(A.FilterDAC, B.FilterDAC);
            Assert.Equal(A.LaserDAC, B.LaserDAC);
        }

        /// <summary>
        /// Gen 2 has three scalars and six channel arrays; the arrays are grouped so any mismatched
        /// channel fails the one assertion.
        /// </summary>
        static void AssertSame(AOCTClass.OCTGen2DACTableClass A, AOCTClass.OCTGen2DACTableClass B)
        {
            Assert.Equal(new[] { A.Points, A.Speed, A.FastOrSlow }, new[] { B.Points, B.Speed, B.FastOrSlow });
            Assert.Equal(new[] { A.Filter, A.Pullin, A.SOA, A.Pump, A.SweepTrigger, A.BlankingTrigger },
                new[] { B.Filter, B.Pullin, B.SOA, B.Pump, B.SweepTrigger, B.BlankingTrigger });
        }

        /// <summary>
        /// The three arrays are parallel: entry i sends Value[i] to register Register[i] of DAC
        /// WhichDAC[i]. TableSize gives the number of entries, here 2.
        /// </summary>
        static AOCTClass.DACRegisterSetupTableClass SetupTable()
        {
            return new AOCTClass.DACRegisterSetupTableClass { TableSize = 2, WhichDAC = new uint[] { 0, 1 }, Register = new uint[] { 4, 0x1A },
                Value = new uint[] { 0x80, 0x31 } };
        }

        /// <summary>
        /// Groups the three parallel arrays so two setup tables compare in one assertion.
        /// </summary>
        static uint[][] Rows(AOCTClass.DACRegisterSetupTableClass Table)
        {
            return new[] { Table.WhichDAC, Table.Register, Table.Value };
        }

        /// <summary>
        /// Turns each setting into "name=value". A renamed or reordered setting fails as well as a
        /// changed value, and the object array lets float, int and bool lists be concatenated and
        /// compared as one sequence.
        /// </summary>
        static object[] Values<T>(IList<AOCTClass.OneSettingClass<T>> Settings)
        {
            return Settings.Select(s => (object)(s.name + "=" + s.val)).ToArray();
        }

        /// <summary>
        /// A fresh library instance per call, with the network interface started and the given
        /// device selected; fails at once if the connect is refused.
        /// </summary>
        static AOCTClass Connect(int Device)
        {
            var AOCT = new AOCTClass();
            AOCT.StartNetworkControlInterface();
            Assert.True(AOCT.ConnectToOCTDevice(Device));
            return AOCT;
        }

        [Fact]
        public void DACFilesRoundTripAndTellGenerationsApart()
        {
            var AOCT = new AOCTClass();
            // GetTempFileName creates each file empty; the Save calls overwrite them, and all
            // three are deleted at the end.
            string Gen1File = Path.GetTempFileName(), Gen2File = Path.GetTempFileName(), SetupFile = Path.GetTempFileName();
            var Gen1 = new AOCTClass.DACTableClass();
            var Gen2 = new AOCTClass.OCTGen2DACTableClass();
            var Setup = new AOCTClass.DACRegisterSetupTableClass();

            Assert.Equal(0u, AOCT.SaveDACFile(Gen1File, Gen1Table()));
            Assert.Equal(0u, AOCT.SaveGen2DACFile(Gen2File, Gen2Table(4)));
            // The two save formats must be told apart from the file alone, since a reader has to
            // pick between ReadDACFile and ReadGen2DACFile.
            Assert.False(AOCT.IsThisAGen2DACFile(Gen1File));
            Assert.True(AOCT.IsThisAGen2DACFile(Gen2File));
            Assert.Equal(0u, AOCT.ReadDACFile(Gen1File, ref Gen1));
            Assert.Equal(0u, AOCT.ReadGen2DACFile(Gen2File, ref Gen2));
            AssertSame(Gen1Table(), Gen1);
            AssertSame(Gen2Table(4), Gen2);

            Assert.Equal(0u, AOCT.WriteGen2DACSetupFile(SetupFile, SetupTable()));
            Assert.Equal(0u, AOCT.ReadGen2DACSetupFile(SetupFile, ref Setup));
            Assert.Equal(2, Setup.TableSize);
            Assert.Equal(Rows(SetupTable()), Rows(Setup));

            // a Gen 2 file is no Gen 1 table: an error, and the table stays as it was
            Assert.Equal((uint)Host_Error_Codes.ERROR_READING_DAC_FILE, AOCT.ReadDACFile(Gen2File, ref Gen1));
            AssertSame(Gen1Table(), Gen1);
            foreach (string File in new[] { Gen1File, Gen2File, SetupFile }) System.IO.File.Delete(File);
        }

        [Fact]
        public void SettingsFilesRoundTrip()
        {
            var AOCT = new AOCTClass();
            string FileName = Path.GetTempFileName();
            // Each Back object starts empty, so a read that filled in nothing would fail the
            // comparison rather than match the initial defaults.
            AOCTClass.AllScanSettingsClass Scan = AOCT.CreateInitialScanSettings(), ScanBack = new AOCTClass.AllScanSettingsClass();
            AOCTClass.ModuleSettingsClass Module = AOCT.CreateInitialModuleSettings(), ModuleBack = new AOCTClass.ModuleSettingsClass();
            AOCTClass.FPGASettingsClass FPGA = AOCT.CreateInitialFPGASettings(), FPGABack = new AOCTClass.FPGASettingsClass();
            AOCTClass.DAQSettingsClass DAQ = AOCT.CreateInitialDAQSettings(), DAQBack = new AOCTClass.DAQSettingsClass();
            // Each settings kind gets at least one value changed from its initial default, so a
            // read that returned defaults would not pass as a round trip.
            Scan.FloatScanSettings[1].val = 1.25f;
            Scan.BoolScanSettings[0].val = true;
            Module.ModuleSettingsFloat[8].val = 35f;
            FPGA.IntScanSettings[2].val = -7;
            DAQ.FloatScanSettings[0].val = 250.5f;

            // One file is reused for all four kinds; each Write replaces the previous contents
            // before the matching Read.
            Assert.Equal(0u, AOCT.WriteScanSettingsToFile(FileName, Scan));
            Assert.Equal(0u, AOCT.ReadScanSettingsFromFile(FileName, ref ScanBack));
            Assert.Equal(Values(Scan.FloatScanSettings).Concat(Values(Scan.IntScanSettings)).Concat(Values(Scan.BoolScanSettings)),
                Values(ScanBack.FloatScanSettings).Concat(Values(ScanBack.IntScanSettings)).Concat(Values(ScanBack.BoolScanSettings)));
            Assert.Equal(0u, AOCT.WriteModuleSettingsToFile(FileName, Module));
            Assert.Equal(0u, AOCT.ReadModuleSettingsFromFile(FileName, ref ModuleBack));
            Assert.Equal(Values(Module.ModuleSettingsFloat).Concat(Values(Module.ModuleSettingsInt)),
                Values(ModuleBack.ModuleSettingsFloat).Concat(Values(ModuleBack.ModuleSettingsInt)));
            Assert.Equal(0u, AOCT.WriteFPGASettingsToFile(FileName, FPGA));
            Assert.Equal(0u, AOCT.ReadFPGASettingsFromFile(FileName, ref FPGABack));
            Assert.Equal(Values(FPGA.IntScanSettings), Values(FPGABack.IntScanSettings));
            Assert.Equal(0u, AOCT.WriteDAQSettingsToFile(FileName, DAQ));
            Assert.Equal(0u, AOCT.ReadDAQSettingsFromFile(FileName, ref DAQBack));
            Assert.Equal(Values(DAQ.FloatScanSettings).Concat(Values(DAQ.IntScanSettings)).Concat(Values(DAQ.BoolScanSettings)),
                Values(DAQBack.FloatScanSettings).Concat(Values(DAQBack.IntScanSettings)).Concat(Values(DAQBack.BoolScanSettings)));
            File.Delete(FileName);
        }

        [Fact]
        public void BoardsKeepDACTablesRegistersAndFlags()
        {
            AOCTClass AOCT = Connect(0);
            var Gen1 = new AOCTClass.DACTableClass();
            // Sent to device 0, the Gen 1 engine, and requested back into an empty table.
            Assert.Equal(0u, AOCT.SendDAC(Gen1Table()));
            Assert.Equal(0u, AOCT.RequestDAC(ref Gen1));
            AssertSame(Gen1Table(), Gen1);
            // A new DACTableClass has no points set, and the board answers 20 rather than storing
            // it.
            Assert.Equal(20u, AOCT.SendDAC(new AOCTClass.DACTableClass()));  // the board refuses an empty table

            // Gen 2 download in chunks, progress reported per chunk and then Done
            Assert.True(AOCT.ConnectToOCTDevice(3));
            var Events = new List<PacketsSentArgs>();
            AOCT.PacketSentEvent += (s, e) => Events.Add(e);
            var Gen2 = new AOCTClass.OCTGen2DACTableClass();
            Assert.Equal(0u, AOCT.SendGen2DAC(Gen2Table(200)));
            // Two header values of 4 bytes each would be 8, so 12 counts three: Points, Speed and
            // FastOrSlow. Then six channels of 200 ushorts at 2 bytes each: 12 + 2400 = 2412 bytes
            // in all.
            int Bytes = 3 * 4 + 200 * 6 * 2;
            // Chunks of 1024 bytes: 1024, 2048, then the last 364 bytes bring the count to 2412. A
            // fourth event repeats the full count with Done set, so only the final event carries
            // Done.
            Assert.Equal(new[] { 1024, 2048, Bytes, Bytes }, Events.Select(e => e.BytesSent));
            Assert.Equal(new[] { false, false, false, true }, Events.Select(e => e.Done));
            Assert.All(Events, e => Assert.Equal(Bytes, e.BytesTotal));
            Assert.Equal(0u, AOCT.RequestGen2DAC(ref Gen2));
            AssertSame(Gen2Table(200), Gen2);

            bool Save = true, HV = false;
            // Both flags are set to the opposite of what the final calls restore, so the reads
            // below prove the board keeps each one separately.
            Assert.Equal(0u, AOCT.SetSaveDACTableToFlash(false));
            Assert.Equal(0u, AOCT.SetHighVoltageOnDuringDACDownload(true));
            Assert.Equal(0u, AOCT.GetSaveDACTableToFlash(ref Save));
            Assert.Equal(0u, AOCT.GetHighVoltageOnDuringDACDownload(ref HV));
            Assert.False(Save);
            Assert.True(HV);
            // Puts both flags back, since later tests in the collection reuse the same board.
            AOCT.SetSaveDACTableToFlash(true);
            AOCT.SetHighVoltageOnDuringDACDownload(false);

            uint Filter = 0, Laser = 0;
            uint[] Numbers = new uint[0], Values = new uint[0];
            // The third argument picks the DAC: 1 writes the laser value and 0 the filter value of
            // register 0x1A, as the read below returns them as Filter 0x21 and Laser 0x30.
            Assert.Equal(0u, AOCT.WriteEngineDACRegister(0x1A, 0x30, 1));
            Assert.Equal(0u, AOCT.WriteEngineDACRegister(0x1A, 0x21, 0));
            Assert.Equal(0u, AOCT.ReadEngineDACRegister(0x1A, ref Filter, ref Laser));
            Assert.Equal(new uint[] { 0x21, 0x30 }, new[] { Filter, Laser });
            // The full read returns both DACs in one array: the filter DAC's registers at their
            // own index and the laser DAC's at 32 plus the register index, so 0x1A appears at 26
            // and at 58.
            Assert.Equal(0u, AOCT.ReadEngineDACRegisters(ref Numbers, ref Values));
            Assert.Equal(new uint[] { 0x1A, 0x21, 0x1A, 0x30 }, new[] { Numbers[0x1A], Values[0x1A], Numbers[32 + 0x1A], Values[32 + 0x1A] });

            var Setup = SetupTable();
            // SetupTable is taken by ref; Setup is replaced with an empty table before the Get so
            // the comparison can't pass on the object that was sent.
            Assert.Equal(0u, AOCT.SendDACRegisterSetupTable(ref Setup));
            Setup = new AOCTClass.DACRegisterSetupTableClass();
            Assert.Equal(0u, AOCT.GetDACRegisterSetupTable(ref Setup));
            Assert.Equal(Rows(SetupTable()), Rows(Setup));

            // the Cameralink ADC has no DAC table
            Assert.True(AOCT.ConnectToOCTDevice(1));
            // Code 55 is the text "System does not support this command", shown in
            // LibraryCoreTests.
            Assert.Equal(55u, AOCT.RequestDAC(ref Gen1));
            AOCT.ShutdownOCTControl();
        }

        [Fact]
        public void BoardsKeepSettings()
        {
            AOCTClass AOCT = Connect(0);
            AOCTClass.AllScanSettingsClass Scan = AOCT.CreateInitialScanSettings(), ScanBack = new AOCTClass.AllScanSettingsClass();
            Scan.FloatScanSettings[0].val = 200.5f;
            Scan.IntScanSettings[0].val = -2;
            Scan.BoolScanSettings[4].val = false;
            Assert.Equal(0u, AOCT.SendScanSettings(Scan));
            Assert.Equal(0u, AOCT.GetScanSettings(ref ScanBack));
            Assert.Equal(Values(Scan.FloatScanSettings).Concat(Values(Scan.IntScanSettings)).Concat(Values(Scan.BoolScanSettings)),
                Values(ScanBack.FloatScanSettings).Concat(Values(ScanBack.IntScanSettings)).Concat(Values(ScanBack.BoolScanSettings)));
            // An empty settings object is refused with a host error code rather than being sent.
            Assert.Equal((uint)Host_Error_Codes.SCAN_SETTINGS_ARE_EMPTY, AOCT.SendScanSettings(new AOCTClass.AllScanSettingsClass()));

            Assert.True(AOCT.ConnectToOCTDevice(3));
            AOCTClass.ModuleSettingsClass Module = AOCT.CreateInitialModuleSettings(), ModuleBack = new AOCTClass.ModuleSettingsClass();
            Module.ModuleSettingsFloat[8].val = 35f;
            // Adds an int setting beyond the initial list, to show the board keeps and returns a
            // longer list than it started with.
            Module.ModuleSettingsInt.Add(new AOCTClass.OneSettingClass<int>("Setting 5", 9));
            Assert.Equal(0u, AOCT.SendModuleSettings(Module));
            Assert.Equal(0u, AOCT.GetModuleSettings(ref ModuleBack));
            Assert.Equal(Values(Module.ModuleSettingsFloat).Concat(Values(Module.ModuleSettingsInt)),
                Values(ModuleBack.ModuleSettingsFloat).Concat(Values(ModuleBack.ModuleSettingsInt)));

            // Device 1 takes FPGA settings, but refuses DAQ settings below with the
            // unsupported-command code 55.
            Assert.True(AOCT.ConnectToOCTDevice(1));
            AOCTClass.FPGASettingsClass FPGA = AOCT.CreateInitialFPGASettings(), FPGABack = new AOCTClass.FPGASettingsClass();
            FPGA.IntScanSettings[0].val = 2048;
            Assert.Equal(0u, AOCT.SendFPGASettings(FPGA));
            Assert.Equal(0u, AOCT.GetFPGASettings(ref FPGABack));
            Assert.Equal(Values(FPGA.IntScanSettings), Values(FPGABack.IntScanSettings));
            Assert.Equal((uint)Host_Error_Codes.FPGA_SETTINGS_ARE_EMPTY, AOCT.SendFPGASettings(new AOCTClass.FPGASettingsClass()));
            Assert.Equal(55u, AOCT.SendDAQSettings(AOCT.CreateInitialDAQSettings()));

            // Device 2, the DAQ board, is the one that accepts DAQ settings.
            Assert.True(AOCT.ConnectToOCTDevice(2));
            AOCTClass.DAQSettingsClass DAQ = AOCT.CreateInitialDAQSettings(), DAQBack = new AOCTClass.DAQSettingsClass();
            DAQ.BoolScanSettings[1].val = true;
            DAQ.FloatScanSettings[2].val = -0.25f;
            Assert.Equal(0u, AOCT.SendDAQSettings(DAQ));
            Assert.Equal(0u, AOCT.GetDAQSettings(ref DAQBack));
            Assert.Equal(Values(DAQ.FloatScanSettings).Concat(Values(DAQ.IntScanSettings)).Concat(Values(DAQ.BoolScanSettings)),
                Values(DAQBack.FloatScanSettings).Concat(Values(DAQBack.IntScanSettings)).Concat(Values(DAQBack.BoolScanSettings)));
            AOCT.ShutdownOCTControl();
        }
    }
}
