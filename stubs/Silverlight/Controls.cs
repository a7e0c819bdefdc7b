// Stand-in for Silverlight's ChildWindow (a modal dialog over the plug-in) and printing (System.Windows.Printing):
// a ChildWindow is a WPF window; a print document asks its pages from its PrintPage handler.
using System;
using System.Windows;

namespace System.Windows.Controls
{
    public class ChildWindow : Window
    {
        public ChildWindow()
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        public bool HasCloseButton { get; set; }
        public System.Windows.Media.Brush OverlayBrush { get; set; }
        public double OverlayOpacity { get; set; }
    }

}

namespace System.Windows.Printing
{
    public class PrintPageEventArgs : EventArgs
    {
        public UIElement PageVisual { get; set; }
        public bool HasMorePages { get; set; }
        public Size PrintableArea { get; set; }
    }

    public class BeginPrintEventArgs : EventArgs
    {
    }

    public class EndPrintEventArgs : EventArgs
    {
        public Exception Error { get; set; }
    }

    public class PrintDocument
    {
        public event EventHandler<BeginPrintEventArgs> BeginPrint;
        public event EventHandler<PrintPageEventArgs> PrintPage;
        public event EventHandler<EndPrintEventArgs> EndPrint;

        public int PrintedPageCount { get; private set; }

        /// <summary>Collects the pages from the PrintPage handler (no printer here: the pages are counted).</summary>
        public void Print(string documentName)
        {
            if (BeginPrint != null)
                BeginPrint(this, new BeginPrintEventArgs());
            Exception error = null;
            try
            {
                PrintPageEventArgs page;
                do
                {
                    page = new PrintPageEventArgs { PrintableArea = new Size(816, 1056) };
                    if (PrintPage != null)
                        PrintPage(this, page);
                    PrintedPageCount++;
                } while (page.HasMorePages);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            if (EndPrint != null)
                EndPrint(this, new EndPrintEventArgs { Error = error });
        }
    }
}
