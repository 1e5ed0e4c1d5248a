using System;

namespace ValvoVan
{
    /// <summary>
    /// Error list, console text, debug and test commands of the selected device.
    /// </summary>
    public partial class ValvoVan
    {
        /// <summary>
        /// GET_CURRENT_ERRORS: the payload holds four words an error: code, system type of the
        /// board that logged it, DAQ time, data.
        /// </summary>
        public uint GetErrorMessages(ref ErrorListClass ErrorList)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_CURRENT_ERRORS, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            uint[] Words = BytesToWords(Data);
            var List = new ErrorListClass();
            List.NumSystemErrors = (int)Math.Min((uint)Words.Length / 4, OCT_DATA_SIZES.MAX_ERRORS);
            for (int i = 0; i < List.NumSystemErrors; i++)
            {
                List.ErrorList[i] = Words[i * 4];
                List.ErrorBoardType[i] = Words[i * 4 + 1];
                List.ErrorDAQTime[i] = Words[i * 4 + 2];
                List.ErrorData[i] = Words[i * 4 + 3];
            }
            ErrorList = List;
            return NO_ERROR;
        }

        public uint ClearErrorMessages()
        {
            return SendCommand(COMMAND_IDs.CLEAR_CURRENT_ERRORS);
        }

        /// <summary>
        /// Console text of the device (at most CONSOLE_MESSAGE_CHARACTERS); OutVal is its length.
        /// </summary>
        public uint GetConsoleMessages(ref string Messages, ref uint OutVal)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.GET_DEBUG_TEXT, null, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            Messages = BytesToString(Data);
            OutVal = Answer.u32_Data1;
            return NO_ERROR;
        }

        public uint ClearConsoleMessages()
        {
            return SendCommand(COMMAND_IDs.CLEAR_DEBUG_TEXT);
        }

        /// <summary>
        /// Raw two-word command to the device's MCU; it answers two words.
        /// </summary>
        public uint DebugCommand(uint Write1, uint Write2, ref uint Read1, ref uint Read2)
        {
            CommandHeaderType Answer;
            byte[] Data;
            uint Result = Transaction(COMMAND_IDs.DEBUG_COMMAND, new uint[] { Write1, Write2 }, null, out Answer, out Data);
            if (Result != NO_ERROR) return Result;
            Read1 = Answer.u32_Data1;
            Read2 = Answer.u32_Data2;
            return NO_ERROR;
        }

        /// <summary>
        /// Ping: a command that does nothing, to test the link
        /// </summary>
        public uint TestCommand()
        {
            return SendCommand(COMMAND_IDs.PING);
        }
    }

    /// <summary>
    /// Error history of a device (at most MAX_ERRORS entries)
    /// </summary>
    public class ErrorListClass
    {
        public int NumSystemErrors = 0;
        public uint[] ErrorList = new uint[OCT_DATA_SIZES.MAX_ERRORS];
        public uint[] ErrorBoardType = new uint[OCT_DATA_SIZES.MAX_ERRORS];
        public uint[] ErrorDAQTime = new uint[OCT_DATA_SIZES.MAX_ERRORS];
        public uint[] ErrorData = new uint[OCT_DATA_SIZES.MAX_ERRORS];
    }
}
