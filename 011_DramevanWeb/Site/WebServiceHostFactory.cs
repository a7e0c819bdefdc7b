using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.ServiceModel.Web;

namespace Dramevan.Web.Service
{
    /// <summary>
    /// Hosts a REST service of the site from its .svc file, as WCF's WebServiceHostFactory does (whose form for .svc
    /// files Mono does not implement): one webHttp endpoint on the service's contract, answering JSON.
    /// </summary>
    public class WebServiceHostFactory : ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            var serviceType = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(constructorString, false))
                .First(t => t != null);
            return CreateServiceHost(serviceType, baseAddresses);
        }

        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            var host = new WebServiceHost(serviceType, baseAddresses);
            var contract = serviceType.GetInterfaces().First(i => i.IsDefined(typeof(ServiceContractAttribute), false));
            var binding = new WebHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            var endpoint = host.AddServiceEndpoint(contract, binding, "");
            endpoint.Behaviors.Add(new WebHttpBehavior { DefaultOutgoingResponseFormat = WebMessageFormat.Json });
            return host;
        }
    }
}
