namespace Dorneno.Kcs.Documents.VelviVia
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.IO;
    using System.Linq;
    using log4net;

    using Dorneno.Kcs.SupportClasses.VelviVia;
    using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Documents.Dtos;
    using File = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.File;

    /// <summary>
    /// Has no instance fields, so every instance shares the one static logger and instances can be
    /// created freely.
    /// </summary>
    public class Helper
    {
        private static ILog _logger;
        
        /// <summary>
        /// Runs once before the type is first used, so the logger is ready for the instance methods
        /// and for the static ReadFileIntoByteArray.
        /// </summary>
        static Helper()
        {
            _logger = LogManager.GetLogger(typeof(Helper));
        }

        /// <summary>
        /// Returns null when HandlerSettings.ApplyFilter is off. Otherwise it returns a filter
        /// whose only condition is the IsProcessed condition built below.
        /// </summary>
        public Filter GetRelatedSearchFilter()
        {
            Filter filter = null;
            if (true && HandlerSettings.ApplyFilter)
            {
            filter = new Filter()
            {
                FilterConditions = new List<object> { GetIsProcessedFilterCondition() }
            };
        }
            return filter;
        }

        /// <summary>
        /// Builds the condition on "IsProcessed" with value "N" and operator "=" through
        /// ServiceHelper, and adds nothing else to it.
        /// </summary>
        public FilterCondition GetIsProcessedFilterCondition()
        {
            FilterCondition filterCondition = ServiceHelper.GetFilterCondition("IsProcessed", "N", "=", string.Empty);

            return filterCondition;
        }

        /// <summary>
        /// Fetches documents linked to relatedToEntity across the given collections and converts
        /// them. Unlike GetRelatedCaseDocumentItems it does not check its arguments, so a null
        /// entity or collection list goes straight to ServiceHelper. Any exception, including one
        /// from conversion or post-processing, is logged. An empty list is then returned, because
        /// AddRange is the last step.
        /// </summary>
        public List<DocumentDto> GetRelatedDocument(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection, Filter filter = null)
        {
            List<DocumentDto> documentDtoItems = new List<DocumentDto>();

            try
            {
                List<Document> documents = new List<Document>();
                List<Entity> entities = ServiceHelper.GetRelatedDocuments(velviViaClient, relatedToEntity, collection, filter);
                if (entities != null && entities.Count > 0)
                {
                    entities.ForEach(m => { if (m != null) { documents.Add(m as Document); } });
                }

                bool isExtendedProperty;
                // An empty documents list converts to null, so the method returns its empty list.
                List<DocumentDto> documentDtos = ToDocumentDtoList(documents, out isExtendedProperty);
                if (documentDtos != null)
                {
                    if (!isExtendedProperty)
                    {
                        PostProcessDocumentList(velviViaClient, documentDtos); // Call this method post processing when extended parameter not added
                    }
                    documentDtoItems.AddRange(documentDtos);
                }
            }
            catch (System.Exception e)
            {
                _logger.Error(e);
            }

            return documentDtoItems;
        }

        /// <summary>
        /// Follows the same flow as GetRelatedDocument, but goes through
        /// ServiceHelper.GetRelatedCaseDocumentItems. It returns an empty list without any service
        /// call when the entity is null or no collection is given.
        /// </summary>
        public List<DocumentDto> GetRelatedCaseDocumentItems(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection, Filter filter = null)
        {
            List<DocumentDto> documentDtoItems = new List<DocumentDto>();

            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                try
                {
                    List<Document> documents = new List<Document>();
                    List<Entity> entities = ServiceHelper.GetRelatedCaseDocumentItems(velviViaClient, relatedToEntity, collection, filter);
                    if (entities != null && entities.Count > 0)
                    {
                        entities.ForEach(m => { if (m != null) { documents.Add(m as Document); } });
                    }

                    bool isExtendedProperty;
                    List<DocumentDto> documentDtos = ToDocumentDtoList(documents, out isExtendedProperty);
                    if (documentDtos != null)
                    {
                        if (!isExtendedProperty)
                        {
                            PostProcessDocumentList(velviViaClient, documentDtos); // Call this method post processing when extended parameter not added
                        }
                        documentDtoItems.AddRange(documentDtos);
                    }
                }
                catch (System.Exception e)
                {
                    _logger.Error(e);
                }
            }

            return documentDtoItems;
        }

        /// <summary>
        /// Splits collection names into two groups by asking ConnectCollections, which is given the
        /// service channel, whether each name is a case-document collection. Case-document
        /// collections are returned and the rest go into caseCollectionList. Example: with {"A",
        /// "", "B"} where only "B" is a case-document collection, the result is {"B"},
        /// caseCollectionList is {"A"}, and the empty name is dropped.
        /// </summary>
        public List<string> GetCaseDocumentBasedCollection(out List<string> caseCollectionList, List<string> collections, IEntityServiceChannel velviViaService)
        {
            List<string> caseDocumentCollection = new List<string>();
            // Assigned before the try so the out parameter is always set. An exception partway
            // through leaves both lists holding only the names sorted so far.
            caseCollectionList = new List<string>();
            try
            {
                if (collections != null && collections.Count > 0)
                {
                    foreach (string collection in collections)
                    {
                        if (!string.IsNullOrEmpty(collection))
                        {
                            if (ConnectCollections.IsCaseDocumentCollectionType(collection, velviViaService))
                            {
                                caseDocumentCollection.Add(collection);
                            }
                            else
                            {
                                caseCollectionList.Add(collection);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return caseDocumentCollection;
        }

        /// <summary>
        /// Reads every document of each named collection with the same filter and joins the
        /// converted results in collection order. Each collection has its own try, so a failing
        /// collection is logged and skipped while the others still contribute.
        /// </summary>
        public List<DocumentDto> GetDocuments(IEntityServiceChannel velviViaClient, List<string> collection, Filter filter)
        {
            bool isExtendedProperty = false;
           
            List<DocumentDto> documentDtoItems = new List<DocumentDto>();
            if (collection != null && collection.Count > 0)
            {
                foreach (string col in collection)
                {
                    try
                    {
                        // Reset for each collection because the PetitionerName check is made
                        // separately on each collection's first document.
                        isExtendedProperty = false;
                        _logger.Debug("Started fetching Document from Connect....");
                        List<Document> documents = velviViaClient.GetDocumentsFromCollection(col, filter);
                        _logger.Debug("Done with fetching Document from Connect....");

                        _logger.Debug("Started Converting Document to DocumentDto....");
                        List<DocumentDto> documentDtos = ToDocumentDtoList(documents, out isExtendedProperty);
                        _logger.Debug("Done with Converting Document to DocumentDto....");
                        // Null when the collection returned no documents; nothing is added in that
                        // case.
                        if (documentDtos != null)
                        {
                            if (!isExtendedProperty)
                            {
                                PostProcessDocumentList(velviViaClient, documentDtos); // Call this method post processing when extended parameter not added
                            }
                            documentDtoItems.AddRange(documentDtos);
                        }
                    }
                    catch (FaultException webEx)
                    {
                        // A fault with code "00004" is logged as a rights problem and the
                        // collection is skipped. Any other FaultException is logged here, because
                        // it does not reach the general Exception handler below.
                        if (webEx != null && !string.IsNullOrEmpty(webEx.Code.Name) && string.Compare(webEx.Code.Name, "00004", true) == 0)
                        {
                            _logger.Error("Insufficient rights issue from connect");
                        }
                        else
                        {
                            _logger.Error(webEx);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
            }
            return documentDtoItems;
        }

        /// <summary>
        /// Case-document counterpart of GetDocuments. It has no separate FaultException branch, so
        /// every failure is logged the same way and only that collection is skipped.
        /// </summary>
        public List<DocumentDto> GetCaseDocuments(IEntityServiceChannel velviViaClient, List<string> collection, Filter filter)
        {
            bool isExtendedProperty = false;

            List<DocumentDto> documentDtoItems = new List<DocumentDto>();
            if (collection != null && collection.Count > 0)
            {
                foreach (string col in collection)
                {
                    try
                    {
                        isExtendedProperty = false;
                        List<Document> documents = new List<Document>();
                        List<CaseDocument> caseDocuments = velviViaClient.GetCaseDocumentsFromCollection(col, filter);
                        if (caseDocuments != null && caseDocuments.Count > 0)
                        {
                            foreach (CaseDocument caseDoc in caseDocuments)
                            {
                                if (caseDoc != null)
                                {
                                    documents.Add(caseDoc);
                                }
                            }
                        }
                        List<DocumentDto> documentDtos = ToDocumentDtoList(documents, out isExtendedProperty);
                        if (documentDtos != null)
                        {
                            if (!isExtendedProperty)
                            {
                                PostProcessDocumentList(velviViaClient, documentDtos); // Call this method post processing when extended parameter not added
                            }
                            documentDtoItems.AddRange(documentDtos);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
            }
            return documentDtoItems;
        }

        /// <summary>
        /// Fills PrimarySubjectName and Stakeholders for each DTO from the entities linked to it in
        /// the service. A fresh Document is given only a collection identifier and an identifier
        /// taken from the DTO Id, which is enough for the link queries.
        /// </summary>
        private void PostProcessDocumentList(IEntityServiceChannel velviViaClient, List<DocumentDto> documentList)
        {
            if (documentList != null && documentList.Count > 0)
            {
                foreach (DocumentDto documentDto in documentList)
                {
                    if (documentDto != null)
                    {
                        Document document = new Document();
                        // The Id from ServiceHelper.GetUniqueId is split on '|'; e.g. "Docs|123"
                        // gives CollectionIdentifier "Docs" and Identifier "123". An Id without
                        // '|' makes idArray[1] throw, which ends the loop, and the caller's catch
                        // then drops the whole batch.
                        string[] idArray = documentDto.Id.Split('|');
                        document.CollectionIdentifier = idArray[0];
                        document.Identifier = idArray[1];

                        if (!string.IsNullOrEmpty(document.Identifier))
                        {
                            // The Person collections come from ConnectCollections. Passing false
                            // makes GetRelatedPersons follow the plain "Citizen" link rather than
                            // SubEntity contact persons.
                            List<Person> persons = GetRelatedPersons(velviViaClient, document, ConnectCollections.GetCollection(velviViaClient, EntityFqdn.Person, false), false);
                            if (persons != null && persons.Count > 0)
                            {
                                // The name has the form "LastName, Initials"; e.g. "Doe" and "J."
                                // give "Doe, J.". It is taken only from the first person, and only
                                // when both parts are non-empty.
                                if (persons[0] != null && !string.IsNullOrEmpty(persons[0].LastName) && !string.IsNullOrEmpty(persons[0].Initials))
                                {
                                    documentDto.PrimarySubjectName = persons[0].LastName + ", " + persons[0].Initials;
                                }
                                // An existing Stakeholders list is kept and appended to. Each
                                // person found adds one Person stakeholder carrying its
                                // Identification.
                                if (documentDto.Stakeholders == null)
                                {
                                    documentDto.Stakeholders = new List<DocumentStakeholderDto>();
                                }

                                // A linked entity that is not a Citizen comes back from
                                // GetRelatedPersons as null, so null entries are skipped here.
                                foreach (Person person in persons.Where(p => p != null))
                                {
                                    DocumentStakeholderDto stakeholderDto = new DocumentStakeholderDto();
                                    stakeholderDto.StakeholderType = StakeholderType.Person;
                                    stakeholderDto.StakeholderId = person.Identification;
                                    documentDto.Stakeholders.Add(stakeholderDto);
                                }
                            }

                            // Runs after the person lookup, so when both kinds of link exist the
                            // first company's name replaces the person-based PrimarySubjectName.
                            // The stakeholder list then holds the persons first and the
                            // organisations after them.
                            List<CompanyNHR> companies = GetRelatedOrganizations(velviViaClient, document, ConnectCollections.GetCollection(velviViaClient, EntityFqdn.Organization, false));
                            if (companies != null && companies.Count > 0)
                            {
                                documentDto.PrimarySubjectName = companies[0].CompanyName;
                                if (documentDto.Stakeholders == null)
                                {
                                    documentDto.Stakeholders = new List<DocumentStakeholderDto>();
                                }

                                foreach (CompanyNHR company in companies)
                                {
                                    DocumentStakeholderDto stakeholderDto = new DocumentStakeholderDto();
                                    stakeholderDto.StakeholderType = StakeholderType.Organisation;
                                    stakeholderDto.StakeholderId = company.Identification;
                                    documentDto.Stakeholders.Add(stakeholderDto);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects CompanyNHR entities linked to relatedToEntity from each collection in turn. A
        /// failure in one collection is logged and the remaining collections are still read. A null
        /// entity or an empty collection list gives an empty list.
        /// </summary>
        public List<CompanyNHR> GetRelatedOrganizations(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection)
        {
            List<CompanyNHR> companies = new List<CompanyNHR>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (string col in collection)
                {
                    try
                    {
                        _logger.Debug(string.Format("[CONNECT RELATIONSHIP] GetRelatedPersons toEntityType:[{0}], id:[{1}], collection:[{2}]", relatedToEntity.GetType().FullName, relatedToEntity.Identifier, col));
                        // If GetLinkedEntities returns null, the LINQ call below throws
                        // ArgumentNullException. The catch logs it and only this collection is
                        // skipped.
                        List<Entity> relatedEntities = velviViaClient.GetLinkedEntities(relatedToEntity, "CompanyNHR",
                            col);
                        // Entities that are not CompanyNHR become null after the 'as' cast and
                        // are left out of the result.
                        companies.AddRange(relatedEntities.Where(entity => entity != null).Select(entity => entity as CompanyNHR).Where(company => company != null));
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
            }

            return companies;
        }

        /// <summary>
        /// With isContactPerson true it asks for "Person" entities linked as SubEntity; otherwise
        /// it asks for "Citizen" entities through a plain link. Unlike GetRelatedOrganizations,
        /// results are cast without filtering, so entities of another type appear as null entries
        /// that callers must skip.
        /// </summary>
        public List<Person> GetRelatedPersons(IEntityServiceChannel velviViaClient, Document relatedToEntity, List<string> collection, bool isContactPerson = false)
        {
            List<Person> persons = new List<Person>();
            if (relatedToEntity != null && collection != null && collection.Count > 0)
            {
                foreach (string col in collection)
                {
                    try
                    {
                        _logger.Debug(string.Format("[CONNECT RELATIONSHIP] GetRelatedOrganizations toEntityType:[{0}], id:[{1}], collection:[{2}]", relatedToEntity.GetType().FullName, relatedToEntity.Identifier, col));
                        List<Entity> relatedEntities = null;
                        if (isContactPerson)
                        {
                            relatedEntities = velviViaClient.GetLinkedEntitiesWithRelationType(relatedToEntity, "Person", col,
                                EntityRelationType.SubEntity);

                            if (relatedEntities != null && relatedEntities.Count > 0)
                            {
                                persons.AddRange(relatedEntities.Select(entity => entity as Person));
                            }
                        }
                        else
                        {
                            relatedEntities = velviViaClient.GetLinkedEntities(relatedToEntity, "Citizen",
                            col);
                        
                            if (relatedEntities != null && relatedEntities.Count > 0)
                            {
                                // Citizen derives from Person, since the cast results are added to
                                // a List<Person>.
                                persons.AddRange(relatedEntities.Select(entity => entity as Citizen));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }
            }

            return persons;
        }

        /// <summary>
        /// Converts files linked to relatedToEntity into FileDocumentDto objects. When the service
        /// returns an empty list, ToFileDocumentDtoList yields null and that null is returned. An
        /// exception instead leaves the initial empty list.
        /// </summary>
        public List<FileDocumentDto> GetRelatedFileDocuments(IEntityServiceChannel velviViaClient, Entity relatedToEntity, List<string> collection)
        {
            List<FileDocumentDto> fileDocumentDtos = new List<FileDocumentDto>();

            try
            {
                List<Entity> entities = ServiceHelper.GetRelatedFileDocuments(velviViaClient, relatedToEntity, collection);
                if (entities != null)
                {
                    // Entities that are not File become null after the cast and are converted into
                    // DTOs with only ObjectSource set.
                    IEnumerable<File> files = entities.Select(entity => entity as File);
                    fileDocumentDtos = ToFileDocumentDtoList(files.ToList());
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            
            return fileDocumentDtos;
        }

        /// <summary>
        /// Returns null, not an empty list, for null or empty input, which is why callers test the
        /// result for null. Null documents are still converted, each into a default DTO.
        /// </summary>
        public List<DocumentDto> ToDocumentDtoList(List<Document> documents)
        {
            List<DocumentDto> documentDtos = null;
            if (documents != null && documents.Count > 0)
            {
                documentDtos = new List<DocumentDto>();
                foreach (Document document in documents)
                {
                    DocumentDto formDocumentDto = ToDocumentDto(document);
                    documentDtos.Add(formDocumentDto);
                }
            }

            return documentDtos;
            
        }

        /// <summary>
        /// Only documents[0] is inspected, so the whole list is judged by whether the first
        /// document has a "PetitionerName" extended string property. isExtendedProperty stays false
        /// for null or empty input.
        /// </summary>
        public List<DocumentDto> ToDocumentDtoList(List<Document> documents, out bool isExtendedProperty)
        {
            isExtendedProperty = false;
            List<DocumentDto> documentDtos = ToDocumentDtoList(documents);
            if(documents != null && documents.Count >0)
            {
                isExtendedProperty = ServiceHelper.IsExtendedStringPropertyName(documents[0], "PetitionerName");
            }
            return documentDtos;
        }
    
        /// <summary>
        /// Copies the core fields, then the optional extended properties. Null input yields a
        /// DocumentDto with all defaults and no ObjectSource.
        /// </summary>
        public DocumentDto ToDocumentDto(Document document)
        {
            DocumentDto documentDto = new DocumentDto();
            if(document != null)
            {
                DateTime extendedDateTime = DateTime.MinValue;
                string strValue = String.Empty;
                documentDto.Id = ServiceHelper.GetUniqueId(document);
                documentDto.Identification = document.Identifier;
                documentDto.ContentType = document.DocumentType;
                documentDto.ReceivedDate = document.DateReceived;
                documentDto.Subject = document.Subject;
                // Description is given the same value as Subject.
                documentDto.Description = document.Subject;

                // DateTime.MinValue means the extended date is missing, so in that case the DTO
                // keeps its default.
                extendedDateTime =  ServiceHelper.GetExtendedDateProperty(document, "ExpectedEndDate");
                if (extendedDateTime != DateTime.MinValue)
                {
                    documentDto.ExpectedEndDate = extendedDateTime;
                }
                extendedDateTime =  ServiceHelper.GetExtendedDateProperty(document, "EndDate");
                if (extendedDateTime != DateTime.MinValue)
                {
                    documentDto.EndDate = extendedDateTime;
                }

                documentDto.SourceApplicationDeeplink = document.EntityUrl;
            
                // Extended strings are copied only when non-empty, so an absent property never
                // overwrites a DTO default.
                strValue = ServiceHelper.GetExtendedStringProperty(document, "Handler");
                if (!string.IsNullOrEmpty(strValue))
                {
                    documentDto.HandlerName = strValue;
                }

                strValue = ServiceHelper.GetExtendedStringProperty(document, "HandlingDepartment");
                if (!string.IsNullOrEmpty(strValue) && strValue.Length > 0)
                {
                    documentDto.DepartmentName = strValue;
                }

                strValue = ServiceHelper.GetExtendedStringProperty(document, "Status");
                if (!string.IsNullOrEmpty(strValue) && strValue.Length > 0)
                {
                    documentDto.Status = strValue;
                }

                strValue = ServiceHelper.GetExtendedStringProperty(document, "AdditionalInfo");
                if (!string.IsNullOrEmpty(strValue) && strValue.Length > 0)
                {
                    documentDto.AdditionalInfo = strValue;
                }
                strValue = ServiceHelper.GetExtendedStringProperty(document, "ContactPhoneNumber");
                if (!string.IsNullOrEmpty(strValue) && strValue.Length > 0)
                {
                    documentDto.PhoneNumber = strValue;
                }
                strValue = ServiceHelper.GetExtendedStringProperty(document, "ContactMailAddress");
                if (!string.IsNullOrEmpty(strValue) && strValue.Length > 0)
                {
                    documentDto.EmailAddress = strValue;
                }
                strValue = ServiceHelper.GetExtendedStringProperty(document, "PetitionerName");
                if (!string.IsNullOrEmpty(strValue) && strValue.Length > 0)
                {
                    documentDto.PrimarySubjectName = strValue;
                }

                // Only CaseDocument instances, such as those from GetCaseDocuments, carry a Case.
                // For them CaseId holds the case's unique id.
                CaseDocument caseDocument = document as CaseDocument;
                if (caseDocument != null && caseDocument.Case != null)
                {
                    documentDto.CaseId = ServiceHelper.GetUniqueId(caseDocument.Case);
                }

                // Set to the namespace of this helper's runtime type, which is
                // "Dorneno.Kcs.Documents.VelviVia" for Helper itself.
                documentDto.ObjectSource = GetType().Namespace;
            }
        return documentDto;
        }

        public FileDocumentDto ToFileDocumentDto(File file)
        {
            FileDocumentDto fileDocumentDto = new FileDocumentDto();
            if (file != null)
            {
                fileDocumentDto.Id = file.DornenoUniqueID;
                fileDocumentDto.FileName = file.FileName;
                fileDocumentDto.Description = file.Description;
                fileDocumentDto.CreationDate = file.DateCreated;
                fileDocumentDto.SourceApplicationDeeplink = file.EntityUrl; 
            }

            fileDocumentDto.ObjectSource = GetType().Namespace;

            return fileDocumentDto;
        }
    
        public List<FileDocumentDto> ToFileDocumentDtoList(List<File> files)
        {
            List<FileDocumentDto> fileDocumentDtos = null;
            if (files != null && files.Any())
            {
                fileDocumentDtos = new List<FileDocumentDto>();
                foreach (File file in files)
                {
                    FileDocumentDto fileDocumentDto = ToFileDocumentDto(file);
                    fileDocumentDtos.Add(fileDocumentDto);
                }
            }
            return fileDocumentDtos;

        }

        /// <summary>
        /// Reads a whole file into one byte array. The stream is opened outside the try, so a
        /// missing or unreadable file throws to the caller, while errors after opening are logged
        /// and give null.
        /// </summary>
        public static byte[] ReadFileIntoByteArray(string fileName)
        {
            byte[] documentBody = null;
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                // Convert.ToInt32 throws OverflowException for files longer than int.MaxValue
                // bytes. That exception lands in the catch, and the method returns null.
                int numBytes = Convert.ToInt32(fileStream.Length);
                documentBody = new byte[numBytes];
                // The buffer is sized to the file length at the time of opening and filled by a
                // single Read call.
                fileStream.Read(documentBody, 0, numBytes);
                
                fileStream.Close();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                documentBody = null;
               if(fileStream!= null) fileStream.Close();
            }

            return documentBody;
        }
    }
}
