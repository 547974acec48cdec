/*
 * Copies the local privilege model to the cloud admin service: entities, privileges, privilege
 * sets, and the user and user-group assignments of sets and privileges. Handling one
 * CachePrivilegeSetsRequest reads the instance id from the environment, then runs seven post
 * methods in a fixed order on a thread-pool task. Each post method opens its own persistence
 * session and loads every row of one entity type with an HQL query. It converts the rows to DTOs
 * where a converter exists, nulls nested navigation properties before serializing, and sends the
 * JSON through CloudHelper.PostJsonData with the instance id. An exception in any step ends the
 * run and is logged and rethrown, so later steps are skipped.
 */
using System;
using log4net;
using System.Linq;
using Rebus.Bus;
using NHibernate;
using Dorneno.Kcs.Configuration;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using System.Threading.Tasks;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Newtonsoft.Json;
using System.Collections.Generic;


namespace Dorneno.Kcs.Users.CloudSync
{
    /// <summary>
    /// A message handler with no shared mutable state; each post method works only on its own query
    /// results.
    /// </summary>
    public class SyncPrivilegeSetsLocalToCloudHandler : IHandleMessages<CachePrivilegeSetsRequest>
    {
        private readonly IBus _bus;
        private ILog _log;

        public SyncPrivilegeSetsLocalToCloudHandler()
        {
            _log = LogManager.GetLogger(typeof(SyncPrivilegeSetsLocalToCloudHandler));
        }

        public SyncPrivilegeSetsLocalToCloudHandler(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(SyncPrivilegeSetsLocalToCloudHandler));
        }

        /// <summary>
        /// Does nothing when ALDEVIK_InstanceId is missing or empty; otherwise pushes the seven
        /// data sets in sequence and completes when the last post returns.
        /// </summary>
        public async Task Handle(CachePrivilegeSetsRequest cacheUsersRequestMessage)
        {
            try
            {
                // The queries and HTTP posts are synchronous, so they run on a pool thread;
                // awaiting the task brings any exception back into the catch below.
                await Task.Run(() =>
                {
                    var instanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                    if (string.IsNullOrEmpty(instanceId))
                    {
                        _log.Error("KcsInstanceId is either set to empty or missing");
                        return;
                    }

                    // Each call fully queries and posts before the next starts, so the cloud
                    // receives entities and privileges before the sets and assignments that refer
                    // to them. If for example PostPrivilegeSetsToCloud throws, the four assignment
                    // posts after it are not sent on this run.
                    PostEntitiesToCloud(instanceId);
                    PostPrivilegesToCloud(instanceId);
                    PostPrivilegeSetsToCloud(instanceId);
                    PostUserPrivilegeSetsToCloud(instanceId);
                    PostUserGroupPrivilegeSetsToCloud(instanceId);
                    PostUserPrivilegesToCloud(instanceId);
                    PostUserGroupPrivilegesToCloud(instanceId);
                });

            }
            catch (Exception e)
            {
                // Only the message text is logged; the rethrow passes the original exception on to
                // the bus, so the failure is reported there and not swallowed.
                _log.Error("Exception " + e.Message + " while sending post request");
                throw;
            }
        }

        /// <summary>
        /// Sends only entities whose IsPrimaryEntity is true, serializing the mapped Entity objects
        /// themselves rather than DTOs, in one request; an empty result posts nothing.
        /// </summary>
        private void PostEntitiesToCloud(string kcsInstanceId)
        {
            using (var pm = new PersistenceManager())
            using (var ipm = pm.NativePersistenceManager())
            {
                // HQL over the mapped class name, with the flag bound as a named parameter instead
                // of being written into the query text.
                var query = ipm.Session.CreateQuery("select c from Dorneno.Kcs.Core.Entities.Entity c where c.IsPrimaryEntity=:IsPrimaryEntity");
                query.SetParameter("IsPrimaryEntity", true);
                query.SetTimeout(-1);
                var records = query.List<Entity>().ToList();
                if (!records.Any())
                {
                    return;
                }
                var entitiesToPost = JsonConvert.SerializeObject(records);
                if (string.IsNullOrEmpty(entitiesToPost))
                {
                    return;
                }
                var url = $"{CloudAdminSettings.Url}/api/Entity/PostEntities";
                CloudHelper.PostJsonData(kcsInstanceId, url, entitiesToPost, "PostEntitiesToCloud");
            }
        }

