/*
 * Mirrors report schedule changes from the klantcontactbeheercloudupdate topic into the local
 * ReportSchedular table. WatchChangesOnline recreates this instance's filtered subscription for
 * the ReportSchedular entity type and registers a callback that runs for each message. Each
 * message carries one report id and its full set of schedules. The callback deletes every stored
 * schedule for that report and then saves the received ones, so a message replaces the schedules
 * rather than merging with them. UpdateReportSchedularRequest is the shape the JSON body is read
 * into.
 */
using System;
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
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class ReportSchedularWatcher : IWatchOnlineChanges
    {   
        private ILog _log;
        public ReportSchedularWatcher()
        {
            _log = LogManager.GetLogger(typeof(ReportSchedularWatcher));
         }

        public void WatchChangesOnline()
        {
            var instanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            // Without an instance id no subscription is created and schedule changes are not
            // received.
            if (string.IsNullOrEmpty(instanceId))
            {
                return;
            }

            // With instanceId "A1" the name is "A1_ReportSchedular". The filter uses the enum's
            // integer value for entityType.
            string scheduleReportslocalQueueSubscriptionName = string.Format("{0}_{1}", instanceId, EntityType.ReportSchedular);
            var filter = new SqlFilter(string.Format("kcsInstanceId = '{0}' and entityType = {1}", instanceId, (int)EntityType.ReportSchedular));

            var conn = CloudAdminSettings.ConnectionString;
            var nmspace = NamespaceManager.CreateFromConnectionString(CloudAdminSettings.ConnectionString);
            // Recreating the subscription on each start makes the filter on the topic match the
            // one built here.
            if (nmspace.SubscriptionExists("klantcontactbeheercloudupdate", scheduleReportslocalQueueSubscriptionName))
            {
                nmspace.DeleteSubscription("klantcontactbeheercloudupdate", scheduleReportslocalQueueSubscriptionName);
            }
            if (!nmspace.SubscriptionExists("klantcontactbeheercloudupdate", scheduleReportslocalQueueSubscriptionName))
            {
                nmspace.CreateSubscription("klantcontactbeheercloudupdate", scheduleReportslocalQueueSubscriptionName, filter);
            }

            var client = SubscriptionClient.CreateFromConnectionString(conn, "klantcontactbeheercloudupdate",
                scheduleReportslocalQueueSubscriptionName); // Create the client

            // Configure the callback options.
            OnMessageOptions options = new OnMessageOptions
            {
                AutoComplete = false
            };

            // Try to get (&& set) property: AutoRenewTimeout (in the version of microsoft.servicebus.messaging we use, .NETFramework/v4.6.1 or hereabout's)... or just ignore it
            System.Reflection.PropertyInfo prop = options.GetType().GetProperty("AutoRenewTimeout", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            if (null != prop && prop.CanWrite)
            {
                prop.SetValue(options, TimeSpan.FromMinutes(1), null);
            }

            // Callback to handle received messages.
            client.OnMessage(message =>
            {
                try
                {
                    // While the component is disabled the message is completed without being read.
                    if (LoadBalanceManager.IsCloudSyncComponentEnabled)
                    {
                        string messageBody = message.GetBody<string>();
                        // This inner catch logs and swallows failures in deserializing, deleting
                        // or saving, so such a message is still completed and is not redelivered.
                        // The outer catch only sees errors from reading the body or from
                        // completing.
                        try
                        {
                            // A body of "null" makes this null, and the next line then throws into
                            // the inner catch.
                            UpdateReportSchedularRequest updateReportSchedularRequest = JsonConvert.DeserializeObject<UpdateReportSchedularRequest>(messageBody);
                            var reportSchedularResponse = updateReportSchedularRequest.Settings;
                            var reportId = updateReportSchedularRequest.ReportId;
                            // A missing or empty ReportId leaves the table untouched.
                            if (!string.IsNullOrEmpty(reportId))
                            {
                                using (var pm = new PersistenceManager())
                                {
                                    using (var manager = pm.NativePersistenceManager())
                                    {
                                        //START Remove existing report schedules
                                        using (var tx = manager.Session.BeginTransaction())
                                        {
                                            // The delete is committed in its own transaction
                                            // before any save, so it stays in effect even if a
                                            // later save throws. With null or empty Settings the
                                            // report ends up with no schedules.
                                            manager.Session.CreateSQLQuery("DELETE FROM ReportSchedular where ReportId = :reportId")
                                                .SetParameter("reportId", reportId)
                                                .ExecuteUpdate();
                                            manager.Session.Transaction.Commit();
                                        }
                                        //END
                                        if (reportSchedularResponse != null && reportSchedularResponse.Any())
                                        {
                                            foreach (var schedule in reportSchedularResponse)
                                            {
                                                // These saves run after the transaction above has
                                                // been committed, outside any transaction opened in
                                                // this method.
                                                manager.Save(schedule);
                                            }
                                        }
                                        _log.Debug($"successfully synced report local data");
                                    }
                                }
                            }
                        }
                        catch(Exception ex)
                        {
                            _log.Error(ex);
                        }
                    }
                    // Remove message from subscription.
                    message.Complete();
                }
                catch (Exception exp)
                {
                    _log.Error($"Indicates a problem, unlock message in subscription");
                    _log.Error(exp);

                    // Indicates a problem, unlock message in subscription.
                    message.Abandon();
                }
            }, options);
        }
    }

    /// <summary>
    /// Body of a schedule sync message. ReportId selects which stored schedules are removed, and
    /// Settings holds the complete replacement list, which may be null or empty.
    /// </summary>
    public class UpdateReportSchedularRequest
    {
        public string ReportId { get; set; }
        public ReportSchedular[] Settings { get; set; }
    }

}
