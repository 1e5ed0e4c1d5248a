// Stand-in for a board's error list, console text (each line also goes out as a DEBUG_STRING
// event), debug register command and ping.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValvoVan;

namespace OCTBoards
{
    partial class Board
    {
        readonly StringBuilder ConsoleText = new StringBuilder();
        /// <summary>
        /// Errors logged: code, system type, uptime (ms), data
        /// </summary>
        readonly List<uint[]> Errors = new List<uint[]>();
        readonly Dictionary<uint, uint> DebugRegisters = new Dictionary<uint, uint>();
        uint Pings;

        partial void HandleDebug(Request Req, ref bool Handled)
        {
            CommandHeaderType H = Req.Header;
            Handled = true;
            switch (H.u32_Command)
            {
                case COMMAND_IDs.GET_CURRENT_ERRORS:
                    Req.Words[0] = (uint)Errors.Count;
                    Req.Answer = WordBytes(Errors.SelectMany(e => e).ToArray());
                    break;
                case COMMAND_IDs.CLEAR_CURRENT_ERRORS: Errors.Clear(); break;
                case COMMAND_IDs.GET_DEBUG_TEXT:
                    Req.Words[0] = (uint)ConsoleText.Length;
                    Req.Answer = Encoding.ASCII.GetBytes(ConsoleText.ToString());
                    break;
                case COMMAND_IDs.CLEAR_DEBUG_TEXT: ConsoleText.Clear(); break;
                case COMMAND_IDs.DEBUG_COMMAND:
                    // writes register Write1 with Write2; answers the register and its old value
                    uint Old;
                    DebugRegisters.TryGetValue(H.u32_Data1, out Old);
                    DebugRegisters[H.u32_Data1] = H.u32_Data2;
                    Req.Words[0] = H.u32_Data1;
                    Req.Words[1] = Old;
                    break;
                case COMMAND_IDs.PING: Req.Words[0] = ++Pings; break;
                default: Handled = false; break;
            }
        }

        /// <summary>
        /// Adds a line to the console text (the last CONSOLE_MESSAGE_CHARACTERS are kept) and sends
        /// it, with its line end, as a DEBUG_STRING event.
        /// </summary>
        void Log(string Text)
        {
            string Line = Text + "\r\n";
            ConsoleText.Append(Line);
            int Extra = ConsoleText.Length - (int)OCT_DATA_SIZES.CONSOLE_MESSAGE_CHARACTERS;
            if (Extra > 0) ConsoleText.Remove(0, Extra);
            SendEvent(DAQ_EVENT_TYPES.DEBUG_STRING, 0, 0, Line);
        }

        /// <summary>
        /// Logs an error in the error list (at most MAX_ERRORS) and the console; returns its code.
        /// </summary>
        uint Fail(uint Code, uint Data)
        {
            if (Errors.Count < OCT_DATA_SIZES.MAX_ERRORS) Errors.Add(new[] { Code, SystemType, (uint)Uptime.ElapsedMilliseconds, Data });
            Log("Error " + Code + ": " + ErrorStrings[Code]);
            return Code;
        }
    }
}
