// Stand-in for ELMAH 1.2 (not served): errors are kept in the process's memory log (like ELMAH's MemoryErrorLog),
// raised through ErrorSignal and listed by the elmah.axd page (ErrorLogPageFactory).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Elmah
{
    public class Error
    {
        public Error() { Time = DateTime.Now; }

        public Error(Exception e) : this(e, null) { }

        public Error(Exception e, HttpContext context) : this()
        {
            Exception = e;
            var baseException = e.GetBaseException();
            Message = baseException.Message;
            Type = baseException.GetType().FullName;
            Source = baseException.Source;
            Detail = e.ToString();
            var http = e as HttpException;
            if (http != null) StatusCode = http.GetHttpCode();
            if (context != null)
            {
                HostName = context.Request.Url.Host;
                if (context.User != null) User = context.User.Identity.Name;
            }
        }

        public Exception Exception { get; private set; }
        public string ApplicationName { get; set; }
        public string HostName { get; set; }
        public string Type { get; set; }
        public string Source { get; set; }
        public string Message { get; set; }
        public string Detail { get; set; }
        public string User { get; set; }
        public DateTime Time { get; set; }
        public int StatusCode { get; set; }
        public string WebHostHtmlMessage { get; set; }
    }

    public class ErrorLogEntry
    {
        public ErrorLogEntry(ErrorLog log, string id, Error error)
        {
            Log = log;
            Id = id;
            Error = error;
        }

        public ErrorLog Log { get; private set; }
        public string Id { get; private set; }
        public Error Error { get; private set; }
    }

    public abstract class ErrorLog
    {
        private static readonly ErrorLog _default = new MemoryErrorLog();

        public static ErrorLog GetDefault(HttpContext context)
        {
            return _default;
        }

        public abstract string Log(Error error);
        public abstract ErrorLogEntry GetError(string id);
        public abstract int GetErrors(int pageIndex, int pageSize, IList errorEntryList);
    }

    public class MemoryErrorLog : ErrorLog
    {
        private const int Size = 500;
        private readonly List<ErrorLogEntry> _entries = new List<ErrorLogEntry>();

        public override string Log(Error error)
        {
            var id = Guid.NewGuid().ToString();
            lock (_entries)
            {
                _entries.Insert(0, new ErrorLogEntry(this, id, error));
                if (_entries.Count > Size) _entries.RemoveAt(Size);
            }
            return id;
        }

        public override ErrorLogEntry GetError(string id)
        {
            lock (_entries) return _entries.FirstOrDefault(e => e.Id == id);
        }

        public override int GetErrors(int pageIndex, int pageSize, IList errorEntryList)
        {
            lock (_entries)
            {
                foreach (var entry in _entries.Skip(pageIndex * pageSize).Take(pageSize))
                    errorEntryList.Add(entry);
                return _entries.Count;
            }
        }
    }

    public class ErrorSignal
    {
        private readonly HttpContext _context;

        private ErrorSignal(HttpContext context) { _context = context; }

        public static ErrorSignal FromCurrentContext()
        {
            return new ErrorSignal(HttpContext.Current);
        }

        public void Raise(Exception e)
        {
            ErrorLog.GetDefault(_context).Log(new Error(e, _context));
        }
    }

    /// <summary>The elmah.axd page: the list of logged errors, or one error's detail (?id=).</summary>
    public class ErrorLogPageFactory : IHttpHandlerFactory, IHttpHandler
    {
        public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated) { return this; }
        public void ReleaseHandler(IHttpHandler handler) { }
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            var log = ErrorLog.GetDefault(context);
            var response = context.Response;
            response.ContentType = "text/html";
            response.Write("<html><head><title>Error log</title></head><body>");
            var id = context.Request.QueryString["id"];
            if (id != null)
            {
                var entry = log.GetError(id);
                if (entry == null) { response.StatusCode = 404; response.Write("<p>Error not found.</p>"); }
                else
                {
                    response.Write("<h1>" + HttpUtility.HtmlEncode(entry.Error.Type + ": " + entry.Error.Message) + "</h1>");
                    response.Write("<pre>" + HttpUtility.HtmlEncode(entry.Error.Detail) + "</pre>");
                    response.Write(entry.Error.WebHostHtmlMessage);
                }
            }
            else
            {
                var entries = new List<ErrorLogEntry>();
                var total = log.GetErrors(0, int.MaxValue, entries);
                response.Write("<h1>Error log (" + total + ")</h1><table><tr><th>Time</th><th>Host</th><th>Type</th><th>Message</th></tr>");
                foreach (var e in entries)
                    response.Write(string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td><a href=\"?id={3}\">{4}</a></td></tr>",
                        e.Error.Time, HttpUtility.HtmlEncode(e.Error.HostName), HttpUtility.HtmlEncode(e.Error.Type), e.Id,
                        HttpUtility.HtmlEncode(e.Error.Message)));
                response.Write("</table>");
            }
            response.Write("</body></html>");
        }
    }
}
