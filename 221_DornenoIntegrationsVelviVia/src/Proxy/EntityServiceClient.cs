namespace Dorneno.Integrations.VelviVia.Proxy {
    using VelviVia = global::VelviVia;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;
    using global::VelviVia.Entities;
    using global::VelviVia.Filters;
    using System.Data;
    using System.Collections.Generic;

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class EntityServiceClient : System.ServiceModel.ClientBase<IEntityService>, IEntityService {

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
        
        public bool UnlinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType) {
            return base.Channel.UnlinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType);
        }
        
        public bool LinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity) {
            return base.Channel.LinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity);
        }
        
        public bool UnlinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity) {
            return base.Channel.UnlinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity);
        }
        
        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType) {
            return base.Channel.GetLinkedEntitiesWithRelationType(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType);
        }
        
        public Entity[] GetLinkedRelEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType) {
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
        
        public Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetMeetings(saIdentifiers, saCollectionIdentifiers);
        }
        
        public Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetMeetingsFromCollection(sCollectionIdentifier, filter);
        }
        
        public Topic GetTopic(string sIdentifier) {
            return base.Channel.GetTopic(sIdentifier);
        }
        
        public Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetTopicFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetTopics(saIdentifiers, saCollectionIdentifiers);
        }
        
        public Topic[] GetTopicsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetTopicsFromCollection(sCollectionIdentifier, filter);
        }
        
        public Entity[] GetLinkedRelEntitiesWithFilter(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, Filter oFilter) {
            return base.Channel.GetLinkedRelEntitiesWithFilter(oEntity, oRelEntity, sCollectionIdentifier, oFilter);
        }
        
        public Entity[] GetLinkedEntitiesWithFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter) {
            return base.Channel.GetLinkedEntitiesWithFilter(oEntity, sRelEntity, sCollectionIdentifier, oFilter);
        }
        
        public Entity[] GetLinkedEntitiesWithRelationTypeFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter) {
            return base.Channel.GetLinkedEntitiesWithRelationTypeFilter(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter);
        }
        
        public Entity[] GetLinkedRelEntitiesWithRelationTypeFilter(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter) {
            return base.Channel.GetLinkedRelEntitiesWithRelationTypeFilter(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter);
        }
        
        public VelviVia.Entities.Task GetTask(string sIdentifier, string sCollectionIdentifier, Entity oParentEntity) {
            return base.Channel.GetTask(sIdentifier, sCollectionIdentifier, oParentEntity);
        }
        
        public Entity[] GetTasksByCategory(TaskCategory eTaskCategory, string sUserName, Filter filter) {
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
        
        public string[] GetPossibleRoles() {
            return base.Channel.GetPossibleRoles();
        }
        
        public CaseDocument GetCaseDocument(string sIdentifier) {
            return base.Channel.GetCaseDocument(sIdentifier);
        }
        
        public CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCaseDocumentFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetCaseDocuments(saIdentifiers, saCollectionIdentifiers);
        }
        
        public CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, Filter filter) {
            return base.Channel.GetCaseDocumentsFromCollection(sCollectionIdentifier, filter);
        }
        
        public bool UnlinkRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole) {
            return base.Channel.UnlinkRole(ent1, ent2, enumEntityRelation, oRole);
        }
        
        public string[] GetExternalIdentifierTypes() {
            return base.Channel.GetExternalIdentifierTypes();
        }
        
        public System.Collections.Generic.Dictionary<Entity, File[]> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier) {
            return base.Channel.GetLinkedFiles(oEntity, sCollectionIdentifier);
        }
        
        public Person GetPerson(string sIdentifier) {
            return base.Channel.GetPerson(sIdentifier);
        }
        
        public Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetPersonFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetPersons(saIdentifiers, saCollectionIdentifiers);
        }
        
        public Person[] GetPersonsFromCollection(string sCollectionIdentifier, Filter filter) {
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
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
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
        
        public Entity[] GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier) {
            return base.Channel.GetLinkedEntities(entity, sRelEntity, sCollectionIdentifier);
        }
        
        public Entity[] GetLinkedRelEntities(Entity entity, Entity oRelEntity, string sCollectionIdentifier) {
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
        
        public Entity[] UpdateEntities(Entity[] entities) {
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
        
        public bool LinkEntities(Entity ent, Entity[] entities) {
            return base.Channel.LinkEntities(ent, entities);
        }
        
        public bool UnlinkEntities(Entity ent, Entity[] entities) {
            return base.Channel.UnlinkEntities(ent, entities);
        }
        
        public Entity[] InsertEntities(Entity[] entities) {
            return base.Channel.InsertEntities(entities);
        }
        
        public bool DeleteEntities(Entity[] entities) {
            return base.Channel.DeleteEntities(entities);
        }
        
        public Entity CheckIn(Entity ent) {
            return base.Channel.CheckIn(ent);
        }
        
        public Entity CheckOut(Entity ent) {
            return base.Channel.CheckOut(ent);
        }
        
        public DataTable GetCollectionIdentifiers(string sEntityType) {
            return base.Channel.GetCollectionIdentifiers(sEntityType);
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(Entity ent, string sPropertyName, string sStartsWith, string[] lstUpperLevelValues) {
            return base.Channel.GetPossibleTableValues(ent, sPropertyName, sStartsWith, lstUpperLevelValues);
        }

        public bool LinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType)
        {
            return base.Channel.LinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType);
        }

        public VelviVia.Entities.Document GetDocument(string sIdentifier)
        {
            return base.Channel.GetDocument(sIdentifier);
        }
        
        public VelviVia.Entities.Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            return base.Channel.GetDocumentFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public VelviVia.Entities.Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            return base.Channel.GetDocuments(saIdentifiers, saCollectionIdentifiers);
        }
        
        public VelviVia.Entities.Document[] GetDocumentsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            return base.Channel.GetDocumentsFromCollection(sCollectionIdentifier, filter);
        }
        
        public VelviVia.Entities.Government.BAGObject GetBAGObject(string sIdentifier)
        {
            return base.Channel.GetBAGObject(sIdentifier);
        }
        
        public VelviVia.Entities.Government.BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            return base.Channel.GetBAGObjectFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public VelviVia.Entities.Government.BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            return base.Channel.GetBAGObjects(saIdentifiers, saCollectionIdentifiers);
        }

        public VelviVia.Entities.Government.BAGObject[] GetBagObjectsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            return base.Channel.GetBagObjectsFromCollection(sCollectionIdentifier, filter);
        }

        public VelviVia.Entities.Company GetCompany(string sIdentifier)
        {
            return base.Channel.GetCompany(sIdentifier);
        }
        
        public VelviVia.Entities.Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            return base.Channel.GetCompanyFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public VelviVia.Entities.Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            return base.Channel.GetCompanies(saIdentifiers, saCollectionIdentifiers);
        }

        public VelviVia.Entities.Company[] GetCompaniesFromCollection(string sCollectionIdentifier, Filter filter)
        {
            return base.Channel.GetCompaniesFromCollection(sCollectionIdentifier, filter);
        }

        public VelviVia.Entities.Government.CompanyNHR GetCompanyNHR(string sIdentifier)
        {
            return base.Channel.GetCompanyNHR(sIdentifier);
        }
        
        public VelviVia.Entities.Government.CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            return base.Channel.GetCompanyNHRFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            return base.Channel.GetCompanyNHRs(saIdentifiers, saCollectionIdentifiers);
        }
        
        public VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            return base.Channel.GetCompanyNHRsFromCollection(sCollectionIdentifier, filter);
        }
        
        public VelviVia.Entities.Case GetCase(string sIdentifier)
        {
            return base.Channel.GetCase(sIdentifier);
        }
        
        public VelviVia.Entities.Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            return base.Channel.GetCaseFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public VelviVia.Entities.Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            return base.Channel.GetCases(saIdentifiers, saCollectionIdentifiers);
        }
        
        public VelviVia.Entities.Case[] GetCasesFromCollection(string sCollectionIdentifier, Filter filter)
        {
            return base.Channel.GetCasesFromCollection(sCollectionIdentifier, filter);
        }
        
        public VelviVia.Entities.CaseType GetCaseType(string sIdentifier)
        {
            return base.Channel.GetCaseType(sIdentifier);
        }
        
        public VelviVia.Entities.CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            return base.Channel.GetCaseTypeFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public VelviVia.Entities.CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            return base.Channel.GetCaseTypes(saIdentifiers, saCollectionIdentifiers);
        }
        
        public VelviVia.Entities.CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, Filter filter)
        {
            return base.Channel.GetCaseTypesFromCollection(sCollectionIdentifier, filter);
        }
        
        public VelviVia.Entities.Government.Citizen GetCitizen(string sIdentifier)
        {
            return base.Channel.GetCitizen(sIdentifier);
        }
        
        public VelviVia.Entities.Government.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            return base.Channel.GetCitizenFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public VelviVia.Entities.Government.Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            return base.Channel.GetCitizens(saIdentifiers, saCollectionIdentifiers);
        }
        
        public VelviVia.Entities.Government.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, Filter filter)
        {
            return base.Channel.GetCitizensFromCollection(sCollectionIdentifier, filter);
        }
        
        public VelviVia.Entities.Folder GetFolder(string sIdentifier)
        {
            return base.Channel.GetFolder(sIdentifier);
        }
        
        public VelviVia.Entities.Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            return base.Channel.GetFolderFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public VelviVia.Entities.Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            return base.Channel.GetFolders(saIdentifiers, saCollectionIdentifiers);
        }
        
        public VelviVia.Entities.Folder[] GetFoldersFromCollection(string sCollectionIdentifier, Filter filter)
        {
            return base.Channel.GetFoldersFromCollection(sCollectionIdentifier, filter);
        }

        public bool LogAudit(VelviVia.Entities.Entity ent, string sAuditMessage)
        {
            return base.Channel.LogAudit(ent, sAuditMessage);
        }
        
        public VelviVia.Entities.CaseDecision GetCaseDecision(string sIdentifier)
        {
            return base.Channel.GetCaseDecision(sIdentifier);
        }
        
        public VelviVia.Entities.CaseDecision GetCaseDecisionFromCollection(string sIdentifier, string sCollectionIdentifier)
        {
            return base.Channel.GetCaseDecisionFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public VelviVia.Entities.CaseDecision[] GetCaseDecisions(string[] saIdentifiers, string[] saCollectionIdentifiers)
        {
            return base.Channel.GetCaseDecisions(saIdentifiers, saCollectionIdentifiers);
        }
        
        public VelviVia.Entities.CaseDecision[] GetCaseDecisionsFromCollection(string sCollectionIdentifier, Filter filter)
        {
            return base.Channel.GetCaseDecisionsFromCollection(sCollectionIdentifier, filter);
        }

        public FilePart DownloadFilePart(VelviVia.Entities.File ent, string sPartDownloadToken, VelviVia.Entities.FileVersion fVersion, bool bAsPDF)
        {
            return base.Channel.DownloadFilePart(ent, sPartDownloadToken, fVersion, bAsPDF);
        }

        public string UploadFilePart(byte[] baFileData, VelviVia.Entities.File oFileEntity, string sPartUploadToken, bool bEndUpload)
        {
            return base.Channel.UploadFilePart(baFileData, oFileEntity, sPartUploadToken, bEndUpload);
        }

        public bool UpdateIdentifier(Entity ent, string sIdentifier)
        {
            return base.Channel.UpdateIdentifier(ent, sIdentifier);
        }
    }
}
