/*
 * Keeps the local EForm table in step with changes published on the klantcontactbeheercloudupdate
 * Service Bus topic. WatchChangesOnline builds a subscription for this instance whose filter
 * admits only messages that carry this instance's kcsInstanceId and the EForm entity type. It then
 * registers a callback that Service Bus invokes for each delivered message. The callback reads a
 * JSON array of EForm objects, loads the matching local rows in one query, and either deletes a
 * row or copies the received fields onto existing or new entities. Each message is completed after
 * processing, or abandoned when an exception escapes the handler.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Newtonsoft.Json;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Global;
using Microsoft.ServiceBus;
using Microsoft.ServiceBus.Messaging;
using Dorneno.Kcs.Core.Dtos.Audit;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class EformWatcher : IWatchOnlineChanges
    {   
        private ILog _log;
        public EformWatcher()
        {
            _log = LogManager.GetLogger(typeof(EformWatcher));
         }

        /// <summary>
        /// Meant to run once at startup. The callback stays registered on the client after this
        /// method returns, and messages are handled on Service Bus threads rather than on the
        /// caller's thread.
        /// </summary>
        public void WatchChangesOnline()
        {
            var instanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            // When ALDEVIK_InstanceId is empty or missing, nothing is subscribed and this instance
            // receives no EForm changes.
            if (string.IsNullOrEmpty(instanceId))
            {
                return;
            }

            // With instanceId "A1" the subscription is named "A1_EForm", so each instance and
            // entity type gets its own subscription on the shared topic.
            string eFormDescriptionslocalQueueSubscriptionName = string.Format("{0}_{1}", instanceId, EntityType.EForm);
            // The filter compares entityType with the enum's integer value, while the subscription
            // name uses the enum's name. A message reaches this subscription only if the publisher
            // set both kcsInstanceId and entityType as message properties.
            var filter = new SqlFilter(string.Format("kcsInstanceId = '{0}' and entityType = {1}", instanceId, (int)EntityType.EForm));

            var conn = CloudAdminSettings.ConnectionString;
            var nmspace = NamespaceManager.CreateFromConnectionString(CloudAdminSettings.ConnectionString);
            // Deleting any existing subscription and creating it again makes the filter on the
            // topic match the one built above. Messages still waiting in the deleted subscription
            // are removed along with it.
            if (nmspace.SubscriptionExists("klantcontactbeheercloudupdate", eFormDescriptionslocalQueueSubscriptionName))
            {
                nmspace.DeleteSubscription("klantcontactbeheercloudupdate", eFormDescriptionslocalQueueSubscriptionName);
            }
            // After the delete this check is true, so creation runs on every start. It also covers
            // the first start, when no subscription existed.
            if (!nmspace.SubscriptionExists("klantcontactbeheercloudupdate", eFormDescriptionslocalQueueSubscriptionName))
            {
                nmspace.CreateSubscription("klantcontactbeheercloudupdate", eFormDescriptionslocalQueueSubscriptionName, filter);
            }

            var client = SubscriptionClient.CreateFromConnectionString(conn, "klantcontactbeheercloudupdate",
                eFormDescriptionslocalQueueSubscriptionName); // Create the client

            // Configure the callback options.
            OnMessageOptions options = new OnMessageOptions
            {
                AutoComplete = false
            };

            // Try to get (&& set) property: AutoRenewTimeout (in the version of microsoft.servicebus.messaging we use, .NETFramework/v4.6.1 or hereabout's)... or just ignore it
            System.Reflection.PropertyInfo prop = options.GetType().GetProperty("AutoRenewTimeout", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            // The timeout is set only when the running library exposes a writable public property
            // of that name; otherwise the default lock renewal applies.
            if (null != prop && prop.CanWrite)
            {
                prop.SetValue(options, TimeSpan.FromMinutes(1), null);
            }

            // Callback to handle received messages.
            client.OnMessage(message =>
            {
                try
                {
                    // When the cloud sync component is disabled the body is not read, but the
                    // message is still completed below. It is therefore consumed without changing
                    // local data.
                    if (LoadBalanceManager.IsCloudSyncComponentEnabled)
                    {
                        // Only the presence of an IsDeleted property matters. Its value is not
                        // read, so a property set to false still selects the delete path.
                        var isDelete = message.Properties.ContainsKey("IsDeleted");

                        string messageBody = message.GetBody<string>();
                        // A body of "null" or "[]" yields nothing to sync and falls through to
                        // completion.
                        EForm[] eforms = JsonConvert.DeserializeObject<EForm[]>(messageBody);

                        if (eforms != null && eforms.Length != 0)
                        {
                            _log.Debug($"Received Eforms list to Sync {eforms.Length}: ");
                            using (var pm = new PersistenceManager())
                            {
                                using (var manager = pm.CdrPersistenceManager())
                                {
                                    // For three received forms the loop produces "SELECT t FROM
                                    // Dorneno.Kcs.Core.Entities.EForm t WHERE t.Id=:id0 or
                                    // t.Id=:id1 or t.Id=:id2". The length check above guarantees
                                    // the WHERE clause is never empty.
                                    var eformQuery = "SELECT t" +
                                        " FROM Dorneno.Kcs.Core.Entities.EForm t" +
                                        " WHERE";
                                    for (int i = 0; i < eforms.Length; i++)
                                    {
                                        if (i == 0)
                                        {
                                            eformQuery = eformQuery + " t.Id=:id" + i;
                                        }
                                        else
                                        {
                                            eformQuery = eformQuery + " or t.Id=:id" + i;
                                        }
                                    }

                                    var eFormCallback = manager.Session.CreateQuery(eformQuery);
                                    // Parameter names must match the ones appended in the loop
                                    // above, index for index.
                                    for (int i = 0; i < eforms.Length; i++)
                                    {
                                        eFormCallback.SetParameter("id" + i, eforms[i].Id);
                                    }
                                    eFormCallback.SetTimeout(-1);

                                    // On the delete path the log shows the first received id, and
                                    // the first entity in the query result is removed.
                                    if (isDelete)
                                    {
                                        _log.Debug($"Received Eforms id to delete {eforms[0].Id}: ");
                                        // Distinct drops repeated references when the query
                                        // returns the same entity more than once.
                                        var eformToBeDeleted = eFormCallback.List<EForm>().Distinct().ToList();
                                        if (eformToBeDeleted.Any())
                                        {
                                            manager.Delete<EForm>(eformToBeDeleted[0]);
                                        }
                                    }
                                    else
                                    {
                                        //Save Latest EForm updates
                                        List<EForm> dbEForm = eFormCallback.List<EForm>().Distinct().ToList();

                                        foreach (var receivedEForm in eforms)
                                        {
                                            // Errors are caught per form, so a failed save is
                                            // logged and the remaining forms are still processed.
                                            // The message is completed even when some saves
                                            // failed.
                                            try
                                            {
                                                // A received id with no local row becomes a new
                                                // EForm with that id, which is then passed to Save
                                                // along with the updated ones.
                                                var eformObj = dbEForm.FirstOrDefault(x => x.Id == receivedEForm.Id) ?? new EForm { Id = receivedEForm.Id };

                                                eformObj.Description = receivedEForm.Description;
                                                // An empty ObjectId is replaced by a new GUID in the
                                                // 32-digit "N" format. A fresh value is generated
                                                // each time such a form is received.
                                                eformObj.ObjectId = string.IsNullOrEmpty(receivedEForm.ObjectId) ? Guid.NewGuid().ToString("N") : receivedEForm.ObjectId;
                                                eformObj.ObjectSource = receivedEForm.ObjectSource;
                                                eformObj.Level = receivedEForm.Level;
                                                eformObj.Url = receivedEForm.Url;
                                               
                                                eformObj.LastChangedDate = receivedEForm.LastChangedDate;
                                                eformObj.IsPrefillable = receivedEForm.IsPrefillable;
                                                manager.Save(eformObj);

                                                _log.Debug($"Saved received eform {eformObj.Description}: ");
                                            }
        
                                            catch (Exception ex)
                                            {
                                                _log.Error($"Exception in saving received Eform objectId: {receivedEForm.ObjectId} and  descr {receivedEForm.Description}. Details: {ex}");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        _log.Debug($"successfully synced EForms local data");
                    }

                    // Remove message from subscription.
                    message.Complete();
                }
                catch (Exception exp)
                {
                    // Failures in reading the body, deserializing, querying or deleting land here.
                    // Abandoning releases the message lock so Service Bus can deliver the message
                    // again.
                    _log.Error($"Indicates a problem, unlock message in subscription");
                    _log.Error(exp);

                    // Indicates a problem, unlock message in subscription.
                    message.Abandon();
                }
            }, options);

        }
     
    }
}
