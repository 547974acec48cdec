/*
 * Reads every Report entity from the native database through NHibernate and posts them as one JSON
 * array to the cloud Reports endpoint. Handle is the entry point and only runs PostReportsToCloud.
 * That method checks the ALDEVIK_InstanceId environment variable, queries the reports and hands
 * the list to PostToCloud. Failures before the upload are logged and swallowed; a failed upload is
 * only logged from the completion event.
 */
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Entities;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    internal class SyncReportsLocalToCloudHandler
    {
        private ILog _log;

        internal SyncReportsLocalToCloudHandler()
        {
            _log = LogManager.GetLogger(typeof(SyncReportsLocalToCloudHandler));
        }

        internal void Handle()
        {
            PostReportsToCloud();
        }

        public void PostReportsToCloud()
        {
            try
            {
                var kcsInstanceId =
                   EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                if (string.IsNullOrEmpty(kcsInstanceId))
                {
                    _log.Error("KcsInstanceId is either set to empty or missing");
                    return;
                }

                using (var pmgr = new PersistenceManager())
                using (var session = pmgr.NativePersistenceManager())
                {
                    // HQL built from the entity's full type name selects all Report rows, with no
                    // filter or paging.
                    var query =
                        session.Session.CreateQuery("select s from " + typeof(Report).FullName + " s");
                    query.SetTimeout(-1);
                    var reportsList = query.List<Report>().ToList();
                    // An empty table posts nothing.
                    if (!reportsList.Any())
                        return;
                    // PostToCloud is called inside the using blocks, so the list is serialized
                    // while the session is still open.
                    PostToCloud(reportsList, kcsInstanceId);
                }
            }
            catch (Exception exception)
            {
                _log.Error(string.Format("Exception {0} while sending post request", exception.Message));
            }
        }

        private void PostToCloud(List<Report> reportsList, string kcsInstanceId)
        {
            // The whole list goes out in a single request body.
            var requestMessage = JsonConvert.SerializeObject(reportsList);
            using (var webClient = new WebClient())
            {
                // UTF-8 matches the charset declared in the Content-Type header below.
                webClient.Encoding = Encoding.UTF8;
                webClient.Headers.Add("KcsInstanceId", kcsInstanceId);
                webClient.Headers.Add("Content-Type", "application/json; charset=utf-8");
                // Only upload errors are handled here; a successful post leaves no trace in the
                // log.
                webClient.UploadStringCompleted += (object data, UploadStringCompletedEventArgs exception) =>
                {
                    if (exception.Error == null)
                    {
                        return;
                    }
                    _log.Error("Error While Posting reports data");
                    _log.Error(exception.Error);
                    return;
                };
                string cloudReportsApi = string.Format("{0}/api/Reports/PostReports", CloudAdminSettings.Url);
                // The upload is started asynchronously and the method returns without waiting, so
                // its outcome is known only through the event handler above.
                webClient.UploadStringAsync(new Uri(cloudReportsApi), requestMessage);
            }
        }
    }
}
