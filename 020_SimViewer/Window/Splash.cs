using System.Drawing;
using System.Windows.Forms;

namespace SimViewerBrowser
{
    /// <summary>Covers the window until the first page is shown.</summary>
    public class Splash : Control
    {
        public Splash()
        {
            BackColor = Color.White;
            Controls.Add(new Label { Text = "Session Viewer is starting...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 16) });
        }
    }
}
