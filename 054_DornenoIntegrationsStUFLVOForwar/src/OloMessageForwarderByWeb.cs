/*
 * Sends a ForwardToOloRequest to a remote service through an injected IOntvangAsynchroon client
 * and retries on failure. ProcessMessage loops while the try count is below MaxRetry and calls
 * GetResponse, which picks the concrete request type, stamps sender and receiver into its
 * stuurgegevens, wraps its Data and calls the matching client operation. A non-null Bv03Bericht
 * ends the loop with true. A null response or a SOAP, web or other exception counts a try and
 * sleeps. A StUfLvoBusinessException ends the loop at once with false. MaxRetry and RetryInterval
 * are plain settable properties and stay at zero until assigned.
 */
using Dorneno.Integrations.Common;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
using Dorneno.Integrations.StUFLVO.Common.Forwarder;
using Dorneno.Integrations.StUFLVO.Messages.Forward;
using log4net;
using System;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public class OloMessageForwarderByWeb : OloMessageForwarder
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OloMessageForwarderByWeb));
        /// <summary>
        /// Required; the constructor rejects null, so GetResponse can call it without a check.
        /// </summary>
        private readonly IOntvangAsynchroon ontvangAsynchroonClient;

        public OloMessageForwarderByWeb(IOntvangAsynchroon ontvangAsynchroonClient)
        {
            if (ontvangAsynchroonClient == null) throw new ArgumentNullException("ontvangAsynchroonClient");
            this.ontvangAsynchroonClient = ontvangAsynchroonClient;
        }

        /// <summary>
        /// Upper bound on tries, not on retries after a first attempt: MaxRetry 3 means at most
        /// three calls.
        /// </summary>
        public int MaxRetry { get; set; }

        /// <summary>
        /// Seconds; each sleep multiplies it by 1000 to get Thread.Sleep milliseconds, so 10 waits
        /// 10000 ms.
        /// </summary>
        public int RetryInterval { get; set; }

        /// <summary>
        /// Tries at most MaxRetry times; MaxRetry of 0 or less sends nothing and returns false. A
        /// null response is counted as a failed try like the other failures.
        /// Each failure sleeps before the next try, including after the last one. Example:
        /// MaxRetry 5 and RetryInterval 10 block for up to 50 seconds.
        /// </summary>
        public override bool ProcessMessage(ForwardToOloRequest forwardToOloRequest)
        {
            Logger.Debug("ProcessMessage:Start");

            bool isMessageProcessed = false;
            int retryCount = 0;

            while (retryCount < MaxRetry)
            {
                try
                {
                    // Logged on every try, so a message that fails five times appears five times
                    // at debug level.
                    Logger.DebugFormat("The request message {0}", forwardToOloRequest.XmlMessage);

                    Bv03Bericht response = GetResponse(forwardToOloRequest);
                    // A null response is not an exception, so it must be counted and slept here or
                    // the loop would never end.
                    if (response != null)
                    {
                        Logger.Info("Response received successfully");
                        if (response.stuurgegevens != null)
                        {
                            Logger.DebugFormat("Response Berichtcode is {0}", response.stuurgegevens.berichtcode);
                        }
                        // Serializer.Serialize runs whenever a response arrives, even with debug
                        // logging off, because the argument is built before DebugFormat is called.
                        Logger.DebugFormat("Response description is {0}", Serializer.Serialize(response));
                        isMessageProcessed = true;
                        // Leaves the loop at once so a successful send is never repeated.
                        break;
                    }
                    else
                    {
                        retryCount++;
                        Thread.Sleep(RetryInterval * 1000);
                    }
                }
                catch (SoapException soapException)
                {
                    // The sleep comes before logging, so the error entry appears RetryInterval
                    // seconds after the failure.
                    retryCount++;
                    Thread.Sleep(RetryInterval * 1000);
                    Logger.ErrorFormat("SoapException code {0}", soapException.Code);
                    // Detail can be null.
                    Logger.ErrorFormat("SoapException error details is {0}", soapException.Detail != null ? soapException.Detail.InnerXml.Trim() : string.Empty);
                    Logger.ErrorFormat("SoapException InnerException {0}", soapException.InnerException);
                }
                catch (WebException webException)
                {
                    retryCount++;
                    Thread.Sleep(RetryInterval * 1000);
                    Logger.ErrorFormat("WebException Message {0}", webException.Message);
                    Logger.Error("WebException " + webException);
                }
                catch (StUfLvoBusinessException businessException)
                {
                    // This handler sits ahead of the general Exception handler. A business
                    // exception, such as the one GetResponse throws for an unsupported request
                    // type, stops the loop at once with no count or sleep and leaves
                    // isMessageProcessed false.
                    Logger.ErrorFormat("BusinessException Message {0}", businessException.Message);
                    break;
                }
                catch (Exception exception)
                {
                    // Any other failure, including errors thrown inside the client call, is
                    // treated like a transport error and retried.
                    retryCount++;
                    Thread.Sleep(RetryInterval * 1000);
                    Logger.ErrorFormat("Exception Message {0}", exception.Message);
                    Logger.Error("Exception " + exception);
                }
            }

            Logger.DebugFormat("Message processed = {0}", isMessageProcessed);
            Logger.Debug("ProcessMessage:End");
            // False comes back either after MaxRetry failed tries or after a business exception,
            // so callers cannot tell the two apart from the return value.
            return isMessageProcessed;
        }

        private Bv03Bericht GetResponse(ForwardToOloRequest forwardToOloRequest)
        {
            Bv03Bericht responseMessage;

            // Every cast is evaluated up front; as yields null for a non-matching type instead of
            // throwing, so only a branch whose type matches can pass its null check.
            var requestMessage = forwardToOloRequest as VrgDi01AanvragenAanvullingRequest;
            var requestMessage1 = forwardToOloRequest as VrgDi01OpvragenAanvraagRequest;
            var requestMessage2 = forwardToOloRequest as VrgDi01WijzigStatusRequest;
            var requestMessage3 = forwardToOloRequest as VrgDi01WijzigBevoegdGezagRequest;
            var requestMessage4 = forwardToOloRequest as VrgDi01WijzigProcedureRequest;
            var requestMessage5 = forwardToOloRequest as VrgDi01AanvragenAdviesRequest;
            var requestMessage6 = forwardToOloRequest as VrgDi01KoppelZaakAanAanvraagRequest;
            var requestMessage7 = forwardToOloRequest as VrgDi01OpvragenOrganisatieGegevensRequest;
            var requestMessage8 = forwardToOloRequest as VrgDi01AanhoudenBeslissingRequest;

            // The order of checks decides which operation is called; a matched request whose Data
            // is null is not sent and moves on to the later checks.
            if (requestMessage != null && requestMessage.Data != null)
            {
                // Stamping happens on each try and writes the same zender and ontvanger values
                // again before every client call.
                SetSenderReceiver(requestMessage.Data.stuurgegevens);
                // The wrapper carries Data into the client operation, and only its Bv03Bericht is
                // returned; a null one makes ProcessMessage retry.
                responseMessage = ontvangAsynchroonClient.vrgDi01AanvragenAanvulling(new VrgDi01AanvragenAanvullingRequestWrapper(requestMessage.Data)).Bv03Bericht;
            }
            else if (requestMessage1 != null && requestMessage1.Data != null)
            {
                SetSenderReceiver(requestMessage1.Data.stuurgegevens);
                responseMessage = ontvangAsynchroonClient.vrgDi01OpvragenAanvraag(new VrgDi01OpvragenAanvraagRequestWrapper(requestMessage1.Data)).Bv03Bericht;
            }
            else if (requestMessage2 != null && requestMessage2.Data != null)
            {
                SetSenderReceiver(requestMessage2.Data.stuurgegevens);
                responseMessage = ontvangAsynchroonClient.vrgDi01WijzigStatus(new VrgDi01WijzigStatusRequestWrapper(requestMessage2.Data)).Bv03Bericht;
            }
            else if (requestMessage3 != null && requestMessage3.Data != null)
            {
                SetSenderReceiver(requestMessage3.Data.stuurgegevens);
                responseMessage = ontvangAsynchroonClient.vrgDi01WijzigBevoegdGezag(new VrgDi01WijzigBevoegdGezagRequestWrapper(requestMessage3.Data)).Bv03Bericht;
            }
            else if (requestMessage4 != null && requestMessage4.Data != null)
            {
                SetSenderReceiver(requestMessage4.Data.stuurgegevens);
                responseMessage = ontvangAsynchroonClient.vrgDi01WijzigProcedure(new VrgDi01WijzigProcedureRequestWrapper(requestMessage4.Data)).Bv03Bericht;
            }
            else if (requestMessage5 != null && requestMessage5.Data != null)
            {
                SetSenderReceiver(requestMessage5.Data.stuurgegevens);
                responseMessage = ontvangAsynchroonClient.vrgDi01AanvragenAdvies(new VrgDi01AanvragenAdviesRequestWrapper(requestMessage5.Data)).Bv03Bericht;
            }
            else if (requestMessage6 != null && requestMessage6.Data != null)
            {
                SetSenderReceiver(requestMessage6.Data.stuurgegevens);
                responseMessage = ontvangAsynchroonClient.vrgDi01KoppelZaakAanAanvraag(new VrgDi01KoppelZaakAanAanvraagRequestWrapper(requestMessage6.Data)).Bv03Bericht;
            }
            else if (requestMessage7 != null && requestMessage7.Data != null)
            {
                SetSenderReceiver(requestMessage7.Data.stuurgegevens);
                responseMessage = ontvangAsynchroonClient.vrgDi01OpvragenOrganisatieGegevens(new VrgDi01OpvragenOrganisatieGegevensRequestWrapper(requestMessage7.Data)).Bv03Bericht;
            }
            else if (requestMessage8 != null && requestMessage8.Data != null)
            {
                SetSenderReceiver(requestMessage8.Data.stuurgegevens);
                responseMessage = ontvangAsynchroonClient.vrgDi01AanhoudenBeslissing(new VrgDi01AanhoudenBeslissingRequestWrapper(requestMessage8.Data)).Bv03Bericht;
            }
            else
            {
                // Reached for an unsupported request type or when the matched type carries no
                // Data; ProcessMessage then stops without retrying.
                throw new StUfLvoBusinessException("BE130201");
            }
            return responseMessage;
        }
    }
}
