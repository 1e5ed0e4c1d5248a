/*
 * Builds the installer window in code and hands each button's work to one InstallerUtilities
 * instance, whose text output comes back into the read-only output box. The install, uninstall,
 * remove-old-driver and list-devices buttons each pass the current INF path, device type name or
 * 64-bit flag straight to that instance. The form itself only lays out controls, lets the user
 * browse for an .inf file, and subscribes the output box to the installer's TextOutputEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoVan
{
    /// <summary>
    /// Installs or uninstalls a chosen INF driver package, removes the old driver and lists the
    /// devices, all through InstallerUtilities, whose text output is shown in the box below.
    /// </summary>
    public class FormINFInstaller32 : Form
    {
        /// <summary>
        /// The cap and the TextBoxMessages list are both passed to WriteToTextBox on every output
        /// line, and the list lives as long as the form, so it carries messages from earlier
        /// operations.
        /// </summary>
        const int MaxMessages = 500;

        InstallerUtilities Installer;
        List<string> TextBoxMessages = new List<string>();
        TextBox textBoxINFFile = new TextBox();
        ComboBox comboBoxType = new ComboBox();
        CheckBox checkBox64Bit = new CheckBox();
        TextBox textBoxOutput = new TextBox();

        public FormINFInstaller32()
        {
            Text = "INF Installer";
            ClientSize = new Size(690, 420);

            textBoxINFFile.Name = "textBoxINFFile";
            textBoxINFFile.SetBounds(10, 12, 570, 23);
            comboBoxType.Name = "comboBoxType";
            comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxType.Items.AddRange(new object[] { "OCT", "Integraspec" });
            // With DropDownList and index 0 selected, comboBoxType.Text is never empty and is
            // always "OCT" or "Integraspec" when it is passed as the install type.
            comboBoxType.SelectedIndex = 0;
            comboBoxType.SetBounds(10, 45, 150, 23);
            checkBox64Bit.Name = "checkBox64Bit";
            checkBox64Bit.Text = "64-bit";
            // The default follows the running Windows, so a 32-bit process on a 64-bit system
            // still starts ticked; the user can change it before installing.
            checkBox64Bit.Checked = Environment.Is64BitOperatingSystem;
            checkBox64Bit.SetBounds(170, 45, 70, 23);
            textBoxOutput.Name = "textBoxOutput";
            textBoxOutput.Multiline = true;
            textBoxOutput.ReadOnly = true;
            textBoxOutput.ScrollBars = ScrollBars.Vertical;
            textBoxOutput.SetBounds(10, 80, 670, 330);
            textBoxOutput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.AddRange(new Control[] { textBoxINFFile, comboBoxType, checkBox64Bit, textBoxOutput });

            AddButton("buttonBrowse", "Browse...", 590, 10, 90, buttonBrowse_Click);
            // These lambdas read the Installer field when clicked, not when created, so assigning
            // it further down the constructor is enough: no click can arrive before the
            // constructor returns.
            AddButton("buttonInstall", "Install", 250, 43, 90,
                (s, e) => Installer.InstallNewDriver(textBoxINFFile.Text, comboBoxType.Text, checkBox64Bit.Checked));
            AddButton("buttonUninstall", "Uninstall", 350, 43, 90,
                (s, e) => Installer.CallINFDriverPackageUninstall(textBoxINFFile.Text));
            AddButton("buttonRemoveOld", "Remove old driver", 450, 43, 120, (s, e) => Installer.UninstallOldXPDriver());
            AddButton("buttonList", "List devices", 580, 43, 100, (s, e) => Installer.PrintAllBeldevioDevices());

            Installer = new InstallerUtilities();
            // Every message the installer raises is written into textBoxOutput through the shared
            // message list, so output only appears after this subscription is made.
            Installer.TextOutputEvent += Output => Installer.WriteToTextBox(Output, textBoxOutput, TextBoxMessages, MaxMessages);
        }

        void AddButton(string ButtonName, string Caption, int X, int Y, int Width, EventHandler Click)
        {
            Button b = new Button();
            b.Name = ButtonName;
            b.Text = Caption;
            b.SetBounds(X, Y, Width, 25);
            b.Click += Click;
            Controls.Add(b);
        }

        void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "INF files (*.inf)|*.inf|All files (*.*)|*.*";
                // Only OK replaces the path; cancelling leaves whatever was typed or chosen
                // before.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textBoxINFFile.Text = dialog.FileName;
            }
        }
    }
}
