/*
 * Shows a small status window whose label text can be changed while the caller keeps working. Any
 * error from the update is ignored.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace OCTHost
{
    public partial class ClosingForm : System.Windows.Forms.Form
    {
        public ClosingForm()
        {
            InitializeComponent();
        }

        public void SetText(string buf)
        {
            try
            {
            label1.SetControlTextFromGUIThread(buf);
            // Runs pending window messages so the new text paints before the caller goes on with
            // its own work.
            Application.DoEvents();
            }
            catch
            {

            }
        }
    }
}
