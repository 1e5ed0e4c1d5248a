namespace OCTHost
{
    partial class EngineeringModeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EngineeringModeForm));
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.ButtonEngineeringModeOn = new System.Windows.Forms.Button();
            this.ButtonEngineeringModeOff = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.EngineeringModeStatusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.textBoxPassword.Location = new System.Drawing.Point(12, 72);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = 'l';
            this.textBoxPassword.Size = new System.Drawing.Size(267, 20);
            this.textBoxPassword.TabIndex = 0;
            // 
            // ButtonEngineeringModeOn
            // 
            this.ButtonEngineeringModeOn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonEngineeringModeOn.Location = new System.Drawing.Point(12, 111);
            this.ButtonEngineeringModeOn.Name = "ButtonEngineeringModeOn";
            this.ButtonEngineeringModeOn.Size = new System.Drawing.Size(171, 43);
            this.ButtonEngineeringModeOn.TabIndex = 1;
            this.ButtonEngineeringModeOn.Text = "Engineering Mode On";
            this.ButtonEngineeringModeOn.UseVisualStyleBackColor = true;
            this.ButtonEngineeringModeOn.Click += new System.EventHandler(this.ButtonEngineeringModeOn_Click);
            // 
            // ButtonEngineeringModeOff
            // 
            this.ButtonEngineeringModeOff.Location = new System.Drawing.Point(12, 160);
            this.ButtonEngineeringModeOff.Name = "ButtonEngineeringModeOff";
            this.ButtonEngineeringModeOff.Size = new System.Drawing.Size(171, 43);
            this.ButtonEngineeringModeOff.TabIndex = 2;
            this.ButtonEngineeringModeOff.Text = "Engineering Mode Off";
            this.ButtonEngineeringModeOff.UseVisualStyleBackColor = true;
            this.ButtonEngineeringModeOff.Click += new System.EventHandler(this.ButtonEngineeringModeOff_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Password";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(242, 160);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(106, 43);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // EngineeringModeStatusLabel
            // 
            this.EngineeringModeStatusLabel.AutoSize = true;
            this.EngineeringModeStatusLabel.Location = new System.Drawing.Point(9, 20);
            this.EngineeringModeStatusLabel.Name = "EngineeringModeStatusLabel";
            this.EngineeringModeStatusLabel.Size = new System.Drawing.Size(120, 13);
            this.EngineeringModeStatusLabel.TabIndex = 5;
            this.EngineeringModeStatusLabel.Text = "Engineering Mode is Off";
            // 
            // EngineeringModeForm
            // 
            this.AcceptButton = this.ButtonEngineeringModeOn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 226);
            this.Controls.Add(this.EngineeringModeStatusLabel);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ButtonEngineeringModeOff);
            this.Controls.Add(this.ButtonEngineeringModeOn);
            this.Controls.Add(this.textBoxPassword);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EngineeringModeForm";
            this.Text = "Set Engineering Mode";
            this.Load += new System.EventHandler(this.EngineeringModeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Button ButtonEngineeringModeOn;
        private System.Windows.Forms.Button ButtonEngineeringModeOff;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label EngineeringModeStatusLabel;
    }
}
