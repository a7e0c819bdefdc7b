/*
 * Child window dialog whose constructor loads its markup-defined layout through
 * InitializeComponent, with no further logic in this code-behind.
 */
using System.Windows;
using System.Windows.Controls;
using Dramevan.Storage;
using PrivoVio.Views;


namespace PrivoVio.Views
{
    public partial class CameraPositionDialogView : ChildWindow
    {
        //-----------------------------------------------------------------------------
        public CameraPositionDialogView()
        {
            InitializeComponent();
        }
    }
}
