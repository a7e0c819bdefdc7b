/*
 * Code-behind for a comment view whose Comment element is kept 200 pixels shorter than its host
 * window, and whose close button forwards to the view model's Close.
 */
using System.Windows;
using System.Windows.Controls;
using BelreNix.Helpers;

namespace BelreNix.Views
{
    public partial class CommentView
    {
        public CommentView()
        {
            InitializeComponent();
            SizeChanged += CommentView_SizeChanged;
        }

        void CommentView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The height comes from the containing window, not from this view, so resizing the
            // window after layout is what keeps the comment box fitted.
            double height = Window.GetWindow(this).Height;
            Comment.Height = height - 200;
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as ViewModels.CommentViewModel).Close();
        }
    }
}
