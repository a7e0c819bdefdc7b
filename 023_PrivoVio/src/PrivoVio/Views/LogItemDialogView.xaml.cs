/*
 * Code-behind for a ChildWindow dialog whose constructor just builds its XAML content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace PrivoVio.Views
{
	public partial class LogItemDialogView : ChildWindow
	{
		public LogItemDialogView()
		{
			// Required to initialize variables
			InitializeComponent();
		}
	}
}
