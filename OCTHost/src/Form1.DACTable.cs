/*
 * Shows, compares, loads and sends the DAC tables held in UIData.FileDAC and UIData.UnitDAC, each
 * of which carries both a Gen1DAC and a Gen2DAC, with UsingGen2DAC choosing which one is read.
 * UserLoadDAC fills FileDAC from a chosen file, sets that flag, then calls DisplayFileDAC and
 * UserCompareDACs, so the file view and the comparison label follow every successful load. The
 * display methods fill two label columns and rebuild a ListView, adding rows through the
 * AddLineToListView overloads, which all end in AddListViewItemFromGUIThread. UserSendFilterDAC
 * pushes the file table to the connected device, and ByteArrayToUInt32 repacks bytes into 32-bit
 * words.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ValvoVan;
using System.Diagnostics;




namespace OCTHost
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Renders UIData.FileDAC into LabelFileCol1/LabelFileCol2 and ListViewDACFile, choosing
        /// the Gen2 or Gen1 layout from UsingGen2DAC. The flag is tested twice, once for the labels
        /// and once for the table, so it must not change while this runs.
        /// </summary>
        private void DisplayFileDAC()
        {
            // Shared by both row loops below; it doubles as the text of the first column of each
            // row.
            int index;
            // TextLabels and TextLabelData are shown side by side in two labels, so they must get
            // the same number of AppendLine calls in the same order, or each label will sit beside
            // the wrong value.
            StringBuilder TextLabels = new StringBuilder();
            StringBuilder TextLabelData = new StringBuilder();


            //Display labels and data
            if (UIData.FileDAC.UsingGen2DAC == true)
            {
                TextLabels.AppendLine("Data Points");
                TextLabels.AppendLine("Speed");
                TextLabels.AppendLine("Speed Mode");

                // Gen2 summary: point count, speed, and a mode line worked out from FastOrSlow.
                TextLabelData.AppendLine(UIData.FileDAC.Gen2DAC.Points.ToString());
                TextLabelData.AppendLine(UIData.FileDAC.Gen2DAC.Speed.ToString());
                // A FastOrSlow of 0 shows "Fast Mode"; every other value, 1 or anything else,
                // shows "Slow Mode".
                if (UIData.FileDAC.Gen2DAC.FastOrSlow == 0)
                    TextLabelData.AppendLine("Fast Mode");
                else
                    TextLabelData.AppendLine("Slow Mode");
            }
            else  //Gen1DAC
            {
                TextLabels.AppendLine("Data Points");
                // The Gen1 labels do not match the field names: "Clock Divisor" shows Speed,
                // "Sweep Trigger Time/Duration" show Timer1Time/Timer1Duration, and the Timer 2
                // labels show the Timer2 fields.
                TextLabels.AppendLine("Clock Divisor");
                TextLabels.AppendLine("Sweep Trigger Time");
                TextLabels.AppendLine("Sweep Trigger Duration");
                TextLabels.AppendLine("Timer 2 Time");
                TextLabels.AppendLine("Timer 2 Duration");

                // Six values for the six labels above, kept in the same order.
                TextLabelData.AppendLine(UIData.FileDAC.Gen1DAC.Points.ToString());
                TextLabelData.AppendLine(UIData.FileDAC.Gen1DAC.Speed.ToString());
                TextLabelData.AppendLine(UIData.FileDAC.Gen1DAC.Timer1Time.ToString());
                TextLabelData.AppendLine(UIData.FileDAC.Gen1DAC.Timer1Duration.ToString());
                TextLabelData.AppendLine(UIData.FileDAC.Gen1DAC.Timer2Time.ToString());
                TextLabelData.AppendLine(UIData.FileDAC.Gen1DAC.Timer2Duration.ToString());
            }


  
            Utilities.SetControlTextFromGUIThread(this.LabelFileCol1, TextLabels.ToString());
            Utilities.SetControlTextFromGUIThread(this.LabelFileCol2, TextLabelData.ToString());

            if (UIData.FileDAC.UsingGen2DAC == true)
            {
                // ListView.Clear removes columns as well as items, so the headers are rebuilt on
                // every call; this is needed because the Gen2 layout has seven columns and the
                // Gen1 layout has three.
                this.ListViewDACFile.Clear();
                this.ListViewDACFile.Columns.Add("");
                this.ListViewDACFile.Columns.Add("Filter");
                this.ListViewDACFile.Columns.Add("Pullin");
                this.ListViewDACFile.Columns.Add("SOA");
                this.ListViewDACFile.Columns.Add("Pump");
                this.ListViewDACFile.Columns.Add("Trigger");
                this.ListViewDACFile.Columns.Add("Blanking");

                // Widths are set by index, so they follow the order of the Columns.Add calls
                // above; column 0 holds the point number.
                this.ListViewDACFile.Columns[0].Width = 35;
                this.ListViewDACFile.Columns[1].Width = 50;
                this.ListViewDACFile.Columns[2].Width = 50;
                this.ListViewDACFile.Columns[3].Width = 50;
                this.ListViewDACFile.Columns[4].Width = 50;
                this.ListViewDACFile.Columns[5].Width = 50;
                this.ListViewDACFile.Columns[6].Width = 55;
                this.ListViewDACFile.Items.Clear();

                // One row per point from 0 to Points-1. Each of the six Gen2 arrays is indexed
                // directly, so each must hold at least Points entries; with Points of 0 the table
                // keeps its headers and has no rows.
                for (index = 0; index < UIData.FileDAC.Gen2DAC.Points; index++)
                {
                    // The seven-string overload puts the point number in column 0 and the six
                    // values in header order: Filter, Pullin, SOA, Pump, Trigger, Blanking.
                    AddLineToListView(this.ListViewDACFile, index.ToString(),
                        UIData.FileDAC.Gen2DAC.Filter[index].ToString(),
                        UIData.FileDAC.Gen2DAC.Pullin[index].ToString(),
                        UIData.FileDAC.Gen2DAC.SOA[index].ToString(),
                        UIData.FileDAC.Gen2DAC.Pump[index].ToString(),
                        UIData.FileDAC.Gen2DAC.SweepTrigger[index].ToString(),
                        UIData.FileDAC.Gen2DAC.BlankingTrigger[index].ToString());
                }
            }
            else
            {
                this.ListViewDACFile.Clear();
                this.ListViewDACFile.Columns.Add("");
                this.ListViewDACFile.Columns.Add("Filter");
                this.ListViewDACFile.Columns.Add("Source");

                // Gen1 layout: point number, then FilterDAC under "Filter" and LaserDAC under
                // "Source".
                this.ListViewDACFile.Columns[0].Width = 40;
                this.ListViewDACFile.Columns[1].Width = 60;
                this.ListViewDACFile.Columns[2].Width = 60;
                this.ListViewDACFile.Items.Clear();
                for (index = 0; index < UIData.FileDAC.Gen1DAC.Points; index++)
                {
                    // The three-string overload adds one row; FilterDAC and LaserDAC must each
                    // hold at least Points entries.
                    AddLineToListView(this.ListViewDACFile, index.ToString(),
                        UIData.FileDAC.Gen1DAC.FilterDAC[index].ToString(),
                        UIData.FileDAC.Gen1DAC.LaserDAC[index].ToString());
                }
            }
        }


        /// <summary>
        /// Same rendering as DisplayFileDAC, but for UIData.UnitDAC into
        /// LabelUnitCol1/LabelUnitCol2 and ListViewDACUnit. Only the Gen2 branch differs: it checks
        /// the Filter array before it fills rows.
        /// </summary>
        private void DisplayUnitDAC()
        {
            
            int index;
            StringBuilder TextLabels = new StringBuilder();
            StringBuilder TextLabelData = new StringBuilder();


            //Display labels and data
            if (UIData.UnitDAC.UsingGen2DAC == true)
            {
                TextLabels.AppendLine("Data Points");
                TextLabels.AppendLine("Speed");
                TextLabels.AppendLine("Speed Mode");

                TextLabelData.AppendLine(UIData.UnitDAC.Gen2DAC.Points.ToString());
                TextLabelData.AppendLine(UIData.UnitDAC.Gen2DAC.Speed.ToString());
                if (UIData.UnitDAC.Gen2DAC.FastOrSlow == 0)
                    TextLabelData.AppendLine("Fast Mode");
                else
                    TextLabelData.AppendLine("Slow Mode");
            }
            else  //Gen1DAC
            {
                TextLabels.AppendLine("Data Points");
                TextLabels.AppendLine("Clock Divisor");
                TextLabels.AppendLine("Sweep Trigger Time");
                TextLabels.AppendLine("Sweep Trigger Duration");
                TextLabels.AppendLine("Timer 2 Time");
                TextLabels.AppendLine("Timer 2 Duration");

                TextLabelData.AppendLine(UIData.UnitDAC.Gen1DAC.Points.ToString());
                TextLabelData.AppendLine(UIData.UnitDAC.Gen1DAC.Speed.ToString());
                TextLabelData.AppendLine(UIData.UnitDAC.Gen1DAC.Timer1Time.ToString());
                TextLabelData.AppendLine(UIData.UnitDAC.Gen1DAC.Timer1Duration.ToString());
                TextLabelData.AppendLine(UIData.UnitDAC.Gen1DAC.Timer2Time.ToString());
                TextLabelData.AppendLine(UIData.UnitDAC.Gen1DAC.Timer2Duration.ToString());
            }


            // Labels are written before the table checks below, so the summary still shows even
            // when the rows are skipped.
            Utilities.SetControlTextFromGUIThread(this.LabelUnitCol1, TextLabels.ToString());
            Utilities.SetControlTextFromGUIThread(this.LabelUnitCol2, TextLabelData.ToString());

            if (UIData.UnitDAC.UsingGen2DAC == true)
            {
                // Clear drops the old columns, so the Gen2 headers are added again each time.
                this.ListViewDACUnit.Clear();
                this.ListViewDACUnit.Columns.Add("");
                this.ListViewDACUnit.Columns.Add("Filter");
                this.ListViewDACUnit.Columns.Add("Pullin");
                this.ListViewDACUnit.Columns.Add("SOA");
                this.ListViewDACUnit.Columns.Add("Pump");
                this.ListViewDACUnit.Columns.Add("Trigger");
                this.ListViewDACUnit.Columns.Add("Blanking");

                this.ListViewDACUnit.Columns[0].Width = 35;
                this.ListViewDACUnit.Columns[1].Width = 50;
                this.ListViewDACUnit.Columns[2].Width = 50;
                this.ListViewDACUnit.Columns[3].Width = 50;
                this.ListViewDACUnit.Columns[4].Width = 50;
                this.ListViewDACUnit.Columns[5].Width = 50;
                this.ListViewDACUnit.Columns[6].Width = 55;
                this.ListViewDACUnit.Items.Clear();
                // With no Filter array the list keeps its headers and shows no rows; the summary
                // labels above already hold the point count.
                if (UIData.UnitDAC.Gen2DAC.Filter == null)
                    return;

                // Only Filter's length is checked against Points. For example, with Points 512 and
                // a Filter of length 0 this returns with an empty table. The other five arrays are
                // assumed to be at least as long as Filter.
                if (UIData.UnitDAC.Gen2DAC.Filter.Length < UIData.UnitDAC.Gen2DAC.Points)
                    return;

                for (index = 0; index < UIData.UnitDAC.Gen2DAC.Points; index++)
                {
                    // Column order matches the file table, so the two list views can be read side
                    // by side.
                    AddLineToListView(this.ListViewDACUnit, index.ToString(),
                        UIData.UnitDAC.Gen2DAC.Filter[index].ToString(),
                        UIData.UnitDAC.Gen2DAC.Pullin[index].ToString(),
                        UIData.UnitDAC.Gen2DAC.SOA[index].ToString(),
                        UIData.UnitDAC.Gen2DAC.Pump[index].ToString(),
                        UIData.UnitDAC.Gen2DAC.SweepTrigger[index].ToString(),
                        UIData.UnitDAC.Gen2DAC.BlankingTrigger[index].ToString());
                }
            }
            else   //Gen1DAC
            {
                this.ListViewDACUnit.Clear();
                this.ListViewDACUnit.Columns.Add("");
                this.ListViewDACUnit.Columns.Add("Filter");
                this.ListViewDACUnit.Columns.Add("Source");

                this.ListViewDACUnit.Columns[0].Width = 40;
                this.ListViewDACUnit.Columns[1].Width = 60;
                this.ListViewDACUnit.Columns[2].Width = 60;
                this.ListViewDACUnit.Items.Clear();
                // The Gen1 branch has no length or null guard: FilterDAC and LaserDAC are indexed
                // up to Points-1.
                for (index = 0; index < UIData.UnitDAC.Gen1DAC.Points; index++)
                {
                    AddLineToListView(this.ListViewDACUnit, index.ToString(),
                        UIData.UnitDAC.Gen1DAC.FilterDAC[index].ToString(),
                        UIData.UnitDAC.Gen1DAC.LaserDAC[index].ToString());
                }
            }

        }


        /// <summary>
        /// Adds LVI to LV on the thread that owns the control. From another thread, Invoke runs the
        /// add on the UI thread and blocks until it is done. Any exception from Invoke is caught
        /// and dropped, so in that case the row is lost without notice. On the UI thread the item
        /// is added directly.
        /// </summary>
        void AddListViewItemFromGUIThread(ListView LV, ListViewItem LVI)
        {
            if (LV.InvokeRequired == true)
            {
                try
                {
                    // ThreadStart serves only as a parameterless delegate type; the anonymous
                    // method captures LV and LVI, so the same item object is added.
                    LV.Invoke(new ThreadStart(
                    delegate
                    {
                        LV.Items.Add(LVI);
                    }));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                LV.Items.Add(LVI);
            }

        }


        //User interface functions
        public void AddLineToListView(ListView lv, string str1)
        {
            // The single-column overload leaves the row out when str1 is null.
            ListViewItem item = new ListViewItem();

            
            if (str1 == null)
                return;

            item.Text = str1;

            AddListViewItemFromGUIThread(lv, item);
        }

        /// <summary>
        /// Two-column row: str1 in column 0 and str2 as the first subitem. The row is left out if
        /// either string is null.
        /// </summary>
        public void AddLineToListView(ListView lv, string str1, string str2)
        {
            ListViewItem item = new ListViewItem();
            ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
            

            // The non-short-circuit | evaluates both null tests, which is harmless here because
            // neither test has side effects.
            if ((str1 == null) | (str2 == null))
                return;

            item.Text = str1;
            // ToString on a string returns that same string; a null value is already ruled out
            // above.
            subItem1.Text = str2.ToString();

            // Subitems fill columns in the order they are added, starting at column 1 after
            // item.Text.
            item.SubItems.Add(subItem1);

            AddListViewItemFromGUIThread(lv, item);
        }

        /// <summary>
        /// Three-column row. From this overload on there are no null checks, so a null in str2 or
        /// any later argument throws NullReferenceException at its ToString call before anything is
        /// added.
        /// </summary>
        public void AddLineToListView(ListView lv, string str1, string str2, string str3)
        {
            ListViewItem item = new ListViewItem();
            ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem2 = new ListViewItem.ListViewSubItem();
            

            item.Text = str1;
            subItem1.Text = str2.ToString();
            subItem2.Text = str3.ToString();

            // The add order gives the column order: str2 in column 1, str3 in column 2.
            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);

            AddListViewItemFromGUIThread(lv, item);
        }

        /// <summary>
        /// Four-column row: str1 in column 0, then str2 to str4 in columns 1 to 3.
        /// </summary>
        public void AddLineToListView(ListView lv, string str1, string str2, string str3, string str4)
        {
            ListViewItem item = new ListViewItem();
            ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem2 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem3 = new ListViewItem.ListViewSubItem();
            


            item.Text = str1;
            subItem1.Text = str2.ToString();
            subItem2.Text = str3.ToString();
            subItem3.Text = str4.ToString();

            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);
            item.SubItems.Add(subItem3);

            AddListViewItemFromGUIThread(lv, item);
        }

        /// <summary>
        /// Four-column row in which columns 1 and 2 (str2 and str3) can be drawn bold; columns 0
        /// and 3 always use the normal font.
        /// </summary>
        public void AddLineToListViewWithBold(ListView lv, string str1, string str2, string str3, string str4, bool bold)
        {
            ListViewItem item = new ListViewItem();
            ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem2 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem3 = new ListViewItem.ListViewSubItem();
            



            item.Text = str1;
            subItem1.Text = str2.ToString();
            subItem2.Text = str3.ToString();
            subItem3.Text = str4.ToString();
            // Without turning off UseItemStyleForSubItems, the ListView draws every subitem with
            // the item's own font and the bold fonts set below would be ignored.
            item.UseItemStyleForSubItems = false;
            // Each bold font is built from the subitem's current font, so size and family stay the
            // same and only the style changes.
            if (bold == true)
                subItem1.Font = new Font(subItem1.Font, FontStyle.Bold);
            if (bold == true)
                subItem2.Font = new Font(subItem2.Font, FontStyle.Bold);
            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);
            item.SubItems.Add(subItem3);

            AddListViewItemFromGUIThread(lv, item);
        }


        /// <summary>
        /// Five-column row: str1 in column 0 and four subitems after it.
        /// </summary>
        public void AddLineToListView(ListView lv, string str1, string str2, string str3, string str4, string str5)
        {
            ListViewItem item = new ListViewItem();
            ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem2 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem3 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem4 = new ListViewItem.ListViewSubItem();


            item.Text = str1;
            subItem1.Text = str2.ToString();
            subItem2.Text = str3.ToString();
            subItem3.Text = str4.ToString();
            subItem4.Text = str5.ToString();

            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);
            item.SubItems.Add(subItem3);
            item.SubItems.Add(subItem4);

            AddListViewItemFromGUIThread(lv, item);
        }

        /// <summary>
        /// Six-column row: str1 in column 0 and five subitems. Unlike the three-column overload,
        /// this one has no null checks.
        /// </summary>
        public void AddLineToListView(ListView lv, string str1, string str2, string str3, string str4, string str5, string str6)
        {
            ListViewItem item = new ListViewItem();
            ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem2 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem3 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem4 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem5 = new ListViewItem.ListViewSubItem();


            item.Text = str1;
            subItem1.Text = str2.ToString();
            subItem2.Text = str3.ToString();
            subItem3.Text = str4.ToString();
            subItem4.Text = str5.ToString();
            subItem5.Text = str6.ToString();

            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);
            item.SubItems.Add(subItem3);
            item.SubItems.Add(subItem4);
            item.SubItems.Add(subItem5);

            AddListViewItemFromGUIThread(lv, item);
        }

        /// <summary>
        /// Seven-column row, used by both display methods for Gen2 tables: point number plus six
        /// values.
        /// </summary>
        public void AddLineToListView(ListView lv, string str1, string str2, string str3, string str4, string str5, string str6, string str7)
        {
            ListViewItem item = new ListViewItem();
            ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem2 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem3 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem4 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem5 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem6 = new ListViewItem.ListViewSubItem();


            item.Text = str1;
            subItem1.Text = str2.ToString();
            subItem2.Text = str3.ToString();
            subItem3.Text = str4.ToString();
            subItem4.Text = str5.ToString();
            subItem5.Text = str6.ToString();
            subItem6.Text = str7.ToString();

            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);
            item.SubItems.Add(subItem3);
            item.SubItems.Add(subItem4);
            item.SubItems.Add(subItem5);
            item.SubItems.Add(subItem6);

            AddListViewItemFromGUIThread(lv, item);
        }

        /// <summary>
        /// Eleven-column row: str1 in column 0 and ten subitems. There are no overloads for eight,
        /// nine or ten columns.
        /// </summary>
        public void AddLineToListView(ListView lv, string str1, string str2,
            string str3, string str4, string str5, string str6, string str7, string str8,
            string str9, string str10, string str11)
        {
            ListViewItem item = new ListViewItem();
            ListViewItem.ListViewSubItem subItem1 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem2 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem3 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem4 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem5 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem6 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem7 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem8 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem9 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem subItem10 = new ListViewItem.ListViewSubItem();

            // All ten subitems are added in argument order, str2 through str11, into columns 1 to
            // 10.
            item.Text = str1;
            subItem1.Text = str2.ToString();
            subItem2.Text = str3.ToString();
            subItem3.Text = str4.ToString();
            subItem4.Text = str5.ToString();
            subItem5.Text = str6.ToString();
            subItem6.Text = str7.ToString();
            subItem7.Text = str8.ToString();
            subItem8.Text = str9.ToString();
            subItem9.Text = str10.ToString();
            subItem10.Text = str11.ToString();

            item.SubItems.Add(subItem1);
            item.SubItems.Add(subItem2);
            item.SubItems.Add(subItem3);
            item.SubItems.Add(subItem4);
            item.SubItems.Add(subItem5);
            item.SubItems.Add(subItem6);
            item.SubItems.Add(subItem7);
            item.SubItems.Add(subItem8);
            item.SubItems.Add(subItem9);
            item.SubItems.Add(subItem10);

            AddListViewItemFromGUIThread(lv, item);
        }


        //Convert from 8 bit byte array to 32 bit value array
        //using Memory Streams and Binary Readers because all files are 
        //read and written from 8 bit byte arrays from USB.
        //but it is sometimes convenient to operate on arrays of 32 bit values
        //It is almost entirely a 32 bit system
        //
        void ByteArrayToUInt32(ref byte[] bytearray, ref UInt32[] UInt32Array, UInt32 InputArraySize, UInt32 InputStartIndex  )
        {
            
            // Copies InputArraySize bytes, starting at bytearray[InputStartIndex], into a
            // MemoryStream, then reads them back four at a time as UInt32 values. BinaryReader
            // reads little-endian, so bytes 01 00 00 00 02 00 00 00 give {1, 2}. bytearray must
            // reach InputStartIndex+InputArraySize-1, and UInt32Array must hold at least
            // InputArraySize/4 entries.
            MemoryStream MS = new MemoryStream();
            BinaryWriter BW = new BinaryWriter(MS);
            BinaryReader BR = new BinaryReader(MS);
            
            UInt32 index;

            // Each byte is written singly, so the stream's length equals InputArraySize.
            for (index = 0; index < InputArraySize; index++)
            {
                BW.Write(bytearray[index + InputStartIndex]);
            }

            //rewind memory stream and start reading UInt32's
            MS.Seek(0,SeekOrigin.Begin);
            // The stream is rewound first because the writer leaves the position at the end;
            // reading from there would throw EndOfStreamException. Length/4 rounds down, so 10
            // input bytes give 2 values and the last 2 bytes are ignored.
            for (index = 0; index < MS.Length/4; index++)
            {
                UInt32Array[index] = BR.ReadUInt32();
            }
            
        }


        /// <summary>
        /// Runs CompareDACs and puts its message in label2. The boolean result is not used here, so
        /// a failed guard that leaves the message empty clears the label.
        /// </summary>
        public void UserCompareDACs()
        {
            string TotalString = "";

            // TotalString starts empty, so any path in CompareDACs that returns without setting
            // CompareResult also leaves label2 blank.
            CompareDACs(ref TotalString);

            Utilities.SetControlTextFromGUIThread(this.label2, TotalString);
                    
        }


        /// <summary>
        /// Compares FileDAC with UnitDAC and stops at the first difference, writing a message for
        /// label2 into CompareResult. It returns true only when every checked field and every array
        /// entry matches. Checks run in this order: generation, null, zero points, point count,
        /// scalar settings, then the arrays one at a time.
        /// </summary>
        public bool CompareDACs(ref string CompareResult)
        {
            int index;



            // A Gen1 table and a Gen2 table have different fields, so a mismatch in generation is
            // reported before any field is compared.
            if (UIData.FileDAC.UsingGen2DAC != UIData.UnitDAC.UsingGen2DAC)
            {
                CompareResult = "DACs are not same\r\ngeneration (Gen1/Gen2)";
 
                return false;
            }

            if ((UIData.FileDAC == null) | (UIData.UnitDAC == null))
            {
                CompareResult = "";
                return false;
            }

            // Gen2 comparison covers Points, Speed and the six arrays; FastOrSlow is not compared.
            if (UIData.FileDAC.UsingGen2DAC == true)
            {
                //Check number of data points
                //If they are not the same there is no need to check further
                if ((UIData.FileDAC.Gen2DAC.Points == 0) | (UIData.UnitDAC.Gen2DAC.Points == 0))
                {
                    // If either table has zero points, the result is false with an empty message,
                    // so label2 is cleared instead of showing a match.
                    CompareResult = "";
                    return false;
                }
                if (UIData.FileDAC.Gen2DAC.Points != UIData.UnitDAC.Gen2DAC.Points)
                {
                    // For example, 1024 file points and 512 unit points give "File DAC has 1024
                    // points" and "Unit DAC has 512" on two lines.
                    CompareResult = "File DAC has " + UIData.FileDAC.Gen2DAC.Points.ToString() +
                        " points\r\nUnit DAC has " + UIData.UnitDAC.Gen2DAC.Points.ToString();
                    return false;
                }

                //Check speed
                if (UIData.FileDAC.Gen2DAC.Speed != UIData.UnitDAC.Gen2DAC.Speed)
                {
                    // Speed is checked only once the point counts agree.
                    CompareResult = "File DAC speed is " + UIData.FileDAC.Gen2DAC.Speed.ToString() +
                        "\r\nUnit DAC speed is " + UIData.UnitDAC.Gen2DAC.Speed.ToString();
                    return false;
                }

                //Check Data Points of each data 
                for (index = 0; index < UIData.FileDAC.Gen2DAC.Points; index++)
                {
                    //Check Filter DAC
                    if (UIData.UnitDAC.Gen2DAC.Filter == null)
                        return false;

                    // Each array is scanned in full before the next one starts, so the message
                    // names the first differing index in the first array that differs. If the
                    // unit's Filter is null, the method returns false without setting
                    // CompareResult.
                    if (UIData.FileDAC.Gen2DAC.Filter[index] != UIData.UnitDAC.Gen2DAC.Filter[index])
                    {
                        CompareResult = "Filter DACs are \r\ndifferent at point " + index.ToString();
                        return false;
                    }
                }


                // Pullin is compared after Filter. Both tables must hold at least Points entries
                // in every array, since each index is read directly.
                for (index = 0; index < UIData.FileDAC.Gen2DAC.Points; index++)
                {
                    //Check Pullin
                    if (UIData.FileDAC.Gen2DAC.Pullin[index] != UIData.UnitDAC.Gen2DAC.Pullin[index])
                    {
                        CompareResult = "Pullin is different \r\nat point " + index.ToString();
                        return false;
                    }
                }

                // The arrays are compared in the order Pump then SOA, while the list views show
                // SOA before Pump.
                for (index = 0; index < UIData.FileDAC.Gen2DAC.Points; index++)
                {
                    //Check Pump
                    if (UIData.FileDAC.Gen2DAC.Pump[index] != UIData.UnitDAC.Gen2DAC.Pump[index])
                    {
                        CompareResult = "Pump is different \r\nat point " + index.ToString();
                        return false;
                    }
                }

                for (index = 0; index < UIData.FileDAC.Gen2DAC.Points; index++)
                {
                    //Check SOA
                    if (UIData.FileDAC.Gen2DAC.SOA[index] != UIData.UnitDAC.Gen2DAC.SOA[index])
                    {
                        CompareResult = "SOA is different \r\nat point " + index.ToString();
                        return false;
                    }
                }

                // SweepTrigger is shown under the "Trigger" column in the list views.
                for (index = 0; index < UIData.FileDAC.Gen2DAC.Points; index++)
                {
                    //Check Sweep Trigger
                    if (UIData.FileDAC.Gen2DAC.SweepTrigger[index] != UIData.UnitDAC.Gen2DAC.SweepTrigger[index])
                    {
                        CompareResult = "Sweep Trigger is \r\ndifferent at point " + index.ToString();
                        return false;
                    }
                }

                for (index = 0; index < UIData.FileDAC.Gen2DAC.Points; index++)
                {
                    //Check Blanking Trigger
                    if (UIData.FileDAC.Gen2DAC.BlankingTrigger[index] != UIData.UnitDAC.Gen2DAC.BlankingTrigger[index])
                    {
                        CompareResult = "BlankingTrigger is different \r\nat point " + index.ToString();
                        return false;
                    }
                }

                // This is reached only after every Gen2 array matched at all Points indices.
                CompareResult = "Compared " + UIData.FileDAC.Gen2DAC.Points.ToString() +
                    " points.\r\nGen 2 DAC tables are identical";
                return true;    //we made it this far, they are identical
            }

            //Else == using Gen1DAC
            else
            {
                //Check number of data points
                //If they are not the same there is no need to check further
                if ((UIData.FileDAC.Gen1DAC.Points == 0) | (UIData.UnitDAC.Gen1DAC.Points == 0))
                {
                    // The Gen1 path uses the same zero-point rule: empty message and false.
                    CompareResult = "";
                    return false;
                }

                if (UIData.FileDAC.Gen1DAC.Points != UIData.UnitDAC.Gen1DAC.Points)
                {
                    // Same message format as the Gen2 point-count mismatch.
                    CompareResult = "File DAC has " + UIData.FileDAC.Gen1DAC.Points.ToString() +
                        " points\r\nUnit DAC has " + UIData.UnitDAC.Gen1DAC.Points.ToString();
                    return false;
                }

                //Check Timer 1 time
                if (UIData.FileDAC.Gen1DAC.Timer1Time != UIData.UnitDAC.Gen1DAC.Timer1Time)
                {
                    // Gen1 compares the four timer fields before Speed, which the message calls
                    // the clock divider.
                    CompareResult = "File DAC Timer 1 time is " + UIData.FileDAC.Gen1DAC.Timer1Time.ToString() +
                            "\r\nUnit DAC Timer 1 time is " + UIData.UnitDAC.Gen1DAC.Timer1Time.ToString();
                    return false;
                }

                //Check Timer 1 Duration
                if (UIData.FileDAC.Gen1DAC.Timer1Duration != UIData.UnitDAC.Gen1DAC.Timer1Duration)
                {
                    CompareResult = "File DAC Timer 1 duration is " + UIData.FileDAC.Gen1DAC.Timer1Duration.ToString() +
                            "\r\nUnit DAC Timer 1 duration is " + UIData.UnitDAC.Gen1DAC.Timer1Duration.ToString();
                    return false;
                }

                //Check Timer 2 Time
                if (UIData.FileDAC.Gen1DAC.Timer2Time != UIData.UnitDAC.Gen1DAC.Timer2Time)
                {
                    CompareResult = "File DAC Timer 2 time is " + UIData.FileDAC.Gen1DAC.Timer2Time.ToString() +
                            "\r\nUnit DAC Timer 2 time is " + UIData.UnitDAC.Gen1DAC.Timer2Time.ToString();
                    return false;
                }

                //Check Timer 2 Duration
                if (UIData.FileDAC.Gen1DAC.Timer2Duration != UIData.UnitDAC.Gen1DAC.Timer2Duration)
                {
                    CompareResult = "File DAC Timer 2 duration is " + UIData.FileDAC.Gen1DAC.Timer2Duration.ToString() +
                            "\r\nUnit DAC Timer 2 duration is " + UIData.UnitDAC.Gen1DAC.Timer2Duration.ToString();
                    return false;
                }

                //Check speed
                if (UIData.FileDAC.Gen1DAC.Speed != UIData.UnitDAC.Gen1DAC.Speed)
                {
                    // Speed is the value shown as "Clock Divisor" by the display methods.
                    CompareResult = "File DAC clock divider is " + UIData.FileDAC.Gen1DAC.Speed.ToString() +
                            "\r\nUnit DAC clock divider is " + UIData.UnitDAC.Gen1DAC.Speed.ToString();
                    return false;
                }

                //Check Filter DAC at each data point
                for (index = 0; index < UIData.FileDAC.Gen1DAC.Points; index++)
                {
                    // FilterDAC is compared over all points before LaserDAC, so a Filter
                    // difference is reported even if the Source arrays also differ.
                    if (UIData.FileDAC.Gen1DAC.FilterDAC[index] != UIData.UnitDAC.Gen1DAC.FilterDAC[index])
                    {
                        CompareResult = "Filter DACs are different at point " + index.ToString();
                        return false;
                    }
                }

                //Check Source DAC
                for (index = 0; index < UIData.FileDAC.Gen1DAC.Points; index++)
                {
                    if (UIData.FileDAC.Gen1DAC.LaserDAC[index] != UIData.UnitDAC.Gen1DAC.LaserDAC[index])
                    {
                        // LaserDAC appears as "Source" in the list views and in this message.
                        CompareResult = "Source DACs are different at point " + index.ToString();
                        return false;
                    }
                }


                // Unlike the Gen2 message, this one stays on a single line.
                CompareResult = "Compared " + UIData.FileDAC.Gen1DAC.Points.ToString() +
                    " points. Gen 1 DAC tables are identical";

                return true;    //we made it this far, they are identical
            }


        }


        /// <summary>
        /// Sends the file table to the connected device. The table sent depends on
        /// UIData.ConnectedDevice: OCT_ENGINE sends FileDAC.Gen1DAC and OCT_ENGINE_GEN_2 sends
        /// FileDAC.Gen2DAC, whatever FileDAC.UsingGen2DAC says. The elapsed time is written to
        /// labelDACSpeed1.
        /// </summary>
        void UserSendFilterDAC()
        {
            UInt32 err = 0;
            // Only one of the two device branches can run for a given ConnectedDevice value, so
            // this stopwatch times only a single send.
            Stopwatch Timer1 = new Stopwatch();

            
            // The wait cursor is set before the blocking send and put back inside each device
            // branch.
            this.Cursor = Cursors.WaitCursor;
       
            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE)
            {
                // DoEvents lets the form handle pending messages, such as showing the wait cursor,
                // before the blocking send starts.
                Application.DoEvents();
                //Pause GetData thread while reading and writing registers
                AOCT.SetAsOnlyOneInstanceRunning(true);

                //Send to device
                Timer1.Start();
                // The stopwatch covers only the SendDAC call, not the pause and resume around it.
                err = AOCT.SendDAC(UIData.FileDAC.Gen1DAC);
                Timer1.Stop();
                //Restart GetData thread
                AOCT.SetAsOnlyOneInstanceRunning(false);

                // Nonzero error codes are logged. ShowOCTError is then called with the code
                // whether or not it is zero.
                if (err != 0)
                    DebugLog.WriteToDebugLog(err.ToString());
                this.Cursor = Cursors.Default;
                ShowOCTError(err);
                // For example, 1024 points sent in 350 ms reads "Sent 1024 points in 350 ms".
                Utilities.SetControlTextFromGUIThread(this.labelDACSpeed1, "Sent " + UIData.FileDAC.Gen1DAC.Points.ToString()+
                    " points in " + Timer1.ElapsedMilliseconds.ToString()+" ms");
                
            }


            if (UIData.ConnectedDevice == OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2)
            {
                Application.DoEvents();
                //Pause GetData thread while reading and writing registers
                AOCT.SetAsOnlyOneInstanceRunning(true);

                //Send to device
                Timer1.Start();
                // The Gen2 send follows the same steps as the Gen1 one, but here the cursor is
                // restored before the pause is lifted.
                err = AOCT.SendGen2DAC(UIData.FileDAC.Gen2DAC);
                Timer1.Stop();
                this.Cursor = Cursors.Default;
                //Restart GetData thread
                AOCT.SetAsOnlyOneInstanceRunning(false);
                if (err != 0)
                    DebugLog.WriteToDebugLog(err.ToString());
                ShowOCTError(err);

                // The Gen2 message leaves out the word "points", for example "Sent 1024 in 350
                // ms".
                Utilities.SetControlTextFromGUIThread(this.labelDACSpeed1, "Sent " + UIData.FileDAC.Gen2DAC.Points.ToString() +
                    " in " + Timer1.ElapsedMilliseconds.ToString()+" ms");
            }

        }



        /// <summary>
        /// Lets the user pick a file, reads it into UIData.FileDAC, then refreshes the file view
        /// and the comparison. Cancelling the dialog changes nothing.
        /// </summary>
        void UserLoadDAC()
        {
            OpenFileDialog OFD1 = new OpenFileDialog();

            //Filter on text file type
            OFD1.Filter = "DAC files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex is 1-based, so the CSV filter is the one selected by default.
            OFD1.FilterIndex = 1;

            if (OFD1.ShowDialog() == DialogResult.OK)
            {
                // The table generation is decided by AOCT.IsThisAGen2DACFile on the file itself,
                // not by its extension.
                if (AOCT.IsThisAGen2DACFile(OFD1.FileName) == true)
                {
                    UInt32 err1 = 0;
                    //user wants to open file containing Gen2DAC data
                    err1 = AOCT.ReadGen2DACFile(OFD1.FileName, ref UIData.FileDAC.Gen2DAC);
                    
                    if (err1 != 0)
                        DebugLog.WriteToDebugLog(err1.ToString());
                    // On a read error the method returns before UsingGen2DAC is set, so the flag
                    // keeps its previous value and the view and comparison are not refreshed.
                    if (err1 != 0)
                    {
                        MessageBox.Show("Error opening " + OFD1.FileName + Environment.NewLine +
                            "File may be open in another program", Application.ProductName);
                        return;
                    }
                    // The flag must be set before DisplayFileDAC and UserCompareDACs, since both
                    // pick Gen1 or Gen2 data from it.
                    UIData.FileDAC.UsingGen2DAC = true;
                    DisplayFileDAC();
                    // The comparison uses the newly loaded table against whatever UnitDAC holds
                    // now.
                    UserCompareDACs();
                    
                    
                }
                else
                {
                    //user wants to open file containing Gen1DAC data
                    UInt32 err1 = 0;

                    
                    // A file that the Gen2 test rejects is read as a Gen1 table into
                    // FileDAC.Gen1DAC.
                    err1 = AOCT.ReadDACFile(OFD1.FileName, ref UIData.FileDAC.Gen1DAC);

                    if (err1 != 0)
                        DebugLog.WriteToDebugLog(err1.ToString());
                    if (err1 != 0)
                    {
                        MessageBox.Show("Error opening " + OFD1.FileName + Environment.NewLine +
                            "File may be open in another program", Application.ProductName);
                        return;
                    }
                    // Cleared only after a successful read, so that display and comparison use the
                    // Gen1 data just loaded.
                    UIData.FileDAC.UsingGen2DAC = false;
                    DisplayFileDAC();
                    UserCompareDACs();
                    
                }

                
            }
        }

    }
}
