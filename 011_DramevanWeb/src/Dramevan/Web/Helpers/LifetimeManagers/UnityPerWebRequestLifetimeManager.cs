/*
 * Keeps one Unity-resolved object per HTTP request. Values live in a dictionary stored in the
 * request's Items by UnityPerWebRequestLifetimeModule, keyed by the manager instance itself, so
 * each registration has its own slot. Replacing or removing a value disposes the old one, and the
 * module disposes whatever remains at the end of the request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Unity.Lifetime;

namespace Dramevan.Web.Helpers.LifetimeManagers
{
    public class UnityPerWebRequestLifetimeManager : LifetimeManager, ITypeLifetimeManager
    {
        private HttpContextBase httpContext;

        public UnityPerWebRequestLifetimeManager(HttpContextBase httpContext)
        {
            this.httpContext = httpContext;
        }

        /// <summary>
        /// Captures the context current at construction as a fallback for later calls made without
        /// HttpContext.Current.
        /// </summary>
        public UnityPerWebRequestLifetimeManager() : this(new HttpContextWrapper(HttpContext.Current)) { }

        private IDictionary<UnityPerWebRequestLifetimeManager, Object> BackingStore
        {
            get
            {
                // Prefers the live request context and remembers it, so a later call on a thread
                // without HttpContext.Current still finds the last known request.
                var currentContext = HttpContext.Current != null ? new HttpContextWrapper(HttpContext.Current) : httpContext;
                httpContext = currentContext;
                return UnityPerWebRequestLifetimeModule.GetLifetimeManagerInstances(currentContext);
            }
        }

        private object Value
        {
            get
            {
                var dictionary = BackingStore;
                {
                    if (dictionary.ContainsKey(this))
                        return dictionary[this];
                    // NoValue tells Unity that nothing is stored for this request, so it builds a
                    // new instance.
                    return NoValue;
                }
            }
            set
            {
                var dictionary = BackingStore;
                if (dictionary.ContainsKey(this))
                {
                    var oldValue = dictionary[this];
                    // Compares references, so setting the same instance again neither disposes nor
                    // rewrites it.
                    if (value != oldValue)
                    {
                        // The previous value is disposed before it is replaced or removed from the
                        // dictionary.
                        var disposable = oldValue as IDisposable;
                        if (disposable != null)
                            disposable.Dispose();

                        if (value == null)
                            dictionary.Remove(this);
                        else
                            dictionary[this] = value;
                    }
                }
                else if (value != null)
                    dictionary.Add(this, value);
            }
        }

        public override Object GetValue(ILifetimeContainer container = null)
        {
            return Value;
        }

        public override void SetValue(Object newValue, ILifetimeContainer container = null)
        {
            Value = newValue;
        }

        public override void RemoveValue(ILifetimeContainer container = null)
        {
            // Setting null goes through the setter above, which disposes the stored value and
            // removes the entry.
            Value = null;

        }

        /// <summary>
        /// Each new manager becomes a separate dictionary key, so objects resolved under different
        /// managers do not share a slot.
        /// </summary>
        protected override LifetimeManager OnCreateLifetimeManager()
        {
            return new UnityPerWebRequestLifetimeManager();
        }
    }
}
