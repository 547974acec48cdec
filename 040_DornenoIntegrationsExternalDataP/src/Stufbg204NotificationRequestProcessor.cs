/*
 * Applies a StUF-BG 0204 notification about a person or a company to local data through
 * ConnectEntityService. ProcessMessage first filters on the take-over indication and then checks
 * the StUF version. For lk01 messages it also checks the sector model and its version, throwing
 * EdpBusinessException with a StUF code on a mismatch. The entity type then selects a person or a
 * company DTO. That DTO is ignored when both its number and KeySender are missing. Finally, the
 * mutation type picks delete, update or insert.
 */
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.ConnectService;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Messages;
using log4net;
using Rebus.Bus;

namespace Dorneno.Integrations.ExternalData.ProcessNotifications
{
    public class Stufbg204NotificationRequestProcessor : INotificationRequestProcessor
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(Stufbg204NotificationRequestProcessor));

        private Settings Settings { get; set; }

        public void ProcessMessage(NotificationMessage requestMessage, Settings settings)
        {
            // The as cast yields null for any other message type; the shown factory only hands
            // this processor a NotificationMessage204.
            this.ProcessMessage(requestMessage as NotificationMessage204, settings);
        }

        public IBus Bus { get; set; }

        public void ProcessMessage(NotificationMessage204 requestMessage, Settings settings)
        {
            Settings = settings;
            // IndicationTakeOver is compared case-insensitively. "V" is always processed, "I" only
            // when UpdateOnInformativeNotification is set, and any other value returns here. For
            // example, "i" with the flag false fails both tests and is ignored.
            if (requestMessage.HeaderInfo.IndicationTakeOver.ToUpperInvariant() != "V" &&
                (requestMessage.HeaderInfo.IndicationTakeOver.ToUpperInvariant() != "I" || !settings.UpdateOnInformativeNotification))
            {
                logger.Debug("Handle(NotificationMessage): The process is ignored because the IndicationTakeOver is informative.");
                return;
            }

            this.ProcessMessage(requestMessage, requestMessage.HeaderInfo);
        }

        private void ProcessMessage(NotificationMessage204 message, HeaderInfoDto headerInfo)
        {
            this.logger.Debug("ProcessMessage(NotificationMessage,HeaderInfo): Starts");
            // Only StUF version "0204" passes; any other value, null included, throws StUF001.
            if ((headerInfo.VersionStUF == "0204") || (headerInfo.VersionStUF == "0204"))
            {
                ProcessSupportedVersion(message);
            }
            else
            {
                throw new EdpBusinessException("StUF001");
            }
            this.logger.Debug("ProcessMessage(NotificationMessage,HeaderInfo): Ends");
        }

        private void ProcessSupportedVersion(NotificationMessage204 message)
        {
            this.logger.Debug("ProcessSupportedVersion(NotificationMessage,HeaderInfo): Starts");
            // Message types other than lk01 (compared case-insensitively) skip the checks and
            // processing below without error.
            if (message.HeaderInfo.MessageType.ToUpper() == "lk01".ToUpper())
            {
                if (message.HeaderInfo.SectorModel.ToUpper() != "BG".ToUpper())
                {
                    throw new EdpBusinessException("StUF004");
                }

                // An empty sector model version throws StUF007, as does any value other than 0204
                // or 0205.
                if (message.HeaderInfo.VersionSectorModel.Length <= 0 || (message.HeaderInfo.VersionSectorModel.ToUpperInvariant() != "0204" && message.HeaderInfo.VersionSectorModel.ToUpperInvariant() != "0205"))
                {
                    throw new EdpBusinessException("StUF007");
                }

                ProcessByEntityType(message);
            }
            this.logger.Debug("ProcessSupportedVersion(NotificationMessage,HeaderInfo): Ends");
        }

        private void ProcessByEntityType(NotificationMessage204 message)
        {
            this.logger.Debug("ProcessByEntityType(NotificationMessage,HeaderInfo): Starts");
            // PRS is matched case-insensitively and NNP only exactly; any other entity type throws
            // StUF031.
            if (message.HeaderInfo.EntityType.ToUpper() == "PRS".ToUpper())
            {
                var person = new PersonDto { BsnNumber = message.BsnNumber, KeySender = message.KeySender };
                // A person is skipped only when the BSN is blank or "0" and KeySender is also
                // blank. With a blank BSN but a KeySender, it is still processed and logged as an
                // Lv01 request by KeySender.
                if (string.IsNullOrWhiteSpace(message.BsnNumber) || message.BsnNumber == "0")
                {
                    if (string.IsNullOrWhiteSpace(message.KeySender))
                    {
                        logger.Info("Bsn Number and Keysender is missing.The message is ignored");
                        return;
                    }
                }
                if (string.IsNullOrWhiteSpace(message.BsnNumber) || message.BsnNumber == "0")
                {
                    if (!string.IsNullOrWhiteSpace(message.KeySender))
                    {
                        logger.InfoFormat("Bsn Number is missing.Sending Lv01 request with Keysender {0}", message.KeySender);
                    }
                }
                this.ProcessPerson(message.HeaderInfo, person, message.CorrelationId);
            }
            else if (message.HeaderInfo.EntityType == "NNP")
            {
                // A missing or non-numeric trade registration number leaves tradeRegNumber at 0,
                // which the checks below treat as missing; for example, "12A" becomes 0.
                int.TryParse(message.TradeRegistraionNumber, out int tradeRegNumber);
                var company = new CompanyDto { TradeRegistrationNumber = tradeRegNumber, KeySender = message.KeySender };
                if (company.TradeRegistrationNumber == 0 && string.IsNullOrWhiteSpace(company.KeySender))
                {
                    logger.Info("Trade Registration Number and Keysender is missing.The message is ignored.");
                    return;
                }
                if (company.TradeRegistrationNumber == 0 && !string.IsNullOrWhiteSpace(company.KeySender))
                {
                    logger.InfoFormat("Trade Registration Number is missing.Sending Lv01 request with Keysender {0}", company.KeySender);
                }
                this.ProcessCompany(message.HeaderInfo, company, message.CorrelationId);
            }
            else
            {
                throw new EdpBusinessException("StUF031");
            }
            this.logger.Debug("ProcessByEntityType(NotificationMessage,HeaderInfo): Ends");
        }

        private void ProcessPerson(HeaderInfoDto headerInfo, PersonDto person, string uniqueId)
        {
            this.logger.Debug("ProcessPerson(HeaderInfo,Person,uniqueId): Starts");
            // ConnectEntityService is static, so its Settings are assigned before each use to
            // carry this message's settings.
            ConnectEntityService.Settings = this.Settings;
            if (person != null)
            {

                // V deletes only when HasLinkedEntities reports no links, W and C update, and T
                // inserts. Any other mutation type does nothing.
                switch (headerInfo.MutationType)
                {
                    case "V":
                        {

                            if (!ConnectEntityService.HasLinkedEntities(person))
                            {
                                ConnectEntityService.DeleteCitizen(person);
                            }
                        }
                        break;
                    case "W":
                    case "C":
                        ConnectEntityService.Update(person, uniqueId, true);
                        break;
                    case "T":
                        ConnectEntityService.Insert(person, uniqueId, true);
                        break;
                }
            }
            this.logger.Debug("ProcessPerson(HeaderInfo,Person,uniqueId): Ends");
        }

        private void ProcessCompany(HeaderInfoDto headerInfo, CompanyDto company, string uniqueId)
        {
            this.logger.Debug("ProcessCompany(HeaderInfo,Company): Starts");
            ConnectEntityService.Settings = this.Settings;
            if (company != null)
            {
                // Same mutation mapping as for persons, with DeleteCompany used for V.
                switch (headerInfo.MutationType)
                {
                    case "V":
                        {

                            if (!ConnectEntityService.HasLinkedEntities(company))
                            {
                                ConnectEntityService.DeleteCompany(company);
                            }
                        }
                        break;
                    case "W":
                    case "C":
                        ConnectEntityService.Update(company, uniqueId, true);
                        break;
                    case "T":
                        ConnectEntityService.Insert(company, uniqueId, true);
                        break;
                }
            }
            this.logger.Debug("ProcessCompany(HeaderInfo,Company): Ends");
        }
    }
}
