using System.Threading;
using System.Web;

namespace Dramevan.Web
{
    /// <summary>
    /// ASP.NET's synchronization context of a request (AspNetSynchronizationContext), which Mono's System.Web lacks: what
    /// is sent to it runs within the request's HttpContext. MVC completes an asynchronous action (DeviceFinderController's
    /// searches) through the context the request ran under; without it the action's view is rendered on a pool thread
    /// without HttpContext.Current and fails.
    /// </summary>
    public class RequestSynchronizationContext : SynchronizationContext
    {
        private readonly HttpContext _context;

        public RequestSynchronizationContext(HttpContext context)
        {
            _context = context;
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            var previous = HttpContext.Current;
            HttpContext.Current = _context;
            try
            {
                d(state);
            }
            finally
            {
                HttpContext.Current = previous;
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            ThreadPool.QueueUserWorkItem(_ => Send(d, state));
        }

        public override SynchronizationContext CreateCopy()
        {
            return new RequestSynchronizationContext(_context);
        }
    }
}
