// Stand-in for Telerik UI for WPF (not served): tree view, slider, combo box, masked numeric input, grid view and the
// visual-tree extensions, as plain WPF controls with the members the viewers call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.ChartView")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.GridView")]

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs()
        {
        }

        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }

    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows;

    public partial class RadTreeView : TreeView
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }
    }

    /// <summary>A tree item that raises Click when the left mouse button is released over its header.</summary>
    public partial class RadTreeViewItem : TreeViewItem
    {
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent(
            "Click", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadTreeViewItem));

        public event RadRoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (!e.Handled)
            {
                e.Handled = true;
                RaiseEvent(new RadRoutedEventArgs(ClickEvent, this));
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }
    }

    public partial class RadSlider : Slider
    {
    }

    public partial class RadComboBox : ComboBox
    {
    }

    /// <summary>A text box holding a number: Value follows the text and the text follows Value.</summary>
    public partial class RadMaskedNumericInput : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double?), typeof(RadMaskedNumericInput),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        private bool updating;

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (updating)
                return;
            double value;
            updating = true;
            Value = double.TryParse(Text, out value) ? value : (double?)null;
            updating = false;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var input = (RadMaskedNumericInput)d;
            if (input.updating)
                return;
            input.updating = true;
            input.Text = e.NewValue == null ? string.Empty : e.NewValue.ToString();
            input.updating = false;
        }
    }

    /// <summary>A list of rows; ScrollIntoViewAsync brings the item's row into view and hands it to the callback.</summary>
    public partial class RadGridView : ListView
    {
        public RadGridView()
        {
            var scrollViewer = new FrameworkElementFactory(typeof(GridView.GridViewScrollViewer));
            scrollViewer.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            Template = new ControlTemplate(typeof(RadGridView)) { VisualTree = scrollViewer };
        }

        public void ScrollIntoViewAsync(object dataItem, Action<FrameworkElement> scrollFinishedCallback)
        {
            ScrollIntoView(dataItem);
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var row = ItemContainerGenerator.ContainerFromItem(dataItem) as FrameworkElement;
                if (row != null && scrollFinishedCallback != null)
                    scrollFinishedCallback(row);
            }), System.Windows.Threading.DispatcherPriority.Loaded);
        }
    }

    public static partial class ParentOfTypeExtensions
    {
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var parent = element == null ? null : VisualTreeHelper.GetParent(element);
            while (parent != null && !(parent is T))
                parent = VisualTreeHelper.GetParent(parent);
            return (T)parent;
        }
    }

    public static partial class ChildrenOfTypeExtensions
    {
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var count = VisualTreeHelper.GetChildrenCount(element);
            for (var i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                if (child is T)
                    yield return (T)child;
                foreach (var descendant in child.ChildrenOfType<T>())
                    yield return descendant;
            }
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>The scroll viewer inside the grid view.</summary>
    public partial class GridViewScrollViewer : ScrollViewer
    {
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>A command that runs an action (Telerik's DelegateCommand).</summary>
    public partial class DelegateCommand : System.Windows.Input.ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        public DelegateCommand(Action<object> execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }

        public void InvalidateCanExecute()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
