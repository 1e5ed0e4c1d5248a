using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;

namespace OCTHost
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: buttonRequestScanParams calls button1_Click, and SetSerialNumberEngine
		/// calls button3_Click_1.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Raw Val");
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Scaled Val");
			// 
			// dGScanSettingsFloat
			// 
			this.dGScanSettingsFloat.AllowUserToAddRows = false;
			this.dGScanSettingsFloat.AllowUserToDeleteRows = false;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dGScanSettingsFloat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.dGScanSettingsFloat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dGScanSettingsFloat.DefaultCellStyle = dataGridViewCellStyle7;
			this.dGScanSettingsFloat.Location = new System.Drawing.Point(152, 12);
			this.dGScanSettingsFloat.Name = "dGScanSettingsFloat";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dGScanSettingsFloat.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.dGScanSettingsFloat.Size = new System.Drawing.Size(430, 404);
			this.dGScanSettingsFloat.TabIndex = 1;
			this.dGScanSettingsFloat.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dGScanSettings_DataError);
			this.dGScanSettingsFloat.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGScanSettingsFloat_RowEnter);
			this.dGScanSettingsFloat.Paint += new System.Windows.Forms.PaintEventHandler(this.dGScanSettingsFloat_Paint);
			this.dGScanSettingsFloat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dGScanSettings_KeyPress);
			// 
			// dGScanSettingsBool
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dGScanSettingsBool.DefaultCellStyle = dataGridViewCellStyle9;
			this.dGScanSettingsBool.Location = new System.Drawing.Point(588, 12);
			this.dGScanSettingsBool.Name = "dGScanSettingsBool";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dGScanSettingsBool.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
			this.dGScanSettingsBool.Size = new System.Drawing.Size(430, 615);
			this.dGScanSettingsBool.TabIndex = 6;
			this.dGScanSettingsBool.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dGScanSettingsBool_DataError);
			this.dGScanSettingsBool.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGScanSettingsBool_RowEnter);
			this.dGScanSettingsBool.Paint += new System.Windows.Forms.PaintEventHandler(this.dGScanSettingsBool_Paint);
			// 
			// dGScanSettingsInt
			// 
			this.dGScanSettingsInt.AllowUserToAddRows = false;
			this.dGScanSettingsInt.AllowUserToDeleteRows = false;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dGScanSettingsInt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.dGScanSettingsInt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dGScanSettingsInt.DefaultCellStyle = dataGridViewCellStyle12;
			this.dGScanSettingsInt.Location = new System.Drawing.Point(152, 422);
			this.dGScanSettingsInt.Name = "dGScanSettingsInt";
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dGScanSettingsInt.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.dGScanSettingsInt.Size = new System.Drawing.Size(430, 205);
			this.dGScanSettingsInt.TabIndex = 5;
			this.dGScanSettingsInt.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGScanSettings2_CellContentClick);
			this.dGScanSettingsInt.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dGScanSettingsInt_DataError);
			this.dGScanSettingsInt.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGScanSettingsInt_RowEnter);
			this.dGScanSettingsInt.Paint += new System.Windows.Forms.PaintEventHandler(this.dGScanSettingsInt_Paint);
			// 
			// ButtonLoadScanParams
			// 
			this.ButtonLoadScanParams.Location = new System.Drawing.Point(19, 151);
			this.ButtonLoadScanParams.Name = "ButtonLoadScanParams";
			this.ButtonLoadScanParams.Size = new System.Drawing.Size(112, 45);
			this.ButtonLoadScanParams.TabIndex = 0;
			this.ButtonLoadScanParams.Text = "Load From Disk...";
			this.ButtonLoadScanParams.UseVisualStyleBackColor = true;
			this.ButtonLoadScanParams.Click += new System.EventHandler(this.ButtonLoadScanParams_Click);
			// 
			// ButtonSendScanParams
			// 
			this.ButtonSendScanParams.Location = new System.Drawing.Point(19, 22);
			this.ButtonSendScanParams.Name = "ButtonSendScanParams";
			this.ButtonSendScanParams.Size = new System.Drawing.Size(112, 45);
			this.ButtonSendScanParams.TabIndex = 2;
			this.ButtonSendScanParams.Text = "Send to Device";
			this.ButtonSendScanParams.UseVisualStyleBackColor = true;
			this.ButtonSendScanParams.Click += new System.EventHandler(this.ButtonSendScanParams_Click);
			// 
			// buttonRequestScanParams
			// 
			this.buttonRequestScanParams.Location = new System.Drawing.Point(19, 73);
			this.buttonRequestScanParams.Name = "buttonRequestScanParams";
			this.buttonRequestScanParams.Size = new System.Drawing.Size(112, 45);
			this.buttonRequestScanParams.TabIndex = 3;
			this.buttonRequestScanParams.Text = "Request from Device";
			this.buttonRequestScanParams.UseVisualStyleBackColor = true;
			this.buttonRequestScanParams.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(19, 202);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(112, 45);
			this.button2.TabIndex = 4;
			this.button2.Text = "Save to Disk...";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// TabSystemSettings
			// 
			this.TabSystemSettings.Controls.Add(this.buttonRefreshSystemSettings);
			this.TabSystemSettings.Controls.Add(this.groupBoxPartNumber);
			this.TabSystemSettings.Controls.Add(this.groupBoxSystemOnTimer);
			this.TabSystemSettings.Controls.Add(this.groupBoxLaserOnTimer);
			this.TabSystemSettings.Controls.Add(this.groupBoxEraseSettings);
			this.TabSystemSettings.Controls.Add(this.label7);
			this.TabSystemSettings.Controls.Add(this.comboBoxSystemSettingsSystemSelect);
			this.TabSystemSettings.Controls.Add(this.groupBoxSerialNum);
			this.TabSystemSettings.Location = new System.Drawing.Point(4, 40);
			this.TabSystemSettings.Name = "TabSystemSettings";
			this.TabSystemSettings.Size = new System.Drawing.Size(1116, 659);
			this.TabSystemSettings.TabIndex = 3;
			this.TabSystemSettings.Text = "System Settings";
			this.TabSystemSettings.UseVisualStyleBackColor = true;
			// 
			// buttonRefreshSystemSettings
			// 
			this.buttonRefreshSystemSettings.Location = new System.Drawing.Point(340, 25);
			this.buttonRefreshSystemSettings.Name = "buttonRefreshSystemSettings";
			this.buttonRefreshSystemSettings.Size = new System.Drawing.Size(119, 36);
			this.buttonRefreshSystemSettings.TabIndex = 23;
			this.buttonRefreshSystemSettings.Text = "Refresh Data";
			this.buttonRefreshSystemSettings.UseVisualStyleBackColor = true;
			this.buttonRefreshSystemSettings.Click += new System.EventHandler(this.buttonRefreshSystemSettings_Click);
			// 
			// groupBoxPartNumber
			// 
			this.groupBoxPartNumber.Controls.Add(this.label39);
			this.groupBoxPartNumber.Controls.Add(this.labelPartNumber);
			this.groupBoxPartNumber.Controls.Add(this.label46);
			this.groupBoxPartNumber.Controls.Add(this.textBoxPartNumber);
			this.groupBoxPartNumber.Controls.Add(this.buttonSetPartNumber);
			this.groupBoxPartNumber.Location = new System.Drawing.Point(565, 224);
			this.groupBoxPartNumber.Name = "groupBoxPartNumber";
			this.groupBoxPartNumber.Size = new System.Drawing.Size(435, 160);
			this.groupBoxPartNumber.TabIndex = 22;
			this.groupBoxPartNumber.TabStop = false;
			this.groupBoxPartNumber.Text = "Part Number";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(18, 128);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(224, 13);
			this.label39.TabIndex = 10;
			this.label39.Text = "Part number is a string of up to 200 characters";
			// 
			// labelPartNumber
			// 
			this.labelPartNumber.AutoSize = true;
			this.labelPartNumber.Location = new System.Drawing.Point(137, 104);
			this.labelPartNumber.Name = "labelPartNumber";
			this.labelPartNumber.Size = new System.Drawing.Size(22, 13);
			this.labelPartNumber.TabIndex = 9;
			this.labelPartNumber.Text = "PN";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(18, 104);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(106, 13);
			this.label46.TabIndex = 8;
			this.label46.Text = "Current Part Number:";
			// 
			// textBoxPartNumber
			// 
			this.textBoxPartNumber.Location = new System.Drawing.Point(21, 21);
			this.textBoxPartNumber.Name = "textBoxPartNumber";
			this.textBoxPartNumber.Size = new System.Drawing.Size(192, 20);
			this.textBoxPartNumber.TabIndex = 7;
			// 
			// buttonSetPartNumber
			// 
			this.buttonSetPartNumber.Location = new System.Drawing.Point(21, 47);
			this.buttonSetPartNumber.Name = "buttonSetPartNumber";
			this.buttonSetPartNumber.Size = new System.Drawing.Size(119, 36);
			this.buttonSetPartNumber.TabIndex = 6;
			this.buttonSetPartNumber.Text = "Set Part Number";
			this.buttonSetPartNumber.UseVisualStyleBackColor = true;
			this.buttonSetPartNumber.Click += new System.EventHandler(this.buttonSetPartNumber_Click);
			// 
			// groupBoxSystemOnTimer
			// 
			this.groupBoxSystemOnTimer.Controls.Add(this.label19);
			this.groupBoxSystemOnTimer.Controls.Add(this.textBoxSystemOnTime);
			this.groupBoxSystemOnTimer.Controls.Add(this.buttonSetSystemOnTime);
			this.groupBoxSystemOnTimer.Controls.Add(this.labelSystemOnTime2);
			this.groupBoxSystemOnTimer.Controls.Add(this.label78);
			this.groupBoxSystemOnTimer.Controls.Add(this.buttonResetSystemOnTimer);
			this.groupBoxSystemOnTimer.Location = new System.Drawing.Point(24, 211);
			this.groupBoxSystemOnTimer.Name = "groupBoxSystemOnTimer";
			this.groupBoxSystemOnTimer.Size = new System.Drawing.Size(525, 117);
			this.groupBoxSystemOnTimer.TabIndex = 21;
			this.groupBoxSystemOnTimer.TabStop = false;
			this.groupBoxSystemOnTimer.Text = "System On Timer";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(455, 74);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(49, 13);
			this.label19.TabIndex = 64;
			this.label19.Text = "Seconds";
			// 
			// textBoxSystemOnTime
			// 
			this.textBoxSystemOnTime.Location = new System.Drawing.Point(336, 71);
			this.textBoxSystemOnTime.Name = "textBoxSystemOnTime";
			this.textBoxSystemOnTime.Size = new System.Drawing.Size(113, 20);
			this.textBoxSystemOnTime.TabIndex = 63;
			// 
			// buttonSetSystemOnTime
			// 
			this.buttonSetSystemOnTime.Location = new System.Drawing.Point(180, 62);
			this.buttonSetSystemOnTime.Name = "buttonSetSystemOnTime";
			this.buttonSetSystemOnTime.Size = new System.Drawing.Size(136, 36);
			this.buttonSetSystemOnTime.TabIndex = 62;
			this.buttonSetSystemOnTime.Text = "Set System On Time to:";
			this.buttonSetSystemOnTime.UseVisualStyleBackColor = true;
			this.buttonSetSystemOnTime.Click += new System.EventHandler(this.buttonSetSystemOnTime_Click);
			// 
			// labelSystemOnTime2
			// 
			this.labelSystemOnTime2.AutoSize = true;
			this.labelSystemOnTime2.Location = new System.Drawing.Point(137, 35);
			this.labelSystemOnTime2.Name = "labelSystemOnTime2";
			this.labelSystemOnTime2.Size = new System.Drawing.Size(106, 13);
			this.labelSystemOnTime2.TabIndex = 61;
			this.labelSystemOnTime2.Text = "labelSystemOnTime2";
			// 
			// label78
			// 
			this.label78.AutoSize = true;
			this.label78.Location = new System.Drawing.Point(18, 35);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(87, 13);
			this.label78.TabIndex = 60;
			this.label78.Text = "System On Time:";
			// 
			// buttonResetSystemOnTimer
			// 
			this.buttonResetSystemOnTimer.Location = new System.Drawing.Point(21, 62);
			this.buttonResetSystemOnTimer.Name = "buttonResetSystemOnTimer";
			this.buttonResetSystemOnTimer.Size = new System.Drawing.Size(142, 36);
			this.buttonResetSystemOnTimer.TabIndex = 10;
			this.buttonResetSystemOnTimer.Text = "Set System On Time to 0";
			this.buttonResetSystemOnTimer.UseVisualStyleBackColor = true;
			this.buttonResetSystemOnTimer.Click += new System.EventHandler(this.buttonResetSystemOnTimer_Click);
			// 
			// groupBoxLaserOnTimer
			// 
			this.groupBoxLaserOnTimer.Controls.Add(this.label29);
			this.groupBoxLaserOnTimer.Controls.Add(this.textBoxLaserOnTime);
			this.groupBoxLaserOnTimer.Controls.Add(this.buttonSetLaserOnTime);
			this.groupBoxLaserOnTimer.Controls.Add(this.labelLaserTotalOnTime2);
			this.groupBoxLaserOnTimer.Controls.Add(this.label52);
			this.groupBoxLaserOnTimer.Controls.Add(this.buttonResetLaserOnTimer);
			this.groupBoxLaserOnTimer.Location = new System.Drawing.Point(24, 88);
			this.groupBoxLaserOnTimer.Name = "groupBoxLaserOnTimer";
			this.groupBoxLaserOnTimer.Size = new System.Drawing.Size(525, 117);
			this.groupBoxLaserOnTimer.TabIndex = 19;
			this.groupBoxLaserOnTimer.TabStop = false;
			this.groupBoxLaserOnTimer.Text = "Laser On Timer";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(455, 78);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(49, 13);
			this.label29.TabIndex = 64;
			this.label29.Text = "Seconds";
			// 
			// textBoxLaserOnTime
			// 
			this.textBoxLaserOnTime.Location = new System.Drawing.Point(336, 71);
			this.textBoxLaserOnTime.Name = "textBoxLaserOnTime";
			this.textBoxLaserOnTime.Size = new System.Drawing.Size(113, 20);
			this.textBoxLaserOnTime.TabIndex = 63;
			this.textBoxLaserOnTime.TextChanged += new System.EventHandler(this.textBoxLaserOnTime_TextChanged);
			// 
			// buttonSetLaserOnTime
			// 
			this.buttonSetLaserOnTime.Location = new System.Drawing.Point(180, 62);
			this.buttonSetLaserOnTime.Name = "buttonSetLaserOnTime";
			this.buttonSetLaserOnTime.Size = new System.Drawing.Size(136, 36);
			this.buttonSetLaserOnTime.TabIndex = 62;
			this.buttonSetLaserOnTime.Text = "Set Laser On Time to:";
			this.buttonSetLaserOnTime.UseVisualStyleBackColor = true;
			this.buttonSetLaserOnTime.Click += new System.EventHandler(this.buttonSetLaserOnTime_Click);
			// 
			// labelLaserTotalOnTime2
			// 
			this.labelLaserTotalOnTime2.AutoSize = true;
			this.labelLaserTotalOnTime2.Location = new System.Drawing.Point(137, 35);
			this.labelLaserTotalOnTime2.Name = "labelLaserTotalOnTime2";
			this.labelLaserTotalOnTime2.Size = new System.Drawing.Size(96, 13);
			this.labelLaserTotalOnTime2.TabIndex = 61;
			this.labelLaserTotalOnTime2.Text = "labelTotalOnTime2";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(18, 35);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(106, 13);
			this.label52.TabIndex = 60;
			this.label52.Text = "Laser Total On Time:";
			// 
			// buttonResetLaserOnTimer
			// 
			this.buttonResetLaserOnTimer.Location = new System.Drawing.Point(21, 62);
			this.buttonResetLaserOnTimer.Name = "buttonResetLaserOnTimer";
			this.buttonResetLaserOnTimer.Size = new System.Drawing.Size(142, 36);
			this.buttonResetLaserOnTimer.TabIndex = 10;
			this.buttonResetLaserOnTimer.Text = "Set Laser On Time to 0";
			this.buttonResetLaserOnTimer.UseVisualStyleBackColor = true;
			this.buttonResetLaserOnTimer.Click += new System.EventHandler(this.buttonResetLaserOnTimer_Click);
			// 
			// groupBoxEraseSettings
			// 
			this.groupBoxEraseSettings.Controls.Add(this.label71);
			this.groupBoxEraseSettings.Controls.Add(this.buttonEraseFlash);
			this.groupBoxEraseSettings.Controls.Add(this.label55);
			this.groupBoxEraseSettings.Controls.Add(this.buttonResetNVRAM);
			this.groupBoxEraseSettings.Location = new System.Drawing.Point(24, 334);
			this.groupBoxEraseSettings.Name = "groupBoxEraseSettings";
			this.groupBoxEraseSettings.Size = new System.Drawing.Size(525, 158);
			this.groupBoxEraseSettings.TabIndex = 17;
			this.groupBoxEraseSettings.TabStop = false;
			this.groupBoxEraseSettings.Text = "Erase Settings";
			// 
			// label71
			// 
			this.label71.AutoSize = true;
			this.label71.Location = new System.Drawing.Point(141, 76);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(41, 13);
			this.label71.TabIndex = 57;
			this.label71.Text = "label71";
			// 
			// buttonEraseFlash
			// 
			this.buttonEraseFlash.Location = new System.Drawing.Point(15, 76);
			this.buttonEraseFlash.Name = "buttonEraseFlash";
			this.buttonEraseFlash.Size = new System.Drawing.Size(119, 36);
			this.buttonEraseFlash.TabIndex = 56;
			this.buttonEraseFlash.Text = "Erase Flash";
			this.buttonEraseFlash.UseVisualStyleBackColor = true;
			this.buttonEraseFlash.Click += new System.EventHandler(this.buttonEraseFlash_Click);
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(141, 25);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(41, 13);
			this.label55.TabIndex = 19;
			this.label55.Text = "label55";
			// 
			// buttonResetNVRAM
			// 
			this.buttonResetNVRAM.Location = new System.Drawing.Point(15, 25);
			this.buttonResetNVRAM.Name = "buttonResetNVRAM";
			this.buttonResetNVRAM.Size = new System.Drawing.Size(119, 36);
			this.buttonResetNVRAM.TabIndex = 17;
			this.buttonResetNVRAM.Text = "Erase NVRAM";
			this.buttonResetNVRAM.UseVisualStyleBackColor = true;
			this.buttonResetNVRAM.Click += new System.EventHandler(this.buttonResetNVRAM_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(21, 37);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(74, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Select System";
			// 
			// comboBoxSystemSettingsSystemSelect
			// 
			this.comboBoxSystemSettingsSystemSelect.FormattingEnabled = true;
			this.comboBoxSystemSettingsSystemSelect.Location = new System.Drawing.Point(101, 34);
			this.comboBoxSystemSettingsSystemSelect.Name = "comboBoxSystemSettingsSystemSelect";
			this.comboBoxSystemSettingsSystemSelect.Size = new System.Drawing.Size(169, 21);
			this.comboBoxSystemSettingsSystemSelect.TabIndex = 5;
			this.comboBoxSystemSettingsSystemSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxSystemSettingsSystemSelect_SelectedIndexChanged);
			// 
			// groupBoxSerialNum
			// 
			this.groupBoxSerialNum.Controls.Add(this.labelSerialNum);
			this.groupBoxSerialNum.Controls.Add(this.label18);
			this.groupBoxSerialNum.Controls.Add(this.textBoxSerialNumber);
			this.groupBoxSerialNum.Controls.Add(this.SetSerialNumberEngine);
			this.groupBoxSerialNum.Location = new System.Drawing.Point(565, 87);
			this.groupBoxSerialNum.Name = "groupBoxSerialNum";
			this.groupBoxSerialNum.Size = new System.Drawing.Size(435, 131);
			this.groupBoxSerialNum.TabIndex = 3;
			this.groupBoxSerialNum.TabStop = false;
			this.groupBoxSerialNum.Text = "Serial Number";
			// 
			// labelSerialNum
			// 
			this.labelSerialNum.AutoSize = true;
			this.labelSerialNum.Location = new System.Drawing.Point(137, 92);
			this.labelSerialNum.Name = "labelSerialNum";
			this.labelSerialNum.Size = new System.Drawing.Size(22, 13);
			this.labelSerialNum.TabIndex = 9;
			this.labelSerialNum.Text = "SN";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(18, 92);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(113, 13);
			this.label18.TabIndex = 8;
			this.label18.Text = "Current Serial Number:";
			// 
			// textBoxSerialNumber
			// 
			this.textBoxSerialNumber.Location = new System.Drawing.Point(21, 21);
			this.textBoxSerialNumber.Name = "textBoxSerialNumber";
			this.textBoxSerialNumber.Size = new System.Drawing.Size(269, 20);
			this.textBoxSerialNumber.TabIndex = 7;
			// 
			// SetSerialNumberEngine
			// 
			this.SetSerialNumberEngine.Location = new System.Drawing.Point(21, 47);
			this.SetSerialNumberEngine.Name = "SetSerialNumberEngine";
			this.SetSerialNumberEngine.Size = new System.Drawing.Size(119, 32);
			this.SetSerialNumberEngine.TabIndex = 6;
			this.SetSerialNumberEngine.Text = "Set Serial Number";
			this.SetSerialNumberEngine.UseVisualStyleBackColor = true;
			this.SetSerialNumberEngine.Click += new System.EventHandler(this.button3_Click_1);
			// 
			// TabVoltages
			// 
			this.TabVoltages.Controls.Add(this.groupBoxLowSpeedAD);
			this.TabVoltages.Location = new System.Drawing.Point(4, 40);
			this.TabVoltages.Name = "TabVoltages";
			this.TabVoltages.Size = new System.Drawing.Size(1116, 659);
			this.TabVoltages.TabIndex = 4;
			this.TabVoltages.Text = "Voltages";
			this.TabVoltages.UseVisualStyleBackColor = true;
			// 
			// groupBoxLowSpeedAD
			// 
			this.groupBoxLowSpeedAD.Controls.Add(this.buttonVoltagesContinuous);
			this.groupBoxLowSpeedAD.Controls.Add(this.buttonVoltagesRead);
			this.groupBoxLowSpeedAD.Controls.Add(this.buttonSaveContinuousToFile);
			this.groupBoxLowSpeedAD.Controls.Add(this.buttonSaveLowSpeedADToFile);
			this.groupBoxLowSpeedAD.Controls.Add(this.buttonCopyADToClipboard);
			this.groupBoxLowSpeedAD.Controls.Add(this.ListViewLowSpeedAD);
			this.groupBoxLowSpeedAD.Location = new System.Drawing.Point(3, 3);
			this.groupBoxLowSpeedAD.Name = "groupBoxLowSpeedAD";
			this.groupBoxLowSpeedAD.Size = new System.Drawing.Size(676, 628);
			this.groupBoxLowSpeedAD.TabIndex = 5;
			this.groupBoxLowSpeedAD.TabStop = false;
			// 
			// buttonVoltagesContinuous
			// 
			this.buttonVoltagesContinuous.Location = new System.Drawing.Point(542, 72);
			this.buttonVoltagesContinuous.Name = "buttonVoltagesContinuous";
			this.buttonVoltagesContinuous.Size = new System.Drawing.Size(111, 45);
			this.buttonVoltagesContinuous.TabIndex = 13;
			this.buttonVoltagesContinuous.Text = "Start Continuous";
			this.buttonVoltagesContinuous.UseVisualStyleBackColor = true;
			this.buttonVoltagesContinuous.Click += new System.EventHandler(this.buttonContinuous_Click);
			// 
			// buttonVoltagesRead
			// 
			this.buttonVoltagesRead.Location = new System.Drawing.Point(542, 19);
			this.buttonVoltagesRead.Name = "buttonVoltagesRead";
			this.buttonVoltagesRead.Size = new System.Drawing.Size(111, 45);
			this.buttonVoltagesRead.TabIndex = 12;
			this.buttonVoltagesRead.Text = "Read";
			this.buttonVoltagesRead.UseVisualStyleBackColor = true;
			this.buttonVoltagesRead.Click += new System.EventHandler(this.buttonReadOnce);
			// 
			// buttonSaveContinuousToFile
			// 
			this.buttonSaveContinuousToFile.Location = new System.Drawing.Point(542, 450);
			this.buttonSaveContinuousToFile.Name = "buttonSaveContinuousToFile";
			this.buttonSaveContinuousToFile.Size = new System.Drawing.Size(111, 49);
			this.buttonSaveContinuousToFile.TabIndex = 11;
			this.buttonSaveContinuousToFile.Text = "Save Continuous to File...";
			this.buttonSaveContinuousToFile.UseVisualStyleBackColor = true;
			this.buttonSaveContinuousToFile.Click += new System.EventHandler(this.buttonSaveContinuousToFile_Click);
			// 
			// buttonSaveLowSpeedADToFile
			// 
			this.buttonSaveLowSpeedADToFile.Location = new System.Drawing.Point(542, 262);
			this.buttonSaveLowSpeedADToFile.Name = "buttonSaveLowSpeedADToFile";
			this.buttonSaveLowSpeedADToFile.Size = new System.Drawing.Size(111, 48);
			this.buttonSaveLowSpeedADToFile.TabIndex = 10;
			this.buttonSaveLowSpeedADToFile.Text = "Save Single Reading To File...";
			this.buttonSaveLowSpeedADToFile.UseVisualStyleBackColor = true;
			this.buttonSaveLowSpeedADToFile.Click += new System.EventHandler(this.buttonSaveLowSpeedADToFile_Click);
			// 
			// buttonCopyADToClipboard
			// 
			this.buttonCopyADToClipboard.Location = new System.Drawing.Point(542, 211);
			this.buttonCopyADToClipboard.Name = "buttonCopyADToClipboard";
			this.buttonCopyADToClipboard.Size = new System.Drawing.Size(111, 45);
			this.buttonCopyADToClipboard.TabIndex = 9;
			this.buttonCopyADToClipboard.Text = "Copy To Clipboard";
			this.buttonCopyADToClipboard.UseVisualStyleBackColor = true;
			this.buttonCopyADToClipboard.Click += new System.EventHandler(this.buttonCopyADToClipboard_Click);
			// 
			// ListViewLowSpeedAD
			// 
			this.ListViewLowSpeedAD.HideSelection = false;
			this.ListViewLowSpeedAD.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
			this.ListViewLowSpeedAD.Location = new System.Drawing.Point(16, 19);
			this.ListViewLowSpeedAD.Name = "ListViewLowSpeedAD";
			this.ListViewLowSpeedAD.Size = new System.Drawing.Size(507, 599);
			this.ListViewLowSpeedAD.TabIndex = 8;
			this.ListViewLowSpeedAD.UseCompatibleStateImageBehavior = false;
			this.ListViewLowSpeedAD.View = System.Windows.Forms.View.Details;
			// 
			// TabLowLevelIO
			// 
			this.TabLowLevelIO.Controls.Add(this.groupBoxInterlockBypass);
			this.TabLowLevelIO.Controls.Add(this.groupBoxParkFilterAndLaser);
			this.TabLowLevelIO.Controls.Add(this.groupBoxRawIO);
			this.TabLowLevelIO.Controls.Add(this.groupBoxIOToggle);
			this.TabLowLevelIO.Controls.Add(this.groupBoxWriteDA);
			this.TabLowLevelIO.Location = new System.Drawing.Point(4, 40);
			this.TabLowLevelIO.Name = "TabLowLevelIO";
			this.TabLowLevelIO.Size = new System.Drawing.Size(1116, 659);
			this.TabLowLevelIO.TabIndex = 5;
			this.TabLowLevelIO.Text = "Engine Low Level IO";
			this.TabLowLevelIO.UseVisualStyleBackColor = true;
			// 
			// groupBoxInterlockBypass
			// 
			this.groupBoxInterlockBypass.Controls.Add(this.labelInterlockBypass);
			this.groupBoxInterlockBypass.Controls.Add(this.buttonBypassInterlockOn);
			this.groupBoxInterlockBypass.Controls.Add(this.panelBypassInterlock);
			this.groupBoxInterlockBypass.Controls.Add(this.buttonBypassInterlockOff);
			this.groupBoxInterlockBypass.Location = new System.Drawing.Point(368, 323);
			this.groupBoxInterlockBypass.Name = "groupBoxInterlockBypass";
			this.groupBoxInterlockBypass.Size = new System.Drawing.Size(482, 81);
			this.groupBoxInterlockBypass.TabIndex = 45;
			this.groupBoxInterlockBypass.TabStop = false;
			this.groupBoxInterlockBypass.Text = "Interlock Bypass";
			// 
			// labelInterlockBypass
			// 
			this.labelInterlockBypass.AutoSize = true;
			this.labelInterlockBypass.Location = new System.Drawing.Point(288, 41);
			this.labelInterlockBypass.Name = "labelInterlockBypass";
			this.labelInterlockBypass.Size = new System.Drawing.Size(104, 13);
			this.labelInterlockBypass.TabIndex = 46;
			this.labelInterlockBypass.Text = "labelInterlockBypass";
			// 
			// buttonBypassInterlockOn
			// 
			this.buttonBypassInterlockOn.Location = new System.Drawing.Point(13, 19);
			this.buttonBypassInterlockOn.Name = "buttonBypassInterlockOn";
			this.buttonBypassInterlockOn.Size = new System.Drawing.Size(113, 33);
			this.buttonBypassInterlockOn.TabIndex = 42;
			this.buttonBypassInterlockOn.Text = "Bypass Interlock On";
			this.buttonBypassInterlockOn.UseVisualStyleBackColor = true;
			this.buttonBypassInterlockOn.Click += new System.EventHandler(this.buttonBypassInterlockOn_Click);
			// 
			// panelBypassInterlock
			// 
			this.panelBypassInterlock.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelBypassInterlock.Location = new System.Drawing.Point(260, 35);
			this.panelBypassInterlock.Name = "panelBypassInterlock";
			this.panelBypassInterlock.Size = new System.Drawing.Size(22, 22);
			this.panelBypassInterlock.TabIndex = 44;
			// 
			// buttonBypassInterlockOff
			// 
			this.buttonBypassInterlockOff.Location = new System.Drawing.Point(132, 19);
			this.buttonBypassInterlockOff.Name = "buttonBypassInterlockOff";
			this.buttonBypassInterlockOff.Size = new System.Drawing.Size(112, 33);
			this.buttonBypassInterlockOff.TabIndex = 43;
			this.buttonBypassInterlockOff.Text = "Bypass Interlock Off";
			this.buttonBypassInterlockOff.UseVisualStyleBackColor = true;
			this.buttonBypassInterlockOff.Click += new System.EventHandler(this.buttonBypassInterlockOff_Click);
			// 
			// groupBoxParkFilterAndLaser
			// 
			this.groupBoxParkFilterAndLaser.Controls.Add(this.labelPark5);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.labelPark4);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.labelPark3);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.textParkLaser2);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.textParkFilter2);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.labelPark2);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.labelPark1);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.label20);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.buttonParkFilterAndLaser);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.textParkLaser);
			this.groupBoxParkFilterAndLaser.Controls.Add(this.textParkFilter);
			this.groupBoxParkFilterAndLaser.Location = new System.Drawing.Point(368, 411);
			this.groupBoxParkFilterAndLaser.Name = "groupBoxParkFilterAndLaser";
			this.groupBoxParkFilterAndLaser.Size = new System.Drawing.Size(482, 139);
			this.groupBoxParkFilterAndLaser.TabIndex = 5;
			this.groupBoxParkFilterAndLaser.TabStop = false;
			this.groupBoxParkFilterAndLaser.Text = "Park Filter && Source";
			// 
			// labelPark5
			// 
			this.labelPark5.AutoSize = true;
			this.labelPark5.Location = new System.Drawing.Point(224, 98);
			this.labelPark5.Name = "labelPark5";
			this.labelPark5.Size = new System.Drawing.Size(254, 13);
			this.labelPark5.TabIndex = 10;
			this.labelPark5.Text = "1 or 2 Channels are selected based on scan settings";
			// 
			// labelPark4
			// 
			this.labelPark4.AutoSize = true;
			this.labelPark4.Location = new System.Drawing.Point(116, 105);
			this.labelPark4.Name = "labelPark4";
			this.labelPark4.Size = new System.Drawing.Size(87, 13);
			this.labelPark4.TabIndex = 9;
			this.labelPark4.Text = "Source Current 2";
			// 
			// labelPark3
			// 
			this.labelPark3.AutoSize = true;
			this.labelPark3.Location = new System.Drawing.Point(116, 79);
			this.labelPark3.Name = "labelPark3";
			this.labelPark3.Size = new System.Drawing.Size(38, 13);
			this.labelPark3.TabIndex = 8;
			this.labelPark3.Text = "Filter 2";
			// 
			// textParkLaser2
			// 
			this.textParkLaser2.Location = new System.Drawing.Point(13, 102);
			this.textParkLaser2.Name = "textParkLaser2";
			this.textParkLaser2.Size = new System.Drawing.Size(97, 20);
			this.textParkLaser2.TabIndex = 7;
			// 
			// textParkFilter2
			// 
			this.textParkFilter2.Location = new System.Drawing.Point(13, 76);
			this.textParkFilter2.Name = "textParkFilter2";
			this.textParkFilter2.Size = new System.Drawing.Size(97, 20);
			this.textParkFilter2.TabIndex = 6;
			// 
			// labelPark2
			// 
			this.labelPark2.AutoSize = true;
			this.labelPark2.Location = new System.Drawing.Point(116, 53);
			this.labelPark2.Name = "labelPark2";
			this.labelPark2.Size = new System.Drawing.Size(87, 13);
			this.labelPark2.TabIndex = 5;
			this.labelPark2.Text = "Source Current 1";
			// 
			// labelPark1
			// 
			this.labelPark1.AutoSize = true;
			this.labelPark1.Location = new System.Drawing.Point(116, 27);
			this.labelPark1.Name = "labelPark1";
			this.labelPark1.Size = new System.Drawing.Size(38, 13);
			this.labelPark1.TabIndex = 4;
			this.labelPark1.Text = "Filter 1";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(224, 75);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(132, 13);
			this.label20.TabIndex = 3;
			this.label20.Text = "Enter Values from 0-65535";
			// 
			// buttonParkFilterAndLaser
			// 
			this.buttonParkFilterAndLaser.Location = new System.Drawing.Point(227, 23);
			this.buttonParkFilterAndLaser.Name = "buttonParkFilterAndLaser";
			this.buttonParkFilterAndLaser.Size = new System.Drawing.Size(63, 28);
			this.buttonParkFilterAndLaser.TabIndex = 2;
			this.buttonParkFilterAndLaser.Text = "Park";
			this.buttonParkFilterAndLaser.UseVisualStyleBackColor = true;
			this.buttonParkFilterAndLaser.Click += new System.EventHandler(this.buttonParkFilterAndLaser_Click);
			// 
			// textParkLaser
			// 
			this.textParkLaser.Location = new System.Drawing.Point(13, 50);
			this.textParkLaser.Name = "textParkLaser";
			this.textParkLaser.Size = new System.Drawing.Size(97, 20);
			this.textParkLaser.TabIndex = 1;
			// 
			// textParkFilter
			// 
			this.textParkFilter.Location = new System.Drawing.Point(13, 24);
			this.textParkFilter.Name = "textParkFilter";
			this.textParkFilter.Size = new System.Drawing.Size(97, 20);
			this.textParkFilter.TabIndex = 0;
			// 
			// groupBoxRawIO
			// 
			this.groupBoxRawIO.Controls.Add(this.label75);
			this.groupBoxRawIO.Controls.Add(this.label16);
			this.groupBoxRawIO.Controls.Add(this.textIOPortVal);
			this.groupBoxRawIO.Controls.Add(this.ButtonSetRawIO);
			this.groupBoxRawIO.Controls.Add(this.LabelIOPortVal);
			this.groupBoxRawIO.Controls.Add(this.ButtonGetRawIO);
			this.groupBoxRawIO.Location = new System.Drawing.Point(743, 7);
			this.groupBoxRawIO.Name = "groupBoxRawIO";
			this.groupBoxRawIO.Size = new System.Drawing.Size(308, 267);
			this.groupBoxRawIO.TabIndex = 4;
			this.groupBoxRawIO.TabStop = false;
			this.groupBoxRawIO.Text = "Raw IO Port Value";
			// 
			// label75
			// 
			this.label75.AutoSize = true;
			this.label75.Location = new System.Drawing.Point(18, 55);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(35, 13);
			this.label75.TabIndex = 16;
			this.label75.Text = "Port F";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(71, 27);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(182, 13);
			this.label16.TabIndex = 15;
			this.label16.Text = "To set a hex value type 0x e.g. 0xfc0";
			// 
			// textIOPortVal
			// 
			this.textIOPortVal.Location = new System.Drawing.Point(74, 52);
			this.textIOPortVal.Name = "textIOPortVal";
			this.textIOPortVal.Size = new System.Drawing.Size(117, 20);
			this.textIOPortVal.TabIndex = 14;
			// 
			// ButtonSetRawIO
			// 
			this.ButtonSetRawIO.Location = new System.Drawing.Point(197, 52);
			this.ButtonSetRawIO.Name = "ButtonSetRawIO";
			this.ButtonSetRawIO.Size = new System.Drawing.Size(45, 23);
			this.ButtonSetRawIO.TabIndex = 13;
			this.ButtonSetRawIO.Text = "Set";
			this.ButtonSetRawIO.UseVisualStyleBackColor = true;
			this.ButtonSetRawIO.Click += new System.EventHandler(this.ButtonSetRawIO_Click);
			// 
			// LabelIOPortVal
			// 
			this.LabelIOPortVal.AutoSize = true;
			this.LabelIOPortVal.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelIOPortVal.Location = new System.Drawing.Point(18, 140);
			this.LabelIOPortVal.Name = "LabelIOPortVal";
			this.LabelIOPortVal.Size = new System.Drawing.Size(105, 14);
			this.LabelIOPortVal.TabIndex = 12;
			this.LabelIOPortVal.Text = "LabelIOPortVal";
			// 
			// ButtonGetRawIO
			// 
			this.ButtonGetRawIO.Location = new System.Drawing.Point(197, 78);
			this.ButtonGetRawIO.Name = "ButtonGetRawIO";
			this.ButtonGetRawIO.Size = new System.Drawing.Size(45, 23);
			this.ButtonGetRawIO.TabIndex = 11;
			this.ButtonGetRawIO.Text = "Get";
			this.ButtonGetRawIO.UseVisualStyleBackColor = true;
			this.ButtonGetRawIO.Click += new System.EventHandler(this.ButtonGetRawIO_Click);
			// 
			// groupBoxIOToggle
			// 
			this.groupBoxIOToggle.Controls.Add(this.panelGen2IOs);
			this.groupBoxIOToggle.Controls.Add(this.panelSFFIOs2);
			this.groupBoxIOToggle.Controls.Add(this.panelSFFIOs3);
			this.groupBoxIOToggle.Controls.Add(this.panelSFFIOs1);
			this.groupBoxIOToggle.Controls.Add(this.buttonIOContinuous);
			this.groupBoxIOToggle.Controls.Add(this.buttonIORead);
			this.groupBoxIOToggle.Controls.Add(this.panelDelayRangeSelect);
			this.groupBoxIOToggle.Controls.Add(this.buttonDelayRangeSelectOff);
			this.groupBoxIOToggle.Controls.Add(this.buttonDelayRangeSelectOn);
			this.groupBoxIOToggle.Controls.Add(this.buttonDelayRangeSelectOnl);
			this.groupBoxIOToggle.Controls.Add(this.panelDelayEnable);
			this.groupBoxIOToggle.Controls.Add(this.panelVDLEnable);
			this.groupBoxIOToggle.Controls.Add(this.panelStepperPower);
			this.groupBoxIOToggle.Controls.Add(this.buttonDelayEnableOff);
			this.groupBoxIOToggle.Controls.Add(this.buttonDelayEnableOn);
			this.groupBoxIOToggle.Controls.Add(this.buttonVDLEnableOff);
			this.groupBoxIOToggle.Controls.Add(this.buttonVDLEnableOn);
			this.groupBoxIOToggle.Controls.Add(this.buttonStepperPowerOff);
			this.groupBoxIOToggle.Controls.Add(this.buttonStepperPowerOn);
			this.groupBoxIOToggle.Controls.Add(this.buttonDelayEnableOnl);
			this.groupBoxIOToggle.Controls.Add(this.buttonVDLEnableOnl);
			this.groupBoxIOToggle.Controls.Add(this.buttonStepperPowerOnl);
			this.groupBoxIOToggle.Controls.Add(this.panelTECIO);
			this.groupBoxIOToggle.Controls.Add(this.ButtonTECOff);
			this.groupBoxIOToggle.Controls.Add(this.ButtonTECOn);
			this.groupBoxIOToggle.Controls.Add(this.label12);
			this.groupBoxIOToggle.Location = new System.Drawing.Point(25, 7);
			this.groupBoxIOToggle.Name = "groupBoxIOToggle";
			this.groupBoxIOToggle.Size = new System.Drawing.Size(337, 623);
			this.groupBoxIOToggle.TabIndex = 1;
			this.groupBoxIOToggle.TabStop = false;
			this.groupBoxIOToggle.Text = "Toggles";
			// 
			// panelGen2IOs
			// 
			this.panelGen2IOs.Controls.Add(this.label134);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO14On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO14Off);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO14);
			this.panelGen2IOs.Controls.Add(this.label117);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO25);
			this.panelGen2IOs.Controls.Add(this.label130);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO24);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO12);
			this.panelGen2IOs.Controls.Add(this.label125);
			this.panelGen2IOs.Controls.Add(this.label128);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO12On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO12Off);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO13On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO13Off);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO13);
			this.panelGen2IOs.Controls.Add(this.label123);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO11On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO11Off);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO11);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO7);
			this.panelGen2IOs.Controls.Add(this.label114);
			this.panelGen2IOs.Controls.Add(this.label115);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO7On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO7Off);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO8On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO8Off);
			this.panelGen2IOs.Controls.Add(this.label119);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO10On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO10Off);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO8);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO10);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO6);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO6Off);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO6On);
			this.panelGen2IOs.Controls.Add(this.label121);
			this.panelGen2IOs.Controls.Add(this.label107);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO23);
			this.panelGen2IOs.Controls.Add(this.label108);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO22);
			this.panelGen2IOs.Controls.Add(this.label105);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO21);
			this.panelGen2IOs.Controls.Add(this.label104);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO20);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO2);
			this.panelGen2IOs.Controls.Add(this.label97);
			this.panelGen2IOs.Controls.Add(this.label99);
			this.panelGen2IOs.Controls.Add(this.label101);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO2On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO2Off);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO3On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO3Off);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO4On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO4Off);
			this.panelGen2IOs.Controls.Add(this.label102);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO5On);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO5Off);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO3);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO4);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO5);
			this.panelGen2IOs.Controls.Add(this.panelGen2IO1);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO1Off);
			this.panelGen2IOs.Controls.Add(this.buttonGen2IO1On);
			this.panelGen2IOs.Controls.Add(this.label103);
			this.panelGen2IOs.Location = new System.Drawing.Point(6, 18);
			this.panelGen2IOs.Name = "panelGen2IOs";
			this.panelGen2IOs.Size = new System.Drawing.Size(305, 555);
			this.panelGen2IOs.TabIndex = 6;
			// 
			// label134
			// 
			this.label134.AutoSize = true;
			this.label134.Location = new System.Drawing.Point(10, 343);
			this.label134.Name = "label134";
			this.label134.Size = new System.Drawing.Size(63, 13);
			this.label134.TabIndex = 86;
			this.label134.Text = "PLA Enable";
			// 
			// buttonGen2IO14On
			// 
			this.buttonGen2IO14On.Location = new System.Drawing.Point(170, 338);
			this.buttonGen2IO14On.Name = "buttonGen2IO14On";
			this.buttonGen2IO14On.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO14On.TabIndex = 87;
			this.buttonGen2IO14On.Text = "On";
			this.buttonGen2IO14On.UseVisualStyleBackColor = true;
			this.buttonGen2IO14On.Click += new System.EventHandler(this.buttonGen2IO14On_Click);
			// 
			// buttonGen2IO14Off
			// 
			this.buttonGen2IO14Off.Location = new System.Drawing.Point(221, 338);
			this.buttonGen2IO14Off.Name = "buttonGen2IO14Off";
			this.buttonGen2IO14Off.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO14Off.TabIndex = 88;
			this.buttonGen2IO14Off.Text = "Off";
			this.buttonGen2IO14Off.UseVisualStyleBackColor = true;
			this.buttonGen2IO14Off.Click += new System.EventHandler(this.buttonGen2IO14Off_Click);
			// 
			// panelGen2IO14
			// 
			this.panelGen2IO14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO14.Location = new System.Drawing.Point(274, 340);
			this.panelGen2IO14.Name = "panelGen2IO14";
			this.panelGen2IO14.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO14.TabIndex = 89;
			// 
			// label117
			// 
			this.label117.AutoSize = true;
			this.label117.Location = new System.Drawing.Point(12, 526);
			this.label117.Name = "label117";
			this.label117.Size = new System.Drawing.Size(52, 13);
			this.label117.TabIndex = 84;
			this.label117.Text = "VDL Limit";
			// 
			// panelGen2IO25
			// 
			this.panelGen2IO25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO25.Location = new System.Drawing.Point(274, 522);
			this.panelGen2IO25.Name = "panelGen2IO25";
			this.panelGen2IO25.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO25.TabIndex = 85;
			// 
			// label130
			// 
			this.label130.AutoSize = true;
			this.label130.Location = new System.Drawing.Point(12, 499);
			this.label130.Name = "label130";
			this.label130.Size = new System.Drawing.Size(59, 13);
			this.label130.TabIndex = 82;
			this.label130.Text = "VDL Home";
			// 
			// panelGen2IO24
			// 
			this.panelGen2IO24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO24.Location = new System.Drawing.Point(274, 495);
			this.panelGen2IO24.Name = "panelGen2IO24";
			this.panelGen2IO24.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO24.TabIndex = 83;
			// 
			// panelGen2IO12
			// 
			this.panelGen2IO12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO12.Location = new System.Drawing.Point(274, 255);
			this.panelGen2IO12.Name = "panelGen2IO12";
			this.panelGen2IO12.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO12.TabIndex = 80;
			// 
			// label125
			// 
			this.label125.AutoSize = true;
			this.label125.Location = new System.Drawing.Point(9, 260);
			this.label125.Name = "label125";
			this.label125.Size = new System.Drawing.Size(103, 13);
			this.label125.TabIndex = 74;
			this.label125.Text = "Delay Power Enable";
			// 
			// label128
			// 
			this.label128.AutoSize = true;
			this.label128.Location = new System.Drawing.Point(9, 288);
			this.label128.Name = "label128";
			this.label128.Size = new System.Drawing.Size(131, 13);
			this.label128.TabIndex = 75;
			this.label128.Text = "Balanced Reciever Power";
			// 
			// buttonGen2IO12On
			// 
			this.buttonGen2IO12On.Location = new System.Drawing.Point(170, 255);
			this.buttonGen2IO12On.Name = "buttonGen2IO12On";
			this.buttonGen2IO12On.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO12On.TabIndex = 76;
			this.buttonGen2IO12On.Text = "On";
			this.buttonGen2IO12On.UseVisualStyleBackColor = true;
			this.buttonGen2IO12On.Click += new System.EventHandler(this.buttonGen2IO12On_Click);
			// 
			// buttonGen2IO12Off
			// 
			this.buttonGen2IO12Off.Location = new System.Drawing.Point(221, 255);
			this.buttonGen2IO12Off.Name = "buttonGen2IO12Off";
			this.buttonGen2IO12Off.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO12Off.TabIndex = 77;
			this.buttonGen2IO12Off.Text = "Off";
			this.buttonGen2IO12Off.UseVisualStyleBackColor = true;
			this.buttonGen2IO12Off.Click += new System.EventHandler(this.buttonGen2IO12Off_Click);
			// 
			// buttonGen2IO13On
			// 
			this.buttonGen2IO13On.Location = new System.Drawing.Point(170, 283);
			this.buttonGen2IO13On.Name = "buttonGen2IO13On";
			this.buttonGen2IO13On.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO13On.TabIndex = 78;
			this.buttonGen2IO13On.Text = "On";
			this.buttonGen2IO13On.UseVisualStyleBackColor = true;
			this.buttonGen2IO13On.Click += new System.EventHandler(this.buttonGen2IO13On_Click);
			// 
			// buttonGen2IO13Off
			// 
			this.buttonGen2IO13Off.Location = new System.Drawing.Point(221, 283);
			this.buttonGen2IO13Off.Name = "buttonGen2IO13Off";
			this.buttonGen2IO13Off.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO13Off.TabIndex = 79;
			this.buttonGen2IO13Off.Text = "Off";
			this.buttonGen2IO13Off.UseVisualStyleBackColor = true;
			this.buttonGen2IO13Off.Click += new System.EventHandler(this.buttonGen2IO13Off_Click);
			// 
			// panelGen2IO13
			// 
			this.panelGen2IO13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO13.Location = new System.Drawing.Point(274, 284);
			this.panelGen2IO13.Name = "panelGen2IO13";
			this.panelGen2IO13.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO13.TabIndex = 81;
			// 
			// label123
			// 
			this.label123.AutoSize = true;
			this.label123.Location = new System.Drawing.Point(10, 315);
			this.label123.Name = "label123";
			this.label123.Size = new System.Drawing.Size(49, 13);
			this.label123.TabIndex = 70;
			this.label123.Text = "TIA Gain";
			// 
			// buttonGen2IO11On
			// 
			this.buttonGen2IO11On.Location = new System.Drawing.Point(170, 310);
			this.buttonGen2IO11On.Name = "buttonGen2IO11On";
			this.buttonGen2IO11On.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO11On.TabIndex = 71;
			this.buttonGen2IO11On.Text = "On";
			this.buttonGen2IO11On.UseVisualStyleBackColor = true;
			this.buttonGen2IO11On.Click += new System.EventHandler(this.buttonGen2IO11On_Click);
			// 
			// buttonGen2IO11Off
			// 
			this.buttonGen2IO11Off.Location = new System.Drawing.Point(221, 310);
			this.buttonGen2IO11Off.Name = "buttonGen2IO11Off";
			this.buttonGen2IO11Off.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO11Off.TabIndex = 72;
			this.buttonGen2IO11Off.Text = "Off";
			this.buttonGen2IO11Off.UseVisualStyleBackColor = true;
			this.buttonGen2IO11Off.Click += new System.EventHandler(this.buttonGen2IO11Off_Click);
			// 
			// panelGen2IO11
			// 
			this.panelGen2IO11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO11.Location = new System.Drawing.Point(274, 312);
			this.panelGen2IO11.Name = "panelGen2IO11";
			this.panelGen2IO11.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO11.TabIndex = 73;
			// 
			// panelGen2IO7
			// 
			this.panelGen2IO7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO7.Location = new System.Drawing.Point(274, 170);
			this.panelGen2IO7.Name = "panelGen2IO7";
			this.panelGen2IO7.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO7.TabIndex = 66;
			// 
			// label114
			// 
			this.label114.AutoSize = true;
			this.label114.Location = new System.Drawing.Point(10, 175);
			this.label114.Name = "label114";
			this.label114.Size = new System.Drawing.Size(90, 13);
			this.label114.TabIndex = 60;
			this.label114.Text = "VDL Power Level";
			// 
			// label115
			// 
			this.label115.AutoSize = true;
			this.label115.Location = new System.Drawing.Point(10, 231);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(70, 13);
			this.label115.TabIndex = 52;
			this.label115.Text = "Delay Enable";
			// 
			// buttonGen2IO7On
			// 
			this.buttonGen2IO7On.Location = new System.Drawing.Point(170, 170);
			this.buttonGen2IO7On.Name = "buttonGen2IO7On";
			this.buttonGen2IO7On.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO7On.TabIndex = 56;
			this.buttonGen2IO7On.Text = "On";
			this.buttonGen2IO7On.UseVisualStyleBackColor = true;
			this.buttonGen2IO7On.Click += new System.EventHandler(this.buttonGen2IO7On_Click);
			// 
			// buttonGen2IO7Off
			// 
			this.buttonGen2IO7Off.Location = new System.Drawing.Point(221, 170);
			this.buttonGen2IO7Off.Name = "buttonGen2IO7Off";
			this.buttonGen2IO7Off.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO7Off.TabIndex = 57;
			this.buttonGen2IO7Off.Text = "Off";
			this.buttonGen2IO7Off.UseVisualStyleBackColor = true;
			this.buttonGen2IO7Off.Click += new System.EventHandler(this.buttonGen2IO7Off_Click);
			// 
			// buttonGen2IO8On
			// 
			this.buttonGen2IO8On.Location = new System.Drawing.Point(170, 226);
			this.buttonGen2IO8On.Name = "buttonGen2IO8On";
			this.buttonGen2IO8On.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO8On.TabIndex = 58;
			this.buttonGen2IO8On.Text = "On";
			this.buttonGen2IO8On.UseVisualStyleBackColor = true;
			this.buttonGen2IO8On.Click += new System.EventHandler(this.buttonGen2IO8On_Click);
			// 
			// buttonGen2IO8Off
			// 
			this.buttonGen2IO8Off.Location = new System.Drawing.Point(221, 226);
			this.buttonGen2IO8Off.Name = "buttonGen2IO8Off";
			this.buttonGen2IO8Off.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO8Off.TabIndex = 59;
			this.buttonGen2IO8Off.Text = "Off";
			this.buttonGen2IO8Off.UseVisualStyleBackColor = true;
			this.buttonGen2IO8Off.Click += new System.EventHandler(this.buttonGen2IO8Off_Click);
			// 
			// label119
			// 
			this.label119.AutoSize = true;
			this.label119.Location = new System.Drawing.Point(10, 201);
			this.label119.Name = "label119";
			this.label119.Size = new System.Drawing.Size(101, 13);
			this.label119.TabIndex = 62;
			this.label119.Text = "Laser Power Supply";
			// 
			// buttonGen2IO10On
			// 
			this.buttonGen2IO10On.Location = new System.Drawing.Point(170, 196);
			this.buttonGen2IO10On.Name = "buttonGen2IO10On";
			this.buttonGen2IO10On.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO10On.TabIndex = 63;
			this.buttonGen2IO10On.Text = "On";
			this.buttonGen2IO10On.UseVisualStyleBackColor = true;
			this.buttonGen2IO10On.Click += new System.EventHandler(this.buttonGen2IO10On_Click);
			// 
			// buttonGen2IO10Off
			// 
			this.buttonGen2IO10Off.Location = new System.Drawing.Point(221, 196);
			this.buttonGen2IO10Off.Name = "buttonGen2IO10Off";
			this.buttonGen2IO10Off.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO10Off.TabIndex = 64;
			this.buttonGen2IO10Off.Text = "Off";
			this.buttonGen2IO10Off.UseVisualStyleBackColor = true;
			this.buttonGen2IO10Off.Click += new System.EventHandler(this.buttonGen2IO10Off_Click);
			// 
			// panelGen2IO8
			// 
			this.panelGen2IO8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO8.Location = new System.Drawing.Point(274, 227);
			this.panelGen2IO8.Name = "panelGen2IO8";
			this.panelGen2IO8.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO8.TabIndex = 67;
			// 
			// panelGen2IO10
			// 
			this.panelGen2IO10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO10.Location = new System.Drawing.Point(274, 198);
			this.panelGen2IO10.Name = "panelGen2IO10";
			this.panelGen2IO10.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO10.TabIndex = 69;
			// 
			// panelGen2IO6
			// 
			this.panelGen2IO6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGen2IO6.Location = new System.Drawing.Point(274, 142);
			this.panelGen2IO6.Name = "panelGen2IO6";
			this.panelGen2IO6.Size = new System.Drawing.Size(22, 22);
			this.panelGen2IO6.TabIndex = 65;
			// 
			// buttonGen2IO6Off
			// 
			this.buttonGen2IO6Off.Location = new System.Drawing.Point(221, 142);
			this.buttonGen2IO6Off.Name = "buttonGen2IO6Off";
			this.buttonGen2IO6Off.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO6Off.TabIndex = 55;
			this.buttonGen2IO6Off.Text = "Off";
			this.buttonGen2IO6Off.UseVisualStyleBackColor = true;
			this.buttonGen2IO6Off.Click += new System.EventHandler(this.buttonGen2IO6Off_Click);
			// 
			// buttonGen2IO6On
			// 
			this.buttonGen2IO6On.Location = new System.Drawing.Point(170, 142);
			this.buttonGen2IO6On.Name = "buttonGen2IO6On";
			this.buttonGen2IO6On.Size = new System.Drawing.Size(45, 23);
			this.buttonGen2IO6On.TabIndex = 54;
			this.buttonGen2IO6On.Text = "On";
			this.buttonGen2IO6On.UseVisualStyleBackColor = true;
		}
		#endregion
	}
}
