/*
 * Uploads all local configuration variables to the cloud admin API when a
 * CacheConfigurationVariablesRequest arrives. Handle checks the instance id, and
 * PostApplicationSettingsToCloud reads every ConfigurationVariable row and splits the list into
 * batches of 200. PostToCloud serializes each batch to JSON and posts it with the instance id in a
 * header. Any exception from reading or posting is logged and the same request is deferred five
 * minutes, so the whole upload is retried from the first batch.
 */
using System;
using System.Data.Common;
using System.Linq;
using Newtonsoft.Json;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Reports.Entities;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Entities;
using log4net;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class SyncConfigurationVariablesLocalToCloudHandler : IHandleMessages<CacheConfigurationVariablesRequest>
    {
        private ILog _log;
        private readonly IBus _bus;

        public IBus Bus => _bus;

        public SyncConfigurationVariablesLocalToCloudHandler(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(SyncConfigurationVariablesLocalToCloudHandler));
        }

        public async Task Handle(CacheConfigurationVariablesRequest cacheUsersRequestMessage)
        {
            try
            {
                var kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                // A missing instance id is logged and the request is dropped with no retry, unlike
                // the exception path below.
                if(string.IsNullOrEmpty(kcsInstanceId))
                {
                    _log.Error("KcsInstanceId is either set to empty or missing");
                    return;
                }
                PostApplicationSettingsToCloud(kcsInstanceId);
            }
            catch (Exception ex)
            {
                _log.Error($"Exception {ex.Message} while sending post request");
                _log.Error($"Retrying handler setting again after 5 minutes");
                // The retry resends every batch, including those that were posted before the
                // failure.
                await _bus.DeferLocal(TimeSpan.FromMinutes(5), new CacheConfigurationVariablesRequest());
            }
        }
        private void PostApplicationSettingsToCloud(string kcsInstanceId)
        {
            using (var pm = new PersistenceManager())
            {
                using (var manager = pm.NativePersistenceManager())
                {
                    var applicationSettingQuery = manager.Session.CreateQuery("select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c");
                    applicationSettingQuery.SetTimeout(-1);

                    List<ConfigurationVariable> configurationVariables = applicationSettingQuery.List<ConfigurationVariable>().ToList();

                    // An empty table posts nothing.
                    if (!configurationVariables.Any())
                    {
                        return;
                    }

                    // For 450 variables the loop posts ranges (0, 200), (200, 200) and (400, 50);
                    // the last batch takes whatever remains.
                    for (int i = 0; i < configurationVariables.Count; i += 200)
                    {
                        int count = (configurationVariables.Count - i > 200) ? 200 : (configurationVariables.Count - i);
                        PostToCloud(configurationVariables.GetRange(i, count), kcsInstanceId);
                    }
                }
            }
        }

        private void PostToCloud(List<ConfigurationVariable> configurationVariables, string kcsInstanceId)
        {
            // The batch is posted as a JSON array of ConfigurationVariable objects.
            var json = JsonConvert.SerializeObject(configurationVariables);

            using (var client = new System.Net.WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                // Each request names the sending instance in a KcsInstanceId header.
                client.Headers.Add("KcsInstanceId", kcsInstanceId);
                client.Headers.Add("Content-Type", "application/json; charset=utf-8");
                // Upload errors propagate from the call below to Handle, which triggers the
                // five-minute retry.
                client.UploadStringCompleted += (data, exception) =>
                {
                    if (exception.Error != null)
                    {
                        _log.Error("Error While Posting ApplicationSettings data");
                        _log.Error(exception.Error);
                    }
                };
                // The client is disposed after this call returns, once the upload has finished.
                client.UploadString(
                    new Uri($"{CloudAdminSettings.Url}/api/ConfigurationVariable/PostConfigurationVariables"), json);
            }
        }
    }
}
