using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SimViewerBrowser
{
    /// <summary>
    /// The browser control with the events the plain control lacks: the new-window request that lets the caller hand over
    /// the browser that shows the popup, and F5.
    /// </summary>
    public class ExtendedWebBrowser : InternetExplorer.WebBrowser
    {
        public event EventHandler<NewWindow2EventArgs> NewWindow2;
        public event EventHandler OnF5;

        /// <summary>The browser object (IWebBrowser2.Application) that a new window hands to its opener.</summary>
        public object Application
        {
            get { return this; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5 && OnF5 != null)
            {
                OnF5(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class NewWindow2EventArgs : CancelEventArgs
    {
        public object PPDisp { get; set; }
    }
}
