using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Web;
using Dramevan.Web.Service.Interfaces;
using Dramevan.Web.Service.Messages;

namespace Dramevan.Web.Service
{
    /// <summary>
    /// Serves the polling-duplex DuplexService over plain HTTP, as Mono's WCF cannot: a request's body is the client's
    /// message (JSON, none for a plain poll), its answer the messages the service sent back to the client meanwhile, as a
    /// JSON list typed by "__type" (every DuplexMessage of this assembly is known, as the contract's resolver does).
    /// </summary>
    public class DuplexServiceHandler : IHttpHandler
    {
        private static readonly Type[] Messages = typeof(DuplexMessage).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(DuplexMessage))).ToArray();

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var message = context.Request.ContentLength > 0
                ? (DuplexMessage)new DataContractJsonSerializer(typeof(DuplexMessage), Messages).ReadObject(context.Request.InputStream)
                : new DuplexMessage();
            var client = new Client();
            new DuplexService(client).SendToService(message);
            context.Response.ContentType = "application/json; charset=utf-8";
            new DataContractJsonSerializer(typeof(List<DuplexMessage>), Messages).WriteObject(context.Response.OutputStream, client.Sent);
        }

        /// <summary>The client's half of the channel: what the service sends it, kept for the answer.</summary>
        private class Client : IUniversalDuplexCallbackContract
        {
            public readonly List<DuplexMessage> Sent = new List<DuplexMessage>();

            public IAsyncResult BeginSendToClient(DuplexMessage msg, AsyncCallback acb, object state)
            {
                Sent.Add(msg);
                var sent = new TaskCompletionSource<object>(state);
                sent.SetResult(null);
                if (acb != null)
                    acb(sent.Task);
                return sent.Task;
            }

            public void EndSendToClient(IAsyncResult iar)
            {
            }
        }
    }
}
