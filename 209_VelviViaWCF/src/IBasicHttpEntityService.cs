/*
 * Defines the WCF service contract for an entity store reached over plain HTTP. Through it,
 * callers read, insert, update, delete, link and unlink entities, move file content as whole
 * streams, byte arrays or parts, and query collections. Each entity family gets the same reads:
 * one item by identifier, one item by identifier within a named collection, several items from an
 * identifier array and a collection-identifier array, and a filtered query over one collection.
 * Nearly every operation takes a string token, and GetToken turns system credentials into a
 * string. Base-typed arguments and results rely on a shared known-type provider so that derived
 * entity and filter types can be serialized.
 */
using VelviVia.Entities;
using VelviVia.Entities.Government;
using VelviVia.Filters;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using Stream = System.IO.Stream;
using CaseMetaData = VelviVia.Entities.CaseMetaData;

namespace VelviVia.WCF
{
    /// <summary>
    /// The Namespace value becomes the XML namespace of every message and of the published
    /// metadata. Changing it breaks clients generated from the current contract, even if no member
    /// changes.
    /// </summary>
    [ServiceContract(Namespace = "www.dorneno.com/services")]
    public interface IBasicHttpEntityService
    {
        #region IBasicHttp

        /// <summary>
        /// Name gives each overload its own wire operation name. WCF rejects a contract in which
        /// two operations resolve to the same name, so each overload needs a distinct Name, or must
        /// be the single one left on the default method name. Renaming any of these strings changes
        /// the operation that clients call.
        /// </summary>
        [OperationContract(Name = "GetDocument")]
        Document GetDocument(string sIdentifier, string sToken);

        /// <summary>
        /// Reads one document by identifier, but also names the collection to look in. It is
        /// published as GetDocumentFromCollection.
        /// </summary>
        [OperationContract(Name = "GetDocumentFromCollection")]
        Document GetDocument(string sIdentifier, string sCollectionIdentifier, string sToken);

