// The Connect entity service that EntityService.svc and EntityServiceFactory host (contract IEntityService): each
// operation hands on to the Connect entities of the engine (VelviVia.Entities.Library), as the calling system (the
// user name that SystemValidator checked: "SYSTEM" or "SYSTEM\user") sees them through its entity definitions.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using VelviVia.Entities;
using VelviVia.Entities.CaseMetaData;
using VelviVia.Entities.Government;
using VelviVia.Entities.Library;
using VelviVia.Exceptions;
using VelviVia.Filters;
using VelviVia.Mapping;
using File = VelviVia.Entities.File;
using Task = VelviVia.Entities.Task;

namespace VelviVia.WCF
{
    [FaultErrorHandler]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(Namespace = "www.dorneno.com/services", InstanceContextMode = InstanceContextMode.PerCall, IncludeExceptionDetailInFaults = false)]
    public class EntityService : IEntityService
    {
        private readonly string m_sCaller;
        private App m_App;
        private ConnectSystem m_System;

        // download and upload parts in progress, by their token
        private static readonly Dictionary<string, DownloadFilePartInfo> m_dicDownloads = new Dictionary<string, DownloadFilePartInfo>();
        private static readonly Dictionary<string, string> m_dicUploads = new Dictionary<string, string>();
        private const int FilePartSize = 1024 * 1024;

        public EntityService() : this(null) { }

        /// <summary>A service acting for the given system (and user), as BasicHttpEntityService does for its token.</summary>
        public EntityService(string sSystemUserName)
        {
            m_sCaller = sSystemUserName;
        }

        /// <summary>"SYSTEM" or "SYSTEM\user": as given, else the user name the call was validated with.</summary>
        protected string Caller
        {
            get
            {
                if (m_sCaller != null)
                    return m_sCaller;
                ServiceSecurityContext ctx = ServiceSecurityContext.Current;
                if (ctx != null && !ctx.IsAnonymous && ctx.PrimaryIdentity != null)
                    return ctx.PrimaryIdentity.Name;
                // Mono's WCF validates the user name token (SystemValidator) but makes no identity of it: its name, then.
                var security = OperationContext.Current != null ? OperationContext.Current.IncomingMessageProperties.Security : null;
                var token = security != null ? security.IncomingSupportingTokens.Select(t => t.SecurityToken).OfType<System.IdentityModel.Tokens.UserNameSecurityToken>().FirstOrDefault() : null;
                return token != null ? token.UserName : string.Empty;
            }
        }

        protected App Application
        {
            get
            {
                if (m_App == null)
                    m_App = Common.GetConnectWebAppObject(Caller);
                return m_App;
            }
        }

        protected ConnectSystem System
        {
            get
            {
                if (m_System == null)
                {
                    ConnectSystem oSystem = new ConnectSystem(Application);
                    string sSystemCode, sUserName;
                    oSystem.SplitSystemAndUserName(Caller, out sSystemCode, out sUserName, true);
                    oSystem.SystemCode = sSystemCode;
                    m_System = oSystem;
                }
                return m_System;
            }
        }

        /// <summary>The engine's entity for the entity, refused (InvalidSystem) when the system has no entity definition for it.</summary>
        private AppEntity Open(Entity oEntity, Entity oParent = null)
        {
            if (oEntity == null)
                Common.ThrowException(BussinessExceptionType.InvalidSystem, Application.User.Language);
            AppEntity oAppEntity = AppEntity.GetAppEntityFromEntity(Application, oEntity, System, oParent);
            if (!oAppEntity.IsAuthorized(System.SystemCode))
                Common.ThrowException(BussinessExceptionType.InvalidSystem, Application.User.Language);
            return oAppEntity;
        }

        private T Get<T>(string sIdentifier, string sCollectionIdentifier) where T : Entity, new()
        {
            T oEntity = new T();
            oEntity.Identifier = sIdentifier;
            oEntity.CollectionIdentifier = sCollectionIdentifier;
            AppEntity oAppEntity = Open(oEntity);
            // One that is not in the book comes from the book's EDI subscription, where it has one.
            T oResult = (oAppEntity.Retrieve() ?? oAppEntity.RetrieveEDIEntity(sIdentifier)) as T;
            // Asked by identifier alone (the default definition, which names no collection), it takes the collection of
            // its item's own definition, as the entity (AppEntity.CollectionIdentifier) reads it for an entity without one.
            if (oResult != null && string.IsNullOrEmpty(sCollectionIdentifier) && string.IsNullOrEmpty(oResult.CollectionIdentifier))
            {
                oResult.CollectionIdentifier = null;
                Open(oResult);
            }
            return oResult;
        }

        private T[] GetMany<T>(string[] saIdentifiers, string[] saCollectionIdentifiers) where T : Entity, new()
        {
            List<T> lstResult = new List<T>();
            for (int i = 0; saIdentifiers != null && i < saIdentifiers.Length; i++)
            {
                string sCollection = saCollectionIdentifiers != null && saCollectionIdentifiers.Length > 0 ? saCollectionIdentifiers[Math.Min(i, saCollectionIdentifiers.Length - 1)] : null;
                T oEntity = Get<T>(saIdentifiers[i], sCollection);
                if (oEntity != null)
                    lstResult.Add(oEntity);
            }
            return lstResult.ToArray();
        }

        /// <summary>The filter's conditions as the engine's filter values by property name (operator before the value).</summary>
        private static Dictionary<string, string> ToFilters(Filter filter)
        {
            Dictionary<string, string> dctFilters = new Dictionary<string, string>();
            if (filter == null || filter.FilterConditions == null)
                return dctFilters;
            foreach (IFilterCondition oCondition in filter.FilterConditions)
            {
                if (oCondition == null || string.IsNullOrEmpty(oCondition.PropertyName))
                    continue;
                // A space between: a word operator (Like) joined to its value is no operator to the engine's filter.
                string sOperator = string.IsNullOrEmpty(oCondition.Operator) ? "=" : oCondition.Operator.Trim();
                string sPropertyValue = oCondition.PropertyValue ?? string.Empty;
                // Like on a plain value (no % or *) finds it anywhere in the field: the KCS connectors send their Contains so.
                if (string.Compare(sOperator, "Like", true) == 0 && sPropertyValue.IndexOfAny(new[] { '%', '*' }) < 0)
                    sPropertyValue = "%" + sPropertyValue + "%";
                string sValue = sOperator + " " + sPropertyValue;
                string sPrevious;
                dctFilters[oCondition.PropertyName] = dctFilters.TryGetValue(oCondition.PropertyName, out sPrevious) ? sPrevious + " AND " + sValue : sValue;
            }
            return dctFilters;
        }

        private static int MaxRecords(Filter filter)
        {
            return filter == null || filter.EndRecord <= 0 ? 0 : filter.EndRecord - Math.Max(filter.StartRecord, 0);
        }

        private T[] FromCollection<T>(string sCollectionIdentifier, Filter filter, out int iRecordCount) where T : Entity, new()
        {
            T oTemplate = new T();
            oTemplate.CollectionIdentifier = sCollectionIdentifier;
            AppContainer oContainer = new AppContainer(Application, oTemplate);
            oContainer.ConnectSystem = System;
            if (!oContainer.IsAuthorized(System.SystemCode))
                Common.ThrowException(BussinessExceptionType.InvalidSystem, Application.User.Language);
            if (filter != null)
                oContainer.OrderBy = filter.OrderBy;
            List<Entity> lstEntities = oContainer.GetEntities(ToFilters(filter), filter == null ? 0 : Math.Max(filter.StartRecord, 0), MaxRecords(filter), out iRecordCount);
            return lstEntities.OfType<T>().ToArray();
        }

        private T[] FromCollection<T>(string sCollectionIdentifier, Filter filter) where T : Entity, new()
        {
            int iRecordCount;
            return FromCollection<T>(sCollectionIdentifier, filter, out iRecordCount);
        }

        private Entity[] Linked(Entity oEntity, Entity oRelEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumRelType, Filter filter)
        {
            AppEntity oAppEntity = Open(oEntity);
            if (oAppEntity.Retrieve() == null)
                return new Entity[0];
            int iStart = filter == null ? 0 : Math.Max(filter.StartRecord, 0);
            int iEnd = filter == null ? 0 : Math.Max(filter.EndRecord, 0);
            if (filter != null)
            {
                oAppEntity.SetFilter(ToFilters(filter), iStart, MaxRecords(filter), sCollectionIdentifier, oRelEntity != null ? oRelEntity.GetType().Name : sRelEntity);
                oAppEntity.OrderBy = filter.OrderBy;
            }
            Entity[] aResult = oRelEntity != null
                ? oAppEntity.GetLinkedEntities(oRelEntity, sCollectionIdentifier, EngineRelationType(enumRelType), iStart, iEnd)
                : oAppEntity.GetLinkedEntities(sRelEntity, sCollectionIdentifier, EngineRelationType(enumRelType), iStart, iEnd);
            return aResult ?? new Entity[0];
        }

        /// <summary>The engine's kind of link (492) for the contract's: a plain link, an equivalent, and the folder
        /// hierarchy seen from the main folder (its sub folders) or from the sub folder (its main folders).</summary>
        private static EntityRelationType EngineRelationType(EntityRelationType enumRelType)
        {
            switch (enumRelType)
            {
                case EntityRelationType.Default: return EntityRelationType.Simple;
                case EntityRelationType.Equivalent: return EntityRelationType.Equal;
                case EntityRelationType.SubFolder: return EntityRelationType.Hierarchical;
                case EntityRelationType.MainFolder: return EntityRelationType.AllCaseTypesReverse;
                default: return enumRelType;
            }
        }

        private AppFile OpenFile(File oFile, Entity oParent = null)
        {
            return (AppFile)Open(oFile, oParent);
        }

        #region Entities by identifier and collection
        public Document GetDocument(string sIdentifier) { return Get<Document>(sIdentifier, null); }
        public Document GetDocument(string sIdentifier, string sCollectionIdentifier) { return Get<Document>(sIdentifier, sCollectionIdentifier); }
        public Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<Document>(saIdentifiers, saCollectionIdentifiers); }
        public Document[] GetDocuments(string sCollectionIdentifier, Filter filter) { return FromCollection<Document>(sCollectionIdentifier, filter); }
        public BAGObject GetBAGObject(string sIdentifier) { return Get<BAGObject>(sIdentifier, null); }
        public BAGObject GetBAGObject(string sIdentifier, string sCollectionIdentifier) { return Get<BAGObject>(sIdentifier, sCollectionIdentifier); }
        public BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<BAGObject>(saIdentifiers, saCollectionIdentifiers); }
        public BAGObject[] GetBAGObjects(string sCollectionIdentifier, Filter filter) { return FromCollection<BAGObject>(sCollectionIdentifier, filter); }
        public Company GetCompany(string sIdentifier) { return Get<Company>(sIdentifier, null); }
        public Company GetCompany(string sIdentifier, string sCollectionIdentifier) { return Get<Company>(sIdentifier, sCollectionIdentifier); }
        public Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<Company>(saIdentifiers, saCollectionIdentifiers); }
        public Company[] GetCompanies(string sCollectionIdentifier, Filter filter) { return FromCollection<Company>(sCollectionIdentifier, filter); }
        public CompanyNHR GetCompanyNHR(string sIdentifier) { return Get<CompanyNHR>(sIdentifier, null); }
        public CompanyNHR GetCompanyNHR(string sIdentifier, string sCollectionIdentifier) { return Get<CompanyNHR>(sIdentifier, sCollectionIdentifier); }
        public CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<CompanyNHR>(saIdentifiers, saCollectionIdentifiers); }
        public CompanyNHR[] GetCompanyNHRs(string sCollectionIdentifier, Filter filter) { return FromCollection<CompanyNHR>(sCollectionIdentifier, filter); }
        public Case GetCase(string sIdentifier) { return Get<Case>(sIdentifier, null); }
        public Case GetCase(string sIdentifier, string sCollectionIdentifier) { return Get<Case>(sIdentifier, sCollectionIdentifier); }
        public Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<Case>(saIdentifiers, saCollectionIdentifiers); }
        public Case[] GetCases(string sCollectionIdentifier, Filter filter) { return FromCollection<Case>(sCollectionIdentifier, filter); }
        public CaseType GetCaseType(string sIdentifier) { return Get<CaseType>(sIdentifier, null); }
        public CaseType GetCaseType(string sIdentifier, string sCollectionIdentifier) { return Get<CaseType>(sIdentifier, sCollectionIdentifier); }
        public CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<CaseType>(saIdentifiers, saCollectionIdentifiers); }
        public CaseType[] GetCaseTypes(string sCollectionIdentifier, Filter filter) { return FromCollection<CaseType>(sCollectionIdentifier, filter); }
        public Citizen GetCitizen(string sIdentifier) { return Get<Citizen>(sIdentifier, null); }
        public Citizen GetCitizen(string sIdentifier, string sCollectionIdentifier) { return Get<Citizen>(sIdentifier, sCollectionIdentifier); }
        public Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<Citizen>(saIdentifiers, saCollectionIdentifiers); }
        public Citizen[] GetCitizens(string sCollectionIdentifier, Filter filter) { return FromCollection<Citizen>(sCollectionIdentifier, filter); }
        public Folder GetFolder(string sIdentifier) { return Get<Folder>(sIdentifier, null); }
        public Folder GetFolder(string sIdentifier, string sCollectionIdentifier) { return Get<Folder>(sIdentifier, sCollectionIdentifier); }
        public Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<Folder>(saIdentifiers, saCollectionIdentifiers); }
        public Folder[] GetFolders(string sCollectionIdentifier, Filter filter) { return FromCollection<Folder>(sCollectionIdentifier, filter); }
        public Person GetPerson(string sIdentifier) { return Get<Person>(sIdentifier, null); }
        public Person GetPerson(string sIdentifier, string sCollectionIdentifier) { return Get<Person>(sIdentifier, sCollectionIdentifier); }
        public Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<Person>(saIdentifiers, saCollectionIdentifiers); }
        public Person[] GetPersons(string sCollectionIdentifier, Filter filter) { return FromCollection<Person>(sCollectionIdentifier, filter); }
        public Meeting GetMeeting(string sIdentifier) { return Get<Meeting>(sIdentifier, null); }
        public Meeting GetMeeting(string sIdentifier, string sCollectionIdentifier) { return Get<Meeting>(sIdentifier, sCollectionIdentifier); }
        public Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<Meeting>(saIdentifiers, saCollectionIdentifiers); }
        public Meeting[] GetMeetings(string sCollectionIdentifier, Filter filter) { return FromCollection<Meeting>(sCollectionIdentifier, filter); }
        public Meeting[] GetMeetings(string sCollectionIdentifier, Filter filter, out int RecordCount) { return FromCollection<Meeting>(sCollectionIdentifier, filter, out RecordCount); }
        public Topic GetTopic(string sIdentifier) { return Get<Topic>(sIdentifier, null); }
        public Topic GetTopic(string sIdentifier, string sCollectionIdentifier) { return Get<Topic>(sIdentifier, sCollectionIdentifier); }
        public Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<Topic>(saIdentifiers, saCollectionIdentifiers); }
        public Topic[] GetTopics(string sCollectionIdentifier, Filter filter) { return FromCollection<Topic>(sCollectionIdentifier, filter); }
        public CaseDocument GetCaseDocument(string sIdentifier) { return Get<CaseDocument>(sIdentifier, null); }
        public CaseDocument GetCaseDocument(string sIdentifier, string sCollectionIdentifier) { return Get<CaseDocument>(sIdentifier, sCollectionIdentifier); }
        public CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<CaseDocument>(saIdentifiers, saCollectionIdentifiers); }
        public CaseDocument[] GetCaseDocuments(string sCollectionIdentifier, Filter filter) { return FromCollection<CaseDocument>(sCollectionIdentifier, filter); }
        public CaseDecision GetCaseDecision(string sIdentifier) { return Get<CaseDecision>(sIdentifier, null); }
        public CaseDecision GetCaseDecision(string sIdentifier, string sCollectionIdentifier) { return Get<CaseDecision>(sIdentifier, sCollectionIdentifier); }
        public CaseDecision[] GetCaseDecisions(string[] saIdentifiers, string[] saCollectionIdentifiers) { return GetMany<CaseDecision>(saIdentifiers, saCollectionIdentifiers); }
        public CaseDecision[] GetCaseDecisions(string sCollectionIdentifier, Filter filter) { return FromCollection<CaseDecision>(sCollectionIdentifier, filter); }
        public MailingCode GetMailingCode(string sIdentifier) { return Get<MailingCode>(sIdentifier, null); }

        public Task GetTask(string sIdentifier, string sCollectionIdentifier, Entity oParentEntity)
        {
            Task oTask = new Task();
            oTask.Identifier = sIdentifier;
            oTask.CollectionIdentifier = sCollectionIdentifier;
            return Open(oTask, oParentEntity).Retrieve() as Task;
        }

        public List<Entity> GetTasksByCategory(TaskCategory eTaskCategory, string sUserName, Filter filter)
        {
            AppTask oAppTask = new AppTask(Application, new Task());
            oAppTask.ConnectSystem = System;
            return oAppTask.GetTasksByCategory(sUserName, eTaskCategory, ToFilters(filter), filter == null ? 0 : Math.Max(filter.StartRecord, 0), filter == null ? 0 : filter.EndRecord);
        }
        #endregion

        #region Case types and metadata
        public DocumentType[] GetDocumentTypesFromCaseType(CaseType oCaseType)
        {
            return ((AppCaseType)Open(oCaseType)).GetDocumentTypes().ToArray();
        }

        public DocumentType GetDocumentTypeFromCaseType(CaseType oCaseType, string sDocumentType)
        {
            return ((AppCaseType)Open(oCaseType)).GetDocumentType(sDocumentType);
        }

        public CaseDecisionMetaData GetCaseDecisionMetaData(Case oCase, string sBookName)
        {
            Open(oCase);
            return AppCaseMetaData.GetCaseDecisionMetaData(sBookName, oCase, Application);
        }

        public CaseDocumentMetaData GetCaseDocumentMetaData(Case oCase, string sBookName)
        {
            Open(oCase);
            return AppCaseMetaData.GetCaseDocumentMetaData(sBookName, oCase, Application);
        }
        #endregion

        #region Changes
        public Entity Insert(Entity ent) { return Open(ent).Insert(); }
        public File InsertFile(File ent) { return OpenFile(ent).Insert() as File; }
        public Entity Update(Entity ent) { return Open(ent).Update(); }
        public Entity[] UpdateEntities(Entity[] entities) { return (entities ?? new Entity[0]).Select(Update).ToArray(); }
        public Entity[] InsertEntities(Entity[] entities) { return (entities ?? new Entity[0]).Select(Insert).ToArray(); }
        public bool Delete(Entity ent) { return Open(ent).Delete(); }
        public bool DeleteEntities(Entity[] entities) { return (entities ?? new Entity[0]).Select(Delete).ToList().All(b => b); }
        public Entity CheckIn(Entity ent) { AppEntity oAppEntity = Open(ent); oAppEntity.Retrieve(); return oAppEntity.CheckIn(); }
        public Entity CheckOut(Entity ent) { AppEntity oAppEntity = Open(ent); oAppEntity.Retrieve(); return oAppEntity.CheckOut(); }
        public bool UpdateIdentifier(Entity ent, string sIdentifier) { return Open(ent).UpdateIdentifier(sIdentifier); }

        public bool LogAudit(Entity ent, string sAuditMessage)
        {
            AppEntity oAppEntity = Open(ent);
            if (oAppEntity.Retrieve() == null)
                return false;
            Application.AuditRecord(ent.DornenoUniqueID, App.AuditType.General, sAuditMessage);
            return true;
        }
        #endregion

        #region Links
        public bool LinkEntity(Entity ent1, Entity ent2) { return Open(ent1).LinkEntity(ent2); }
        public bool UnlinkEntity(Entity ent1, Entity ent2) { return Open(ent1).UnLinkEntity(ent2); }
        public bool LinkEntities(Entity ent, Entity[] entities) { AppEntity oAppEntity = Open(ent); return (entities ?? new Entity[0]).Select(e => oAppEntity.LinkEntity(e)).ToList().All(b => b); }
        public bool UnlinkEntities(Entity ent, Entity[] entities) { AppEntity oAppEntity = Open(ent); return (entities ?? new Entity[0]).Select(e => oAppEntity.UnLinkEntity(e)).ToList().All(b => b); }
        public bool LinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType) { return Open(oEntity1).LinkEntity(oEntity2, EngineRelationType(enumEntityRelType), string.Empty, null); }
        public bool UnlinkEntityWithRelationType(Entity oEntity1, Entity oEntity2, EntityRelationType enumEntityRelType) { return Open(oEntity1).UnLinkEntity(oEntity2, EngineRelationType(enumEntityRelType), string.Empty, null); }
        public bool LinkEntityWithRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole) { return Open(ent1).LinkEntity(ent2, enumEntityRelation, string.Empty, oRole); }
        public bool UnlinkRole(Entity ent1, Entity ent2, EntityRelationType enumEntityRelation, Role oRole) { return Open(ent1).UnLinkEntity(ent2, enumEntityRelation, string.Empty, oRole); }

        /// <summary>The entity is linked to the contact, the link's extension being the address (the contact's address for this link).</summary>
        public bool LinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity)
        {
            AppEntity oAddress = Open(oAddressEntity);
            oAddress.Retrieve();
            return Open(oEntity).LinkEntity(oContactEntity, EntityRelationType.Default, oAddressEntity.DornenoUniqueID, null);
        }

        public bool UnlinkEntityViaRelatedEntity(Entity oEntity, Entity oContactEntity, Entity oAddressEntity)
        {
            AppEntity oAddress = Open(oAddressEntity);
            oAddress.Retrieve();
            return Open(oEntity).UnLinkEntity(oContactEntity, EntityRelationType.Default, oAddressEntity.DornenoUniqueID, null);
        }

        public Entity[] GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier) { return Linked(entity, null, sRelEntity, sCollectionIdentifier, EntityRelationType.Default, null); }
        public Entity[] GetLinkedEntities(Entity entity, Entity oRelEntity, string sCollectionIdentifier) { return Linked(entity, oRelEntity, null, sCollectionIdentifier, EntityRelationType.Default, null); }
        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType) { return Linked(oEntity, null, sRelEntity, sCollectionIdentifier, enumEntityRelType, null); }
        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType) { return Linked(oEntity, oRelEntity, null, sCollectionIdentifier, enumEntityRelType, null); }
        public Entity[] GetLinkedEntities(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, Filter oFilter) { return Linked(oEntity, oRelEntity, null, sCollectionIdentifier, EntityRelationType.Default, oFilter); }
        public Entity[] GetLinkedEntities(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter) { return Linked(oEntity, null, sRelEntity, sCollectionIdentifier, EntityRelationType.Default, oFilter); }
        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter) { return Linked(oEntity, null, sRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter); }
        public Entity[] GetLinkedEntitiesWithRelationType(Entity oEntity, Entity oRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter) { return Linked(oEntity, oRelEntity, null, sCollectionIdentifier, enumEntityRelType, oFilter); }

        public Dictionary<Entity, List<File>> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier)
        {
            AppEntity oAppEntity = Open(oEntity);
            oAppEntity.Retrieve();
            return oAppEntity.GetLinkedFiles(oEntity, sCollectionIdentifier);
        }
        #endregion

        #region Collections, roles, table values
        public DataTable GetCollectionIdentifiers(string sEntityType)
        {
            EntityDefinition oDefinition = new EntityDefinition(Application);
            oDefinition.ConnectSystem = System;
            return oDefinition.GetCollectionIdentifiers(sEntityType);
        }

        public string GetCollections()
        {
            EntityDefinition oDefinition = new EntityDefinition(Application);
            oDefinition.ConnectSystem = System;
            return oDefinition.GetCollectionsForCurrentSystem();
        }

        public Dictionary<string, string> GetPossibleTableValues(Entity ent, string sPropertyName, string sStartsWith, List<string> lstUpperLevelValues)
        {
            return Open(ent).GetPossibleTableValues(sPropertyName, sStartsWith, lstUpperLevelValues);
        }

        public Role GetRole(Entity oMainItem, Entity oLinkedItem) { return new AppRole(Application).GetRole(oMainItem, oLinkedItem, System); }
        public string[] GetPossibleRoles() { return new AppRole(Application).GetPossibleRoles(); }

        /// <summary>The external identifier types that the entity definitions use.</summary>
        public string[] GetExternalIdentifierTypes()
        {
            List<string> lstTypes = new List<string>();
            if (!Application.Config.ExternalIdTypeColumnExists)
                return lstTypes.ToArray();
            DataSet ds = new DataSet();
            Application.DataConn.SqlQuery("SELECT DISTINCT EXTERNALIDTYPE FROM ENTITYDEFINITION WHERE EXTERNALIDTYPE IS NOT NULL ORDER BY EXTERNALIDTYPE", ds, "ENTITYDEFINITION");
            if (ds.Tables.Count > 0)
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string sType = DornenoGlobal.ConvertNullAndTrim(dr[0]);
                    if (sType.Length > 0)
                        lstTypes.Add(sType);
                }
            return lstTypes.ToArray();
        }
        #endregion

        #region Files
        [Obsolete("Please use DornenoUniqueId instead of identifier")]
        public File GetFile(string sIdentifier)
        {
            File oFile = new File();
            oFile.Identifier = sIdentifier;
            return OpenFile(oFile).Retrieve() as File;
        }

        public File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType)
        {
            Entity oParent = EntityOfType(sParentEntityType);
            oParent.Identifier = sParentIdentifier;
            oParent.CollectionIdentifier = sParentCollectionIdentifier;
            Open(oParent).Retrieve();
            File oFile = new File();
            oFile.Identifier = sIdentifier;
            return OpenFile(oFile, oParent).Retrieve() as File;
        }

        private static Entity EntityOfType(string sEntityType)
        {
            Type tEntity = typeof(Entity).Assembly.GetTypes().FirstOrDefault(t => typeof(Entity).IsAssignableFrom(t) && string.Compare(t.Name, sEntityType, true) == 0);
            return tEntity != null ? (Entity)Activator.CreateInstance(tEntity) : new Entity();
        }

        public Stream DownloadFile(File ent) { return OpenFile(ent).DownloadFile(); }

        public Stream DownloadAsPDF(File ent)
        {
            AppFile oFile = OpenFile(ent);
            if (!oFile.ConvertToPDF())
                Common.ThrowException(BussinessExceptionType.InvalidSystem, Application.User.Language, "The file could not be converted to PDF.");
            return oFile.DownloadFile();
        }

        [Obsolete("This method is obsolete. The recommended alternative is DownloadFileVersionByEntity.")]
        public Stream DownloadFileVersion(string sIdentifier, FileVersion version)
        {
            File oFile = new File();
            oFile.DornenoUniqueID = sIdentifier;
            return DownloadFileVersionByEntity(oFile, version);
        }

        public Stream DownloadFileVersionByEntity(File ent, FileVersion version)
        {
            return version == null ? OpenFile(ent).DownloadFile() : OpenFile(ent).DownloadFile(version.VersionNumber);
        }

        public FileMessage UploadFile(FileMessage oFM)
        {
            oFM.Uploaded = OpenFile(oFM.FileEntity).UploadFile(oFM.FileData);
            oFM.FileData = new MemoryStream();
            return oFM;
        }

        public File UpdateFile(File ent) { return OpenFile(ent).Update() as File; }
        public bool DeleteFile(File ent) { return OpenFile(ent).Delete(); }

        public bool ConvertToPDF(string sIdentifier)
        {
            File oFile = new File();
            oFile.DornenoUniqueID = sIdentifier;
            return OpenFile(oFile).ConvertToPDF();
        }

        public byte[] GetThumbnail(File oFile) { return OpenFile(oFile).GetThumbnail(oFile); }

        public string StartMerge(Entity ent, string sTemplateKey)
        {
            AppEntity oParent = Open(ent);
            oParent.Retrieve();
            File oFile = new File();
            return OpenFile(oFile, ent).CreateFileByMerge(ent.DornenoUniqueID, sTemplateKey);
        }

        /// <summary>The next part of the file (or its PDF); the first call has no token, the answer's token asks for the next part.</summary>
        public FilePart DownloadFilePart(File ent, string sPartDownloadToken, FileVersion fVersion, bool bAsPDF)
        {
            DownloadFilePartInfo oInfo;
            lock (m_dicDownloads)
                m_dicDownloads.TryGetValue(sPartDownloadToken ?? string.Empty, out oInfo);
            if (oInfo == null)
            {
                if (!string.IsNullOrEmpty(sPartDownloadToken))
                    Common.ThrowException(BussinessExceptionType.InvalidSystem, Application.User.Language, "Unknown download token.");
                AppFile oFile = OpenFile(ent);
                if (bAsPDF && !oFile.ConvertToPDF())
                    Common.ThrowException(BussinessExceptionType.InvalidSystem, Application.User.Language, "The file could not be converted to PDF.");
                bool bTemporary;
                string sPath = oFile.DownloadFile(fVersion == null ? 0 : fVersion.VersionNumber, out bTemporary);
                oInfo = new DownloadFilePartInfo { File = oFile, FilePath = sPath, IsTemporaryPath = bTemporary, LastModifiedOn = DateTime.Now };
                sPartDownloadToken = Guid.NewGuid().ToString("N");
            }

            FilePart oPart = new FilePart();
            using (FileStream fs = new FileStream(oInfo.FilePath, FileMode.Open, FileAccess.Read))
            {
                fs.Position = oInfo.Position;
                byte[] baBuffer = new byte[FilePartSize];
                int iRead = fs.Read(baBuffer, 0, baBuffer.Length);
                Array.Resize(ref baBuffer, iRead);
                oPart.Data = baBuffer;
                oInfo.Position += iRead;
                oPart.EndOfFile = oInfo.Position >= fs.Length;
            }

            lock (m_dicDownloads)
            {
                if (oPart.EndOfFile)
                {
                    m_dicDownloads.Remove(sPartDownloadToken);
                    if (oInfo.IsTemporaryPath)
                        try { global::System.IO.File.Delete(oInfo.FilePath); } catch (IOException) { }
                }
                else
                {
                    oInfo.LastModifiedOn = DateTime.Now;
                    m_dicDownloads[sPartDownloadToken] = oInfo;
                    oPart.Token = sPartDownloadToken;
                }
            }
            return oPart;
        }

        /// <summary>Adds a part to the upload of the token (a new upload without one); the last part stores the file. Answers the upload's token, "OK" for the last part.</summary>
        public string UploadFilePart(byte[] baFileData, File oFileEntity, string sPartUploadToken, bool bEndUpload)
        {
            string sPath;
            lock (m_dicUploads)
            {
                if (string.IsNullOrEmpty(sPartUploadToken))
                {
                    sPartUploadToken = Guid.NewGuid().ToString("N");
                    m_dicUploads[sPartUploadToken] = Path.GetTempFileName();
                }
                if (!m_dicUploads.TryGetValue(sPartUploadToken, out sPath))
                    Common.ThrowException(BussinessExceptionType.InvalidSystem, Application.User.Language, "Unknown upload token.");
            }

            using (FileStream fs = new FileStream(sPath, FileMode.Append, FileAccess.Write))
                if (baFileData != null)
                    fs.Write(baFileData, 0, baFileData.Length);

            if (bEndUpload)
            {
                lock (m_dicUploads)
                    m_dicUploads.Remove(sPartUploadToken);
                using (FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Read))
                    OpenFile(oFileEntity).UploadFile(fs);
                global::System.IO.File.Delete(sPath);
            }
            return bEndUpload ? "OK" : sPartUploadToken;
        }
        #endregion
    }
}
