/*
 * Handles a request to pass a StUF LVO message on to the back office. Handle reloads the settings
 * and calls ForwardMessage, which hands the message to a lazily built back-office forwarder. That
 * forwarder wraps a lazily built WCF OntvangAsynchroon client pointed at the configured
 * back-office URL. No failure reaches the bus: any exception or false result moves the message XML
 * to the send-failed folder instead.
 */
namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    using Dorneno.Integrations.Base.WCFExtension;
    using Dorneno.Integrations.Common.Web;
    using Dorneno.Integrations.StUFLVO.Common.Reception;
    using Dorneno.Integrations.StUFLVO.Messages.Forward;
    using log4net;
    using Rebus.Handlers;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <summary>
    /// This message contains the xml which will be moved into
    /// back office folder according to the org and app.
    /// </summary>
    public class HandleForwardToBackofficeMessage : IHandleMessages<ForwardToBackOfficeRequest>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(HandleForwardToBackofficeMessage));

        private IBackOfficeMessageForwarder oloMessageForwarder;

        private IOntvangAsynchroon ontvangAsynchroonClient;

        private IForwarderSettings settings;

        /// <summary>
        /// Built once and then reused. The constructor argument is evaluated before the
        /// initializer, so InitializeClient has already filled the settings field when the later
        /// lines read this.settings directly.
        /// </summary>
        public IBackOfficeMessageForwarder OloMessageForwarder
        {
            get
            {
                return this.oloMessageForwarder
                    ?? (this.oloMessageForwarder = new BackOfficeMessageForwarder(this.OntvangAsynchroonClient)
                    {
                        MaxRetry = this.Settings.MaxRetry,
                        RetryInterval = this.Settings.RetryInterval,
                        SenderOrganization = this.settings.ReceiverOrganization,
                        SenderApplication = this.settings.ReceiverApplication,
                        ReceiverOrganization = this.settings.BackOfficeOrganization,
                        ReceiverApplication = this.settings.BackOfficeApplication,
                    });
            }

            set => this.oloMessageForwarder = value;
        }

        public IOntvangAsynchroon OntvangAsynchroonClient
        {
            // Created on first use. A client assigned through the setter replaces this, so
            // InitializeClient is never called.
            get => this.ontvangAsynchroonClient ?? (this.ontvangAsynchroonClient = this.InitializeClient());
            set => this.ontvangAsynchroonClient = value;
        }

        public IForwarderSettings Settings
        {
            get => this.settings ?? (this.settings = new ForwarderSettings());
            set => this.settings = value;
        }

        public Task Handle(ForwardToBackOfficeRequest message)
        {
            Logger.Debug("Handle(ForwardStufLvoRequest):Start");
            // Runs on every message, before any lazy member reads the settings.
            this.Settings.Load();
            this.ForwardMessage(message.StUfLvoRequest);
            Logger.Debug("Handle(ForwardStufLvoRequest):Ends");
            // Returns an already completed task, because all the work above runs synchronously.
            return Task.Delay(0);
        }

        private IOntvangAsynchroon InitializeClient()
        {
            EndpointAddress endpointAddress = null;

            try
            {
                Logger.Debug("Initializing OntvangAsynchroonClient Object");

                // A null BackOfficeUrl throws here and ends up in the catch below.
                endpointAddress = new EndpointAddress(this.Settings.BackOfficeUrl.AbsoluteUri);

                var ontvangAsynchroonClient = new OntvangAsynchroonClient(
                    WebUtil.CreateBasicBinding(false, false),
                    endpointAddress);
                IntegrationEndPointBehavior soapLoggerBehavior = new IntegrationEndPointBehavior();
                ontvangAsynchroonClient.Endpoint.EndpointBehaviors.Add(soapLoggerBehavior);

                Logger.Debug("OntvangAsynchroonClient initialized successfully..");

                return ontvangAsynchroonClient;
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("{0}", e);
                // The original exception appears only in the log. Callers see just this generic
                // one.
                throw new Exception("Failed to initiate  OntvangAsynchroonClient");
            }
        }

        private void ForwardMessage(Messages.Reception.StufLvoRequest message)
        {
            Logger.Debug("ForwardMessage:Start");
            var result = false;

            try
            {
                Logger.DebugFormat(
                    "Forwarding message to BackOffice... CorrelatationId = {0}",
                    message.CorrelationId);

                // Creating the forwarder and client happens inside this try. A failure while
                // building them is therefore also caught and treated like a failed send.
                result = this.OloMessageForwarder.ProcessMessage(message);
            }
            catch (Exception e)
            {
                Logger.Error("Exception " + e);
            }

            if (result)
            {
                Logger.InfoFormat("Forwarded message to BackOffice successfully.");
            }
            else
            {
                Logger.ErrorFormat("Failed to forwarded message to BackOffice.");
                // Reached both on a false result and after any exception above, since result then
                // stays false.
                ForwarderHelper.MoveToSendFailedFolder(message.XmlMessage, "BackOffice");
            }

            Logger.Debug("ForwardMessage:End");
        }
    }
}
