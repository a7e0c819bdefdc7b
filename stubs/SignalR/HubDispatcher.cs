// Stand-in for the ASP.NET SignalR 1.x server side (not served): the "/signalr" endpoint over the long-polling
// transport (negotiate, connect, start, poll, send, abort, ping) and the generated "/signalr/hubs" proxy script.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Routing;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR.Hubs
{
    public class HubDispatcher : IHttpHandler, IRouteHandler
    {
        public static TimeSpan PollTimeout = TimeSpan.FromSeconds(20);
        private readonly string _url;

        public HubDispatcher(string url) { _url = url; }

        public static string HubName(Type hubType)
        {
            var attribute = hubType.GetCustomAttributes(typeof(HubNameAttribute), true).Cast<HubNameAttribute>().FirstOrDefault();
            return attribute != null ? attribute.HubName : hubType.Name;
        }

        public static IEnumerable<Type> HubTypes()
        {
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a =>
            {
                try { return a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
            }).Where(t => typeof(IHub).IsAssignableFrom(t) && !t.IsAbstract && t.IsClass);
        }

        private static Type FindHub(string name)
        {
            return HubTypes().FirstOrDefault(t => string.Equals(HubName(t), name, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<MethodInfo> HubMethods(Type hubType)
        {
            return hubType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => !m.IsSpecialName && typeof(Hub).IsAssignableFrom(m.DeclaringType) && m.DeclaringType != typeof(Hub));
        }

        public IHttpHandler GetHttpHandler(RequestContext requestContext) { return this; }
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            ProcessRequest(new HttpContextWrapper(context));
        }

        public void ProcessRequest(HttpContextBase context)
        {
            var request = context.Request;
            var operation = request.AppRelativeCurrentExecutionFilePath.TrimEnd('/');
            operation = operation.Substring(operation.LastIndexOf('/') + 1).ToLowerInvariant();
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            if (operation == "hubs" || operation == "js")
            {
                context.Response.ContentType = "application/javascript";
                context.Response.Write(ProxyScript(VirtualPathUtility.ToAbsolute("~/" + _url)));
                return;
            }
            object result;
            var token = request.Params["connectionToken"];
            Connection connection = null;
            if (operation != "negotiate" && operation != "ping" && (token == null || !Connection.All.TryGetValue(token, out connection)))
            {
                context.Response.StatusCode = 400;
                context.Response.Write("Unrecognized user identity or connection token.");
                return;
            }
            switch (operation)
            {
                case "negotiate":
                    var id = Guid.NewGuid().ToString();
                    var hubs = JArray.Parse(request.Params["connectionData"] ?? "[]").Select(h => (string)h["name"]).ToList();
                    Connection.All[id] = new Connection(id, hubs.Select(h => HubName(FindHub(h))));
                    result = new
                    {
                        Url = VirtualPathUtility.ToAbsolute("~/" + _url),
                        ConnectionToken = id,
                        ConnectionId = id,
                        KeepAliveTimeout = (double?)null,
                        DisconnectTimeout = 30.0,
                        ConnectionTimeout = 110.0,
                        TryWebSockets = false,
                        ProtocolVersion = request.Params["clientProtocol"] ?? "1.2",
                        TransportConnectTimeout = 5.0,
                        LongPollDelay = 0.0
                    };
                    break;
                case "connect":
                case "reconnect":
                    foreach (var hub in connection.Hubs)
                        Wait(operation == "connect" ? CreateHub(hub, context, connection).OnConnected() : CreateHub(hub, context, connection).OnReconnected());
                    result = new { C = "0", S = 1, M = new object[0] };
                    break;
                case "start":
                    result = new { Response = "started" };
                    break;
                case "ping":
                    result = new { Response = "pong" };
                    break;
                case "poll":
                    long cursor;
                    var messages = connection.Receive(PollTimeout, out cursor);
                    result = new { C = cursor.ToString(), M = messages };
                    break;
                case "send":
                    result = Invoke(JObject.Parse(request.Params["data"]), context, connection);
                    break;
                case "abort":
                    Connection.All.TryRemove(token, out connection);
                    foreach (var hub in connection.Hubs) Wait(CreateHub(hub, context, connection).OnDisconnected());
                    connection.Wake();
                    result = new { };
                    break;
                default:
                    context.Response.StatusCode = 404;
                    return;
            }
            context.Response.ContentType = "application/json";
            context.Response.Write(JsonConvert.SerializeObject(result));
        }

        private static IHub CreateHub(string name, HttpContextBase context, Connection connection)
        {
            var type = FindHub(name);
            var hub = (IHub)(GlobalHost.DependencyResolver.GetService(type) ?? Activator.CreateInstance(type));
            var hubName = HubName(type);
            hub.Clients = new HubConnectionContext(hubName, connection.Id);
            hub.Context = new HubCallerContext(context, connection.Id);
            hub.Groups = new GroupManager(hubName);
            return hub;
        }

        private static object Invoke(JObject data, HttpContextBase context, Connection connection)
        {
            var invocationId = (string)data["I"];
            try
            {
                var hub = CreateHub((string)data["H"], context, connection);
                var args = (JArray)data["A"] ?? new JArray();
                var method = HubMethods(hub.GetType()).FirstOrDefault(m =>
                    string.Equals(m.Name, (string)data["M"], StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Count);
                if (method == null) throw new InvalidOperationException("'" + (string)data["M"] + "' method could not be resolved.");
                var parameters = method.GetParameters().Select((p, i) => args[i].ToObject(p.ParameterType)).ToArray();
                var value = method.Invoke(hub, parameters);
                var task = value as Task;
                if (task != null)
                {
                    Wait(task);
                    var resultProperty = task.GetType().GetProperty("Result");
                    value = resultProperty != null && task.GetType().IsGenericType ? resultProperty.GetValue(task) : null;
                }
                return new { I = invocationId, R = value };
            }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException ? e.InnerException : e;
                return new { I = invocationId, E = inner.Message };
            }
        }

        private static void Wait(Task task)
        {
            if (task != null) task.Wait();
        }

        /// <summary>The proxy script of every hub: $.connection.{hub}.server.{method}(...), like SignalR's generated one.</summary>
        public static string ProxyScript(string url)
        {
            var script = new StringBuilder();
            script.Append("(function ($, window) {\n\"use strict\";\nvar signalR = $.signalR;\n")
                .Append("function makeProxyCallback(hub, callback) { return function () { callback.apply(hub, $.makeArray(arguments)); }; }\n")
                .Append("function registerHubProxies(instance, shouldSubscribe) {\n var key, hub, memberKey, memberValue, subscriptionMethod;\n")
                .Append(" for (key in instance) { if (instance.hasOwnProperty(key)) { hub = instance[key]; if (!(hub.hubName)) { continue; }\n")
                .Append("  subscriptionMethod = shouldSubscribe ? hub.on : hub.off;\n")
                .Append("  for (memberKey in hub.client) { if (hub.client.hasOwnProperty(memberKey)) { memberValue = hub.client[memberKey];\n")
                .Append("   if (!$.isFunction(memberValue)) { continue; } subscriptionMethod.call(hub, memberKey, makeProxyCallback(hub, memberValue)); } } } }\n}\n")
                .Append("$.hubConnection.prototype.createHubProxies = function () {\n var proxies = {};\n")
                .Append(" this.starting(function () { registerHubProxies(proxies, true); this._registerSubscribedHubs(); })")
                .Append(".disconnected(function () { registerHubProxies(proxies, false); });\n");
            foreach (var type in HubTypes())
            {
                var name = HubName(type);
                var key = char.ToLowerInvariant(name[0]) + name.Substring(1);
                script.AppendFormat(" proxies['{0}'] = this.createHubProxy('{0}');\n proxies['{0}'].client = {{ }};\n proxies['{0}'].server = {{\n", key);
                foreach (var method in HubMethods(type))
                    script.AppendFormat("  {0}: function () {{ return proxies['{1}'].invoke.apply(proxies['{1}'], $.merge([\"{2}\"], $.makeArray(arguments))); }},\n",
                        char.ToLowerInvariant(method.Name[0]) + method.Name.Substring(1), key, method.Name);
                script.Append(" };\n");
            }
            script.Append(" return proxies;\n};\n")
                .AppendFormat("signalR.hub = $.hubConnection(\"{0}\", {{ useDefaultPath: false }});\n", url)
                .Append("$.extend(signalR, signalR.hub.createHubProxies());\n}(window.jQuery, window));\n");
            return script.ToString();
        }
    }
}

namespace System.Web.Routing
{
    public static class SignalRRouteExtensions
    {
        private class IncomingOnly : IRouteConstraint
        {
            public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
            {
                return routeDirection == RouteDirection.IncomingRequest;
            }
        }

        /// <summary>Maps the hubs at "~/signalr".</summary>
        public static RouteBase MapHubs(this RouteCollection routes)
        {
            return MapHubs(routes, "signalr");
        }

        public static RouteBase MapHubs(this RouteCollection routes, string url)
        {
            // incoming only: the hubs' route must not build the site's other links
            var route = new Route(url + "/{*operation}", null, new RouteValueDictionary { { "incoming", new IncomingOnly() } }, new HubDispatcher(url));
            routes.Insert(0, route);
            return route;
        }
    }
}
