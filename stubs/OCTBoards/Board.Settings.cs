// Stand-in for the boards' settings in flash: scan settings of the engines, module settings of the
// Gen 2 engine, FPGA settings of the Cameralink ADC and DAQ settings of the DAQ. A board keeps the
// values it is sent (words 1-3: counts of floats, integers, booleans; data: the values) and
// returns them on the matching get.
using System;
using System.Collections.Generic;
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
