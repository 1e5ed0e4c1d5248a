// Stand-in for the boards' settings in flash: scan settings of the engines, module settings of the
// Gen 2 engine, FPGA settings of the Cameralink ADC and DAQ settings of the DAQ. A board keeps the
// values it is sent (words 1-3: counts of floats, integers, booleans; data: the values) and
// returns them on the matching get. An engine starts with what a shipped one holds in flash.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValvoVan;

namespace OCTBoards
{
    partial class Board
    {
        /// <summary>
        /// Set and get command of each kind of settings, then the board types that have it
        /// </summary>
        static readonly uint[][] SettingsKinds =
        {
            new uint[] { COMMAND_IDs.LOAD_SCAN_SETTINGS, COMMAND_IDs.GET_SCAN_SETTINGS, OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_SOURCE, OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2 },
            new uint[] { COMMAND_IDs.SET_MODULE_SETTINGS, COMMAND_IDs.GET_MODULE_SETTINGS, OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_ENGINE_GEN_2 },
            new uint[] { COMMAND_IDs.SET_FPGA_SETTINGS, COMMAND_IDs.GET_FPGA_SETTINGS, OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_CAMERALINK },
            new uint[] { COMMAND_IDs.SET_DAQ_SETTINGS, COMMAND_IDs.GET_DAQ_SETTINGS, OCT_SYSTEM_TYPES.SYSTEM_TYPE_OCT_DAQ }
        };

        /// <summary>
        /// The set command last received for each kind, by its get command
        /// </summary>
        readonly Dictionary<uint, Request> KeptSettings = new Dictionary<uint, Request>();

        /// <summary>
        /// What a shipped engine holds in flash: the library's initial scan settings (and module
        /// settings on Gen 2) and a DAC table of its generation (8 points)
        /// </summary>
        void LoadFactoryFlash()
        {
            KeptSettings[COMMAND_IDs.GET_SCAN_SETTINGS] = FactorySettings(new[] { 100f, 0.5f, 9.5f, 150f, 150f, 25f, 1260f, 1360f },
                new uint[] { 1, 1, 0, 10, 1 }, new uint[] { 0, 0, 0, 0, 1 });
            if (IsGen2) KeptSettings[COMMAND_IDs.GET_MODULE_SETTINGS] = FactorySettings(new[] { 100f, 300f, 400f, 5f, 1f, 1310f, 100f, 100f, 25f, 0.5f },
                new uint[] { 1, 0, 0, 0, 0 }, new uint[0]);
            var Table = new MemoryStream();
            var W = new BinaryWriter(Table);
            // header words (points first), then each column's points
            foreach (uint Value in IsGen2 ? new uint[] { 8, 1, 0 } : new uint[] { 8, 1, 0, 10, 0, 0 }) W.Write(Value);
            for (int Column = 0; Column < (IsGen2 ? 6 : 2); Column++)
            {
                for (int Point = 0; Point < 8; Point++) W.Write((ushort)(Point * 100));
            }
            KeptDACTable = Table.ToArray();
        }

        /// <summary>
        /// Settings as their set command brings them
        /// </summary>
        static Request FactorySettings(float[] Floats, uint[] Integers, uint[] Booleans)
        {
            var Data = new MemoryStream();
            var W = new BinaryWriter(Data);
            foreach (float Value in Floats) W.Write(Value);
            foreach (uint Value in Integers.Concat(Booleans)) W.Write(Value);
            return new Request
            {
                Header = new CommandHeaderType { u32_Data1 = (uint)Floats.Length, u32_Data2 = (uint)Integers.Length, u32_Data3 = (uint)Booleans.Length },
                Data = Data.ToArray()
            };
        }

        partial void HandleSettings(Request Req, ref bool Handled)
        {
            CommandHeaderType H = Req.Header;
            foreach (uint[] Kind in SettingsKinds)
            {
                if (Array.IndexOf(Kind, SystemType, 2) < 0) continue;
                Request Kept;
                if (H.u32_Command == Kind[0])
                {
                    Handled = true;
                    if (Req.Data.Length != 4 * ((long)H.u32_Data1 + H.u32_Data2 + H.u32_Data3)) Req.Error = 2; // command data is too short
                    else KeptSettings[Kind[1]] = Req;
                }
                else if (H.u32_Command == Kind[1])
                {
                    Handled = true;
                    if (!KeptSettings.TryGetValue(Kind[1], out Kept))
                    {
                        Req.Error = 23; // settings not found in flash
                        continue;
                    }
                    Req.Words[0] = Kept.Header.u32_Data1;
                    Req.Words[1] = Kept.Header.u32_Data2;
                    Req.Words[2] = Kept.Header.u32_Data3;
                    Req.Answer = Kept.Data;
                }
            }
        }
    }
}
