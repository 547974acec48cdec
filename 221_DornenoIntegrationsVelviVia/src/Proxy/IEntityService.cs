namespace Dorneno.Integrations.VelviVia.Proxy
{
    using VelviVia = global::VelviVia;
    using global::VelviVia.Entities;
    using global::VelviVia.Filters;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Net.Security;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Dorneno EntityService endpoint contract definition for SOAP calls
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="www.dorneno.com/services", ConfigurationName="ConnectEntityService.IEntityService")]
    internal interface IEntityService
    {
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntityWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntityWithRelationTypeResponse")]
        bool UnlinkEntityWithRelationType(VelviVia.Entities.Entity oEntity1, VelviVia.Entities.Entity oEntity2, VelviVia.Entities.EntityRelationType enumEntityRelType);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntityViaRelatedEntity", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityViaRelatedEntityResponse")]
        bool LinkEntityViaRelatedEntity(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oContactEntity, VelviVia.Entities.Entity oAddressEntity);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntityViaRelatedEntity", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntityViaRelatedEntityResponse")]
        bool UnlinkEntityViaRelatedEntity(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oContactEntity, VelviVia.Entities.Entity oAddressEntity);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationTypeResponse")]
        VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationType(VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationTypeResponse")]
        VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationType(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMailingCode", ReplyAction="www.dorneno.com/services/IEntityService/GetMailingCodeResponse")]
        VelviVia.Entities.MailingCode GetMailingCode(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeeting", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingResponse")]
        VelviVia.Entities.Meeting GetMeeting(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeetingFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingFromCollectionResponse")]
        VelviVia.Entities.Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeetings", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingsResponse")]
        VelviVia.Entities.Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeetingsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingsFromCollectionResponse")]
        VelviVia.Entities.Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopic", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicResponse")]
        VelviVia.Entities.Topic GetTopic(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopicFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicFromCollectionResponse")]
        VelviVia.Entities.Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopics", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicsResponse")]
        VelviVia.Entities.Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopicsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicsFromCollectionResponse")]
        VelviVia.Entities.Topic[] GetTopicsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithFilterResponse")]
        VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithFilter(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, VelviVia.Filters.Filter oFilter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithFilterResponse")]
        VelviVia.Entities.Entity[] GetLinkedEntitiesWithFilter(VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, VelviVia.Filters.Filter oFilter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationTypeFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationTypeFilterResponse")]
        VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationTypeFilter(VelviVia.Entities.Entity oEntity, string sRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, VelviVia.Filters.Filter oFilter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationTypeFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationTypeFilterResponse")]
        VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationTypeFilter(VelviVia.Entities.Entity oEntity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, VelviVia.Entities.EntityRelationType enumEntityRelType, VelviVia.Filters.Filter oFilter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTask", ReplyAction="www.dorneno.com/services/IEntityService/GetTaskResponse")]
        VelviVia.Entities.Task GetTask(string sIdentifier, string sCollectionIdentifier, VelviVia.Entities.Entity oParentEntity);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTasksByCategory", ReplyAction="www.dorneno.com/services/IEntityService/GetTasksByCategoryResponse")]
        VelviVia.Entities.Entity[] GetTasksByCategory(VelviVia.Entities.TaskCategory eTaskCategory, string sUserName, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCollections", ReplyAction="www.dorneno.com/services/IEntityService/GetCollectionsResponse")]
        string GetCollections();
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntityWithRole", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityWithRoleResponse")]
        bool LinkEntityWithRole(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, VelviVia.Entities.EntityRelationType enumEntityRelation, VelviVia.Entities.Role oRole);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetRole", ReplyAction="www.dorneno.com/services/IEntityService/GetRoleResponse")]
        VelviVia.Entities.Role GetRole(VelviVia.Entities.Entity oMainItem, VelviVia.Entities.Entity oLinkedItem);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPossibleRoles", ReplyAction="www.dorneno.com/services/IEntityService/GetPossibleRolesResponse")]
        string[] GetPossibleRoles();
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocument", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentResponse")]
        VelviVia.Entities.CaseDocument GetCaseDocument(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocumentFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentFromCollectionResponse")]
        VelviVia.Entities.CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocuments", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentsResponse")]
        VelviVia.Entities.CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocumentsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentsFromCollectionResponse")]
        VelviVia.Entities.CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkRole", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkRoleResponse")]
        bool UnlinkRole(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2, VelviVia.Entities.EntityRelationType enumEntityRelation, VelviVia.Entities.Role oRole);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetExternalIdentifierTypes", ReplyAction="www.dorneno.com/services/IEntityService/GetExternalIdentifierTypesResponse")]
        string[] GetExternalIdentifierTypes();
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedFiles", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedFilesResponse")]
        System.Collections.Generic.Dictionary<VelviVia.Entities.Entity, VelviVia.Entities.File[]> GetLinkedFiles(VelviVia.Entities.Entity oEntity, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPerson", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonResponse")]
        VelviVia.Entities.Person GetPerson(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPersonFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonFromCollectionResponse")]
        VelviVia.Entities.Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPersons", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonsResponse")]
        VelviVia.Entities.Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPersonsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonsFromCollectionResponse")]
        VelviVia.Entities.Person[] GetPersonsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFile", ReplyAction="www.dorneno.com/services/IEntityService/GetFileResponse")]
        VelviVia.Entities.File GetFile(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadAsPDF", ReplyAction="www.dorneno.com/services/IEntityService/DownloadAsPDFResponse")]
        System.IO.Stream DownloadAsPDF(VelviVia.Entities.File ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFile", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileResponse")]
        System.IO.Stream DownloadFile(VelviVia.Entities.File ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UploadFile", ReplyAction="www.dorneno.com/services/IEntityService/UploadFileResponse")]
        FileMessage UploadFile(FileMessage request);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFileVersion", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileVersionResponse")]
        Stream DownloadFileVersion(string sIdentifier, VelviVia.Entities.FileVersion version);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UpdateFile", ReplyAction="www.dorneno.com/services/IEntityService/UpdateFileResponse")]
        VelviVia.Entities.File UpdateFile(VelviVia.Entities.File ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DeleteFile", ReplyAction="www.dorneno.com/services/IEntityService/DeleteFileResponse")]
        bool DeleteFile(VelviVia.Entities.File ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/ConvertToPDF", ReplyAction="www.dorneno.com/services/IEntityService/ConvertToPDFResponse")]
        bool ConvertToPDF(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFileFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetFileFromCollectionResponse")]
        VelviVia.Entities.File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFileVersionByEntity", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileVersionByEntityResponse")]
        Stream DownloadFileVersionByEntity(VelviVia.Entities.File ent, VelviVia.Entities.FileVersion version);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntities", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesResponse")]
        VelviVia.Entities.Entity[] GetLinkedEntities(VelviVia.Entities.Entity entity, string sRelEntity, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntities", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesResponse")]
        VelviVia.Entities.Entity[] GetLinkedRelEntities(VelviVia.Entities.Entity entity, VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Insert", ReplyAction="www.dorneno.com/services/IEntityService/InsertResponse")]
        VelviVia.Entities.Entity Insert(VelviVia.Entities.Entity ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/InsertFile", ReplyAction="www.dorneno.com/services/IEntityService/InsertFileResponse")]
        VelviVia.Entities.File InsertFile(VelviVia.Entities.File ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Update", ReplyAction="www.dorneno.com/services/IEntityService/UpdateResponse")]
        VelviVia.Entities.Entity Update(VelviVia.Entities.Entity ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UpdateEntities", ReplyAction="www.dorneno.com/services/IEntityService/UpdateEntitiesResponse")]
        VelviVia.Entities.Entity[] UpdateEntities(VelviVia.Entities.Entity[] entities);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Delete", ReplyAction="www.dorneno.com/services/IEntityService/DeleteResponse")]
        bool Delete(VelviVia.Entities.Entity ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntity", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityResponse")]
        bool LinkEntity(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntity", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntityResponse")]
        bool UnlinkEntity(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntities", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntitiesResponse")]
        bool LinkEntities(VelviVia.Entities.Entity ent, VelviVia.Entities.Entity[] entities);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntities", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntitiesResponse")]
        bool UnlinkEntities(VelviVia.Entities.Entity ent, VelviVia.Entities.Entity[] entities);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/InsertEntities", ReplyAction="www.dorneno.com/services/IEntityService/InsertEntitiesResponse")]
        VelviVia.Entities.Entity[] InsertEntities(VelviVia.Entities.Entity[] entities);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DeleteEntities", ReplyAction="www.dorneno.com/services/IEntityService/DeleteEntitiesResponse")]
        bool DeleteEntities(VelviVia.Entities.Entity[] entities);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/CheckIn", ReplyAction="www.dorneno.com/services/IEntityService/CheckInResponse")]
        VelviVia.Entities.Entity CheckIn(VelviVia.Entities.Entity ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/CheckOut", ReplyAction="www.dorneno.com/services/IEntityService/CheckOutResponse")]
        VelviVia.Entities.Entity CheckOut(VelviVia.Entities.Entity ent);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCollectionIdentifiers", ReplyAction="www.dorneno.com/services/IEntityService/GetCollectionIdentifiersResponse")]
        System.Data.DataTable GetCollectionIdentifiers(string sEntityType);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPossibleTableValues", ReplyAction="www.dorneno.com/services/IEntityService/GetPossibleTableValuesResponse")]
        System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(VelviVia.Entities.Entity ent, string sPropertyName, string sStartsWith, string[] lstUpperLevelValues);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntityWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityWithRelationTypeResponse")]
        bool LinkEntityWithRelationType(VelviVia.Entities.Entity oEntity1, VelviVia.Entities.Entity oEntity2, VelviVia.Entities.EntityRelationType enumEntityRelType);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocument", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentResponse")]
        VelviVia.Entities.Document GetDocument(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentFromCollectionResponse")]
        VelviVia.Entities.Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocuments", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentsResponse")]
        VelviVia.Entities.Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentsFromCollectionResponse")]
        VelviVia.Entities.Document[] GetDocumentsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBAGObject", ReplyAction="www.dorneno.com/services/IEntityService/GetBAGObjectResponse")]
        VelviVia.Entities.Government.BAGObject GetBAGObject(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBAGObjectFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetBAGObjectFromCollectionResponse")]
        VelviVia.Entities.Government.BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBAGObjects", ReplyAction="www.dorneno.com/services/IEntityService/GetBAGObjectsResponse")]
        VelviVia.Entities.Government.BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBagObjectsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetBagObjectsFromCollectionResponse")]
        VelviVia.Entities.Government.BAGObject[] GetBagObjectsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompany", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyResponse")]
        VelviVia.Entities.Company GetCompany(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyFromCollectionResponse")]
        VelviVia.Entities.Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanies", ReplyAction="www.dorneno.com/services/IEntityService/GetCompaniesResponse")]
        VelviVia.Entities.Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompaniesFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompaniesFromCollectionResponse")]
        VelviVia.Entities.Company[] GetCompaniesFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHR", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRResponse")]
        VelviVia.Entities.Government.CompanyNHR GetCompanyNHR(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHRFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRFromCollectionResponse")]
        VelviVia.Entities.Government.CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHRs", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRsResponse")]
        VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHRsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRsFromCollectionResponse")]
        VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCase", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseResponse")]
        VelviVia.Entities.Case GetCase(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseFromCollectionResponse")]
        VelviVia.Entities.Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCases", ReplyAction="www.dorneno.com/services/IEntityService/GetCasesResponse")]
        VelviVia.Entities.Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCasesFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCasesFromCollectionResponse")]
        VelviVia.Entities.Case[] GetCasesFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseType", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypeResponse")]
        VelviVia.Entities.CaseType GetCaseType(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseTypeFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypeFromCollectionResponse")]
        VelviVia.Entities.CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseTypes", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypesResponse")]
        VelviVia.Entities.CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseTypesFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypesFromCollectionResponse")]
        VelviVia.Entities.CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizen", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizenResponse")]
        VelviVia.Entities.Government.Citizen GetCitizen(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizenFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizenFromCollectionResponse")]
        VelviVia.Entities.Government.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizens", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizensResponse")]
        VelviVia.Entities.Government.Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizensFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizensFromCollectionResponse")]
        VelviVia.Entities.Government.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFolder", ReplyAction="www.dorneno.com/services/IEntityService/GetFolderResponse")]
        VelviVia.Entities.Folder GetFolder(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFolderFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetFolderFromCollectionResponse")]
        VelviVia.Entities.Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFolders", ReplyAction="www.dorneno.com/services/IEntityService/GetFoldersResponse")]
        VelviVia.Entities.Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFoldersFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetFoldersFromCollectionResponse")]
        VelviVia.Entities.Folder[] GetFoldersFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LogAudit", ReplyAction="www.dorneno.com/services/IEntityService/LogAuditResponse")]
        bool LogAudit(VelviVia.Entities.Entity ent, string sAuditMessage);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UpdateIdentifier", ReplyAction="www.dorneno.com/services/IEntityService/UpdateIdentifierResponse")]
        bool UpdateIdentifier(VelviVia.Entities.Entity ent, string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecision", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionResponse")]
        VelviVia.Entities.CaseDecision GetCaseDecision(string sIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisionFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionFromCollectionResponse")]
        VelviVia.Entities.CaseDecision GetCaseDecisionFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisions", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionsResponse")]
        VelviVia.Entities.CaseDecision[] GetCaseDecisions(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisionsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionsFromCollectionResponse")]
        VelviVia.Entities.CaseDecision[] GetCaseDecisionsFromCollection(string sCollectionIdentifier, VelviVia.Filters.Filter filter);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFilePart", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFilePartResponse")]
        FilePart DownloadFilePart(VelviVia.Entities.File ent, string sPartDownloadToken, VelviVia.Entities.FileVersion fVersion, bool bAsPDF);
        
        [OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UploadFilePart", ReplyAction="www.dorneno.com/services/IEntityService/UploadFilePartResponse")]
        string UploadFilePart(byte[] baFileData, VelviVia.Entities.File oFileEntity, string sPartUploadToken, bool bEndUpload);
    }
}
