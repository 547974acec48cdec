/*
 * Handles a create-case request from the Rebus bus by inserting a new case into the VelviVia
 * entity service and reporting the outcome. When settings allow adding, AddNewCaseRequest opens a
 * connection for the requester's log-on name. AddItem and ToCase convert the incoming DTO into a
 * service Case with extended string properties and insert it, and GetCaseDto re-reads the result.
 * The new case is then linked to the listed case, case type, person and organization objects.
 * SendResponse sends a CreateCaseResponse to the hub case queue or to the sender's component
 * queue, and on success passes it to LogReportHandler. Per-request state lives in instance fields
 * (connection, service channel, created case, email id), so AddNewCaseRequest must set them before
 * the other methods read them.
 */
#region Using Directives

using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Transport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

#endregion Using Directives

namespace Dorneno.Kcs.Cases.VelviVia
{
    /// <summary>
    /// Handling the CreateCaseRequest. This will create a new case given the caseType,
    /// the case type and objects/subject that is related to the case.
    /// </summary>
    public class AddCaseHandler : IHandleMessages<CreateCaseRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Exposes the injected bus so SendResponse can route the response and hand it to
        /// LogReportHandler.
        /// </summary>
        public IBus Bus { get { return (_bus); } }
        /// <summary>
        /// Service channel taken from the connection in AddNewCaseRequest; AddItem, ToCase,
        /// GetCaseDto and PostProcessCaseList call through it, so it must be set before they run.
        /// </summary>
        SupportClasses.VelviVia.VelviViaService.IEntityServiceChannel velviViaService;
        /// <summary>
        /// The case DTO built after the insert; SendResponse puts it into the response as is, and
        /// it is null when AddItem's checks fail.
        /// </summary>
        CaseEntityDto newlyCreatedCaseData;
        /// <summary>
        /// Object id of the email object found among the case objects, sent back in the response;
        /// Handle clears it before each add.
        /// </summary>
        string emailId = string.Empty;
        /// <summary>
        /// Created for each request and set to null after a normal close; GetCases and
        /// LinkCaseTypeToCase read it and need it to be non-null.
        /// </summary>
        SupportClasses.VelviVia.ConnectServiceConnection connectServiceConnection;
        public AddCaseHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AddCaseHandler));
        }
        /// <summary>
        /// Handle handles the request that is received on the DORNENO Office queue.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(CreateCaseRequest message)
        {
            try
            {
                // When the setting disallows adding, the message is dropped without any response
                // being sent.
                if (SettingManager.CanPerformAddOperation)
                {
                    // Clearing it here keeps an email id from a previous message out of this
                    // response.
                    emailId = string.Empty;
                    await this.AddNewCaseRequest(message);
                }
            }
            catch (Exception ex)
            {
                // Any exception from connecting, inserting, linking or sending lands here and is
                // answered with an Error result; if this SendResponse throws as well, the
                // exception leaves Handle.
                this._logger.Error(ex);
                await this.SendResponse(message, ActionResult.Error);
            }

        }
        
        private async Task AddNewCaseRequest(CreateCaseRequest message)
        {
            _logger.Debug(">> AddNewCaseRequest method.");
            CaseEntityDto caseEntity = message.CaseDto;
            // The connection combines the requester's log-on name with the password, system code
            // and URLs from settings.
            connectServiceConnection = new SupportClasses.VelviVia.ConnectServiceConnection(message.LogOnName, SettingManager.NewHandlerSetting.ConnectPassword,
                SettingManager.NewHandlerSetting.ConnectSystemCode, SettingManager.NewHandlerSetting.ConnectUrl, SettingManager.EnableHttpsOffloading, SettingManager.ConnectViaUrl);
            
            // InitConnection runs before the try, so if it throws, CloseConnection is not reached
            // and Handle's catch sends the Error response.
            connectServiceConnection.InitConnection();
            try
            {
            velviViaService = connectServiceConnection.VelviViaClient;

            // Both a client and case data are required. Otherwise an error is logged and a
            // failure response is sent.
            if (connectServiceConnection.VelviViaClient != null && caseEntity != null)
            {
                // With the case-based method on, the case type name is kept and later written as
                // the CaseTypeName extended property; otherwise it is blanked, and the case type
                // is linked from the objects instead.
                if (SettingManager.UseCaseBasedMethod == true)
                {
                    this._logger.Debug(string.Format("Use CaseBased Method ON and CaseTYPEID {0}", caseEntity.CaseTypeName));
                }
                else
                {
                    caseEntity.CaseTypeName = string.Empty;
                }

                // AddItem returns null only when its preconditions fail; after an insert attempt
                // it returns a DTO, which may be empty.
                newlyCreatedCaseData = this.AddItem(caseEntity, SettingManager.NewHandlerSetting.NewCaseCollectionIdentifier);

                // If the case could not be created, no links are made and a failure response is sent.
                if (newlyCreatedCaseData != null)
                {
                    // The handler name from the request overrides whatever the service returned
                    // for the new case.
                    newlyCreatedCaseData.HandlerName = caseEntity.HandlerName;
                    if (caseEntity.Objects != null && caseEntity.Objects.Count > 0)
                    {
                        // Each object type is matched case-insensitively by substring, in branch
                        // order, and the first match wins; for example a type "CaseEntityPerson"
                        // takes the caseentity branch, not the person branch.
                        foreach (CaseObjectDto caseObject in caseEntity.Objects)
                        {
                            if (caseObject != null && !string.IsNullOrEmpty(caseObject.ObjectType))
                            {
                                // Case-to-case link with the new case as the first item.
                                if (caseObject.ObjectType.ToLowerInvariant().IndexOf("caseentity") != -1)
                                {
                                    connectServiceConnection.LinkItems(newlyCreatedCaseData.Id, caseObject.ObjectId, EntityFqdn.Case, EntityFqdn.Case, false, null);
                                }
                                else if (!SettingManager.UseCaseBasedMethod && (!string.IsNullOrEmpty(caseObject.ObjectType)) && (caseObject.ObjectType.ToLowerInvariant().IndexOf("casetype") !=-1))
                                {
                                    //link case type with case
                                    connectServiceConnection.LinkItems(caseObject.ObjectId, newlyCreatedCaseData.Id, EntityFqdn.CaseType, EntityFqdn.Case, false, null);
                                }
                                else if (caseObject.ObjectType.ToLowerInvariant().IndexOf("person") != -1)
                                {
                                    // Exact, case-sensitive comparison of the object source; the
                                    // matching source passes true and no object info, any other
                                    // source passes false together with the object's ObjectInfo.
                                    if(caseObject.ObjectSource== "Dorneno.Kcs.Organizations.VelviVia")//Create Nhr link By Default
                                    {
                                        connectServiceConnection.LinkItems(newlyCreatedCaseData.Id, caseObject.ObjectId, EntityFqdn.Case, EntityFqdn.Person, true, null);
                                    }
                                    else
                                    {
                                        connectServiceConnection.LinkItems(newlyCreatedCaseData.Id, caseObject.ObjectId, EntityFqdn.Case, EntityFqdn.Person, false, caseObject.ObjectInfo);
                                    }
                                }
                                else if (caseObject.ObjectType.ToLowerInvariant().IndexOf("organization") != -1)
                                {
                                    connectServiceConnection.LinkItems(newlyCreatedCaseData.Id, caseObject.ObjectId, EntityFqdn.Case, EntityFqdn.Organization, false, null);
                                }
                                else if (caseObject.ObjectType.ToLowerInvariant().IndexOf("email") != -1)
                                {
                                    // Email objects are not linked; only the id is kept, and a
                                    // later email object in the list overwrites an earlier one.
                                    emailId = caseObject.ObjectId;
                                }
                            }
                        }
                    }
                    // Success is sent once the loop ends, whatever the LinkItems calls returned;
                    // an exception from LinkItems goes to Handle's catch instead.
                    await this.SendResponse(message, ActionResult.Success);
                }
                else
                {
                    await this.SendResponse(message, ActionResult.Failed);
                }
            }
            else
            {
                // Reached when the client is null or the message carries no case data.
                _logger.Error("Failed to initialize VelviVia Connection!!!");
                await this.SendResponse(message, ActionResult.Failed);
            }
            }
            finally
            {
            // Runs on every path, including an exception, so the connection is always closed.
            connectServiceConnection.CloseConnection();
            }
            // Runs only on a normal return; after an exception the field still holds the closed
            // connection.
            connectServiceConnection = null;
        }

        #region Send response

        /// <summary>
        /// Builds the response from the request's correlation fields and the shared
        /// newlyCreatedCaseData and emailId fields, so it reflects whatever AddNewCaseRequest last
        /// stored.
        /// </summary>
        private async Task SendResponse(CreateCaseRequest message, ActionResult result)
        {
            if (newlyCreatedCaseData != null)
            {
                // The object source from settings is stamped on the case DTO before it is sent.
                newlyCreatedCaseData.ObjectSource = SettingManager.NewHandlerSetting.ObjectSource;
            }
            // The DTO object itself fills the placeholder, so the log shows its ToString value, or
            // nothing when it is null.
            _logger.Debug(string.Format("Sending response with {0} case(s)", newlyCreatedCaseData));

            CreateCaseResponse response = new CreateCaseResponse
            {
                MessageId = message.MessageId,
                Handler = this.GetType().FullName,
                CaseDto = newlyCreatedCaseData,
                Result = result,
                EmailId = emailId,
                UserId = message.UserId,
                SessionId = message.SessionId,
                LogOnName = message.LogOnName,
                UniqueId = message.UniqueId
            };
            // Requests without FromHandler are answered on the hub CASE queue; otherwise the queue
            // name is derived from the sending component.
            if (string.IsNullOrEmpty(message.FromHandler))
            {
                await AldevikBus.Send(this.Bus, HubQueueName.CASE, response);
            }
            else
            {
                await AldevikBus.Send(this.Bus, ComponentQueueName.GetName(message.FromHandler), response);
            }
            // Only a successful response that carries a case gets EntityId set and is passed
            // in-process to LogReportHandler; this happens after the bus send.
            if (result == ActionResult.Success && response.CaseDto != null)
            {
                response.EntityId = response.CaseDto.Id;
                LogReportHandler log = new LogReportHandler(this.Bus);
                await log.Handle(response);
            }
        }

        /// <summary>
        /// Looks up the case types related to productId in the CASETYPE collections and links each
        /// one to caseId, with the case type as the first item. It does nothing when either id is
        /// empty or no connection is open.
        /// </summary>
        private void LinkCaseTypeToCase(string caseId, string productId)
        {
            _logger.Debug(">> LinkCaseTypeToCase method.");
            if (!string.IsNullOrEmpty(caseId) && !string.IsNullOrEmpty(productId) && this.connectServiceConnection != null)
            {
                _logger.Debug(string.Format("Link between case: {0} and product: {1}", caseId, productId));
                List<string> collectionsCaseType = SupportClasses.VelviVia.ConnectCollections.GetCollection(connectServiceConnection.VelviViaClient, "CASETYPE", true);
                List<Entity> allRelatedCaseTypeList = connectServiceConnection.GetRelatedItems(productId, EntityFqdn.CaseType, EntityFqdn.Case, collectionsCaseType, false, false, null);
                if (allRelatedCaseTypeList != null && allRelatedCaseTypeList.Count > 0)
                {
                    // The foreach casts each returned Entity to CaseType.
                    foreach (CaseType iCaseType in allRelatedCaseTypeList)
                    {
                        if (iCaseType != null)
                        {
                            connectServiceConnection.LinkItems(iCaseType.Identifier, caseId, EntityFqdn.CaseType, EntityFqdn.Case, false, null);
                        }
                    }
                }
            }
            _logger.Debug("<< LinkCaseTypeToCase method.");
        }

        /// <summary>
        /// Fetches cases through the open connection and converts them. Conversion errors are
        /// logged and give an empty list, while errors from GetItems occur before the try and
        /// propagate to the caller.
        /// </summary>
        public List<CaseEntityDto> GetCases(List<string> collections, Filter filter)
        {
            List<Case> allCases = this.connectServiceConnection.GetItems<Case>(filter, collections);
            bool isExtendedProperty;
            List<CaseEntityDto> caseList = new List<CaseEntityDto>();
            try
            {
                List<CaseEntityDto> retvalList = ToCaseDtoList(allCases, out isExtendedProperty);
                _logger.Debug("Done with converting Case to CaseEntityDto....");
                if (retvalList != null)
                {
                    // When the first case carries a PetitionerName extended property, the name
                    // came from it, and the related person and organization lookups, stakeholders
                    // included, are skipped.
                    if (!isExtendedProperty)
                    {
                        this.PostProcessCaseList(retvalList);
                    }
                    caseList.AddRange(retvalList);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            _logger.Debug("Done with fetching the Case record.... ");

            return caseList;
        }

        /// <summary>
        /// For each case, looks up the related persons and organizations through the service, sets
        /// PrimarySubjectName and appends one stakeholder per related entity.
        /// </summary>
        private void PostProcessCaseList(List<CaseEntityDto> caseList)
        {
            if (caseList != null && caseList.Count > 0)
            {
                List<Person> relatedPersons = null;
                foreach (CaseEntityDto caseData in caseList)
                {
                    Case retvalCase = new Case();
                    // Id must have the form "collection|identifier"; for example "C1|42" gives
                    // collection "C1" and identifier "42".
                    string[] arr = caseData.Id.Split('|');
                    retvalCase.CollectionIdentifier = arr[0];
                    retvalCase.Identifier = arr[1];
                    relatedPersons = SupportClasses.VelviVia.ServiceHelper.GetRelatedPersons(velviViaService, retvalCase, SupportClasses.VelviVia.ConnectCollections.GetCollection(velviViaService, EntityFqdn.Person, false));
                   
                    // The first related person supplies the name as "LastName, Initials", for
                    // example "Last, A.B.".
                    if (relatedPersons != null && relatedPersons.Count > 0 && relatedPersons[0] != null)
                    {
                        // Setting primary subject name for person
                        caseData.PrimarySubjectName = relatedPersons[0].LastName + ", " + relatedPersons[0].Initials;
                    }
                    if (caseData.CaseStakeholders == null)
                    {
                        caseData.CaseStakeholders = new List<CaseStakeholderDto>();
                    }
                    // relatedPersons comes straight from the lookup above; it holds a null entry
                    // for a linked entity that is not a Citizen, which is skipped.
                    foreach (var relatedPerson in relatedPersons)
                    {
                        if (relatedPerson == null)
                            continue;
                        CaseStakeholderDto caseStakeholder = new CaseStakeholderDto();
                        caseStakeholder.Stakeholder = new StakeholderDto();
                        caseStakeholder.Stakeholder.StakeholderType = StakeholderType.Person;
                        caseStakeholder.Stakeholder.PersonStakeholder = new StakeholderPersonDto();
                        caseStakeholder.Stakeholder.PersonStakeholder.PersonId = relatedPerson.Identifier;
                        caseData.CaseStakeholders.Add(caseStakeholder);
                    }
                    // When the first related organization is a CompanyNHR, its name replaces any
                    // person name set above, so an organization name takes precedence.
                    List<Entity> relatedCompanies = SupportClasses.VelviVia.ServiceHelper.GetRelatedOrganizations(velviViaService, retvalCase, SupportClasses.VelviVia.ConnectCollections.GetCollection(velviViaService, EntityFqdn.Organization, false));
                    if (relatedCompanies != null && relatedCompanies.Count > 0)
                    {
                        CompanyNHR company = relatedCompanies[0] as CompanyNHR;
                        if (company != null)
                        {
                            caseData.PrimarySubjectName = company.CompanyName; ;
                        }
                        if (caseData.CaseStakeholders == null)
                        {
                            caseData.CaseStakeholders = new List<CaseStakeholderDto>();
                        }
                        // The foreach casts each returned Entity to CompanyNHR.
                        foreach (CompanyNHR relatedCompany in relatedCompanies)
                        {
                            CaseStakeholderDto caseStakeholder = new CaseStakeholderDto();
                            caseStakeholder.Stakeholder = new StakeholderDto();
                            caseStakeholder.Stakeholder.StakeholderType = StakeholderType.Organization;
                            caseStakeholder.Stakeholder.OrganizationStakeholder = new StakeholderOrganizationDto();
                            caseStakeholder.Stakeholder.OrganizationStakeholder.OrganizationId = relatedCompany.Identifier;
                            caseData.CaseStakeholders.Add(caseStakeholder);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a null or empty input, with the flag false; otherwise it converts every
        /// case and sets the flag only from the first case.
        /// </summary>
        public static List<CaseEntityDto> ToCaseDtoList(List<Case> cases, out bool isExtendedProperty)
        {
            isExtendedProperty = false;
            List<CaseEntityDto> retvalList = null;
            if (cases != null && cases.Count > 0)
            {
                retvalList = new List<CaseEntityDto>();
                foreach (Case item in cases)
                {
                    CaseEntityDto caseEntity = ToCaseDto(item);
                    retvalList.Add(caseEntity);
                }
                isExtendedProperty = SupportClasses.VelviVia.ServiceHelper.IsExtendedStringPropertyName(cases[0], "PetitionerName");
            }
            return retvalList;
        }

        /// <summary>
        /// Inserts only when the target collection is among the service's CASE collections; then
        /// converts the DTO, sets the collection, inserts it and reads the result back through
        /// GetCaseDto.
        /// </summary>
        private CaseEntityDto AddItem(CaseEntityDto caseEntityDto, string caseCollectionIdentifier)
        {
            CaseEntityDto retItem = null;
            Entity createdCaseEntity = null;
            if (caseEntityDto != null && !string.IsNullOrEmpty(caseCollectionIdentifier) && velviViaService != null && SupportClasses.VelviVia.ConnectCollections.GetCollection(velviViaService, "CASE", true).Contains(caseCollectionIdentifier))
            {
                Case caseData = ToCase(caseEntityDto);
                if (caseData != null)
                {
                    caseData.CollectionIdentifier = caseCollectionIdentifier;
                     // The insert result goes straight to GetCaseDto, which accepts null.
                     createdCaseEntity = this.connectServiceConnection.InsertEntity(caseData);

                     retItem = GetCaseDto(caseCollectionIdentifier, createdCaseEntity);
                }
            }

            return retItem;
        }

        private CaseEntityDto GetCaseDto(string caseCollectionIdentifier, Entity newEntity)
        {
            // Waits one second, then re-reads the inserted case by its DornenoUniqueID from the
            // same collection. The entity returned by the insert is converted only when it has no
            // unique id or when the re-read returns null.
            Thread.Sleep(1000);
            string dornenoUniqueId;
            if (newEntity != null && !string.IsNullOrEmpty(newEntity.DornenoUniqueID))
            {
                dornenoUniqueId = newEntity.DornenoUniqueID;
                // The lookup runs on a thread-pool task, but reading Result blocks the caller
                // until it finishes; an exception inside it surfaces as an AggregateException.
                Task<Case> getCaseTask = new Task<Case>(() => this.velviViaService.GetCaseFromCollection(dornenoUniqueId, caseCollectionIdentifier));
                getCaseTask.Start();
                if(getCaseTask.Result != null)
                {
                    newEntity = getCaseTask.Result;
                }
                }
            
            // The as cast gives null for an entity that is not a Case, and ToCaseDto(null) returns
            // an empty DTO rather than null.
            return ToCaseDto(newEntity as Case);
        }

        /// <summary>
        /// Maps a service Case to a DTO. A null case gives an empty DTO, and each extended string
        /// property is copied only when it is non-empty, so DTO defaults stay otherwise.
        /// </summary>
        public static CaseEntityDto ToCaseDto(Case caseData)
        {
            CaseEntityDto caseDto = new CaseEntityDto();
            if (caseData != null)
            {
                // The DTO Id comes from ServiceHelper.GetUniqueId, the value that
                // PostProcessCaseList later splits on '|'.
                caseDto.Id = SupportClasses.VelviVia.ServiceHelper.GetUniqueId(caseData);
                // CaseTypeId is built from the collection and the sequence number, not the
                // identifier, and only when both are set; for example collection "CT" and sequence
                // 7 give "CT|7".
                if (caseData.CaseType != null && !string.IsNullOrEmpty(caseData.CaseType.CollectionIdentifier) && caseData.CaseType.DornenoSequence != 0)
                {
                    caseDto.CaseTypeId = caseData.CaseType.CollectionIdentifier + "|" + caseData.CaseType.DornenoSequence.ToString();
                }
                caseDto.Identification = caseData.Identifier;
                caseDto.SourceApplicationDeeplink = caseData.EntityUrl;
                caseDto.EndDate = caseData.EndDate;
                caseDto.LastChangedDate = caseData.LastModifiedDate;
                caseDto.Description = caseData.Description;
                caseDto.HandlerName = caseData.Handler;
                caseDto.StartDate = caseData.StartDate;
                caseDto.EndDatePlanned = caseData.MaximumEndDate;
                // The DTO always gets exactly one status, holding the case's Status text, which
                // may be null.
                caseDto.Statuses = new List<StatusDto>();
                StatusDto status = new StatusDto();
                status.Explanation = caseData.Status;
                caseDto.Statuses.Add(status);
                caseDto.ResultDescription = caseData.Result;
                caseDto.ArchiveEligible = caseData.IsArchived;
                caseDto.DestructionDate = caseData.DestructionDate;
                caseDto.DeadlineDate = caseData.DesiredEndDate;
                string value = SupportClasses.VelviVia.ServiceHelper.GetExtendedStringProperty(caseData, "AdditionalInfo");
                // The setting selects the source of AdditionalInfo: the first comment's text when
                // on, the AdditionalInfo extended property when off. ToCase writes it the same
                // way.
                if (SettingManager.EnableNoteAsCommentsField == true)
                {
                    if (caseData.Comments != null && caseData.Comments.Count > 0 && !string.IsNullOrEmpty(caseData.Comments[0].Text))
                    {
                        caseDto.AdditionalInfo = caseData.Comments[0].Text;
                    }
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    caseDto.AdditionalInfo = value;
                }
                value = SupportClasses.VelviVia.ServiceHelper.GetExtendedStringProperty(caseData, "ContactPhoneNumber");
                if (!string.IsNullOrEmpty(value)) { caseDto.PhoneNumber = value; }
                value = SupportClasses.VelviVia.ServiceHelper.GetExtendedStringProperty(caseData, "ContactMailAddress");
                if (!string.IsNullOrEmpty(value)) { caseDto.EmailAddress = value; }
                value = SupportClasses.VelviVia.ServiceHelper.GetExtendedStringProperty(caseData, "CaseTypeName");
                if (!string.IsNullOrEmpty(value))
                {
                    caseDto.CaseTypeName = value;
                }
                value = SupportClasses.VelviVia.ServiceHelper.GetExtendedStringProperty(caseData, "HandlingDepartment");
                if (!string.IsNullOrEmpty(value))
                {
                    caseDto.HandlingDepartmentName = value;
                }
                value = SupportClasses.VelviVia.ServiceHelper.GetExtendedStringProperty(caseData, "PetitionerName");
                if (!string.IsNullOrEmpty(value))
                {
                    caseDto.PrimarySubjectName = value;
                }
                // The extended property name for the handler role comes from settings, the same
                // name ToCase writes.
                value = SupportClasses.VelviVia.ServiceHelper.GetExtendedStringProperty(caseData, SettingManager.PropertyNameForHandlerRoleField);
                if (!string.IsNullOrEmpty(value))
                {
                    caseDto.HandlerRole = value;
                }

                int latitudeAfterConversion, longitudeAfterConversion;
                // The case's latitude and longitude are converted by LatLongToRD into integers
                // before being stored on the DTO.
                SupportClasses.VelviVia.GeoBAG.LatLongToRD(caseData.LocationLatitude, caseData.LocationLongitude, out latitudeAfterConversion, out longitudeAfterConversion);
                caseDto.LocationLatitude = latitudeAfterConversion;
                caseDto.LocationLongitude = longitudeAfterConversion;
            }
            return caseDto;
        }
        /// <summary>
        /// Maps a DTO to a new service Case for insertion; a null DTO gives null. It needs
        /// velviViaService set when a CaseTypeId is present.
        /// </summary>
        private Case ToCase(CaseEntityDto caseEntityData)
        {
            Case caseData = null;
            if (caseEntityData != null)
            {
                caseData = new Case();
                // CaseTypeId is split into an identifier and a collection, and the case type is
                // fetched from that collection in the service.
                string caseTypeId = caseEntityData.CaseTypeId;
                if (!string.IsNullOrEmpty(caseTypeId))
                {
                    string caseTypeidentifier = SupportClasses.VelviVia.ServiceHelper.ParseIdentifier(caseTypeId);
                    string caseTypeCollectionIdentifier = SupportClasses.VelviVia.ServiceHelper.ParseCollectionIdentifier(caseTypeId);

                    caseData.CaseType = velviViaService.GetCaseTypeFromCollection(caseTypeidentifier, caseTypeCollectionIdentifier);
                }

                // The identifier is parsed from the DTO Id with the same helper used for the case
                // type id.
                caseData.Identifier = SupportClasses.VelviVia.ServiceHelper.ParseIdentifier(caseEntityData.Id);
                caseData.EntityUrl = caseEntityData.SourceApplicationDeeplink;
                caseData.Description = caseEntityData.Description;
                caseData.Handler = caseEntityData.HandlerName;
                // The start date is always the local time of the insert; the DTO's StartDate,
                // EndDate and LastChangedDate are not copied.
                caseData.StartDate = DateTime.Now;
                if (caseEntityData.Statuses != null && caseEntityData.Statuses.Count > 0)
                {
                    caseData.Status = caseEntityData.Statuses[0].Explanation;
                }
                caseData.Result = caseEntityData.ResultDescription;
                caseData.IsArchived = caseEntityData.ArchiveEligible;
                caseData.DestructionDate = caseEntityData.DestructionDate;
                caseData.DesiredEndDate = caseEntityData.DeadlineDate;
                caseData.MaximumEndDate = caseEntityData.EndDatePlanned;
                if (caseData.ExtendedProperties == null)
                {
                    caseData.ExtendedProperties = new List<ExtendedPropertyValue>();
                }
                // When notes serve as comments, this first instance is never added, and
                // AdditionalInfo goes into a Note only when non-empty.
                ExtendedPropertyStringValue extendedPropertyData = new ExtendedPropertyStringValue();
                if (SettingManager.EnableNoteAsCommentsField == true)
                {
                    if (!string.IsNullOrEmpty(caseEntityData.AdditionalInfo))
                    {
                        caseData.Comments = new List<Note>() { new Note() { Text = caseEntityData.AdditionalInfo } };
                    }                    
                }
                else
                {
                    extendedPropertyData.Value = caseEntityData.AdditionalInfo;
                    extendedPropertyData.Name = "AdditionalInfo";
                    caseData.ExtendedProperties.Add(extendedPropertyData);
                }

                // These properties are added even when their values are null or empty, unlike
                // PetitionerName below.
                extendedPropertyData = new ExtendedPropertyStringValue();
                extendedPropertyData.Value = caseEntityData.PhoneNumber;
                extendedPropertyData.Name = "ContactPhoneNumber";
                caseData.ExtendedProperties.Add(extendedPropertyData);

                extendedPropertyData = new ExtendedPropertyStringValue();
                extendedPropertyData.Value = caseEntityData.EmailAddress;
                extendedPropertyData.Name = "ContactMailAddress";
                caseData.ExtendedProperties.Add(extendedPropertyData);

                extendedPropertyData = new ExtendedPropertyStringValue();
                extendedPropertyData.Value = caseEntityData.CaseTypeName;
                extendedPropertyData.Name = "CaseTypeName";
                caseData.ExtendedProperties.Add(extendedPropertyData);

                extendedPropertyData = new ExtendedPropertyStringValue();
                extendedPropertyData.Value = caseEntityData.HandlingDepartmentName;
                extendedPropertyData.Name = "HandlingDepartment";
                caseData.ExtendedProperties.Add(extendedPropertyData);

                // Setting Primary Subject Name property only when value is not null or empty
                if (!string.IsNullOrEmpty(caseEntityData.PrimarySubjectName))
                {
                    extendedPropertyData = new ExtendedPropertyStringValue();
                    extendedPropertyData.Value = caseEntityData.PrimarySubjectName;
                    extendedPropertyData.Name = "PetitionerName";
                    caseData.ExtendedProperties.Add(extendedPropertyData);
                }
                
                // The handler role is written under the property name taken from settings, which
                // ToCaseDto reads back.
                extendedPropertyData = new ExtendedPropertyStringValue();
                extendedPropertyData.Value = caseEntityData.HandlerRole;
                extendedPropertyData.Name = SettingManager.PropertyNameForHandlerRoleField;
                caseData.ExtendedProperties.Add(extendedPropertyData);
            }
            return caseData;
        }
        #endregion Send response 

    }
}
