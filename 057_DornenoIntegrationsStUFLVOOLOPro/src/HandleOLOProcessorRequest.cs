/*
 * Handles each incoming StufLvoRequest from the Rebus bus and carries it from reception to the
 * back office. The message is turned into a request entity, using the FTP manager, and validated,
 * and a reply is then sent to the reception service. After that a case is created, or documents
 * are added to an existing case, through ConnectRepository, and the request is forwarded with the
 * resulting case identification added. The methods share state through the Data field, and
 * isInvalidMessage records whether a failure came before or after the reply. The raw XML is saved
 * to the passed folder on success and to the failed folder on error.
 */
using log4net;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Messages.Forward;
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using Dorneno.Integrations.StUFLVO.Messaging;
using Dorneno.Integrations.StUFLVO.OLOProcessor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFLVO.StUFEntities;
using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Email;
using System.Configuration;
using System.Threading;
using Dorneno.Integrations.Messaging.Exception;
using System.IO;
using System.Collections.Specialized;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Transport;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;

namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    /// <summary>
    /// Rebus calls Handle for each StufLvoRequest; every other method here is private and reached
    /// from Handle, so Handle's catch block sees any exception they let through.
    /// </summary>
    public class HandleOLOProcessorRequest : IHandleMessages<StufLvoRequest>
    {
        /// <summary>
        /// Prefixes put on saved failure files: INVALID when processing stopped before the reply
        /// was sent, FAILED when it stopped afterwards.
        /// </summary>
        private const string INVALID = "Invalid";
        private const string FAILED = "Failed";

        private readonly log4net.ILog logger = LogManager.GetLogger(typeof(HandleOLOProcessorRequest));

        /// <summary>
        /// Created lazily by FtpManager from the settings read at first access; a value set through
        /// the property setter replaces it.
        /// </summary>
        private IFtpManager ftpManager = null;

        private ConfigurationSettingManager configurationSettingManager = null;

        /// <summary>
        /// Starts true and is set to false only in ProcessMessage once the reply has been sent, so
        /// Handle can tell an invalid message from a failure in later processing.
        /// </summary>
        private bool isInvalidMessage = true;

        /// <summary>
        /// Holds the request, its entity, the case, documents, customers, system and request type;
        /// ProcessMessage, ProcessStufLvoMessage, ForwardMessage and SaveMessages all read or fill
        /// it.
        /// </summary>
        OLOProcessorState Data = new OLOProcessorState();

        public HandleOLOProcessorRequest(IBus bus)
        {
            this.Bus = bus;
        }

        public IBus Bus { get; set; }

        public ConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // Uses the static manager from BootStraper on first read unless one was set first;
                // the value is then kept and passed to every ConnectRepository created here.
                return configurationSettingManager ?? (configurationSettingManager = Dorneno.Integrations.Configuration.BootStraper.configurationSettingManager);
            }
            set
            {
                configurationSettingManager = value;
            }
        }

        public IFtpManager FtpManager
        {
            get
            {
                // The connection values are read from Common.Settings only when the manager is
                // first built, so a later Settings.Load does not change a manager that already
                // exists.
                return ftpManager ?? (ftpManager = new FtpManager(FTPUsername, FTPPassword, IsSecureFtp, FTPUrl, IsProxyEnabled, TempFilePath));
            }
            set
            {
                ftpManager = value;
            }
        }

        #region "Properties"

        /// <summary>
        /// These read-only properties pass Common.Settings.Instance values straight through and are
        /// used only to build the FTP manager.
        /// </summary>
        private string FTPUrl
        {
            get
            {
                return Common.Settings.Instance.FTPUrl;
            }
        }

        private string FTPUsername
        {
            get
            {
                return Common.Settings.Instance.FTPUserId;
            }
        }

        private string FTPPassword
        {
            get
            {
                return Common.Settings.Instance.FTPPassword;
            }
        }

        private bool IsSecureFtp
        {
            get
            {
                return Common.Settings.Instance.IsSecureFTP;
            }
        }

        private bool IsProxyEnabled
        {
            get
            {
                return Common.Settings.Instance.IsProxy;
            }
        }

        private string TempFilePath
        {
            get
            {
                return Common.Settings.Instance.TempFilePath;
            }
        }

        #endregion

        public async Task Handle(Messages.Reception.StufLvoRequest message)
        {
            logger.Debug("Handle(StufLvoRequest): Starts");
            // Settings are reloaded for every message, before any property that reads
            // Common.Settings is used.
            Common.Settings.Instance.Load();

            try
            {
                Data.RequestMessage = message;
                Data.UniqueId = message.CorrelationId;

                await ProcessMessage(message);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // The XML is saved first so that its path can go out as the mail attachment; if
                // saving fails, SaveMessages returns an empty path and the mail goes without an
                // attachment.
                string invalidMessagePath = SaveMessages(false, isInvalidMessage ? INVALID : FAILED);
                if (!isInvalidMessage)
                {
                    // A mail goes out only for failures after the reply was sent; an invalid
                    // message is saved and reported through TransmitException but not mailed.
                    SendRequestFailureMail(invalidMessagePath, ex.Message);                    
                }
                // The exception is reported over the bus and not rethrown, so the handler returns
                // normally after any failure it catches.
                await ExceptionTransmitter.TransmitException(Bus, message.CorrelationId, ex);
            }
            logger.Debug("Handle(StufLvoRequest): Ends");
        }

        /// <summary>
        /// Process the message and call the Case or Documents executors to process the message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        private async Task ProcessMessage(StufLvoRequest message)
        {
            // Builds the request entity from the message, passing the FTP manager; files it could
            // not fetch end up in FailedFiles.
            BaseStUfLvoRequestEntity baseEntity = message.CreateEntity(FtpManager);
            // The entity is stored before Validate runs so that, if validation throws,
            // SaveMessages can still take the XML from it.
            Data.BaseStUfLvoRequestEntity = baseEntity;
            baseEntity.Validate();

            // One mail is sent per failed file, and the list is then cleared, so the same check
            // later in ProcessStufLvoMessage finds it empty.
            if (baseEntity.FailedFiles != null && baseEntity.FailedFiles.Count > 0)
            {
                logger.ErrorFormat("FailedFiles Count is {0}", baseEntity.FailedFiles.Count);
                SendFailedFilesEmail(baseEntity);
            }

            // The reply goes out only after validation has passed; any exception before this point
            // leaves isInvalidMessage true and the message is saved as INVALID.
            await SendResponse(message.CorrelationId);

            isInvalidMessage = false;

            // The case is set before the duplicate check, because RetrieveCase looks it up by its
            // UniqueId.
            Data.Case = baseEntity.GetCase();

            bool processMessage = true;

            // For a case request that asks for an existence check, a case that Dorneno already
            // holds with at least one document counts as already processed, and nothing more is
            // done; the reply has already been sent either way.
            if (baseEntity.RequestType == RequestType.Case && baseEntity.VerifyCaseExistance)
            {
                CaseDto retrievedCaseDto = RetrieveCase(Data.Case, LinkedObjectEnum.Document);
                // A null case, a null document list or an empty one all make this comparison
                // false, so processing goes on.
                if (retrievedCaseDto?.DocumentList?.Any() == true)
                {
                    logger.Debug("Case Request is aborted as message is already processed");
                    processMessage = false;
                }
            }

            if (processMessage)
                await ProcessStufLvoMessage();            
        }

        /// <summary>
        /// Fetch the Case details from Dorneno
        /// </summary>
        /// <param name="caseDto"></param>
        /// <param name="includeLinkedObject"></param>
        /// <returns></returns>
        private CaseDto RetrieveCase(CaseDto caseDto, LinkedObjectEnum? includeLinkedObject = null)
        {
            // Looks the case up by its UniqueId under the CaseNumber filter; the ApplicationCode
            // value is passed as given.
            FilterDto filterDto = new FilterDto();
            filterDto.Filters = new NameValueCollection();
            filterDto.Filters.Add("CaseNumber", caseDto.UniqueId);
            filterDto.Filters.Add("ApplicationCode", "SkipApplicationCode");

            // DocumentToCase is always requested, and any extra flag is OR'd in; for example,
            // passing Document asks for DocumentToCase | Document.
            LinkedObjectEnum linkedObjectFlag = LinkedObjectEnum.DocumentToCase;
            if (includeLinkedObject.HasValue)
            {
                linkedObjectFlag |= includeLinkedObject.Value;
            }            
            // The repository is created with a null system here, unlike ProcessCase and
            // ProcessDocument, which pass the sender system.
            ConnectRepository repository = new ConnectRepository(ConfigurationSettingManager, null);
            List<CaseDto> caseDtoRedispatched = repository.CaseQueryRequest(
                filterDto, linkedObjectFlag);

            // Returns null when the query gives no list and otherwise the first non-null case, so
            // an empty list or one holding only nulls also gives null.
            if (caseDtoRedispatched == null)
            {
                return null;
            }
            return caseDtoRedispatched.FirstOrDefault(x => x != null);
        }

        /// <summary>
        /// Update the customer/Company details in case object and call the Dorneno adapter to create the case
        /// </summary>
        /// <param name="correlationId"></param>
        /// <param name="caseDto"></param>
        /// <param name="documentDtos"></param>
        /// <param name="customersDto"></param>
        /// <param name="system"></param>
        /// <returns></returns>
        private async Task ProcessCase(string correlationId, CaseDto caseDto, List<DocumentDto> documentDtos,
            List<CustomerDto> customersDto, SystemDto system)
        {
            logger.DebugFormat("ProcessCase: starts");

            if (customersDto != null)
            {
                // Null customers are dropped first, so the type filters and the role searches
                // below run only on real entries.
                List<CustomerDto> customerList = customersDto.Where(x => x != null).ToList();
                if (caseDto != null)
                {
                    caseDto.PersonList = new List<PersonDto>();
                    // Persons and companies are split by runtime type with OfType; a customer of
                    // neither type ends up in neither list.
                    caseDto.PersonList.AddRange(customerList.OfType<PersonDto>());
                    caseDto.CompanyList = new List<CompanyDto>();
                    caseDto.CompanyList.AddRange(customerList.OfType<CompanyDto>());
                }
                else
                {
                    logger.DebugFormat("caseDto dto is null");
                }

                // The contact details come from the first customer with the APPLICANT role; only
                // if there is none is the first PERSON role used.
                CustomerDto customerDto = customerList.FirstOrDefault(x => x.Role.Type == RoleType.APPLICANT);
                if (customerDto == null)
                {
                    customerDto = customerList.FirstOrDefault(x => x.Role.Type == RoleType.PERSON);
                }

                if (customerDto != null)
                {
                    caseDto.EmailAddress = customerDto.EmailAddress;
                    logger.DebugFormat("Case with {0} EmailAddress", caseDto.EmailAddress);

                    caseDto.PhoneNumber = customerDto.PhoneNumber;
                    logger.DebugFormat("Case with {0} PhoneNumber", caseDto.PhoneNumber);
                }
            }
            else
            {
                logger.DebugFormat("Customer dto is null");
            }

            if (documentDtos != null)
            {
                // The document list is replaced, not appended to, so only documents from this
                // request are sent with the case.
                caseDto.DocumentList = new List<DocumentDto>();
                // Documents are attached when at least one entry is non-null. Null entries are
                // skipped, so the case is created with the valid documents only.
                if (documentDtos.Any(x => x != null))
                {
                    foreach (DocumentDto documentDto in documentDtos)
                    {
                        if (documentDto != null)
                        {
                            // Each document shares the case's person and company lists and gets
                            // the contact details chosen above, so both the case and its documents
                            // name the same parties.
                            documentDto.PersonList = caseDto.PersonList;
                            documentDto.CompanyList = caseDto.CompanyList;
                            documentDto.ContactEmailAddress = caseDto.EmailAddress;
                            logger.DebugFormat("Document with {0} ContactEmailAddress", documentDto.ContactEmailAddress);
                            documentDto.ContactPhoneNumber = caseDto.PhoneNumber;
                            logger.DebugFormat("Document with {0} ContactPhoneNumber", documentDto.ContactPhoneNumber);
                            caseDto.DocumentList.Add(documentDto);
                        }
                        else
                        {
                            logger.DebugFormat("Document dto is null");
                        }
                    }
                }
                else
                {
                    logger.DebugFormat("Document is not present in request message");
                }
            }

            logger.DebugFormat("Sending request");
            ConnectRepository repository = new ConnectRepository(ConfigurationSettingManager, system);
            // Creates the case with the ADD action; the case returned by the repository, not the
            // local one, is forwarded, so identifiers assigned by Dorneno reach the back office.
            CaseDto returnedCaseDto = repository.CaseRequest(caseDto, Dorneno.Integrations.Base.Dtos.Action.ADD);
            if (returnedCaseDto != null)
            {
                logger.InfoFormat("Case id is {0}", returnedCaseDto.UniqueId);
                await ForwardMessage(returnedCaseDto);
                // The message is saved to the passed folder only when a case came back; when none
                // comes back the original message is still forwarded, without case details, and
                // nothing is saved.
                SaveMessages(true, string.Empty);
            }
            else
            {
                logger.ErrorFormat("No Case found in Dorneno.");
                await ForwardMessage(null);
            }
            logger.DebugFormat("ProcessCase: end");
        }

        /// <summary>
        /// Update customer details in document object and call the Dorneno adapted to create document
        /// </summary>
        /// <param name="correlationId"></param>
        /// <param name="caseDto"></param>
        /// <param name="documentDtos"></param>
        /// <param name="customersDto"></param>
        /// <param name="system"></param>
        /// <returns></returns>
        private async Task ProcessDocument(string correlationId, CaseDto caseDto, List<DocumentDto> documentDtos,
            List<CustomerDto> customersDto, SystemDto system)
        {
            logger.DebugFormat("ProcessDocument: start");
            // Unlike ProcessCase, this path expects both the customer list and the document list
            // to be present, because both are enumerated without a null check.
            List<CustomerDto> customerList = customersDto.Where(x => x != null).ToList();
            foreach (DocumentDto documentDto in documentDtos)
            {
                // Each document gets its own new person and company lists built from the same
                // customers.
                documentDto.PersonList = new List<PersonDto>();
                documentDto.PersonList.AddRange(customerList.OfType<PersonDto>());
                documentDto.CompanyList = new List<CompanyDto>();
                documentDto.CompanyList.AddRange(customerList.OfType<CompanyDto>());
                // Only an APPLICANT supplies contact details here; there is no PERSON fallback as
                // there is in ProcessCase, so without an applicant the contact fields are left as
                // they were.
                CustomerDto customerDto = customerList.FirstOrDefault(x => x.Role.Type == RoleType.APPLICANT);
                if (customerDto != null)
                {
                    documentDto.ContactEmailAddress = customerDto.EmailAddress;
                    documentDto.ContactPhoneNumber = customerDto.PhoneNumber;
                }
            }

            ConnectRepository repository = new ConnectRepository(ConfigurationSettingManager, system);            
            // The documents are added under the case's IntakeId with the ADD action.
            List<DocumentDto> returnedDocumentDtos = repository.DocumentRequest(caseDto.IntakeId, documentDtos, Dorneno.Integrations.Base.Dtos.Action.ADD);
            // The message is saved as passed only when at least one document came back; a null or
            // empty result skips saving but the case is still looked up and forwarded.
            if (returnedDocumentDtos?.Count > 0)
            {
                logger.InfoFormat("Document id is {0}", returnedDocumentDtos[0].Number);
                SaveMessages(true, string.Empty);
            }

            // The case is fetched again by UniqueId, with only the DocumentToCase flag; if it is
            // not found, the local case from the request is forwarded instead.
            CaseDto returnedCaseDto = RetrieveCase(caseDto);
            if (returnedCaseDto != null)
            {
                logger.InfoFormat("Case id is {0}", returnedCaseDto.UniqueId);
                caseDto = returnedCaseDto;
            }
            else
            {
                logger.ErrorFormat("No Case found in Dorneno.");
            }

            await ForwardMessage(caseDto);
            logger.Debug("Document Request sent !");
            logger.DebugFormat("ProcessDocument: end");
        }

        /// <summary>
        /// Save the invalid messages/failed messages in a file
        /// </summary>
        /// <param name="isPassed"></param>
        /// <param name="cause"></param>
        /// <returns></returns>
        private string SaveMessages(bool isPassed, string cause)
        {
            logger.Debug("SaveMessages: Starts");
            string filePath = string.Empty;
            try
            {
                // The entity's XML is preferred; when the entity was never created, because
                // CreateEntity threw, the raw request XML is used.
                string message = Data.BaseStUfLvoRequestEntity != null ?
                    Data.BaseStUfLvoRequestEntity.XmlMessage : Data.RequestMessage.XmlMessage;

                // The IntakeId prefix is left out when there is no case yet or its IntakeId is
                // blank, so early failures give just the timestamp name.
                string intakeIdPrefix = (Data.Case != null && !string.IsNullOrWhiteSpace(Data.Case.IntakeId)) ?
                    string.Format("{0}-", Data.Case.IntakeId) : string.Empty;
                // For example, IntakeId "123" at 14:07:09.45 on 5 March 2024 gives
                // "123-05032414070945.xml". "HH" is the 24-hour clock. For a failure with cause
                // "Failed", this becomes "Failed-123-05032414070945.xml".
                string fileName = string.Format("{0}{1}.xml", intakeIdPrefix, DateTime.Now.ToString("ddMMyyHHmmssff"));
                if (isPassed)
                {
                    // Successful messages go to PassedPath under the plain name; the cause prefix
                    // is used only in the failed branch.
                    filePath = Common.Utility.SaveMessages(Common.Settings.Instance.PassedPath, fileName, message, true);
                }
                else
                {
                    fileName = string.Format("{0}-{1}", cause, fileName);
                    filePath = Common.Utility.SaveMessages(Common.Settings.Instance.FailedPath, fileName, message, true);
                    logger.Debug("SaveMessages: Test");
                }
            }
            catch (Exception ex)
            {
                // Any error while saving is logged and swallowed, and the empty path is returned,
                // so saving never breaks the handling of the message.
                logger.Error(ex);
            }
            logger.Debug("SaveMessages: Ends");
            return filePath;
        }

        /// <summary>
        /// Send Email
        /// </summary>
        /// <param name="filePath">Path of the failed file</param>
        /// <param name="errorMessage">Failed Reason</param>
        private void SendRequestFailureMail(string filePath, string errorMessage)
        {
            try
            {
                logger.Debug("SendRequestFailureMail: Start");
                string to = Common.Settings.Instance.MailTo;
                string from = Common.Settings.Instance.MailFrom;
                string subject = Common.Settings.Instance.MailSubject;
                string host = Common.Settings.Instance.MailHost;
                // The separator comes from the Separator app setting, with a comma as the default,
                // and is handed to EmailSender along with the MailTo value.
                char separator = Convert.ToChar(AppSettingManager.GetStringValue("Separator", ","));
                EmailSender emailSender = new EmailSender();
                emailSender.To = to;
                emailSender.From = from;
                emailSender.Subject = subject;
                emailSender.Body = errorMessage;
                emailSender.Host = host;
                emailSender.Separator = separator;
                emailSender.UserName = AppSettingManager.GetStringValue("MailUserName", ",");
                emailSender.Password = AppSettingManager.GetStringValue("MailPassword", ",");
                // The saved message is attached only when a path is given; SendFailedFilesEmail
                // passes an empty string, so its mails carry no attachment.
                if (!string.IsNullOrWhiteSpace(filePath))
                {
                    emailSender.Attachments = new List<string>();
                    emailSender.Attachments.Add(filePath);
                }

                logger.Debug("Sending mail");
                emailSender.Send();
                logger.Debug("SendRequestFailureMail: End");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// To forward the case messageweb service
        /// </summary>
        /// <param name="caseDto">Case</param>
        /// <returns></returns>
        private async Task ForwardMessage(CaseDto caseDto)
        {
            try
            {
                logger.Debug("ForwardMessage: Starts");
                // Each forwarded message gets a new correlation id, a GUID written as 32 hex
                // digits with no hyphens, rather than the request's id.
                ForwardToBackOfficeRequest messageToDispatch = new ForwardToBackOfficeRequest
                {
                    CorrelationId = Guid.NewGuid().ToString("N")
                };
                // Forwarding is skipped only when a case is given and both its ExternalId and
                // Number are blank; a case with either one set is forwarded.
                if (caseDto != null && string.IsNullOrWhiteSpace(caseDto.ExternalId) && string.IsNullOrWhiteSpace(caseDto.Number))
                {
                    logger.DebugFormat("Case External id={0} and Case Mark={1}", caseDto.ExternalId, caseDto.Number);
                    logger.Warn("Case doesn't have 'ExternalId/CaseId' assigned. So forwarding the Case details to back-office is skipped.");
                }
                else if (Data == null || Data.RequestMessage == null)
                {
                    logger.Error("Saga is invalid, request message details are found.");
                }
                else
                {
                    logger.Debug("Sending Message to OLO Forwarder...");
                    if (caseDto != null)
                    {
                        // The case notification is built and written into the stored request
                        // itself; AddCaseDetails changes that object and also refreshes its
                        // XmlMessage.
                        messageToDispatch.StUfLvoRequest = AddCaseDetails(Data.RequestMessage, GetVrgZakkennisgevingDetail(caseDto));
                    }
                    else
                    {
                        // A null case sends the stored request unchanged, which is the path
                        // ProcessCase takes when Dorneno returns no case.
                        messageToDispatch.StUfLvoRequest = Data.RequestMessage;
                        logger.Debug("Case is empty\\null, forwarding OLO message without Case details.");
                    }

                    await Bus.Send(messageToDispatch);
                    logger.Debug("Message sent to OLO Forwarder successfully.");
                }
                logger.Debug("ForwardMessage: End");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Builds the case notification added to the forwarded request: identification,
        /// description, one kenmerk with the case number and default source, and one isVan entry
        /// for the case type.
        /// </summary>
        private VRGZAKkennisgeving GetVrgZakkennisgevingDetail(CaseDto caseDto)
        {
            logger.Debug("GetVRGZAKkennisgevingDetail: Starts");
            VRGZAKkennisgeving vrgZakKennisgevingObject = new VRGZAKkennisgeving();
            vrgZakKennisgevingObject.gerelateerde = new ZAKkerngegevensKennisgeving();
            vrgZakKennisgevingObject.gerelateerde.identificatie = new ZaakIdentificatiee();

            // The UseMarkAsCaseId setting chooses the identification: the case Number when true,
            // otherwise the ExternalId.
            if (Common.Settings.Instance.UseMarkAsCaseId)
            {
                vrgZakKennisgevingObject.gerelateerde.identificatie.Value = caseDto.Number;
            }
            else
            {
                vrgZakKennisgevingObject.gerelateerde.identificatie.Value = caseDto.ExternalId;
            }
            logger.DebugFormat("Case identificatie.Value={0}", vrgZakKennisgevingObject.gerelateerde.identificatie.Value);

            vrgZakKennisgevingObject.gerelateerde.omschrijving = new Omschrijvinge
            {
                Value = caseDto.Description
            };
            logger.DebugFormat("Case Description={0}", caseDto.Description);

            string sourceOutputFormat = caseDto.DefaultSource;
            // The kenmerk always carries the case Number, whatever UseMarkAsCaseId says, with
            // DefaultSource as its bron.
            KenmerkGrp kenmerkKenmerGrp = new KenmerkGrp
            {
                kenmerk = new KenmerkZaake
                {
                    Value = caseDto.Number
                },
                bron = new KenmerkBrone
                {
                    Value = sourceOutputFormat
                }
            };

            vrgZakKennisgevingObject.gerelateerde.kenmerk = new KenmerkGrp[1];
            vrgZakKennisgevingObject.gerelateerde.kenmerk[0] = kenmerkKenmerGrp;

            logger.DebugFormat("Case Number={0} Source={1}", caseDto.Number, sourceOutputFormat);

            // The isVan array always has one slot; when the case has no CaseType, that slot stays
            // null.
            vrgZakKennisgevingObject.gerelateerde.isVan = new ZAKZKTbasis[1];
            if (caseDto.CaseType != null)
            {
                vrgZakKennisgevingObject.gerelateerde.isVan[0] = new ZAKZKTbasis
                {
                    entiteittype = "ZAKZKT",
                    gerelateerde = new ZKTbasis
                    {
                        omschrijving = new Omschrijvinge
                        {
                            Value = caseDto.CaseType.Description
                        },
                        code = new Codee
                        {
                            Value = caseDto.CaseType.Code
                        }
                    }
                };
                logger.DebugFormat("CaseType Description{0} Code={1}", caseDto.CaseType.Description, caseDto.CaseType.Code);
            }
            logger.Debug("GetVRGZAKkennisgevingDetail: End");
            return vrgZakKennisgevingObject;
        }

        /// <summary>
        /// Finds the concrete request type by trying each cast with as; the first branch whose type
        /// matches and whose update object is present gets the notification and has its XmlMessage
        /// serialized again from Data, so the forwarded XML carries the case details.
        /// </summary>
        private StufLvoRequest AddCaseDetails(StufLvoRequest stufLvoMessage, VRGZAKkennisgeving vrgZakKennisgevingObject)
        {
            logger.Debug("AddCaseDetails: Starts");
            OmvDi01AanbiedenAanvraagRequest OmvDi01AanbiedenAanvraagRequest = stufLvoMessage as OmvDi01AanbiedenAanvraagRequest;
            WwvDi01AanbiedenAanvraagRequest WwvDi01AanbiedenAanvraagRequest = stufLvoMessage as WwvDi01AanbiedenAanvraagRequest;
            OmvDu01LeverenAanvraagRequest OmvDu01LeverenAanvraagRequest = stufLvoMessage as OmvDu01LeverenAanvraagRequest;
            WwvDu01LeverenAanvraagRequest WwvDu01LeverenAanvraagRequest = stufLvoMessage as WwvDu01LeverenAanvraagRequest;
            VrgDi01AanvragenVooroverlegRequest VrgDi01AanvragenVooroverlegRequest = stufLvoMessage as VrgDi01AanvragenVooroverlegRequest;
            Messages.Reception.VrgDi01AanvragenAdviesRequest VrgDi01AanvragenAdviesRequest = stufLvoMessage as Messages.Reception.VrgDi01AanvragenAdviesRequest;
            VrgDi01IndienenAanvullingRequest VrgDi01IndienenAanvullingRequest = stufLvoMessage as VrgDi01IndienenAanvullingRequest;
            VrgDi01VoegAdviesToeRequest vrgDi01VoegAdviesToeRequest = stufLvoMessage as VrgDi01VoegAdviesToeRequest;
            VrgDi01IntrekkenAanvraagRequest vrgDi01IntrekkenAanvraagRequest = stufLvoMessage as VrgDi01IntrekkenAanvraagRequest;
            VrgDi01VerwijderenAanvraagRequest vrgDi01VerwijderenAanvraagRequest = stufLvoMessage as VrgDi01VerwijderenAanvraagRequest;
            VrgDi01WijzigGemachtigdeRequest vrgDi01WijzigGemachtigde = stufLvoMessage as VrgDi01WijzigGemachtigdeRequest;

            // For this type a present Data with a missing update or object drops out of the whole
            // chain to the final return at the end of the method, giving an empty request.
            if (OmvDi01AanbiedenAanvraagRequest != null && OmvDi01AanbiedenAanvraagRequest.Data != null)
            {
                if (OmvDi01AanbiedenAanvraagRequest.Data.update != null && OmvDi01AanbiedenAanvraagRequest.Data.update.@object != null)
                {
                    OmvDi01AanbiedenAanvraagRequest.Data.update.@object.staatGeregistreerdAls = vrgZakKennisgevingObject;
                    logger.Debug("AddCaseDetails: End");
                    OmvDi01AanbiedenAanvraagRequest.XmlMessage = Serializer.Serialize(OmvDi01AanbiedenAanvraagRequest.Data);
                    return OmvDi01AanbiedenAanvraagRequest;
                }
            }
            else if (WwvDi01AanbiedenAanvraagRequest != null && WwvDi01AanbiedenAanvraagRequest.Data != null && WwvDi01AanbiedenAanvraagRequest.Data.update != null && WwvDi01AanbiedenAanvraagRequest.Data.update.@object != null)
            {
                WwvDi01AanbiedenAanvraagRequest.Data.update.@object.staatGeregistreerdAls = vrgZakKennisgevingObject;
                WwvDi01AanbiedenAanvraagRequest.XmlMessage = Serializer.Serialize(WwvDi01AanbiedenAanvraagRequest.Data);
                logger.Debug("AddCaseDetails: End");
                return WwvDi01AanbiedenAanvraagRequest;
            }
            else if (OmvDu01LeverenAanvraagRequest != null && OmvDu01LeverenAanvraagRequest.Data != null && OmvDu01LeverenAanvraagRequest.Data.update != null && OmvDu01LeverenAanvraagRequest.Data.update.@object != null)
            {
                OmvDu01LeverenAanvraagRequest.Data.update.@object.staatGeregistreerdAls = vrgZakKennisgevingObject;
                OmvDu01LeverenAanvraagRequest.XmlMessage = Serializer.Serialize(OmvDu01LeverenAanvraagRequest.Data);
                logger.Debug("AddCaseDetails: End");
                return OmvDu01LeverenAanvraagRequest;
            }
            else if (WwvDu01LeverenAanvraagRequest != null && WwvDu01LeverenAanvraagRequest.Data != null && WwvDu01LeverenAanvraagRequest.Data.update != null && WwvDu01LeverenAanvraagRequest.Data.update.@object != null)
            {
                WwvDu01LeverenAanvraagRequest.Data.update.@object.staatGeregistreerdAls = vrgZakKennisgevingObject;
                WwvDu01LeverenAanvraagRequest.XmlMessage = Serializer.Serialize(WwvDu01LeverenAanvraagRequest.Data);
                logger.Debug("AddCaseDetails: End");
                return WwvDu01LeverenAanvraagRequest;
            }
            else if (VrgDi01AanvragenVooroverlegRequest != null && VrgDi01AanvragenVooroverlegRequest.Data != null &&
                     VrgDi01AanvragenVooroverlegRequest.Data.update != null && VrgDi01AanvragenVooroverlegRequest.Data.update.@object != null)
            {
                VrgDi01AanvragenVooroverlegRequest.Data.update.@object.staatGeregistreerdAls = vrgZakKennisgevingObject;
                VrgDi01AanvragenVooroverlegRequest.XmlMessage = Serializer.Serialize(VrgDi01AanvragenVooroverlegRequest.Data);
                logger.Debug("AddCaseDetails: End");
                return VrgDi01AanvragenVooroverlegRequest;
            }
            else if (VrgDi01AanvragenAdviesRequest != null && VrgDi01AanvragenAdviesRequest.Data != null)
            {
                return VrgDi01AanvragenAdviesRequest;
            }
            else if (VrgDi01IndienenAanvullingRequest != null && VrgDi01IndienenAanvullingRequest.Data != null &&
                     VrgDi01IndienenAanvullingRequest.Data.update != null && VrgDi01IndienenAanvullingRequest.Data.update.@object != null &&
                     VrgDi01IndienenAanvullingRequest.Data.update.@object[0] != null)
            {
                VrgDi01IndienenAanvullingRequest.Data.update.@object[0].staatGeregistreerdAls = vrgZakKennisgevingObject;
                VrgDi01IndienenAanvullingRequest.XmlMessage = Serializer.Serialize(VrgDi01IndienenAanvullingRequest.Data);
                logger.Debug("AddCaseDetails: End");
                return VrgDi01IndienenAanvullingRequest;
            }
            else if (vrgDi01VoegAdviesToeRequest != null && vrgDi01VoegAdviesToeRequest.Data != null &&
                     vrgDi01VoegAdviesToeRequest.Data.update != null && vrgDi01VoegAdviesToeRequest.Data.update.@object != null)
            {
                // Here the first element of @object is used as well, but the condition checks only
                // that the array is present.
                vrgDi01VoegAdviesToeRequest.Data.update.@object[0].staatGeregistreerdAls = vrgZakKennisgevingObject;
                vrgDi01VoegAdviesToeRequest.XmlMessage = Serializer.Serialize(vrgDi01VoegAdviesToeRequest.Data);
                logger.Debug("AddCaseDetails: End");
                return vrgDi01VoegAdviesToeRequest;
            }
            else if (vrgDi01IntrekkenAanvraagRequest != null && vrgDi01IntrekkenAanvraagRequest.Data != null &&
                     vrgDi01IntrekkenAanvraagRequest.Data.update != null && vrgDi01IntrekkenAanvraagRequest.Data.update.@object != null)
            {
                vrgDi01IntrekkenAanvraagRequest.Data.update.@object.staatGeregistreerdAls = vrgZakKennisgevingObject;
                vrgDi01IntrekkenAanvraagRequest.XmlMessage = Serializer.Serialize(vrgDi01IntrekkenAanvraagRequest.Data);
                logger.Debug("AddCaseDetails: End");
                return vrgDi01IntrekkenAanvraagRequest;
            }
            else if (vrgDi01VerwijderenAanvraagRequest != null && vrgDi01VerwijderenAanvraagRequest.Data != null &&
                     vrgDi01VerwijderenAanvraagRequest.Data.update != null && vrgDi01VerwijderenAanvraagRequest.Data.update.@object != null)
            {
                vrgDi01VerwijderenAanvraagRequest.Data.update.@object.staatGeregistreerdAls = vrgZakKennisgevingObject;
                vrgDi01VerwijderenAanvraagRequest.XmlMessage = Serializer.Serialize(vrgDi01VerwijderenAanvraagRequest.Data);
                logger.Debug("AddCaseDetails: End");
                return vrgDi01VerwijderenAanvraagRequest;
            }
            else if (vrgDi01WijzigGemachtigde != null && vrgDi01WijzigGemachtigde.Data != null &&
                     vrgDi01WijzigGemachtigde.Data.update != null && vrgDi01WijzigGemachtigde.Data.update.@object != null &&
                     vrgDi01WijzigGemachtigde.Data.update.@object[0] != null)
            {
                vrgDi01WijzigGemachtigde.Data.update.@object[0].staatGeregistreerdAls = vrgZakKennisgevingObject;
                vrgDi01WijzigGemachtigde.XmlMessage = Serializer.Serialize(vrgDi01WijzigGemachtigde.Data);
                logger.Debug("AddCaseDetails: End");
                return vrgDi01WijzigGemachtigde;
            }
            else
            {
                logger.Debug("Received OLO message request is invalid or not supported by integration.");
                logger.Debug("AddCaseDetails: End");
                return new StufLvoRequest() { };
            }

            logger.Debug("AddCaseDetails: End");
            return new StufLvoRequest();
        }

        /// <summary>
        /// To process Stuflvo message
        /// </summary>
        /// <returns></returns>
        private async Task ProcessStufLvoMessage()
        {
            // The Data fields set by Handle and ProcessMessage are needed here; if any of them is
            // missing, the InvalidOperationException reaches Handle after the reply was sent, so
            // it is treated as FAILED.
            if (Data == null ||
                string.IsNullOrWhiteSpace(Data.UniqueId) ||
                Data.BaseStUfLvoRequestEntity == null ||
                Data.Case == null)
            {
                throw new InvalidOperationException("Saga is empty or doesn't contain required details.");
            }

            BaseStUfLvoRequestEntity baseEntity = Data.BaseStUfLvoRequestEntity;
            string correlationId = Data.UniqueId;

            logger.DebugFormat("correlationId = '{0}'", correlationId);

            // The BAG object and location from the entity are copied onto the stored case before
            // it is passed on, so the created case includes them.
            Data.Case.BAGObject = baseEntity.GetBAGObject();
            Data.Case.Location = baseEntity.GetLocationDetails();

            CaseDto caseDto = Data.Case;
            var documentDtos = baseEntity.GetDocuments();
            var customersDto = baseEntity.GetCustomers();
            var systemDto = baseEntity.GetSenderSystem();
            // The extracted documents, customers, system and request type are kept in Data along
            // with the case.
            Data.Documents = documentDtos;
            Data.Customers = customersDto;
            Data.System = systemDto;
            Data.RequestType = baseEntity.RequestType;

            if (baseEntity.FailedFiles != null && baseEntity.FailedFiles.Count > 0)
            {
                logger.ErrorFormat("FailedFiles Count is {0}", baseEntity.FailedFiles.Count);
                // Any failed-file mails here are sent on a separate thread, so the case or
                // document request does not wait for the mail server.
                Thread trd = new Thread(() =>
                {
                    SendFailedFilesEmail(baseEntity);
                }
                );
                trd.Start();
            }

            // Only Case and Document request types lead to further work; for any other type the
            // method returns without creating anything or forwarding.
            if (baseEntity.RequestType == RequestType.Case)
            {
                await ProcessCase(correlationId, caseDto, documentDtos, customersDto, systemDto);
            }
            if (baseEntity.RequestType == RequestType.Document)
            {
                await ProcessDocument(correlationId, caseDto, documentDtos, customersDto, systemDto);
            }
        }

        private async Task SendResponse(string correlationId)
        {
            // Rebus holds sends made inside this scope until CompleteAsync, which sends them in a
            // transaction of their own, so the reply does not depend on whether the rest of the
            // handling succeeds.
            using (RebusTransactionScope scope = new RebusTransactionScope())
            {
                logger.InfoFormat("Sending reply to OLO Reception Service for Correlation id {0}", correlationId);
                StufLvoResponse stufLvoResponse = new StufLvoResponse() { CorrelationId = correlationId };
                await ServiceBus.Send(stufLvoResponse);
                await scope.CompleteAsync();
            }
        }

        /// <summary>
        /// Sends one failure mail per file that could not be downloaded, each naming the file path
        /// and the request's aanvraagnummer, which is left empty when the request data lacks it.
        /// </summary>
        private void SendFailedFilesEmail(BaseStUfLvoRequestEntity baseEntity)
        {
            string aanvraagnummer = "";
            if (baseEntity.AanvraagGegevens != null && baseEntity.AanvraagGegevens.aanvraagnummer != null)
            {
                aanvraagnummer = baseEntity.AanvraagGegevens.aanvraagnummer.Value;
            }
            foreach(FileDto fileDto in baseEntity.FailedFiles)
            {
                SendRequestFailureMail("", string.Format("Could not download attachment {0} from OLO FTP Server for case {1}", fileDto.FilePath, aanvraagnummer));
            }
            // Clearing the list after mailing means a later FailedFiles check on the same entity
            // sends no second mail for the same files.
            baseEntity.FailedFiles.Clear();
        }
    }
}
