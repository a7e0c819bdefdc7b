// Stand-in for Telerik UI for WPF ChartView (not served): a cartesian chart whose series place their data points on a
// canvas (one ContentPresenter per point, from PointTemplate) and draw lines between them, scaled to the axes' ranges.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Telerik.Windows.Controls.ChartView
{
    [TypeConverter(typeof(DataPointBindingConverter))]
    public abstract class DataPointBinding
    {
        public abstract object GetValue(object instance);
    }

    public class PropertyNameDataPointBinding : DataPointBinding
    {
        public PropertyNameDataPointBinding()
        {
        }

        public PropertyNameDataPointBinding(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        public override object GetValue(object instance)
        {
            var property = instance == null ? null : instance.GetType().GetProperty(PropertyName);
            return property == null ? null : property.GetValue(instance, null);
        }
    }

    public class DataPointBindingConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            return text != null ? new PropertyNameDataPointBinding(text) : base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>One point of a series: its data item and its values.</summary>
    public class DataPoint
    {
        public object DataItem { get; set; }
        public double XValue { get; set; }
        public double YValue { get; set; }
        public bool IsSelected { get; set; }
    }

    public abstract class CartesianAxis : FrameworkElement
    {
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(CartesianAxis), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(CartesianAxis), new PropertyMetadata(double.NaN));

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public double MajorStep { get; set; }
    }

    public class LinearAxis : CartesianAxis
    {
    }

    public class CategoricalAxis : CartesianAxis
    {
    }

    public class DateTimeContinuousAxis : CartesianAxis
    {
    }

    public class ChartSelectionChangedEventArgs : EventArgs
    {
        public ChartSelectionChangedEventArgs(IList<DataPoint> addedPoints, IList<DataPoint> removedPoints)
        {
            AddedPoints = addedPoints;
            RemovedPoints = removedPoints;
        }

        public IList<DataPoint> AddedPoints { get; private set; }
        public IList<DataPoint> RemovedPoints { get; private set; }
    }

    public abstract class ChartBehavior : DependencyObject
    {
        public RadCartesianChart Chart { get; internal set; }
    }

    /// <summary>Selects the clicked data point and reports it through SelectionChanged.</summary>
    public class ChartSelectionBehavior : ChartBehavior
    {
        public event EventHandler<ChartSelectionChangedEventArgs> SelectionChanged;

        internal void Select(DataPoint point, DataPoint previous)
        {
            if (previous != null)
                previous.IsSelected = false;
            point.IsSelected = true;
            SelectionChanged?.Invoke(this, new ChartSelectionChangedEventArgs(new[] { point },
                previous == null ? new DataPoint[0] : new[] { previous }));
        }
    }

    public class ChartBehaviorCollection : Collection<ChartBehavior>
    {
    }

    /// <summary>A series: its points and lines are drawn on one canvas, its only visual child.</summary>
    public abstract class CartesianSeries : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(CartesianSeries), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty PointTemplateProperty = DependencyProperty.Register("PointTemplate", typeof(DataTemplate), typeof(CartesianSeries), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(CartesianSeries), new PropertyMetadata(Brushes.SteelBlue, OnChanged));

        private readonly Canvas canvas = new Canvas();

        protected CartesianSeries()
        {
            AddVisualChild(canvas);
            SizeChanged += (s, e) => Render();
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate PointTemplate
        {
            get { return (DataTemplate)GetValue(PointTemplateProperty); }
            set { SetValue(PointTemplateProperty, value); }
        }

        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        public double StrokeThickness { get; set; } = 1;

        public CartesianAxis HorizontalAxis { get; set; }

        public CartesianAxis VerticalAxis { get; set; }

        public List<DataPoint> DataPoints { get; } = new List<DataPoint>();

        internal RadCartesianChart Chart { get; set; }

        protected virtual bool DrawsLine
        {
            get { return true; }
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return canvas;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            canvas.Measure(availableSize);
            return new Size(0, 0);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            canvas.Arrange(new Rect(finalSize));
            return finalSize;
        }

        protected abstract DataPoint CreatePoint(object item, int index);

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((CartesianSeries)d).Render();
        }

        internal void Render()
        {
            canvas.Children.Clear();
            DataPoints.Clear();
            if (ItemsSource == null)
                return;
            var index = 0;
            foreach (var item in ItemsSource)
                DataPoints.Add(CreatePoint(item, index++));
            if (DataPoints.Count == 0)
                return;
            var x = Range(HorizontalAxis ?? (Chart == null ? null : Chart.HorizontalAxis), DataPoints.Select(p => p.XValue));
            var y = Range(VerticalAxis ?? (Chart == null ? null : Chart.VerticalAxis), DataPoints.Select(p => p.YValue));
            Func<DataPoint, Point> place = p => new Point(
                x.Item2 > x.Item1 ? (p.XValue - x.Item1) / (x.Item2 - x.Item1) * ActualWidth : 0,
                y.Item2 > y.Item1 ? ActualHeight - (p.YValue - y.Item1) / (y.Item2 - y.Item1) * ActualHeight : ActualHeight);
            if (DrawsLine)
                canvas.Children.Add(new Polyline { Points = new PointCollection(DataPoints.Select(place)), Stroke = Stroke, StrokeThickness = StrokeThickness, IsHitTestVisible = false });
            if (PointTemplate == null)
                return;
            foreach (var point in DataPoints)
            {
                var presenter = new ContentPresenter { Content = point, ContentTemplate = PointTemplate };
                var position = place(point);
                Canvas.SetLeft(presenter, position.X);
                Canvas.SetTop(presenter, position.Y);
                var current = point;
                presenter.MouseLeftButtonUp += (s, e) => Chart?.SelectPoint(current);
                canvas.Children.Add(presenter);
            }
        }

        private static Tuple<double, double> Range(CartesianAxis axis, IEnumerable<double> values)
        {
            var list = values.Where(v => !double.IsNaN(v)).ToList();
            var min = axis != null && !double.IsNaN(axis.Minimum) ? axis.Minimum : (list.Count > 0 ? list.Min() : 0);
            var max = axis != null && !double.IsNaN(axis.Maximum) ? axis.Maximum : (list.Count > 0 ? list.Max() : 0);
            return Tuple.Create(min, max);
        }

        protected static double ToDouble(object value)
        {
            if (value == null)
                return double.NaN;
            if (value is DateTime)
                return ((DateTime)value).Ticks;
            if (value is TimeSpan)
                return ((TimeSpan)value).TotalMilliseconds;
            try
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }
    }

    /// <summary>Points placed by XValueBinding and YValueBinding.</summary>
    public class ScatterPointSeries : CartesianSeries
    {
        public DataPointBinding XValueBinding { get; set; }

        public DataPointBinding YValueBinding { get; set; }

        protected override bool DrawsLine
        {
            get { return false; }
        }

        protected override DataPoint CreatePoint(object item, int index)
        {
            return new DataPoint
            {
                DataItem = item,
                XValue = ToDouble(XValueBinding == null ? null : XValueBinding.GetValue(item)),
                YValue = ToDouble(YValueBinding == null ? item : YValueBinding.GetValue(item))
            };
        }
    }

    public class ScatterLineSeries : ScatterPointSeries
    {
        protected override bool DrawsLine
        {
            get { return true; }
        }
    }

    /// <summary>Points placed by category (their order, or CategoryBinding when it is a number) and ValueBinding.</summary>
    public class LineSeries : CartesianSeries
    {
        public DataPointBinding CategoryBinding { get; set; }

        public DataPointBinding ValueBinding { get; set; }

        protected override DataPoint CreatePoint(object item, int index)
        {
            var category = CategoryBinding == null ? double.NaN : ToDouble(CategoryBinding.GetValue(item));
            return new DataPoint
            {
                DataItem = item,
                XValue = double.IsNaN(category) ? index : category,
                YValue = ToDouble(ValueBinding == null ? item : ValueBinding.GetValue(item))
            };
        }
    }

    public class BarSeries : LineSeries
    {
        protected override bool DrawsLine
        {
            get { return false; }
        }
    }

    public class PresenterCollection<T> : ObservableCollection<T>
    {
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.ChartView;

    /// <summary>A chart: its series lie on top of each other, each drawn over the whole chart area.</summary>
    [ContentProperty("Series")]
    public partial class RadCartesianChart : Control
    {
        private readonly Grid area = new Grid();
        private DataPoint selected;

        public RadCartesianChart()
        {
            var series = new PresenterCollection<CartesianSeries>();
            series.CollectionChanged += (s, e) =>
            {
                area.Children.Clear();
                foreach (var item in Series)
                {
                    item.Chart = this;
                    area.Children.Add(item);
                }
            };
            Series = series;
            Behaviors = new ChartBehaviorCollection();
            AddVisualChild(area);
        }

        public PresenterCollection<CartesianSeries> Series { get; set; }

        public ChartBehaviorCollection Behaviors { get; set; }

        public CartesianAxis HorizontalAxis { get; set; }

        public CartesianAxis VerticalAxis { get; set; }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return area;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            area.Measure(constraint);
            return area.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            area.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        internal void SelectPoint(DataPoint point)
        {
            foreach (var behavior in Behaviors.OfType<ChartSelectionBehavior>())
                behavior.Select(point, selected);
            selected = point;
        }
    }
}
