/*
 * Downloads the XML document at the URI typed into the page, parses it into generated objects
 * through ClassFactory and shows their re-serialized XML in OutputTextBlock. Download errors are
 * written to that text block, while bad URIs and parse errors go to a message box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Net;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using System;
	
namespace ScenarioFile
{
	public partial class Page : UserControl
	{
		public Page()
		{
			InitializeComponent();
		}

        private void LoadXML_Click(object sender, RoutedEventArgs e)
        {
            WebClient wc = new WebClient();
            // The handler is attached before the read starts so the completion event cannot be
            // missed.
            wc.OpenReadCompleted += new OpenReadCompletedEventHandler(wc_OpenReadCompleted);
            try
            {
                // A malformed URI makes the Uri constructor throw here, before any request is
                // made.
                wc.OpenReadAsync(new System.Uri(URITextBox.Text));
            }
            catch (System.UriFormatException ex)
            {
                DisplayError(ex);
            }
        }

        void wc_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // The inner exception's message is preferred because it usually carries the real
                // network cause.
                OutputTextBlock.Text = "Error: " + (e.Error.InnerException ?? e.Error).Message;
                return;
            }
            try
            {
                    XmlObjectBase readInData = ClassFactory.FromXmlStream(e.Result);
                    string readInCode = readInData.ToXml();
                    OutputTextBlock.Text = readInCode;

                    readInData.ToXmlStream();
            }
            catch (System.Exception ex5)
            {
                DisplayError(ex5);
            }

        }
        void DisplayError(System.Exception ex)
            // Code to display an exception thrown from the LTXML methods
        {
            string tempString;
            tempString = "Error - \n";
            // Walks the inner-exception chain, so an outer error wrapping one inner error yields
            // "Error - \nouter\ninner\n".
            while (ex != null)
            {
                tempString += ex.Message + "\n";
                ex = ex.InnerException;
            }
            MessageBox.Show(tempString, "Error", MessageBoxButton.OK);
        }
	}
}
