/*
 * Builds and shows a modal text-entry dialog on demand. Show creates a new Form with a prompt, a
 * text box, a description label and OK/Cancel buttons. It sizes the form for one or two lines of
 * input and optionally places it at given coordinates, pulled back inside the primary screen's
 * working area. It returns the dialog result and hands back the text through the ref parameter.
 * The InputBox instance itself only supplies the icon resource through its type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

namespace OCTHost
{
    public class InputBox : System.Windows.Forms.Form
    {
        private DateTime ButtonDownTime;
        /// <summary>
        /// Input Box with sizing and location controls
        /// </summary>
        /// <param name="Prompt"></param>
        /// <param name="Title"></param>
        /// <param name="Default"></param>
        /// <param name="Description"></param>
        /// <param name="XPos"></param>
        /// <param name="YPos"></param>
        /// <param name="value"></param>
        /// <param name="TwoLine"></param>
        /// <returns></returns>
        public DialogResult Show(string Prompt, string Title, string Default, string Description, int XPos, int YPos, ref string value, bool TwoLine)
        {

            // Every control here is local to this call, so each Show builds a new dialog. Nothing
            // is kept on the InputBox instance.
            Form form1 = new Form();
            Label label1 = new Label();
            Label label2 = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            form1.Text = Title;
            label1.Text = Prompt;
            textBox.Text = Default;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;
            // AutoSize lets label1 take its text's width, and its right edge sets the form width
            // at 762.
            label1.SetBounds(9, 20, 372, 13);
            label1.AutoSize = true;
            label2.AutoSize = true;
            // Adding Right to the default Top|Left anchoring lets the box stretch with the form
            // width.
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // Resize based on One or Two Line Configuration
            if (TwoLine)
            {
                // Two-line mode makes the box 20 px taller and moves the buttons and the client
                // height down 10 px each.
                textBox.Multiline = true;
                textBox.AcceptsReturn = true;
                textBox.SetBounds(12, 46, 372, 40);
                form1.ClientSize = new Size(396, 137);
                buttonOk.SetBounds(228, 102, 75, 23);
                buttonCancel.SetBounds(309, 102, 75, 23);
            }
            else
            {
                textBox.Multiline = false;
                textBox.AcceptsReturn = false;
                textBox.SetBounds(12, 46, 372, 20);
                form1.ClientSize = new Size(396, 127);
                buttonOk.SetBounds(228, 92, 75, 23);
                buttonCancel.SetBounds(309, 92, 75, 23);
            }
            // label2 sits 5 px under the text box: 46+20+5=71 in one-line mode, or 46+40+5=91 in
            // two-line mode.
            label2.SetBounds(9, textBox.Top + textBox.Height + 5, 372, 13);
            form1.Controls.AddRange(new Control[] { label1, label2, textBox, buttonOk, buttonCancel });
            // The width is at least 300. A label ending at x=381 gives a width of 391.
            form1.ClientSize = new Size(Math.Max(300, label1.Right + 10), form1.ClientSize.Height);
            form1.FormBorderStyle = FormBorderStyle.FixedDialog;
            form1.StartPosition = FormStartPosition.CenterScreen;
            form1.MinimizeBox = false;
            form1.MaximizeBox = false;
            form1.AcceptButton = buttonOk;
            form1.CancelButton = buttonCancel;
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InputBox));
            form1.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));

            // Change Start Location
            if ((XPos > 0) || (YPos > 0))
            {
                form1.StartPosition = FormStartPosition.Manual;
                System.Drawing.Rectangle ScreenResolution = Screen.PrimaryScreen.WorkingArea;
                int Xmax = ScreenResolution.Width;
                int Ymax = ScreenResolution.Height;
                if ((YPos + form1.Size.Height) > Ymax)	// Off Bottom of Monitor
                    YPos = Ymax - form1.Size.Height;
                if ((XPos + form1.Size.Width) > Xmax)	// Off Right of Monitor
                    XPos = Xmax - form1.Size.Width;
                form1.Left = XPos;
                form1.Top = YPos;
            }

            // Add Description and Count Lines
            label2.Text = Description;
            // Description must not be null, because Split is called on it directly.
            int numLines = Description.Split('\n').Length;
            // Grows the form by label2's preferred height so a multi-line description fits.
            form1.Height = form1.Height + label2.GetPreferredSize(Size.Empty).Height;

            // Show Result to Caller
            DialogResult dialogResult = form1.ShowDialog();
            // The text is returned whatever button closed the dialog, so on Cancel the caller
            // still gets the edited text.
            value = textBox.Text;
            return dialogResult;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputBox));
            this.SuspendLayout();
            // 
            // InputBox
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InputBox";
            this.ResumeLayout(false);

        }

    }
}
