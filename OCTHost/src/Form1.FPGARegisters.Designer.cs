using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OCTHost
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the FPGA data, DAQ settings and FPGA register tabs, and wires their handlers.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();

            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle53.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle53.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle53.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle53.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle53.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFPGASettings.DefaultCellStyle = dataGridViewCellStyle53;
            this.dgFPGASettings.Location = new System.Drawing.Point(208, 19);
            this.dgFPGASettings.Name = "dgFPGASettings";
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle54.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle54.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle54.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle54.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle54.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFPGASettings.RowHeadersDefaultCellStyle = dataGridViewCellStyle54;
            this.dgFPGASettings.Size = new System.Drawing.Size(426, 174);
            this.dgFPGASettings.TabIndex = 9;
            // tabFPGAData
            this.tabFPGAData.Controls.Add(this.groupBoxDataToFPGA);
            this.tabFPGAData.Controls.Add(this.groupBoxDataFromFPGA);
            this.tabFPGAData.Location = new System.Drawing.Point(4, 40);
            this.tabFPGAData.Name = "tabFPGAData";
            this.tabFPGAData.Size = new System.Drawing.Size(1116, 659);
            this.tabFPGAData.TabIndex = 11;
            this.tabFPGAData.Text = "FPGA Data";
            this.tabFPGAData.UseVisualStyleBackColor = true;
            // groupBoxDataToFPGA
            this.groupBoxDataToFPGA.Controls.Add(this.label142);
            this.groupBoxDataToFPGA.Controls.Add(this.textBoxStartAddrToFPGA);
            this.groupBoxDataToFPGA.Controls.Add(this.textBoxFPGADownloadLocation);
            this.groupBoxDataToFPGA.Controls.Add(this.label126);
            this.groupBoxDataToFPGA.Controls.Add(this.labelDataToFPGA);
            this.groupBoxDataToFPGA.Controls.Add(this.listViewDAQDownloadData);
            this.groupBoxDataToFPGA.Controls.Add(this.buttonPasteFPGADataFromClipboard);
            this.groupBoxDataToFPGA.Controls.Add(this.buttonSendFPGAData);
            this.groupBoxDataToFPGA.Controls.Add(this.buttonLoadFPGADataFromFile);
            this.groupBoxDataToFPGA.Location = new System.Drawing.Point(739, 14);
            this.groupBoxDataToFPGA.Name = "groupBoxDataToFPGA";
            this.groupBoxDataToFPGA.Size = new System.Drawing.Size(301, 507);
            this.groupBoxDataToFPGA.TabIndex = 20;
            this.groupBoxDataToFPGA.TabStop = false;
            this.groupBoxDataToFPGA.Text = "Data To FPGA";
            // label142
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(121, 103);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(109, 13);
            this.label142.TabIndex = 46;
            this.label142.Text = "Start Address (reg 17)";
            // textBoxStartAddrToFPGA
            this.textBoxStartAddrToFPGA.Location = new System.Drawing.Point(124, 122);
            this.textBoxStartAddrToFPGA.Name = "textBoxStartAddrToFPGA";
            this.textBoxStartAddrToFPGA.Size = new System.Drawing.Size(106, 20);
            this.textBoxStartAddrToFPGA.TabIndex = 45;
            this.textBoxStartAddrToFPGA.Text = "0";
            // textBoxFPGADownloadLocation
            this.textBoxFPGADownloadLocation.Location = new System.Drawing.Point(124, 57);
            this.textBoxFPGADownloadLocation.Name = "textBoxFPGADownloadLocation";
            this.textBoxFPGADownloadLocation.Size = new System.Drawing.Size(106, 20);
            this.textBoxFPGADownloadLocation.TabIndex = 43;
            // label126
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(121, 41);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(72, 13);
            this.label126.TabIndex = 42;
            this.label126.Text = "Data Register";
            // labelDataToFPGA
            this.labelDataToFPGA.AutoSize = true;
            this.labelDataToFPGA.Location = new System.Drawing.Point(17, 179);
            this.labelDataToFPGA.Name = "labelDataToFPGA";
            this.labelDataToFPGA.Size = new System.Drawing.Size(93, 13);
            this.labelDataToFPGA.TabIndex = 41;
            this.labelDataToFPGA.Text = "labelDataToFPGA";
            // listViewDAQDownloadData
            this.listViewDAQDownloadData.HideSelection = false;
            this.listViewDAQDownloadData.Location = new System.Drawing.Point(13, 212);
            this.listViewDAQDownloadData.Name = "listViewDAQDownloadData";
            this.listViewDAQDownloadData.Size = new System.Drawing.Size(268, 279);
            this.listViewDAQDownloadData.TabIndex = 40;
            this.listViewDAQDownloadData.UseCompatibleStateImageBehavior = false;
            this.listViewDAQDownloadData.View = System.Windows.Forms.View.List;
            // buttonPasteFPGADataFromClipboard
            this.buttonPasteFPGADataFromClipboard.Location = new System.Drawing.Point(13, 75);
            this.buttonPasteFPGADataFromClipboard.Name = "buttonPasteFPGADataFromClipboard";
            this.buttonPasteFPGADataFromClipboard.Size = new System.Drawing.Size(97, 41);
            this.buttonPasteFPGADataFromClipboard.TabIndex = 39;
            this.buttonPasteFPGADataFromClipboard.Text = "Paste From Clipboard";
            this.buttonPasteFPGADataFromClipboard.UseVisualStyleBackColor = true;
            this.buttonPasteFPGADataFromClipboard.Click += new System.EventHandler(this.buttonPasteFPGADataFromClipboard_Click);
            // buttonSendFPGAData
            this.buttonSendFPGAData.Location = new System.Drawing.Point(13, 122);
            this.buttonSendFPGAData.Name = "buttonSendFPGAData";
            this.buttonSendFPGAData.Size = new System.Drawing.Size(97, 41);
            this.buttonSendFPGAData.TabIndex = 38;
            this.buttonSendFPGAData.Text = "Send to Device";
            this.buttonSendFPGAData.UseVisualStyleBackColor = true;
            this.buttonSendFPGAData.Click += new System.EventHandler(this.buttonSendFPGAData_Click);
            // buttonLoadFPGADataFromFile
            this.buttonLoadFPGADataFromFile.Location = new System.Drawing.Point(12, 28);
            this.buttonLoadFPGADataFromFile.Name = "buttonLoadFPGADataFromFile";
            this.buttonLoadFPGADataFromFile.Size = new System.Drawing.Size(98, 41);
            this.buttonLoadFPGADataFromFile.TabIndex = 37;
            this.buttonLoadFPGADataFromFile.Text = "Load from File..";
            this.buttonLoadFPGADataFromFile.UseVisualStyleBackColor = true;
            this.buttonLoadFPGADataFromFile.Click += new System.EventHandler(this.buttonLoadFPGADataFromFile_Click);
            // groupBoxDataFromFPGA
            this.groupBoxDataFromFPGA.Controls.Add(this.textBoxStartAddrFromFPGA);
            this.groupBoxDataFromFPGA.Controls.Add(this.label106);
            this.groupBoxDataFromFPGA.Controls.Add(this.buttonCopyDAQToClipboard);
            this.groupBoxDataFromFPGA.Controls.Add(this.textBoxDAQBytesToRead);
            this.groupBoxDataFromFPGA.Controls.Add(this.label80);
            this.groupBoxDataFromFPGA.Controls.Add(this.listViewDAQData);
            this.groupBoxDataFromFPGA.Controls.Add(this.buttonGetFGADAQData);
            this.groupBoxDataFromFPGA.Location = new System.Drawing.Point(16, 14);
            this.groupBoxDataFromFPGA.Name = "groupBoxDataFromFPGA";
            this.groupBoxDataFromFPGA.Size = new System.Drawing.Size(711, 508);
            this.groupBoxDataFromFPGA.TabIndex = 19;
            this.groupBoxDataFromFPGA.TabStop = false;
            this.groupBoxDataFromFPGA.Text = "Data From FPGA";
            // textBoxStartAddrFromFPGA
            this.textBoxStartAddrFromFPGA.Location = new System.Drawing.Point(306, 70);
            this.textBoxStartAddrFromFPGA.Name = "textBoxStartAddrFromFPGA";
            this.textBoxStartAddrFromFPGA.Size = new System.Drawing.Size(77, 20);
            this.textBoxStartAddrFromFPGA.TabIndex = 25;
            this.textBoxStartAddrFromFPGA.Text = "0";
            // label106
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(191, 73);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(109, 13);
            this.label106.TabIndex = 24;
            this.label106.Text = "Start Address (reg 17)";
            // buttonCopyDAQToClipboard
            this.buttonCopyDAQToClipboard.Location = new System.Drawing.Point(19, 73);
            this.buttonCopyDAQToClipboard.Name = "buttonCopyDAQToClipboard";
            this.buttonCopyDAQToClipboard.Size = new System.Drawing.Size(136, 39);
            this.buttonCopyDAQToClipboard.TabIndex = 23;
            this.buttonCopyDAQToClipboard.Text = "Copy To Clipboard";
            this.buttonCopyDAQToClipboard.UseVisualStyleBackColor = true;
            this.buttonCopyDAQToClipboard.Click += new System.EventHandler(this.buttonCopyDAQToClipboard_Click);
            // textBoxDAQBytesToRead
            this.textBoxDAQBytesToRead.Location = new System.Drawing.Point(306, 38);
            this.textBoxDAQBytesToRead.Name = "textBoxDAQBytesToRead";
            this.textBoxDAQBytesToRead.Size = new System.Drawing.Size(77, 20);
            this.textBoxDAQBytesToRead.TabIndex = 22;
            // label80
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(191, 41);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(83, 13);
            this.label80.TabIndex = 21;
            this.label80.Text = "Words To Read";
            // listViewDAQData
            this.listViewDAQData.HideSelection = false;
            this.listViewDAQData.Location = new System.Drawing.Point(18, 132);
            this.listViewDAQData.Name = "listViewDAQData";
            this.listViewDAQData.Size = new System.Drawing.Size(673, 359);
            this.listViewDAQData.TabIndex = 20;
            this.listViewDAQData.UseCompatibleStateImageBehavior = false;
            this.listViewDAQData.View = System.Windows.Forms.View.List;
            // buttonGetFGADAQData
            this.buttonGetFGADAQData.Location = new System.Drawing.Point(18, 28);
            this.buttonGetFGADAQData.Name = "buttonGetFGADAQData";
            this.buttonGetFGADAQData.Size = new System.Drawing.Size(137, 39);
            this.buttonGetFGADAQData.TabIndex = 19;
            this.buttonGetFGADAQData.Text = "Get FPGA DAQ Data";
            this.buttonGetFGADAQData.UseVisualStyleBackColor = true;
            this.buttonGetFGADAQData.Click += new System.EventHandler(this.buttonGetFGADAQData_Click);
            // tabDAQSettings
            this.tabDAQSettings.Controls.Add(this.groupBoxDAQ4);
            this.tabDAQSettings.Location = new System.Drawing.Point(4, 40);
            this.tabDAQSettings.Name = "tabDAQSettings";
            this.tabDAQSettings.Size = new System.Drawing.Size(1116, 659);
            this.tabDAQSettings.TabIndex = 12;
            this.tabDAQSettings.Text = "DAQ Settings";
            this.tabDAQSettings.UseVisualStyleBackColor = true;
            // groupBoxDAQ4
            this.groupBoxDAQ4.Controls.Add(this.dgDAQFloatSettings);
            this.groupBoxDAQ4.Controls.Add(this.dgDAQBoolSettings);
            this.groupBoxDAQ4.Controls.Add(this.buttonSaveDAQSettings);
            this.groupBoxDAQ4.Controls.Add(this.buttonRequestDAQSettings);
            this.groupBoxDAQ4.Controls.Add(this.buttonSendDAQSettings);
            this.groupBoxDAQ4.Controls.Add(this.buttonLoadDAQSettings);
            this.groupBoxDAQ4.Controls.Add(this.dgDAQIntSettings);
            this.groupBoxDAQ4.Location = new System.Drawing.Point(16, 18);
            this.groupBoxDAQ4.Name = "groupBoxDAQ4";
            this.groupBoxDAQ4.Size = new System.Drawing.Size(1022, 565);
            this.groupBoxDAQ4.TabIndex = 36;
            this.groupBoxDAQ4.TabStop = false;
            this.groupBoxDAQ4.Text = "DAQ Settings";
            // dgDAQFloatSettings
            this.dgDAQFloatSettings.AllowUserToAddRows = false;
            this.dgDAQFloatSettings.AllowUserToDeleteRows = false;
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle55.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle55.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle55.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle55.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle55.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDAQFloatSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle55;
            this.dgDAQFloatSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle56.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle56.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle56.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle56.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle56.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDAQFloatSettings.DefaultCellStyle = dataGridViewCellStyle56;
            this.dgDAQFloatSettings.Location = new System.Drawing.Point(163, 248);
            this.dgDAQFloatSettings.Name = "dgDAQFloatSettings";
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle57.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle57.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle57.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle57.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle57.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDAQFloatSettings.RowHeadersDefaultCellStyle = dataGridViewCellStyle57;
            this.dgDAQFloatSettings.Size = new System.Drawing.Size(415, 297);
            this.dgDAQFloatSettings.TabIndex = 15;
            this.dgDAQFloatSettings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgDAQFloatSettings_DataError);
            // dgDAQBoolSettings
            this.dgDAQBoolSettings.AllowUserToAddRows = false;
            this.dgDAQBoolSettings.AllowUserToDeleteRows = false;
            dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle58.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle58.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle58.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle58.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle58.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDAQBoolSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle58;
            this.dgDAQBoolSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle59.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle59.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle59.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle59.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle59.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDAQBoolSettings.DefaultCellStyle = dataGridViewCellStyle59;
            this.dgDAQBoolSettings.Location = new System.Drawing.Point(584, 19);
            this.dgDAQBoolSettings.Name = "dgDAQBoolSettings";
            dataGridViewCellStyle60.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle60.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle60.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle60.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle60.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle60.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDAQBoolSettings.RowHeadersDefaultCellStyle = dataGridViewCellStyle60;
            this.dgDAQBoolSettings.Size = new System.Drawing.Size(415, 526);
            this.dgDAQBoolSettings.TabIndex = 14;
            this.dgDAQBoolSettings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgDAQBoolSettings_DataError);
            // buttonSaveDAQSettings
            this.buttonSaveDAQSettings.Location = new System.Drawing.Point(19, 201);
            this.buttonSaveDAQSettings.Name = "buttonSaveDAQSettings";
            this.buttonSaveDAQSettings.Size = new System.Drawing.Size(113, 45);
            this.buttonSaveDAQSettings.TabIndex = 13;
            this.buttonSaveDAQSettings.Text = "Save to Disk...";
            this.buttonSaveDAQSettings.UseVisualStyleBackColor = true;
            this.buttonSaveDAQSettings.Click += new System.EventHandler(this.buttonSaveDAQSettings_Click);
            // buttonRequestDAQSettings
            this.buttonRequestDAQSettings.Location = new System.Drawing.Point(19, 70);
            this.buttonRequestDAQSettings.Name = "buttonRequestDAQSettings";
            this.buttonRequestDAQSettings.Size = new System.Drawing.Size(113, 45);
            this.buttonRequestDAQSettings.TabIndex = 12;
            this.buttonRequestDAQSettings.Text = "Request from DAQ";
            this.buttonRequestDAQSettings.UseVisualStyleBackColor = true;
            this.buttonRequestDAQSettings.Click += new System.EventHandler(this.buttonRequestDAQSettings_Click);
            // buttonSendDAQSettings
            this.buttonSendDAQSettings.Location = new System.Drawing.Point(19, 19);
            this.buttonSendDAQSettings.Name = "buttonSendDAQSettings";
            this.buttonSendDAQSettings.Size = new System.Drawing.Size(113, 45);
            this.buttonSendDAQSettings.TabIndex = 11;
            this.buttonSendDAQSettings.Text = "Send to DAQ";
            this.buttonSendDAQSettings.UseVisualStyleBackColor = true;
            this.buttonSendDAQSettings.Click += new System.EventHandler(this.buttonSendDAQSettings_Click);
            // buttonLoadDAQSettings
            this.buttonLoadDAQSettings.Location = new System.Drawing.Point(19, 150);
            this.buttonLoadDAQSettings.Name = "buttonLoadDAQSettings";
            this.buttonLoadDAQSettings.Size = new System.Drawing.Size(113, 45);
            this.buttonLoadDAQSettings.TabIndex = 10;
            this.buttonLoadDAQSettings.Text = "Load From Disk...";
            this.buttonLoadDAQSettings.UseVisualStyleBackColor = true;
            this.buttonLoadDAQSettings.Click += new System.EventHandler(this.buttonLoadDAQSettings_Click);
            // dgDAQIntSettings
            this.dgDAQIntSettings.AllowUserToAddRows = false;
            this.dgDAQIntSettings.AllowUserToDeleteRows = false;
            dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle61.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle61.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle61.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle61.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle61.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDAQIntSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle61;
            this.dgDAQIntSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle62.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle62.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle62.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle62.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle62.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDAQIntSettings.DefaultCellStyle = dataGridViewCellStyle62;
            this.dgDAQIntSettings.Location = new System.Drawing.Point(163, 19);
            this.dgDAQIntSettings.Name = "dgDAQIntSettings";
            dataGridViewCellStyle63.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle63.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle63.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle63.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle63.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle63.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDAQIntSettings.RowHeadersDefaultCellStyle = dataGridViewCellStyle63;
            this.dgDAQIntSettings.Size = new System.Drawing.Size(415, 223);
            this.dgDAQIntSettings.TabIndex = 9;
            this.dgDAQIntSettings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgDAQIntSettings_DataError);
            // tabDAQFPGARegisters
            this.tabDAQFPGARegisters.Controls.Add(this.groupBox14);
            this.tabDAQFPGARegisters.Controls.Add(this.label109);
            this.tabDAQFPGARegisters.Controls.Add(this.comboBoxFPGARegistersSystemSelect);
            this.tabDAQFPGARegisters.Controls.Add(this.groupBox15);
            this.tabDAQFPGARegisters.Controls.Add(this.groupBoxDAQDebug2);
            this.tabDAQFPGARegisters.Controls.Add(this.groupBoxDAQDebug1);
            this.tabDAQFPGARegisters.Controls.Add(this.groupBoxDAQDebug3);
            this.tabDAQFPGARegisters.Controls.Add(this.groupBox4);
            this.tabDAQFPGARegisters.Controls.Add(this.groupBox1);
            this.tabDAQFPGARegisters.Controls.Add(this.groupBox2);
            this.tabDAQFPGARegisters.Location = new System.Drawing.Point(4, 40);
            this.tabDAQFPGARegisters.Name = "tabDAQFPGARegisters";
            this.tabDAQFPGARegisters.Size = new System.Drawing.Size(1116, 659);
            this.tabDAQFPGARegisters.TabIndex = 13;
            this.tabDAQFPGARegisters.Text = "FPGA Registers";
            this.tabDAQFPGARegisters.UseVisualStyleBackColor = true;
            // groupBox14
            this.groupBox14.Controls.Add(this.labelFPGAConfigurationTOC1);
            this.groupBox14.Controls.Add(this.labelCurrentFPGAConfiguration);
            this.groupBox14.Controls.Add(this.comboBoxFPGAConfigurationSwitch);
            this.groupBox14.Controls.Add(this.buttonFPGAConfigurationSwitch);
            this.groupBox14.Location = new System.Drawing.Point(878, 44);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(193, 287);
            this.groupBox14.TabIndex = 23;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "FPGA Configurations";
            // labelFPGAConfigurationTOC1
            this.labelFPGAConfigurationTOC1.AutoSize = true;
            this.labelFPGAConfigurationTOC1.Location = new System.Drawing.Point(10, 26);
            this.labelFPGAConfigurationTOC1.Name = "labelFPGAConfigurationTOC1";
            this.labelFPGAConfigurationTOC1.Size = new System.Drawing.Size(147, 13);
            this.labelFPGAConfigurationTOC1.TabIndex = 76;
            this.labelFPGAConfigurationTOC1.Text = "labelFPGAConfigurationTOC1";
            // labelCurrentFPGAConfiguration
            this.labelCurrentFPGAConfiguration.AutoSize = true;
            this.labelCurrentFPGAConfiguration.Location = new System.Drawing.Point(10, 169);
            this.labelCurrentFPGAConfiguration.Name = "labelCurrentFPGAConfiguration";
            this.labelCurrentFPGAConfiguration.Size = new System.Drawing.Size(153, 13);
            this.labelCurrentFPGAConfiguration.TabIndex = 75;
            this.labelCurrentFPGAConfiguration.Text = "labelCurrentFPGAConfiguration";
            // comboBoxFPGAConfigurationSwitch
            this.comboBoxFPGAConfigurationSwitch.FormattingEnabled = true;
            this.comboBoxFPGAConfigurationSwitch.Location = new System.Drawing.Point(13, 189);
            this.comboBoxFPGAConfigurationSwitch.Name = "comboBoxFPGAConfigurationSwitch";
            this.comboBoxFPGAConfigurationSwitch.Size = new System.Drawing.Size(116, 21);
            this.comboBoxFPGAConfigurationSwitch.TabIndex = 74;
            // buttonFPGAConfigurationSwitch
            this.buttonFPGAConfigurationSwitch.Location = new System.Drawing.Point(13, 233);
            this.buttonFPGAConfigurationSwitch.Name = "buttonFPGAConfigurationSwitch";
            this.buttonFPGAConfigurationSwitch.Size = new System.Drawing.Size(116, 42);
            this.buttonFPGAConfigurationSwitch.TabIndex = 73;
            this.buttonFPGAConfigurationSwitch.Text = "Switch FPGA Configuration";
            this.buttonFPGAConfigurationSwitch.UseVisualStyleBackColor = true;
            this.buttonFPGAConfigurationSwitch.Click += new System.EventHandler(this.buttonFPGAConfigurationSwitch_Click);
            // label109
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(6, 17);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(74, 13);
            this.label109.TabIndex = 22;
            this.label109.Text = "Select System";
            // comboBoxFPGARegistersSystemSelect
            this.comboBoxFPGARegistersSystemSelect.FormattingEnabled = true;
            this.comboBoxFPGARegistersSystemSelect.Location = new System.Drawing.Point(86, 14);
            this.comboBoxFPGARegistersSystemSelect.Name = "comboBoxFPGARegistersSystemSelect";
            this.comboBoxFPGARegistersSystemSelect.Size = new System.Drawing.Size(169, 21);
            this.comboBoxFPGARegistersSystemSelect.TabIndex = 21;
            // groupBox15
            this.groupBox15.Controls.Add(this.labelReadRegisterBitBit);
            this.groupBox15.Controls.Add(this.label56);
            this.groupBox15.Controls.Add(this.label59);
            this.groupBox15.Controls.Add(this.textBoxReadRegisterBitBit);
            this.groupBox15.Controls.Add(this.label61);
            this.groupBox15.Controls.Add(this.buttonReadFPGARegisterBit);
            this.groupBox15.Controls.Add(this.textBoxReadRegisterBitRegister);
            this.groupBox15.Location = new System.Drawing.Point(1129, 304);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(193, 149);
            this.groupBox15.TabIndex = 19;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Read FPGA Register Bit";
            this.groupBox15.Visible = false;
            // labelReadRegisterBitBit
            this.labelReadRegisterBitBit.AutoSize = true;
            this.labelReadRegisterBitBit.Location = new System.Drawing.Point(99, 77);
            this.labelReadRegisterBitBit.Name = "labelReadRegisterBitBit";
            this.labelReadRegisterBitBit.Size = new System.Drawing.Size(34, 13);
            this.labelReadRegisterBitBit.TabIndex = 14;
            this.labelReadRegisterBitBit.Text = "Value";
            // label56
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(12, 77);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(60, 13);
            this.label56.TabIndex = 13;
            this.label56.Text = "Value (0/1)";
            // label59
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(12, 51);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(49, 13);
            this.label59.TabIndex = 11;
            this.label59.Text = "Bit (0-31)";
            // textBoxReadRegisterBitBit
            this.textBoxReadRegisterBitBit.Location = new System.Drawing.Point(102, 48);
            this.textBoxReadRegisterBitBit.Name = "textBoxReadRegisterBitBit";
            this.textBoxReadRegisterBitBit.Size = new System.Drawing.Size(53, 20);
            this.textBoxReadRegisterBitBit.TabIndex = 9;
            // label61
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(12, 27);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(46, 13);
            this.label61.TabIndex = 8;
            this.label61.Text = "Register";
            // buttonReadFPGARegisterBit
            this.buttonReadFPGARegisterBit.Location = new System.Drawing.Point(15, 104);
            this.buttonReadFPGARegisterBit.Name = "buttonReadFPGARegisterBit";
            this.buttonReadFPGARegisterBit.Size = new System.Drawing.Size(86, 29);
            this.buttonReadFPGARegisterBit.TabIndex = 4;
            this.buttonReadFPGARegisterBit.Text = "Read";
            this.buttonReadFPGARegisterBit.UseVisualStyleBackColor = true;
            this.buttonReadFPGARegisterBit.Click += new System.EventHandler(this.buttonReadFPGARegisterBit_Click);
            // textBoxReadRegisterBitRegister
            this.textBoxReadRegisterBitRegister.Location = new System.Drawing.Point(102, 23);
            this.textBoxReadRegisterBitRegister.Name = "textBoxReadRegisterBitRegister";
            this.textBoxReadRegisterBitRegister.Size = new System.Drawing.Size(53, 20);
            this.textBoxReadRegisterBitRegister.TabIndex = 0;
            // groupBoxDAQDebug2
            this.groupBoxDAQDebug2.Controls.Add(this.labelPHYRegisterReadValue);
            this.groupBoxDAQDebug2.Controls.Add(this.label70);
            this.groupBoxDAQDebug2.Controls.Add(this.buttonPHYRegisterRead);
            this.groupBoxDAQDebug2.Controls.Add(this.label67);
            this.groupBoxDAQDebug2.Controls.Add(this.textBoxPHYRegisterRegister);
            this.groupBoxDAQDebug2.Controls.Add(this.label68);
            this.groupBoxDAQDebug2.Controls.Add(this.textBoxPHYRegisterValue);
            this.groupBoxDAQDebug2.Controls.Add(this.label69);
            this.groupBoxDAQDebug2.Controls.Add(this.buttonPHYRegisterWrite);
            this.groupBoxDAQDebug2.Controls.Add(this.textBoxPHYRegisterPHY);
            this.groupBoxDAQDebug2.Location = new System.Drawing.Point(878, 340);
            this.groupBoxDAQDebug2.Name = "groupBoxDAQDebug2";
            this.groupBoxDAQDebug2.Size = new System.Drawing.Size(193, 291);
            this.groupBoxDAQDebug2.TabIndex = 20;
            this.groupBoxDAQDebug2.TabStop = false;
            this.groupBoxDAQDebug2.Text = "FPGA PHY Registers";
            // labelPHYRegisterReadValue
            this.labelPHYRegisterReadValue.AutoSize = true;
            this.labelPHYRegisterReadValue.Location = new System.Drawing.Point(99, 182);
            this.labelPHYRegisterReadValue.Name = "labelPHYRegisterReadValue";
            this.labelPHYRegisterReadValue.Size = new System.Drawing.Size(60, 13);
            this.labelPHYRegisterReadValue.TabIndex = 16;
            this.labelPHYRegisterReadValue.Text = "ReadValue";
            // label70
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(15, 182);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(34, 13);
            this.label70.TabIndex = 15;
            this.label70.Text = "Value";
            // buttonPHYRegisterRead
            this.buttonPHYRegisterRead.Location = new System.Drawing.Point(13, 209);
            this.buttonPHYRegisterRead.Name = "buttonPHYRegisterRead";
            this.buttonPHYRegisterRead.Size = new System.Drawing.Size(86, 29);
            this.buttonPHYRegisterRead.TabIndex = 14;
            this.buttonPHYRegisterRead.Text = "Read";
            this.buttonPHYRegisterRead.UseVisualStyleBackColor = true;
            this.buttonPHYRegisterRead.Click += new System.EventHandler(this.buttonPHYRegisterRead_Click);
            // label67
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(12, 54);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(73, 13);
            this.label67.TabIndex = 13;
            this.label67.Text = "Register (dec)";
            // textBoxPHYRegisterRegister
            this.textBoxPHYRegisterRegister.Location = new System.Drawing.Point(102, 49);
            this.textBoxPHYRegisterRegister.Name = "textBoxPHYRegisterRegister";
            this.textBoxPHYRegisterRegister.Size = new System.Drawing.Size(53, 20);
            this.textBoxPHYRegisterRegister.TabIndex = 12;
            // label68
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(13, 82);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(60, 13);
            this.label68.TabIndex = 11;
            this.label68.Text = "Value (hex)";
            // textBoxPHYRegisterValue
            this.textBoxPHYRegisterValue.Location = new System.Drawing.Point(102, 79);
            this.textBoxPHYRegisterValue.Name = "textBoxPHYRegisterValue";
            this.textBoxPHYRegisterValue.Size = new System.Drawing.Size(53, 20);
            this.textBoxPHYRegisterValue.TabIndex = 9;
            // label69
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(12, 27);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(53, 13);
            this.label69.TabIndex = 8;
            this.label69.Text = "PHY (0-2)";
            // buttonPHYRegisterWrite
            this.buttonPHYRegisterWrite.Location = new System.Drawing.Point(13, 119);
            this.buttonPHYRegisterWrite.Name = "buttonPHYRegisterWrite";
            this.buttonPHYRegisterWrite.Size = new System.Drawing.Size(86, 29);
            this.buttonPHYRegisterWrite.TabIndex = 4;
            this.buttonPHYRegisterWrite.Text = "Write";
            this.buttonPHYRegisterWrite.UseVisualStyleBackColor = true;
            this.buttonPHYRegisterWrite.Click += new System.EventHandler(this.buttonPHYRegisterWrite_Click);
            // textBoxPHYRegisterPHY
            this.textBoxPHYRegisterPHY.Location = new System.Drawing.Point(102, 23);
            this.textBoxPHYRegisterPHY.Name = "textBoxPHYRegisterPHY";
            this.textBoxPHYRegisterPHY.Size = new System.Drawing.Size(53, 20);
            this.textBoxPHYRegisterPHY.TabIndex = 0;
            // groupBoxDAQDebug1
            this.groupBoxDAQDebug1.Controls.Add(this.label54);
            this.groupBoxDAQDebug1.Controls.Add(this.textBoxSetRegisterBitValue);
            this.groupBoxDAQDebug1.Controls.Add(this.label48);
            this.groupBoxDAQDebug1.Controls.Add(this.textBoxSetRegisterBitBit);
            this.groupBoxDAQDebug1.Controls.Add(this.label51);
            this.groupBoxDAQDebug1.Controls.Add(this.buttonSetFPGARegisterBit);
            this.groupBoxDAQDebug1.Controls.Add(this.textBoxSetRegisterBitRegister);
            this.groupBoxDAQDebug1.Location = new System.Drawing.Point(878, 44);
            this.groupBoxDAQDebug1.Name = "groupBoxDAQDebug1";
            this.groupBoxDAQDebug1.Size = new System.Drawing.Size(193, 150);
            this.groupBoxDAQDebug1.TabIndex = 18;
            this.groupBoxDAQDebug1.TabStop = false;
            this.groupBoxDAQDebug1.Text = "Set FPGA Register Bit";
            // label54
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(12, 77);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(60, 13);
            this.label54.TabIndex = 13;
            this.label54.Text = "Value (0/1)";
            // textBoxSetRegisterBitValue
            this.textBoxSetRegisterBitValue.Location = new System.Drawing.Point(102, 74);
            this.textBoxSetRegisterBitValue.Name = "textBoxSetRegisterBitValue";
            this.textBoxSetRegisterBitValue.Size = new System.Drawing.Size(53, 20);
            this.textBoxSetRegisterBitValue.TabIndex = 12;
            // label48
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(12, 51);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(49, 13);
            this.label48.TabIndex = 11;
            this.label48.Text = "Bit (0-31)";
            // textBoxSetRegisterBitBit
            this.textBoxSetRegisterBitBit.Location = new System.Drawing.Point(102, 48);
            this.textBoxSetRegisterBitBit.Name = "textBoxSetRegisterBitBit";
            this.textBoxSetRegisterBitBit.Size = new System.Drawing.Size(53, 20);
            this.textBoxSetRegisterBitBit.TabIndex = 9;
            // label51
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(12, 27);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(46, 13);
            this.label51.TabIndex = 8;
            this.label51.Text = "Register";
            // buttonSetFPGARegisterBit
            this.buttonSetFPGARegisterBit.Location = new System.Drawing.Point(13, 109);
            this.buttonSetFPGARegisterBit.Name = "buttonSetFPGARegisterBit";
            this.buttonSetFPGARegisterBit.Size = new System.Drawing.Size(86, 29);
            this.buttonSetFPGARegisterBit.TabIndex = 4;
            this.buttonSetFPGARegisterBit.Text = "Set";
            this.buttonSetFPGARegisterBit.UseVisualStyleBackColor = true;
            this.buttonSetFPGARegisterBit.Click += new System.EventHandler(this.buttonSetFPGARegisterBit_Click);
            // textBoxSetRegisterBitRegister
            this.textBoxSetRegisterBitRegister.Location = new System.Drawing.Point(102, 23);
            this.textBoxSetRegisterBitRegister.Name = "textBoxSetRegisterBitRegister";
            this.textBoxSetRegisterBitRegister.Size = new System.Drawing.Size(53, 20);
            this.textBoxSetRegisterBitRegister.TabIndex = 0;
            // groupBoxDAQDebug3
            this.groupBoxDAQDebug3.Controls.Add(this.label44);
            this.groupBoxDAQDebug3.Controls.Add(this.textBoxDebugRead2);
            this.groupBoxDAQDebug3.Controls.Add(this.textBoxDebugWrite2);
            this.groupBoxDAQDebug3.Controls.Add(this.label42);
            this.groupBoxDAQDebug3.Controls.Add(this.label40);
            this.groupBoxDAQDebug3.Controls.Add(this.label1);
            this.groupBoxDAQDebug3.Controls.Add(this.textBoxDebugRead1);
            this.groupBoxDAQDebug3.Controls.Add(this.ButtonDebug);
            this.groupBoxDAQDebug3.Controls.Add(this.textBoxDebugWrite1);
            this.groupBoxDAQDebug3.Location = new System.Drawing.Point(878, 497);
            this.groupBoxDAQDebug3.Name = "groupBoxDAQDebug3";
            this.groupBoxDAQDebug3.Size = new System.Drawing.Size(193, 134);
            this.groupBoxDAQDebug3.TabIndex = 17;
            this.groupBoxDAQDebug3.TabStop = false;
            this.groupBoxDAQDebug3.Text = "Debug Command";
            // label44
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 71);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(30, 13);
            this.label44.TabIndex = 11;
            this.label44.Text = "Data";
            // textBoxDebugRead2
            this.textBoxDebugRead2.Location = new System.Drawing.Point(128, 68);
            this.textBoxDebugRead2.Name = "textBoxDebugRead2";
            this.textBoxDebugRead2.Size = new System.Drawing.Size(53, 20);
            this.textBoxDebugRead2.TabIndex = 10;
            // textBoxDebugWrite2
            this.textBoxDebugWrite2.Location = new System.Drawing.Point(70, 68);
            this.textBoxDebugWrite2.Name = "textBoxDebugWrite2";
            this.textBoxDebugWrite2.Size = new System.Drawing.Size(53, 20);
            this.textBoxDebugWrite2.TabIndex = 9;
            // label42
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(10, 40);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(54, 13);
            this.label42.TabIndex = 8;
            this.label42.Text = "Command";
            // label40
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(125, 19);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(61, 13);
            this.label40.TabIndex = 7;
            this.label40.Text = "Read Back";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Write Out";
            // textBoxDebugRead1
            this.textBoxDebugRead1.Location = new System.Drawing.Point(128, 37);
            this.textBoxDebugRead1.Name = "textBoxDebugRead1";
            this.textBoxDebugRead1.Size = new System.Drawing.Size(53, 20);
            this.textBoxDebugRead1.TabIndex = 5;
            // ButtonDebug
            this.ButtonDebug.Location = new System.Drawing.Point(13, 97);
            this.ButtonDebug.Name = "ButtonDebug";
            this.ButtonDebug.Size = new System.Drawing.Size(86, 29);
            this.ButtonDebug.TabIndex = 4;
            this.ButtonDebug.Text = "Go";
            this.ButtonDebug.UseVisualStyleBackColor = true;
            this.ButtonDebug.Click += new System.EventHandler(this.ButtonDebug_Click);
            // textBoxDebugWrite1
            this.textBoxDebugWrite1.Location = new System.Drawing.Point(70, 37);
            this.textBoxDebugWrite1.Name = "textBoxDebugWrite1";
            this.textBoxDebugWrite1.Size = new System.Drawing.Size(53, 20);
            this.textBoxDebugWrite1.TabIndex = 0;
            // groupBox4
            this.groupBox4.Controls.Add(this.labelGetFPGARegister);
            this.groupBox4.Controls.Add(this.buttonDAQGetFPGARegister);
            this.groupBox4.Controls.Add(this.label135);
            this.groupBox4.Controls.Add(this.textBoxGetDAQRegister);
            this.groupBox4.Location = new System.Drawing.Point(630, 498);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(242, 133);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Get FPGA Register";
            // labelGetFPGARegister
            this.labelGetFPGARegister.AutoSize = true;
            this.labelGetFPGARegister.Location = new System.Drawing.Point(13, 59);
            this.labelGetFPGARegister.Name = "labelGetFPGARegister";
            this.labelGetFPGARegister.Size = new System.Drawing.Size(46, 13);
            this.labelGetFPGARegister.TabIndex = 4;
            this.labelGetFPGARegister.Text = "Register";
            // buttonDAQGetFPGARegister
            this.buttonDAQGetFPGARegister.Location = new System.Drawing.Point(14, 85);
            this.buttonDAQGetFPGARegister.Name = "buttonDAQGetFPGARegister";
            this.buttonDAQGetFPGARegister.Size = new System.Drawing.Size(86, 29);
            this.buttonDAQGetFPGARegister.TabIndex = 3;
            this.buttonDAQGetFPGARegister.Text = "Get Register";
            this.buttonDAQGetFPGARegister.UseVisualStyleBackColor = true;
            this.buttonDAQGetFPGARegister.Click += new System.EventHandler(this.buttonDAQGetFPGARegister_Click);
            // label135
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(13, 32);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(46, 13);
            this.label135.TabIndex = 1;
            this.label135.Text = "Register";
            // textBoxGetDAQRegister
            this.textBoxGetDAQRegister.Location = new System.Drawing.Point(65, 29);
            this.textBoxGetDAQRegister.Name = "textBoxGetDAQRegister";
            this.textBoxGetDAQRegister.Size = new System.Drawing.Size(66, 20);
            this.textBoxGetDAQRegister.TabIndex = 0;
            // groupBox1
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex10);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex10);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex10);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex9);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex8);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex7);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex6);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex9);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex9);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex8);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex8);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex7);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex7);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex6);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex6);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegDec4);
            this.groupBox1.Controls.Add(this.textBoxDAQValue4);
            this.groupBox1.Controls.Add(this.textBoxDAQRegister4);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegDec3);
            this.groupBox1.Controls.Add(this.textBoxDAQValue3);
            this.groupBox1.Controls.Add(this.textBoxDAQRegister3);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegDec2);
            this.groupBox1.Controls.Add(this.textBoxDAQValue2);
            this.groupBox1.Controls.Add(this.textBoxDAQRegister2);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex5);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex5);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex5);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex4);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex4);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex4);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex3);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex3);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex3);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex2);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex2);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex2);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegHex1);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.textBoxDAQRegisterHex1);
            this.groupBox1.Controls.Add(this.textBoxDAQValueHex1);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.textBoxDAQValue1);
            this.groupBox1.Controls.Add(this.buttonDAQFPGASetRegDec1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.textBoxDAQRegister1);
            this.groupBox1.Location = new System.Drawing.Point(630, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(242, 448);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Set FPGA Register";
            // buttonDAQFPGASetRegHex10
            this.buttonDAQFPGASetRegHex10.Location = new System.Drawing.Point(180, 414);
            this.buttonDAQFPGASetRegHex10.Name = "buttonDAQFPGASetRegHex10";
            this.buttonDAQFPGASetRegHex10.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex10.TabIndex = 49;
            this.buttonDAQFPGASetRegHex10.Text = "Set";
            this.buttonDAQFPGASetRegHex10.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex10.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // textBoxDAQRegisterHex10
            this.textBoxDAQRegisterHex10.Location = new System.Drawing.Point(16, 416);
            this.textBoxDAQRegisterHex10.Name = "textBoxDAQRegisterHex10";
            this.textBoxDAQRegisterHex10.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex10.TabIndex = 48;
            // textBoxDAQValueHex10
            this.textBoxDAQValueHex10.Location = new System.Drawing.Point(101, 416);
            this.textBoxDAQValueHex10.Name = "textBoxDAQValueHex10";
            this.textBoxDAQValueHex10.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex10.TabIndex = 47;
            // buttonDAQFPGASetRegHex9
            this.buttonDAQFPGASetRegHex9.Location = new System.Drawing.Point(180, 388);
            this.buttonDAQFPGASetRegHex9.Name = "buttonDAQFPGASetRegHex9";
            this.buttonDAQFPGASetRegHex9.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex9.TabIndex = 46;
            this.buttonDAQFPGASetRegHex9.Text = "Set";
            this.buttonDAQFPGASetRegHex9.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex9.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // buttonDAQFPGASetRegHex8
            this.buttonDAQFPGASetRegHex8.Location = new System.Drawing.Point(180, 362);
            this.buttonDAQFPGASetRegHex8.Name = "buttonDAQFPGASetRegHex8";
            this.buttonDAQFPGASetRegHex8.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex8.TabIndex = 45;
            this.buttonDAQFPGASetRegHex8.Text = "Set";
            this.buttonDAQFPGASetRegHex8.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex8.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // buttonDAQFPGASetRegHex7
            this.buttonDAQFPGASetRegHex7.Location = new System.Drawing.Point(180, 336);
            this.buttonDAQFPGASetRegHex7.Name = "buttonDAQFPGASetRegHex7";
            this.buttonDAQFPGASetRegHex7.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex7.TabIndex = 44;
            this.buttonDAQFPGASetRegHex7.Text = "Set";
            this.buttonDAQFPGASetRegHex7.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex7.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // buttonDAQFPGASetRegHex6
            this.buttonDAQFPGASetRegHex6.Location = new System.Drawing.Point(180, 310);
            this.buttonDAQFPGASetRegHex6.Name = "buttonDAQFPGASetRegHex6";
            this.buttonDAQFPGASetRegHex6.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex6.TabIndex = 43;
            this.buttonDAQFPGASetRegHex6.Text = "Set";
            this.buttonDAQFPGASetRegHex6.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex6.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // textBoxDAQRegisterHex9
            this.textBoxDAQRegisterHex9.Location = new System.Drawing.Point(16, 390);
            this.textBoxDAQRegisterHex9.Name = "textBoxDAQRegisterHex9";
            this.textBoxDAQRegisterHex9.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex9.TabIndex = 42;
            // textBoxDAQValueHex9
            this.textBoxDAQValueHex9.Location = new System.Drawing.Point(101, 390);
            this.textBoxDAQValueHex9.Name = "textBoxDAQValueHex9";
            this.textBoxDAQValueHex9.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex9.TabIndex = 41;
            // textBoxDAQRegisterHex8
            this.textBoxDAQRegisterHex8.Location = new System.Drawing.Point(16, 364);
            this.textBoxDAQRegisterHex8.Name = "textBoxDAQRegisterHex8";
            this.textBoxDAQRegisterHex8.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex8.TabIndex = 40;
            // textBoxDAQValueHex8
            this.textBoxDAQValueHex8.Location = new System.Drawing.Point(101, 364);
            this.textBoxDAQValueHex8.Name = "textBoxDAQValueHex8";
            this.textBoxDAQValueHex8.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex8.TabIndex = 39;
            // textBoxDAQRegisterHex7
            this.textBoxDAQRegisterHex7.Location = new System.Drawing.Point(16, 338);
            this.textBoxDAQRegisterHex7.Name = "textBoxDAQRegisterHex7";
            this.textBoxDAQRegisterHex7.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex7.TabIndex = 38;
            // textBoxDAQValueHex7
            this.textBoxDAQValueHex7.Location = new System.Drawing.Point(101, 338);
            this.textBoxDAQValueHex7.Name = "textBoxDAQValueHex7";
            this.textBoxDAQValueHex7.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex7.TabIndex = 37;
            // textBoxDAQRegisterHex6
            this.textBoxDAQRegisterHex6.Location = new System.Drawing.Point(16, 312);
            this.textBoxDAQRegisterHex6.Name = "textBoxDAQRegisterHex6";
            this.textBoxDAQRegisterHex6.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex6.TabIndex = 36;
            // textBoxDAQValueHex6
            this.textBoxDAQValueHex6.Location = new System.Drawing.Point(101, 312);
            this.textBoxDAQValueHex6.Name = "textBoxDAQValueHex6";
            this.textBoxDAQValueHex6.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex6.TabIndex = 35;
            // buttonDAQFPGASetRegDec4
            this.buttonDAQFPGASetRegDec4.Location = new System.Drawing.Point(180, 116);
            this.buttonDAQFPGASetRegDec4.Name = "buttonDAQFPGASetRegDec4";
            this.buttonDAQFPGASetRegDec4.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegDec4.TabIndex = 34;
            this.buttonDAQFPGASetRegDec4.Text = "Set";
            this.buttonDAQFPGASetRegDec4.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegDec4.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // textBoxDAQValue4
            this.textBoxDAQValue4.Location = new System.Drawing.Point(100, 118);
            this.textBoxDAQValue4.Name = "textBoxDAQValue4";
            this.textBoxDAQValue4.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValue4.TabIndex = 33;
            // textBoxDAQRegister4
            this.textBoxDAQRegister4.Location = new System.Drawing.Point(16, 118);
            this.textBoxDAQRegister4.Name = "textBoxDAQRegister4";
            this.textBoxDAQRegister4.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegister4.TabIndex = 32;
            // buttonDAQFPGASetRegDec3
            this.buttonDAQFPGASetRegDec3.Location = new System.Drawing.Point(180, 88);
            this.buttonDAQFPGASetRegDec3.Name = "buttonDAQFPGASetRegDec3";
            this.buttonDAQFPGASetRegDec3.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegDec3.TabIndex = 31;
            this.buttonDAQFPGASetRegDec3.Text = "Set";
            this.buttonDAQFPGASetRegDec3.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegDec3.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // textBoxDAQValue3
            this.textBoxDAQValue3.Location = new System.Drawing.Point(100, 90);
            this.textBoxDAQValue3.Name = "textBoxDAQValue3";
            this.textBoxDAQValue3.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValue3.TabIndex = 30;
            // textBoxDAQRegister3
            this.textBoxDAQRegister3.Location = new System.Drawing.Point(16, 90);
            this.textBoxDAQRegister3.Name = "textBoxDAQRegister3";
            this.textBoxDAQRegister3.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegister3.TabIndex = 29;
            // buttonDAQFPGASetRegDec2
            this.buttonDAQFPGASetRegDec2.Location = new System.Drawing.Point(180, 60);
            this.buttonDAQFPGASetRegDec2.Name = "buttonDAQFPGASetRegDec2";
            this.buttonDAQFPGASetRegDec2.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegDec2.TabIndex = 28;
            this.buttonDAQFPGASetRegDec2.Text = "Set";
            this.buttonDAQFPGASetRegDec2.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegDec2.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // textBoxDAQValue2
            this.textBoxDAQValue2.Location = new System.Drawing.Point(100, 62);
            this.textBoxDAQValue2.Name = "textBoxDAQValue2";
            this.textBoxDAQValue2.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValue2.TabIndex = 27;
            // textBoxDAQRegister2
            this.textBoxDAQRegister2.Location = new System.Drawing.Point(16, 62);
            this.textBoxDAQRegister2.Name = "textBoxDAQRegister2";
            this.textBoxDAQRegister2.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegister2.TabIndex = 26;
            // buttonDAQFPGASetRegHex5
            this.buttonDAQFPGASetRegHex5.Location = new System.Drawing.Point(180, 284);
            this.buttonDAQFPGASetRegHex5.Name = "buttonDAQFPGASetRegHex5";
            this.buttonDAQFPGASetRegHex5.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex5.TabIndex = 25;
            this.buttonDAQFPGASetRegHex5.Text = "Set";
            this.buttonDAQFPGASetRegHex5.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex5.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // textBoxDAQRegisterHex5
            this.textBoxDAQRegisterHex5.Location = new System.Drawing.Point(16, 286);
            this.textBoxDAQRegisterHex5.Name = "textBoxDAQRegisterHex5";
            this.textBoxDAQRegisterHex5.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex5.TabIndex = 24;
            // textBoxDAQValueHex5
            this.textBoxDAQValueHex5.Location = new System.Drawing.Point(101, 286);
            this.textBoxDAQValueHex5.Name = "textBoxDAQValueHex5";
            this.textBoxDAQValueHex5.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex5.TabIndex = 23;
            // buttonDAQFPGASetRegHex4
            this.buttonDAQFPGASetRegHex4.Location = new System.Drawing.Point(180, 258);
            this.buttonDAQFPGASetRegHex4.Name = "buttonDAQFPGASetRegHex4";
            this.buttonDAQFPGASetRegHex4.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex4.TabIndex = 22;
            this.buttonDAQFPGASetRegHex4.Text = "Set";
            this.buttonDAQFPGASetRegHex4.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex4.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // textBoxDAQRegisterHex4
            this.textBoxDAQRegisterHex4.Location = new System.Drawing.Point(16, 260);
            this.textBoxDAQRegisterHex4.Name = "textBoxDAQRegisterHex4";
            this.textBoxDAQRegisterHex4.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex4.TabIndex = 21;
            // textBoxDAQValueHex4
            this.textBoxDAQValueHex4.Location = new System.Drawing.Point(100, 260);
            this.textBoxDAQValueHex4.Name = "textBoxDAQValueHex4";
            this.textBoxDAQValueHex4.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex4.TabIndex = 20;
            // buttonDAQFPGASetRegHex3
            this.buttonDAQFPGASetRegHex3.Location = new System.Drawing.Point(180, 232);
            this.buttonDAQFPGASetRegHex3.Name = "buttonDAQFPGASetRegHex3";
            this.buttonDAQFPGASetRegHex3.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex3.TabIndex = 19;
            this.buttonDAQFPGASetRegHex3.Text = "Set";
            this.buttonDAQFPGASetRegHex3.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex3.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // textBoxDAQRegisterHex3
            this.textBoxDAQRegisterHex3.Location = new System.Drawing.Point(16, 234);
            this.textBoxDAQRegisterHex3.Name = "textBoxDAQRegisterHex3";
            this.textBoxDAQRegisterHex3.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex3.TabIndex = 17;
            // textBoxDAQValueHex3
            this.textBoxDAQValueHex3.Location = new System.Drawing.Point(100, 234);
            this.textBoxDAQValueHex3.Name = "textBoxDAQValueHex3";
            this.textBoxDAQValueHex3.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex3.TabIndex = 16;
            // buttonDAQFPGASetRegHex2
            this.buttonDAQFPGASetRegHex2.Location = new System.Drawing.Point(180, 206);
            this.buttonDAQFPGASetRegHex2.Name = "buttonDAQFPGASetRegHex2";
            this.buttonDAQFPGASetRegHex2.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex2.TabIndex = 14;
            this.buttonDAQFPGASetRegHex2.Text = "Set";
            this.buttonDAQFPGASetRegHex2.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex2.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // textBoxDAQRegisterHex2
            this.textBoxDAQRegisterHex2.Location = new System.Drawing.Point(16, 208);
            this.textBoxDAQRegisterHex2.Name = "textBoxDAQRegisterHex2";
            this.textBoxDAQRegisterHex2.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex2.TabIndex = 12;
            // textBoxDAQValueHex2
            this.textBoxDAQValueHex2.Location = new System.Drawing.Point(100, 208);
            this.textBoxDAQValueHex2.Name = "textBoxDAQValueHex2";
            this.textBoxDAQValueHex2.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex2.TabIndex = 11;
            // buttonDAQFPGASetRegHex1
            this.buttonDAQFPGASetRegHex1.Location = new System.Drawing.Point(180, 180);
            this.buttonDAQFPGASetRegHex1.Name = "buttonDAQFPGASetRegHex1";
            this.buttonDAQFPGASetRegHex1.Size = new System.Drawing.Size(53, 22);
            this.buttonDAQFPGASetRegHex1.TabIndex = 9;
            this.buttonDAQFPGASetRegHex1.Text = "Set";
            this.buttonDAQFPGASetRegHex1.UseVisualStyleBackColor = true;
            this.buttonDAQFPGASetRegHex1.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
            // label35
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(13, 166);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(46, 13);
            this.label35.TabIndex = 8;
            this.label35.Text = "Register";
            // textBoxDAQRegisterHex1
            this.textBoxDAQRegisterHex1.Location = new System.Drawing.Point(16, 182);
            this.textBoxDAQRegisterHex1.Name = "textBoxDAQRegisterHex1";
            this.textBoxDAQRegisterHex1.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQRegisterHex1.TabIndex = 7;
            // textBoxDAQValueHex1
            this.textBoxDAQValueHex1.Location = new System.Drawing.Point(99, 182);
            this.textBoxDAQValueHex1.Name = "textBoxDAQValueHex1";
            this.textBoxDAQValueHex1.Size = new System.Drawing.Size(66, 20);
            this.textBoxDAQValueHex1.TabIndex = 6;
            // label34
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(96, 166);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(56, 13);
            this.label34.TabIndex = 5;
            this.label34.Text = "Hex Value";
            // textBoxDAQValue1
            this.textBoxDAQValue1.Location = new System.Drawing.Point(99, 36);
            this.textBoxDAQValue1.Name = "textBoxDAQValue1";
            this.textBoxDAQValue1.Size = new System.Drawing.Size(66, 20);
        }
    }
}
