/*
 * A SOAP extension that logs each message after serialization and each message before
 * deserialization by swapping the wire stream for an in-memory buffer in ChainStream. After
 * serialization the buffer is logged as a Request and then copied to the original stream. Before
 * deserialization the original stream is copied into the buffer, logged as a Response and rewound
 * for the deserializer. A unique id, created on the first outgoing message of an instance, links
 * that instance's files together.
 */
using System;
using System.IO;
using System.Runtime.Remoting.Contexts;
using System.Web.Services.Protocols;
using log4net;

namespace Dorneno.Integrations.WebServices
{
    public class TraceExtension : SoapExtension
    {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(TraceExtension));
        /// <summary>
        /// Set only by InitContext and reused afterwards, so a later Response carries the same id.
        /// An incoming message with no earlier outgoing one is logged with no id.
        /// </summary>
        private string UniqueId { get; set; }

        /// <summary>
        /// The stream the framework passed to ChainStream, which is written after serialization and
        /// read before deserialization.
        /// </summary>
        private Stream oldStream;
        /// <summary>
        /// Calling Close() on this buffer leaves it open; only Close(true) or Dispose release it.
        /// </summary>
        private ExtMemoryStream newStream;

        public override Stream ChainStream(Stream stream)
        {
            Stream retVal;
            try
            {
                oldStream = stream;
                // If ChainStream runs again on the same instance, the earlier buffer is released
                // before a new one replaces it.
                if (newStream != null)
                {
                    newStream.Close(true);
                    newStream.Dispose();
                }
                // Returning the buffer makes the framework serialize into, or deserialize from,
                // memory instead of the original stream.
                newStream = new ExtMemoryStream();
                retVal = newStream;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                throw;
            }
            return retVal;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            // The attribute becomes the initializer, but Initialize ignores it, so no per-method
            // settings apply.
            return attribute;
        }

        public override object GetInitializer(Type webServiceType)
        {
            return null;
        }

        public override void Initialize(object initializer)
        {
        }

        /// <summary>
        /// Only two stages do any work, and any value outside the four handled stages throws.
        /// </summary>
        public override void ProcessMessage(SoapMessage message)
        {
            switch (message.Stage)
            {
                case SoapMessageStage.AfterSerialize:
                    WriteOutput(message);
                    break;
                case SoapMessageStage.BeforeDeserialize:
                    WriteInput(message);
                    break;
                case SoapMessageStage.BeforeSerialize:
                    break;
                case SoapMessageStage.AfterDeserialize:
                    break;
                default:
                    throw new Exception("invalid stage");
            }
        }

        private void WriteOutput(SoapMessage message)
        {
            try
            {
                Logger.DebugFormat("Request Message : Starts");

                // Must run before logging so that the Request file gets an id.
                InitContext();
                MessageLogger.Log(UniqueId, message, MessageType.Request, newStream);

                // Rewinds again so the copy starts at the beginning even if logging failed partway
                // through.
                newStream.Position = 0;
                // Without this copy the serialized message would never reach the original stream,
                // because the framework wrote only into the buffer.
                Copy(newStream, oldStream);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            Logger.DebugFormat("Request Message : Ends");
        }

        private void WriteInput(SoapMessage message)
        {
            try
            {
                Logger.DebugFormat("Response Message : Starts");

                Logger.DebugFormat("UniqueId : {0}", UniqueId);

                // The buffer is filled from the original stream first, because the logger reads it
                // from position 0.
                Copy(oldStream, newStream);
                MessageLogger.Log(UniqueId, message, MessageType.Response, newStream);
                // Rewinds so that deserialization reads the copied message from its start.
                newStream.Position = 0;
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            Logger.DebugFormat("Response Message : Ends");
        }

        /// <summary>
        /// Copies as text: reads all of the source through a StreamReader, writes it followed by a
        /// line terminator, and flushes so the bytes reach the target. Neither wrapper is closed,
        /// which leaves both streams open.
        /// </summary>
        static void Copy(Stream from, Stream to)
        {
            TextReader tr = new StreamReader(from);
            StreamWriter tw = new StreamWriter(to);
            tw.WriteLine(tr.ReadToEnd());
            tw.Flush();
        }

        private void InitContext()
        {
            Logger.Debug("InitContext : Start");
            if (string.IsNullOrWhiteSpace(UniqueId))
            {
                // The "N" format gives 32 hex digits with no hyphens.
                UniqueId = Guid.NewGuid().ToString("N");
            }
            Logger.DebugFormat("Generated UniqueId  : {0}", UniqueId);
            Logger.Debug("InitContext : Ends");
        }
    }

    /// <summary>
    /// Labels the direction in log file names and chooses the folder, with Request going to
    /// Outgoing and Response to Incoming.
    /// </summary>
    public enum MessageType
    {
        Response = 0,
        Request = 1
    }
}
