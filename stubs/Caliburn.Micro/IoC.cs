// Stand-in for Caliburn.Micro (not served): the service locator and the simple container the bootstrapper fills.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Caliburn.Micro
{
    public static partial class IoC
    {
        public static Func<Type, string, object> GetInstance = (service, key) =>
        {
            throw new InvalidOperationException("IoC is not initialized.");
        };

        public static Func<Type, IEnumerable<object>> GetAllInstances = service =>
        {
            throw new InvalidOperationException("IoC is not initialized.");
        };

        public static Action<object> BuildUp = instance =>
        {
            throw new InvalidOperationException("IoC is not initialized.");
        };

        public static T Get<T>(string key = null)
        {
            return (T)GetInstance(typeof(T), key);
        }

        public static IEnumerable<T> GetAll<T>()
        {
            return GetAllInstances(typeof(T)).Cast<T>();
        }
    }

    public partial class SimpleContainer
    {
        private readonly List<Entry> entries = new List<Entry>();

        public void RegisterInstance(Type service, string key, object implementation)
        {
            RegisterHandler(service, key, container => implementation);
        }

        public void RegisterPerRequest(Type service, string key, Type implementation)
        {
            RegisterHandler(service, key, container => container.BuildInstance(implementation));
        }

        public void RegisterSingleton(Type service, string key, Type implementation)
        {
            object singleton = null;
            RegisterHandler(service, key, container => singleton ?? (singleton = container.BuildInstance(implementation)));
        }

        public void RegisterHandler(Type service, string key, Func<SimpleContainer, object> handler)
        {
            entries.Add(new Entry { Service = service, Key = key, Handler = handler });
        }

        public SimpleContainer Instance<TService>(TService instance)
        {
            RegisterInstance(typeof(TService), null, instance);
            return this;
        }

        public SimpleContainer Singleton<TService, TImplementation>(string key = null) where TImplementation : TService
        {
            RegisterSingleton(typeof(TService), key, typeof(TImplementation));
            return this;
        }

        public SimpleContainer PerRequest<TService, TImplementation>(string key = null) where TImplementation : TService
        {
            RegisterPerRequest(typeof(TService), key, typeof(TImplementation));
            return this;
        }

        public bool HasHandler(Type service, string key)
        {
            return entries.Any(e => e.Service == service && e.Key == key);
        }

        public object GetInstance(Type service, string key)
        {
            var entry = entries.LastOrDefault(e => e.Service == service && e.Key == key)
                ?? (key == null ? null : entries.LastOrDefault(e => e.Key == key));
            if (entry != null)
                return entry.Handler(this);
            if (service != null && !service.IsAbstract && !service.IsInterface)
                return BuildInstance(service);
            return null;
        }

        public IEnumerable<object> GetAllInstances(Type service)
        {
            return entries.Where(e => e.Service == service).Select(e => e.Handler(this)).ToList();
        }

        public void BuildUp(object instance)
        {
            foreach (var property in instance.GetType().GetProperties().Where(p => p.CanWrite && p.PropertyType.IsInterface))
            {
                var value = GetInstance(property.PropertyType, null);
                if (value != null)
                    property.SetValue(instance, value, null);
            }
        }

        protected object BuildInstance(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            var args = constructor == null ? new object[0]
                : constructor.GetParameters().Select(p => GetInstance(p.ParameterType, null)).ToArray();
            return Activator.CreateInstance(type, args);
        }

        private class Entry
        {
            public Type Service;
            public string Key;
            public Func<SimpleContainer, object> Handler;
        }
    }
}
