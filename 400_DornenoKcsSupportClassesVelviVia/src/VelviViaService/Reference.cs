namespace Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EntityServiceClient : System.ServiceModel.ClientBase<IEntityService>, IEntityService {
        
        public System.ServiceModel.WSHttpBinding GetBinding() {
            return this.Endpoint.Binding as System.ServiceModel.WSHttpBinding;
        }
        
        public System.ServiceModel.CommunicationState GetState() {
            return base.State;
        }
        
        public EntityServiceClient() {
        }
        
        public EntityServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EntityServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EntityServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EntityServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.List<Entity> GetTasksByCategory(TaskCategory eTaskCategory, string sUserName, Filter filter) {
            return base.Channel.GetTasksByCategory(eTaskCategory, sUserName, filter);
        }
        
        public string GetCollections() {
            return base.Channel.GetCollections();
        }
        
        public bool LinkEntityWithRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole) {
            return base.Channel.LinkEntityWithRole(ent1, ent2, enumEntityRelation, oRole);
        }
        
        public Role GetRole(Entity oMainItem, Entity oLinkedItem) {
            return base.Channel.GetRole(oMainItem, oLinkedItem);
        }
        
        public System.Collections.Generic.List<string> GetPossibleRoles() {
            return base.Channel.GetPossibleRoles();
        }
        
        public CaseDocument GetCaseDocument(string sIdentifier) {
            return base.Channel.GetCaseDocument(sIdentifier);
        }
        
        public CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCaseDocumentFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<CaseDocument> GetCaseDocuments(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetCaseDocuments(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<CaseDocument> GetCaseDocumentsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetCaseDocumentsFromCollection(sCollectionIdentifier, filter);
        }
        
        public CaseDecision GetCaseDecision(string sIdentifier) {
            return base.Channel.GetCaseDecision(sIdentifier);
        }
        
        public CaseDecision GetCaseDecisionFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCaseDecisionFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<CaseDecision> GetCaseDecisions(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetCaseDecisions(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<CaseDecision> GetCaseDecisionsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetCaseDecisionsFromCollection(sCollectionIdentifier, filter);
        }
        
        public CaseDecisionMetaData GetCaseDecisionMetaData(Case oCase, string sBookName) {
            return base.Channel.GetCaseDecisionMetaData(oCase, sBookName);
        }
        
        public CaseDocumentMetaData GetCaseDocumentMetaData(Case oCase, string sBookName) {
            return base.Channel.GetCaseDocumentMetaData(oCase, sBookName);
        }
        
        public bool UnlinkRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole) {
            return base.Channel.UnlinkRole(ent1, ent2, enumEntityRelation, oRole);
        }
        
        public System.Collections.Generic.List<string> GetExternalIdentifierTypes() {
            return base.Channel.GetExternalIdentifierTypes();
        }
        
        public byte[] GetThumbnail(File oFile) {
            return base.Channel.GetThumbnail(oFile);
        }
        
        public System.Collections.Generic.Dictionary<Entity, System.Collections.Generic.List<File>> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier) {
            return base.Channel.GetLinkedFiles(oEntity, sCollectionIdentifier);
        }
        
        public string UploadFilePart(byte[] baFileData, File oFileEntity, string sPartUploadToken, bool bEndUpload) {
            return base.Channel.UploadFilePart(baFileData, oFileEntity, sPartUploadToken, bEndUpload);
        }
        
        public bool LogAudit(Entity ent, string sAuditMessage) {
            return base.Channel.LogAudit(ent, sAuditMessage);
        }
        
        public string StartMerge(Entity ent, string sTemplateKey) {
            return base.Channel.StartMerge(ent, sTemplateKey);
        }
        
        public Document GetDocument(string sIdentifier) {
            return base.Channel.GetDocument(sIdentifier);
        }
        
        public Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetDocumentFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<Document> GetDocuments(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetDocuments(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<Document> GetDocumentsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetDocumentsFromCollection(sCollectionIdentifier, filter);
        }
        
        public BAGObject GetBAGObject(string sIdentifier) {
            return base.Channel.GetBAGObject(sIdentifier);
        }
        
        public BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetBAGObjectFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<BAGObject> GetBAGObjects(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetBAGObjects(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<BAGObject> GetBagObjectsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetBagObjectsFromCollection(sCollectionIdentifier, filter);
        }
        
        public Company GetCompany(string sIdentifier) {
            return base.Channel.GetCompany(sIdentifier);
        }
        
        public Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCompanyFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<Company> GetCompanies(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetCompanies(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<Company> GetCompaniesFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetCompaniesFromCollection(sCollectionIdentifier, filter);
        }
        
        public CompanyNHR GetCompanyNHR(string sIdentifier) {
            return base.Channel.GetCompanyNHR(sIdentifier);
        }
        
        public CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCompanyNHRFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<CompanyNHR> GetCompanyNHRs(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetCompanyNHRs(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<CompanyNHR> GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetCompanyNHRsFromCollection(sCollectionIdentifier, filter);
        }
        
        public Case GetCase(string sIdentifier) {
            return base.Channel.GetCase(sIdentifier);
        }
        
        public Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCaseFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<Case> GetCases(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetCases(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<Case> GetCasesFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetCasesFromCollection(sCollectionIdentifier, filter);
        }
        
        public System.Collections.Generic.List<DocumentType> GetDocumentTypesFromCaseType(CaseType oCaseType) {
            return base.Channel.GetDocumentTypesFromCaseType(oCaseType);
        }
        
        public DocumentType GetDocumentTypeFromCaseType(CaseType oCaseType, string sDocumentType) {
            return base.Channel.GetDocumentTypeFromCaseType(oCaseType, sDocumentType);
        }
        
        public CaseType GetCaseType(string sIdentifier) {
            return base.Channel.GetCaseType(sIdentifier);
        }
        
        public CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCaseTypeFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<CaseType> GetCaseTypes(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetCaseTypes(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<CaseType> GetCaseTypesFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetCaseTypesFromCollection(sCollectionIdentifier, filter);
        }
        
        public Citizen GetCitizen(string sIdentifier) {
            return base.Channel.GetCitizen(sIdentifier);
        }
        
        public Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCitizenFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<Citizen> GetCitizens(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetCitizens(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<Citizen> GetCitizensFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetCitizensFromCollection(sCollectionIdentifier, filter);
        }
        
        public Folder GetFolder(string sIdentifier) {
            return base.Channel.GetFolder(sIdentifier);
        }
        
        public Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetFolderFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<Folder> GetFolders(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetFolders(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<Folder> GetFoldersFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetFoldersFromCollection(sCollectionIdentifier, filter);
        }
        
        public Person GetPerson(string sIdentifier) {
            return base.Channel.GetPerson(sIdentifier);
        }
        
        public Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetPersonFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<Person> GetPersons(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetPersons(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<Person> GetPersonsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetPersonsFromCollection(sCollectionIdentifier, filter);
        }
        
        public File GetFile(string sIdentifier) {
            return base.Channel.GetFile(sIdentifier);
        }
        
        public System.IO.Stream DownloadAsPDF(File ent) {
            return base.Channel.DownloadAsPDF(ent);
        }
        
        public System.IO.Stream DownloadFile(File ent) {
            return base.Channel.DownloadFile(ent);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileMessage IEntityService.UploadFile(FileMessage request) {
            return base.Channel.UploadFile(request);
        }
        
        public void UploadFile(ref File FileEntity, ref string Token, ref bool Uploaded, ref System.IO.Stream FileData) {
            FileMessage inValue = new FileMessage();
            inValue.FileEntity = FileEntity;
            inValue.Token = Token;
            inValue.Uploaded = Uploaded;
            inValue.FileData = FileData;
            FileMessage retVal = ((IEntityService)(this)).UploadFile(inValue);
            FileEntity = retVal.FileEntity;
            Token = retVal.Token;
            Uploaded = retVal.Uploaded;
            FileData = retVal.FileData;
        }
        
        public System.IO.Stream DownloadFileVersion(string sIdentifier, FileVersion version) {
            return base.Channel.DownloadFileVersion(sIdentifier, version);
        }
        
        public File UpdateFile(File ent) {
            return base.Channel.UpdateFile(ent);
        }
        
        public bool DeleteFile(File ent) {
            return base.Channel.DeleteFile(ent);
        }
        
        public bool ConvertToPDF(string sIdentifier) {
            return base.Channel.ConvertToPDF(sIdentifier);
        }
        
        public File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType) {
            return base.Channel.GetFileFromCollection(sIdentifier, sParentIdentifier, sParentCollectionIdentifier, sParentEntityType);
        }
        
        public System.IO.Stream DownloadFileVersionByEntity(File ent, FileVersion version) {
            return base.Channel.DownloadFileVersionByEntity(ent, version);
        }
        
        public System.Collections.Generic.List<Entity> GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier) {
            return base.Channel.GetLinkedEntities(entity, sRelEntity, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<Entity> GetLinkedRelEntities(Entity entity, Entity oRelEntity, string sCollectionIdentifier) {
            return base.Channel.GetLinkedRelEntities(entity, oRelEntity, sCollectionIdentifier);
        }
        
        public Entity Insert(Entity ent) {
            return base.Channel.Insert(ent);
        }
        
        public File InsertFile(File ent) {
            return base.Channel.InsertFile(ent);
        }
        
        public Entity Update(Entity ent) {
            return base.Channel.Update(ent);
        }
        
        public System.Collections.Generic.List<Entity> UpdateEntities(System.Collections.Generic.List<Entity> entities) {
            return base.Channel.UpdateEntities(entities);
        }
        
        public bool Delete(Entity ent) {
            return base.Channel.Delete(ent);
        }
        
        public bool LinkEntity(Entity ent1, Entity ent2) {
            return base.Channel.LinkEntity(ent1, ent2);
        }
        
        public bool UnlinkEntity(Entity ent1, Entity ent2) {
            return base.Channel.UnlinkEntity(ent1, ent2);
        }
        
        public bool LinkEntities(Entity ent, System.Collections.Generic.List<Entity> entities) {
            return base.Channel.LinkEntities(ent, entities);
        }
        
        public bool UnlinkEntities(Entity ent, System.Collections.Generic.List<Entity> entities) {
            return base.Channel.UnlinkEntities(ent, entities);
        }
        
        public System.Collections.Generic.List<Entity> InsertEntities(System.Collections.Generic.List<Entity> entities) {
            return base.Channel.InsertEntities(entities);
        }
        
        public bool DeleteEntities(System.Collections.Generic.List<Entity> entities) {
            return base.Channel.DeleteEntities(entities);
        }
        
        public Entity CheckIn(Entity ent) {
            return base.Channel.CheckIn(ent);
        }
        
        public Entity CheckOut(Entity ent) {
            return base.Channel.CheckOut(ent);
        }
        
        public System.Data.DataTable GetCollectionIdentifiers(string sEntityType) {
            return base.Channel.GetCollectionIdentifiers(sEntityType);
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(Entity ent, string sPropertyName, string sStartsWith, System.Collections.Generic.List<string> lstUpperLevelValues) {
            return base.Channel.GetPossibleTableValues(ent, sPropertyName, sStartsWith, lstUpperLevelValues);
        }
        
        public bool LinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType) {
            return base.Channel.LinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType);
        }
        
        public bool UnlinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType) {
            return base.Channel.UnlinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType);
        }
        
        public bool LinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity) {
            return base.Channel.LinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity);
        }
        
        public bool UnlinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity) {
            return base.Channel.UnlinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity);
        }
        
        public System.Collections.Generic.List<Entity> GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType) {
            return base.Channel.GetLinkedEntitiesWithRelationType(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType);
        }
        
        public System.Collections.Generic.List<Entity> GetLinkedRelEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType) {
            return base.Channel.GetLinkedRelEntitiesWithRelationType(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType);
        }
        
        public MailingCode GetMailingCode(string sIdentifier) {
            return base.Channel.GetMailingCode(sIdentifier);
        }
        
        public Meeting GetMeeting(string sIdentifier) {
            return base.Channel.GetMeeting(sIdentifier);
        }
        
        public Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetMeetingFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<Meeting> GetMeetings(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetMeetings(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<Meeting> GetMeetingsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetMeetingsFromCollection(sCollectionIdentifier, filter);
        }
        
        public Topic GetTopic(string sIdentifier) {
            return base.Channel.GetTopic(sIdentifier);
        }
        
        public Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetTopicFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public System.Collections.Generic.List<Topic> GetTopics(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers) {
            return base.Channel.GetTopics(saIdentifiers, saCollectionIdentifiers);
        }
        
        public System.Collections.Generic.List<Topic> GetTopicsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetTopicsFromCollection(sCollectionIdentifier, filter);
        }
        
        public System.Collections.Generic.List<Entity> GetLinkedRelEntitiesWithFilter(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, Filter oFilter) {
            return base.Channel.GetLinkedRelEntitiesWithFilter(oEntity, oRelEntity, sCollectionIdentifier, oFilter);
        }
        
        public System.Collections.Generic.List<Entity> GetLinkedEntitiesWithFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter) {
            return base.Channel.GetLinkedEntitiesWithFilter(oEntity, sRelEntity, sCollectionIdentifier, oFilter);
        }
        
        public System.Collections.Generic.List<Entity> GetLinkedEntitiesWithRelationTypeFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter) {
            return base.Channel.GetLinkedEntitiesWithRelationTypeFilter(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter);
        }
        
        public System.Collections.Generic.List<Entity> GetLinkedRelEntitiesWithRelationTypeFilter(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter) {
            return base.Channel.GetLinkedRelEntitiesWithRelationTypeFilter(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter);
        }
        
        public Task GetTask(string sIdentifier, string sCollectionIdentifier, Entity oParentEntity) {
            return base.Channel.GetTask(sIdentifier, sCollectionIdentifier, oParentEntity);
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Filter", Namespace="http://schemas.datacontract.org/2004/07/VelviVia.Filters")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FilterCondition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FilterConditionSQL))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaseDecisionMetaData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaseDocumentMetaData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<Entity, System.Collections.Generic.List<File>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Case))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Entity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<ExtendedPropertyValue>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtendedPropertyValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtendedPropertyStringValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtendedPropertyIntegerValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtendedPropertyDateTimeValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtendedPropertyBooleanValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtendedPropertyDoubleValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Note>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Note))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NoteType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaseType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Company))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Document))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaseDocument))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(File))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<FileVersion>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FileVersion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Folder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Person))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MailingCode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Meeting))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Topic))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Task))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Checklist))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Check>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Check))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaseDecision))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TaskCategory))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Entity>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityRelationType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Role))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<CaseDocument>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<CaseDecision>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<File>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Document>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Company>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Case>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<DocumentType>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<CaseType>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Folder>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Person>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Meeting>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Topic>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CompanyNHR))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Citizen))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BAGObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<BAGObject>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<CompanyNHR>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Citizen>))]
    public class Filter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EndRecordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<object> FilterConditionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StartRecordField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EndRecord {
            get {
                return this.EndRecordField;
            }
            set {
                if ((this.EndRecordField.Equals(value) != true)) {
                    this.EndRecordField = value;
                    this.RaisePropertyChanged("EndRecord");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<object> FilterConditions {
            get {
                return this.FilterConditionsField;
            }
            set {
                if ((object.ReferenceEquals(this.FilterConditionsField, value) != true)) {
                    this.FilterConditionsField = value;
                    this.RaisePropertyChanged("FilterConditions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StartRecord {
            get {
                return this.StartRecordField;
            }
            set {
                if ((this.StartRecordField.Equals(value) != true)) {
                    this.StartRecordField = value;
                    this.RaisePropertyChanged("StartRecord");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
