/*
 * Declares the WCF service contract through which clients fetch, create, change, delete, link and
 * transfer the program's entities, such as documents, cases, companies, persons, folders,
 * meetings, topics, tasks and files. Most entity types get the same four read operations: one by
 * identifier, one by identifier within a collection, a batch form taking an identifier array and a
 * collection-identifier array, and one listing a collection through a Filter. Write and link
 * operations take the base Entity type, and file content travels as a Stream, as a byte array or
 * in parts. Operations whose parameters or results can hold derived types ask KnowTypesProvider
 * for the extra types the serializer must accept.
 */
namespace VelviVia.WCF {
    using VelviVia;
    using VelviVia.Entities;
    using VelviVia.Entities.CaseMetaData;
    using VelviVia.Entities.Government;
    using VelviVia.Filters;
    using System;
    using System.Data;
    using System.IO;
    using System.ServiceModel;
    using File = VelviVia.Entities.File;

    /// <summary>
    /// The Namespace given here becomes the XML namespace of every message and of the published
    /// metadata, so changing it breaks clients generated against the current contract.
    /// </summary>
    [ServiceContract(Namespace="www.dorneno.com/services")]
    public interface IEntityService {
        /// <summary>
        /// WCF rejects a contract in which two operations share a name, so each overloaded C#
        /// method needs its own Name. That Name is what clients call on the wire, so renaming one
        /// breaks existing callers.
        /// </summary>
        [OperationContract(Name="GetDocument")]
        Document GetDocument(string sIdentifier);
        
        [OperationContract(Name="GetDocumentFromCollection")]
        Document GetDocument(string sIdentifier, string sCollectionIdentifier);
        
