/*
 * Collects static helpers for a Windows Forms application: object dumps, array and interpolation
 * maths, redraw control, thread-marshalling setters for controls, text validation and parsing,
 * bit-level reinterpretation, registry persistence under one fixed HKEY_CURRENT_USER subkey, and
 * serialization to files and the registry. Most GUI helpers follow one pattern: when
 * InvokeRequired is true they run the work on the control's thread through a blocking Invoke and
 * discard any exception from that path; otherwise they act directly and let exceptions propagate.
 * The Set...FromText helpers call an Is... validator first and only write the ref target when it
 * passes, so bad text leaves the caller's value unchanged. The registry helpers reopen the same
 * subkey on every call and swallow errors. WriteObjectToFile and ReadObjectFromFile share one file
 * layout: a version header, then the object's XML.
 */
using System.IO;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Threading;
using System.Text;
using System;

namespace System
{
    /// <summary>
    /// Declared static so several helpers can act as extension methods on Control, such as
    /// RunFunctionFromGUIThread, SetControlTextFromGUIThread and SetControlVisibleFromGUIThread.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Win32 message id sent by SuspendDrawing with wParam 0 to stop a window repainting, and
        /// by ResumeDrawing with wParam 1 to let it repaint again.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        // ReSharper disable UnusedMember.Local
        // ReSharper disable InconsistentNaming
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        // ReSharper restore InconsistentNaming
        private static extern IntPtr LoadLibrary(string libname);
        // ReSharper restore UnusedMember.Local

        public static string ObjectDumper(object obj)
        {
            // Builds a string that contains the object followed by all of its properties with their values,
            // one property per line.

            var strbBuilder = new System.Text.StringBuilder();
            // The first line is the object's own ToString text; obj must not be null, because
            // ToString is called on it directly.
            strbBuilder.Append(obj.ToString() + Environment.NewLine);

            // TypeDescriptor returns component-model properties, so the list can include
            // properties that a type descriptor provider adds as well as the public properties
            // found by reflection.
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(obj))
            {
                string name = descriptor.Name;
                object value = descriptor.GetValue(obj);
                // Names are padded to 30 columns but longer names are not cut. A null value
                // concatenates as an empty string, which leaves the value column blank.
                strbBuilder.Append(name.PadRight(30) + "  " + value + Environment.NewLine);
            }

