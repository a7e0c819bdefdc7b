/*
 * Code-behind for a user control that plays its ShowMessageAnimation storyboard when it is loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace PrivoVio.Views
{
    public partial class InfoView : UserControl
	{
		public InfoView()
		{
			// Required to initialize variables
			InitializeComponent();
			Loaded += InfoView_Loaded;
			Unloaded += InfoView_Unloaded;
		}

		void InfoView_Unloaded(object sender, RoutedEventArgs e)
		{
			// Detaching both handlers here means a later reload of the same instance no longer
			// starts the animation.
			Loaded -= InfoView_Loaded;
			Unloaded -= InfoView_Unloaded;
		}

		void InfoView_Loaded(object sender, RoutedEventArgs e)
		{
			ShowMessageAnimation.Begin();
		}
	}
}
