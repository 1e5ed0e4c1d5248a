using System;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Diagnostics;

using System.IO;
using System.Reflection;
using System.Reflection.Emit;

using Microsoft.Win32;

namespace OCTHost
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every control field used here must already be constructed, or these assignments throw
		/// NullReferenceException.
		/// </summary>
		private void InitializeComponentPart7()
		{ 
			this.textBoxDAQValue1.TabIndex = 4;
			this.buttonDAQFPGASetRegDec1.Location = new System.Drawing.Point(180, 34);
			this.buttonDAQFPGASetRegDec1.Name = "buttonDAQFPGASetRegDec1";
			this.buttonDAQFPGASetRegDec1.Size = new System.Drawing.Size(53, 22);
			this.buttonDAQFPGASetRegDec1.TabIndex = 3;
			this.buttonDAQFPGASetRegDec1.Text = "Set";
			this.buttonDAQFPGASetRegDec1.UseVisualStyleBackColor = true;
			this.buttonDAQFPGASetRegDec1.Click += new System.EventHandler(this.buttonDAQFPGASetReg_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(96, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(75, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "Decimal Value";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(13, 20);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(46, 13);
			this.label33.TabIndex = 1;
			this.label33.Text = "Register";
			// 
			// textBoxDAQRegister1
			// 
			this.textBoxDAQRegister1.Location = new System.Drawing.Point(15, 36);
			this.textBoxDAQRegister1.Name = "textBoxDAQRegister1";
			this.textBoxDAQRegister1.Size = new System.Drawing.Size(66, 20);
			this.textBoxDAQRegister1.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.listViewDAQFPGARegisters);
			this.groupBox2.Controls.Add(this.button9);
			this.groupBox2.Location = new System.Drawing.Point(9, 44);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(615, 587);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "DAQ FPGA Registers";
			// 
			// listViewDAQFPGARegisters
			// 
			this.listViewDAQFPGARegisters.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listViewDAQFPGARegisters.HideSelection = false;
			this.listViewDAQFPGARegisters.Location = new System.Drawing.Point(6, 62);
			this.listViewDAQFPGARegisters.Name = "listViewDAQFPGARegisters";
			this.listViewDAQFPGARegisters.Size = new System.Drawing.Size(599, 515);
			this.listViewDAQFPGARegisters.TabIndex = 13;
			this.listViewDAQFPGARegisters.UseCompatibleStateImageBehavior = false;
			this.listViewDAQFPGARegisters.View = System.Windows.Forms.View.Details;
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(6, 19);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(135, 37);
			this.button9.TabIndex = 0;
			this.button9.Text = "Get FPGA Registers";
			this.button9.UseVisualStyleBackColor = true;
			this.button9.Click += new System.EventHandler(this.button9_Click_1);
			// 
			// tabLifetimeTesting
			// 
			this.tabLifetimeTesting.Controls.Add(this.textBoxLifetimeTestEvents);
			this.tabLifetimeTesting.Controls.Add(this.groupBox8);
			this.tabLifetimeTesting.Location = new System.Drawing.Point(4, 40);
			this.tabLifetimeTesting.Name = "tabLifetimeTesting";
			this.tabLifetimeTesting.Size = new System.Drawing.Size(1116, 659);
			this.tabLifetimeTesting.TabIndex = 18;
			this.tabLifetimeTesting.Text = "Lifetime Testing";
			this.tabLifetimeTesting.UseVisualStyleBackColor = true;
			this.tabLifetimeTesting.Paint += new System.Windows.Forms.PaintEventHandler(this.tabLifetimeTesting_Paint);
			// 
			// textBoxLifetimeTestEvents
			// 
			this.textBoxLifetimeTestEvents.BackColor = System.Drawing.Color.White;
			this.textBoxLifetimeTestEvents.Location = new System.Drawing.Point(16, 330);
			this.textBoxLifetimeTestEvents.Multiline = true;
			this.textBoxLifetimeTestEvents.Name = "textBoxLifetimeTestEvents";
			this.textBoxLifetimeTestEvents.ReadOnly = true;
			this.textBoxLifetimeTestEvents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxLifetimeTestEvents.Size = new System.Drawing.Size(1079, 290);
			this.textBoxLifetimeTestEvents.TabIndex = 90;
			this.textBoxLifetimeTestEvents.Enter += new System.EventHandler(this.textBoxLifetimeTestEvents_Enter);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.groupBox6);
			this.groupBox8.Controls.Add(this.groupBox5);
			this.groupBox8.Controls.Add(this.groupBox3);
			this.groupBox8.Controls.Add(this.panelFocus1);
			this.groupBox8.Location = new System.Drawing.Point(16, 15);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(1079, 309);
			this.groupBox8.TabIndex = 1;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Engine Testing";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.labelltError2);
			this.groupBox6.Controls.Add(this.labelltError1);
			this.groupBox6.Controls.Add(this.labelUptimeTest1);
			this.groupBox6.Controls.Add(this.label62);
			this.groupBox6.Controls.Add(this.label60);
			this.groupBox6.Controls.Add(this.panelSweepingTest1);
			this.groupBox6.Controls.Add(this.labelSweepingTest1);
			this.groupBox6.Controls.Add(this.label58);
			this.groupBox6.Controls.Add(this.labelCyclesEngineTest);
			this.groupBox6.Controls.Add(this.labellifetimetest);
			this.groupBox6.Location = new System.Drawing.Point(6, 134);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(262, 169);
			this.groupBox6.TabIndex = 101;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Lifetime Test Status";
			// 
			// labelltError2
			// 
			this.labelltError2.AutoSize = true;
			this.labelltError2.Location = new System.Drawing.Point(96, 139);
			this.labelltError2.Name = "labelltError2";
			this.labelltError2.Size = new System.Drawing.Size(62, 13);
			this.labelltError2.TabIndex = 91;
			this.labelltError2.Text = "labelltError2";
			// 
			// labelltError1
			// 
			this.labelltError1.AutoSize = true;
			this.labelltError1.Location = new System.Drawing.Point(96, 117);
			this.labelltError1.Name = "labelltError1";
			this.labelltError1.Size = new System.Drawing.Size(62, 13);
			this.labelltError1.TabIndex = 90;
			this.labelltError1.Text = "labelltError1";
			// 
			// labelUptimeTest1
			// 
			this.labelUptimeTest1.AutoSize = true;
			this.labelUptimeTest1.Location = new System.Drawing.Point(96, 49);
			this.labelUptimeTest1.Name = "labelUptimeTest1";
			this.labelUptimeTest1.Size = new System.Drawing.Size(89, 13);
			this.labelUptimeTest1.TabIndex = 36;
			this.labelUptimeTest1.Text = "labelUptimeTest1";
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(17, 23);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(54, 13);
			this.label62.TabIndex = 32;
			this.label62.Text = "Sweeping";
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(17, 49);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(43, 13);
			this.label60.TabIndex = 33;
			this.label60.Text = "Uptime:";
			// 
			// panelSweepingTest1
			// 
			this.panelSweepingTest1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSweepingTest1.Location = new System.Drawing.Point(102, 19);
			this.panelSweepingTest1.Name = "panelSweepingTest1";
			this.panelSweepingTest1.Size = new System.Drawing.Size(22, 22);
			this.panelSweepingTest1.TabIndex = 34;
			// 
			// labelSweepingTest1
			// 
			this.labelSweepingTest1.AutoSize = true;
			this.labelSweepingTest1.Location = new System.Drawing.Point(135, 23);
			this.labelSweepingTest1.Name = "labelSweepingTest1";
			this.labelSweepingTest1.Size = new System.Drawing.Size(103, 13);
			this.labelSweepingTest1.TabIndex = 35;
			this.labelSweepingTest1.Text = "labelSweepingTest1";
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(17, 73);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(38, 13);
			this.label58.TabIndex = 37;
			this.label58.Text = "Cycles";
			// 
			// labelCyclesEngineTest
			// 
			this.labelCyclesEngineTest.AutoSize = true;
			this.labelCyclesEngineTest.Location = new System.Drawing.Point(96, 73);
			this.labelCyclesEngineTest.Name = "labelCyclesEngineTest";
			this.labelCyclesEngineTest.Size = new System.Drawing.Size(114, 13);
			this.labelCyclesEngineTest.TabIndex = 38;
			this.labelCyclesEngineTest.Text = "labelCyclesEngineTest";
			// 
			// labellifetimetest
			// 
			this.labellifetimetest.AutoSize = true;
			this.labellifetimetest.Location = new System.Drawing.Point(96, 93);
			this.labellifetimetest.Name = "labellifetimetest";
			this.labellifetimetest.Size = new System.Drawing.Size(78, 13);
			this.labellifetimetest.TabIndex = 89;
			this.labellifetimetest.Text = "labellifetimetest";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.buttonEngineTest);
			this.groupBox5.Location = new System.Drawing.Point(6, 19);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(262, 109);
			this.groupBox5.TabIndex = 100;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Lifetime Test Control";
			// 
			// buttonEngineTest
			// 
			this.buttonEngineTest.Location = new System.Drawing.Point(20, 36);
			this.buttonEngineTest.Name = "buttonEngineTest";
			this.buttonEngineTest.Size = new System.Drawing.Size(92, 37);
			this.buttonEngineTest.TabIndex = 1;
			this.buttonEngineTest.Text = "Start Test";
			this.buttonEngineTest.UseVisualStyleBackColor = true;
			this.buttonEngineTest.Click += new System.EventHandler(this.buttonEngineTest_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBoxLifetimeTestSpeedTestReadBackDAC);
			this.groupBox3.Controls.Add(this.checkBoxLTDebugData);
			this.groupBox3.Controls.Add(this.checkBoxLifetimeTestSpeedTestTECStatus);
			this.groupBox3.Controls.Add(this.checkBoxLTWriteModuleSettings);
			this.groupBox3.Controls.Add(this.checkBoxLTReadModuleSettings);
			this.groupBox3.Controls.Add(this.checkBoxLTPowerOnOff);
			this.groupBox3.Controls.Add(this.checkBoxLTRandomize);
			this.groupBox3.Controls.Add(this.checkBoxLTSwitchConfigurations);
			this.groupBox3.Controls.Add(this.checkBoxLifetimeTestSpeedTestStatus);
			this.groupBox3.Controls.Add(this.checkBoxLifetimeTestSpeedTestDACDownload);
			this.groupBox3.Controls.Add(this.checkBoxLifetimeTestSpeedTestScanSettings);
			this.groupBox3.Controls.Add(this.checkBoxLifetimeTestSpeedTestErrorString);
			this.groupBox3.Controls.Add(this.checkBoxLifetimeTestSpeedTestVoltages);
			this.groupBox3.Controls.Add(this.checkBoxLTSwitchDevices);
			this.groupBox3.Controls.Add(this.checkBoxLTWriteScanSettings);
			this.groupBox3.Controls.Add(this.checkBoxLTReadScanSettings);
			this.groupBox3.Controls.Add(this.checkBoxLTReboot);
			this.groupBox3.Controls.Add(this.checkBoxReadVoltages);
			this.groupBox3.Controls.Add(this.checkBoxLTSetClockDelay);
			this.groupBox3.Controls.Add(this.checkBoxLTReadSN);
			this.groupBox3.Controls.Add(this.checkBoxLTSourceOnOff);
			this.groupBox3.Controls.Add(this.checkBoxLTScan);
			this.groupBox3.Controls.Add(this.checkBoxLTDetachUSB);
			this.groupBox3.Controls.Add(this.checkBoxLifetimeTestLogging);
			this.groupBox3.Controls.Add(this.textBoxLifetimeLogDataPath);
			this.groupBox3.Controls.Add(this.buttonSelectLifetimeLogDataPath);
			this.groupBox3.Controls.Add(this.checkBoxLifetimeTestLoadFirmware);
			this.groupBox3.Controls.Add(this.labellifetimetestFirmware);
			this.groupBox3.Controls.Add(this.buttonLifetimeTestLoadFirmware);
			this.groupBox3.Location = new System.Drawing.Point(284, 15);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(761, 288);
			this.groupBox3.TabIndex = 99;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Lifetime Test Options";
			// 
			// checkBoxLifetimeTestSpeedTestReadBackDAC
			// 
			this.checkBoxLifetimeTestSpeedTestReadBackDAC.AutoSize = true;
			this.checkBoxLifetimeTestSpeedTestReadBackDAC.Location = new System.Drawing.Point(628, 201);
			this.checkBoxLifetimeTestSpeedTestReadBackDAC.Name = "checkBoxLifetimeTestSpeedTestReadBackDAC";
			this.checkBoxLifetimeTestSpeedTestReadBackDAC.Size = new System.Drawing.Size(105, 17);
			this.checkBoxLifetimeTestSpeedTestReadBackDAC.TabIndex = 115;
			this.checkBoxLifetimeTestSpeedTestReadBackDAC.Text = "Read Back DAC";
			this.checkBoxLifetimeTestSpeedTestReadBackDAC.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTDebugData
			// 
			this.checkBoxLTDebugData.AutoSize = true;
			this.checkBoxLTDebugData.Location = new System.Drawing.Point(9, 204);
			this.checkBoxLTDebugData.Name = "checkBoxLTDebugData";
			this.checkBoxLTDebugData.Size = new System.Drawing.Size(84, 17);
			this.checkBoxLTDebugData.TabIndex = 114;
			this.checkBoxLTDebugData.Text = "Debug Data";
			this.checkBoxLTDebugData.UseVisualStyleBackColor = true;
			// 
			// checkBoxLifetimeTestSpeedTestTECStatus
			// 
			this.checkBoxLifetimeTestSpeedTestTECStatus.AutoSize = true;
			this.checkBoxLifetimeTestSpeedTestTECStatus.Location = new System.Drawing.Point(457, 246);
			this.checkBoxLifetimeTestSpeedTestTECStatus.Name = "checkBoxLifetimeTestSpeedTestTECStatus";
			this.checkBoxLifetimeTestSpeedTestTECStatus.Size = new System.Drawing.Size(164, 17);
			this.checkBoxLifetimeTestSpeedTestTECStatus.TabIndex = 113;
			this.checkBoxLifetimeTestSpeedTestTECStatus.Text = "Speed Test - Get TEC Status";
			this.checkBoxLifetimeTestSpeedTestTECStatus.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTWriteModuleSettings
			// 
			this.checkBoxLTWriteModuleSettings.AutoSize = true;
			this.checkBoxLTWriteModuleSettings.Location = new System.Drawing.Point(305, 227);
			this.checkBoxLTWriteModuleSettings.Name = "checkBoxLTWriteModuleSettings";
			this.checkBoxLTWriteModuleSettings.Size = new System.Drawing.Size(130, 17);
			this.checkBoxLTWriteModuleSettings.TabIndex = 112;
			this.checkBoxLTWriteModuleSettings.Text = "Write Module Settings";
			this.checkBoxLTWriteModuleSettings.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTReadModuleSettings
			// 
			this.checkBoxLTReadModuleSettings.AutoSize = true;
			this.checkBoxLTReadModuleSettings.Location = new System.Drawing.Point(305, 204);
			this.checkBoxLTReadModuleSettings.Name = "checkBoxLTReadModuleSettings";
			this.checkBoxLTReadModuleSettings.Size = new System.Drawing.Size(131, 17);
			this.checkBoxLTReadModuleSettings.TabIndex = 111;
			this.checkBoxLTReadModuleSettings.Text = "Read Module Settings";
			this.checkBoxLTReadModuleSettings.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTPowerOnOff
			// 
			this.checkBoxLTPowerOnOff.AutoSize = true;
			this.checkBoxLTPowerOnOff.Location = new System.Drawing.Point(9, 181);
			this.checkBoxLTPowerOnOff.Name = "checkBoxLTPowerOnOff";
			this.checkBoxLTPowerOnOff.Size = new System.Drawing.Size(92, 17);
			this.checkBoxLTPowerOnOff.TabIndex = 110;
			this.checkBoxLTPowerOnOff.Text = "Power On/Off";
			this.checkBoxLTPowerOnOff.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTRandomize
			// 
			this.checkBoxLTRandomize.AutoSize = true;
			this.checkBoxLTRandomize.Location = new System.Drawing.Point(141, 57);
			this.checkBoxLTRandomize.Name = "checkBoxLTRandomize";
			this.checkBoxLTRandomize.Size = new System.Drawing.Size(108, 17);
			this.checkBoxLTRandomize.TabIndex = 109;
			this.checkBoxLTRandomize.Text = "Randomize Tests";
			this.checkBoxLTRandomize.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTSwitchConfigurations
			// 
			this.checkBoxLTSwitchConfigurations.AutoSize = true;
			this.checkBoxLTSwitchConfigurations.Location = new System.Drawing.Point(141, 250);
			this.checkBoxLTSwitchConfigurations.Name = "checkBoxLTSwitchConfigurations";
			this.checkBoxLTSwitchConfigurations.Size = new System.Drawing.Size(128, 17);
			this.checkBoxLTSwitchConfigurations.TabIndex = 108;
			this.checkBoxLTSwitchConfigurations.Text = "Switch Configurations";
			this.checkBoxLTSwitchConfigurations.UseVisualStyleBackColor = true;
			// 
			// checkBoxLifetimeTestSpeedTestStatus
			// 
			this.checkBoxLifetimeTestSpeedTestStatus.AutoSize = true;
			this.checkBoxLifetimeTestSpeedTestStatus.Location = new System.Drawing.Point(457, 223);
			this.checkBoxLifetimeTestSpeedTestStatus.Name = "checkBoxLifetimeTestSpeedTestStatus";
			this.checkBoxLifetimeTestSpeedTestStatus.Size = new System.Drawing.Size(120, 17);
			this.checkBoxLifetimeTestSpeedTestStatus.TabIndex = 107;
			this.checkBoxLifetimeTestSpeedTestStatus.Text = "Speed Test - Status";
			this.checkBoxLifetimeTestSpeedTestStatus.UseVisualStyleBackColor = true;
			// 
			// checkBoxLifetimeTestSpeedTestDACDownload
			// 
			this.checkBoxLifetimeTestSpeedTestDACDownload.AutoSize = true;
			this.checkBoxLifetimeTestSpeedTestDACDownload.Location = new System.Drawing.Point(457, 201);
			this.checkBoxLifetimeTestSpeedTestDACDownload.Name = "checkBoxLifetimeTestSpeedTestDACDownload";
			this.checkBoxLifetimeTestSpeedTestDACDownload.Size = new System.Drawing.Size(175, 17);
			this.checkBoxLifetimeTestSpeedTestDACDownload.TabIndex = 106;
			this.checkBoxLifetimeTestSpeedTestDACDownload.Text = "Speed Test - DAC Download  --";
			this.checkBoxLifetimeTestSpeedTestDACDownload.UseVisualStyleBackColor = true;
			// 
			// checkBoxLifetimeTestSpeedTestScanSettings
			// 
			this.checkBoxLifetimeTestSpeedTestScanSettings.AutoSize = true;
			this.checkBoxLifetimeTestSpeedTestScanSettings.Location = new System.Drawing.Point(457, 179);
			this.checkBoxLifetimeTestSpeedTestScanSettings.Name = "checkBoxLifetimeTestSpeedTestScanSettings";
			this.checkBoxLifetimeTestSpeedTestScanSettings.Size = new System.Drawing.Size(156, 17);
			this.checkBoxLifetimeTestSpeedTestScanSettings.TabIndex = 105;
			this.checkBoxLifetimeTestSpeedTestScanSettings.Text = "Speed Test - Scan Settings";
			this.checkBoxLifetimeTestSpeedTestScanSettings.UseVisualStyleBackColor = true;
			// 
			// checkBoxLifetimeTestSpeedTestErrorString
			// 
			this.checkBoxLifetimeTestSpeedTestErrorString.AutoSize = true;
			this.checkBoxLifetimeTestSpeedTestErrorString.Location = new System.Drawing.Point(457, 157);
			this.checkBoxLifetimeTestSpeedTestErrorString.Name = "checkBoxLifetimeTestSpeedTestErrorString";
			this.checkBoxLifetimeTestSpeedTestErrorString.Size = new System.Drawing.Size(142, 17);
			this.checkBoxLifetimeTestSpeedTestErrorString.TabIndex = 104;
			this.checkBoxLifetimeTestSpeedTestErrorString.Text = "Speed Test - Error String";
			this.checkBoxLifetimeTestSpeedTestErrorString.UseVisualStyleBackColor = true;
			// 
			// checkBoxLifetimeTestSpeedTestVoltages
			// 
			this.checkBoxLifetimeTestSpeedTestVoltages.AutoSize = true;
			this.checkBoxLifetimeTestSpeedTestVoltages.Location = new System.Drawing.Point(457, 135);
			this.checkBoxLifetimeTestSpeedTestVoltages.Name = "checkBoxLifetimeTestSpeedTestVoltages";
			this.checkBoxLifetimeTestSpeedTestVoltages.Size = new System.Drawing.Size(131, 17);
			this.checkBoxLifetimeTestSpeedTestVoltages.TabIndex = 103;
			this.checkBoxLifetimeTestSpeedTestVoltages.Text = "Speed Test - Voltages";
			this.checkBoxLifetimeTestSpeedTestVoltages.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTSwitchDevices
			// 
			this.checkBoxLTSwitchDevices.AutoSize = true;
			this.checkBoxLTSwitchDevices.Location = new System.Drawing.Point(141, 227);
			this.checkBoxLTSwitchDevices.Name = "checkBoxLTSwitchDevices";
			this.checkBoxLTSwitchDevices.Size = new System.Drawing.Size(100, 17);
			this.checkBoxLTSwitchDevices.TabIndex = 102;
			this.checkBoxLTSwitchDevices.Text = "Switch Devices";
			this.checkBoxLTSwitchDevices.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTWriteScanSettings
			// 
			this.checkBoxLTWriteScanSettings.AutoSize = true;
			this.checkBoxLTWriteScanSettings.Location = new System.Drawing.Point(305, 181);
			this.checkBoxLTWriteScanSettings.Name = "checkBoxLTWriteScanSettings";
			this.checkBoxLTWriteScanSettings.Size = new System.Drawing.Size(120, 17);
			this.checkBoxLTWriteScanSettings.TabIndex = 101;
			this.checkBoxLTWriteScanSettings.Text = "Write Scan Settings";
			this.checkBoxLTWriteScanSettings.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTReadScanSettings
			// 
			this.checkBoxLTReadScanSettings.AutoSize = true;
			this.checkBoxLTReadScanSettings.Location = new System.Drawing.Point(305, 158);
			this.checkBoxLTReadScanSettings.Name = "checkBoxLTReadScanSettings";
			this.checkBoxLTReadScanSettings.Size = new System.Drawing.Size(121, 17);
			this.checkBoxLTReadScanSettings.TabIndex = 100;
			this.checkBoxLTReadScanSettings.Text = "Read Scan Settings";
			this.checkBoxLTReadScanSettings.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTReboot
			// 
			this.checkBoxLTReboot.AutoSize = true;
			this.checkBoxLTReboot.Location = new System.Drawing.Point(9, 158);
			this.checkBoxLTReboot.Name = "checkBoxLTReboot";
			this.checkBoxLTReboot.Size = new System.Drawing.Size(61, 17);
			this.checkBoxLTReboot.TabIndex = 99;
			this.checkBoxLTReboot.Text = "Reboot";
			this.checkBoxLTReboot.UseVisualStyleBackColor = true;
			// 
			// checkBoxReadVoltages
			// 
			this.checkBoxReadVoltages.AutoSize = true;
			this.checkBoxReadVoltages.Location = new System.Drawing.Point(305, 135);
			this.checkBoxReadVoltages.Name = "checkBoxReadVoltages";
			this.checkBoxReadVoltages.Size = new System.Drawing.Size(96, 17);
			this.checkBoxReadVoltages.TabIndex = 98;
			this.checkBoxReadVoltages.Text = "Read Voltages";
			this.checkBoxReadVoltages.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTSetClockDelay
			// 
			this.checkBoxLTSetClockDelay.AutoSize = true;
			this.checkBoxLTSetClockDelay.Location = new System.Drawing.Point(141, 204);
			this.checkBoxLTSetClockDelay.Name = "checkBoxLTSetClockDelay";
			this.checkBoxLTSetClockDelay.Size = new System.Drawing.Size(102, 17);
			this.checkBoxLTSetClockDelay.TabIndex = 97;
			this.checkBoxLTSetClockDelay.Text = "Set Clock Delay";
			this.checkBoxLTSetClockDelay.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTReadSN
			// 
			this.checkBoxLTReadSN.AutoSize = true;
			this.checkBoxLTReadSN.Location = new System.Drawing.Point(141, 181);
			this.checkBoxLTReadSN.Name = "checkBoxLTReadSN";
			this.checkBoxLTReadSN.Size = new System.Drawing.Size(121, 17);
			this.checkBoxLTReadSN.TabIndex = 96;
			this.checkBoxLTReadSN.Text = "Read Serial Number";
			this.checkBoxLTReadSN.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTSourceOnOff
			// 
			this.checkBoxLTSourceOnOff.AutoSize = true;
			this.checkBoxLTSourceOnOff.Location = new System.Drawing.Point(141, 158);
			this.checkBoxLTSourceOnOff.Name = "checkBoxLTSourceOnOff";
			this.checkBoxLTSourceOnOff.Size = new System.Drawing.Size(96, 17);
			this.checkBoxLTSourceOnOff.TabIndex = 95;
			this.checkBoxLTSourceOnOff.Text = "Source On/Off";
			this.checkBoxLTSourceOnOff.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTScan
			// 
			this.checkBoxLTScan.AutoSize = true;
			this.checkBoxLTScan.Location = new System.Drawing.Point(141, 135);
			this.checkBoxLTScan.Name = "checkBoxLTScan";
			this.checkBoxLTScan.Size = new System.Drawing.Size(103, 17);
			this.checkBoxLTScan.TabIndex = 94;
			this.checkBoxLTScan.Text = "Start/Stop Scan";
			this.checkBoxLTScan.UseVisualStyleBackColor = true;
			// 
			// checkBoxLTDetachUSB
			// 
			this.checkBoxLTDetachUSB.AutoSize = true;
			this.checkBoxLTDetachUSB.Location = new System.Drawing.Point(9, 135);
			this.checkBoxLTDetachUSB.Name = "checkBoxLTDetachUSB";
			this.checkBoxLTDetachUSB.Size = new System.Drawing.Size(86, 17);
			this.checkBoxLTDetachUSB.TabIndex = 93;
			this.checkBoxLTDetachUSB.Text = "Detach USB";
			this.checkBoxLTDetachUSB.UseVisualStyleBackColor = true;
			// 
			// checkBoxLifetimeTestLogging
			// 
			this.checkBoxLifetimeTestLogging.AutoSize = true;
			this.checkBoxLifetimeTestLogging.Location = new System.Drawing.Point(141, 26);
			this.checkBoxLifetimeTestLogging.Name = "checkBoxLifetimeTestLogging";
			this.checkBoxLifetimeTestLogging.Size = new System.Drawing.Size(70, 17);
			this.checkBoxLifetimeTestLogging.TabIndex = 85;
			this.checkBoxLifetimeTestLogging.Text = "Log Data";
			this.checkBoxLifetimeTestLogging.UseVisualStyleBackColor = true;
			// 
			// textBoxLifetimeLogDataPath
			// 
			this.textBoxLifetimeLogDataPath.Location = new System.Drawing.Point(87, 23);
			this.textBoxLifetimeLogDataPath.Name = "textBoxLifetimeLogDataPath";
			this.textBoxLifetimeLogDataPath.Size = new System.Drawing.Size(479, 20);
			this.textBoxLifetimeLogDataPath.TabIndex = 88;
			// 
			// buttonSelectLifetimeLogDataPath
			// 
			this.buttonSelectLifetimeLogDataPath.Location = new System.Drawing.Point(598, 18);
			this.buttonSelectLifetimeLogDataPath.Name = "buttonSelectLifetimeLogDataPath";
			this.buttonSelectLifetimeLogDataPath.Size = new System.Drawing.Size(24, 25);
			this.buttonSelectLifetimeLogDataPath.TabIndex = 86;
			this.buttonSelectLifetimeLogDataPath.Text = "...";
			this.buttonSelectLifetimeLogDataPath.UseVisualStyleBackColor = true;
			this.buttonSelectLifetimeLogDataPath.Click += new System.EventHandler(this.buttonSelectLifetimeLogDataPath_Click);
			// 
			// checkBoxLifetimeTestLoadFirmware
			// 
			this.checkBoxLifetimeTestLoadFirmware.AutoSize = true;
			this.checkBoxLifetimeTestLoadFirmware.Location = new System.Drawing.Point(371, 60);
			this.checkBoxLifetimeTestLoadFirmware.Name = "checkBoxLifetimeTestLoadFirmware";
			this.checkBoxLifetimeTestLoadFirmware.Size = new System.Drawing.Size(95, 17);
			this.checkBoxLifetimeTestLoadFirmware.TabIndex = 90;
			this.checkBoxLifetimeTestLoadFirmware.Text = "Load Firmware";
			this.checkBoxLifetimeTestLoadFirmware.UseVisualStyleBackColor = true;
			// 
			// labellifetimetestFirmware
			// 
			this.labellifetimetestFirmware.AutoSize = true;
			this.labellifetimetestFirmware.Location = new System.Drawing.Point(305, 103);
			this.labellifetimetestFirmware.Name = "labellifetimetestFirmware";
			this.labellifetimetestFirmware.Size = new System.Drawing.Size(120, 13);
			this.labellifetimetestFirmware.TabIndex = 92;
			this.labellifetimetestFirmware.Text = "labellifetimetestFirmware";
			// 
			// buttonLifetimeTestLoadFirmware
			// 
			this.buttonLifetimeTestLoadFirmware.Location = new System.Drawing.Point(494, 57);
			this.buttonLifetimeTestLoadFirmware.Name = "buttonLifetimeTestLoadFirmware";
			this.buttonLifetimeTestLoadFirmware.Size = new System.Drawing.Size(107, 44);
			this.buttonLifetimeTestLoadFirmware.TabIndex = 91;
			this.buttonLifetimeTestLoadFirmware.Text = "Select Firmware...";
			this.buttonLifetimeTestLoadFirmware.UseVisualStyleBackColor = true;
			this.buttonLifetimeTestLoadFirmware.Click += new System.EventHandler(this.buttonLifetimeTestLoadFirmware_Click);
			// 
			// panelFocus1
			// 
			this.panelFocus1.Location = new System.Drawing.Point(1051, 273);
			this.panelFocus1.Name = "panelFocus1";
			this.panelFocus1.Size = new System.Drawing.Size(22, 22);
			this.panelFocus1.TabIndex = 96;
			// 
			// tabVDLMotor
			// 
			this.tabVDLMotor.Controls.Add(this.groupBoxDAQ5);
			this.tabVDLMotor.Location = new System.Drawing.Point(4, 40);
			this.tabVDLMotor.Name = "tabVDLMotor";
			this.tabVDLMotor.Size = new System.Drawing.Size(1116, 659);
			this.tabVDLMotor.TabIndex = 19;
			this.tabVDLMotor.Text = "VDL Motor";
			this.tabVDLMotor.UseVisualStyleBackColor = true;
			// 
			// groupBoxDAQ5
			// 
			this.groupBoxDAQ5.Controls.Add(this.labelVDLLastMoveTime);
			this.groupBoxDAQ5.Controls.Add(this.labelVDLErrorFromLastHome);
			this.groupBoxDAQ5.Controls.Add(this.labelVDLMotorTarget);
			this.groupBoxDAQ5.Controls.Add(this.labelVDLMotorLimit);
			this.groupBoxDAQ5.Controls.Add(this.labelVDLMotorHome);
			this.groupBoxDAQ5.Controls.Add(this.panelVDLMotorLimit);
			this.groupBoxDAQ5.Controls.Add(this.buttonVDLMotorStop);
			this.groupBoxDAQ5.Controls.Add(this.panelVDLMotorHome);
			this.groupBoxDAQ5.Controls.Add(this.labelVDLMotorSpeed);
			this.groupBoxDAQ5.Controls.Add(this.labelVDLMotorState);
			this.groupBoxDAQ5.Controls.Add(this.panelVDLMotorStatus);
			this.groupBoxDAQ5.Controls.Add(this.buttonGetVDLMotorStatus);
			this.groupBoxDAQ5.Controls.Add(this.labelVDLMotorPosition);
			this.groupBoxDAQ5.Controls.Add(this.label72);
			this.groupBoxDAQ5.Controls.Add(this.label73);
			this.groupBoxDAQ5.Controls.Add(this.textBoxVDLMoveRel);
			this.groupBoxDAQ5.Controls.Add(this.textBoxVDLMoveAbs);
			this.groupBoxDAQ5.Controls.Add(this.buttonVDLMotorMoveRel);
			this.groupBoxDAQ5.Controls.Add(this.buttonVDLMotorMoveAbs);
			this.groupBoxDAQ5.Controls.Add(this.buttonVDLMotorHome);
			this.groupBoxDAQ5.Location = new System.Drawing.Point(14, 13);
			this.groupBoxDAQ5.Name = "groupBoxDAQ5";
			this.groupBoxDAQ5.Size = new System.Drawing.Size(639, 214);
			this.groupBoxDAQ5.TabIndex = 40;
			this.groupBoxDAQ5.TabStop = false;
			this.groupBoxDAQ5.Text = "VDL Motor";
			// 
			// labelVDLLastMoveTime
			// 
			this.labelVDLLastMoveTime.AutoSize = true;
			this.labelVDLLastMoveTime.Location = new System.Drawing.Point(263, 106);
			this.labelVDLLastMoveTime.Name = "labelVDLLastMoveTime";
			this.labelVDLLastMoveTime.Size = new System.Drawing.Size(120, 13);
			this.labelVDLLastMoveTime.TabIndex = 39;
			this.labelVDLLastMoveTime.Text = "labelVDLLastMoveTime";
			// 
			// labelVDLErrorFromLastHome
			// 
			this.labelVDLErrorFromLastHome.AutoSize = true;
			this.labelVDLErrorFromLastHome.Location = new System.Drawing.Point(263, 87);
			this.labelVDLErrorFromLastHome.Name = "labelVDLErrorFromLastHome";
			this.labelVDLErrorFromLastHome.Size = new System.Drawing.Size(143, 13);
			this.labelVDLErrorFromLastHome.TabIndex = 38;
			this.labelVDLErrorFromLastHome.Text = "labelVDLErrorFromLastHome";
			// 
			// labelVDLMotorTarget
			// 
			this.labelVDLMotorTarget.AutoSize = true;
			this.labelVDLMotorTarget.Location = new System.Drawing.Point(263, 49);
			this.labelVDLMotorTarget.Name = "labelVDLMotorTarget";
			this.labelVDLMotorTarget.Size = new System.Drawing.Size(108, 13);
			this.labelVDLMotorTarget.TabIndex = 37;
			this.labelVDLMotorTarget.Text = "labelVDLMotorTarget";
			// 
			// labelVDLMotorLimit
			// 
			this.labelVDLMotorLimit.AutoSize = true;
			this.labelVDLMotorLimit.Location = new System.Drawing.Point(458, 95);
			this.labelVDLMotorLimit.Name = "labelVDLMotorLimit";
			this.labelVDLMotorLimit.Size = new System.Drawing.Size(98, 13);
			this.labelVDLMotorLimit.TabIndex = 36;
			this.labelVDLMotorLimit.Text = "labelVDLMotorLimit";
			// 
			// labelVDLMotorHome
			// 
			this.labelVDLMotorHome.AutoSize = true;
			this.labelVDLMotorHome.Location = new System.Drawing.Point(458, 63);
			this.labelVDLMotorHome.Name = "labelVDLMotorHome";
			this.labelVDLMotorHome.Size = new System.Drawing.Size(105, 13);
			this.labelVDLMotorHome.TabIndex = 34;
			this.labelVDLMotorHome.Text = "labelVDLMotorHome";
			// 
			// panelVDLMotorLimit
			// 
			this.panelVDLMotorLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelVDLMotorLimit.Location = new System.Drawing.Point(430, 93);
			this.panelVDLMotorLimit.Name = "panelVDLMotorLimit";
			this.panelVDLMotorLimit.Size = new System.Drawing.Size(22, 22);
			this.panelVDLMotorLimit.TabIndex = 35;
			// 
			// buttonVDLMotorStop
			// 
			this.buttonVDLMotorStop.Location = new System.Drawing.Point(19, 142);
			this.buttonVDLMotorStop.Name = "buttonVDLMotorStop";
			this.buttonVDLMotorStop.Size = new System.Drawing.Size(97, 30);
			this.buttonVDLMotorStop.TabIndex = 35;
			this.buttonVDLMotorStop.Text = "Stop";
			this.buttonVDLMotorStop.UseVisualStyleBackColor = true;
			this.buttonVDLMotorStop.Click += new System.EventHandler(this.buttonVDLMotorStop_Click);
			// 
			// panelVDLMotorHome
			// 
			this.panelVDLMotorHome.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelVDLMotorHome.Location = new System.Drawing.Point(430, 61);
			this.panelVDLMotorHome.Name = "panelVDLMotorHome";
			this.panelVDLMotorHome.Size = new System.Drawing.Size(22, 22);
			this.panelVDLMotorHome.TabIndex = 33;
			// 
			// labelVDLMotorSpeed
			// 
			this.labelVDLMotorSpeed.AutoSize = true;
			this.labelVDLMotorSpeed.Location = new System.Drawing.Point(263, 68);
			this.labelVDLMotorSpeed.Name = "labelVDLMotorSpeed";
			this.labelVDLMotorSpeed.Size = new System.Drawing.Size(108, 13);
			this.labelVDLMotorSpeed.TabIndex = 33;
			this.labelVDLMotorSpeed.Text = "labelVDLMotorSpeed";
			// 
			// labelVDLMotorState
			// 
			this.labelVDLMotorState.AutoSize = true;
			this.labelVDLMotorState.Location = new System.Drawing.Point(458, 32);
			this.labelVDLMotorState.Name = "labelVDLMotorState";
			this.labelVDLMotorState.Size = new System.Drawing.Size(102, 13);
			this.labelVDLMotorState.TabIndex = 32;
			this.labelVDLMotorState.Text = "labelVDLMotorState";
			// 
			// panelVDLMotorStatus
			// 
			this.panelVDLMotorStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelVDLMotorStatus.Location = new System.Drawing.Point(430, 30);
			this.panelVDLMotorStatus.Name = "panelVDLMotorStatus";
			this.panelVDLMotorStatus.Size = new System.Drawing.Size(22, 22);
			this.panelVDLMotorStatus.TabIndex = 31;
			// 
			// buttonGetVDLMotorStatus
			// 
			this.buttonGetVDLMotorStatus.Location = new System.Drawing.Point(266, 142);
			this.buttonGetVDLMotorStatus.Name = "buttonGetVDLMotorStatus";
			this.buttonGetVDLMotorStatus.Size = new System.Drawing.Size(97, 30);
			this.buttonGetVDLMotorStatus.TabIndex = 8;
			this.buttonGetVDLMotorStatus.Text = "Get Status";
			this.buttonGetVDLMotorStatus.UseVisualStyleBackColor = true;
			this.buttonGetVDLMotorStatus.Click += new System.EventHandler(this.buttonGetVDLMotorStatus_Click);
			// 
			// labelVDLMotorPosition
			// 
			this.labelVDLMotorPosition.AutoSize = true;
			this.labelVDLMotorPosition.Location = new System.Drawing.Point(263, 30);
			this.labelVDLMotorPosition.Name = "labelVDLMotorPosition";
			this.labelVDLMotorPosition.Size = new System.Drawing.Size(114, 13);
			this.labelVDLMotorPosition.TabIndex = 7;
			this.labelVDLMotorPosition.Text = "labelVDLMotorPosition";
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.Location = new System.Drawing.Point(193, 115);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(23, 13);
			this.label72.TabIndex = 6;
			this.label72.Text = "mm";
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Location = new System.Drawing.Point(193, 78);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(23, 13);
			this.label73.TabIndex = 5;
			this.label73.Text = "mm";
			// 
			// textBoxVDLMoveRel
			// 
			this.textBoxVDLMoveRel.Location = new System.Drawing.Point(122, 112);
			this.textBoxVDLMoveRel.Name = "textBoxVDLMoveRel";
			this.textBoxVDLMoveRel.Size = new System.Drawing.Size(65, 20);
			this.textBoxVDLMoveRel.TabIndex = 4;
			// 
			// textBoxVDLMoveAbs
			// 
			this.textBoxVDLMoveAbs.Location = new System.Drawing.Point(122, 75);
			this.textBoxVDLMoveAbs.Name = "textBoxVDLMoveAbs";
			this.textBoxVDLMoveAbs.Size = new System.Drawing.Size(65, 20);
			this.textBoxVDLMoveAbs.TabIndex = 3;
			// 
			// buttonVDLMotorMoveRel
			// 
			this.buttonVDLMotorMoveRel.Location = new System.Drawing.Point(18, 106);
			this.buttonVDLMotorMoveRel.Name = "buttonVDLMotorMoveRel";
			this.buttonVDLMotorMoveRel.Size = new System.Drawing.Size(97, 30);
			this.buttonVDLMotorMoveRel.TabIndex = 2;
			this.buttonVDLMotorMoveRel.Text = "Move Relative";
			this.buttonVDLMotorMoveRel.UseVisualStyleBackColor = true;
			this.buttonVDLMotorMoveRel.Click += new System.EventHandler(this.buttonVDLMotorMoveRel_Click);
			// 
			// buttonVDLMotorMoveAbs
			// 
			this.buttonVDLMotorMoveAbs.Location = new System.Drawing.Point(18, 68);
			this.buttonVDLMotorMoveAbs.Name = "buttonVDLMotorMoveAbs";
			this.buttonVDLMotorMoveAbs.Size = new System.Drawing.Size(98, 32);
			this.buttonVDLMotorMoveAbs.TabIndex = 1;
			this.buttonVDLMotorMoveAbs.Text = "Move Absolute";
			this.buttonVDLMotorMoveAbs.UseVisualStyleBackColor = true;
			this.buttonVDLMotorMoveAbs.Click += new System.EventHandler(this.buttonVDLMotorMoveAbs_Click);
			// 
			// buttonVDLMotorHome
			// 
			this.buttonVDLMotorHome.Location = new System.Drawing.Point(18, 30);
			this.buttonVDLMotorHome.Name = "buttonVDLMotorHome";
			this.buttonVDLMotorHome.Size = new System.Drawing.Size(97, 32);
			this.buttonVDLMotorHome.TabIndex = 0;
			this.buttonVDLMotorHome.Text = "Home";
			this.buttonVDLMotorHome.UseVisualStyleBackColor = true;
			this.buttonVDLMotorHome.Click += new System.EventHandler(this.buttonVDLMotorHome_Click);
			// 
			// tabBoardConfig
			// 
			this.tabBoardConfig.Controls.Add(this.groupBox35);
			this.tabBoardConfig.Location = new System.Drawing.Point(4, 40);
			this.tabBoardConfig.Name = "tabBoardConfig";
			this.tabBoardConfig.Size = new System.Drawing.Size(1116, 659);
			this.tabBoardConfig.TabIndex = 24;
			this.tabBoardConfig.Text = "Board Configuration";
			this.tabBoardConfig.UseVisualStyleBackColor = true;
			// 
			// groupBox35
			// 
			this.groupBox35.Controls.Add(this.labelBoardTypeText);
			this.groupBox35.Controls.Add(this.label178);
			this.groupBox35.Controls.Add(this.listViewBoardConfigDevices);
			this.groupBox35.Controls.Add(this.label177);
			this.groupBox35.Controls.Add(this.textBoxBoardData4);
			this.groupBox35.Controls.Add(this.label176);
			this.groupBox35.Controls.Add(this.textBoxBoardData3);
			this.groupBox35.Controls.Add(this.label175);
			this.groupBox35.Controls.Add(this.textBoxBoardData2);
			this.groupBox35.Controls.Add(this.label174);
			this.groupBox35.Controls.Add(this.textBoxBoardData1);
			this.groupBox35.Controls.Add(this.buttonGetBoardConfiguration);
			this.groupBox35.Controls.Add(this.textBoxBoardSerialNum);
			this.groupBox35.Controls.Add(this.label300);
			this.groupBox35.Controls.Add(this.textBoxBoardVersion);
			this.groupBox35.Controls.Add(this.label173);
			this.groupBox35.Controls.Add(this.label172);
			this.groupBox35.Controls.Add(this.listViewBoardConfigList);
			this.groupBox35.Controls.Add(this.textBoxBoardType);
			this.groupBox35.Controls.Add(this.buttonSetBoardConfiguration);
			this.groupBox35.Controls.Add(this.buttonGetBoardConfigurations);
			this.groupBox35.Location = new System.Drawing.Point(13, 9);
			this.groupBox35.Name = "groupBox35";
			this.groupBox35.Size = new System.Drawing.Size(982, 610);
			this.groupBox35.TabIndex = 22;
			this.groupBox35.TabStop = false;
			this.groupBox35.Text = "Board Configuration";
			// 
			// labelBoardTypeText
			// 
			this.labelBoardTypeText.AutoSize = true;
			this.labelBoardTypeText.Location = new System.Drawing.Point(795, 269);
			this.labelBoardTypeText.Name = "labelBoardTypeText";
			this.labelBoardTypeText.Size = new System.Drawing.Size(0, 13);
			this.labelBoardTypeText.TabIndex = 64;
			// 
			// label178
			// 
			this.label178.AutoSize = true;
			this.label178.Location = new System.Drawing.Point(19, 21);
			this.label178.Name = "label178";
			this.label178.Size = new System.Drawing.Size(46, 13);
			this.label178.TabIndex = 63;
			this.label178.Text = "Devices";
			// 
			// listViewBoardConfigDevices
			// 
			this.listViewBoardConfigDevices.HideSelection = false;
			this.listViewBoardConfigDevices.Location = new System.Drawing.Point(22, 37);
			this.listViewBoardConfigDevices.Name = "listViewBoardConfigDevices";
			this.listViewBoardConfigDevices.Size = new System.Drawing.Size(890, 150);
			this.listViewBoardConfigDevices.TabIndex = 62;
			this.listViewBoardConfigDevices.UseCompatibleStateImageBehavior = false;
			this.listViewBoardConfigDevices.View = System.Windows.Forms.View.Details;
			// 
			// label177
			// 
			this.label177.AutoSize = true;
			this.label177.Location = new System.Drawing.Point(579, 425);
			this.label177.Name = "label177";
			this.label177.Size = new System.Drawing.Size(70, 13);
			this.label177.TabIndex = 61;
			this.label177.Text = "Board Data 4";
			// 
			// textBoxBoardData4
			// 
			this.textBoxBoardData4.Location = new System.Drawing.Point(674, 418);
			this.textBoxBoardData4.Name = "textBoxBoardData4";
			this.textBoxBoardData4.Size = new System.Drawing.Size(106, 20);
			this.textBoxBoardData4.TabIndex = 60;
			// 
			// label176
			// 
			this.label176.AutoSize = true;
			this.label176.Location = new System.Drawing.Point(579, 399);
			this.label176.Name = "label176";
			this.label176.Size = new System.Drawing.Size(70, 13);
			this.label176.TabIndex = 59;
			this.label176.Text = "Board Data 3";
			// 
			// textBoxBoardData3
			// 
			this.textBoxBoardData3.Location = new System.Drawing.Point(674, 392);
			this.textBoxBoardData3.Name = "textBoxBoardData3";
			this.textBoxBoardData3.Size = new System.Drawing.Size(106, 20);
			this.textBoxBoardData3.TabIndex = 58;
			// 
			// label175
			// 
			this.label175.AutoSize = true;
			this.label175.Location = new System.Drawing.Point(579, 373);
			this.label175.Name = "label175";
			this.label175.Size = new System.Drawing.Size(70, 13);
			this.label175.TabIndex = 57;
			this.label175.Text = "Board Data 2";
			// 
			// textBoxBoardData2
			// 
			this.textBoxBoardData2.Location = new System.Drawing.Point(674, 366);
			this.textBoxBoardData2.Name = "textBoxBoardData2";
			this.textBoxBoardData2.Size = new System.Drawing.Size(106, 20);
			this.textBoxBoardData2.TabIndex = 56;
			// 
			// label174
			// 
			this.label174.AutoSize = true;
			this.label174.Location = new System.Drawing.Point(579, 347);
			this.label174.Name = "label174";
			this.label174.Size = new System.Drawing.Size(70, 13);
			this.label174.TabIndex = 55;
			this.label174.Text = "Board Data 1";
			// 
			// textBoxBoardData1
			// 
			this.textBoxBoardData1.Location = new System.Drawing.Point(674, 340);
			this.textBoxBoardData1.Name = "textBoxBoardData1";
			this.textBoxBoardData1.Size = new System.Drawing.Size(106, 20);
			this.textBoxBoardData1.TabIndex = 54;
			// 
			// buttonGetBoardConfiguration
			// 
			this.buttonGetBoardConfiguration.Location = new System.Drawing.Point(582, 212);
			this.buttonGetBoardConfiguration.Name = "buttonGetBoardConfiguration";
			this.buttonGetBoardConfiguration.Size = new System.Drawing.Size(101, 41);
			this.buttonGetBoardConfiguration.TabIndex = 53;
			this.buttonGetBoardConfiguration.Text = "Get Board Configuration";
			this.buttonGetBoardConfiguration.UseVisualStyleBackColor = true;
			// 
			// textBoxBoardSerialNum
			// 
			this.textBoxBoardSerialNum.Location = new System.Drawing.Point(674, 314);
			this.textBoxBoardSerialNum.Name = "textBoxBoardSerialNum";
			this.textBoxBoardSerialNum.Size = new System.Drawing.Size(276, 20);
			this.textBoxBoardSerialNum.TabIndex = 52;
			// 
			// label300
			// 
			this.label300.AutoSize = true;
			this.label300.Location = new System.Drawing.Point(579, 321);
			this.label300.Name = "label300";
			this.label300.Size = new System.Drawing.Size(73, 13);
			this.label300.TabIndex = 51;
			this.label300.Text = "Serial Number";
			// 
			// textBoxBoardVersion
			// 
			this.textBoxBoardVersion.Location = new System.Drawing.Point(674, 288);
			this.textBoxBoardVersion.Name = "textBoxBoardVersion";
			this.textBoxBoardVersion.Size = new System.Drawing.Size(106, 20);
			this.textBoxBoardVersion.TabIndex = 50;
			// 
			// label173
			// 
			this.label173.AutoSize = true;
			this.label173.Location = new System.Drawing.Point(579, 295);
			this.label173.Name = "label173";
			this.label173.Size = new System.Drawing.Size(73, 13);
			this.label173.TabIndex = 49;
			this.label173.Text = "Board Version";
			// 
			// label172
			// 
			this.label172.AutoSize = true;
			this.label172.Location = new System.Drawing.Point(579, 269);
			this.label172.Name = "label172";
			this.label172.Size = new System.Drawing.Size(62, 13);
			this.label172.TabIndex = 48;
			this.label172.Text = "Board Type";
			// 
			// listViewBoardConfigList
			// 
			this.listViewBoardConfigList.HideSelection = false;
			this.listViewBoardConfigList.Location = new System.Drawing.Point(150, 212);
			this.listViewBoardConfigList.Name = "listViewBoardConfigList";
			this.listViewBoardConfigList.Size = new System.Drawing.Size(414, 371);
			this.listViewBoardConfigList.TabIndex = 47;
			this.listViewBoardConfigList.UseCompatibleStateImageBehavior = false;
			this.listViewBoardConfigList.View = System.Windows.Forms.View.Details;
			// 
			// textBoxBoardType
			// 
			this.textBoxBoardType.Location = new System.Drawing.Point(674, 262);
			this.textBoxBoardType.Name = "textBoxBoardType";
			this.textBoxBoardType.Size = new System.Drawing.Size(106, 20);
			this.textBoxBoardType.TabIndex = 43;
			// 
			// buttonSetBoardConfiguration
			// 
			this.buttonSetBoardConfiguration.Location = new System.Drawing.Point(811, 212);
			this.buttonSetBoardConfiguration.Name = "buttonSetBoardConfiguration";
			this.buttonSetBoardConfiguration.Size = new System.Drawing.Size(101, 41);
			this.buttonSetBoardConfiguration.TabIndex = 38;
			this.buttonSetBoardConfiguration.Text = "Set Board Configuration";
			this.buttonSetBoardConfiguration.UseVisualStyleBackColor = true;
			// 
			// buttonGetBoardConfigurations
			// 
			this.buttonGetBoardConfigurations.Location = new System.Drawing.Point(22, 212);
			this.buttonGetBoardConfigurations.Name = "buttonGetBoardConfigurations";
			this.buttonGetBoardConfigurations.Size = new System.Drawing.Size(102, 41);
			this.buttonGetBoardConfigurations.TabIndex = 37;
			this.buttonGetBoardConfigurations.Text = "Get Board Configurations";
			this.buttonGetBoardConfigurations.UseVisualStyleBackColor = true;
			// 
			// tabDAQConfiguration
			// 
			this.tabDAQConfiguration.Controls.Add(this.groupBox28);
			this.tabDAQConfiguration.Controls.Add(this.groupBox29);
			this.tabDAQConfiguration.Location = new System.Drawing.Point(4, 40);
			this.tabDAQConfiguration.Name = "tabDAQConfiguration";
			this.tabDAQConfiguration.Size = new System.Drawing.Size(1116, 659);
			this.tabDAQConfiguration.TabIndex = 25;
			this.tabDAQConfiguration.Text = "DAQ Configuration";
			this.tabDAQConfiguration.UseVisualStyleBackColor = true;
			// 
			// groupBox28
			// 
			this.groupBox28.Controls.Add(this.buttonSaveFPGAConfigToFile);
			this.groupBox28.Controls.Add(this.buttonRequestFPGAConfigFromDAQ);
			this.groupBox28.Controls.Add(this.labelFPGAConfigDataPoints2);
			this.groupBox28.Controls.Add(this.listViewFPGAConfigFromDAQ);
			this.groupBox28.Location = new System.Drawing.Point(394, 15);
			this.groupBox28.Name = "groupBox28";
			this.groupBox28.Size = new System.Drawing.Size(342, 543);
			this.groupBox28.TabIndex = 36;
			this.groupBox28.TabStop = false;
			this.groupBox28.Text = "From System";
			// 
			// buttonSaveFPGAConfigToFile
			// 
			this.buttonSaveFPGAConfigToFile.Location = new System.Drawing.Point(137, 32);
			this.buttonSaveFPGAConfigToFile.Name = "buttonSaveFPGAConfigToFile";
			this.buttonSaveFPGAConfigToFile.Size = new System.Drawing.Size(91, 36);
			this.buttonSaveFPGAConfigToFile.TabIndex = 36;
			this.buttonSaveFPGAConfigToFile.Text = "Save to File..";
			this.buttonSaveFPGAConfigToFile.UseVisualStyleBackColor = true;
			this.buttonSaveFPGAConfigToFile.Click += new System.EventHandler(this.buttonSaveFPGAConfigToFile_Click);
			// 
			// buttonRequestFPGAConfigFromDAQ
			// 
			this.buttonRequestFPGAConfigFromDAQ.Location = new System.Drawing.Point(27, 31);
			this.buttonRequestFPGAConfigFromDAQ.Name = "buttonRequestFPGAConfigFromDAQ";
			this.buttonRequestFPGAConfigFromDAQ.Size = new System.Drawing.Size(104, 37);
			this.buttonRequestFPGAConfigFromDAQ.TabIndex = 35;
			this.buttonRequestFPGAConfigFromDAQ.Text = "Request from Device";
			this.buttonRequestFPGAConfigFromDAQ.UseVisualStyleBackColor = true;
			this.buttonRequestFPGAConfigFromDAQ.Click += new System.EventHandler(this.buttonRequestFPGAConfigFromDAQ_Click);
			// 
			// labelFPGAConfigDataPoints2
			// 
			this.labelFPGAConfigDataPoints2.AutoSize = true;
			this.labelFPGAConfigDataPoints2.Location = new System.Drawing.Point(24, 77);
			this.labelFPGAConfigDataPoints2.Name = "labelFPGAConfigDataPoints2";
			this.labelFPGAConfigDataPoints2.Size = new System.Drawing.Size(145, 13);
			this.labelFPGAConfigDataPoints2.TabIndex = 30;
			this.labelFPGAConfigDataPoints2.Text = "labelFPGAConfigDataPoints2";
			// 
			// listViewFPGAConfigFromDAQ
			// 
			this.listViewFPGAConfigFromDAQ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader24});
			this.listViewFPGAConfigFromDAQ.HideSelection = false;
			this.listViewFPGAConfigFromDAQ.Location = new System.Drawing.Point(27, 108);
			this.listViewFPGAConfigFromDAQ.Name = "listViewFPGAConfigFromDAQ";
			this.listViewFPGAConfigFromDAQ.Size = new System.Drawing.Size(289, 419);
			this.listViewFPGAConfigFromDAQ.TabIndex = 29;
			this.listViewFPGAConfigFromDAQ.UseCompatibleStateImageBehavior = false;
			this.listViewFPGAConfigFromDAQ.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader26
			// 
			this.columnHeader26.Width = 40;
			// 
			// columnHeader27
			// 
			this.columnHeader27.Text = "Register";
			this.columnHeader27.Width = 70;
			// 
			// columnHeader28
			// 
			this.columnHeader28.Text = "Value (Dec)";
			this.columnHeader28.Width = 78;
			// 
			// columnHeader24
			// 
			this.columnHeader24.Text = "Value (Hex)";
			this.columnHeader24.Width = 74;
			// 
			// groupBox29
			// 
			this.groupBox29.Controls.Add(this.buttonSendFPGAConfigttoDAC);
			this.groupBox29.Controls.Add(this.buttonLoadFPGAConfigFromFile);
			this.groupBox29.Controls.Add(this.listViewFPGAConfigFromFile);
			this.groupBox29.Controls.Add(this.labelFPGAConfigDataPoints1);
			this.groupBox29.Location = new System.Drawing.Point(13, 15);
			this.groupBox29.Name = "groupBox29";
			this.groupBox29.Size = new System.Drawing.Size(343, 543);
			this.groupBox29.TabIndex = 35;
			this.groupBox29.TabStop = false;
			this.groupBox29.Text = "From File";
			// 
			// buttonSendFPGAConfigttoDAC
			// 
			this.buttonSendFPGAConfigttoDAC.Location = new System.Drawing.Point(131, 31);
			this.buttonSendFPGAConfigttoDAC.Name = "buttonSendFPGAConfigttoDAC";
			this.buttonSendFPGAConfigttoDAC.Size = new System.Drawing.Size(97, 37);
			this.buttonSendFPGAConfigttoDAC.TabIndex = 36;
			this.buttonSendFPGAConfigttoDAC.Text = "Send to Device";
			this.buttonSendFPGAConfigttoDAC.UseVisualStyleBackColor = true;
			this.buttonSendFPGAConfigttoDAC.Click += new System.EventHandler(this.buttonSendFPGAConfigttoDAC_Click);
			// 
			// buttonLoadFPGAConfigFromFile
			// 
			this.buttonLoadFPGAConfigFromFile.Location = new System.Drawing.Point(27, 31);
			this.buttonLoadFPGAConfigFromFile.Name = "buttonLoadFPGAConfigFromFile";
			this.buttonLoadFPGAConfigFromFile.Size = new System.Drawing.Size(98, 37);
			this.buttonLoadFPGAConfigFromFile.TabIndex = 35;
			this.buttonLoadFPGAConfigFromFile.Text = "Load from File..";
			this.buttonLoadFPGAConfigFromFile.UseVisualStyleBackColor = true;
			this.buttonLoadFPGAConfigFromFile.Click += new System.EventHandler(this.buttonLoadFPGAConfigFromFile_Click);
			// 
			// listViewFPGAConfigFromFile
			// 
			this.listViewFPGAConfigFromFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader23});
			this.listViewFPGAConfigFromFile.HideSelection = false;
			this.listViewFPGAConfigFromFile.Location = new System.Drawing.Point(27, 108);
			this.listViewFPGAConfigFromFile.Name = "listViewFPGAConfigFromFile";
			this.listViewFPGAConfigFromFile.Size = new System.Drawing.Size(289, 419);
			this.listViewFPGAConfigFromFile.TabIndex = 29;
			this.listViewFPGAConfigFromFile.UseCompatibleStateImageBehavior = false;
			this.listViewFPGAConfigFromFile.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader32
			// 
			this.columnHeader32.Width = 40;
			// 
			// columnHeader33
			// 
			this.columnHeader33.Text = "Register";
			this.columnHeader33.Width = 70;
			// 
			// columnHeader34
			// 
			this.columnHeader34.Text = "Value (Dec)";
			this.columnHeader34.Width = 76;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "Value (Hex)";
			this.columnHeader23.Width = 82;
			// 
			// labelFPGAConfigDataPoints1
			// 
			this.labelFPGAConfigDataPoints1.AutoSize = true;
			this.labelFPGAConfigDataPoints1.Location = new System.Drawing.Point(24, 77);
			this.labelFPGAConfigDataPoints1.Name = "labelFPGAConfigDataPoints1";
			this.labelFPGAConfigDataPoints1.Size = new System.Drawing.Size(145, 13);
			this.labelFPGAConfigDataPoints1.TabIndex = 30;
			this.labelFPGAConfigDataPoints1.Text = "labelFPGAConfigDataPoints1";
			// 
			// tabManufacturing
			// 
			this.tabManufacturing.Controls.Add(this.textBoxMFGReport);
			this.tabManufacturing.Controls.Add(this.groupBox10);
			this.tabManufacturing.Location = new System.Drawing.Point(4, 40);
			this.tabManufacturing.Name = "tabManufacturing";
			this.tabManufacturing.Size = new System.Drawing.Size(1116, 659);
			this.tabManufacturing.TabIndex = 26;
			this.tabManufacturing.Text = "Manufacturing";
			this.tabManufacturing.UseVisualStyleBackColor = true;
			// 
			// textBoxMFGReport
			// 
			this.textBoxMFGReport.BackColor = System.Drawing.Color.White;
			this.textBoxMFGReport.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxMFGReport.Location = new System.Drawing.Point(604, 8);
			this.textBoxMFGReport.Multiline = true;
			this.textBoxMFGReport.Name = "textBoxMFGReport";
			this.textBoxMFGReport.ReadOnly = true;
			this.textBoxMFGReport.Size = new System.Drawing.Size(488, 439);
			this.textBoxMFGReport.TabIndex = 3;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.labelMFGReportFilename);
			this.groupBox10.Controls.Add(this.label65);
			this.groupBox10.Controls.Add(this.label31);
			this.groupBox10.Controls.Add(this.panelMFGBoardCheck);
			this.groupBox10.Controls.Add(this.buttonSetSerialNumber2);
			this.groupBox10.Controls.Add(this.textBoxMFGReportFolder);
			this.groupBox10.Controls.Add(this.buttonMFGFolderSelect);
			this.groupBox10.Controls.Add(this.label64);
			this.groupBox10.Controls.Add(this.textBoxSerialNumber2);
			this.groupBox10.Controls.Add(this.labelMFGBoardCheck);
			this.groupBox10.Controls.Add(this.buttonMFGCheck);
			this.groupBox10.Location = new System.Drawing.Point(16, 8);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(582, 439);
			this.groupBox10.TabIndex = 0;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Board Initialization";
			// 
			// labelMFGReportFilename
			// 
			this.labelMFGReportFilename.AutoSize = true;
			this.labelMFGReportFilename.Location = new System.Drawing.Point(94, 186);
			this.labelMFGReportFilename.Name = "labelMFGReportFilename";
			this.labelMFGReportFilename.Size = new System.Drawing.Size(58, 13);
			this.labelMFGReportFilename.TabIndex = 96;
			this.labelMFGReportFilename.Text = "Report File";
			// 
			// label65
			// 
			this.label65.AutoSize = true;
			this.label65.Location = new System.Drawing.Point(20, 186);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(58, 13);
			this.label65.TabIndex = 95;
			this.label65.Text = "Report File";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(20, 152);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(71, 13);
			this.label31.TabIndex = 94;
			this.label31.Text = "Report Folder";
			// 
			// panelMFGBoardCheck
			// 
			this.panelMFGBoardCheck.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelMFGBoardCheck.Location = new System.Drawing.Point(226, 39);
			this.panelMFGBoardCheck.Name = "panelMFGBoardCheck";
			this.panelMFGBoardCheck.Size = new System.Drawing.Size(22, 25);
			this.panelMFGBoardCheck.TabIndex = 93;
			// 
			// buttonSetSerialNumber2
			// 
			this.buttonSetSerialNumber2.Location = new System.Drawing.Point(23, 218);
			this.buttonSetSerialNumber2.Name = "buttonSetSerialNumber2";
			this.buttonSetSerialNumber2.Size = new System.Drawing.Size(181, 71);
			this.buttonSetSerialNumber2.TabIndex = 91;
			this.buttonSetSerialNumber2.Text = "Set Serial Number and Save Report";
			this.buttonSetSerialNumber2.UseVisualStyleBackColor = true;
			this.buttonSetSerialNumber2.Click += new System.EventHandler(this.buttonMFGWriteReport_Click);
			// 
			// textBoxMFGReportFolder
			// 
			this.textBoxMFGReportFolder.Location = new System.Drawing.Point(97, 149);
			this.textBoxMFGReportFolder.Name = "textBoxMFGReportFolder";
			this.textBoxMFGReportFolder.Size = new System.Drawing.Size(422, 20);
			this.textBoxMFGReportFolder.TabIndex = 90;
			this.textBoxMFGReportFolder.Click += new System.EventHandler(this.SetMFGReportFileName);
			this.textBoxMFGReportFolder.TextChanged += new System.EventHandler(this.SetMFGReportFileName);
			// 
			// buttonMFGFolderSelect
			// 
			this.buttonMFGFolderSelect.Location = new System.Drawing.Point(539, 146);
			this.buttonMFGFolderSelect.Name = "buttonMFGFolderSelect";
			this.buttonMFGFolderSelect.Size = new System.Drawing.Size(25, 25);
			this.buttonMFGFolderSelect.TabIndex = 89;
			this.buttonMFGFolderSelect.Text = "...";
			this.buttonMFGFolderSelect.UseVisualStyleBackColor = true;
			this.buttonMFGFolderSelect.Click += new System.EventHandler(this.buttonMFGFolderSelect_Click);
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Location = new System.Drawing.Point(20, 120);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(73, 13);
			this.label64.TabIndex = 3;
			this.label64.Text = "Serial Number";
			// 
			// textBoxSerialNumber2
			// 
			this.textBoxSerialNumber2.Location = new System.Drawing.Point(97, 117);
			this.textBoxSerialNumber2.Name = "textBoxSerialNumber2";
			this.textBoxSerialNumber2.Size = new System.Drawing.Size(154, 20);
			this.textBoxSerialNumber2.TabIndex = 2;
			this.textBoxSerialNumber2.Click += new System.EventHandler(this.SetMFGReportFileName);
			this.textBoxSerialNumber2.TextChanged += new System.EventHandler(this.SetMFGReportFileName);
			// 
			// labelMFGBoardCheck
			// 
			this.labelMFGBoardCheck.AutoSize = true;
			this.labelMFGBoardCheck.Location = new System.Drawing.Point(254, 45);
			this.labelMFGBoardCheck.Name = "labelMFGBoardCheck";
			this.labelMFGBoardCheck.Size = new System.Drawing.Size(111, 13);
			this.labelMFGBoardCheck.TabIndex = 1;
			this.labelMFGBoardCheck.Text = "labelMFGBoardCheck";
			// 
			// buttonMFGCheck
			// 
			this.buttonMFGCheck.Location = new System.Drawing.Point(23, 34);
			this.buttonMFGCheck.Name = "buttonMFGCheck";
			this.buttonMFGCheck.Size = new System.Drawing.Size(181, 34);
			this.buttonMFGCheck.TabIndex = 0;
			this.buttonMFGCheck.Text = "Check Board";
			this.buttonMFGCheck.UseVisualStyleBackColor = true;
			this.buttonMFGCheck.Click += new System.EventHandler(this.buttonMFGCheck_Click);
			// 
			// tabDebugConsole
			// 
			this.tabDebugConsole.Controls.Add(this.groupBox20);
			this.tabDebugConsole.Controls.Add(this.groupBox17);
			this.tabDebugConsole.Controls.Add(this.groupBoxConsole);
			this.tabDebugConsole.Location = new System.Drawing.Point(4, 40);
			this.tabDebugConsole.Name = "tabDebugConsole";
			this.tabDebugConsole.Size = new System.Drawing.Size(1116, 659);
			this.tabDebugConsole.TabIndex = 27;
			this.tabDebugConsole.Text = "Debug Console";
			this.tabDebugConsole.UseVisualStyleBackColor = true;
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.labelSystemInfo);
			this.groupBox20.Controls.Add(this.buttonReadSystemInfo);
			this.groupBox20.Location = new System.Drawing.Point(610, 3);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(420, 357);
			this.groupBox20.TabIndex = 55;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "System Info";
			// 
			// labelSystemInfo
			// 
			this.labelSystemInfo.AutoSize = true;
			this.labelSystemInfo.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSystemInfo.Location = new System.Drawing.Point(16, 78);
			this.labelSystemInfo.Name = "labelSystemInfo";
			this.labelSystemInfo.Size = new System.Drawing.Size(97, 13);
			this.labelSystemInfo.TabIndex = 54;
			this.labelSystemInfo.Text = "labelSystemInfo";
			// 
			// buttonReadSystemInfo
			// 
			this.buttonReadSystemInfo.Location = new System.Drawing.Point(16, 27);
			this.buttonReadSystemInfo.Name = "buttonReadSystemInfo";
			this.buttonReadSystemInfo.Size = new System.Drawing.Size(98, 43);
			this.buttonReadSystemInfo.TabIndex = 53;
			this.buttonReadSystemInfo.Text = "Read System Info";
			this.buttonReadSystemInfo.UseVisualStyleBackColor = true;
			this.buttonReadSystemInfo.Click += new System.EventHandler(this.buttonReadSystemInfo_Click_1);
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.textBoxUSBEvents);
			this.groupBox17.Controls.Add(this.buttonReadUSBEvents);
			this.groupBox17.Location = new System.Drawing.Point(610, 378);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(420, 242);
			this.groupBox17.TabIndex = 13;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Boot Errors";
			// 
			// textBoxUSBEvents
			// 
			this.textBoxUSBEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
		}
	}
}
