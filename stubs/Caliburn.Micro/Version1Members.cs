// Stand-in for Caliburn.Micro (not served): the 1.x members the Silverlight viewer PrivoVio (023) calls, beside the
// 4.x ones of the WPF viewer: synchronous Publish/Subscribe dispatching to 1.x handlers (IHandle<T>.Handle(T)),
// OnActivate/OnDeactivate hooks, TryClose/CanClose, ActivateItem/ChangeActiveItem, ShowDialog, IResult.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Caliburn.Micro
{
    /// <summary>1.x marker of a message handler; a 1.x handler interface IHandle&lt;T&gt; : IHandle has <c>void Handle(T)</c>.</summary>
    public interface IHandle
    {
    }

    public partial interface IEventAggregator
    {
        void Subscribe(object subscriber);
        void Publish(object message);
    }

    public partial class EventAggregator
    {
        private readonly List<WeakReference> v1Subscribers = new List<WeakReference>();

        /// <summary>1.x: subscribes on the publishing thread (4.x handlers) and for 1.x Handle(T) calls.</summary>
        public virtual void Subscribe(object subscriber)
        {
            Subscribe(subscriber, f => f());
            if (!(subscriber is IHandle))
                return;
            lock (v1Subscribers)
            {
                v1Subscribers.RemoveAll(r => r.Target == null);
                if (!v1Subscribers.Any(r => r.Target == subscriber))
                    v1Subscribers.Add(new WeakReference(subscriber));
            }
        }

        /// <summary>1.x: delivers the message now to every subscriber still subscribed whose IHandle&lt;T&gt; accepts it.</summary>
        public virtual void Publish(object message)
        {
            if (message == null)
                throw new ArgumentNullException("message");
            PublishAsync(message, f => f()).GetAwaiter().GetResult();
            object[] targets;
            lock (v1Subscribers)
                targets = v1Subscribers.Select(r => r.Target).Where(t => t != null).ToArray();
            var messageType = message.GetType();
            foreach (var target in targets)
            {
                bool subscribed;
                lock (handlers)
                    subscribed = handlers.Any(h => h.Matches(target));
                if (!subscribed)
                    continue;
                foreach (var handle in target.GetType().GetInterfaces()
                    .Where(i => i.IsGenericType && i.Name == "IHandle`1" && typeof(IHandle).IsAssignableFrom(i)
                                && i.GetGenericArguments()[0].IsAssignableFrom(messageType)))
                    handle.GetMethod("Handle").Invoke(target, new[] { message });
            }
        }
    }

    public partial class Screen
    {
        /// <summary>1.x: called when the screen is activated.</summary>
        protected virtual void OnActivate()
        {
        }

        /// <summary>1.x: called when the screen is deactivated (closed when <paramref name="close"/>).</summary>
        protected virtual void OnDeactivate(bool close)
        {
        }

        public void TryClose()
        {
            TryCloseAsync();
        }

        public void TryClose(bool? dialogResult)
        {
            TryCloseAsync(dialogResult);
        }

        public virtual void CanClose(Action<bool> callback)
        {
            callback(CanCloseAsync().GetAwaiter().GetResult());
        }
    }

    public partial class Conductor<T>
    {
        public void ActivateItem(T item)
        {
            ActivateItemAsync(item).GetAwaiter().GetResult();
        }

        protected void ChangeActiveItem(T newItem, bool closePrevious)
        {
            ChangeActiveItemAsync(newItem, closePrevious, default(System.Threading.CancellationToken)).GetAwaiter().GetResult();
        }

        public partial class Collection
        {
            public partial class OneActive
            {
                public void ActivateItem(T item)
                {
                    ActivateItemAsync(item).GetAwaiter().GetResult();
                }
            }
        }
    }

    public partial interface IWindowManager
    {
        void ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null);
    }

    public partial class WindowManager
    {
        /// <summary>1.x (Silverlight): opens the dialog and returns; the dialog model closes itself.</summary>
        public virtual void ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            ShowDialogAsync(rootModel, context, settings);
        }
    }

    /// <summary>1.x coroutine step.</summary>
    public interface IResult
    {
        event EventHandler<ResultCompletionEventArgs> Completed;
    }

    public class ResultCompletionEventArgs : EventArgs
    {
        public Exception Error;
        public bool WasCancelled;
    }
}