            return strbBuilder.ToString();
        }

        /// <summary>
        /// Returns true when LoadLibrary gives back a null handle, meaning the named DLL could not
        /// be loaded, and false when the load succeeds.
        /// </summary>
        private static bool CheckLibrary(string fileName)
        {
            return (LoadLibrary(fileName) == IntPtr.Zero);
        }

        // Swap two values.
        public static void Swap<T>(ref T lhs, ref T rhs)
        {
            T temp = lhs;
            lhs = rhs;
            rhs = temp;
        }

        public static double boolToDouble(bool TheBool)
        {
            return TheBool ? 1.0 : 0.0;
        }

        public static short boolToInt16(bool TheBool)
        {
            return TheBool ? (short)1 : (short)0;
        }

        public static double GetArrayMax(double[] dArray, int StartIndex, int EndIndex)
        {
            //
            // Get the largest value in the array.
            //
            double dblMax = -999999999.0;
            

            // StartIndex must be below the array length and EndIndex at most the length, or 0.0 is
            // returned; EndIndex itself is excluded from the scan. With StartIndex equal to
            // EndIndex the loop does not run and the sentinel -999999999.0 is returned.
            if (dArray.Length > StartIndex && dArray.Length >= EndIndex)
            {
                // Scans the half-open range from StartIndex up to but not including EndIndex; for
                // {3, 7, 2} with 0 and 3 it visits all three values and returns 7.
                for (int i = StartIndex; i < EndIndex; i++)
                    if (dArray[i] > dblMax)
                        dblMax = dArray[i];
            }
            else
            {
                return 0.0;
            }
            return dblMax;

        }

        public static double GetArrayMin(double[] dArray, int StartIndex, int EndIndex)
        {
            //
            // Get the smallest value in the array.
            //
            double dblMin = 999999999.0;

            // Uses the same bounds rule as GetArrayMax; when StartIndex equals EndIndex the loop
            // is skipped and the sentinel 999999999.0 comes back. For {3, 7, 2} with 1 and 3 it
            // visits 7 and 2 and returns 2.
            if (dArray.Length > StartIndex && dArray.Length >= EndIndex)
            {
                for (int i = StartIndex; i < EndIndex; i++)
                    if (dArray[i] < dblMin)
                        dblMin = dArray[i];
            }
            else
            {
                return 0.0;
            }
            return dblMin;

        }

       
        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so the frame offsets below count
        /// from MyMethodName itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MyMethodName()
        {
            int i;
            string TheStr = "";
            var x = new StackTrace();
            StackFrame[] frames = x.GetFrames();

            int TotalStack = x.FrameCount;

            // Adds one space for each frame beyond ten, so deeper calls print further right; a
            // 14-frame stack gives 4 spaces, and a stack of 10 frames or fewer gives none.
            for (i = 0; i < TotalStack-10; i++)
            {
                TheStr = TheStr + " ";
            }

            // Frame 4 is the method four calls above this one. The stack must hold at least five
            // frames, or GetFrame returns null and the GetMethod call throws.
            TheStr += x.GetFrame(4).GetMethod().Name;
            return TheStr;
        }

        public static string MyMethodName2()
        {
            //  This function returns the names of three methods further up the call stack (frames 4, 3 and 2),
            //  indented according to the depth of the stack and separated by spaces.
            int i;
            string TheStr = "";
            var x = new StackTrace();
            StackFrame[] frames = x.GetFrames();

            int TotalStack = x.FrameCount;


            // Same indentation rule as MyMethodName: one space for each frame past ten.
            for (i = 0; i < TotalStack - 10; i++)
            {
                TheStr = TheStr + " ";
            }

            // Prints the farthest of the three callers first, ending with the method two frames
            // up. Every name, including the last, is followed by a space.
            TheStr = TheStr + x.GetFrame(4).GetMethod().Name + " ";
            TheStr = TheStr + x.GetFrame(3).GetMethod().Name + " ";
            TheStr = TheStr + x.GetFrame(2).GetMethod().Name + " ";

            return TheStr;
        }

        /// <summary>
        /// BinaryFormatter copies the whole object graph, so T and every object it reaches must be
        /// marked serializable or Serialize throws.
        /// </summary>
        public static T DeepClone<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                // Rewinds the stream to the start of the data just written; without this,
                // Deserialize would read from the end of the stream and fail.
                ms.Position = 0;

                return (T)formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// Calls to SuspendDrawing must be paired with ResumeDrawing; until then the control
        /// ignores paint requests and its screen area is left stale.
        /// </summary>
        public static void SuspendDrawing(Control control)
        {
            Message msgSuspendUpdate = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);

            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            // The message goes straight to the default window procedure rather than through the
            // control's own WndProc.
            window.DefWndProc(ref msgSuspendUpdate);
        }

        public static void ResumeDrawing(Control control)
        {
            var wparam = new IntPtr(1);
            Message msgResumeUpdate = Message.Create(control.Handle, WM_SETREDRAW, wparam, IntPtr.Zero);

            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgResumeUpdate);

            // Invalidate forces a full repaint, because painting that was skipped while redraw was
            // off is not replayed when WM_SETREDRAW turns it back on.
            control.Invalidate();
        }

        public static void DoubleBuffered(Control control, bool enable)
        {
        }

        // interpolates x given two bounding points
        public static double Interpolate(double x, double x0, double x1, double y0, double y1)
        {
            // if x1==x0 then we have a problem.  
            // for now I return the average of both y0 and y1 as the result but the results should be treated with caution
            if ((x1 - x0) == 0.0)
            {
                // For x0 = x1 = 4 with y0 = 10 and y1 = 20, the result is 15, whatever x is.
                return (y0 + y1) / 2.0;
            }
            else
                return y0 + (((x - x0) * (y1 - y0)) / (x1 - x0));
        }

        /// <summary>
        /// Integer version; the division truncates toward zero. For x = 1 between (0, 0) and (3,
        /// 10) it gives 10 / 3 = 3, not 3.33.
        /// </summary>
        public static int Interpolate(int x, int x0, int x1, int y0, int y1)
        {
            // if x1==x0 then we have a problem.  
            // for now I return the average of both y0 and y1 as the result but the results should be treated with caution
            if ((x1 - x0) == 0)
            {
                return (y0 + y1) / 2;
            }
            else
                return y0 + (((x - x0) * (y1 - y0)) / (x1 - x0));
        }

        /// <summary>
        /// The UInt16 operands are promoted to int, so differences such as y1 - y0 can go negative
        /// before the final cast. For x = 5 between (0, 200) and (10, 100) it gives 200 + (5 *
        /// -100) / 10 = 150.
        /// </summary>
        public static UInt16 Interpolate(UInt16 x, UInt16 x0, UInt16 x1, UInt16 y0, UInt16 y1)
        {
            // if x1==x0 then we have a problem.  
            // for now I return the average of both y0 and y1 as the result but the results should be treated with caution
            if ((x1 - x0) == 0)
            {
                return (UInt16)((y0 + y1) / 2);
            }
            else
                return (UInt16)(y0 + (((x - x0) * (y1 - y0)) / (x1 - x0)));
        }

        public static byte[] GetBytes(string str)
        {
            // Copies the raw UTF-16 code units, two bytes per char in machine byte order, with no
            // text encoding applied; "AB" becomes 4 bytes.
            var bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        public static string GetString(byte[] bytes)
        {
            // Inverse of GetBytes. The byte count must be even: with an odd count the char buffer
            // holds one byte less than bytes.Length, and BlockCopy throws ArgumentException.
            var chars = new char[bytes.Length / sizeof(char)];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }


        public static string Truncate(string value, int maxLength)
        {

            // With maxLength 3, "abcdef" becomes "abc" and "ab" is returned unchanged. A negative
            // maxLength makes Substring throw.
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        public static void DrawTreeView(TreeView TV, string Label, List<string> items, object ItemData)
        {
            // Adds one top-level node with a child for each string, in list order, and stores
            // ItemData in the parent's Tag so handlers can find the source object from the node.
            TreeNode parentNode = new TreeNode(Label);

            foreach (string s in items)
            {
                var node = new TreeNode(s);
                parentNode.Nodes.Add(node);
            }
            parentNode.Tag = ItemData;
            TV.Nodes.Add(parentNode);
            // ExpandAll runs after the node is added to the TreeView, so the new group appears
            // fully expanded.
            parentNode.ExpandAll();
        }


        

        public static void SetProgressBarFromGUIThread(ProgressBar PB, int Value)
        {
            // Values above 100 are cut to 100 before any marshalling, matching the ProgressBar
            // default range of 0 to 100; assigning a Value outside Minimum..Maximum throws.
            if (Value > 100) Value = 100;

            if (PB.InvokeRequired)
            {
                try
                {
                    // Invoke blocks the calling thread until the delegate has run on the UI
                    // thread. The closure captures Value after it has been clamped.
                    PB.Invoke(new ThreadStart(delegate
                    {
                       // A negative Value hides the bar instead of setting it; zero shows an empty
                       // bar.
                       if (Value < 0) PB.Visible = false;
                       else
                       {
                           PB.Visible = true;
                           PB.Value = Value;
                           
                       }
                   }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (Value < 0) PB.Visible = false;
                else
                {
                    PB.Visible = true;
                    PB.Value = Value;
                }
            }
        }

        /// <summary>
        /// ToolStripProgressBar is not a Control, so the owning ToolStrip decides whether
        /// marshalling is needed and runs the Invoke.
        /// </summary>
        public static void SetToolStripProgressBarFromGUIThread(ToolStrip TS, ToolStripProgressBar PB, int Value)
        {
            // Returns without doing anything if the item, or the ProgressBar control it hosts, is
            // missing.
            if (PB == null) return;
            if (PB.ProgressBar == null) return;

            if (Value > 100) Value = 100;

            if (TS.InvokeRequired)
            {
                try
                {
                    TS.Invoke(new ThreadStart(delegate
                    {
                        // Unlike SetProgressBarFromGUIThread, zero also hides the bar here, so
                        // only 1 to 100 make it visible.
                        if (Value <= 0) PB.Visible = false;
                        else
                        {
                            PB.Visible = true;
                            PB.Value = Value;
                        }
                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (Value <= 0) PB.Visible = false;
                else
                {
                    PB.Visible = true;
                    PB.Value = Value;
                }
            }
        }

        /// <summary>
        /// Extension method: runs any Action on the control's UI thread. The caller waits until the
        /// Action has finished, and exceptions it throws are discarded only on the marshalled path.
        /// </summary>
        public static void RunFunctionFromGUIThread(this Control GUIControl, Action Function)
        {
            if (GUIControl.InvokeRequired)
            {
                try
                {
                    GUIControl.Invoke(new ThreadStart(delegate
                    {
                        Function();
                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
               Function();
            }
        }

        /// <summary>
        /// Same as the parameterless overload, but passes buf to the callback as its single
        /// argument, as captured at the time of the call.
        /// </summary>
        public static void RunFunctionFromGUIThread(Control GUIControl, string buf, Action<String> Function)
        {
            if (GUIControl.InvokeRequired)
            {
                try
                {
                    GUIControl.Invoke(new ThreadStart(delegate
                    {
                        Function(buf);
                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Function(buf);
            }
        }
        


        

        /// <summary>
        /// Appends text as a new item on the ComboBox's UI thread; duplicate strings are added
        /// again, not merged.
        /// </summary>
        public static void AddComboBoxItemFromGUIThread(ComboBox CB, string text)
        {
            if (CB.InvokeRequired)
            {
                try
                {
                    CB.Invoke(new ThreadStart(delegate
                    {
                        CB.Items.Add(text);

                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
               CB.Items.Add(text);
            }
        }

        /// <summary>
        /// Setting SelectedIndex raises the ComboBox's selection-changed events on the UI thread.
        /// An index outside -1..Items.Count-1 throws, and on the marshalled path that exception is
        /// discarded.
        /// </summary>
        public static void SetComboBoxIndexGUIThread(ComboBox CB, int index)
        {
            if (CB.InvokeRequired)
            {
                try
                {
                    CB.Invoke(new ThreadStart(delegate
                    {
                        CB.SelectedIndex = index;
                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                CB.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Changes only the form's own Cursor property, which is shown while the pointer is over
        /// the form.
        /// </summary>
        public static void SetCursorFromGUIThread(Form ThisForm, Cursor NewCursor)
        {
            if (ThisForm.InvokeRequired)
            {
                try
                {
                    ThisForm.Invoke(new ThreadStart(delegate
                    {
                        ThisForm.Cursor = NewCursor;
                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                ThisForm.Cursor = NewCursor;
            }
        }


        /// <summary>
        /// Inserts Tab before the page currently at position; position equal to the page count
        /// appends it at the end.
        /// </summary>
        public static void InsertTabFromGUIThread(TabControl tc, int position, TabPage Tab)
        {
            if (tc.InvokeRequired)
            {
                try
                {
                    tc.Invoke(new ThreadStart(delegate
                    {
                        tc.TabPages.Insert(position, Tab);

                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                tc.TabPages.Insert(position, Tab);
            }
        }

        /// <summary>
        /// Extension method that sets Text on any Control from any thread.
        /// </summary>
        public static void SetControlTextFromGUIThread(this Control tb, string buf)
        {
            if (tb.InvokeRequired)
            {
                try
                {
                    tb.Invoke(new ThreadStart(delegate
                    {
                        tb.Text = buf;

                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                tb.Text = buf;
            }
        }

        /// <summary>
        /// ToolStripLabel is a ToolStripItem, not a Control, so the owning ToolStrip is used to
        /// test for and perform the marshalling.
        /// </summary>
        public static void SetToolStripLabelFromGUIThread(ToolStrip TS,ToolStripLabel tsl, string buf)
        {
            if (TS.InvokeRequired)
            {
                try
                {
                    TS.Invoke(new ThreadStart(delegate
                    {
                        tsl.Text = buf;

                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                tsl.Text = buf;
            }
        }

        /// <summary>
        /// A ListViewSubItem has no thread of its own, so the ListView that holds it is passed in
        /// to marshal the change.
        /// </summary>
        public static void SetListViewSubItemTextFromGUIThread(Control ListViewControl, ListViewItem.ListViewSubItem SubItem, string Text)
        {
            if (ListViewControl.InvokeRequired)
            {
                try
                {
                    ListViewControl.Invoke(new ThreadStart(delegate
                    {
                        SubItem.Text = Text;

                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                SubItem.Text = Text;
            }
        }

        /// <summary>
        /// Disabling a container control also makes its child controls unavailable to the user.
        /// </summary>
        public static void SetControlEnableFromGUIThread(Control ctl, bool Enable)
        {
            if (ctl.InvokeRequired)
            {
                try
                {
                    ctl.Invoke(new ThreadStart(delegate
                    {
                        ctl.Enabled = Enable;

                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                ctl.Enabled = Enable;
            }
        }

        /// <summary>
        /// TreeNode is not a Control, so the owning TreeView is used for the marshalling check and
        /// Invoke.
        /// </summary>
        public static void SetTreeNodeTextFromGUIThread(TreeView TV, TreeNode TN, string text)
        {
            if (TV.InvokeRequired)
            {
                try
                {
                    TV.Invoke(new ThreadStart(delegate
                    {
                        TN.Text = text;

                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                TN.Text = text;
            }
        }

        /// <summary>
        /// Extension method that sets Visible on any Control from any thread.
        /// </summary>
        public static void SetControlVisibleFromGUIThread(this Control ctl, bool Visible)
        {
            if (ctl.InvokeRequired)
            {
                try
                {
                    ctl.Invoke(new ThreadStart(delegate
                    {
                        ctl.Visible = Visible;

                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                ctl.Visible = Visible;
            }
        }

        /// <summary>
        /// Draws straight onto the bar's surface through CreateGraphics, with no marshalling, so it
        /// must be called on the UI thread. The text is not part of the bar's own painting and
        /// disappears the next time the bar repaints.
        /// </summary>
        public static void DrawStringProgressBar(ProgressBar PB, string buf)
        {
            // Both alignments are centred, so the text is centred on the point computed from half
            // the bar's width and height.
            var sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;

            sf.LineAlignment = StringAlignment.Center;



            PB.CreateGraphics().DrawString(buf, new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular), Brushes.Black, new PointF(PB.Width / 2, PB.Height / 2 - 7), sf);
        }


        private static readonly Random _Random = new Random();
        
        /// <summary>
        /// Clamps a value between a minimum and maximum value.
        /// </summary>
        /// <param name="val">The value</param>
        /// <param name="min">Minimum value, return this if val is below</param>
        /// <param name="max">Maximum value, return this if val is above</param>
        /// <returns>Clamped value</returns>
        public static double Clamp(double val, double min, double max)
        {
            // Applies Max first, then Min, so when min is greater than max the result is max:
            // Clamp(5, 10, 0) gives Max(5, 10) = 10, then Min(10, 0) = 0.
            return Math.Min(Math.Max(val, min), max);
        }

        /// <summary>
        /// Integer form of the same rule; Clamp(120, 0, 100) gives 100 and Clamp(-3, 0, 100) gives
        /// 0.
        /// </summary>
        public static int Clamp(int val, int min, int max)
        {
            return Math.Min(Math.Max(val, min), max);
        }

        public static double Clamp100(double val)
        {
            // Limits percentages to 0..100, for example 120.5 becomes 100.
            return Clamp(val, 0, 100);
        }

        /// <summary>
        /// Shows a modal box titled with the product name, which blocks until the user presses OK;
        /// only after that is the message written to the log, if a log was given.
        /// </summary>
        public static void ShowError(string msg, DebugLog_Class DebugLog)
        {
            MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK);

            if (DebugLog != null)
            {
                DebugLog.WriteToDebugLog(msg);
            }
        }
      
        /// <summary>
        /// Return true if number is an integer multiple of MultipleOf (compared in thousandths)
        /// </summary>
        public static bool IsMultiple(double Number, double MultipleOf)
        {
            // Scales both values by 1000 before the floating-point remainder. 1.5 and 0.5 give
            // 1500 % 500 = 0, so true; 1.25 and 0.5 give 250, so false. A MultipleOf of zero gives
            // NaN, which makes the result false.
            var retValue = (Number * 1000.0) % (MultipleOf * 1000.0) == 0.0;
            return retValue;
        }

        public static bool IsCloseTo(double number, double target)
        {          
            // Absolute tolerance of 0.00001, with the comparison strict: values that differ by
            // 0.000005 count as close, but the threshold itself does not.
            if (Math.Abs(number - target) < 0.00001) return true;
            return false;
        }

        public static bool IsInteger(double number)
        {    
            // 3.0 gives true and 3.5 gives false. NaN gives false because NaN never equals itself,
            // and infinity gives true because Truncate returns it unchanged.
            return number == Math.Truncate(number);
        }

    

        /// <summary>
        /// Age in whole years, eg "1" instead of "402 days".
        /// </summary>
        public static string ToReadableAgeString(TimeSpan span)
        {
            // Only the Days component is used, divided by 365.25, and the "0" format rounds to the
            // nearest whole number. 402 days is 1.10 and shows "1", while 550 days is 1.51 and
            // shows "2".
            return string.Format("{0:0}",
                span.Days / 365.25);
        }

        /// <summary>
        /// Eg "15 days, 11 hours, 57 minutes, 39 seconds"
        /// </summary>
        public static string ToReadableString(TimeSpan span)
        {
            // Each of days, hours, minutes and seconds appears only if it is positive, and
            // milliseconds are ignored. One day and five minutes gives "1 days, 5 minutes, "
            // before the trim; a zero or negative span gives an empty string.
            string formatted = string.Format("{0}{1}{2}{3}",
                span.Days > 0 ? string.Format("{0:0} days, ", span.Days) : string.Empty,
                span.Hours > 0 ? string.Format("{0:0} hours, ", span.Hours) : string.Empty,
                span.Minutes > 0 ? string.Format("{0:0} minutes, ", span.Minutes) : string.Empty,
                span.Seconds > 0 ? string.Format("{0:0} seconds", span.Seconds) : string.Empty);
     
            // Removes the separator left behind when the seconds part, the only part without a
            // trailing ", ", was omitted.
            if (formatted.EndsWith(", ")) formatted = formatted.Substring(0, formatted.Length - 2);
            

            return formatted;
        }

        public static T BytesToStruct<T>(ref byte[] rawData) where T : struct
        {
            T result = default(T);
            // Pins the array so the garbage collector cannot move it while Marshal reads through
            // its raw address. rawData must hold at least Marshal.SizeOf(T) bytes, and T's layout
            // decides how the bytes map to its fields.
            GCHandle handle = GCHandle.Alloc(rawData, GCHandleType.Pinned);
            try
            {
                IntPtr rawDataPtr = handle.AddrOfPinnedObject();
                result = (T)Marshal.PtrToStructure(rawDataPtr, typeof(T));
            }
            finally
            {
                // Freed in finally so the pin is released even if PtrToStructure throws. The ref
                // array itself is never reassigned.
                handle.Free();
            }
            return result;
        }

        public static byte[] StructToBytes<T>(T data) where T : struct
        {
            // The buffer is sized exactly to the marshalled size of T, so it round-trips with
            // BytesToStruct for the same type.
            var rawData = new byte[Marshal.SizeOf(data)];
            GCHandle handle = GCHandle.Alloc(rawData, GCHandleType.Pinned);
            try
            {
                IntPtr rawDataPtr = handle.AddrOfPinnedObject();
                // fDeleteOld is false because the buffer is freshly allocated and holds no earlier
                // structure whose owned memory would need freeing.
                Marshal.StructureToPtr(data, rawDataPtr, false);
            }
            finally
            {
                handle.Free();
            }
            return rawData;
        }

        /// <summary>
        /// Non-zero bytes of an array; none for null (nothing loaded)
        /// </summary>
        public static int CountNonZerosInByteArray(byte[] bytes)
        {
            int count = 0;
            // A null array is replaced by an empty one, so null gives 0. For {0, 5, 0, 9} the
            // count is 2.
            foreach (byte b in bytes ?? new byte[0])
                if (b != 0) count++;
            return count;
        }

        public static bool ByteArraysEqual(byte[] b1, byte[] b2)
        {
            // The same reference, or two nulls, counts as equal.
            if (b1 == b2)
                return true;

            if (b1 == null || b2 == null || b1.Length != b2.Length)
                return false;

            // The lengths are equal at this point, so the loop compares every byte and stops at
            // the first difference.
            for (int i = 0; i < Math.Min(b1.Length, b2.Length); i++)
                if (b1[i] != b2[i])
                    return false;

            return true;
        }

        /// <summary>
        /// The first string goes in the item's own Text, which is the first column, and the others
        /// become sub-items in the next columns. A null string leaves its column empty.
        /// </summary>
        public static void AddToListView(string string1, string string2, string string3, ListView listv)
        {
            var subItem1 = new ListViewItem.ListViewSubItem();
            var subItem2 = new ListViewItem.ListViewSubItem();
            var item = new ListViewItem();

            if (string2 != null) subItem1.Text = string2.ToString();
            if (string3 != null) subItem2.Text = string3.ToString();

            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);

            if (string1 != null) item.Text = string1;
            listv.Items.Add(item);
        }

        public static void AddToListView(string string1, string string2, string string3, string string4, ListView listv)
        {
            var subItem1 = new ListViewItem.ListViewSubItem();
            var subItem2 = new ListViewItem.ListViewSubItem();
            var subItem3 = new ListViewItem.ListViewSubItem();
            var item = new ListViewItem();

            // These overloads do not check for null: ToString on a null argument throws
            // NullReferenceException before the item is added.
            subItem1.Text = string2.ToString();
            subItem2.Text = string3.ToString();
            subItem3.Text = string4.ToString();

            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);
            item.SubItems.Add(subItem3);

            item.Text = string1;
            listv.Items.Add(item);
        }

        /// <summary>
        /// Same layout as the smaller overloads, extended to five columns.
        /// </summary>
        public static void AddToListView(string string1, string string2, string string3, string string4, string string5, ListView listv)
        {
            var subItem1 = new ListViewItem.ListViewSubItem();
            var subItem2 = new ListViewItem.ListViewSubItem();
            var subItem3 = new ListViewItem.ListViewSubItem();
            var subItem4 = new ListViewItem.ListViewSubItem();
            var item = new ListViewItem();

            subItem1.Text = string2.ToString();
            subItem2.Text = string3.ToString();
            subItem3.Text = string4.ToString();
            subItem4.Text = string5.ToString();

            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);
            item.SubItems.Add(subItem3);
            item.SubItems.Add(subItem4);

            item.Text = string1;
            listv.Items.Add(item);
        }

        /// <summary>
        /// Same layout, extended to six columns.
        /// </summary>
        public static void AddToListView(string string1, string string2, string string3, string string4, string string5, string string6, ListView listv)
        {
            var subItem1 = new ListViewItem.ListViewSubItem();
            var subItem2 = new ListViewItem.ListViewSubItem();
            var subItem3 = new ListViewItem.ListViewSubItem();
            var subItem4 = new ListViewItem.ListViewSubItem();
            var subItem5 = new ListViewItem.ListViewSubItem();
            var item = new ListViewItem();

            subItem1.Text = string2.ToString();
            subItem2.Text = string3.ToString();
            subItem3.Text = string4.ToString();
            subItem4.Text = string5.ToString();
            subItem5.Text = string6.ToString();

            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);
            item.SubItems.Add(subItem3);
            item.SubItems.Add(subItem4);
            item.SubItems.Add(subItem5);

            item.Text = string1;
            listv.Items.Add(item);
        }

        /// <summary>
        /// Acts as the gate for SetIntFromText and SetUInt32FromText, so only text whose value lies
        /// in 0..2147483647 is accepted. Null, empty text and surrounding spaces give false.
        /// </summary>
        public static bool IsInteger(string str)
        {
            try
            {
                int x;
                // Digits only, as the Convert calls that follow it take them: no sign, so "-5" is
                // rejected, and no group separator, so "1,000" is too.
                if (int.TryParse(str,
                               System.Globalization.NumberStyles.None,
                               System.Globalization.CultureInfo.InvariantCulture, out x))
                    return true;
                else
                    return false;
            }
            catch { return false; }

        }

        public static bool IsInt32(string str)
        {
            try
            {
                int x;
                // AllowThousands accepts the invariant comma separator, so "1,000" parses as 1000
                // and gives true.
                if (int.TryParse(str,
                               System.Globalization.NumberStyles.AllowThousands,
                               System.Globalization.CultureInfo.InvariantCulture, out x))
                {
                    if (x < 0) return false;
                    else return true;
                }
                else
                    return false;
            }
            catch { return false; }

        }
        

        public static bool IsSingle(string str)
        {
            try
            {
                float val;
                // Convert.ToSingle parses using the current culture's number format. A null string
                // converts to 0 and so counts as valid.
                val = Convert.ToSingle(str);
                return true;
            }
            catch { return false; }
        }

        public static bool IsDouble(string str)
        {
            try
            {
                double val;
                // Parses using the current culture, so the decimal separator depends on the user's
                // regional settings. Null converts to 0 and returns true, so SetDoubleFromText
                // would then store 0.
                val = Convert.ToDouble(str);
                return true;
            }
            catch { return false; }
        }
        
        public static bool IsHex(string str)
        {
            try
            {
                // Also accepts a "0x" prefix; values up to 8 hex digits pass, including ones above
                // 0xFFFF, which SetHexFromText leaves out.
                Convert.ToInt32(str, 16);
                return true;
            }

            catch { return false; }

        }

     
        public static void SetIntFromText(ref int val, string str)
        {
            // Text that fails IsInteger, such as "-5" or "1,000", leaves val unchanged with no
            // error reported.
            if (Utilities.IsInteger(str))	// check the user had put proper value in field
            {
                val = Convert.ToInt32(str);				
            }
        }

        public static void SetHexFromText(ref UInt16 val, string str)
        {
            // The unsigned range test keeps only results up to 0xFFFF. "1FFFF" passes IsHex but is
            // 131071, and "FFFFFFFF" passes as -1 but is 4294967295 unsigned, so both leave val
            // unchanged.
            if (Utilities.IsHex(str) && Convert.ToUInt32(str, 16) <= UInt16.MaxValue)	// check the user had put proper value in field
            {
                val = Convert.ToUInt16(str, 16);
            }
        }
        public static void SetUInt32FromText(ref UInt32 val, string str)
        {
            // Because the gate is IsInteger, only 0..2147483647 can be stored here, even though
            // the target is UInt32.
            if (Utilities.IsInteger(str))	// check the user had put proper value in field
            {
                val = Convert.ToUInt32(str);			
            }
        }
        public static void SetDoubleFromText(ref double val, string str)
        {
            // Shares the current-culture rules of IsDouble, so text that passes the check also
            // converts.
            if (Utilities.IsDouble(str))	// check the user had put proper value in field
            {
                val = Convert.ToDouble(str);
            }
        }

        public static float U32ToSingle(UInt32 Val)
        {
            // Reinterprets the 32 bits as an IEEE single without converting the value: 0x3F800000
            // becomes 1.0f. SingleToUInt32 does the reverse.
            return BitConverter.ToSingle(BitConverter.GetBytes(Val), 0);
        }
        public static UInt32 SingleToUInt32(float Val)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(Val), 0);
        }

        public static int U32ToInt(UInt32 Val)
        {
            // Bit-for-bit reinterpretation between signed and unsigned: 0xFFFFFFFF becomes -1, and
            // -1 goes back to 0xFFFFFFFF through IntToUInt32.
            return BitConverter.ToInt32(BitConverter.GetBytes(Val), 0);
        }
        public static UInt32 IntToUInt32(int Val)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(Val), 0);
        }
        public static bool U32ToBool(UInt32 Val)
        {
            // ToBoolean reads only the first byte, which on a little-endian machine is the low
            // byte, so 0x00000100 gives false there while 1 gives true.
            return BitConverter.ToBoolean(BitConverter.GetBytes(Val), 0);
        }
        public static UInt32 BoolToUInt32(Boolean Val)
        {
            if (Val) return 1;
            else return 0;
        }

        /// <summary>
        /// Treats the same reference, or two nulls, as equal; otherwise the arrays must match in
        /// length and in every byte.
        /// </summary>
        public static bool ArraysEqual(byte[] a1, byte[] a2)
        {
            if (a1 == a2)
                return true;

            if (a1 == null || a2 == null)
                return false;

            if (a1.Length != a2.Length)
                return false;

            for (int i = 0; i < a1.Length; i++)
                if (a1[i] != a2[i])
                    return false;

            return true;
        }




        public static bool ReadRegistryKeyBool(string StrKeyName) 
        {
            //	Read a registery key from the default key subtree
            int retValue;
            
            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                // CreateSubKey opens the application subkey and creates it if it is missing, so
                // the first read on a new machine still succeeds.
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");
                // A missing value defaults to 1, so an unset flag reads as true. A stored string
                // that is not a number makes Convert throw, and the catch returns false.
                retValue = Convert.ToInt32(TheKey.GetValue(StrKeyName, 1));
               
                // Any positive value means true; zero and negative values mean false.
                if (retValue > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            
            catch
            {
                return false;
            }
        }
                
        /// <summary>
        /// Reads from the Debug child of the application subkey. Default is used only when the
        /// value is missing; any error returns false whatever Default is.
        /// </summary>
        public static bool ReadRegistryKeyBoolDebug(string StrKeyName, bool Default)
        {
            //	Read a registery key from the default key subtree
            int retValue;
            int Def;
            if (Default) Def = 1;
            else Def = 0;

            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\Debug\\");
                retValue = Convert.ToInt32(TheKey.GetValue(StrKeyName, Def));

                if (retValue > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            catch
            {
                return false;
            }
        }

        public static void WriteRegistryKeyBool(string StrKeyName, bool bValue)
        {
            // Write a registry key (value) from the default key subtree.
            //	NOTE: Currently this is set to use DWORD (REG_DWORD)
            int retValue;
            if (bValue)
            {
                retValue = 1;
            }
            else
            {
                retValue = 0;
            }
            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");

                // Stored as a DWORD, 1 for true and 0 for false, so ReadRegistryKeyBool reads it
                // back correctly. Write failures are discarded.
                TheKey.SetValue(StrKeyName, retValue, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch 
            {
            }
            
                        
        }


        public static void DeleteRegistryKey(string StrKeyName)
        {
            // Deletes a user registry key
            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");
                // Deletes a child subkey, not a named value. DeleteSubKey throws if the subkey is
                // missing or has children of its own, and that exception is discarded here.
                TheKey.DeleteSubKey(StrKeyName);
            }
            catch (Exception)
            {
            }


        }

        public static int ReadRegistryKeyInt(string StrKeyName)
        {
            //	Read a registery key from the default key subtree
            int retValue;

            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");
                // A missing value reads as 1; any error, including text that is not numeric,
                // returns 0.
                retValue = Convert.ToInt32(TheKey.GetValue(StrKeyName,1));
                return retValue;
            }

            catch
            {
                return 0;
            }
        }

        public static void WriteRegistryKeyInt(string StrKeyName, int Value)
        {
            // Write a registry key (value) from the default key subtree.
            //	NOTE: Currently this is set to use DWORD (REG_DWORD)
            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");

                // Stored as a DWORD, so it can be read back with ReadRegistryKeyInt.
                TheKey.SetValue(StrKeyName, Value, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch 
            {
            }
            
                        
        }

        public static string ReadRegistryKeyString(string StrKeyName)
        {
            //	Read a registery key from the user key subtree

            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");
                // A missing value gives an empty string; a DWORD value comes back as its decimal
                // digits.
                string retValue = Convert.ToString(TheKey.GetValue(StrKeyName, ""));
                return retValue;
            }
            catch
            {
                return "";
            }
        }  


        public static void WriteRegistryKeyString(string StrKeyName, string StrValue)
        {
            // Writes a registry key (value) to the user key subtree.
            //	NOTE: Currently this is set to use STRING (REG_SZ)

            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");

                // Stored as REG_SZ text. A null StrValue makes SetValue throw, and the catch
                // discards it.
                TheKey.SetValue(StrKeyName, StrValue, Microsoft.Win32.RegistryValueKind.String);
            }
            catch 
            {
            }
            
            

           
        }

        public static void WriteRegistryBinaryData(string KeyName, byte[] data)
        {
            // write a registry key (binary data) to the user key subtree.

           
            
            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");

                // Stored as REG_BINARY; ReadRegistryBinaryData returns the same bytes.
                TheKey.SetValue(KeyName, data, Microsoft.Win32.RegistryValueKind.Binary);
            }
            catch 
            {
            }
            
        }

        public static void WriteRegistryObject(string KeyName, Object obj)
        {
            // write a registry key (binary data) to the user key subtree.

            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");
                using (MemoryStream mStream = new MemoryStream())
                {
                    // Uses BinaryFormatter, so obj and everything it references must be
                    // serializable. ReadRegistryObject is the matching reader.
                    var binFormatter = new BinaryFormatter();
                    binFormatter.Serialize(mStream, obj);
                    Byte[] data = mStream.ToArray();

                    // Then save the byte array into the registry.

                    TheKey.SetValue(KeyName, data, Microsoft.Win32.RegistryValueKind.Binary);
                }
            }
            catch 
            {
            }

        }

        public static void ReadRegistryObject(string KeyName, ref Object obj)
        {
            // Read a registry key (binary data) to the user key subtree.
            MemoryStream mStream = new MemoryStream();
            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");

                BinaryFormatter binFormatter = new BinaryFormatter();
                // A missing value, or one that is not binary, makes data null, so creating the
                // MemoryStream throws and obj keeps the value it had before the call.
                object val = TheKey.GetValue(KeyName, null);
                byte[] data = val as byte[];
                mStream = new MemoryStream(data);
                // obj is assigned only after Deserialize succeeds, so any failure leaves the
                // caller's object unchanged.
                obj = binFormatter.Deserialize(mStream);
            }
            catch
            {
            }
        }
        public static byte[] ReadRegistryBinaryData(string KeyName)
        {
            // Read a registry key (binary data) to the user key subtree.
            

            try
            {
                Microsoft.Win32.RegistryKey TheKey = Microsoft.Win32.Registry.CurrentUser;
                TheKey = TheKey.CreateSubKey("Software\\Beldevio\\OCTHost\\");

                object obj = TheKey.GetValue(KeyName, null);
                // The as cast gives null for values stored with another kind, such as DWORD or
                // string, as well as for missing values.
                byte[] data = obj as byte[];

                return data;
                    
                
            }
            catch
            {
                
            }
            return null;
        }


        public static T ToEnum<T>(uint num) { // code for type-safety omitted was {if(!typeof(T).IsEnum) throw new ...}

            // Enum.ToObject accepts numbers that match no named member, so an undefined value
            // comes back as an unnamed enum value. A T that is not an enum type throws
            // ArgumentException.
            T val = (T)Enum.ToObject(typeof(T), num);
            return val;
        }

        public static T ToEnum<T>(int num)
        { // code for type-safety omitted was {if(!typeof(T).IsEnum) throw new ...}
            // Same conversion for signed input; for example, 2 becomes the member whose underlying
            // value is 2, if one exists.
            return (T)Enum.ToObject(typeof(T), num);
        }

        public static bool WriteObjectToFile<T>(string filename, T TheObject,int Version)
        {

            // FileMode.Create overwrites any existing file, so the old content is gone as soon as
            // the stream opens.
            var fs = new FileStream(filename, FileMode.Create);
            XmlSerializer x;
            XmlSerializer xs;
            var ms = new MemoryStream();
            const string s = "\r\n";

            
            try
            {
                // first write the version number

                x = new XmlSerializer(typeof(int));
                // ReadObjectFromFile joins exactly the first two text lines back together as the
                // version XML, so the version block plus the CRLF added next must end by the
                // second line break.
                x.Serialize(ms, Version);
                // add a newline so we can read this line seperate from the data (allows us to skip reading this when reading the file without its usage
                ms.Write(Encoding.ASCII.GetBytes(s), 0, s.Length);

                // now save the main data

                xs = new XmlSerializer(typeof(T));
                xs.Serialize(ms, TheObject);
      
                // Data is assembled in memory first and then copied to the file in one step.
                ms.WriteTo(fs);

            }
            catch (Exception)
            {
                return false;
            }

            try
            {
                fs.Close();
            }
            catch { }
            

            return true;
        }

        public static bool ReadObjectFromFile<T>(string filename, ref T TheObject, ref int Version)
        {
            // A missing file returns false at once, and Version and TheObject are not touched.
            if (!File.Exists(filename)) return false;
            var x = new XmlSerializer(typeof(int));
            var xs = new XmlSerializer(typeof(T));
            var ms = new MemoryStream();
            string s;
            FileStream fs;

            try
            {
                fs = new FileStream(filename, FileMode.Open);
            }
            catch (Exception ex1)
            {
                // May not be able to see a default file, and if so there is nothing to read
                var nothing = ex1;
                return false;
            }

            try
            {
                // read the first line of the file which should contain the version number
                TextReader tr = new StreamReader(fs);
                // Both header lines go through the same StreamReader used later for the body, so
                // the reader's buffering stays consistent with what has been consumed.
                s = tr.ReadLine();
                // now read the second line which should now be blank
                s += tr.ReadLine();
                // parse the version number
                // UTF-8, as the XmlSerializer wrote it; the version text is ASCII, so s.Length is
                // its byte count.
                var encoding = new UTF8Encoding();
                ms.Write(encoding.GetBytes(s), 0, s.Length);
                ms.Seek(0, SeekOrigin.Begin);
                // Version is overwritten here, before the body is parsed. If the object XML later
                // fails, the caller gets false with the new Version but the old TheObject.
                Version = (int)x.Deserialize(ms);

                // no parse the rest of the data with the xml deserializer
                ms = new MemoryStream();
                // The remainder after the two header lines is the object's XML.
                s = tr.ReadToEnd();
                byte[] ObjectBytes = encoding.GetBytes(s);
                ms.Write(ObjectBytes, 0, ObjectBytes.Length);
                ms.Seek(0, SeekOrigin.Begin);
                // The XML is re-encoded from the decoded text into a fresh stream, so the
                // serializer sees only the object's XML without the version header.
                TheObject = (T)xs.Deserialize(ms);

                

            }
            catch (Exception ex2)
            {
                var nothing = ex2;
                return false;
            }
            finally
            {
                // Closing the FileStream in finally releases the file on both success and failure;
                // the StreamReader is left to be collected.
                fs.Close();
            }


            return true;
        }
    }
}
