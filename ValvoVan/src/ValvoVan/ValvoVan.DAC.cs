/*
 * Moves DAC sweep tables and Gen 2 DAC chip register setups between the device, CSV files and the
 * two table classes. Each table class exposes its header values and its columns in one fixed
 * order, and those arrays drive both the wire image and the file layout. Downloads are split into
 * 1024-byte chunks with PacketSentEvent progress, while uploads are checked against the exact
 * length their header implies. File readers return an error code and leave the caller's ref table
 * untouched on any parse failure. Register setup tables travel as flat (WhichDAC, Register, Value)
 * triples.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ValvoVan
{
    /// <summary>
    /// DAC (sweep) tables of Gen 1 and Gen 2 engines, their files, and the Gen 2 DAC chips'
    /// registers and register setup table. On the wire a table is an image: its header values as
    /// uint32, then each column's points as uint16, column after column.
    /// </summary>
    public partial class ValvoVan
    {
        /// <summary>
        /// Bytes of a DAC table sent per command; PacketSentEvent reports each
        /// </summary>
        public const int DAC_DOWNLOAD_CHUNK_BYTES = 1024;

        /// <summary>
        /// The header name arrays fix both the count and the order of header values: they are the
        /// names written and expected on the file's header lines, and their length sets how many
        /// uint32 words a table image begins with.
        /// </summary>
        static readonly string[] Gen1DACHeader = { "Data Points", "Clock Divisor", "Sweep Trigger Time", "Sweep Trigger Duration", "Timer 2 Time", "Timer 2 Duration" };
        static readonly string[] Gen1DACColumns = { "Filter", "Source" };
        static readonly string[] Gen2DACHeader = { "Data Points", "Clock Divisor", "Fast Or Slow" };
        static readonly string[] Gen2DACColumns = { "Filter", "Pullin", "SOA", "Pump", "Trigger", "Blanking" };
        /// <summary>
        /// First field of a DAC file's column line, in both layouts
        /// </summary>
        const string DACFileFirstColumn = "Filter";
        /// <summary>
        /// Written as the first line of a setup file; ReadGen2DACSetupFile skips its first line
        /// without checking that it matches.
        /// </summary>
        const string DACSetupFileHeader = "Which DAC,Register,Value";

        /// <summary>
        /// Gen 1 DAC table: filter and source (laser) DAC value per point
        /// </summary>
        public class DACTableClass
        {
            /// <summary>
            /// Number of points; DACImage and WriteDACTableFile take exactly this many entries from
            /// each column array, so every column must hold at least Points values.
            /// </summary>
            public int Points;
            /// <summary>
            /// Clock divisor
            /// </summary>
            public int Speed;
            /// <summary>
            /// Sweep trigger time and duration
            /// </summary>
            public int Timer1Time;
            public int Timer1Duration;
            public int Timer2Time;
            public int Timer2Duration;
            /// <summary>
            /// Columns start empty rather than null, so the Columns property never holds a null
            /// array.
            /// </summary>
            public ushort[] FilterDAC = new ushort[0];
            public ushort[] LaserDAC = new ushort[0];

            public DACTableClass()
            {
            }

            /// <summary>
            /// H must follow Gen1DACHeader order and C must follow Gen1DACColumns order; the column
            /// arrays are stored as given, not copied.
            /// </summary>
            internal DACTableClass(int[] H, ushort[][] C)
            {
                Points = H[0]; Speed = H[1]; Timer1Time = H[2]; Timer1Duration = H[3]; Timer2Time = H[4]; Timer2Duration = H[5];
                FilterDAC = C[0]; LaserDAC = C[1];
            }

            /// <summary>
            /// Each call builds a new array in the order that the image and the file use; changing
            /// the order here changes both formats.
            /// </summary>
            internal int[] Header { get { return new int[] { Points, Speed, Timer1Time, Timer1Duration, Timer2Time, Timer2Duration }; } }
            internal ushort[][] Columns { get { return new ushort[][] { FilterDAC, LaserDAC }; } }
        }

        /// <summary>
        /// Gen 2 DAC table: filter, pull-in, SOA and pump DAC values and the sweep and blanking
        /// trigger per point
        /// </summary>
        public class OCTGen2DACTableClass
        {
            public int Points;
            /// <summary>
            /// Clock divisor
            /// </summary>
            public int Speed;
            /// <summary>
            /// 0 = fast mode, otherwise slow mode
            /// </summary>
            public int FastOrSlow;
            /// <summary>
            /// The six columns follow Gen2DACColumns order, which is the order they have on the
            /// wire and in the file.
            /// </summary>
            public ushort[] Filter = new ushort[0];
            public ushort[] Pullin = new ushort[0];
            public ushort[] SOA = new ushort[0];
            public ushort[] Pump = new ushort[0];
            public ushort[] SweepTrigger = new ushort[0];
            public ushort[] BlankingTrigger = new ushort[0];

            public OCTGen2DACTableClass()
            {
            }

            /// <summary>
            /// H follows Gen2DACHeader order (points, divisor, fast/slow) and C follows
            /// Gen2DACColumns order.
            /// </summary>
            internal OCTGen2DACTableClass(int[] H, ushort[][] C)
            {
                Points = H[0]; Speed = H[1]; FastOrSlow = H[2];
                Filter = C[0]; Pullin = C[1]; SOA = C[2]; Pump = C[3]; SweepTrigger = C[4]; BlankingTrigger = C[5];
            }

            internal int[] Header { get { return new int[] { Points, Speed, FastOrSlow }; } }
            /// <summary>
            /// The sweep trigger column is named "Trigger" in files.
            /// </summary>
            internal ushort[][] Columns { get { return new ushort[][] { Filter, Pullin, SOA, Pump, SweepTrigger, BlankingTrigger }; } }
        }

        /// <summary>
        /// Register writes a Gen 2 engine makes to its DAC chips when it starts; WhichDAC 0 is the
        /// filter DAC, 1 the laser DAC
        /// </summary>
        public class DACRegisterSetupTableClass
        {
            /// <summary>
            /// Count of register writes; Triples reads exactly this many entries from each of the
            /// three arrays.
            /// </summary>
            public int TableSize;
            public uint[] WhichDAC = new uint[0];
            public uint[] Register = new uint[0];
            public uint[] Value = new uint[0];

            public DACRegisterSetupTableClass()
            {
            }

            /// <summary>
            /// From (WhichDAC, Register, Value) triples
            /// </summary>
            internal DACRegisterSetupTableClass(uint[] Triples)
            {
                // Integer division drops a trailing partial triple: 7 words give TableSize 2, and
                // the seventh word is ignored.
                TableSize = Triples.Length / 3;
                WhichDAC = new uint[TableSize];
                Register = new uint[TableSize];
                Value = new uint[TableSize];
                for (int i = 0; i < TableSize; i++)
                {
                    WhichDAC[i] = Triples[3 * i];
                    Register[i] = Triples[3 * i + 1];
                    Value[i] = Triples[3 * i + 2];
                }
            }

            /// <summary>
            /// Interleaves the three arrays back into the wire order, e.g. TableSize 2 gives 6
            /// words: DAC, register, value, DAC, register, value.
            /// </summary>
            internal uint[] Triples()
            {
                uint[] Words = new uint[TableSize * 3];
                for (int i = 0; i < TableSize; i++)
                {
                    Words[3 * i] = WhichDAC[i];
                    Words[3 * i + 1] = Register[i];
                    Words[3 * i + 2] = Value[i];
                }
                return Words;
            }
        }

        #region DAC tables

        /// <summary>
        /// The caller's Table is replaced only on success; on any error it keeps what was passed
        /// in.
        /// </summary>
        public uint RequestDAC(ref DACTableClass Table)
        {
            int[] Header = new int[Gen1DACHeader.Length];
            ushort[][] Columns;
            // Gen 1 image: six header words, then two columns.
            uint Result = RequestDACImage(COMMAND_IDs.RETURN_DAC, Header, Gen1DACColumns.Length, out Columns);
            if (Result == NO_ERROR) Table = new DACTableClass(Header, Columns);
            return Result;
        }

        public uint RequestGen2DAC(ref OCTGen2DACTableClass Table)
        {
            int[] Header = new int[Gen2DACHeader.Length];
            ushort[][] Columns;
            uint Result = RequestDACImage(COMMAND_IDs.RETURN_GEN2_DAC, Header, Gen2DACColumns.Length, out Columns);
            if (Result == NO_ERROR) Table = new OCTGen2DACTableClass(Header, Columns);
            return Result;
        }

        public uint SendDAC(DACTableClass Table)
        {
            // Example: a Gen 1 table of 1000 points is 6*4 + 2*1000*2 = 4024 bytes, sent as chunks
            // of 1024, 1024, 1024 and 952 bytes.
            return SendDACImage(COMMAND_IDs.LOAD_DAC, DACImage(Table.Header, Table.Columns, Table.Points));
        }

        public uint SendGen2DAC(OCTGen2DACTableClass Table)
        {
            return SendDACImage(COMMAND_IDs.LOAD_GEN2_DAC, DACImage(Table.Header, Table.Columns, Table.Points));
        }

        /// <summary>
        /// BinaryWriter writes little-endian; header ints are cast to uint, so a negative value
        /// goes out as its two's-complement bit pattern.
        /// </summary>
        private static byte[] DACImage(int[] Header, ushort[][] Columns, int Points)
        {
            var Stream = new MemoryStream();
            var W = new BinaryWriter(Stream);
            foreach (int Value in Header) W.Write((uint)Value);
            foreach (ushort[] Column in Columns)
            {
                for (int p = 0; p < Points; p++) W.Write(Column[p]);
            }
            return Stream.ToArray();
        }

        /// <summary>
        /// Sends a table image in chunks (words: offset, total bytes), raising PacketSentEvent per
        /// chunk and once more, Done, at the end. The device may write the table to flash.
        /// </summary>
        private uint SendDACImage(uint Command, byte[] Image)
        {
            CommandHeaderType Answer;
            byte[] AnswerData;
            // CurrentDevice is read once here, so every chunk of this image goes to the same
            // device.
            OCTDeviceClass Device = CurrentDevice;
            uint Result = NO_ERROR;
            int Sent = 0;
            // An empty image sends nothing and raises only the final Done event with 0 bytes.
            while (Result == NO_ERROR && Sent < Image.Length)
            {
                // Every chunk is full size except possibly the last one.
                int Bytes = Math.Min(DAC_DOWNLOAD_CHUNK_BYTES, Image.Length - Sent);
                byte[] Chunk = new byte[Bytes];
                Array.Copy(Image, Sent, Chunk, 0, Bytes);
                // Each chunk carries its byte offset and the total image length, and uses the
                // flash-write timeout because the device may store the table.
                Result = Transaction(Device, Command, new uint[] { (uint)Sent, (uint)Image.Length }, Chunk, out Answer, out AnswerData, OCT_DEVICE_DEFINES.READ_TIMEOUT_WITH_FLASH_WRITE);
                // Breaking before Sent advances keeps Sent at the bytes the device has
                // acknowledged, which the final event then reports.
                if (Result != NO_ERROR) break;
                Sent += Bytes;
                RaisePacketSent(Sent, Image.Length, 0, false);
            }
            // The final event's third argument is 0 when every chunk succeeded and 1 when one
            // failed.
            RaisePacketSent(Sent, Image.Length, Result == NO_ERROR ? 0 : 1, true);
            return Result;
        }

        private uint RequestDACImage(uint Command, int[] Header, int ColumnCount, out ushort[][] Columns)
        {
            CommandHeaderType Answer;
            byte[] Data;
            Columns = null;
            // The upload is one transaction; the whole table arrives in Data.
            uint Result = Transaction(Command, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            var R = new BinaryReader(new MemoryStream(Data));
            // The header words are only read once there are enough bytes for all of them.
            if (Data.Length < Header.Length * 4) return Host_Error_Codes.INTERNAL_DATA_ERROR;
            for (int i = 0; i < Header.Length; i++) Header[i] = (int)R.ReadUInt32();
            // The first header word is always the point count, in both layouts.
            int Points = Header[0];
            // Points read as a uint32 above 2^31 become negative and are rejected; the long
            // product avoids overflow. Example: a Gen 2 table of 2048 points must be exactly 3*4 +
            // 2048*2*6 = 24588 bytes.
            if (Points < 0 || Data.Length != Header.Length * 4 + (long)Points * 2 * ColumnCount) return Host_Error_Codes.INTERNAL_DATA_ERROR;
            Columns = new ushort[ColumnCount][];
            for (int c = 0; c < ColumnCount; c++)
            {
                // Columns arrive one after another, each holding all its points, matching
                // DACImage.
                Columns[c] = new ushort[Points];
                for (int p = 0; p < Points; p++) Columns[c][p] = R.ReadUInt16();
            }
            return NO_ERROR;
        }

        #endregion

        #region DAC table files

        /// <summary>
        /// Reads a Gen 1 DAC file: "name,value" lines for points, clock divisor and timers, the
        /// column line "Filter,Source", then one line per point.
        /// </summary>
        public uint ReadDACFile(string FileName, ref DACTableClass Table)
        {
            int[] Header = new int[Gen1DACHeader.Length];
            // A null result covers every read or format failure; Table is then left unchanged.
            ushort[][] Columns = ReadDACTableFile(FileName, Gen1DACHeader, Header, Gen1DACColumns.Length);
            if (Columns == null) return Host_Error_Codes.ERROR_READING_DAC_FILE;
            Table = new DACTableClass(Header, Columns);
            return NO_ERROR;
        }

        public uint SaveDACFile(string FileName, DACTableClass Table)
        {
            // Table.Points limits how many rows are written.
            return WriteDACTableFile(FileName, Gen1DACHeader, Table.Header, Gen1DACColumns, Table.Columns, Table.Points);
        }

        /// <summary>
        /// Reads a Gen 2 DAC file: points, clock divisor and fast/slow mode, the column line
        /// "Filter,Pullin,SOA,Pump,Trigger,Blanking", then one line per point.
        /// </summary>
        public uint ReadGen2DACFile(string FileName, ref OCTGen2DACTableClass Table)
        {
            int[] Header = new int[Gen2DACHeader.Length];
            ushort[][] Columns = ReadDACTableFile(FileName, Gen2DACHeader, Header, Gen2DACColumns.Length);
            if (Columns == null) return Host_Error_Codes.ERROR_READING_DAC_FILE;
            Table = new OCTGen2DACTableClass(Header, Columns);
            return NO_ERROR;
        }

        public uint SaveGen2DACFile(string FileName, OCTGen2DACTableClass Table)
        {
            return WriteDACTableFile(FileName, Gen2DACHeader, Table.Header, Gen2DACColumns, Table.Columns, Table.Points);
        }

        /// <summary>
        /// A DAC file is Gen 2 when its column line has the six Gen 2 columns.
        /// </summary>
        public bool IsThisAGen2DACFile(string FileName)
        {
            try
            {
                // ReadLines reads lazily, so the scan stops at the first column line without
                // loading the rest of the file.
                foreach (string Line in File.ReadLines(FileName))
                {
                    string[] Fields = SplitCSVLine(Line);
                    // Only the field count decides: a Gen 1 "Filter,Source" line gives false, six
                    // fields give true. A missing or unreadable file also gives false.
                    if (Fields[0].Equals(DACFileFirstColumn, StringComparison.OrdinalIgnoreCase)) return Fields.Length == Gen2DACColumns.Length;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        private static string[] SplitCSVLine(string Line)
        {
            // Fields are trimmed; an empty line yields one empty field, so Fields[0] always
            // exists.
            return Line.Split(',').Select(f => f.Trim()).ToArray();
        }

        /// <summary>
        /// Fills Header (values of the named header lines, the first being the point count) and
        /// returns the columns; null when the file is missing or does not hold such a table.
        /// </summary>
        private static ushort[][] ReadDACTableFile(string FileName, string[] HeaderNames, int[] Header, int ColumnCount)
        {
            try
            {
                // Header names match case-insensitively, and a repeated name keeps its last value.
                var Values = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                var Rows = new List<ushort[]>();
                bool InTable = false;
                // Two states: header lines until the column line, then data rows until the end of
                // the file.
                foreach (string Line in File.ReadAllLines(FileName))
                {
                    string[] Fields = SplitCSVLine(Line);
                    // Blank lines, and lines whose first field is empty, are skipped anywhere in
                    // the file.
                    if (Fields[0] == "") continue;
                    if (InTable)
                    {
                        // Every data row needs exactly ColumnCount fields; ushort.Parse throws on
                        // negative, fractional or over-65535 values, which ends in the catch below
                        // and a null result.
                        if (Fields.Length != ColumnCount) return null;
                        Rows.Add(Array.ConvertAll(Fields, f => ushort.Parse(f, CultureInfo.InvariantCulture)));
                    }
                    else if (Fields[0].Equals(DACFileFirstColumn, StringComparison.OrdinalIgnoreCase))
                    {
                        // The column line's names are not checked beyond the first one, only their
                        // count.
                        if (Fields.Length != ColumnCount) return null;
                        InTable = true;
                    }
                    else Values[Fields[0]] = int.Parse(Fields[1], CultureInfo.InvariantCulture);
                }
                // A missing header name throws KeyNotFoundException, which the catch turns into
                // null.
                for (int i = 0; i < HeaderNames.Length; i++) Header[i] = Values[HeaderNames[i]];
                // The Points header must equal the row count: a header of 1000 with 999 rows is
                // rejected.
                if (!InTable || Header[0] != Rows.Count) return null;
                var Columns = new ushort[ColumnCount][];
                // Rows are transposed into columns: column c collects field c of every row.
                for (int c = 0; c < ColumnCount; c++) Columns[c] = Rows.Select(r => r[c]).ToArray();
                return Columns;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static uint WriteDACTableFile(string FileName, string[] HeaderNames, int[] Header, string[] ColumnNames, ushort[][] Columns, int Points)
        {
            var Text = new StringBuilder();
            // Header lines come first in HeaderNames order, then the column line, so
            // ReadDACTableFile can read the file back.
            for (int i = 0; i < HeaderNames.Length; i++) Text.AppendLine(HeaderNames[i] + "," + Header[i]);
            Text.AppendLine(string.Join(",", ColumnNames));
            try
            {
                // One row per point with a value from each column; a column shorter than Points
                // throws here and gives ERROR_SAVING_DAC_FILE.
                for (int p = 0; p < Points; p++) Text.AppendLine(string.Join(",", Columns.Select(c => c[p])));
                File.WriteAllText(FileName, Text.ToString());
            }
            catch (Exception)
            {
                return Host_Error_Codes.ERROR_SAVING_DAC_FILE;
            }
            return Host_Error_Codes.NO_ERROR;
        }

        #endregion

        #region DAC download options

        public uint SetSaveDACTableToFlash(bool Save)
        {
            // The flag goes out as 1 or 0 in the command's first word.
            return SendCommand(COMMAND_IDs.SAVE_DAC_TO_FLASH, Save ? 1u : 0u);
        }

        public uint GetSaveDACTableToFlash(ref bool Save)
        {
            return GetFlag(COMMAND_IDs.GET_SAVE_DAC_STATUS, ref Save);
        }

        /// <summary>
        /// Gen 2: whether the high voltage stays on while a DAC table is downloaded
        /// </summary>
        public uint SetHighVoltageOnDuringDACDownload(bool On)
        {
            return SendCommand(COMMAND_IDs.SET_HV_ON_DURING_DAC_DOWNLOAD, On ? 1u : 0u);
        }

        public uint GetHighVoltageOnDuringDACDownload(ref bool On)
        {
            return GetFlag(COMMAND_IDs.GET_HV_ON_DURING_DAC_DOWNLOAD, ref On);
        }

        /// <summary>
        /// Flag changes only on success; any nonzero first answer word counts as true.
        /// </summary>
        private uint GetFlag(uint Command, ref bool Flag)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(Command, null, null, out Answer, out Data);
            if (Result == NO_ERROR) Flag = Answer.u32_Data1 != 0;
            return Result;
        }

        #endregion

        #region Gen 2 DAC chip registers

        /// <summary>
        /// WhichDAC 0 = filter DAC, 1 = laser DAC
        /// </summary>
        public uint WriteEngineDACRegister(uint Register, uint Value, uint WhichDAC)
        {
            // The arguments go out in the order register, value, DAC, which differs from the order
            // of this method's parameters.
            return SendCommand(COMMAND_IDs.WRITE_ENGINE_DAC_REGISTER, Register, Value, WhichDAC);
        }

        public uint ReadEngineDACRegister(uint Register, ref uint FilterDACValue, ref uint LaserDACValue)
        {
            CommandHeaderType Answer;
            byte[] Data;
            // One read gives the register's value in both chips: the filter DAC in the first
            // answer word, the laser DAC in the second.
            uint Result = Transaction(COMMAND_IDs.READ_ENGINE_DAC_REGISTER, new uint[] { Register }, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            FilterDACValue = Answer.u32_Data1;
            LaserDACValue = Answer.u32_Data2;
            return NO_ERROR;
        }

        /// <summary>
        /// Every register of the filter DAC, then of the laser DAC: number and value
        /// </summary>
        public uint ReadEngineDACRegisters(ref uint[] RegisterNumbers, ref uint[] RegisterValues)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.READ_ENGINE_DAC_REGISTERS, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            // Data holds (number, value) pairs; a trailing odd word is dropped by the division.
            uint[] Words = BytesToWords(Data);
            RegisterNumbers = new uint[Words.Length / 2];
            RegisterValues = new uint[Words.Length / 2];
            for (int i = 0; i < RegisterNumbers.Length; i++)
            {
                RegisterNumbers[i] = Words[2 * i];
                RegisterValues[i] = Words[2 * i + 1];
            }
            return NO_ERROR;
        }

        /// <summary>
        /// Sends the register setup table (kept in flash); an empty table erases it.
        /// </summary>
        public uint SendDACRegisterSetupTable(ref DACRegisterSetupTableClass Table)
        {
            CommandHeaderType Answer;
            byte[] Data;
            // The table goes out as interleaved triples, with their count in the command word.
            uint[] Words = Table.Triples();
            // Uses the flash-write timeout because the device keeps this table in flash.
            return Transaction(CurrentDevice, COMMAND_IDs.SET_DAC_REGISTER_SETUP_TABLE, new uint[] { (uint)Table.TableSize }, WordsToBytes(Words, Words.Length),
                out Answer, out Data, OCT_DEVICE_DEFINES.READ_TIMEOUT_WITH_FLASH_WRITE);
        }

        public uint GetDACRegisterSetupTable(ref DACRegisterSetupTableClass Table)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_DAC_REGISTER_SETUP_TABLE, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            // Each entry is three uint32 words, 12 bytes, so a count of 4 in the first answer word
            // needs exactly 48 bytes of data.
            if (Data.Length != Answer.u32_Data1 * 12) return Host_Error_Codes.INTERNAL_DATA_ERROR;
            Table = new DACRegisterSetupTableClass(BytesToWords(Data));
            return NO_ERROR;
        }

        /// <summary>
        /// Reads a DAC register setup file: the line "Which DAC,Register,Value", then one line per
        /// register write (value in hex with 0x, or decimal).
        /// </summary>
        public uint ReadGen2DACSetupFile(string FileName, ref DACRegisterSetupTableClass Table)
        {
            try
            {
                var Words = new List<uint>();
                // The first line is taken as the header and skipped unread; blank lines after it
                // are ignored.
                foreach (string Line in File.ReadAllLines(FileName).Skip(1))
                {
                    string[] Fields = SplitCSVLine(Line);
                    if (Fields[0] == "") continue;
                    if (Fields.Length != 3) return Host_Error_Codes.ERROR_READING_DAC_FILE;
                    // Each of the three fields is parsed on its own as hex when it starts with 0x,
                    // otherwise as decimal, e.g. "0x1F" gives 31; a bad or oversized value throws
                    // and returns ERROR_READING_DAC_FILE.
                    Words.AddRange(Fields.Select(f => f.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ?
                        Convert.ToUInt32(f.Substring(2), 16) : uint.Parse(f, CultureInfo.InvariantCulture)));
                }
                // Table is assigned only after every line has parsed, so a failure leaves the
                // caller's table unchanged.
                Table = new DACRegisterSetupTableClass(Words.ToArray());
                return NO_ERROR;
            }
            catch (Exception)
            {
                return Host_Error_Codes.ERROR_READING_DAC_FILE;
            }
        }

        public uint WriteGen2DACSetupFile(string FileName, DACRegisterSetupTableClass Table)
        {
            var Text = new StringBuilder();
            Text.AppendLine(DACSetupFileHeader);
            try
            {
                // DAC and register are written in decimal and the value in lowercase hex with 0x
                // (255 becomes 0xff), a form ReadGen2DACSetupFile reads back.
                for (int i = 0; i < Table.TableSize; i++) Text.AppendLine(Table.WhichDAC[i] + "," + Table.Register[i] + ",0x" + Table.Value[i].ToString("x"));
                File.WriteAllText(FileName, Text.ToString());
            }
            catch (Exception)
            {
                return Host_Error_Codes.ERROR_SAVING_DAC_FILE;
            }
            return NO_ERROR;
        }

        #endregion
    }
}
