/*
 * Fetches an XML document from the URI typed in the text box and displays it. The download runs
 * asynchronously through WebClient. The completion handler loads the stream into a typed object
 * through ClassFactory and shows its re-serialized XML. Download errors go to the output text
 * block, and loading errors go to a message box listing the full exception chain.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.DrugFile;

namespace DrugFile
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
            // The handler is attached before the request starts, and each click uses a fresh
            // client, so handlers never stack up.
            wc.OpenReadCompleted += new OpenReadCompletedEventHandler(wc_OpenReadCompleted);
            wc.OpenReadAsync(new Uri(URITextBox.Text));
        }

        private void wc_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Only one level down is shown: the inner exception if present, otherwise the
                // error itself.
                OutputTextBlock.Text = "Error: " + (e.Error.InnerException ?? e.Error).Message;
                return;
            }
            try
            {
                // Create a sub object of the correct type from the downloaded data
                XmlObjectBase obj;

				// ClassFactory chooses the class from the root element's name and namespace, or
				// from its declared type. It throws LtException when nothing matches, and the
				// catch below reports that.
				obj = ClassFactory.FromXmlStream(e.Result);

                // Generate Xml from this sub object          
                string xml = obj.ToXml();

                // Display the XML
                OutputTextBlock.Text = xml;

                obj.ToXmlStream();   
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void DisplayError(Exception ex)
        {
            string errorMessage = "Error - \n";

            // Walks the whole inner chain, e.g. outer "A" wrapping "B" yields "Error - \nA\nB\n".
            while (ex != null)
            {
                errorMessage += (ex.Message + "\n");
                ex = ex.InnerException;
            }

            MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK);
        }
    }
}
