// The viewer's Caliburn/MEF bootstrapper (missing from the first commit): the services the view models import, and
// the shell the viewer type asks for (ViewerViewModel for the live viewer, DebriefViewModel for the debrief; both
// export IShell, so the other one is filtered out of the catalog).
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.ReflectionModel;
using System.Linq;
using System.Windows;
using Caliburn.Micro;
using PrivoVio.Feed;
using PrivoVio.Helpers;
using PrivoVio.Model;
using PrivoVio.Services;
using PrivoVio.ViewModels;

namespace PrivoVio
{
    public class AppBootstrapper : BootstrapperBase
    {
        private CompositionContainer _container;

        public AppBootstrapper()
        {
            Initialize();
        }

        public CompositionContainer Container
        {
            get { return _container; }
        }

        /// <summary>The shell of the viewer type.</summary>
        public static Type ShellType(ViewerType viewerType)
        {
            return viewerType == ViewerType.Viewer ? typeof(ViewerViewModel) : typeof(DebriefViewModel);
        }

        protected override void Configure()
        {
            var shell = ShellType(App.ViewerType);
            var catalog = new FilteredCatalog(new AssemblyCatalog(typeof(AppBootstrapper).Assembly),
                part => !part.ExportDefinitions.Any(d => d.ContractName == AttributedModelServices.GetContractName(typeof(IShell)))
                        || ReflectionModelServices.GetPartType(part).Value == shell);
            _container = new CompositionContainer(catalog);
            var events = new EventAggregator();
            var tracer = new DiagnosticsTracer();
            var batch = new CompositionBatch();
            batch.AddExportedValue<IWindowManager>(new WindowManager());
            batch.AddExportedValue<IEventAggregator>(events);
            batch.AddExportedValue<IDiagnosticsTracer>(tracer);
            batch.AddExportedValue<IDramevanService>(new DramevanService(App.SilverlightRootURI));
            batch.AddExportedValue<IVideoSyncManager>(new VideoSyncManager(TimeSpan.FromMilliseconds(500), TimeSpan.FromSeconds(2), true, tracer, events));
            batch.AddExportedValue<PrivoVio.Feed.Sync.ILive>(new PrivoVio.Feed.Sync.Live(TimeSpan.FromMilliseconds(500), true));
            batch.AddExportedValue<IEventLibrary>(new EventLibrary());
            batch.AddExportedValue(_container);
            _container.Compose(batch);
        }

        protected override object GetInstance(Type serviceType, string key)
        {
            var contract = string.IsNullOrEmpty(key) ? AttributedModelServices.GetContractName(serviceType) : key;
            var exports = _container.GetExportedValues<object>(contract).ToList();
            if (exports.Count > 0)
                return exports.First();
            throw new Exception(string.Format("Could not locate any instances of contract {0}.", contract));
        }

        protected override IEnumerable<object> GetAllInstances(Type serviceType)
        {
            return _container.GetExportedValues<object>(AttributedModelServices.GetContractName(serviceType));
        }

        protected override void BuildUp(object instance)
        {
            _container.SatisfyImportsOnce(instance);
        }

        protected override void OnStartup(object sender, StartupEventArgs e)
        {
            DisplayRootViewForAsync<IShell>();
        }
    }
}
