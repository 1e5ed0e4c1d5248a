using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OCTHost
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Lays out the Devices, Errors, Firmware and Cameralink FPGA tabs; the Cameralink ADC
        /// group starts hidden.
        /// </summary>
        void InitializeComponentPart5()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.columnHeader13.Text = "Parameter";
            this.columnHeader13.Width = 118;
            this.columnHeader14.Text = "Value";
            this.columnHeader14.Width = 154;
            this.tabDevices.Controls.Add(this.groupBox11);
            this.tabDevices.Controls.Add(this.groupBox12);
            this.tabDevices.Controls.Add(this.groupBox7);
            this.tabDevices.Controls.Add(this.groupBox25);
            this.tabDevices.Controls.Add(this.groupBoxHostSettings);
            this.tabDevices.Controls.Add(this.groupBox24);
            this.tabDevices.Location = new System.Drawing.Point(4, 40);
            this.tabDevices.Name = "tabDevices";
            this.tabDevices.Padding = new System.Windows.Forms.Padding(3);
            this.tabDevices.Size = new System.Drawing.Size(1116, 659);
            this.tabDevices.TabIndex = 7;
            this.tabDevices.Text = "Devices";
            this.tabDevices.UseVisualStyleBackColor = true;

            this.groupBox11.Controls.Add(this.buttonScanForUSBDevices);
            this.groupBox11.Location = new System.Drawing.Point(488, 502);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(212, 88);
            this.groupBox11.TabIndex = 8;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "USB Devices";

            this.buttonScanForUSBDevices.Location = new System.Drawing.Point(16, 26);
            this.buttonScanForUSBDevices.Name = "buttonScanForUSBDevices";
            this.buttonScanForUSBDevices.Size = new System.Drawing.Size(184, 42);
            this.buttonScanForUSBDevices.TabIndex = 12;
            this.buttonScanForUSBDevices.Text = "Scan now for USB Devices";
            this.buttonScanForUSBDevices.UseVisualStyleBackColor = true;
            this.buttonScanForUSBDevices.Click += new System.EventHandler(this.buttonScanForUSBDevices_Click);

            this.groupBox12.Controls.Add(this.buttonManualScan);
            this.groupBox12.Controls.Add(this.buttonRS232Connect);
            this.groupBox12.Controls.Add(this.comboBoxRS232Select);
            this.groupBox12.Controls.Add(this.radioButtonNoScanForRS232);
            this.groupBox12.Controls.Add(this.radioButtonScanForRS232);
            this.groupBox12.Location = new System.Drawing.Point(706, 420);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(407, 170);
            this.groupBox12.TabIndex = 7;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "RS232 Device Search ";

            this.buttonManualScan.Location = new System.Drawing.Point(18, 108);
            this.buttonManualScan.Name = "buttonManualScan";
            this.buttonManualScan.Size = new System.Drawing.Size(156, 42);
            this.buttonManualScan.TabIndex = 11;
            this.buttonManualScan.Text = "Scan now for RS232 Devices";
            this.buttonManualScan.UseVisualStyleBackColor = true;
            this.buttonManualScan.Click += new System.EventHandler(this.buttonManualScan_Click);

            this.buttonRS232Connect.Location = new System.Drawing.Point(206, 108);
            this.buttonRS232Connect.Name = "buttonRS232Connect";
            this.buttonRS232Connect.Size = new System.Drawing.Size(157, 42);
            this.buttonRS232Connect.TabIndex = 10;
            this.buttonRS232Connect.Text = "Connect to this RS232 Port";
            this.buttonRS232Connect.UseVisualStyleBackColor = true;
            this.buttonRS232Connect.Click += new System.EventHandler(this.buttonRS232Connect_Click);

            this.comboBoxRS232Select.FormattingEnabled = true;
            this.comboBoxRS232Select.Location = new System.Drawing.Point(206, 69);
            this.comboBoxRS232Select.Name = "comboBoxRS232Select";
            this.comboBoxRS232Select.Size = new System.Drawing.Size(157, 21);
            this.comboBoxRS232Select.TabIndex = 9;
            this.comboBoxRS232Select.SelectedIndexChanged += new System.EventHandler(this.comboBoxRS232Select_SelectedIndexChanged);

            this.radioButtonNoScanForRS232.AutoSize = true;
            this.radioButtonNoScanForRS232.Location = new System.Drawing.Point(18, 70);
            this.radioButtonNoScanForRS232.Name = "radioButtonNoScanForRS232";
            this.radioButtonNoScanForRS232.Size = new System.Drawing.Size(156, 17);
            this.radioButtonNoScanForRS232.TabIndex = 1;
            this.radioButtonNoScanForRS232.TabStop = true;
            this.radioButtonNoScanForRS232.Text = "Manual RS232 Connection:";
            this.radioButtonNoScanForRS232.UseVisualStyleBackColor = true;
            this.radioButtonNoScanForRS232.CheckedChanged += new System.EventHandler(this.radioButtonNoScanForRS232_CheckedChanged);

            this.radioButtonScanForRS232.AutoSize = true;
            this.radioButtonScanForRS232.Location = new System.Drawing.Point(18, 27);
            this.radioButtonScanForRS232.Name = "radioButtonScanForRS232";
            this.radioButtonScanForRS232.Size = new System.Drawing.Size(208, 17);
            this.radioButtonScanForRS232.TabIndex = 0;
            this.radioButtonScanForRS232.TabStop = true;
            this.radioButtonScanForRS232.Text = "Automatically Scan for RS232 Devices";
            this.radioButtonScanForRS232.UseVisualStyleBackColor = true;
            this.radioButtonScanForRS232.CheckedChanged += new System.EventHandler(this.radioButtonScanForRS232_CheckedChanged);

            this.groupBox7.Controls.Add(this.treeViewDeviceList);
            this.groupBox7.Location = new System.Drawing.Point(15, 25);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(467, 565);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Devices";

            this.treeViewDeviceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewDeviceList.Location = new System.Drawing.Point(16, 24);
            this.treeViewDeviceList.Name = "treeViewDeviceList";
            this.treeViewDeviceList.Size = new System.Drawing.Size(445, 535);
            this.treeViewDeviceList.TabIndex = 4;

            this.groupBox25.Controls.Add(this.buttonConnectToCameralink);
            this.groupBox25.Controls.Add(this.listViewCameralinkDevices);
            this.groupBox25.Location = new System.Drawing.Point(488, 259);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(625, 155);
            this.groupBox25.TabIndex = 3;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Cameralink ADC";
            this.groupBox25.Visible = false;

            this.buttonConnectToCameralink.Location = new System.Drawing.Point(14, 99);
            this.buttonConnectToCameralink.Name = "buttonConnectToCameralink";
            this.buttonConnectToCameralink.Size = new System.Drawing.Size(186, 42);
            this.buttonConnectToCameralink.TabIndex = 4;
            this.buttonConnectToCameralink.Text = "Connect to This Cameralink ADC";
            this.buttonConnectToCameralink.UseVisualStyleBackColor = true;
            this.buttonConnectToCameralink.Click += new System.EventHandler(this.buttonConnectToCameralinkDevice_Click);

            this.listViewCameralinkDevices.HideSelection = false;
            this.listViewCameralinkDevices.Location = new System.Drawing.Point(15, 19);
            this.listViewCameralinkDevices.Name = "listViewCameralinkDevices";
            this.listViewCameralinkDevices.Size = new System.Drawing.Size(601, 74);
            this.listViewCameralinkDevices.TabIndex = 3;
            this.listViewCameralinkDevices.UseCompatibleStateImageBehavior = false;
            this.listViewCameralinkDevices.View = System.Windows.Forms.View.Details;

            this.groupBoxHostSettings.Controls.Add(this.checkBoxScanForNetworkDevices);
            this.groupBoxHostSettings.Location = new System.Drawing.Point(488, 420);
            this.groupBoxHostSettings.Name = "groupBoxHostSettings";
            this.groupBoxHostSettings.Size = new System.Drawing.Size(212, 76);
            this.groupBoxHostSettings.TabIndex = 5;
            this.groupBoxHostSettings.TabStop = false;
            this.groupBoxHostSettings.Text = "Network Device Search";

            this.checkBoxScanForNetworkDevices.AutoSize = true;
            this.checkBoxScanForNetworkDevices.Location = new System.Drawing.Point(16, 28);
            this.checkBoxScanForNetworkDevices.Name = "checkBoxScanForNetworkDevices";
            this.checkBoxScanForNetworkDevices.Size = new System.Drawing.Size(151, 17);
            this.checkBoxScanForNetworkDevices.TabIndex = 0;
            this.checkBoxScanForNetworkDevices.Text = "Scan for Network Devices";
            this.checkBoxScanForNetworkDevices.UseVisualStyleBackColor = true;
            this.checkBoxScanForNetworkDevices.CheckedChanged += new System.EventHandler(this.checkBoxScanForNetworkDevices_CheckedChanged);

            this.groupBox24.Controls.Add(this.buttonConnectToOCTEngine);
            this.groupBox24.Controls.Add(this.listViewEngineDevices);
            this.groupBox24.Location = new System.Drawing.Point(488, 25);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(625, 228);
            this.groupBox24.TabIndex = 2;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "OCT Engine";

            this.buttonConnectToOCTEngine.Location = new System.Drawing.Point(14, 177);
            this.buttonConnectToOCTEngine.Name = "buttonConnectToOCTEngine";
            this.buttonConnectToOCTEngine.Size = new System.Drawing.Size(186, 42);
            this.buttonConnectToOCTEngine.TabIndex = 3;
            this.buttonConnectToOCTEngine.Text = "Connect To This OCT Engine";
            this.buttonConnectToOCTEngine.UseVisualStyleBackColor = true;
            this.buttonConnectToOCTEngine.Click += new System.EventHandler(this.buttonConnectToEngineDevice_Click);

            this.listViewEngineDevices.HideSelection = false;
            this.listViewEngineDevices.Location = new System.Drawing.Point(16, 24);
            this.listViewEngineDevices.Name = "listViewEngineDevices";
            this.listViewEngineDevices.Size = new System.Drawing.Size(600, 147);
            this.listViewEngineDevices.TabIndex = 2;
            this.listViewEngineDevices.UseCompatibleStateImageBehavior = false;
            this.listViewEngineDevices.View = System.Windows.Forms.View.Details;

            this.tabErrors.Controls.Add(this.groupBoxSystemErrors);
            this.tabErrors.Controls.Add(this.label81);
            this.tabErrors.Controls.Add(this.groupBoxErrorCodes);
            this.tabErrors.Controls.Add(this.comboBoxErrorDevice);
            this.tabErrors.Controls.Add(this.groupBoxErrorList);
            this.tabErrors.Location = new System.Drawing.Point(4, 40);
            this.tabErrors.Name = "tabErrors";
            this.tabErrors.Size = new System.Drawing.Size(1116, 659);
            this.tabErrors.TabIndex = 8;
            this.tabErrors.Text = "Errors";
            this.tabErrors.UseVisualStyleBackColor = true;

            this.groupBoxSystemErrors.Controls.Add(this.label77);
            this.groupBoxSystemErrors.Controls.Add(this.labelClockBoardError);
            this.groupBoxSystemErrors.Controls.Add(this.panelClockBoardError);
            this.groupBoxSystemErrors.Controls.Add(this.label132);
            this.groupBoxSystemErrors.Controls.Add(this.labelCPUTemp);
            this.groupBoxSystemErrors.Controls.Add(this.panelCPUTempError);
            this.groupBoxSystemErrors.Controls.Add(this.label136);
            this.groupBoxSystemErrors.Controls.Add(this.labelBoardTemp);
            this.groupBoxSystemErrors.Controls.Add(this.labelTEC1Errorl);
            this.groupBoxSystemErrors.Controls.Add(this.panelBoardTempError);
            this.groupBoxSystemErrors.Controls.Add(this.labelTEC1Error);
            this.groupBoxSystemErrors.Controls.Add(this.label140);
            this.groupBoxSystemErrors.Controls.Add(this.panelTEC1Error);
            this.groupBoxSystemErrors.Controls.Add(this.labelM15V);
            this.groupBoxSystemErrors.Controls.Add(this.labelTEC0Errorl);
            this.groupBoxSystemErrors.Controls.Add(this.panelM15VError);
            this.groupBoxSystemErrors.Controls.Add(this.labelTEC0Error);
            this.groupBoxSystemErrors.Controls.Add(this.panelTEC0Error);
            this.groupBoxSystemErrors.Controls.Add(this.buttonGen2ReadErrorStates);
            this.groupBoxSystemErrors.Controls.Add(this.buttonGen2ResetErrorStates);
            this.groupBoxSystemErrors.Controls.Add(this.labelM5VErrorLabell);
            this.groupBoxSystemErrors.Controls.Add(this.label116);
            this.groupBoxSystemErrors.Controls.Add(this.labelM5VErrorLabel);
            this.groupBoxSystemErrors.Controls.Add(this.labelP6V);
            this.groupBoxSystemErrors.Controls.Add(this.panelM5VError);
            this.groupBoxSystemErrors.Controls.Add(this.panel6VError);
            this.groupBoxSystemErrors.Controls.Add(this.label118);
            this.groupBoxSystemErrors.Controls.Add(this.label18V);
            this.groupBoxSystemErrors.Controls.Add(this.panel18VError);
            this.groupBoxSystemErrors.Controls.Add(this.labelPowerMonitorErrorl);
            this.groupBoxSystemErrors.Controls.Add(this.label120);
            this.groupBoxSystemErrors.Controls.Add(this.labelPowerMonitorError);
            this.groupBoxSystemErrors.Controls.Add(this.labelP25V);
            this.groupBoxSystemErrors.Controls.Add(this.panelPowerMonitorError);
            this.groupBoxSystemErrors.Controls.Add(this.panel25VError);
            this.groupBoxSystemErrors.Controls.Add(this.label122);
            this.groupBoxSystemErrors.Controls.Add(this.labelP33V);
            this.groupBoxSystemErrors.Controls.Add(this.panel33VError);
            this.groupBoxSystemErrors.Controls.Add(this.label124);
            this.groupBoxSystemErrors.Controls.Add(this.labelP5V);
            this.groupBoxSystemErrors.Controls.Add(this.panel5VError);
            this.groupBoxSystemErrors.Controls.Add(this.label127);
            this.groupBoxSystemErrors.Controls.Add(this.labelP12V);
            this.groupBoxSystemErrors.Controls.Add(this.panel12VError);
            this.groupBoxSystemErrors.Controls.Add(this.label129);
            this.groupBoxSystemErrors.Controls.Add(this.labelP15V);
            this.groupBoxSystemErrors.Controls.Add(this.panel15VError);
            this.groupBoxSystemErrors.Controls.Add(this.label131);
            this.groupBoxSystemErrors.Controls.Add(this.labelHV);
            this.groupBoxSystemErrors.Controls.Add(this.panelHVError);
            this.groupBoxSystemErrors.Controls.Add(this.label133);
            this.groupBoxSystemErrors.Controls.Add(this.labelSystemErrorStatus);
            this.groupBoxSystemErrors.Controls.Add(this.panelSystemErrorStatus);
            this.groupBoxSystemErrors.Location = new System.Drawing.Point(5, 40);
            this.groupBoxSystemErrors.Name = "groupBoxSystemErrors";
            this.groupBoxSystemErrors.Size = new System.Drawing.Size(600, 597);
            this.groupBoxSystemErrors.TabIndex = 89;
            this.groupBoxSystemErrors.TabStop = false;
            this.groupBoxSystemErrors.Text = "System Errors";

            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(12, 455);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(65, 13);
            this.label77.TabIndex = 131;
            this.label77.Text = "Clock Board";

            this.labelClockBoardError.AutoSize = true;
            this.labelClockBoardError.Location = new System.Drawing.Point(150, 455);
            this.labelClockBoardError.Name = "labelClockBoardError";
            this.labelClockBoardError.Size = new System.Drawing.Size(106, 13);
            this.labelClockBoardError.TabIndex = 130;
            this.labelClockBoardError.Text = "labelClockBoardError";

            this.panelClockBoardError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelClockBoardError.Location = new System.Drawing.Point(117, 453);
            this.panelClockBoardError.Name = "panelClockBoardError";
            this.panelClockBoardError.Size = new System.Drawing.Size(22, 22);
            this.panelClockBoardError.TabIndex = 129;
            this.panelClockBoardError.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGen2ClockBoardError_Paint);

            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(12, 427);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(92, 13);
            this.label132.TabIndex = 128;
            this.label132.Text = "CPU Temperature";

            this.labelCPUTemp.AutoSize = true;
            this.labelCPUTemp.Location = new System.Drawing.Point(150, 427);
            this.labelCPUTemp.Name = "labelCPUTemp";
            this.labelCPUTemp.Size = new System.Drawing.Size(78, 13);
            this.labelCPUTemp.TabIndex = 127;
            this.labelCPUTemp.Text = "labelCPUTemp";

            this.panelCPUTempError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCPUTempError.Location = new System.Drawing.Point(117, 425);
            this.panelCPUTempError.Name = "panelCPUTempError";
            this.panelCPUTempError.Size = new System.Drawing.Size(22, 22);
            this.panelCPUTempError.TabIndex = 126;

            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(12, 401);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(98, 13);
            this.label136.TabIndex = 125;
            this.label136.Text = "Board Temperature";

            this.labelTEC1Errorl.AutoSize = true;
            this.labelTEC1Errorl.Location = new System.Drawing.Point(12, 373);
            this.labelTEC1Errorl.Name = "labelTEC1Errorl";
            this.labelTEC1Errorl.Size = new System.Drawing.Size(70, 13);
            this.labelTEC1Errorl.TabIndex = 108;
            this.labelTEC1Errorl.Text = "TEC 2 Status";

            this.panelBoardTempError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelBoardTempError.Location = new System.Drawing.Point(117, 397);
            this.panelBoardTempError.Name = "panelBoardTempError";
            this.panelBoardTempError.Size = new System.Drawing.Size(22, 22);
            this.panelBoardTempError.TabIndex = 123;

            this.labelTEC1Error.AutoSize = true;
            this.labelTEC1Error.Location = new System.Drawing.Point(150, 373);
            this.labelTEC1Error.Name = "labelTEC1Error";
            this.labelTEC1Error.Size = new System.Drawing.Size(78, 13);
            this.labelTEC1Error.TabIndex = 107;
            this.labelTEC1Error.Text = "labelTEC1Error";

            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(11, 317);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(29, 13);
            this.label140.TabIndex = 119;
            this.label140.Text = "-15V";

            this.panelTEC1Error.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTEC1Error.Location = new System.Drawing.Point(117, 369);
            this.panelTEC1Error.Name = "panelTEC1Error";
            this.panelTEC1Error.Size = new System.Drawing.Size(22, 22);
            this.panelTEC1Error.TabIndex = 106;

            this.labelM15V.AutoSize = true;
            this.labelM15V.Location = new System.Drawing.Point(150, 317);
            this.labelM15V.Name = "labelM15V";
            this.labelM15V.Size = new System.Drawing.Size(57, 13);
            this.labelM15V.TabIndex = 118;
            this.labelM15V.Text = "labelM15V";

            this.labelTEC0Errorl.AutoSize = true;
            this.labelTEC0Errorl.Location = new System.Drawing.Point(12, 345);
            this.labelTEC0Errorl.Name = "labelTEC0Errorl";
            this.labelTEC0Errorl.Size = new System.Drawing.Size(70, 13);
            this.labelTEC0Errorl.TabIndex = 105;
            this.labelTEC0Errorl.Text = "TEC 1 Status";

            this.panelM15VError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelM15VError.Location = new System.Drawing.Point(117, 313);
            this.panelM15VError.Name = "panelM15VError";
            this.panelM15VError.Size = new System.Drawing.Size(22, 22);
            this.panelM15VError.TabIndex = 117;

            this.labelTEC0Error.AutoSize = true;
            this.labelTEC0Error.Location = new System.Drawing.Point(150, 345);
            this.labelTEC0Error.Name = "labelTEC0Error";
            this.labelTEC0Error.Size = new System.Drawing.Size(78, 13);
            this.labelTEC0Error.TabIndex = 104;
            this.labelTEC0Error.Text = "labelTEC0Error";

            this.panelTEC0Error.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTEC0Error.Location = new System.Drawing.Point(117, 341);
            this.panelTEC0Error.Name = "panelTEC0Error";
            this.panelTEC0Error.Size = new System.Drawing.Size(22, 22);
            this.panelTEC0Error.TabIndex = 103;

            this.buttonGen2ReadErrorStates.Location = new System.Drawing.Point(449, 30);
            this.buttonGen2ReadErrorStates.Name = "buttonGen2ReadErrorStates";
            this.buttonGen2ReadErrorStates.Size = new System.Drawing.Size(125, 49);
            this.buttonGen2ReadErrorStates.TabIndex = 113;
            this.buttonGen2ReadErrorStates.Text = "Read Error States";
            this.buttonGen2ReadErrorStates.UseVisualStyleBackColor = true;
            this.buttonGen2ReadErrorStates.Click += new System.EventHandler(this.buttonGen2ReadErrorStates_Click);

            this.buttonGen2ResetErrorStates.Location = new System.Drawing.Point(449, 85);
            this.buttonGen2ResetErrorStates.Name = "buttonGen2ResetErrorStates";
            this.buttonGen2ResetErrorStates.Size = new System.Drawing.Size(125, 50);
            this.buttonGen2ResetErrorStates.TabIndex = 112;
            this.buttonGen2ResetErrorStates.Text = "Reset Error States";
            this.buttonGen2ResetErrorStates.UseVisualStyleBackColor = true;
            this.buttonGen2ResetErrorStates.Click += new System.EventHandler(this.buttonGen2ResetErrorStates_Click);

            this.labelM5VErrorLabell.AutoSize = true;
            this.labelM5VErrorLabell.Location = new System.Drawing.Point(12, 286);
            this.labelM5VErrorLabell.Name = "labelM5VErrorLabell";
            this.labelM5VErrorLabell.Size = new System.Drawing.Size(23, 13);
            this.labelM5VErrorLabell.TabIndex = 96;
            this.labelM5VErrorLabell.Text = "-5V";

            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(12, 145);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(26, 13);
            this.label116.TabIndex = 111;
            this.label116.Text = "+6V";

            this.labelM5VErrorLabel.AutoSize = true;
            this.labelM5VErrorLabel.Location = new System.Drawing.Point(150, 286);
            this.labelM5VErrorLabel.Name = "labelM5VErrorLabel";
            this.labelM5VErrorLabel.Size = new System.Drawing.Size(99, 13);
            this.labelM5VErrorLabel.TabIndex = 95;
            this.labelM5VErrorLabel.Text = "labelM5VErrorLabel";

            this.labelP6V.AutoSize = true;
            this.labelP6V.Location = new System.Drawing.Point(150, 145);
            this.labelP6V.Name = "labelP6V";
            this.labelP6V.Size = new System.Drawing.Size(49, 13);
            this.labelP6V.TabIndex = 110;
            this.labelP6V.Text = "labelP6V";

            this.panelM5VError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelM5VError.Location = new System.Drawing.Point(117, 282);
            this.panelM5VError.Name = "panelM5VError";
            this.panelM5VError.Size = new System.Drawing.Size(22, 22);
            this.panelM5VError.TabIndex = 94;

            this.panel6VError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6VError.Location = new System.Drawing.Point(117, 141);
            this.panel6VError.Name = "panel6VError";
            this.panel6VError.Size = new System.Drawing.Size(22, 22);
            this.panel6VError.TabIndex = 109;

            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(12, 257);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(35, 13);
            this.label118.TabIndex = 108;
            this.label118.Text = "+1.8V";

            this.label18V.AutoSize = true;
            this.label18V.Location = new System.Drawing.Point(150, 257);
            this.label18V.Name = "label18V";
            this.label18V.Size = new System.Drawing.Size(48, 13);
            this.label18V.TabIndex = 107;
            this.label18V.Text = "label18V";

            this.panel18VError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel18VError.Location = new System.Drawing.Point(117, 253);
            this.panel18VError.Name = "panel18VError";
            this.panel18VError.Size = new System.Drawing.Size(22, 22);
            this.panel18VError.TabIndex = 106;

            this.labelPowerMonitorErrorl.AutoSize = true;
            this.labelPowerMonitorErrorl.Location = new System.Drawing.Point(12, 485);
            this.labelPowerMonitorErrorl.Name = "labelPowerMonitorErrorl";
            this.labelPowerMonitorErrorl.Size = new System.Drawing.Size(75, 13);
            this.labelPowerMonitorErrorl.TabIndex = 90;
            this.labelPowerMonitorErrorl.Text = "Power Monitor";

            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(12, 229);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(35, 13);
            this.label120.TabIndex = 105;
            this.label120.Text = "+2.5V";

            this.labelPowerMonitorError.AutoSize = true;
            this.labelPowerMonitorError.Location = new System.Drawing.Point(150, 485);
            this.labelPowerMonitorError.Name = "labelPowerMonitorError";
            this.labelPowerMonitorError.Size = new System.Drawing.Size(116, 13);
            this.labelPowerMonitorError.TabIndex = 89;
            this.labelPowerMonitorError.Text = "labelPowerMonitorError";

            this.labelP25V.AutoSize = true;
            this.labelP25V.Location = new System.Drawing.Point(150, 229);
            this.labelP25V.Name = "labelP25V";
            this.labelP25V.Size = new System.Drawing.Size(55, 13);
            this.labelP25V.TabIndex = 104;
            this.labelP25V.Text = "labelP25V";

            this.panelPowerMonitorError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPowerMonitorError.Location = new System.Drawing.Point(117, 481);
            this.panelPowerMonitorError.Name = "panelPowerMonitorError";
            this.panelPowerMonitorError.Size = new System.Drawing.Size(22, 22);
            this.panelPowerMonitorError.TabIndex = 88;

            this.panel25VError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel25VError.Location = new System.Drawing.Point(117, 225);
            this.panel25VError.Name = "panel25VError";
            this.panel25VError.Size = new System.Drawing.Size(22, 22);
            this.panel25VError.TabIndex = 103;

            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(11, 201);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(35, 13);
            this.label122.TabIndex = 102;
            this.label122.Text = "+3.3V";

            this.labelP33V.AutoSize = true;
            this.labelP33V.Location = new System.Drawing.Point(150, 201);
            this.labelP33V.Name = "labelP33V";
            this.labelP33V.Size = new System.Drawing.Size(55, 13);
            this.labelP33V.TabIndex = 101;
            this.labelP33V.Text = "labelP33V";

            this.panel33VError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel33VError.Location = new System.Drawing.Point(117, 197);
            this.panel33VError.Name = "panel33VError";
            this.panel33VError.Size = new System.Drawing.Size(22, 22);
            this.panel33VError.TabIndex = 100;

            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(12, 173);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(26, 13);
            this.label124.TabIndex = 99;
            this.label124.Text = "+5V";
            this.label124.Click += new System.EventHandler(this.label124_Click);

            this.labelP5V.AutoSize = true;
            this.labelP5V.Location = new System.Drawing.Point(150, 173);
            this.labelP5V.Name = "labelP5V";
            this.labelP5V.Size = new System.Drawing.Size(49, 13);
            this.labelP5V.TabIndex = 98;
            this.labelP5V.Text = "labelP5V";

            this.panel5VError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5VError.Location = new System.Drawing.Point(117, 169);
            this.panel5VError.Name = "panel5VError";
            this.panel5VError.Size = new System.Drawing.Size(22, 22);
            this.panel5VError.TabIndex = 97;

            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(12, 117);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(32, 13);
            this.label127.TabIndex = 96;
            this.label127.Text = "+12V";
            this.label127.Click += new System.EventHandler(this.label127_Click);

            this.labelP12V.AutoSize = true;
            this.labelP12V.Location = new System.Drawing.Point(150, 117);
            this.labelP12V.Name = "labelP12V";
            this.labelP12V.Size = new System.Drawing.Size(55, 13);
            this.labelP12V.TabIndex = 95;
            this.labelP12V.Text = "labelP12V";

            this.panel12VError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel12VError.Location = new System.Drawing.Point(117, 113);
            this.panel12VError.Name = "panel12VError";
            this.panel12VError.Size = new System.Drawing.Size(22, 22);
            this.panel12VError.TabIndex = 94;

            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(12, 89);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(32, 13);
            this.label129.TabIndex = 93;
            this.label129.Text = "+15V";

            this.labelP15V.AutoSize = true;
            this.labelP15V.Location = new System.Drawing.Point(150, 89);
            this.labelP15V.Name = "labelP15V";
            this.labelP15V.Size = new System.Drawing.Size(55, 13);
            this.labelP15V.TabIndex = 92;
            this.labelP15V.Text = "labelP15V";
            this.labelP15V.Click += new System.EventHandler(this.Gen2labelP15V_Click);

            this.panel15VError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel15VError.Location = new System.Drawing.Point(117, 85);
            this.panel15VError.Name = "panel15VError";
            this.panel15VError.Size = new System.Drawing.Size(22, 22);
            this.panel15VError.TabIndex = 91;

            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(12, 61);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(68, 13);
            this.label131.TabIndex = 90;
            this.label131.Text = "High Voltage";

            this.labelHV.AutoSize = true;
            this.labelHV.Location = new System.Drawing.Point(150, 61);
            this.labelHV.Name = "labelHV";
            this.labelHV.Size = new System.Drawing.Size(44, 13);
            this.labelHV.TabIndex = 89;
            this.labelHV.Text = "labelHV";

            this.panelHVError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHVError.Location = new System.Drawing.Point(117, 57);
            this.panelHVError.Name = "panelHVError";
            this.panelHVError.Size = new System.Drawing.Size(22, 22);
            this.panelHVError.TabIndex = 88;

            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(12, 30);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(74, 13);
            this.label133.TabIndex = 87;
            this.label133.Text = "System Status";

            this.labelSystemErrorStatus.AutoSize = true;
            this.labelSystemErrorStatus.Location = new System.Drawing.Point(150, 30);
            this.labelSystemErrorStatus.Name = "labelSystemErrorStatus";
            this.labelSystemErrorStatus.Size = new System.Drawing.Size(115, 13);
            this.labelSystemErrorStatus.TabIndex = 86;
            this.labelSystemErrorStatus.Text = "labelSystemErrorStatus";

            this.panelSystemErrorStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSystemErrorStatus.Location = new System.Drawing.Point(117, 26);
            this.panelSystemErrorStatus.Name = "panelSystemErrorStatus";
            this.panelSystemErrorStatus.Size = new System.Drawing.Size(22, 22);
            this.panelSystemErrorStatus.TabIndex = 85;

            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(8, 16);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(77, 13);
            this.label81.TabIndex = 88;
            this.label81.Text = "Select System:";

            this.groupBoxErrorCodes.Controls.Add(this.buttonGetErrorCodeList);
            this.groupBoxErrorCodes.Controls.Add(this.listViewErrors);
            this.groupBoxErrorCodes.Location = new System.Drawing.Point(611, 40);
            this.groupBoxErrorCodes.Name = "groupBoxErrorCodes";
            this.groupBoxErrorCodes.Size = new System.Drawing.Size(484, 344);
            this.groupBoxErrorCodes.TabIndex = 19;
            this.groupBoxErrorCodes.TabStop = false;
            this.groupBoxErrorCodes.Text = "Error Codes";

            this.buttonGetErrorCodeList.Location = new System.Drawing.Point(6, 24);
            this.buttonGetErrorCodeList.Name = "buttonGetErrorCodeList";
            this.buttonGetErrorCodeList.Size = new System.Drawing.Size(141, 50);
            this.buttonGetErrorCodeList.TabIndex = 18;
            this.buttonGetErrorCodeList.Text = "Get Error Code List";
            this.buttonGetErrorCodeList.UseVisualStyleBackColor = true;
            this.buttonGetErrorCodeList.Click += new System.EventHandler(this.buttonGetErrorCodeList_Click);

            this.listViewErrors.HideSelection = false;
            this.listViewErrors.Location = new System.Drawing.Point(6, 80);
            this.listViewErrors.Name = "listViewErrors";
            this.listViewErrors.Size = new System.Drawing.Size(472, 258);
            this.listViewErrors.TabIndex = 5;
            this.listViewErrors.UseCompatibleStateImageBehavior = false;
            this.listViewErrors.View = System.Windows.Forms.View.Details;

            this.comboBoxErrorDevice.FormattingEnabled = true;
            this.comboBoxErrorDevice.Location = new System.Drawing.Point(102, 13);
            this.comboBoxErrorDevice.Name = "comboBoxErrorDevice";
            this.comboBoxErrorDevice.Size = new System.Drawing.Size(192, 21);
            this.comboBoxErrorDevice.TabIndex = 8;
            this.comboBoxErrorDevice.SelectedIndexChanged += new System.EventHandler(this.comboBoxErrorDevice_SelectedIndexChanged);

            this.groupBoxErrorList.Controls.Add(this.listViewErrorList);
            this.groupBoxErrorList.Controls.Add(this.buttonClearErrorList);
            this.groupBoxErrorList.Controls.Add(this.buttonRefreshErrorList);
            this.groupBoxErrorList.Location = new System.Drawing.Point(611, 390);
            this.groupBoxErrorList.Name = "groupBoxErrorList";
            this.groupBoxErrorList.Size = new System.Drawing.Size(484, 247);
            this.groupBoxErrorList.TabIndex = 12;
            this.groupBoxErrorList.TabStop = false;
            this.groupBoxErrorList.Text = "Error List";

            this.listViewErrorList.HideSelection = false;
            this.listViewErrorList.Location = new System.Drawing.Point(15, 19);
            this.listViewErrorList.Name = "listViewErrorList";
            this.listViewErrorList.Size = new System.Drawing.Size(457, 167);
            this.listViewErrorList.TabIndex = 16;
            this.listViewErrorList.UseCompatibleStateImageBehavior = false;
            this.listViewErrorList.View = System.Windows.Forms.View.Details;

            this.buttonClearErrorList.Location = new System.Drawing.Point(134, 200);
            this.buttonClearErrorList.Name = "buttonClearErrorList";
            this.buttonClearErrorList.Size = new System.Drawing.Size(97, 35);
            this.buttonClearErrorList.TabIndex = 7;
            this.buttonClearErrorList.Text = "Clear Errors";
            this.buttonClearErrorList.UseVisualStyleBackColor = true;
            this.buttonClearErrorList.Click += new System.EventHandler(this.buttonClearErrorList_Click);

            this.buttonRefreshErrorList.Location = new System.Drawing.Point(15, 199);
            this.buttonRefreshErrorList.Name = "buttonRefreshErrorList";
            this.buttonRefreshErrorList.Size = new System.Drawing.Size(113, 36);
            this.buttonRefreshErrorList.TabIndex = 6;
            this.buttonRefreshErrorList.Text = "Refresh Error List";
            this.buttonRefreshErrorList.UseVisualStyleBackColor = true;
            this.buttonRefreshErrorList.Click += new System.EventHandler(this.buttonRefreshErrorList_Click);

            this.tabFirmware.Controls.Add(this.groupBoxGen2FPGADownload);
            this.tabFirmware.Controls.Add(this.groupBoxFirmwareDownload);
            this.tabFirmware.Location = new System.Drawing.Point(4, 40);
            this.tabFirmware.Name = "tabFirmware";
            this.tabFirmware.Size = new System.Drawing.Size(1116, 659);
            this.tabFirmware.TabIndex = 9;
            this.tabFirmware.Text = "Firmware";
            this.tabFirmware.UseVisualStyleBackColor = true;

            this.groupBoxGen2FPGADownload.Controls.Add(this.textBoxGen2FPGADownload);
            this.groupBoxGen2FPGADownload.Controls.Add(this.comboBoxSelectFPGAConfigurationToDownload);
            this.groupBoxGen2FPGADownload.Controls.Add(this.buttonReadFPGAConfigurations);
            this.groupBoxGen2FPGADownload.Controls.Add(this.buttonLoadFPGAFromDisk);
            this.groupBoxGen2FPGADownload.Controls.Add(this.groupBoxFPGAFromOCT);
            this.groupBoxGen2FPGADownload.Controls.Add(this.labelFPGAConfigurationTOC2);
            this.groupBoxGen2FPGADownload.Controls.Add(this.buttonSendFPGAToOCT);
            this.groupBoxGen2FPGADownload.Controls.Add(this.groupBoxFPGAFromDisk);
            this.groupBoxGen2FPGADownload.Controls.Add(this.buttonReadFPGAFromOCT);
            this.groupBoxGen2FPGADownload.Location = new System.Drawing.Point(13, 323);
            this.groupBoxGen2FPGADownload.Name = "groupBoxGen2FPGADownload";
            this.groupBoxGen2FPGADownload.Size = new System.Drawing.Size(1093, 315);
            this.groupBoxGen2FPGADownload.TabIndex = 38;
            this.groupBoxGen2FPGADownload.TabStop = false;
            this.groupBoxGen2FPGADownload.Text = "Gen 2 FPGA Download";

            this.textBoxGen2FPGADownload.Location = new System.Drawing.Point(723, 128);
            this.textBoxGen2FPGADownload.Multiline = true;
            this.textBoxGen2FPGADownload.Name = "textBoxGen2FPGADownload";
            this.textBoxGen2FPGADownload.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxGen2FPGADownload.Size = new System.Drawing.Size(354, 173);
            this.textBoxGen2FPGADownload.TabIndex = 79;

            this.comboBoxSelectFPGAConfigurationToDownload.FormattingEnabled = true;
            this.comboBoxSelectFPGAConfigurationToDownload.Location = new System.Drawing.Point(175, 130);
            this.comboBoxSelectFPGAConfigurationToDownload.Name = "comboBoxSelectFPGAConfigurationToDownload";
            this.comboBoxSelectFPGAConfigurationToDownload.Size = new System.Drawing.Size(116, 21);
            this.comboBoxSelectFPGAConfigurationToDownload.TabIndex = 69;

            this.buttonReadFPGAConfigurations.Location = new System.Drawing.Point(24, 42);
            this.buttonReadFPGAConfigurations.Name = "buttonReadFPGAConfigurations";
            this.buttonReadFPGAConfigurations.Size = new System.Drawing.Size(116, 42);
            this.buttonReadFPGAConfigurations.TabIndex = 78;
            this.buttonReadFPGAConfigurations.Text = "Read FPGA Configurations";
            this.buttonReadFPGAConfigurations.UseVisualStyleBackColor = true;
            this.buttonReadFPGAConfigurations.Click += new System.EventHandler(this.buttonReadFPGAConfigurations_Click);

            this.buttonLoadFPGAFromDisk.Location = new System.Drawing.Point(24, 130);
            this.buttonLoadFPGAFromDisk.Name = "buttonLoadFPGAFromDisk";
            this.buttonLoadFPGAFromDisk.Size = new System.Drawing.Size(116, 42);
            this.buttonLoadFPGAFromDisk.TabIndex = 55;
            this.buttonLoadFPGAFromDisk.Text = "Load FPGA From Disk";
            this.buttonLoadFPGAFromDisk.UseVisualStyleBackColor = true;
            this.buttonLoadFPGAFromDisk.Click += new System.EventHandler(this.buttonLoadFPGAFromDisk_Click);

            this.groupBoxFPGAFromOCT.Controls.Add(this.FPGASystemImagePanel);
            this.groupBoxFPGAFromOCT.Location = new System.Drawing.Point(496, 128);
            this.groupBoxFPGAFromOCT.Name = "groupBoxFPGAFromOCT";
            this.groupBoxFPGAFromOCT.Size = new System.Drawing.Size(100, 100);
            this.groupBoxFPGAFromOCT.TabIndex = 60;
            this.groupBoxFPGAFromOCT.TabStop = false;
            this.groupBoxFPGAFromOCT.Text = "FPGA from OCT";

            this.FPGASystemImagePanel.Location = new System.Drawing.Point(6, 19);
            this.FPGASystemImagePanel.Name = "FPGASystemImagePanel";
            this.FPGASystemImagePanel.Size = new System.Drawing.Size(90, 77);
            this.FPGASystemImagePanel.TabIndex = 15;
            this.FPGASystemImagePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.FPGASystemImagePanel_Paint);

            this.labelFPGAConfigurationTOC2.AutoSize = true;
            this.labelFPGAConfigurationTOC2.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFPGAConfigurationTOC2.Location = new System.Drawing.Point(162, 42);
            this.labelFPGAConfigurationTOC2.Name = "labelFPGAConfigurationTOC2";
            this.labelFPGAConfigurationTOC2.Size = new System.Drawing.Size(187, 11);
            this.labelFPGAConfigurationTOC2.TabIndex = 77;
            this.labelFPGAConfigurationTOC2.Text = "labelFPGAConfigurationTOC2";

            this.buttonSendFPGAToOCT.Location = new System.Drawing.Point(24, 188);
            this.buttonSendFPGAToOCT.Name = "buttonSendFPGAToOCT";
            this.buttonSendFPGAToOCT.Size = new System.Drawing.Size(116, 40);
            this.buttonSendFPGAToOCT.TabIndex = 56;
            this.buttonSendFPGAToOCT.Text = "Send FPGA To OCT System";
            this.buttonSendFPGAToOCT.UseVisualStyleBackColor = true;
            this.buttonSendFPGAToOCT.Click += new System.EventHandler(this.buttonSendFPGAToOCT_Click);

            this.groupBoxFPGAFromDisk.Controls.Add(this.FPGADiskImagePanel);
            this.groupBoxFPGAFromDisk.Location = new System.Drawing.Point(390, 128);
            this.groupBoxFPGAFromDisk.Name = "groupBoxFPGAFromDisk";
            this.groupBoxFPGAFromDisk.Size = new System.Drawing.Size(100, 100);
            this.groupBoxFPGAFromDisk.TabIndex = 59;
            this.groupBoxFPGAFromDisk.TabStop = false;
            this.groupBoxFPGAFromDisk.Text = "FPGA from Disk";

            this.FPGADiskImagePanel.Location = new System.Drawing.Point(6, 19);
            this.FPGADiskImagePanel.Name = "FPGADiskImagePanel";
            this.FPGADiskImagePanel.Size = new System.Drawing.Size(90, 77);
            this.FPGADiskImagePanel.TabIndex = 15;
            this.FPGADiskImagePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.FPGADiskImagePanel_Paint);

            this.buttonReadFPGAFromOCT.Location = new System.Drawing.Point(175, 186);
            this.buttonReadFPGAFromOCT.Name = "buttonReadFPGAFromOCT";
            this.buttonReadFPGAFromOCT.Size = new System.Drawing.Size(116, 42);
            this.buttonReadFPGAFromOCT.TabIndex = 61;
            this.buttonReadFPGAFromOCT.Text = "Read FPGA from OCT System";
            this.buttonReadFPGAFromOCT.UseVisualStyleBackColor = true;
            this.buttonReadFPGAFromOCT.Click += new System.EventHandler(this.buttonReadFPGAFromOCT_Click);

            this.groupBoxFirmwareDownload.Controls.Add(this.buttonLeaveDFU);
            this.groupBoxFirmwareDownload.Controls.Add(this.buttonEnterDFU2);
            this.groupBoxFirmwareDownload.Controls.Add(this.textBoxGen2Download);
            this.groupBoxFirmwareDownload.Controls.Add(this.checkBoxWriteFPGAToFlash);
            this.groupBoxFirmwareDownload.Controls.Add(this.labelFirmwareDownload4);
            this.groupBoxFirmwareDownload.Controls.Add(this.labelFirmwareDownload3);
            this.groupBoxFirmwareDownload.Controls.Add(this.labelFirmwareDownload2);
            this.groupBoxFirmwareDownload.Controls.Add(this.labelFirmwareDownload1);
            this.groupBoxFirmwareDownload.Controls.Add(this.buttonResetAllSystem);
            this.groupBoxFirmwareDownload.Controls.Add(this.buttonSendAllFirmware);
            this.groupBoxFirmwareDownload.Controls.Add(this.buttonLoadAllFirmware);
            this.groupBoxFirmwareDownload.Controls.Add(this.label66);
            this.groupBoxFirmwareDownload.Controls.Add(this.comboBoxFirmwareDownloadSystemSelect);
            this.groupBoxFirmwareDownload.Location = new System.Drawing.Point(13, 13);
            this.groupBoxFirmwareDownload.Name = "groupBoxFirmwareDownload";
            this.groupBoxFirmwareDownload.Size = new System.Drawing.Size(1093, 304);
            this.groupBoxFirmwareDownload.TabIndex = 37;
            this.groupBoxFirmwareDownload.TabStop = false;
            this.groupBoxFirmwareDownload.Text = "Firmware Download";

            this.buttonLeaveDFU.Location = new System.Drawing.Point(593, 221);
            this.buttonLeaveDFU.Name = "buttonLeaveDFU";
            this.buttonLeaveDFU.Size = new System.Drawing.Size(101, 40);
            this.buttonLeaveDFU.TabIndex = 60;
            this.buttonLeaveDFU.Text = "Leave DFU";
            this.buttonLeaveDFU.UseVisualStyleBackColor = true;
            this.buttonLeaveDFU.Click += new System.EventHandler(this.buttonLeaveDFU_Click);

            this.buttonEnterDFU2.Location = new System.Drawing.Point(24, 217);
            this.buttonEnterDFU2.Name = "buttonEnterDFU2";
            this.buttonEnterDFU2.Size = new System.Drawing.Size(101, 40);
            this.buttonEnterDFU2.TabIndex = 59;
            this.buttonEnterDFU2.Text = "Enter DFU";
            this.buttonEnterDFU2.UseVisualStyleBackColor = true;
            this.buttonEnterDFU2.Click += new System.EventHandler(this.buttonEnterDFU2_Click);

            this.textBoxGen2Download.Location = new System.Drawing.Point(723, 19);
            this.textBoxGen2Download.Multiline = true;
            this.textBoxGen2Download.Name = "textBoxGen2Download";
            this.textBoxGen2Download.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxGen2Download.Size = new System.Drawing.Size(354, 269);
            this.textBoxGen2Download.TabIndex = 58;
            this.textBoxGen2Download.VisibleChanged += new System.EventHandler(this.textBoxGen2Download_VisibleChanged);

            this.checkBoxWriteFPGAToFlash.AutoSize = true;
            this.checkBoxWriteFPGAToFlash.Checked = true;
            this.checkBoxWriteFPGAToFlash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWriteFPGAToFlash.Location = new System.Drawing.Point(24, 271);
            this.checkBoxWriteFPGAToFlash.Name = "checkBoxWriteFPGAToFlash";
            this.checkBoxWriteFPGAToFlash.Size = new System.Drawing.Size(183, 17);
            this.checkBoxWriteFPGAToFlash.TabIndex = 57;
            this.checkBoxWriteFPGAToFlash.Text = "Write FPGA to Flash (Cameralink)";
            this.checkBoxWriteFPGAToFlash.UseVisualStyleBackColor = true;

            this.labelFirmwareDownload4.AutoSize = true;
            this.labelFirmwareDownload4.Location = new System.Drawing.Point(224, 221);
            this.labelFirmwareDownload4.Name = "labelFirmwareDownload4";
            this.labelFirmwareDownload4.Size = new System.Drawing.Size(125, 13);
            this.labelFirmwareDownload4.TabIndex = 52;
            this.labelFirmwareDownload4.Text = "labelFirmwareDownload4";

            this.labelFirmwareDownload3.AutoSize = true;
            this.labelFirmwareDownload3.Location = new System.Drawing.Point(224, 171);
            this.labelFirmwareDownload3.Name = "labelFirmwareDownload3";
            this.labelFirmwareDownload3.Size = new System.Drawing.Size(125, 13);
            this.labelFirmwareDownload3.TabIndex = 51;
            this.labelFirmwareDownload3.Text = "labelFirmwareDownload3";

            this.labelFirmwareDownload2.AutoSize = true;
            this.labelFirmwareDownload2.Location = new System.Drawing.Point(316, 92);
            this.labelFirmwareDownload2.Name = "labelFirmwareDownload2";
            this.labelFirmwareDownload2.Size = new System.Drawing.Size(125, 13);
            this.labelFirmwareDownload2.TabIndex = 50;
            this.labelFirmwareDownload2.Text = "labelFirmwareDownload2";

            this.labelFirmwareDownload1.AutoSize = true;
            this.labelFirmwareDownload1.Location = new System.Drawing.Point(224, 92);
            this.labelFirmwareDownload1.Name = "labelFirmwareDownload1";
            this.labelFirmwareDownload1.Size = new System.Drawing.Size(60, 13);
            this.labelFirmwareDownload1.TabIndex = 49;
            this.labelFirmwareDownload1.Text = "labelFWD1";

            this.buttonResetAllSystem.Location = new System.Drawing.Point(24, 171);
            this.buttonResetAllSystem.Name = "buttonResetAllSystem";
            this.buttonResetAllSystem.Size = new System.Drawing.Size(101, 40);
            this.buttonResetAllSystem.TabIndex = 48;
            this.buttonResetAllSystem.Text = "Reset System";
            this.buttonResetAllSystem.UseVisualStyleBackColor = true;
            this.buttonResetAllSystem.Click += new System.EventHandler(this.buttonResetAllSystem_Click);

            this.buttonSendAllFirmware.Location = new System.Drawing.Point(24, 125);
            this.buttonSendAllFirmware.Name = "buttonSendAllFirmware";
            this.buttonSendAllFirmware.Size = new System.Drawing.Size(101, 40);
            this.buttonSendAllFirmware.TabIndex = 47;
            this.buttonSendAllFirmware.Text = "Send Firmware";
            this.buttonSendAllFirmware.UseVisualStyleBackColor = true;
            this.buttonSendAllFirmware.Click += new System.EventHandler(this.buttonSendAllFirmware_Click);

            this.buttonLoadAllFirmware.Location = new System.Drawing.Point(24, 77);
            this.buttonLoadAllFirmware.Name = "buttonLoadAllFirmware";
            this.buttonLoadAllFirmware.Size = new System.Drawing.Size(101, 42);
            this.buttonLoadAllFirmware.TabIndex = 46;
            this.buttonLoadAllFirmware.Text = "Load Firmware";
            this.buttonLoadAllFirmware.UseVisualStyleBackColor = true;
            this.buttonLoadAllFirmware.Click += new System.EventHandler(this.buttonLoadAllFirmware_Click);

            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(10, 30);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(41, 13);
            this.label66.TabIndex = 1;
            this.label66.Text = "System";

            this.comboBoxFirmwareDownloadSystemSelect.FormattingEnabled = true;
            this.comboBoxFirmwareDownloadSystemSelect.Location = new System.Drawing.Point(69, 27);
            this.comboBoxFirmwareDownloadSystemSelect.Name = "comboBoxFirmwareDownloadSystemSelect";
            this.comboBoxFirmwareDownloadSystemSelect.Size = new System.Drawing.Size(280, 21);
            this.comboBoxFirmwareDownloadSystemSelect.TabIndex = 0;
            this.comboBoxFirmwareDownloadSystemSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxFirmwareDownloadSystemSelect_SelectedIndexChanged);

            this.tabCameralinkFPGA.Controls.Add(this.groupBoxDataACQMode);
            this.tabCameralinkFPGA.Controls.Add(this.groupBoxSetFPGARegister);
            this.tabCameralinkFPGA.Controls.Add(this.groupBoxFPGARegisters);
            this.tabCameralinkFPGA.Controls.Add(this.groupBoxFPGASettings);
            this.tabCameralinkFPGA.Location = new System.Drawing.Point(4, 40);
            this.tabCameralinkFPGA.Name = "tabCameralinkFPGA";
            this.tabCameralinkFPGA.Size = new System.Drawing.Size(1116, 659);
            this.tabCameralinkFPGA.TabIndex = 10;
            this.tabCameralinkFPGA.Text = "Cameralink FPGA";
            this.tabCameralinkFPGA.UseVisualStyleBackColor = true;
            this.tabCameralinkFPGA.Paint += new System.Windows.Forms.PaintEventHandler(this.tabFPGA_Paint);

            this.groupBoxDataACQMode.Controls.Add(this.FPGAADCPowerOff);
            this.groupBoxDataACQMode.Controls.Add(this.FPGAADCPowerOn);
            this.groupBoxDataACQMode.Location = new System.Drawing.Point(687, 165);
            this.groupBoxDataACQMode.Name = "groupBoxDataACQMode";
            this.groupBoxDataACQMode.Size = new System.Drawing.Size(235, 83);
            this.groupBoxDataACQMode.TabIndex = 16;
            this.groupBoxDataACQMode.TabStop = false;
            this.groupBoxDataACQMode.Text = "Data Acquisition Mode";

            this.FPGAADCPowerOff.Location = new System.Drawing.Point(112, 26);
            this.FPGAADCPowerOff.Name = "FPGAADCPowerOff";
            this.FPGAADCPowerOff.Size = new System.Drawing.Size(90, 42);
            this.FPGAADCPowerOff.TabIndex = 1;
            this.FPGAADCPowerOff.Text = "Standby";
            this.FPGAADCPowerOff.UseVisualStyleBackColor = true;
            this.FPGAADCPowerOff.Click += new System.EventHandler(this.FPGAADCPowerOff_Click);

            this.FPGAADCPowerOn.Location = new System.Drawing.Point(14, 26);
            this.FPGAADCPowerOn.Name = "FPGAADCPowerOn";
            this.FPGAADCPowerOn.Size = new System.Drawing.Size(90, 42);
            this.FPGAADCPowerOn.TabIndex = 0;
            this.FPGAADCPowerOn.Text = "Aquire";
            this.FPGAADCPowerOn.UseVisualStyleBackColor = true;
            this.FPGAADCPowerOn.Click += new System.EventHandler(this.FPGAADCRun_Click);

            this.groupBoxSetFPGARegister.Controls.Add(this.textBoxFPGAValue);
            this.groupBoxSetFPGARegister.Controls.Add(this.button7);
            this.groupBoxSetFPGARegister.Controls.Add(this.label38);
            this.groupBoxSetFPGARegister.Controls.Add(this.label37);
            this.groupBoxSetFPGARegister.Controls.Add(this.textBoxFPGARegister);
            this.groupBoxSetFPGARegister.Location = new System.Drawing.Point(687, 22);
            this.groupBoxSetFPGARegister.Name = "groupBoxSetFPGARegister";
            this.groupBoxSetFPGARegister.Size = new System.Drawing.Size(235, 129);
            this.groupBoxSetFPGARegister.TabIndex = 14;
            this.groupBoxSetFPGARegister.TabStop = false;
            this.groupBoxSetFPGARegister.Text = "Set FPGA Register";

            this.textBoxFPGAValue.Location = new System.Drawing.Point(78, 54);
            this.textBoxFPGAValue.Name = "textBoxFPGAValue";
            this.textBoxFPGAValue.Size = new System.Drawing.Size(125, 20);
            this.textBoxFPGAValue.TabIndex = 4;

            this.button7.Location = new System.Drawing.Point(15, 84);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(108, 38);
            this.button7.TabIndex = 3;
            this.button7.Text = "Set";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);

            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(14, 61);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(34, 13);
            this.label38.TabIndex = 2;
            this.label38.Text = "Value";

            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(12, 32);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(46, 13);
            this.label37.TabIndex = 1;
            this.label37.Text = "Register";

            this.textBoxFPGARegister.Location = new System.Drawing.Point(78, 28);
            this.textBoxFPGARegister.Name = "textBoxFPGARegister";
            this.textBoxFPGARegister.Size = new System.Drawing.Size(125, 20);
            this.textBoxFPGARegister.TabIndex = 0;

            this.groupBoxFPGARegisters.Controls.Add(this.listViewCameralinkFPGARegisters);
            this.groupBoxFPGARegisters.Controls.Add(this.buttonGetFPGARegisters);
            this.groupBoxFPGARegisters.Location = new System.Drawing.Point(24, 254);
            this.groupBoxFPGARegisters.Name = "groupBoxFPGARegisters";
            this.groupBoxFPGARegisters.Size = new System.Drawing.Size(898, 234);
            this.groupBoxFPGARegisters.TabIndex = 11;
            this.groupBoxFPGARegisters.TabStop = false;
            this.groupBoxFPGARegisters.Text = "FPGA Registers";

            this.listViewCameralinkFPGARegisters.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewCameralinkFPGARegisters.HideSelection = false;
            this.listViewCameralinkFPGARegisters.Location = new System.Drawing.Point(104, 20);
            this.listViewCameralinkFPGARegisters.Name = "listViewCameralinkFPGARegisters";
            this.listViewCameralinkFPGARegisters.Size = new System.Drawing.Size(778, 208);
            this.listViewCameralinkFPGARegisters.TabIndex = 13;
            this.listViewCameralinkFPGARegisters.UseCompatibleStateImageBehavior = false;
            this.listViewCameralinkFPGARegisters.View = System.Windows.Forms.View.Details;

            this.buttonGetFPGARegisters.Location = new System.Drawing.Point(19, 20);
            this.buttonGetFPGARegisters.Name = "buttonGetFPGARegisters";
            this.buttonGetFPGARegisters.Size = new System.Drawing.Size(79, 59);
            this.buttonGetFPGARegisters.TabIndex = 12;
            this.buttonGetFPGARegisters.Text = "Get FPGA Registers";
            this.buttonGetFPGARegisters.UseVisualStyleBackColor = true;
            this.buttonGetFPGARegisters.Click += new System.EventHandler(this.buttonGetFPGARegisters_Click);

            this.groupBoxFPGASettings.Controls.Add(this.buttonSaveFPGASettings);
            this.groupBoxFPGASettings.Controls.Add(this.buttonRequestFPGASettings);
            this.groupBoxFPGASettings.Controls.Add(this.buttonSendFPGASettings);
            this.groupBoxFPGASettings.Controls.Add(this.buttonLoadFPGASettings);
            this.groupBoxFPGASettings.Controls.Add(this.dgFPGASettings);
            this.groupBoxFPGASettings.Location = new System.Drawing.Point(24, 21);
            this.groupBoxFPGASettings.Name = "groupBoxFPGASettings";
            this.groupBoxFPGASettings.Size = new System.Drawing.Size(657, 227);
            this.groupBoxFPGASettings.TabIndex = 10;
            this.groupBoxFPGASettings.TabStop = false;
            this.groupBoxFPGASettings.Text = "FPGA Settings";

            this.buttonSaveFPGASettings.Location = new System.Drawing.Point(105, 70);
            this.buttonSaveFPGASettings.Name = "buttonSaveFPGASettings";
            this.buttonSaveFPGASettings.Size = new System.Drawing.Size(80, 45);
            this.buttonSaveFPGASettings.TabIndex = 13;
            this.buttonSaveFPGASettings.Text = "Save to Disk...";
            this.buttonSaveFPGASettings.UseVisualStyleBackColor = true;
            this.buttonSaveFPGASettings.Click += new System.EventHandler(this.buttonSaveFPGASettings_Click);

            this.buttonRequestFPGASettings.Location = new System.Drawing.Point(19, 70);
            this.buttonRequestFPGASettings.Name = "buttonRequestFPGASettings";
            this.buttonRequestFPGASettings.Size = new System.Drawing.Size(80, 45);
            this.buttonRequestFPGASettings.TabIndex = 12;
            this.buttonRequestFPGASettings.Text = "Request from Device";
            this.buttonRequestFPGASettings.UseVisualStyleBackColor = true;
            this.buttonRequestFPGASettings.Click += new System.EventHandler(this.buttonRequestFPGASettings_Click);

            this.buttonSendFPGASettings.Location = new System.Drawing.Point(19, 19);
            this.buttonSendFPGASettings.Name = "buttonSendFPGASettings";
            this.buttonSendFPGASettings.Size = new System.Drawing.Size(80, 45);
            this.buttonSendFPGASettings.TabIndex = 11;
            this.buttonSendFPGASettings.Text = "Send to Device";
            this.buttonSendFPGASettings.UseVisualStyleBackColor = true;
            this.buttonSendFPGASettings.Click += new System.EventHandler(this.button9_Click);

            this.buttonLoadFPGASettings.Location = new System.Drawing.Point(105, 19);
            this.buttonLoadFPGASettings.Name = "buttonLoadFPGASettings";
            this.buttonLoadFPGASettings.Size = new System.Drawing.Size(80, 45);
            this.buttonLoadFPGASettings.TabIndex = 10;
            this.buttonLoadFPGASettings.Text = "Load From Disk...";
            this.buttonLoadFPGASettings.UseVisualStyleBackColor = true;
            this.buttonLoadFPGASettings.Click += new System.EventHandler(this.buttonLoadFPGASettings_Click);

            this.dgFPGASettings.AllowUserToAddRows = false;
            this.dgFPGASettings.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFPGASettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgFPGASettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }
    }
}
