/*
 * Keeps the local TaskMailbox table in step with the cloud copy by listening on a Service Bus
 * topic subscription. WatchChangesOnline builds a subscription named after the instance id and the
 * TaskMailbox entity type. It replaces any existing subscription so its filter is current, then
 * registers a message callback. Each message acts only as a trigger: the callback downloads the
 * full mailbox list from the cloud API, deletes all local rows and saves the downloaded ones.
 * Messages are completed by hand, and abandoned on failure so the bus can deliver them again.
 */
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Microsoft.ServiceBus;
using Microsoft.ServiceBus.Messaging;
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class TaskMailboxWatcher : IWatchOnlineChanges
    {
        private ILog _log;

        public TaskMailboxWatcher()
        {
            _log = LogManager.GetLogger(typeof(TaskMailboxWatcher));
        }

        public void WatchChangesOnline()
        {
            var kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");

            // Without an instance id no subscription is created, and nothing is logged.
            if (string.IsNullOrEmpty(kcsInstanceId))
            {
                return;
            }

            var topicName = "klantcontactbeheercloudupdate";

            // For instance id abc, the name is abc_ followed by the integer value of
            // CloudSyncEntityType.TaskMailbox.
            var subscriptionName = string.Format("{0}_{1}", kcsInstanceId, (int)CloudSyncEntityType.TaskMailbox);

            var connectionString = CloudAdminSettings.ConnectionString;

            NamespaceManager namespaceManager = NamespaceManager.CreateFromConnectionString(connectionString);

            // The filter matches the message properties kcsInstanceId and entityType, so this
            // subscription receives only TaskMailbox changes for this instance. The id is quoted
            // as a string literal in the filter text.
            SqlFilter filter = new SqlFilter(string.Format("kcsInstanceId = '{0}' and entityType = {1}", kcsInstanceId, (int)CloudSyncEntityType.TaskMailbox));

            // Deleting first means each call recreates the subscription with the current filter;
            // messages still waiting in the old subscription are dropped with it.
            if (namespaceManager.SubscriptionExists(topicName, subscriptionName))
            {
                namespaceManager.DeleteSubscription(topicName, subscriptionName);
            }

            if (!namespaceManager.SubscriptionExists(topicName, subscriptionName))
            {
                namespaceManager.CreateSubscription(topicName, subscriptionName, filter);
            }

            var subscriptionClient = SubscriptionClient.CreateFromConnectionString(connectionString, topicName, subscriptionName);

            // With AutoComplete off, the callback itself must call Complete or Abandon on every
            // message.
            var onMessageOptions = new OnMessageOptions { AutoComplete = false };

            // AutoRenewTimeout is set through reflection, and only when the property exists and is
            // writable, so the code still runs if the type lacks it.
            var prop = onMessageOptions.GetType().GetProperty("AutoRenewTimeout", BindingFlags.Public | BindingFlags.Instance);

            if (null != prop && prop.CanWrite)
            {
                prop.SetValue(onMessageOptions, TimeSpan.FromMinutes(1));
            }

            // OnMessage starts a receive loop on the client's own threads, and WatchChangesOnline
            // returns as soon as it is registered.
            subscriptionClient.OnMessage((message) =>
            {
                try
                {
                    // With cloud sync disabled, the message is still completed below, so the
                    // change is consumed without syncing.
                    if (LoadBalanceManager.IsCloudSyncComponentEnabled)
                    {
                        var kcsEntityValueUrl = string.Format("{0}/api/TaskMailbox/GetTaskMailboxes",
                                CloudAdminSettings.Url);

                        // The message body is not read; the current list is always fetched from
                        // the API.
                        var jsonData = CloudHelper.GetJsonData(kcsInstanceId, kcsEntityValueUrl, "TaskMailboxWatcher");

                        if (jsonData != null)
                        {
                            using (var pmgr = new PersistenceManager())
                            using (var session = pmgr.NativePersistenceManager())
                            {
                                // The delete is committed in its own transaction before the new
                                // rows are saved. If deserialization below throws, the table stays
                                // empty until the abandoned message is delivered again.
                                using (var transaction = session.Session.BeginTransaction())
                                {
                                    var strQueryTruncateTaskMailbox = "DELETE FROM TaskMailbox";
                                    var queryTruncateTaskMailbox = session.Session.CreateSQLQuery(strQueryTruncateTaskMailbox);
                                    queryTruncateTaskMailbox.ExecuteUpdate();
                                    session.Session.Transaction.Commit();
                                }

                                var taskMailboxes = JsonConvert.DeserializeObject<TaskMailbox[]>(jsonData);
                                if (taskMailboxes != null && taskMailboxes.Length > 0)
                                {
                                    foreach (var taskMailboxEntity in taskMailboxes)
                                    {
                                        try
                                        {
                                            // Each received mailbox is copied into a new entity
                                            // that keeps the Id from the cloud.
                                            var taskMailbox = new TaskMailbox()
                                            {
                                                Id = taskMailboxEntity.Id,
                                                Name = taskMailboxEntity.Name,
                                                EmailAddress = taskMailboxEntity.EmailAddress,
                                                Handlers = taskMailboxEntity.Handlers,
                                                Department = taskMailboxEntity.Department,
                                                IsActive = taskMailboxEntity.IsActive

                                            };
                                            session.Save(taskMailbox);
                                        }
                                        catch (Exception exception1)
                                        {
                                            _log.Error(string.Format("Exception: in saving received TaskMailbox objectId: {0} and name {1}", taskMailboxEntity.Id, taskMailboxEntity.Name));
                                            _log.Error(exception1);
                                        }
                                    }
                                }
                            }
                        }
                        _log.Debug(string.Format("successfully synced TaskMailBoxes local data"));
                    }

                    message.Complete();
                }
                catch (Exception ex)
                {
                    _log.Error("Indicates a problem, unlock message in subscription", ex);
                    // Abandon releases the message lock so the message can be delivered again.
                    message.Abandon();
                }
            }, onMessageOptions);
        }
    }
}
