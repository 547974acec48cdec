/*
 * Receives asynchronous StUF LVO vrgDi01 messages over a WCF SOAP endpoint and passes each one on
 * to a service bus, answering the caller with a Bv03 acknowledgement. All nine operations follow
 * the same path. Each checks that the wrapper and its inner message are present and reads the
 * referentienummer from the message's stuurgegevens. It builds a forward request holding the
 * message object, a correlation id derived from that number and the message's XML serialization,
 * then sends it on the bus and blocks until the send completes. ProcessResponse then builds the
 * Bv03 reply from the same stuurgegevens and logs the referentienummer, which each operation
 * stores in an instance field just before. A FaultException raised along the way reaches the
 * caller unchanged, and any other exception becomes a generic unknown-error fault.
 */
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Messaging.ResponseHandler;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening;
using Dorneno.Integrations.StUFLVO.Common;
using Utility = Dorneno.Integrations.StUFLVO.Common.Utility;
using Dorneno.Integrations.StUFLVO.Common.Forwarder;
using Dorneno.Integrations.StUFLVO.Messages.Forward;
using Dorneno.Integrations.StUFLVO.Messaging;
using log4net;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Dorneno.Integrations.StUFLVO.ForwardService
{
    /// <summary>
    /// The ServiceBehavior namespace puts the service's WSDL and SOAP elements in the LVO 0312
    /// sector namespace, so callers built against that schema can bind to it. Allowed compatibility
    /// lets the service be hosted with or without ASP.NET compatibility mode turned on.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OntvangAsynchroon : Common.Forwarder.IOntvangAsynchroon
    {
        #region Variables
        /// <summary>
        /// Static, so one log4net logger serves every instance of the service and appears under
        /// this class's name in the log configuration.
        /// </summary>
        static readonly ILog Logger = LogManager.GetLogger(typeof(OntvangAsynchroon));
        Rebus.Bus.IBus bus;
        private IResponseHandler responseHandler;
        private IConfigurationSettingManager configurationSettingManager;
        /// <summary>
        /// Set by each operation from the incoming stuurgegevens before ProcessResponse runs, and
        /// read there only for the confirmation log line. It belongs to the instance, not to one
        /// call, so it holds whichever message this instance saw last.
        /// </summary>
        string referentienummer;
        #endregion

        #region Properties
        /// <summary>
        /// Lazily created on first read when nothing was assigned. The setter lets another handler
        /// be put in place before that first read, and an assigned value is never replaced by the
        /// default.
        /// </summary>
        internal IResponseHandler ResponseHandler
        {
            // Reading this goes through ConfigurationSettingManager first, so the settings come
            // from the injected manager or, failing that, from the bootstrapper's static one. A
            // null manager here is passed straight into ResponseHandlerSettings.
            get { return responseHandler ?? (responseHandler = new ResponseHandler(new ResponseHandlerSettings(ConfigurationSettingManager))); }
            set { responseHandler = value; }
        }

        /// <summary>
        /// Falls back to the static manager on BootStraper when none has been set, so the
        /// bootstrapper has to have filled that field before the first read.
        /// </summary>
        internal IConfigurationSettingManager ConfigurationSettingManager
        {
            // If BootStraper.configurationSettingManager is still null, null is stored and
            // returned. Because ?? tests the field again on every read, a later read picks the
            // manager up once the bootstrapper has set it.
            get { return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager); }
            set { configurationSettingManager = value; }
        }

        #endregion

        #region Asynchroon
        /// <summary>
        /// Forwards a vrgDi01AanvragenAanvulling message to the bus and returns its Bv03
        /// acknowledgement. The caller gets the acknowledgement only after the bus send has
        /// finished. A failure before or during the send always surfaces as a FaultException and
        /// never as a success response.
        /// </summary>
        public SuccessResponseWrapper vrgDi01AanvragenAanvulling(VrgDi01AanvragenAanvullingRequestWrapper vrgDi01AanvragenAanvullingRequest)
        {
            Logger.Debug("vrgDi01AanvragenAanvulling:Start");
            SuccessResponseWrapper response;
            try
            {
                // This exception is thrown inside the try, so the general catch below takes it. A
                // missing wrapper or inner message therefore reaches the caller as the
                // unknown-error fault, not as a NullReferenceException.
                if (vrgDi01AanvragenAanvullingRequest == null || vrgDi01AanvragenAanvullingRequest.vrgDi01AanvragenAanvulling == null)
                    throw new NullReferenceException("Object vrgDi01AanvragenAanvulling is null");

                // Must be assigned before ProcessResponse, which logs this field. The same value
                // also feeds the correlation id on the next lines.
                referentienummer = StufUtil.GetReferentienummer(vrgDi01AanvragenAanvullingRequest.vrgDi01AanvragenAanvulling.stuurgegevens);
                Logger.InfoFormat("Received {0} message. Referentienummer= {1} ", "vrgDi01AanvragenAanvulling", referentienummer);
                // The forward request carries the message in two forms: the object itself in Data
                // and its XML text in XmlMessage. Both are taken from the same object here, so
                // they agree at the moment of sending.
                var request = new VrgDi01AanvragenAanvullingRequest
                {
                    Data = vrgDi01AanvragenAanvullingRequest.vrgDi01AanvragenAanvulling,
                    CorrelationId = Utility.GetCorrelationId(referentienummer),
                    XmlMessage = Serializer.Serialize(vrgDi01AanvragenAanvullingRequest.vrgDi01AanvragenAanvulling)
                };

                Logger.DebugFormat("Sending {0} request to handler OloForwarder...", nameof(VrgDi01AanvragenAanvullingRequest));
                // GetAwaiter().GetResult() blocks the WCF thread until the send task ends and
                // rethrows the task's own exception rather than an AggregateException. A bus
                // failure therefore goes to the catch blocks below and ProcessResponse is skipped.
                ServiceBus.Send(request).GetAwaiter().GetResult();
                // The acknowledgement is built from the incoming stuurgegevens, not from anything
                // the bus returns.
                response = ProcessResponse(request, vrgDi01AanvragenAanvullingRequest.vrgDi01AanvragenAanvulling.stuurgegevens);
                Logger.InfoFormat("{0} request processed successfully. Referentienummer= {1} ", "vrgDi01AanvragenAanvulling", referentienummer);
            }
            catch (FaultException ex)
            {
                // A FaultException already carries a SOAP fault for the caller, so it is logged
                // and rethrown unchanged. The bare throw keeps the original stack trace. This
                // catch must come before the general one, because C# rejects a catch for a derived
                // type placed after its base type.
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Every other exception, including the null-input one above and any serialization
                // or bus error, is swapped for the same unknown-error fault. The original
                // exception and its details survive only in the error log.
                FaultException faultException = StufUtil.CreateUnknownErrorExceptionAsynch(null);
                throw faultException;
            }
            // Reached only when no exception was thrown, so the End line marks a successful call.
            Logger.Debug("vrgDi01AanvragenAanvulling:End");
            return response;
        }


        /// <summary>
        /// Same flow as vrgDi01AanvragenAanvulling for a vrgDi01OpvragenAanvraag message: check,
        /// read the referentienummer, build the forward request, send and block, then acknowledge.
        /// </summary>
        public SuccessResponseWrapper vrgDi01OpvragenAanvraag(VrgDi01OpvragenAanvraagRequestWrapper vrgDi01OpvragenAanvraagRequest)
        {
            Logger.Debug("vrgDi01OpvragenAanvraag:Start");
            SuccessResponseWrapper response;
            try
            {
                if (vrgDi01OpvragenAanvraagRequest == null || vrgDi01OpvragenAanvraagRequest.vrgDi01OpvragenAanvraag == null)
                    throw new NullReferenceException("Object vrgDi01OpvragenAanvraag is null");

                // Overwrites the shared referentienummer field, which ProcessResponse reads for
                // this message's confirmation log.
                referentienummer = StufUtil.GetReferentienummer(vrgDi01OpvragenAanvraagRequest.vrgDi01OpvragenAanvraag.stuurgegevens);
                Logger.InfoFormat("Received {0} message. Referentienummer= {1} ", "vrgDi01OpvragenAanvraag", referentienummer);
                var request = new VrgDi01OpvragenAanvraagRequest
                {
                    Data = vrgDi01OpvragenAanvraagRequest.vrgDi01OpvragenAanvraag,
                    CorrelationId = Utility.GetCorrelationId(referentienummer),
                    XmlMessage = Serializer.Serialize(vrgDi01OpvragenAanvraagRequest.vrgDi01OpvragenAanvraag)
                };

                Logger.DebugFormat("Sending {0} request to handler OloForwarder...", nameof(VrgDi01OpvragenAanvraagRequest));
                // Blocks until the send completes, and its exceptions land in the catch blocks
                // below.
                ServiceBus.Send(request).GetAwaiter().GetResult();
                response = ProcessResponse(request, vrgDi01OpvragenAanvraagRequest.vrgDi01OpvragenAanvraag.stuurgegevens);
                Logger.InfoFormat("{0} request processed successfully. Referentienummer= {1} ", "vrgDi01OpvragenAanvraag", referentienummer);
            }
            catch (FaultException ex)
            {
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Null input and unexpected errors both end as the generic unknown-error fault.
                FaultException faultException = StufUtil.CreateUnknownErrorExceptionAsynch(null);
                throw faultException;
            }
            Logger.Debug("vrgDi01OpvragenAanvraag:End");
            return response;
        }


        /// <summary>
        /// Forwards a vrgDi01WijzigStatus message with the same check, forward, send and
        /// acknowledge sequence as the other operations.
        /// </summary>
        public SuccessResponseWrapper vrgDi01WijzigStatus(VrgDi01WijzigStatusRequestWrapper vrgDi01WijzigStatusRequest)
        {
            Logger.Debug("vrgDi01WijzigStatus:Start");
            SuccessResponseWrapper response;
            try
            {
                if (vrgDi01WijzigStatusRequest == null || vrgDi01WijzigStatusRequest.vrgDi01WijzigStatus == null)
                    throw new NullReferenceException("Object vrgDi01WijzigStatus is null");

                referentienummer = StufUtil.GetReferentienummer(vrgDi01WijzigStatusRequest.vrgDi01WijzigStatus.stuurgegevens);
                Logger.InfoFormat("Received {0} message. Referentienummer= {1} ", "vrgDi01WijzigStatus", referentienummer);
                var request = new VrgDi01WijzigStatusRequest
                {
                    Data = vrgDi01WijzigStatusRequest.vrgDi01WijzigStatus,
                    CorrelationId = Utility.GetCorrelationId(referentienummer),
                    XmlMessage = Serializer.Serialize(vrgDi01WijzigStatusRequest.vrgDi01WijzigStatus)
                };

                Logger.DebugFormat("Sending {0} request to handler OloForwarder...", nameof(VrgDi01WijzigStatusRequest));
                // Only once this blocking send succeeds is the Bv03 reply below built.
                ServiceBus.Send(request).GetAwaiter().GetResult();
                response = ProcessResponse(request, vrgDi01WijzigStatusRequest.vrgDi01WijzigStatus.stuurgegevens);
                Logger.InfoFormat("{0} request processed successfully. Referentienummer= {1} ", "vrgDi01WijzigStatus", referentienummer);
            }
            catch (FaultException ex)
            {
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // The incoming exception is only logged, and the caller receives the generic
                // fault.
                FaultException faultException = StufUtil.CreateUnknownErrorExceptionAsynch(null);
                throw faultException;
            }
            Logger.Debug("vrgDi01WijzigStatus:End");
            return response;
        }

        /// <summary>
        /// Forwards a vrgDi01WijzigBevoegdGezag message with the shared sequence: the null check
        /// becomes a generic fault, the send blocks and the reply is built from the request's own
        /// stuurgegevens.
        /// </summary>
        public SuccessResponseWrapper vrgDi01WijzigBevoegdGezag(VrgDi01WijzigBevoegdGezagRequestWrapper vrgDi01WijzigBevoegdGezagRequest)
        {
            Logger.Debug("vrgDi01WijzigBevoegdGezag:Start");
            SuccessResponseWrapper response;
            try
            {
                if (vrgDi01WijzigBevoegdGezagRequest == null || vrgDi01WijzigBevoegdGezagRequest.vrgDi01WijzigBevoegdGezag == null)
                    throw new NullReferenceException("Object vrgDi01WijzigBevoegdGezag is null");

                referentienummer = StufUtil.GetReferentienummer(vrgDi01WijzigBevoegdGezagRequest.vrgDi01WijzigBevoegdGezag.stuurgegevens);
                Logger.InfoFormat("Received {0} message. Referentienummer= {1} ", "vrgDi01WijzigBevoegdGezag", referentienummer);
                var request = new VrgDi01WijzigBevoegdGezagRequest
                {
                    Data = vrgDi01WijzigBevoegdGezagRequest.vrgDi01WijzigBevoegdGezag,
                    CorrelationId = Utility.GetCorrelationId(referentienummer),
                    XmlMessage = Serializer.Serialize(vrgDi01WijzigBevoegdGezagRequest.vrgDi01WijzigBevoegdGezag)
                };

                Logger.DebugFormat("Sending {0} request to handler OloForwarder...", nameof(VrgDi01WijzigBevoegdGezagRequest));
                // Synchronous wait on the bus send, as in every operation in this class.
                ServiceBus.Send(request).GetAwaiter().GetResult();
                response = ProcessResponse(request, vrgDi01WijzigBevoegdGezagRequest.vrgDi01WijzigBevoegdGezag.stuurgegevens);
                Logger.InfoFormat("{0} request processed successfully. Referentienummer= {1} ", "vrgDi01WijzigBevoegdGezag", referentienummer);
            }
            catch (FaultException ex)
            {
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                FaultException faultException = StufUtil.CreateUnknownErrorExceptionAsynch(null);
                throw faultException;
            }
            Logger.Debug("VrgDi01WijzigBevoegdGezag:End");
            return response;
        }

        /// <summary>
        /// Forwards a vrgDi01WijzigProcedure message. The referentienummer is read and stored
        /// before the request is built, so the correlation id and the confirmation log refer to the
        /// same number.
        /// </summary>
        public SuccessResponseWrapper vrgDi01WijzigProcedure(VrgDi01WijzigProcedureRequestWrapper vrgDi01WijzigProcedureRequest)
        {
            Logger.Debug("vrgDi01WijzigProcedure:Start");
            SuccessResponseWrapper response;
            try
            {
                if (vrgDi01WijzigProcedureRequest == null || vrgDi01WijzigProcedureRequest.vrgDi01WijzigProcedure == null)
                    throw new NullReferenceException("Object vrgDi01WijzigProcedure is null");

                referentienummer = StufUtil.GetReferentienummer(vrgDi01WijzigProcedureRequest.vrgDi01WijzigProcedure.stuurgegevens);
                Logger.InfoFormat("Received {0} message. Referentienummer= {1} ", "vrgDi01WijzigProcedure", referentienummer);
                var request = new VrgDi01WijzigProcedureRequest
                {
                    Data = vrgDi01WijzigProcedureRequest.vrgDi01WijzigProcedure,
                    CorrelationId = Utility.GetCorrelationId(referentienummer),
                    XmlMessage = Serializer.Serialize(vrgDi01WijzigProcedureRequest.vrgDi01WijzigProcedure)
                };

                Logger.DebugFormat("Sending {0} request to handler OloForwarder...", nameof(VrgDi01WijzigProcedureRequest));
                // A failed send skips the acknowledgement and ends in the catch blocks.
                ServiceBus.Send(request).GetAwaiter().GetResult();
                response = ProcessResponse(request, vrgDi01WijzigProcedureRequest.vrgDi01WijzigProcedure.stuurgegevens);
                Logger.InfoFormat("{0} request processed successfully. Referentienummer= {1} ", "vrgDi01WijzigProcedure", referentienummer);
            }
            catch (FaultException ex)
            {
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                FaultException faultException = StufUtil.CreateUnknownErrorExceptionAsynch(null);
                throw faultException;
            }
            Logger.Debug("vrgDi01WijzigProcedure:End");
            return response;
        }

        /// <summary>
        /// Forwards a vrgDi01AanvragenAdvies message with the same sequence as the other
        /// operations.
        /// </summary>
        public SuccessResponseWrapper vrgDi01AanvragenAdvies(VrgDi01AanvragenAdviesRequestWrapper vrgDi01AanvragenAdviesRequest)
        {
            Logger.Debug("vrgDi01AanvragenAdvies:Start");
            SuccessResponseWrapper response;
            try
            {
                if (vrgDi01AanvragenAdviesRequest == null || vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies == null)
                    throw new NullReferenceException("Object vrgDi01AanvragenAdvies is null");

                referentienummer = StufUtil.GetReferentienummer(vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies.stuurgegevens);
                Logger.InfoFormat("Received {0} message. Referentienummer= {1} ", "vrgDi01AanvragenAdvies", referentienummer);
                var request = new VrgDi01AanvragenAdviesRequest
                {
                    Data = vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies,
                    CorrelationId = Utility.GetCorrelationId(referentienummer),
                    XmlMessage = Serializer.Serialize(vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies)
                };

                Logger.DebugFormat("Sending {0} request to handler OloForwarder...", nameof(VrgDi01AanvragenAdviesRequest));
                // Blocks the calling thread until the bus reports the send as done.
                ServiceBus.Send(request).GetAwaiter().GetResult();
                response = ProcessResponse(request, vrgDi01AanvragenAdviesRequest.vrgDi01AanvragenAdvies.stuurgegevens);
                Logger.InfoFormat("{0} request processed successfully. Referentienummer= {1} ", "vrgDi01AanvragenAdvies", referentienummer);
            }
            catch (FaultException ex)
            {
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Any non-fault exception becomes the generic unknown-error fault.
                FaultException faultException = StufUtil.CreateUnknownErrorExceptionAsynch(null);
                throw faultException;
            }
            Logger.Debug("vrgDi01AanvragenAdvies:End");
            return response;
        }

        /// <summary>
        /// Forwards a vrgDi01KoppelZaakAanAanvraag message, acknowledging with a Bv03 built from
        /// its stuurgegevens once the bus send has completed.
        /// </summary>
        public SuccessResponseWrapper vrgDi01KoppelZaakAanAanvraag(VrgDi01KoppelZaakAanAanvraagRequestWrapper vrgDi01KoppelZaakAanAanvraagRequest)
        {
            Logger.Debug("vrgDi01KoppelZaakAanAanvraag:Start");
            SuccessResponseWrapper response;
            try
            {
                if (vrgDi01KoppelZaakAanAanvraagRequest == null || vrgDi01KoppelZaakAanAanvraagRequest.vrgDi01KoppelZaakAanAanvraag == null)
                    throw new NullReferenceException("Object vrgDi01KoppelZaakAanAanvraag is null");

                referentienummer = StufUtil.GetReferentienummer(vrgDi01KoppelZaakAanAanvraagRequest.vrgDi01KoppelZaakAanAanvraag.stuurgegevens);
                Logger.InfoFormat("Received {0} message. Referentienummer= {1} ", "vrgDi01KoppelZaakAanAanvraag", referentienummer);
                var request = new VrgDi01KoppelZaakAanAanvraagRequest
                {
                    Data = vrgDi01KoppelZaakAanAanvraagRequest.vrgDi01KoppelZaakAanAanvraag,
                    CorrelationId = Utility.GetCorrelationId(referentienummer),
                    XmlMessage = Serializer.Serialize(vrgDi01KoppelZaakAanAanvraagRequest.vrgDi01KoppelZaakAanAanvraag)
                };

                Logger.DebugFormat("Sending {0} request to handler OloForwarder...", nameof(VrgDi01KoppelZaakAanAanvraagRequest));
                // Exceptions from this wait come out unwrapped and are handled by the catches
                // below.
                ServiceBus.Send(request).GetAwaiter().GetResult();
                response = ProcessResponse(request, vrgDi01KoppelZaakAanAanvraagRequest.vrgDi01KoppelZaakAanAanvraag.stuurgegevens);
                Logger.InfoFormat("{0} request processed successfully. Referentienummer= {1} ", "vrgDi01KoppelZaakAanAanvraag", referentienummer);
            }
            catch (FaultException ex)
            {
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                FaultException faultException = StufUtil.CreateUnknownErrorExceptionAsynch(null);
                throw faultException;
            }
            Logger.Debug("vrgDi01KoppelZaakAanAanvraag:End");
            return response;
        }

        /// <summary>
        /// Forwards a vrgDi01OpvragenOrganisatieGegevens message. Although it asks for data, it is
        /// answered only with the Bv03 acknowledgement from ProcessResponse, like every operation
        /// in this class.
        /// </summary>
        public SuccessResponseWrapper vrgDi01OpvragenOrganisatieGegevens(VrgDi01OpvragenOrganisatieGegevensRequestWrapper vrgDi01OpvragenOrganisatieGegevensRequest)
        {
            Logger.Debug("vrgDi01OpvragenOrganisatieGegevens:Start");
            SuccessResponseWrapper response;
            try
            {
                if (vrgDi01OpvragenOrganisatieGegevensRequest == null || vrgDi01OpvragenOrganisatieGegevensRequest.vrgDi01OpvragenOrganisatieGegevens == null)
                    throw new NullReferenceException("Object vrgDi01OpvragenOrganisatieGegevens is null");

                referentienummer = StufUtil.GetReferentienummer(vrgDi01OpvragenOrganisatieGegevensRequest.vrgDi01OpvragenOrganisatieGegevens.stuurgegevens);
                Logger.InfoFormat("Received {0} message. Referentienummer= {1} ", "vrgDi01OpvragenOrganisatieGegevens", referentienummer);
                var request = new VrgDi01OpvragenOrganisatieGegevensRequest
                {
                    Data = vrgDi01OpvragenOrganisatieGegevensRequest.vrgDi01OpvragenOrganisatieGegevens,
                    CorrelationId = Utility.GetCorrelationId(referentienummer),
                    XmlMessage = Serializer.Serialize(vrgDi01OpvragenOrganisatieGegevensRequest.vrgDi01OpvragenOrganisatieGegevens)
                };

                Logger.DebugFormat("Sending {0} request to handler OloForwarder...", nameof(VrgDi01OpvragenOrganisatieGegevensRequest));
                // The same blocking send as in the other operations.
                ServiceBus.Send(request).GetAwaiter().GetResult();
                response = ProcessResponse(request, vrgDi01OpvragenOrganisatieGegevensRequest.vrgDi01OpvragenOrganisatieGegevens.stuurgegevens);
                Logger.InfoFormat("{0} request processed successfully. Referentienummer= {1} ", "vrgDi01OpvragenOrganisatieGegevens", referentienummer);
            }
            catch (FaultException ex)
            {
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                FaultException faultException = StufUtil.CreateUnknownErrorExceptionAsynch(null);
                throw faultException;
            }
            Logger.Debug("vrgDi01OpvragenOrganisatieGegevens:End");
            return response;
        }

        /// <summary>
        /// Forwards a vrgDi01AanhoudenBeslissing message with the same check, forward, send and
        /// acknowledge sequence.
        /// </summary>
        public SuccessResponseWrapper vrgDi01AanhoudenBeslissing(VrgDi01AanhoudenBeslissingRequestWrapper vrgDi01AanhoudenBeslissingRequest)
        {
            Logger.Debug("vrgDi01AanhoudenBeslissing:Start");
            SuccessResponseWrapper response;
            try
            {
                if (vrgDi01AanhoudenBeslissingRequest == null || vrgDi01AanhoudenBeslissingRequest.vrgDi01AanhoudenBeslissing == null)
                    throw new NullReferenceException("Object vrgDi01AanhoudenBeslissing is null");

                referentienummer = StufUtil.GetReferentienummer(vrgDi01AanhoudenBeslissingRequest.vrgDi01AanhoudenBeslissing.stuurgegevens);
                Logger.InfoFormat("Received {0} message. Referentienummer= {1} ", "vrgDi01AanhoudenBeslissing", referentienummer);
                var request = new VrgDi01AanhoudenBeslissingRequest
                {
                    Data = vrgDi01AanhoudenBeslissingRequest.vrgDi01AanhoudenBeslissing,
                    CorrelationId = Utility.GetCorrelationId(referentienummer),
                    XmlMessage = Serializer.Serialize(vrgDi01AanhoudenBeslissingRequest.vrgDi01AanhoudenBeslissing)
                };

                Logger.DebugFormat("Sending {0} request to handler OloForwarder...", nameof(VrgDi01AanhoudenBeslissingRequest));
                // Reaching ProcessResponse requires this send to finish without an exception.
                ServiceBus.Send(request).GetAwaiter().GetResult();
                response = ProcessResponse(request, vrgDi01AanhoudenBeslissingRequest.vrgDi01AanhoudenBeslissing.stuurgegevens);
                Logger.InfoFormat("{0} request processed successfully. Referentienummer= {1} ", "vrgDi01AanhoudenBeslissing", referentienummer);
            }
            catch (FaultException ex)
            {
                Logger.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                FaultException faultException = StufUtil.CreateUnknownErrorExceptionAsynch(null);
                throw faultException;
            }
            Logger.Debug("vrgDi01AanhoudenBeslissing:End");
            return response;
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Builds the synchronous reply for every operation. The request is used only to log its
        /// correlation id. The Bv03 content comes entirely from the stuurgegevens passed in, which
        /// callers take from the original incoming message, and the referentienummer field must
        /// already be set for this call.
        /// </summary>
        private SuccessResponseWrapper ProcessResponse(ForwardToOloRequest request, Stuurgegevens stuurgegevens)
        {
            var asynchronousResponse = new SuccessResponseWrapper();
            // The correlation id is joined into the format string itself, so the logged text is
            // exactly "CorrelationId: " followed by that id.
            Logger.DebugFormat("CorrelationId: " + request.CorrelationId);

            // StufUtil builds the Bv03 acknowledgement from the incoming stuurgegevens, so this
            // reply is tied to the message it confirms.
            asynchronousResponse.Bv03Bericht = StufUtil.GetBv03Bericht(stuurgegevens);
            // This log line is written before the reply goes out and uses the value the calling
            // operation just stored in the referentienummer field.
            Logger.InfoFormat("Sending confirmation message. Referentienummer= {0}", referentienummer);
            return asynchronousResponse;
        }
        #endregion
    }
}
