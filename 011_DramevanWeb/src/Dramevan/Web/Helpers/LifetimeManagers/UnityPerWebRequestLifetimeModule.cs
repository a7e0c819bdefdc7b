/*
 * HTTP module that owns the per-request dictionary used by UnityPerWebRequestLifetimeManager.
 * GetLifetimeManagerInstances creates the dictionary on first use and stores it in the request's
 * Items under a private key. At the end of each request the module disposes every disposable value
 * in the dictionary and then empties it.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Dramevan.Web.Helpers.LifetimeManagers
{
    public class UnityPerWebRequestLifetimeModule : IHttpModule
    {
        /// <summary>
        /// A private object instance serves as the Items key, so no other code can hit or overwrite
        /// the entry by accident.
        /// </summary>
        private static readonly object Key = new object();

        private HttpContextBase httpContext;

        public UnityPerWebRequestLifetimeModule(HttpContextBase httpContext)
        {
            this.httpContext = httpContext;
        }

        public UnityPerWebRequestLifetimeModule() { }

        private IDictionary<UnityPerWebRequestLifetimeManager, Object> Instances
        {
            get
            {
                httpContext = HttpContext.Current != null ? new HttpContextWrapper(HttpContext.Current) : httpContext;
                if (httpContext != null)
                    return GetLifetimeManagerInstances(httpContext);
                // Without any request context there is nothing to clean, and RemoveAllInstances
                // then returns without work.
                return null;
            }
        }

        void IHttpModule.Init(HttpApplication context)
        {
            // Hooks cleanup to the end of every request handled by the application.
            context.EndRequest += (_, __) => RemoveAllInstances();
        }

        void IHttpModule.Dispose() { }

        internal static IDictionary<UnityPerWebRequestLifetimeManager, Object> GetLifetimeManagerInstances(HttpContextBase httpContext)
        {
            IDictionary<UnityPerWebRequestLifetimeManager, Object> instances;

            // A quick check runs without locking; the lock and second check below stop two threads
            // from both adding the key, which would make Items.Add throw.
            if (httpContext.Items.Contains(Key))
            {
                instances = (IDictionary<UnityPerWebRequestLifetimeManager, Object>)httpContext.Items[Key];
            }
            else
            {
                lock (httpContext.Items)
                {
                    if (httpContext.Items.Contains(Key))
                        instances = (IDictionary<UnityPerWebRequestLifetimeManager, Object>)httpContext.Items[Key];
                    else
                    {
                        instances = new Dictionary<UnityPerWebRequestLifetimeManager, Object>();
                        httpContext.Items.Add(Key, instances);
                    }
                }
            }

            return instances;
        }

        internal void RemoveAllInstances()
        {
            var instances = Instances;
            if (instances != null)
            {
                foreach (var value in instances.Values)
                {
                    var disposable = value as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                // Clearing after disposal means later reads in the same request return NoValue
                // instead of disposed objects.
                instances.Clear();
            }
        }
    }
}
