/*
 * Replaces the local privileges of one user whenever a cloud message of entity type 5 for this
 * installation arrives. The body holds only the user id; the handler fetches that user's privilege
 * list from the cloud admin API, deletes the stored UserPrivilege rows of the user and saves one
 * new entity for each returned item. The subscription is created on first use with a filter on
 * instance id and entity type, and messages are completed after a pass or abandoned on any
 * exception so they can be delivered again.
 */
using System;
using System.Linq;
using log4net;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Configuration;
using Microsoft.ServiceBus.Messaging;
using Microsoft.ServiceBus;
using Dorneno.Kcs.Core.Global;
using NHibernate;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Core.Entities;
using Newtonsoft.Json;
using Dorneno.Kcs.Users.Dtos;
using System.Reflection;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.Users.CloudSync
{
    /// <summary>
    /// watch on userPrivilege online changes synchronize to local users
    /// </summary>
    public class UserPrivilegeWatcher:IWatchOnlineChanges
    {
        ILog _log;
        public UserPrivilegeWatcher()
        {
            _log = log4net.LogManager.GetLogger(typeof(UserPrivilegeWatcher));
        }
        public void WatchChangesOnline()
        {
            string kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            if (string.IsNullOrEmpty(kcsInstanceId))
                return;
            // The subscription name is the instance id plus entity type 5, for example "abc_5".
            string subscriptionId = $"{kcsInstanceId}_{5}";

            var connectionString = CloudAdminSettings.ConnectionString;
            NamespaceManager namespaceManager = NamespaceManager.CreateFromConnectionString(connectionString);
            // Doubling single quotes keeps an id such as o'k a single literal, 'o''k', in the
            // filter.
            var sqlFilter = new SqlFilter($"kcsInstanceId = '{kcsInstanceId.Replace("'", "''")}' and entityType = {5}");
            // An existing subscription is kept, so messages left in it are still applied.
            if (!namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionId))
            {
                namespaceManager.CreateSubscription("klantcontactbeheercloudupdate", subscriptionId, sqlFilter);
            }

            SubscriptionClient client = SubscriptionClient.CreateFromConnectionString(connectionString, "klantcontactbeheercloudupdate", subscriptionId);
            //user available brokered message and wish the timeout should be longer
            var options = new OnMessageOptions { AutoComplete = false };
            // The one minute lock renewal is set only when the options type exposes a public
            // writable AutoRenewTimeout.
            var autoRenewTimeoutOption = options.GetType().GetProperty("AutoRenewTimeout", BindingFlags.Instance | BindingFlags.Public);
            if (null != autoRenewTimeoutOption && autoRenewTimeoutOption.CanWrite)
                autoRenewTimeoutOption.SetValue(options, TimeSpan.FromMinutes(1));

            // Handling happens later, message by message, on the client's threads.
            client.OnMessage(message =>
            {
                try
                {
                    // The message body is the user id; an empty body skips all work and the
                    // message is completed.
                    string userId = message.GetBody<string>();
                    if (!string.IsNullOrEmpty(userId))
                    {
                        // get the data throw http request
                        string url = $"{CloudAdminSettings.Url}/api/Users/GetUserPrivilege?userId={userId}";
                        string json = CloudHelper.GetJsonData(kcsInstanceId, url, "UserPrivilegeWatcher");
                        // When no reply comes back, the callback returns before both Complete and
                        // Abandon.
                        if (json == null)
                        {
                            return;
                        }
                        // A JSON array of privileges is expected; a null array still leads to the
                        // delete below but to no inserts.
                        UserPrivilegeDto[] userPrivilegeDtos = JsonConvert.DeserializeObject<UserPrivilegeDto[]>(json);
                        using (PersistenceManager pm = new PersistenceManager())
                        {
                            using (var nativePersistence = pm.NativePersistenceManager())
                            {
                                // delete old records
                                nativePersistence.Session.FlushMode = FlushMode.Commit;
                                // Old rows are removed through a second session before the first
                                // session, set to flush on commit, saves the new rows.
                                using (var cachePersistenceSession = pm.NativePersistenceManager())
                                {
                                    var existedRelationQuery = "Delete from UserPrivilege where UserId = :userId";
                                    cachePersistenceSession.Session.CreateSQLQuery(existedRelationQuery).SetParameter("userId", userId).UniqueResult();
                                }

                                //insert new records
                                if (userPrivilegeDtos != null && userPrivilegeDtos.Any())
                                {
                                    // Every returned item is saved as a new entity, so the stored
                                    // set ends up matching the reply.
                                    foreach (var userPrivilegeDto in userPrivilegeDtos)
                                    {
                                        //convert to entity and save
                                        var userPrivilege = UserPrivilege.FromDto(userPrivilegeDto);
                                        // Missing ids are replaced with a new GUID in 32 digit
                                        // form.
                                        if (string.IsNullOrEmpty(userPrivilegeDto.Id))
                                        {
                                            userPrivilege.Id = Guid.NewGuid().ToString("N");
                                        }
                                        // References to Entity and Privilege are made from their
                                        // ids only, and stay unset when the item has no such id.
                                        if (!string.IsNullOrEmpty(userPrivilegeDto.EntityId))
                                        {
                                            userPrivilege.Entity = new Entity { EntityId = userPrivilegeDto.EntityId };
                                        }
                                        if (!string.IsNullOrEmpty(userPrivilegeDto.PrivilegeId))
                                        {
                                            userPrivilege.Privilege = new Privilege { Id = userPrivilegeDto.PrivilegeId };
                                        }

                                        nativePersistence.Save(userPrivilege);
                                    }
                                }
                            }
                        }
                    }
                    _log.Debug($"successfully synced local data");
                    // Reached after the rows are replaced or when the body was empty.
                    message.Complete();
                }
                catch (Exception ex)
                {
                    // The exception is logged before the message is abandoned.
                    _log.Error("Indicates a problem, unlock message in subscription", ex);
                    message.Abandon();
                }
            }, options);
        }
    }
}
