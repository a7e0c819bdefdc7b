/*
 * Exception class SegmentError, created with or without a message.
 */
using System;

namespace Dramevan.Storage
{
    public class SegmentError : Exception
    {
        public SegmentError()
        {
        }

        public SegmentError(string message)
            : base(message)
        {
        }
    }
}
