using System.Windows;
using System.Windows.Controls;

namespace PrivoVio.Views
{
    public partial class CPRCardView : UserControl
    {
        public CPRCardView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(CPRCardView_Loaded);
        }

        private void CPRCardView_Loaded(object sender, RoutedEventArgs e)
        {
            // Defer showing needles until fully loaded to reduce jerky movement from zero to current position
            this.Dispatcher.BeginInvoke(ShowGaugeNeedles);
        }
    }
}
