// The Connect entity service over basic HTTP that BasicHttpEntityService.svc and BasicEntityServiceFactory host
// (contract IBasicHttpEntityService): a system signs in with GetToken and hands the token to every later call,
// which the entity service (EntityService) then carries out for that system.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Dorneno.DornenoApp;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using VelviVia.Exceptions;
using VelviVia.Filters;
using VelviVia.Mapping;
using CaseMetaData = VelviVia.Entities.CaseMetaData;
using File = VelviVia.Entities.File;
using Task = VelviVia.Entities.Task;

namespace VelviVia.WCF
{
    [FaultErrorHandler]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(Namespace = "www.dorneno.com/services", InstanceContextMode = InstanceContextMode.PerCall)]
    public class BasicHttpEntityService : IBasicHttpEntityService
    {
        private const char TokenSeparator = '|';

        /// <summary>The token encrypts the system (and user) name and the time it was given.</summary>
        public string GetToken(string sSystemId, string sSystemPwd)
        {
            App oApp = Common.GetConnectWebAppObject();
            Common.SetConnectAppObject(oApp);
            new SystemValidator().Validate(sSystemId ?? string.Empty, sSystemPwd ?? string.Empty);
            return Common.EncryptUsingTripleDES(sSystemId + TokenSeparator + DateTime.UtcNow.Ticks);
        }

        /// <summary>The entity service for the system that the token was given to; a token that is not one refuses the call.</summary>
        private EntityService For(string sToken)
        {
            App oApp = Common.GetConnectWebAppObject();
            Common.SetConnectAppObject(oApp);
            string sSystemUserName = null;
            try
            {
                string sPlain = Common.DecryptUsingTripleDES(sToken ?? string.Empty);
                int iSeparator = sPlain.LastIndexOf(TokenSeparator);
                long lTicks;
                if (iSeparator > 0 && long.TryParse(sPlain.Substring(iSeparator + 1), out lTicks))
                    sSystemUserName = sPlain.Substring(0, iSeparator);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            if (string.IsNullOrEmpty(sSystemUserName))
                Common.ThrowException(BussinessExceptionType.JOIN_WRONG_SYSTEM_CREDENTIALS_EXCEPTION, oApp.User.Language);
            return new EntityService(sSystemUserName);
        }

        public FileMessage UploadFile(FileMessage oFM) { return For(oFM.Token).UploadFile(oFM); }

        public bool UploadFileByStream(byte[] baFileData, File oFileEntity, string sToken)
        {
            using (MemoryStream ms = new MemoryStream(baFileData ?? new byte[0]))
                return For(sToken).UploadFile(new FileMessage { FileEntity = oFileEntity, FileData = ms }).Uploaded;
        }

        public Document GetDocument(string sIdentifier, string sToken) { return For(sToken).GetDocument(sIdentifier); }
        public Document GetDocument(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetDocument(sIdentifier, sCollectionIdentifier); }
        public Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetDocuments(saIdentifiers, saCollectionIdentifiers); }
        public Document[] GetDocuments(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetDocuments(sCollectionIdentifier, filter); }
        public BAGObject GetBAGObject(string sIdentifier, string sToken) { return For(sToken).GetBAGObject(sIdentifier); }
        public BAGObject GetBAGObject(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetBAGObject(sIdentifier, sCollectionIdentifier); }
        public BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetBAGObjects(saIdentifiers, saCollectionIdentifiers); }
        public BAGObject[] GetBAGObjects(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetBAGObjects(sCollectionIdentifier, filter); }
        public Company GetCompany(string sIdentifier, string sToken) { return For(sToken).GetCompany(sIdentifier); }
        public Company GetCompany(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetCompany(sIdentifier, sCollectionIdentifier); }
        public Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetCompanies(saIdentifiers, saCollectionIdentifiers); }
        public Company[] GetCompanies(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetCompanies(sCollectionIdentifier, filter); }
        public CompanyNHR GetCompanyNHR(string sIdentifier, string sToken) { return For(sToken).GetCompanyNHR(sIdentifier); }
        public CompanyNHR GetCompanyNHR(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetCompanyNHR(sIdentifier, sCollectionIdentifier); }
        public CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetCompanyNHRs(saIdentifiers, saCollectionIdentifiers); }
        public CompanyNHR[] GetCompanyNHRs(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetCompanyNHRs(sCollectionIdentifier, filter); }
        public Case GetCase(string sIdentifier, string sToken) { return For(sToken).GetCase(sIdentifier); }
        public Case GetCase(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetCase(sIdentifier, sCollectionIdentifier); }
        public Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetCases(saIdentifiers, saCollectionIdentifiers); }
        public Case[] GetCases(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetCases(sCollectionIdentifier, filter); }
        public CaseType GetCaseType(string sIdentifier, string sToken) { return For(sToken).GetCaseType(sIdentifier); }
        public CaseType GetCaseType(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetCaseType(sIdentifier, sCollectionIdentifier); }
        public CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetCaseTypes(saIdentifiers, saCollectionIdentifiers); }
        public CaseType[] GetCaseTypes(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetCaseTypes(sCollectionIdentifier, filter); }
        public DocumentType[] GetDocumentTypesFromCaseType(CaseType oCaseType, string sToken) { return For(sToken).GetDocumentTypesFromCaseType(oCaseType); }
        public DocumentType GetDocumentTypeFromCaseType(CaseType oCaseType, string sDocumentType, string sToken) { return For(sToken).GetDocumentTypeFromCaseType(oCaseType, sDocumentType); }
        public Citizen GetCitizen(string sIdentifier, string sToken) { return For(sToken).GetCitizen(sIdentifier); }
        public Citizen GetCitizen(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetCitizen(sIdentifier, sCollectionIdentifier); }
        public Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetCitizens(saIdentifiers, saCollectionIdentifiers); }
        public Citizen[] GetCitizens(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetCitizens(sCollectionIdentifier, filter); }
        public Folder GetFolder(string sIdentifier, string sToken) { return For(sToken).GetFolder(sIdentifier); }
        public Folder GetFolder(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetFolder(sIdentifier, sCollectionIdentifier); }
        public Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetFolders(saIdentifiers, saCollectionIdentifiers); }
        public Folder[] GetFolders(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetFolders(sCollectionIdentifier, filter); }
        public Person GetPerson(string sIdentifier, string sToken) { return For(sToken).GetPerson(sIdentifier); }
        public Person GetPerson(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetPerson(sIdentifier, sCollectionIdentifier); }
        public Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetPersons(saIdentifiers, saCollectionIdentifiers); }
        public Person[] GetPersons(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetPersons(sCollectionIdentifier, filter); }