        /// <summary>
        /// Loads all privileges sorted by PrivilegeType descending, so the posted array keeps that
        /// order, and sends them as DTOs in a single request.
        /// </summary>
        private void PostPrivilegesToCloud(string kcsInstanceId)
        {
            using (var pm = new PersistenceManager())
            using (var ipm = pm.NativePersistenceManager())
            {
                var query = ipm.Session.CreateQuery("select pri from Dorneno.Kcs.Users.Entities.Privilege pri order by pri.PrivilegeType desc");
                query.SetTimeout(-1);
                var records = query.List<Privilege>().ToList();
                if (!records.Any())
                {
                    return;
                }
                // ToDto takes the whole list; the loop below then changes these DTOs, not the
                // loaded entities.
                var privilegeDtoRecords = Privilege.ToDto(records);
                foreach (PrivilegeDto privileges in privilegeDtoRecords)
                {
                    // as nevive to json overflow issue while serlization to json nested object
                    // as we are ignoring this property in PrivilegeDto so no issue will be there on cloud sync GUID app
                    // because we are not using this property in GUID app.
                    privileges.Entity = null;
                }
                var json = JsonConvert.SerializeObject(privilegeDtoRecords);
                if (string.IsNullOrEmpty(json))
                {
                    return;
                }
                var url = $"{CloudAdminSettings.Url}/api/Privilege/PostPrivileges";
                CloudHelper.PostJsonData(kcsInstanceId, url, json, "PostPrivilegesToCloud");
            }
        }

        /// <summary>
        /// Unlike the other methods, sends one request per privilege set, so a large set collection
        /// becomes many small posts and no empty-JSON check is needed.
        /// </summary>
        private void PostPrivilegeSetsToCloud(string kcsInstanceId)
        {
            using (var pm = new PersistenceManager())
            using (var ipm = pm.NativePersistenceManager())
            {
                var query = ipm.Session.CreateQuery("select pri from Dorneno.Kcs.Users.Entities.PrivilegeSet pri");
                query.SetTimeout(-1);
                var records = query.List<PrivilegeSet>().ToList();
                if (!records.Any())
                {
                    return;
                }
                var privilegeSetDtoRecords = PrivilegeSet.ToDto(records);
                var url = $"{CloudAdminSettings.Url}/api/PrivilegeSet/PostPrivilegeSets";

                foreach (var privilegeSetDto in privilegeSetDtoRecords)
                {
                    // A set with no item list is posted as it is; the null check keeps the inner
                    // loop from throwing on it.
                    if (privilegeSetDto.PrivilegeSetItemDtoList != null)
                    {
                        foreach (PrivilegeSetItemDto updatePrivilegeSetItemDtoList in privilegeSetDto.PrivilegeSetItemDtoList)
                        {
                            // Same reason as in the other methods: each item keeps its own fields,
                            // but the nested privilege and entity objects are dropped so the
                            // serializer does not walk into them.
                            updatePrivilegeSetItemDtoList.Privilege = null;
                            updatePrivilegeSetItemDtoList.Entity = null;
                        }
                    }
                    // Wrapping the single DTO in a one-element list keeps the same array shape the
                    // endpoint gets elsewhere. With three sets the URL is called three times, each
                    // with a list of one.
                    var json = JsonConvert.SerializeObject(new List<PrivilegeSetDto>() { privilegeSetDto });
                    CloudHelper.PostJsonData(kcsInstanceId, url, json, "PostPrivilegeSetsToCloud");
                }
            }
        }

        /// <summary>
        /// Sends every user-to-privilege-set assignment in one request, with the nested
        /// PrivilegeSet removed from each DTO.
        /// </summary>
        private void PostUserPrivilegeSetsToCloud(string kcsInstanceId)
        {
            using (var pm = new PersistenceManager())
            using (var ipm = pm.NativePersistenceManager())
            {
                var query = ipm.Session.CreateQuery("select pri from Dorneno.Kcs.Users.Entities.UserPrivilegeSet pri");
                query.SetTimeout(-1);
                var records = query.List<UserPrivilegeSet>().ToList();
                if (!records.Any())
                {
                    return;
                }
                var privilegeSetDtoRecords = UserPrivilegeSet.ToDto(records);

                foreach (UserPrivilegeSetDto privilegeSets in privilegeSetDtoRecords)
                {
                    // as nevive to json overflow issue while serlization to json nested object
                    // as we are ignoring this property in PrivilegeDto so no issue will be there on cloud sync GUID app
                    // because we are not using this property in GUID app.
                    privilegeSets.PrivilegeSet = null;
                }
                var json = JsonConvert.SerializeObject(privilegeSetDtoRecords);
                if (string.IsNullOrEmpty(json))
                {
                    return;
                }
                var url = $"{CloudAdminSettings.Url}/api/PrivilegeSet/PostUserPrivilegeSets";
                CloudHelper.PostJsonData(kcsInstanceId, url, json, "PostUserPrivilegeSetsToCloud");
            }
        }

