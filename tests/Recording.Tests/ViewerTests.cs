extern alias Viewer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using App = Viewer::PrivoVio.App;
using DramevanService = Viewer::PrivoVio.Services.DramevanService;
using LiveServiceAgent = Viewer::PrivoVio.Services.LiveServiceAgent;
using Answer = Viewer::PrivoVio.Model.DramevanServiceResult;
using StretchAnswer = Viewer::PrivoVio.Model.DramevanServiceResult<string>;

// the viewer's tests and the recording tests share the server's one simulation manager
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Recording.Tests
{
    /// <summary>The live viewer's calls (023's service client and live agent) answered by the server's service.</summary>
    public class ViewerTests : IDisposable
    {
        private static readonly RecordingServer Server = RecordingServer.Server;
        private static readonly int CameraId = (int)Server.Run("AddDevices");
        private readonly HttpListener _listener = new HttpListener();
        private readonly DramevanService _service;

        /// <summary>The site on 127.0.0.1: each request of the viewer handed to the service's handler.</summary>
        public ViewerTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _listener.Prefixes.Add(root);
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); }
                    catch (Exception) { return; }
                    var request = context.Request;
                    var body = new System.IO.MemoryStream();
                    request.InputStream.CopyTo(body);
                    var duplex = request.Url.AbsolutePath.EndsWith("/DuplexService.svc");
                    var answer = Server.Handle(duplex ? "Dramevan.Web.Service.DuplexServiceHandler" : "Dramevan.Web.Service.WebServiceHandler",
                        duplex ? "DuplexService.svc" : "DramevanWebService.svc", request.Url.Query.TrimStart('?'), 0, request.HttpMethod, request.RawUrl, body.ToArray());
                    context.Response.StatusCode = answer.Status;
                    context.Response.OutputStream.Write(answer.Body, 0, answer.Body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            App.Configure(App.ParseInitParams("rootUri=" + root + ",username=nurse"));
            _service = new DramevanService(App.SilverlightRootURI);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private static T Wait<T>(Action<Action<T>> call)
        {
            var done = new ManualResetEvent(false);
            var result = default(T);
            call(r => { result = r; done.Set(); });
            Assert.True(done.WaitOne(30000), "no answer from the service");
            return result;
        }

        [Fact]
        public void VideoStretch_IsKeptPerUserAndDevice()
        {
            Assert.Equal("", Wait<StretchAnswer>(cb => _service.GetSelectedVideoStretch(cb, "Bed camera")).Result);
            Assert.Equal(200, Wait<Answer>(cb => _service.PutSelectedVideoStretch(cb, "Bed camera", "Uniform")).ResponseCode);
            Wait<Answer>(cb => _service.PutSelectedVideoStretch(cb, "Door camera", "UniformToFill"));
            Wait<Answer>(cb => _service.PutSelectedVideoStretch(cb, "Bed camera", "UniformToFill"));
            Wait<Answer>(cb => _service.PutSelectedVideoStretch(cb, "Bed camera", "Uniform"));

            var stretch = Wait<StretchAnswer>(cb => _service.GetSelectedVideoStretch(cb, "Bed camera"));
            Assert.Equal(200, stretch.ResponseCode);
            Assert.Equal("Uniform", stretch.Result);
            Assert.Equal("UniformToFill", Wait<StretchAnswer>(cb => _service.GetSelectedVideoStretch(cb, "Door camera")).Result);
            // another user's choice is his own
            App.Configure(App.ParseInitParams("rootUri=" + App.SilverlightRootURI + ",username=doctor"));
            Assert.Equal("", Wait<StretchAnswer>(cb => _service.GetSelectedVideoStretch(cb, "Bed camera")).Result);
        }

        [Fact]
        public void RefreshStream_IsAnsweredAndTheCameraStaysLoaded()
        {
            var status = Wait<Hammock.RestResponse>(cb => _service.RefreshStream(CameraId, (request, response, state) => cb(response)));
            Assert.Equal(HttpStatusCode.OK, status.StatusCode);
            var devices = (List<string>)((Dictionary<string, object>)Server.Run("ServiceCalls"))["devices"];
            Assert.Contains("Bed camera", devices);
        }

        [Fact]
        public void LiveAgent_YieldsTheServersActiveCameras()
        {
            var agent = new LiveServiceAgent();
            var lists = new List<List<Viewer::PrivoVio.LiveDataService.Device>>();
            agent.Cameras.Subscribe(lists.Add);
            agent.Poll();
            agent.Poll();

            // the empty list the agent starts with, then the server's devices once: they did not change
            Assert.Equal(2, lists.Count);
            var camera = lists[1].Single(d => d.Name == "Bed camera");
            Assert.Equal(CameraId, camera.Id);
            Assert.Equal("127.0.0.1", camera.DeviceProperties.Single(p => p.Tag == "ip").Value);
            Assert.Equal("audio", lists[1].Single(d => d.Name == "PC audio").DeviceProperties.Single(p => p.Tag == "mediatype").Value);
        }

        [Fact]
        public void LiveAgent_FollowsTheServersRecordingState()
        {
            var agent = new LiveServiceAgent();
            var recording = new List<bool>();
            var sessions = new List<Guid>();
            var elapsed = TimeSpan.Zero;
            agent.IsRecording.Subscribe(recording.Add);
            agent.CurrentSimulationId.Subscribe(sessions.Add);
            agent.RecordingElapsed.Subscribe(t => elapsed = t > elapsed ? t : elapsed);

            // a session recorded on the server while the agent polls its status
            var session = Task.Run(() => (Dictionary<string, object>)Server.Run("RecordSession", 2));
            while (!session.IsCompleted)
            {
                agent.Poll();
                Thread.Sleep(100);
            }
            agent.Poll();

            Assert.Equal(new[] { false, true, false }, recording);
            Assert.Contains((Guid)session.Result["id"], sessions);
            Assert.Equal(Guid.Empty, sessions.Last());
            Assert.True(elapsed > TimeSpan.FromSeconds(1), elapsed.ToString());
        }
    }
}
