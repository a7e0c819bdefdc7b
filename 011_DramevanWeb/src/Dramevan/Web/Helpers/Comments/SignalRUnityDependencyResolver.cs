/*
 * Lets SignalR resolve services from a Unity container. Types registered in Unity come from the
 * container, and anything else falls back to SignalR's default resolver.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Microsoft.AspNet.SignalR;
using Unity;

namespace Dramevan.Web.Helpers.Comments
{
    public class SignalRUnityDependencyResolver : DefaultDependencyResolver
    {
        private readonly IUnityContainer _container;

        public SignalRUnityDependencyResolver(IUnityContainer container)
        {
            // A null container is rejected at construction so the resolve methods never need to
            // check it.
            if (container == null)
            {
                throw new ArgumentNullException("container", "Containet cannot be null");
            }

            _container = container;
        }


        public override object GetService(Type serviceType)
        {
            return _container.IsRegistered(serviceType) ? _container.Resolve(serviceType) : base.GetService(serviceType);
        }


        public override IEnumerable<object> GetServices(Type serviceType)
        {
            return _container.IsRegistered(serviceType) ? _container.ResolveAll(serviceType) : base.GetServices(serviceType);
        }
    }
}
