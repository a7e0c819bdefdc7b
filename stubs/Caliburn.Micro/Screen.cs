// Stand-in for Caliburn.Micro (not served): screens with activation, deactivation, close guard and attached views.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Caliburn.Micro
{
    public interface IHaveDisplayName
    {
        string DisplayName { get; set; }
    }

    public interface IActivate
    {
        bool IsActive { get; }
        Task ActivateAsync(CancellationToken cancellationToken = default(CancellationToken));
    }

    public interface IDeactivate
    {
        Task DeactivateAsync(bool close, CancellationToken cancellationToken = default(CancellationToken));
    }

    public interface IGuardClose
    {
        Task<bool> CanCloseAsync(CancellationToken cancellationToken = default(CancellationToken));
    }

    public interface IClose
    {
        Task TryCloseAsync(bool? dialogResult = null);
    }

    public interface IChild
    {
        object Parent { get; set; }
    }

    public interface IViewAware
    {
        void AttachView(object view, object context = null);
        object GetView(object context = null);
        event EventHandler<ViewAttachedEventArgs> ViewAttached;
    }

    public interface IScreen : IHaveDisplayName, IActivate, IDeactivate, IGuardClose, INotifyPropertyChangedEx
    {
    }

    public class ViewAttachedEventArgs : EventArgs
    {
        public object View { get; set; }
        public object Context { get; set; }
    }

    public partial class ViewAware : PropertyChangedBase, IViewAware
    {
        public static readonly object DefaultContext = new object();

        public ViewAware()
        {
            Views = new Dictionary<object, object>();
        }

        public event EventHandler<ViewAttachedEventArgs> ViewAttached;

        protected IDictionary<object, object> Views { get; private set; }

        public virtual void AttachView(object view, object context = null)
        {
            Views[context ?? DefaultContext] = view;
            OnViewAttached(view, context);
            ViewAttached?.Invoke(this, new ViewAttachedEventArgs { View = view, Context = context });
            if (!ViewLoadHook.WhenLoaded(view, () => OnViewLoaded(view)))
                OnViewLoaded(view);
        }

        public virtual object GetView(object context = null)
        {
            object view;
            Views.TryGetValue(context ?? DefaultContext, out view);
            return view;
        }

        protected virtual void OnViewAttached(object view, object context)
        {
        }

        protected virtual void OnViewLoaded(object view)
        {
        }

        protected virtual void OnViewReady(object view)
        {
        }
    }

    public partial class Screen : ViewAware, IScreen, IChild, IClose
    {
        private bool isActive;
        private bool isInitialized;
        private object parent;
        private string displayName;

        public Screen()
        {
            displayName = GetType().FullName;
        }

        public event EventHandler<EventArgs> Activated;

        public event EventHandler<EventArgs> Deactivated;

        public virtual object Parent
        {
            get { return parent; }
            set { parent = value; NotifyOfPropertyChange("Parent"); }
        }

        public virtual string DisplayName
        {
            get { return displayName; }
            set { displayName = value; NotifyOfPropertyChange("DisplayName"); }
        }

        public bool IsActive
        {
            get { return isActive; }
            private set { isActive = value; NotifyOfPropertyChange("IsActive"); }
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
            private set { isInitialized = value; NotifyOfPropertyChange("IsInitialized"); }
        }

        public virtual async Task ActivateAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (IsActive)
                return;
            if (!IsInitialized)
            {
                await OnInitializeAsync(cancellationToken);
                IsInitialized = true;
            }
            IsActive = true;
            await OnActivateAsync(cancellationToken);
            OnActivate();
            Activated?.Invoke(this, EventArgs.Empty);
        }

        public virtual async Task DeactivateAsync(bool close, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (IsActive || (IsInitialized && close))
            {
                await OnDeactivateAsync(close, cancellationToken);
                OnDeactivate(close);
                IsActive = false;
                Deactivated?.Invoke(this, EventArgs.Empty);
                if (close)
                    Views.Clear();
            }
        }

        public virtual Task<bool> CanCloseAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.FromResult(true);
        }

        /// <summary>Closes through the conductor that holds this screen, else through the attached view (Close / DialogResult / IsOpen).</summary>
        public virtual async Task TryCloseAsync(bool? dialogResult = null)
        {
            var conductor = Parent as IConductor;
            if (conductor != null)
            {
                await conductor.CloseItemAsync(this);
                return;
            }
            foreach (var view in new List<object>(Views.Values))
            {
                var type = view.GetType();
                var close = type.GetMethod("Close", Type.EmptyTypes);
                if (close != null)
                {
                    var result = dialogResult != null ? type.GetProperty("DialogResult") : null;
                    if (result != null)
                        result.SetValue(view, dialogResult, null);
                    else
                        close.Invoke(view, null);
                    return;
                }
                var isOpen = type.GetProperty("IsOpen");
                if (isOpen != null)
                {
                    isOpen.SetValue(view, false, null);
                    return;
                }
            }
            await DeactivateAsync(true);
        }

        protected virtual Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(true);
        }

        protected virtual Task OnActivateAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(true);
        }

        protected virtual Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
        {
            return Task.FromResult(true);
        }
    }
}
