/*
 * Collects timestamped diagnostic lines in a shared buffer and sends them to the hosting web page.
 * Trace appends only while App.ShowDiagnostics is set. PushToClient hands the accumulated text to
 * the page's logError script and then empties the buffer, so each message is sent once.
 */
using System;
using System.Text;
using System.Windows.Browser;


namespace PrivoVio.Helpers
{
    public class DiagnosticsTracer : IDiagnosticsTracer
    {
        private StringBuilder _builder;
        private object _lock = new object();

        public DiagnosticsTracer()
        {
            _builder = new StringBuilder();
        }

        public void Trace(string message)
        {
            if (App.ShowDiagnostics)
            {
                // The header is written only into an empty buffer, so after each push or clear the
                // next message starts a new block.
                if (_builder.Length == 0) _builder.AppendLine("Diagnostics trace:");
                _builder.AppendLine(message + "    " + DateTime.Now.ToString());
            }
        }

        public void PushToClient()
        {
            // Nothing is sent when no message has been traced.
            if (_builder.Length > 0)
            {
                // The text is HTML-encoded before it reaches the page's script.
                HtmlPage.Window.CreateInstance("logError",
                    HttpUtility.HtmlEncode(_builder.ToString()));
                Clear();
            }
        }

        public void Clear()
        {
            _builder.Clear();
        }

        public override string ToString()
        {
            if (_builder != null)
                return _builder.ToString();
            return "";
        }
        /// <summary>
        /// This overload passes id 0 and level 0.
        /// </summary>
        public void Debug(string function, params string[] parameters) { Debug(0, 0, function, parameters); }
        public void Debug(int id, int level, string function, params string[] parameters)
        {
            lock (_lock)
            {
                var buffer = new StringBuilder();
                var now = DateTime.Now;
                // For example, id 7 on managed thread 26 with function "Load" and parameters "a"
                // and "b" builds "  7 01A [Load] : a b ".
                buffer.AppendFormat("{0,3} ", id);
                buffer.AppendFormat("{0:X3} ", System.Threading.Thread.CurrentThread.ManagedThreadId);
                buffer.Append("[" + function + "] ");
                if (parameters.Length != 0)
                {
                    buffer.Append(": ");
                    foreach (var p in parameters)
                    {
                        buffer.Append(p + " ");
                    }
                }
            }
        }
    }
}