        /// <summary>
        /// Sends every user-group-to-privilege-set assignment in one request, handled the same way
        /// as the user assignments above.
        /// </summary>
        private void PostUserGroupPrivilegeSetsToCloud(string kcsInstanceId)
        {
            using (var pm = new PersistenceManager())
            using (var ipm = pm.NativePersistenceManager())
            {
                var query = ipm.Session.CreateQuery("select pri from Dorneno.Kcs.Users.Entities.UserGroupPrivilegeSet pri");
                query.SetTimeout(-1);
                var records = query.List<UserGroupPrivilegeSet>().ToList();
                if (!records.Any())
                {
                    return;
                }
                var privilegeSetDtoRecords = UserGroupPrivilegeSet.ToDto(records);

                foreach (UserGroupPrivilegeSetDto privilegeSets in privilegeSetDtoRecords)
                {
                    // as nevive to json overflow issue while serlization to json nested object
                    // as we are ignoring this property in PrivilegeDto so no issue will be there on cloud sync GUID app
                    // because we are not using this property in GUID app.
                    privilegeSets.PrivilegeSet = null;
                }
                var json = JsonConvert.SerializeObject(privilegeSetDtoRecords);
                if (string.IsNullOrEmpty(json))
                {
                    return;
                }
                _log.Debug("Internet available");
                var url = $"{CloudAdminSettings.Url}/api/PrivilegeSet/PostUserGroupPrivilegeSets";
                CloudHelper.PostJsonData(kcsInstanceId, url, json, "PostUserGroupPrivilegeSetsToCloud");
            }
        }

        /// <summary>
        /// Sends every direct user-to-privilege assignment, with both the nested Privilege and
        /// Entity cleared on each DTO, to the Users controller.
        /// </summary>
        private void PostUserPrivilegesToCloud(string kcsInstanceId)
        {
            using (var pm = new PersistenceManager())
            using (var ipm = pm.NativePersistenceManager())
            {
                var query = ipm.Session.CreateQuery("select pri from Dorneno.Kcs.Users.Entities.UserPrivilege pri");
                query.SetTimeout(-1);
                var records = query.List<UserPrivilege>().ToList();
                if (!records.Any())
                {
                    return;
                }
                var privilegeDtoRecords = UserPrivilege.ToDto(records);
                foreach (UserPrivilegeDto privileges in privilegeDtoRecords)
                {
                    // as nevive to json overflow issue while serlization to json nested object
                    // as we are ignoring this property in PrivilegeDto so no issue will be there on cloud sync GUID app
                    // because we are not using this property in GUID app.
                    privileges.Privilege = null;
                    privileges.Entity = null;
                }
                var json = JsonConvert.SerializeObject(privilegeDtoRecords);
                if (string.IsNullOrEmpty(json))
                {
                    return;
                }
                var url = $"{CloudAdminSettings.Url}/api/Users/PostUserPrivileges";
                CloudHelper.PostJsonData(kcsInstanceId, url, json, "PostUserPrivilegesToCloud");
            }
        }

        /// <summary>
        /// Sends every direct user-group-to-privilege assignment, with the same two properties
        /// cleared, to the UserGroups controller.
        /// </summary>
        private void PostUserGroupPrivilegesToCloud(string kcsInstanceId)
        {
            using (var pm = new PersistenceManager())
            using (var ipm = pm.NativePersistenceManager())
            {
                var query = ipm.Session.CreateQuery("select pri from Dorneno.Kcs.Users.Entities.UserGroupPrivilege pri");
                query.SetTimeout(-1);
                var records = query.List<UserGroupPrivilege>().ToList();
                if (!records.Any())
                {
                    return;
                }
                var privilegeDtoRecords = UserGroupPrivilege.ToDto(records);
                foreach (UserGroupPrivilegeDto privileges in privilegeDtoRecords)
                {
                    // as nevive to json overflow issue while serlization to json nested object
                    // as we are ignoring this property in PrivilegeDto so no issue will be there on cloud sync GUID app
                    // because we are not using this property in GUID app.
                    privileges.Privilege = null;
                    privileges.Entity = null;
                }
                var json = JsonConvert.SerializeObject(privilegeDtoRecords);
                if (string.IsNullOrEmpty(json))
                {
                    return;
                }
                var url = $"{CloudAdminSettings.Url}/api/UserGroups/PostUserGroupPrivileges";
                CloudHelper.PostJsonData(kcsInstanceId, url, json, "PostUserGroupPrivilegesToCloud");
            }
        }
    }
}
