/*
 * Pushes users, user groups and departments from the local OData service to the cloud admin
 * service, and reschedules itself after each run. Handle reads the instance id, then posts user
 * groups, users and departments in that order. Each post method downloads a JSONP response, strips
 * the callback wrapper and forwards the JSON with CloudHelper.PostJsonData. Users and groups are
 * sent in chunks of HandlerSettings.SyncUsersInChunk. When the request comes from startup it also
 * sends a CachePrivilegeSetsRequest locally, which starts the privilege sync once. The finally
 * block defers a new CacheUsersRequest, so the handler keeps running on the configured schedule.
 */
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Configuration;
using Newtonsoft.Json;
using System;
using Rebus.Handlers;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.Users.Messages;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Repository;
using System.Linq;

namespace Dorneno.Kcs.Users.CloudSync
{
    public class SyncUsersLocalToCloudHandler : IHandleMessages<CacheUsersRequest>
    {
        private readonly IBus _bus;
        private ILog _log;

        public SyncUsersLocalToCloudHandler()
        {
            _log = LogManager.GetLogger(typeof(SyncUsersLocalToCloudHandler));
        }

        public SyncUsersLocalToCloudHandler(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(SyncUsersLocalToCloudHandler));
        }

        /// <summary>
        /// Errors are logged and swallowed here, unlike the privilege handler, because the finally
        /// block must still schedule the next run.
        /// </summary>
        public async Task Handle(CacheUsersRequest cacheUsersRequestMessage)
        {
            try
            {
                {
                    string instanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                    if (string.IsNullOrEmpty(instanceId))
                    {
                        _log.Error("KcsInstanceId is either set to empty or missing");
                        // This return still runs the finally block, so a missing instance id
                        // delays the sync until the next scheduled message rather than stopping
                        // it.
                        return;
                    }

                    PostUserGroupsToCloud(instanceId);
                    PostUsersToCloud(instanceId);
                    PostDepartmentsToCloud(instanceId);

                    // Only the startup message sets CalledFromStartup; the deferred messages below
                    // are created with the default, so the privilege sync is requested once, after
                    // the first user sync.
                    if (cacheUsersRequestMessage.CalledFromStartup)
                    {
                        await _bus.SendLocal(new CachePrivilegeSetsRequest());
                    }
                }
            }
            catch (Exception e)
            {
                _log.Error("Exception " + e.Message + " while sending post request");
            }
            finally
            {
                // Every run ends by deferring a fresh CacheUsersRequest by the configured schedule
                // time, after success, an exception or the early return, which forms a repeating
                // loop.
                await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheUsersRequest());
            }
        }

        private void PostUsersToCloud(string kcsInstanceId)
        {
            using (var w = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient.IgnoreCertification();
                // callback=? makes the service return JSONP; the trims below remove leading '?'
                // and '(' characters and trailing ')' and ';' characters so JArray.Parse sees a
                // bare array.
                var uri = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Users?$select=ID,FIRSTNAME,SURNAME,EMAILADDRESS,UserGroupList&$expand=UserGroupList&callback=?";

                //Download data from Local KCS ODATA Service
                var data = w.DownloadString(uri).TrimStart('?', '(').TrimEnd(')', ';');

                if (string.IsNullOrEmpty(data))
                {
                    _log.Error("User Cache from url " + uri + " Data is empty");
                    return;
                }

                // Number of users per cloud request, read from settings.
                var chunkSize = HandlerSettings.SyncUsersInChunk;

                JArray asArray = JArray.Parse(data);

                // With a chunk size of 50 and 120 users, n takes the values 0, 50 and 100, giving
                // posts of 50, 50 and 20 users.
                for (int n = 0; n < asArray.Count; n += chunkSize)
                {
                    var req = asArray.Skip(n).Take(chunkSize);

                    if (req.Any())
                    {
                        var cloudUrl = $"{CloudAdminSettings.Url}/api/Users/PostUser";

                        CloudHelper.PostJsonData(kcsInstanceId, cloudUrl, JsonConvert.SerializeObject(req), "PostUsersToCloud");
                    }
                }

                //Get users Ids
                uri = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Users?$select=ID&callback=?";
                // A second download fetches only the ID of each local user, and that whole list
                // goes to UpdateUser in one request, without chunking or an empty check.
                data = w.DownloadString(uri).TrimStart('?', '(').TrimEnd(')', ';');

                var cloudUpdateUrl = $"{CloudAdminSettings.Url}/api/Users/UpdateUser";
                CloudHelper.PostJsonData(kcsInstanceId, cloudUpdateUrl, data, "UpdateUser");
            }
        }

        /// <summary>
        /// Posts all user groups, with every field the OData endpoint returns, in chunks of the
        /// same size used for users.
        /// </summary>
        private void PostUserGroupsToCloud(string kcsInstanceId)
        {
            using (var w = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient.IgnoreCertification();
                var uri = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}UsersGroup?callback=?";
                //Download data from Local KCS ODATA Service
                var data = w.DownloadString(uri).TrimStart('?', '(').TrimEnd(')', ';');

                if (string.IsNullOrEmpty(data))
                {
                    _log.Error("UserGroup Cache from url " + uri + " Data is empty");
                    return;
                }
                var chunkSize = HandlerSettings.SyncUsersInChunk;
                JArray asArray = JArray.Parse(data);

                for (int n = 0; n < asArray.Count; n += chunkSize)
                {
                    var req = asArray.Skip(n).Take(chunkSize);
                    if (req.Any())
                    {
                        var url = $"{CloudAdminSettings.Url}/api/UserGroups/" + "PostUserGroups";

                        CloudHelper.PostJsonData(kcsInstanceId, url, JsonConvert.SerializeObject(req), "PostUserGroupsToCloud");
                    }
                }
            }
        }

        /// <summary>
        /// Departments are posted as the raw downloaded JSON in a single request, without parsing
        /// or chunking.
        /// </summary>
        private void PostDepartmentsToCloud(string kcsInstanceId)
        {
            using (var w = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient.IgnoreCertification();
                var uri = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Departments?callback=?";
                //Download data from Local KCS ODATA Service
                var data = w.DownloadString(uri).TrimStart('?', '(').TrimEnd(')', ';');
                
                if (string.IsNullOrEmpty(data))
                {
                    _log.Error("User Cache from url " + uri + " Data is empty");
                    return;
                }

                var url = $"{CloudAdminSettings.Url}/api/Departments/PostDepartment";

                CloudHelper.PostJsonData(kcsInstanceId, url, data, "PostDepartmentsToCloud");
            }
        }
    }
}
