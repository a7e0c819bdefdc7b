using System.Linq;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers;
using Dramevan.Web.Service.Interfaces;
using Dramevan.Web.Service.Messages;
using Unity;

namespace Dramevan.Web.Service
{
    /// <summary>
    /// The duplex service of the live viewer: each message of a client (its poll) is answered on the client's callback
    /// with the active devices and the server's status.
    /// </summary>
    public class DuplexService : IUniversalDuplexContract
    {
        private readonly IUniversalDuplexCallbackContract _client;

        public DuplexService(IUniversalDuplexCallbackContract client)
        {
            _client = client;
        }

        public void SendToService(DuplexMessage msg)
        {
            var devices = Bootstrapper.Container.Resolve<IUnitOfWork>().Device.Find(x => x.Active && !x.Deleted, "DeviceProperties")
                .Select(d => new Device { Id = d.Id, Name = d.Name, Active = d.Active, DeviceProperties = d.DeviceProperties
                    .Select(p => new DeviceProperty { Id = p.Id, DeviceId = p.DeviceId, Tag = p.Tag, Value = p.Value, Visible = p.Visible, ReadOnly = p.ReadOnly }).ToList() });
            Send(new DevicesMessage { Devices = devices.ToList() });
            Send(new StatusMessage { Status = StatusManager.Instance.GetStatus(FilterType.ErrorsOnly.ToString()) });
        }

        private void Send(DuplexMessage msg)
        {
            _client.EndSendToClient(_client.BeginSendToClient(msg, null, null));
        }
    }
}
