/*
 * Keeps four groups of named settings: it builds default lists, exchanges their values with the
 * device, and saves or loads whole groups as files. Each Create method returns new lists that pair
 * library names with default values. Each Get method fills a fresh default object through
 * GetSettings and FillSettings, and hands it to the caller only on success. Each Send method
 * flattens the caller's lists through SendSettings in the order floats, integers, booleans. The
 * file methods wrap the Utilities object reader and writer and map failure to a per-group error
 * code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ValvoVan
{
    /// <summary>
    /// Scan settings (engines), module settings (Gen 2 engine), FPGA settings (Cameralink ADC) and
    /// DAQ settings: lists of named float, integer and boolean values. A device holds only the
    /// values: the command's words 1-3 count the floats, integers and booleans, and the data holds
    /// them as uint32 in that order; the names are the library's. Files are XML
    /// (Utilities.WriteObjectToFile).
    /// </summary>
    public partial class ValvoVan
    {
        /// <summary>
        /// WriteSettingsFile writes this version into each file; ReadSettingsFile receives a file's
        /// version into a local that it does not check.
        /// </summary>
        public const int SETTINGS_FILE_VERSION = 1;

        /// <summary>
        /// One named setting. The host binds lists of these to grids: column 0 the name, column 1
        /// the value. The lists are BindingLists: Mono's grids leave the cells of a bound List
        /// read-only.
        /// </summary>
        public class OneSettingClass<T>
        {
            /// <summary>
            /// These are properties, not fields, because grid data binding reads public properties;
            /// the serialized files use the same names.
            /// </summary>
            public string name { get; set; }
            public T val { get; set; }

            /// <summary>
            /// Leaves name null and val at default(T); BindingList.AddNew needs a parameterless
            /// constructor to create a new row.
            /// </summary>
            public OneSettingClass()
            {
            }

            public OneSettingClass(string Name, T Value)
            {
                name = Name;
                val = Value;
            }
        }

        /// <summary>
        /// The three lists match the wire order that SendSettings and GetSettings use: floats, then
        /// integers, then booleans.
        /// </summary>
        public class AllScanSettingsClass
        {
            public BindingList<OneSettingClass<float>> FloatScanSettings = new BindingList<OneSettingClass<float>>();
            public BindingList<OneSettingClass<int>> IntScanSettings = new BindingList<OneSettingClass<int>>();
            public BindingList<OneSettingClass<bool>> BoolScanSettings = new BindingList<OneSettingClass<bool>>();
        }

        public class ModuleSettingsClass
        {
            public BindingList<OneSettingClass<float>> ModuleSettingsFloat = new BindingList<OneSettingClass<float>>();
            public BindingList<OneSettingClass<int>> ModuleSettingsInt = new BindingList<OneSettingClass<int>>();
        }

        /// <summary>
        /// Holds integers only; the Send and Get methods for this group put empty lists in the
        /// float and boolean slots, so those counts go out as zero.
        /// </summary>
        public class FPGASettingsClass
        {
            public BindingList<OneSettingClass<int>> IntScanSettings = new BindingList<OneSettingClass<int>>();
        }

        /// <summary>
        /// Integers are declared first here, but SendDAQSettings and GetDAQSettings still pass
        /// floats first, so the wire order stays floats, integers, booleans.
        /// </summary>
        public class DAQSettingsClass
        {
            public BindingList<OneSettingClass<int>> IntScanSettings = new BindingList<OneSettingClass<int>>();
            public BindingList<OneSettingClass<float>> FloatScanSettings = new BindingList<OneSettingClass<float>>();
            public BindingList<OneSettingClass<bool>> BoolScanSettings = new BindingList<OneSettingClass<bool>>();
        }

        #region Defaults

        /// <summary>
        /// Pairs Names[i] with Values[i] in order, e.g. names {"A","B"} with values 1, 2 gives
        /// [(A,1),(B,2)]. Extra values are ignored, and fewer values than names throws when ToList
        /// runs. Every call builds new objects, so callers never share lists.
        /// </summary>
        private static BindingList<OneSettingClass<T>> NamedSettings<T>(string[] Names, params T[] Values)
        {
            return new BindingList<OneSettingClass<T>>(Names.Select((Name, i) => new OneSettingClass<T>(Name, Values[i])).ToList());
        }

        /// <summary>
        /// Eight floats, five integers and five booleans; GetScanSettings also uses this object as
        /// the template that supplies names.
        /// </summary>
        public AllScanSettingsClass CreateInitialScanSettings()
        {
            return new AllScanSettingsClass
            {
                FloatScanSettings = NamedSettings(new[] { "Sweep Rate (kHz)", "Filter Drive Start (V)", "Filter Drive End (V)", "Source Current 1 (mA)",
                    "Source Current 2 (mA)", "Laser TEC Set Point (C)", "Start Wavelength (nm)", "End Wavelength (nm)" },
                    100f, 0.5f, 9.5f, 150f, 150f, 25f, 1260f, 1360f),
                IntScanSettings = NamedSettings(new[] { "Number of Channels", "Clock Divisor", "Sweep Trigger Delay", "Sweep Trigger Duration", "Averaging" },
                    1, 1, 0, 10, 1),
                BoolScanSettings = NamedSettings(new[] { "Start Sweep at Power Up", "Source On at Power Up", "Pointing Laser On at Power Up",
                    "Bidirectional Sweep", "Use DAC Table from Flash" },
                    false, false, false, false, true)
            };
        }

        /// <summary>
        /// Gen 2 module; float 8 is the TEC set-point in degrees C
        /// </summary>
        public ModuleSettingsClass CreateInitialModuleSettings()
        {
            return new ModuleSettingsClass
            {
                ModuleSettingsFloat = NamedSettings(new[] { "Pullin Current (mA)", "SOA Current (mA)", "Pump Current (mA)", "Filter Bias (V)", "Filter Gain",
                    "Center Wavelength (nm)", "Sweep Range (nm)", "Sweep Rate (kHz)", "TEC Set Point (C)", "TEC Tolerance (C)" },
                    100f, 300f, 400f, 5f, 1f, 1310f, 100f, 100f, 25f, 0.5f),
                ModuleSettingsInt = NamedSettings(new[] { "Clock Divisor", "Clock Delay", "Sweep Trigger Delay", "Blanking Start", "Blanking End" },
                    1, 0, 0, 0, 0)
            };
        }

        /// <summary>
        /// Cameralink ADC
        /// </summary>
        public FPGASettingsClass CreateInitialFPGASettings()
        {
            return new FPGASettingsClass
            {
                IntScanSettings = NamedSettings(new[] { "Samples per A-Line", "A-Lines per Frame", "ADC Gain", "ADC Offset", "Trigger Delay",
                    "Cameralink Taps", "Bits per Sample", "Test Pattern" },
                    1024, 512, 0, 0, 0, 2, 12, 0)
            };
        }

        /// <summary>
        /// Five integers, three floats and three booleans.
        /// </summary>
        public DAQSettingsClass CreateInitialDAQSettings()
        {
            return new DAQSettingsClass
            {
                IntScanSettings = NamedSettings(new[] { "Samples per A-Line", "A-Lines per Frame", "Trigger Source", "Clock Source", "Channels" },
                    1024, 512, 0, 0, 1),
                FloatScanSettings = NamedSettings(new[] { "Sample Rate (MHz)", "Input Range (V)", "Trigger Level (V)" }, 500f, 1f, 0.5f),
                BoolScanSettings = NamedSettings(new[] { "External Clock", "Subtract Background", "Invert Spectrum" }, true, false, false)
            };
        }

        #endregion

        #region Device

        public uint GetScanSettings(ref AllScanSettingsClass Settings)
        {
            // Reading into a fresh default object rather than the caller's means a failed or
            // malformed read leaves Settings unchanged.
            AllScanSettingsClass Read = CreateInitialScanSettings();
            uint Result = GetSettings(COMMAND_IDs.GET_SCAN_SETTINGS, Read.FloatScanSettings, Read.IntScanSettings, Read.BoolScanSettings);
            if (Result == NO_ERROR) Settings = Read;
            return Result;
        }

        public uint SendScanSettings(AllScanSettingsClass Settings)
        {
            return SendSettings(COMMAND_IDs.LOAD_SCAN_SETTINGS, Host_Error_Codes.SCAN_SETTINGS_ARE_EMPTY,
                Settings.FloatScanSettings, Settings.IntScanSettings, Settings.BoolScanSettings);
        }

        public uint GetModuleSettings(ref ModuleSettingsClass Settings)
        {
            ModuleSettingsClass Read = CreateInitialModuleSettings();
            // Module settings have no booleans. If the device reports any, FillSettings puts them
            // in this throwaway list as "Setting n" entries and they are dropped.
            uint Result = GetSettings(COMMAND_IDs.GET_MODULE_SETTINGS, Read.ModuleSettingsFloat, Read.ModuleSettingsInt, new List<OneSettingClass<bool>>());
            if (Result == NO_ERROR) Settings = Read;
            return Result;
        }

        public uint SendModuleSettings(ModuleSettingsClass Settings)
        {
            // An empty module group returns the same code as empty scan settings.
            return SendSettings(COMMAND_IDs.SET_MODULE_SETTINGS, Host_Error_Codes.SCAN_SETTINGS_ARE_EMPTY,
                Settings.ModuleSettingsFloat, Settings.ModuleSettingsInt, new List<OneSettingClass<bool>>());
        }

        public uint GetFPGASettings(ref FPGASettingsClass Settings)
        {
            FPGASettingsClass Read = CreateInitialFPGASettings();
            // Float and boolean values the device may report are read into throwaway lists, so
            // only the integers reach the caller.
            uint Result = GetSettings(COMMAND_IDs.GET_FPGA_SETTINGS, new List<OneSettingClass<float>>(), Read.IntScanSettings, new List<OneSettingClass<bool>>());
            if (Result == NO_ERROR) Settings = Read;
            return Result;
        }

        public uint SendFPGASettings(FPGASettingsClass Settings)
        {
            return SendSettings(COMMAND_IDs.SET_FPGA_SETTINGS, Host_Error_Codes.FPGA_SETTINGS_ARE_EMPTY,
                new List<OneSettingClass<float>>(), Settings.IntScanSettings, new List<OneSettingClass<bool>>());
        }

        public uint GetDAQSettings(ref DAQSettingsClass Settings)
        {
            DAQSettingsClass Read = CreateInitialDAQSettings();
            uint Result = GetSettings(COMMAND_IDs.GET_DAQ_SETTINGS, Read.FloatScanSettings, Read.IntScanSettings, Read.BoolScanSettings);
            if (Result == NO_ERROR) Settings = Read;
            return Result;
        }

        public uint SendDAQSettings(DAQSettingsClass Settings)
        {
            return SendSettings(COMMAND_IDs.SET_DAQ_SETTINGS, Host_Error_Codes.DAQ_SETTINGS_ARE_EMPTY,
                Settings.FloatScanSettings, Settings.IntScanSettings, Settings.BoolScanSettings);
        }

        /// <summary>
        /// Sends the values (the device keeps them in flash); EmptyError when there are none.
        /// </summary>
        private uint SendSettings(uint Command, uint EmptyError, IList<OneSettingClass<float>> Floats, IList<OneSettingClass<int>> Ints, IList<OneSettingClass<bool>> Bools)
        {
            // Returns before any transaction, so nothing is sent and the device's stored values
            // stay as they were.
            if (Floats.Count + Ints.Count + Bools.Count == 0) return EmptyError;
            // Example: floats {100f} and ints {1, 0} with no bools give words [0x42C80000, 1, 0]
            // and counts {1, 2, 0}; the counts go in the header words and the values go in the
            // payload.
            uint[] Words = Floats.Select(s => Utilities.SingleToUInt32(s.val))
                .Concat(Ints.Select(s => Utilities.IntToUInt32(s.val)))
                .Concat(Bools.Select(s => Utilities.BoolToUInt32(s.val))).ToArray();
            CommandHeaderType Answer;
            byte[] Data;
            // This overload names CurrentDevice and allows the longer timeout for a flash write,
            // since the device stores the values before it answers.
            return Transaction(CurrentDevice, Command, new uint[] { (uint)Floats.Count, (uint)Ints.Count, (uint)Bools.Count }, WordsToBytes(Words, Words.Length),
                out Answer, out Data, OCT_DEVICE_DEFINES.READ_TIMEOUT_WITH_FLASH_WRITE);
        }

        /// <summary>
        /// Gives the named lists the device's values; the device's count decides the length.
        /// </summary>
        private uint GetSettings(uint Command, IList<OneSettingClass<float>> Floats, IList<OneSettingClass<int>> Ints, IList<OneSettingClass<bool>> Bools)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(Command, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            // The counts are summed as long so three large uint counts cannot wrap around to a
            // small total. Example: counts 8, 5, 5 need exactly 72 bytes. On a mismatch, no list
            // is touched.
            if (Data.Length != 4 * ((long)Answer.u32_Data1 + Answer.u32_Data2 + Answer.u32_Data3)) return Host_Error_Codes.INTERNAL_DATA_ERROR;
            uint[] Words = BytesToWords(Data);
            int Next = 0;
            // Next is shared by the three calls, so the integers start right after the floats;
            // with eight floats they start at Words[8]. The length check above keeps each count
            // small enough for the int cast.
            FillSettings(Floats, Words, ref Next, (int)Answer.u32_Data1, Utilities.U32ToSingle);
            FillSettings(Ints, Words, ref Next, (int)Answer.u32_Data2, Utilities.U32ToInt);
            FillSettings(Bools, Words, ref Next, (int)Answer.u32_Data3, Utilities.U32ToBool);
            return NO_ERROR;
        }

        /// <summary>
        /// Settings past the named ones are named by their number.
        /// </summary>
        private static void FillSettings<T>(IList<OneSettingClass<T>> Settings, uint[] Words, ref int Next, int Count, Func<uint, T> Convert)
        {
            while (Settings.Count > Count) Settings.RemoveAt(Count);
            // The loop above trims entries past Count, then this loop adds any entries that are
            // missing. Example: a template of five integers with a device count of 7 adds "Setting
            // 5" and "Setting 6"; with a device count of 3, entries 3 and 4 are removed first.
            // Kept entries keep their template names, whatever the device means by that position.
            for (int i = 0; i < Count; i++)
            {
                // After the trim, Settings.Count is never larger than Count, so this check adds
                // exactly one entry on each step past the old end of the list.
                if (i == Settings.Count) Settings.Add(new OneSettingClass<T>("Setting " + i, default(T)));
                Settings[i].val = Convert(Words[Next++]);
            }
        }

        #endregion

        #region Files

        /// <summary>
        /// Scan settings file (.oss)
        /// </summary>
        public uint ReadScanSettingsFromFile(string FileName, ref AllScanSettingsClass Settings)
        {
            // FileName is used as given; the extension in the summary is not added or checked.
            return ReadSettingsFile(FileName, ref Settings, Host_Error_Codes.ERROR_READING_SCAN_SETTINGS);
        }

        public uint WriteScanSettingsToFile(string FileName, AllScanSettingsClass Settings)
        {
            return WriteSettingsFile(FileName, Settings, Host_Error_Codes.ERROR_WRITING_SCAN_SETTINGS);
        }

        /// <summary>
        /// Module settings file (.ms)
        /// </summary>
        public uint ReadModuleSettingsFromFile(string FileName, ref ModuleSettingsClass Settings)
        {
            // Module files report the generic ERROR_READING and ERROR_WRITING codes, not
            // group-specific ones.
            return ReadSettingsFile(FileName, ref Settings, Host_Error_Codes.ERROR_READING);
        }

        public uint WriteModuleSettingsToFile(string FileName, ModuleSettingsClass Settings)
        {
            return WriteSettingsFile(FileName, Settings, Host_Error_Codes.ERROR_WRITING);
        }

        /// <summary>
        /// FPGA settings file (.ofs)
        /// </summary>
        public uint ReadFPGASettingsFromFile(string FileName, ref FPGASettingsClass Settings)
        {
            return ReadSettingsFile(FileName, ref Settings, Host_Error_Codes.ERROR_READING_FPGA_SETTINGS);
        }

        public uint WriteFPGASettingsToFile(string FileName, FPGASettingsClass Settings)
        {
            return WriteSettingsFile(FileName, Settings, Host_Error_Codes.ERROR_WRITING_FPGA_SETTINGS);
        }

        /// <summary>
        /// DAQ settings file (.ofs)
        /// </summary>
        public uint ReadDAQSettingsFromFile(string FileName, ref DAQSettingsClass Settings)
        {
            return ReadSettingsFile(FileName, ref Settings, Host_Error_Codes.ERROR_READING_DAQ_SETTINGS);
        }

        public uint WriteDAQSettingsToFile(string FileName, DAQSettingsClass Settings)
        {
            return WriteSettingsFile(FileName, Settings, Host_Error_Codes.ERROR_WRITING_DAQ_SETTINGS);
        }

        private static uint ReadSettingsFile<T>(string FileName, ref T Settings, uint Error)
        {
            // The caller's object is passed in as the starting value; Settings is reassigned only
            // when ReadObjectFromFile returns true, and any other outcome returns the group's
            // error code.
            T Read = Settings;
            int Version = 0;
            if (!Utilities.ReadObjectFromFile(FileName, ref Read, ref Version)) return Error;
            Settings = Read;
            return Host_Error_Codes.NO_ERROR;
        }

        private static uint WriteSettingsFile<T>(string FileName, T Settings, uint Error)
        {
            // A false return and an exception from the writer both end in the group's error code,
            // so callers see one failure value.
            try
            {
                if (Utilities.WriteObjectToFile(FileName, Settings, SETTINGS_FILE_VERSION)) return Host_Error_Codes.NO_ERROR;
            }
            catch (Exception)
            {
                // the file could not be created
            }
            return Error;
        }

        #endregion
    }
}
