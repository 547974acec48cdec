/*
 * Pushes local application settings to the cloud admin service in response to two bus messages. On
 * a cache request, PostApplicationSettingsToCloud downloads the categories and then the settings
 * from the local OData feed and forwards each body to its cloud endpoint. If that throws, the same
 * request is rescheduled on the local queue five minutes later. On an update request, the handler
 * looks up one setting by key in the same feed. When the stored record matches, it strips the
 * EMAILTEMPLATES element from the new XML value and uploads the record asynchronously. Both paths
 * need the ALDEVIK_InstanceId environment variable, which goes out as the KcsInstanceId header on
 * every upload.
 */
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Global;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Net;
using System.Threading.Tasks;
using System.Xml;

namespace Dorneno.Kcs.Configuration.CloudSync
{
    public class SyncApplicationSettingsLocalToCloudHandler : IHandleMessages<CacheApplicationSettingsRequest>,
        IHandleMessages<UpdateApplicationSettingRequest>
    {
        private ILog _log;
        private IBus _bus;
        /// <summary>
        /// Exposes the injected bus; the cache handler schedules its retry through it.
        /// </summary>
        public IBus Bus { get { return _bus; } }

        public SyncApplicationSettingsLocalToCloudHandler(IBus bus)
        {
            _bus = bus;
            _log = LogManager.GetLogger(typeof(SyncApplicationSettingsLocalToCloudHandler));
        }

        public async Task Handle(CacheApplicationSettingsRequest cacheUsersRequestMessage)
        {
            try
            {
                var kcsInstanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                if (string.IsNullOrEmpty(kcsInstanceId))
                {
                    _log.Error("KcsInstanceId is either set to empty or missing");
                    // A missing instance id is logged and the message ends without a retry,
                    // because only exceptions reach the deferral in the catch below.
                    return;
                }

                PostApplicationSettingsToCloud(kcsInstanceId);
            }
            catch (Exception exception)
            {
                _log.Error(string.Format("Exception {0} while sending post request", exception.Message));
                _log.Error("Retrying application setting again after 5 minutes");
                // The deferral sends a fresh CacheApplicationSettingsRequest to this endpoint's
                // own queue, so the whole upload of categories and settings runs again. While the
                // post keeps failing, the request comes back every five minutes.
                await Bus.DeferLocal(TimeSpan.FromMinutes(5), new CacheApplicationSettingsRequest());
            }
        }

        public async Task Handle(UpdateApplicationSettingRequest message)
        {
            try
            {
                var instanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                // All three conditions must hold; a missing instance id, DTO or key ends the
                // handler with nothing logged and nothing posted.
                if (!string.IsNullOrEmpty(instanceId) && message.ApplicationSettingDto != null && message.ApplicationSettingDto.Key != null)
                {
                    using (KcsWebClient webClient = new KcsWebClient())
                    {
                        // The key becomes an OData string literal: single quotes are doubled, then
                        // the result is URL-escaped. For key O'Brien the filter reads
                        // SETTINGKEY%20eq%20%27O%27%27Brien%27. The callback=? parameter asks for
                        // a JSONP-wrapped response.
                        var kcsEntityValueUrl = string.Format("{0}ApplicationSettings?$filter=SETTINGKEY%20eq%20%27{1}%27&callback=?",
                                                              ApplicationSettings.EnvironmentVariable.ODataBaseURL,
                                                              Uri.EscapeDataString(message.ApplicationSettingDto.Key.Replace("'", "''")));
                        // The JSONP wrapper is removed by trimming any run of leading '?' and '('
                        // characters and trailing ')' and ';' characters, leaving the bare JSON
                        // array. A body that is not an array makes the deserialization throw into
                        // the catch below.
                        var applicationSettings = JsonConvert.DeserializeObject<JArray>(webClient.DownloadString(kcsEntityValueUrl).TrimStart('?', '(').TrimEnd(')', ';'));
                        if (applicationSettings != null && applicationSettings.Count > 0)
                        {
                            // Only the first match is used, and the cast throws if that element is
                            // not a JSON object.
                            var jApplicationSetting = (JObject)applicationSettings[0];

                            // The key is compared again ignoring case, and the value is rewritten
                            // only when SettingValue is present; otherwise the record fetched from
                            // the feed is posted back unchanged.
                            if (jApplicationSetting != null
                                && jApplicationSetting.Property("SettingKey") != null
                                && jApplicationSetting["SettingKey"].ToString().ToUpperInvariant() == message.ApplicationSettingDto.Key.ToUpperInvariant()
                                && jApplicationSetting.Property("SettingValue") != null)
                            {
                                var settingValueXdoc = new XmlDocument();
                                // The new value must be XML; LoadXml throws otherwise, the
                                // exception is logged, and nothing is uploaded.
                                settingValueXdoc.LoadXml(message.ApplicationSettingDto.Value);
                                // The XPath finds the first EMAILTEMPLATES element at any depth.
                                // If there is none, rootNode is null, the next line throws, and
                                // the update ends in the catch without posting.
                                var rootNode = settingValueXdoc.SelectSingleNode("//EMAILTEMPLATES");
                                rootNode.ParentNode.RemoveChild(rootNode);
                                // The stored value becomes the message's XML minus the removed
                                // element, written back as a string.
                                jApplicationSetting["SettingValue"] = settingValueXdoc.InnerXml.ToString();
                            }

                            var requestMessage = JsonConvert.SerializeObject(jApplicationSetting);
                            if (!string.IsNullOrEmpty(requestMessage))
                            {
                                // Clearing drops any headers already on the client before the two
                                // upload headers are added.
                                webClient.Headers.Clear();
                                webClient.Headers.Add("KcsInstanceId", instanceId);
                                webClient.Headers.Add("Content-Type", "application/json; charset=utf-8");
                                // The upload runs asynchronously, so its failure is reported to
                                // this event handler and never to the try/catch of this method.
                                webClient.UploadStringCompleted += (object data, UploadStringCompletedEventArgs exception) =>
                                {
                                    if (exception.Error == null)
                                    {
                                        return;
                                    }
                                    _log.Error("Error While updating ApplicationSetting data {0}", exception.Error);
                                    return;
                                };
                                string kcsApplicationSettingApiUrl = string.Format("{0}/api/ApplicationSettings/PostApplicationSettingValue", CloudAdminSettings.Url);
                                webClient.UploadStringAsync(new Uri(kcsApplicationSettingApiUrl), requestMessage);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the exception text is logged; the update is not retried.
                _log.Error(exception.Message);
            }
        }

        /// <summary>
        /// Categories are posted before settings, each on its own client. Both uploads wait for
        /// the response, so an upload failure throws to the caller.
        /// </summary>
        private void PostApplicationSettingsToCloud(string kcsInstanceId)
        {
            // The category body is forwarded as text without being parsed. If it is empty after
            // trimming, only the category upload is skipped and the settings are still posted.
            using (KcsWebClient webClient = new KcsWebClient())
            {
                var kcsEntityValueUrl = string.Format("{0}ApplicationSettingsCategory?callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                var applicationSettingsCategory = webClient.DownloadString(kcsEntityValueUrl).TrimStart('?', '(').TrimEnd(')', ';');
                if (!string.IsNullOrEmpty(applicationSettingsCategory))
                {
                    webClient.Headers.Clear();
                    webClient.Headers.Add("KcsInstanceId", kcsInstanceId);
                    webClient.Headers.Add("Content-Type", "application/json; charset=utf-8");
                    webClient.UploadStringCompleted += (object data, UploadStringCompletedEventArgs exception) =>
                    {
                        if (exception.Error == null)
                        {
                            return;
                        }
                        _log.Error("Error While Posting ApplicationSettingsCategory data");
                        _log.Error(exception);
                        return;
                    };
                    string kcsApplicationSettingCategoryApiUrl = string.Format("{0}/api/ApplicationSettings/PostApplicationSettingCategories", CloudAdminSettings.Url);
                    // This call blocks and throws on failure, so a failed category post stops the
                    // method before the settings are read, and the handler's deferral retries
                    // both.
                    webClient.UploadString(new Uri(kcsApplicationSettingCategoryApiUrl), applicationSettingsCategory);
                }
            }

            using (KcsWebClient webClient = new KcsWebClient())
            {
                // Fetches every setting, unfiltered, in the same JSONP form and trims it the same
                // way as the categories.
                var kcsEntityValueUrl = string.Format("{0}ApplicationSettings?callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                var applicationSettings = webClient.DownloadString(kcsEntityValueUrl).TrimStart('?', '(').TrimEnd(')', ';');
                if (!string.IsNullOrEmpty(applicationSettings))
                {
                    webClient.Headers.Clear();
                    webClient.Headers.Add("KcsInstanceId", kcsInstanceId);
                    webClient.Headers.Add("Content-Type", "application/json; charset=utf-8");
                    webClient.UploadStringCompleted += (object data, UploadStringCompletedEventArgs exception) =>
                    {
                        if (exception.Error == null)
                        {
                            return;
                        }
                        _log.Error("Error While Posting ApplicationSettings data");
                        _log.Error(exception);
                        return;
                    };
                    string kcsApplicationSettingApiUrl = string.Format("{0}/api/ApplicationSettings/PostApplicationSettings", CloudAdminSettings.Url);
                    webClient.UploadString(new Uri(kcsApplicationSettingApiUrl), applicationSettings);
                }
            }
        }
    }
}
