// Stand-in for the ASP.NET SignalR 1.x server side (not served): hubs, their callers' context, groups and dynamic client
// proxies, over an in-process message bus whose messages the long-polling transport (HubDispatcher.cs) hands to browsers.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.AspNet.SignalR.Hubs;

namespace Microsoft.AspNet.SignalR.Hubs
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HubNameAttribute : Attribute
    {
        public HubNameAttribute(string hubName) { HubName = hubName; }
        public string HubName { get; private set; }
    }

    public interface IHub : IDisposable
    {
        HubConnectionContext Clients { get; set; }
        HubCallerContext Context { get; set; }
        IGroupManager Groups { get; set; }
        Task OnConnected();
        Task OnReconnected();
        Task OnDisconnected();
    }

    /// <summary>Calls a client method on every connection a message is addressed to.</summary>
    public class ClientProxy : DynamicObject
    {
        private readonly string _hub;
        private readonly Func<IEnumerable<Connection>> _targets;

        public ClientProxy(string hub, Func<IEnumerable<Connection>> targets)
        {
            _hub = hub;
            _targets = targets;
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = Invoke(binder.Name, args);
            return true;
        }

        public Task Invoke(string method, params object[] args)
        {
            var message = new Dictionary<string, object> { { "H", _hub }, { "M", method }, { "A", args } };
            foreach (var connection in _targets().Where(c => c.Hubs.Contains(_hub, StringComparer.OrdinalIgnoreCase)))
                connection.Send(message);
            return Task.FromResult<object>(null);
        }
    }

    public class HubConnectionContext
    {
        private readonly string _hub;
        private readonly string _connectionId;

        public HubConnectionContext(string hub, string connectionId)
        {
            _hub = hub;
            _connectionId = connectionId;
        }

        private static IEnumerable<Connection> Live { get { return Connection.All.Values; } }

        public dynamic All { get { return new ClientProxy(_hub, () => Live); } }
        public dynamic Others { get { return new ClientProxy(_hub, () => Live.Where(c => c.Id != _connectionId)); } }
        public dynamic Caller { get { return Client(_connectionId); } }

        public dynamic Client(string connectionId)
        {
            return new ClientProxy(_hub, () => Live.Where(c => c.Id == connectionId));
        }

        public dynamic Group(string groupName, params string[] exclude)
        {
            return new ClientProxy(_hub, () => Live.Where(c => c.Groups.Contains(_hub + "." + groupName) && !exclude.Contains(c.Id)));
        }
    }

    public class HubCallerContext
    {
        public HubCallerContext(HttpContextBase request, string connectionId)
        {
            Request = request;
            ConnectionId = connectionId;
        }

        public string ConnectionId { get; private set; }
        public HttpContextBase Request { get; private set; }
        public IPrincipal User { get { return Request == null ? null : Request.User; } }
    }

    public interface IGroupManager
    {
        Task Add(string connectionId, string groupName);
        Task Remove(string connectionId, string groupName);
    }

    public class GroupManager : IGroupManager
    {
        private readonly string _hub;

        public GroupManager(string hub) { _hub = hub; }

        public Task Add(string connectionId, string groupName)
        {
            Connection c;
            if (Connection.All.TryGetValue(connectionId, out c)) lock (c.Groups) c.Groups.Add(_hub + "." + groupName);
            return Task.FromResult<object>(null);
        }

        public Task Remove(string connectionId, string groupName)
        {
            Connection c;
            if (Connection.All.TryGetValue(connectionId, out c)) lock (c.Groups) c.Groups.Remove(_hub + "." + groupName);
            return Task.FromResult<object>(null);
        }
    }

    /// <summary>One client connection: its hubs, groups and the messages waiting for its next poll.</summary>
    public class Connection
    {
        public static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Connection> All =
            new System.Collections.Concurrent.ConcurrentDictionary<string, Connection>();

        private readonly List<object> _pending = new List<object>();
        private long _cursor;

        public Connection(string id, IEnumerable<string> hubs)
        {
            Id = id;
            Hubs = hubs.ToList();
            Groups = new HashSet<string>();
        }

        public string Id { get; private set; }
        public List<string> Hubs { get; private set; }
        public HashSet<string> Groups { get; private set; }

        public void Send(object message)
        {
            lock (_pending)
            {
                _pending.Add(message);
                _cursor++;
                Monitor.PulseAll(_pending);
            }
        }

        /// <summary>Ends a waiting poll without messages (the connection was aborted).</summary>
        public void Wake()
        {
            lock (_pending) Monitor.PulseAll(_pending);
        }

        /// <summary>Waits up to timeout for messages, then takes all waiting ones.</summary>
        public List<object> Receive(TimeSpan timeout, out long cursor)
        {
            lock (_pending)
            {
                if (_pending.Count == 0) Monitor.Wait(_pending, timeout);
                var messages = _pending.ToList();
                _pending.Clear();
                cursor = _cursor;
                return messages;
            }
        }
    }
}

