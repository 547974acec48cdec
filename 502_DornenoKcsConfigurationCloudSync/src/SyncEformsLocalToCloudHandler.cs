/*
 * Reads every EForm entity from the CDR database through NHibernate and posts them as one JSON
 * array to the cloud ProductEForm endpoint. Handle is the entry point and only runs
 * PostEFormsToCloud. That method checks the ALDEVIK_InstanceId environment variable, queries the
 * entities and hands the list to PostToCloud. Failures before the upload are logged and swallowed;
 * a failed upload is only logged from the completion event.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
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
    internal class SyncEformsLocalToCloudHandler
    {
        private ILog _log;

        internal SyncEformsLocalToCloudHandler()
        {
            _log = LogManager.GetLogger(typeof(SyncEformsLocalToCloudHandler));
        }

        internal void Handle()
        {
            PostEFormsToCloud();
        }

        internal void PostEFormsToCloud()
        {
            try
            {
                var kcsInstanceId = EnvironmentVariablesManager
                    .GetEnvironmentVariable("ALDEVIK_InstanceId");

                if (string.IsNullOrEmpty(kcsInstanceId))
                {
                    _log.Error("KcsInstanceId is either set to empty or missing");
                    return;
                }

                using (var pmgr = new PersistenceManager())
                using (var session = pmgr.CdrPersistenceManager())
                {
                    // HQL built from the entity's full type name selects all EForm rows, with no
                    // filter or paging.
                    var query = session.Session.CreateQuery("select s from " + typeof(EForm).FullName + " s");
                    query.SetTimeout(-1);
                    var eFormsList = query.List<EForm>().ToList();
                    // An empty table posts nothing.
                    if (!eFormsList.Any())
                        return;
                    // PostToCloud is called inside the using blocks, so the list is serialized
                    // while the session is still open.
                    PostToCloud(eFormsList, kcsInstanceId);
                }
            }
            catch (Exception exception)
            {
                _log.Error(string.Format("Exception {0} while sending EForms post request", exception.Message));
            }
        }

        private void PostToCloud(List<EForm> eFormsList, string kcsInstanceId)
        {
            // The whole list goes out in a single request body.
            var requestMessage = JsonConvert.SerializeObject(eFormsList);
            using (var webClient = new WebClient())
            {
                // UTF-8 matches the charset declared in the Content-Type header below.
                webClient.Encoding = System.Text.Encoding.UTF8;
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
                    _log.Error("Error While Posting EForms data");
                    _log.Error(exception.Error);
                    return;
                };
                string cloudEFormsApi = string.Format("{0}/api/ProductEForm/PostProductEForms", CloudAdminSettings.Url);
                // The upload is started asynchronously and the method returns without waiting, so
                // its outcome is known only through the event handler above.
                webClient.UploadStringAsync(new Uri(cloudEFormsApi), requestMessage);
            }
        }
    }
}
