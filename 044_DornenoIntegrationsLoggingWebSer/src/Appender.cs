/*
 * Sends log4net events to a remote logging web service through a generated SOAP client.
 * ActivateOptions builds the client once from the configured URL, timeout and optional proxy
 * settings. Append checks the event against an optional level range, copies its fields and the API
 * key into a WebServiceCommunicationInformation payload, and queues it with LogAsync. Failures
 * while sending are passed to the log4net ErrorHandler both directly and through the LogCompleted
 * callback, and OnClose disposes the client. A chain of XML helpers serializes objects to a
 * stream, a byte array or a string, and deserializes a string back.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using log4net.Appender;
using log4net.Core;
using log4net.Filter;
using Dorneno.Integrations.Logging.WebServiceAppender.LoggingService;

namespace Dorneno.Integrations.Logging.WebServiceAppender
{
    /// <summary>
    /// This class is an Appender can do remote logging.
    /// </summary>
    public class Appender : AppenderSkeleton
    {
        #region Private field members
        private String apiKey;
        private String url;
        private Int32 timeoutSeconds;
        /// <summary>
        /// When left false, InitializeServiceConnection attaches no proxy and every proxy field
        /// below is ignored.
        /// </summary>
        private bool useProxy = false;
        private String proxyUrl;
        /// <summary>
        /// Nullable so an unset value can be told apart from an explicit false;
        /// InitializeServiceConnection then keeps the WebProxy default instead.
        /// </summary>
        private bool? proxyBypassOnLocal;
        private bool? proxyUseDefaultCredentials;
        private String proxyCredentialsDomain;
        private String proxyCredentialsUserName;
        private String proxyCredentialsPassword;
        /// <summary>
        /// Only LevelMin and LevelMax are read, by Append; the filter's own decision logic is not
        /// invoked here.
        /// </summary>
        private LevelRangeFilter filter;
        /// <summary>
        /// Created by InitializeServiceConnection, used by Append for every event, and disposed and
        /// cleared by OnClose.
        /// </summary>
        private LoggingService.LoggingService _serviceLogging = null;
        #endregion

        #region Public Instance Properties
        public LevelRangeFilter Filter
        {
            set
            {
                filter = value;
            }
            get
            {
                return filter;
            }
        }

        public String ApiKey
        {
            set
            {
                this.apiKey = value;
            }
            get
            {
                return apiKey;
            }
        }

        public String Url
        {
            set
            {
                this.url = value;
            }
            get
            {
                return url;
            }
        }

        public Int32 TimeoutSeconds
        {
            set
            {
                this.timeoutSeconds = value;
            }
            get
            {
                return timeoutSeconds;
            }
        }

        public bool UseProxy
        {
            set
            {
                this.useProxy = value;
            }
            get
            {
                return useProxy;
            }
        }

        public String ProxyUrl
        {
            set
            {
                this.proxyUrl = value;
            }
            get
            {
                return proxyUrl;
            }
        }

        public bool ProxyBypassOnLocal
        {
            set
            {
                this.proxyBypassOnLocal = value;
            }
            get
            {
                // Reports true when never set, although InitializeServiceConnection reads the
                // field and falls back to WebProxy's own default (false) in that case.
                return proxyBypassOnLocal.GetValueOrDefault(true);
            }
        }

        public bool ProxyUseDefaultCredentials
        {
            set
            {
                this.proxyUseDefaultCredentials = value;
            }
            get
            {
                // Same pattern as ProxyBypassOnLocal: unset reads as true here but leaves
                // WebProxy's default (false) during initialization.
                return proxyUseDefaultCredentials.GetValueOrDefault(true);
            }
        }
        public String ProxyCredentialsDomain
        {
            set
            {
                this.proxyCredentialsDomain = value;
            }
            get
            {
                return proxyCredentialsDomain;
            }
        }

        public String ProxyCredentialsUserName
        {
            set
            {
                this.proxyCredentialsUserName = value;
            }
            get
            {
                return proxyCredentialsUserName;
            }
        }

        public String ProxyCredentialsPassword
        {
            set
            {
                this.proxyCredentialsPassword = value;
            }
            get
            {
                return proxyCredentialsPassword;
            }
        }
        #endregion

        #region Override implementation of AppenderSkeleton

        /// <summary>
        /// Activates the options once they have been set and initializes the service connection.
        /// </summary>
        public override void ActivateOptions()
        {
            base.ActivateOptions();
            // log4net sets the configured properties before calling ActivateOptions, so the client
            // is built with the final URL, timeout and proxy values.
            InitializeServiceConnection();
        }

        /// <summary>
        /// This method is called by the AppenderSkeleton.DoAppend
        /// method
        /// </summary>
        /// <param name="loggingEvent">the event to log</param>
        /// <remarks>
        /// <para>Sends the event using a Web Service. Configure the appender with the correct url
        /// of the Logging Service.</para>
        /// </remarks>
        protected override void Append(LoggingEvent loggingEvent)
        {
            try
            {
                // Both bounds are inclusive; with LevelMin WARN and LevelMax ERROR, a WARN or
                // ERROR event is sent and an INFO or FATAL event is dropped. A null filter sends
                // every event.
                bool filterSaysLog = (filter == null || (loggingEvent.Level >= filter.LevelMin && loggingEvent.Level <= filter.LevelMax));

                if (filterSaysLog)
                {
                    string message = loggingEvent.RenderedMessage;

                    // The guard leaves a null message as null instead of calling Trim on it.
                    if (!String.IsNullOrEmpty(message))
                    {
                        message = message.Trim();
                    }

                    // ContextInformation is never set here, so the payload carries it as null.
                    WebServiceCommunicationInformation log = new WebServiceCommunicationInformation();
                    log.ApiKey = apiKey;
                    // ToString on an exception includes its type, message and stack trace, so the
                    // service receives the full text rather than a serialized object.
                    if (loggingEvent.ExceptionObject != null) log.ExceptionSerializedAsString = loggingEvent.ExceptionObject.ToString();
                    log.Level = loggingEvent.Level.Name;
                    log.Message = message;
                    log.LoggerName = loggingEvent.LoggerName;
                    log.LocationInfo = loggingEvent.LocationInformation.FullInfo;
                    // LogAsync returns without waiting; a fresh Guid as the user state gives each
                    // outstanding call its own identity, and the outcome arrives later in
                    // _serviceLogging_LogCompleted.
                    _serviceLogging.LogAsync(log, Guid.NewGuid());
                }
            }
            catch (Exception e)
            {
                // Catching here keeps a failure to build or queue the call from propagating back
                // into the application's logging call.
                ErrorHandler.Error("Unable to send loggingEvent to Logging Service", e, ErrorCode.WriteFailure);
            }
        }

        protected override bool RequiresLayout
        {
            // Returning false lets log4net accept the appender without a configured layout, since
            // the payload uses RenderedMessage.
            get { return false; }
        }

        protected override void OnClose()
        {
            base.OnClose();
            // The client is cleared after disposal so a later ActivateOptions call builds a new
            // one.
            if (_serviceLogging != null)
            {
                _serviceLogging.Dispose();
                _serviceLogging = null;
            }
        }

        private void InitializeServiceConnection()
        {
            try
            {
                // Repeated ActivateOptions calls keep the existing client and its settings; only
                // the first call after construction or OnClose creates one.
                if (_serviceLogging == null)
                {
                    _serviceLogging = new LoggingService.LoggingService();
                    _serviceLogging.LogCompleted += _serviceLogging_LogCompleted;
                    // An empty or null Url leaves the endpoint compiled into the generated client.
                    if (!String.IsNullOrEmpty(url))
                    {
                        _serviceLogging.Url = url;
                    }

                    if (timeoutSeconds > 0)
                    {
                        // The setting is in seconds and the client expects milliseconds: 30
                        // becomes 30000. Zero or negative values keep the client's default
                        // timeout.
                        _serviceLogging.Timeout = timeoutSeconds * 1000;
                    }

                    if (useProxy)
                    {
                        WebProxy proxy = new WebProxy();
                        // ProxyUrl must be an absolute URI when UseProxy is true; otherwise the
                        // Uri constructor throws and the catch below reports it.
                        proxy.Address = new Uri(proxyUrl);
                        proxy.BypassProxyOnLocal = proxyBypassOnLocal.GetValueOrDefault(proxy.BypassProxyOnLocal);
                        proxy.UseDefaultCredentials = proxyUseDefaultCredentials.GetValueOrDefault(proxy.UseDefaultCredentials);
                        // Explicit domain, user name and password are attached only when default
                        // credentials are off.
                        if (!proxy.UseDefaultCredentials)
                        {
                            NetworkCredential credentials = new NetworkCredential();
                            credentials.Domain = proxyCredentialsDomain;
                            credentials.UserName = proxyCredentialsUserName;
                            credentials.Password = proxyCredentialsPassword;
                            proxy.Credentials = credentials;
                        }
                        _serviceLogging.Proxy = proxy;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception here leaves _serviceLogging in whatever state it reached.
                ErrorHandler.Error("Could not initialize the service", e, ErrorCode.GenericFailure);
            }
        }

        private void _serviceLogging_LogCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Runs when an asynchronous LogAsync call finishes; only failed calls are reported,
            // successful ones are ignored.
            if (e.Error != null)
            {
                ErrorHandler.Error("Unable to send loggingEvent to Logging Service", e.Error, ErrorCode.WriteFailure);
            }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Serializes an object to a XML string.
        /// </summary>
        private string SerializeToString(object serializationSubject)
        {
            // Each level of the serialization chain checks for null itself, so every entry point
            // rejects null with the same parameter name.
            if (serializationSubject == null) throw new ArgumentNullException("serializationSubject");

            // Hop there, serialize your object and the magic will happen for you :-)
            byte[] data = SerializeToByteArray(serializationSubject);

            // Byte... what ? Nonsense... A plain-text string!
            string target = System.Text.Encoding.UTF8.GetString(data, 0, data.Length);

            // The returned string is the XML bytes decoded as UTF-8 text.
            return target;
        }

        /// <summary>
        /// Deserializes a XML string to an object.
        /// </summary>
        public static object DeserializeObject(string serializationSubject, Type type)
        {
            // The string is re-encoded as UTF-8 bytes and read from a memory stream, so the XML
            // root must match the given type or Deserialize throws.
            XmlSerializer serializer = new XmlSerializer(type);
            byte[] asBytes = System.Text.Encoding.UTF8.GetBytes(serializationSubject);
            Stream ms = new MemoryStream(asBytes);
            object deserialized = serializer.Deserialize(ms);

            return deserialized;
        }

        /// <summary>
        /// Serializes an object to a byte[] array
        /// </summary>
        public static byte[] SerializeToByteArray(object serializationSubject)
        {
            if (serializationSubject == null) throw new ArgumentNullException("serializationSubject");

            // We'll use a MemoryStream here, because a byte array makes us suffer more
            System.IO.MemoryStream target = (MemoryStream)SerializeToStream(serializationSubject);

            // The cast holds because SerializeToStream returns a MemoryStream; ToArray copies its
            // whole content before the stream is closed.
            byte[] asBytes = target.ToArray();
            target.Close();

            return asBytes;
        }

        /// <summary>
        /// Serializes an object to a stream
        /// </summary>
        public static Stream SerializeToStream(object serializationSubject)
        {
            if (serializationSubject == null) throw new ArgumentNullException("serializationSubject");

            MemoryStream target = new MemoryStream();
            SerializeIntoStream(serializationSubject, target);

            // Rewinding puts the returned stream at the start of the XML so the caller can read it
            // at once; the caller then owns the stream.
            target.Seek(0, System.IO.SeekOrigin.Begin);

            return target;
        }

        /// <summary>
        /// Serializes an object into an ordinary stream
        /// </summary>
        public static void SerializeIntoStream(object serializationSubject, Stream serializationStream)
        {
            if (serializationSubject == null) throw new ArgumentNullException("serializationSubject");
            if (serializationStream == null) throw new ArgumentNullException("serializationStream");

            // The serializer is built from the runtime type, so derived types are
            // written with their own members. A type that XmlSerializer cannot handle makes this
            // throw.
            XmlSerializer serializer = new XmlSerializer(serializationSubject.GetType());
            // Writing starts at the stream's current position and the stream is left open.
            serializer.Serialize(serializationStream, serializationSubject);
        }
        #endregion

    }
}
