using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BelreNix.Controls
{
    /// <summary>
    /// A labelled, read-only text field: the title above, the text below.
    /// </summary>
    public class TitleTextBoxControl : UserControl
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(TitleTextBoxControl), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(TitleTextBoxControl), new PropertyMetadata(string.Empty));

        public TitleTextBoxControl()
        {
            var title = new TextBlock { FontWeight = FontWeights.Bold, Margin = new Thickness(0, 6, 0, 2) };
            title.SetBinding(TextBlock.TextProperty, new Binding("Title") { Source = this });
            var text = new TextBox { IsReadOnly = true, TextWrapping = TextWrapping.Wrap };
            text.SetBinding(TextBox.TextProperty, new Binding("Text") { Source = this, Mode = BindingMode.OneWay });
            var panel = new StackPanel();
            panel.Children.Add(title);
            panel.Children.Add(text);
            Content = panel;
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
