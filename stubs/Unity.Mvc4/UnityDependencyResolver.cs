// Stand-in for Unity.Mvc4's UnityDependencyResolver (package Unity.Mvc4, not served):
// MVC resolves controllers and services through the Unity container.
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Unity;

namespace Unity.Mvc4
{
    public class UnityDependencyResolver : IDependencyResolver
    {
        private readonly IUnityContainer _container;

        public UnityDependencyResolver(IUnityContainer container)
        {
            _container = container;
        }

        public object GetService(Type serviceType)
        {
            // controllers and registered types come from the container; MVC's own optional services fall back to null
            if (typeof(IController).IsAssignableFrom(serviceType) || _container.IsRegistered(serviceType))
                return _container.Resolve(serviceType);
            return null;
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return _container.IsRegistered(serviceType) ? _container.ResolveAll(serviceType) : new object[0];
        }
    }
}
