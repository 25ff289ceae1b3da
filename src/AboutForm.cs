/*
 * Builds a fixed, parent-centred About dialog holding a version label and an OK button that closes
 * it with DialogResult.OK.
 */
using System.Windows.Forms;

namespace TextPad
{
    // The About dialog, shown by TXTPADForm's About menu.
    public class AboutForm : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button OKButton;

        public AboutForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label1 = new System.Windows.Forms.Label();
            OKButton = new System.Windows.Forms.Button();
            // 
            // Label1
            // 
            Label1.Location = new System.Drawing.Point(12, 20);
            Label1.Size = new System.Drawing.Size(216, 40);
            Label1.Text = "TextPad 1.0";
            Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OKButton
            // 
            OKButton.DialogResult = DialogResult.OK;
            OKButton.Location = new System.Drawing.Point(82, 72);
            OKButton.Text = "OK";
            // 
            // AboutForm
            // 
            AcceptButton = OKButton;
            ClientSize = new System.Drawing.Size(240, 110);
            Controls.AddRange(new System.Windows.Forms.Control[] { Label1, OKButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About TextPad";
        }
    }
}
