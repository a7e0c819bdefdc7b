/*
 * A SignalR hub relays timed comments during a recorded simulation and stores them through the
 * injected ISimulationManager. On connect, the caller gets a flag for whether it is an
 * Administrator or Instructor, plus the recording status. Super users then get the stored comments
 * replayed. Clients join the Master or Slave group by calling SetupGroup themselves. Send
 * broadcasts to the Master group, so non-super users receive their own comments only through a
 * direct echo. The hub instance holds no comment state; comments live in the simulation manager.
 */
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Unity;
using Dramevan.Poco;
using System;
using System.Threading.Tasks;
using System.Web;

namespace Dramevan.Web.Helpers.Comments
{
    [HubName("CommentsHub")]
    public class CommentsHub : Hub
    {
        /// <summary>
        /// Group names that SetupGroup assigns by role; broadcasts in Send target only the Master
        /// group.
        /// </summary>
        private static readonly string MasterGroupName = "Master";
        private static readonly string SlaveGroupName = "Slave";

        /// <summary>
        /// Variable will hold the manager responsible for the simulation.
        /// This is used to pass comments to the simulation object, to store as part of the recording.
        /// </summary>
        private ISimulationManager _simulationManager;
        /// <summary>
        /// Init the interface.
        /// </summary>
        /// <param name="simulationManager"></param>
        public CommentsHub(ISimulationManager simulationManager)
        {
            _simulationManager = simulationManager;
        }
        /// <summary>
        /// Unity Object Factory
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static object CreateCommentsHub( Unity.IUnityContainer p)
        {
            // Builds the hub for the Unity container by resolving the simulation manager, so each
            // hub instance shares whatever ISimulationManager the container returns.
            return new CommentsHub(p.Resolve<ISimulationManager>());
        }

        public override Task OnConnected()
        {
            // This flag checks the two roles without the IsAuthenticated test that IsSuperUser
            // adds.
            Clients.Caller.setupUI(HttpContext.Current.User.IsInRole("Administrator") || HttpContext.Current.User.IsInRole("Instructor"));
            Clients.Caller.setRecordingStatus(_simulationManager.IsRecording);
            // Load the existing comments.
            LoadSubmittedComments();
            // Finish the task.
            return base.OnConnected();
        }

        public override Task OnReconnected()
        {
            // Load the existing comments.
            LoadSubmittedComments();
            return base.OnReconnected();
        }

        public void Send(string name, string message, string status)
        {
            // Comments sent while no recording runs are dropped without any reply to the client.
            if (_simulationManager.IsRecording)
            {
                var clientId = Context.ConnectionId;
                var commentToLog = new Comment();
                // The SignalR connection id is parsed as a GUID, so the stored client id matches
                // the connection that sent it.
                commentToLog.ClientId = new Guid(clientId);
                commentToLog.ClientName = name;
                commentToLog.Created = DateTime.UtcNow;
                commentToLog.SimulationId = _simulationManager.SessionInfo.SimulationGuid;
                commentToLog.Status = status;
                commentToLog.Text = message;

                // The offset is the time since recording started minus the total paused time. For
                // example, 12,345.6 ms elapsed rounds to 12,346, and subtracting 2,000 ms of pause
                // gives 10,346. Without a start time, the field keeps its default.
                var recordingStarted = _simulationManager.SessionInfo.RecordingStartedServerTime;
                if (recordingStarted.HasValue)
                {
                    commentToLog.CommentSubmittedMilliseconds = (int)Math.Round(DateTime.UtcNow.Subtract(recordingStarted.Value).TotalMilliseconds, 0);
                    commentToLog.CommentSubmittedMilliseconds -= this._simulationManager.SessionInfo.GetTotalPauseTimeMilliseconds();
                }


                // Super users are expected to be in the Master group, so the group message reaches
                // them too. Other callers are not in Master, so they get a separate copy to see
                // their own comment.
                if (this.IsSuperUser)
                {
                    Clients.Group(MasterGroupName).addNewMessageToPage(commentToLog.CommentSubmittedMilliseconds.ToString(), name, message, status, clientId);
                }
                else
                {
                    Clients.Group(MasterGroupName).addNewMessageToPage(commentToLog.CommentSubmittedMilliseconds.ToString(), name, message, status, clientId);
                    Clients.Caller.addNewMessageToPage(commentToLog.CommentSubmittedMilliseconds.ToString(), name, message, status, clientId);
                }

                // Insert the comment.
                _simulationManager.AddCommentToSimulation(commentToLog);
            }
        }

        /// <summary>
        /// Clients must call this themselves, since OnConnected does not add them to any group.
        /// </summary>
        public Task SetupGroup()
        {
            if (IsSuperUser)
            {
                return Groups.Add(Context.ConnectionId, MasterGroupName);
            }
            return Groups.Add(Context.ConnectionId, SlaveGroupName);
        }

        private void LoadSubmittedComments()
        {
            if (this.IsSuperUser && _simulationManager.IsRecording)
            {
                var comments = _simulationManager.GetSimulationComments();
                // The client list is cleared first so that a reconnect replays the stored comments
                // without duplicating ones already shown.
                Clients.Caller.clearComments();
                foreach (var comment in comments)
                {
                    Clients.Caller.addNewMessageToPage(comment.CommentSubmittedMilliseconds.ToString(), comment.ClientName, comment.Text, comment.Status, comment.ClientId);
                }
            }
        }

        /// <summary>
        /// A user counts as a super user only when authenticated and in the Administrator or
        /// Instructor role; this decides group membership, comment replay and echo behaviour.
        /// </summary>
        private bool IsSuperUser
        {
            get
            {
                return HttpContext.Current.User.Identity.IsAuthenticated && (HttpContext.Current.User.IsInRole("Administrator") || HttpContext.Current.User.IsInRole("Instructor"));
            }
        }
    }
}
