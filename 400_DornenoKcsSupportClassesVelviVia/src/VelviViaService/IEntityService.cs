namespace Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="www.dorneno.com/services", ConfigurationName="VelviViaService.IEntityService")]
    public interface IEntityService {
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTasksByCategory", ReplyAction="www.dorneno.com/services/IEntityService/GetTasksByCategoryResponse")]
        System.Collections.Generic.List<Entity> GetTasksByCategory(TaskCategory eTaskCategory, string sUserName, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCollections", ReplyAction="www.dorneno.com/services/IEntityService/GetCollectionsResponse")]
        string GetCollections();
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntityWithRole", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityWithRoleResponse")]
        bool LinkEntityWithRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetRole", ReplyAction="www.dorneno.com/services/IEntityService/GetRoleResponse")]
        Role GetRole(Entity oMainItem, Entity oLinkedItem);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPossibleRoles", ReplyAction="www.dorneno.com/services/IEntityService/GetPossibleRolesResponse")]
        System.Collections.Generic.List<string> GetPossibleRoles();
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocument", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentResponse")]
        CaseDocument GetCaseDocument(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocumentFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentFromCollectionResponse")]
        CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocuments", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentsResponse")]
        System.Collections.Generic.List<CaseDocument> GetCaseDocuments(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocumentsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentsFromCollectionResponse")]
        System.Collections.Generic.List<CaseDocument> GetCaseDocumentsFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecision", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionResponse")]
        CaseDecision GetCaseDecision(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisionFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionFromCollectionResponse")]
        CaseDecision GetCaseDecisionFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisions", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionsResponse")]
        System.Collections.Generic.List<CaseDecision> GetCaseDecisions(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisionsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionsFromCollectionResponse")]
        System.Collections.Generic.List<CaseDecision> GetCaseDecisionsFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisionMetaData", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionMetaDataResponse")]
        CaseDecisionMetaData GetCaseDecisionMetaData(Case oCase, string sBookName);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocumentMetaData", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentMetaDataResponse")]
        CaseDocumentMetaData GetCaseDocumentMetaData(Case oCase, string sBookName);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkRole", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkRoleResponse")]
        bool UnlinkRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetExternalIdentifierTypes", ReplyAction="www.dorneno.com/services/IEntityService/GetExternalIdentifierTypesResponse")]
        System.Collections.Generic.List<string> GetExternalIdentifierTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetThumbnail", ReplyAction="www.dorneno.com/services/IEntityService/GetThumbnailResponse")]
        byte[] GetThumbnail(File oFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedFiles", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedFilesResponse")]
        System.Collections.Generic.Dictionary<Entity, System.Collections.Generic.List< File>> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UploadFilePart", ReplyAction="www.dorneno.com/services/IEntityService/UploadFilePartResponse")]
        string UploadFilePart(byte[] baFileData, File oFileEntity, string sPartUploadToken, bool bEndUpload);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LogAudit", ReplyAction="www.dorneno.com/services/IEntityService/LogAuditResponse")]
        bool LogAudit(Entity ent, string sAuditMessage);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/StartMerge", ReplyAction="www.dorneno.com/services/IEntityService/StartMergeResponse")]
        string StartMerge(Entity ent, string sTemplateKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocument", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentResponse")]
        Document GetDocument(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentFromCollectionResponse")]
        Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocuments", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentsResponse")]
        System.Collections.Generic.List<Document> GetDocuments(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentsFromCollectionResponse")]
        System.Collections.Generic.List<Document> GetDocumentsFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBAGObject", ReplyAction="www.dorneno.com/services/IEntityService/GetBAGObjectResponse")]
        BAGObject GetBAGObject(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBAGObjectFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetBAGObjectFromCollectionResponse")]
        BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBAGObjects", ReplyAction="www.dorneno.com/services/IEntityService/GetBAGObjectsResponse")]
        System.Collections.Generic.List<BAGObject> GetBAGObjects(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBagObjectsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetBagObjectsFromCollectionResponse")]
        System.Collections.Generic.List<BAGObject> GetBagObjectsFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompany", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyResponse")]
        Company GetCompany(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyFromCollectionResponse")]
        Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanies", ReplyAction="www.dorneno.com/services/IEntityService/GetCompaniesResponse")]
        System.Collections.Generic.List<Company> GetCompanies(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompaniesFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompaniesFromCollectionResponse")]
        System.Collections.Generic.List<Company> GetCompaniesFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHR", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRResponse")]
        CompanyNHR GetCompanyNHR(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHRFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRFromCollectionResponse")]
        CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHRs", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRsResponse")]
        System.Collections.Generic.List<CompanyNHR> GetCompanyNHRs(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHRsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRsFromCollectionResponse")]
        System.Collections.Generic.List<CompanyNHR> GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCase", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseResponse")]
        Case GetCase(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseFromCollectionResponse")]
        Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCases", ReplyAction="www.dorneno.com/services/IEntityService/GetCasesResponse")]
        System.Collections.Generic.List<Case> GetCases(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCasesFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCasesFromCollectionResponse")]
        System.Collections.Generic.List<Case> GetCasesFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentTypesFromCaseType", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentTypesFromCaseTypeResponse")]
        System.Collections.Generic.List<DocumentType> GetDocumentTypesFromCaseType(CaseType oCaseType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentTypeFromCaseType", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentTypeFromCaseTypeResponse")]
        DocumentType GetDocumentTypeFromCaseType(CaseType oCaseType, string sDocumentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseType", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypeResponse")]
        CaseType GetCaseType(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseTypeFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypeFromCollectionResponse")]
        CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseTypes", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypesResponse")]
        System.Collections.Generic.List<CaseType> GetCaseTypes(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseTypesFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypesFromCollectionResponse")]
        System.Collections.Generic.List<CaseType> GetCaseTypesFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizen", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizenResponse")]
        Citizen GetCitizen(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizenFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizenFromCollectionResponse")]
        Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizens", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizensResponse")]
        System.Collections.Generic.List<Citizen> GetCitizens(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizensFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizensFromCollectionResponse")]
        System.Collections.Generic.List<Citizen> GetCitizensFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFolder", ReplyAction="www.dorneno.com/services/IEntityService/GetFolderResponse")]
        Folder GetFolder(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFolderFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetFolderFromCollectionResponse")]
        Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFolders", ReplyAction="www.dorneno.com/services/IEntityService/GetFoldersResponse")]
        System.Collections.Generic.List<Folder> GetFolders(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFoldersFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetFoldersFromCollectionResponse")]
        System.Collections.Generic.List<Folder> GetFoldersFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPerson", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonResponse")]
        Person GetPerson(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPersonFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonFromCollectionResponse")]
        Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPersons", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonsResponse")]
        System.Collections.Generic.List<Person> GetPersons(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPersonsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonsFromCollectionResponse")]
        System.Collections.Generic.List<Person> GetPersonsFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFile", ReplyAction="www.dorneno.com/services/IEntityService/GetFileResponse")]
        File GetFile(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadAsPDF", ReplyAction="www.dorneno.com/services/IEntityService/DownloadAsPDFResponse")]
        System.IO.Stream DownloadAsPDF(File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFile", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileResponse")]
        System.IO.Stream DownloadFile(File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UploadFile", ReplyAction="www.dorneno.com/services/IEntityService/UploadFileResponse")]
        FileMessage UploadFile(FileMessage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFileVersion", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileVersionResponse")]
        System.IO.Stream DownloadFileVersion(string sIdentifier, FileVersion version);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UpdateFile", ReplyAction="www.dorneno.com/services/IEntityService/UpdateFileResponse")]
        File UpdateFile(File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DeleteFile", ReplyAction="www.dorneno.com/services/IEntityService/DeleteFileResponse")]
        bool DeleteFile(File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/ConvertToPDF", ReplyAction="www.dorneno.com/services/IEntityService/ConvertToPDFResponse")]
        bool ConvertToPDF(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFileFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetFileFromCollectionResponse")]
        File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFileVersionByEntity", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileVersionByEntityResponse")]
        System.IO.Stream DownloadFileVersionByEntity(File ent, FileVersion version);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntities", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesResponse")]
        System.Collections.Generic.List<Entity> GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntities", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesResponse")]
        System.Collections.Generic.List<Entity> GetLinkedRelEntities(Entity entity, Entity oRelEntity, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Insert", ReplyAction="www.dorneno.com/services/IEntityService/InsertResponse")]
        Entity Insert(Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/InsertFile", ReplyAction="www.dorneno.com/services/IEntityService/InsertFileResponse")]
        File InsertFile(File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Update", ReplyAction="www.dorneno.com/services/IEntityService/UpdateResponse")]
        Entity Update(Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UpdateEntities", ReplyAction="www.dorneno.com/services/IEntityService/UpdateEntitiesResponse")]
        System.Collections.Generic.List<Entity> UpdateEntities(System.Collections.Generic.List<Entity> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Delete", ReplyAction="www.dorneno.com/services/IEntityService/DeleteResponse")]
        bool Delete(Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntity", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityResponse")]
        bool LinkEntity(Entity ent1, Entity ent2);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntity", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntityResponse")]
        bool UnlinkEntity(Entity ent1, Entity ent2);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntities", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntitiesResponse")]
        bool LinkEntities(Entity ent, System.Collections.Generic.List<Entity> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntities", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntitiesResponse")]
        bool UnlinkEntities(Entity ent, System.Collections.Generic.List<Entity> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/InsertEntities", ReplyAction="www.dorneno.com/services/IEntityService/InsertEntitiesResponse")]
        System.Collections.Generic.List<Entity> InsertEntities(System.Collections.Generic.List<Entity> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DeleteEntities", ReplyAction="www.dorneno.com/services/IEntityService/DeleteEntitiesResponse")]
        bool DeleteEntities(System.Collections.Generic.List<Entity> entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/CheckIn", ReplyAction="www.dorneno.com/services/IEntityService/CheckInResponse")]
        Entity CheckIn(Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/CheckOut", ReplyAction="www.dorneno.com/services/IEntityService/CheckOutResponse")]
        Entity CheckOut(Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCollectionIdentifiers", ReplyAction="www.dorneno.com/services/IEntityService/GetCollectionIdentifiersResponse")]
        System.Data.DataTable GetCollectionIdentifiers(string sEntityType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPossibleTableValues", ReplyAction="www.dorneno.com/services/IEntityService/GetPossibleTableValuesResponse")]
        System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(Entity ent, string sPropertyName, string sStartsWith, System.Collections.Generic.List<string> lstUpperLevelValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntityWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityWithRelationTypeResponse")]
        bool LinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntityWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntityWithRelationTypeResponse")]
        bool UnlinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntityViaRelatedEntity", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityViaRelatedEntityResponse")]
        bool LinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntityViaRelatedEntity", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntityViaRelatedEntityResponse")]
        bool UnlinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationTypeResponse")]
        System.Collections.Generic.List<Entity> GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationTypeResponse")]
        System.Collections.Generic.List<Entity> GetLinkedRelEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMailingCode", ReplyAction="www.dorneno.com/services/IEntityService/GetMailingCodeResponse")]
        MailingCode GetMailingCode(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeeting", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingResponse")]
        Meeting GetMeeting(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeetingFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingFromCollectionResponse")]
        Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeetings", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingsResponse")]
        System.Collections.Generic.List<Meeting> GetMeetings(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeetingsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingsFromCollectionResponse")]
        System.Collections.Generic.List<Meeting> GetMeetingsFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopic", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicResponse")]
        Topic GetTopic(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopicFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicFromCollectionResponse")]
        Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopics", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicsResponse")]
        System.Collections.Generic.List<Topic> GetTopics(System.Collections.Generic.List<string> saIdentifiers, System.Collections.Generic.List<string> saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopicsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicsFromCollectionResponse")]
        System.Collections.Generic.List<Topic> GetTopicsFromCollection(string sCollectionIdentifier, Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithFilterResponse")]
        System.Collections.Generic.List<Entity> GetLinkedRelEntitiesWithFilter(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, Filter oFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithFilterResponse")]
        System.Collections.Generic.List<Entity> GetLinkedEntitiesWithFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationTypeFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationTypeFilterResponse")]
        System.Collections.Generic.List<Entity> GetLinkedEntitiesWithRelationTypeFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationTypeFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationTypeFilterResponse")]
        System.Collections.Generic.List<Entity> GetLinkedRelEntitiesWithRelationTypeFilter(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTask", ReplyAction="www.dorneno.com/services/IEntityService/GetTaskResponse")]
        Task GetTask(string sIdentifier, string sCollectionIdentifier, Entity oParentEntity);
    }
}
