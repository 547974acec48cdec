/*
 * Sends each trace write over UDP to a single host and port as a log4net-style event. Every Write,
 * WriteLine, TraceData and TraceEvent overload reduces its input to a message, a source and a
 * log4net level name. The private Send chain then builds a Log4NetEvent with timestamp, thread,
 * application and Windows user name. It serializes the event, shortens the message so the payload
 * fits one datagram where it can, and sends it UTF-8 encoded. Socket errors are written to an
 * internal tracer instead of being thrown to the caller.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Security.Principal;
using System.Text;
using Dorneno.Logging.Formats;
using System.Threading;

namespace Dorneno.Shared.Logging
{
    public class UdpListener : TraceListener
    {
        /// <summary>
        /// 1472 bytes is a 1500-byte Ethernet MTU minus the 20-byte IPv4 header and the 8-byte UDP
        /// header, the largest payload that avoids IP fragmentation on such links.
        /// </summary>
        public const int MaximumDatagramSize = 1472;

        private static readonly ITracer _trace = Tracer.Create("Dorneno.Shared");

        /// <summary>
        /// Source name for the plain Write and WriteLine calls, which carry no source of their own.
        /// </summary>
        private const string _defaultSource = "Trace";

        private UdpClient _client;

        /// <summary>
        /// hostname:port initialization
        /// </summary>
        public UdpListener(String initializeData)
        {
            // The last colon splits host from port, so "loghost:5140" gives host "loghost" and
            // port 5140, and "::1:5140" gives host "::1". A string with no colon is rejected, and
            // a non-numeric port makes Int32.Parse throw FormatException.
            int index = initializeData.LastIndexOf(':');
            if (index < 0)
                throw new ArgumentException(initializeData + " is not in the expected format \"hostname:port\"", nameof(initializeData));
            var host = initializeData.Substring(0, index);
            var port = Int32.Parse(initializeData.Substring(index + 1));
            // A UdpClient created with a host and port is connected to that endpoint, so later
            // Send calls need no address.
            _client = new UdpClient(host, port);
        }

        /// <summary>
        /// Hostname + Port initialization
        /// </summary>
        public UdpListener(String hostname, int port)
        {
            _client = new UdpClient(hostname, port);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _client != null)
                _client.Close();
            base.Dispose(disposing);
        }

        public override void Write(string message)
        {
            // Plain messages always go out at INFO under the default source.
            this.Send(message, _defaultSource, "INFO", null);
        }

        public override void WriteLine(string message)
        {
            // WriteLine sends the same datagram as Write, because each call is already a separate
            // event and no line terminator is added.
            Write(message);
        }

        public override void Write(object o)
        {
            string level = "INFO";

            // Exceptions are raised to ERROR; any other object is sent at INFO.
            if (o is Exception)
                level = "ERROR";

            this.Send(o.ToString(), _defaultSource, level);
        }

        public override void WriteLine(object o)
        {
            Write(o);
        }

        public override void Write(string message, string category)
        {
            // The category string picks the level, as mapped by GetLogLevel(string).
            this.Send(message, _defaultSource, this.GetLogLevel(category));
        }

        public override void WriteLine(string message, string category)
        {
            this.Write(message, category);
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            // The event cache's DateTime becomes the event timestamp in place of the current time.
            this.Send(
                data.ToString(), source, this.GetLogLevel(eventType), 
                eventCache.DateTime
                );
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data)
        {
            // Items are joined with ", ", and a null item leaves an empty slot, so {1, null, 3}
            // becomes "1, , 3". A null array sends an empty message.
            StringBuilder sb = new StringBuilder();
            if (data != null)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (i != 0)
                        sb.Append(", ");

                    if (data[i] != null)
                        sb.Append(data[i].ToString());
                }
            }

            this.Send(
                sb.ToString(), source, this.GetLogLevel(eventType),
                eventCache.DateTime
                );
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            this.Send(
                message, source, this.GetLogLevel(eventType),
                eventCache.DateTime
                );
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            // The format is expanded once here, and the single-message overload does the rest.
            this.TraceEvent(eventCache, source, eventType, id, string.Format(format, args));
        }

        private void Send(string data) {
            try {
                byte[] encodedData = Encoding.UTF8.GetBytes(data);
                // An oversized payload is still sent after the warning. TruncateMessage shortens
                // only the message field, so other long fields can keep the payload above the
                // limit.
                if (encodedData.Length > MaximumDatagramSize) {
                    _trace.Warn("Datagram exceeds maximum size ({0}, max: {1})", encodedData.Length, MaximumDatagramSize);
                }
                _client.Send(encodedData, encodedData.Length);
            } catch (SocketException ex) {
                _trace.Error(ex);
            }
        }

        private void Send(Log4NetEvent logMessage)
        {
            var message = TruncateMessage(logMessage);
            Send(message);
        }

        /// <summary>
        /// Shortens the message by exactly the excess, measured in UTF-8 bytes. For a 1600-byte
        /// serialized event with a 400-byte message, the difference is 128, so the message is cut
        /// to 272 bytes and the event is serialized again.
        /// </summary>
        private static string TruncateMessage(Log4NetEvent logEvent)
        {
            var serialized = logEvent.Serialize();
            int serializedLength = System.Text.Encoding.UTF8.GetByteCount(serialized);
            if (serializedLength > MaximumDatagramSize)
            {
                int difference = serializedLength - MaximumDatagramSize;
                int messageLength = Encoding.UTF8.GetByteCount(logEvent.Message);
                int truncatedMessageLength = messageLength - difference;
                logEvent.Message = Common.TruncateUTF8String(logEvent.Message, truncatedMessageLength);
                serialized = logEvent.Serialize();
            }

            return serialized;
        }

        private void Send(String message, String source, String level, DateTimeOffset? timestamp = null)
        {
            // DateTimeOffset.Now is local time with its offset, not UTC.
            var utcTimestamp = timestamp ?? DateTimeOffset.Now;
            var currentThread = Thread.CurrentThread;
            Log4NetEvent logEvent = new Log4NetEvent
            {
                Message = message,
                Source = source,
                Level = level,
                Thread = currentThread.Name ?? currentThread.ManagedThreadId.ToString(),
                Timestamp = utcTimestamp,
                Application = AppDomain.CurrentDomain.FriendlyName,
                UserName = WindowsIdentity.GetCurrent().Name
            };

            Send(logEvent);
        }

        /// <summary>
        /// Critical becomes FATAL, Error ERROR, Warning WARN, Information INFO and Verbose DEBUG.
        /// All five activity types become TRACE, and any other value falls back to INFO.
        /// </summary>
        private string GetLogLevel(TraceEventType type)
        {
            switch (type)
            {
                case TraceEventType.Critical:
                    return "FATAL";
                case TraceEventType.Error:
                    return "ERROR";
                case TraceEventType.Warning:
                    return "WARN";
                // Log4Net doesn't support notice
                case TraceEventType.Information:
                    return "INFO";
                case TraceEventType.Verbose:
                    return "DEBUG";
                case TraceEventType.Start:
                case TraceEventType.Stop:
                case TraceEventType.Suspend:
                case TraceEventType.Resume:
                case TraceEventType.Transfer:
                    return "TRACE";
                default:
                    return "INFO";
            }
        }

        private string GetLogLevel(string category)
        {
            // The "SQL:" prefix check is case-sensitive and always yields DEBUG. Other categories
            // match case-insensitively, so "warning" gives WARN, and unknown categories default to
            // INFO.
            if (category.StartsWith("SQL:"))
                return "DEBUG";

            switch (category.ToUpperInvariant())
            {
                case "CRITICAL":
                    return "FATAL";
                case "ERROR":
                    return "ERROR";
                case "WARNING":
                    return "WARN";
                // Log4Net doesn't support notice
                case "INFORMATION":
                    return "INFO";
                case "VERBOSE":
                    return "DEBUG";
                case "START":
                case "STOP":
                case "SUSPEND":
                case "RESUME":
                case "TRANSFER":
                    return "TRACE";
                default:
                    return "INFO";
            }
        }
    }
}
