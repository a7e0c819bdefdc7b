// Stand-in for Caliburn.Micro (not served): the WPF side - view location by naming convention, binding a view to its
// model by the naming conventions the viewers' views use, the window manager and the bootstrapper that fills IoC.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Caliburn.Micro
{
    internal static class ViewLoadHook
    {
        /// <summary>Runs the action when a not yet loaded WPF element loads; false when there is nothing to wait for.</summary>
        public static bool WhenLoaded(object view, Action action)
        {
            var element = view as FrameworkElement;
            if (element == null || element.IsLoaded)
                return false;
            RoutedEventHandler handler = null;
            handler = (s, e) => { element.Loaded -= handler; action(); };
            element.Loaded += handler;
            return true;
        }
    }

    public static partial class ViewLocator
    {
        /// <summary>BelreNix.ViewModels.DialogViewModel -> BelreNix.Views.DialogView, looked up in the model's assembly.</summary>
        public static UIElement LocateForModel(object model, DependencyObject displayLocation, object context)
        {
            var modelType = model.GetType();
            var viewName = modelType.FullName.Replace(".ViewModels.", ".Views.");
            viewName = viewName.Substring(0, viewName.Length - "Model".Length);
            var viewType = modelType.Assembly.GetType(viewName) ?? AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(viewName)).FirstOrDefault(t => t != null);
            if (viewType == null)
                return new TextBlock { Text = "Cannot find view for " + modelType + "." };
            return (UIElement)Activator.CreateInstance(viewType);
        }
    }

    /// <summary>
    /// Binds a view to its model: DataContext, the attached view, and the naming conventions the views use: a named
    /// button calls the model's method of that name (enabled by Can&lt;Name&gt; where the model has it); another named
    /// element is bound to the model's property of that name (a content control shows the value's located view, a
    /// list its items and the Selected&lt;Name&gt; item, a text block its text, a check box its checked state).
    /// </summary>
    public static partial class ViewModelBinder
    {
        private static readonly DependencyProperty ConventionsAppliedProperty =
            DependencyProperty.RegisterAttached("ConventionsApplied", typeof(bool), typeof(ViewModelBinder));

        private static readonly DependencyProperty ModelProperty =
            DependencyProperty.RegisterAttached("Model", typeof(object), typeof(ViewModelBinder), new PropertyMetadata(OnModelChanged));

        public static void Bind(object viewModel, DependencyObject view, object context)
        {
            var element = view as FrameworkElement;
            if (element != null)
                element.DataContext = viewModel;
            var viewAware = viewModel as IViewAware;
            if (viewAware != null)
                viewAware.AttachView(view, context);
            if (element == null || (bool)element.GetValue(ConventionsAppliedProperty))
                return;
            element.SetValue(ConventionsAppliedProperty, true);
            // a window the window manager made around the located view: the names are the view's
            var scope = NameScope.GetNameScope(element) ?? (element is Window && ((Window)element).Content is DependencyObject
                ? NameScope.GetNameScope((DependencyObject)((Window)element).Content) : null);
            var names = scope as IEnumerable<KeyValuePair<string, object>>;
            if (names != null)
                foreach (var pair in names.ToList())
                    ApplyConvention(viewModel, pair.Key, pair.Value as FrameworkElement);
        }

        private static void ApplyConvention(object viewModel, string name, FrameworkElement element)
        {
            var type = viewModel.GetType();
            var button = element as ButtonBase;
            var method = button == null ? null : type.GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (method != null)
            {
                button.Click += (s, e) => method.Invoke(viewModel, null);
                if (type.GetProperty("Can" + name) != null)
                    button.SetBinding(UIElement.IsEnabledProperty, new Binding("Can" + name) { Source = viewModel });
                return;
            }
            var property = element == null ? null : type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property == null)
                return;
            if (element is ContentControl && !(element is ButtonBase))
                SetBinding(element, ModelProperty, viewModel, property);
            else if (element is ItemsControl)
            {
                SetBinding(element, ItemsControl.ItemsSourceProperty, viewModel, property);
                var singular = name.EndsWith("ies") ? name.Substring(0, name.Length - 3) + "y" : name.TrimEnd('s');
                var selected = new[] { "Active", "Selected", "Current" }.Select(p => type.GetProperty(p + singular)).FirstOrDefault(p => p != null);
                if (element is Selector && selected != null)
                    SetBinding(element, Selector.SelectedItemProperty, viewModel, selected);
            }
            else if (element is TextBlock)
                SetBinding(element, TextBlock.TextProperty, viewModel, property);
            else if (element is ToggleButton)
                SetBinding(element, ToggleButton.IsCheckedProperty, viewModel, property);
        }

        private static void SetBinding(FrameworkElement element, DependencyProperty target, object viewModel, PropertyInfo property)
        {
            if (BindingOperations.IsDataBound(element, target))
                return;
            var writable = property.GetSetMethod() != null;
            element.SetBinding(target, new Binding(property.Name) { Source = viewModel, Mode = writable ? BindingMode.TwoWay : BindingMode.OneWay });
        }

        /// <summary>A content control bound to a model shows the model's view: the one it has (moved here), else the located one.</summary>
        private static void OnModelChanged(DependencyObject host, DependencyPropertyChangedEventArgs e)
        {
            var contentControl = (ContentControl)host;
            var viewAware = e.NewValue as IViewAware;
            var view = viewAware == null ? null : viewAware.GetView() as FrameworkElement;
            if (e.NewValue == null)
                contentControl.Content = null;
            else if (view != null && !(view is Window))
            {
                var previous = view.Parent as ContentControl;
                if (previous != null && previous != contentControl)
                    previous.Content = null;
                contentControl.Content = view;
            }
            else
            {
                var located = ViewLocator.LocateForModel(e.NewValue, host, null);
                contentControl.Content = located;
                Bind(e.NewValue, located, null);
            }
        }
    }

    public partial interface IWindowManager
    {
        Task<bool?> ShowDialogAsync(object rootModel, object context = null, IDictionary<string, object> settings = null);
        Task ShowWindowAsync(object rootModel, object context = null, IDictionary<string, object> settings = null);
        Task ShowPopupAsync(object rootModel, object context = null, IDictionary<string, object> settings = null);
    }

    public partial class WindowManager : IWindowManager
    {
        public virtual async Task<bool?> ShowDialogAsync(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            var window = await CreateWindowAsync(rootModel, true, context, settings);
            return window.ShowDialog();
        }

        public virtual async Task ShowWindowAsync(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            var window = await CreateWindowAsync(rootModel, false, context, settings);
            window.Show();
        }

        public virtual async Task ShowPopupAsync(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            var popup = new Popup { Child = ViewLocator.LocateForModel(rootModel, null, context), Placement = PlacementMode.MousePoint };
            ViewModelBinder.Bind(rootModel, popup, null);
            ApplySettings(popup, settings);
            var activate = rootModel as IActivate;
            if (activate != null)
                await activate.ActivateAsync();
            popup.IsOpen = true;
        }

        protected virtual async Task<Window> CreateWindowAsync(object rootModel, bool isDialog, object context, IDictionary<string, object> settings)
        {
            var view = ViewLocator.LocateForModel(rootModel, null, context);
            var window = view as Window;
            if (window == null)
            {
                window = new Window { Content = view, SizeToContent = SizeToContent.WidthAndHeight };
                var owner = Application.Current != null ? Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) : null;
                if (owner != null && owner != window)
                {
                    window.Owner = owner;
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                else
                {
                    window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
            }
            ViewModelBinder.Bind(rootModel, window, context);
            var haveDisplayName = rootModel as IHaveDisplayName;
            if (haveDisplayName != null)
                window.Title = haveDisplayName.DisplayName;
            ApplySettings(window, settings);
            var activate = rootModel as IActivate;
            if (activate != null)
                await activate.ActivateAsync();
            var deactivate = rootModel as IDeactivate;
            if (deactivate != null)
                window.Closed += async (s, e) => await deactivate.DeactivateAsync(true);
            var guard = rootModel as IGuardClose;
            if (guard != null)
                window.Closing += (s, e) => { if (!e.Cancel) e.Cancel = !guard.CanCloseAsync().Result; };
            return window;
        }

        private static void ApplySettings(object target, IDictionary<string, object> settings)
        {
            if (settings == null)
                return;
            foreach (var pair in settings)
            {
                var property = target.GetType().GetProperty(pair.Key);
                if (property != null)
                    property.SetValue(target, pair.Value, null);
            }
        }
    }

    public abstract partial class BootstrapperBase
    {
        private bool isInitialized;

        protected Application Application { get; set; }

        /// <summary>Fills IoC from this bootstrapper and runs OnStartup when the application starts.</summary>
        public void Initialize()
        {
            if (isInitialized)
                return;
            isInitialized = true;
            IoC.GetInstance = GetInstance;
            IoC.GetAllInstances = GetAllInstances;
            IoC.BuildUp = BuildUp;
            Configure();
            Application = Application.Current;
            if (Application != null)
            {
                Application.Startup += OnStartup;
                Application.Exit += OnExit;
                Application.DispatcherUnhandledException += OnUnhandledException;
            }
        }

        protected virtual void Configure()
        {
        }

        protected virtual object GetInstance(Type service, string key)
        {
            return Activator.CreateInstance(service);
        }

        protected virtual IEnumerable<object> GetAllInstances(Type service)
        {
            return new[] { Activator.CreateInstance(service) };
        }

        protected virtual void BuildUp(object instance)
        {
        }

        protected virtual void OnStartup(object sender, StartupEventArgs e)
        {
        }

        protected virtual void OnExit(object sender, EventArgs e)
        {
        }

        protected virtual void OnUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
        }

        protected async Task DisplayRootViewForAsync(Type viewModelType, IDictionary<string, object> settings = null)
        {
            var windowManager = IoC.Get<IWindowManager>();
            await windowManager.ShowWindowAsync(IoC.GetInstance(viewModelType, null), null, settings);
        }

        protected Task DisplayRootViewForAsync<TViewModel>(IDictionary<string, object> settings = null)
        {
            return DisplayRootViewForAsync(typeof(TViewModel), settings);
        }
    }
}
