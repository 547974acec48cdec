/*
 * Mirrors configuration variable changes published on an Azure Service Bus topic into the local
 * database, then tells the affected components to reload. WatchChangesOnline recreates a
 * subscription filtered to this instance and the configuration variable topic and registers a
 * callback. While cloud sync is enabled, the callback parses the JSON array of change containers
 * and loads the matching local variables by id. Each new value comes from the message or, for
 * oversized values, from the cloud admin API; the variable is saved and its namespace recorded.
 * SendConfigurationUpdate then notifies each recorded namespace before the message is completed,
 * and any exception abandons the message for redelivery.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.ServiceBus;
using Microsoft.ServiceBus.Messaging;
using log4net;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Repository;
using NHibernate;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using System.Linq;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class ConfigurationVariableWatcher : IWatchOnlineChanges
    {
        private readonly IBus _bus;
        private ILog _log;
        public ConfigurationVariableWatcher(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(ConfigurationVariableWatcher));
        }
        public void WatchChangesOnline()
        {
            string kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            // No instance id means no subscription and no callback.
            if (string.IsNullOrEmpty(kcsInstanceId))
                return;

            //topic of configurationVariable
            int topicId = (int)SubscriptionTopic.ConfigurationVariable;
            // Named "<instanceId>_<topic value>", so this subscription is kept apart from those of
            // other instances and other entity types.
            string subscriptionText = string.Format("{0}_{1}", kcsInstanceId, topicId);          

            string connString = CloudAdminSettings.ConnectionString;
            NamespaceManager namespaceManager = NamespaceManager.CreateFromConnectionString(connString);

            // Only messages whose kcsInstanceId and entityType properties match this instance and
            // topic pass the filter.
            var kcsInstanceMessageFilter = new SqlFilter(string.Format("kcsInstanceId = '{0}' and entityType = {1}", kcsInstanceId,topicId));
            
            // Deleting first means the subscription created below always has the filter built
            // above.
            if (namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionText))
            {
                namespaceManager.DeleteSubscription("klantcontactbeheercloudupdate", subscriptionText);
            }
            //Subscription for kcs instance for specific topic
            if (!namespaceManager.SubscriptionExists("klantcontactbeheercloudupdate", subscriptionText))
            {
                namespaceManager.CreateSubscription("klantcontactbeheercloudupdate", subscriptionText, kcsInstanceMessageFilter);
            }

            SubscriptionClient receiver = SubscriptionClient.CreateFromConnectionString(connString, "klantcontactbeheercloudupdate", subscriptionText);

            // AutoComplete is off, so every path through the callback must call Complete or
            // Abandon.
            var onMessageOptions = new OnMessageOptions {AutoComplete = false};

			onMessageOptions.ExceptionReceived += LogErrors;
            // The renewal time is applied only if the loaded options type has a public writable
            // AutoRenewTimeout property.
            PropertyInfo autoRenewTimeout = onMessageOptions.GetType().GetProperty("AutoRenewTimeout", BindingFlags.Instance | BindingFlags.Public);
            if ((null != autoRenewTimeout) && autoRenewTimeout.CanWrite)
            {
                autoRenewTimeout.SetValue(onMessageOptions, TimeSpan.FromMinutes(1));
            }

            // The callback is registered and the method returns; handling happens later on the
            // message pump.
            receiver.OnMessage(message =>
            {
                try
                {
                    _log.Debug("Received configuration variable change");
                    // The flag is checked per message, so while cloud sync is disabled incoming
                    // changes are completed without being applied and are not delivered again.
                    if (LoadBalanceManager.IsCloudSyncComponentEnabled)
                    {
                        var entityChangesMessages = JsonConvert.DeserializeObject<EntityChangeContainer[]>(message.GetBody<string>());

                        // The guard ensures the query below gets at least one id condition.
                        if (entityChangesMessages != null && entityChangesMessages.Length > 0)
                        {
                            // Collects each distinct namespace of a saved variable; the Contains
                            // check is case-sensitive and a null namespace can be added once.
                            List<string> namespaceFqdnList = new List<string>();
                            using (PersistenceManager pm = new PersistenceManager())
                            {
                                using (IPersistenceManager persistenceManager = pm.NativePersistenceManager())
                                {
                                    string qString = "SELECT t FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable t WHERE";

                                    // One OR condition per container, e.g. two containers give
                                    // "WHERE t.Id=:id0 or t.Id=:id1", matched by index to the
                                    // parameters set below.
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
                                    var existingConfigList = query.List<ConfigurationVariable>().Distinct().ToList();

                                    if (existingConfigList.Any())
                                    {
                                        foreach (ConfigurationVariable configurationVariable in existingConfigList)
                                        {
                                            // Loaded ids all come from the message, so First
                                            // always finds a container; with a duplicated id the
                                            // first container is used.
                                            EntityChangeContainer messageContainer = entityChangesMessages.First(x => x.Id == configurationVariable.Id);
                                            if (messageContainer.IsSizeExceeds)
                                            {
                                                // The variable's Name is the API key; a null name
                                                // becomes an empty key.
                                                string postData = string.Format("{0}/api/ConfigurationVariable/GetConfigurationVariable?key={1}", CloudAdminSettings.Url, Uri.EscapeDataString(configurationVariable.Name ?? string.Empty));
                                                string config = CloudHelper.GetJsonData(kcsInstanceId, postData, "ConfigurationVariableWatcher");
                                                // A null response leaves Value unchanged, yet the
                                                // variable is still saved and its namespace
                                                // recorded.
                                                if (config != null)
                                                {
                                                    ConfigurationVariable configurationObj = JsonConvert.DeserializeObject<ConfigurationVariable>(config);
                                                    // For encrypted variables only the name is logged,
                                                    // not the value.
                                                    if(configurationObj.IsEncrypted)
                                                    {
                                                        _log.Info(string.Format("WatchChangesOnline: encrypted configurationVariable {0} updated from config", configurationVariable.Name));
                                                    }
                                                    
                                                    configurationVariable.Value = configurationObj.Value;
                                                }
                                            }
                                            else
                                            {
                                                if (configurationVariable.IsEncrypted)
                                                {
                                                    _log.Info(string.Format("WatchChangesOnline: encrypted configurationVariable {0} updated from receivedContainer", configurationVariable.Name));
                                                }

                                                configurationVariable.Value = messageContainer.Value;
                                            }

                                            persistenceManager.Save(configurationVariable);
                                            if (!namespaceFqdnList.Contains(configurationVariable.NamespaceFqdn))
                                                namespaceFqdnList.Add(configurationVariable.NamespaceFqdn);
                                        }

                                    }
                                    else
                                    {
                                        // Unknown ids are only logged; the message is still
                                        // completed and the namespace list stays empty.
                                        _log.Debug("NOT found configuration settings under native db for ids: " + string.Join(";", entityChangesMessages.Select(a => a.Id)));
                                    }
                                }
                            }

                            //Send configuration update message for mapped namespace of changed variable
                            SendConfigurationUpdate(namespaceFqdnList).GetAwaiter().GetResult();
                        }
                    }

                    // Complete runs only after the saves and all sends have finished; if a send
                    // fails, the catch abandons the message and its redelivery repeats the saves
                    // and the sends that already succeeded.
                    message.Complete();
                }
                catch (Exception exception)
                {
                    _log.Error("Indicates a problem, unlock message in subscription Exception : ");
                    _log.Error(exception);
                    message.Abandon();
                }
            }, onMessageOptions);

            // Logged right after the callback is registered, not after any change has arrived.
            _log.Debug("Changes in Integeration setting");

        }


        /// <summary>
        /// Sends to explicit queue addresses rather than through type routing; the synchronous
        /// callback waits on it with GetAwaiter().GetResult(), so an exception reaches the
        /// callback's catch unwrapped.
        /// </summary>
        private async Task SendConfigurationUpdate(List<string> namespaceFqdnList)
        {
            // read name space, name space is project and send an message to kcs bus with name , no payload message
            if (namespaceFqdnList.Count > 0)
            {
                //Send configuration message for every mapping namespace
                foreach (string namespaceFqdn in namespaceFqdnList)
                {
                    // Null or empty namespaces get no per-namespace message, and the name
                    // comparisons below also fail for them.
                    if (!string.IsNullOrEmpty(namespaceFqdn))
                    {
                        // Queue name example: "Dorneno.Kcs.Foo" in environment "-7" becomes
                        // "dorneno.kcs.foo-7", assuming EnvironmentId carries its own separator.
                        _log.Debug("Sending configuration update to: " + namespaceFqdn.ToLowerInvariant() + ComponentQueueName.EnvironmentId);
                        await _bus.Advanced.Routing.Send(namespaceFqdn.ToLowerInvariant() + ComponentQueueName.EnvironmentId, new ConfigurationUpdated());
                    }

                    // The email receive and EWS namespaces also notify the email schedule queue,
                    // so such a namespace produces two messages.
                    if (String.Compare(namespaceFqdn, "Dorneno.Kcs.Email.Receive", StringComparison.OrdinalIgnoreCase) == 0
                        || String.Compare(namespaceFqdn, "Dorneno.Kcs.Email.EWS", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        //send update to email schedule
                        await _bus.Advanced.Routing.Send(ComponentQueueName.EMAIL_SCHEDULE, new ConfigurationUpdated());
                    }

                    // The CDR namespace additionally notifies the native reports queue and names
                    // itself in FromHandler.
                    if (String.Compare(namespaceFqdn, "Dorneno.Kcs.ContactHistory.Cdr", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        await _bus.Advanced.Routing.Send(ComponentQueueName.REPORTS_NATIVE, new ConfigurationUpdated { FromHandler = namespaceFqdn });
                    }
                }
            }
        }

        /// <summary>
        /// Logs errors raised by the message pump outside the callback.
        /// </summary>
        void LogErrors(object sender, ExceptionReceivedEventArgs ex)
        {
            _log.Error(ex);
        }
    }
}
