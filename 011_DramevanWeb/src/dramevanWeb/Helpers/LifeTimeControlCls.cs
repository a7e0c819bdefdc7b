/*
 * Keeps one Unity-resolved object per HTTP request. Each lifetime manager stores its value in a
 * dictionary, keyed by the manager itself, that lives in the request's HttpContext.Items under a
 * static key. The HTTP module, once registered, disposes every IDisposable in that dictionary when
 * the request ends and then empties it. Both types reach the dictionary through
 * GetLifetimeManagerInstances, which creates it on first use in a request.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Web;

namespace Palmmedia.Common.Ioc
{
    public class UnityPerWebRequestLifetimeManager : LifetimeManager
    {
        /// <summary>
        /// Fallback context, used only when HttpContext.Current is null at the time the store is
        /// read.
        /// </summary>
        private HttpContextBase httpContext;

        public UnityPerWebRequestLifetimeManager(HttpContextBase httpContext)
        {
            this.httpContext = httpContext;
        }

        public UnityPerWebRequestLifetimeManager() :
            this(new HttpContextWrapper(HttpContext.Current))
        {
        }

        private IDictionary<UnityPerWebRequestLifetimeManager, object> BackingStore
        {
            get
            {
           
                // The current request takes precedence over the stored context, so a manager built
                // during one request still stores its values per request later on.
                HttpContextBase currentContext = HttpContext.Current != null ? new HttpContextWrapper(HttpContext.Current) : httpContext;
                return UnityPerWebRequestLifetimeModule.GetLifetimeManagerInstances(currentContext);
            }
        }

        private object Value
        {
            get
            {
                IDictionary<UnityPerWebRequestLifetimeManager, object> backingStore = BackingStore;

                // A missing entry reads as null, which Unity takes as no stored instance, so it
                // builds a new one.
                if (!backingStore.ContainsKey(this))
                {
                    return null;
                }

                return backingStore[this];
            }
            set
            {
                IDictionary<UnityPerWebRequestLifetimeManager, object> backingStore = BackingStore;

                // Replacing the value with a different one disposes the old one if it is
                // IDisposable, and setting null then removes the entry. Setting the same reference
                // again does nothing, and setting null for a missing entry adds nothing.
                if (backingStore.ContainsKey(this))
                {
                    object oldValue = backingStore[this];

                    if (value != oldValue)
                    {
                        IDisposable oldValueAsDisposable = oldValue as IDisposable;

                        if (oldValueAsDisposable != null)
                        {
                            oldValueAsDisposable.Dispose();
                        }

                        if (value == null)
                        {
                            backingStore.Remove(this);
                        }
                        else
                        {
                            backingStore[this] = value;
                        }
                    }
                }
                else if (value != null)
                {
                    backingStore.Add(this, value);
                }
            }
        }

        public override object GetValue()
        {
            return Value;
        }

        public override void SetValue(object newValue)
        {
            Value = newValue;
        }

        /// <summary>
        /// Removal goes through the setter, so the stored value is disposed before its entry is
        /// dropped.
        /// </summary>
        public override void RemoveValue()
        {
            Value = null;
        }
    }

    public class UnityPerWebRequestLifetimeModule : IHttpModule
    {
        /// <summary>
        /// A single static key object shared by all modules, so every module and manager reaches
        /// the same per-request dictionary.
        /// </summary>
        private static readonly object Key = new object();
        private HttpContextBase httpContext;

        public UnityPerWebRequestLifetimeModule(HttpContextBase httpContext)
        {
            this.httpContext = httpContext;
        }

        public UnityPerWebRequestLifetimeModule()
        {
        }

        private IDictionary<UnityPerWebRequestLifetimeManager, object> Instances
        {
            get
            {
                /*
                 * Das HttpContextWrapper misst unbedingt eine Referenz auf das HttpContexObject behalten. Bug, #33503
                 */
                httpContext = HttpContext.Current != null ? new HttpContextWrapper(HttpContext.Current) : httpContext;

                // With neither a current nor a stored context there is nothing to clean up, and
                // callers get null.
                if (httpContext != null)
                {
                    return GetLifetimeManagerInstances(httpContext);
                }

                return null;
            }
        }

        void IHttpModule.Init(HttpApplication context)
        {
            // Hooks the cleanup to EndRequest of each HttpApplication the module is initialized
            // for.
            context.EndRequest += (sender, e) => this.RemoveAllInstances();
        }

        void IHttpModule.Dispose()
        {
        }

        internal static IDictionary<UnityPerWebRequestLifetimeManager, object> GetLifetimeManagerInstances(HttpContextBase httpContext)
        {
            IDictionary<UnityPerWebRequestLifetimeManager, object> lifetimeManagerInstances;

            // Double-checked creation: the lock on Items is taken only when the dictionary is
            // absent, and the second check inside the lock stops two threads from both creating
            // one.
            if (httpContext.Items.Contains(Key))
            {
                lifetimeManagerInstances = (IDictionary<UnityPerWebRequestLifetimeManager, object>)httpContext.Items[Key];
            }
            else
            {

                lock (httpContext.Items)
                {
                    if (httpContext.Items.Contains(Key))
                    {
                        lifetimeManagerInstances = (IDictionary<UnityPerWebRequestLifetimeManager, object>)httpContext.Items[Key];
                    }
                    else
                    {
                        lifetimeManagerInstances = new Dictionary<UnityPerWebRequestLifetimeManager, object>();
                        httpContext.Items.Add(Key, lifetimeManagerInstances);
                    }
                }
            }

            return lifetimeManagerInstances;
        }

        internal void RemoveAllInstances()
        {
            IDictionary<UnityPerWebRequestLifetimeManager, object> instances = Instances;

            if (instances != null)
            {
                // Each stored IDisposable is disposed and then the dictionary is cleared, so a
                // later resolve in the same request finds no value and builds a new instance.
                foreach (KeyValuePair<UnityPerWebRequestLifetimeManager, object> instance in instances)
                {
                    IDisposable disposableInstance = instance.Value as IDisposable;

                    if (disposableInstance != null)
                    {
                        disposableInstance.Dispose();
                    }
                }

                instances.Clear();
            }
        }
    }
}
