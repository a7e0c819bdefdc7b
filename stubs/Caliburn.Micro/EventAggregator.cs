// Stand-in for Caliburn.Micro (not served): the event aggregator; a published message goes to every live subscriber's
// IHandle<T> whose T the message is assignable to (weak references, as in Caliburn).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Caliburn.Micro
{
    public interface IHandle<TMessage>
    {
        Task HandleAsync(TMessage message, CancellationToken cancellationToken);
    }

    public partial interface IEventAggregator
    {
        bool HandlerExistsFor(Type messageType);
        void Subscribe(object subscriber, Func<Func<Task>, Task> marshal);
        void Unsubscribe(object subscriber);
        Task PublishAsync(object message, Func<Func<Task>, Task> marshal, CancellationToken cancellationToken = default(CancellationToken));
    }

    public partial class EventAggregator : IEventAggregator
    {
        private readonly List<Handler> handlers = new List<Handler>();

        public virtual bool HandlerExistsFor(Type messageType)
        {
            lock (handlers)
                return handlers.Any(h => h.Handles(messageType) && !h.IsDead);
        }

        public virtual void Subscribe(object subscriber, Func<Func<Task>, Task> marshal)
        {
            if (subscriber == null)
                throw new ArgumentNullException("subscriber");
            if (marshal == null)
                throw new ArgumentNullException("marshal");
            lock (handlers)
            {
                if (handlers.Any(h => h.Matches(subscriber)))
                    return;
                handlers.Add(new Handler(subscriber, marshal));
            }
        }

        public virtual void Unsubscribe(object subscriber)
        {
            if (subscriber == null)
                throw new ArgumentNullException("subscriber");
            lock (handlers)
                handlers.RemoveAll(h => h.Matches(subscriber));
        }

        public virtual async Task PublishAsync(object message, Func<Func<Task>, Task> marshal, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (message == null)
                throw new ArgumentNullException("message");
            if (marshal == null)
                throw new ArgumentNullException("marshal");
            Handler[] toNotify;
            lock (handlers)
                toNotify = handlers.ToArray();
            var messageType = message.GetType();
            var dead = new List<Handler>();
            foreach (var handler in toNotify)
            {
                if (!await handler.Handle(messageType, message, cancellationToken))
                    dead.Add(handler);
            }
            if (dead.Count > 0)
            {
                lock (handlers)
                    dead.ForEach(h => handlers.Remove(h));
            }
        }

        private class Handler
        {
            private readonly WeakReference reference;
            private readonly Func<Func<Task>, Task> marshal;
            private readonly Dictionary<Type, MethodInfo> supportedHandlers = new Dictionary<Type, MethodInfo>();

            public Handler(object handler, Func<Func<Task>, Task> marshal)
            {
                reference = new WeakReference(handler);
                this.marshal = marshal;
                foreach (var @interface in handler.GetType().GetInterfaces()
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandle<>)))
                {
                    var type = @interface.GetGenericArguments()[0];
                    supportedHandlers[type] = @interface.GetMethod("HandleAsync");
                }
            }

            public bool IsDead
            {
                get { return reference.Target == null; }
            }

            public bool Matches(object instance)
            {
                return reference.Target == instance;
            }

            public bool Handles(Type messageType)
            {
                return supportedHandlers.Any(pair => pair.Key.IsAssignableFrom(messageType));
            }

            public async Task<bool> Handle(Type messageType, object message, CancellationToken cancellationToken)
            {
                var target = reference.Target;
                if (target == null)
                    return false;
                foreach (var pair in supportedHandlers.Where(p => p.Key.IsAssignableFrom(messageType)).ToList())
                {
                    var method = pair.Value;
                    await marshal(() => (Task)method.Invoke(target, new[] { message, (object)cancellationToken }));
                }
                return true;
            }
        }
    }

    public static partial class EventAggregatorExtensions
    {
        public static void SubscribeOnPublishedThread(this IEventAggregator eventAggregator, object subscriber)
        {
            eventAggregator.Subscribe(subscriber, f => f());
        }

        [Obsolete("Use SubscribeOnPublishedThread")]
        public static void Subscribe(this IEventAggregator eventAggregator, object subscriber)
        {
            eventAggregator.SubscribeOnPublishedThread(subscriber);
        }

        public static void SubscribeOnBackgroundThread(this IEventAggregator eventAggregator, object subscriber)
        {
            eventAggregator.Subscribe(subscriber, f => Task.Run(f));
        }

        public static Task PublishOnCurrentThreadAsync(this IEventAggregator eventAggregator, object message, CancellationToken cancellationToken = default(CancellationToken))
        {
            return eventAggregator.PublishAsync(message, f => f(), cancellationToken);
        }

        public static Task PublishOnBackgroundThreadAsync(this IEventAggregator eventAggregator, object message, CancellationToken cancellationToken = default(CancellationToken))
        {
            return eventAggregator.PublishAsync(message, f => Task.Run(f), cancellationToken);
        }
    }
}
