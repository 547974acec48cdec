/*
 * Receives StUF LVO messages over WCF, forwards each one as a request over ServiceBus and waits
 * for the reply matching the incoming reference number, then answers with a Bv03 receipt or a SOAP
 * fault carrying a Fo03 error message. Every public operation runs the same sequence: load
 * settings, require a message body, convert its stuurgegevens into a DornenoStuurgegevens, build a
 * request holding the body, its XML and a CorrelationId, send and block, then wait through
 * ResponseHandler. The private helpers build the reply's control data, turning the incoming sender
 * into the receiver and using the configured receiver identity as the sender. FaultException
 * instances leave an operation unchanged, while every other exception is logged and replaced by a
 * generic BE10000 Fo03 fault.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using log4net;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
using Dorneno.Integrations.StUFLVO.Common.Reception;
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using Dorneno.Integrations.StUFLVO.Messaging;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Messaging.ResponseHandler;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.StUFLVO.ReceptionService
{
    /// <summary>
    /// The ServiceBehavior Namespace sets the XML namespace used for this service in its metadata.
    /// AspNetCompatibility Allowed lets it be hosted with ASP.NET compatibility mode either on or
    /// off.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OntvangAsynchroon : IOntvangAsynchroon
    {
        /// <summary>
        /// One logger for the type, shared by every instance and thread. Operations write Start and
        /// End at Debug, receipt and reply at Info, and failures at Error.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(OntvangAsynchroon));
        /// <summary>
        /// Copied from the incoming reference number near the start of each operation and read by
        /// that operation's later log lines. It is not cleared between calls.
        /// </summary>
        private string referentienummer;
        /// <summary>
        /// Stays null until ResponseHandler is first read or a value is assigned to it.
        /// </summary>
        private IResponseHandler responseHandler;
        /// <summary>
        /// Filled lazily by ConfigurationSettingManager, in the same way responseHandler is.
        /// </summary>
        private IConfigurationSettingManager configurationSettingManager;

        /// <summary>
        /// Handler that every operation uses to obtain the reply for a correlation id. A value
        /// assigned before the first read replaces the default, and once created the same handler
        /// is reused for the lifetime of this instance.
        /// </summary>
        internal IResponseHandler ResponseHandler
        {
            get
            {
                // The null-coalescing assignment builds the default only on the first read. It
                // creates ResponseHandlerSettings from ConfigurationSettingManager, so that
                // property is resolved first.
                return responseHandler ??
                       (responseHandler =
                            new ResponseHandler(new ResponseHandlerSettings(ConfigurationSettingManager)));
            }
            set { responseHandler = value; }
        }

        /// <summary>
        /// On first read this falls back to the static BootStraper.configurationSettingManager and
        /// caches it in the field. A value set earlier through the setter takes precedence.
        /// </summary>
        internal IConfigurationSettingManager ConfigurationSettingManager
        {
            get { return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager); }
            set { configurationSettingManager = value; }
        }

        /// <summary>
        /// Static, so it is shared by all calls and instances. It holds the last mapped code; the
        /// fault and log line use a per-call copy.
        /// </summary>
        private static string StUFCode { get; set; }

        /// <summary>
        /// Handles the omvDi01 submission. It returns a wrapper whose Bv03Bericht is set when a
        /// reply arrives. A business exception reply becomes a Fo03 fault, and any exception that
        /// is not a FaultException becomes the BE10000 fault.
        /// </summary>
        public omvDi01AanbiedenAanvraagResponseWrapper omvDi01AanbiedenAanvraag(omvDi01AanbiedenAanvraagRequestWrapper omvDi01AanbiedenAanvraagRequest)
        {
            // Settings load before anything else in the call, so later reads of Settings.Instance
            // (the zender identity in the reply) see loaded values.
            Common.Settings.Instance.Load();
            // Created up front and returned at the end. On the success path only its Bv03Bericht
            // is filled in.
            var receiptVerificationResponse = new omvDi01AanbiedenAanvraagResponseWrapper();

            logger.Debug($"omvDi01AanbiedenAanvraag:Start");
            try
            {
                if (omvDi01AanbiedenAanvraagRequest!=null && omvDi01AanbiedenAanvraagRequest.omvDi01AanbiedenAanvraag == null)
                {
                    // This is thrown inside the try, so the general catch logs it and the caller
                    // receives the BE10000 "Unknown error" fault instead of this exception.
                    throw new NullReferenceException("Object omvDi01AanbiedenAanvraag is null");
                }

                // Starts from an empty DornenoStuurgegevens. A message without stuurgegevens still
                // has an object to read Referentienummer from and to pass to the reply builders.
                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (omvDi01AanbiedenAanvraagRequest.omvDi01AanbiedenAanvraag.stuurgegevens != null)
                {
                    // GetCommonStuurgegevens converts the message-specific control data into the
                    // common form. Its Referentienummer becomes the correlation id and the reply's
                    // crossRefnummer, and its ZenderApplicatie and ZenderOrganisatie become the
                    // reply's ontvanger.
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(omvDi01AanbiedenAanvraagRequest.omvDi01AanbiedenAanvraag.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(omvDi01AanbiedenAanvraag), referentienummer);
                // The request carries the body object in Data and its XML text in XmlMessage.
                // CorrelationId is the incoming reference number, which is also the key the reply
                // is awaited under.
                var omvDi01AanbiedenAanvraagRequestMessage = new OmvDi01AanbiedenAanvraagRequest()
                {
                    CorrelationId = dornenoStuurgegevens.Referentienummer,
                    Data = omvDi01AanbiedenAanvraagRequest.omvDi01AanbiedenAanvraag,
                    XmlMessage = Serializer.Serialize(omvDi01AanbiedenAanvraagRequest.omvDi01AanbiedenAanvraag)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(OmvDi01AanbiedenAanvraagRequest));
                // Send returns a task. GetAwaiter().GetResult() blocks this call until the task
                // completes and rethrows its exception directly, not wrapped in an
                // AggregateException, so the catch blocks below see the original exception type.
                ServiceBus.Send(omvDi01AanbiedenAanvraagRequestMessage).GetAwaiter().GetResult();
                // Waits under the same CorrelationId that was put on the outgoing message, so the
                // reply must carry that value to be matched.
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(omvDi01AanbiedenAanvraagRequestMessage.CorrelationId);
                // A null reply is logged with the reference number and answered with the generic
                // fault.
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    // The fault thrown here is a FaultException, so the first catch below logs it
                    // again and rethrows it as it is, without converting it.
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    // The receipt echoes the incoming reference number as crossRefnummer and gets
                    // a new GUID as its own referentienummer. For example, incoming reference "R1"
                    // gives crossRefnummer "R1" and a GUID string as referentienummer.
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else if (response is BusinessExceptionMessage)
                {
                    // The `as` cast cannot yield null here because the `is` test just passed. The
                    // business error becomes a Fo03 fault addressed back to the original sender.
                    throw CreateFo03BerichtException(response as BusinessExceptionMessage, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                // FaultException, including the FaultException<Fo03Bericht> instances built in
                // this method, is logged and rethrown with `throw;`, which keeps its detail and
                // stack trace.
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception lands here, such as the NullReferenceException above or a
                // non-fault exception from Send or Serializer. It is logged and replaced by the
                // BE10000 fault, which is built without stuurgegevens and so has no
                // referentienummer or crossRefnummer.
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"omvDi01AanbiedenAanvraag:End");

            // Reached only when no exception left the try block.
            return receiptVerificationResponse;
        }

        /// <summary>
        /// Same sequence as omvDi01AanbiedenAanvraag, sending a WwvDi01AanbiedenAanvraagRequest and
        /// answering with a wwv receipt wrapper.
        /// </summary>
        public wwvDi01AanbiedenAanvraagResponseWrapper wwvDi01AanbiedenAanvraag(wwvDi01AanbiedenAanvraagRequestWrapper wwvDi01AanbiedenAanvraagRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new wwvDi01AanbiedenAanvraagResponseWrapper();

            logger.Debug($"wwvDi01AanbiedenAanvraag:Start");
            try
            {
                // A null wrapper or a null body both raise NullReferenceException inside the try,
                // and both leave the service as the BE10000 fault.
                if (wwvDi01AanbiedenAanvraagRequest.wwvDi01AanbiedenAanvraag == null)
                {
                    throw new NullReferenceException("Object wwvDi01AanbiedenAanvraag is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (wwvDi01AanbiedenAanvraagRequest.wwvDi01AanbiedenAanvraag.stuurgegevens != null)
                {
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(wwvDi01AanbiedenAanvraagRequest.wwvDi01AanbiedenAanvraag.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", "ABTLk01Request", referentienummer);
                // The object initializer runs Serializer.Serialize before anything is sent, so a
                // serialization failure ends the call before any message reaches the bus.
                var wwvDi01AanbiedenAanvraagRequestMessage = new WwvDi01AanbiedenAanvraagRequest()
                {
                    CorrelationId = dornenoStuurgegevens.Referentienummer,
                    Data = wwvDi01AanbiedenAanvraagRequest.wwvDi01AanbiedenAanvraag,
                    XmlMessage = Serializer.Serialize(wwvDi01AanbiedenAanvraagRequest.wwvDi01AanbiedenAanvraag)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(WwvDi01AanbiedenAanvraagRequest));
                // The reply is awaited only after this send has completed.
                ServiceBus.Send(wwvDi01AanbiedenAanvraagRequestMessage).GetAwaiter().GetResult();
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(wwvDi01AanbiedenAanvraagRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else if (response is BusinessExceptionMessage)
                {
                    // The explicit cast follows a passed `is` test, so it cannot throw
                    // InvalidCastException. The fault's ontvanger comes from dornenoStuurgegevens.
                    throw CreateFo03BerichtException((BusinessExceptionMessage)response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"wwvDi01AanbiedenAanvraag:End");

            return receiptVerificationResponse;
        }

        /// <summary>
        /// Handles omvDu01 delivery with the same pattern. Its log lines read
        /// dornenoStuurgegevens.Referentienummer, the value that was just copied into the
        /// referentienummer field.
        /// </summary>
        public omvDu01LeverenAanvraagResponseWrapper omvDu01LeverenAanvraag(omvDu01LeverenAanvraagRequestWrapper omvDu01LeverenAanvraagRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new omvDu01LeverenAanvraagResponseWrapper();

            logger.Debug($"omvDu01LeverenAanvraag:Start");
            try
            {
                if (omvDu01LeverenAanvraagRequest.omvDu01LeverenAanvraag == null)
                {
                    throw new NullReferenceException("Object omvDu01LeverenAanvraag is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                // Without stuurgegevens, the empty default built above is kept and used both for
                // correlation and for the reply header.
                if (omvDu01LeverenAanvraagRequest.omvDu01LeverenAanvraag.stuurgegevens != null)
                {
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(omvDu01LeverenAanvraagRequest.omvDu01LeverenAanvraag.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(omvDu01LeverenAanvraagRequest), dornenoStuurgegevens.Referentienummer);
                var omvDu01LeverenAanvraagRequestMessage = new OmvDu01LeverenAanvraagRequest()
                {
                    CorrelationId = dornenoStuurgegevens.Referentienummer,
                    Data = omvDu01LeverenAanvraagRequest.omvDu01LeverenAanvraag,
                    XmlMessage = Serializer.Serialize(omvDu01LeverenAanvraagRequest.omvDu01LeverenAanvraag)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(OmvDu01LeverenAanvraagRequest));
                // Blocks until the OmvDu01LeverenAanvraagRequest has been handed to the bus.
                ServiceBus.Send(omvDu01LeverenAanvraagRequestMessage).GetAwaiter().GetResult();
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(omvDu01LeverenAanvraagRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    // The receipt header is built by CreateBv03Bericht through GetBv03Bericht,
                    // with this service as zender.
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else if (response is BusinessExceptionMessage)
                {
                    throw CreateFo03BerichtException((BusinessExceptionMessage)response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"omvDu01LeverenAanvraag:End");

            return receiptVerificationResponse;
        }

        /// <summary>
        /// Same pattern as the other operations, but a reply that is not a receipt goes to
        /// GetFaultException. That method throws a Fo03 fault when the reply is a
        /// BusinessExceptionMessage.
        /// </summary>
        public wwvDu01LeverenAanvraagResponseWrapper wwvDu01LeverenAanvraag(wwvDu01LeverenAanvraagRequestWrapper wwvDu01LeverenAanvraagRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new wwvDu01LeverenAanvraagResponseWrapper();

            logger.Debug($"wwvDu01LeverenAanvraag:Start");
            try
            {
                if (wwvDu01LeverenAanvraagRequest.wwvDu01LeverenAanvraag == null)
                {
                    throw new NullReferenceException("Object wwvDu01LeverenAanvraag is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (wwvDu01LeverenAanvraagRequest.wwvDu01LeverenAanvraag.stuurgegevens != null)
                {
                    // The converted stuurgegevens feeds both the correlation id and the reply
                    // addressing.
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(wwvDu01LeverenAanvraagRequest.wwvDu01LeverenAanvraag.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(wwvDu01LeverenAanvraag), dornenoStuurgegevens.Referentienummer);
                var wwvDu01LeverenAanvraagRequestMessage = new WwvDu01LeverenAanvraagRequest()
                {
                    CorrelationId = dornenoStuurgegevens.Referentienummer,
                    Data = wwvDu01LeverenAanvraagRequest.wwvDu01LeverenAanvraag,
                    XmlMessage = Serializer.Serialize(wwvDu01LeverenAanvraagRequest.wwvDu01LeverenAanvraag)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(WwvDu01LeverenAanvraagRequest));
                ServiceBus.Send(wwvDu01LeverenAanvraagRequestMessage).GetAwaiter().GetResult();
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(wwvDu01LeverenAanvraagRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", dornenoStuurgegevens.Referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", dornenoStuurgegevens.Referentienummer);
                }
                else
                {
                    // A FaultException thrown by GetFaultException passes through the first catch
                    // unchanged.
                    GetFaultException(response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"wwvDu01LeverenAanvraag:End");

            return receiptVerificationResponse;
        }

        /// <summary>
        /// Handles vrgDi01AanvragenVooroverleg. CorrelationId is read from the referentienummer
        /// field, which was assigned from dornenoStuurgegevens just before, so it holds the same
        /// reference number the other operations use.
        /// </summary>
        public vrgDi01AanvragenVooroverlegResponseWrapper vrgDi01AanvragenVooroverleg(vrgDi01AanvragenVooroverlegRequestWrapper vrgDi01AanvragenVooroverlegRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new vrgDi01AanvragenVooroverlegResponseWrapper();

            logger.Debug($"vrgDi01AanvragenVooroverleg:Start");
            try
            {
                if (vrgDi01AanvragenVooroverlegRequest.vrgDi01AanvragenVooroverleg == null)
                {
                    throw new NullReferenceException("Object vrgDi01AanvragenVooroverleg is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (vrgDi01AanvragenVooroverlegRequest.vrgDi01AanvragenVooroverleg.stuurgegevens != null)
                {
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(vrgDi01AanvragenVooroverlegRequest.vrgDi01AanvragenVooroverleg.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(vrgDi01AanvragenVooroverleg), referentienummer);
                // Data and XmlMessage hold the same body as an object and as serialized XML.
                var vrgDi01AanvragenVooroverlegRequestMessage = new VrgDi01AanvragenVooroverlegRequest()
                {
                    CorrelationId = referentienummer,
                    Data = vrgDi01AanvragenVooroverlegRequest.vrgDi01AanvragenVooroverleg,
                    XmlMessage = Serializer.Serialize(vrgDi01AanvragenVooroverlegRequest.vrgDi01AanvragenVooroverleg)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(VrgDi01AanvragenVooroverlegRequest));
                ServiceBus.Send(vrgDi01AanvragenVooroverlegRequestMessage).GetAwaiter().GetResult();
                // Waits under the referentienummer value that was placed in CorrelationId.
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(vrgDi01AanvragenVooroverlegRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else
                {
                    // A business exception reply is turned into a Fo03 fault carrying this
                    // request's reference number as crossRefnummer.
                    GetFaultException(response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"vrgDi01AanvragenVooroverleg:End");

            return receiptVerificationResponse;
        }

        /// <summary>
        /// Handles vrgDi01AanvragenAdvies with the same sequence, and uses GetFaultException for a
        /// business exception reply.
        /// </summary>
        public vrgDi01AanvragenAdviesResponseWrapper vrgDi01AanvragenAdvies(vrgDi01AanvragenAdviesRequestWrapper vrgDi01AanvragenAdviesRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new vrgDi01AanvragenAdviesResponseWrapper();

            logger.Debug($"vrgDi01AanvragenAdvies:Start");
            try
            {
                if (vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies == null)
                {
                    throw new NullReferenceException("Object vrgDi01AanvragenAdvies is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies.stuurgegevens != null)
                {
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(vrgDi01AanvragenAdvies), referentienummer);
                var vrgDi01AanvragenAdviesRequestMessage = new VrgDi01AanvragenAdviesRequest()
                {
                    CorrelationId = referentienummer,
                    Data = vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies,
                    XmlMessage = Serializer.Serialize(vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(VrgDi01AanvragenAdviesRequest));
                ServiceBus.Send(vrgDi01AanvragenAdviesRequestMessage).GetAwaiter().GetResult();
                // The reply is looked up by the correlation id of the message just sent.
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(vrgDi01AanvragenAdviesRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else
                {
                    // The thrown Fo03 fault goes through the FaultException catch and is rethrown
                    // as it is.
                    GetFaultException(response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"vrgDi01AanvragenAdvies:End");

            return receiptVerificationResponse;
        }

        /// <summary>
        /// Handles vrgDi01IndienenAanvulling with the same sequence of load, validate, convert,
        /// send, wait and reply.
        /// </summary>
        public vrgDi01IndienenAanvullingResponseWrapper vrgDi01IndienenAanvulling(vrgDi01IndienenAanvullingRequestWrapper vrgDi01IndienenAanvullingRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new vrgDi01IndienenAanvullingResponseWrapper();

            logger.Debug($"vrgDi01IndienenAanvulling:Start");
            try
            {
                if (vrgDi01IndienenAanvullingRequest.vrgDi01IndienenAanvulling == null)
                {
                    throw new NullReferenceException("Object vrgDi01IndienenAanvulling is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (vrgDi01IndienenAanvullingRequest.vrgDi01IndienenAanvulling.stuurgegevens != null)
                {
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(vrgDi01IndienenAanvullingRequest.vrgDi01IndienenAanvulling.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(vrgDi01IndienenAanvulling), referentienummer);
                var vrgDi01IndienenAanvullingRequestMessage = new VrgDi01IndienenAanvullingRequest()
                {
                    CorrelationId = referentienummer,
                    Data = vrgDi01IndienenAanvullingRequest.vrgDi01IndienenAanvulling,
                    XmlMessage = Serializer.Serialize(vrgDi01IndienenAanvullingRequest.vrgDi01IndienenAanvulling)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(VrgDi01IndienenAanvullingRequest));
                ServiceBus.Send(vrgDi01IndienenAanvullingRequestMessage).GetAwaiter().GetResult();
                // A null result here leads to the BE10000 fault after the error is logged.
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(vrgDi01IndienenAanvullingRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else
                {
                    // A business exception reply becomes a Fo03 fault addressed to the message's
                    // sender.
                    GetFaultException(response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"vrgDi01IndienenAanvulling:End");

            return receiptVerificationResponse;
        }

        /// <summary>
        /// The parameter is a vrgDi01VoegAdviesToeRequestWrapper, and the body read from it is
        /// vrgDi01VoegAdviesToe. Otherwise the flow matches the other vrg operations.
        /// </summary>
        public vrgDi01VoegAdviesToeResponseWrapper vrgDi01VoegAdviesToe(vrgDi01VoegAdviesToeRequestWrapper vrgDi01IndienenAanvullingRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new vrgDi01VoegAdviesToeResponseWrapper();

            logger.Debug($"vrgDi01VoegAdviesToe:Start");
            try
            {
                if (vrgDi01IndienenAanvullingRequest.vrgDi01VoegAdviesToe == null)
                {
                    throw new NullReferenceException("Object vrgDi01VoegAdviesToe is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (vrgDi01IndienenAanvullingRequest.vrgDi01VoegAdviesToe.stuurgegevens != null)
                {
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(vrgDi01IndienenAanvullingRequest.vrgDi01VoegAdviesToe.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(vrgDi01VoegAdviesToe), referentienummer);
                var vrgDi01VoegAdviesToeRequestMessage = new VrgDi01VoegAdviesToeRequest()
                {
                    CorrelationId = referentienummer,
                    Data = vrgDi01IndienenAanvullingRequest.vrgDi01VoegAdviesToe,
                    XmlMessage = Serializer.Serialize(vrgDi01IndienenAanvullingRequest.vrgDi01VoegAdviesToe)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(VrgDi01VoegAdviesToeRequest));
                // Blocks until the VrgDi01VoegAdviesToeRequest has been sent.
                ServiceBus.Send(vrgDi01VoegAdviesToeRequestMessage).GetAwaiter().GetResult();
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(vrgDi01VoegAdviesToeRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else
                {
                    GetFaultException(response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"vrgDi01VoegAdviesToe:End");

            return receiptVerificationResponse;
        }

        /// <summary>
        /// Handles vrgDi01IntrekkenAanvraag with the same sequence and reply rules as the other vrg
        /// operations.
        /// </summary>
        public vrgDi01IntrekkenAanvraagResponseWrapper vrgDi01IntrekkenAanvraag(vrgDi01IntrekkenAanvraagRequestWrapper vrgDi01IntrekkenAanvraagRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new vrgDi01IntrekkenAanvraagResponseWrapper();

            logger.Debug($"vrgDi01IntrekkenAanvraag:Start");
            try
            {
                if (vrgDi01IntrekkenAanvraagRequest.vrgDi01IntrekkenAanvraag == null)
                {
                    throw new NullReferenceException("Object vrgDi01IntrekkenAanvraag is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (vrgDi01IntrekkenAanvraagRequest.vrgDi01IntrekkenAanvraag.stuurgegevens != null)
                {
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(vrgDi01IntrekkenAanvraagRequest.vrgDi01IntrekkenAanvraag.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(vrgDi01IntrekkenAanvraag), referentienummer);
                var vrgDi01IntrekkenAanvraagRequestMessage = new VrgDi01IntrekkenAanvraagRequest()
                {
                    CorrelationId = referentienummer,
                    Data = vrgDi01IntrekkenAanvraagRequest.vrgDi01IntrekkenAanvraag,
                    XmlMessage = Serializer.Serialize(vrgDi01IntrekkenAanvraagRequest.vrgDi01IntrekkenAanvraag)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(VrgDi01IntrekkenAanvraagRequest));
                ServiceBus.Send(vrgDi01IntrekkenAanvraagRequestMessage).GetAwaiter().GetResult();
                // Waits for the reply keyed by this request's reference number.
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(vrgDi01IntrekkenAanvraagRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else
                {
                    GetFaultException(response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"vrgDi01IntrekkenAanvraag:End");

            return receiptVerificationResponse;
        }

        /// <summary>
        /// Handles vrgDi01VerwijderenAanvraag with the same sequence and reply rules.
        /// </summary>
        public vrgDi01VerwijderenAanvraagResponseWrapper vrgDi01VerwijderenAanvraag(vrgDi01VerwijderenAanvraagRequestWrapper vrgDi01VerwijderenAanvraagRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new vrgDi01VerwijderenAanvraagResponseWrapper();

            logger.Debug($"vrgDi01VerwijderenAanvraag:Start");
            try
            {
                if (vrgDi01VerwijderenAanvraagRequest.vrgDi01VerwijderenAanvraag == null)
                {
                    throw new NullReferenceException("Object vrgDi01VerwijderenAanvraag is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (vrgDi01VerwijderenAanvraagRequest.vrgDi01VerwijderenAanvraag.stuurgegevens != null)
                {
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(vrgDi01VerwijderenAanvraagRequest.vrgDi01VerwijderenAanvraag.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(vrgDi01VerwijderenAanvraag), referentienummer);
                var vrgDi01VerwijderenAanvraagRequestMessage = new VrgDi01VerwijderenAanvraagRequest()
                {
                    CorrelationId = referentienummer,
                    Data = vrgDi01VerwijderenAanvraagRequest.vrgDi01VerwijderenAanvraag,
                    XmlMessage = Serializer.Serialize(vrgDi01VerwijderenAanvraagRequest.vrgDi01VerwijderenAanvraag)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(VrgDi01VerwijderenAanvraagRequest));
                ServiceBus.Send(vrgDi01VerwijderenAanvraagRequestMessage).GetAwaiter().GetResult();
                // The correlation id passed here must match the one sent on the message above.
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(vrgDi01VerwijderenAanvraagRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else
                {
                    GetFaultException(response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"vrgDi01VerwijderenAanvraag:End");

            return receiptVerificationResponse;
        }

        /// <summary>
        /// Handles vrgDi01WijzigGemachtigde with the same sequence and reply rules.
        /// </summary>
        public vrgDi01WijzigGemachtigdeResponseWrapper vrgDi01WijzigGemachtigde(vrgDi01WijzigGemachtigdeRequestWrapper vrgDi01WijzigGemachtigdeRequest)
        {
            Common.Settings.Instance.Load();
            var receiptVerificationResponse = new vrgDi01WijzigGemachtigdeResponseWrapper();

            logger.Debug($"vrgDi01WijzigGemachtigde:Start");
            try
            {
                if (vrgDi01WijzigGemachtigdeRequest.vrgDi01WijzigGemachtigde == null)
                {
                    throw new NullReferenceException("Object vrgDi01WijzigGemachtigde is null");
                }

                var dornenoStuurgegevens = new DornenoStuurgegevens();

                if (vrgDi01WijzigGemachtigdeRequest.vrgDi01WijzigGemachtigde.stuurgegevens != null)
                {
                    dornenoStuurgegevens = DornenoStuurgegevens.GetCommonStuurgegevens(vrgDi01WijzigGemachtigdeRequest.vrgDi01WijzigGemachtigde.stuurgegevens);
                }

                referentienummer = dornenoStuurgegevens.Referentienummer;

                logger.InfoFormat("Received {0} messgae. Referentienummer= {1} ", nameof(vrgDi01WijzigGemachtigde), referentienummer);
                var vrgDi01WijzigGemachtigdeRequestMessage = new VrgDi01WijzigGemachtigdeRequest()
                {
                    CorrelationId = referentienummer,
                    Data = vrgDi01WijzigGemachtigdeRequest.vrgDi01WijzigGemachtigde,
                    XmlMessage = Serializer.Serialize(vrgDi01WijzigGemachtigdeRequest.vrgDi01WijzigGemachtigde)
                };

                logger.DebugFormat("Sending {0} request to handler OloProcessor", nameof(VrgDi01WijzigGemachtigdeRequest));
                ServiceBus.Send(vrgDi01WijzigGemachtigdeRequestMessage).GetAwaiter().GetResult();
                var response = ResponseHandler.WaitForResponse<StufLvoResponse>(vrgDi01WijzigGemachtigdeRequestMessage.CorrelationId);
                if (response == null)
                {
                    logger.ErrorFormat("Failed to process request. Referentienummer= {0}", referentienummer);
                    throw CreateUnknownErrorException();
                }

                if (response is StufLvoResponse)
                {
                    // On success the wrapper carries a Bv03 receipt whose crossRefnummer is the
                    // incoming reference number.
                    receiptVerificationResponse.Bv03Bericht = GetBv03Bericht(dornenoStuurgegevens);
                    logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
                }
                else
                {
                    GetFaultException(response, dornenoStuurgegevens);
                }
            }
            catch (FaultException ex)
            {
                logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw CreateUnknownErrorException();
            }

            logger.Debug($"vrgDi01WijzigGemachtigde:End");

            return receiptVerificationResponse;
        }
        
        #region Private Methods
        /// <summary>
        /// Builds a FaultException&lt;Fo03Bericht&gt; with an empty reason. It returns null when
        /// beException or its ExceptionDetails is null. When stuurgegevens is omitted or null, the
        /// Fo03 header gets no referentienummer or crossRefnummer and an ontvanger with no fields
        /// set.
        /// </summary>
        private static FaultException<Fo03Bericht> CreateFo03BerichtException(BusinessExceptionMessage beException, DornenoStuurgegevens stuurgegevensDi01AanbiedenAanvraag = null)
        {
            FaultException<Fo03Bericht> fo03Exception = null;
            if (beException != null && beException.ExceptionDetails != null)
            {
                // GetFoutbericht runs first. Besides building the body, it logs the mapped code
                // and message and updates the static StUFCode.
                var foutBericht = GetFoutbericht(beException);
                // The Fo03Bericht becomes the fault detail. The SOAP "Sender" code marks the fault
                // as caused by the message received, and the last argument sets the fault
                // message's action.
                fo03Exception =
                    new FaultException<Fo03Bericht>((CreateFo03Bericht(foutBericht, stuurgegevensDi01AanbiedenAanvraag)), string.Empty,
                        new FaultCode("Sender"), "http://www.egem.nl/StUF/StUF0301/Fo03Bericht");
            }

            return fo03Exception;
        }

        /// <summary>
        /// Builds the receipt header with berichtcode Bv03, this service as zender and the original
        /// sender as ontvanger. With null stuurgegevens, referentienummer and crossRefnummer stay
        /// unset, while tijdstipBericht is always set.
        /// </summary>
        private static Bv03BerichtStuurgegevens CreateBv03Bericht(DornenoStuurgegevens stuurgegevens)
        {
            Bv03BerichtStuurgegevens bv03Bericht = new Bv03BerichtStuurgegevens
            {
                berichtcode = Berichtcode.Bv03,
                zender = GetZenderDetails(),
                ontvanger = GetOntvangerDetails(stuurgegevens)
            };

            if (stuurgegevens != null)
            {
                // A new GUID on each call gives every receipt its own referentienummer, and
                // crossRefnummer links it back to the request.
                bv03Bericht.referentienummer = System.Guid.NewGuid().ToString();
                bv03Bericht.crossRefnummer = stuurgegevens.Referentienummer;
            }

            // Uses local time as 17 digits: four for the year, then two each for month, day, hour
            // (24-hour), minute and second, then three for milliseconds. CreateFo03Bericht uses
            // the same format.
            bv03Bericht.tijdstipBericht = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");

            return bv03Bericht;
        }

        /// <summary>
        /// Swaps roles so that the application and organisation that sent the incoming message
        /// become the receiver of the reply. A null argument yields a Systeem with no fields set,
        /// which is what faults from CreateUnknownErrorException get.
        /// </summary>
        private static Systeem GetOntvangerDetails(DornenoStuurgegevens stuurgegevens)
        {
            var ontvangerKoppelvlak = new Systeem();
            if (stuurgegevens != null)
            {
                ontvangerKoppelvlak.applicatie = stuurgegevens.ZenderApplicatie;
                ontvangerKoppelvlak.organisatie = stuurgegevens.ZenderOrganisatie;
            }

            return ontvangerKoppelvlak;
        }

        /// <summary>
        /// Builds the Fo03 header with the same rules as CreateBv03Bericht, but with berichtcode
        /// Fo03 and the Foutbericht as body.
        /// </summary>
        private static Fo03Bericht CreateFo03Bericht(Foutbericht foutbericht, DornenoStuurgegevens stuurgegevens)
        {
            Fo03Bericht fo03Bericht = new Fo03Bericht()
            {
                body = foutbericht,
                stuurgegevens = new Fo03BerichtStuurgegevens()
                {
                    berichtcode = Berichtcode.Fo03,
                    zender = GetZenderDetails(),
                    ontvanger = GetOntvangerDetails(stuurgegevens)
                }
            };

            if (stuurgegevens != null)
            {
                // Set only when stuurgegevens is present. The fresh GUID identifies the fault
                // message, and crossRefnummer points back to the request.
                fo03Bericht.stuurgegevens.referentienummer = System.Guid.NewGuid().ToString();
                fo03Bericht.stuurgegevens.crossRefnummer = stuurgegevens.Referentienummer;
            }

            // The timestamp is set whether or not stuurgegevens was supplied.
            fo03Bericht.stuurgegevens.tijdstipBericht = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");

            return fo03Bericht;
        }

        /// <summary>
        /// Reads ReceiverApplication and ReceiverOrganization from Settings.Instance on every call.
        /// The service names itself as zender of its replies with these receiver-side settings.
        /// </summary>
        private static Systeem GetZenderDetails()
        {
            return new Systeem()
            {
                applicatie = Settings.Instance.ReceiverApplication,
                organisatie = Settings.Instance.ReceiverOrganization
            };
        }

        /// <summary>
        /// Wraps the fixed business code "BE10000" with "Unknown error" and passes no
        /// stuurgegevens. The StUF code in the fault is what GetFoutbericht maps BE10000 to. It
        /// uses no instance state, although it is not static.
        /// </summary>
        private FaultException<Fo03Bericht> CreateUnknownErrorException()
        {
            return CreateFo03BerichtException(new BusinessExceptionMessage()
            {
                ExceptionDetails = new Base.Dtos.BusinessExceptionDto()
                {
                    Code = "BE10000",
                    Message = "Unknown error"
                }
            });
        }

        /// <summary>
        /// Maps the business exception code to a StUF code through
        /// StUfLvoBusinessException.GetStUfCode. It copies the message into omschrijving, sets plek
        /// to server and attaches an empty FoutdetailsXML. It reads ExceptionDetails without a
        /// check, and its caller tests that for null first.
        /// </summary>
        private static Foutbericht GetFoutbericht(BusinessExceptionMessage beException)
        {
            // The code is kept per call; the static property only receives a copy.
            var stUfCode = StUfLvoBusinessException.GetStUfCode(beException.ExceptionDetails.Code);
            StUFCode = stUfCode;
            var foutbericht = new Foutbericht
            {
                omschrijving = beException.ExceptionDetails.Message,
                code = stUfCode,
                plek = Foutplek.server,
                detailsXML = new FoutdetailsXML()
            };

            // Every outgoing Fo03 fault is logged here, including the generic BE10000 ones.
            logger.ErrorFormat("Sending exception. Code:{0} , Message: {1}", stUfCode, beException.ExceptionDetails.Message);

            return foutbericht;
        }
        /// <summary>
        /// Wraps the header from CreateBv03Bericht in a Bv03Bericht, and stuurgegevens is the only
        /// member it sets.
        /// </summary>
        private Bv03Bericht GetBv03Bericht(DornenoStuurgegevens dornenoStuurgegevens)
        {
            var receiptVerificationResponse = new Bv03Bericht
            {
                stuurgegevens = CreateBv03Bericht(dornenoStuurgegevens)
            };

            return receiptVerificationResponse;
        }

        /// <summary>
        /// Throws a Fo03 fault built from the reply when the reply is a BusinessExceptionMessage,
        /// passing stuurgegevens through for the fault header.
        /// </summary>
        private static void GetFaultException(BaseMessage responseMessage,
            DornenoStuurgegevens dornenoStuurgegevens)
        {
            // The type pattern tests and casts in one step, binding beException only when the test
            // succeeds.
            if (responseMessage is BusinessExceptionMessage beException)
            {
                throw CreateFo03BerichtException(beException, dornenoStuurgegevens);
            }
        }

        #endregion
    }
}
