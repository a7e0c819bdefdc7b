// Stand-in for Telerik RadControls (not served): the extra types the Silverlight viewer PrivoVio (023) calls: the tile
// view (items in a grid, one maximized, the others minimized), notification durations, tab items, the pie chart,
// drag and drop and the grid's row events, as plain WPF controls with the called members.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    using Telerik.Windows;

    public enum NotificationDuration
    {
        Short,
        Normal,
        Long
    }

    public enum TileViewItemState
    {
        Restored,
        Maximized,
        Minimized
    }

    public enum TileViewMaximizeMode
    {
        Zero,
        ZeroOrOne,
        One
    }

    /// <summary>A tile view: its items are tiles; maximizing one minimizes the others.</summary>
    public class RadTileView : ItemsControl
    {
        public static readonly RoutedEvent TileStateChangedEvent = EventManager.RegisterRoutedEvent("TileStateChanged", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadTileView));
        public static readonly RoutedEvent TilesStateChangedEvent = EventManager.RegisterRoutedEvent("TilesStateChanged", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadTileView));

        public RadTileView()
        {
            MaximizeMode = TileViewMaximizeMode.ZeroOrOne;
        }

        public event RadRoutedEventHandler TileStateChanged
        {
            add { AddHandler(TileStateChangedEvent, value); }
            remove { RemoveHandler(TileStateChangedEvent, value); }
        }

        public event RadRoutedEventHandler TilesStateChanged
        {
            add { AddHandler(TilesStateChangedEvent, value); }
            remove { RemoveHandler(TilesStateChangedEvent, value); }
        }

        public TileViewMaximizeMode MaximizeMode { get; set; }
        public TileView.TileViewDragMode DragMode { get; set; }
        public GridLength MinimizedColumnWidth { get; set; }
        public GridLength MinimizedRowHeight { get; set; }
        public object MaximizedItem { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTileViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTileViewItem;
        }

        /// <summary>The tiles' containers of type T.</summary>
        public IEnumerable<T> GetContainers<T>() where T : DependencyObject
        {
            return Items.Cast<object>().Select(i => i as T ?? ItemContainerGenerator.ContainerFromItem(i) as T).Where(c => c != null).ToList();
        }

        internal void OnTileStateChanged(RadTileViewItem tile)
        {
            if (tile.TileState == TileViewItemState.Maximized)
            {
                MaximizedItem = ItemContainerGenerator.ItemFromContainer(tile);
                if (MaximizedItem == DependencyProperty.UnsetValue)
                    MaximizedItem = tile;
                foreach (var other in GetContainers<RadTileViewItem>().Where(c => c != tile))
                    other.SetState(TileViewItemState.Minimized);
            }
            else if (tile.TileState == TileViewItemState.Restored && GetContainers<RadTileViewItem>().All(c => c.TileState != TileViewItemState.Maximized))
            {
                MaximizedItem = null;
                foreach (var other in GetContainers<RadTileViewItem>())
                    other.SetState(TileViewItemState.Restored);
            }
            tile.RaiseEvent(new RadRoutedEventArgs(TileStateChangedEvent, tile));
            RaiseEvent(new RadRoutedEventArgs(TilesStateChangedEvent, this));
        }
    }

    public class RadTileViewItem : HeaderedContentControl
    {
        private TileViewItemState tileState;

        public TileViewItemState TileState
        {
            get { return tileState; }
            set
            {
                if (tileState == value)
                    return;
                tileState = value;
                var owner = ParentTileView;
                if (owner != null)
                    owner.OnTileStateChanged(this);
            }
        }

        public RadTileView ParentTileView
        {
            get { return ItemsControl.ItemsControlFromItemContainer(this) as RadTileView; }
        }

        internal void SetState(TileViewItemState state)
        {
            tileState = state;
        }
    }

    /// <summary>The grid's Telerik events: a selection change with its added and removed items, and each row as it loads.</summary>
    public partial class RadGridView
    {
        private EventHandler<SelectionChangeEventArgs> selectionChanged;

        public new event EventHandler<SelectionChangeEventArgs> SelectionChanged
        {
            add { selectionChanged += value; }
            remove { selectionChanged -= value; }
        }

        public event EventHandler<GridView.RowLoadedEventArgs> RowLoaded;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            var handler = selectionChanged;
            if (handler != null)
                handler(this, new SelectionChangeEventArgs(e.RemovedItems.Cast<object>().ToList(), e.AddedItems.Cast<object>().ToList()));
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var handler = RowLoaded;
            if (handler != null)
                handler(this, new GridView.RowLoadedEventArgs((FrameworkElement)element, item));
        }
    }

    public class RadTabItem : TabItem
    {
    }

    public class RadTabControl : TabControl
    {
    }

    public class RadSelectionChangedEventArgs : SelectionChangedEventArgs
    {
        public RadSelectionChangedEventArgs(RoutedEvent id, System.Collections.IList removedItems, System.Collections.IList addedItems)
            : base(id, removedItems, addedItems)
        {
        }
    }

    public class SelectionChangeEventArgs : EventArgs
    {
        public SelectionChangeEventArgs(IList<object> removedItems, IList<object> addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public IList<object> RemovedItems { get; private set; }
        public IList<object> AddedItems { get; private set; }
    }

    /// <summary>A pie (or doughnut) chart: its series hold the data points.</summary>
    [System.Windows.Markup.ContentProperty("Series")]
    public class RadPieChart : Control
    {
        private readonly ObservableCollection<PieSeries> series = new ObservableCollection<PieSeries>();

        public ObservableCollection<PieSeries> Series
        {
            get { return series; }
        }
    }

    public class PieSeries : Control
    {
        private readonly ObservableCollection<Telerik.Charting.PieDataPoint> dataPoints = new ObservableCollection<Telerik.Charting.PieDataPoint>();

        public ObservableCollection<Telerik.Charting.PieDataPoint> DataPoints
        {
            get { return dataPoints; }
        }

        private readonly ObservableCollection<Style> sliceStyles = new ObservableCollection<Style>();

        public ObservableCollection<Style> SliceStyles
        {
            get { return sliceStyles; }
        }

        public bool ShowLabels { get; set; }
        public double RadiusFactor { get; set; }
        public Telerik.Charting.AngleRange AngleRange { get; set; }
    }

    public class DoughnutSeries : PieSeries
    {
        public double InnerRadiusFactor { get; set; }
    }
}

