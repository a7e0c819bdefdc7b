/*
 * User control whose constructor builds its markup-defined visual tree through
 * InitializeComponent; this code-behind adds no handlers or state.
 */
using System.Windows;
using System.Windows.Controls;

using PrivoVio.ViewModels;
using PrivoVio.Helpers;


namespace PrivoVio.Views
{
    public partial class CameraView : UserControl
    {
        //-----------------------------------------------------------------------------
        public CameraView()
        {
            InitializeComponent();
        }
    }
}
