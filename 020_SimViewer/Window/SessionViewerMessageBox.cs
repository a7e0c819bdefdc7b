using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimViewerBrowser
{
    /// <summary>The OK/Cancel question the window asks before it closes.</summary>
    public class SessionViewerMessageBox : Form
    {
        private readonly Label _message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public SessionViewerMessageBox()
        {
            Text = "Session Viewer";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 140);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_message);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string MessageText
        {
            set { _message.Text = value; }
        }

        /// <summary>True when the user answered OK.</summary>
        public bool Ok
        {
            get { return DialogResult == DialogResult.OK; }
        }
    }
}
