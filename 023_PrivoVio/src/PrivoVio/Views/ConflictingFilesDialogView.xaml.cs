/*
 * Child window dialog whose constructor loads its layout from markup through InitializeComponent
 * and adds no other logic here.
 */
using System.Windows;
using System.Windows.Controls;

namespace PrivoVio.Views
{
    public partial class ConflictingFilesDialogView : ChildWindow
    {
        //-----------------------------------------------------------------------------
        public ConflictingFilesDialogView()
        {
            InitializeComponent();
        }
    }
}
