using System.Windows;
using System.Windows.Controls;
using PrivoVio.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;
using PrivoVio.Helpers;

namespace PrivoVio.Views
{
    public partial class SplitTemplateView 
    {
        /// <summary>
        /// Layout is defined entirely in the XAML; no handlers are attached here.
        /// </summary>
        public SplitTemplateView()
        {
            InitializeComponent();
        }
    }
}
