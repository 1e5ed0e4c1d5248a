/*
 * Appends timestamped, thread-tagged lines to a per-run text file, but only when a registry flag
 * turns logging on. The constructor builds the file name, creates the file, and writes a header.
 * Each write takes the single semaphore slot, opens the file for append, writes one line and
 * closes it again. Pause diverts formatted lines into memory until Resume writes them out in
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace System
{
    public class DebugLog_Class
    {
       /// <summary>
       /// File where data is stored to.
       /// </summary>
        private string FileName = "";
        /// <summary>
        /// An initial count of 1 lets only one writer hold the slot at a time, so lines from
        /// different threads do not interleave.
        /// </summary>
        private Semaphore ClearToWriteSemaphore = new Semaphore(1, 100);
        public bool WriteCOMMessages = true;

        /// <summary>
        /// This is read once in the constructor. When it is false, every write method and Resume
        /// return at once, and FileName stays empty.
        /// </summary>
        private bool DebugLogEnable = false; ///set by registry on startup
        private bool LogIsPaused = false;
        private List<string> PausedStrings = new List<string>();

        public DebugLog_Class(string LogName, DebugLogLocation Location)
        {
            String FolderName = "";
            DebugLogEnable = Utilities.ReadRegistryKeyBoolDebug("UseDebugLog", false);
            if(!DebugLogEnable)return;
            switch(Location)
            {
                case DebugLogLocation.LOCAL: FolderName = "";break;
                        case DebugLogLocation.P_DRIVE_ERIC: FolderName = @"P:\Scratch and Transfer\Jane Doe\OCTLogs\";break;
                        case DebugLogLocation.P_DRIVE_NOBLE: FolderName = @"P:\Scratch and Transfer\John Roe\RebootLog\";break;
            }
            // Built from the log name, machine name, hex thread id, and month, day and 12-hour
            // time. For example, log "Boot" on thread 26 gives
            // "Boot-<machine>-0x1a-<MM-dd_hh-mm-ss>.txt".
            FileName = FolderName + LogName + "-" + Environment.MachineName + "-0x" 
                + Thread.CurrentThread.ManagedThreadId.ToString("x") + "-" + 
                string.Format("{0:MM-dd_hh-mm-ss}.txt", DateTime.Now);
            // A failure to create the file is ignored here, and later writes also swallow their
            // exceptions.
            try
            {
                StreamWriter NewFile = new StreamWriter(FileName, true);
                NewFile.WriteLine("Init");
                NewFile.Close();
            }
            catch (Exception)
            {            }
            WriteToDebugLog(Environment.MachineName + "," + String.Format("{0:yyyy/MM/dd hh:mm:ss}", DateTime.Now));
            WriteToDebugLog(Application.ProductName);
            WriteToDebugLog(Application.ProductVersion);
        }
        private void AppendFront(ref StringBuilder buf, int padding)
        {
            // "hh" is 12-hour time with no AM/PM marker.
            buf.Append(string.Format("{0:hh:mm:ss.fff}", DateTime.Now));
            // The thread id is in hex, padded to 4 columns so the text after it lines up.
            buf.Append("  T 0x" + Thread.CurrentThread.ManagedThreadId.ToString("x").PadRight(4) + " ");
            // The padding sets the column width of the caller's method name; the one-argument
            // overload passes 40.
            buf.Append(Utilities.MyMethodName().PadRight(padding) + "  ");
        }
        
        public void WriteToDebugLog( string str)
        {
            WriteToDebugLog(str, 40);
        }
        /// <summary>
        /// Writes made after this call are queued in PausedStrings instead of reaching the file.
        /// </summary>
        public void Pause()
        {
            LogIsPaused = true;
        }
        /// <summary>
        /// Writes the queued lines in their original order, then empties the queue.
        /// </summary>
        public void Resume()
        {
            if(!DebugLogEnable)return;
            LogIsPaused = false;
            StreamWriter DebugLog = new StreamWriter(FileName, true);
            foreach(string Text in PausedStrings)
            {
                DebugLog.WriteLine(Text);
            }
            PausedStrings.Clear();
            DebugLog.Close();
        }
        public void WriteToDebugLog(string str, int padding )
        {
            if(!DebugLogEnable)return;
            // WaitOne comes before the try and Release after the catch. This frees the slot even
            // if formatting or opening the file throws.
            ClearToWriteSemaphore.WaitOne();
            try
            {
                StringBuilder buf = new StringBuilder();
                AppendFront(ref buf, padding);
                buf.Append(str);
                if(LogIsPaused)
                {
                    PausedStrings.Add(buf.ToString());
                }
                else
                {
                StreamWriter DebugLog = new StreamWriter(FileName, true);
                DebugLog.WriteLine(buf.ToString());
                DebugLog.Close();
                }
            }
            catch (Exception)
            {
            }
            ClearToWriteSemaphore.Release();
        }
        /// <summary>
        /// Each byte is written as lowercase hex with no zero padding, so 0x0A becomes "a". This
        /// method writes straight to the file even while the log is paused. If length is larger
        /// than the array, the exception is caught and the whole line is lost.
        /// </summary>
        public void WriteByteArrayToLog(String header, ref byte[] bytes, int length)
        {
            if(!DebugLogEnable)return;
            ClearToWriteSemaphore.WaitOne();
            try
            {
                StreamWriter DebugLog = new StreamWriter(FileName, true);
                StringBuilder buf = new StringBuilder();
                AppendFront(ref buf, 40);
                buf.Append(header + " ");
                for (int i = 0; i < length; i++)
                    buf.Append(bytes[i].ToString("x") + " ");
                DebugLog.WriteLine(buf.ToString());
                DebugLog.Close();
            }
            catch
            {
            }
            ClearToWriteSemaphore.Release();
        }
    }

    public enum DebugLogLocation
    {
        LOCAL,
        P_DRIVE_ERIC,
        P_DRIVE_NOBLE,
        APP_DATA
    }
}
