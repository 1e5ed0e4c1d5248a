namespace OCTHost
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Remoting;
    using System.Net.Sockets;
    using System.Security.Permissions;
    using System.Xml.Serialization;

    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(160, 17);
            this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.toolStripProgressBar1.AutoSize = false;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(150, 16);
            this.toolStripProgressBar1.Visible = false;

            this.toolStripStatusLabelCommandSocket.AutoSize = false;
            this.toolStripStatusLabelCommandSocket.Margin = new System.Windows.Forms.Padding(0, 6, 3, 6);
            this.toolStripStatusLabelCommandSocket.Name = "toolStripStatusLabelCommandSocket";
            this.toolStripStatusLabelCommandSocket.Size = new System.Drawing.Size(10, 10);
            this.toolStripStatusLabelCommandSocket.Text = "    ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);

            this.toolStripStatusLabelEventSocket.AutoSize = false;
            this.toolStripStatusLabelEventSocket.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.toolStripStatusLabelEventSocket.Name = "toolStripStatusLabelEventSocket";
            this.toolStripStatusLabelEventSocket.Size = new System.Drawing.Size(10, 10);
            this.toolStripStatusLabelEventSocket.Text = "    ";

            // 
            // ButtonStopReadLowSpeedAD
            // 
            this.ButtonStopReadLowSpeedAD.Location = new System.Drawing.Point(223, 353);
            this.ButtonStopReadLowSpeedAD.Name = "ButtonStopReadLowSpeedAD";
            this.ButtonStopReadLowSpeedAD.Size = new System.Drawing.Size(94, 34);
            this.ButtonStopReadLowSpeedAD.TabIndex = 7;
            this.ButtonStopReadLowSpeedAD.Text = "Stop";
            this.ButtonStopReadLowSpeedAD.UseVisualStyleBackColor = true;
            // 
            // ButtonContinuousReadLowSpeedAD
            // 
            this.ButtonContinuousReadLowSpeedAD.Location = new System.Drawing.Point(123, 353);
            this.ButtonContinuousReadLowSpeedAD.Name = "ButtonContinuousReadLowSpeedAD";
            this.ButtonContinuousReadLowSpeedAD.Size = new System.Drawing.Size(94, 34);
            this.ButtonContinuousReadLowSpeedAD.TabIndex = 6;
            this.ButtonContinuousReadLowSpeedAD.Text = "Continuous";
            this.ButtonContinuousReadLowSpeedAD.UseVisualStyleBackColor = true;
            // 
            // ButtonReadLowSpeedAD
            // 
            this.ButtonReadLowSpeedAD.Location = new System.Drawing.Point(23, 353);
            this.ButtonReadLowSpeedAD.Name = "ButtonReadLowSpeedAD";
            this.ButtonReadLowSpeedAD.Size = new System.Drawing.Size(94, 34);
            this.ButtonReadLowSpeedAD.TabIndex = 5;
            this.ButtonReadLowSpeedAD.Text = "Read";
            this.ButtonReadLowSpeedAD.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // labelUSBInfo6
            // 
            this.labelUSBInfo6.AutoSize = true;
            this.labelUSBInfo6.Location = new System.Drawing.Point(12, 132);
            this.labelUSBInfo6.Name = "labelUSBInfo6";
            this.labelUSBInfo6.Size = new System.Drawing.Size(41, 13);
            this.labelUSBInfo6.TabIndex = 6;
            this.labelUSBInfo6.Text = "label16";
            // 
            // labelUSBInfo5
            // 
            this.labelUSBInfo5.AutoSize = true;
            this.labelUSBInfo5.Location = new System.Drawing.Point(12, 110);
            this.labelUSBInfo5.Name = "labelUSBInfo5";
            this.labelUSBInfo5.Size = new System.Drawing.Size(41, 13);
            this.labelUSBInfo5.TabIndex = 5;
            this.labelUSBInfo5.Text = "label16";
            // 
            // labelUSBInfo4
            // 
            this.labelUSBInfo4.AutoSize = true;
            this.labelUSBInfo4.Location = new System.Drawing.Point(12, 88);
            this.labelUSBInfo4.Name = "labelUSBInfo4";
            this.labelUSBInfo4.Size = new System.Drawing.Size(41, 13);
            this.labelUSBInfo4.TabIndex = 4;
            this.labelUSBInfo4.Text = "label16";
            // 
            // labelUSBInfo3
            // 
            this.labelUSBInfo3.AutoSize = true;
            this.labelUSBInfo3.Location = new System.Drawing.Point(12, 66);
            this.labelUSBInfo3.Name = "labelUSBInfo3";
            this.labelUSBInfo3.Size = new System.Drawing.Size(41, 13);
            this.labelUSBInfo3.TabIndex = 3;
            this.labelUSBInfo3.Text = "label16";
            // 
            // labelUSBInfo2
            // 
            this.labelUSBInfo2.AutoSize = true;
            this.labelUSBInfo2.Location = new System.Drawing.Point(12, 44);
            this.labelUSBInfo2.Name = "labelUSBInfo2";
            this.labelUSBInfo2.Size = new System.Drawing.Size(41, 13);
            this.labelUSBInfo2.TabIndex = 2;
            this.labelUSBInfo2.Text = "label16";
            // 
            // labelUSBInfo1
            // 
            this.labelUSBInfo1.AutoSize = true;
            this.labelUSBInfo1.Location = new System.Drawing.Point(12, 22);
            this.labelUSBInfo1.Name = "labelUSBInfo1";
            this.labelUSBInfo1.Size = new System.Drawing.Size(41, 13);
            this.labelUSBInfo1.TabIndex = 1;
            this.labelUSBInfo1.Text = "label16";
            // 
            // ButtonGetUSBInfo
            // 
            this.ButtonGetUSBInfo.Location = new System.Drawing.Point(43, 209);
            this.ButtonGetUSBInfo.Name = "ButtonGetUSBInfo";
            this.ButtonGetUSBInfo.Size = new System.Drawing.Size(121, 34);
            this.ButtonGetUSBInfo.TabIndex = 0;
            this.ButtonGetUSBInfo.Text = "Get USB Info";
            this.ButtonGetUSBInfo.UseVisualStyleBackColor = true;

            this.pictureBoxFPGAImage.Location = new System.Drawing.Point(6, 86);
            this.pictureBoxFPGAImage.Name = "pictureBoxFPGAImage";
            this.pictureBoxFPGAImage.Size = new System.Drawing.Size(197, 134);
            this.pictureBoxFPGAImage.TabIndex = 15;
            this.pictureBoxFPGAImage.TabStop = false;
            
            // 
            // buttonGetFPGAImage
            // 
            this.buttonGetFPGAImage.Location = new System.Drawing.Point(14, 24);
            this.buttonGetFPGAImage.Name = "buttonGetFPGAImage";
            this.buttonGetFPGAImage.Size = new System.Drawing.Size(108, 45);
            this.buttonGetFPGAImage.TabIndex = 14;
            this.buttonGetFPGAImage.Text = "Get FPGA Image";
            this.buttonGetFPGAImage.UseVisualStyleBackColor = true;
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1148, 740);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Beldevio OCT Host";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.tabControl1.ResumeLayout(false);
            this.TabDeviceControl.ResumeLayout(false);
            this.TabDeviceControl.PerformLayout();
            this.groupBoxADCControls.ResumeLayout(false);
            this.groupBoxADCControls.PerformLayout();
            this.groupBoxOCTEngineControls.ResumeLayout(false);
            this.groupBoxOCTEngineControls.PerformLayout();
            this.panelGen2Status.ResumeLayout(false);
            this.panelGen2Status.PerformLayout();
            this.TabDACTables.ResumeLayout(false);
            this.TabDACTables.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBoxDACPanelConfiguration.ResumeLayout(false);
            this.groupBoxDACPanelConfiguration.PerformLayout();
            this.groupBoxDACFromOCT.ResumeLayout(false);
            this.groupBoxDACFromOCT.PerformLayout();
            this.groupBoxDACFromFile.ResumeLayout(false);
            this.groupBoxDACFromFile.PerformLayout();
            this.TabScanSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGScanSettingsBool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGScanSettingsInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGScanSettingsFloat)).EndInit();
            this.TabSystemSettings.ResumeLayout(false);
            this.TabSystemSettings.PerformLayout();
            this.groupBoxPartNumber.ResumeLayout(false);
            this.groupBoxPartNumber.PerformLayout();
            this.groupBoxSystemOnTimer.ResumeLayout(false);
            this.groupBoxSystemOnTimer.PerformLayout();
            this.groupBoxLaserOnTimer.ResumeLayout(false);
            this.groupBoxLaserOnTimer.PerformLayout();
            this.groupBoxEraseSettings.ResumeLayout(false);
            this.groupBoxEraseSettings.PerformLayout();
            this.groupBoxSerialNum.ResumeLayout(false);
            this.groupBoxSerialNum.PerformLayout();
            this.TabVoltages.ResumeLayout(false);
            this.groupBoxLowSpeedAD.ResumeLayout(false);
            this.TabLowLevelIO.ResumeLayout(false);
            this.groupBoxInterlockBypass.ResumeLayout(false);
            this.groupBoxInterlockBypass.PerformLayout();
            this.groupBoxParkFilterAndLaser.ResumeLayout(false);
            this.groupBoxParkFilterAndLaser.PerformLayout();
            this.groupBoxRawIO.ResumeLayout(false);
            this.groupBoxRawIO.PerformLayout();
            this.groupBoxIOToggle.ResumeLayout(false);
            this.groupBoxIOToggle.PerformLayout();
            this.panelGen2IOs.ResumeLayout(false);
            this.panelGen2IOs.PerformLayout();
            this.panelSFFIOs2.ResumeLayout(false);
            this.panelSFFIOs2.PerformLayout();
            this.panelSFFIOs3.ResumeLayout(false);
            this.panelSFFIOs3.PerformLayout();
            this.panelSFFIOs1.ResumeLayout(false);
            this.panelSFFIOs1.PerformLayout();
            this.groupBoxWriteDA.ResumeLayout(false);
            this.groupBoxWriteDA.PerformLayout();
            this.panelGen2DACs.ResumeLayout(false);
            this.panelGen2DACs.PerformLayout();
            this.panelSFFIOs4.ResumeLayout(false);
            this.panelSFFIOs4.PerformLayout();
            this.tabTECStatus.ResumeLayout(false);
            this.groupBoxTEC2.ResumeLayout(false);
            this.groupBoxTEC1.ResumeLayout(false);
            this.tabDevices.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBoxHostSettings.ResumeLayout(false);
            this.groupBoxHostSettings.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.tabErrors.ResumeLayout(false);
            this.tabErrors.PerformLayout();
            this.groupBoxSystemErrors.ResumeLayout(false);
            this.groupBoxSystemErrors.PerformLayout();
            this.groupBoxErrorCodes.ResumeLayout(false);
            this.groupBoxErrorList.ResumeLayout(false);
            this.tabFirmware.ResumeLayout(false);
            this.groupBoxGen2FPGADownload.ResumeLayout(false);
            this.groupBoxGen2FPGADownload.PerformLayout();
            this.groupBoxFPGAFromOCT.ResumeLayout(false);
            this.groupBoxFPGAFromDisk.ResumeLayout(false);
            this.groupBoxFirmwareDownload.ResumeLayout(false);
            this.groupBoxFirmwareDownload.PerformLayout();
            this.tabCameralinkFPGA.ResumeLayout(false);
            this.groupBoxDataACQMode.ResumeLayout(false);
            this.groupBoxSetFPGARegister.ResumeLayout(false);
            this.groupBoxSetFPGARegister.PerformLayout();
            this.groupBoxFPGARegisters.ResumeLayout(false);
            this.groupBoxFPGASettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgFPGASettings)).EndInit();
            this.tabFPGAData.ResumeLayout(false);
            this.groupBoxDataToFPGA.ResumeLayout(false);
            this.groupBoxDataToFPGA.PerformLayout();
            this.groupBoxDataFromFPGA.ResumeLayout(false);
            this.groupBoxDataFromFPGA.PerformLayout();
            this.tabDAQSettings.ResumeLayout(false);
            this.groupBoxDAQ4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDAQFloatSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDAQBoolSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDAQIntSettings)).EndInit();
            this.tabDAQFPGARegisters.ResumeLayout(false);
            this.tabDAQFPGARegisters.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBoxDAQDebug2.ResumeLayout(false);
            this.groupBoxDAQDebug2.PerformLayout();
            this.groupBoxDAQDebug1.ResumeLayout(false);
            this.groupBoxDAQDebug1.PerformLayout();
            this.groupBoxDAQDebug3.ResumeLayout(false);
            this.groupBoxDAQDebug3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabLifetimeTesting.ResumeLayout(false);
            this.tabLifetimeTesting.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabVDLMotor.ResumeLayout(false);
            this.groupBoxDAQ5.ResumeLayout(false);
            this.groupBoxDAQ5.PerformLayout();
            this.tabBoardConfig.ResumeLayout(false);
            this.groupBox35.ResumeLayout(false);
            this.groupBox35.PerformLayout();
            this.tabDAQConfiguration.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.tabManufacturing.ResumeLayout(false);
            this.tabManufacturing.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabDebugConsole.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBoxConsole.ResumeLayout(false);
            this.tabNamedData.ResumeLayout(false);
            this.tabNamedData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNamedData)).EndInit();
            this.tabGen2Setup.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.tabPageModuleSettings.ResumeLayout(false);            
            ((System.ComponentModel.ISupportInitialize)(this.dGModuleSettingsInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGModuleSettingsFloat)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFPGAImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();            
        }
        #endregion        
    }
}
