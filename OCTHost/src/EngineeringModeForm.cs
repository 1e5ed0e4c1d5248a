using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace OCTHost
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class EngineeringModeForm : Form
    {
        private AboutForm ParentForm;
        private Form1 MainForm;

        /// <summary>
        /// Constructor
        /// </summary>
        public EngineeringModeForm(AboutForm ThisParent)
        {
            InitializeComponent();
            ParentForm = ThisParent;
            // Takes the main form from the About form, so this form needs an AboutForm whose
            // MainParentForm is set.
            MainForm = ThisParent.MainParentForm;
        }

        /// <summary>
        /// When we load the form, show the current status of the engineering mode setting.
        /// </summary>
        private void EngineeringModeForm_Load(object sender, EventArgs e)
        {
            ShowEngineeringModeStatus();
            // Focus goes to the password box so the user can type at once; Enter then clicks the
            // On button.
            textBoxPassword.Focus();
        }

        /// <summary>
        /// Close the form without makings any changes.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Hidden, not closed, so the same instance can be shown again.
            this.Hide();
        }
        /// <summary>
        /// Show the current status of engineering mode
        /// </summary>
        private void ShowEngineeringModeStatus()
        {
            // While engineering mode is on, the password box is filled so the field does not look
            // empty.
            if (MainForm.EngineeringMode == true)
            {
                EngineeringModeStatusLabel.SetControlTextFromGUIThread("Engineering mode on");
                textBoxPassword.SetControlTextFromGUIThread("ENGINEERING_MODE_PASSWORD_PLACEHOLDER");
            }
            else
            {
                EngineeringModeStatusLabel.SetControlTextFromGUIThread("Engineering mode off");
            }
        }
        /// <summary>
        /// Turn on engineering mode (low level lab tools) if the password is correct.
        /// </summary>
        private void ButtonEngineeringModeOn_Click(object sender, EventArgs e)
        {
            // Any mismatch, including an empty box, leaves engineering mode off.
            if (textBoxPassword.Text == GlobalDefines.ENGINEERING_MODE_PASSWORD)
            {
                MainForm.EngineeringMode = true;
                this.Hide();
                ParentForm.Hide();
            }
            else
            {
                MessageBox.Show("Invalid Password");
                textBoxPassword.SetControlTextFromGUIThread("");
                // A wrong password also switches engineering mode off, even if it was on before.
                MainForm.EngineeringMode = false;
                textBoxPassword.Focus();
            }
            // These refresh calls run on both paths, so tabs, headers and the key always follow
            // the new mode.
            MainForm.SetListViewLowSpeedADHeaders();
            MainForm.SetTabs();
            MainForm.SetEngineeringModeKey();
            ShowEngineeringModeStatus();

        }
        /// <summary>
        /// Turn off engineering mode without needing a password
        /// </summary>
        private void ButtonEngineeringModeOff_Click(object sender, EventArgs e)
        {
            // No password check is needed; turning the mode off only removes tools.
            textBoxPassword.SetControlTextFromGUIThread("");
            MainForm.EngineeringMode = false;
            this.Hide();
            ParentForm.Hide();
            MainForm.SetTabs();
            MainForm.SetListViewLowSpeedADHeaders();
            MainForm.SetEngineeringModeKey();
            ShowEngineeringModeStatus();

        }
    }
}