namespace Microsoft.AspNet.SignalR
{
    public abstract class Hub : IHub
    {
        public HubConnectionContext Clients { get; set; }
        public HubCallerContext Context { get; set; }
        public IGroupManager Groups { get; set; }

        public virtual Task OnConnected() { return Task.FromResult<object>(null); }
        public virtual Task OnReconnected() { return Task.FromResult<object>(null); }
        public virtual Task OnDisconnected() { return Task.FromResult<object>(null); }

        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }

    public interface IHubContext
    {
        HubConnectionContext Clients { get; }
        IGroupManager Groups { get; }
    }

    public interface IConnectionManager
    {
        IHubContext GetHubContext(string hubName);
        IHubContext GetHubContext<T>() where T : IHub;
    }

    public class ConnectionManager : IConnectionManager
    {
        private class HubContext : IHubContext
        {
            public HubConnectionContext Clients { get; set; }
            public IGroupManager Groups { get; set; }
        }

        public IHubContext GetHubContext(string hubName)
        {
            return new HubContext { Clients = new HubConnectionContext(hubName, null), Groups = new GroupManager(hubName) };
        }

        public IHubContext GetHubContext<T>() where T : IHub
        {
            return GetHubContext(HubDispatcher.HubName(typeof(T)));
        }
    }

    public interface IDependencyResolver : IDisposable
    {
        object GetService(Type serviceType);
        IEnumerable<object> GetServices(Type serviceType);
        void Register(Type serviceType, Func<object> activator);
    }

    public class DefaultDependencyResolver : IDependencyResolver
    {
        private readonly Dictionary<Type, List<Func<object>>> _resolvers = new Dictionary<Type, List<Func<object>>>();

        public DefaultDependencyResolver()
        {
            Register(typeof(IConnectionManager), () => _connectionManager);
        }

        private readonly ConnectionManager _connectionManager = new ConnectionManager();

        public virtual object GetService(Type serviceType)
        {
            List<Func<object>> activators;
            return _resolvers.TryGetValue(serviceType, out activators) ? activators.Last()() : null;
        }

        public virtual IEnumerable<object> GetServices(Type serviceType)
        {
            List<Func<object>> activators;
            return _resolvers.TryGetValue(serviceType, out activators) ? activators.Select(a => a()).ToList() : null;
        }

        public virtual void Register(Type serviceType, Func<object> activator)
        {
            List<Func<object>> activators;
            if (!_resolvers.TryGetValue(serviceType, out activators)) _resolvers[serviceType] = activators = new List<Func<object>>();
            activators.Add(activator);
        }

        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }

    public static class DependencyResolverExtensions
    {
        public static T Resolve<T>(this IDependencyResolver resolver)
        {
            return (T)resolver.GetService(typeof(T));
        }

        public static object Resolve(this IDependencyResolver resolver, Type type)
        {
            return resolver.GetService(type);
        }
    }

    public static class GlobalHost
    {
        private static IDependencyResolver _resolver = new DefaultDependencyResolver();

        public static IDependencyResolver DependencyResolver
        {
            get { return _resolver; }
            set { _resolver = value; }
        }

        public static IConnectionManager ConnectionManager
        {
            get { return DependencyResolver.Resolve<IConnectionManager>(); }
        }
    }
}
