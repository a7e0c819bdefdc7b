/*
 * Code-behind that only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace PrivoVio.Views
{
	public partial class ThreeStackedTemplateView
	{
		public ThreeStackedTemplateView()
		{
			InitializeComponent();
		}
	}
}
