/*
 * Writes trace output as plain lines for standard streams: Critical and Error messages go to
 * standard error, all others to standard output. Object data is turned into text first, exceptions
 * as their message followed by the stack trace, and null data is dropped.
 */
using System;
using System.Diagnostics;

namespace Dorneno.Shared.Logging
{
    public class ContainerTraceListener : TraceListenerBase
    {
        protected override void TraceInternal(TraceEventData e, string message)
        {
            switch (e.Type)
            {
                case TraceEventType.Critical:
                case TraceEventType.Error:
                    WriteStdErr(message);
                    break;
                default:
                    WriteStdOut(message);
                    break;
            }
        }

        protected override void TraceInternal(TraceEventData e, object data)
        {
            if (data == null)                
                return;

            var ex = data as Exception;
            if (ex != null)
            {
                var message = ex.Message;
                // Only the message and stack trace are written; inner exceptions are not.
                TraceInternal(e, message + "\r\n" + ex.StackTrace);
            }
            else
                TraceInternal(e, data.ToString());
        }

        private void WriteStdOut(string message)
        {
            Console.WriteLine(message);            
        }

        private void WriteStdErr(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