        /// <summary>
        /// Without a Name, this batch read is published under the method name GetDocuments. That is
        /// why its filtered overload must carry GetDocumentsFromCollection. The signature alone
        /// fixes no relation between the lengths or order of the two arrays.
        /// </summary>
        [OperationContract]
        Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        /// <summary>
        /// Filter is a base-type parameter, so the serializer accepts only the concrete types
        /// returned by the provider's GetKnownTypes method. A filter subclass missing from that
        /// list fails to deserialize.
        /// </summary>
        [OperationContract(Name = "GetDocumentsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Document[] GetDocuments(string sCollectionIdentifier, Filter filter, string sToken);

        [OperationContract(Name = "GetBAGObject")]
        BAGObject GetBAGObject(string sIdentifier, string sToken);

        [OperationContract(Name = "GetBAGObjectFromCollection")]
        BAGObject GetBAGObject(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        /// <summary>
        /// The wire name spells "Bag" where the sibling operations use "BAG". XML names are
        /// case-sensitive, so clients must call exactly GetBagObjectsFromCollection, and changing
        /// the spelling would break them.
        /// </summary>
        [OperationContract(Name = "GetBagObjectsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        BAGObject[] GetBAGObjects(string sCollectionIdentifier, Filter filter, string sToken);

        [OperationContract(Name = "GetCompany")]
        Company GetCompany(string sIdentifier, string sToken);

        [OperationContract(Name = "GetCompanyFromCollection")]
        Company GetCompany(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetCompaniesFromCollection")]

        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Company[] GetCompanies(string sCollectionIdentifier, Filter filter, string sToken);

        [OperationContract(Name = "GetCompanyNHR")]
        CompanyNHR GetCompanyNHR(string sIdentifier, string sToken);

        [OperationContract(Name = "GetCompanyNHRFromCollection")]
        CompanyNHR GetCompanyNHR(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetCompanyNHRsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        CompanyNHR[] GetCompanyNHRs(string sCollectionIdentifier, Filter filter, string sToken);

        [OperationContract(Name = "GetCase")]
        Case GetCase(string sIdentifier, string sToken);

        [OperationContract(Name = "GetCaseFromCollection")]
        Case GetCase(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetCasesFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Case[] GetCases(string sCollectionIdentifier, Filter filter, string sToken);

        [OperationContract(Name = "GetCaseType")]
        CaseType GetCaseType(string sIdentifier, string sToken);

        [OperationContract(Name = "GetCaseTypeFromCollection")]
        CaseType GetCaseType(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetCaseTypesFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        CaseType[] GetCaseTypes(string sCollectionIdentifier, Filter filter, string sToken);

        /// <summary>
        /// Takes a whole CaseType object rather than an identifier. The known-type provider covers
        /// this argument as well as the returned DocumentType array.
        /// </summary>
        [OperationContract(Name = "GetDocumentTypesFromCaseType")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        DocumentType[] GetDocumentTypesFromCaseType(CaseType oCaseType, string sToken);

        /// <summary>
        /// Picks a single document type from the given case type, matched by the sDocumentType
        /// string.
        /// </summary>
        [OperationContract(Name = "GetDocumentTypeFromCaseType")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        DocumentType GetDocumentTypeFromCaseType(CaseType oCaseType, string sDocumentType, string sToken);

        [OperationContract(Name = "GetCitizen")]
        Citizen GetCitizen(string sIdentifier, string sToken);

        [OperationContract(Name = "GetCitizenFromCollection")]
        Citizen GetCitizen(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetCitizensFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Citizen[] GetCitizens(string sCollectionIdentifier, Filter filter, string sToken);

        [OperationContract(Name = "GetFolder")]
        Folder GetFolder(string sIdentifier, string sToken);

        [OperationContract(Name = "GetFolderFromCollection")]
        Folder GetFolder(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetFoldersFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Folder[] GetFolders(string sCollectionIdentifier, Filter filter, string sToken);

        [OperationContract(Name = "GetPerson")]
        Person GetPerson(string sIdentifier, string sToken);

        [OperationContract(Name = "GetPersonFromCollection")]
        Person GetPerson(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetPersonsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Person[] GetPersons(string sCollectionIdentifier, Filter filter, string sToken);

        /// <summary>
        /// ObsoleteAttribute only raises compiler warnings in .NET code that calls through this
        /// interface. It does not appear in the service metadata, so the operation stays published
        /// and callable.
        /// </summary>
        [Obsolete("Please use DornenoUniqueId instead of identifier")]
        [OperationContract]
        File GetFile(string sIdentifier, string sToken);

        /// <summary>
        /// Stream is System.IO.Stream through the alias at the top. Returning it lets WCF send the
        /// content as the raw message body, which is transferred incrementally only when the
        /// binding uses streamed transfer and is otherwise buffered in full.
        /// </summary>
        [OperationContract]
        Stream DownloadAsPDF(File ent, string sToken);

        [OperationContract]
        Stream DownloadFile(File ent, string sToken);

        /// <summary>
        /// This call takes no separate token argument. Everything it needs travels inside the
        /// single FileMessage, and the result comes back as another FileMessage.
        /// </summary>
        [OperationContract]
        FileMessage UploadFile(FileMessage oFM);
    
        /// <summary>
        /// Identifies the file by a string identifier plus a version, whereas
        /// DownloadFileVersionByEntity takes the full File entity.
        /// </summary>
        [OperationContract]
        [Obsolete("This method is obsolete. The recommended alternative is DownloadFileVersionByEntity.")]
        Stream DownloadFileVersion(string sIdentifier, FileVersion version, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        File UpdateFile(File ent, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool DeleteFile(File ent, string sToken);

        [OperationContract]
        bool ConvertToPDF(string sIdentifier, string sToken);

        /// <summary>
        /// Finds a file through its parent. The parent's identifier, collection identifier and
        /// entity type name are all passed as plain strings.
        /// </summary>
        [OperationContract]
        File GetFileFromCollection(string sIdentifier,string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType, string sToken);

        [OperationContract]
        Stream DownloadFileVersionByEntity(File ent, FileVersion version, string sToken);

        /// <summary>
        /// Fetches file content in pieces rather than as one Stream. Each call passes a
        /// part-download token, a version and the bAsPDF flag, and gets back one FilePart, so
        /// content can be read over several calls.
        /// </summary>
        [OperationContract]
        FilePart DownloadFilePart(File ent, string sPartDownloadToken, FileVersion fVersion, bool bAsPDF, string sToken);

        /// <summary>
        /// The related entity type is given as a string here. The overload below takes an Entity
        /// instead and is published as GetLinkedRelEntities.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier, string sToken);

        [OperationContract(Name = "GetLinkedRelEntities")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntities(Entity entity, Entity oRelEntity, string sCollectionIdentifier, string sToken);

        /// <summary>
        /// Insert, Update and Delete accept the Entity base type, so the known-type provider must
        /// list every concrete entity class a client might send. An unlisted subclass fails during
        /// deserialization, before the operation is dispatched.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity Insert(Entity ent, string sToken);

        /// <summary>
        /// Registers File directly as a known type instead of drawing on the provider's list, so
        /// this operation does not depend on what GetKnownTypes returns.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(File))]
        File InsertFile(File ent, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity Update(Entity ent, string sToken);

        /// <summary>
        /// Batch form of Update: one call carries many entities and returns an entity array.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] UpdateEntities(Entity[] entities, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool Delete(Entity ent, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LinkEntity(Entity ent1, Entity ent2, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool UnlinkEntity(Entity ent1, Entity ent2, string sToken);

        /// <summary>
        /// Links one entity to every entity in the array in a single call. The single bool result
        /// gives no outcome per item.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LinkEntities(Entity ent, Entity[] entities, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool UnlinkEntities(Entity ent, Entity[] entities, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] InsertEntities(Entity[] entities, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool DeleteEntities(Entity[] entities, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity CheckIn(Entity ent, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity CheckOut(Entity ent, string sToken);

        /// <summary>
        /// Takes system credentials instead of a token and returns a string. It and UploadFile are
        /// the only operations here without an sToken argument.
        /// </summary>
        [OperationContract]
        string GetToken(string sSystemId, string sSystemPwd);

        /// <summary>
        /// A DataTable is serialized together with its schema, so clients receive the column
        /// definitions along with the rows.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        DataTable GetCollectionIdentifiers(string sEntityType, string sToken);

        /// <summary>
        /// Looks up values for the property named by sPropertyName on the given entity, narrowed by
        /// a starting prefix and by a list of higher-level values. The dictionary crosses the wire
        /// as an array of key/value pairs.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Dictionary<string, string> GetPossibleTableValues(Entity ent, string sPropertyName, string sStartsWith, List<string> lstUpperLevelValues, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool UnlinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType, string sToken);

        /// <summary>
        /// Links an entity through a contact entity and an address entity passed together.
        /// UnlinkEntityViaRelatedEntity takes the same three entities.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool UnlinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, string sToken);

        [OperationContract(Name = "GetLinkedRelEntitiesWithRelationType")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, string sToken);

        [OperationContract]
        MailingCode GetMailingCode(string sIdentifier, string sToken);

        [OperationContract(Name = "GetMeeting")]
        Meeting GetMeeting(string sIdentifier, string sToken);

        [OperationContract(Name = "GetMeetingFromCollection")]
        Meeting GetMeeting(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetMeetingsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Meeting[] GetMeetings(string sCollectionIdentifier, Filter filter, string sToken);

        /// <summary>
        /// The out parameter becomes part of the response message, so the caller receives a record
        /// count alongside the meetings. It needs its own Name because it is a third GetMeetings
        /// overload.
        /// </summary>
        [OperationContract(Name = "GetMeetingsWithCountFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Meeting[] GetMeetings(string sCollectionIdentifier, Filter filter, out int RecordCount, string sToken);

        [OperationContract(Name = "GetTopic")]
        Topic GetTopic(string sIdentifier, string sToken);

        [OperationContract(Name = "GetTopicFromCollection")]
        Topic GetTopic(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetTopicsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Topic[] GetTopics(string sCollectionIdentifier, Filter filter, string sToken);

        /// <summary>
        /// Four filtered linked-entity lookups follow. They differ in whether the related type is a
        /// string or an Entity, and whether a relation type is given. Each needs its own Name
        /// because all four share two method names.
        /// </summary>
        [OperationContract(Name = "GetLinkedRelEntitiesWithFilter")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntities(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, Filter oFilter, string sToken);

        [OperationContract(Name = "GetLinkedEntitiesWithFilter")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntities(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter, string sToken);

        [OperationContract(Name = "GetLinkedEntitiesWithRelationTypeFilter")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType,Filter oFilter, string sToken);

        [OperationContract(Name = "GetLinkedRelEntitiesWithRelationTypeFilter")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter, string sToken);

        /// <summary>
        /// System.Threading.Tasks is not imported, so Task here resolves to a type from this
        /// program's own namespaces. The operation is therefore synchronous and returns that type,
        /// not an awaitable.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Task GetTask(string sIdentifier, string sCollectionIdentifier, Entity oParentEntity, string sToken); 
        
        /// <summary>
        /// A List&lt;Entity&gt; result is serialized as a plain array. Generated clients typically
        /// see an array unless they are configured to use lists.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        List<Entity> GetTasksByCategory(TaskCategory eTaskCategory, string sUserName, Filter filter, string sToken); 

        /// <summary>
        /// Sends the whole file as one byte array in a single message. The entire content is held
        /// in memory and is bounded by the binding's maximum message size, unlike the part-based
        /// UploadFilePart.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool UploadFileByStream(byte[] baFileData, File oFileEntity, string sToken);

        /// <summary>
        /// Returns all collections as one string rather than a structured type, so the contract
        /// does not fix the format of that string.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        string GetCollections(string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LinkEntityWithRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole, string sToken);

        /// <summary>
        /// Reads the Role stored on the link between a main and a linked entity. It is the read
        /// counterpart of LinkEntityWithRole.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Role GetRole(Entity oMainItem, Entity oLinkedItem, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        string[] GetPossibleRoles(string sToken);

        [OperationContract(Name = "GetCaseDocument")]
        CaseDocument GetCaseDocument(string sIdentifier, string sToken);

        [OperationContract(Name = "GetCaseDocumentFromCollection")]
        CaseDocument GetCaseDocument(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetCaseDocumentsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        CaseDocument[] GetCaseDocuments(string sCollectionIdentifier, Filter filter, string sToken);

        [OperationContract(Name = "GetCaseDecision")]
        CaseDecision GetCaseDecision(string sIdentifier, string sToken);

        [OperationContract(Name = "GetCaseDecisionFromCollection")]
        CaseDecision GetCaseDecision(string sIdentifier, string sCollectionIdentifier, string sToken);

        [OperationContract]
        CaseDecision[] GetCaseDecisions(string[] saIdentifiers, string[] saCollectionIdentifiers, string sToken);

        [OperationContract(Name = "GetCaseDecisionsFromCollection")]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        CaseDecision[] GetCaseDecisions(string sCollectionIdentifier, Filter filter, string sToken);

        /// <summary>
        /// The return types are nested in CaseMetaData. The using alias at the top binds that name
        /// to the class in the Entities namespace, whatever else the other imported namespaces
        /// contain.
        /// </summary>
        [OperationContract(Name = "GetCaseDecisionMetaData")]
        CaseMetaData.CaseDecisionMetaData GetCaseDecisionMetaData(Case oCase, string sBookName, string sToken);

        [OperationContract(Name = "GetCaseDocumentMetaData")]
        CaseMetaData.CaseDocumentMetaData GetCaseDocumentMetaData(Case oCase, string sBookName, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool UnlinkRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        string[] GetExternalIdentifierTypes(string sToken);

        /// <summary>
        /// The thumbnail comes back as a byte array, which text XML encodings carry as base64.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        byte[] GetThumbnail(File oFile, string sToken);

        /// <summary>
        /// Groups files by the entity they belong to. Because the dictionary travels as key/value
        /// pairs, the client's keys are freshly deserialized Entity objects, not references to the
        /// entity the caller sent.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        Dictionary<Entity, List<File>> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier, string sToken);

        /// <summary>
        /// Uploads content in chunks: each call carries one byte array together with
        /// sPartUploadToken and the bEndUpload flag. The returned string is the only value the
        /// contract hands back between calls.
        /// </summary>
        [OperationContract]
        string UploadFilePart(byte[] baFileData, File oFileEntity, string sPartUploadToken,bool bEndUpload, string sToken);

        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        bool LogAudit(Entity ent, string sAuditMessage, string sToken);

        /// <summary>
        /// Starts a merge for the entity, using the template chosen by sTemplateKey, and returns a
        /// string.
        /// </summary>
        [OperationContract]
        [ServiceKnownType("GetKnownTypes", typeof(KnowTypesProvider))]
        string StartMerge(Entity ent, string sTemplateKey, string sToken);

        #endregion

        #region BasicHttpBinding

        /// <summary>
        /// Without an OperationContract attribute, WCF leaves this member out of the published
        /// contract. Remote clients therefore cannot call it, although implementers of the
        /// interface must still provide it.
        /// </summary>
        bool UpdateIdentifier(Entity ent, string sIdentifier, string sToken);

        #endregion
    }
}
