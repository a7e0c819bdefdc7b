using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Zalrevel.ScoreFileLib;

namespace ScoreFileLib
{
	public partial class Page : UserControl
	{
		public Page()
		{
			InitializeComponent();
		}

		private void LoadXML_Click(object sender, RoutedEventArgs e)
		{
			// Create the WebClient.
			WebClient wc = new WebClient();

			// Using the WebClient OpenReadCompleted  we know
			// when the result of OpenReadAsync is available.  
			wc.OpenReadCompleted += wc_OpenReadCompleted;

			// Download the XML file asynchronously using OpenReadAsync.
			// Note that the XML file must be inside of the Silverlight application
			// package (XAP) or in the ClientBin folder with the HTML page.
			try
			{
				// A URI that cannot be parsed throws here, before any request starts, so this
				// catch reports it through DisplayError.
				wc.OpenReadAsync(new Uri(URITextBox.Text, UriKind.RelativeOrAbsolute));
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>
		/// This is an OpenReadCompleted handler.  
		/// It is called when the result of the OpenReadAsync call is 
		/// available. If the file was downloaded successfully we deserialize
		/// the result and display it as XML in the output text block.
		/// </summary>
		void wc_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				// Shows the first inner exception's message when there is one, else the error's
				// own. Only one level is unwrapped, unlike DisplayError, and it goes to the text
				// block rather than a message box.
				OutputTextBlock.Text = "Error: " + (e.Error.InnerException ?? e.Error).Message;
				return;
			}

            try
            {
				// Deserialize the results using ScoreFileLib.
				LiquidTechnologies.Runtime.Net40.XmlObjectBase file = ClassFactory.FromXmlStream(e.Result);

				//Display the results in the text block
				String xmlString = file.ToXml();
				OutputTextBlock.Text = xmlString;

				file.ToXmlStream();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>
		/// DisplayError is a helper method used by LoadXML_Click and wc_OpenReadCompleted to handle any exception errors
		/// thrown.
		/// </summary>
		/// <param name="ex">the exception to be displayed</param>

		private void DisplayError(Exception ex)
		{
			String completeExceptionMessage = "Error - \n";
			// Walks the whole InnerException chain, outermost first, one line per level.
			while (ex != null)
			{
				completeExceptionMessage += ex.Message + "\n";
				ex = ex.InnerException;
			}
			MessageBox.Show(completeExceptionMessage, "Error", MessageBoxButton.OK);
		}
	}
}
