using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Configuration;
using Microsoft.ServiceBus.Messaging;
using Microsoft.ServiceBus;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Dtos;
using Newtonsoft.Json;
using NHibernate;

namespace Dorneno.Kcs.Users.CloudSync
{
    /// <summary>
    /// kcs usergroupprivilege not cloudsync because aldevik usergroup are native
    /// so it only sync to local native db
    /// </summary>
    public class UserGroupPrivilegeSetWatcher : IWatchOnlineChanges
    {
        ILog _log;
        public UserGroupPrivilegeSetWatcher()
        {
            _log = log4net.LogManager.GetLogger(typeof(UserGroupPrivilegeSetWatcher));
        }

        public void WatchChangesOnline()
        {
            string kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            if (string.IsNullOrEmpty(kcsInstanceId))
                return;
            // Suffix 4 keeps this subscription apart from the other watchers on the topic.
            string subscriptionId = $"{kcsInstanceId}_{4}";

            var connectionString = CloudAdminSettings.ConnectionString;
            NamespaceManager namespaceManager = NamespaceManager.CreateFromConnectionString(connectionString);
            var sqlFilter = new SqlFilter($"kcsInstanceId = '{kcsInstanceId.Replace("'", "''")}' and entityType = {4}");
            // An existing subscription is kept, so changes queued while the service was down are
            // still applied.
            if (!namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionId))
            {
                namespaceManager.CreateSubscription("klantcontactbeheercloudupdate", subscriptionId, sqlFilter);
            }

            SubscriptionClient client = SubscriptionClient.CreateFromConnectionString(connectionString, "klantcontactbeheercloudupdate", subscriptionId);
            //user available brokered message and wish the timeout should be longer
            var options = new OnMessageOptions { AutoComplete = false };
            // Set only when the library has a writable AutoRenewTimeout property.
            var autoRenewTimeoutOption = options.GetType().GetProperty("AutoRenewTimeout", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            if (null != autoRenewTimeoutOption && autoRenewTimeoutOption.CanWrite)
                autoRenewTimeoutOption.SetValue(options, TimeSpan.FromMinutes(1));
            client.OnMessage(message =>
            {
                    try
                    {
                        var isDeleteData = false;
                        // Only the presence of IsDeleted counts; its value is never read, so even
                        // a false value means delete.
                        if (message.Properties.ContainsKey("IsDeleted"))
                        {
                            isDeleteData = true;
                        }
                        var data = message.GetBody<string>();
                        UserGroupPrivilegeSetDto userGroupPrivilegeSet = JsonConvert.DeserializeObject<UserGroupPrivilegeSetDto>(data);
                        // A body that deserializes to null is completed without any change.
                        if (userGroupPrivilegeSet != null)
                        {
                            using (PersistenceManager pm = new PersistenceManager())
                            {
                                //update changes to local native db
                                using (var nativePersistence = pm.NativePersistenceManager())
                                {
                                    // The stored links of this user group and privilege set: deleted on
                                    // a delete, looked for on an add without an id.
                                    var existedRelationQuery = "SELECT t FROM Dorneno.Kcs.Users.Entities.UserGroupPrivilegeSet t WHERE t.PrivilegeSet.Id=:privilegeSetId and t.UserGroupId=:userGroupId";
                                    var nE = nativePersistence.Session.CreateQuery(existedRelationQuery);
                                    nE.SetTimeout(-1);
                                    // Null ids are bound as empty strings so the query
                                    // parameters are always set.
                                    nE.SetParameter("privilegeSetId", userGroupPrivilegeSet.PrivilegeSetId ?? string.Empty);
                                    nE.SetParameter("userGroupId", userGroupPrivilegeSet.UserGroupId ?? string.Empty);
                                    //delete rel
                                    if (isDeleteData)
                                    {
                                        var existed = nE.List<UserGroupPrivilegeSet>().Distinct().ToList();
                                        // Every match is deleted, duplicates included.
                                        foreach (var existedItem in existed)
                                        {
                                            nativePersistence.Delete(existedItem);
                                        }
                                    }
                                    else
                                    {
                                        // completely overwrite
                                        //save new data, convert to entity and save
                                        var localUserGroupPrivilegeSet = UserGroupPrivilegeSet.FromDto(userGroupPrivilegeSet);
                                        // Blank or whitespace ids are replaced with a new GUID; a
                                        // link without an id that is already stored is not saved again.
                                        var alreadyLinked = false;
                                        if (string.IsNullOrWhiteSpace(localUserGroupPrivilegeSet.Id))
                                        {
                                            alreadyLinked = nE.List<UserGroupPrivilegeSet>().Any();
                                            localUserGroupPrivilegeSet.Id = Guid.NewGuid().ToString("N");
                                        }
                                        // The privilege set is linked as an id-only reference.
                                        localUserGroupPrivilegeSet.PrivilegeSet = new PrivilegeSet { Id = userGroupPrivilegeSet.PrivilegeSetId };
                                        if (!alreadyLinked)
                                            nativePersistence.Save(localUserGroupPrivilegeSet);
                                    }
                                }
                            }
                        }
                        _log.Debug("successfully synced local data");
                        message.Complete();
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged; the message is abandoned for redelivery.
                        _log.Error("Indicates a problem, unlock message in subscription", ex);
                        message.Abandon();
                    }

            }, options);
        }
    }
}
