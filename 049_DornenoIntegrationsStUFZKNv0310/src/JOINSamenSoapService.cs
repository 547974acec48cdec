/*
 * Sends four kinds of StUF ZKN message to the vendor's subscriber endpoint and returns the Bv03
 * reply each one gets back. Each public operation wraps its message, builds a new SOAP client from
 * the vendor settings, calls the matching client operation and unwraps the result. Building the
 * client loads the client certificate, passes on the expected server thumbprint and attaches two
 * handlers, so each outgoing request and each reply is logged as a Request, Response or Fault. A
 * failure while logging is only written to log4net and does not break the call.
 */
using System;
using log4net;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.Log;

namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    public class JOINSamenSoapService
    {
        /// <summary>
        /// Used only to record exceptions thrown while writing the message log.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (JOINSamenSoapService));

        /// <summary>
        /// Read each time a client is built; the constructor guarantees it is not null.
        /// </summary>
        private JOINSamen vendor;

        /// <summary>
        ///     Creates a new instance of <see cref="JOINSamenSoapService" />.
        /// </summary>
        /// <param name="vendor">Leverancier voorgegevens met alle gegevens over leverancier.</param>
        public JOINSamenSoapService(JOINSamen vendor)
        {
            if (vendor == null)
            {
                throw new ArgumentNullException("vendor");
            }

            this.vendor = vendor;
        }

        public Bv03Bericht zakLk01(ZAKLk01 zakLk01)
        {
            var request = new ZAKLk01RequestWrapper(zakLk01);
            // A new client is built per call, so the certificate is loaded again for every message
            // sent.
            var client = GetJOINSamenSoapClient("zaklk01");
            var result = client.zakLk01(request);
            return result.Bv03Bericht;
        }

        public Bv03Bericht edcLk01(EDCLk01 edcLk01)
        {
            var request = new EDCLk01RequestWrapper(edcLk01);
            var client = GetJOINSamenSoapClient("edcLk01");
            var result = client.edcLk01(request);
            return result.Bv03Bericht;
        }

        public Bv03Bericht Bv01(Bv01Bericht bv01Bericht)
        {
            var request = new Bv01RequestWrapper(bv01Bericht);
            var client = GetJOINSamenSoapClient("bv01Bericht");
            var result = client.Bv01(request);
            return result.Bv03Bericht;
        }

        public Bv03Bericht Fo01(Fo01Bericht fo01Bericht)
        {
            var request = new Fo01RequestWrapper(fo01Bericht);
            var client = GetJOINSamenSoapClient("fo01Bericht");
            var result = client.Fo01(request);
            return result.Bv03Bericht;
        }

        public OntvangAsynchroonSoapClient GetJOINSamenSoapClient(string apiUrl)
        {
            // A null certificate stops the call here, before any request is sent.
            var certificate = WebUtil.GetCertificate(vendor.CertificateLocation, vendor.CertificatePassword);
            if (certificate == null)
            {
                throw new Exception("Failed to create certificate for JOIN Samen.");
            }

            // The expected server thumbprint comes from the vendor settings, and the client is
            // asked to delete attachments once the request is sent.
            var client = new OntvangAsynchroonSoapClient(
                vendor.SubscriberEndPoint, certificate)
                {
                    ExpectedServerCertificateThumbprint = vendor.ServerCertificateThumbprint,
                    DeleteAttachmentsAfterSendingRequest = true
                };

            // Because every client is new, each handler is subscribed exactly once per client.
            client.BeforeSendRequest += OntvangAsynchroonSoapClient_BeforeSendRequest;
            client.AfterReceiveReply += OntvangAsynchroonSoapClient_AfterReceiveReply;

            return client;
        }

        private void OntvangAsynchroonSoapClient_BeforeSendRequest(string correlationId, string soapAction,
            System.Text.StringBuilder message)
        {
            WriteMessageLog(correlationId, soapAction, message, MessageType.Request);
        }

        private void OntvangAsynchroonSoapClient_AfterReceiveReply(string correlationId, string soapAction,
            System.Text.StringBuilder message, bool errorOccured)
        {
            // The reply's error flag chooses between Fault and Response.
            WriteMessageLog(correlationId, soapAction, message, errorOccured ? MessageType.Fault : MessageType.Response);
        }

        private void WriteMessageLog(string correlationId, string soapAction, System.Text.StringBuilder message,
            MessageType type)
        {
            try
            {
                // Operation keeps the text after the last slash of the SOAP action, for example
                // "a/b/zakLk01" gives "zakLk01", and with no slash LastIndexOf returns -1 so the
                // whole action is kept. SessionId prefers the log4net logical-thread "SessionId"
                // property and falls back to the correlation id.
                MessageLoggerManager.Log(
                    new Message
                        {
                            Content = message,
                            Operation = soapAction.Substring(
                                soapAction.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase) + 1),
                            SessionId =
                                log4net.LogicalThreadContext.Properties["SessionId"]?.ToString() ?? correlationId,
                            Type = type
                        }, false);
            }
            catch (Exception e)
            {
                // The exception is swallowed so that logging can never fail the SOAP call.
                Logger.Error(e, e);
            }
        }
    }
}
