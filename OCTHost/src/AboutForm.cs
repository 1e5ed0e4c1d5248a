using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace OCTHost
{
    /// <summary>
    /// Shows the program and library versions and the connected boards, the lifetime test's USB
    /// figures when the form is widened for them, and opens the engineering mode form.
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class AboutForm : Form
    {
        public Form1 MainParentForm;
        private EngineeringModeForm EngineeringMode;

        /// <summary>
        /// Constructor
        /// </summary>
        public AboutForm(Form1 ThisParent)
        {
            InitializeComponent();
            MainParentForm = ThisParent;
        }

        /// <summary>
        /// Each time the form is shown, its data is read again.
        /// </summary>
        private void AboutForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                UpdateAboutData();
                UpdateUSBErrors();
            }
        }

        /// <summary>
        /// Versions of the host and the library, and one row per connected board.
        /// </summary>
        public void UpdateAboutData()
        {
            labelVersions.Text = "OCT Host " + Application.ProductVersion + "\r\nOCTControl " + MainParentForm.AOCT.GetControlVersion();
            listViewBoards.Items.Clear();
            foreach (var Device in MainParentForm.AOCT.ConnectedDevices)
            {
                listViewBoards.Items.Add(new ListViewItem(new string[] { MainParentForm.AOCT.GetSystemTypeString(Device.DeviceType),
                    Device.DeviceSerialNum, Device.DeviceFirmwareVersion.Trim(), Device.ConnectionType.ToString() }));
            }
        }

        /// <summary>
        /// What the lifetime test counts; called from its thread after each test line.
        /// </summary>
        public void UpdateUSBErrors()
        {
            labelUSBErrors.SetControlTextFromGUIThread("Lifetime test cycles: " + MainParentForm.LifetimeTest.LifetimeTestCount +
                "\r\nUSB attach errors: " + MainParentForm.LifetimeTest.USBAttachErrors);
        }

        /// <summary>
        /// The engineering mode form hides itself when done, so the same instance is shown again.
        /// </summary>
        private void buttonEngineeringMode_Click(object sender, EventArgs e)
        {
            if (EngineeringMode == null || EngineeringMode.IsDisposed)
            {
                EngineeringMode = new EngineeringModeForm(this);
            }
            EngineeringMode.Show();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
