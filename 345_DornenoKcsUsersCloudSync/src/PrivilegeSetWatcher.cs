/*
 * Keeps the local privilege sets in step with changes published on an Azure Service Bus topic.
 * WatchChangesOnline reads this installation's instance id and makes sure a subscription for this
 * instance and the PrivilegeSet change type exists. It then registers a callback that runs for
 * each message. A message body is a JSON array of privilege set ids. When the message carries an
 * IsDeleted property, each listed set is deleted locally along with its user and user-group
 * assignments; otherwise each set is fetched from the cloud admin API and rewritten together with
 * its items. The message is completed only after every id has been handled, and any exception
 * abandons it.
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
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Users.CloudSync
{
    /// <summary>
    /// Holds only a logger. WatchChangesOnline returns as soon as the callback is registered, and
    /// the bus client then calls that callback for each message.
    /// </summary>
    public class PrivilegeSetWatcher : IWatchOnlineChanges
    {
        #region Private Properties

        private ILog _log;

        #endregion

        #region Constructor

        public PrivilegeSetWatcher()
        {
            _log = LogManager.GetLogger(typeof(PrivilegeSetWatcher));
        }

        #endregion

        #region Implementation Of IWatchOnlineChanges

        public void WatchChangesOnline()
        {
            // The instance id goes into the subscription name and the filter, and it is passed to
            // CloudHelper; without it no subscription or callback is set up.
            var kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");

            if (string.IsNullOrEmpty(kcsInstanceId))
                return;

            // The name is the instance id, an underscore, and the integer value of
            // SignalrChangeType.PrivilegeSet; for instance abc and a value of 5 this gives abc_5.
            var subscriptionName = string.Format("{0}_{1}", kcsInstanceId, (int)SignalrChangeType.PrivilegeSet);

            var connectionString = CloudAdminSettings.ConnectionString;
            var namespaceManager = NamespaceManager.CreateFromConnectionString(connectionString);

            // The filter takes effect only when the subscription is created below; a subscription
            // that already exists keeps the filter it was created with.
            var filter = new SqlFilter(string.Format("kcsInstanceId = '{0}' and entityType = {1}",
                            kcsInstanceId, (int)SignalrChangeType.PrivilegeSet));

            // Reusing an existing subscription keeps the messages that piled up in it while no
            // handler was attached.
            if (!namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionName))
                namespaceManager.CreateSubscription("klantcontactbeheercloudupdate", subscriptionName, filter);

            var subscriptionClient = SubscriptionClient.CreateFromConnectionString(connectionString,
                "klantcontactbeheercloudupdate", subscriptionName);

            // With AutoComplete off, the callback settles each message itself through Complete or
            // Abandon.
            var onMessageOptions = new OnMessageOptions {AutoComplete = false};

            // The property is looked up by reflection, so the one-minute lock renewal is set only
            // when the OnMessageOptions type in use has a public writable AutoRenewTimeout;
            // otherwise its default stays.
            var prop = onMessageOptions.GetType()
                .GetProperty("AutoRenewTimeout", BindingFlags.Public | BindingFlags.Instance);

            if (null != prop && prop.CanWrite)
                prop.SetValue(onMessageOptions, TimeSpan.FromMinutes(1), null);

            // An exception for any id skips the remaining ids and abandons the whole message, so
            // ids that were already applied are applied again when the message is delivered again.
            subscriptionClient.OnMessage((message) =>
            {
                _log.Debug("Received message from Azure Message bus : " + message);
                try
                {
                    // Only the presence of the property counts: an IsDeleted property of any
                    // value, false included, selects the delete path.
                    var messageRemove = message.Properties.ContainsKey("IsDeleted");
                    // A body that deserializes to null or to an empty array changes nothing, and
                    // the message is still completed.
                    var ids = JsonConvert.DeserializeObject<string[]>(message.GetBody<string>());
                    if (ids != null && ids.Length > 0)
                    {
                        for (var i = 0; i < ids.Length; i++)
                        {
                            if (messageRemove)
                            {
                                // A new persistence manager is opened and disposed for each id.
                                using (var pm = new PersistenceManager())
                                {
                                    using (IPersistenceManager persistenceManager = pm.NativePersistenceManager())
                                    {
                                        // If no stored set has this id, the id is skipped and
                                        // nothing is deleted.
                                        var hqlQuery =
                                            "SELECT t FROM Dorneno.Kcs.Users.Entities.PrivilegeSet t WHERE t.Id=:privilegeSetId";
                                        var iquery = persistenceManager.Session.CreateQuery(hqlQuery);
                                        iquery.SetParameter("privilegeSetId", ids[i]);
                                        iquery.SetTimeout(System.Threading.Timeout.Infinite);
                                        var list = iquery.List<PrivilegeSet>().Distinct().ToList();
                                        if (list.Any())
                                        {
                                            // Rows that refer to the set are deleted first: user
                                            // assignments, then user-group assignments, then the
                                            // set itself.
                                            hqlQuery =
                                                "SELECT t FROM Dorneno.Kcs.Users.Entities.UserPrivilegeSet t WHERE t.PrivilegeSet.Id=:privilegeSetId";
                                            var iquerys = persistenceManager.Session.CreateQuery(hqlQuery);
                                            iquerys.SetParameter("privilegeSetId", ids[i]);
                                            iquerys.SetTimeout(System.Threading.Timeout.Infinite);
                                            var userprivilegeset = iquerys.List<UserPrivilegeSet>().Distinct().ToList();
                                            if (userprivilegeset.Any())
                                            {
                                                foreach (var up in userprivilegeset)
                                                {
                                                    persistenceManager.Delete(up);
                                                }
                                            }

                                            hqlQuery =
                                                "SELECT t FROM Dorneno.Kcs.Users.Entities.UserGroupPrivilegeSet t WHERE t.PrivilegeSet.Id=:privilegeSetId";
                                            var iquerysG = persistenceManager.Session.CreateQuery(hqlQuery);
                                            iquerysG.SetParameter("privilegeSetId", ids[i]);
                                            iquerysG.SetTimeout(System.Threading.Timeout.Infinite);
                                            var usergroupprivilegeset =
                                                iquerysG.List<UserGroupPrivilegeSet>().Distinct().ToList();
                                            if (usergroupprivilegeset.Any())
                                            {
                                                foreach (var ugp in usergroupprivilegeset)
                                                {
                                                    persistenceManager.Delete(ugp);
                                                }
                                            }

                                            // The query matches on Id, so list[0] is the only set
                                            // found for this id.
                                            persistenceManager.Delete(list[0]);
                                        }
                                    }
                                }
                            }

                            else 
                            {
                                // For id 42 the request goes to CloudAdminSettings.Url followed by
                                // /api/PrivilegeSet/GetPrivilegeSets?id=42.
                                var url = string.Format("{0}/api/PrivilegeSet/GetPrivilegeSets?id={1}",
                                        CloudAdminSettings.Url,
                                        ids[i]);
                                // When no JSON comes back, this id is skipped and the message can
                                // still be completed.
                                var jsonString = CloudHelper.GetJsonData(kcsInstanceId, url, "PrivilegeSetWatcher");
                                
                                if(jsonString != null)
                                {
                                    var dto = JsonConvert.DeserializeObject<PrivilegeSetDto>(jsonString);

                                    using (var pm = new PersistenceManager())
                                    {
                                        using (IPersistenceManager persistenceManager1 = pm.NativePersistenceManager())
                                        {
                                            // With FlushMode.Commit, NHibernate writes pending
                                            // changes when the transaction commits, not before
                                            // each query.
                                            persistenceManager1.Session.FlushMode = FlushMode.Commit;

                                            var privilegeSet = PrivilegeSet.FromDto(dto);
                                            // Normally sync is run after a privilegeset save is done, so all properties are specified..
                                            // However, for syncing existing data, items are added to a privilege set that does not specify the items...
                                            // So we cannot be sure that all is there, therefore this way of working is used.
                                            var backup = new List<PrivilegeSetItem>();
                                            // The items are moved out of the entity so that saving
                                            // the parent does not cascade to them; they are saved
                                            // one by one after the parent.
                                            if (privilegeSet.PrivilegeSetItemList != null)
                                            {
                                                backup.AddRange(privilegeSet.PrivilegeSetItemList);
                                                privilegeSet.PrivilegeSetItemList.Clear();
                                            }

                                            // The parent object should be added first, it seems that nhibernate gets things wrong because is is both defined as collection of childs, and sets the parent..
                                            // The result is that it still cascades these to the child, while you already removed them. Because the parent is saved first, it fixes this with creating all allright
                                            using (IPersistenceManager persistenceManager = pm.NativePersistenceManager())
                                            {
                                                // Every stored item of the set is deleted with plain
                                                // SQL before the received items are saved, so items
                                                // removed in the cloud also disappear locally;
                                                // UniqueResult is what runs the statement.
                                                persistenceManager.Session.CreateSQLQuery("Delete from PrivilegeSetItem where PrivilegeSetId = :privilegeSetId").SetParameter("privilegeSetId", privilegeSet.Id).UniqueResult();
                                            }

                                            // Logs the name of the set that is about to be saved.
                                            _log.Debug("Saving Privilege Set: " + privilegeSet.Name);

                                            persistenceManager1.Save(privilegeSet);
                                            
                                            foreach (var psItem in backup)
                                            {
                                                // An item without an id gets a new Guid in "N"
                                                // format, which is 32 hex characters without dashes,
                                                // and every item is tied to the parent through
                                                // PrivilegeSetId.
                                                if (string.IsNullOrEmpty(psItem.Id))
                                                {
                                                    psItem.Id = Guid.NewGuid().ToString("N");
                                                }
                                                psItem.PrivilegeSetId = privilegeSet.Id;

                                                persistenceManager1.Save(psItem);
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Also reached when the body held no ids at all.
                    _log.Debug("successfully synced local data");
                    message.Complete();
                }
                catch (Exception ex)
                {
                    _log.Error("Indicates a problem, unlock message in subscription", ex);
                    // Abandon releases the message lock, so the bus can deliver the message again.
                    message.Abandon();
                }
            }, onMessageOptions);
        }

        #endregion
    }


}
