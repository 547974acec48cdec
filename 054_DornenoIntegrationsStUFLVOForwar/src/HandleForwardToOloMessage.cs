namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    using Dorneno.Integrations.Base.WCFExtension;
    using Dorneno.Integrations.Common.Web;
    using Dorneno.Integrations.StUFLVO.Common;
    using Dorneno.Integrations.StUFLVO.Common.Forwarder;
    using Dorneno.Integrations.StUFLVO.Messages.Forward;
    using log4net;
    using Rebus.Bus;
    using Rebus.Handlers;
    using System;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    /// <summary>
    /// This message contains the xml which will be moved into
    /// OLO folder according to the org and app.
    /// </summary>
    public class HandleForwardToOloMessage : IHandleMessages<ForwardToOloRequest>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(HandleForwardToOloMessage));

        private IOloMessageForwarder oloMessageForwarder;

        private IOntvangAsynchroon ontvangAsynchroonClient;

        private IForwarderSettings settings;

        private X509Certificate2 x509Certificate;

        /// <summary>
        /// Gets or sets a value indicating whether this instance has sent response.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has sent response; otherwise, <c>false</c>.
        /// </value>
        private bool HasSentResponse { get; set; }

        /// <summary>
        /// Gets or sets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus { get; set; }

        public IOloMessageForwarder OloMessageForwarder
        {
            get
            {
                if (this.oloMessageForwarder == null)
                {
                    // Use the web service if configured
                    if (this.Settings.ForwardToOloByWebService)
                    {
                        this.oloMessageForwarder = new OloMessageForwarderByWeb(this.OntvangAsynchroonClient)
                        {
                            MaxRetry = this.Settings.MaxRetry,
                            RetryInterval = this.Settings.RetryInterval
                        };
                    }
                    else // Old logic where we forward messages by moving to Outgoing folder
                    {
                        this.oloMessageForwarder = new OloMessageForwarderInFolder(this.Settings.OutgoingPath);
                    }

                    // The settings field is already loaded here because Settings was read in the
                    // if above. The identities are applied to both transport kinds alike.
                    this.oloMessageForwarder.SenderOrganization = this.settings.ReceiverOrganization;
                    this.oloMessageForwarder.SenderApplication = this.settings.ReceiverApplication;
                    this.oloMessageForwarder.ReceiverOrganization = this.settings.OLOOrganization;
                    this.oloMessageForwarder.ReceiverApplication = this.settings.OLOApplication;
                }

                return this.oloMessageForwarder;
            }

            set => this.oloMessageForwarder = value;
        }

        /// <summary>
        /// Gets or sets the ontvang asynchroon client.
        /// </summary>
        /// <value>
        /// The ontvang asynchroon client.
        /// </value>
        public IOntvangAsynchroon OntvangAsynchroonClient
        {
            get
            {
                if (this.ontvangAsynchroonClient == null)
                {
                    this.ontvangAsynchroonClient = this.InitializeClient();
                }

                return this.ontvangAsynchroonClient;
            }

            set => this.ontvangAsynchroonClient = value;
        }

        private IOntvangAsynchroon InitializeClient()
        {
            bool useSSL = false;
            // A null OloUrl throws here, before the try block, so it is not wrapped as the generic
            // client failure.
            string url = this.Settings.OloUrl.AbsoluteUri;
            EndpointAddress endpointAddress = null;

            try
            {
                Logger.Debug("Initializing OntvangAsynchroonClient Object");

                if (!string.IsNullOrEmpty(url))
                {
                    // Only the scheme decides the binding. Any https address gets an SSL binding
                    // and requires the certificate.
                    useSSL = url.StartsWith("https", StringComparison.OrdinalIgnoreCase);
                }

                // LVO-260: Test environments connects with full OLO url.
                // So "Certificate" should be used from settings for OLO URL
                if (useSSL)
                {
                    // Use the current user certificate for ssl calls
                    try
                    {
                        // A missing certificate is logged as an error right below and rethrown.
                        if (this.X509Certificate == null)
                        {
                            throw new Exception("Failed to load Certificate.");
                        }

                        endpointAddress = new EndpointAddress(new Uri(url), new AddressHeader[0]);

                        Logger.DebugFormat("Certificate loaded successfully.");
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                        throw;
                    }
                }
                else
                {
                    endpointAddress = new EndpointAddress(url);
                }

                var ontvangAsynchroonClient = new OntvangAsynchroonClient(
                    WebUtil.CreateBasicBinding(useSSL, false),
                    endpointAddress);
                // The certificate is also assigned for plain http. It is null when no certificate
                // path is configured.
                ontvangAsynchroonClient.ClientCredentials.ClientCertificate.Certificate = this.X509Certificate;
                IntegrationEndPointBehavior soapLoggerBehavior = new IntegrationEndPointBehavior();
                ontvangAsynchroonClient.Endpoint.EndpointBehaviors.Add(soapLoggerBehavior);

                Logger.Debug("OntvangAsynchroonClient initialized successfully..");

                return ontvangAsynchroonClient;
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("{0}", e);
                throw new Exception("Failed to initiate  OntvangAsynchroonClient");
            }
        }

        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public IForwarderSettings Settings
        {
            get => this.settings ?? (this.settings = new ForwarderSettings());
            set => this.settings = value;
        }

        private X509Certificate2 X509Certificate
        {
            get
            {
                // The certificate is loaded only once. When no path is configured it stays null
                // and loading is tried again on every access.
                if (this.x509Certificate == null && !string.IsNullOrWhiteSpace(this.Settings.OLOCertificatePath))
                {
                    this.x509Certificate = WebUtil.GetCertificate(
                        this.Settings.OLOCertificatePath,
                        this.Settings.OLOCertificatePassword);
                }

                return this.x509Certificate;
            }
        }

        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public Task Handle(ForwardToOloRequest message)
        {
            // Errors that escape here are logged and rethrown, so the bus can retry this message.
            try
            {
                Logger.Debug("Handle(ForwardToOloRequest):Start");

                this.Settings.Load();

                this.ForwardMessage(message);

                Logger.Debug("Handle(ForwardToOloRequest):Ends");
            }
            catch (Exception e)
            {
                Logger.Error("Exception " + e);
                throw;
            }

            return Task.Delay(0);
        }

        /// <summary>
        /// Forwards the message.
        /// </summary>
        /// <param name="message">The message.</param>
        private void ForwardMessage(ForwardToOloRequest message)
        {
            Logger.Debug("ForwardMessage:Start");
            var result = false;

            try
            {
                // The LVO version in the XML is rewritten before sending. The rewritten text is
                // also what goes to the failed folder.
                message.XmlMessage = Utility.ModifyLVOVersion(message.XmlMessage);

                Logger.DebugFormat("Forwarding message to OLO... CorrelatationId = {0}", message.CorrelationId);

                result = this.OloMessageForwarder.ProcessMessage(message);
            }
            catch (Exception e)
            {
                Logger.Error("Exception " + e);
            }

            if (result)
            {
                Logger.InfoFormat("Forwarded message to OLO successfully.");
            }
            else
            {
                Logger.ErrorFormat("Failed to forwarded message to OLO.");
                Logger.DebugFormat("MoveToSendFailedFolder XmlMessage = " + message.XmlMessage);
                // Failed messages are set aside under the OLO label, separate from back office
                // failures.
                ForwarderHelper.MoveToSendFailedFolder(message.XmlMessage, "OLO");
            }

            Logger.Debug("ForwardMessage:End");
        }
    }
}
