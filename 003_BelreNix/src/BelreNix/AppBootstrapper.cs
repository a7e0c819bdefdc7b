using System;
using System.Collections.Generic;
using System.Windows;
using Caliburn.Micro;

namespace BelreNix
{
    /// <summary>
    /// Fills Caliburn's IoC (event aggregator, window manager) and shows the main window with the session of the command line.
    /// </summary>
    public class AppBootstrapper : BootstrapperBase
    {
        private readonly SimpleContainer _container = new SimpleContainer();

        public AppBootstrapper()
        {
            Initialize();
        }

        protected override void Configure()
        {
            _container.Singleton<IEventAggregator, EventAggregator>();
            _container.Singleton<IWindowManager, WindowManager>();
        }

        protected override object GetInstance(Type service, string key)
        {
            return _container.GetInstance(service, key);
        }

        protected override IEnumerable<object> GetAllInstances(Type service)
        {
            return _container.GetAllInstances(service);
        }

        protected override void BuildUp(object instance)
        {
            _container.BuildUp(instance);
        }

        protected override void OnStartup(object sender, StartupEventArgs e)
        {
            var window = new MainWindow();
            window.DataContext = App.CreateMainWindowViewModel(e.Args);
            window.Show();
        }
    }
}
