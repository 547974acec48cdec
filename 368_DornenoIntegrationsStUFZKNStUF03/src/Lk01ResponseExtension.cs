using System;
using System.IO;
using System.Web.Services.Protocols;
using log4net;


namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    /// <summary>
    /// Buffer stream that ignores the plain Close() call, so readers and writers wrapped around it
    /// can be flushed and dropped without closing the buffer.
    /// </summary>
    internal class ExtMemoryStream : MemoryStream
    {
        #region Methods

        [Obsolete("This method does not close the Stream.")]
        public override void Close()
        {
            //Use Close(bool) instead
        }

        /// <summary>
        /// Close(true) is the only way to actually close the buffer.
        /// </summary>
        public void Close(bool close)
        {
            if (close)
                base.Close();
        }

        /// <summary>
        /// This hides rather than overrides Dispose, so it runs only when called on an
        /// ExtMemoryStream reference.
        /// </summary>
        public void Dispose()
        {
            base.Close();
            base.Dispose();
        }

        #endregion
    }


    public class Lk01ResponseExtension : SoapExtension
    {
        #region Fields

        private Stream oldStream;

        private ExtMemoryStream newStream;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Lk01ResponseExtension));
        #endregion

        #region Methods

        /// <summary>
        /// Chains the given stream with a new buffer stream.
        /// </summary>
        /// <param name="stream">Old response stream</param>
        /// <returns>New response stream</returns>
        public override Stream ChainStream(Stream stream)
        {
            try
            {
                oldStream = stream;

                // The extension can be chained more than once; the previous buffer is released
                // before a new one is made.
                if (newStream != null)
                {
                    newStream.Close(true);
                    newStream.Dispose();
                }

                newStream = new ExtMemoryStream();
            }
            catch (Exception e)
            {
                Logger.Error(e , e);
                throw;
            }

            return newStream;
        }

        /// <summary>
        /// Get an attribute.
        /// </summary>
        /// <param name="methodInfo">Method info</param>
        /// <param name="attribute">Soap extension attribute</param>
        /// <returns>Attribute</returns>
        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return attribute;
        }

        /// <summary>
        /// Get an initializer.
        /// </summary>
        /// <param name="webServiceType">Web service type</param>
        /// <returns>NULL</returns>
        public override object GetInitializer(Type webServiceType)
        {
            return null;
        }
        
        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="initializer">Initializer</param>
        public override void Initialize(object initializer)
        {
            // DO NOTHING
        }

        /// <summary>
        /// Process a message.
        /// </summary>
        /// <param name="message">SOAP message</param>
        public override void ProcessMessage(SoapMessage message)
        {
            switch (message.Stage)
            {
                // Outgoing requests are passed through unchanged by copying the buffer to the wire
                // stream.
                case SoapMessageStage.AfterSerialize:
                    ProcessOutput();
                    break;
                // Incoming replies are read into the buffer and rewritten before WCF deserializes
                // them.
                case SoapMessageStage.BeforeDeserialize:
                    ProcessInput();
                    break;
                case SoapMessageStage.AfterDeserialize:
                    break;
                case SoapMessageStage.BeforeSerialize:
                    break;
                default:
                    throw new Exception("invalid stage");
            }
        }

        #region Copy

        /// <summary>
        /// Process the outputted stream.
        /// </summary>
        private void ProcessOutput()
        {
            try
            {
                newStream.Position = 0;
                Copy(newStream, oldStream);
            }
            catch (Exception e)
            {
                Logger.Error(e , e);
                // ERROR!
                throw;
            }
        }

        /// <summary>
        /// Process the inputted stream.
        /// </summary>
        private void ProcessInput()
        {
            try
            {
                // The wire stream is copied into the buffer first, because Modify reads from the
                // buffer.
                Copy(oldStream, newStream);
                Stream modified = Modify(newStream);
                // The rewritten text overwrites the buffer from the start; if Modify failed and
                // returned null, the original copy is left as is.
                newStream.Position = 0;

                if (modified != null)
                {
                    Copy(modified, newStream);
                }

                // Rewound so the deserializer reads from the beginning.
                newStream.Position = 0;
            }
            catch (Exception e)
            {
                Logger.Error(e , e);
                // ERROR!
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Modify a stream by replacing Bv04Bericht with Bv03Bericht.
        /// </summary>
        /// <param name="stream">Stream</param>
        /// <returns>Modified stream or NULL</returns>
        private static Stream Modify(Stream stream)
        {
            Stream modified = null;

            try
            {
                stream.Position = 0;
                // This is a plain text replace, so every occurrence of "Bv04Bericht" becomes
                // "Bv03Bericht", including element names and namespace text.
                modified = GenerateStreamFromString(new StreamReader(stream).ReadToEnd().Replace("Bv04Bericht", "Bv03Bericht"));
            }
            catch (Exception e)
            {
                Logger.Error(e, e);
                // ERROR!
            }

            return modified;
        }

        /// <summary>
        /// Generates stream from a string.
        /// </summary>
        /// <param name="s">The string</param>
        /// <returns>The generated stream</returns>
        public static Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Copy a stream into another stream.
        /// </summary>
        /// <param name="from">From stream</param>
        /// <param name="to">To stream</param>
        private static void Copy(Stream from, Stream to)
        {
            TextReader reader = new StreamReader(from);
            TextWriter writer = new StreamWriter(to);
            // WriteLine adds a line break after the content; readers and writers are not disposed,
            // so the ExtMemoryStream target stays open.
            writer.WriteLine(reader.ReadToEnd());
            writer.Flush();
        }

        #endregion
    }
}