        /// <summary>
        /// With no Name, the wire name is the method name, GetDocuments. The filter overload below
        /// must therefore keep its own distinct Name.
        /// </summary>
        [OperationContract]
        Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        /// <summary>
        /// When the contract loads, WCF calls the static method GetKnownTypes on KnowTypesProvider
        /// and adds the returned types as known types for this operation only. This lets a derived
        /// object travel where the signature declares a base type such as Filter. The
        /// identifier-only overloads above lack the attribute, so only their declared types are
        /// known to them.
        /// </summary>
        [OperationContract(Name="GetDocumentsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Document[] GetDocuments(string sCollectionIdentifier, Filter filter);
        
        [OperationContract(Name="GetBAGObject")]
        BAGObject GetBAGObject(string sIdentifier);
        
        [OperationContract(Name="GetBAGObjectFromCollection")]
        BAGObject GetBAGObject(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        /// <summary>
        /// The wire name is spelled exactly as written here, so generated clients must use this
        /// casing rather than the C# method name.
        /// </summary>
        [OperationContract(Name="GetBagObjectsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        BAGObject[] GetBAGObjects(string sCollectionIdentifier, Filter filter);
        
        [OperationContract(Name="GetCompany")]
        Company GetCompany(string sIdentifier);
        
        [OperationContract(Name="GetCompanyFromCollection")]
        Company GetCompany(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetCompaniesFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Company[] GetCompanies(string sCollectionIdentifier, Filter filter);
        
        [OperationContract(Name="GetCompanyNHR")]
        CompanyNHR GetCompanyNHR(string sIdentifier);
        
        [OperationContract(Name="GetCompanyNHRFromCollection")]
        CompanyNHR GetCompanyNHR(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetCompanyNHRsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        CompanyNHR[] GetCompanyNHRs(string sCollectionIdentifier, Filter filter);
        
        [OperationContract(Name="GetCase")]
        Case GetCase(string sIdentifier);
        
        [OperationContract(Name="GetCaseFromCollection")]
        Case GetCase(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetCasesFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Case[] GetCases(string sCollectionIdentifier, Filter filter);
        
        /// <summary>
        /// Both operations work from a CaseType the client already holds. The second narrows the
        /// result to the single document type named by the string.
        /// </summary>
        [OperationContract(Name="GetDocumentTypesFromCaseType")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        DocumentType[] GetDocumentTypesFromCaseType(CaseType oCaseType);
        
        [OperationContract(Name="GetDocumentTypeFromCaseType")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        DocumentType GetDocumentTypeFromCaseType(CaseType oCaseType, string sDocumentType);
        
        [OperationContract(Name="GetCaseType")]
        CaseType GetCaseType(string sIdentifier);
        
        [OperationContract(Name="GetCaseTypeFromCollection")]
        CaseType GetCaseType(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetCaseTypesFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        CaseType[] GetCaseTypes(string sCollectionIdentifier, Filter filter);
        
        [OperationContract(Name="GetCitizen")]
        Citizen GetCitizen(string sIdentifier);
        
        [OperationContract(Name="GetCitizenFromCollection")]
        Citizen GetCitizen(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetCitizensFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Citizen[] GetCitizens(string sCollectionIdentifier, Filter filter);
        
        [OperationContract(Name="GetFolder")]
        Folder GetFolder(string sIdentifier);
        
        [OperationContract(Name="GetFolderFromCollection")]
        Folder GetFolder(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetFoldersFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Folder[] GetFolders(string sCollectionIdentifier, Filter filter);
        
        [OperationContract(Name="GetPerson")]
        Person GetPerson(string sIdentifier);
        
        [OperationContract(Name="GetPersonFromCollection")]
        Person GetPerson(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetPersonsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Person[] GetPersons(string sCollectionIdentifier, Filter filter);
        
        /// <summary>
        /// Obsolete only raises compiler warnings for code built against this interface. The
        /// operation stays in the contract and can still be called over the wire.
        /// </summary>
        [System.Obsolete("Please use DornenoUniqueId instead of identifier")]
        [OperationContract]
        File GetFile(string sIdentifier);
        
        /// <summary>
        /// Returning a Stream lets WCF send the content without buffering it whole when the binding
        /// is configured for streaming. The client must read the stream and close it.
        /// </summary>
        [OperationContract]
        Stream DownloadAsPDF(File ent);
        
        [OperationContract]
        Stream DownloadFile(File ent);
        
        /// <summary>
        /// Both request and response use the FileMessage type, so what the server returns arrives
        /// in the same shape the client sent.
        /// </summary>
        [OperationContract]
        FileMessage UploadFile(FileMessage oFM);
        
        /// <summary>
        /// This variant picks the file by a string identifier. DownloadFileVersionByEntity below
        /// takes the File entity together with the FileVersion instead.
        /// </summary>
        [System.Obsolete("This method is obsolete. The recommended alternative is DownloadFileVersionByEntity.")]
        [OperationContract]
        Stream DownloadFileVersion(string sIdentifier, FileVersion version);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        File UpdateFile(File ent);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        bool DeleteFile(File ent);
        
        [OperationContract]
        bool ConvertToPDF(string sIdentifier);
        
        /// <summary>
        /// Finds the file through its parent: the parent's identifier, its collection and its
        /// entity type are passed as plain strings.
        /// </summary>
        [OperationContract]
        File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType);
        
        [OperationContract]
        Stream DownloadFileVersionByEntity(File ent, FileVersion version);
        
        /// <summary>
        /// Returns a FilePart instead of a Stream. The caller passes a part token, the version and
        /// a flag for PDF output, so a download can span several calls.
        /// </summary>
        [OperationContract]
        FilePart DownloadFilePart(File ent, string sPartDownloadToken, FileVersion fVersion, bool bAsPDF);
        
        /// <summary>
        /// These two overloads differ only in how the related side is given: by a string here, by
        /// an Entity in the GetLinkedRelEntities variant. The later overloads follow the same wire
        /// naming, where "Rel" marks the Entity form and "WithFilter" adds a Filter.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract(Name="GetLinkedRelEntities")]
        Entity[] GetLinkedEntities(Entity entity, Entity oRelEntity, string sCollectionIdentifier);
        
        /// <summary>
        /// Insert and Update both take and return the base Entity type. The known-type provider
        /// must therefore supply every concrete entity type sent or returned; the serializer
        /// rejects a derived type it was not told about.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity Insert(Entity ent);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        File InsertFile(File ent);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity Update(Entity ent);
        
        /// <summary>
        /// Batch forms of Update, Insert and Delete move many entities in one message, so every
        /// element's concrete type must also be a known type.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] UpdateEntities(Entity[] entities);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        bool Delete(Entity ent);
        
        /// <summary>
        /// Link and Unlink work in pairs, as do LinkEntities and UnlinkEntities, which relate one
        /// entity to each element of an array. The bool result is the only outcome the contract
        /// reports.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LinkEntity(Entity ent1, Entity ent2);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool UnlinkEntity(Entity ent1, Entity ent2);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        bool LinkEntities(Entity ent, Entity[] entities);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        bool UnlinkEntities(Entity ent, Entity[] entities);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        Entity[] InsertEntities(Entity[] entities);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        bool DeleteEntities(Entity[] entities);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        Entity CheckIn(Entity ent);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity CheckOut(Entity ent);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        DataTable GetCollectionIdentifiers(string sEntityType);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(Entity ent, string sPropertyName, string sStartsWith, System.Collections.Generic.List<string> lstUpperLevelValues);
        
        /// <summary>
        /// These variants add an EntityRelationType, so the same two entities can be linked or
        /// unlinked under a specific relation kind.
        /// </summary>
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        bool LinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        bool UnlinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType);
        
        /// <summary>
        /// Links or unlinks the first entity through two others passed alongside it, named contact
        /// and address in the parameters.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        bool UnlinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity);
        
        /// <summary>
        /// The relation-type form of the linked-entity lookups; the Rel variant below names the
        /// related side by an Entity rather than a string.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract(Name="GetLinkedRelEntitiesWithRelationType")]
        Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType);
        
        /// <summary>
        /// Only a by-identifier form exists for MailingCode; there is no collection, batch or
        /// filter operation.
        /// </summary>
        [OperationContract]
        MailingCode GetMailingCode(string sIdentifier);
        
        [OperationContract(Name="GetMeeting")]
        Meeting GetMeeting(string sIdentifier);
        
        [OperationContract(Name="GetMeetingFromCollection")]
        Meeting GetMeeting(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetMeetingsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Meeting[] GetMeetings(string sCollectionIdentifier, Filter filter);
        
        /// <summary>
        /// WCF returns the out parameter inside the reply message alongside the array. The Name
        /// keeps this overload apart from the plain filter overload above it.
        /// </summary>
        [OperationContract(Name="GetMeetingsWithCountFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Meeting[] GetMeetings(string sCollectionIdentifier, Filter filter, out int RecordCount);
        
        [OperationContract(Name="GetTopic")]
        Topic GetTopic(string sIdentifier);
        
        [OperationContract(Name="GetTopicFromCollection")]
        Topic GetTopic(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetTopicsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Topic[] GetTopics(string sCollectionIdentifier, Filter filter);
        
        /// <summary>
        /// Filter-taking versions of the linked-entity lookups, named by the "Rel" and "WithFilter"
        /// pattern described at GetLinkedEntities.
        /// </summary>
        [OperationContract(Name="GetLinkedRelEntitiesWithFilter")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntities(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, Filter oFilter);
        
        [OperationContract(Name="GetLinkedEntitiesWithFilter")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntities(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter);
        
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract(Name="GetLinkedEntitiesWithRelationTypeFilter")]
        Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter);
        
        [OperationContract(Name="GetLinkedRelEntitiesWithRelationTypeFilter")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter);
        
        /// <summary>
        /// Unlike the other single-entity getters, GetTask also takes a parent Entity along with
        /// the identifier and collection.
        /// </summary>
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        Task GetTask(string sIdentifier, string sCollectionIdentifier, Entity oParentEntity);
        
        /// <summary>
        /// A List&lt;Entity&gt; is serialized as a plain collection, so a generated client may see
        /// it as an array or a list depending on its proxy settings.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        System.Collections.Generic.List<Entity> GetTasksByCategory(TaskCategory eTaskCategory, string sUserName, Filter filter);
        
        /// <summary>
        /// The collections come back as one string; the contract puts no structure on it.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        string GetCollections();
        
        /// <summary>
        /// Role linking pairs with UnlinkRole further down, which takes the same four arguments.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LinkEntityWithRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Role GetRole(Entity oMainItem, Entity oLinkedItem);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        string[] GetPossibleRoles();
        
        /// <summary>
        /// CaseDocument and CaseDecision follow the same four read operations as the other entity
        /// types.
        /// </summary>
        [OperationContract(Name="GetCaseDocument")]
        CaseDocument GetCaseDocument(string sIdentifier);
        
        [OperationContract(Name="GetCaseDocumentFromCollection")]
        CaseDocument GetCaseDocument(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetCaseDocumentsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        CaseDocument[] GetCaseDocuments(string sCollectionIdentifier, Filter filter);
        
        [OperationContract(Name="GetCaseDecision")]
        CaseDecision GetCaseDecision(string sIdentifier);
        
        [OperationContract(Name="GetCaseDecisionFromCollection")]
        CaseDecision GetCaseDecision(string sIdentifier, string sCollectionIdentifier);
        
        [OperationContract]
        CaseDecision[] GetCaseDecisions(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [OperationContract(Name="GetCaseDecisionsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        CaseDecision[] GetCaseDecisions(string sCollectionIdentifier, Filter filter);
        
        /// <summary>
        /// The metadata operations are keyed by a Case and a book name string, not by an
        /// identifier.
        /// </summary>
        [OperationContract(Name="GetCaseDecisionMetaData")]
        CaseDecisionMetaData GetCaseDecisionMetaData(Case oCase, string sBookName);
        
        [OperationContract(Name="GetCaseDocumentMetaData")]
        CaseDocumentMetaData GetCaseDocumentMetaData(Case oCase, string sBookName);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool UnlinkRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole);
        
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        string[] GetExternalIdentifierTypes();
        
        /// <summary>
        /// The thumbnail is returned as a byte array inside the message, so unlike a Stream it is
        /// buffered whole and must fit the binding's maximum received message size.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        byte[] GetThumbnail(File oFile);
        
        /// <summary>
        /// A Dictionary is serialized as a list of key/value pairs, and the client rebuilds it with
        /// new Entity instances as keys. Looking up a value with a separately obtained Entity
        /// therefore depends on how Entity defines equality.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        System.Collections.Generic.Dictionary<Entity, System.Collections.Generic.List<File>> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier);
        
        /// <summary>
        /// Each call carries its chunk as a byte array with the File entity, a part token and an
        /// end flag, and returns a string. Every chunk must fit within a single message.
        /// </summary>
        [OperationContract]
        string UploadFilePart(byte[] baFileData, File oFileEntity, string sPartUploadToken, bool bEndUpload);
        
        /// <summary>
        /// Records an audit message against the given entity and reports the outcome as a bool.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LogAudit(Entity ent, string sAuditMessage);
        
        /// <summary>
        /// Changes an entity's identifier to the string given; the contract returns only a bool.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool UpdateIdentifier(Entity ent, string sIdentifier);
        
        /// <summary>
        /// StartMerge takes an entity and a template key and returns a string; the contract puts no
        /// further structure on the result.
        /// </summary>
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        [OperationContract]
        string StartMerge(Entity ent, string sTemplateKey);
    }
}
