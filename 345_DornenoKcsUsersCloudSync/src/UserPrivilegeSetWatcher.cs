/*
 * Applies changes to the assignment of privilege sets to users, received from the same Service Bus
 * topic, to the local database. The subscription is set up as in the other watchers but filtered
 * on the UserPrivilegeSet change type. Each message body is one JSON UserPrivilegeSetDto. A
 * message carrying an IsDeleted property deletes every stored assignment of that user and set; any
 * other message stores the assignment unless it is already there. The message is completed on
 * success and abandoned on any exception.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces;
using Microsoft.ServiceBus;
using Microsoft.ServiceBus.Messaging;
using Newtonsoft.Json;
using NHibernate;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Users.Entities;

namespace Dorneno.Kcs.Users.CloudSync
{
    /// <summary>
    /// Holds only a logger; all of its work happens inside the callback that WatchChangesOnline
    /// registers.
    /// </summary>
    public class UserPrivilegeSetWatcher : IWatchOnlineChanges
    {
        #region Private Properties

        private ILog _log;

        #endregion

        #region Constructor

        public UserPrivilegeSetWatcher()
        {
            _log = LogManager.GetLogger(typeof(UserPrivilegeSetWatcher));
        }

        #endregion

        #region Implementation Of IWatchOnlineChanges

        public void WatchChangesOnline()
        { 
            // If the instance id is missing or empty, no subscription or callback is set up.
            var kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");

            if (string.IsNullOrEmpty(kcsInstanceId))
                return;

            // The name is the instance id, an underscore, and the integer value of
            // SignalrChangeType.UserPrivilegeSet.
            var subscriptionName = string.Format("{0}_{1}", kcsInstanceId, (int)SignalrChangeType.UserPrivilegeSet);

            var connectionString = CloudAdminSettings.ConnectionString;
            var namespaceManager = NamespaceManager.CreateFromConnectionString(connectionString);

            // The filter is used only when the subscription is created; an existing subscription
            // keeps its original filter.
            var filter = new SqlFilter(string.Format("kcsInstanceId = '{0}' and entityType = {1}",
                            kcsInstanceId, (int)SignalrChangeType.UserPrivilegeSet));

            // An existing subscription is kept, so messages still pending in it from before the
            // start are applied.
                if (!namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionName))
                namespaceManager.CreateSubscription("klantcontactbeheercloudupdate", subscriptionName, filter);

            var subscriptionClient = SubscriptionClient.CreateFromConnectionString(connectionString, "klantcontactbeheercloudupdate", subscriptionName);

            // The callback settles each message itself, and the lock renewal is set only if the
            // property can be found and written.
            var onMessageOptions = new OnMessageOptions { AutoComplete = false };
            var prop = onMessageOptions.GetType().GetProperty("AutoRenewTimeout", BindingFlags.Public | BindingFlags.Instance);

            if (null != prop && prop.CanWrite)
                prop.SetValue(onMessageOptions, TimeSpan.FromMinutes(1), null);

            subscriptionClient.OnMessage((message) =>
            {
                try
                {
                    // The property only has to be present; its value is never read.
                    var messageRemove = message.Properties.ContainsKey("IsDeleted");
                    // A body of JSON null yields a null DTO, which is completed without touching
                    // the database.
                    var dto = JsonConvert.DeserializeObject<UserPrivilegeSetDto>(message.GetBody<string>());

                    if (dto != null)
                    {
                        using (var pm = new PersistenceManager())
                        {
                            using (IPersistenceManager persistenceManager = pm.NativePersistenceManager())
                            {
                                // The stored assignments of this user and privilege set: deleted on a
                                // remove, looked for on an add without an id.
                                var hqlQuery = "SELECT t FROM Dorneno.Kcs.Users.Entities.UserPrivilegeSet t WHERE t.PrivilegeSet.Id=:privilegeSetId and t.UserId=:userId";
                                // One query, filtered on both the set id and the user id, serves
                                // both the delete and the save branch.
                                var iquery = persistenceManager.Session.CreateQuery(hqlQuery);
                                iquery.SetParameter("privilegeSetId", dto.PrivilegeSetId);
                                iquery.SetParameter("userId", dto.UserId);
                                iquery.SetTimeout(System.Threading.Timeout.Infinite);
                                if (messageRemove)
                                {
                                    // Every match is deleted, duplicates included.
                                    var list = iquery.List<UserPrivilegeSet>().Distinct().ToList();
                                    foreach (var item in list)
                                    {
                                        persistenceManager.Delete(item);
                                    }
                                }
                                else
                                {
                                    // An upsert: a DTO without an id gets a fresh 32-character hex
                                    // id; an assignment without an id that is already stored is
                                    // not saved again.
                                    var userPrivilegeSet = UserPrivilegeSet.FromDto(dto);
                                    var alreadyAssigned = false;

                                    // The stored rows are checked only when the DTO has no id; a
                                    // DTO that has an id is always saved.
                                    if (string.IsNullOrWhiteSpace(userPrivilegeSet.Id))
                                    {
                                        // Example: no id arrives and one row already links this
                                        // user to this set, so alreadyAssigned is true and nothing
                                        // is saved; the generated id is then never used.
                                        alreadyAssigned = iquery.List<UserPrivilegeSet>().Any();
                                        userPrivilegeSet.Id = Guid.NewGuid().ToString("N");
                                    }

                                    // The assignment points at the set through a new PrivilegeSet
                                    // that has only its Id set, so the set is referred to by key
                                    // and is not loaded.
                                    userPrivilegeSet.PrivilegeSet = new PrivilegeSet { Id = dto.PrivilegeSetId };

                                    if (!alreadyAssigned)
                                        persistenceManager.Save<UserPrivilegeSet>(userPrivilegeSet);
                                }
                            }
                        }

                    }
                    _log.Debug("successfully synced local data");
                    // Completes the message; this also happens when the DTO was null.
                    message.Complete();
                }
                catch (Exception ex)
                {
                    _log.Error("Indicates a problem, unlock message in subscription", ex);
                    // Abandons the message, so it can be delivered again after any failure in this
                    // callback.
                    message.Abandon();
                }
            }, onMessageOptions);
        }                

        #endregion
    }

    
}