#pragma warning disable 618
        public File GetFile(string sIdentifier, string sToken) { return For(sToken).GetFile(sIdentifier); }
#pragma warning restore 618
        public Stream DownloadAsPDF(File ent, string sToken) { return For(sToken).DownloadAsPDF(ent); }
        public Stream DownloadFile(File ent, string sToken) { return For(sToken).DownloadFile(ent); }
#pragma warning disable 618
        public Stream DownloadFileVersion(string sIdentifier, FileVersion version, string sToken) { return For(sToken).DownloadFileVersion(sIdentifier, version); }
#pragma warning restore 618
        public File UpdateFile(File ent, string sToken) { return For(sToken).UpdateFile(ent); }
        public bool DeleteFile(File ent, string sToken) { return For(sToken).DeleteFile(ent); }
        public bool ConvertToPDF(string sIdentifier, string sToken) { return For(sToken).ConvertToPDF(sIdentifier); }
        public File GetFileFromCollection(string sIdentifier,string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType, string sToken) { return For(sToken).GetFileFromCollection(sIdentifier, sParentIdentifier, sParentCollectionIdentifier, sParentEntityType); }
        public Stream DownloadFileVersionByEntity(File ent, FileVersion version, string sToken) { return For(sToken).DownloadFileVersionByEntity(ent, version); }
        public FilePart DownloadFilePart(File ent, string sPartDownloadToken, FileVersion fVersion, bool bAsPDF, string sToken) { return For(sToken).DownloadFilePart(ent, sPartDownloadToken, fVersion, bAsPDF); }
        public Entity[] GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier, string sToken) { return For(sToken).GetLinkedEntities(entity, sRelEntity, sCollectionIdentifier); }
        public Entity[] GetLinkedEntities(Entity entity, Entity oRelEntity, string sCollectionIdentifier, string sToken) { return For(sToken).GetLinkedEntities(entity, oRelEntity, sCollectionIdentifier); }
        public Entity Insert(Entity ent, string sToken) { return For(sToken).Insert(ent); }
        public File InsertFile(File ent, string sToken) { return For(sToken).InsertFile(ent); }
        public Entity Update(Entity ent, string sToken) { return For(sToken).Update(ent); }
        public Entity[] UpdateEntities(Entity[] entities, string sToken) { return For(sToken).UpdateEntities(entities); }
        public bool Delete(Entity ent, string sToken) { return For(sToken).Delete(ent); }
        public bool LinkEntity(Entity ent1, Entity ent2, string sToken) { return For(sToken).LinkEntity(ent1, ent2); }
        public bool UnlinkEntity(Entity ent1, Entity ent2, string sToken) { return For(sToken).UnlinkEntity(ent1, ent2); }
        public bool LinkEntities(Entity ent, Entity[] entities, string sToken) { return For(sToken).LinkEntities(ent, entities); }
        public bool UnlinkEntities(Entity ent, Entity[] entities, string sToken) { return For(sToken).UnlinkEntities(ent, entities); }
        public Entity[] InsertEntities(Entity[] entities, string sToken) { return For(sToken).InsertEntities(entities); }
        public bool DeleteEntities(Entity[] entities, string sToken) { return For(sToken).DeleteEntities(entities); }
        public Entity CheckIn(Entity ent, string sToken) { return For(sToken).CheckIn(ent); }
        public Entity CheckOut(Entity ent, string sToken) { return For(sToken).CheckOut(ent); }
        public DataTable GetCollectionIdentifiers(string sEntityType, string sToken) { return For(sToken).GetCollectionIdentifiers(sEntityType); }
        public Dictionary<string, string> GetPossibleTableValues(Entity ent, string sPropertyName, string sStartsWith, List<string> lstUpperLevelValues, string sToken) { return For(sToken).GetPossibleTableValues(ent, sPropertyName, sStartsWith, lstUpperLevelValues); }
        public bool LinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType, string sToken) { return For(sToken).LinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType); }
        public bool UnlinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType, string sToken) { return For(sToken).UnlinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType); }
        public bool LinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity, string sToken) { return For(sToken).LinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity); }
        public bool UnlinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity, string sToken) { return For(sToken).UnlinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity); }
        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, string sToken) { return For(sToken).GetLinkedEntitiesWithRelationType(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType); }
        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, string sToken) { return For(sToken).GetLinkedEntitiesWithRelationType(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType); }
        public MailingCode GetMailingCode(string sIdentifier, string sToken) { return For(sToken).GetMailingCode(sIdentifier); }
        public Meeting GetMeeting(string sIdentifier, string sToken) { return For(sToken).GetMeeting(sIdentifier); }
        public Meeting GetMeeting(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetMeeting(sIdentifier, sCollectionIdentifier); }
        public Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetMeetings(saIdentifiers, saCollectionIdentifiers); }
        public Meeting[] GetMeetings(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetMeetings(sCollectionIdentifier, filter); }
        public Meeting[] GetMeetings(string sCollectionIdentifier, Filter filter, out int RecordCount, string sToken) { return For(sToken).GetMeetings(sCollectionIdentifier, filter, out RecordCount); }
        public Topic GetTopic(string sIdentifier, string sToken) { return For(sToken).GetTopic(sIdentifier); }
        public Topic GetTopic(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetTopic(sIdentifier, sCollectionIdentifier); }
        public Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetTopics(saIdentifiers, saCollectionIdentifiers); }
        public Topic[] GetTopics(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetTopics(sCollectionIdentifier, filter); }
        public Entity[] GetLinkedEntities(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, Filter oFilter, string sToken) { return For(sToken).GetLinkedEntities(oEntity, oRelEntity, sCollectionIdentifier, oFilter); }
        public Entity[] GetLinkedEntities(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter, string sToken) { return For(sToken).GetLinkedEntities(oEntity, sRelEntity, sCollectionIdentifier, oFilter); }
        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType,Filter oFilter, string sToken) { return For(sToken).GetLinkedEntitiesWithRelationType(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter); }
        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter, string sToken) { return For(sToken).GetLinkedEntitiesWithRelationType(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter); }
        public Task GetTask(string sIdentifier, string sCollectionIdentifier, Entity oParentEntity, string sToken) { return For(sToken).GetTask(sIdentifier, sCollectionIdentifier, oParentEntity); }
        public List<Entity> GetTasksByCategory(TaskCategory eTaskCategory, string sUserName, Filter filter, string sToken) { return For(sToken).GetTasksByCategory(eTaskCategory, sUserName, filter); }
        public string GetCollections(string sToken) { return For(sToken).GetCollections(); }
        public bool LinkEntityWithRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole, string sToken) { return For(sToken).LinkEntityWithRole(ent1, ent2, enumEntityRelation, oRole); }
        public Role GetRole(Entity oMainItem, Entity oLinkedItem, string sToken) { return For(sToken).GetRole(oMainItem, oLinkedItem); }
        public string[] GetPossibleRoles(string sToken) { return For(sToken).GetPossibleRoles(); }
        public CaseDocument GetCaseDocument(string sIdentifier, string sToken) { return For(sToken).GetCaseDocument(sIdentifier); }
        public CaseDocument GetCaseDocument(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetCaseDocument(sIdentifier, sCollectionIdentifier); }
        public CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetCaseDocuments(saIdentifiers, saCollectionIdentifiers); }
        public CaseDocument[] GetCaseDocuments(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetCaseDocuments(sCollectionIdentifier, filter); }
        public CaseDecision GetCaseDecision(string sIdentifier, string sToken) { return For(sToken).GetCaseDecision(sIdentifier); }
        public CaseDecision GetCaseDecision(string sIdentifier, string sCollectionIdentifier, string sToken) { return For(sToken).GetCaseDecision(sIdentifier, sCollectionIdentifier); }
        public CaseDecision[] GetCaseDecisions(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken) { return For(sToken).GetCaseDecisions(saIdentifiers, saCollectionIdentifiers); }
        public CaseDecision[] GetCaseDecisions(string sCollectionIdentifier, Filter filter, string sToken) { return For(sToken).GetCaseDecisions(sCollectionIdentifier, filter); }
        public CaseMetaData.CaseDecisionMetaData GetCaseDecisionMetaData(Case oCase, string sBookName, string sToken) { return For(sToken).GetCaseDecisionMetaData(oCase, sBookName); }
        public CaseMetaData.CaseDocumentMetaData GetCaseDocumentMetaData(Case oCase, string sBookName, string sToken) { return For(sToken).GetCaseDocumentMetaData(oCase, sBookName); }
        public bool UnlinkRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole, string sToken) { return For(sToken).UnlinkRole(ent1, ent2, enumEntityRelation, oRole); }
        public string[] GetExternalIdentifierTypes(string sToken) { return For(sToken).GetExternalIdentifierTypes(); }
        public byte[] GetThumbnail(File oFile, string sToken) { return For(sToken).GetThumbnail(oFile); }
        public Dictionary<Entity, List<File>> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier, string sToken) { return For(sToken).GetLinkedFiles(oEntity, sCollectionIdentifier); }
        public string UploadFilePart(byte[] baFileData, File oFileEntity, string sPartUploadToken,bool bEndUpload, string sToken) { return For(sToken).UploadFilePart(baFileData, oFileEntity, sPartUploadToken, bEndUpload); }
        public bool LogAudit(Entity ent, string sAuditMessage, string sToken) { return For(sToken).LogAudit(ent, sAuditMessage); }
        public string StartMerge(Entity ent, string sTemplateKey, string sToken) { return For(sToken).StartMerge(ent, sTemplateKey); }
        public bool UpdateIdentifier(Entity ent, string sIdentifier, string sToken) { return For(sToken).UpdateIdentifier(ent, sIdentifier); }
    }
}
