/*
 * Keeps diagnostic text in a StringBuilder buffer that ToString reads and that Clear and
 * PushToClient empty. Debug formats one trace line per call under a lock.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;

namespace BelreNix.Helpers
{
    public class DiagnosticsTracer : IDiagnosticsTracer
    {
        /// <summary>
        /// Created in the constructor. PushToClient and Clear empty it, and ToString returns its
        /// contents.
        /// </summary>
        private StringBuilder _builder;
        /// <summary>
        /// Lets only one thread at a time run the formatting block in Debug.
        /// </summary>
        private object _lock = new object();

        public DiagnosticsTracer() 
        {
           _builder = new StringBuilder();
        }

        public void Trace(string message)
        {
        }

        public void PushToClient()
        {
            // An empty buffer is left alone, and a non-empty one is cleared.
            if (_builder.Length > 0)
            {
                Clear();

            }
        }

        public void Clear()
        {
            _builder.Clear();
        }

        public override string ToString()
        {
            // Returns "" rather than null when there is no builder.
            if (_builder != null)
            {
                return _builder.ToString();
            }

            return "";
        }

        public void Debug(int id, int level, string function, params string[] parameters)
        {
            // Build the output message.
            lock (_lock)
            {
                // For id 7 on managed thread 26 with function "Load" and parameters "a","b", this
                // builds "  7 01A [Load] : a b ". The id is right-aligned to width 3, and the
                // thread id is written as at least three hex digits.
                StringBuilder FunctionCall = new StringBuilder();
                DateTime FunctionCallTime = DateTime.Now;

                // First append the function debug id.
                FunctionCall.AppendFormat("{0,3} ", id);

                // Append the thread id
                FunctionCall.AppendFormat("{0:X3} ", Thread.CurrentThread.ManagedThreadId);

                FunctionCall.Append("[" + function + "] ");


                // If there are parameters append them here.
                if (parameters.Length > 0)
                {
                    // With no parameters, nothing is written after "[function] ", not even the ":
                    // " separator.
                    FunctionCall.Append(": ");
                    foreach (string param in parameters)
                    {
                        FunctionCall.Append(param + " ");
                    }
                }
            }
        }

    }
}
