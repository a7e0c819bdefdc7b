/*
 * Code-behind for the live toolbar; its only behaviour is saving the chosen layout when the user
 * clicks the layouts list.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using PrivoVio.ViewModels;
using Caliburn.Micro;

namespace PrivoVio.Views
{
	public partial class LiveToolbarView : UserControl
	{
		public LiveToolbarView()
		{
			// Required to initialize variables
			InitializeComponent();
		}

		/// <summary>
		/// Saving happens on the mouse button release over the layouts list; a null data context is
		/// skipped.
		/// </summary>
		private void lstLayouts_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			var viewModel = (LiveToolbarViewModel) DataContext;
			if (viewModel != null) viewModel.SaveSelectedLayout();
		}
	}
}