namespace Telerik.Windows.Controls.TileView
{
    public enum TileViewDragMode
    {
        None,
        Swap,
        Slide
    }
}

namespace Telerik.Charting
{
    public class PieDataPoint
    {
        public double Value { get; set; }
        public object Label { get; set; }
        public double Percent { get; set; }
    }

    public struct AngleRange
    {
        public AngleRange(double startAngle, double sweepAngle)
            : this()
        {
            StartAngle = startAngle;
            SweepAngle = sweepAngle;
        }

        public double StartAngle { get; set; }
        public double SweepAngle { get; set; }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewRowItem : Control
    {
    }

    public class GridViewHeaderRow : GridViewRowItem
    {
        /// <summary>The grouping depth of the row (0 for a plain header).</summary>
        public int IndentLevel { get; set; }
    }

    public class GridViewHeaderIndentCell : Control
    {
    }

    public class RowLoadedEventArgs : EventArgs
    {
        public RowLoadedEventArgs(FrameworkElement row, object dataElement)
        {
            Row = row;
            DataElement = dataElement;
        }

        public FrameworkElement Row { get; private set; }
        public object DataElement { get; private set; }
    }
}

namespace Telerik.Windows.DragDrop
{
    public class DragInitializeEventArgs : RoutedEventArgs
    {
        public object Data { get; set; }
        public object DragVisual { get; set; }
        public DragDropEffects AllowedEffects { get; set; }
        public bool Cancel { get; set; }
        public Point RelativeStartPoint { get; set; }
    }

    public class DragEventArgs : RoutedEventArgs
    {
        public object Data { get; set; }
        public DragDropEffects Effects { get; set; }
        public DragDropEffects AllowedEffects { get; set; }
    }

    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public class DragDropCompletedEventArgs : RoutedEventArgs
    {
        public object Data { get; set; }
        public DragDropEffects Effects { get; set; }
    }


    /// <summary>Registers drag-and-drop handlers per element (the drags themselves come from the user).</summary>
    public static class DragDropManager
    {
        private static readonly Dictionary<string, List<KeyValuePair<DependencyObject, Delegate>>> handlers = new Dictionary<string, List<KeyValuePair<DependencyObject, Delegate>>>();

        private static void Add(string kind, DependencyObject element, Delegate handler)
        {
            List<KeyValuePair<DependencyObject, Delegate>> list;
            if (!handlers.TryGetValue(kind, out list))
                handlers[kind] = list = new List<KeyValuePair<DependencyObject, Delegate>>();
            list.Add(new KeyValuePair<DependencyObject, Delegate>(element, handler));
        }

        private static void Remove(string kind, DependencyObject element, Delegate handler)
        {
            List<KeyValuePair<DependencyObject, Delegate>> list;
            if (handlers.TryGetValue(kind, out list))
                list.RemoveAll(p => p.Key == element && Equals(p.Value, handler));
        }

        public static void AddDropHandler(DependencyObject element, DragEventHandler handler) { Add("Drop", element, handler); }
        public static void RemoveDropHandler(DependencyObject element, DragEventHandler handler) { Remove("Drop", element, handler); }
        public static void AddDragInitializeHandler(DependencyObject element, EventHandler<DragInitializeEventArgs> handler) { Add("DragInitialize", element, handler); }
        public static void RemoveDragInitializeHandler(DependencyObject element, EventHandler<DragInitializeEventArgs> handler) { Remove("DragInitialize", element, handler); }
        public static void AddDragDropCompletedHandler(DependencyObject element, EventHandler<DragDropCompletedEventArgs> handler) { Add("DragDropCompleted", element, handler); }
        public static void RemoveDragDropCompletedHandler(DependencyObject element, EventHandler<DragDropCompletedEventArgs> handler) { Remove("DragDropCompleted", element, handler); }
    }
}
