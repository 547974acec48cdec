/*
 * Applies report setting changes published on the klantcontactbeheercloudupdate topic to local
 * Report rows. When a report's schedule time changes, it asks the reports component to reschedule.
 * WatchChangesOnline recreates this instance's filtered Report subscription and registers a
 * callback that deserializes a JSON array of reports, loads the matching local rows in one query,
 * and copies selected fields onto each row found. Received reports with no local row are ignored,
 * so this path never creates reports. SendReportSchedularUpdate maps the report's NameKey to a
 * ScheduledReportMessage sent over the Rebus bus passed to the constructor.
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
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using System.Threading.Tasks;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class ReportWatcher : IWatchOnlineChanges
    {   
        private ILog _log;
        /// <summary>
        /// Rebus bus, used in this class only to send schedule updates to the reports queue.
        /// </summary>
        private readonly IBus _bus;

        public ReportWatcher(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(ReportWatcher));
        }

        public void WatchChangesOnline()
        {
            var instanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            // Without an instance id no subscription is made and report changes are not received.
            if (string.IsNullOrEmpty(instanceId))
            {
                return;
            }

            // With instanceId "A1" the subscription is "A1_Report", separate from the EForm and
            // schedule subscriptions of the same instance.
            string reportlocalQueueSubscriptionName = string.Format("{0}_{1}", instanceId, EntityType.Report);
            var filter = new SqlFilter(string.Format("kcsInstanceId = '{0}' and entityType = {1}", instanceId, (int)EntityType.Report));

            var conn = CloudAdminSettings.ConnectionString;
            var nmspace = NamespaceManager.CreateFromConnectionString(CloudAdminSettings.ConnectionString);
            // Deleting and recreating the subscription gives each start the current filter.
            if (nmspace.SubscriptionExists("klantcontactbeheercloudupdate", reportlocalQueueSubscriptionName))
            {
                nmspace.DeleteSubscription("klantcontactbeheercloudupdate", reportlocalQueueSubscriptionName);
            }
            if (!nmspace.SubscriptionExists("klantcontactbeheercloudupdate", reportlocalQueueSubscriptionName))
            {
                nmspace.CreateSubscription("klantcontactbeheercloudupdate", reportlocalQueueSubscriptionName, filter);
            }

            var client = SubscriptionClient.CreateFromConnectionString(conn, "klantcontactbeheercloudupdate",
                reportlocalQueueSubscriptionName); // Create the client

            // Configure the callback options.
            OnMessageOptions options = new OnMessageOptions
            {
                AutoComplete = false
            };

            // Try to get (&& set) property: AutoRenewTimeout (in the version of microsoft.servicebus.messaging we use, .NETFramework/v4.6.1 or hereabout's)... or just ignore it
            System.Reflection.PropertyInfo prop = options.GetType().GetProperty("AutoRenewTimeout", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            // The timeout is set only when the library exposes a writable property by that name.
            if (null != prop && prop.CanWrite)
            {
                prop.SetValue(options, TimeSpan.FromMinutes(1), null);
            }

            // Callback to handle received messages.
            client.OnMessage(message =>
            {
                try
                {
                    // When the component is disabled, the callback skips all work and the message
                    // is completed.
                    if (LoadBalanceManager.IsCloudSyncComponentEnabled)
                    {
                        string messageBody = message.GetBody<string>();
                        Report[] reports = JsonConvert.DeserializeObject<Report[]>(messageBody);

                        if (reports != null && reports.Length != 0)
                        {
                            using (var pm = new PersistenceManager())
                            {
                                using (var manager = pm.NativePersistenceManager())
                                {
                                    // For two reports the WHERE clause becomes " t.Id=:id0 or
                                    // t.Id=:id1". The emptiness check above keeps it from ever
                                    // being empty.
                                    var eformQuery = "SELECT t" +
                                        " FROM Dorneno.Kcs.Reports.Entities.Report t" +
                                        " WHERE";
                                    for (int i = 0; i < reports.Length; i++)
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
                                    // Each parameter name must match the placeholder built for the
                                    // same index in the loop above.
                                    for (int i = 0; i < reports.Length; i++)
                                    {
                                        eFormCallback.SetParameter("id" + i, reports[i].Id);
                                    }
                                    eFormCallback.SetTimeout(-1);

                                    // Distinct removes repeated references to the same entity from
                                    // the result.
                                    List<Report> dbReport = eFormCallback.List<Report>().Distinct().ToList();
                                    // With no matching local rows nothing is saved, and the
                                    // message is still completed.
                                    if (dbReport.Any())
                                    {
                                        foreach (var receivedReport in reports)
                                        {
                                            var reportObj = dbReport.FirstOrDefault(x => x.Id == receivedReport.Id);
                                            if(reportObj!=null)
                                            {
                                                bool reportScheduleTimeUpdated = false;
                                                // The schedule time is compared before it is
                                                // overwritten below, since afterwards both values
                                                // would be equal.
                                                if(reportObj.ReportScheduleTime != receivedReport.ReportScheduleTime)
                                                {
                                                    reportScheduleTimeUpdated = true;
                                                }
                                                // Only these fields are copied. Other properties of
                                                // the local report, such as NameKey, keep their
                                                // stored values.
                                                reportObj.Disabled = receivedReport.Disabled;
                                                reportObj.DisplayOrder = receivedReport.DisplayOrder;
                                                reportObj.GroupByType = receivedReport.GroupByType;
                                                reportObj.LanguageId = receivedReport.LanguageId;
                                                reportObj.LastChangedDate = receivedReport.LastChangedDate;
                                                reportObj.ReportScheduleTime = receivedReport.ReportScheduleTime;
                                                reportObj.Settings = receivedReport.Settings;
                                                manager.Save(reportObj);
                                                // The request is sent inside the loop after each
                                                // save, so a message with several changed reports
                                                // sends one request for each of them.
                                                if(reportScheduleTimeUpdated)
                                                {
                                                    // The returned task is waited on, so a failed send
                                                    // is caught by the handler's try block and abandons
                                                    // the message.
                                                    SendReportSchedularUpdate(reportObj.NameKey).GetAwaiter().GetResult();
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }

                        _log.Debug($"successfully synced report local data");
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

        /// <summary>
        /// Compares the upper-cased key with four fixed names, so "ReportName_General_Daily"
        /// matches the daily case; any other key sends nothing and the task completes at once. A
        /// null key throws here, and that exception reaches the caller through GetResult and
        /// abandons the message.
        /// </summary>
        private async Task SendReportSchedularUpdate(string nameKey)
        {
            if(nameKey.ToUpperInvariant() == "REPORTNAME_GENERAL_DAILY")
            {
                // All four cases send to the same REPORTS_NATIVE queue and differ only in
                // ReportType.
                await _bus.Advanced.Routing.Send(ComponentQueueName.REPORTS_NATIVE, new ScheduledReportMessage { ReportType = ReportType.Daily });
            }
            else if(nameKey.ToUpperInvariant() == "REPORTNAME_GENERAL_WEEKLY")
            {
                await _bus.Advanced.Routing.Send(ComponentQueueName.REPORTS_NATIVE, new ScheduledReportMessage { ReportType = ReportType.Weekly });
            }
            else if(nameKey.ToUpperInvariant() == "REPORTNAME_GENERAL_MONTHLY")
            {
                await _bus.Advanced.Routing.Send(ComponentQueueName.REPORTS_NATIVE, new ScheduledReportMessage { ReportType = ReportType.Monthly });
            }
            else if (nameKey.ToUpperInvariant() == "REPORTNAME_GENERAL_QUARTERLY")
            {
                await _bus.Advanced.Routing.Send(ComponentQueueName.REPORTS_NATIVE, new ScheduledReportMessage { ReportType = ReportType.Quarterly });
            }
        }
    }
}
