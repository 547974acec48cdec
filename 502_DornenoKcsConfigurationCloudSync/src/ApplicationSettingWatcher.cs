/*
 * Keeps application settings in the local database in step with changes published to an Azure
 * Service Bus topic. WatchChangesOnline reads the instance id from the environment, recreates a
 * filtered subscription for this instance and the setting topic, and registers a message callback.
 * Each message body is a JSON array of change containers. The callback loads the matching local
 * settings by id, takes each new value from the message or, when the message flags it as too
 * large, from the cloud admin API, and saves it. A message is completed after success and
 * abandoned on any exception.
 */
using System;
using System.Reflection;
using Microsoft.ServiceBus;
using Microsoft.ServiceBus.Messaging;
using log4net;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Global;
using NHibernate;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Dtos;
using System.Linq;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Rebus.Bus;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class ApplicationSettingWatcher : IWatchOnlineChanges
    {
        private ILog _log;
        private readonly IBus _bus;
        /// <summary>
        /// Leaves _bus null; only the logger is set.
        /// </summary>
        public ApplicationSettingWatcher()
        {
            _log = LogManager.GetLogger(typeof(ApplicationSettingWatcher));
        }

        public ApplicationSettingWatcher(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(ApplicationSettingWatcher));
        }
        public void WatchChangesOnline()
        {
            string kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            // Without an instance id no subscription or callback is set up and the method returns
            // without logging.
            if (string.IsNullOrEmpty(kcsInstanceId))
                return;

            //topic of ApplicationSetting
            int topicId = (int)SubscriptionTopic.ApplicationSetting;
            // The subscription name joins the instance id and the numeric topic value with an
            // underscore, e.g. instance "inst1" with value 3 gives "inst1_3", so each instance
            // gets its own subscription per entity type.
            string subscriptionText = string.Format("{0}_{1}", kcsInstanceId, topicId);

            string connString = CloudAdminSettings.ConnectionString;
            NamespaceManager namespaceManager = NamespaceManager.CreateFromConnectionString(connString);

            // The SQL filter matches the kcsInstanceId and entityType message properties, so only
            // changes for this instance and this entity type reach the subscription.
            var kcsInstanceMessageFilter = new SqlFilter(string.Format("kcsInstanceId = '{0}' and entityType = {1}", kcsInstanceId,topicId));
            
            // An existing subscription is deleted first so that the one created below always
            // carries the current filter; after the delete the existence check below is false and
            // creation follows.
            if (namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionText))
            {
                namespaceManager.DeleteSubscription("klantcontactbeheercloudupdate", subscriptionText);
            }
            //Subscription for kcs instance for specific topic
            if (!namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionText))
            {
                namespaceManager.CreateSubscription("klantcontactbeheercloudupdate", subscriptionText, kcsInstanceMessageFilter);
            }

            _log.Debug("Subscription Text: " + subscriptionText +
                ", kcs instance message filter: " + kcsInstanceMessageFilter);
           
            SubscriptionClient receiver = SubscriptionClient.CreateFromConnectionString(connString, "klantcontactbeheercloudupdate", subscriptionText);

            // With AutoComplete off the callback itself must end every message with Complete or
            // Abandon, or the message stays locked until its lock expires.
            var onMessageOptions = new OnMessageOptions {AutoComplete = false};

			onMessageOptions.ExceptionReceived += LogErrors;
            // The lock renewal time is set through reflection, and only when the loaded
            // OnMessageOptions type exposes a public writable AutoRenewTimeout property; otherwise
            // the default is kept.
            PropertyInfo autoRenewTimeout = onMessageOptions.GetType().GetProperty("AutoRenewTimeout", BindingFlags.Instance | BindingFlags.Public);
            if ((null != autoRenewTimeout) && autoRenewTimeout.CanWrite )
            {
                autoRenewTimeout.SetValue(onMessageOptions, TimeSpan.FromMinutes(1));
            }

            // OnMessage registers the callback and returns at once; messages are then handled by
            // the client's message pump, so this method does not block.
            receiver.OnMessage(message =>
            {
                try
                {
                    _log.Debug("Received application setting change");
                    var entityChangesMessages = JsonConvert.DeserializeObject<EntityChangeContainer[]>(message.GetBody<string>());

                    // A null or empty array skips the database work but still reaches Complete;
                    // the guard matters because the query built below needs at least one id
                    // condition after WHERE.
                    if (entityChangesMessages != null && entityChangesMessages.Length > 0)
                    {
                        using (PersistenceManager pm = new PersistenceManager())
                        {
                            using (IPersistenceManager persistenceManager = pm.NativePersistenceManager())
                            {

                                string qString = "SELECT t FROM Dorneno.Kcs.Configuration.Entities.ApplicationSetting t WHERE";

                                // Builds one OR condition per container, e.g. three containers
                                // give "WHERE t.Id=:id0 or t.Id=:id1 or t.Id=:id2", with
                                // parameters bound by the same index below.
                                for (int i = 0; i < entityChangesMessages.Length; i++)
                                {

                                    if (i == 0)
                                    {
                                        qString += " t.Id=:id" + i;
                                    }
                                    else
                                    {
                                        qString += " or t.Id=:id" + i;
                                    }
                                }

                                IQuery query = persistenceManager.Session.CreateQuery(qString);
                                for (int i = 0; i < entityChangesMessages.Length; i++)
                                {
                                    query.SetParameter("id" + i, entityChangesMessages[i].Id);
                                }
                                query.SetTimeout(-1);
                                // Distinct drops repeated entity references so each setting is
                                // written once.
                                var existingSettingList = query.List<ApplicationSetting>().Distinct().ToList();

                                if (existingSettingList.Any())
                                {
                                    foreach (var applicationSetting in existingSettingList)
                                    {
                                        // Every loaded setting has an id taken from the message,
                                        // so First finds a container; if an id appears twice, the
                                        // first container wins.
                                        EntityChangeContainer messageContainer = entityChangesMessages.First(x => x.Id == applicationSetting.Id);
                                        if (messageContainer.IsSizeExceeds)
                                        {
                                            // The key is escaped for the query string, e.g. "a b"
                                            // is sent as "a%20b", and a null key is sent as an
                                            // empty value.
                                            string postData = string.Format("{0}/api/ApplicationSettings/GetApplicationSetting?key={1}", CloudAdminSettings.Url, Uri.EscapeDataString(applicationSetting.Key ?? string.Empty));
                                            string config = CloudHelper.GetJsonData(kcsInstanceId, postData, "ApplicationSettingWatcher");
                                            // If the API returns null, Value keeps its old content
                                            // but the setting is still saved; a response without
                                            // SettingValue sets Value to null.
                                            if (config != null)
                                            {
                                                JObject json = JsonConvert.DeserializeObject<JObject>(config);

                                                applicationSetting.Value = json != null && json["SettingValue"] != null ? json["SettingValue"].ToString() : null;
                                            }
                                        }
                                        else
                                            applicationSetting.Value = messageContainer.Value;
                                        persistenceManager.Save(applicationSetting);
                                    }
                                }
                                else
                                {
                                    // Ids with no local setting are only logged; the message is
                                    // still completed, so such changes are not retried.
                                    _log.Debug("NOT found application settings under native db for ids: " + string.Join(";", entityChangesMessages.Select(a=>a.Id)));
                                }
                            }
                        }
                    }
                    _log.Debug("successfully synced local data");

                    message.Complete();
                }
                catch (Exception ex)
                {
                    // The exception is logged; abandoning the message unlocks it so it
                    // will be delivered again.
                    _log.Error("Indicates a problem, unlock message in subscription", ex);
                    message.Abandon();
                }
            }, onMessageOptions);

        }

        /// <summary>
        /// Receives errors the message pump reports outside the callback, which the try block there
        /// cannot catch.
        /// </summary>
        void LogErrors(object sender, ExceptionReceivedEventArgs ex)
        {
            _log.Error(ex);
        }
    }
}
