/*
 * Downloads XML from the address typed into the URI box, parses it through ClassFactory, and shows
 * the re-serialized XML in the output text block. The click handler only starts an asynchronous
 * read; the completion handler shows download errors inline and sends parse or serialization
 * failures to a message box.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScoreResultFileLib;

namespace ScoreResultFileLib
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
            wc.OpenReadCompleted +=new OpenReadCompletedEventHandler(wc_OpenReadCompleted);
            wc.OpenReadAsync (new Uri(URITextBox.Text));
        } 

        void wc_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e) 
        {
            if(e.Error!=null)
            {
                // Prefers the inner exception's message when one exists, falling back to the outer
                // one.
                OutputTextBlock.Text="Error: " + (e.Error.InnerException ?? e.Error).Message;
                return ; 
            }
            XmlObjectBase thisObject;
            try {
                thisObject = ClassFactory.FromXmlStream(e.Result);            
                string str = thisObject.ToXml(); 
            
            OutputTextBlock.Text=str ; 
            thisObject.ToXmlStream();

            } catch (Exception ex) {
                DisplayError(ex);
            }
	    }

        // Display an exception message in the GUI
        void DisplayError( Exception ex ) {
            String errorStr = "Error - \n" ;
            // Walks the InnerException chain, one message per line, so an exception wrapping one
            // inner exception yields two message lines.
            while ( ex != null  ) {
                errorStr += ex.Message + "\n";
                ex = ex.InnerException;
            }

            MessageBox.Show( errorStr, "Error", MessageBoxButton.OK);


        }    // DisplayError

    } // page
}
