/*
 * Code-behind that only builds this string event view from its XAML markup on construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace PrivoVio.Views.Events
{
    public partial class StringEventView : UserControl
    {
        public StringEventView()
        {
            InitializeComponent();
        }
    }
}
