// Stand-in for Caliburn.Micro (not served): the WPF side - view location by naming convention, binding a view to its
// model, the window manager and the bootstrapper that fills IoC.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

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

    public static partial class ViewModelBinder
    {
        public static void Bind(object viewModel, DependencyObject view, object context)
        {
            var element = view as FrameworkElement;
            if (element != null)
                element.DataContext = viewModel;
            var viewAware = viewModel as IViewAware;
            if (viewAware != null)
                viewAware.AttachView(view, context);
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
