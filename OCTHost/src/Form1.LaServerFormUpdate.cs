/*
 * Keeps the form's scan-setting grids, status panels and A/D list view in step with laServer.
 * Paint handlers copy the server's scan settings for lScanTypeRequested into the grids and flag
 * values over their limits, turning the Send button red, while button handlers reset the display
 * and pass actions on to laServer. Timer ticks queue FormUpdateDelegate, and FormUpdate refreshes
 * only the controls of the selected tab, keeping the last status register in lReadRaw and
 * lReadRawJustSent between calls. A one-time configure step, marshalled to the UI thread, builds
 * product-option rows in ListViewLowSpeedAD, and calcADTemp turns thermistor counts into a
 * temperature.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using System.Reflection;

namespace OCTHost
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on every paint of the integer grid. It copies the server's integer settings for
        /// lScanTypeRequested into column 1, marks rows over their limit red, and turns the Send
        /// button red while any row is over. The grid needs at least 12 rows,
        /// and column 1 must hold boxed Int32 values or the casts throw.
        /// </summary>
        private void RenderDataGridViewInt(object sender)
        {
            // ItemCount stays 0 until a row is out of range, and each flagged row multiplies it by
            // its 1-based index, so rows 2 and 4 being over give 3 and then 15. Only whether it is
            // above 0 is used.
            int ItemCount = 0;
            int i;
            DataGridView lThisObjectReference = (DataGridView)sender;
            Single MaxGoodValue = 0;
            Boolean needsRefresh = false;
            // Settings are stored flat, one block of 12 values per scan
            // type, so scan type 2, row 3 reads element 2 * 12 + 3.
            for (i = 0; i < 12; i++)
            {
                // Rows 0 and 1 allow the full unsigned 16-bit range up to 65535, and every later
                // row stops at the signed 16-bit maximum of 32767.
                if (i <= 1)
                {
                    MaxGoodValue = 65535;
                }
                else
                {
                    MaxGoodValue = 32767;
                }
                // The cell is rewritten only when it differs from the server value, so a repaint
                // with unchanged data does not write, and so does not invalidate, every cell again
                // from inside Paint.
                if ((Int32)lThisObjectReference.Rows[i].Cells[1].Value != (Int32)laServer.LaOctScanSettingsInteger[lScanTypeRequested * 12 + i])
                {
                    lThisObjectReference.Rows[i].Cells[1].Value = (Int32)laServer.LaOctScanSettingsInteger[lScanTypeRequested * 12 + i];
                    needsRefresh = true;
                }
                // The range check reads the server value, not the cell. For example, 40000 in row
                // 5 is over 32767 and paints that whole row red.
                if ((Int32)laServer.LaOctScanSettingsInteger[lScanTypeRequested * 12 + i] > MaxGoodValue)
                {
                    if (0 == ItemCount)
                        ItemCount = i + 1;
                    else
                        ItemCount = ItemCount * (i + 1);

                    lThisObjectReference.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }
                else
                    lThisObjectReference.Rows[i].DefaultCellStyle.BackColor = Color.White;

            }

            //Check to see if the text color needs to change
            ItemCount = 0;

            // This second pass judges the cell values just written, and because ItemCount was
            // reset it alone decides the button colour. The (Int32) cast needs each cell to hold a
            // boxed Int32.
            for (i = 0; i < 12; i++)
            {
                if ((Int32)lThisObjectReference.Rows[i].Cells[1].Value > ((i <= 1) ? 65535 : 32767))
                {
                    if (0 == ItemCount)
                        ItemCount = i + 1;
                    else
                        ItemCount = ItemCount * (i + 1);

                    lThisObjectReference.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }
                else
                    lThisObjectReference.Rows[i].DefaultCellStyle.BackColor = Color.White;
            }

            // A red Send button means at least one row is over its limit, and SystemColors.Control
            // restores the normal look once none are.
            if (ItemCount > 0)
            {
                ButtonSendScanParams.BackColor = Color.Red;
            }
            else
            {
                ButtonSendScanParams.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// The boolean grid has no range rules, so its paint handler does nothing.
        /// </summary>
        private void RenderDataGridViewBool(object sender)
        {
        }

        /// <summary>
        /// Mirrors the server's float settings for lScanTypeRequested into column 1 as two-decimal
        /// text. Only the value cell, not the whole row, turns red when it is over the limit, and
        /// the Send button colour follows. The block size and the limits depend on lDocFileType.
        /// </summary>
        private void RenderDataGridViewFloat(object sender)
        {
            int ItemCount = 0;
            int i;
            DataGridView lThisObjectReference = (DataGridView)sender;
            Single MaxGoodValue;
            Boolean needsRefresh = false;

            // Document types 2 and 3 use blocks of 11 values per scan type and
            // one limit of 300000 for every row.
            if ((3 == lDocFileType) || (2 == lDocFileType))
            {
                for (i = 0; i < 11; i++)
                {
                    // Rows 6 and 7 are skipped in this branch, so they are neither refreshed nor
                    // recoloured and keep whatever text and colour they had.
                    if ((6 == i) || (7 == i) || (60 == i) || (62 == i))
                        continue;

                    MaxGoodValue = 300000;

                    // The comparison is on text. The cell holds the value formatted with "f2" in
                    // the current culture, for example 1234.5 becomes "1234.50", so equal text
                    // means no rewrite. The cell Value must not be null or ToString throws.
                    if (lThisObjectReference.Rows[i].Cells[1].Value.ToString() != laServer.LaOctScanSettingsFloat[lScanTypeRequested * 11 + i].ToString("f2"))
                    {
                        lThisObjectReference.Rows[i].Cells[1].Value = laServer.LaOctScanSettingsFloat[lScanTypeRequested * 11 + i].ToString("f2");
                        needsRefresh = true;
                    }

                    // As an index example, scan type 3, row 4 reads element 3 * 11 + 4 = 37. Any
                    // value above 300000 turns that cell red.
                    if (laServer.LaOctScanSettingsFloat[lScanTypeRequested * 11 + i] > MaxGoodValue)
                    {
                        if (0 == ItemCount)
                            ItemCount = i + 1;
                        else
                            ItemCount = ItemCount * (i + 1);

                        lThisObjectReference.Rows[i].Cells[1].Style.BackColor = Color.Red;
                    }
                    else
                        lThisObjectReference.Rows[i].Cells[1].Style.BackColor = Color.White;
                }
            }
            else
            {
                // Other document types use blocks of 12 values and a limit
                // chosen by scan type; the LIFETIME_TEST_* constants serve here as scan-type
                // numbers. A scan type not listed gets a limit of 0, so any positive value is
                // flagged.
                if (12 == lScanTypeRequested)
                    MaxGoodValue = 200000;
                else if (1 == lScanTypeRequested)
                    MaxGoodValue = 1000;
                else if (11 == lScanTypeRequested)
                    MaxGoodValue = 16384;
                else if (LIFETIME_TEST_CHANNEL == lScanTypeRequested)
                    MaxGoodValue = 1048452;
                else if (4 == lScanTypeRequested)
                    MaxGoodValue = 300000;
                else if (5 == lScanTypeRequested)
                    MaxGoodValue = 300000;
                else if (LIFETIME_TEST_MEASUREMENT == lScanTypeRequested)
                    MaxGoodValue = 1048452;
                else if (LIFETIME_TEST_CALIBRATION == lScanTypeRequested)
                    MaxGoodValue = 1048452;
                else
                    MaxGoodValue = 0;

                // For example, scan type 1 sets the limit to 1000, so a stored 1500 shows as
                // "1500.00" in a red cell.
                for (i = 0; i < 12; i++)
                {
                    if (lThisObjectReference.Rows[i].Cells[1].Value.ToString() != laServer.LaOctScanSettingsFloat[lScanTypeRequested * 12 + i].ToString("f2"))
                    {
                        lThisObjectReference.Rows[i].Cells[1].Value = laServer.LaOctScanSettingsFloat[lScanTypeRequested * 12 + i].ToString("f2");
                        needsRefresh = true;
                    }

                    // Only rows below 11 are range-checked in this pass; later
                    // rows are set white here.
                    if ((i < 11) && (laServer.LaOctScanSettingsFloat[lScanTypeRequested * 12 + i] > MaxGoodValue))
                    {
                        if (0 == ItemCount)
                            ItemCount = i + 1;
                        else
                            ItemCount = ItemCount * (i + 1);

                        lThisObjectReference.Rows[i].Cells[1].Style.BackColor = Color.Red;
                    }
                    else
                        lThisObjectReference.Rows[i].Cells[1].Style.BackColor = Color.White;
                }

                //Check to see if the text color needs to change
                ItemCount = 0;

                // This pass re-reads the text of every row, including rows at or beyond
                // 11, and decides the Send button colour.
                for (i = 0; i < 12; i++)
                {
                    // Convert.ToDecimal parses the cell text in the current culture, and text that
                    // is not a number throws FormatException, so edited values must stay numeric.
                    // Row 11, which the first pass left white, is checked here against the same
                    // limit.
                    if ((Single)Convert.ToDecimal(lThisObjectReference.Rows[i].Cells[1].Value.ToString()) > MaxGoodValue)
                    {
                        if (0 == ItemCount)
                            ItemCount = i + 1;
                        else
                            ItemCount = ItemCount * (i + 1);

                        lThisObjectReference.Rows[i].Cells[1].Style.BackColor = Color.Red;
                    }
                    else
                        lThisObjectReference.Rows[i].Cells[1].Style.BackColor = Color.White;
                }
            }

            // In the document type 2/3 branch ItemCount still holds the first pass result, so the
            // button follows the server values there. In the other branch it follows the cell
            // text.
            if (ItemCount > 0)
            {
                ButtonSendScanParams.BackColor = Color.Red;
            }
            else
            {
                ButtonSendScanParams.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Each paint handler re-runs its render method, so the grid contents follow the server
        /// arrays whenever the grid is redrawn.
        /// </summary>
        private void dGScanSettingsInt_Paint(object sender, PaintEventArgs e)
        {
            RenderDataGridViewInt(sender);
        }

        private void dGScanSettingsBool_Paint(object sender, PaintEventArgs e)
        {
            RenderDataGridViewBool(sender);
        }

        private void dGScanSettingsFloat_Paint(object sender, PaintEventArgs e)
        {
            RenderDataGridViewFloat(sender);
        }

        /// <summary>
        /// This handles Request from Device, wired to buttonRequestScanParams.Click. It refuses
        /// while laServer.isOCMMode equals any of the three listed OCT.Windows modes, showing a
        /// message and returning before anything is cleared.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Request script parameters
            if ((OCT.Windows.RCM_MODE_PRE_100 == laServer.isOCMMode) || (OCT.Windows.RCM_MODE_PRE_200 == laServer.isOCMMode) || (OCT.Windows.RCM_MODE_V4 == laServer.isOCMMode))
            {
                MessageBox.Show("Please put the system in RCM mode first!");
                return;
            }

            // DataSource is detached before Rows.Clear because DataGridView throws
            // InvalidOperationException when rows of a data-bound grid are cleared.
            dGScanSettingsInt.DataSource = null;
            dGScanSettingsFloat.DataSource = null;
            dGScanSettingsBool.DataSource = null;
            dGScanSettingsInt.Rows.Clear();
            dGScanSettingsFloat.Rows.Clear();
            dGScanSettingsBool.Rows.Clear();

            // The indicator panels are reset to white or the control colour before the request
            // starts, so no state from an earlier read stays shown.
            panelInterlock.BackColor = Color.White;
            panelBypassInterlock.BackColor = Color.White;
            panelTECLock.BackColor = Color.White;

            panelScanning.BackColor = SystemColors.Control;
            panelFocusOn.BackColor = Color.White;
            panelStatus1AD.BackColor = SystemColors.Control;
            panelStatus1.BackColor = SystemColors.Control;
            panelShutter.BackColor = Color.White;
            panelFocusOff.BackColor = Color.White;
            panelStatus2AD.BackColor = Color.White;
            panelStatus2.BackColor = Color.White;
            panelShutter.BackColor = Color.White;

            panelScanPowerOn.BackColor = SystemColors.Control;
            panelScanPowerOff.BackColor = Color.White;
            panelPolygon.BackColor = Color.White;
            panelPolygonError.BackColor = Color.White;
            laServer.BeginRequestScanParams();
        }

        private void ButtonLoadScanParams_Click(object sender, EventArgs e)
        {
            // Clearing FileName makes the open dialog start with no preselected file; the load
            // itself is done by laServer.
            openServerSettingsFileDialog.FileName = "";
            laServer.ButtonLoadScanParamsClickEvent();
        }

        /// <summary>
        /// button2 is the Save to Disk... button, and saving is left entirely to laServer.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            laServer.button2ClickEvent();
        }

        /// <summary>
        /// This handler passes the click on without looking at the out-of-range colouring shown by
        /// the grids.
        /// </summary>
        private void ButtonSendScanParams_Click(object sender, EventArgs e)
        {
            laServer.ButtonSendScanParams();
        }

        /// <summary>
        /// This empty DataError handler, simply by being attached, stops DataGridView from showing
        /// its default error dialog when a cell value fails to parse or format.
        /// </summary>
        private void dGScanSettings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dGScanSettings2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Attached to the float grid's KeyPress. It acts only for the LIFETIME_TEST_MEASUREMENT
        /// scan type, when Enter is pressed with row 1 current.
        /// </summary>
        private void dGScanSettings_KeyPress(object sender, KeyPressEventArgs e)
        {
            Single lArgValue;

            if (LIFETIME_TEST_MEASUREMENT == lScanTypeRequested)
            {
                if (e.KeyChar == (char)System.Windows.Forms.Keys.Return)
                {
                    if (1 == dGScanSettingsFloat.CurrentRow.Index)
                    {
                        // TryParse keeps non-numeric text from throwing; such text just leaves the
                        // grid unchanged. The cell Value must not be null.
                        if (Single.TryParse(dGScanSettingsFloat.CurrentRow.Cells[1].Value.ToString(), out lArgValue))
                        {

                            // Values from 1 up to but not including 200000 are accepted. Outside
                            // that range nothing is written and the cell keeps its colour.
                            if (!(lArgValue < 1 || lArgValue >= 200000))
                            {
                                dGScanSettingsFloat.CurrentRow.Cells[1].Style.BackColor = Color.White;

                                // loop through the remaining rows and update the numbers
                                for (int i = 2; i < 15; i++)
                                {
                                    // Rows 2 to 14 get the row-1 value scaled by 1 + (i − 1) ×
                                    // 0.1. With 100, row 2 gets 110.000 and row 14 gets 230.000.
                                    // The grid needs at least 15 rows.
                                    dGScanSettingsFloat.Rows[i].Cells[1].Value = (lArgValue * (1.0f + (i - 1) * 0.1f)).ToString("f3");
                                }
                            }
                        }
                    }
                }
            }
            return;


        }


        /// <summary>
        /// This is the same empty DataError suppression, here for the boolean grid.
        /// </summary>
        private void dGScanSettingsBool_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dGScanSettings_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The float and integer grids share the caption refresh on row entry.
        /// </summary>
        private void dGScanSettings_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            updateScanSettingCaption();
        }

        private void dGScanSettingsInt_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            updateScanSettingCaption();
        }

        /// <summary>
        /// Rows at or beyond 12 have no caption, so the label is blanked for
        /// them.
        /// </summary>
        private void dGScanSettingsFloat_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (12 > e.RowIndex)
                updateScanSettingCaption();
            else
                labelFloatScanCaption.Text = "";
        }

        

        /// <summary>
        /// Queues FormUpdateDelegate three times with BeginInvoke. Each call returns at once, and
        /// the delegate later runs on the form's UI thread, one call after another.
        /// </summary>
        private void TimerVoltagesTick(Object myObject, EventArgs myEventArgs)
        {
            BeginInvoke(FormUpdateDelegate, this);

            BeginInvoke(FormUpdateDelegate, this);

            BeginInvoke(FormUpdateDelegate, this);

            // Also triggers one read, as a click on the Read button would, but only on the
            // positioner-test tab with m_IsHighSpeedAD set.
            if ((TAB_MODE_POSITIONER_TEST == tabControl1.SelectedIndex) && m_IsHighSpeedAD)
            {
                buttonReadOnce(this, null);
            }
        }

        /// <summary>
        /// Refreshes only the controls of the tab that is selected, reading live values from
        /// laServer on each call. TAB_MODE_SYSTEM_SETTINGS and tabs with no branch change nothing.
        /// </summary>
        private void FormUpdate(object sender)
        {
            string text;

            TextBox ltextBox;
            Single lWavelength;
            UInt16 lPeakLevel;
            Single lPositionerTemp;
            Single ltemperatureServoA;
            Single ltemperatureServoB;
            Single ltemperatureServoRawA;
            Single ltemperatureServoRawB;
            // New Font objects are built on every call. boldFont is used for the peak-level boxes
            // when a device is present, and regularFont when it is not.
            Font regularFont = new Font("MS Sans Serif", 8.25F, FontStyle.Regular);
            Font boldFont = new Font("MS Sans Serif", 8.25F, FontStyle.Bold);
            TextBox ltextBoxVoltages;

            if (TAB_MODE_SYSTEM_SETTINGS == tabControl1.SelectedIndex)
            {
            }
            else if (TAB_MODE_SOURCE_SETTINGS == tabControl1.SelectedIndex)
            {
                if (null != laServer.IAOctLaserControl)
                {
                    // The button text offers the opposite action: Disable while the balanced
                    // receiver is on, Enable otherwise.
                    buttonBLEnable.Text = ((OCT.BalancedReceiverEnable)laServer.IAOctLaserControl.BalancedReceiver == OCT.BalancedReceiverEnable.On ? "Disable" : "Enable");
                    // Manual mode shows the limit to three decimals with no unit, while auto mode
                    // rounds to whole mA, so 1500.4 shows as "Auto = 1500 mA".
                    labelCurrentSetpoint.Text = ((OCT.TECCurrentLimitMode)laServer.IAOctLaserControl.TECLimiterMode == OCT.TECCurrentLimitMode.Manual ? "Manual = " + laServer.IAOctLaserControl.TECLimit.ToString("f3"): "Auto = " + laServer.IAOctLaserControl.TECLimit.ToString("f0") + " mA");
                    labelForwardCurrentSetpoint.Text = laServer.IAOctLaserControl.LDCurrent.ToString("f0") + " mA";
                    labelLDCurrent.Text = String.Format("{0:0.0}", laServer.IAOctLaserControl.MonitorLDCurrentMeasured);
                    buttonLimiterToggle.Text = "Limit @ 3092mA";
                    

                    labelTECError.Text = String.Format("{0:0.000}", laServer.IAOctLaserControl.TECLockError);
                }
            }
            else if (TAB_MODE_LOGGING == tabControl1.SelectedIndex)
            {
                ulong llogFileSize;
                // FileInfo.Length throws FileNotFoundException when the file does not exist, so
                // this tab needs LaLogFileFullFileName to name an existing file.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(laServer.LaLogFileFullFileName);
                llogFileSize = (ulong)fileInfo.Length;
                text = String.Format("{0} Bytes", llogFileSize);
                labelLoggingFileSize.Text = text;
            }
            else if (TAB_MODE_POSITIONER_TEST == tabControl1.SelectedIndex)
            {
                checkBoxReferenceShutter.Checked = laServer.ShutterState;

                // On the low-speed path values are read straight from IAOctDevice. With
                // m_IsHighSpeedAD set, the only change is that the Read button turns orange.
                if (!m_IsHighSpeedAD)
                {
                    Int32 lValue;
                    buttonVoltagesRead.BackColor = Color.White;
                    buttonVoltagesContinuous.BackColor = Color.White;

                    lValue = laServer.IAOctDevice.AdSampleSignedPositiveMicrovoltsIndexed((short)OCT.LowSpeedAD.CorePosition); //Core Position (raw)
                    

                    // Controls[0] of the subitem is cast to TextBox, so that control must be a
                    // TextBox.
                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[2].SubItems[1].Controls[0];

                    // The loop writes the text until it reads back as lValue. Convert.ToInt32
                    // throws on empty or non-numeric text, so the box must already hold an
                    // integer.
                    while (Convert.ToInt32(ltextBox.Text) != lValue)
                    {
                        ltextBox.Text = lValue.ToString();
                    }

                    lWavelength = 1298.0f;

                    // The target is 25000 plus 375 per step stored in the item's Tag, so Tag 4
                    // gives 26500. Tag must be a boxed Int32.
                    lValue = 25000 + (Int32)(ListViewLowSpeedAD.Items[2].Tag) * 375;
                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[2].SubItems[2].Controls[0];

                    while (Convert.ToInt32(ltextBox.Text) != lValue)
                    {
                        ltextBox.Text = lValue.ToString();
                    }


                    lValue = laServer.IAOctDevice.LensPositionPresenceStatus;
                    // D6 pads to six digits, so 42 shows as 000042.
                    Status27.Text = String.Format("{0:D6}", lValue);

                    lValue = laServer.IAOctDevice.MissingPulseDetectorStatus;
                    Status37.Text = String.Format("{0:D6}", lValue);

                    lValue = laServer.IAOctDevice.DemodulatorStatus;
                    Status45a.Text = String.Format("{0:D6}", lValue);


                    ltextBoxVoltages = (TextBox)ListViewLowSpeedAD.Items[3].SubItems[1].Controls[0];
                    ltextBoxVoltages.Text = laServer.IAOctDevice.RMSVoltageStatus.ToString();


                    Status59.Text = String.Format("{0:D6}", laServer.IAOctDevice.LaserLockStatus);

                    // These labels are written again from laOctStatus, so for Status27, Status37,
                    // Status45a and Status59 the laOctStatus values are what stays on screen.
                    Status27.Text = String.Format("{0:D6}", laServer.laOctStatus.Status27Left);
                    Status37.Text = String.Format("{0:D6}", laServer.laOctStatus.Status37Bandwidth);
                    Status45a.Text = String.Format("{0:D6}", laServer.laOctStatus.Status45aDemodulatorRange);
                   
                    Status51.Text = String.Format("{0:D6}", laServer.laOctStatus.Status51EngineRepRate);
                    Status59.Text = String.Format("{0:D6}", laServer.laOctStatus.Status59LaserLock);
                }
                else
                {
                    buttonVoltagesRead.BackColor = Color.Orange;
                }

                // Wavelengths are shown only when a device exists and HasLaserWavelengthMounted is
                // 1; otherwise both boxes are blanked.
                if ((null != laServer.IAOctDevice) && (1 == laServer.HasLaserWavelengthMounted))
                {
                    lWavelength = laServer.IAOctLaserControl.MonitorWavelengthMeasured[0];

                    // Readings below 1200.0 keep the paired labels black, and 1200.0 and above
                    // turn them blue.
                    if (lWavelength < 1200.0)
                    {
                        label51.ForeColor = Color.Black;
                        label52.ForeColor = Color.Black;
                    }
                    else
                    {
                        label51.ForeColor = Color.Blue;
                        label52.ForeColor = Color.Blue;
                    }

                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[8].SubItems[1].Controls[0];
                    ltextBox.Text = String.Format("{0:f3}", lWavelength);

                    lWavelength = laServer.IAOctLaserControl.MonitorWavelengthMeasured[1];

                    if (lWavelength < 1200.0)
                    {
                        label53.ForeColor = Color.Black;
                        label54.ForeColor = Color.Black;
                    }
                    else
                    {
                        label53.ForeColor = Color.Blue;
                        label54.ForeColor = Color.Blue;
                    }
                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[8].SubItems[2].Controls[0];
                    ltextBox.Text = String.Format("{0:f3}", lWavelength);
                }
                else
                {
                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[8].SubItems[1].Controls[0];
                    ltextBox.Text = "";

                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[8].SubItems[2].Controls[0];
                    ltextBox.Text = "";
                }

                if ((null != laServer.IAOctDevice))
                {
                    // The switch maps the channel's raw peak-level code to display text and an
                    // expected level. Codes 64 and 0, and any code not listed, give "N/A" with the
                    // default of 3000.
                    switch (laServer.rawPeakLevelMultiChan[0])
                    {
                        case 64: text = "N/A"; lPeakLevel = 3000; break;   // NONE
                        case 170: text = "92 uA"; lPeakLevel = 5000; break;
                        case 128: text = "50 uA"; lPeakLevel = 5500; break;
                        case 1: text = "15 uA"; lPeakLevel = 6000; break;
                        case 0: text = "N/A"; lPeakLevel = 3000; break;   // NONE
                        default: text = "N/A"; lPeakLevel = 3000; break;
                    }
                    
                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[9].SubItems[1].Controls[0];
                    ltextBox.Font = boldFont;
                    ltextBox.Text = text;

                    // The text turns red when ADPositivePeak[13] is above 4000, or when the
                    // expected level is not the 3000 default and differs from the raw code cast to
                    // UInt16.
                    if ((laServer.ADPositivePeak[13] > 4000) || ((UInt16)laServer.rawPeakLevelMultiChan[0] != lPeakLevel && lPeakLevel != 3000))
                    {
                        ltextBox.ForeColor = Color.Red;
                    }
                    else
                        ltextBox.ForeColor = Color.Black;

                    // Channel 1 repeats the same mapping using rawPeakLevelMultiChan[1] and
                    // ADPositivePeak[14].
                    switch (laServer.rawPeakLevelMultiChan[1])
                    {
                        case 64: text = "N/A"; lPeakLevel = 3000; break;   // NONE
                        case 170: text = "92 uA"; lPeakLevel = 5000; break;
                        case 128: text = "50 uA"; lPeakLevel = 5500; break;
                        case 1: text = "15 uA"; lPeakLevel = 6000; break;
                        case 0: text = "N/A"; lPeakLevel = 3000; break;   // NONE
                        default: text = "N/A"; lPeakLevel = 3000; break;
                    }

                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[9].SubItems[2].Controls[0];
                    ltextBox.Font = boldFont;
                    ltextBox.Text = text;

                    if ((laServer.ADPositivePeak[14] > 4000) || ((UInt16)laServer.rawPeakLevelMultiChan[1] != lPeakLevel && lPeakLevel != 3000))
                    {
                        ltextBox.ForeColor = Color.Red;
                    }
                    else
                        ltextBox.ForeColor = Color.Black;

                }
                else
                {
                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[9].SubItems[1].Controls[0];
                    ltextBox.Font = regularFont;
                    ltextBox.Text = "";

                    ltextBox = (TextBox)ListViewLowSpeedAD.Items[9].SubItems[2].Controls[0];
                    ltextBox.Font = regularFont;
                    ltextBox.Text = "";
                }

                ltextBox = (TextBox)ListViewLowSpeedAD.Items[1].SubItems[1].Controls[0];    // OSA Current
                // The two positioner-initialization bits are cleared from the status register, so
                // a change in those bits alone does not rebuild the status text.
                Int16 readRaw = (Int16)(laServer.IAOctDevice.StatusBitsRegister & ~(OCT.StatusBits.PositionerInitialized | OCT.StatusBits.PositionerInitializing));
                // The text is rebuilt only when the masked register changed since the last call,
                // or when an earlier read failed and left lReadRawJustSent set. lReadRaw keeps the
                // value between calls.
                if ((readRaw != lReadRaw) || lReadRawJustSent)
                {

                    lReadRawJustSent = false;
                    lReadRaw = readRaw;
                    Int16 readVal;
                    string lString;
                    UInt16 readRawInt = 0;
                  
                    // Makes one attempt; if ButtonGetRawIO fails, lReadRawJustSent is set again so
                    // the next update retries.
                    while (true)
                    {
                        if (0 == laServer.ButtonGetRawIO(out readVal))
                        {
                            // The box shows lReadRaw, the masked status register, as four hex
                            // digits, so 3137 shows as 0x0C41.
                            textIOPortVal.Text = String.Format("0x{0:X4}", lReadRaw);
                            readRawInt = (UInt16)readVal;
                            break;
                        }

                        lReadRawJustSent = true;
                        break;
                    }

                    // Each Status(n) string is cut at ": " and "; " into two entries. For "A: x;
                    // 1B: y; 2" the first line is "A: " plus Yes/No plus " 1", and parsing goes on
                    // with "B: y; 2". Strings without these separators are cut in the wrong
                    // places.
                    string str = laServer.Status(1);
                    int pos = str.IndexOf(": ");
                    lString = str.Substring(0, pos + 2);
                    // Yes or No comes from one bit of readRawInt. If the read failed, readRawInt
                    // stays 0 and every entry reads No.
                    lString += ((readRawInt & 0x0001) == 0x0001) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0002) == 0x0002) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x4000) == 0x4000) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = laServer.Status(2);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0080) == 0x0080) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x4000) == 0x4000) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = laServer.Status(3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0080) == 0x0080) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x4000) == 0x4000) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = laServer.Status(4);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0800) == 0x0800) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    // Mask 0x0F00 gives Yes only when all four bits from 0x0100 to 0x0800 are set.
                    lString += ((readRawInt & 0x0F00) == 0x0F00) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = laServer.Status(5);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0200) == 0x0200) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0400) == 0x0400) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = laServer.Status(6);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0800) == 0x0800) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x2000) == 0x2000) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = laServer.Status(8);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0100) == 0x0100) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0100) == 0x0100) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = laServer.Status(9);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0100) == 0x0100) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0100) == 0x0100) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = laServer.Status(9);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0100) == 0x0100) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    str = str.Substring(pos + 3);
                    pos = str.IndexOf(": ");
                    lString += str.Substring(0, pos + 2);
                    lString += ((readRawInt & 0x0100) == 0x0100) ? "Yes     " : "No        ";
                    pos = str.IndexOf("; ");
                    lString += str.Substring(pos + 1, 2);
                    lString += "\r\n";
                    // The label is updated only after a successful read, so a failed read leaves
                    // the earlier text in place.
                    if (!lReadRawJustSent)
                        LabelIOPortVal.Text = lString;

                }

                // updateAD is called only while the server reports itself alive; the tab test is
                // already true inside this branch.
                if ((TAB_MODE_POSITIONER_TEST == tabControl1.SelectedIndex) && laServer.ServerAlive)
                    laServer.updateAD(0);


                // Raw voltage 1 is scaled by 0.838E-3, so 1000 gives 0.838, shown to three
                // decimals in the compensated column.
                lWavelength = (Single)laServer.Voltages[1] * 0.838E-3f;

                ltemperatureServoA = calcServoTemp(0);
                ltemperatureServoB = calcServoTemp(1);

                ltemperatureServoRawA = (float)calcServoRaw(0);
                ltemperatureServoRawB = (float)calcServoRaw(1);

                lPositionerTemp = (float)calcPosTemp();

                //Raw voltages
                ListViewLowSpeedAD.Items[12].SubItems[1].Controls[0].Text = ltemperatureServoRawA.ToString("f2");
                ListViewLowSpeedAD.Items[12].SubItems[2].Controls[0].Text = ltemperatureServoRawB.ToString("f2");

                // Subitems 1 and 2 hold raw readings and subitems 3 and 4 the compensated ones;
                // several rows show the same Voltages entry in both.
                ListViewLowSpeedAD.Items[0].SubItems[1].Controls[0].Text = laServer.Voltages[13].ToString();
                ListViewLowSpeedAD.Items[0].SubItems[2].Controls[0].Text = laServer.Voltages[14].ToString();
                ListViewLowSpeedAD.Items[4].SubItems[1].Controls[0].Text = laServer.Voltages[10].ToString(); // TemperatureA
                ListViewLowSpeedAD.Items[4].SubItems[2].Controls[0].Text = laServer.Voltages[11].ToString(); // TemperatureB
                ListViewLowSpeedAD.Items[7].SubItems[2].Controls[0].Text = laServer.Voltages[1].ToString();
                ListViewLowSpeedAD.Items[6].SubItems[1].Controls[0].Text = laServer.Voltages[3].ToString();
                ListViewLowSpeedAD.Items[6].SubItems[2].Controls[0].Text = laServer.Voltages[8].ToString();
                ListViewLowSpeedAD.Items[5].SubItems[2].Controls[0].Text = laServer.Voltages[0].ToString();
                ListViewLowSpeedAD.Items[2].SubItems[2].Controls[0].Text = laServer.Voltages[5].ToString();
                ListViewLowSpeedAD.Items[3].SubItems[3].Controls[0].Text = laServer.Voltages[6].ToString();

                //Comped values
                ListViewLowSpeedAD.Items[12].SubItems[3].Controls[0].Text = ltemperatureServoA.ToString("f2");
                ListViewLowSpeedAD.Items[12].SubItems[4].Controls[0].Text = ltemperatureServoB.ToString("f2");
                ListViewLowSpeedAD.Items[11].SubItems[3].Controls[0].Text = laServer.Voltages[13].ToString();
                ListViewLowSpeedAD.Items[11].SubItems[4].Controls[0].Text = laServer.Voltages[14].ToString();
                ListViewLowSpeedAD.Items[13].SubItems[3].Controls[0].Text = lPositionerTemp.ToString("f2");
                ListViewLowSpeedAD.Items[12].SubItems[3].Controls[0].Text = ltemperatureServoA.ToString("f2");
                ListViewLowSpeedAD.Items[12].SubItems[4].Controls[0].Text = ltemperatureServoB.ToString("f2");
                ListViewLowSpeedAD.Items[4].SubItems[3].Controls[0].Text = laServer.Voltages[10].ToString(); // TemperatureA
                ListViewLowSpeedAD.Items[4].SubItems[4].Controls[0].Text = laServer.Voltages[11].ToString(); // TemperatureB
                ListViewLowSpeedAD.Items[8].SubItems[4].Controls[0].Text = laServer.Voltages[12].ToString();
                ListViewLowSpeedAD.Items[7].SubItems[4].Controls[0].Text = lWavelength.ToString("f3");
                ListViewLowSpeedAD.Items[6].SubItems[3].Controls[0].Text = laServer.Voltages[3].ToString();
                ListViewLowSpeedAD.Items[6].SubItems[4].Controls[0].Text = laServer.Voltages[8].ToString();
                ListViewLowSpeedAD.Items[5].SubItems[3].Controls[0].Text = laServer.Voltages[0].ToString();
                ListViewLowSpeedAD.Items[2].SubItems[4].Controls[0].Text = laServer.Voltages[5].ToString();
                ListViewLowSpeedAD.Items[3].SubItems[4].Controls[0].Text = laServer.Voltages[6].ToString();
            }
            else if (TAB_MODE_DEBUG == tabControl1.SelectedIndex)
            {
                labelNoIRAGScans.Text = "scans: " + laServer.noIRAGConfigScans;
                textBoxTotalErrorCount.Text = String.Format("{0}", laServer.lTotalErrorsReceived);

                laServer.Get10MSecValues(textBoxRunningOffset);

                if (null != laServer.LaOctLaserControl)
                {
                    textBoxLDCurrentActMon.Text = laServer.IAOctLaserControl.MonitorLDCurrentMeasured.ToString("f3");
                    // Bit 1 is tested in each of four 2-bit fields of the OSA1 status, that is
                    // bits 1, 3, 5 and 7. For example, 0x0008 shifted right by 2 gives 0x02 and
                    // turns the panel red.
                    UInt16 laOSAStatus = laServer.IAOctLaserControl.GetStatus((int)OCT.ModuleIndex.OSA1);
                    if(((laOSAStatus & 0x0002) == 0x0002) || (((laOSAStatus >> 2) & 0x0002) == 0x0002) || (((laOSAStatus >> 4) & 0x0002) == 0x0002) || (((laOSAStatus >> 6) & 0x0002) == 0x0002))
                    { 
                        LabelOSAStatus.Text = "OSAON: Red";
                        panelOSAStatus.BackColor = Color.Red;
                    }
                    else
                    {
                        LabelOSAStatus.Text = "OSAOFF: Grey";
                        panelOSAStatus.BackColor = SystemColors.Control;
                    }

                    textBoxOSTemp.Text = laServer.IAOctOSTM1.OSTTemperature.ToString("f2");
                    textBoxOSTNorm.Text = laServer.IAOctOSTM1.OSTNorm.ToString("f2");
                }

                UInt16 readVal;
                laServer.ButtonGetRawIO(out readVal);
                string lString;
                // readVal is shown in hex, so 255 appears as 0xFF, followed by the strings of
                // Status 1 to 10, each on its own line.
                lString = "Status of VDL:  0x" + readVal.ToString("X") + "\r\n";
                lString += laServer.Status(1); lString += "\r\n";
                lString += laServer.Status(2); lString += "\r\n";
                lString += laServer.Status(3); lString += "\r\n";
                lString += laServer.Status(4); lString += "\r\n";
                lString += laServer.Status(5); lString += "\r\n";
                lString += laServer.Status(6); lString += "\r\n";
                lString += laServer.Status(7); lString += "\r\n";
                lString += laServer.Status(8); lString += "\r\n";
                lString += laServer.Status(9); lString += "\r\n";
                lString += laServer.Status(10); lString += "\r\n";
                LabelStatusOfVDL.Text = lString;
            }
        }

        /// <summary>
        /// Returns null when the list view has fewer than 11 items, no settings object is loaded,
        /// or ActLaMgrCore is null. Otherwise it refreshes ADJustReadSettings from the device and
        /// evaluates its temperature polynomial.
        /// </summary>
        private double? calcADTemp()
        {
            const double R17 = 9.555E3;
            const double R20 = 267E3;
            const double R27 = 10E3;
            if (ListViewLowSpeedAD.Items.Count < 11)
                return null;
            if (null == ADJustReadSettings)
                return null;
            if (laServer.ActLaMgrCore == null)
                return null;
            ((OCT.ActiveAlignManager)laServer.ActLaMgrCore).Read(ADJustReadSettings);
            double Thermistor = 0;
            // Raw thermistor counts are offset by 4096 and cast to ushort, so a reading below 4096
            // wraps: 4000 becomes 65440.
            ushort TempA = (ushort)(ADJustReadSettings.GetMainVariable().HomeCurrentCore2 - 4096);
            ushort TempB = (ushort)(((OCT.ADjustRepairedSettings)ADJustReadSettings.GetMainVariable().LBCUS3).AverageThermistorB - 4096); // Core
            Thermistor = (TempA - TempB) * 1.55;
            Thermistor = R27 + 3000 * R17 * R20 / (3000 * R17 + R17 * R20 + R20 * R27) -
                3000 * R17 / (3000 * R17 * R20 / (R17 * R20 + R17 * R27 + R20 * R27) + Thermistor) -
                R17 * R27 / (R17 * R20 / (R17 * R20 + R17 * R27 + R20 * R27) + Thermistor);
            // The device's coefficients are also copied into laServer.ADJustTemperaturePolynomial,
            // so other code reading that array sees the latest values.
            laServer.ADJustTemperaturePolynomial[0]= ADJustReadSettings.GetMainVariable().TempAdjustSettings[0];
            laServer.ADJustTemperaturePolynomial[1] = ADJustReadSettings.GetMainVariable().TempAdjustSettings[1];
            laServer.ADJustTemperaturePolynomial[2] = ADJustReadSettings.GetMainVariable().TempAdjustSettings[2];

            // This is a quadratic in d = TempA − TempB written in Horner form, (c2·d + c1)·d + c0.
            // With d = 100 and coefficients 1, 0.5 and 0.001, the result is (0.1 + 0.5)·100 + 1 =
            // 61.
            Thermistor = (laServer.ADJustTemperaturePolynomial[2] * (TempA - TempB) +
                        laServer.ADJustTemperaturePolynomial[1]) * (TempA - TempB) + laServer.ADJustTemperaturePolynomial[0];
            return Thermistor;
        }
      
        /// <summary>
        /// This timer handler marshals the one-time configuration onto the UI thread with
        /// BeginInvoke and returns without waiting.
        /// </summary>
        private void FormUpdateOneTime(Object myObject, EventArgs myEventArgs)
        {
            BeginInvoke(new MethodInvoker(delegate() { FormUpdateOneTimeConfigure(); }));
        }

        private void FormUpdateOneTimeConfigure()
        {
            int j;
            int numberOfProductOptions;

            PopulateDynamicData();
             


            // Because it is queued with BeginInvoke, the switch to laServer.TabMode happens after
            // this method has finished its list view changes.
            BeginInvoke(new System.Action(() => this.tabControl1.SelectedIndex = laServer.TabMode));

            // The radio buttons follow the product id exactly, so any other id leaves both
            // unchecked.
            radioButton2.Checked = laServer.m_productId == "OCS1300SR5";
            radioButton1.Checked = laServer.m_productId == "OCS1300SS1";

            numberOfProductOptions = 1;
                
            ListViewItem itm;

            // Only product "OCS1310SR5" gets three options here; every other id keeps one.
            if (laServer.m_productId == "OCS1310SR5")
                numberOfProductOptions = 3;

            // Removing index numberOfProductOptions − 1 over and over trims the list to that
            // count. With 1, Items[0] is removed until a single item is left.
            while (ListViewLowSpeedAD.Items.Count > numberOfProductOptions)
            {
                ListViewLowSpeedAD.Items[numberOfProductOptions - 1].Remove();
            }

            // Option rows start at j = 1, so with three options two rows are added, their subitems
            // showing 1550 and 1600 (1500 + j × 50).
            for (j = 1; j < numberOfProductOptions; j++)
            {
                itm = new ListViewItem();
                itm.Text = laServer.m_productOptionString[j];
                itm.Tag = (int)0;

                uiControlsHideOnDelegateCall(true);
                ListViewLowSpeedAD.Items.Add(itm);
                itm.SubItems.Add((1500 + j * 50).ToString(), ListViewLowSpeedAD.ForeColor, ListViewLowSpeedAD.BackColor, new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold));
                itm.SubItems.Add((1500 + j * 50).ToString(), ListViewLowSpeedAD.ForeColor, ListViewLowSpeedAD.BackColor, new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold));
                uiControlsHideOnDelegateCall(false);
            }
            // Sort runs before the second trim, so the indices used below refer to the sorted
            // order.
            ListViewLowSpeedAD.Sort();

            numberOfProductOptions = 1;

            // The second pass keeps LIFETIME_TEST_CHANNEL + numberOfProductOptions items, with
            // four options for "OCS1310SR5" and one otherwise. Here rows start at j = 0 and have
            // empty subitems.
            if (laServer.m_productId == "OCS1310SR5")
                numberOfProductOptions = 4;

            while (ListViewLowSpeedAD.Items.Count > LIFETIME_TEST_CHANNEL + numberOfProductOptions)
            {
                ListViewLowSpeedAD.Items[LIFETIME_TEST_CHANNEL + numberOfProductOptions - 1].Remove();
            }

            for (j = 0; j < numberOfProductOptions; j++)
            { 
                itm = new ListViewItem();
                itm.Text = laServer.m_productOptionString[j];
                itm.Tag = (int)0;

                uiControlsHideOnDelegateCall(true);
                ListViewLowSpeedAD.Items.Add(itm);
                itm.SubItems.Add("", ListViewLowSpeedAD.ForeColor, ListViewLowSpeedAD.BackColor, new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold));
                itm.SubItems.Add("", ListViewLowSpeedAD.ForeColor, ListViewLowSpeedAD.BackColor, new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold));
                uiControlsHideOnDelegateCall(false);
            }

            PopulateADToListView();
        }
    }
}
