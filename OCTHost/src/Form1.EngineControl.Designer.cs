#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;
using OCTHost;
using System.Runtime.Remoting;
#endregion

namespace OCTHost
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        //
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxFPGAFromDisk.SuspendLayout();
            this.groupBoxFirmwareDownload.SuspendLayout();
            this.tabCameralinkFPGA.SuspendLayout();
            this.groupBoxDataACQMode.SuspendLayout();
            this.groupBoxSetFPGARegister.SuspendLayout();
            this.groupBoxFPGARegisters.SuspendLayout();
            this.groupBoxFPGASettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFPGASettings)).BeginInit();
            this.tabFPGAData.SuspendLayout();
            this.groupBoxDataToFPGA.SuspendLayout();
            this.groupBoxDataFromFPGA.SuspendLayout();
            this.tabDAQSettings.SuspendLayout();
            this.groupBoxDAQ4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDAQFloatSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDAQBoolSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDAQIntSettings)).BeginInit();
            this.tabDAQFPGARegisters.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBoxDAQDebug2.SuspendLayout();
            this.groupBoxDAQDebug1.SuspendLayout();
            this.groupBoxDAQDebug3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabLifetimeTesting.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabVDLMotor.SuspendLayout();
            this.groupBoxDAQ5.SuspendLayout();
            this.tabBoardConfig.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.tabDAQConfiguration.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.tabManufacturing.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabDebugConsole.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBoxConsole.SuspendLayout();
            this.tabNamedData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNamedData)).BeginInit();
            this.tabGen2Setup.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tabPageModuleSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGModuleSettingsInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGModuleSettingsFloat)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFPGAImage)).BeginInit();
            this.SuspendLayout();
            this.labelBoardTemp.AutoSize = true;
            this.labelBoardTemp.Location = new System.Drawing.Point(150, 401);
            this.labelBoardTemp.Name = "labelBoardTemp";
            this.labelBoardTemp.Size = new System.Drawing.Size(84, 13);
            this.labelBoardTemp.TabIndex = 124;
            this.labelBoardTemp.Text = "labelBoardTemp";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.TabDeviceControl);
            this.tabControl1.Controls.Add(this.TabDACTables);
            this.tabControl1.Controls.Add(this.TabScanSettings);
            this.tabControl1.Controls.Add(this.TabSystemSettings);
            this.tabControl1.Controls.Add(this.TabVoltages);
            this.tabControl1.Controls.Add(this.TabLowLevelIO);
            this.tabControl1.Controls.Add(this.tabTECStatus);
            this.tabControl1.Controls.Add(this.tabDevices);
            this.tabControl1.Controls.Add(this.tabErrors);
            this.tabControl1.Controls.Add(this.tabFirmware);
            this.tabControl1.Controls.Add(this.tabCameralinkFPGA);
            this.tabControl1.Controls.Add(this.tabFPGAData);
            this.tabControl1.Controls.Add(this.tabDAQSettings);
            this.tabControl1.Controls.Add(this.tabDAQFPGARegisters);
            this.tabControl1.Controls.Add(this.tabLifetimeTesting);
            this.tabControl1.Controls.Add(this.tabVDLMotor);
            this.tabControl1.Controls.Add(this.tabBoardConfig);
            this.tabControl1.Controls.Add(this.tabDAQConfiguration);
            this.tabControl1.Controls.Add(this.tabManufacturing);
            this.tabControl1.Controls.Add(this.tabDebugConsole);
            this.tabControl1.Controls.Add(this.tabNamedData);
            this.tabControl1.Controls.Add(this.tabGen2Setup);
            this.tabControl1.Controls.Add(this.tabPageModuleSettings);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1124, 703);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TabDeviceControl
            // 
            this.TabDeviceControl.Controls.Add(this.label110);
            this.TabDeviceControl.Controls.Add(this.buttonTest);
            this.TabDeviceControl.Controls.Add(this.buttonEngineContinuous);
            this.TabDeviceControl.Controls.Add(this.buttonEngineGetStatus);
            this.TabDeviceControl.Controls.Add(this.groupBoxADCControls);
            this.TabDeviceControl.Controls.Add(this.groupBoxOCTEngineControls);
            this.TabDeviceControl.Controls.Add(this.buttonAbout);
            this.TabDeviceControl.Controls.Add(this.label4);
            this.TabDeviceControl.Controls.Add(this.label3);
            this.TabDeviceControl.Controls.Add(this.labelOCTHostVersion);
            this.TabDeviceControl.Controls.Add(this.labelOCTControlVersion);
            this.TabDeviceControl.Location = new System.Drawing.Point(4, 40);
            this.TabDeviceControl.Name = "TabDeviceControl";
            this.TabDeviceControl.Padding = new System.Windows.Forms.Padding(3);
            this.TabDeviceControl.Size = new System.Drawing.Size(1116, 659);
            this.TabDeviceControl.TabIndex = 0;
            this.TabDeviceControl.Text = "Engine Control";
            this.TabDeviceControl.UseVisualStyleBackColor = true;
            this.TabDeviceControl.Click += new System.EventHandler(this.TabDeviceControl_Click);
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(336, 545);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(47, 13);
            this.label110.TabIndex = 53;
            this.label110.Text = "label110";
            this.label110.Visible = false;
            // 
            // buttonTest
            // 
            this.buttonTest.Location = new System.Drawing.Point(339, 499);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(118, 43);
            this.buttonTest.TabIndex = 52;
            this.buttonTest.Text = "Start";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Visible = false;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // buttonEngineContinuous
            // 
            this.buttonEngineContinuous.Location = new System.Drawing.Point(144, 500);
            this.buttonEngineContinuous.Name = "buttonEngineContinuous";
            this.buttonEngineContinuous.Size = new System.Drawing.Size(110, 42);
            this.buttonEngineContinuous.TabIndex = 51;
            this.buttonEngineContinuous.Text = "Continuous";
            this.buttonEngineContinuous.UseVisualStyleBackColor = true;
            this.buttonEngineContinuous.Click += new System.EventHandler(this.buttonContinuous_Click);
            // 
            // buttonEngineGetStatus
            // 
            this.buttonEngineGetStatus.Location = new System.Drawing.Point(16, 500);
            this.buttonEngineGetStatus.Name = "buttonEngineGetStatus";
            this.buttonEngineGetStatus.Size = new System.Drawing.Size(110, 42);
            this.buttonEngineGetStatus.TabIndex = 50;
            this.buttonEngineGetStatus.Text = "Get Status";
            this.buttonEngineGetStatus.UseVisualStyleBackColor = true;
            this.buttonEngineGetStatus.Click += new System.EventHandler(this.buttonReadOnce);
            // 
            // groupBoxADCControls
            // 
            this.groupBoxADCControls.Controls.Add(this.labelADCSystemType);
            this.groupBoxADCControls.Controls.Add(this.label43);
            this.groupBoxADCControls.Controls.Add(this.labelADCSerialNumber);
            this.groupBoxADCControls.Controls.Add(this.label45);
            this.groupBoxADCControls.Controls.Add(this.labelADCFirmware);
            this.groupBoxADCControls.Controls.Add(this.label47);
            this.groupBoxADCControls.Controls.Add(this.labelADCUptime);
            this.groupBoxADCControls.Controls.Add(this.label49);
            this.groupBoxADCControls.Controls.Add(this.labelAquiring);
            this.groupBoxADCControls.Controls.Add(this.panelAquiring);
            this.groupBoxADCControls.Controls.Add(this.label41);
            this.groupBoxADCControls.Controls.Add(this.buttonFPGAStandby);
            this.groupBoxADCControls.Controls.Add(this.buttonFPGAAquire);
            this.groupBoxADCControls.Location = new System.Drawing.Point(751, 18);
            this.groupBoxADCControls.Name = "groupBoxADCControls";
            this.groupBoxADCControls.Size = new System.Drawing.Size(326, 305);
            this.groupBoxADCControls.TabIndex = 49;
            this.groupBoxADCControls.TabStop = false;
            this.groupBoxADCControls.Text = "Cameralink ADC";
            // 
            // labelADCSystemType
            // 
            this.labelADCSystemType.AutoSize = true;
            this.labelADCSystemType.Location = new System.Drawing.Point(95, 246);
            this.labelADCSystemType.Name = "labelADCSystemType";
            this.labelADCSystemType.Size = new System.Drawing.Size(109, 13);
            this.labelADCSystemType.TabIndex = 57;
            this.labelADCSystemType.Text = "labelADCSystemType";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(14, 246);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(71, 13);
            this.label43.TabIndex = 56;
            this.label43.Text = "System Type:";
            // 
            // labelADCSerialNumber
            // 
            this.labelADCSerialNumber.AutoSize = true;
            this.labelADCSerialNumber.Location = new System.Drawing.Point(95, 222);
            this.labelADCSerialNumber.Name = "labelADCSerialNumber";
            this.labelADCSerialNumber.Size = new System.Drawing.Size(114, 13);
            this.labelADCSerialNumber.TabIndex = 55;
            this.labelADCSerialNumber.Text = "labelADCSerialNumber";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(14, 222);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(76, 13);
            this.label45.TabIndex = 54;
            this.label45.Text = "Serial Number:";
            // 
            // labelADCFirmware
            // 
            this.labelADCFirmware.AutoSize = true;
            this.labelADCFirmware.Location = new System.Drawing.Point(95, 199);
            this.labelADCFirmware.Name = "labelADCFirmware";
            this.labelADCFirmware.Size = new System.Drawing.Size(93, 13);
            this.labelADCFirmware.TabIndex = 53;
            this.labelADCFirmware.Text = "labelADCFirmware";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(14, 199);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(52, 13);
            this.label47.TabIndex = 52;
            this.label47.Text = "Firmware:";
            // 
            // labelADCUptime
            // 
            this.labelADCUptime.AutoSize = true;
            this.labelADCUptime.Location = new System.Drawing.Point(95, 176);
            this.labelADCUptime.Name = "labelADCUptime";
            this.labelADCUptime.Size = new System.Drawing.Size(84, 13);
            this.labelADCUptime.TabIndex = 51;
            this.labelADCUptime.Text = "labelADCUptime";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(14, 176);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(43, 13);
            this.label49.TabIndex = 50;
            this.label49.Text = "Uptime:";
            // 
            // labelAquiring
            // 
            this.labelAquiring.AutoSize = true;
            this.labelAquiring.Location = new System.Drawing.Point(245, 33);
            this.labelAquiring.Name = "labelAquiring";
            this.labelAquiring.Size = new System.Drawing.Size(67, 13);
            this.labelAquiring.TabIndex = 32;
            this.labelAquiring.Text = "labelAquiring";
            // 
            // panelAquiring
            // 
            this.panelAquiring.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAquiring.Location = new System.Drawing.Point(212, 31);
            this.panelAquiring.Name = "panelAquiring";
            this.panelAquiring.Size = new System.Drawing.Size(22, 22);
            this.panelAquiring.TabIndex = 31;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(144, 35);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(57, 13);
            this.label41.TabIndex = 30;
            this.label41.Text = "ADC State";
            // 
            // buttonFPGAStandby
            // 
            this.buttonFPGAStandby.Location = new System.Drawing.Point(17, 81);
            this.buttonFPGAStandby.Name = "buttonFPGAStandby";
            this.buttonFPGAStandby.Size = new System.Drawing.Size(110, 42);
            this.buttonFPGAStandby.TabIndex = 3;
            this.buttonFPGAStandby.Text = "Standby";
            this.buttonFPGAStandby.UseVisualStyleBackColor = true;
            this.buttonFPGAStandby.Click += new System.EventHandler(this.buttonFPGAStandby_Click);
            // 
            // buttonFPGAAquire
            // 
            this.buttonFPGAAquire.Location = new System.Drawing.Point(17, 33);
            this.buttonFPGAAquire.Name = "buttonFPGAAquire";
            this.buttonFPGAAquire.Size = new System.Drawing.Size(110, 42);
            this.buttonFPGAAquire.TabIndex = 2;
            this.buttonFPGAAquire.Text = "Aquire";
            this.buttonFPGAAquire.UseVisualStyleBackColor = true;
            this.buttonFPGAAquire.Click += new System.EventHandler(this.buttonFPGAAquire_Click);
            // 
            // groupBoxOCTEngineControls
            // 
            this.groupBoxOCTEngineControls.Controls.Add(this.buttonEnginePointingLaserOff);
            this.groupBoxOCTEngineControls.Controls.Add(this.buttonEnginePointingLaserOn);
            this.groupBoxOCTEngineControls.Controls.Add(this.panelGen2Status);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelSystemStatusl);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelSystemStatus);
            this.groupBoxOCTEngineControls.Controls.Add(this.panelSystemStatus);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelOnTimel);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelKClockFSR);
            this.groupBoxOCTEngineControls.Controls.Add(this.label83);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelWavelengthAtEndSweepTrigger);
            this.groupBoxOCTEngineControls.Controls.Add(this.label82);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelModelNumber2);
            this.groupBoxOCTEngineControls.Controls.Add(this.label79);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelSystemOnTime);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelSystemOnTimel);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelCurrentConfiguration);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelCurrentConfigurationl);
            this.groupBoxOCTEngineControls.Controls.Add(this.buttonSwitchConfig);
            this.groupBoxOCTEngineControls.Controls.Add(this.comboBoxConfiguration);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelConnectionType);
            this.groupBoxOCTEngineControls.Controls.Add(this.label11);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelBoardVersion);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelBoardVersionl);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelWavelengthAtSweepTrigger);
            this.groupBoxOCTEngineControls.Controls.Add(this.label63);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelClockDelayl);
            this.groupBoxOCTEngineControls.Controls.Add(this.textClockDelay);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelLaserTotalOnTime);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelTECStatus2);
            this.groupBoxOCTEngineControls.Controls.Add(this.panelTECStatus2);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelTECStatus2l);
            this.groupBoxOCTEngineControls.Controls.Add(this.buttonEngineSourceCurrentOff);
            this.groupBoxOCTEngineControls.Controls.Add(this.buttonEngineSourceCurrentOn);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelSystemType);
            this.groupBoxOCTEngineControls.Controls.Add(this.label32);
            this.groupBoxOCTEngineControls.Controls.Add(this.LabelSerialNumber);
            this.groupBoxOCTEngineControls.Controls.Add(this.label28);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelFirmware);
            this.groupBoxOCTEngineControls.Controls.Add(this.label5);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelPointingLaser);
            this.groupBoxOCTEngineControls.Controls.Add(this.panelPointingLaser);
            this.groupBoxOCTEngineControls.Controls.Add(this.label30);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelImageLaser);
            this.groupBoxOCTEngineControls.Controls.Add(this.panelImageLaser);
            this.groupBoxOCTEngineControls.Controls.Add(this.label25);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelUptime);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelTECStatus);
            this.groupBoxOCTEngineControls.Controls.Add(this.labelSweeping);
            this.groupBoxOCTEngineControls.Controls.Add(this.panelTECStatus);
            this.groupBoxOCTEngineControls.Controls.Add(this.panelSweeping);
            this.groupBoxOCTEngineControls.Controls.Add(this.label27);
            this.groupBoxOCTEngineControls.Controls.Add(this.label26);
            this.groupBoxOCTEngineControls.Controls.Add(this.label23);
            this.groupBoxOCTEngineControls.Controls.Add(this.button6);
            this.groupBoxOCTEngineControls.Controls.Add(this.button5);
            this.groupBoxOCTEngineControls.Location = new System.Drawing.Point(16, 18);
            this.groupBoxOCTEngineControls.Name = "groupBoxOCTEngineControls";
            this.groupBoxOCTEngineControls.Size = new System.Drawing.Size(729, 465);
            this.groupBoxOCTEngineControls.TabIndex = 48;
            this.groupBoxOCTEngineControls.TabStop = false;
            this.groupBoxOCTEngineControls.Text = "Engine";
            this.groupBoxOCTEngineControls.Enter += new System.EventHandler(this.groupBoxOCTEngineControls_Enter);
            // 
            // buttonEnginePointingLaserOff
            // 
            this.buttonEnginePointingLaserOff.Location = new System.Drawing.Point(17, 311);
            this.buttonEnginePointingLaserOff.Name = "buttonEnginePointingLaserOff";
            this.buttonEnginePointingLaserOff.Size = new System.Drawing.Size(110, 42);
            this.buttonEnginePointingLaserOff.TabIndex = 87;
            this.buttonEnginePointingLaserOff.Text = "Pointing Laser Off";
            this.buttonEnginePointingLaserOff.UseVisualStyleBackColor = true;
            this.buttonEnginePointingLaserOff.Click += new System.EventHandler(this.buttonEnginePointingLaserOff_Click);
            // 
            // buttonEnginePointingLaserOn
            // 
            this.buttonEnginePointingLaserOn.Location = new System.Drawing.Point(17, 263);
            this.buttonEnginePointingLaserOn.Name = "buttonEnginePointingLaserOn";
            this.buttonEnginePointingLaserOn.Size = new System.Drawing.Size(110, 42);
            this.buttonEnginePointingLaserOn.TabIndex = 86;
            this.buttonEnginePointingLaserOn.Text = "Pointing Laser On";
            this.buttonEnginePointingLaserOn.UseVisualStyleBackColor = true;
            this.buttonEnginePointingLaserOn.Click += new System.EventHandler(this.buttonEnginePointingLaserOn_Click);
            // 
            // panelGen2Status
            // 
            this.panelGen2Status.Controls.Add(this.label21);
            this.panelGen2Status.Controls.Add(this.labelFPGAClockDivider);
            this.panelGen2Status.Controls.Add(this.label74);
            this.panelGen2Status.Controls.Add(this.labelGen2FramesPerSecond);
            this.panelGen2Status.Controls.Add(this.labelGen2FPGAVersion);
            this.panelGen2Status.Controls.Add(this.label112);
            this.panelGen2Status.Location = new System.Drawing.Point(460, 289);
            this.panelGen2Status.Name = "panelGen2Status";
            this.panelGen2Status.Size = new System.Drawing.Size(274, 87);
            this.panelGen2Status.TabIndex = 85;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(84, 13);
            this.label21.TabIndex = 86;
            this.label21.Text = "Frames/second:";
            // 
            // labelFPGAClockDivider
            // 
            this.labelFPGAClockDivider.AutoSize = true;
            this.labelFPGAClockDivider.Location = new System.Drawing.Point(104, 50);
            this.labelFPGAClockDivider.Name = "labelFPGAClockDivider";
            this.labelFPGAClockDivider.Size = new System.Drawing.Size(117, 13);
            this.labelFPGAClockDivider.TabIndex = 85;
            this.labelFPGAClockDivider.Text = "labelFPGAClockDivider";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(5, 50);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(73, 13);
            this.label74.TabIndex = 84;
            this.label74.Text = "Clock Divider:";
            // 
            // labelGen2FramesPerSecond
            // 
            this.labelGen2FramesPerSecond.AutoSize = true;
            this.labelGen2FramesPerSecond.Location = new System.Drawing.Point(104, 26);
            this.labelGen2FramesPerSecond.Name = "labelGen2FramesPerSecond";
            this.labelGen2FramesPerSecond.Size = new System.Drawing.Size(142, 13);
            this.labelGen2FramesPerSecond.TabIndex = 83;
            this.labelGen2FramesPerSecond.Text = "labelGen2FramesPerSecond";
            // 
            // labelGen2FPGAVersion
            // 
            this.labelGen2FPGAVersion.AutoSize = true;
            this.labelGen2FPGAVersion.Location = new System.Drawing.Point(104, 3);
            this.labelGen2FPGAVersion.Name = "labelGen2FPGAVersion";
            this.labelGen2FPGAVersion.Size = new System.Drawing.Size(118, 13);
            this.labelGen2FPGAVersion.TabIndex = 82;
            this.labelGen2FPGAVersion.Text = "labelGen2FPGAVersion";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(5, 3);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(76, 13);
            this.label112.TabIndex = 81;
            this.label112.Text = "FPGA Version:";
            // 
            // labelSystemStatusl
            // 
            this.labelSystemStatusl.AutoSize = true;
            this.labelSystemStatusl.Location = new System.Drawing.Point(161, 176);
            this.labelSystemStatusl.Name = "labelSystemStatusl";
            this.labelSystemStatusl.Size = new System.Drawing.Size(74, 13);
            this.labelSystemStatusl.TabIndex = 84;
            this.labelSystemStatusl.Text = "System Status";
            // 
            // labelSystemStatus
            // 
            this.labelSystemStatus.AutoSize = true;
            this.labelSystemStatus.Location = new System.Drawing.Point(302, 176);
            this.labelSystemStatus.Name = "labelSystemStatus";
            this.labelSystemStatus.Size = new System.Drawing.Size(93, 13);
            this.labelSystemStatus.TabIndex = 83;
            this.labelSystemStatus.Text = "labelSystemStatus";
            // 
            // panelSystemStatus
            // 
            this.panelSystemStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSystemStatus.Location = new System.Drawing.Point(269, 172);
            this.panelSystemStatus.Name = "panelSystemStatus";
            this.panelSystemStatus.Size = new System.Drawing.Size(22, 22);
            this.panelSystemStatus.TabIndex = 82;
            // 
            // labelOnTimel
            // 
            this.labelOnTimel.AutoSize = true;
            this.labelOnTimel.Location = new System.Drawing.Point(465, 245);
            this.labelOnTimel.Name = "labelOnTimel";
            this.labelOnTimel.Size = new System.Drawing.Size(79, 13);
            this.labelOnTimel.TabIndex = 80;
            this.labelOnTimel.Text = "Laser On Time:";
            // 
            // labelKClockFSR
            // 
            this.labelKClockFSR.AutoSize = true;
            this.labelKClockFSR.Location = new System.Drawing.Point(266, 433);
            this.labelKClockFSR.Name = "labelKClockFSR";
            this.labelKClockFSR.Size = new System.Drawing.Size(84, 13);
            this.labelKClockFSR.TabIndex = 79;
            this.labelKClockFSR.Text = "labelKClockFSR";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(162, 433);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(95, 13);
            this.label83.TabIndex = 78;
            this.label83.Text = "KClockFSR (GHz):";
            // 
            // labelWavelengthAtEndSweepTrigger
            // 
            this.labelWavelengthAtEndSweepTrigger.AutoSize = true;
            this.labelWavelengthAtEndSweepTrigger.Location = new System.Drawing.Point(266, 410);
            this.labelWavelengthAtEndSweepTrigger.Name = "labelWavelengthAtEndSweepTrigger";
            this.labelWavelengthAtEndSweepTrigger.Size = new System.Drawing.Size(182, 13);
            this.labelWavelengthAtEndSweepTrigger.TabIndex = 77;
            this.labelWavelengthAtEndSweepTrigger.Text = "labelWavelengthAtEndSweepTrigger";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(161, 410);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(103, 13);
            this.label82.TabIndex = 76;
            this.label82.Text = "W.L. at End Trigger:";
            // 
            // labelModelNumber2
            // 
            this.labelModelNumber2.AutoSize = true;
            this.labelModelNumber2.Location = new System.Drawing.Point(266, 270);
            this.labelModelNumber2.Name = "labelModelNumber2";
            this.labelModelNumber2.Size = new System.Drawing.Size(101, 13);
            this.labelModelNumber2.TabIndex = 75;
            this.labelModelNumber2.Text = "labelModelNumber2";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(162, 270);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(79, 13);
            this.label79.TabIndex = 74;
            this.label79.Text = "Model Number:";
            this.label79.Click += new System.EventHandler(this.label79_Click);
            // 
            // labelSystemOnTime
            // 
            this.labelSystemOnTime.AutoSize = true;
            this.labelSystemOnTime.Location = new System.Drawing.Point(564, 269);
            this.labelSystemOnTime.Name = "labelSystemOnTime";
            this.labelSystemOnTime.Size = new System.Drawing.Size(90, 13);
            this.labelSystemOnTime.TabIndex = 73;
            this.labelSystemOnTime.Text = "labelTotalOnTime";
            // 
            // labelSystemOnTimel
            // 
            this.labelSystemOnTimel.AutoSize = true;
            this.labelSystemOnTimel.Location = new System.Drawing.Point(465, 269);
            this.labelSystemOnTimel.Name = "labelSystemOnTimel";
            this.labelSystemOnTimel.Size = new System.Drawing.Size(87, 13);
            this.labelSystemOnTimel.TabIndex = 72;
            this.labelSystemOnTimel.Text = "System On Time:";
            // 
            // labelCurrentConfiguration
            // 
            this.labelCurrentConfiguration.AutoSize = true;
            this.labelCurrentConfiguration.Location = new System.Drawing.Point(449, 48);
            this.labelCurrentConfiguration.Name = "labelCurrentConfiguration";
            this.labelCurrentConfiguration.Size = new System.Drawing.Size(125, 13);
            this.labelCurrentConfiguration.TabIndex = 71;
            this.labelCurrentConfiguration.Text = "labelCurrentConfiguration";
            // 
            // labelCurrentConfigurationl
            // 
            this.labelCurrentConfigurationl.AutoSize = true;
            this.labelCurrentConfigurationl.Location = new System.Drawing.Point(449, 31);
            this.labelCurrentConfigurationl.Name = "labelCurrentConfigurationl";
            this.labelCurrentConfigurationl.Size = new System.Drawing.Size(109, 13);
            this.labelCurrentConfigurationl.TabIndex = 70;
            this.labelCurrentConfigurationl.Text = "Current Configuration:";
            // 
            // buttonSwitchConfig
            // 
            this.buttonSwitchConfig.Location = new System.Drawing.Point(452, 110);
            this.buttonSwitchConfig.Name = "buttonSwitchConfig";
            this.buttonSwitchConfig.Size = new System.Drawing.Size(116, 48);
            this.buttonSwitchConfig.TabIndex = 69;
            this.buttonSwitchConfig.Text = "Switch Configuration";
            this.buttonSwitchConfig.UseVisualStyleBackColor = true;
            this.buttonSwitchConfig.Click += new System.EventHandler(this.buttonSwitchConfigRestartLaser_Click);
            // 
            // comboBoxConfiguration
            // 
            this.comboBoxConfiguration.FormattingEnabled = true;
            this.comboBoxConfiguration.Location = new System.Drawing.Point(452, 81);
            this.comboBoxConfiguration.Name = "comboBoxConfiguration";
            this.comboBoxConfiguration.Size = new System.Drawing.Size(116, 21);
            this.comboBoxConfiguration.TabIndex = 68;
            // 
            // labelConnectionType
            // 
            this.labelConnectionType.AutoSize = true;
            this.labelConnectionType.Location = new System.Drawing.Point(267, 340);
            this.labelConnectionType.Name = "labelConnectionType";
            this.labelConnectionType.Size = new System.Drawing.Size(107, 13);
            this.labelConnectionType.TabIndex = 67;
            this.labelConnectionType.Text = "labelConnectionType";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(162, 340);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 13);
            this.label11.TabIndex = 66;
            this.label11.Text = "Connection Type:";
            // 
            // labelBoardVersion
            // 
            this.labelBoardVersion.AutoSize = true;
            this.labelBoardVersion.Location = new System.Drawing.Point(267, 316);
            this.labelBoardVersion.Name = "labelBoardVersion";
            this.labelBoardVersion.Size = new System.Drawing.Size(92, 13);
            this.labelBoardVersion.TabIndex = 65;
            this.labelBoardVersion.Text = "labelBoardVersion";
            // 
            // labelBoardVersionl
            // 
            this.labelBoardVersionl.AutoSize = true;
            this.labelBoardVersionl.Location = new System.Drawing.Point(162, 316);
            this.labelBoardVersionl.Name = "labelBoardVersionl";
            this.labelBoardVersionl.Size = new System.Drawing.Size(76, 13);
            this.labelBoardVersionl.TabIndex = 64;
            this.labelBoardVersionl.Text = "Board Version:";
            // 
            // labelWavelengthAtSweepTrigger
            // 
            this.labelWavelengthAtSweepTrigger.AutoSize = true;
            this.labelWavelengthAtSweepTrigger.Location = new System.Drawing.Point(266, 388);
            this.labelWavelengthAtSweepTrigger.Name = "labelWavelengthAtSweepTrigger";
            this.labelWavelengthAtSweepTrigger.Size = new System.Drawing.Size(163, 13);
            this.labelWavelengthAtSweepTrigger.TabIndex = 63;
            this.labelWavelengthAtSweepTrigger.Text = "labelWavelengthAtSweepTrigger";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(161, 388);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(106, 13);
            this.label63.TabIndex = 62;
            this.label63.Text = "W.L. at Start Trigger:";
            // 
            // labelClockDelayl
            // 
            this.labelClockDelayl.AutoSize = true;
            this.labelClockDelayl.Location = new System.Drawing.Point(14, 400);
            this.labelClockDelayl.Name = "labelClockDelayl";
            this.labelClockDelayl.Size = new System.Drawing.Size(64, 13);
            this.labelClockDelayl.TabIndex = 61;
            this.labelClockDelayl.Text = "Clock Delay";
            // 
            // textClockDelay
            // 
            this.textClockDelay.Location = new System.Drawing.Point(17, 419);
            this.textClockDelay.Name = "textClockDelay";
            this.textClockDelay.Size = new System.Drawing.Size(61, 20);
            this.textClockDelay.TabIndex = 9;
            this.textClockDelay.TextChanged += new System.EventHandler(this.textClockDelay_TextChanged);
            this.textClockDelay.DoubleClick += new System.EventHandler(this.textClockDelay_Click);
            this.textClockDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textClockDelay_KeyDown);
            this.textClockDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textClockDelay_KeyUp);
            // 
            // labelLaserTotalOnTime
            // 
            this.labelLaserTotalOnTime.AutoSize = true;
            this.labelLaserTotalOnTime.Location = new System.Drawing.Point(564, 245);
            this.labelLaserTotalOnTime.Name = "labelLaserTotalOnTime";
            this.labelLaserTotalOnTime.Size = new System.Drawing.Size(90, 13);
            this.labelLaserTotalOnTime.TabIndex = 59;
            this.labelLaserTotalOnTime.Text = "labelTotalOnTime";
            this.labelLaserTotalOnTime.Click += new System.EventHandler(this.labelLaserTotalOnTime_Click);
            // 
            // labelTECStatus2
            // 
            this.labelTECStatus2.AutoSize = true;
            this.labelTECStatus2.Location = new System.Drawing.Point(302, 149);
            this.labelTECStatus2.Name = "labelTECStatus2";
            this.labelTECStatus2.Size = new System.Drawing.Size(86, 13);
            this.labelTECStatus2.TabIndex = 57;
            this.labelTECStatus2.Text = "labelTECStatus2";
            // 
            // panelTECStatus2
            // 
            this.panelTECStatus2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTECStatus2.Location = new System.Drawing.Point(269, 145);
            this.panelTECStatus2.Name = "panelTECStatus2";
            this.panelTECStatus2.Size = new System.Drawing.Size(22, 22);
            this.panelTECStatus2.TabIndex = 56;
            // 
            // labelTECStatus2l
            // 
            this.labelTECStatus2l.AutoSize = true;
            this.labelTECStatus2l.Location = new System.Drawing.Point(161, 149);
            this.labelTECStatus2l.Name = "labelTECStatus2l";
            this.labelTECStatus2l.Size = new System.Drawing.Size(37, 13);
            this.labelTECStatus2l.TabIndex = 55;
            this.labelTECStatus2l.Text = "TEC 2";
            // 
            // buttonEngineSourceCurrentOff
            // 
            this.buttonEngineSourceCurrentOff.Location = new System.Drawing.Point(17, 195);
            this.buttonEngineSourceCurrentOff.Name = "buttonEngineSourceCurrentOff";
            this.buttonEngineSourceCurrentOff.Size = new System.Drawing.Size(110, 42);
            this.buttonEngineSourceCurrentOff.TabIndex = 51;
            this.buttonEngineSourceCurrentOff.Text = "Source Current Off";
            this.buttonEngineSourceCurrentOff.UseVisualStyleBackColor = true;
            this.buttonEngineSourceCurrentOff.Click += new System.EventHandler(this.buttonEngineSourceCurrentOff_Click);
            // 
            // buttonEngineSourceCurrentOn
            // 
            this.buttonEngineSourceCurrentOn.Location = new System.Drawing.Point(17, 147);
            this.buttonEngineSourceCurrentOn.Name = "buttonEngineSourceCurrentOn";
            this.buttonEngineSourceCurrentOn.Size = new System.Drawing.Size(110, 42);
            this.buttonEngineSourceCurrentOn.TabIndex = 50;
            this.buttonEngineSourceCurrentOn.Text = "Source Current On";
            this.buttonEngineSourceCurrentOn.UseVisualStyleBackColor = true;
            this.buttonEngineSourceCurrentOn.Click += new System.EventHandler(this.buttonEngineSourceCurrentOn_Click);
            // 
            // labelSystemType
            // 
            this.labelSystemType.AutoSize = true;
            this.labelSystemType.Location = new System.Drawing.Point(267, 292);
            this.labelSystemType.Name = "labelSystemType";
            this.labelSystemType.Size = new System.Drawing.Size(87, 13);
            this.labelSystemType.TabIndex = 49;
            this.labelSystemType.Text = "labelSystemType";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(162, 292);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(71, 13);
            this.label32.TabIndex = 48;
            this.label32.Text = "System Type:";
            // 
            // LabelSerialNumber
            // 
            this.LabelSerialNumber.AutoSize = true;
            this.LabelSerialNumber.Location = new System.Drawing.Point(266, 245);
            this.LabelSerialNumber.Name = "LabelSerialNumber";
            this.LabelSerialNumber.Size = new System.Drawing.Size(92, 13);
            this.LabelSerialNumber.TabIndex = 47;
            this.LabelSerialNumber.Text = "labelSerialNumber";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(161, 245);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(76, 13);
            this.label28.TabIndex = 46;
            this.label28.Text = "Serial Number:";
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoSize = true;
            this.labelFirmware.Location = new System.Drawing.Point(266, 222);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(71, 13);
            this.labelFirmware.TabIndex = 44;
            this.labelFirmware.Text = "labelFirmware";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(161, 222);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Firmware:";
            // 
            // labelPointingLaser
            // 
            this.labelPointingLaser.AutoSize = true;
            this.labelPointingLaser.Location = new System.Drawing.Point(302, 91);
            this.labelPointingLaser.Name = "labelPointingLaser";
            this.labelPointingLaser.Size = new System.Drawing.Size(93, 13);
            this.labelPointingLaser.TabIndex = 37;
            this.labelPointingLaser.Text = "labelPointingLaser";
            // 
            // panelPointingLaser
            // 
            this.panelPointingLaser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPointingLaser.Location = new System.Drawing.Point(269, 89);
            this.panelPointingLaser.Name = "panelPointingLaser";
            this.panelPointingLaser.Size = new System.Drawing.Size(22, 22);
            this.panelPointingLaser.TabIndex = 36;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(161, 89);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(82, 13);
            this.label30.TabIndex = 35;
            this.label30.Text = "Pointing Source";
            // 
            // labelImageLaser
            // 
            this.labelImageLaser.AutoSize = true;
            this.labelImageLaser.Location = new System.Drawing.Point(302, 63);
            this.labelImageLaser.Name = "labelImageLaser";
            this.labelImageLaser.Size = new System.Drawing.Size(84, 13);
            this.labelImageLaser.TabIndex = 34;
            this.labelImageLaser.Text = "labelImageLaser";
            // 
            // panelImageLaser
            // 
            this.panelImageLaser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelImageLaser.Location = new System.Drawing.Point(269, 61);
            this.panelImageLaser.Name = "panelImageLaser";
            this.panelImageLaser.Size = new System.Drawing.Size(22, 22);
            this.panelImageLaser.TabIndex = 33;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(161, 61);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(73, 13);
            this.label25.TabIndex = 32;
            this.label25.Text = "Image Source";
            // 
            // labelUptime
            // 
            this.labelUptime.AutoSize = true;
            this.labelUptime.Location = new System.Drawing.Point(564, 222);
            this.labelUptime.Name = "labelUptime";
            this.labelUptime.Size = new System.Drawing.Size(62, 13);
            this.labelUptime.TabIndex = 31;
            this.labelUptime.Text = "labelUptime";
            // 
            // labelTECStatus
            // 
            this.labelTECStatus.AutoSize = true;
            this.labelTECStatus.Location = new System.Drawing.Point(302, 121);
            this.labelTECStatus.Name = "labelTECStatus";
            this.labelTECStatus.Size = new System.Drawing.Size(80, 13);
            this.labelTECStatus.TabIndex = 30;
            this.labelTECStatus.Text = "labelTECStatus";
            // 
            // labelSweeping
            // 
            this.labelSweeping.AutoSize = true;
            this.labelSweeping.Location = new System.Drawing.Point(302, 35);
            this.labelSweeping.Name = "labelSweeping";
            this.labelSweeping.Size = new System.Drawing.Size(76, 13);
            this.labelSweeping.TabIndex = 29;
            this.labelSweeping.Text = "labelSweeping";
            // 
            // panelTECStatus
            // 
            this.panelTECStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTECStatus.Location = new System.Drawing.Point(269, 117);
            this.panelTECStatus.Name = "panelTECStatus";
            this.panelTECStatus.Size = new System.Drawing.Size(22, 22);
            this.panelTECStatus.TabIndex = 28;
            // 
            // panelSweeping
            // 
            this.panelSweeping.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSweeping.Location = new System.Drawing.Point(269, 33);
            this.panelSweeping.Name = "panelSweeping";
            this.panelSweeping.Size = new System.Drawing.Size(22, 22);
            this.panelSweeping.TabIndex = 27;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(465, 222);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(43, 13);
            this.label27.TabIndex = 26;
            this.label27.Text = "Uptime:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(161, 117);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(37, 13);
            this.label26.TabIndex = 25;
            this.label26.Text = "TEC 1";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(161, 33);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(54, 13);
            this.label23.TabIndex = 24;
            this.label23.Text = "Sweeping";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(18, 81);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(110, 40);
            this.button6.TabIndex = 5;
            this.button6.Text = "Stop";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(17, 33);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(110, 42);
            this.button5.TabIndex = 4;
            this.button5.Text = "Run";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // buttonAbout
            // 
            this.buttonAbout.Location = new System.Drawing.Point(751, 499);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(118, 43);
            this.buttonAbout.TabIndex = 40;
            this.buttonAbout.Text = "About..";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 592);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "OCT Control:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 573);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "Application:";
            // 
            // labelOCTHostVersion
            // 
            this.labelOCTHostVersion.AutoSize = true;
            this.labelOCTHostVersion.Location = new System.Drawing.Point(96, 573);
            this.labelOCTHostVersion.Name = "labelOCTHostVersion";
            this.labelOCTHostVersion.Size = new System.Drawing.Size(108, 13);
            this.labelOCTHostVersion.TabIndex = 37;
            this.labelOCTHostVersion.Text = "labelOCTHostVersion";
            // 
            // labelOCTControlVersion
            // 
            this.labelOCTControlVersion.AutoSize = true;
            this.labelOCTControlVersion.Location = new System.Drawing.Point(96, 592);
            this.labelOCTControlVersion.Name = "labelOCTControlVersion";
            this.labelOCTControlVersion.Size = new System.Drawing.Size(119, 13);
            this.labelOCTControlVersion.TabIndex = 36;
            this.labelOCTControlVersion.Text = "labelOCTControlVersion";
            // 
            // TabDACTables
            // 
            this.TabDACTables.Controls.Add(this.groupBox9);
            this.TabDACTables.Controls.Add(this.groupBox18);
            this.TabDACTables.Controls.Add(this.groupBoxDACPanelConfiguration);
            this.TabDACTables.Controls.Add(this.label24);
            this.TabDACTables.Controls.Add(this.label2);
            this.TabDACTables.Controls.Add(this.groupBoxDACFromOCT);
            this.TabDACTables.Controls.Add(this.groupBoxDACFromFile);
            this.TabDACTables.Location = new System.Drawing.Point(4, 40);
            this.TabDACTables.Name = "TabDACTables";
            this.TabDACTables.Padding = new System.Windows.Forms.Padding(3);
            this.TabDACTables.Size = new System.Drawing.Size(1116, 659);
            this.TabDACTables.TabIndex = 1;
            this.TabDACTables.Text = "Engine DAC Table";
            this.TabDACTables.UseVisualStyleBackColor = true;
            this.TabDACTables.Paint += new System.Windows.Forms.PaintEventHandler(this.TabDACTables_Paint);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.labelHVOnDuringDACDownload);
            this.groupBox9.Controls.Add(this.panelHVOnDuringDACDownload);
            this.groupBox9.Controls.Add(this.buttonHighVoltageOffDuringDACDownload);
            this.groupBox9.Controls.Add(this.buttonHighVoltageOnDuringDACDownload);
            this.groupBox9.Location = new System.Drawing.Point(922, 407);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(177, 173);
            this.groupBox9.TabIndex = 76;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "HV on During DAC Download";
            // 
            // labelHVOnDuringDACDownload
            // 
            this.labelHVOnDuringDACDownload.AutoSize = true;
            this.labelHVOnDuringDACDownload.Location = new System.Drawing.Point(50, 141);
            this.labelHVOnDuringDACDownload.Name = "labelHVOnDuringDACDownload";
            this.labelHVOnDuringDACDownload.Size = new System.Drawing.Size(159, 13);
            this.labelHVOnDuringDACDownload.TabIndex = 44;
            this.labelHVOnDuringDACDownload.Text = "labelHVOnDuringDACDownload";
            this.labelHVOnDuringDACDownload.Click += new System.EventHandler(this.label114_Click_1);
            // 
            // panelHVOnDuringDACDownload
            // 
            this.panelHVOnDuringDACDownload.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHVOnDuringDACDownload.Location = new System.Drawing.Point(17, 139);
            this.panelHVOnDuringDACDownload.Name = "panelHVOnDuringDACDownload";
            this.panelHVOnDuringDACDownload.Size = new System.Drawing.Size(22, 22);
            this.panelHVOnDuringDACDownload.TabIndex = 43;
            // 
            // buttonHighVoltageOffDuringDACDownload
            // 
            this.buttonHighVoltageOffDuringDACDownload.Location = new System.Drawing.Point(17, 82);
            this.buttonHighVoltageOffDuringDACDownload.Name = "buttonHighVoltageOffDuringDACDownload";
            this.buttonHighVoltageOffDuringDACDownload.Size = new System.Drawing.Size(127, 37);
            this.buttonHighVoltageOffDuringDACDownload.TabIndex = 42;
            this.buttonHighVoltageOffDuringDACDownload.Text = "High Voltage Off";
            this.buttonHighVoltageOffDuringDACDownload.UseVisualStyleBackColor = true;
            this.buttonHighVoltageOffDuringDACDownload.Click += new System.EventHandler(this.buttonHighVoltageOffDuringDACDownload_Click);
            // 
            // buttonHighVoltageOnDuringDACDownload
            // 
            this.buttonHighVoltageOnDuringDACDownload.Location = new System.Drawing.Point(17, 33);
            this.buttonHighVoltageOnDuringDACDownload.Name = "buttonHighVoltageOnDuringDACDownload";
            this.buttonHighVoltageOnDuringDACDownload.Size = new System.Drawing.Size(127, 37);
            this.buttonHighVoltageOnDuringDACDownload.TabIndex = 41;
            this.buttonHighVoltageOnDuringDACDownload.Text = "High Voltage Stays On";
            this.buttonHighVoltageOnDuringDACDownload.UseVisualStyleBackColor = true;
            this.buttonHighVoltageOnDuringDACDownload.Click += new System.EventHandler(this.buttonHighVoltageOnDuringDACDownload_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.labelSaveDACToFlashStatus);
            this.groupBox18.Controls.Add(this.panelSaveDACToFlashStatus);
            this.groupBox18.Controls.Add(this.buttonDoNotSaveDACToFlash);
            this.groupBox18.Controls.Add(this.buttonSaveDACToFlash);
            this.groupBox18.Location = new System.Drawing.Point(922, 216);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(177, 173);
            this.groupBox18.TabIndex = 75;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Save DAC to Flash";
            // 
            // labelSaveDACToFlashStatus
            // 
            this.labelSaveDACToFlashStatus.AutoSize = true;
            this.labelSaveDACToFlashStatus.Location = new System.Drawing.Point(50, 141);
            this.labelSaveDACToFlashStatus.Name = "labelSaveDACToFlashStatus";
            this.labelSaveDACToFlashStatus.Size = new System.Drawing.Size(144, 13);
            this.labelSaveDACToFlashStatus.TabIndex = 44;
            this.labelSaveDACToFlashStatus.Text = "labelSaveDACToFlashStatus";
            // 
            // panelSaveDACToFlashStatus
            // 
            this.panelSaveDACToFlashStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSaveDACToFlashStatus.Location = new System.Drawing.Point(17, 139);
            this.panelSaveDACToFlashStatus.Name = "panelSaveDACToFlashStatus";
            this.panelSaveDACToFlashStatus.Size = new System.Drawing.Size(22, 22);
            this.panelSaveDACToFlashStatus.TabIndex = 43;
            // 
            // buttonDoNotSaveDACToFlash
            // 
            this.buttonDoNotSaveDACToFlash.Location = new System.Drawing.Point(17, 82);
            this.buttonDoNotSaveDACToFlash.Name = "buttonDoNotSaveDACToFlash";
            this.buttonDoNotSaveDACToFlash.Size = new System.Drawing.Size(127, 37);
            this.buttonDoNotSaveDACToFlash.TabIndex = 42;
            this.buttonDoNotSaveDACToFlash.Text = "Do Not Save DAC to Flash";
            this.buttonDoNotSaveDACToFlash.UseVisualStyleBackColor = true;
            this.buttonDoNotSaveDACToFlash.Click += new System.EventHandler(this.buttonDoNotSaveDACToFlash_Click);
            // 
            // buttonSaveDACToFlash
            // 
            this.buttonSaveDACToFlash.Location = new System.Drawing.Point(17, 33);
            this.buttonSaveDACToFlash.Name = "buttonSaveDACToFlash";
            this.buttonSaveDACToFlash.Size = new System.Drawing.Size(127, 37);
            this.buttonSaveDACToFlash.TabIndex = 41;
            this.buttonSaveDACToFlash.Text = "Save DAC to Flash";
            this.buttonSaveDACToFlash.UseVisualStyleBackColor = true;
            this.buttonSaveDACToFlash.Click += new System.EventHandler(this.buttonSaveDACToFlash_Click);
            // 
            // groupBoxDACPanelConfiguration
            // 
            this.groupBoxDACPanelConfiguration.Controls.Add(this.labelCurrentConfiguration2);
            this.groupBoxDACPanelConfiguration.Controls.Add(this.label76);
            this.groupBoxDACPanelConfiguration.Controls.Add(this.buttonSwitchConfig2);
            this.groupBoxDACPanelConfiguration.Controls.Add(this.comboBoxConfiguration2);
            this.groupBoxDACPanelConfiguration.Location = new System.Drawing.Point(922, 17);
            this.groupBoxDACPanelConfiguration.Name = "groupBoxDACPanelConfiguration";
            this.groupBoxDACPanelConfiguration.Size = new System.Drawing.Size(177, 181);
            this.groupBoxDACPanelConfiguration.TabIndex = 74;
            this.groupBoxDACPanelConfiguration.TabStop = false;
            this.groupBoxDACPanelConfiguration.Text = "Configuration";
            // 
            // labelCurrentConfiguration2
            // 
            this.labelCurrentConfiguration2.AutoSize = true;
            this.labelCurrentConfiguration2.Location = new System.Drawing.Point(18, 45);
            this.labelCurrentConfiguration2.Name = "labelCurrentConfiguration2";
            this.labelCurrentConfiguration2.Size = new System.Drawing.Size(131, 13);
            this.labelCurrentConfiguration2.TabIndex = 77;
            this.labelCurrentConfiguration2.Text = "labelCurrentConfiguration2";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(18, 25);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(109, 13);
            this.label76.TabIndex = 76;
            this.label76.Text = "Current Configuration:";
            // 
            // buttonSwitchConfig2
            // 
            this.buttonSwitchConfig2.Location = new System.Drawing.Point(21, 111);
            this.buttonSwitchConfig2.Name = "buttonSwitchConfig2";
            this.buttonSwitchConfig2.Size = new System.Drawing.Size(116, 48);
            this.buttonSwitchConfig2.TabIndex = 75;
            this.buttonSwitchConfig2.Text = "Switch Configuration";
            this.buttonSwitchConfig2.UseVisualStyleBackColor = true;
            this.buttonSwitchConfig2.Click += new System.EventHandler(this.buttonSwitchConfig2_Click);
            // 
            // comboBoxConfiguration2
            // 
            this.comboBoxConfiguration2.FormattingEnabled = true;
            this.comboBoxConfiguration2.Location = new System.Drawing.Point(21, 82);
            this.comboBoxConfiguration2.Name = "comboBoxConfiguration2";
            this.comboBoxConfiguration2.Size = new System.Drawing.Size(116, 21);
            this.comboBoxConfiguration2.TabIndex = 74;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(411, 32);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 13);
            this.label24.TabIndex = 34;
            this.label24.Text = "DAC Comparison:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(411, 60);
            this.label2.MaximumSize = new System.Drawing.Size(110, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "label2";
            // 
            // groupBoxDACFromOCT
            // 
            this.groupBoxDACFromOCT.Controls.Add(this.ButtonSaveDAC);
            this.groupBoxDACFromOCT.Controls.Add(this.ButtonRequestDAC);
            this.groupBoxDACFromOCT.Controls.Add(this.LabelUnitCol2);
            this.groupBoxDACFromOCT.Controls.Add(this.LabelUnitCol1);
            this.groupBoxDACFromOCT.Controls.Add(this.ListViewDACUnit);
            this.groupBoxDACFromOCT.Location = new System.Drawing.Point(533, 17);
            this.groupBoxDACFromOCT.Name = "groupBoxDACFromOCT";
            this.groupBoxDACFromOCT.Size = new System.Drawing.Size(383, 467);
            this.groupBoxDACFromOCT.TabIndex = 32;
            this.groupBoxDACFromOCT.TabStop = false;
            this.groupBoxDACFromOCT.Text = "From System";
            // 
            // ButtonSaveDAC
            // 
            this.ButtonSaveDAC.Location = new System.Drawing.Point(137, 32);
            this.ButtonSaveDAC.Name = "ButtonSaveDAC";
            this.ButtonSaveDAC.Size = new System.Drawing.Size(91, 36);
            this.ButtonSaveDAC.TabIndex = 36;
            this.ButtonSaveDAC.Text = "Save to File..";
            this.ButtonSaveDAC.UseVisualStyleBackColor = true;
            this.ButtonSaveDAC.Click += new System.EventHandler(this.ButtonSaveDAC_Click);
            // 
            // ButtonRequestDAC
            // 
            this.ButtonRequestDAC.Location = new System.Drawing.Point(27, 31);
            this.ButtonRequestDAC.Name = "ButtonRequestDAC";
            this.ButtonRequestDAC.Size = new System.Drawing.Size(104, 37);
            this.ButtonRequestDAC.TabIndex = 35;
            this.ButtonRequestDAC.Text = "Request from Device";
            this.ButtonRequestDAC.UseVisualStyleBackColor = true;
            this.ButtonRequestDAC.Click += new System.EventHandler(this.ButtonRequestDAC_Click);
            // 
            // LabelUnitCol2
            // 
            this.LabelUnitCol2.AutoSize = true;
            this.LabelUnitCol2.Location = new System.Drawing.Point(191, 77);
            this.LabelUnitCol2.Name = "LabelUnitCol2";
            this.LabelUnitCol2.Size = new System.Drawing.Size(73, 13);
            this.LabelUnitCol2.TabIndex = 31;
            this.LabelUnitCol2.Text = "LabelUnitCol2";
            // 
            // LabelUnitCol1
            // 
            this.LabelUnitCol1.AutoSize = true;
            this.LabelUnitCol1.Location = new System.Drawing.Point(24, 77);
            this.LabelUnitCol1.Name = "LabelUnitCol1";
            this.LabelUnitCol1.Size = new System.Drawing.Size(73, 13);
            this.LabelUnitCol1.TabIndex = 30;
            this.LabelUnitCol1.Text = "LabelUnitCol1";
            // 
            // ListViewDACUnit
            // 
            this.ListViewDACUnit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.ListViewDACUnit.HideSelection = false;
            this.ListViewDACUnit.Location = new System.Drawing.Point(6, 182);
            this.ListViewDACUnit.Name = "ListViewDACUnit";
            this.ListViewDACUnit.Size = new System.Drawing.Size(371, 266);
            this.ListViewDACUnit.TabIndex = 29;
            this.ListViewDACUnit.UseCompatibleStateImageBehavior = false;
            this.ListViewDACUnit.View = System.Windows.Forms.View.Details;
            this.columnHeader10.Width = 40;
            this.columnHeader11.Text = "Filter";
            this.columnHeader11.Width = 50;
            this.columnHeader12.Text = "Source";
            // 
            // groupBoxDACFromFile
            // 
            this.groupBoxDACFromFile.Controls.Add(this.labelDACSpeed1);
            this.groupBoxDACFromFile.Controls.Add(this.ButtonSendDAC);
            this.groupBoxDACFromFile.Controls.Add(this.ButtonLoadDAC);
            this.groupBoxDACFromFile.Controls.Add(this.LabelFileCol2);
            this.groupBoxDACFromFile.Controls.Add(this.ListViewDACFile);
            this.groupBoxDACFromFile.Controls.Add(this.LabelFileCol1);
            this.groupBoxDACFromFile.Location = new System.Drawing.Point(19, 17);
            this.groupBoxDACFromFile.Name = "groupBoxDACFromFile";
            this.groupBoxDACFromFile.Size = new System.Drawing.Size(386, 467);
            this.groupBoxDACFromFile.TabIndex = 31;
            this.groupBoxDACFromFile.TabStop = false;
            this.groupBoxDACFromFile.Text = "From File";
            // 
            // labelDACSpeed1
            // 
            this.labelDACSpeed1.AutoSize = true;
            this.labelDACSpeed1.Location = new System.Drawing.Point(246, 32);
            this.labelDACSpeed1.Name = "labelDACSpeed1";
            this.labelDACSpeed1.Size = new System.Drawing.Size(88, 13);
            this.labelDACSpeed1.TabIndex = 37;
            this.labelDACSpeed1.Text = "labelDACSpeed1";
            // 
            // ButtonSendDAC
            // 
            this.ButtonSendDAC.Location = new System.Drawing.Point(131, 31);
            this.ButtonSendDAC.Name = "ButtonSendDAC";
            this.ButtonSendDAC.Size = new System.Drawing.Size(97, 37);
            this.ButtonSendDAC.TabIndex = 36;
            this.ButtonSendDAC.Text = "Send to Device";
            this.ButtonSendDAC.UseVisualStyleBackColor = true;
            this.ButtonSendDAC.Click += new System.EventHandler(this.ButtonSendFilterDAC_Click);
            // 
            // ButtonLoadDAC
            // 
            this.ButtonLoadDAC.Location = new System.Drawing.Point(27, 31);
            this.ButtonLoadDAC.Name = "ButtonLoadDAC";
            this.ButtonLoadDAC.Size = new System.Drawing.Size(98, 37);
            this.ButtonLoadDAC.TabIndex = 35;
            this.ButtonLoadDAC.Text = "Load from File..";
            this.ButtonLoadDAC.UseVisualStyleBackColor = true;
            this.ButtonLoadDAC.Click += new System.EventHandler(this.ButtonLoadDAC_Click);
            // 
            // LabelFileCol2
            // 
            this.LabelFileCol2.AutoSize = true;
            this.LabelFileCol2.Location = new System.Drawing.Point(178, 77);
            this.LabelFileCol2.Name = "LabelFileCol2";
            this.LabelFileCol2.Size = new System.Drawing.Size(70, 13);
            this.LabelFileCol2.TabIndex = 31;
            this.LabelFileCol2.Text = "LabelFileCol2";
            // 
            // ListViewDACFile
            // 
            this.ListViewDACFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader1});
            this.ListViewDACFile.HideSelection = false;
            this.ListViewDACFile.Location = new System.Drawing.Point(6, 182);
            this.ListViewDACFile.Name = "ListViewDACFile";
            this.ListViewDACFile.Size = new System.Drawing.Size(374, 266);
            this.ListViewDACFile.TabIndex = 29;
            this.ListViewDACFile.UseCompatibleStateImageBehavior = false;
            this.ListViewDACFile.View = System.Windows.Forms.View.Details;
            this.columnHeader7.Width = 40;
            this.columnHeader8.Text = "Filter";
            this.columnHeader8.Width = 50;
            this.columnHeader1.Text = "Source";
            // 
            // LabelFileCol1
            // 
            this.LabelFileCol1.AutoSize = true;
            this.LabelFileCol1.Location = new System.Drawing.Point(24, 77);
            this.LabelFileCol1.Name = "LabelFileCol1";
            this.LabelFileCol1.Size = new System.Drawing.Size(70, 13);
            this.LabelFileCol1.TabIndex = 30;
            this.LabelFileCol1.Text = "LabelFileCol1";
            // 
            // TabScanSettings
            // 
            this.TabScanSettings.Controls.Add(this.dGScanSettingsBool);
            this.TabScanSettings.Controls.Add(this.dGScanSettingsInt);
            this.TabScanSettings.Controls.Add(this.button2);
            this.TabScanSettings.Controls.Add(this.buttonRequestScanParams);
            this.TabScanSettings.Controls.Add(this.ButtonSendScanParams);
            this.TabScanSettings.Controls.Add(this.dGScanSettingsFloat);
            this.TabScanSettings.Controls.Add(this.ButtonLoadScanParams);
            this.TabScanSettings.Location = new System.Drawing.Point(4, 40);
            this.TabScanSettings.Name = "TabScanSettings";
            this.TabScanSettings.Size = new System.Drawing.Size(1116, 659);
            this.TabScanSettings.TabIndex = 2;
            this.TabScanSettings.Text = "Engine Settings";
            this.TabScanSettings.UseVisualStyleBackColor = true;
            this.TabScanSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.TabScanSettings_Paint);
            // 
            // dGScanSettingsBool
            // 
            this.dGScanSettingsBool.AllowUserToAddRows = false;
            this.dGScanSettingsBool.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGScanSettingsBool.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGScanSettingsBool.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }
    }
}
