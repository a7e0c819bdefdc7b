/*
 * User control that builds its markup-defined content in the constructor and adds no further
 * code-behind logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace PrivoVio.Views
{
    public partial class CommentView : UserControl
    {

        public CommentView()
        {
            InitializeComponent();



        }

    }
}
