/*
 * Answers a FetchTaskMailboxListRequest by reading every TaskMailbox entity from the native
 * database and posting them as one JSON array to the cloud TaskMailbox endpoint. Handle checks the
 * ALDEVIK_InstanceId environment variable, PostTaskMailBoxListToCloud queries the entities, and
 * PostToCloud starts the asynchronous upload. Any exception is logged and the message counts as
 * handled; unlike the application settings handler, nothing is deferred.
 */
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using log4net;
using NHibernate;
using Newtonsoft.Json;
using Rebus.Handlers;
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class SyncTaskMailboxLocalToCloudHandler : IHandleMessages<FetchTaskMailboxListRequest>
    {
        private ILog _log;

        public SyncTaskMailboxLocalToCloudHandler()
        {
            _log = LogManager.GetLogger(typeof(SyncTaskMailboxLocalToCloudHandler));
        }

        public async Task Handle(FetchTaskMailboxListRequest cacheTaskMailBoxList)
        {
            try
            {
                var kcsInstanceId =
                    EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                if (string.IsNullOrEmpty(kcsInstanceId))
                {
                    _log.Error("KcsInstanceId is either set to empty or missing");
                    // A missing instance id is logged and nothing is queried or sent.
                    return;
                }
                // Exceptions from the query or from starting the upload land in the catch below; a
                // failed upload itself is reported only through the completion event.
                PostTaskMailBoxListToCloud(kcsInstanceId);
            }
            catch (Exception exception)
            {
                _log.Error(string.Format("Exception {0} while sending post request", exception.Message));
            }
        }

        private void PostTaskMailBoxListToCloud(string kcsInstanceId)
        {
            using (var pmgr = new PersistenceManager())
            using (var session = pmgr.NativePersistenceManager())
            {
                // All rows are selected with no filter, so the full list is sent on every request.
                var query = session.Session.CreateQuery("select s from " + typeof(TaskMailbox).FullName + " s");
                query.SetTimeout(-1);
                var taskMailBoxesList = query.List<TaskMailbox>().ToList();
                // An empty table posts nothing.
                if (!taskMailBoxesList.Any())
                    return;
                PostToCloud(taskMailBoxesList, kcsInstanceId);
            }
        }

        private void PostToCloud(System.Collections.Generic.List<TaskMailbox> taskMailBoxesList, string kcsInstanceId)
        {
            // The whole list goes out in a single request body, serialized while the session is
            // still open.
            var requestMessage = JsonConvert.SerializeObject(taskMailBoxesList);
            using (var webClient = new WebClient())
            {
                webClient.Encoding = Encoding.UTF8;
                webClient.Headers.Add("KcsInstanceId", kcsInstanceId);
                webClient.Headers.Add("Content-Type", "application/json; charset=utf-8");
                // Logs both the error message and the exception when the asynchronous upload
                // fails.
                webClient.UploadStringCompleted += (object data, UploadStringCompletedEventArgs exception) =>
                {
                    if (exception.Error == null)
                    {
                        return;
                    }
                    _log.Error("Error While Posting TaskMailBox data");
                    _log.Error(exception.Error.Message, exception.Error);
                    return;
                };
                string cloudTaskMailBoxApi = string.Format("{0}/api/TaskMailbox/PostTaskMailboxes", CloudAdminSettings.Url);
                // The upload is started asynchronously and the method returns without waiting for
                // it.
                webClient.UploadStringAsync(new Uri(cloudTaskMailBoxApi), requestMessage);
            }
        }
    }
}
