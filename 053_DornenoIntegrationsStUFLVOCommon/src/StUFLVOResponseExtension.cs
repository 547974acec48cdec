/*
 * Hooks into ASP.NET web service SOAP processing to rewrite the StUF LVO namespace of outgoing
 * messages. ChainStream swaps the wire stream for an in-memory buffer, and ProcessMessage then
 * moves data between the two at each stage. After serialization the buffered response is rewritten
 * and copied to the wire; before deserialization the incoming wire stream is copied into the
 * buffer unchanged, so the framework reads from the buffer. ChainStream must set both stream
 * fields before any stage runs.
 */
using System;
using System.IO;
using System.Linq;
using log4net;

namespace Dorneno.Integrations.StUFLVO.Common
{
    public class StUFLVOResponseExtension : System.Web.Services.Protocols.SoapExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StUFLVOResponseExtension));
        private Stream oldStream;
        private ExtMemoryStream newStream;

        public override System.IO.Stream ChainStream(System.IO.Stream stream)
        {
            try
            {
                oldStream = stream;

                //close stream
                if (newStream != null)
                {
                    // When this instance is chained again, the earlier buffer is released through
                    // the overloads that really close it, since the plain Close does nothing.
                    newStream.Close(true);
                    newStream.Dispose();
                }

                newStream = new ExtMemoryStream();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
            return newStream;
      }

        public override object GetInitializer(System.Web.Services.Protocols.LogicalMethodInfo methodInfo, System.Web.Services.Protocols.SoapExtensionAttribute attribute)
        {
            return attribute;
        }
        public override object GetInitializer(System.Type webServiceType)
        {
            return null;
        }
        public override void Initialize(object initializer)
        {

        }

        public override void ProcessMessage(System.Web.Services.Protocols.SoapMessage message)
        {
            switch (message.Stage)
            {
                case System.Web.Services.Protocols.SoapMessageStage.BeforeSerialize:
                    break;
                case System.Web.Services.Protocols.SoapMessageStage.AfterSerialize:
                    ProcessOutput();
                    break;
                case System.Web.Services.Protocols.SoapMessageStage.BeforeDeserialize:
                    ProcessInput();
                    break;
                case System.Web.Services.Protocols.SoapMessageStage.AfterDeserialize:
                    break;
                // Any stage outside the four known values is rejected with an exception.
                default:
                    throw new Exception("invalid stage");
            }
        }

        /// <summary>
        /// Reads the buffered response, rewrites the namespace and writes the result to the wire
        /// once.
        /// </summary>
        private void ProcessOutput()
        {
            try
            {
                newStream.Position = 0;
                //result
                Stream newStream1 = Modify(newStream);

                // Modify returns null on any failure, in which case the unmodified buffer is
                // written to the wire stream instead.
                if (newStream1 != null)
                    Copy(newStream1, oldStream);
                else
                {
                    newStream.Position = 0;
                    Copy(newStream, oldStream);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        void ProcessInput()
        {
            try
            {
                Logger.Debug("ProcessInput: Starts");
                //from old to new
                Copy(oldStream, newStream);

                // Rewinding the buffer lets the deserializer read the copied request from its
                // first byte.
                newStream.Position = 0;
                Logger.Debug("ProcessInput: Ends");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private static Stream Modify(Stream stream)
        {
            Stream newStream = null;

            try
            {
                Logger.Debug("Modify: Starts");

                string value;
                stream.Position = 0;
                TextReader reader = new StreamReader(stream);
                value = reader.ReadToEnd();

                // The text changes only when the StUFLVOVersion setting is 0311, which turns 0312
                // namespaces into 0311.
                value=Utility.ModifyLVOVersion(value);
                newStream = GenerateStreamFromString(value);

                Logger.Debug("Modify: Ends");

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return newStream;
        }

        public static Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinding lets the caller read the text from the start; the writer is left
            // undisposed so the MemoryStream stays open.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// The reader and writer are left undisposed because disposing them would also close the
        /// underlying streams; WriteLine appends a newline after the copied text.
        /// </summary>
        private static void Copy(Stream from, Stream to)
        {
            TextReader reader = new StreamReader(from);
            TextWriter writer = new StreamWriter(to);
            writer.WriteLine(reader.ReadToEnd());
            writer.Flush();
        }
    }

    /// <summary>
    /// Close is a no-op so code that closes the buffer leaves it readable for ProcessOutput; only
    /// Close(true) or this Dispose release it. Because this Dispose hides rather than overrides, a
    /// call through IDisposable reaches Stream.Dispose, which calls the no-op Close.
    /// </summary>
    class ExtMemoryStream : MemoryStream
    {
        [Obsolete("This method does not close the Stream.")]
        public override void Close() { }
        public void Close(bool close)
        {
            if (close)
                base.Close();

        }
        public void Dispose()
        {
            base.Close();
            base.Dispose();
        }
    }
}
