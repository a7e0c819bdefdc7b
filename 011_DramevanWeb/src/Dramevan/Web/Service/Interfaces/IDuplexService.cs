using System;
using System.ServiceModel;
using Dramevan.Web.Service.Messages;
using CSharp.Library.Resolver;

namespace Dramevan.Web.Service.Interfaces
{
    /// <summary>
    /// This is the duplex service interface, which contains methods that are invoked from
    /// the client to the service. This represents 'half' of the duplex channel (client->service).
    /// The other half of the duplex channel (service->client) is represented by the callback
    /// interface.
    /// 
    /// Note that this is a generic interface that accepts a data contract called 'DuplexMessage',
    /// which is basically a generic container that's used to specify what command we're dealing
    /// with and also any data associated with the command.
    /// </summary>
    [ServiceContract(Name = "DuplexService", CallbackContract = typeof(IUniversalDuplexCallbackContract))]
    public interface IUniversalDuplexContract
    {
        /// <summary>
        /// IsOneWay means the client does not wait for a reply, which requires a void return type.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        [ApplyDataContractResolver]
        void SendToService(DuplexMessage msg);
    }

    /// <summary>
    /// This is the callback interface, which contains methods that are invoked from the
    /// service to the client. This represents the other half of the duplex channel (service->client).
    /// 
    /// Just like the IUniversalDuplexContract, it also accepts the same data contract DuplexMessage which
    /// is basically a container for commands and associated data.
    /// 
    /// Note that this is associated with IUniversalDuplexContract via the interface's attributes. Specifically 
    /// see the ServiceContract attribute on IUniversalDuplexContract.
    /// </summary>
    [ServiceContract]
    public interface IUniversalDuplexCallbackContract
    {
        /// <summary>
        /// AsyncPattern makes BeginSendToClient and EndSendToClient one operation, matched by name,
        /// so renaming either breaks the contract.
        /// </summary>
        [OperationContract(IsOneWay = true, AsyncPattern = true)]
        [ApplyDataContractResolver]
        IAsyncResult BeginSendToClient(DuplexMessage msg, AsyncCallback acb, System.Object state);
        /// <summary>
        /// Carries no OperationContract of its own; WCF finds it through the Begin method's
        /// AsyncPattern.
        /// </summary>
        void EndSendToClient(IAsyncResult iar);
    }
}
