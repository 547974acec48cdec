/*
 * Receives StUF-BG 0310 notifications (npsLk01, vesLk01, macLk01) over WCF and forwards them to
 * the service bus. Each operation wraps the incoming message in a bus request with a correlation
 * id. It copies the control data (stuurgegevens) into header info and checks receiver and sender
 * against Settings. It then prepares a Bv03 acknowledgement, sends synchronously and returns that
 * acknowledgement. Business exceptions become Fo03 faults with their mapped StUF code, other
 * errors become the generic BE10000 fault, and both replies swap the incoming sender and receiver.
 */
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.ExternalData.NotificationReceptionService.v310;
using Dorneno.Integrations.StUF.BG;
using Dorneno.Integrations.StUF.BG.v0310;
using SystemDto = Dorneno.Integrations.ExternalData.Dtos.SystemDto;
using log4net;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.NotificationReceptionService
{
    /// <summary>
    /// AddressFilterMode.Any accepts messages whose To address differs from the endpoint address,
    /// and the compatibility mode allows ASP.NET compatibility hosting without requiring it.
    /// </summary>
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]

    [ElasticApmWcfParameterInspector]
    public class NotificationReceptionService310 : Dorneno.Integrations.ExternalData.NotificationReceptionService.v310.INotificationReception310
    {
        /// <summary>
        /// Created on first read if none was assigned, so a caller can set its own Settings before
        /// the first validation.
        /// </summary>
        public Settings Settings { get => settings ?? (settings = new Settings()); set => settings = value; }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(NotificationReceptionService310));

        private Settings settings;

        /// <summary>
        /// Handles an npsLk01 notification: build the bus message, validate its header, prepare the
        /// acknowledgement, send, then return the acknowledgement.
        /// </summary>
        public NPSLk01ResponseWrapper npsLk01(NPSLk01RequestWrapper npsLk01RequestWrapper)
        {
            Logger.Debug("npsLk01:Start");
            var notificationResponse = new NPSLk01ResponseWrapper();
            try
            {
                var requestMessage = new NPSLK01Request();
                // npsLk01 takes its correlation id from CommonUtility, while vesLk01 and macLk01
                // generate a fresh GUID.
                requestMessage.CorrelationId = CommonUtility.GetCorrelationId();

                Logger.DebugFormat("CorrelationId={0}", requestMessage.CorrelationId);

                // Without control data, HeaderInfo stays null and ValidateMessage then skips every
                // check.
                if (npsLk01RequestWrapper.npsLk01.stuurgegevens != null)
                {
                    requestMessage.HeaderInfo = CreateHeaderInfo(npsLk01RequestWrapper.npsLk01.stuurgegevens, npsLk01RequestWrapper.npsLk01.parameters);
                }
                // Validation runs before the acknowledgement is built and before sending, so a
                // message with an unexpected receiver or sender never reaches the bus and the
                // caller gets an Fo03 fault instead.
                ValidateMessage(requestMessage);
                notificationResponse.response = CreateBv03Bericht(npsLk01RequestWrapper.npsLk01.stuurgegevens);
                requestMessage.NpsLk01 = npsLk01RequestWrapper.npsLk01;
                // Attaches the current APM trace context so the bus handler can continue the same
                // distributed trace.
                requestMessage.DistributedTracingData = Agent.GetCurrentDistributedTracingData();
                // Blocks until the bus accepts the message. GetAwaiter().GetResult() rethrows the
                // original exception rather than an AggregateException, so a send failure lands in
                // the catch blocks below and no acknowledgement is returned.
                ServiceBus.Send(requestMessage).GetAwaiter().GetResult();
            }
            catch (EdpBusinessException edpBusinessException)
            {
                // A business rule failure becomes a typed fault with an Fo03 body, fault code
                // Sender and the StUF 0301 Fo03 action; the reason text is empty.
                FaultException<Fo03Bericht> exception = new FaultException<Fo03Bericht>(CreateFo03Bericht(edpBusinessException, npsLk01RequestWrapper.npsLk01.stuurgegevens), string.Empty, new FaultCode("Sender"), "http://www.egem.nl/StUF/StUF0301/Fo03Bericht");
                Logger.Error(edpBusinessException);
                throw exception;
            }
            catch (FaultException faultException)
            {
                Logger.Error(faultException);
                // A fault that was already built is passed on unchanged, so it is not turned into
                // the generic error.
                throw;

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                Logger.Debug(ex);
                // Any other error is logged in full only at debug level and reported to the caller
                // as the generic BE10000 fault, which maps to StUF058.
                throw CreateUnknownException(npsLk01RequestWrapper.npsLk01.stuurgegevens);
            }

            return notificationResponse;
        }

        /// <summary>
        /// Follows the same steps as npsLk01 for vesLk01 messages; only the payload type and the
        /// source of the correlation id differ.
        /// </summary>
        public VESLk01ResponseWrapper vesLk01(VESLk01RequestWrapper vesLk01RequestWrapper)
        {
            Logger.Debug("npsLk01:Start");
            var notificationResponse = new VESLk01ResponseWrapper();
            try
            {
                var requestMessage = new VESLK01Request();
                requestMessage.CorrelationId = Guid.NewGuid().ToString();

                Logger.DebugFormat("CorrelationId={0}", requestMessage.CorrelationId);

                if (vesLk01RequestWrapper.vesLk01.stuurgegevens != null)
                {
                    requestMessage.HeaderInfo = CreateHeaderInfo(vesLk01RequestWrapper.vesLk01.stuurgegevens, vesLk01RequestWrapper.vesLk01.parameters);
                }

                ValidateMessage(requestMessage);
                notificationResponse.response = CreateBv03Bericht(vesLk01RequestWrapper.vesLk01.stuurgegevens);
                requestMessage.VesLk01 = vesLk01RequestWrapper.vesLk01;

                requestMessage.DistributedTracingData = Agent.GetCurrentDistributedTracingData();
                ServiceBus.Send(requestMessage).GetAwaiter().GetResult();
            }
            catch (EdpBusinessException edpBusinessException)
            {
                FaultException<Fo03Bericht> exception = new FaultException<Fo03Bericht>(CreateFo03Bericht(edpBusinessException, vesLk01RequestWrapper.vesLk01.stuurgegevens), string.Empty, new FaultCode("Sender"), "http://www.egem.nl/StUF/StUF0301/Fo03Bericht");
                Logger.Error(edpBusinessException);
                throw exception;
            }
            catch (FaultException faultException)
            {
                Logger.Error(faultException);
                throw;
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message);
                Logger.Debug(exception);
                throw CreateUnknownException(vesLk01RequestWrapper.vesLk01.stuurgegevens);
            }

            return notificationResponse;
        }

        /// <summary>
        /// Follows the same steps for macLk01 messages, but attaches no distributed tracing data to
        /// the bus message.
        /// </summary>
        public MACLk01ResponseWrapper macLk01(MACLk01RequestWrapper macLk01RequestWrapper)
        {
            Logger.Debug("macLk01:Starts");

            var notificationResponse = new MACLk01ResponseWrapper();

            try
            {
                var requestMessage = new MACLK01Request();
                requestMessage.CorrelationId = Guid.NewGuid().ToString();

                Logger.Debug("CorrelationId:'" + requestMessage.CorrelationId + "'");

                if (macLk01RequestWrapper.macLk01.stuurgegevens != null)
                {
                    requestMessage.HeaderInfo = CreateHeaderInfo(macLk01RequestWrapper.macLk01.stuurgegevens, macLk01RequestWrapper.macLk01.parameters);
                }

                ValidateMessage(requestMessage);
                notificationResponse.response = CreateBv03Bericht(macLk01RequestWrapper.macLk01.stuurgegevens);
                requestMessage.MacLk01 = macLk01RequestWrapper.macLk01;
                ServiceBus.Send(requestMessage).GetAwaiter().GetResult();
            }
            catch (EdpBusinessException edpBusinessException)
            {
                FaultException<Fo03Bericht> faultException = new FaultException<Fo03Bericht>(CreateFo03Bericht(edpBusinessException, macLk01RequestWrapper.macLk01.stuurgegevens), string.Empty, new FaultCode("Sender"), "http://www.egem.nl/StUF/StUF0301/Fo03Bericht");
                Logger.Error(edpBusinessException);
                throw faultException;
            }
            catch (FaultException faultException)
            {
                Logger.Error(faultException);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw CreateUnknownException(macLk01RequestWrapper.macLk01.stuurgegevens);
            }
            // Reached only when nothing was thrown, since every catch block rethrows.
            Logger.Debug("macLk01:Ends");

            return notificationResponse;
        }

        #region method
        /// <summary>
        /// Copies the control data of an Lk01 message into a HeaderInfoDto for the bus message and
        /// logs each field at debug level; the message code is stored as the text of its enum
        /// value.
        /// </summary>
        private HeaderInfoDto CreateHeaderInfo(StuurgegevensLk01 nPSStuurgegevensLk01, ParametersLk01 parametersLk01)
        {
            HeaderInfoDto headerInfoDto = new HeaderInfoDto();
            headerInfoDto.MessageType = nPSStuurgegevensLk01.berichtcode.ToString();
            Logger.DebugFormat("HeaderInfo.MessageType {0}", headerInfoDto.MessageType);

            headerInfoDto.EntityType = nPSStuurgegevensLk01.entiteittype;
            Logger.DebugFormat("HeaderInfo.EntityType {0}", headerInfoDto.EntityType);

            // Parameters are optional; without them, IndicationTakeOver and MutationType stay
            // unset.
            if (parametersLk01 != null)
            {
                headerInfoDto.IndicationTakeOver = parametersLk01.indicatorOvername.ToString();
                headerInfoDto.MutationType = parametersLk01.mutatiesoort.ToString();

                Logger.DebugFormat("HeaderInfo.IndicationTakeOver {0}", headerInfoDto.IndicationTakeOver);
                Logger.DebugFormat("HeaderInfo.MutationType {0}", headerInfoDto.MutationType);
            }

            headerInfoDto.ReferenceNumber = nPSStuurgegevensLk01.referentienummer;
            Logger.DebugFormat("HeaderInfo.ReferenceNumber {0}", headerInfoDto.ReferenceNumber);

            // Sender and Receiver are always created, even when the incoming zender or ontvanger
            // is missing, so ValidateMessage can read their fields without null checks; a missing
            // party just leaves those fields null.
            headerInfoDto.Sender = new SystemDto();
            if (nPSStuurgegevensLk01.zender != null)
            {
                headerInfoDto.Sender.Application = nPSStuurgegevensLk01.zender.applicatie;
                headerInfoDto.Sender.Organization = nPSStuurgegevensLk01.zender.organisatie;
                headerInfoDto.Sender.Administration = nPSStuurgegevensLk01.zender.administratie;
                headerInfoDto.Sender.User = nPSStuurgegevensLk01.zender.gebruiker;
            }
            Logger.DebugFormat("HeaderInfo.Sender.Application {0}", headerInfoDto.Sender.Application);
            Logger.DebugFormat("HeaderInfo.Sender.Organization {0}", headerInfoDto.Sender.Organization);
            Logger.DebugFormat("HeaderInfo.Sender.Administration {0}", headerInfoDto.Sender.Administration);
            Logger.DebugFormat("HeaderInfo.Sender.User {0}", headerInfoDto.Sender.User);

            headerInfoDto.Receiver = new SystemDto();
            if (nPSStuurgegevensLk01.ontvanger != null)
            {
                headerInfoDto.Receiver.Application = nPSStuurgegevensLk01.ontvanger.applicatie;
                headerInfoDto.Receiver.Organization = nPSStuurgegevensLk01.ontvanger.organisatie;
                headerInfoDto.Receiver.Administration = nPSStuurgegevensLk01.ontvanger.administratie;
                headerInfoDto.Receiver.User = nPSStuurgegevensLk01.ontvanger.gebruiker;
            }
            Logger.DebugFormat("HeaderInfo.Receiver.Application {0}", headerInfoDto.Receiver.Application);
            Logger.DebugFormat("HeaderInfo.Receiver.Organization {0}", headerInfoDto.Receiver.Organization);
            Logger.DebugFormat("HeaderInfo.Receiver.Administration {0}", headerInfoDto.Receiver.Administration);
            Logger.DebugFormat("HeaderInfo.Receiver.User {0}", headerInfoDto.Receiver.User);

            return headerInfoDto;
        }

        /// <summary>
        /// Checks that the message is addressed to this service and comes from the expected broker,
        /// as configured in Settings. Receiver checks run first and raise BE10009, then sender
        /// checks raise BE10010, so a message that is wrong on both sides reports only BE10009.
        /// </summary>
        private void ValidateMessage(NotificationMessage310 requestMessage)
        {
            var headerInfoDto = requestMessage.HeaderInfo;
            Logger.Debug("ValidateHeaderInfo(headerInfo): Starts");

            if (headerInfoDto != null)
            {
                // Blank or whitespace values are never compared. For example, an empty receiver
                // application passes, while any non-blank value other than
                // Settings.DornenoApplication throws.
                if (!string.IsNullOrWhiteSpace(headerInfoDto.Receiver.Application) && headerInfoDto.Receiver.Application != Settings.DornenoApplication)
                {
                    throw new EdpBusinessException("BE10009");
                }
                if (!string.IsNullOrWhiteSpace(headerInfoDto.Receiver.Organization) && headerInfoDto.Receiver.Organization != Settings.DornenoOrganisation)
                {
                    throw new EdpBusinessException("BE10009");
                }

                if (!string.IsNullOrWhiteSpace(headerInfoDto.Sender.Application) && headerInfoDto.Sender.Application != Settings.AsyncDataBrokerApplication)
                {
                    throw new EdpBusinessException("BE10010");
                }
                if (!string.IsNullOrWhiteSpace(headerInfoDto.Sender.Organization) && headerInfoDto.Sender.Organization != Settings.AsyncDataBrokerOrganisation)
                {
                    throw new EdpBusinessException("BE10010");
                }
            }

            Logger.Debug("ValidateHeaderInfo(headerInfo): Ends");
        }

        /// <summary>
        /// Creates Bv03 Object
        /// </summary>
        private Bv03Bericht CreateBv03Bericht(StuurgegevensLk01 stuurgegevensLk01)
        {
            // The acknowledgement reverses the direction of the incoming message: its zender is
            // the incoming ontvanger and its ontvanger is the incoming zender, so the reply goes
            // back to whoever sent the notification.
            var bv03Bericht = new Bv03Bericht();
            bv03Bericht.stuurgegevens = new Bv03BerichtStuurgegevens();
            bv03Bericht.stuurgegevens.berichtcode = Berichtcode.Bv03;
            bv03Bericht.stuurgegevens.zender = new Systeem();

            if (stuurgegevensLk01 != null && stuurgegevensLk01.ontvanger != null)
            {
                bv03Bericht.stuurgegevens.zender.applicatie = stuurgegevensLk01.ontvanger.applicatie;
                bv03Bericht.stuurgegevens.zender.organisatie = stuurgegevensLk01.ontvanger.organisatie;
            }

            bv03Bericht.stuurgegevens.ontvanger = new Systeem();
            // Local time as 17 digits from year down to milliseconds; at 09:05:07.123 the string
            // ends in 090507123.
            bv03Bericht.stuurgegevens.tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            // Each acknowledgement gets a new reference number of its own, while crossRefnummer
            // below links it to the incoming referentienummer.
            bv03Bericht.stuurgegevens.referentienummer = Guid.NewGuid().ToString();
            // crossRefnummer is filled only when the incoming zender is present, together with the
            // reply's receiver fields.
            if (stuurgegevensLk01 != null && stuurgegevensLk01.zender != null)
            {
                bv03Bericht.stuurgegevens.crossRefnummer = stuurgegevensLk01.referentienummer;
                bv03Bericht.stuurgegevens.ontvanger.applicatie = stuurgegevensLk01.zender.applicatie;
                bv03Bericht.stuurgegevens.ontvanger.organisatie = stuurgegevensLk01.zender.organisatie;
            }

            return bv03Bericht;
        }

        /// <summary>
        /// Builds the fault for errors that are not business exceptions. It always uses BE10000, so
        /// the caller sees StUF058 with that exception's message.
        /// </summary>
        private FaultException CreateUnknownException(StuurgegevensLk01 nPSStuurgegevensLk01)
        {
            EdpBusinessException edpBusinessException = new EdpBusinessException("BE10000");
            var faultException = new FaultException<Fo03Bericht>(CreateFo03Bericht(edpBusinessException, nPSStuurgegevensLk01), string.Empty, new FaultCode("Sender"), "http://www.egem.nl/StUF/StUF0301/Fo03Bericht");
            return faultException;
        }

        /// <summary>
        /// Builds the Fo03 fault body from an internal business exception and the incoming control
        /// data; a null control data object leaves the reply's zender and ontvanger empty.
        /// </summary>
        private Fo03Bericht CreateFo03Bericht(EdpBusinessException edpBusinessException, StuurgegevensLk01 nPSStuurgegevensLk01)
        {
            // The internal exception id is translated to a StUF code and message before the body
            // is filled.
            var businessException = ConvertToStufMessage(edpBusinessException);
            var foutBericht = new Foutbericht();
            foutBericht.omschrijving = businessException.Message;
            Logger.DebugFormat("Error Message {0}", businessException.Message);

            foutBericht.code = businessException.Code;
            Logger.DebugFormat("Error Code {0}", businessException.Code);
            // The error location is always reported as server, and detailsXML is an empty object.
            foutBericht.plek = Foutplek.server;
            foutBericht.detailsXML = new FoutdetailsXML();

            Fo03Bericht fo03Bericht = new Fo03Bericht();
            fo03Bericht.body = foutBericht;

            fo03Bericht.stuurgegevens = new Fo03BerichtStuurgegevens();
            fo03Bericht.stuurgegevens.berichtcode = Berichtcode.Fo03;
            fo03Bericht.stuurgegevens.zender = new Systeem();

            // Control data is built the same way as in CreateBv03Bericht: zender and ontvanger are
            // swapped, a new reference number is created and the incoming referentienummer is
            // cross-referenced.
            if (nPSStuurgegevensLk01 != null && nPSStuurgegevensLk01.ontvanger != null)
            {
                fo03Bericht.stuurgegevens.zender.applicatie = nPSStuurgegevensLk01.ontvanger.applicatie;
                fo03Bericht.stuurgegevens.zender.organisatie = nPSStuurgegevensLk01.ontvanger.organisatie;
            }
            fo03Bericht.stuurgegevens.ontvanger = new Systeem();
            fo03Bericht.stuurgegevens.tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            fo03Bericht.stuurgegevens.referentienummer = Guid.NewGuid().ToString();
            if (nPSStuurgegevensLk01 != null && nPSStuurgegevensLk01.zender != null)
            {
                fo03Bericht.stuurgegevens.crossRefnummer = nPSStuurgegevensLk01.referentienummer;
                fo03Bericht.stuurgegevens.ontvanger.applicatie = nPSStuurgegevensLk01.zender.applicatie;
                fo03Bericht.stuurgegevens.ontvanger.organisatie = nPSStuurgegevensLk01.zender.organisatie;
            }

            return fo03Bericht;
        }

        /// <summary>
        /// Converts EDP ErrorMessage to StUF ErrorMessage.
        /// </summary>
        private static BusinessExceptionDto ConvertToStufMessage(EdpBusinessException businessExceptionDto)
        {
            BusinessExceptionDto businessException = new BusinessExceptionDto();

            // Known ids keep the exception's own message. BE10009 becomes StUF012, BE10010 becomes
            // StUF013, BE10000 and BE10002 through BE10008 share StUF058, and the listed StUF
            // codes pass through unchanged.
            switch (businessExceptionDto.ExceptionId)
            {
                case "BE10009":
                    businessException.Code = "StUF012";
                    businessException.Message = businessExceptionDto.Message;
                    break;

                case "BE10010":
                    businessException.Code = "StUF013";
                    businessException.Message = businessExceptionDto.Message;
                    break;

                case "BE10000":
                case "BE10002":
                case "BE10003":
                case "BE10004":
                case "BE10005":
                case "BE10006":
                case "BE10007":
                case "BE10008":
                    businessException.Code = "StUF058";
                    businessException.Message = businessExceptionDto.Message;
                    break;
                case "StUF001":
                    businessException.Code = "StUF001";
                    businessException.Message = businessExceptionDto.Message;
                    break;
                case "StUF004":
                    businessException.Code = "StUF004";
                    businessException.Message = businessExceptionDto.Message;
                    break;
                case "StUF005":
                    businessException.Code = "StUF005";
                    businessException.Message = businessExceptionDto.Message;
                    break;
                case "StUF007":
                    businessException.Code = "StUF007";
                    businessException.Message = businessExceptionDto.Message;
                    break;
                case "StUF031":
                    businessException.Code = "StUF031";
                    businessException.Message = businessExceptionDto.Message;
                    break;

                // Any id that is not listed, for example BE10001, gets StUF058 with the fixed text
                // Internal Error instead of the exception's message.
                default:
                    businessException.Code = "StUF058";
                    businessException.Message = "Internal Error";
                    break;
            }
            return businessException;
        }
        #endregion method
    }
}
