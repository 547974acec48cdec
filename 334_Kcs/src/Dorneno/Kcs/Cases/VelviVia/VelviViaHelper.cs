/*
 * Converts cases and case types read through an IEntityServiceChannel into DTOs, and converts a
 * case DTO back into a Case. The case search methods (GetCase, GetCases, GetRelatedCases) fetch
 * Case objects and turn them into DTOs with ToCaseEntityDtoList and ToCaseDto. Unless the first
 * case in a batch carries the PetitionerName extended property, PostProcessCaseList then adds a
 * primary subject name and stakeholders, using GetRelatedPersons and GetRelatedOrganizations. The
 * ServiceHelper.GetRelatedCases call sits outside any try block; apart from it, the fetch methods
 * catch and log exceptions through the shared static logger. They return whatever they gathered,
 * so callers can get a partial or empty list instead of an exception.
 */
using Castle.Windsor;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Dorneno.Kcs.Cases.VelviVia
{
    public static class VelviViaHelper
    {
        /// <summary>
        /// Every method in the class shares this logger; the static constructor sets it once, so it
        /// exists before any static method runs.
        /// </summary>
        private static ILog _logger;
        static VelviViaHelper()
        {
            //Logging
            _logger = LogManager.GetLogger(typeof(VelviViaHelper));
        }

        /// <summary>
        /// Tries each collection in order and stops at the first one that returns a case with a
        /// non-empty DornenoUniqueID, so the result holds the DTOs of at most one case. The result
        /// is empty when collection is null or empty, or when no collection yields a match.
        /// </summary>
        public static List<CaseEntityDto> GetCase(IEntityServiceChannel velviViaClient, List<string> collection, string dornenoUniqueId)
        {
            List<CaseEntityDto> caseDtos = new List<CaseEntityDto>(); ;
            
            if (collection != null && collection.Count > 0)
            {
                foreach (string collectionIdentifier in collection)
                {
                    try
                    {
                        // If this call or any later step of the iteration throws, the catch below
                        // logs it and the loop moves to the next collection, because the break is
                        // then never reached.
                        Case dornenoProcess = velviViaClient.GetCaseFromCollection(dornenoUniqueId, collectionIdentifier);

                        if (dornenoProcess != null && !string.IsNullOrEmpty(dornenoProcess.DornenoUniqueID))
                        {
                            bool isExtendedProperty;
                            // The single case is wrapped in a list so the list conversion can be
                            // reused; that conversion also reports whether the case carries the
                            // PetitionerName extended property.
                            List<CaseEntityDto> tempCaseEntityDtoList = ToCaseEntityDtoList(new List<Case>() { dornenoProcess }, out isExtendedProperty);

                            if (tempCaseEntityDtoList != null)
                            {
                                // When PetitionerName is present, ToCaseDto has already set
                                // PrimarySubjectName from it, so the stakeholder lookup is
                                // skipped. Otherwise PostProcessCaseList fills the primary subject
                                // and stakeholders from linked persons and organizations.
                                if (!isExtendedProperty)
                                {
                                    PostProcessCaseList(velviViaClient, tempCaseEntityDtoList);                                    
                                }
                                caseDtos.AddRange(tempCaseEntityDtoList);
                            }

                            // Ends the search after the first matching collection; for example,
                            // with collections ["A", "B"] where A returns the case, B is never
                            // queried.
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
            }
            return caseDtos;
        }

        /// <summary>
        /// Unlike GetCase, queries every collection with the same filter and joins the results in
        /// collection order. A collection whose call or conversion throws adds nothing and is only
        /// logged, so the result can be partial.
        /// </summary>
        public static List<CaseEntityDto> GetCases(IEntityServiceChannel velviViaClient, List<string> collection, Filter filter)
        {
            List<CaseEntityDto> caseDtos = new List<CaseEntityDto>(); ;
            if (collection != null && collection.Count > 0)
            {
                foreach (string collectionIdentifier in collection)
                {
                    try
                    {
                        bool isExtendedProperty;
                        // isExtendedProperty is decided for each collection's batch from its first
                        // case, so enrichment is applied to all of that collection's cases or to
                        // none of them.
                        List<CaseEntityDto> tempCaseEntityDtoList = ToCaseEntityDtoList(velviViaClient.GetCasesFromCollection(collectionIdentifier, filter), out isExtendedProperty);
                        if (tempCaseEntityDtoList != null)
                        {
                            if (!isExtendedProperty)
                            {
                                PostProcessCaseList(velviViaClient, tempCaseEntityDtoList);                                
                            }
                            caseDtos.AddRange(tempCaseEntityDtoList);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
            }
            return caseDtos;
        }

        /// <summary>
        /// Changes each DTO in place. For each DTO it rebuilds a minimal Case key from the DTO's
        /// Id, then queries linked persons and then linked organizations across the collections
        /// that ConnectCollections returns for each entity kind. This makes several service calls
        /// per case, so the cost grows with the list size.
        /// </summary>
        private static void PostProcessCaseList(IEntityServiceChannel velviViaClient, List<CaseEntityDto> tempCaseEntityDtoList)
        {
            //Get primary subject and stakeholders
            if (tempCaseEntityDtoList != null && tempCaseEntityDtoList.Count > 0)
            {
                foreach (CaseEntityDto entityDto in tempCaseEntityDtoList)
                {
                    Case dornenoProcess = new Case();

                    // The Id must contain a '|' between the collection identifier and the
                    // identifier; for example, "Cases|123" gives CollectionIdentifier "Cases" and
                    // Identifier "123", and any further parts are ignored. An Id without '|'
                    // throws IndexOutOfRangeException, which reaches the caller's catch and
                    // empties that caller's batch.
                    string[] idSplit = entityDto.Id.Split('|');
                    dornenoProcess.CollectionIdentifier = idSplit[0];
                    dornenoProcess.Identifier = idSplit[1];

                    //Get Persons
                    List<Person> persons = GetRelatedPersons(velviViaClient, dornenoProcess, ConnectCollections.GetCollection(velviViaClient, EntityFqdn.Person));
                    // isContactPerson is left at false here, so only linked Citizen entities are
                    // fetched.
                    if (persons != null && persons.Count > 0)
                    {
                        // add the first person to the dto and use to generate the primary subject,except contact person
                        if (persons[0] != null && !string.IsNullOrEmpty(persons[0].LastName) && !string.IsNullOrEmpty(persons[0].Initials))
                            entityDto.PrimarySubjectName = persons[0].LastName + ", " + persons[0].Initials;
                        // CaseStakeholders is created only when missing and is then appended to,
                        // so stakeholders already on the DTO are kept and persons come before
                        // organizations.
                        if (entityDto.CaseStakeholders == null)
                        {
                            entityDto.CaseStakeholders = new List<CaseStakeholderDto>();
                        }
                        //add all persons to stakeholders
                        foreach (Person person in persons)
                        {
                            // The stakeholder objects are built before the null check below; for a
                            // null person they are dropped by the continue and never added.
                            CaseStakeholderDto caseStakeholder = new CaseStakeholderDto();
                            caseStakeholder.Stakeholder = new StakeholderDto();
                            caseStakeholder.Stakeholder.StakeholderType = Dorneno.Kcs.Cases.Dtos.StakeholderType.Person;
                            caseStakeholder.Stakeholder.PersonStakeholder = new StakeholderPersonDto();
                            // persons can hold null entries when a linked entity is not a Citizen;
                            // such entries are skipped.
                            if (person == null)
                                continue;
                            // PersonId takes the person's Identification value.
                            caseStakeholder.Stakeholder.PersonStakeholder.PersonId = person.Identification;
                            entityDto.CaseStakeholders.Add(caseStakeholder);
                        }
                    }

                    //Get companies
                    List<CompanyNHR> organizations = GetRelatedOrganizations(velviViaClient, dornenoProcess, ConnectCollections.GetCollection(velviViaClient, EntityFqdn.Organization));
                    // This block runs after the person block, so when both exist the
                    // organization's CompanyName overwrites the person's name in
                    // PrimarySubjectName. For example, persons ["Jansen, J."] and organizations
                    // ["Org X"] leave "Org X". A null first organization leaves the person's name
                    // in place.
                    if (organizations != null && organizations.Count > 0)
                    {
                        //add first organisation to the dto and use to generate the primary subject
                        if (organizations[0] != null)
                            entityDto.PrimarySubjectName = organizations[0].CompanyName;
                        if (entityDto.CaseStakeholders == null)
                        {
                            entityDto.CaseStakeholders = new List<CaseStakeholderDto>();
                        }
                        //add all organizations to stakeholders
                        foreach (CompanyNHR organization in organizations)
                        {
                            // A linked entity that is not a CompanyNHR is a null entry; it is
                            // skipped.
                            if (organization == null)
                                continue;
                            CaseStakeholderDto caseStakeholder = new CaseStakeholderDto();
                            caseStakeholder.Stakeholder = new StakeholderDto();
                            caseStakeholder.Stakeholder.StakeholderType = Dorneno.Kcs.Cases.Dtos.StakeholderType.Organization;
                            caseStakeholder.Stakeholder.OrganizationStakeholder = new StakeholderOrganizationDto();
                            // OrganizationId takes the organization's Identification value.
                            caseStakeholder.Stakeholder.OrganizationStakeholder.OrganizationId = organization.Identification;
                            entityDto.CaseStakeholders.Add(caseStakeholder);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Persons related to caseEntity.
        /// </summary>
        /// <param name="velviViaClient"></param>
        /// <param name="relatedToEntity"></param>
        /// <returns></returns>
        public static List<Person> GetRelatedPersons(IEntityServiceChannel velviViaClient, Case relatedToEntity, List<string> collection, bool isContactPerson = false)
        {
            // Results from all collections are added to one list and nothing removes duplicates,
            // so a person linked in two collections appears twice. A null relatedToEntity, or a
            // null or empty collection, gives an empty list.
            List<Person> persons = new List<Person>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (string col in collection)
                {
                    try
                    {
                        // Logged before the service call, so the entry appears even when the call
                        // then fails.
                        _logger.Debug($"[CONNECT RELATIONSHIP] GetRelatedPersons toEntityType:[{relatedToEntity.GetType().FullName}], id:[{relatedToEntity.Identifier}], collection:[{col}]");
                        if (isContactPerson)
                        {
                            // Contact persons are looked up as "Person" entities through a
                            // SubEntity relation, while the default path asks for linked "Citizen"
                            // entities.
                            List<Entity> citizensEntities = velviViaClient.GetLinkedEntitiesWithRelationType(relatedToEntity, "Person", col, Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.EntityRelationType.SubEntity);
                            // The as cast turns any entity that is not a Person into a null entry,
                            // and that null stays in the list.
                            persons.AddRange(citizensEntities.Select(entity => entity as Person));
                        }
                        else
                        {
                            List<Entity> citizensEntities = velviViaClient.GetLinkedEntities(relatedToEntity, "Citizen", col);
                            // The as cast gives null for any entity that is not a Citizen, and
                            // those nulls are added as well; this is why PostProcessCaseList
                            // checks each entry. If the service returns null, Select throws
                            // ArgumentNullException, the catch below logs it, and that collection
                            // adds nothing.
                            persons.AddRange(citizensEntities.Select(entity => entity as Citizen));
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failure affects only the current collection; the loop goes on with the
                        // next one.
                        _logger.Error(ex);
                    }
                }
            }
            return persons;
        }

        /// <summary>
        /// Returns the Organizations related to caseEntity.
        /// </summary>
        /// <param name="velviViaClient"></param>
        /// <param name="relatedToEntity"></param>
        /// <returns></returns>
        public static List<CompanyNHR> GetRelatedOrganizations(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection)
        {
            // Results from all collections are added to one list without removing duplicates. A
            // null relatedToEntity, or a null or empty collection, gives an empty list.
            List<CompanyNHR> organizations = new List<CompanyNHR>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (string col in collection)
                {
                    try
                    {
                        _logger.Debug($"[CONNECT RELATIONSHIP] GetRelatedOrganizations toEntityType:[{relatedToEntity.GetType().FullName}], id:[{relatedToEntity.Identifier}], collection:[{col}]");
                        List<Entity> ancestorOrganizations = velviViaClient.GetLinkedEntities(relatedToEntity, "CompanyNHR", col);
                        // The Where removes null entities first, but the cast still gives null for
                        // entities that are not CompanyNHR, so the list can still hold nulls.
                        organizations.AddRange(ancestorOrganizations.Where(entity => entity != null).Select(entity => entity as CompanyNHR));
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
            }
            return organizations;
        }


        /// <summary>
        /// Fetches cases linked to relatedToEntity through ServiceHelper, then converts and
        /// enriches them the same way GetCases does. The ServiceHelper call is outside the try, so
        /// its exceptions reach the caller. Conversion and enrichment share one try, so any failure
        /// there drops the whole batch and an empty list is returned.
        /// </summary>
        public static List<CaseEntityDto> GetRelatedCases(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection, Filter filter = null)
        {
            List<CaseEntityDto> caseDtos = new List<CaseEntityDto>();
            List<Case> casesList = new List<Case>();
            List<Entity> caseEntities = ServiceHelper.GetRelatedCases(velviViaClient, relatedToEntity, collection, filter);
            if (caseEntities != null && caseEntities.Count > 0)
            {
                try
                {
                    foreach (var entity in caseEntities)
                    {
                        // The as cast gives null for linked entities that are not a Case;
                        // ToCaseDto maps a null to an empty DTO that has no Id.
                        casesList.Add(entity as Case);
                    }
                    bool isExtendedProperty;
                    List<CaseEntityDto> tempCaseEntityDtoList = ToCaseEntityDtoList(casesList, out isExtendedProperty);
                    if (tempCaseEntityDtoList != null)
                    {
                        if (!isExtendedProperty)
                        {
                            PostProcessCaseList(velviViaClient, tempCaseEntityDtoList);                            
                        }
                        caseDtos.AddRange(tempCaseEntityDtoList);
                    }

                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }
            return caseDtos;
        }

        /// <summary>
        /// Never returns null. A null caseData gives a new DTO with every field unset, including
        /// Statuses and Address.
        /// </summary>
        public static CaseEntityDto ToCaseDto(Case caseData)
        {
            CaseEntityDto caseDto = new CaseEntityDto();
            if (caseData != null)
            {
                //Generic Case fields
                caseDto.Id = ServiceHelper.GetUniqueId(caseData);
                // CaseTypeId is set only when the case type has a collection identifier and a
                // nonzero DornenoSequence; for example, "CT" and 42 give "CT|42", and otherwise
                // the field is left unset.
                if (caseData.CaseType != null
                    && !string.IsNullOrEmpty(caseData.CaseType.CollectionIdentifier)
                    && caseData.CaseType.DornenoSequence != 0)
                {
                    caseDto.CaseTypeId = $"{caseData.CaseType.CollectionIdentifier}|{caseData.CaseType.DornenoSequence}";
                }
                caseDto.Identification = caseData.Identifier;
                caseDto.SourceApplicationDeeplink = caseData.EntityUrl;
                caseDto.EndDate = caseData.EndDate;
                caseDto.LastChangedDate = caseData.LastModifiedDate;
                caseDto.Description = caseData.Description;
                caseDto.HandlerName = caseData.Handler;
                caseDto.StartDate = caseData.StartDate;
                caseDto.EndDatePlanned = caseData.MaximumEndDate;
                // Statuses always becomes a one-element list, even when caseData.Status is null.
                caseDto.Statuses = new List<StatusDto>();
                StatusDto statusDto = new StatusDto();
                statusDto.Explanation = caseData.Status;
                caseDto.Statuses.Add(statusDto);
                caseDto.ResultDescription = caseData.Result;
                caseDto.ArchiveEligible = caseData.IsArchived;
                caseDto.DestructionDate = caseData.DestructionDate;
                caseDto.DeadlineDate = caseData.DesiredEndDate;

                // Additional Info (Comments vs. Extended property)
                string attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "AdditionalInfo");
                // When the setting is on, only the first comment's text is used, and the
                // AdditionalInfo extended property read just above is ignored, even when there are
                // no comments.
                if (SettingManager.EnableNoteAsCommentsField)
                {
                    if (caseData.Comments != null && caseData.Comments.Count > 0 && !string.IsNullOrEmpty(caseData.Comments[0].Text))
                    {
                        caseDto.AdditionalInfo = caseData.Comments[0].Text;
                    }
                }
                else if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.AdditionalInfo = attrValue;
                }

                // Extended properties
                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "ContactPhoneNumber");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.PhoneNumber = attrValue;
                }

                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "ContactMailAddress");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.EmailAddress = attrValue;
                }

                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "CaseTypeName");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.CaseTypeName = attrValue;
                }

                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "HandlingDepartment");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.HandlingDepartmentName = attrValue;
                }

                // PetitionerName fills PrimarySubjectName. ToCaseEntityDtoList checks this same
                // property name, and when it is present callers skip PostProcessCaseList, which
                // would otherwise overwrite this value.
                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "PetitionerName");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.PrimarySubjectName = attrValue;
                }

                // The property name is read from settings, not fixed in code, so which extended
                // property fills HandlerRole depends on configuration.
                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, SettingManager.PropertyNameForHandlerRoleField);
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.HandlerRole = attrValue;
                }

                //Address
                caseDto.Address = new AddressDto();
                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "City");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.Address.City = attrValue;
                }
                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "StreetName");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.Address.StreetName = attrValue;
                }
                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "ZipCode");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.Address.ZipCode = attrValue;
                }
                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "HouseNumber");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    int houseNumber;
                    // If parsing fails, houseNumber stays 0 and 0 is still assigned; for example,
                    // "12a" gives HouseNumber 0.
                    int.TryParse(attrValue, out houseNumber);
                    caseDto.Address.HouseNumber = houseNumber;
                }
                attrValue = ServiceHelper.GetExtendedStringProperty(caseData, "HouseNumberAddition");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseDto.Address.HouseNumberAddition = attrValue;
                }

                int x, y;
                // Converts the case's latitude and longitude into integer x and y. x is stored in
                // LocationLatitude and y in LocationLongitude, so these DTO fields hold the
                // converted values, not the original degrees.
                GeoBAG.LatLongToRD(caseData.LocationLatitude, caseData.LocationLongitude, out x, out y);
                caseDto.LocationLatitude = x;
                caseDto.LocationLongitude = y;

                //Object source
                caseDto.ObjectSource = typeof(VelviViaHelper).Namespace;
            }
            return caseDto;
        }

        /// <summary>
        /// Returns null, not an empty list, for null or empty input, which is why every caller
        /// checks for null; in that case isExtendedProperty stays false.
        /// </summary>
        public static List<CaseEntityDto> ToCaseEntityDtoList(List<Case> cases, out bool isExtendedProperty)
        {
            isExtendedProperty = false;
            List<CaseEntityDto> caseDtoList = null;
            if (cases != null && cases.Count > 0)
            {
                caseDtoList = cases.Select(ToCaseDto).ToList();
            }

            if (cases != null && cases.Count > 0)
            {
                // Only the first case is checked, and its answer governs the whole list; for
                // example, if cases[0] has PetitionerName and cases[1] does not, cases[1] is still
                // not enriched.
                isExtendedProperty = ServiceHelper.IsExtendedStringPropertyName(cases[0], "PetitionerName");
            }
            return caseDtoList;
        }

        /// <summary>
        /// Maps a DTO back to a Case; a null DTO gives null. Not every field is copied back:
        /// EndDate, LastChangedDate, PrimarySubjectName, HandlerRole, CaseTypeId, address and
        /// location are left out, and only the first status is used.
        /// </summary>
        public static Case ToCase(CaseEntityDto caseEntityData)
        {
            Case caseData = null;
            if (caseEntityData != null)
            {
                caseData = new Case();
                if (!string.IsNullOrEmpty(caseEntityData.CaseTypeName))
                {
                    // caseData was just created, so CaseType is always null here; a CaseType
                    // therefore exists only when CaseTypeName is non-empty.
                    if (caseData.CaseType == null)
                    {
                        caseData.CaseType = new CaseType();
                    }
                    // CaseTypeName is written to CaseTypeID; the DTO's CaseTypeId is not read.
                    caseData.CaseType.CaseTypeID = caseEntityData.CaseTypeName;
                }
                // ServiceHelper.ParseIdentifier takes the Identifier out of the DTO's composite
                // Id.
                caseData.Identifier = ServiceHelper.ParseIdentifier(caseEntityData.Id);
                caseData.EntityUrl = caseEntityData.SourceApplicationDeeplink;
                caseData.Description = caseEntityData.Description;
                caseData.Handler = caseEntityData.HandlerName;
                caseData.StartDate = caseEntityData.StartDate;
                if (caseEntityData.Statuses != null && caseEntityData.Statuses.Count > 0)
                {
                    caseData.Status = caseEntityData.Statuses[0].Explanation;
                }
                caseData.Result = caseEntityData.ResultDescription;
                caseData.IsArchived = caseEntityData.ArchiveEligible;
                caseData.DestructionDate = caseEntityData.DestructionDate;
                caseData.DesiredEndDate = caseEntityData.DeadlineDate;
                caseData.MaximumEndDate = caseEntityData.EndDatePlanned;


                //Extended Properties
                if (caseData.ExtendedProperties == null)
                {
                    // Always reached, because caseData is a new Case with no extended properties.
                    caseData.ExtendedProperties = new List<ExtendedPropertyValue>();
                }
                // All five extended properties are always added, even when their values are null
                // or empty.
                ExtendedPropertyValue attr = new ExtendedPropertyStringValue()
                {
                    Name = "AdditionalInfo",
                    Value = caseEntityData.AdditionalInfo
                };
                caseData.ExtendedProperties.Add(attr);
                attr = new ExtendedPropertyStringValue()
                {
                    Name = "ContactPhoneNumber",
                    Value = caseEntityData.PhoneNumber
                };
                caseData.ExtendedProperties.Add(attr);
                attr = new ExtendedPropertyStringValue()
                {
                    Name = "ContactMailAddress",
                    Value = caseEntityData.EmailAddress
                };
                caseData.ExtendedProperties.Add(attr);
                attr = new ExtendedPropertyStringValue()
                {
                    Name = "CaseTypeName",
                    Value = caseEntityData.CaseTypeName
                };
                caseData.ExtendedProperties.Add(attr);
                attr = new ExtendedPropertyStringValue()
                {
                    Name = "HandlingDepartment",
                    Value = caseEntityData.HandlingDepartmentName
                };
                caseData.ExtendedProperties.Add(attr);
            }

            return caseData;
        }

        /// <summary>
        /// Queries each collection with the same filter and joins the case types in collection
        /// order. A collection that fails is logged and skipped, so the result can be partial or
        /// empty.
        /// </summary>
        public static List<CaseTypeDto> GetCaseTypes(IEntityServiceChannel velviViaClient, List<string> caseTypeBasedCollections, Filter filter)
        {
            List<CaseTypeDto> caseTypesDto = new List<CaseTypeDto>();
            if (caseTypeBasedCollections != null && caseTypeBasedCollections.Count > 0)
            {
                foreach (string collectionIdentifier in caseTypeBasedCollections)
                {
                    try
                    {
                        _logger.Debug($"Started fetching CaseType from Connect....");
                        var caseTypeCollection = velviViaClient.GetCaseTypesFromCollection(collectionIdentifier, filter);
                        _logger.Debug($"Done with fetching CaseType from Connect....");
                        _logger.Debug($"Started Converting CaseType to DocumentDto....");
                        // ToCaseTypeDtoList returns null when a collection has no case types, so
                        // the result is checked before it is added.
                        List<CaseTypeDto> caseTypeDtos = ToCaseTypeDtoList(caseTypeCollection);
                        _logger.Debug($"Done with Converting CaseType to DocumentDto....");
                        if (caseTypeDtos != null)
                        {
                            caseTypesDto.AddRange(caseTypeDtos);
                        }
                    }
                    catch (FaultException fex)
                    {
                        // Fault code "00004" is compared without regard to case and logged as a
                        // rights issue; any other fault is logged as is, and the loop goes on to
                        // the next collection.
                        if (!string.IsNullOrEmpty(fex.Code.Name) && string.Compare(fex.Code.Name, "00004", true) == 0)
                        {
                            _logger.Error("Insufficient rights issue from connect");
                        }
                        else
                        {
                            _logger.Error(fex);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
            }
            return caseTypesDto;
        }

        /// <summary>
        /// Fetches linked case types through ServiceHelper inside a single try. If that call
        /// returns null, the foreach throws NullReferenceException, the catch logs it, and an empty
        /// list is returned.
        /// </summary>
        public static List<CaseTypeDto> GetRelatedCaseTypes(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection)
        {
            List<CaseTypeDto> caseTypeDtoList = new List<CaseTypeDto>();
            List<CaseType> caseTypeList = new List<CaseType>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                try
                {
                    List<Entity> caseTypeEntities = ServiceHelper.GetRelatedCaseTypes(velviViaClient, relatedToEntity, collection);
                    foreach (var entity in caseTypeEntities)
                    {
                        // The as cast gives null for entities that are not a CaseType;
                        // ToCaseTypeDto turns each such null into an empty DTO.
                        caseTypeList.Add(entity as CaseType);
                    }
                    List<CaseTypeDto> tempCaseTypeDtoList = ToCaseTypeDtoList(caseTypeList);
                    if (tempCaseTypeDtoList != null)
                    {
                        caseTypeDtoList.AddRange(tempCaseTypeDtoList);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }
            return caseTypeDtoList;
        }

        /// <summary>
        /// Returns null, not an empty list, for null or empty input.
        /// </summary>
        public static List<CaseTypeDto> ToCaseTypeDtoList(List<CaseType> caseTypes)
        {
            List<CaseTypeDto> caseTypeDtoList = null;
            if (caseTypes != null && caseTypes.Count > 0)
            {
                caseTypeDtoList = caseTypes.Select(ToCaseTypeDto).ToList();
            }

            return caseTypeDtoList;
        }

        /// <summary>
        /// Never returns null; a null caseType gives a DTO with every field unset.
        /// </summary>
        public static CaseTypeDto ToCaseTypeDto(CaseType caseType)
        {
            CaseTypeDto caseTypeDto = new CaseTypeDto();
            if (caseType != null)
            {
                string attrValue = "";
                caseTypeDto.Id = ServiceHelper.GetUniqueId(caseType);
                // ProcessID becomes Code and CaseTypeID becomes Name. ToCase writes a case DTO's
                // CaseTypeName into CaseTypeID, so that name can appear here as Name.
                caseTypeDto.Code = caseType.ProcessID;
                caseTypeDto.Name = caseType.CaseTypeID;
                caseTypeDto.Department = caseType.Department;
                caseTypeDto.Description = caseType.Description;
                caseTypeDto.Owner = caseType.Owner;

                caseTypeDto.SourceApplicationDeeplink = caseType.EntityUrl;

                // The whole Keywords string becomes a single list entry and is not split; for
                // example, "a, b" gives ["a, b"]. Keywords stays null when the property is absent
                // or empty.
                attrValue = ServiceHelper.GetExtendedStringProperty(caseType, "Keywords");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseTypeDto.Keywords = new List<string>();
                    caseTypeDto.Keywords.Add(attrValue);
                }

                // Both durations take whatever GetExtendedIntegerProperty returns. Unlike the
                // string and date properties, there is no check for a missing value.
                int attrIntValue = ServiceHelper.GetExtendedIntegerProperty(caseType, "LegalDuration");
                caseTypeDto.CompletionTime = attrIntValue;

                attrIntValue = ServiceHelper.GetExtendedIntegerProperty(caseType, "ServiceDuration");
                caseTypeDto.ServiceCompletionTime = attrIntValue;

                DateTime attrDateValue = ServiceHelper.GetExtendedDateProperty(caseType, "ValidFrom");
                // DateTime.MinValue is taken to mean the property is absent, and ValidFrom then
                // keeps its default; ValidUntil below follows the same rule.
                if (attrDateValue != DateTime.MinValue)
                {
                    caseTypeDto.ValidFrom = attrDateValue;
                }

                attrDateValue = ServiceHelper.GetExtendedDateProperty(caseType, "ValidUntil");
                if (attrDateValue != DateTime.MinValue)
                {
                    caseTypeDto.ValidUntil = attrDateValue;
                }

                attrValue = ServiceHelper.GetExtendedStringProperty(caseType, "RelatedProductNames");
                if (!string.IsNullOrEmpty(attrValue))
                {
                    caseTypeDto.RelatedProduct = attrValue;
                }
                // A fixed string, not the class namespace, so it differs from the ObjectSource
                // that ToCaseDto sets on cases.
                caseTypeDto.ObjectSource = "Dorneno.Kcs.CaseTypes.VelviVia";
            }
            return caseTypeDto;
        }
    }
}
