using System.Windows.Controls;

namespace PrivoVio.Views
{
    public partial class AdjustCameraDialogView : ChildWindow
    {
        public AdjustCameraDialogView()
        {
            InitializeComponent();
        }
    }
}
