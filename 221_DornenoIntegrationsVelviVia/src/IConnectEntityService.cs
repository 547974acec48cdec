/*
 * Declares the contract for a service over VelviVia entities, and a factory that builds one such
 * service from an EntityServiceSetting. Most entity kinds are read through the same set of four
 * calls: one by identifier, one by identifier within a collection, a batch taking identifier and
 * collection-identifier arrays, and a filtered read of a whole collection. Other calls cover
 * insert, update, delete, check-in and check-out, and linking or unlinking entities, either
 * plainly, with an EntityRelationType, or with a Role. File content moves as Stream, byte[],
 * FileMessage or FilePart values, and FileVersion values select a version. The interface itself
 * keeps no state and fixes no call order.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using VelviVia.Filters;
using Dorneno.Integrations.VelviVia.Proxy;

namespace Dorneno.Integrations.VelviVia
{
    using VelviVia = global::VelviVia;
    /// <summary>
    /// Inside this namespace, a qualified name starting with VelviVia resolves through the alias
    /// above to the root VelviVia namespace, not to the enclosing Dorneno.Integrations.VelviVia
    /// namespace.
    /// </summary>
    public interface IConnectEntityService
    {
        /// <summary>
        /// Takes no arguments, so its result can depend only on state held by the implementing
        /// instance.
        /// </summary>
        bool IsValid();

        /// <summary>
        /// The relation type is part of the signature, so the same two entities can be targeted
        /// under a given EntityRelationType, unlike UnlinkEntity, which takes only the pair.
        /// </summary>
        bool UnlinkEntityWithRelationType(VelviVia.Entities.Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType);

        /// <summary>
        /// Takes three entities, a main entity, a contact entity and an address entity, and returns
        /// a bool. UnlinkEntityViaRelatedEntity below takes the same three parameters.
        /// </summary>
        bool LinkEntityViaRelatedEntity(VelviVia.Entities.Entity oEntity,
            VelviVia.Entities.Entity oContactEntity, VelviVia.Entities.Entity oAddressEntity);

        bool UnlinkEntityViaRelatedEntity(VelviVia.Entities.Entity oEntity,
            VelviVia.Entities.Entity oContactEntity, VelviVia.Entities.Entity oAddressEntity);

        /// <summary>
        /// The related side is named by the string sRelEntity, while the Rel variant below takes an
        /// Entity instance for it.
        /// </summary>
        VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationType(
            VelviVia.Entities.Entity oEntity, string sRelEntity,
            string sCollectionIdentifier,
            EntityRelationType enumEntityRelType);

        VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationType(VelviVia.Entities.Entity oEntity,
            VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier,
            EntityRelationType enumEntityRelType);

        /// <summary>
        /// MailingCode is the only entity type here with a single get by identifier and no
        /// collection, batch or filter forms.
        /// </summary>
        VelviVia.Entities.MailingCode GetMailingCode(string sIdentifier);

        VelviVia.Entities.Meeting GetMeeting(string sIdentifier);

        VelviVia.Entities.Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier);

        /// <summary>
        /// The two arrays are separate parameters, and nothing in the signature ties their lengths
        /// or element order together.
        /// </summary>
        VelviVia.Entities.Meeting[]
            GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers);

        VelviVia.Entities.Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, Filter filter);

        VelviVia.Entities.Topic GetTopic(string sIdentifier);

        VelviVia.Entities.Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.Topic[]
            GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers);

        VelviVia.Entities.Topic[] GetTopicsFromCollection(string sCollectionIdentifier, Filter filter);

        /// <summary>
        /// This is the filtered form of GetLinkedRelEntities, and the ...WithRelationTypeFilter
        /// calls add an EntityRelationType on top of the Filter.
        /// </summary>
        VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithFilter(
            VelviVia.Entities.Entity oEntity,
            VelviVia.Entities.Entity oRelEntity, string sCollectionIdentifier, Filter oFilter);

        VelviVia.Entities.Entity[] GetLinkedEntitiesWithFilter(VelviVia.Entities.Entity oEntity,
            string sRelEntity, string sCollectionIdentifier, Filter oFilter);

        VelviVia.Entities.Entity[] GetLinkedEntitiesWithRelationTypeFilter(VelviVia.Entities.Entity oEntity,
            string sRelEntity, string sCollectionIdentifier,
            EntityRelationType enumEntityRelType,
            Filter oFilter);

        VelviVia.Entities.Entity[] GetLinkedRelEntitiesWithRelationTypeFilter(
            VelviVia.Entities.Entity oEntity,
            Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter);

        VelviVia.Entities.Task GetTask(string sIdentifier, string sCollectionIdentifier,
            VelviVia.Entities.Entity oParentEntity);

        /// <summary>
        /// Returns the base Entity array rather than Task[], unlike GetTask, so a caller needing
        /// Task members must check or cast each element.
        /// </summary>
        VelviVia.Entities.Entity[] GetTasksByCategory(VelviVia.Entities.TaskCategory eTaskCategory,
            string sUserName, Filter filter);

        string GetCollections();

        /// <summary>
        /// Role-based linking. UnlinkRole takes the same four parameters, and GetRole reads the
        /// Role back for a main and linked entity pair.
        /// </summary>
        bool LinkEntityWithRole(VelviVia.Entities.Entity ent1,
            VelviVia.Entities.Entity ent2, VelviVia.Entities.EntityRelationType enumEntityRelation,
            VelviVia.Entities.Role oRole);

        VelviVia.Entities.Role GetRole(VelviVia.Entities.Entity oMainItem,
            VelviVia.Entities.Entity oLinkedItem);

        string[] GetPossibleRoles();

        VelviVia.Entities.CaseDocument GetCaseDocument(string sIdentifier);

        VelviVia.Entities.CaseDocument
            GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.CaseDocument[] GetCaseDocuments(string[] saIdentifiers,
            string[] saCollectionIdentifiers);

        VelviVia.Entities.CaseDocument[]
            GetCaseDocumentsFromCollection(string sCollectionIdentifier, Filter filter);

        VelviVia.Entities.CaseDecision GetCaseDecision(string sIdentifier);

        VelviVia.Entities.CaseDecision
            GetCaseDecisionFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.CaseDecision[] GetCaseDecisions(string[] saIdentifiers,
            string[] saCollectionIdentifiers);

        VelviVia.Entities.CaseDecision[]
            GetCaseDecisionsFromCollection(string sCollectionIdentifier, Filter filter);

        bool UnlinkRole(VelviVia.Entities.Entity ent1,
            VelviVia.Entities.Entity ent2, VelviVia.Entities.EntityRelationType enumEntityRelation,
            VelviVia.Entities.Role oRole);

        string[] GetExternalIdentifierTypes();

        /// <summary>
        /// The key type Entity resolves to VelviVia.Entities.Entity through the file's using
        /// directives. With the default comparer, a lookup finds an entry only by reference, unless
        /// Entity overrides Equals and GetHashCode.
        /// </summary>
        Dictionary<Entity, VelviVia.Entities.File[]> GetLinkedFiles(VelviVia.Entities.Entity oEntity,
            string sCollectionIdentifier);

        VelviVia.Entities.Person GetPerson(string sIdentifier);

        VelviVia.Entities.Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers);

        VelviVia.Entities.Person[] GetPersonsFromCollection(string sCollectionIdentifier, Filter filter);


        /// <summary>
        /// File is written with its full name because System.IO, imported for Stream, also has a
        /// File class, so the bare name would be ambiguous.
        /// </summary>
        VelviVia.Entities.File GetFile(string sIdentifier);

        Stream DownloadAsPDF(VelviVia.Entities.File ent);
        

        Stream DownloadFile(VelviVia.Entities.File ent);

        /// <summary>
        /// This is the only upload that passes its data in and gets its result back as the same
        /// FileMessage type.
        /// </summary>
        FileMessage UploadFile(FileMessage request);

        /// <summary>
        /// Picks a version by identifier string, while DownloadFileVersionByEntity selects it from
        /// a File entity.
        /// </summary>
        Stream DownloadFileVersion(string sIdentifier, FileVersion version);

        VelviVia.Entities.File UpdateFile(VelviVia.Entities.File ent);

        bool DeleteFile(VelviVia.Entities.File ent);


        bool ConvertToPDF(string sIdentifier);

        /// <summary>
        /// The file is located through its parent's identifier, collection and entity type, given
        /// as strings, not through a collection of its own.
        /// </summary>
        VelviVia.Entities.File GetFileFromCollection(string sIdentifier, string sParentIdentifier,
            string sParentCollectionIdentifier, string sParentEntityType);

        Stream DownloadFileVersionByEntity(VelviVia.Entities.File ent, FileVersion version);

        VelviVia.Entities.Entity[]
            GetLinkedEntities(VelviVia.Entities.Entity entity, string sRelEntity, string sCollectionIdentifier);

        //entity methods
        VelviVia.Entities.Entity[] GetLinkedRelEntities(
            VelviVia.Entities.Entity entity, VelviVia.Entities.Entity oRelEntity,
            string sCollectionIdentifier);

        /// <summary>
        /// Single-entity write calls return the entity, and the ...Entities batch forms return an
        /// array for Insert and Update. Delete and the link calls return only a bool.
        /// </summary>
        VelviVia.Entities.Entity Insert(VelviVia.Entities.Entity ent);


        VelviVia.Entities.File InsertFile(VelviVia.Entities.File ent);


        VelviVia.Entities.Entity Update(VelviVia.Entities.Entity ent);


        VelviVia.Entities.Entity[] UpdateEntities(VelviVia.Entities.Entity[] entities);


        bool Delete(VelviVia.Entities.Entity ent);


        bool LinkEntity(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2);

        bool UnlinkEntity(VelviVia.Entities.Entity ent1, VelviVia.Entities.Entity ent2);

        bool LinkEntities(VelviVia.Entities.Entity ent, VelviVia.Entities.Entity[] entities);


        bool UnlinkEntities(VelviVia.Entities.Entity ent, VelviVia.Entities.Entity[] entities);


        VelviVia.Entities.Entity[] InsertEntities(VelviVia.Entities.Entity[] entities);


        bool DeleteEntities(VelviVia.Entities.Entity[] entities);

        /// <summary>
        /// CheckIn and CheckOut both take and return the base Entity type, not File, so they are
        /// not limited to files by their signature.
        /// </summary>
        VelviVia.Entities.Entity CheckIn(VelviVia.Entities.Entity ent);


        VelviVia.Entities.Entity CheckOut(VelviVia.Entities.Entity ent);

        /// <summary>
        /// DataTable comes from System.Data, which is imported for this method.
        /// </summary>
        DataTable GetCollectionIdentifiers(string sEntityType);


        /// <summary>
        /// Returns a Dictionary, so no two entries in the result can share a key. The inputs are a
        /// property name, a sStartsWith string and an array of upper-level values.
        /// </summary>
        Dictionary<string, string> GetPossibleTableValues(VelviVia.Entities.Entity ent, string sPropertyName,
            string sStartsWith, string[] lstUpperLevelValues);


        bool LinkEntityWithRelationType(VelviVia.Entities.Entity oEntity1, VelviVia.Entities.Entity oEntity2,
            EntityRelationType enumEntityRelType);


        VelviVia.Entities.Document GetDocument(string sIdentifier);


        VelviVia.Entities.Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);


        VelviVia.Entities.Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers);


        VelviVia.Entities.Document[] GetDocumentsFromCollection(string sCollectionIdentifier, Filter filter);

        VelviVia.Entities.Government.BAGObject GetBAGObject(string sIdentifier);

        VelviVia.Entities.Government.BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.Government.BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers);

        /// <summary>
        /// The method name spells Bag, while the other BAG methods spell BAG. C# names are
        /// case-sensitive, so implementers and callers must use this exact spelling.
        /// </summary>
        VelviVia.Entities.Government.BAGObject[] GetBagObjectsFromCollection(string sCollectionIdentifier, Filter filter);

        VelviVia.Entities.Company GetCompany(string sIdentifier);

        VelviVia.Entities.Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers);

        VelviVia.Entities.Company[] GetCompaniesFromCollection(string sCollectionIdentifier, Filter filter);

        /// <summary>
        /// CompanyNHR, like BAGObject and Citizen, comes from VelviVia.Entities.Government, which
        /// is imported at the top of the file.
        /// </summary>
        VelviVia.Entities.Government.CompanyNHR GetCompanyNHR(string sIdentifier);

        VelviVia.Entities.Government.CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers);

        VelviVia.Entities.Government.CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter);

        VelviVia.Entities.Case GetCase(string sIdentifier);

        VelviVia.Entities.Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers);

        VelviVia.Entities.Case[] GetCasesFromCollection(string sCollectionIdentifier, Filter filter);

        VelviVia.Entities.CaseType GetCaseType(string sIdentifier);

        VelviVia.Entities.CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers);

        VelviVia.Entities.CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, Filter filter);

        VelviVia.Entities.Government.Citizen GetCitizen(string sIdentifier);

        VelviVia.Entities.Government.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.Government.Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers);

        VelviVia.Entities.Government.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, Filter filter);

        VelviVia.Entities.Folder GetFolder(string sIdentifier);

        VelviVia.Entities.Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier);

        VelviVia.Entities.Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers);

        VelviVia.Entities.Folder[] GetFoldersFromCollection(string sCollectionIdentifier, Filter filter);


        /// <summary>
        /// Takes an entity and a message string and returns only a bool.
        /// </summary>
        bool LogAudit(VelviVia.Entities.Entity ent, string sAuditMessage);


        bool UpdateIdentifier(VelviVia.Entities.Entity ent, string sIdentifier);


        /// <summary>
        /// bAsPDF chooses the PDF form of the part, in line with DownloadAsPDF, and fVersion names
        /// the version to read.
        /// </summary>
        FilePart DownloadFilePart(VelviVia.Entities.File ent, string sPartDownloadToken, FileVersion fVersion,
            bool bAsPDF);


        /// <summary>
        /// Data is passed as a byte array together with a token string and a bEndUpload flag, and
        /// the call returns a string.
        /// </summary>
        string UploadFilePart(byte[] baFileData, VelviVia.Entities.File oFileEntity,
            string sPartUploadToken, bool bEndUpload);

        /// <summary>
        /// This is the only member that returns void, so the call gives back no value to check.
        /// </summary>
        void UpdateUser(string userName);
    }

    /// <summary>
    /// Lets callers obtain an IConnectEntityService by passing an EntityServiceSetting, without
    /// naming any concrete class.
    /// </summary>
    public interface IConnectEntityServiceFactory
    {
        IConnectEntityService Create(EntityServiceSetting setting);
    }
}
