/*
 * Computes a user's effective privileges and answers authorization checks against stored results.
 * An empty template of every general and entity privilege is built from the database once per
 * culture per process, saved as a local JSON file and deserialised afresh for each computation.
 * GetPrivilegeData applies four layers to that copy in order: the user's direct privileges, the
 * user's privilege sets, each group's privileges and each group's sets. Later layers mostly cannot
 * change values set by earlier, more specific ones. The HasRight family and the allowed-data and
 * local-group helpers read a user's stored privilege data, usually from an OData service, and pick
 * the deciding item among the matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Users.Entities;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using EntityFqdn = Dorneno.Kcs.Core.Global.EntityFqdn;
using KcsWebClient = Dorneno.Kcs.Core.Global.KcsWebClient;

namespace Dorneno.Kcs.Users.Authorization
{
    /// <summary>
    /// Owns the persistence manager passed to its constructor and disposes it in Dispose. Instance
    /// members query through that manager's session. Static members open their own
    /// PersistenceManager or call the OData service.
    /// </summary>
    public class AuthorizationManager : IDisposable
    {
        /// <summary>
        /// Set only by the two-argument constructor. CreateEmptyPrivilegeData,
        /// CreateGeneralToEntityPrivilegeItem, GetDummyUserDto and GetDummyUserGroupDto all query
        /// through its Session.
        /// </summary>
        private readonly IPersistenceManager _persistenceManager = null;
        /// <summary>
        /// Filled on first use through LocalGroupIds with the IDs of every native user group. It
        /// decides which groups UpdateAllowedData writes into merged view data, and in what order.
        /// </summary>
        private List<string> _localGroupIds = null; 
        /// <summary>
        /// Process-wide record of the cultures whose template file CreateEmptyPrivilegeData has
        /// written. Lookups are case-insensitive, so en-us and en-US count as one entry, although
        /// the file name uses the culture string exactly as given.
        /// </summary>
        private readonly static List<string> CachePrivilegeDataByCulture = new List<string>();
        /// <summary>
        /// Stays en-US when the constructor receives a null or empty culture. It selects the
        /// template file name and is the culture handed to Resources while the template is built.
        /// </summary>
        private readonly string _currentUiCulture = "en-US";
        /// <summary>
        /// Starts as true, so CreateEmptyPrivilegeData writes the template to disk.
        /// GetCopyOfEmptyPrivilegeData can only read a template that has been written.
        /// </summary>
        private bool _storeOnLocal = true;

        /// <summary>
        /// View access levels, carried as the third '|' field of view allowed-data entries.
        /// IsAccessLevelValid and UpdateAllowedData rank them DENY lowest, then PARTIAL, then FULL,
        /// then HANDLE. When levels are merged, a value normally moves only upward.
        /// </summary>
        public const string PRIVILEGE_VIEW_HANDLE = "3";
        public const string PRIVILEGE_VIEW_DENY = "2";
        public const string PRIVILEGE_VIEW_PARTIAL = "1";
        public const string PRIVILEGE_VIEW_FULL = "0";

        private static readonly log4net.ILog Logger = LogManager.GetLogger(typeof(AuthorizationManager));

        /// <summary>
        /// Runs the native-group query on first read and then reuses the result for the rest of
        /// this instance's life. Native groups created later are not seen by the same instance.
        /// </summary>
        internal List<string> LocalGroupIds
        {
            get
            {
                if (_localGroupIds == null)
                {
                    InitLocalGroupList();
                }
                return _localGroupIds;
            }
        }

        /// <summary>
        /// Leaves _persistenceManager null and builds no template.
        /// </summary>
        public AuthorizationManager()
        {
        }

        /// <summary>
        /// The instance takes ownership of the persistence manager and disposes it later. An empty
        /// culture keeps en-US. Only the first instance for a culture in this process queries the
        /// database and writes that culture's template file; later instances skip that work.
        /// </summary>
        public AuthorizationManager(IPersistenceManager persistenceManager, string uiCulture)
        {
            if (persistenceManager == null)
            {
                throw new ArgumentNullException("persistenceManager");
            }

            _persistenceManager = persistenceManager;
            
            if (!string.IsNullOrEmpty(uiCulture))
            {
                _currentUiCulture = uiCulture;
            }

            // The static record makes the template build run once per culture per process. If
            // CreateEmptyPrivilegeData throws, the culture is not recorded and the next instance
            // tries again.
            if (!CachePrivilegeDataByCulture.Contains(_currentUiCulture, new StringCaseInsensitiveComparer()))
            {
                CreateEmptyPrivilegeData();
            }
        }

        /// <summary>
        /// Builds the empty privilege template for the current culture. General privileges become
        /// flat items, EntitySpecific ones go under their own entity, and GeneralEntitySpecific
        /// ones appear both as a flat item and under every primary entity. No Allow value is
        /// assigned to any item; the merge code later treats a missing value as undecided. The
        /// result is written to the culture's file, and the culture is then recorded in the static
        /// list.
        /// </summary>
        public void CreateEmptyPrivilegeData()
        {
            List<PrivilegeDto> privilegeDtos = new List<PrivilegeDto>();
            try
            {
                // Set before the query and the ToDto conversions and not restored afterwards, so
                // this culture remains set on the static Resources property for whatever runs
                // next.
                Resources.CultureLanguageId = _currentUiCulture;

                PrivilegeDataDto privilegeDataDto = new PrivilegeDataDto();

                // Ordering by PrivilegeType makes the template's item order follow the type order.
                // Items of the same type keep whatever order the database returns.
                IQuery qry = _persistenceManager.Session.CreateQuery("select pri from " + typeof(Privilege).FullName + " pri order by pri.PrivilegeType");
                qry.SetTimeout(-1);

                IList<Privilege> privileges = qry.List<Privilege>();
                // A null result leaves privilegeDtos empty. The template then has no items but is
                // still written and the culture is still recorded.
                if(privileges != null)
                {
                    privilegeDtos = Privilege.ToDto(privileges);
                }

                foreach (PrivilegeDto privilege in privilegeDtos)
                {
                    switch (privilege.PrivilegeType)
                    {
                        case PrivilegeType.General:
                            PrivilegeSetItemDto generalPrivilegeItem = CreateGeneralPrivilegeItem(privilege);
                            privilegeDataDto.GeneralPrivileges.Add(generalPrivilegeItem);
                            break;
                        // GeneralEntitySpecific privileges are placed twice. The flat item serves
                        // entity-less grants, and one item per primary entity lets a single entity
                        // be decided separately.
                        case PrivilegeType.GeneralEntitySpecific:
                            PrivilegeSetItemDto generalToEntityPrivilegeItem = CreateGeneralPrivilegeItem(privilege);
                            privilegeDataDto.GeneralPrivileges.Add(generalToEntityPrivilegeItem);
                            CreateGeneralToEntityPrivilegeItem(privilege, privilegeDataDto.EntityPrivileges);
                            break;
                        case PrivilegeType.EntitySpecific:
                            // EntitySpecific privileges go only under the entity they reference; a
                            // privilege without an entity adds nothing.
                            CreateEntitySpecificPrivilegeItem(privilege, privilegeDataDto.EntityPrivileges);
                            break;
                    }
                }
                
                if(_storeOnLocal)
                {
                    StoreEmptyPrivilegeData(privilegeDataDto);
                }
                // Recorded only after the build and file write succeed, so any failure leaves the
                // culture to be rebuilt on the next attempt.
                if (!CachePrivilegeDataByCulture.Contains(_currentUiCulture, new StringCaseInsensitiveComparer()))
                {
                    CachePrivilegeDataByCulture.Add(_currentUiCulture);
                }
            }
            catch(Exception ex)
            {
                // Logs the error and rethrows it, so the constructor or caller sees the failure
                // and the culture stays unrecorded.
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the template as JSON to a relative path, so it lands in the process's current
        /// directory; for en-US the name is PrivilegeDataen-US_3_1.osl. FileMode.Create truncates
        /// an older file, and disposing the writer also closes the stream.
        /// </summary>
        private void StoreEmptyPrivilegeData(PrivilegeDataDto emptyPrivilegeData)
        {
            string fileName = "PrivilegeData" + _currentUiCulture + "_3_1.osl";
            // FileShare.ReadWrite lets other handles read or write the file while this one has it
            // open.
            Stream stream = File.Open(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.Write(JsonConvert.SerializeObject(emptyPrivilegeData));
            }
        }

        /// <summary>
        /// Adds one template item for an EntitySpecific privilege under the entry whose EntityFqdn
        /// equals the privilege's entity name, creating that entry if none exists. On an empty list
        /// the lookup is skipped and a new entry is made. A null privilege or entity adds nothing,
        /// and a new entry is not appended when the list itself is null.
        /// </summary>
        private static void CreateEntitySpecificPrivilegeItem(PrivilegeDto privilege, List<EntityPrivilegeDto> entityPrivileges)
        {
            EntityPrivilegeDto entityPrivilege = null;
            bool isNewEntityPrivilege = false;

            if(entityPrivileges != null && entityPrivileges.Count > 0 && privilege != null && privilege.Entity != null)
            {
                entityPrivilege = entityPrivileges.Find(delegate(EntityPrivilegeDto item)
                                                           {
                                                               return item.EntityFqdn == privilege.Entity.FullyQualifiedName;
                                                           });
            }

            if(entityPrivilege == null)
            {
                isNewEntityPrivilege = true;
                entityPrivilege = new EntityPrivilegeDto();
            }
        
            if(privilege != null && privilege.Entity != null)
            {
                entityPrivilege.EntityFqdn = privilege.Entity.FullyQualifiedName;
                PrivilegeSetItemDto privilegeSetItem = new PrivilegeSetItemDto
                {
                    Privilege = privilege,
                    Entity = privilege.Entity
                };
                // An entry is appended only when it was newly created, so several EntitySpecific
                // privileges for one entity end up as items of a single EntityPrivilegeDto.
                entityPrivilege.privilegeItems.Add(privilegeSetItem);
                if (isNewEntityPrivilege && entityPrivileges != null)
                {
                    entityPrivileges.Add(entityPrivilege);
                }
            }
        }

        /// <summary>
        /// Adds an item for one GeneralEntitySpecific privilege under every primary entity, reusing
        /// an existing entry for the same entity FQDN. The query runs on every call. Example: two
        /// such privileges and three primary entities give six items spread over three entries.
        /// </summary>
        private void CreateGeneralToEntityPrivilegeItem(PrivilegeDto privilege, List<EntityPrivilegeDto> entityPrivileges)
        {            
            // Only entities flagged IsPrimaryEntity receive items for general-to-entity
            // privileges.
            IQuery qry = _persistenceManager.Session.CreateQuery("select e from " + typeof(Core.Entities.Entity).FullName + " e where e.IsPrimaryEntity=:IsPrimaryEntity");
            qry.SetParameter("IsPrimaryEntity", true);
            qry.SetTimeout(-1);
            
            IList<Core.Entities.Entity> entities = qry.List<Core.Entities.Entity>();

            if(entities != null)
            {
                List<EntityDto> entityDtos = Core.Entities.Entity.ToDto(entities);
                foreach (EntityDto entity in entityDtos)
                {
                    bool isNewEntityPrivilege = false;
                    // entityPrivileges must be non-null here; CreateEmptyPrivilegeData passes the
                    // template's own list.
                    EntityPrivilegeDto entityPrivilege = entityPrivileges.Find(delegate(EntityPrivilegeDto item)
                                                                                   {
                                                                                       return item.EntityFqdn ==
                                                                                              entity.FullyQualifiedName;
                                                                                   });

                    if (entityPrivilege == null)
                    {
                        isNewEntityPrivilege = true;
                        entityPrivilege = new EntityPrivilegeDto();
                    }

                    entityPrivilege.EntityFqdn = entity.FullyQualifiedName;

                    PrivilegeSetItemDto privilegeSetItem = new PrivilegeSetItemDto
                                                               {
                                                                   Entity = entity,
                                                                   Privilege = privilege
                                                               };
                    entityPrivilege.privilegeItems.Add(privilegeSetItem);
                    if (isNewEntityPrivilege)
                    {
                        entityPrivileges.Add(entityPrivilege);
                    }
                }
            }
        }

        /// <summary>
        /// A flat template item that carries only the privilege; no Entity is assigned, and the
        /// merge code reads that as the entity-less case.
        /// </summary>
        private static PrivilegeSetItemDto CreateGeneralPrivilegeItem(PrivilegeDto privilege)
        {
            PrivilegeSetItemDto privilegeSetItem = new PrivilegeSetItemDto
                                                       {
                                                           Privilege = privilege
                                                       };
            return privilegeSetItem;
        }

        /// <summary>
        /// Prepares a value for a quoted OData string literal in a query URL. Each single quote is
        /// doubled, as OData requires inside quotes, and then the result is URL-encoded. Null or
        /// empty input is returned unchanged. Example: O'Neil becomes O''Neil before encoding.
        /// </summary>
        private static string EscapeODataValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return WebUtility.UrlEncode(value.Replace("'", "''"));
        }

        /// <summary>
        /// Fetches the user's stored privilege data from the OData UserPrivilegeData set, filtered
        /// on ID. The first row's PrivilegeData field holds the DTO as JSON. Returns null when the
        /// reply is empty, the array is empty or that field is empty. Network and parse errors
        /// reach the caller.
        /// </summary>
        private static PrivilegeDataDto GetCachedPrivilegeDataDto(string userId)
        {
            IList<UserPrivilegeData> userPrivilegeDataList = null;

            using(KcsWebClient webClient = new KcsWebClient())
            {
                string requestUrl = string.Format("{0}UserPrivilegeData?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataValue(userId));
                // DownloadString throws on HTTP or network failures, and nothing in this method
                // catches them.
                string webresult = webClient.DownloadString(requestUrl);

                if (!string.IsNullOrEmpty(webresult))
                {
                    // The request asks for a callback wrapper. TrimStart and TrimEnd strip every
                    // leading '?' or '(' and every trailing ')' or ';', turning ?([...]); into a
                    // plain JSON array.
                    userPrivilegeDataList = JsonConvert.DeserializeObject<UserPrivilegeData[]>(webresult.TrimStart('?', '(').TrimEnd(')', ';'));
                }
            }

            if (userPrivilegeDataList != null && userPrivilegeDataList.Any() && !string.IsNullOrEmpty(userPrivilegeDataList[0].PrivilegeData))
            {
                // PrivilegeData is a JSON string inside the row, so it is parsed a second time;
                // rows after the first are ignored.
                return JsonConvert.DeserializeObject<PrivilegeDataDto>(userPrivilegeDataList[0].PrivilegeData);
            }

            return null;
        }

        /// <summary>
        /// Computes a user's effective privileges on a fresh copy of the culture template. The
        /// steps run in order: group privilege lists are reloaded from the database, the user's
        /// direct privileges are applied with scope UserSpecific, then the user's privilege sets,
        /// then each group through GetPrivilegeDataForUserGroup with calledFromUser true. Within a
        /// layer an undecided item takes the first value and a later grant may replace a deny.
        /// Later layers mostly leave values from the user's own privileges alone.
        /// </summary>
        public PrivilegeDataDto GetPrivilegeData(UserDto user)
        {   
            PrivilegeDataDto privilegeDataDto = new PrivilegeDataDto();
            
            if(user == null)
            {
                // Returned without loading the template, unlike every other path through this
                // method.
                return privilegeDataDto;
            }
                       
            // A null or empty group list skips the refresh. A null list also ends the method right
            // after the user layers.
            if(user.UserGroupList != null && user.UserGroupList.Count > 0)
            {
                // GetDummyUserGroupDto always returns an object, so every group's privilege and
                // set lists are replaced with the rows stored for its ID, or with empty lists.
                // Lists supplied by the caller are never used.
                foreach (UserGroupDto userGroup in user.UserGroupList)
                {
                    UserGroupDto userGroupDto = GetDummyUserGroupDto(userGroup.Id);
                    if (userGroupDto != null)
                    {
                        userGroup.UserGroupPrivilegeList = userGroupDto.UserGroupPrivilegeList;
                        userGroup.UserGroupPrivilegeSetList = userGroupDto.UserGroupPrivilegeSetList;
                    }
                }
            }

            // Makes sure this process has written the culture's template before a copy is read.
            if (!CachePrivilegeDataByCulture.Contains(_currentUiCulture, new StringCaseInsensitiveComparer()))
            {
                CreateEmptyPrivilegeData();
            }

            // Deserialising the file yields a new object graph on every call, so the merge below
            // can change items freely without touching the template.
            privilegeDataDto = GetCopyOfEmptyPrivilegeData();
            
            // Entity-bound privileges are moved ahead of entity-less ones, keeping each group's
            // original order. An entity-specific setting is therefore applied first and marks its
            // item with isOverrideToGeneral, so a later entity-less privilege for the same item is
            // held back. The reordered list is written back onto the user.
            List<UserPrivilegeDto> userspecificFirst = user.UserPrivilegeList.FindAll(item => (item.Entity != null));
            userspecificFirst.AddRange(user.UserPrivilegeList.FindAll(item => (item.Entity == null)));
            user.UserPrivilegeList = userspecificFirst;
            
            foreach(UserPrivilegeDto userPrivilegeDto in user.UserPrivilegeList)
            {
                // Privileges of any other type match no case and leave the data untouched.
                switch (userPrivilegeDto.Privilege.PrivilegeType)
                {
                    // General privileges that carry an object source have no place in the flat
                    // list and are skipped.
                    case PrivilegeType.General:
                        //Find will return privilege matching userPrivilege scope
                        if (string.IsNullOrEmpty(userPrivilegeDto.ObjectSource))
                        {
                            // Every flat item with this privilege Id is visited; the template
                            // normally has one per General privilege.
                            foreach (PrivilegeSetItemDto privilegeSetItem in privilegeDataDto.GeneralPrivileges.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.Id == userPrivilegeDto.Privilege.Id); }))
                            {
                                // Fills an undecided item, or lets a grant replace an earlier
                                // value; a deny never replaces an existing value. Example: a deny
                                // then a grant for the same Id leaves Allow true, and a grant then
                                // a deny also leaves Allow true.
                                if (!privilegeSetItem.Allow.HasValue || userPrivilegeDto.Allow)
                                {
                                    UpdatePrivilegeSetItemDto(privilegeSetItem, userPrivilegeDto, PrivilegeScope.UserSpecific);
                                }
                            }
                        }
                        break;
                    case PrivilegeType.GeneralEntitySpecific:
                        // Source-specific privileges skip the flat item and act only on the entity
                        // items below.
                        if (string.IsNullOrEmpty(userPrivilegeDto.ObjectSource))
                        {
                            foreach (PrivilegeSetItemDto privilegeSetItem in privilegeDataDto.GeneralPrivileges.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.Id == userPrivilegeDto.Privilege.Id); }))
                            {
                                if (!privilegeSetItem.Allow.HasValue || userPrivilegeDto.Allow)
                                {
                                    // Only entity-less privileges update the flat item.
                                    // Entity-bound ones pass the precedence test above but change
                                    // nothing here.
                                    if (userPrivilegeDto.Entity == null)
                                    {
                                        UpdatePrivilegeSetItemDto(privilegeSetItem, userPrivilegeDto, PrivilegeScope.UserSpecific);
                                    }
                                }                                
                            }
                        }
                        // Object-source copies created during the scan are collected here and
                        // merged into an entity entry after the scan.
                        List<PrivilegeSetItemDto> generalToEntitylist = new List<PrivilegeSetItemDto>();
                        foreach (EntityPrivilegeDto entityPrivilege in privilegeDataDto.EntityPrivileges)
                        {
                            List<PrivilegeSetItemDto> privilegeSetItemDtos;
                            // An entity-less privilege reaches the matching item under every
                            // entity. An entity-bound one reaches only its own entity's entry.
                            if (userPrivilegeDto.Entity == null)
                            {
                                privilegeSetItemDtos = entityPrivilege.privilegeItems.FindAll(
                                    p => p.Privilege.Id == userPrivilegeDto.Privilege.Id);
                            }
                            else
                            {
                                // The entity test sits inside the predicate, so for every other
                                // entity FindAll returns no items.
                                privilegeSetItemDtos = entityPrivilege.privilegeItems.FindAll(p => p.Privilege.Id == userPrivilegeDto.Privilege.Id
                                && userPrivilegeDto.Entity.FullyQualifiedName == entityPrivilege.EntityFqdn);
                            }
                            foreach (PrivilegeSetItemDto privilegeSetItem in privilegeSetItemDtos)
                            {                                
                                // When neither side has an object source, the entity's plain item
                                // is the target.
                                if (string.IsNullOrEmpty(userPrivilegeDto.ObjectSource) && string.IsNullOrEmpty(privilegeSetItem.ObjectSource))
                                {
                                    if (!privilegeSetItem.Allow.HasValue || userPrivilegeDto.Allow)
                                    {
                                        // Once an entity-bound privilege has decided this item, an
                                        // entity-less one does not overwrite it. The break also
                                        // ends the scan of this entity's remaining matched items.
                                        if (privilegeSetItem.Allow.HasValue && userPrivilegeDto.Entity == null && privilegeSetItem.isOverrideToGeneral)
                                            break;
                                        // The last argument marks items decided by an entity-bound
                                        // privilege; the check above reads that mark.
                                        UpdatePrivilegeSetItemDto(privilegeSetItem, userPrivilegeDto, PrivilegeScope.UserSpecific, userPrivilegeDto.Entity != null);
                                    }
                                }
                                else if(privilegeSetItem.Entity != null)
                                {
                                    // Reached when either side has an object source. A plain
                                    // template item spawns a copy carrying the privilege's source.
                                    // An item that already has the same source, compared ignoring
                                    // case, is updated in place. Items with a different source are
                                    // left alone.
                                    if (string.IsNullOrEmpty(privilegeSetItem.ObjectSource))
                                    {
                                        // The copy takes Allow, Id, source and validity from the
                                        // user privilege, and is then placed under the scanned
                                        // item's entity.
                                        PrivilegeSetItemDto newPrivilegeSetItem =
                                            AddObjectSourcePrivilegeSetItemDto(userPrivilegeDto);
                                        newPrivilegeSetItem.Entity = privilegeSetItem.Entity;
                                        generalToEntitylist.Add(newPrivilegeSetItem);
                                    }
                                    else if(string.Compare(privilegeSetItem.ObjectSource, userPrivilegeDto.ObjectSource, StringComparison.InvariantCultureIgnoreCase) == 0)
                                    {
                                        if (!privilegeSetItem.Allow.HasValue || userPrivilegeDto.Allow)
                                        {
                                            // A source-keyed item reached through its own source
                                            // follows the same rule: fill if undecided, replace
                                            // only with a grant.
                                            UpdatePrivilegeSetItemDto(privilegeSetItem, userPrivilegeDto, PrivilegeScope.UserSpecific);
                                        }
                                    }
                                }                               
                            }
                        }
                        if (generalToEntitylist.Any())
                        {
                            foreach (PrivilegeSetItemDto objectSourcePrivilegeItem in generalToEntitylist)
                            {
                                PrivilegeSetItemDto newObjectSourcePrivilegeItem = objectSourcePrivilegeItem;
                                // Collected copies go under the entry of the user privilege's own
                                // entity. An existing item with the same privilege Id, entity Id
                                // and source (ordinal, ignoring case) is reused rather than added
                                // twice.
                                EntityPrivilegeDto newEntityPrivilege = privilegeDataDto.EntityPrivileges.Find(p => userPrivilegeDto.Entity.FullyQualifiedName == p.EntityFqdn);
                                PrivilegeSetItemDto existedPrivilegeItem =
                                    newEntityPrivilege.privilegeItems.FirstOrDefault(
                                        p => p.Privilege.Id == newObjectSourcePrivilegeItem.Privilege.Id && p.Entity.EntityId == newObjectSourcePrivilegeItem.Entity.EntityId
                                        && String.Compare(p.ObjectSource, newObjectSourcePrivilegeItem.ObjectSource, StringComparison.OrdinalIgnoreCase) == 0);
                                if (existedPrivilegeItem == null)
                                {
                                    // The new source-keyed item joins the entity's list, so later
                                    // privileges in this pass can match it.
                                    newEntityPrivilege.privilegeItems.Add(newObjectSourcePrivilegeItem);
                                }
                                else if(!existedPrivilegeItem.Allow.HasValue || (newObjectSourcePrivilegeItem.Allow.GetValueOrDefault()))
                                {
                                    // Only Allow is taken from the duplicate copy. Id, validity
                                    // and AllowedData stay as first set.
                                    existedPrivilegeItem.Allow = newObjectSourcePrivilegeItem.Allow;
                                }
                            }
                        }
                        break;
                    case PrivilegeType.EntitySpecific:
                        // Finds the entry for the user privilege's entity; a privilege without an
                        // entity matches nothing and is skipped.
                        EntityPrivilegeDto entitySpecificPrivilege = privilegeDataDto.EntityPrivileges.Find(delegate(EntityPrivilegeDto entityPrivilege)
                            {
                                return (userPrivilegeDto.Entity != null && entityPrivilege.EntityFqdn == userPrivilegeDto.Entity.FullyQualifiedName);
                            });
                        // With no entry for the entity there are no template items to update, and
                        // the privilege is ignored.
                        if (entitySpecificPrivilege != null)
                        {
                            // Candidates are matched by privilege Id only, so every item of that
                            // privilege under the entity is considered, plain or source-keyed.
                            List<PrivilegeSetItemDto> privilegeSetItemDtos = entitySpecificPrivilege.privilegeItems.FindAll(p => p.Privilege.Id == userPrivilegeDto.Privilege.Id);
                            List<PrivilegeSetItemDto> entitySpecificList = new List<PrivilegeSetItemDto>();
                            foreach (PrivilegeSetItemDto privilegeSetItem in privilegeSetItemDtos)
                            {
                                // On the entity's plain item the usual rule applies: fill if
                                // undecided, replace only with a grant.
                                if (string.IsNullOrEmpty(userPrivilegeDto.ObjectSource) && string.IsNullOrEmpty(privilegeSetItem.ObjectSource))
                                {
                                    if (!privilegeSetItem.Allow.HasValue || userPrivilegeDto.Allow)
                                    {
                                        UpdatePrivilegeSetItemDto(privilegeSetItem, userPrivilegeDto, PrivilegeScope.UserSpecific);
                                    }
                                }
                                else if (string.IsNullOrEmpty(privilegeSetItem.ObjectSource))
                                {
                                    // A plain item spawns a copy carrying the user privilege's
                                    // object source, queued for the merge below. This overload
                                    // does not copy AllowedData.
                                    PrivilegeSetItemDto newPrivilegeSetItem =
                                        AddObjectSourcePrivilegeSetItemDto(userPrivilegeDto);
                                    // The copy takes the template item's Entity, which the merge
                                    // below reads through EntityId.
                                    newPrivilegeSetItem.Entity = privilegeSetItem.Entity;
                                    entitySpecificList.Add(newPrivilegeSetItem);
                                }
                                else if (string.Compare(privilegeSetItem.ObjectSource, userPrivilegeDto.ObjectSource,StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    // An item already keyed to the same object source is updated
                                    // in place under the grant-wins rule.
                                    if (!privilegeSetItem.Allow.HasValue || userPrivilegeDto.Allow)
                                    {
                                        UpdatePrivilegeSetItemDto(privilegeSetItem, userPrivilegeDto, PrivilegeScope.UserSpecific);
                                    }
                                }
                            }
                            if (entitySpecificList.Any())
                            {
                                foreach (PrivilegeSetItemDto objectSourcePrivilegeItem in entitySpecificList)
                                {
                                    PrivilegeSetItemDto newObjectSourcePrivilegeItem = objectSourcePrivilegeItem;
                                    // Queued copies are merged into this same entity entry. An
                                    // existing item with the same privilege Id, entity Id and
                                    // source keeps its place and takes the copy's Allow only if it
                                    // is undecided or the copy grants.
                                    PrivilegeSetItemDto existedPrivilegeItem =
                                        entitySpecificPrivilege.privilegeItems.FirstOrDefault(
                                            p => p.Privilege.Id == newObjectSourcePrivilegeItem.Privilege.Id && p.Entity.EntityId == newObjectSourcePrivilegeItem.Entity.EntityId
                                            && String.Compare(p.ObjectSource, newObjectSourcePrivilegeItem.ObjectSource, StringComparison.OrdinalIgnoreCase) == 0);
                                    if (existedPrivilegeItem == null)
                                    {
                                        entitySpecificPrivilege.privilegeItems.Add(newObjectSourcePrivilegeItem);
                                    }
                                    else if (!existedPrivilegeItem.Allow.HasValue || (newObjectSourcePrivilegeItem.Allow.GetValueOrDefault()))
                                    {
                                        existedPrivilegeItem.Allow = newObjectSourcePrivilegeItem.Allow;
                                    }
                                }
                            }
                        }
                        break;
                }
            }

            // Second layer: the user's privilege sets. UserPrivilegeSetList must be non-null.
            // Updates pass isFromPrivilegeSet true, so later checks can tell set values apart from
            // direct ones.
            foreach (UserPrivilegeSetDto userPrivilegeSetDto in user.UserPrivilegeSetList)
            {
                // Assignments without a set, or with a null item list, are skipped.
                if(userPrivilegeSetDto.PrivilegeSet != null && userPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList != null)
                {
                    //order by entity != null
                    List<PrivilegeSetItemDto> userSpecificSet = userPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList.FindAll(item => (item.Entity != null));
                    // Reorders entity-bound set items ahead of entity-less ones, for the same
                    // reason as the direct privileges above.
                    userSpecificSet.AddRange(userPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList.FindAll(item => (item.Entity == null)));
                    userPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList = userSpecificSet;

                    foreach (PrivilegeSetItemDto privilegeSetItem in userPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList)
                    {                        
                        // Each set item uses its own privilege's type, so one set can mix General,
                        // GeneralEntitySpecific and EntitySpecific items.
                        switch (privilegeSetItem.Privilege.PrivilegeType)
                        {
                            case PrivilegeType.General:
                                foreach (PrivilegeSetItemDto generalPrivilege in privilegeDataDto.GeneralPrivileges.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.Id == privilegeSetItem.Privilege.Id); }))
                                {
                                    // A set fills an undecided item. It may replace an existing
                                    // value only with a grant, and only when that value also came
                                    // from a set, so values from the user's direct privileges stay
                                    // as they are.
                                    if (!generalPrivilege.Allow.HasValue || (privilegeSetItem.Allow.GetValueOrDefault() && generalPrivilege.isFromPrivilegeSet))
                                    {
                                        // The final true marks the value as set-derived, unless
                                        // the target already held a direct value; see
                                        // UpdatePrivilegeSetItemDto.
                                        UpdatePrivilegeSetItemDto(generalPrivilege, privilegeSetItem, PrivilegeScope.UserSpecific, true);
                                    }
                                }                                
                                break;
                            case PrivilegeType.GeneralEntitySpecific:
                                foreach (PrivilegeSetItemDto generalPrivilege in privilegeDataDto.GeneralPrivileges.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.Id == privilegeSetItem.Privilege.Id); }))
                                {
                                    if (!generalPrivilege.Allow.HasValue || (privilegeSetItem.Allow.GetValueOrDefault() && generalPrivilege.isFromPrivilegeSet))
                                    {
                                        // Entity-bound set items leave the flat item untouched.
                                        if (privilegeSetItem.Entity == null)
                                        {
                                            UpdatePrivilegeSetItemDto(generalPrivilege, privilegeSetItem, PrivilegeScope.UserSpecific, true);
                                        }
                                    }
                                }
                                List<PrivilegeSetItemDto> generalToEntityList = new List<PrivilegeSetItemDto>();
                                foreach (EntityPrivilegeDto entityPrivilege in privilegeDataDto.EntityPrivileges)
                                {
                                    List<PrivilegeSetItemDto> privilegeSetItemDtos;
                                    if (privilegeSetItem.Entity == null)
                                    {
                                        // Entity-less set items reach every entity's matching
                                        // items. Entity-bound ones reach only their own entity's
                                        // items.
                                        privilegeSetItemDtos = entityPrivilege.privilegeItems.FindAll(p => p.Privilege.Id == privilegeSetItem.Privilege.Id);
                                    }
                                    else
                                    {
                                        privilegeSetItemDtos = entityPrivilege.privilegeItems.FindAll(p => p.Privilege.Id == privilegeSetItem.Privilege.Id
                                        && privilegeSetItem.Entity.FullyQualifiedName == entityPrivilege.EntityFqdn);
                                    }
                                    foreach (PrivilegeSetItemDto generalToEntityPrivilege in privilegeSetItemDtos)
                                    {
                                        if (string.IsNullOrEmpty(privilegeSetItem.ObjectSource) && String.IsNullOrEmpty(generalToEntityPrivilege.ObjectSource))
                                        {
                                            // Undecided items are filled. Otherwise a set grant
                                            // replaces only a set-derived value, and an
                                            // entity-less set item does not replace a value marked
                                            // isOverrideToGeneral by an entity-bound one.
                                            if (!generalToEntityPrivilege.Allow.HasValue || (generalToEntityPrivilege.isFromPrivilegeSet &&
                                                privilegeSetItem.Allow.GetValueOrDefault() &&
                                                (privilegeSetItem.Entity != null ||
                                                 (privilegeSetItem.Entity == null && !generalToEntityPrivilege.isOverrideToGeneral))))
                                            {
                                                // Passing Entity != null as the override flag marks
                                                // entity-bound set values the same way as direct
                                                // ones.
                                                UpdatePrivilegeSetItemDto(generalToEntityPrivilege,
                                                                          privilegeSetItem,
                                                                          PrivilegeScope.UserSpecific, true,
                                                                          privilegeSetItem.Entity != null);
                                            }
                                        }
                                        else if(generalToEntityPrivilege.Entity != null)
                                        {
                                            // As in the direct pass, a plain item spawns an
                                            // object-source copy. Here the copy is built from the
                                            // set item, with scope UserSpecific and
                                            // isFromPrivilegeSet true.
                                            if (string.IsNullOrEmpty(generalToEntityPrivilege.ObjectSource))
                                            {
                                                var newPrivilegeSetItem = AddObjectSourcePrivilegeSetItemDto(privilegeSetItem, PrivilegeScope.UserSpecific);
                                                newPrivilegeSetItem.Entity = generalToEntityPrivilege.Entity;
                                                generalToEntityList.Add(newPrivilegeSetItem);                                                    
                                            }
                                            else if (string.Compare(generalToEntityPrivilege.ObjectSource,privilegeSetItem.ObjectSource,StringComparison.InvariantCultureIgnoreCase) == 0)
                                            {
                                                // A set item with a matching source only fills an
                                                // undecided item; it never replaces an existing
                                                // value.
                                                if (!generalToEntityPrivilege.Allow.HasValue)
                                                {
                                                    UpdatePrivilegeSetItemDto(generalToEntityPrivilege, privilegeSetItem, PrivilegeScope.UserSpecific, true);
                                                }
                                            }
                                        }
                                    }
                                }
                                if(generalToEntityList.Any())
                                {
                                    foreach (PrivilegeSetItemDto objectSourcePrivilegeItem in generalToEntityList)
                                    {
                                        PrivilegeSetItemDto newObjectSourcePrivilegeItem = objectSourcePrivilegeItem;
                                        // Copies go under the set item's own entity entry.
                                        EntityPrivilegeDto newEntityPrivilege = privilegeDataDto.EntityPrivileges.Find(p => privilegeSetItem.Entity.FullyQualifiedName == p.EntityFqdn);
                                        PrivilegeSetItemDto existedPrivilegeItem =
                                            newEntityPrivilege.privilegeItems.FirstOrDefault(
                                                p => p.Privilege.Id == newObjectSourcePrivilegeItem.Privilege.Id && p.Entity.EntityId == newObjectSourcePrivilegeItem.Entity.EntityId
                                                && String.Compare(p.ObjectSource, newObjectSourcePrivilegeItem.ObjectSource, StringComparison.OrdinalIgnoreCase) == 0);
                                        if (existedPrivilegeItem == null)
                                        {
                                            // New copies are appended. An existing match takes the
                                            // copy's Allow only when it is undecided, so a set
                                            // never changes a decided source-keyed item here.
                                            newEntityPrivilege.privilegeItems.Add(newObjectSourcePrivilegeItem);
                                        }
                                        else if (!existedPrivilegeItem.Allow.HasValue)
                                        {
                                            existedPrivilegeItem.Allow = newObjectSourcePrivilegeItem.Allow;
                                        }
                                    }
                                }
                                break;
                            case PrivilegeType.EntitySpecific:
                                // Same steps as the direct EntitySpecific case, but with the set
                                // rules: a grant replaces only set-derived values, and a matching
                                // source only fills undecided items.
                                EntityPrivilegeDto entitySpecificPrivilege = privilegeDataDto.EntityPrivileges.Find(delegate(EntityPrivilegeDto entityPrivilege)
                                {
                                    return (privilegeSetItem.Entity != null && entityPrivilege.EntityFqdn == privilegeSetItem.Entity.FullyQualifiedName);
                                });
                                if (entitySpecificPrivilege != null)
                                {
                                    List<PrivilegeSetItemDto> privilegeSetItemDtos = entitySpecificPrivilege.privilegeItems.FindAll(p => p.Privilege.Id == privilegeSetItem.Privilege.Id);
                                    List<PrivilegeSetItemDto> entitySpecificList = new List<PrivilegeSetItemDto>();
                                    foreach (PrivilegeSetItemDto entitySpecific in privilegeSetItemDtos)
                                    {
                                        if (string.IsNullOrEmpty(privilegeSetItem.ObjectSource) && String.IsNullOrEmpty(entitySpecific.ObjectSource))
                                        {
                                            // Undecided items are filled; a set grant replaces
                                            // only a value that also came from a set.
                                            if (!entitySpecific.Allow.HasValue || (entitySpecific.isFromPrivilegeSet &&
                                                privilegeSetItem.Allow.GetValueOrDefault()))
                                            {
                                                UpdatePrivilegeSetItemDto(entitySpecific, privilegeSetItem,
                                                                          PrivilegeScope.UserSpecific, true);
                                            }
                                        }
                                        else if (string.IsNullOrEmpty(entitySpecific.ObjectSource))
                                        {
                                            // This copy keeps the set item's Entity instead of
                                            // taking the scanned item's. Both carry the FQDN of
                                            // the entry found above.
                                            PrivilegeSetItemDto newPrivilegeSetItem =
                                                AddObjectSourcePrivilegeSetItemDto(privilegeSetItem,
                                                                                   PrivilegeScope.UserSpecific);
                                            entitySpecificList.Add(newPrivilegeSetItem);
                                        }
                                        else if (string.Compare(entitySpecific.ObjectSource,privilegeSetItem.ObjectSource,StringComparison.InvariantCultureIgnoreCase) == 0)
                                        {
                                            // A matching source only fills an undecided item.
                                            if (!entitySpecific.Allow.HasValue)
                                            {
                                                UpdatePrivilegeSetItemDto(entitySpecific, privilegeSetItem, PrivilegeScope.UserSpecific, true);
                                            }
                                        }
                                    }
                                    if (entitySpecificList.Any())
                                    {
                                        foreach (PrivilegeSetItemDto objectSourcePrivilegeItem in entitySpecificList)
                                        {
                                            PrivilegeSetItemDto newObjectSourcePrivilegeItem = objectSourcePrivilegeItem;
                                            PrivilegeSetItemDto existedPrivilegeItem =
                                                entitySpecificPrivilege.privilegeItems.FirstOrDefault(
                                                    p => p.Privilege.Id == newObjectSourcePrivilegeItem.Privilege.Id && p.Entity.EntityId == newObjectSourcePrivilegeItem.Entity.EntityId
                                                    && String.Compare(p.ObjectSource, newObjectSourcePrivilegeItem.ObjectSource, StringComparison.OrdinalIgnoreCase) == 0);
                                            if (existedPrivilegeItem == null)
                                            {
                                                entitySpecificPrivilege.privilegeItems.Add(newObjectSourcePrivilegeItem);
                                            }
                                            else if (!existedPrivilegeItem.Allow.HasValue)
                                            {
                                                existedPrivilegeItem.Allow = newObjectSourcePrivilegeItem.Allow;
                                            }
                                        }
                                    }
                                }                                
                                break;
                        }
                    }
                }
            }

            // Without a group list, the result after the two user layers is final.
            if (user.UserGroupList == null)
            {
                return privilegeDataDto;
            }

            foreach (UserGroupDto userGroupDto in user.UserGroupList)
            {
                // Each group is merged into the DTO produced by the previous one, with
                // calledFromUser true. Group values cannot replace UserSpecific ones. Group order
                // matters: the first group fills an undecided item, and a later group can still
                // replace it with a grant.
                privilegeDataDto = GetPrivilegeDataForUserGroup(userGroupDto, privilegeDataDto, true);
            }

            return privilegeDataDto;
        }

        /// <summary>
        /// Returns the AllowedData to store when allowedData from a new source is applied to
        /// privilegeSetItemDto. It reads the item's current data, scope, object source and set
        /// flag, so it must run before the caller overwrites them. Items with
        /// PrivilegeAccessType.Data merge: View data is combined per local-group level, and other
        /// operations take a union of entries. Items of any other access type simply take
        /// allowedData.
        /// </summary>
        private string UpdateAllowedData(PrivilegeSetItemDto privilegeSetItemDto, string allowedData, PrivilegeScope currentPrivilegeScope, string objectSource, bool isFromPrivilegeSet = false)
        {
            string resultAllowedData = allowedData;
            if (privilegeSetItemDto.Privilege.AccessType == PrivilegeAccessType.Data)
            {
                string currentAllowedData = privilegeSetItemDto.AllowedData;
                PrivilegeScope currentScope = privilegeSetItemDto.PrivilegeScope;
                // View data is a ';' list of entries whose third '|' field is a view level. The
                // output is rebuilt in LocalGroupIds order as id||level, so groups missing from
                // that list and the middle field are dropped.
                if (privilegeSetItemDto.Privilege.OperationType == OperationType.View)
                {
                    // Blank new data keeps the current data. Non-blank new data over blank current
                    // data skips the next branch and is returned as given.
                    if (string.IsNullOrWhiteSpace(allowedData))
                    {
                        resultAllowedData = currentAllowedData;
                    }
                    else if (!string.IsNullOrWhiteSpace(currentAllowedData))
                    {
                        List<string> currentAllowedDataList = currentAllowedData.Split(';').ToList();
                        List<string> allowedDataList = allowedData.Split(';').ToList();
                        resultAllowedData = string.Empty;
                        // Reading LocalGroupIds runs the native-group query the first time this
                        // instance needs it.
                        foreach (var localGroupId in LocalGroupIds)
                        {
                            var currentViewPrivilegeValue = string.Empty;
                            var newViewPrivilegeValue = string.Empty;
                            // The first entry that starts with the group ID is taken as that
                            // group's current entry.
                            string levelKeyPairs = currentAllowedDataList.FirstOrDefault(x => x.StartsWith(localGroupId));
                            if (!string.IsNullOrEmpty(levelKeyPairs))
                            {
                                List<string> levelKeyPair = levelKeyPairs.Split('|').ToList();
                                // Entries without exactly three '|' fields count as having no
                                // level.
                                if (levelKeyPair.Count == 3)
                                {
                                    currentViewPrivilegeValue = levelKeyPair[2];
                                }
                            }
                            string newLevelKeyPairs = allowedDataList.FirstOrDefault(x => x.StartsWith(localGroupId));
                            if (newLevelKeyPairs != null)
                            {
                                List<string> newLevelKeyPair = newLevelKeyPairs.Split('|').ToList();
                                if (newLevelKeyPair.Count == 3)
                                {
                                    newViewPrivilegeValue = newLevelKeyPair[2];
                                }
                            }

                            // The merge below applies when the item has its own source, the new
                            // data has none, the scopes differ, or the set flags differ. An empty
                            // current level then takes the new level. A set level changes only
                            // when the new level is present, the scopes match, and set data is not
                            // arriving over a direct value.
                            if (!string.IsNullOrEmpty(privilegeSetItemDto.ObjectSource) || string.IsNullOrEmpty(objectSource) || currentScope != currentPrivilegeScope || privilegeSetItemDto.isFromPrivilegeSet != isFromPrivilegeSet)
                            {
                                if (string.IsNullOrEmpty(currentViewPrivilegeValue))
                                    currentViewPrivilegeValue = newViewPrivilegeValue;
                                else if ((string.IsNullOrEmpty(privilegeSetItemDto.ObjectSource) || (objectSource != null)) && !string.IsNullOrEmpty(newViewPrivilegeValue) && currentScope == currentPrivilegeScope && !(privilegeSetItemDto.isFromPrivilegeSet == false && isFromPrivilegeSet == true))
                                {
                                    // Set-derived levels yield to direct data, and a DENY level
                                    // (the same value as PRIVILEGE_VIEW_DENY) yields to any new
                                    // level.
                                    if ((privilegeSetItemDto.isFromPrivilegeSet && !isFromPrivilegeSet) || currentViewPrivilegeValue == "2")
                                    {
                                        currentViewPrivilegeValue = newViewPrivilegeValue;
                                    }
                                    else
                                    {
                                        // Otherwise levels only rise: PARTIAL becomes FULL or
                                        // HANDLE, and FULL becomes HANDLE. Example, for a
                                        // source-less item and source-less new data in the same
                                        // scope, both from sets: current g1|x|1 with new g1|x|0
                                        // gives g1||0, and current g2|x|0 with new g2|x|2 keeps
                                        // g2||0.
                                        if (currentViewPrivilegeValue == "1")
                                        {
                                            if (newViewPrivilegeValue == "0" || newViewPrivilegeValue == "3")
                                            {
                                                currentViewPrivilegeValue = newViewPrivilegeValue;
                                            }
                                        }
                                        else if (currentViewPrivilegeValue == "0")
                                        {
                                            if (newViewPrivilegeValue == "3")
                                            {
                                                currentViewPrivilegeValue = newViewPrivilegeValue;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (!string.IsNullOrEmpty(newViewPrivilegeValue) && currentScope == currentPrivilegeScope && privilegeSetItemDto.isFromPrivilegeSet == isFromPrivilegeSet)
                            {
                                // Reached only when a source-less item receives source-specific
                                // data in the same scope with the same set flag. The new level
                                // then replaces the current one, even downward.
                                currentViewPrivilegeValue = newViewPrivilegeValue;
                            }

                            // Groups that have no level on either side are left out of the result.
                            if (!string.IsNullOrEmpty(currentViewPrivilegeValue))
                                resultAllowedData = resultAllowedData + localGroupId + "||" + currentViewPrivilegeValue + ";";
                        }
                        // Removes the trailing separator. If no group had a level, the result is
                        // an empty string.
                        resultAllowedData = resultAllowedData.Trim(';');
                    }
                    
                }
                else if(string.IsNullOrWhiteSpace(allowedData))
                {
                    // For non-view data, blank new data keeps what the item already had.
                    resultAllowedData = currentAllowedData;
                }
                else if (currentScope == currentPrivilegeScope && !string.IsNullOrWhiteSpace(currentAllowedData))
                {
                    // In the same scope, non-view data becomes the ordered union of both lists
                    // without duplicates, e.g. A;B with B;C gives A;B;C. In a different scope, or
                    // over blank current data, the new data replaces the old.
                    var currentAllowedDataList = currentAllowedData.Split(';').ToList();
                    var allowedDataList = allowedData.Split(';').ToList();
                    var union = currentAllowedDataList.Union(allowedDataList);
                    resultAllowedData = string.Join(";", union);
                }
            }
            return resultAllowedData;
        }

        /// <summary>
        /// Copies a set item's decision onto a target item. The target's ObjectSource is kept.
        /// AllowedData is computed before Privilege, scope and flags change, because
        /// UpdateAllowedData reads the target's old values. UpdateAllowedData is passed true for
        /// the set flag on every call.
        /// </summary>
        private void UpdatePrivilegeSetItemDto(PrivilegeSetItemDto privilegeSetItemDto, PrivilegeSetItemDto privilegeSetItem, PrivilegeScope privilegeScope, bool isFromPrivilegeSet = false, bool isOverrideToGeneral = false)
        {            
            // Read before Allow is overwritten: a target that already held a direct value stays
            // marked as not set-derived, even after a set replaces its value.
            bool setFrom = privilegeSetItemDto.Allow.HasValue && !privilegeSetItemDto.isFromPrivilegeSet;
            privilegeSetItemDto.Allow = privilegeSetItem.Allow;
            privilegeSetItemDto.AllowedData = UpdateAllowedData(privilegeSetItemDto, privilegeSetItem.AllowedData, privilegeScope, privilegeSetItem.ObjectSource, true);
            privilegeSetItemDto.Id = privilegeSetItem.Id;
            privilegeSetItemDto.Entity = privilegeSetItem.Entity;
            privilegeSetItemDto.EntityId = privilegeSetItem.EntityId;
            privilegeSetItemDto.isOverrideToGeneral = isOverrideToGeneral;
            privilegeSetItemDto.PrivilegeScope = privilegeScope;
            privilegeSetItemDto.ValidFrom = privilegeSetItem.ValidFrom;
            privilegeSetItemDto.ValidTo = privilegeSetItem.ValidTo;
            privilegeSetItemDto.Privilege = privilegeSetItem.Privilege;
            privilegeSetItemDto.isFromPrivilegeSet = setFrom ? false : isFromPrivilegeSet;            
        }

        /// <summary>
        /// Applies a direct user privilege. The target becomes a non-set value with the given
        /// scope, and its ObjectSource is kept. AllowedData is merged before the old scope and
        /// privilege are replaced.
        /// </summary>
        private void UpdatePrivilegeSetItemDto(PrivilegeSetItemDto privilegeSetItemDto, UserPrivilegeDto userPrivilegeDto, PrivilegeScope privilegeScope, bool isOverrideToGeneral = false)
        {
            privilegeSetItemDto.Allow = userPrivilegeDto.Allow;
            privilegeSetItemDto.AllowedData = UpdateAllowedData(privilegeSetItemDto, userPrivilegeDto.AllowedData, privilegeScope, userPrivilegeDto.ObjectSource);
            privilegeSetItemDto.Id = userPrivilegeDto.Id;
            privilegeSetItemDto.Entity = userPrivilegeDto.Entity;
            privilegeSetItemDto.EntityId = userPrivilegeDto.EntityId;
            privilegeSetItemDto.isOverrideToGeneral = isOverrideToGeneral;
            privilegeSetItemDto.PrivilegeScope = privilegeScope;
            privilegeSetItemDto.ValidFrom = userPrivilegeDto.ValidFrom;
            privilegeSetItemDto.ValidTo = userPrivilegeDto.ValidTo;
            privilegeSetItemDto.Privilege = userPrivilegeDto.Privilege;
            privilegeSetItemDto.isFromPrivilegeSet = false;
        }

        /// <summary>
        /// Same as the user overload, applied to a group's direct privilege.
        /// GetPrivilegeDataForUserGroup passes UserGroupSpecific as the scope.
        /// </summary>
        private void UpdatePrivilegeSetItemDto(PrivilegeSetItemDto privilegeSetItemDto, UserGroupPrivilegeDto userGroupPrivilegeDto, PrivilegeScope privilegeScope, bool isOverrideToGeneral = false)
        {
            privilegeSetItemDto.Allow = userGroupPrivilegeDto.Allow;
            privilegeSetItemDto.AllowedData = UpdateAllowedData(privilegeSetItemDto, userGroupPrivilegeDto.AllowedData, privilegeScope, userGroupPrivilegeDto.ObjectSource);
            privilegeSetItemDto.Id = userGroupPrivilegeDto.Id;
            privilegeSetItemDto.Entity = userGroupPrivilegeDto.Entity;
            privilegeSetItemDto.EntityId = userGroupPrivilegeDto.EntityId;
            privilegeSetItemDto.isOverrideToGeneral = isOverrideToGeneral;
            privilegeSetItemDto.PrivilegeScope = privilegeScope;
            privilegeSetItemDto.ValidFrom = userGroupPrivilegeDto.ValidFrom;
            privilegeSetItemDto.ValidTo = userGroupPrivilegeDto.ValidTo;
            privilegeSetItemDto.Privilege = userGroupPrivilegeDto.Privilege;
            privilegeSetItemDto.isFromPrivilegeSet = false;
        }

        /// <summary>
        /// Creates an object-source item from a set item, marked set-derived with the given scope
        /// and carrying its AllowedData. Callers may then replace Entity with that of the entry the
        /// item will join.
        /// </summary>
        private PrivilegeSetItemDto AddObjectSourcePrivilegeSetItemDto(PrivilegeSetItemDto privilegeSetItem, PrivilegeScope privilegeScope)
        {
            PrivilegeSetItemDto newPrivilegeSetItem = new PrivilegeSetItemDto
            {
                Allow = privilegeSetItem.Allow,
                AllowedData = privilegeSetItem.AllowedData,
                Id = privilegeSetItem.Id,
                ObjectSource = privilegeSetItem.ObjectSource,
                Entity = privilegeSetItem.Entity,
                EntityId = privilegeSetItem.EntityId,
                isOverrideToGeneral = false,
                PrivilegeScope = privilegeScope,
                ValidFrom = privilegeSetItem.ValidFrom,
                ValidTo = privilegeSetItem.ValidTo,
                Privilege = privilegeSetItem.Privilege,
                isFromPrivilegeSet = true
            };
            return newPrivilegeSetItem;
        }

        /// <summary>
        /// Creates an object-source item from a direct user privilege with scope UserSpecific.
        /// AllowedData is not copied here.
        /// </summary>
        private PrivilegeSetItemDto AddObjectSourcePrivilegeSetItemDto(UserPrivilegeDto userPrivilegeDto)
        {
            PrivilegeSetItemDto newPrivilegeSetItem = new PrivilegeSetItemDto
            {
                Allow = userPrivilegeDto.Allow,
                Id = userPrivilegeDto.Id,
                ObjectSource = userPrivilegeDto.ObjectSource,
                Entity = userPrivilegeDto.Entity,
                EntityId = userPrivilegeDto.EntityId,
                isOverrideToGeneral = false,
                PrivilegeScope = PrivilegeScope.UserSpecific,
                ValidFrom = userPrivilegeDto.ValidFrom,
                ValidTo = userPrivilegeDto.ValidTo,
                Privilege = userPrivilegeDto.Privilege,
                isFromPrivilegeSet = false
            };
            return newPrivilegeSetItem;
        }

        /// <summary>
        /// Creates an object-source item from a group's direct privilege with scope
        /// UserGroupSpecific, carrying its AllowedData.
        /// </summary>
        private PrivilegeSetItemDto AddObjectSourcePrivilegeSetItemDto(UserGroupPrivilegeDto userGroupPrivilegeDto)
        {
            PrivilegeSetItemDto newPrivilegeSetItem = new PrivilegeSetItemDto
            {
                Allow = userGroupPrivilegeDto.Allow,
                AllowedData = userGroupPrivilegeDto.AllowedData,
                Id = userGroupPrivilegeDto.Id,
                ObjectSource = userGroupPrivilegeDto.ObjectSource,
                isOverrideToGeneral = false,
                Entity = userGroupPrivilegeDto.Entity,
                EntityId = userGroupPrivilegeDto.EntityId,
                PrivilegeScope = PrivilegeScope.UserGroupSpecific,
                ValidFrom = userGroupPrivilegeDto.ValidFrom,
                ValidTo = userGroupPrivilegeDto.ValidTo,
                Privilege = userGroupPrivilegeDto.Privilege,
                isFromPrivilegeSet = false
            };
            return newPrivilegeSetItem;
        }

        /// <summary>
        /// Gathers the user's privileges, sets and groups, then returns the merged data; nothing is
        /// stored by this method.
        /// </summary>
        public PrivilegeDataDto SetPrivilegeDataForUser(string userId)
        {
            UserDto user = GetDummyUserDto(userId);
            return GetPrivilegeData(user);
        }

        /// <summary>
        /// Builds a UserDto for the ID from three sources. Direct privileges and privilege sets
        /// come from the injected session. The group list comes from the OData user record. Native
        /// groups are added for the user directly or through those groups. A list keeps its default
        /// value when no rows are found for it.
        /// </summary>
        private UserDto GetDummyUserDto(string userId)
        {
            UserDto userDto = new UserDto {Id = userId};
            IQuery qry = _persistenceManager.Session.CreateQuery("select up from " + typeof(UserPrivilege).FullName + " up where up.UserId=:UserId");
            qry.SetParameter("UserId", userId);
            qry.SetTimeout(-1);
            IList<UserPrivilege> userPrivileges = qry.List<UserPrivilege>();
            if (userPrivileges != null && userPrivileges.Any())
            {
                userDto.UserPrivilegeList = UserPrivilege.ToDto(userPrivileges);
            }

            IQuery userSetQry = _persistenceManager.Session.CreateQuery("select ups from " + typeof(UserPrivilegeSet).FullName + " ups where ups.UserId=:UserId");
            userSetQry.SetParameter("UserId", userId);
            userSetQry.SetTimeout(-1);
            IList<UserPrivilegeSet> userPrivilegeSets = userSetQry.List<UserPrivilegeSet>();
            if (userPrivilegeSets != null && userPrivilegeSets.Any())
            {
                userDto.UserPrivilegeSetList = Users.Entities.UserPrivilegeSet.ToDto(userPrivilegeSets);
            }

            // GetCachedUser returns null on any error; in that case the service groups are
            // skipped.
            UserDto user = GetCachedUser(userId);
            if (user != null && user.UserGroupList != null)
            {
                userDto.UserGroupList = user.UserGroupList;
            }

            // Native groups are appended after the service groups, and GetPrivilegeData later
            // reloads the privileges of all of them by ID.
            List<UserGroupDto> localUserGroups = GetLocalUserGroups(userDto);
            if (localUserGroups != null && localUserGroups.Any())
            {
                userDto.UserGroupList.AddRange(localUserGroups);
            }
            
            return userDto;
        }

        /// <summary>
        /// Reads a user and its expanded UserGroupList from the OData Users set, trimming the
        /// callback wrapper as GetCachedPrivilegeDataDto does. Returns the first match. Returns
        /// null when nothing is found or when any exception has been logged.
        /// </summary>
        private static UserDto GetCachedUser(string userId)
        {
            UserDto userDto = null;
            try
            {
                IList<User> users = null;
                using (Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                {
                    // Only this request passes the static web API token to its client. The other
                    // service calls in this class use the Core.Global client and do not pass it.
                    webClient.AddWebHeaderCollectionPart(Core.Global.SessionTokenManager.StaticWebApiToken);

                    string requestUrl = string.Format("{0}Users?$filter=ID%20eq%20%27{1}%27&$expand=UserGroupList&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataValue(userId));
                    string webresult = webClient.DownloadString(requestUrl);

                    if (!string.IsNullOrEmpty(webresult))
                    {
                        users = JsonConvert.DeserializeObject<User[]>(webresult.TrimStart('?', '(').TrimEnd(')', ';'));
                    }

                    if (users != null && users.Any())
                    {
                        userDto = User.ToDto(users[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return userDto;
        }

        /// <summary>
        /// Merges one group's direct privileges, then its privilege sets, into privilegeDataDto
        /// with scope UserGroupSpecific. A standalone call starts from a fresh template copy and
        /// ignores the DTO passed in. With calledFromUser true, the passed DTO is extended and
        /// UserSpecific values are mostly protected. A null DTO is replaced by a new one, and a
        /// null group returns it unchanged.
        /// </summary>
        public PrivilegeDataDto GetPrivilegeDataForUserGroup(UserGroupDto userGroupDto, PrivilegeDataDto privilegeDataDto, bool calledFromUser = false)
        {
            if(privilegeDataDto == null)
            {
                privilegeDataDto = new PrivilegeDataDto();
            }

            if(userGroupDto == null)
            {
                return privilegeDataDto;
            }

            //Get names based on user culture
            if(!calledFromUser)
            {
                // Any DTO passed in is discarded here, so a standalone result reflects this group
                // alone.
                privilegeDataDto = GetCopyOfEmptyPrivilegeData();
            }
            
            // UserGroupPrivilegeList must be non-null; GetDummyUserGroupDto supplies one for every
            // group reached through GetPrivilegeData.
            if (userGroupDto.UserGroupPrivilegeList.Count > 0)
            {
                // Entity-first reordering, as for users, so entity-bound settings are in place
                // before entity-less ones reach the same items.
                List<UserGroupPrivilegeDto> userspecificFirst =
                    userGroupDto.UserGroupPrivilegeList.FindAll(item => (item.Entity != null));
                userspecificFirst.AddRange(
                    userGroupDto.UserGroupPrivilegeList.FindAll(item => (item.Entity == null)));
                userGroupDto.UserGroupPrivilegeList = userspecificFirst;

                foreach (UserGroupPrivilegeDto userGroupPrivilegeDto in userGroupDto.UserGroupPrivilegeList)
                {                        
                    switch (userGroupPrivilegeDto.Privilege.PrivilegeType)
                    {
                        case PrivilegeType.General:
                            //Find will return privilege matching userPrivilege scope
                            if (string.IsNullOrEmpty(userGroupPrivilegeDto.ObjectSource))
                            {
                                foreach (PrivilegeSetItemDto privilegeSetItem in privilegeDataDto.GeneralPrivileges.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.Id == userGroupPrivilegeDto.Privilege.Id); }))
                                {
                                    if (calledFromUser)
                                    {
                                        // When called from a user, an undecided item is filled. A
                                        // non-UserSpecific value is replaced either by a grant or
                                        // when that value came from a set. Example: an earlier
                                        // group's deny is replaced by this group's grant, but the
                                        // user's own deny is kept.
                                        if (!privilegeSetItem.Allow.HasValue || ((userGroupPrivilegeDto.Allow && privilegeSetItem.PrivilegeScope != PrivilegeScope.UserSpecific)
                                            || (privilegeSetItem.isFromPrivilegeSet && privilegeSetItem.PrivilegeScope != PrivilegeScope.UserSpecific)))
                                        {
                                            UpdatePrivilegeSetItemDto(privilegeSetItem, userGroupPrivilegeDto, PrivilegeScope.UserGroupSpecific);
                                        }
                                    }
                                    else
                                    {
                                        // Standalone, the rule is fill if undecided or replace
                                        // with a grant.
                                        if (!privilegeSetItem.Allow.HasValue || (userGroupPrivilegeDto.Allow))
                                        {
                                            UpdatePrivilegeSetItemDto(privilegeSetItem, userGroupPrivilegeDto, PrivilegeScope.UserGroupSpecific);
                                        }
                                    }
                                }
                            }
                            break;
                        case PrivilegeType.GeneralEntitySpecific:
                            if (string.IsNullOrEmpty(userGroupPrivilegeDto.ObjectSource))
                            {
                                foreach (PrivilegeSetItemDto generalPrivilege in privilegeDataDto.GeneralPrivileges.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.Id == userGroupPrivilegeDto.Privilege.Id); }))
                                {
                                    if (calledFromUser)
                                    {
                                        if (!generalPrivilege.Allow.HasValue || ((userGroupPrivilegeDto.Allow && generalPrivilege.PrivilegeScope != PrivilegeScope.UserSpecific)
                                            || (generalPrivilege.isFromPrivilegeSet && generalPrivilege.PrivilegeScope != PrivilegeScope.UserSpecific)))
                                        {
                                            // Only entity-less group privileges update the flat
                                            // item.
                                            if (userGroupPrivilegeDto.Entity == null)
                                            {
                                                UpdatePrivilegeSetItemDto(generalPrivilege, userGroupPrivilegeDto, PrivilegeScope.UserGroupSpecific);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (!generalPrivilege.Allow.HasValue || (userGroupPrivilegeDto.Allow))
                                        {
                                            if (userGroupPrivilegeDto.Entity == null)
                                            {
                                                UpdatePrivilegeSetItemDto(generalPrivilege, userGroupPrivilegeDto, PrivilegeScope.UserGroupSpecific);
                                            }
                                        }
                                    }
                                }
                            }
                            List<PrivilegeSetItemDto> generalToEntitylist = new List<PrivilegeSetItemDto>();
                            foreach (EntityPrivilegeDto entityPrivilege in privilegeDataDto.EntityPrivileges)
                            {
                                List<PrivilegeSetItemDto> privilegeSetItemDtos;
                                if (userGroupPrivilegeDto.Entity == null)
                                {
                                    privilegeSetItemDtos =
                                        entityPrivilege.privilegeItems.FindAll(
                                            p => p.Privilege.Id == userGroupPrivilegeDto.Privilege.Id);
                                }
                                else
                                {
                                    privilegeSetItemDtos =
                                        entityPrivilege.privilegeItems.FindAll(
                                            p =>
                                            p.Privilege.Id == userGroupPrivilegeDto.Privilege.Id
                                            && userGroupPrivilegeDto.Entity.FullyQualifiedName == entityPrivilege.EntityFqdn);
                                }
                                foreach (PrivilegeSetItemDto privilegeSetItem in privilegeSetItemDtos)
                                {
                                    if (String.IsNullOrEmpty(userGroupPrivilegeDto.ObjectSource) && String.IsNullOrEmpty(privilegeSetItem.ObjectSource))
                                    {
                                        if (calledFromUser)
                                        {
                                            // The same rule as for the flat item, applied to each
                                            // entity's plain item.
                                            if (!privilegeSetItem.Allow.HasValue || ((userGroupPrivilegeDto.Allow && privilegeSetItem.PrivilegeScope != PrivilegeScope.UserSpecific)
                                                || (privilegeSetItem.isFromPrivilegeSet && privilegeSetItem.PrivilegeScope != PrivilegeScope.UserSpecific)))
                                            {
                                                // Keeps an entity-bound value from being overwritten
                                                // by an entity-less group privilege, and ends this
                                                // entity's scan.
                                                if (privilegeSetItem.Allow.HasValue && userGroupPrivilegeDto.Entity == null && privilegeSetItem.isOverrideToGeneral)
                                                    break;
                                                UpdatePrivilegeSetItemDto(privilegeSetItem, userGroupPrivilegeDto, PrivilegeScope.UserGroupSpecific, userGroupPrivilegeDto.Entity != null);
                                            }
                                        }
                                        else
                                        {
                                            if (!privilegeSetItem.Allow.HasValue || userGroupPrivilegeDto.Allow)
                                            {
                                                if (privilegeSetItem.Allow.HasValue && userGroupPrivilegeDto.Entity == null && privilegeSetItem.isOverrideToGeneral)
                                                    break;
                                                UpdatePrivilegeSetItemDto(privilegeSetItem, userGroupPrivilegeDto, PrivilegeScope.UserGroupSpecific, userGroupPrivilegeDto.Entity != null);
                                            }
                                        }
                                    }
                                    else if(privilegeSetItem.Entity != null)
                                    {
                                        // A plain item spawns a group-sourced copy, queued for the
                                        // merge below.
                                        if (string.IsNullOrEmpty(privilegeSetItem.ObjectSource))
                                        {
                                            PrivilegeSetItemDto newPrivilegeSetItem =
                                                AddObjectSourcePrivilegeSetItemDto(userGroupPrivilegeDto);
                                            newPrivilegeSetItem.Entity = privilegeSetItem.Entity;
                                            generalToEntitylist.Add(newPrivilegeSetItem);
                                        }
                                        else if (string.Compare(privilegeSetItem.ObjectSource,
                                                                userGroupPrivilegeDto.ObjectSource,
                                                                StringComparison.InvariantCultureIgnoreCase) == 0)
                                        {
                                            // A matching source is replaced by a grant unless its
                                            // value is UserSpecific, or filled when undecided.
                                            if ((privilegeSetItem.PrivilegeScope != PrivilegeScope.UserSpecific && userGroupPrivilegeDto.Allow) ||
                                                !privilegeSetItem.Allow.HasValue)
                                            {
                                                UpdatePrivilegeSetItemDto(privilegeSetItem, userGroupPrivilegeDto,
                                                                          PrivilegeScope.UserGroupSpecific);
                                            }
                                        }
                                    }
                                }
                            }
                            if(generalToEntitylist.Any())
                            {
                                foreach (PrivilegeSetItemDto objectSourcePrivilegeItem in generalToEntitylist)
                                {
                                    PrivilegeSetItemDto newObjectSourcePrivilegeItem =
                                        objectSourcePrivilegeItem;
                                    // Copies go under the group privilege's own entity entry.
                                    EntityPrivilegeDto newEntityPrivilege =
                                        privilegeDataDto.EntityPrivileges.Find(
                                            p =>
                                            userGroupPrivilegeDto.Entity.FullyQualifiedName == p.EntityFqdn);
                                    PrivilegeSetItemDto existedPrivilegeItem =
                                        newEntityPrivilege.privilegeItems.FirstOrDefault(
                                            p => p.Privilege.Id == newObjectSourcePrivilegeItem.Privilege.Id
                                                 && p.Entity.EntityId ==
                                                 newObjectSourcePrivilegeItem.Entity.EntityId
                                                 && String.Compare(p.ObjectSource,
                                                                   newObjectSourcePrivilegeItem.ObjectSource,
                                                                   StringComparison.OrdinalIgnoreCase) == 0);
                                    // When called from a user, a copy only fills an undecided
                                    // match. Standalone, a grant may also replace it.
                                    if (existedPrivilegeItem == null)
                                    {
                                        newEntityPrivilege.privilegeItems.Add(newObjectSourcePrivilegeItem);
                                    }
                                    else if ((calledFromUser && !existedPrivilegeItem.Allow.HasValue) || (!calledFromUser && (!existedPrivilegeItem.Allow.HasValue || (newObjectSourcePrivilegeItem.Allow.GetValueOrDefault()))))
                                    {
                                        existedPrivilegeItem.Allow =
                                            newObjectSourcePrivilegeItem.Allow;
                                    }
                                }
                            }
                            break;
                        case PrivilegeType.EntitySpecific:
                            // EntitySpecific group privileges. View operations bypass the usual
                            // precedence wherever an update branch is reached, so each group's
                            // view data passes through UpdateAllowedData.
                            EntityPrivilegeDto entitySpecificPrivilege =
                                privilegeDataDto.EntityPrivileges.Find(delegate(EntityPrivilegeDto entityPrivilege)
                                                                           {
                                                                               return
                                                                                   (
                                                                                    userGroupPrivilegeDto.Entity !=
                                                                                    null &&
                                                                                    entityPrivilege.EntityFqdn ==
                                                                                    userGroupPrivilegeDto.Entity.
                                                                                        FullyQualifiedName);
                                                                           });
                            if (entitySpecificPrivilege != null)
                            {
                                // Candidates are matched by privilege Id within the group
                                // privilege's entity entry.
                                List<PrivilegeSetItemDto> privilegeSetItemDtos =
                                    entitySpecificPrivilege.privilegeItems.FindAll(
                                        p => p.Privilege.Id == userGroupPrivilegeDto.Privilege.Id);
                                List<PrivilegeSetItemDto> entitySpecificList = new List<PrivilegeSetItemDto>();
                                foreach (PrivilegeSetItemDto privilegeSetItem in privilegeSetItemDtos)
                                {
                                    if (String.IsNullOrEmpty(userGroupPrivilegeDto.ObjectSource) && String.IsNullOrEmpty(privilegeSetItem.ObjectSource))
                                    {
                                        if (calledFromUser)
                                        {
                                            // A View privilege updates the item even over a
                                            // UserSpecific value, and its Allow overwrites the
                                            // item's. Other operations follow the usual group
                                            // rule.
                                            if (!privilegeSetItem.Allow.HasValue || ((userGroupPrivilegeDto.Allow && privilegeSetItem.PrivilegeScope != PrivilegeScope.UserSpecific)
                                                || (privilegeSetItem.isFromPrivilegeSet && privilegeSetItem.PrivilegeScope != PrivilegeScope.UserSpecific))
                                                || userGroupPrivilegeDto.Privilege.OperationType == OperationType.View)
                                            {
                                                UpdatePrivilegeSetItemDto(privilegeSetItem, userGroupPrivilegeDto,PrivilegeScope.UserGroupSpecific);
                                            }
                                        }
                                        else
                                        {
                                            // Standalone: fill if undecided, replace with a grant,
                                            // or always for View.
                                            if (!privilegeSetItem.Allow.HasValue || (userGroupPrivilegeDto.Allow ||
                                                userGroupPrivilegeDto.Privilege.OperationType == OperationType.View))
                                            {
                                                UpdatePrivilegeSetItemDto(privilegeSetItem, userGroupPrivilegeDto,PrivilegeScope.UserGroupSpecific);
                                            }
                                        }
                                    }
                                    else if (String.IsNullOrEmpty(privilegeSetItem.ObjectSource))
                                    {
                                        // A plain item spawns a group-sourced copy keyed to this
                                        // privilege's object source.
                                        PrivilegeSetItemDto newPrivilegeSetItem =
                                            AddObjectSourcePrivilegeSetItemDto(userGroupPrivilegeDto);
                                        newPrivilegeSetItem.Entity = privilegeSetItem.Entity;
                                        entitySpecificList.Add(newPrivilegeSetItem);
                                    }
                                    else if ((String.Compare(privilegeSetItem.ObjectSource,
                                                             userGroupPrivilegeDto.ObjectSource,
                                                             StringComparison.InvariantCultureIgnoreCase) == 0 &&
                                              privilegeSetItem.PrivilegeScope != PrivilegeScope.UserSpecific &&
                                              (!privilegeSetItem.Allow.HasValue || userGroupPrivilegeDto.Allow)) ||
                                             userGroupPrivilegeDto.Privilege.OperationType == OperationType.View)
                                    {
                                        // For View this runs on any source-keyed item, matching or
                                        // not. For other operations it runs only on a matching
                                        // source outside UserSpecific scope, when undecided or
                                        // granted.
                                        UpdatePrivilegeSetItemDto(privilegeSetItem, userGroupPrivilegeDto,
                                                                  PrivilegeScope.UserGroupSpecific);
                                    }
                                    else if (String.IsNullOrEmpty(userGroupPrivilegeDto.ObjectSource) && userGroupPrivilegeDto.Privilege.OperationType == OperationType.View)
                                    {
                                        privilegeSetItem.AllowedData = UpdateAllowedData(privilegeSetItem, userGroupPrivilegeDto.AllowedData, PrivilegeScope.UserGroupSpecific, userGroupPrivilegeDto.ObjectSource);
                                    }
                                }
                                if (entitySpecificList.Any())
                                {
                                    foreach (PrivilegeSetItemDto objectSourcePrivilegeItem in entitySpecificList)
                                    {
                                        PrivilegeSetItemDto newObjectSourcePrivilegeItem =
                                            objectSourcePrivilegeItem;
                                        // Copies are merged into this entity entry, deduplicated
                                        // on privilege Id, entity Id and source.
                                        PrivilegeSetItemDto existedPrivilegeItem =
                                            entitySpecificPrivilege.privilegeItems.FirstOrDefault(
                                                p => p.Privilege.Id == newObjectSourcePrivilegeItem.Privilege.Id
                                                     && p.Entity.EntityId ==
                                                     newObjectSourcePrivilegeItem.Entity.EntityId
                                                     && String.Compare(p.ObjectSource,
                                                                       newObjectSourcePrivilegeItem.ObjectSource,
                                                                       StringComparison.OrdinalIgnoreCase) == 0);
                                        if (existedPrivilegeItem == null)
                                        {
                                            entitySpecificPrivilege.privilegeItems.Add(newObjectSourcePrivilegeItem);
                                        }
                                        else if ((calledFromUser && !existedPrivilegeItem.Allow.HasValue) ||
                                                 (!calledFromUser && (!existedPrivilegeItem.Allow.HasValue || (newObjectSourcePrivilegeItem.Allow.GetValueOrDefault()))) ||
                                                 newObjectSourcePrivilegeItem.Privilege.OperationType == OperationType.View)
                                        {
                                            existedPrivilegeItem.Allow =
                                                newObjectSourcePrivilegeItem.Allow;
                                            // After Allow is replaced, the match's AllowedData is
                                            // merged through UpdateAllowedData rather than
                                            // overwritten.
                                            existedPrivilegeItem.AllowedData =
                                                UpdateAllowedData(existedPrivilegeItem,
                                                                  newObjectSourcePrivilegeItem.AllowedData,
                                                                  PrivilegeScope.UserGroupSpecific,
                                                                  newObjectSourcePrivilegeItem.ObjectSource);
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            // Group privilege sets come last. Items are reordered entity-first, and updates are
            // flagged as set-derived.
            foreach (UserGroupPrivilegeSetDto userGroupPrivilegeSetDto in userGroupDto.UserGroupPrivilegeSetList)
            {
                if (userGroupPrivilegeSetDto.PrivilegeSet != null && userGroupPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList != null)
                {
                    //order by entity != null
                    List<PrivilegeSetItemDto> userGroupSpecificSet =
                        userGroupPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList.FindAll(
                            item => (item.Entity != null));
                    userGroupSpecificSet.AddRange(
                        userGroupPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList.FindAll(
                            item => (item.Entity == null)));
                    userGroupPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList = userGroupSpecificSet;

                    foreach (PrivilegeSetItemDto privilegeSetItem in userGroupPrivilegeSetDto.PrivilegeSet.PrivilegeSetItemDtoList)
                    {                        
                        switch (privilegeSetItem.Privilege.PrivilegeType)
                        {
                            case PrivilegeType.General:
                                // For General items the check uses the group set assignment's own
                                // ObjectSource, not the item's. A set assigned with a source adds
                                // nothing to the flat list.
                                if (string.IsNullOrEmpty(userGroupPrivilegeSetDto.ObjectSource))
                                {
                                    foreach (
                                        PrivilegeSetItemDto generalPrivilege in
                                            privilegeDataDto.GeneralPrivileges.FindAll(
                                                delegate(PrivilegeSetItemDto item)
                                                    {
                                                        return (item.Privilege.Id == privilegeSetItem.Privilege.Id);
                                                    }))
                                    {
                                        if (calledFromUser)
                                        {
                                            // A set fills an undecided item, or replaces with a
                                            // grant a value that is itself set-derived and not
                                            // UserSpecific. Both call modes use the same test
                                            // here.
                                            if (!generalPrivilege.Allow.HasValue ||
                                                (privilegeSetItem.Allow.GetValueOrDefault() &&
                                                 generalPrivilege.PrivilegeScope != PrivilegeScope.UserSpecific &&
                                                 generalPrivilege.isFromPrivilegeSet))
                                            {
                                                UpdatePrivilegeSetItemDto(generalPrivilege, privilegeSetItem,
                                                                          PrivilegeScope.UserGroupSpecific, true);
                                            }
                                        }
                                        else
                                        {
                                            if (!generalPrivilege.Allow.HasValue ||
                                                (privilegeSetItem.Allow.GetValueOrDefault() &&
                                                 generalPrivilege.PrivilegeScope != PrivilegeScope.UserSpecific &&
                                                 generalPrivilege.isFromPrivilegeSet))
                                            {
                                                UpdatePrivilegeSetItemDto(generalPrivilege, privilegeSetItem,
                                                                          PrivilegeScope.UserGroupSpecific, true);
                                            }
                                        }
                                    }
                                }
                                break;
                            case PrivilegeType.GeneralEntitySpecific:
                                // As for General items, a set assigned with an object source skips
                                // the flat item.
                                if (string.IsNullOrEmpty(userGroupPrivilegeSetDto.ObjectSource))
                                {
                                    foreach (
                                        PrivilegeSetItemDto generalPrivilege in
                                            privilegeDataDto.GeneralPrivileges.FindAll(
                                                delegate(PrivilegeSetItemDto item)
                                                    {
                                                        return (item.Privilege.Id == privilegeSetItem.Privilege.Id);
                                                    }))
                                    {
                                        if (calledFromUser)
                                        {
                                            // When called from a user, an entity-bound set item
                                            // never touches the flat item. The standalone branch
                                            // checks the entity after the precedence test, with
                                            // the same effect.
                                            if ((!generalPrivilege.Allow.HasValue && privilegeSetItem.Entity == null) ||
                                                (privilegeSetItem.Allow.GetValueOrDefault() &&
                                                 privilegeSetItem.Entity == null &&
                                                 generalPrivilege.PrivilegeScope != PrivilegeScope.UserSpecific &&
                                                 generalPrivilege.isFromPrivilegeSet))
                                            {
                                                UpdatePrivilegeSetItemDto(generalPrivilege, privilegeSetItem,
                                                                          PrivilegeScope.UserGroupSpecific, true);
                                            }
                                        }
                                        else
                                        {
                                            if (!generalPrivilege.Allow.HasValue ||
                                                (privilegeSetItem.Allow.GetValueOrDefault() &&
                                                 generalPrivilege.PrivilegeScope != PrivilegeScope.UserSpecific &&
                                                 generalPrivilege.isFromPrivilegeSet))
                                            {
                                                if (privilegeSetItem.Entity == null)
                                                {
                                                    UpdatePrivilegeSetItemDto(generalPrivilege, privilegeSetItem,
                                                                              PrivilegeScope.UserGroupSpecific, true);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Copies spawned from plain entity items are collected here and
                                // merged after the scan.
                                List<PrivilegeSetItemDto> generalToEntityList = new List<PrivilegeSetItemDto>();
                                foreach (EntityPrivilegeDto entityPrivilege in privilegeDataDto.EntityPrivileges)
                                {
                                    List<PrivilegeSetItemDto> privilegeSetItemDtos;
                                    if (privilegeSetItem.Entity == null)
                                    {
                                        privilegeSetItemDtos =
                                            entityPrivilege.privilegeItems.FindAll(
                                                p => p.Privilege.Id == privilegeSetItem.Privilege.Id);
                                    }
                                    else
                                    {
                                        privilegeSetItemDtos =
                                            entityPrivilege.privilegeItems.FindAll(
                                                p =>
                                                p.Privilege.Id == privilegeSetItem.Privilege.Id &&
                                                privilegeSetItem.Entity.FullyQualifiedName == entityPrivilege.EntityFqdn);
                                    }
                                    foreach (PrivilegeSetItemDto generalToEntityPrivilege in privilegeSetItemDtos)
                                    {
                                        // Items holding a decided direct value are skipped, so
                                        // group sets only fill undecided items or revise
                                        // set-derived ones.
                                        if (!generalToEntityPrivilege.Allow.HasValue || generalToEntityPrivilege.isFromPrivilegeSet)
                                        {
                                            if (String.IsNullOrEmpty(privilegeSetItem.ObjectSource) && String.IsNullOrEmpty(generalToEntityPrivilege.ObjectSource))
                                            {
                                                if (calledFromUser)
                                                {
                                                    // Undecided items are filled, or a set grant
                                                    // replaces a non-UserSpecific set value. An
                                                    // entity-less set item never updates an item marked
                                                    // isOverrideToGeneral.
                                                    if ((!generalToEntityPrivilege.Allow.HasValue ||
                                                         (privilegeSetItem.Allow.GetValueOrDefault() &&
                                                          generalToEntityPrivilege.PrivilegeScope !=
                                                          PrivilegeScope.UserSpecific &&
                                                          generalToEntityPrivilege.isFromPrivilegeSet) &&
                                                        ((privilegeSetItem.Entity != null ||
                                                          (privilegeSetItem.Entity == null &&
                                                           !generalToEntityPrivilege.isOverrideToGeneral)))))
                                                    {
                                                        UpdatePrivilegeSetItemDto(generalToEntityPrivilege,
                                                                                  privilegeSetItem,
                                                                                  PrivilegeScope.UserGroupSpecific,
                                                                                  true, privilegeSetItem.Entity != null);
                                                    }
                                                }
                                                else
                                                {
                                                    if ((!generalToEntityPrivilege.Allow.HasValue ||
                                                         (privilegeSetItem.Allow.GetValueOrDefault() &&
                                                          generalToEntityPrivilege.PrivilegeScope !=
                                                          PrivilegeScope.UserSpecific &&
                                                          generalToEntityPrivilege.isFromPrivilegeSet) &&
                                                        ((privilegeSetItem.Entity != null ||
                                                          (privilegeSetItem.Entity == null &&
                                                           !generalToEntityPrivilege.isOverrideToGeneral)))))
                                                    {
                                                        UpdatePrivilegeSetItemDto(generalToEntityPrivilege,
                                                                                  privilegeSetItem,
                                                                                  PrivilegeScope.UserGroupSpecific,
                                                                                  true, privilegeSetItem.Entity != null);
                                                    }
                                                }
                                            }
                                            else if(generalToEntityPrivilege.Entity != null)
                                            {
                                                if(string.IsNullOrEmpty(generalToEntityPrivilege.ObjectSource))
                                                {
                                                    // The copy is built from the set item with scope
                                                    // UserGroupSpecific and marked set-derived, then
                                                    // placed under the scanned item's entity.
                                                    PrivilegeSetItemDto newPrivilegeSetItem =
                                                        AddObjectSourcePrivilegeSetItemDto(privilegeSetItem,
                                                                                           PrivilegeScope.
                                                                                               UserGroupSpecific);
                                                    newPrivilegeSetItem.Entity = generalToEntityPrivilege.Entity;
                                                    generalToEntityList.Add(newPrivilegeSetItem);                                                    
                                                }
                                                else if(string.Compare(generalToEntityPrivilege.ObjectSource,
                                                                    privilegeSetItem.ObjectSource,
                                                                    StringComparison.InvariantCultureIgnoreCase) == 0)
                                                {
                                                    // A matching source is filled when undecided, or
                                                    // replaced by a grant over a group-set value. This
                                                    // call uses the default set flag, so the item ends
                                                    // up marked as not set-derived.
                                                    if (((generalToEntityPrivilege.isFromPrivilegeSet &&
                                                        generalToEntityPrivilege.PrivilegeScope == PrivilegeScope.UserGroupSpecific &&
                                                        privilegeSetItem.Allow.GetValueOrDefault()) ||
                                                        !generalToEntityPrivilege.Allow.HasValue))
                                                    {
                                                        UpdatePrivilegeSetItemDto(generalToEntityPrivilege,
                                                                                  privilegeSetItem,
                                                                                  PrivilegeScope.UserGroupSpecific);
                                                    }
                                                }
                                            }
                                        }                                        
                                    }
                                }
                                if (generalToEntityList.Any())
                                {
                                    foreach (PrivilegeSetItemDto objectSourcePrivilegeItem in generalToEntityList)
                                    {
                                        PrivilegeSetItemDto newObjectSourcePrivilegeItem = objectSourcePrivilegeItem;
                                        // Copies join the set item's entity entry. When called
                                        // from a user they only fill undecided matches;
                                        // standalone, a grant may also replace a value.
                                        EntityPrivilegeDto newEntityPrivilege = privilegeDataDto.EntityPrivileges.Find(p => privilegeSetItem.Entity.FullyQualifiedName == p.EntityFqdn);
                                        PrivilegeSetItemDto existedPrivilegeItem = newEntityPrivilege.privilegeItems.FirstOrDefault(p => p.Privilege.Id == newObjectSourcePrivilegeItem.Privilege.Id
                                        && p.Entity.EntityId == newObjectSourcePrivilegeItem.Entity.EntityId && String.Compare(p.ObjectSource, newObjectSourcePrivilegeItem.ObjectSource, StringComparison.OrdinalIgnoreCase) == 0);
                                        if (existedPrivilegeItem == null)
                                        {
                                            newEntityPrivilege.privilegeItems.Add(newObjectSourcePrivilegeItem);
                                        }
                                        else if (((calledFromUser && !existedPrivilegeItem.Allow.HasValue) || (!calledFromUser && (!existedPrivilegeItem.Allow.HasValue || (newObjectSourcePrivilegeItem.Allow.GetValueOrDefault())))))
                                        {
                                            existedPrivilegeItem.Allow = newObjectSourcePrivilegeItem.Allow;
                                        }
                                    }
                                }
                                break;
                            case PrivilegeType.EntitySpecific:
                                // A set item without an entity matches no entry and is ignored.
                                EntityPrivilegeDto entitySpecificPrivilege =
                                    privilegeDataDto.EntityPrivileges.Find(delegate(EntityPrivilegeDto entityPrivilege)
                                                                               {
                                                                                   return
                                                                                       (privilegeSetItem.Entity != null &&
                                                                                        entityPrivilege.EntityFqdn ==
                                                                                        privilegeSetItem.Entity.
                                                                                            FullyQualifiedName);
                                                                               });
                                if (entitySpecificPrivilege != null)
                                {
                                    List<PrivilegeSetItemDto> privilegeSetItemDtos =
                                        entitySpecificPrivilege.privilegeItems.FindAll(
                                            p => p.Privilege.Id == privilegeSetItem.Privilege.Id);
                                    List<PrivilegeSetItemDto> entitySpecificList = new List<PrivilegeSetItemDto>();
                                    foreach (PrivilegeSetItemDto entitySpecific in privilegeSetItemDtos)
                                    {
                                        // An entity item is considered only when it is undecided
                                        // or set-derived, or when the privilege is a View. View
                                        // bypasses the checks below in the same way as for direct
                                        // group privileges.
                                        if (!entitySpecific.Allow.HasValue || entitySpecific.isFromPrivilegeSet || privilegeSetItem.Privilege.OperationType == OperationType.View)
                                        {
                                            if (String.IsNullOrEmpty(privilegeSetItem.ObjectSource) && String.IsNullOrEmpty(entitySpecific.ObjectSource))
                                            {
                                                if (calledFromUser)
                                                {
                                                    // An undecided item is filled; a grant replaces a
                                                    // non-UserSpecific set value; a View always updates.
                                                    if ((!entitySpecific.Allow.HasValue ||
                                                         (privilegeSetItem.Allow.GetValueOrDefault() &&
                                                          entitySpecific.PrivilegeScope != PrivilegeScope.UserSpecific &&
                                                          entitySpecific.isFromPrivilegeSet)) ||
                                                        privilegeSetItem.Privilege.OperationType == OperationType.View)
                                                    {
                                                        UpdatePrivilegeSetItemDto(entitySpecific,
                                                                                  privilegeSetItem,
                                                                                  PrivilegeScope.UserGroupSpecific,
                                                                                  true);
                                                    }
                                                }
                                                else
                                                {
                                                    // Standalone, the same test applies without the
                                                    // UserSpecific exclusion.
                                                    if ((!entitySpecific.Allow.HasValue ||
                                                         (privilegeSetItem.Allow.GetValueOrDefault() &&
                                                          entitySpecific.isFromPrivilegeSet)) ||
                                                        privilegeSetItem.Privilege.OperationType == OperationType.View)
                                                    {
                                                        UpdatePrivilegeSetItemDto(entitySpecific, privilegeSetItem,
                                                                                  PrivilegeScope.UserGroupSpecific,
                                                                                  true);
                                                    }
                                                }
                                            }
                                            else if (String.IsNullOrEmpty(entitySpecific.ObjectSource))
                                            {
                                                // A plain item spawns a copy built from the set item
                                                // and placed under that item's entity.
                                                PrivilegeSetItemDto newPrivilegeSetItem =
                                                    AddObjectSourcePrivilegeSetItemDto(privilegeSetItem,
                                                                                       PrivilegeScope.
                                                                                           UserGroupSpecific);
                                                newPrivilegeSetItem.Entity = entitySpecific.Entity;
                                                entitySpecificList.Add(newPrivilegeSetItem);
                                            }
                                            else if (String.Compare(entitySpecific.ObjectSource,
                                                                    privilegeSetItem.ObjectSource,
                                                                    StringComparison.InvariantCultureIgnoreCase) == 0 &&
                                                     ((entitySpecific.isFromPrivilegeSet &&
                                                       entitySpecific.PrivilegeScope ==
                                                       PrivilegeScope.UserGroupSpecific &&
                                                       privilegeSetItem.Allow.GetValueOrDefault()) ||
                                                      !entitySpecific.Allow.HasValue ||
                                                      privilegeSetItem.Privilege.OperationType == OperationType.View))
                                            {
                                                // A matching source is updated when a group set
                                                // granted it, when it is undecided, or for a View.
                                                UpdatePrivilegeSetItemDto(entitySpecific, privilegeSetItem,
                                                                          PrivilegeScope.UserGroupSpecific, true);
                                            }
                                            else if (String.IsNullOrEmpty(privilegeSetItem.ObjectSource) && privilegeSetItem.Privilege.OperationType == OperationType.View)
                                            {
                                                // A source-less View set item still merges its view
                                                // data into each source-keyed item here, without
                                                // changing Allow.
                                                entitySpecific.AllowedData = UpdateAllowedData(entitySpecific, privilegeSetItem.AllowedData, PrivilegeScope.UserGroupSpecific, privilegeSetItem.ObjectSource, true);
                                            }
                                        }                                        
                                    }
                                    if (entitySpecificList.Any())
                                    {
                                        foreach (PrivilegeSetItemDto objectSourcePrivilegeItem in entitySpecificList)
                                        {
                                            PrivilegeSetItemDto newObjectSourcePrivilegeItem =
                                                objectSourcePrivilegeItem;
                                            // Copies are merged into this entity entry,
                                            // deduplicated on privilege Id, entity Id and source.
                                            PrivilegeSetItemDto existedPrivilegeItem =
                                                entitySpecificPrivilege.privilegeItems.FirstOrDefault(
                                                    p => p.Privilege.Id == newObjectSourcePrivilegeItem.Privilege.Id
                                                         && p.Entity.EntityId ==
                                                         newObjectSourcePrivilegeItem.Entity.EntityId
                                                         && String.Compare(p.ObjectSource,
                                                                           newObjectSourcePrivilegeItem.ObjectSource,
                                                                           StringComparison.OrdinalIgnoreCase) == 0);
                                            if (existedPrivilegeItem == null)
                                            {
                                                entitySpecificPrivilege.privilegeItems.Add(newObjectSourcePrivilegeItem);
                                            }
                                            else if ((calledFromUser && !existedPrivilegeItem.Allow.HasValue) ||
                                                     (!calledFromUser && (!existedPrivilegeItem.Allow.HasValue || (newObjectSourcePrivilegeItem.Allow.GetValueOrDefault()))) ||
                                                     newObjectSourcePrivilegeItem.Privilege.OperationType == OperationType.View)
                                            {
                                                // Allow is replaced and AllowedData is merged, again
                                                // flagged as set data.
                                                existedPrivilegeItem.Allow =
                                                    newObjectSourcePrivilegeItem.Allow;
                                                existedPrivilegeItem.AllowedData =
                                                    UpdateAllowedData(existedPrivilegeItem,
                                                                      newObjectSourcePrivilegeItem.AllowedData,
                                                                      PrivilegeScope.UserGroupSpecific,
                                                                      newObjectSourcePrivilegeItem.ObjectSource,
                                                                      true);
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }

            return privilegeDataDto;
        }
        
        /// <summary>
        /// Builds a group DTO holding only the ID plus the group's stored privileges and privilege
        /// sets. Both lists are non-null, and empty when nothing is stored.
        /// </summary>
        private UserGroupDto GetDummyUserGroupDto(string userGroupId)
        {
            List<UserGroupPrivilegeDto> userGroupPrivilegeDto = new List<UserGroupPrivilegeDto>();
            List<UserGroupPrivilegeSetDto> userGroupPrivilegeSetDto = new List<UserGroupPrivilegeSetDto>();
            UserGroupDto userGroupDto = new UserGroupDto
                                            {
                                                Id = userGroupId
                                            };
            // Runs on the injected session; a null result keeps the empty list created above.
            IQuery qry = _persistenceManager.Session.CreateQuery("select up from " + typeof(UserGroupPrivilege).FullName + " up where up.UserGroupId=:UserGroupId");
            qry.SetParameter("UserGroupId", userGroupId);
            qry.SetTimeout(-1);
            IList<UserGroupPrivilege> userGroupPrivileges = qry.List<UserGroupPrivilege>();
            if(userGroupPrivileges != null)
            {
                userGroupPrivilegeDto = Users.Entities.UserGroupPrivilege.ToDto(userGroupPrivileges);
            }

            userGroupDto.UserGroupPrivilegeList = userGroupPrivilegeDto;

            IQuery userGroupSetQry = _persistenceManager.Session.CreateQuery("select ups from " + typeof(UserGroupPrivilegeSet).FullName + " ups where ups.UserGroupId=:UserGroupId");
            userGroupSetQry.SetParameter("UserGroupId", userGroupId);
            userGroupSetQry.SetTimeout(-1);
            IList<UserGroupPrivilegeSet> userGroupPrivilegeSets = userGroupSetQry.List<UserGroupPrivilegeSet>();
            if (userGroupPrivilegeSets != null)
            {
                userGroupPrivilegeSetDto = Users.Entities.UserGroupPrivilegeSet.ToDto(userGroupPrivilegeSets);
            }

            userGroupDto.UserGroupPrivilegeSetList = userGroupPrivilegeSetDto;

            return userGroupDto;
        }
        
        /// <summary>
        /// Returns a newly deserialised copy of the culture's template. If the file is missing, it
        /// is rebuilt first, which needs the injected session.
        /// </summary>
        private PrivilegeDataDto GetCopyOfEmptyPrivilegeData()
        {
            string fileName = "PrivilegeData" + _currentUiCulture + "_3_1.osl";
            // This check is separate from the static culture record, so a deleted file is rebuilt
            // even when the culture was already recorded.
            if(!File.Exists(fileName))
            {
                CreateEmptyPrivilegeData();
            }
            // FileMode.Open throws if the file still does not exist. Shared read and write access
            // lets other handles use the file at the same time.
            Stream stream = File.Open(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return JsonConvert.DeserializeObject<PrivilegeDataDto>(reader.ReadToEnd());
                }
            }
            finally
            {
                stream.Close();
            }
        }

        #region "HasRight"

        /// <summary>
        /// Resolves one operation for a user from stored privilege data. With no FQDN, the flat
        /// list is searched; otherwise the entity's items without a source or with the requested
        /// one. Returns null when nothing matches or no match holds a value.
        /// </summary>
        public bool? HasRight(string fullyQualifiedName, OperationType operationType, string userId, UserDto userDto = null, string objectSourceFqdn = null)
        {
            bool? rights = null;
            PrivilegeDataDto privilegeDataDto  = null;
            // A supplied PrivilegeData is used without a service call. Otherwise, when a DTO is
            // given, the record for userDto.Id is fetched even if userId differs.
            if (userDto != null && userDto.PrivilegeData != null)
            {
                privilegeDataDto = userDto.PrivilegeData;
            }
            else
            {
                privilegeDataDto = userDto != null ? GetCachedPrivilegeDataDto(userDto.Id) : GetCachedPrivilegeDataDto(userId);
            }

            // Throwing here lets callers tell missing data apart from an undecided right, which
            // returns null.
            if (privilegeDataDto == null)
            {
                throw new BusinessException("BE15004");
            }
            List<PrivilegeSetItemDto> privilegeItemList = null;
            // An empty FQDN selects the flat list of general privileges. An unknown entity leaves
            // the list null, and the method returns null.
            if (string.IsNullOrEmpty(fullyQualifiedName))
            {
                privilegeItemList = privilegeDataDto.GeneralPrivileges.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.OperationType == operationType); });
            }
            else
            {
                EntityPrivilegeDto entityPrivilege = privilegeDataDto.EntityPrivileges.Find(delegate(EntityPrivilegeDto item) { return (item.EntityFqdn == fullyQualifiedName); });
                if (entityPrivilege != null)
                {
                    // Items with no object source always qualify. Source-keyed items qualify only
                    // when their source equals objectSourceFqdn, ignoring case, so a null request
                    // admits only plain items.
                    privilegeItemList = entityPrivilege.privilegeItems.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.OperationType == operationType && (String.IsNullOrEmpty(item.ObjectSource) || string.Compare(item.ObjectSource, objectSourceFqdn, StringComparison.InvariantCultureIgnoreCase) == 0)); });
                }
            }

            if (privilegeItemList != null)
            {
                foreach (PrivilegeSetItemDto privilegeItem in privilegeItemList)
                {
                    // The first item sets the result. A later item replaces it when it is
                    // UserSpecific and denies, when it is UserGroupSpecific and the result is
                    // true, or when it is source-keyed with a value. Example: a plain group grant
                    // then a plain user deny gives false; a user deny then a group grant stays
                    // false.
                    if ((!rights.HasValue) || (privilegeItem.PrivilegeScope == PrivilegeScope.UserSpecific && privilegeItem.Allow == false) ||
                        (privilegeItem.PrivilegeScope == PrivilegeScope.UserGroupSpecific && rights.GetValueOrDefault()) ||
                        (!String.IsNullOrEmpty(privilegeItem.ObjectSource) && privilegeItem.Allow.HasValue))
                    {
                        rights = privilegeItem.Allow;
                    }
                    // A View item with allowed data grants access and ends the scan, whatever the
                    // items before it decided.
                    if (privilegeItem.Privilege.OperationType == OperationType.View && !string.IsNullOrEmpty(privilegeItem.AllowedData))
                    {
                        rights = true;
                        break;
                    }
                }
            }

            return rights;
        }

        /// <summary>
        /// Answers several operations for one entity and several object sources at once. Each
        /// matching operation gets a map from source FQDN to a bool, true when Allow is true or
        /// AllowedData is non-null. Plain items fill requested sources that are not yet present.
        /// Source-keyed items with a value set or overwrite their own source's entry. Only entity
        /// items are read.
        /// </summary>
        public Dictionary<OperationType, Dictionary<string, bool>> HasRight(string fullyQualifiedName, IList<OperationType> operationTypes, string userId, UserDto userDto = null, IList<string> objectSourceFqdnList = null)
        {
            Dictionary<OperationType, Dictionary<string, bool>> rights = new Dictionary<OperationType, Dictionary<string, bool>>();
            if (objectSourceFqdnList == null)
            {
                // A null list becomes empty. Then only plain items qualify, and they add operation
                // keys with empty maps.
                IList<string> ObjectSourceFqdnList = new List<string>();
                objectSourceFqdnList = ObjectSourceFqdnList;
            }
            PrivilegeDataDto privilegeDataDto = null;
            if (userDto != null && userDto.PrivilegeData != null)
            {
                privilegeDataDto = userDto.PrivilegeData;
            }
            else
            {
                privilegeDataDto = userDto != null ? GetCachedPrivilegeDataDto(userDto.Id) : GetCachedPrivilegeDataDto(userId);
            }

            if (privilegeDataDto == null)
            {
                throw new BusinessException("BE15004");
            }
            List<PrivilegeSetItemDto> privilegeItemList = null;
            // Unlike the single-operation overload, a null or empty FQDN is matched literally
            // against entity FQDNs.
            EntityPrivilegeDto entityPrivilege = privilegeDataDto.EntityPrivileges.Find(delegate(EntityPrivilegeDto item) { return (item.EntityFqdn == fullyQualifiedName); });
            if (entityPrivilege != null)
            {
                // Source-keyed items qualify only for sources in the requested list, compared
                // ignoring case.
                privilegeItemList = entityPrivilege.privilegeItems.FindAll(delegate(PrivilegeSetItemDto item) { return (operationTypes.Contains(item.Privilege.OperationType) && (String.IsNullOrEmpty(item.ObjectSource) || objectSourceFqdnList.Contains(item.ObjectSource, StringComparer.OrdinalIgnoreCase))); });
            }

            if (privilegeItemList != null)
            {
                foreach (PrivilegeSetItemDto privilegeItem in privilegeItemList)
                {
                    // The operation's map is created when the operation is first seen, so an
                    // operation whose items add nothing still appears with an empty map.
                    if (!rights.Any() || !rights.ContainsKey(privilegeItem.Privilege.OperationType))
                    {
                        rights.Add(privilegeItem.Privilege.OperationType, new Dictionary<string, bool>());
                    }
                    // Example: with sources S1 and S2, a plain grant followed by an S2 deny gives
                    // {S1: true, S2: false}. If the S2 item comes first, the plain item leaves S2
                    // false and adds S1 as true.
                    if (String.IsNullOrEmpty(privilegeItem.ObjectSource) && objectSourceFqdnList.Any())
                    {
                        foreach (string fqdn in objectSourceFqdnList)
                        {
                            if (!rights[privilegeItem.Privilege.OperationType].Any() ||
                                !rights[privilegeItem.Privilege.OperationType].ContainsKey(fqdn))
                            {
                                // Non-null AllowedData counts as access even when Allow is false
                                // or unset.
                                rights[privilegeItem.Privilege.OperationType].Add(fqdn,
                                                                                  ((privilegeItem.Allow.HasValue &&
                                                                                    privilegeItem.Allow.
                                                                                        GetValueOrDefault()) ||
                                                                                   privilegeItem.AllowedData !=
                                                                                   null));
                            }
                        }
                    }
                    else
                    {
                        // Source-keyed items without a value change nothing. Items with a value
                        // overwrite any entry a plain item added earlier.
                        if (!String.IsNullOrEmpty(privilegeItem.ObjectSource) && privilegeItem.Allow.HasValue)
                        {
                            if (rights[privilegeItem.Privilege.OperationType].Any() &&
                                rights[privilegeItem.Privilege.OperationType].ContainsKey(
                                    privilegeItem.ObjectSource))
                            {
                                rights[privilegeItem.Privilege.OperationType][privilegeItem.ObjectSource] =
                                    ((privilegeItem.Allow.HasValue && privilegeItem.Allow.GetValueOrDefault()) ||
                                     privilegeItem.AllowedData != null);
                            }
                            else
                            {
                                rights[privilegeItem.Privilege.OperationType].Add(
                                    privilegeItem.ObjectSource,
                                    ((privilegeItem.Allow.HasValue && privilegeItem.Allow.GetValueOrDefault()) ||
                                     privilegeItem.AllowedData != null));
                            }
                        }
                    }
                }
            }

            return rights;
        }

        /// <summary>
        /// Applies the HasRight precedence and returns the ';'-split AllowedData of the first
        /// chosen item that grants, matches privilegeAccessType and has data. Returns null when no
        /// such item exists. A View item with data does not end the scan here as it does in
        /// HasRight.
        /// </summary>
        public List<string> GetAllowedDataAsPerRights(string fullyQualifiedName, OperationType operationType, string userId, UserDto userDto = null, string objectSourceFqdn = null, PrivilegeAccessType privilegeAccessType = PrivilegeAccessType.Operation)
        {
            List<string> res = null;
            bool? rights = null;

            PrivilegeDataDto privilegeDataDto = null;
            if (userDto != null && userDto.PrivilegeData != null)
            {
                privilegeDataDto = userDto.PrivilegeData;
            }
            else
            {
                privilegeDataDto = userDto != null ? GetCachedPrivilegeDataDto(userDto.Id) : GetCachedPrivilegeDataDto(userId);
            }

            if (privilegeDataDto == null)
            {
                throw new BusinessException("BE15004");
            }

            List<PrivilegeSetItemDto> privilegeItemList = null;
            if (string.IsNullOrEmpty(fullyQualifiedName))
            {
                privilegeItemList = privilegeDataDto.GeneralPrivileges.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.OperationType == operationType); });
            }
            else
            {
                EntityPrivilegeDto entityPrivilege = privilegeDataDto.EntityPrivileges.Find(delegate(EntityPrivilegeDto item) { return (item.EntityFqdn == fullyQualifiedName); });
                if (entityPrivilege != null)
                {
                    if (fullyQualifiedName == StringFunctions.ToString(EntityFqdn.UserGroup))
                    {
                        // For the UserGroup entity, object-source filtering is skipped and every
                        // item of the operation is a candidate.
                        privilegeItemList = entityPrivilege.privilegeItems.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.OperationType == operationType); });
                    }
                    else
                    {
                        privilegeItemList = entityPrivilege.privilegeItems.FindAll(delegate(PrivilegeSetItemDto item) { return (item.Privilege.OperationType == operationType && (String.IsNullOrEmpty(item.ObjectSource) || string.Compare(item.ObjectSource, objectSourceFqdn, StringComparison.InvariantCultureIgnoreCase) == 0)); });
                    }
                }
            }

            if (privilegeItemList != null)
            {
                foreach (PrivilegeSetItemDto privilegeItem in privilegeItemList)
                {
                    if ((!rights.HasValue) || (privilegeItem.PrivilegeScope == PrivilegeScope.UserSpecific && privilegeItem.Allow == false) ||
                        (privilegeItem.PrivilegeScope == PrivilegeScope.UserGroupSpecific && rights.GetValueOrDefault()) ||
                        (!String.IsNullOrEmpty(privilegeItem.ObjectSource) && privilegeItem.Allow.HasValue))
                    {
                        rights = privilegeItem.Allow;
                        // The scan stops at the first qualifying item, so later items that would
                        // override it are not consulted.
                        if (rights.HasValue && rights.GetValueOrDefault() && privilegeItem.Privilege != null && privilegeItem.Privilege.AccessType == privilegeAccessType && !string.IsNullOrEmpty(privilegeItem.AllowedData))
                        {
                            res = privilegeItem.AllowedData.Split(';').ToList();
                            break;
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Turns the user's View allowed data for an entity into per-user access levels. Each
        /// id|x|level entry becomes a detail keyed on group and object source. Each detail's group
        /// is expanded to its member users. A user reached through several groups gets one entry
        /// per source, with the highest level and every contributing group ID. Any exception is
        /// logged, and the list built so far is returned.
        /// </summary>
        public List<LocalGroupPrivilege> GetLocalGroupPrivilegeList(string userId, EntityFqdn entityFqdn)
        {
            var resultList = new List<LocalGroupPrivilege>();
            List<LocalGroupPrivilegeDetail> localGroupPrivilegeDetails = new List<LocalGroupPrivilegeDetail>();
            try
            {
                // The lookup sits inside the try, so a missing record or a failed request also
                // ends in the catch below.
                PrivilegeDataDto privilegeDataDto = GetCachedPrivilegeDataDto(userId);
                if (privilegeDataDto == null)
                {
                    throw new BusinessException("BE15004");
                }

                List<PrivilegeSetItemDto> privilegeItemList = null;
                string fullyQualifiedName = StringFunctions.ToString(entityFqdn);
                EntityPrivilegeDto entityPrivilege =
                    privilegeDataDto.EntityPrivileges.Find(
                        delegate(EntityPrivilegeDto item) { return (item.EntityFqdn == fullyQualifiedName); });
                if (entityPrivilege != null)
                {
                    // Only View items carry the per-group levels parsed below.
                    privilegeItemList = entityPrivilege.privilegeItems.FindAll(delegate(PrivilegeSetItemDto item)
                                                                                   {
                                                                                       return
                                                                                           (item.Privilege.
                                                                                                OperationType ==
                                                                                            OperationType.View);
                                                                                   });
                }

                if (privilegeItemList != null)
                {
                    foreach (PrivilegeSetItemDto item in privilegeItemList)
                    {
                        if (!String.IsNullOrEmpty(item.AllowedData))
                        {
                            // Entries have the form id|x|level, and only the first and third
                            // fields are read.
                            List<string> localGroupIdsWithPrivileges = item.AllowedData.Split(';').ToList();
                            if (localGroupIdsWithPrivileges != null && localGroupIdsWithPrivileges.Any())
                            {
                                foreach (var localGroupIdWithPrivilege in localGroupIdsWithPrivileges)
                                {
                                    var localGroupIdWithPrivilegeArr = localGroupIdWithPrivilege.Split('|');

                                    //The privilage value is missing for local group id.
                                    if (localGroupIdWithPrivilegeArr.Length < 3 || string.IsNullOrEmpty(localGroupIdWithPrivilegeArr[2]))
                                    {
                                        // This only logs; the next condition skips the entry.
                                        Logger.Debug("Privilege value is empty for local group: " + localGroupIdWithPrivilegeArr[0]);
                                    }

                                    if (localGroupIdWithPrivilegeArr.Length >= 3 && !string.IsNullOrEmpty(localGroupIdWithPrivilegeArr[2]))
                                    {
                                        // ObjectSource is compared with ==, so sources that differ
                                        // only in case are kept apart.
                                        LocalGroupPrivilegeDetail localGroupPrivilegeDetail = localGroupPrivilegeDetails.FirstOrDefault(x => x.LocalGroupId == localGroupIdWithPrivilegeArr[0] && x.ObjectSource == item.ObjectSource);

                                        // An existing detail for the same group and source takes
                                        // the new level when IsAccessLevelValid allows the change;
                                        // the else branch adds a new detail.
                                        if (localGroupPrivilegeDetail != null && IsAccessLevelValid(localGroupPrivilegeDetail.AccessLevel, localGroupIdWithPrivilegeArr[2]))
                                        {
                                            localGroupPrivilegeDetail.AccessLevel = localGroupIdWithPrivilegeArr[2];
                                        }
                                        else
                                        {
                                            var localGroupPrivilegeObj = new LocalGroupPrivilegeDetail();
                                            localGroupPrivilegeObj.LocalGroupId = localGroupIdWithPrivilegeArr[0];
                                            localGroupPrivilegeObj.AccessLevel = localGroupIdWithPrivilegeArr[2];
                                            localGroupPrivilegeObj.ObjectSource = item.ObjectSource;
                                            localGroupPrivilegeDetails.Add(localGroupPrivilegeObj);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (localGroupPrivilegeDetails.Any())
                    {
                        foreach (LocalGroupPrivilegeDetail localGroupPrivilegeDetail in localGroupPrivilegeDetails)
                        {
                            // Members are resolved once per detail, so a group listed under
                            // several sources is queried once per source.
                            var userIds = GetUserIdListByLocalGroupId(localGroupPrivilegeDetail.LocalGroupId);
                            if (userIds.Any())
                            {
                                foreach (var localUserId in userIds)
                                {
                                    // Results are keyed on user and object source, so a user
                                    // appears once for each source.
                                    var localGroupPrivilegeAlreadyExists =
                                        resultList.FirstOrDefault(x => x.UserId == localUserId && x.ObjectSource == localGroupPrivilegeDetail.ObjectSource);
                                    if (localGroupPrivilegeAlreadyExists == null)
                                    {
                                        LocalGroupPrivilege localGroupPrivilege = new LocalGroupPrivilege
                                        {
                                            UserId = localUserId,
                                            LocalGroupIds = new List<string> { localGroupPrivilegeDetail.LocalGroupId },
                                            AccessLevel = localGroupPrivilegeDetail.AccessLevel,
                                            ObjectSource = localGroupPrivilegeDetail.ObjectSource
                                        };
                                        resultList.Add(localGroupPrivilege);
                                    }
                                    else
                                    {
                                        //Check the access right between old and new
                                        if (IsAccessLevelValid(localGroupPrivilegeAlreadyExists.AccessLevel, localGroupPrivilegeDetail.AccessLevel))
                                        {
                                            localGroupPrivilegeAlreadyExists.AccessLevel = localGroupPrivilegeDetail.AccessLevel;
                                        }
                                        // The group ID is recorded even when the level stays the
                                        // same, so LocalGroupIds lists every group that reached
                                        // the user.
                                        localGroupPrivilegeAlreadyExists.LocalGroupIds.Add(localGroupPrivilegeDetail.LocalGroupId);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return resultList;
        }

        /// <summary>
        /// Parses the View data like GetLocalGroupPrivilegeList but stops at group level, returning
        /// one detail per group and source after dropping those whose final level is DENY. Errors
        /// are logged, and the list reached so far is returned.
        /// </summary>
        public List<LocalGroupPrivilegeDetail> GetPrivilegedlocalGroupList(string userId, EntityFqdn entityFqdn)
        {
            var resultList = new List<LocalGroupPrivilegeDetail>();
            try
            {
                PrivilegeDataDto privilegeDataDto = GetCachedPrivilegeDataDto(userId);
                if (privilegeDataDto == null)
                {
                    throw new BusinessException("BE15004");
                }

                List<PrivilegeSetItemDto> privilegeItemList = null;
                var fullyQualifiedName = StringFunctions.ToString(entityFqdn);
                var entityPrivilege = privilegeDataDto.EntityPrivileges.Find(delegate (EntityPrivilegeDto item) { return (item.EntityFqdn == fullyQualifiedName); });
                if (entityPrivilege != null)
                {
                    privilegeItemList = entityPrivilege.privilegeItems.FindAll(delegate (PrivilegeSetItemDto item) { return (item.Privilege.OperationType == OperationType.View); });
                }

                if (privilegeItemList != null)
                {
                    foreach (PrivilegeSetItemDto item in privilegeItemList)
                    {
                        if (!String.IsNullOrEmpty(item.AllowedData))
                        {
                            var localGroupIdsWithPrivileges = item.AllowedData.Split(';').ToList();
                            if (localGroupIdsWithPrivileges != null && localGroupIdsWithPrivileges.Any())
                            {
                                foreach (var localGroupIdWithPrivilege in localGroupIdsWithPrivileges)
                                {
                                    var localGroupIdWithPrivilegeArr = localGroupIdWithPrivilege.Split('|');

                                    if (localGroupIdWithPrivilegeArr.Length < 3 || string.IsNullOrEmpty(localGroupIdWithPrivilegeArr[2]))
                                    {
                                        Logger.Debug("Privilege value is empty for local group: " + localGroupIdWithPrivilegeArr[0]);
                                    }

                                    if (localGroupIdWithPrivilegeArr.Length >= 3 && !string.IsNullOrEmpty(localGroupIdWithPrivilegeArr[2]))
                                    {
                                        var localGroupPrivilegeDetail = resultList.FirstOrDefault(x => x.LocalGroupId == localGroupIdWithPrivilegeArr[0] && x.ObjectSource == item.ObjectSource);

                                        if (localGroupPrivilegeDetail != null && IsAccessLevelValid(localGroupPrivilegeDetail.AccessLevel, localGroupIdWithPrivilegeArr[2]))
                                        {
                                            localGroupPrivilegeDetail.AccessLevel = localGroupIdWithPrivilegeArr[2];
                                        }
                                        else
                                        {
                                            var localGroupPrivilegeObj = new LocalGroupPrivilegeDetail();
                                            localGroupPrivilegeObj.LocalGroupId = localGroupIdWithPrivilegeArr[0];
                                            localGroupPrivilegeObj.AccessLevel = localGroupIdWithPrivilegeArr[2];
                                            localGroupPrivilegeObj.ObjectSource = item.ObjectSource;
                                            resultList.Add(localGroupPrivilegeObj);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (resultList.Any())
                    {
                        // The filter uses each detail's level after all entries have been merged.
                        resultList = resultList.Where(x => x.AccessLevel != PRIVILEGE_VIEW_DENY).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return resultList;
        }

        /// <summary>
        /// Says whether a view level may change from currentLevel to newLevel. A blank new level is
        /// refused. From DENY, anything is accepted. From PARTIAL, anything but DENY. From FULL,
        /// anything but DENY or PARTIAL. From HANDLE or an unknown level, nothing. Example: (1, 0)
        /// is true, (0, 1) is false and (3, 3) is false.
        /// </summary>
        private bool IsAccessLevelValid(string currentLevel, string newLevel)
        {
            if (string.IsNullOrWhiteSpace(newLevel))
            {
                return false;
            }

            if (currentLevel == PRIVILEGE_VIEW_DENY)
            {
                return true;
            }

            if (currentLevel == PRIVILEGE_VIEW_PARTIAL
                && newLevel != PRIVILEGE_VIEW_DENY)
            {
                return true;
            }

            if (currentLevel == PRIVILEGE_VIEW_FULL
                && (newLevel != PRIVILEGE_VIEW_DENY 
                && newLevel != PRIVILEGE_VIEW_PARTIAL))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Lists the members of a native group: users linked to it directly, plus the users of
        /// every user group linked to it, without duplicates. On error, the users gathered so far
        /// are returned.
        /// </summary>
        public static List<string> GetUserIdListByLocalGroupId(string localGroupId)
        {
            List<string> resultList = new List<string>();
            try
            {
                // Opens its own PersistenceManager and uses its cached manager, independent of any
                // instance; both are disposed on exit.
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (var cachedPersistenceManager = pm.CachePersistenceManager())
                    {
                        var qry = cachedPersistenceManager.Session.CreateQuery("select nugr from " + typeof(NativeUserGroupRelationship).FullName + " nugr where nugr.NativeUserGroupId=:NativeUserGroupId");
                        qry.SetParameter("NativeUserGroupId", localGroupId);
                        qry.SetTimeout(-1);

                        List<NativeUserGroupRelationship> nativeUserGroupRelationships = qry.List<NativeUserGroupRelationship>().ToList();
                        if (nativeUserGroupRelationships.Any())
                        {
                            // UserId and UserGroupId values of the relationship rows are collected
                            // separately, skipping empty ones.
                            resultList = nativeUserGroupRelationships.Where(nugr => !string.IsNullOrEmpty(nugr.UserId)).
                                Select(nugr => nugr.UserId).ToList();

                            List<string> listOfUserGroupIds = nativeUserGroupRelationships.Where(nugr => !string.IsNullOrEmpty(nugr.UserGroupId)).
                                Select(nugr => nugr.UserGroupId).ToList();
                            if (listOfUserGroupIds != null && listOfUserGroupIds.Any())
                            {
                                foreach (string listOfUserGroupId in listOfUserGroupIds)
                                {
                                    // Each linked user group is expanded one level through
                                    // GetUserIdListByUserGroup, which opens its own persistence
                                    // manager on every call.
                                    var userIdListByUserGroup = GetUserIdListByUserGroup(listOfUserGroupId);

                                    if (userIdListByUserGroup != null && userIdListByUserGroup.Any())
                                    {
                                        resultList.AddRange(userIdListByUserGroup);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + ex.StackTrace);
            }
            // Distinct also runs after an error, over whatever was collected.
            return resultList.Distinct().ToList();
        }

        /// <summary>
        /// Returns the user IDs related to a user group, read inside a transaction on a cached
        /// session and deduplicated. Errors are logged.
        /// </summary>
        public static List<string> GetUserIdListByUserGroup(string userGroupId)
        {
            List<string> resultList = new List<string>();
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (var cachedPersistenceManager = pm.CachePersistenceManager())
                    {
                        using (cachedPersistenceManager.Session.BeginTransaction())
                        {
                            IQuery qry = cachedPersistenceManager.Session.CreateQuery("select ug from " + typeof(UserUserGroupRelationship).FullName + " ug where ug.UserGroupId =:userGroupId");

                            qry.SetTimeout(-1);
                            qry.SetParameter("userGroupId", userGroupId);
                            List<UserUserGroupRelationship> userUserGroupRelationships = qry.List<UserUserGroupRelationship>().ToList();

                            if (userUserGroupRelationships != null && userUserGroupRelationships.Any())
                            {
                                var userIdList = userUserGroupRelationships.Select(x => x.UserId);
                                if (userIdList != null && userIdList.Any())
                                {
                                    resultList.AddRange(userIdList);
                                }
                            }
                        }
                        resultList = resultList.Distinct().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return resultList;
        }

        /// <summary>
        /// A simpler check than HasRight. It selects items as the single-operation HasRight does,
        /// takes the first item's Allow and lets source-keyed items with a value replace it, then
        /// treats an undecided right as false. The data lookup runs before the try, so service
        /// errors reach the caller. A missing record fails inside the try and yields false.
        /// </summary>
        public static bool HasRights(EntityFqdn fqdn, string userId, string objectSource,
                                            OperationType operationType)
        {
            var privilegeDataDto = GetCachedPrivilegeDataDto(userId);
            var entityFqdn = StringFunctions.ToString(fqdn);
            bool? rights = null;
            try
            {
                List<PrivilegeSetItemDto> privilegeItemList = null;
                // An empty FQDN selects the flat list; otherwise the entity's plain items and
                // those keyed to objectSource.
                if (string.IsNullOrEmpty(entityFqdn))
                {
                    privilegeItemList =
                        privilegeDataDto.GeneralPrivileges.FindAll(
                            delegate(PrivilegeSetItemDto item) { return (item.Privilege.OperationType == operationType); });
                }
                else
                {
                    EntityPrivilegeDto entityPrivilege =
                        privilegeDataDto.EntityPrivileges.Find(
                            delegate(EntityPrivilegeDto item) { return (item.EntityFqdn == entityFqdn); });
                    if (entityPrivilege != null)
                    {
                        privilegeItemList =
                            entityPrivilege.privilegeItems.FindAll(
                                delegate(PrivilegeSetItemDto item)
                                    {
                                        return
                                            (item.Privilege.OperationType == operationType &&
                                             (String.IsNullOrEmpty(item.ObjectSource) ||
                                              string.Compare(item.ObjectSource, objectSource,
                                                             StringComparison.InvariantCultureIgnoreCase) == 0));
                                    });
                    }
                }

                if (privilegeItemList != null)
                {
                    foreach (PrivilegeSetItemDto privilegeItem in privilegeItemList)
                    {
                        // Example: a plain grant then a deny for source S gives false. A deny for
                        // S then a plain grant also gives false, because a plain item never
                        // replaces a result that is already set.
                        if (!rights.HasValue || (!string.IsNullOrEmpty(privilegeItem.ObjectSource) && privilegeItem.Allow.HasValue))
                        {
                            rights = privilegeItem.Allow;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            // An undecided or missing right reads as false.
            return rights.GetValueOrDefault();
        }

        /// <summary>
        /// Checks the Fqds fields are any one 
        /// </summary>
        /// <param name="privateFields">all private fields in format  |A|B|C|</param>
        /// <param name="searchCriteriaFields">all fields in format  A|B|C</param>
        /// <returns></returns>
        public static bool IsSearchOnPrivateField(string privateFields, string searchCriteriaFields)
        {
            bool result = false;
            // With no private fields there is nothing to match, and the search fields are not
            // read.
            if(string.IsNullOrEmpty(privateFields))
            {
                return result;
            }

            string[] searchFields = searchCriteriaFields.Split('|');
            foreach (var searchField in searchFields)
            {
                if (!string.IsNullOrWhiteSpace(searchField))
                {
                    //these fields are applicable for all data subjects right now and we should have request
                    //information setting to make this scenario possible
                    if (searchField.ToUpperInvariant() == "SERVICENUMBER" ||
                        searchField.ToUpperInvariant() == "IDENTIFICATION")
                    {
                        continue;
                    }

                    // The match is exact and case-sensitive on the pipe-wrapped name. Example:
                    // private |NAME|PHONE| with search NAME|x gives true, while name|x gives
                    // false.
                    if (privateFields.Contains("|" + searchField + "|"))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns the PrivateField allowed data that applies to a user for an entity and object
        /// source, as a pipe-wrapped field list. The first matching item's data is taken, and
        /// source-keyed items with data replace it. Several ';'-separated lists are reduced to the
        /// fields they share. Example: |A|B|C|;|B|C|D| gives |B|C|, and |A|;|B| gives an empty
        /// string. Null means no item supplied data.
        /// </summary>
        public static string GetPrivateFieldList(EntityFqdn fqdn, string userId, string objectSource)
        {
            string privilegeFieldList = null;
            // Runs outside the try, so service errors reach the caller. A null result fails inside
            // the try, and the method returns null.
            var privilegeDataDto = GetCachedPrivilegeDataDto(userId);

            var entityFqdn = StringFunctions.ToString(fqdn);
            try
            {
                List<PrivilegeSetItemDto> privilegeItemList = null;

                if (string.IsNullOrEmpty(entityFqdn))
                {
                    privilegeItemList =
                        privilegeDataDto.GeneralPrivileges.FindAll(
                            delegate(PrivilegeSetItemDto item) { return (item.Privilege.OperationType == OperationType.PrivateField); });
                }
                else
                {
                    EntityPrivilegeDto entityPrivilege =
                        privilegeDataDto.EntityPrivileges.Find(
                            delegate(EntityPrivilegeDto item) { return (item.EntityFqdn == entityFqdn); });
                    if (entityPrivilege != null)
                    {
                        privilegeItemList =
                            entityPrivilege.privilegeItems.FindAll(
                                delegate(PrivilegeSetItemDto item)
                                {
                                    return
                                        (item.Privilege.OperationType == OperationType.PrivateField &&
                                         (String.IsNullOrEmpty(item.ObjectSource) ||
                                          string.Compare(item.ObjectSource, objectSource,
                                                         StringComparison.InvariantCultureIgnoreCase) == 0));
                                });
                    }
                }

                if (privilegeItemList != null)
                {
                    foreach (PrivilegeSetItemDto privilegeItem in privilegeItemList)
                    {
                        // A later plain item replaces the value only while none is set. A first
                        // item with null AllowedData leaves the slot open for the next item.
                        if (privilegeFieldList == null || (!string.IsNullOrEmpty(privilegeItem.ObjectSource) && privilegeItem.AllowedData != null))
                        {
                            privilegeFieldList = privilegeItem.AllowedData;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(privilegeFieldList))
                {
                    // |NONE| in any list clears the whole result, even when other lists name
                    // fields.
                    if (privilegeFieldList.Contains("|NONE|"))
                    {
                        privilegeFieldList = string.Empty;
                    }
                    else
                    {
                        var privilegeFieldListArray = privilegeFieldList.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        // A single list is returned as stored.
                        if (privilegeFieldListArray.Length > 1)
                        {
                            // Each list is trimmed of its outer pipes and split; the intersection
                            // keeps the first list's order.
                            var resultPrivateFieldList = privilegeFieldListArray[0].Trim('|').Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            for (int i = 1; i < privilegeFieldListArray.Length; i++)
                            {
                                var localPrivateFieldList = privilegeFieldListArray[i].Trim('|').Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                resultPrivateFieldList = resultPrivateFieldList.Intersect(localPrivateFieldList).ToList();
                            }

                            if (resultPrivateFieldList.Any())
                            {
                                // The shared fields are wrapped in pipes again, the format
                                // IsSearchOnPrivateField expects for privateFields.
                                privilegeFieldList = "|" + string.Join("|", resultPrivateFieldList) + "|";
                            }
                            else
                            {
                                privilegeFieldList = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return privilegeFieldList;
        }

        /// <summary>
        /// Check the partial view rights
        /// </summary>
        /// <param name="localGroupPrivileges"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static bool HasPartialViewRights(List<LocalGroupPrivilege> localGroupPrivileges, string userId)
        {
            // Only the user's first entry is read. The result is true only for PARTIAL, and false
            // when the user is absent or either input is empty.
            var resultBool = false;            
            if (localGroupPrivileges != null && localGroupPrivileges.Any() && !string.IsNullOrEmpty(userId))
            {
                var resultLocalGroupPrivilege = localGroupPrivileges.FirstOrDefault(x => x.UserId == userId);
                if (resultLocalGroupPrivilege != null)
                {
                    resultBool = resultLocalGroupPrivilege.AccessLevel == PRIVILEGE_VIEW_PARTIAL;
                }
            }
            return resultBool;
        }

        /// <summary>
        /// check the partial view rights
        /// </summary>        
        /// <param name="localGroupPrivileges"></param>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public static bool HasPartialViewRights(List<LocalGroupPrivilege> localGroupPrivileges, List<string> userIds)
        {
            // Across several users, any FULL or HANDLE level returns false at once. Otherwise the
            // result is true when at least one listed user has PARTIAL. Example: u1 PARTIAL and u2
            // FULL give false; u1 PARTIAL with u3 absent gives true.
            var resultBool = false;
            if (localGroupPrivileges != null && localGroupPrivileges.Any() && userIds.Any())
            {
                foreach (var userId in userIds)
                {
                    var resultLocalGroupPrivilege = localGroupPrivileges.FirstOrDefault(x => x.UserId == userId);
                    if (resultLocalGroupPrivilege != null)
                    {
                        if (resultLocalGroupPrivilege.AccessLevel == PRIVILEGE_VIEW_FULL
                            || resultLocalGroupPrivilege.AccessLevel == PRIVILEGE_VIEW_HANDLE)
                        {
                            resultBool = false;
                            break;
                        }
                        if (resultLocalGroupPrivilege.AccessLevel == PRIVILEGE_VIEW_PARTIAL)
                        {
                            resultBool = true;
                        }
                    }
                }
            }

            return resultBool;
        }

        /// <summary>
        /// Checks whether any group ID named in a ';' list of entries of the form x|ids, with the
        /// IDs separated by commas, occurs in the user's native group IDs. Example: entry a|g1,g2
        /// with user groups g2,g7 gives true. createdById is not read.
        /// </summary>
        public static bool HasAnyBlockAccessRights(String manageBlockwiseGroupPrivilege, String userId, String createdById)
        {
            bool resultBool = false;
            string[] roleBasedPrivilageValues = manageBlockwiseGroupPrivilege.Split(';');
            if (roleBasedPrivilageValues.Any()) //Any() check for Sequence containes elements or not
            {
                // The user's native group IDs are fetched once, as a comma-joined string, before
                // the entries are scanned.
                string usersLocalGroupsIds = AuthorizationManager.GetLocalUserGroupIds(userId);

                foreach (string roleBasedPrivilage in roleBasedPrivilageValues)
                {
                    // An entry that does not split into exactly two fields gives an empty ID list,
                    // and the break then ends the whole scan, so later entries are not read.
                    string localGroupIds = roleBasedPrivilage.Split('|').Length == 2 ? roleBasedPrivilage.Split(new char[] { '|' })[1] : string.Empty;

                    if (string.IsNullOrEmpty(localGroupIds))
                    {
                        break;
                    }

                    var roleBasedLocalGroupIds = localGroupIds.Split(',');
                    foreach(var localGroupId in roleBasedLocalGroupIds)
                    {
                        // Tests whether the ID occurs anywhere within the comma-joined string of
                        // the user's native group IDs.
                        if(usersLocalGroupsIds.IndexOf(localGroupId) != -1)
                        {
                            return true;
                        }
                    }
                }
            }
            return resultBool;
        }

        /// <summary>
        /// Returns the comma-joined IDs of the native groups the user reaches directly or through
        /// its service groups. Returns an empty string when the user is not found, has none, or an
        /// error is logged.
        /// </summary>
        public static string GetLocalUserGroupIds(string userId)
        {
            string resultStr = string.Empty;
            try
            {
                var userDto = GetCachedUser(userId);
                if (userDto != null)
                {
                    List<UserGroupDto> listOfUserGroups = GetLocalUserGroups(userDto);
                    if (listOfUserGroups != null && listOfUserGroups.Any())
                    {
                        resultStr = string.Join(",", listOfUserGroups.Select(x => x.Id).ToList());
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return resultStr;
        }
        #endregion

        /// <summary>
        /// Loads the IDs of all native user groups through a newly created persistence manager's
        /// cached session rather than the injected one, replacing any earlier list.
        /// </summary>
        private void InitLocalGroupList()
        {
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (var cachedPersistenceManager = pm.CachePersistenceManager())
                {
                    var qry = cachedPersistenceManager.Session.CreateQuery("select ug from " + typeof(UserGroup).FullName + " ug where ug.IsNative =:isNative");
                    qry.SetParameter("isNative", true);
                    qry.SetTimeout(-1);

                    _localGroupIds = qry.List<UserGroup>().Select(x => x.Id).ToList();
                }
            }
        }

        /// <summary>
        /// Finds the native groups a user belongs to, directly or through any group in
        /// userDto.UserGroupList. The matching groups are returned as DTOs in order of first
        /// appearance, without duplicates. Errors are logged, and whatever was built is returned.
        /// </summary>
        private static List<UserGroupDto> GetLocalUserGroups(UserDto userDto)
        {
            var resultList = new List<UserGroupDto>();
            try
            {
                if (userDto != null)
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (var cachedPersistenceManager = pm.CachePersistenceManager())
                        {
                            // Every native group relationship is loaded and then filtered in
                            // memory.
                            var qry = cachedPersistenceManager.Session.CreateQuery("select nugr from " + typeof(NativeUserGroupRelationship).FullName + " nugr");
                            qry.SetTimeout(-1);
                            List<NativeUserGroupRelationship> nativeUserGroupRelationships = qry.List<NativeUserGroupRelationship>().ToList();
                            if (nativeUserGroupRelationships.Any())
                            {
                                // Rows with an empty UserId or an empty UserGroupId are excluded
                                // from the match of that kind.
                                var nativeUserGroupIds = nativeUserGroupRelationships.Where(nugr => !string.IsNullOrEmpty(nugr.UserId) && nugr.UserId == userDto.Id).Select(nugr => nugr.NativeUserGroupId).ToList();

                                if (userDto.UserGroupList != null && userDto.UserGroupList.Any())
                                {
                                    foreach (UserGroupDto userGroupDto in userDto.UserGroupList)
                                    {
                                        List<string> nativeUserGroupIdsByUserGroup =
                                            nativeUserGroupRelationships.Where(
                                                nugr =>
                                                !string.IsNullOrEmpty(nugr.UserGroupId) &&
                                                nugr.UserGroupId == userGroupDto.Id).Select(nugr => nugr.NativeUserGroupId).
                                                ToList();
                                        if (nativeUserGroupIdsByUserGroup.Any())
                                        {
                                            nativeUserGroupIds.AddRange(nativeUserGroupIdsByUserGroup);
                                        }
                                    }
                                }

                                if (nativeUserGroupIds.Any())
                                {
                                    // All native groups are loaded so that the collected IDs can
                                    // be mapped to group rows; IDs with no native group are
                                    // dropped.
                                    var qryLogicalGroup =
                                        cachedPersistenceManager.Session.CreateQuery(
                                            "select ug from " + typeof (UserGroup).FullName +
                                            " ug where ug.IsNative =:isNative");
                                    qryLogicalGroup.SetParameter("isNative", true);
                                    qryLogicalGroup.SetTimeout(-1);

                                    var localUserGroupList = qryLogicalGroup.List<UserGroup>().ToList();
                                    if (localUserGroupList != null && localUserGroupList.Any())
                                    {
                                        //remove duplicated copies
                                        nativeUserGroupIds = nativeUserGroupIds.Distinct().ToList();

                                        foreach (var nativeUserGroupId in nativeUserGroupIds)
                                        {
                                            var localUserGroup =
                                                localUserGroupList.FirstOrDefault(ug => ug.Id == nativeUserGroupId);
                                            if (localUserGroup != null)
                                            {
                                                resultList.Add(UserGroup.ToDto(localUserGroup));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            catch (Exception ex)
            {
                Logger.Error(ex.Message + ex.StackTrace);
            }

            return resultList;
        }

        /// <summary>
        /// Returns the user IDs for a role: direct user members, plus, for each group on the role,
        /// the users linked to a native group with that ID and the users of a user group with that
        /// ID, deduplicated. An empty role ID gives an empty list. Errors are not caught here.
        /// </summary>
        public static List<string> GetUserIdListByeRole(string roleId)
        {
            var resultList = new List<string>();
            if (!string.IsNullOrEmpty(roleId))
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (var cachedPersistenceManager = pm.CachePersistenceManager())
                    {
                        var qry = cachedPersistenceManager.Session.CreateQuery("select rlt from " + typeof(RoleRelationship).FullName + " rlt where rlt.RoleId=:roleId");

                        qry.SetTimeout(-1);
                        qry.SetParameter("roleId", roleId);
                        // This Distinct compares relationship objects; the final Distinct on IDs
                        // removes repeated users.
                        List<RoleRelationship> roleRelationship = qry.List<RoleRelationship>().Distinct().ToList();

                        if (roleRelationship != null && roleRelationship.Any())
                        {
                            resultList = roleRelationship.Where(r => !string.IsNullOrEmpty(r.UserId)).Select(x => x.UserId).ToList();

                            List<string> listOfUserGroupIds = roleRelationship.Where(r => !string.IsNullOrEmpty(r.UserGroupId)).Select(x => x.UserGroupId).ToList();

                            if (listOfUserGroupIds.Any())
                            {
                                // The role's group IDs are looked up both as native group IDs and
                                // as user group IDs, and users from both kinds of relationship are
                                // added.
                                var qryNativeUserGroupRelationship = cachedPersistenceManager.Session.CreateQuery("select nugr from " + typeof(NativeUserGroupRelationship).FullName + " nugr where nugr.NativeUserGroupId in (:userGroupIds)");
                                qryNativeUserGroupRelationship.SetParameterList("userGroupIds", listOfUserGroupIds);
                                qryNativeUserGroupRelationship.SetTimeout(-1);

                                var nativeUserGroupRelationships = qryNativeUserGroupRelationship.List<NativeUserGroupRelationship>().ToList();

                                if(nativeUserGroupRelationships.Any())
                                {
                                    var userIdsbyNativeUsergroup =
                                        nativeUserGroupRelationships.Where(r => !string.IsNullOrEmpty(r.UserId)).Select
                                            (x => x.UserId).ToList();
                                    if (userIdsbyNativeUsergroup.Any())
                                    {
                                        resultList.AddRange(userIdsbyNativeUsergroup);
                                    }
                                }

                                var qryUserUserGroupRelationship = cachedPersistenceManager.Session.CreateQuery("select uugr from " + typeof(UserUserGroupRelationship).FullName + " uugr where uugr.UserGroupId in (:userGroupIds)");
                                qryUserUserGroupRelationship.SetParameterList("userGroupIds", listOfUserGroupIds);
                                qryUserUserGroupRelationship.SetTimeout(-1);

                                var userUserGroupRelationships = qryUserUserGroupRelationship.List<UserUserGroupRelationship>().ToList();

                                if (userUserGroupRelationships.Any())
                                {
                                    var userIds =
                                        userUserGroupRelationships.Where(r => !string.IsNullOrEmpty(r.UserId)).Select
                                            (x => x.UserId).ToList();
                                    if (userIds.Any())
                                    {
                                        resultList.AddRange(userIds);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return resultList.Distinct().ToList();
        }


        /// <summary>
        /// Returns the role IDs related to any of the given groups. Through partialAccessRoleIdList
        /// it also returns the roles of groups whose level is PARTIAL. A role reached through
        /// several relationships can appear more than once. Empty input skips the query.
        /// </summary>
        public static List<string> GetRoleListByAccessType(List<LocalGroupPrivilegeDetail> localGroupPrivilegeDetailList, out List<string> partialAccessRoleIdList)
        {
            List<string> roleIdList = new List<string>();
            partialAccessRoleIdList = new List<string>();
           
            if (localGroupPrivilegeDetailList != null && localGroupPrivilegeDetailList.Any())
            {
                using (var pm = new PersistenceManager())
                {
                    using (var cachedPersistenceManager = pm.CachePersistenceManager())
                    {
                        var qry = cachedPersistenceManager.Session.CreateQuery("select rlt from " + typeof(RoleRelationship).FullName + " rlt where rlt.UserGroupId in (:userGroupIds)");

                        qry.SetTimeout(-1);
                        // All the detail group IDs go into one parameter list, so one query
                        // returns the roles for every group.
                        qry.SetParameterList("userGroupIds", localGroupPrivilegeDetailList.Select(x => x.LocalGroupId));

                        var roleRelationships = qry.List<RoleRelationship>().Distinct().ToList();

                        if (roleRelationships != null && roleRelationships.Any())
                        {
                            roleIdList = roleRelationships.Select(x => x.RoleId).ToList();

                            //Get Roles based on localGroup value either partial or full            
                            foreach (var localGroupPrivilegeDetail in localGroupPrivilegeDetailList)
                            {
                                // Only details whose level is PARTIAL add roles to the partial
                                // list; roles of other groups appear only in the main list.
                                if (localGroupPrivilegeDetail.AccessLevel == AuthorizationManager.PRIVILEGE_VIEW_PARTIAL)
                                {
                                    partialAccessRoleIdList.AddRange(roleRelationships.Where(r => r.UserGroupId == localGroupPrivilegeDetail.LocalGroupId).Select(r => r.RoleId).ToList());
                                }
                            }
                        }
                    }
                }
            }

            return roleIdList;
        }

        /// <summary>
        /// Reads a department's employees from the OData Employees set and collects their Id
        /// values. The department ID is escaped for the filter, and the callback wrapper is
        /// trimmed. Errors are logged, and whatever was collected is returned.
        /// </summary>
        public static List<string> GetEmployeeIdListFromDepartment(string departmentId)
        {
            var result = new List<string>();
            try
            {
                using (KcsWebClient webClient = new KcsWebClient())
                {
                    // Escaped before it is placed inside the quoted filter literal.
                    departmentId = EscapeODataValue(departmentId);
                    string requestUrl = string.Format("{0}Employees?$filter=DEPARTMENTID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, departmentId);
                    string webresult = webClient.DownloadString(requestUrl);

                    if (!string.IsNullOrEmpty(webresult))
                    {
                        JArray employees = JsonConvert.DeserializeObject<JArray>(webresult.TrimStart('?', '(').TrimEnd(')', ';'));
                        if (employees != null && employees.Any())
                        {
                            foreach (JToken employee in employees)
                            {
                                // A missing Id property ends the loop through the catch below,
                                // keeping the IDs gathered so far.
                                string employeeId = ((JObject)employee)["Id"].ToString();
                                if (!string.IsNullOrEmpty(employeeId))
                                {
                                    result.Add(employeeId);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message + ex.StackTrace);
            }
            return result;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the persistence manager passed to the constructor, so that manager is not
        /// usable through other references after this instance is disposed.
        /// </summary>
        public void Dispose()
        {
            if (_persistenceManager != null)
            {
                _persistenceManager.Dispose();
            }
        }

        #endregion
    }
}
