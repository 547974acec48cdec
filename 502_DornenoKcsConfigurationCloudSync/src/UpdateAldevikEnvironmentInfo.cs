/*
 * Reports this installation's details to the cloud admin service when an UpdateApplicationInfo
 * message arrives. Handle builds a JSON object with the instance id, the executing assembly's
 * version, the database type from GetDatabaseType and the current local time. It then starts an
 * asynchronous post to the UpdateApplicationInfo endpoint. Errors are logged and the message is
 * not retried.
 */
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using log4net;
using Newtonsoft.Json.Linq;
using Rebus.Handlers;
using System;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class UpdateAldevikEnvironmentInfo : IHandleMessages<UpdateApplicationInfo>
    {
        private ILog _log;

        public UpdateAldevikEnvironmentInfo()
        {
            _log = LogManager.GetLogger(typeof(UpdateAldevikEnvironmentInfo));
        }
        public async Task Handle(UpdateApplicationInfo updateApplicationInfo)
        {
            try
            {
                _log.Debug(">> UpdateApplicationInfo");
                var aldevikInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                // A missing instance id is logged, and the handler returns before building or
                // sending anything.
                if (string.IsNullOrEmpty(aldevikInstanceId))
                {
                    _log.Error("KcsInstanceId is either set to empty or missing");
                    _log.Debug("<< UpdateApplicationInfo");
                    return;
                }

                var appInfo = new JObject();
                appInfo.Add("KcsInstanceId", aldevikInstanceId);
                appInfo.Add("AldevikVersion",
                       Assembly.GetExecutingAssembly().GetName().Version.ToString());
                appInfo.Add("DatabaseType", this.GetDatabaseType());
                // DateTime.Now gives the machine's local time, not UTC.
                appInfo.Add("LastChangedDate", DateTime.Now);
                using (WebClient webClient = new WebClient())
                {
                    _log.Debug("Uploading application information..");
                    webClient.Headers.Clear();
                    // HTTP header names ignore case, so this lowercase name reaches the server as
                    // the same KcsInstanceId header the other handlers send.
                    webClient.Headers.Add("kcsinstanceid", aldevikInstanceId);
                    webClient.Headers.Add("Content-Type", "application/json; charset=utf-8");
                    webClient.UploadStringCompleted += (object data, UploadStringCompletedEventArgs exception) =>
                    {
                        if (exception.Error == null)
                        {
                            return;
                        }
                        _log.Error("Error While Posting KcsInstance data");
                        _log.Error(exception);
                        return;
                    };
                    string cloudKcsInstanceApiUrl = string.Format("{0}/api/ApplicationSettings/UpdateApplicationInfo", CloudAdminSettings.Url);

                    // The upload runs asynchronously, so its failure reaches only the event
                    // handler above, never the catch below.
                    webClient.UploadStringAsync(new Uri(cloudKcsInstanceApiUrl), appInfo.ToString());
                }
                _log.Debug("<< UpdateApplicationInfo");
            }
            catch (Exception exception)
            {
                // The log entry joins the message and the stack trace with no separator.
                _log.Error("Exception: " + exception.Message + exception.StackTrace);
            }
        }

        /// <summary>
        /// Maps the short code in ALDEVIK_DatabaseType to a full name, matching without regard to
        /// case: ora gives ORACLE, while an unknown value such as pg is returned as read. If the
        /// variable comes back null, ToUpperInvariant throws, and Handle logs the exception without
        /// posting.
        /// </summary>
        private string GetDatabaseType()
        {
            var databaseType = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_DatabaseType");
            switch (databaseType.ToUpperInvariant())
            {
                case "SQL":
                    databaseType = "SQL";
                    break;
                case "ORA":
                    databaseType = "ORACLE";
                    break;
                case "MYS":
                    databaseType = "MYSQL";
                    break;
                default:
                    break;
            }

            return databaseType;
        }
    }
}
