/*
 * Receives StUF 0204 notifications over WCF, turns each into a NotificationMessage204 and sends it
 * on the service bus, answering at once with a confirmation built from the request's own header.
 * ontvangKennisgeving copies the header into a HeaderInfoDto and takes the BSN or trade register
 * number from the last body item. It then validates sender and receiver against Settings, builds
 * the reply, attaches tracing data and only then sends. Validation failures surface as
 * EdpBusinessException, which is mapped to a StUF code and thrown as a foutBericht SOAP fault. Bus
 * messages arrive through Handle into a static list shared by all instances, and WaitForResponse
 * picks replies from it by correlation id under a lock.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.ExternalData.NotificationReceptionService.v204;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204;
using Rebus.Handlers;
using Dorneno.Integrations.Messaging;
using BaseMessage = Dorneno.Integrations.Base.Messages.BaseMessage;
using BusinessExceptionMessage = Dorneno.Integrations.Base.Messages.BusinessExceptionMessage;
using SystemDto = Dorneno.Integrations.ExternalData.Dtos.SystemDto;

namespace Dorneno.Integrations.ExternalData.NotificationReceptionService
{
    /// <summary>
    /// Class contains methods to handle request of ontvangKennisgeving.
    /// </summary>
    [ElasticApmWcfParameterInspector]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    public class NotificationReceptionService : INotificationReception, IHandleMessages<BaseMessage>
    {
        /// <summary>
        /// Declare a log  
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(NotificationReceptionService));

        /// <summary>
        /// Added this constant for CONFIRMMESSAGE message type.
        /// </summary>
        private const string CONFIRMMESSAGE = "Bv01";

        /// <summary>
        /// Added this constant for FAILUREMESSAGE message type.
        /// </summary>
        private const string FAILUREMESSAGE = "Fo01";

        /// <summary>
        /// Declaring static list to save BaseMessage.
        /// </summary>
        static List<BaseMessage> responses = new List<BaseMessage>();

        /// <summary>
        /// Holds an instance of the Settings class.
        /// </summary>
        Settings settings;

        /// <summary>
        /// Gets and Sets the settings.
        /// </summary>
        public Settings Settings
        {
            get
            {
                // Creates a Settings object on first read and reuses it afterwards; assigning null
                // makes the next read create a fresh one. Values are only populated once Load is
                // called, which ontvangKennisgeving does on every request.
                return settings ?? (settings = new Settings());
            }
            set
            {
                settings = value;
            }
        }

        /// <summary>
        /// Validate the notification message and send it to the service bus.
        /// </summary>
        /// <param name="kennisgevingsBericht"></param>
        /// <returns></returns>
        /// <remarks>
        /// Asynchronous Service.
        /// </remarks>
        public BevestigingsBerichtWrapper ontvangKennisgeving(KennisgevingsBerichtWrapper kennisgevingsBericht)
        {
            // Starts as an empty wrapper. Its bevestigingsBericht is filled only after validation
            // passes, and the wrapper is returned only if the bus send also succeeds.
            BevestigingsBerichtWrapper response = new BevestigingsBerichtWrapper();

            logger.Debug("Notification Process : Starts");

            // Load runs before the try block, so an exception it throws reaches the caller without
            // the error logging below.
            Settings.Load();

            try
            {
                // Each request gets a new correlation id from CommonUtility, which is logged so
                // the bus message can be followed.
                var notificationMessage = new NotificationMessage204
                {
                    CorrelationId = CommonUtility.GetCorrelationId()
                };
                logger.DebugFormat($"CorrelationId={notificationMessage.CorrelationId}");
                // Without stuurgegevens, HeaderInfo stays unset, ValidateMessage skips every
                // check, and the confirmation gets an empty stuurgegevens object. With
                // stuurgegevens, CreateHeaderInfo also requires zender and ontvanger to be
                // present.
                if (kennisgevingsBericht.kennisgevingsBericht.stuurgegevens != null)
                {
                    notificationMessage.HeaderInfo = CreateHeaderInfo(kennisgevingsBericht.kennisgevingsBericht.stuurgegevens);
                }

                // Only the last body item is examined. An empty Items list yields null, and an
                // item of neither type leaves both PRS and NNP null, so the message goes out
                // without BSN, trade register number or sending key. A null body or Items throws
                // NullReferenceException, which the general catch logs and rethrows.
                PRSkennisgeving PRS = kennisgevingsBericht.kennisgevingsBericht.body.Items.LastOrDefault() as PRSkennisgeving;
                NNPkennisgeving NNP = kennisgevingsBericht.kennisgevingsBericht.body.Items.LastOrDefault() as NNPkennisgeving;

                if (PRS != null)
                {
                    // A missing bsnnummer leaves BsnNumber at its default, while KeySender is
                    // copied whether or not it is set.
                    if (PRS.bsnnummer != null)
                    {
                        notificationMessage.BsnNumber = PRS.bsnnummer.Value;
                    }
                    notificationMessage.KeySender = PRS.sleutelVerzendend;

                    logger.DebugFormat($"BsnNumber {notificationMessage.BsnNumber}");
                    logger.DebugFormat($"KeySender {notificationMessage.KeySender}");

                }
                // When the last item is an NNPkennisgeving, its trade register number and sending
                // key are taken the same way, and a missing number is left unset.
                if (NNP != null)
                {
                    if (NNP.handelsRegisternummer != null)
                    {
                        notificationMessage.TradeRegistraionNumber = NNP.handelsRegisternummer.Value;
                    }
                    notificationMessage.KeySender = NNP.sleutelVerzendend;
                    logger.DebugFormat($"TradeRegistraionNumber {notificationMessage.TradeRegistraionNumber}");
                    logger.DebugFormat($"KeySender {notificationMessage.KeySender}");
                }

                //Validate message for header info.
                ValidateMessage(notificationMessage);

                // Create notification response message.
                response.bevestigingsBericht = CreateNotificationResponse(kennisgevingsBericht.kennisgevingsBericht, true);

                // Assign current transaction information to notification message.
                notificationMessage.DistributedTracingData = Agent.GetCurrentDistributedTracingData();

                // Send notification message to service bus.
                ServiceBus.Send(notificationMessage).GetAwaiter().GetResult();
            }
            catch (EdpBusinessException businessException)
            {
                // Business errors from validation become a typed SOAP fault with fault code
                // Sender. For example, BE10009 from a receiver mismatch maps to StUF012 in the
                // foutBericht body. Building the fault reads request.stuurgegevens, and an
                // exception thrown while building it leaves this catch directly instead of
                // reaching the general catch below.
                throw new FaultException<foutBericht>(
                    CreateFo02Bericht(kennisgevingsBericht.kennisgevingsBericht, businessException),
                    string.Empty,
                    new FaultCode("Sender"),
                    "http://www.egem.nl/StUF/StUF0204");
            }
            catch (System.Exception exception)
            {
                // Any other failure, including one from the bus send, is logged by message and
                // then in full at debug level. It is then rethrown unchanged to the WCF caller.
                logger.Error(exception.Message);
                logger.Debug(exception);
                throw;
            }

            // Reached only when validation, reply building and the bus send all succeed; the
            // confirmation is returned without waiting for any reply from the bus.
            logger.Debug("Notification Process : Ends");
            return response;
        }

        /// <summary>
        /// Handle BaseMessage received from the service bus.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(BaseMessage message)
        {
            // Runs for every BaseMessage received from the bus. It contains no await, so it
            // completes synchronously.
            logger.Info($"BaseMessage received.");
            logger.DebugFormat($"NotificationResponse received  with ID={message.CorrelationId}");
            // Receive message from message pump and save it to static list.
            lock (responses)
            {
                // The list is static, so replies collected through any service instance are
                // visible to all. The lock pairs with the one in WaitForResponse, which is the
                // only code here that removes entries.
                responses.Add(message);
            }
        }

        /// <summary>
        /// Validate the Notification headerInfo
        /// </summary>
        /// <param name="requestMessage">
        /// kennisgeving request message  
        /// </param>
        private void ValidateMessage(NotificationMessage204 requestMessage)
        {
            // Checks run only when a header was built. An empty or whitespace value passes, so
            // only a present value that differs from Settings fails.
            HeaderInfoDto headerInfo = requestMessage.HeaderInfo;
            logger.Debug("ValidateHeaderInfo(headerInfo): Starts");

            if (headerInfo != null)
            {
                // CreateHeaderInfo always sets Receiver and Sender, so they are not null here.
                // Receiver checks come first, so with both sides wrong the error is BE10009, which
                // is later mapped to StUF012.
                if (!string.IsNullOrWhiteSpace(headerInfo.Receiver.Application)
                    && headerInfo.Receiver.Application != Settings.DornenoApplication)
                {
                    throw new EdpBusinessException("BE10009");
                }
                if (!string.IsNullOrWhiteSpace(headerInfo.Receiver.Organization)
                    && headerInfo.Receiver.Organization != Settings.DornenoOrganisation)
                {
                    throw new EdpBusinessException("BE10009");
                }
                // Sender application and organisation must match the configured async data broker
                // values. A mismatch gives BE10010, which ConvertToStufMessage maps to StUF013.
                if (!string.IsNullOrWhiteSpace(headerInfo.Sender.Application)
                    && headerInfo.Sender.Application != Settings.AsyncDataBrokerApplication)
                {
                    throw new EdpBusinessException("BE10010");
                }
                if (!string.IsNullOrWhiteSpace(headerInfo.Sender.Organization)
                    && headerInfo.Sender.Organization != Settings.AsyncDataBrokerOrganisation)
                {
                    throw new EdpBusinessException("BE10010");
                }
            }

            logger.Debug("ValidateHeaderInfo(headerInfo): Ends");
        }

        /// <summary>
        /// To create fo02 message by input request message and business exception.
        /// </summary>
        /// <param name="request">
        /// request
        /// </param>
        /// <param name="beException">
        /// business exception
        /// </param>
        /// <returns>
        /// fo02 message
        /// </returns>
        private StUF.BG.NotificationReceptionServerProxy204.foutBericht CreateFo02Bericht(
            StUF.BG.NotificationReceptionServerProxy204.kennisgevingsBericht request, EdpBusinessException beException)
        {
            // The exception id picks the StUF code and decides whether the exception's own message
            // or a fixed text is used.
            var stufExceptionDto = ConvertToStufMessage(beException);

            var foutBericht = new StUF.BG.NotificationReceptionServerProxy204.foutBericht()
            {
                body = new StUF.BG.NotificationReceptionServerProxy204.foutBerichtBody()
                {
                    omschrijving = stufExceptionDto.Message
                }
            };

            logger.DebugFormat($"Error Message {stufExceptionDto.Message}");

            foutBericht.body.code = stufExceptionDto.Code;

            logger.DebugFormat($"Error Code {stufExceptionDto.Code}");

            foutBericht.body.plek = FoutPlek.server;
            // The request's ontvanger and zender are swapped here so the fault goes back to the
            // sender. This needs request.stuurgegevens to be non-null.
            foutBericht.stuurgegevens = new StUF.BG.NotificationReceptionServerProxy204.foutBerichtStuurgegevens()
            {
                berichtsoort = FAILUREMESSAGE,
                entiteittype = request.stuurgegevens.entiteittype,
                sectormodel = request.stuurgegevens.sectormodel,
                tijdstipBericht = request.stuurgegevens.tijdstipBericht,
                versieSectormodel = request.stuurgegevens.versieSectormodel,
                versieStUF = request.stuurgegevens.versieStUF,
                ontvanger = request.stuurgegevens.zender,
                zender = request.stuurgegevens.ontvanger,
            };

            // One local timestamp fills both fields and overwrites the tijdstipBericht copied from
            // the request. The format yyyyMMddHHmmssff gives 16 digits ending in hundredths of a
            // second, unlike the 17-digit millisecond form used in the confirmation.
            var currentDate = DateTime.Now;
            foutBericht.stuurgegevens.referentienummer = currentDate.ToString("yyyyMMddHHmmssff");
            foutBericht.stuurgegevens.tijdstipBericht = currentDate.ToString("yyyyMMddHHmmssff");
            // crossRefNummer carries the request's reference number so the sender can match the
            // fault to its notification.
            foutBericht.stuurgegevens.Item = new StUF.BG.NotificationReceptionServerProxy204.foutBerichtStuurgegevensFout()
            {
                crossRefNummer = request.stuurgegevens.referentienummer
            };
            return foutBericht;
        }

        /// <summary>
        /// Create Response For Notification.
        /// </summary>
        /// <param name="request">
        /// kennisgeving request.
        /// </param>
        /// <param name="success">
        /// success signal.
        /// </param>
        /// <returns></returns>
        private StUF.BG.NotificationReceptionServerProxy204.bevestigingsBericht CreateNotificationResponse(
            StUF.BG.NotificationReceptionServerProxy204.kennisgevingsBericht request, bool success)
        {
            logger.Debug("CreateNotificationResponse Process : Starts");
            StUF.BG.NotificationReceptionServerProxy204.bevestigingsBericht bevestingsBericht = new StUF.BG.NotificationReceptionServerProxy204.bevestigingsBericht();
            // A null request or a false success flag yields a bevestigingsBericht without
            // stuurgegevens; ontvangKennisgeving always passes true.
            if (request != null && success)
            {
                bevestingsBericht.stuurgegevens = MapNotificationResponseMessage(request);
            }
            logger.Debug("CreateNotificationResponse Process : Ends");

            return bevestingsBericht;
        }

        /// <summary>
        /// To map NotificationResponse message by getting request messages.
        /// </summary>
        /// <param name="request">
        /// request
        /// </param>
        /// <returns>
        /// NotificationResponse message
        /// </returns>
        private bevestigingsBerichtStuurgegevens MapNotificationResponseMessage(
            StUF.BG.NotificationReceptionServerProxy204.kennisgevingsBericht request)
        {
            bevestigingsBerichtStuurgegevens notificationResponse = new bevestigingsBerichtStuurgegevens();
            logger.Debug("MapNotificationResponseMessage Process : Starts");
            // Without request stuurgegevens, the result is an empty, non-null stuurgegevens object
            // with no fields set.
            if (request.stuurgegevens != null)
            {
                notificationResponse.berichtsoort = CONFIRMMESSAGE;
                notificationResponse.entiteittype = request.stuurgegevens.entiteittype;
                // Both referentienummer here and crossRefNummer below repeat the request's
                // reference number instead of generating a new one.
                notificationResponse.referentienummer = request.stuurgegevens.referentienummer;
                notificationResponse.sectormodel = request.stuurgegevens.sectormodel;
                // The timestamp is local time in the form yyyyMMddHHmmssfff: 17 digits ending in
                // milliseconds.
                notificationResponse.tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                notificationResponse.versieSectormodel = request.stuurgegevens.versieSectormodel;
                notificationResponse.versieStUF = request.stuurgegevens.versieStUF;

                // ontvanger and zender are swapped by copying each field into new Systeem objects,
                // so the confirmation goes back to the notifying system. Both request parties must
                // be non-null here.
                notificationResponse.ontvanger = new Systeem()
                {
                    administratie = request.stuurgegevens.zender.administratie,
                    applicatie = request.stuurgegevens.zender.applicatie,
                    gebruiker = request.stuurgegevens.zender.gebruiker,
                    organisatie = request.stuurgegevens.zender.organisatie,
                };

                notificationResponse.zender = new Systeem()
                {
                    administratie = request.stuurgegevens.ontvanger.administratie,
                    applicatie = request.stuurgegevens.ontvanger.applicatie,
                    gebruiker = request.stuurgegevens.ontvanger.gebruiker,
                    organisatie = request.stuurgegevens.ontvanger.organisatie,
                };

                notificationResponse.Item = new bevestigingsBerichtStuurgegevensBevestiging()
                {
                    crossRefNummer = request.stuurgegevens.referentienummer
                };
            }

            logger.Debug("MapNotificationResponseMessage Process : Ends");
            return notificationResponse;
        }

        /// <summary>
        /// Waiting for BaseResponseMessage.
        /// </summary>
        /// <param name="id">
        /// Correlation id
        /// </param>
        /// <returns></returns>
        private BaseMessage WaitForResponse(string id)
        {
            // Polls the shared list for a reply with the given correlation id, and returns null
            // when none arrives in time or an exception occurs.
            BaseMessage response = null;
            try
            {
                logger.Debug($"NotificationReceptionService.WaitForResponse : Starts");

                int totalWaitTime = 0;
                DateTime start = DateTime.Now;
                logger.Debug($"Waiting for response...");

                // The wait budget counts only the summed sleep intervals, not real elapsed time,
                // and the condition uses <=. For example, MaxWaitPeriod 1000 and WaitInterval 200
                // give polls at totals 0, 200, 400, 600, 800 and 1000, each followed by a sleep,
                // so about 1200 ms pass before it gives up.
                while (totalWaitTime <= Settings.MaxWaitPeriod)
                {
                    // Find NotificationResponseMessage or BusinessExceptionMessage message from list with the same id.
                    lock (responses)
                    {
                        // A NotificationResponseMessage is chosen over a BusinessExceptionMessage
                        // with the same id. Messages of any other type are never picked and stay
                        // in the list.
                        response = responses.Where(o => o.CorrelationId == id && o is NotificationResponseMessage)
                            .FirstOrDefault();
                        if (response == null)
                        {
                            response = responses.Where(o => (o.CorrelationId == id) && o is BusinessExceptionMessage)
                                .FirstOrDefault();
                        }
                        if (response != null)
                        {
                            // Removing the entry under the same lock means each reply is handed to
                            // only one waiter.
                            responses.Remove(response);
                        }
                    }

                    // If the object is null, it means did not  found the object so wait;
                    // because the correspond thread is getting ready to save the value or updating the value.
                    if (response != null)
                    {
                        logger.Debug(string.Format($"Response received successfully for ResponseId={id}"));
                        logger.Debug(string.Format($"Response time = {DateTime.Now.Subtract(start).TotalMilliseconds} Milliseconds"));
                        // Any found response is one of the two matched types, so finding one ends
                        // the loop.
                        if (response is NotificationResponseMessage || response is BusinessExceptionMessage)
                        {
                            // NotificationResponseMessage fetched.
                            break;
                        }
                        else
                        {
                            // NotificationResponseMessage not fetched yet, remove old data from list and enter wait state.
                            logger.Debug($"Removing response for response list...");
                            logger.Debug(
                                responses.Remove(response) ? "Response removed successfully." : "Failed to remove response.");
                        }
                    }
                    // Sleeping the current thread.
                    Thread.Sleep(Settings.WaitInterval);
                    totalWaitTime += Settings.WaitInterval;
                }

                // A null value after the loop means the wait budget ran out; this is logged as an
                // error and null is returned.
                if (response == null)
                {
                    logger.Error(string.Format($"Failed to receive response for ResponseId={id}"));
                    logger.Debug(string.Format($"Total waiting time = {DateTime.Now.Subtract(start).TotalMilliseconds} Milliseconds"));
                }

                logger.Debug($"NotificationReceptionService.WaitForResponse : End");
            }
            catch (System.Exception exception)
            {
                // Exceptions are logged and swallowed, so the caller receives whatever response
                // held at that point, which may be null.
                logger.Error(exception.Message);
            }
            return response;
        }

        /// <summary>
        /// To create Header Information by getting the stuf data from input.
        /// </summary>
        /// <param name="stuurgegevens">
        /// stuurgegevens
        /// </param>
        /// <returns>
        /// HeaderInfoDto
        /// </returns>
        private HeaderInfoDto CreateHeaderInfo(StUF.BG.NotificationReceptionServerProxy204.stuurgegevens stuurgegevens)
        {
            // Copies the StUF header field by field into a HeaderInfoDto and logs each value.
            // zender and ontvanger must be non-null, or this throws.
            HeaderInfoDto headerInfo = new HeaderInfoDto()
            {
                MessageType = stuurgegevens.berichtsoort
,
            };

            logger.DebugFormat($"HeaderInfo.MessageType {headerInfo.MessageType}");

            headerInfo.EntityType = stuurgegevens.entiteittype;

            logger.DebugFormat($"HeaderInfo.EntityType {headerInfo.EntityType}");

            headerInfo.SectorModel = stuurgegevens.sectormodel;

            logger.DebugFormat($"HeaderInfo.SectorModel {headerInfo.SectorModel}");

            headerInfo.VersionSectorModel = stuurgegevens.versieSectormodel;

            logger.DebugFormat($"HeaderInfo.VersionSectorModel {headerInfo.VersionSectorModel}");

            headerInfo.VersionStUF = stuurgegevens.versieStUF;

            logger.DebugFormat($"HeaderInfo.VersionStUF {headerInfo.VersionStUF}");

            headerInfo.ReferenceNumber = stuurgegevens.referentienummer;

            logger.DebugFormat($"HeaderInfo.ReferenceNumber {headerInfo.ReferenceNumber}");

            // The notification-specific Item is optional. When Item holds another type,
            // IndicationTakeOver and MutationType stay unset.
            var pre = stuurgegevens.Item as StUF.BG.NotificationReceptionServerProxy204.stuurgegevensKennisgeving;
            if (pre != null)
            {
                headerInfo.IndicationTakeOver = pre.indicatorOvername.ToString();
                headerInfo.MutationType = pre.mutatiesoort.ToString();

                logger.DebugFormat($"HeaderInfo.IndicationTakeOver {headerInfo.IndicationTakeOver}");
                logger.DebugFormat($"HeaderInfo.MutationType {headerInfo.MutationType}");
            }

            // Sender comes from zender and Receiver from ontvanger, and ValidateMessage then
            // compares both with Settings.
            headerInfo.Sender = new SystemDto()
            {
                Application = stuurgegevens.zender.applicatie,
                Organization = stuurgegevens.zender.organisatie,
                Administration =
                stuurgegevens.zender.administratie,
                User = stuurgegevens.zender.gebruiker
            };

            logger.DebugFormat($"HeaderInfo.Sender.Application {headerInfo.Sender.Application}");
            logger.DebugFormat($"HeaderInfo.Sender.Organization {headerInfo.Sender.Organization}");
            logger.DebugFormat($"HeaderInfo.Sender.Administration {headerInfo.Sender.Administration}");
            logger.DebugFormat($"HeaderInfo.Sender.User {headerInfo.Sender.User}");

            headerInfo.Receiver = new SystemDto()
            {
                Application = stuurgegevens.ontvanger.applicatie,
                Organization = stuurgegevens.ontvanger.organisatie,
                Administration = stuurgegevens.ontvanger.administratie,
                User = stuurgegevens.ontvanger.gebruiker
            };

            logger.DebugFormat($"HeaderInfo.Receiver.Application {headerInfo.Receiver.Application}");
            logger.DebugFormat($"HeaderInfo.Receiver.Organization {headerInfo.Receiver.Organization}");
            logger.DebugFormat($"HeaderInfo.Receiver.Administration {headerInfo.Receiver.Administration}");
            logger.DebugFormat($"HeaderInfo.Receiver.User {headerInfo.Receiver.User}");

            return headerInfo;
        }

        /// <summary>
        /// Convert business exception dto message to Stuf message.
        /// </summary>
        /// <param name="businessExceptionDto">
        /// business exception dto.
        /// </param>
        /// <returns></returns>
        private static BusinessExceptionDto ConvertToStufMessage(EdpBusinessException businessExceptionDto)
        {
            var ret = new BusinessExceptionDto();
            // Maps internal exception ids to StUF error codes. Listed ids keep their message: for
            // example, BE10003 becomes StUF058 with the original text, and listed StUF ids pass
            // through unchanged.
            switch (businessExceptionDto.ExceptionId)
            {
                case "BE10009":
                    ret.Code = "StUF012";
                    ret.Message = businessExceptionDto.Message;
                    break;
                case "BE10010":
                    ret.Code = "StUF013";
                    ret.Message = businessExceptionDto.Message;
                    break;
                case "BE10000":
                case "BE10002":
                case "BE10003":
                case "BE10004":
                case "BE10005":
                case "BE10006":
                case "BE10007":
                case "BE10008":
                    ret.Code = "StUF058";
                    ret.Message = businessExceptionDto.Message;
                    break;
                case "StUF001":
                    ret.Code = "StUF001";
                    ret.Message = businessExceptionDto.Message;
                    break;
                case "StUF004":
                    ret.Code = "StUF004";
                    ret.Message = businessExceptionDto.Message;
                    break;
                case "StUF005":
                    ret.Code = "StUF005";
                    ret.Message = businessExceptionDto.Message;
                    break;
                case "StUF007":
                    ret.Code = "StUF007";
                    ret.Message = businessExceptionDto.Message;
                    break;
                case "StUF031":
                    ret.Code = "StUF031";
                    ret.Message = businessExceptionDto.Message;
                    break;
                // Any unlisted id, for example BE10001, yields StUF058 with the fixed text
                // Internal Error, so the exception's own message is not sent.
                default:
                    ret.Code = "StUF058";
                    ret.Message = "Internal Error";
                    break;
            }
            return ret;
        }
    }
}
