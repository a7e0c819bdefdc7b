using System;
using System.IO;
using System.Text;
using Xunit;
using static ServerPages.Tests.Site;

namespace ServerPages.Tests
{
    /// <summary>Live comments through the CommentsHub (SignalR over long polling, as the comments page's script speaks it).</summary>
    public class CommentTests
    {
        private class HubClient
        {
            private readonly Browser _browser;
            private readonly string _token;
            private int _invocation;

            public HubClient(Browser browser)
            {
                _browser = browser;
                var data = Uri.EscapeDataString("[{\"name\":\"commentshub\"}]");
                var negotiated = Server.Get("signalr/negotiate", browser, "clientProtocol=1.3&connectionData=" + data).Text;
                _token = Json(negotiated, "ConnectionToken");
                Server.Get("signalr/connect", browser, Query + "&connectionData=" + data);
            }

            private string Query
            {
                get { return "transport=longPolling&connectionToken=" + Uri.EscapeDataString(_token); }
            }

            public string Invoke(string method, params string[] arguments)
            {
                var call = "{\"H\":\"commentshub\",\"M\":\"" + method + "\",\"A\":[" + string.Join(",", Array.ConvertAll(arguments, a => "\"" + a + "\"")) + "],\"I\":" + _invocation++ + "}";
                return Server.Post("signalr/send", _browser, "data=" + Uri.EscapeDataString(call), Query).Text;
            }

            public string Poll()
            {
                return Server.Post("signalr/poll", _browser, "", Query).Text;
            }
        }

        [Fact]
        public void LiveComment_ReachesAnotherInstructor_AndJoinsTheEventLog()
        {
            Server.Run("AddCamera");
            var session = (Guid)Server.Run("StartRecording");

            string received, eventLog;
            try
            {
                var writer = new HubClient(Admin);
                var reader = new HubClient(User("ingrid", "Instructor"));
                writer.Invoke("SetupGroup");
                Assert.Contains("setRecordingStatus", reader.Poll());
                reader.Invoke("SetupGroup");

                writer.Invoke("Send", "Eva Lind", "Airway checked", "High");
                received = reader.Poll();
            }
            finally
            {
                eventLog = (string)Server.Run("CloseSession", session, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "EventLog.xml")));
            }
            Assert.Contains("addNewMessageToPage", received);
            Assert.Contains("Airway checked", received);
            Assert.Contains("Fluids started", eventLog);
            Assert.Contains("Airway checked", eventLog);
        }
    }
}
