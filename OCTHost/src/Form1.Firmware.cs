/*
 * Firmware and FPGA download page of the main form. The user picks a target in a combo box, which
 * sets FirmwareDownloadSystem; that value then decides which controls are shown, which file filter
 * the open dialog offers, which device ConnectToFirmwareDownloadSystem opens and which AOCT load
 * call SendAllFirmware makes on its worker thread. Files are read into shared fields
 * (OCTFirmwareBIN, UIData.FPGAFromDisk, FirmwareDownloadFilename) before sending, so a load has to
 * come before a send. Gen2 progress text goes into two message lists in UIData, and each list is
 * copied in full into its text box on every change. The SendThreadRunning and SendThreadAbort
 * flags, together with the button caption, track whether a send is in progress, and FPGA images in
 * memory are painted as colour maps onto panel bitmaps.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Threading;
using System.Timers;
using ValvoVan;
using System.Security.Permissions;
using System.Media;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace OCTHost 
{
    public partial class Form1 : Form
    {
        #region Firmware Download System

        // bitmaps for FPGA images
        private void FirmwareDownloadDrawingInit()
        {
            // Every optional download control starts hidden, and DrawControlsForFirmwareDownload
            // later shows the set for the chosen target. The bitmaps take the panels' sizes at the
            // time of the call, and DrawFPGAImage iterates over the bitmap's size, not the
            // panel's.
            DisableAllDowloadControls();
            bmpDisk = new Bitmap(FPGADiskImagePanel.Width, FPGADiskImagePanel.Height);
            bmpSystem = new Bitmap(FPGASystemImagePanel.Width, FPGASystemImagePanel.Height);
            gdisk = Graphics.FromImage(bmpDisk);
            gsystem = Graphics.FromImage(bmpSystem);
        }

        /// <summary>
        /// Connects to the target chosen in the combo box and writes its firmware string and serial
        /// number into labelFirmwareDownload4 as two lines. When no device answers, it returns at
        /// once and the label keeps its old text.
        /// </summary>
        private void UpdateFirmareDownloadFirmwareVersion(bool ShowError = true)
        {
            // first connect to an OCT engine system (can be either Gen1 or 2)
            if (ConnectToFirmwareDownloadSystem() == FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED)
            {
                return;
            }

            uint status;
            string x;
            // Read into locals: UIData holds what the Engine Control tab shows of its own device.
            // A failed read is logged but not fatal.
            string Firmware = "", SerialNumber = "";
            // Each read is checked on its own. A failed status is written to the debug log as a
            // number and the method carries on, so the label may show an empty or partial value.
            status = AOCT.GetFirmwareVersion(ref Firmware);
            if (status != (uint)USB_ERROR_CODE.NONE)
            {
                DebugLog.WriteToDebugLog(status.ToString());
            }
            status = AOCT.GetSerialNum(ref SerialNumber);
            if (status != (uint)USB_ERROR_CODE.NONE)
            {
                DebugLog.WriteToDebugLog(status.ToString());
            }
            // Embedded NUL characters are removed before display. For example, firmware "1.2\0\0"
            // with serial "A7" gives "1.2\nSN: A7".
            x = Firmware.Replace("\0", "") + "\n" + "SN: " + SerialNumber;
            Utilities.SetControlTextFromGUIThread(labelFirmwareDownload4, x);

        }

        /// <summary>
        /// Translates the combo box text into FirmwareDownloadSystem. Both "Engine Gen 2" and "OCT
        /// Gen2 In Firmware Download Mode" select ENGINE_GEN_2. Text that matches no case leaves
        /// the field at its previous value; only an empty selection sets NO_DEVICE_CONNECTED.
        /// </summary>
        private void SetFirmwareDownloadSystemVariableFromComboBox()
        {
            if (comboBoxFirmwareDownloadSystemSelect.SelectedItem != null)
            {
                string s = comboBoxFirmwareDownloadSystemSelect.SelectedItem.ToString();
                switch (s)
                {
                    // "Light Source" selects the ENGINE target, which
                    // ConnectToFirmwareDownloadSystem opens as OCT_ENGINE.
                    case "Light Source":
                        FirmwareDownloadSystem = FIRMWARE_LOAD_DEVICES.ENGINE;
                        break;
                    case "Cameralink ADC Firmware":
                        FirmwareDownloadSystem = FIRMWARE_LOAD_DEVICES.CAMERALINK;
                        break;
                    case "Cameralink FPGA":
                        FirmwareDownloadSystem = FIRMWARE_LOAD_DEVICES.CAMERALINK_FPGA;
                        break;
                    case "DAQ":
                        FirmwareDownloadSystem = FIRMWARE_LOAD_DEVICES.DAQ;
                        break;
                    case "DAQ FPGA":
                        FirmwareDownloadSystem = FIRMWARE_LOAD_DEVICES.DAQ_FPGA;
                        break;
                    case "Engine Gen 2":
                        FirmwareDownloadSystem = FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2;
                        break;
                    case "Gen 2 FPGA":
                        FirmwareDownloadSystem = FIRMWARE_LOAD_DEVICES.GEN_2_FPGA;
                        break;
                    case "OCT Gen2 In Firmware Download Mode":
                        FirmwareDownloadSystem = FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2;
                        break;
                }
            }
            else
            {
                FirmwareDownloadSystem = FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED;
            }
        }

        private void comboBoxFirmwareDownloadSystemSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while UpdatingControls is set are ignored, so refreshing the combo box
            // from code does not start a device connection.
            if (UpdatingControls)
            {
                return;
            }
            // Order matters here. The field must be set first because the version read connects
            // using it, and the control layout is then drawn from the same value.
            SetFirmwareDownloadSystemVariableFromComboBox();
            UpdateFirmareDownloadFirmwareVersion(false);
            DrawControlsForFirmwareDownload(FirmwareDownloadSystem);

        }

        /// <summary>
        /// Treats an image as FPGA firmware when its first 16 bytes are all 0xFF; any other byte in
        /// that range makes it DSP firmware. The array must hold at least 16 bytes or indexing
        /// throws. For example, a file starting with sixteen 0xFF bytes returns true, but if byte 5
        /// is 0x00 it returns false.
        /// </summary>
        private bool IsThisFirmwareFPGA(ref byte[] Firmware) 
        {
            bool x = true;
            for (int i = 0; i < 16; i++)
            {
                if (Firmware[i] != 0xff)
                {
                    x = false;
                }
            }
            return x;
        }

        /// <summary>
        /// Marks a send as running, clears any pending stop request, changes the button caption to
        /// "Stop" and starts a fresh Gen2 message list.
        /// </summary>
        private void SendThreadStarted()
        {
            SendThreadRunning = true;
            SendThreadAbort = false;
            Utilities.SetControlTextFromGUIThread(buttonSendAllFirmware, "Stop");
            UIData.Gen2DownloadMessages = new List<string>();
        }

        /// <summary>
        /// Clears both send flags and restores the button caption. The caption goes through the
        /// Utilities GUI-thread helper rather than being set on the control directly.
        /// </summary>
        private void SendThreadStopped()
        {
            SendThreadRunning = false;
            SendThreadAbort = false;
            Utilities.SetControlTextFromGUIThread(buttonSendAllFirmware, "Send Firmware");
        }

        /// <summary>
        /// Worker-thread body of the send button. It connects to the selected target, then chooses
        /// the load call by device: DSP targets use LoadFirmware, CameraLink FPGA uses LoadFPGA and
        /// DAQ FPGA uses LoadFPGAMultisection. The two Gen2 targets hand off to SendGen2Firmware or
        /// SendGen2FPGA. Every return path re-enables the button, restores the cursor and calls
        /// SendThreadStopped.
        /// </summary>
        private void SendAllFirmware( )
        {
            uint status = (uint)USB_ERROR_CODE.NONE;
            string s;
            string s1 = "";
            FIRMWARE_LOAD_DEVICES ConnectedTo;
            // This method runs off the GUI thread, so the check box state is read through Invoke.
            bool WriteFPGAToFlash = (bool)Invoke(new Func<bool>(() => checkBoxWriteFPGAToFlash.Checked));
            // The connection result, not FirmwareDownloadSystem, chooses the branch below;
            // NO_DEVICE_CONNECTED falls to the default case.
            ConnectedTo = ConnectToFirmwareDownloadSystem();

            Invoke(new Action(() => Cursor = Cursors.WaitCursor));
            // The status monitor is paused for the whole download. Each early return below, and
            // the normal end, set it back to true.
            StatusMonitor.AllowStatusMonitorToRun = false;
            Application.DoEvents();
            switch (ConnectedTo)
            {
                case FIRMWARE_LOAD_DEVICES.ENGINE:
                case FIRMWARE_LOAD_DEVICES.CAMERALINK:
                case FIRMWARE_LOAD_DEVICES.DAQ:
                case FIRMWARE_LOAD_DEVICES.HANDPIECE:
                    // check if FPGA firmware
                    if (IsThisFirmwareFPGA(ref OCTFirmwareBIN) == true)
                    {
                        if (MessageBox.Show("This Firmware appears to be FPGA Firmware.  Continue download to DSP?",
                            System.Windows.Forms.Application.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            Invoke(new Action(() => { buttonSendAllFirmware.Enabled = true; Cursor = Cursors.Default; }));
                            StatusMonitor.AllowStatusMonitorToRun = true;
                            SendThreadStopped();
                            return;
                        }
                    }
                    status = AOCT.LoadFirmware(ref OCTFirmwareBIN);
                    break;

                case FIRMWARE_LOAD_DEVICES.CAMERALINK_FPGA:
                    // check if FPGA firmware
                    if (IsThisFirmwareFPGA(ref OCTFirmwareBIN) == false)
                    {
                        if (MessageBox.Show("This Firmware appears to be DSP Firmware.  Continue download to FPGA?",
                            System.Windows.Forms.Application.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            Invoke(new Action(() => { buttonSendAllFirmware.Enabled = true; Cursor = Cursors.Default; }));
                            StatusMonitor.AllowStatusMonitorToRun = true;
                            SendThreadStopped();
                            return;
                        }
                    }
                    // WriteFPGAToFlash comes from the check box, which
                    // DrawControlsForFirmwareDownload shows only for the two CameraLink targets.
                    status = AOCT.LoadFPGA(ref OCTFirmwareBIN, WriteFPGAToFlash);
                    break;
                case FIRMWARE_LOAD_DEVICES.DAQ_FPGA:
                    // check if FPGA firmware
                    if (IsThisFirmwareFPGA(ref OCTFirmwareBIN) == false)
                    {
                        if (MessageBox.Show("This Firmware appears to be DSP Firmware.  Continue download to FPGA?",
                            System.Windows.Forms.Application.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            Invoke(new Action(() => { buttonSendAllFirmware.Enabled = true; Cursor = Cursors.Default; }));
                            StatusMonitor.AllowStatusMonitorToRun = true;
                            SendThreadStopped();
                            return;
                        }
                    }
                    // The label shows the erase message while the multisection load runs. The
                    // result text below overwrites it afterwards.
                    Utilities.SetControlTextFromGUIThread(labelFirmwareDownload3, "Erasing FPGA Flash Section...");
                    status = AOCT.LoadFPGAMultisection(ref OCTFirmwareBIN, WriteFPGAToFlash);
                    break;
                // The Gen2 paths report progress through their own message lists and leave status
                // at NONE, so they go on to the success message below.
                case FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2:
                    SendGen2Firmware(FirmwareDownloadFilename);
                    break;
                case FIRMWARE_LOAD_DEVICES.GEN_2_FPGA:
                    SendGen2FPGA();
                    break;
                // Reached only when no device could be opened, because every other value
                // ConnectToFirmwareDownloadSystem returns has a case above.
                default:
                    Utilities.SetControlTextFromGUIThread(labelFirmwareDownload3, "No device connected");
                    Invoke(new Action(() => { buttonSendAllFirmware.Enabled = true; Cursor = Cursors.Default; }));
                    StatusMonitor.AllowStatusMonitorToRun = true;
                    SendThreadStopped();
                    return;
            }

            // A failed load shows the numeric code followed by AOCT's text for it, such as "Error
            // 5 " plus that text, and skips the success message.
            if (status != (uint)USB_ERROR_CODE.NONE)
            {
                DebugLog.WriteToDebugLog(status.ToString());
                s = "Error " + status + " " + AOCT.GetErrorString(status);
                Utilities.SetControlTextFromGUIThread(labelFirmwareDownload3, s);
                StatusMonitor.AllowStatusMonitorToRun = true;
                Invoke(new Action(() => { buttonSendAllFirmware.Enabled = true; Cursor = Cursors.Default; }));
                SendThreadStopped();
                return;
            }
            // The reported size is OCTFirmwareBIN's length formatted with "#,#", so 262144 becomes
            // "262,144". When the array is null, the count is left blank.
            if (OCTFirmwareBIN != null)
            {
                s1 = OCTFirmwareBIN.GetLongLength(0).ToString("#,#") ;
            }
            Invoke(new Action(() => { Cursor = Cursors.Default; buttonSendAllFirmware.Enabled = true; }));
            ShowOCTError(status);
            s = "Firmware sent " + s1 + " bytes successfully\non " + System.DateTime.Now.ToString();
            Utilities.SetControlTextFromGUIThread(labelFirmwareDownload3, s);
            StatusMonitor.AllowStatusMonitorToRun = true;
            SendThreadStopped();
        }

        /// <summary>
        /// Parses a Gen2 FPGA file into UIData.FPGAFromDisk, which SendGen2FPGA later sends.
        /// </summary>
        private void LoadGen2FPGA(string filename)
        {
            AOCT.LoadGen2FPGAFromFile( filename, ref UIData.FPGAFromDisk);
        }

        /// <summary>
        /// Handles Gen2 firmware progress messages. ReplaceLast overwrites the previous line, so a
        /// running progress figure updates in place instead of adding lines. Done clears the send
        /// flags and resets the button caption.
        /// </summary>
        private void AOCT_FirmwareDownloadMessageEvent(object sender, FirmwareDownloadMessageArgs e)
        {
            if (e.ReplaceLast == true)
            {
                ReplaceGen2FirmwareDownloadString(e.Message);
            }
            else
            {
                AddGen2FirmwareDownloadString(e.Message);
            }
            if (e.Done == true)
            {
                SendThreadStopped();
            }

        }

        /// <summary>
        /// Same protocol for the FPGA message list. An in-place update also invalidates the system
        /// image panel so that it repaints.
        /// </summary>
        private void AOCT_Gen2FPGADownloadMessageEvent(object sender, FirmwareDownloadMessageArgs e)
        {
            if (e.ReplaceLast == true)
            {
                ReplaceGen2FPGADownloadString(e.Message);
                FPGASystemImagePanel.Invalidate();
            }
            else
            {
                AddGen2FPGADownloadString(e.Message);
            }
            if (e.Done == true)
            {
                SendThreadStopped();
            }
        }

        /// <summary>
        /// Sends the FPGA image loaded from disk into the configuration slot selected in the combo
        /// box. It then reads the table of contents back and redraws it, so the slot listing shows
        /// the new contents. It runs on its own thread from buttonSendFPGAToOCT_Click or inside
        /// SendAllFirmware, and calls SendThreadStopped when done.
        /// </summary>
        private void SendGen2FPGA()
        {
            Application.DoEvents();
            if (UIData.Gen2FPGADownloadMessages == null)
            {
                UIData.Gen2FPGADownloadMessages = new List<string>();
            }

            AddGen2FPGADownloadString("Loading FPGA firmware");
            // The data comes from UIData.FPGAFromDisk, so UserLoadFPGA or UserLoadFirmware must
            // have loaded a file first.
            AOCT.SendGen2FPGA( UIData.FPGAFromDisk, comboBoxSelectFPGAConfigurationToDownload.SelectedIndex);
            // A fresh table object is filled here instead of UIData.TOC, so a send does not change
            // the stored table that DrawFPGAConfigurations draws.
            OCTGen2FPGATableOfContentsClass TOC = new OCTGen2FPGATableOfContentsClass();
            AOCT.ReadFPGATableOfContents(ref TOC);
            DrawFPGATOC(TOC);
            AddGen2FPGADownloadString("Download Complete");
            SendThreadStopped();
        }

        /// <summary>
        /// Clears the Gen2 message list and text box, then passes the file path to AOCT for the
        /// download. The trailing empty string adds a blank line after whatever messages arrived
        /// during the load.
        /// </summary>
        private void SendGen2Firmware(string Filename)
        {
            SendThreadStarted();
            if (UIData.Gen2DownloadMessages == null)
            {
                UIData.Gen2DownloadMessages = new List<string>();
            }
            UIData.Gen2DownloadMessages.Clear();
            Utilities.SetControlTextFromGUIThread(textBoxGen2Download, "");
            AOCT.LoadGen2FirmwareFromFile(Filename);
            AddGen2FirmwareDownloadString("");
            SendThreadStopped();
        }

        /// <summary>
        /// Overwrites the newest Gen2 message with s, rebuilds the whole text box from the list and
        /// scrolls to the end. With an empty list there is nothing to replace, so the text is
        /// appended instead. Because the text is rebuilt in full each time, the cost grows with the
        /// number of messages.
        /// </summary>
        private void ReplaceGen2FirmwareDownloadString(string s)
        {
            StringBuilder sb = new StringBuilder();
            if (UIData.Gen2DownloadMessages == null)
            {
                UIData.Gen2DownloadMessages = new List<string>();
            }
            if (UIData.Gen2DownloadMessages.Count < 1)
            {
                // first message, add it
                AddGen2FirmwareDownloadString(s);
                return;
            }
            UIData.Gen2DownloadMessages[UIData.Gen2DownloadMessages.Count - 1] = s;
            foreach (string x in UIData.Gen2DownloadMessages)
            {
                sb.AppendLine(x);
            }
            Utilities.SetControlTextFromGUIThread(textBoxGen2Download, sb.ToString());
            Utilities.RunFunctionFromGUIThread(textBoxGen2Download, delegate
            {
                textBoxGen2Download.SelectionStart = textBoxGen2Download.Text.Length;
                textBoxGen2Download.ScrollToCaret();
            });

        }
        /// <summary>
        /// Appends s to the Gen2 message list and rewrites the text box with every message, one per
        /// line. The caret is then moved to the end so the newest line stays in view. Both updates
        /// go through the Utilities helpers rather than touching the control directly.
        /// </summary>
        private void AddGen2FirmwareDownloadString(string s)
        {
            StringBuilder sb = new StringBuilder();
            if (UIData.Gen2DownloadMessages == null)
            {
                UIData.Gen2DownloadMessages = new List<string>();
            }
            UIData.Gen2DownloadMessages.Add(s);
            foreach (string x in UIData.Gen2DownloadMessages)
            {
                sb.AppendLine(x);
            }
            Utilities.SetControlTextFromGUIThread(textBoxGen2Download, sb.ToString());
            Utilities.RunFunctionFromGUIThread(textBoxGen2Download, delegate
            {
                textBoxGen2Download.SelectionStart = textBoxGen2Download.Text.Length;
                textBoxGen2Download.ScrollToCaret();
            });

        }

        /// <summary>
        /// Same as ReplaceGen2FirmwareDownloadString but for the FPGA list and
        /// textBoxGen2FPGADownload; an empty list falls back to an append.
        /// </summary>
        private void ReplaceGen2FPGADownloadString(string s)
        {
            StringBuilder sb = new StringBuilder();
            if (UIData.Gen2FPGADownloadMessages == null)
            {
                UIData.Gen2FPGADownloadMessages = new List<string>();
            }
            if (UIData.Gen2FPGADownloadMessages.Count < 1)
            {
                // first message, add it
                AddGen2FPGADownloadString(s);
                return;
            }

            UIData.Gen2FPGADownloadMessages[UIData.Gen2FPGADownloadMessages.Count - 1] = s;
            foreach (string x in UIData.Gen2FPGADownloadMessages)
            {
                sb.AppendLine(x);
            }
            Utilities.SetControlTextFromGUIThread(textBoxGen2FPGADownload, sb.ToString());
            Utilities.RunFunctionFromGUIThread(textBoxGen2FPGADownload, delegate
            {
                textBoxGen2FPGADownload.SelectionStart = textBoxGen2FPGADownload.Text.Length;
                textBoxGen2FPGADownload.ScrollToCaret();
            });
        }
        /// <summary>
        /// FPGA counterpart of AddGen2FirmwareDownloadString, writing to textBoxGen2FPGADownload.
        /// </summary>
        private void AddGen2FPGADownloadString(string s)
        {
            StringBuilder sb = new StringBuilder();
            if (UIData.Gen2FPGADownloadMessages == null)
            {
                UIData.Gen2FPGADownloadMessages = new List<string>();
            }
            UIData.Gen2FPGADownloadMessages.Add(s);
            foreach (string x in UIData.Gen2FPGADownloadMessages)
            {
                sb.AppendLine(x);
            }
            Utilities.SetControlTextFromGUIThread(textBoxGen2FPGADownload, sb.ToString());
            Utilities.RunFunctionFromGUIThread(textBoxGen2FPGADownload, delegate
            {
                textBoxGen2FPGADownload.SelectionStart = textBoxGen2FPGADownload.Text.Length;
                textBoxGen2FPGADownload.ScrollToCaret();
            });
        }

        /// <summary>
        /// Runs SendGen2FPGA on a separate thread, outside the SendAllFirmware path and its flags.
        /// </summary>
        private void buttonSendFPGAToOCT_Click(object sender, EventArgs e)
        {
            Thread x = new Thread(SendGen2FPGA);
            x.Start();
        }

        private void buttonSendAllFirmware_Click(object sender, EventArgs e)
        {
            // Toggles between sending and stopping. The running flag is set here, before the
            // thread starts, so a second click that arrives before SendAllFirmware runs is treated
            // as a stop request and does not start a second send.
            if (SendThreadRunning == false)
            {
                SendThreadRunning = true;
                new Thread(SendAllFirmware) { Name = "Send All Firmware" }.Start();
            }
            else
            {
                // Stopping only raises SendThreadAbort and logs "Stopping..."; SendThreadStarted
                // and SendThreadStopped both clear the flag again.
                SendThreadAbort = true;
                AddGen2FirmwareDownloadString("Stopping...");
            }
        }

        private void buttonReadFPGAConfigurations_Click(object sender, EventArgs e)
        {
            UserReadFPGAConfigurations();
            DrawFPGAConfigurations();
        }

        /// <summary>
        /// Refreshes UIData.TOC from a Gen2 engine. If the engine is not flagged as connected, or
        /// the connection fails, the previous table is kept.
        /// </summary>
        public void UserReadFPGAConfigurations()
        {
            if (OCTGen2Connected == true)
            {
                if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2))
                {
                    AOCT.ReadFPGATableOfContents(ref UIData.TOC);
                }
            }
        }

        public void DrawFPGAConfigurations()
        {
            DrawFPGATOC(UIData.TOC);
        }

        /// <summary>
        /// Writes a table of contents into two labels: labelFPGAConfigurationTOC2 gets a full table
        /// with dates, sizes and names, and labelFPGAConfigurationTOC1 gets only the index and file
        /// name. Exactly three slots, 0 to 2, are listed whatever the table holds. A slot with zero
        /// sectors prints "-" in both labels, and a slot beyond the table's count prints "-" in the
        /// full table.
        /// </summary>
        public void DrawFPGATOC(OCTGen2FPGATableOfContentsClass TOC)
        {
            StringBuilder s = new StringBuilder();
            StringBuilder sb = new StringBuilder();
            // A null table gives the placeholder line in the full table and an empty index label.
            if (TOC == null)
            {
                s.AppendLine("No FPGA Table Data");
            }
            else
            {
                // Column widths are 6, 22, 24, 10, 10 and 20 characters, matching the PadRight
                // calls on each row below, so the columns line up only in a fixed-width font.
                s.AppendLine( "Index".PadRight(6) + "File Date".PadRight(22) + "Load Date".PadRight(24) + "Size".PadRight(10)
                    + "Non-Zeros".PadRight(10) + "File Name".PadRight(20));
                s.AppendLine(new string('-', 100));
                for (int i = 0; i < 3; i++)
                {
                    s.Append(i.ToString().PadRight(6));
                    sb.Append(i.ToString().PadRight(6));
                    if (TOC.TableOfContents.Count > i)
                    {
                        if (TOC.TableOfContents[i].Sectors == 0)
                        {
                            s.AppendLine("-");
                            sb.AppendLine("-");
                        }
                        else
                        {
                            s.Append(TOC.TableOfContents[i].TableName.FileDate.ToString().PadRight(22));
                            s.Append(TOC.TableOfContents[i].TableName.LoadDate.ToString().PadRight(24));
                            // "#,#" inserts group separators, so 1048576 becomes "1,048,576"; a
                            // value of 0 formats as an empty string.
                            s.Append(TOC.TableOfContents[i].Bytes.ToString("#,#").PadRight(10));
                            s.Append(TOC.TableOfContents[i].TableName.NonZeros.ToString("#,#").PadRight(10));
                            s.AppendLine(TOC.TableOfContents[i].TableName.FileName.ToString().PadRight(20));
                            sb.AppendLine(TOC.TableOfContents[i].TableName.FileName.ToString());
                        }
                    }
                    else
                    {
                        s.AppendLine("-");
                    }
                }
            }
            Utilities.SetControlTextFromGUIThread(labelFPGAConfigurationTOC2,s.ToString());
            Utilities.SetControlTextFromGUIThread(labelFPGAConfigurationTOC1, sb.ToString());
        }


        /// <summary>
        /// Hides every optional control, then shows the extras for the given target: the flash
        /// check box for both CameraLink targets, and the Gen2 log, FPGA group and DFU buttons for
        /// ENGINE_GEN_2. Any other value, including GEN_2_FPGA and NO_DEVICE_CONNECTED, leaves
        /// everything hidden.
        /// </summary>
        private void DrawControlsForFirmwareDownload(FIRMWARE_LOAD_DEVICES device)
        {
            DisableAllDowloadControls();
            switch (device)
            {
                case FIRMWARE_LOAD_DEVICES.ENGINE:
                case FIRMWARE_LOAD_DEVICES.DAQ:
                case FIRMWARE_LOAD_DEVICES.DAQ_FPGA:
                case FIRMWARE_LOAD_DEVICES.HANDPIECE:
                    break;
                case FIRMWARE_LOAD_DEVICES.CAMERALINK:
                case FIRMWARE_LOAD_DEVICES.CAMERALINK_FPGA:
                    Utilities.SetControlVisibleFromGUIThread(checkBoxWriteFPGAToFlash, true);
                    break;
                case FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2:
                    Utilities.SetControlVisibleFromGUIThread(textBoxGen2Download, true);
                    Utilities.SetControlVisibleFromGUIThread(groupBoxGen2FPGADownload, true);
                    Utilities.SetControlVisibleFromGUIThread(buttonEnterDFU2, true);
                    Utilities.SetControlVisibleFromGUIThread(buttonLeaveDFU, true);

                    break;
            }

        }

        private void DisableAllDowloadControls()
        {
            // These seven hides are the common reset used at start-up and before each layout
            // change, so any new optional control should be added here too.
            Utilities.SetControlVisibleFromGUIThread(groupBoxFPGAFromDisk, false);
            Utilities.SetControlVisibleFromGUIThread(groupBoxFPGAFromOCT,false);
            Utilities.SetControlVisibleFromGUIThread(textBoxGen2Download, false);
            Utilities.SetControlVisibleFromGUIThread(groupBoxGen2FPGADownload, false);
            Utilities.SetControlVisibleFromGUIThread(checkBoxWriteFPGAToFlash, false);
            Utilities.SetControlVisibleFromGUIThread(buttonEnterDFU2, false);
            Utilities.SetControlVisibleFromGUIThread(buttonLeaveDFU, false);
        }
        #endregion


        private void buttonGetVDLMotorStatus_Click(object sender, EventArgs e)
        {
            UserGetVDLMotorStatus(true);
        }

        private void buttonLoadAllFirmware_Click(object sender, EventArgs e)
        {
            UserLoadFirmware();
        }

        private void buttonLoadFPGAFromDisk_Click(object sender, EventArgs e)
        {
            UserLoadFPGA();
        }

        private void UserLoadFPGA()
        {
            // Lets the user pick an FPGA file, parses it into UIData.FPGAFromDisk and starts a new
            // FPGA message list headed by the file name and byte count. The disk panel is
            // invalidated whether or not a file was chosen.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "BIT files (*.bit)|*.bit|BIN files (*.bin)|*.bin|All files (*.*)|*.*";
            dialog.FilterIndex = 0;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo info = new FileInfo(dialog.FileName);
                FirmwareDownloadFilename = info.FullName;
                LoadGen2FPGA(dialog.FileName);
                FPGADiskImagePanel.Invalidate();
                UIData.Gen2FPGADownloadMessages = new List<string>();
                AddGen2FPGADownloadString("File Name:".PadRight(20) + info.Name);
                AddGen2FPGADownloadString("File Size:".PadRight(20) + UIData.FPGAFromDisk.Bytes.ToString("#,#"));
                // Copies labelFirmwareDownload2's current text to the lifetime-test label. This
                // method does not change that label, so the copied text is whatever the last
                // firmware load left there.
                Utilities.SetControlTextFromGUIThread(labellifetimetestFirmware, this.labelFirmwareDownload2.Text);
            }
            FPGADiskImagePanel.Invalidate();
        }

        private void UserLoadFirmware()
        {
            // Opens a file dialog whose default filter depends on the current target and loads the
            // chosen file the way that target needs. It then writes a summary of name, type, date,
            // size and non-zero count into two side-by-side labels.
            string FirmwareType = "";
            int BytesLoaded = 0;
            OpenFileDialog dialog = new OpenFileDialog();
            Utilities.SetControlTextFromGUIThread(labelFirmwareDownload1, "");
            Utilities.SetControlTextFromGUIThread(labelFirmwareDownload2, "");
            Utilities.SetControlTextFromGUIThread(labelFirmwareDownload3, "");
            dialog.Filter = "BIN files (*.bin)|*.bin|BIT files (*.bit)|*.bit|OCT Gen2 files (*.hex)|*.hex|All files (*.*)|*.*";
            // FilterIndex is one-based, so 3 selects *.hex for Gen2 firmware, 2 selects *.bit for
            // Gen2 FPGA and 1 selects *.bin for every other target.
            switch (FirmwareDownloadSystem)
            {
                case FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2:
                    dialog.FilterIndex = 3;
                    break;
                case FIRMWARE_LOAD_DEVICES.GEN_2_FPGA:
                    dialog.FilterIndex = 2;
                    break;
                default:
                    dialog.FilterIndex = 1;
                    break;
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo info = new FileInfo(dialog.FileName);
                FirmwareDownloadFilename = info.FullName;
                switch (FirmwareDownloadSystem)
                {
                    case FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2:
                        // Gen2 firmware is only validated here and is sent later from
                        // FirmwareDownloadFilename; the byte count is the file size on disk.
                        if (AOCT.CheckIfGen2FirmwareIsValid(dialog.FileName) == false)
                        {
                            FirmwareType = "Not Valid Gen2 Firmware";
                        }
                        else
                        {
                            FirmwareType = "Gen2 Firmware";
                            BytesLoaded = (int)info.Length;
                        }
                        break;
                    // A Gen2 FPGA file goes into UIData.FPGAFromDisk. FirmwareType therefore stays
                    // empty and BytesLoaded stays 0, which "#,#" shows as blank.
                    case FIRMWARE_LOAD_DEVICES.GEN_2_FPGA:
                        LoadGen2FPGA(dialog.FileName);
                        FPGADiskImagePanel.Invalidate();
                        break;
                    default:
                        // Every other target reads the file into OCTFirmwareBIN and is classified
                        // by its 16-byte header.
                        AOCT.LoadFirmwareFromFile(dialog.FileName, ref OCTFirmwareBIN, ref BytesLoaded);
                        // check for FPGA or DSP firmware
                        if (IsThisFirmwareFPGA(ref OCTFirmwareBIN) == true)
                        {
                            FirmwareType = "FPGA Firmware";
                        }
                        else
                        {
                            FirmwareType = "DSP Firmware";
                        }
                        break;

                }
                string s = "File Name:" + "\n" + "File Type:" + "\n" + "File Date:" + "\n" + "Bytes Loaded:" + "\n" + "Non-Zeros";
                // The non-zero count is always taken from OCTFirmwareBIN, which only the default
                // branch above reloads.
                string s1 = info.Name + "\n" + FirmwareType + "\n" + info.LastWriteTime.ToString() + "\n" + BytesLoaded.ToString("#,#") + "\n"
                    + Utilities.CountNonZerosInByteArray(OCTFirmwareBIN).ToString("#,#");
                Utilities.SetControlTextFromGUIThread(labelFirmwareDownload1, s);
                Utilities.SetControlTextFromGUIThread(labelFirmwareDownload2, s1);
                Utilities.SetControlTextFromGUIThread(labellifetimetestFirmware, labelFirmwareDownload2.Text);
            }
            FPGADiskImagePanel.Invalidate();
        }


        private FIRMWARE_LOAD_DEVICES ConnectToFirmwareDownloadSystem()
        {
            // Opens the device that matches FirmwareDownloadSystem and returns the target it
            // reached. DSP and FPGA variants share a device type: CameraLink targets open OCT_ADC,
            // DAQ targets open OCT_DAQ and both Gen2 targets open OCT_ENGINE_GEN_2. Any failed
            // connection, and any selection without a case here such as HANDPIECE, returns
            // NO_DEVICE_CONNECTED.
            FIRMWARE_LOAD_DEVICES CurrentDevice = FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED;
            switch (FirmwareDownloadSystem)
            {
                case FIRMWARE_LOAD_DEVICES.ENGINE:
                    if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE) == false)
                    {
                        return FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED;
                    }
                    else
                    {
                        CurrentDevice = FIRMWARE_LOAD_DEVICES.ENGINE;
                    }
                    break;
                case FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2:
                    if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2) == false)
                    {
                        // A Gen2 engine that does not answer as a normal device still counts as
                        // connected if it is found in USB DFU mode. GEN_2_FPGA below has no such
                        // fallback.
                        if (AOCT.CheckForGen2USBDFU() == true)
                        {
                            // device is in DFU mode ready to accept new firmware
                            CurrentDevice = FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2;
                        }
                        else
                        {
                            return FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED;
                        }
                    }
                    else
                    {
                        CurrentDevice = FIRMWARE_LOAD_DEVICES.ENGINE_GEN_2;
                    }
                    break;
                case FIRMWARE_LOAD_DEVICES.GEN_2_FPGA:
                    if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ENGINE_GEN_2) == false)
                    {
                        return FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED;
                    }
                    else
                    {
                        CurrentDevice = FIRMWARE_LOAD_DEVICES.GEN_2_FPGA;
                    }
                    break;
                case FIRMWARE_LOAD_DEVICES.CAMERALINK:
                    if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC) == false)
                    {
                        return FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED;
                    }
                    else
                    {
                        CurrentDevice = FIRMWARE_LOAD_DEVICES.CAMERALINK;
                    }
                    break;
                case FIRMWARE_LOAD_DEVICES.CAMERALINK_FPGA:
                    if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_ADC) == false)
                    {
                        return FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED;
                    }
                    else
                    {
                        CurrentDevice = FIRMWARE_LOAD_DEVICES.CAMERALINK_FPGA;
                    }
                    break;
                case FIRMWARE_LOAD_DEVICES.DAQ:
                    if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ) == false)
                    {
                        return FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED;
                    }
                    else
                    {
                        CurrentDevice = FIRMWARE_LOAD_DEVICES.DAQ;
                    }
                    break;
                case FIRMWARE_LOAD_DEVICES.DAQ_FPGA:
                    if (ConnectToDeviceType(OCT_DEVICE_TYPES.OCT_DAQ) == false)
                    {
                        return FIRMWARE_LOAD_DEVICES.NO_DEVICE_CONNECTED;
                    }
                    else
                    {
                        CurrentDevice = FIRMWARE_LOAD_DEVICES.DAQ_FPGA;
                    }
                    break;

            }
            return CurrentDevice;
        }

        private void buttonEnterDFU2_Click(object sender, EventArgs e)
        {
            AOCT.EnterDFU();
        }

        private void buttonLeaveDFU_Click(object sender, EventArgs e)
        {
            AOCT.LeaveDFU();
        }

        private void textBoxGen2Download_VisibleChanged(object sender, EventArgs e)
        {
            // The text box can be filled while hidden, so when it becomes visible the caret is
            // moved to the end to show the newest line.
            if (textBoxGen2Download.Visible == true)
            {
                textBoxGen2Download.SelectionStart = textBoxGen2Download.TextLength;
                textBoxGen2Download.ScrollToCaret();
            }
        }

        private void FPGAFileImagePanel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void buttonReadFPGA_Click(object sender, EventArgs e)
        {
        }

        private void buttonSendFPGA_Click(object sender, EventArgs e)
        {
        }

        private void buttonReadFPGAFromOCT_Click(object sender, EventArgs e)
        {
            // Clears the FPGA log, then reads the selected configuration slot from the engine into
            // UIData.FPGAFromSystem. It logs the image's checksum in hexadecimal and the result of
            // CheckFPGAImages, then repaints the system image panel.
            if (UIData.Gen2FPGADownloadMessages == null)
            {
                UIData.Gen2FPGADownloadMessages = new List<string>();
            }
            UIData.Gen2FPGADownloadMessages.Clear();
            textBoxGen2FPGADownload.Text = "";

            int ImageSelect;
            ImageSelect = comboBoxSelectFPGAConfigurationToDownload.SelectedIndex;
            AOCT.ReadFPGAFromOCTGen2(ImageSelect, ref UIData.FPGAFromSystem);
            AddGen2FPGADownloadString("Checksum: " + UIData.FPGAFromSystem.GetChecksum().ToString("x"));
            AddGen2FPGADownloadString(CheckFPGAImages());
            FPGASystemImagePanel.Invalidate();
        }

        #region FPGA display

        // bitmaps for FPGA images
        private void FPGADrawInit()
        {
            // Same bitmap setup as FirmwareDownloadDrawingInit but without hiding the download
            // controls. Each Graphics object draws into its bitmap, which DrawFPGAImage then
            // copies to a panel.
            bmpDisk = new Bitmap(FPGADiskImagePanel.Width, FPGADiskImagePanel.Height);
            bmpSystem = new Bitmap(FPGASystemImagePanel.Width, FPGASystemImagePanel.Height);
            gdisk = Graphics.FromImage(bmpDisk);
            gsystem = Graphics.FromImage(bmpSystem);
        }

        private void DrawFPGAImage(Panel P, Bitmap bmp, Graphics g, OCTGen2FPGAImageClass FPGA, PaintEventArgs e)
        {
            // Paints an FPGA image as a colour map. Each bitmap row covers Bytes / Height bytes of
            // the image, and across a row the first 1024 bytes of that slice are sampled in steps
            // of 1024 / Width. With no bitmap or Graphics object yet, it returns before drawing.
            if (bmp == null)
            {
                return;
            }
            if (g == null)
            {
                return;
            }
            g.Clear(Color.Black);

            // An empty image clears the bitmap but returns before DrawImage, so nothing is copied
            // to the panel.
            if (FPGA.Bytes == 0)
            {
                return;
            }
            int i, j;
            int index;
            // Integer division sets th. For example, 1,000,000 bytes on a bitmap 250 pixels high
            // gives th = 4000, and with a width of 512, pixel (i, j) reads index j*4000 + i*2. If
            // Bytes is smaller than the height, th is 0 and every row samples the same first 1024
            // bytes.
            int tw = 1024, th = FPGA.Bytes / bmp.Height;
            Color c;
            for (j = 0; j < bmp.Height; j++)
            {
                for (i = 0; i < bmp.Width; i++)
                {
                    index = (int)((float)j * (float)th + (float)i * (float)tw / bmp.Width);
                    // Indices past the end of DataArray are painted black instead of being read.
                    if (index >= FPGA.DataArray.Length)
                    {
                        c = Color.Black;
                    }
                    else
                    {
                        // Each byte is scaled to the range 0 to just under 1 before colour
                        // mapping; for example, 128 maps to 0.5 and 255 to about 0.996.
                        c = MapFPGAColor((double)FPGA.DataArray[index] / 256L);
                    }
                    if (i < bmp.Width)
                    {
                        bmp.SetPixel(i, j, c);
                    }
                }
            }
            // The finished bitmap is drawn at the top-left of the panel being painted, at its own
            // size.
            e.Graphics.DrawImage(bmp, 0, 0);

        }
        #endregion
    }
}
