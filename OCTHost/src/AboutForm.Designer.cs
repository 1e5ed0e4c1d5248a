namespace OCTHost
{
    partial class AboutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.labelVersions = new System.Windows.Forms.Label();
            this.listViewBoards = new System.Windows.Forms.ListView();
            this.buttonEngineeringMode = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelUSBErrors = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelVersions
            // 
            this.labelVersions.AutoSize = true;
            this.labelVersions.Location = new System.Drawing.Point(12, 12);
            this.labelVersions.Name = "labelVersions";
            this.labelVersions.TabIndex = 0;
            // 
            // listViewBoards
            // 
            this.listViewBoards.Columns.Add("System", 100);
            this.listViewBoards.Columns.Add("Serial", 80);
            this.listViewBoards.Columns.Add("Firmware", 90);
            this.listViewBoards.Columns.Add("Link", 70);
            this.listViewBoards.Location = new System.Drawing.Point(12, 50);
            this.listViewBoards.Name = "listViewBoards";
            this.listViewBoards.Size = new System.Drawing.Size(344, 120);
            this.listViewBoards.TabIndex = 1;
            this.listViewBoards.View = System.Windows.Forms.View.Details;
            // 
            // buttonEngineeringMode
            // 
            this.buttonEngineeringMode.Location = new System.Drawing.Point(12, 182);
            this.buttonEngineeringMode.Name = "buttonEngineeringMode";
            this.buttonEngineeringMode.Size = new System.Drawing.Size(130, 30);
            this.buttonEngineeringMode.TabIndex = 2;
            this.buttonEngineeringMode.Text = "Engineering Mode...";
            this.buttonEngineeringMode.UseVisualStyleBackColor = true;
            this.buttonEngineeringMode.Click += new System.EventHandler(this.buttonEngineeringMode_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(276, 182);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 30);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelUSBErrors
            // 
            this.labelUSBErrors.AutoSize = true;
            this.labelUSBErrors.Location = new System.Drawing.Point(390, 12);
            this.labelUSBErrors.Name = "labelUSBErrors";
            this.labelUSBErrors.TabIndex = 4;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 224);
            this.Controls.Add(this.labelUSBErrors);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEngineeringMode);
            this.Controls.Add(this.listViewBoards);
            this.Controls.Add(this.labelVersions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AboutForm";
            this.Text = "About OCT Host";
            this.VisibleChanged += new System.EventHandler(this.AboutForm_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelVersions;
        private System.Windows.Forms.ListView listViewBoards;
        private System.Windows.Forms.Button buttonEngineeringMode;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelUSBErrors;
    }
}
