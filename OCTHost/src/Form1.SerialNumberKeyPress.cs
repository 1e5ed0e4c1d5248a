/*
 * Pressing Enter in the serial number box runs the Set Serial Number button's handler; the poll
 * tick does nothing.
 */
using System;
using System.Windows.Forms;


namespace OCTHost
{
    public partial class Form1 : Form
    {
        private void textBoxSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                button3_Click_1(this, null);
        }


        private void PollTimer_Tick(object sender, EventArgs e)
        {
        }
    }
}
