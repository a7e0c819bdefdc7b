// Stand-in for Silverlight's application members that WPF lacks: Deployment.Current.Dispatcher, Application.Host
// (plug-in content, full screen, source of the XAP), RootVisual, HasElevatedPermissions, GetResourceStream over the
// program's embedded resources, the application's startup arguments with InitParams, UnhandledException over WPF's
// DispatcherUnhandledException, Dispatcher.BeginInvoke(Action).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Resources;
using System.Windows.Threading;

namespace System.Windows
{
    public class Deployment
    {
        private static readonly Deployment current = new Deployment();

        public static Deployment Current
        {
            get { return current; }
        }

        /// <summary>The UI thread's dispatcher: the application's, else (no WPF application, or no WPF at all) the
        /// dispatcher of the thread that first asks.</summary>
        public Dispatcher Dispatcher
        {
            get
            {
                Dispatcher app = null;
                try
                {
                    app = ApplicationDispatcher();
                }
                catch (System.IO.FileNotFoundException)
                {
                }
                catch (TypeLoadException)
                {
                }
                return app ?? (dispatcher ?? (dispatcher = Dispatcher.CurrentDispatcher));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Dispatcher ApplicationDispatcher()
        {
            var app = Application.Current;
            return app != null ? app.Dispatcher : null;
        }

        private Dispatcher dispatcher;
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    namespace Interop
    {
        public class Content
        {
            private bool isFullScreen;

            public bool IsFullScreen
            {
                get { return isFullScreen; }
                set
                {
                    if (isFullScreen == value)
                        return;
                    isFullScreen = value;
                    var handler = FullScreenChanged;
                    if (handler != null)
                        handler(this, EventArgs.Empty);
                }
            }

            public double ActualWidth { get; set; }
            public double ActualHeight { get; set; }

            public event EventHandler FullScreenChanged;
            public event EventHandler Resized;
        }

        public class SilverlightHost
        {
            private readonly Content content = new Content();

            public Content Content
            {
                get { return content; }
            }

            /// <summary>Address of the program (the XAP in the browser).</summary>
            public Uri Source { get; set; }
        }
    }

    public static class Silverlight17ApplicationExtensions
    {
        private static readonly Interop.SilverlightHost host = new Interop.SilverlightHost { Source = new Uri("http://127.0.0.1/ClientBin/PrivoVio.xap") };

        private class UnhandledHandlers
        {
            public EventHandler<ApplicationUnhandledExceptionEventArgs> Handler;
        }

        private static readonly ConditionalWeakTable<Application, UnhandledHandlers> unhandled = new ConditionalWeakTable<Application, UnhandledHandlers>();

        extension(Threading.Dispatcher dispatcher)
        {
            public Threading.DispatcherOperation BeginInvoke(Action action)
            {
                return dispatcher.BeginInvoke(action, Threading.DispatcherPriority.Normal);
            }
        }

        extension(Application application)
        {
            public Interop.SilverlightHost Host
            {
                get { return host; }
            }

            /// <summary>The root element of the plug-in: the main window's content, shown when set.</summary>
            public UIElement RootVisual
            {
                get
                {
                    var window = application.MainWindow;
                    return window != null ? window.Content as UIElement : null;
                }
                set
                {
                    if (application.MainWindow == null)
                        application.MainWindow = new Window();
                    application.MainWindow.Content = value;
                    application.MainWindow.Show();
                }
            }

            /// <summary>Exceptions that the UI thread did not handle; a handler may mark them handled.</summary>
            public EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException
            {
                get
                {
                    UnhandledHandlers handlers;
                    return unhandled.TryGetValue(application, out handlers) ? handlers.Handler : null;
                }
                set
                {
                    unhandled.GetValue(application, app =>
                    {
                        var handlers = new UnhandledHandlers();
                        app.DispatcherUnhandledException += (sender, e) =>
                        {
                            var handler = handlers.Handler;
                            if (handler == null)
                                return;
                            var args = new ApplicationUnhandledExceptionEventArgs(e.Exception, e.Handled);
                            handler(sender, args);
                            e.Handled = args.Handled;
                        };
                        return handlers;
                    }).Handler = value;
                }
            }

            public bool HasElevatedPermissions
            {
                get { return false; }
            }

            public bool IsRunningOutOfBrowser
            {
                get { return false; }
            }
        }

        extension(Application)
        {
            /// <summary>Silverlight's "Assembly;component/path" resources, read from the assembly's embedded resources
            /// named after the path ('/' and '\' become '.').</summary>
            public static StreamResourceInfo GetResourceStream(Uri uriResource)
            {
                var text = uriResource.OriginalString.TrimStart('/');
                var split = text.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
                if (split < 0)
                    return null;
                var assemblyName = text.Substring(0, split);
                var path = text.Substring(split + ";component/".Length).Replace('/', '.').Replace('\\', '.');
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!string.Equals(assembly.GetName().Name, assemblyName, StringComparison.OrdinalIgnoreCase) || assembly.IsDynamic)
                        continue;
                    foreach (var name in assembly.GetManifestResourceNames())
                    {
                        if (name.EndsWith("." + path, StringComparison.OrdinalIgnoreCase) || name.Equals(path, StringComparison.OrdinalIgnoreCase))
                            return new StreamResourceInfo(assembly.GetManifestResourceStream(name), null);
                    }
                }
                return null;
            }
        }
    }
}
