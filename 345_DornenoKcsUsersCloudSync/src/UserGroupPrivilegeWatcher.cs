/*
 * Refreshes the local privileges of one user group whenever a cloud message of entity type 6 for
 * this installation arrives. The message body carries only the user group id; the handler fetches
 * that group's current privilege list over HTTP from the cloud admin API, deletes the stored
 * UserGroupPrivilege rows of the group and saves one entity per returned item, so the local set is
 * replaced rather than merged. The message is completed after a pass and abandoned on any
 * exception, leaving it for redelivery.
 */
using System;
using System.Linq;
using log4net;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Configuration;
using Microsoft.ServiceBus.Messaging;
using Microsoft.ServiceBus;
using Dorneno.Kcs.Core.Global;
using NHibernate.Exceptions;
using System.Data.SqlClient;
using NHibernate;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Reflection;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Users.CloudSync
{
    /// <summary>
    /// watch on userGroupPrivilege online changes synchronize to local users
    /// </summary>
    public class UserGroupPrivilegeWatcher : IWatchOnlineChanges
    {
        ILog _log;

        public UserGroupPrivilegeWatcher()
        {
            _log = log4net.LogManager.GetLogger(typeof(UserGroupPrivilegeWatcher));
        }
        public void WatchChangesOnline()
        {
            string kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            if (string.IsNullOrEmpty(kcsInstanceId))
                return;
            // The subscription name joins the instance id and entity type 6, for example "abc_6".
            string subscriptionId = $"{kcsInstanceId}_{6}";

            var connectionString = CloudAdminSettings.ConnectionString;
            NamespaceManager namespaceManager = NamespaceManager.CreateFromConnectionString(connectionString);
            // Quotes in the id are doubled so the filter literal cannot be ended early.
            var sqlFilter = new SqlFilter($"kcsInstanceId = '{kcsInstanceId.Replace("'", "''")}' and entityType = {6}");
            // An existing subscription is kept, so messages left queued in it are still applied.
            if (!namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionId))
            {
                namespaceManager.CreateSubscription("klantcontactbeheercloudupdate", subscriptionId, sqlFilter);
            }

            SubscriptionClient client = SubscriptionClient.CreateFromConnectionString(connectionString, "klantcontactbeheercloudupdate", subscriptionId);
            //user available brokered message and wish the timeout should be longer
            var options = new OnMessageOptions { AutoComplete = false };
            // AutoRenewTimeout is set to one minute only when reflection finds it public and
            // writable on this options type.
            var autoRenewTimeoutOption = options.GetType().GetProperty("AutoRenewTimeout", BindingFlags.Instance | BindingFlags.Public);
            if (null != autoRenewTimeoutOption && autoRenewTimeoutOption.CanWrite)
                autoRenewTimeoutOption.SetValue(options, TimeSpan.FromMinutes(1));

            // The callback runs per received message after WatchChangesOnline has already
            // returned.
            client.OnMessage(message =>
            {
                try
                {
                    // An empty body skips the fetch and the database work, and the message is then
                    // completed.
                    string userGroupId = message.GetBody<string>();
                    if (!string.IsNullOrEmpty(userGroupId))
                    {
                        // get the data throw http request
                        string url = $"{CloudAdminSettings.Url}/api/UserGroups/GetUserGroupPrivileges?userGroupId={userGroupId}";
                        string json = CloudHelper.GetJsonData(kcsInstanceId, url, "UserGroupPrivilegeWatcher");
                        // A null reply returns from the callback before both Complete and Abandon.
                        if (json == null)
                        {
                            return;
                        }
                        // The reply is expected to be a JSON array; a null array still lets the
                        // old rows be deleted and no new ones are saved.
                        UserGroupPrivilegeDto[] userGroupPrivilegeDtos = JsonConvert.DeserializeObject<UserGroupPrivilegeDto[]>(json);
                        using (PersistenceManager pm = new PersistenceManager())
                        {
                            using (var nativePersistence = pm.NativePersistenceManager())
                            {
                                // delete old records
                                nativePersistence.Session.FlushMode = FlushMode.Commit;
                                // The delete goes through a second native session, before any new
                                // row is saved through the first one, whose flush mode was set to
                                // Commit.
                                using (var cachePersistenceSession = pm.NativePersistenceManager())
                                {
                                    var existedRelationQuery = "Delete from UserGroupPrivilege where UserGroupId = :userGroupId";
                                    cachePersistenceSession.Session.CreateSQLQuery(existedRelationQuery).SetParameter("userGroupId", userGroupId).UniqueResult();
                                }

                                //insert new records
                                if (userGroupPrivilegeDtos != null && userGroupPrivilegeDtos.Any())
                                {
                                    // Each returned item becomes one new entity; nothing is
                                    // compared with the rows that were just deleted.
                                    foreach (var userPrivilegeDto in userGroupPrivilegeDtos)
                                    {
                                        //convert to entity and save
                                        var userGroupPrivilege = UserGroupPrivilege.FromDto(userPrivilegeDto);
                                        // Items without an id get a new 32 character hexadecimal
                                        // GUID.
                                        if (string.IsNullOrEmpty(userPrivilegeDto.Id))
                                        {
                                            userGroupPrivilege.Id = Guid.NewGuid().ToString("N");
                                        }
                                        // Entity and Privilege references are filled with only
                                        // their ids and are left unset when the item has no id for
                                        // them.
                                        if (!string.IsNullOrEmpty(userPrivilegeDto.EntityId))
                                        {
                                            userGroupPrivilege.Entity = new Entity { EntityId = userPrivilegeDto.EntityId };
                                        }
                                        if (!string.IsNullOrEmpty(userPrivilegeDto.PrivilegeId))
                                        {
                                            userGroupPrivilege.Privilege = new Privilege { Id = userPrivilegeDto.PrivilegeId };
                                        }

                                        nativePersistence.Save(userGroupPrivilege);
                                    }
                                }
                            }
                        }
                    }
                    _log.Debug($"successfully synced local data");
                    // Completing removes the message from the subscription once the rows were
                    // replaced or the body was empty.
                    message.Complete();
                }
                catch (Exception ex)
                {
                    _log.Error("Indicates a problem, unlock message in subscription", ex);
                    // Any failure in fetching, parsing or saving abandons the message so it is
                    // tried again.
                    message.Abandon();
                }
            }, options);
        }
    }
}
