/*
 * Reads the DSO integration's settings from an IConfigurationSettingManager and exposes them
 * through IDSOConfigurationSettings. Initialize must run first. It initializes the manager, then
 * checks that the required values are present, and logs and returns false if either step fails.
 * Each property asks the manager again on every access; nothing is cached. Some properties build
 * their values from others: DSOApiUrl gains a trailing slash, and ItemsUrl and RequestLogPath are
 * built from other settings.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.Configuration;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Integrations.DSO.Configurations
{
    /// <summary>
    /// Read-only settings plus an Initialize step. In DSOConfigurationSettings the values are
    /// checked only inside Initialize, so values read before it succeeds have not been validated.
    /// </summary>
    public interface IDSOConfigurationSettings
    {
        string InstanceId { get; }
        string DSOApiUrl { get; }
        string ClientSecret { get; }
        string TenantName { get; }
        string RequestLogPath { get; }
        string ApiBaseUrl { get; }
        string SystemId { get; }
        string SystemPassword { get; }
        string SystemClientSecret { get; }
        String ItemsUrl { get; }
        string CaseTypeCollectionIdentifier { get; }
        string CaseDocumentCollectionIdentifier { get; }
        string CaseCollectionIdentifier { get; }
        string CitizenCollectionIdentifier { get; }
        string CompanyCollectionIdentifier { get; }
        int DelayTime { get; }

        Task<Boolean> Initialize();

    }
    public class DSOConfigurationSettings : IDSOConfigurationSettings
    {
        private ILog<DSOConfigurationSettings> _logger;
        private IConfigurationSettingManager _configurationsSettingManager;



        /// <summary>
        /// Only stores its dependencies. No setting is read until a property or Initialize is used.
        /// </summary>
        public DSOConfigurationSettings(ILog<DSOConfigurationSettings> logger, IConfigurationSettingManager configurationsSettingManager)
        {
            this._logger = logger;
            this._configurationsSettingManager = configurationsSettingManager;
        }

        /// <summary>
        /// Yields null when the manager has no Metadata, and Validate then reports this as a
        /// missing instance id.
        /// </summary>
        public string InstanceId => this._configurationsSettingManager.Metadata?.InstanceId;
        public string DSOApiUrl
        {
            get
            {
                String url = _configurationsSettingManager.GetStringValue("DSOApiUrl");
                if (!String.IsNullOrWhiteSpace(url))
                {
                    url = url.EndsWith("/") ? url : String.Format("{0}/", url);

                }

                return url;
            }
        }

        public string ClientSecret => _configurationsSettingManager.GetStringValue("ClientSecret");
        public string TenantName => _configurationsSettingManager.GetStringValue("TenantName");
        public int DelayTime => _configurationsSettingManager.GetIntegerValue("DelayTime");
        public String ApiBaseUrl => _configurationsSettingManager.GetStringValue("ApiBaseUrl");

        public string SystemId => _configurationsSettingManager.GetStringValue("SystemId");

        public string SystemPassword => _configurationsSettingManager.GetStringValue("SystemPassword");

        public string SystemClientSecret => _configurationsSettingManager.GetStringValue("SystemClientSecret");

        public string ItemsUrl => $"{ApiBaseUrl}/api/v1/items/";

        public string CaseTypeCollectionIdentifier => _configurationsSettingManager.GetStringValue("CaseTypeCollectionIdentifier");
        public string CaseDocumentCollectionIdentifier => _configurationsSettingManager.GetStringValue("CaseDocumentCollectionIdentifier");
        public string CaseCollectionIdentifier => _configurationsSettingManager.GetStringValue("CaseCollectionIdentifier");

        public string CitizenCollectionIdentifier => _configurationsSettingManager.GetStringValue("CitizenCollectionIdentifier");
        public string CompanyCollectionIdentifier => _configurationsSettingManager.GetStringValue("CompanyCollectionIdentifier");

        /// <summary>
        /// Joins the product directory and 'MessageLogs' with a backslash separator, e.g.
        /// 'C:\Product' gives 'C:\Product\MessageLogs'.
        /// </summary>
        public string RequestLogPath => $"{_configurationsSettingManager.ProductDirectoryPath}\\MessageLogs";

        public async Task<Boolean> Initialize()
        {
            // The manager's Initialize is synchronous. Task.FromResult only wraps its result, so
            // the await finishes at once and this method never yields at this point.
            Boolean success = await Task.FromResult(_configurationsSettingManager.Initialize());
            if (!success)
            {
                this._logger.Error("Failed to initialize configuration settings.");
                return false;
            }

            // Validation must come after the manager has loaded, because every value it checks is
            // read through the manager.
            if (!this.Validate())
            {
                this._logger.Error("Failed to validate configuration settings.");
                return false;
            }

            return true;
        }

        private Boolean Validate()
        {
            // Collects every failure instead of stopping at the first one, so a single log entry
            // lists all the missing settings.
            var errors = new List<String>();

            if (String.IsNullOrEmpty(this.ClientSecret)) errors.Add("DSO client certificate is not configured");
            if (String.IsNullOrEmpty(this.DSOApiUrl)) errors.Add("DSO api url is not configured");

            // Runs even when the URL is empty, so an empty DSOApiUrl adds two errors. The check
            // sees the slash-normalized value.
            if (!Uri.TryCreate(this.DSOApiUrl, UriKind.Absolute, out Uri result))
            {
                errors.Add("DSO api url is not a valid absolute Uri");
            }

            if (String.IsNullOrEmpty(this.RequestLogPath)) errors.Add("DSO request log path is not configured");
            if (String.IsNullOrEmpty(this.ApiBaseUrl)) errors.Add("Api Base Url is not configured");

            if (String.IsNullOrEmpty(this.SystemPassword)) errors.Add("Connect SystemPassword is not configured");
            if (String.IsNullOrEmpty(this.SystemId)) errors.Add("Connect SystemId is not configured");

            if (String.IsNullOrEmpty(this.InstanceId)) errors.Add("Instance id is not configured");

            // TenantName, SystemClientSecret and the three case collection identifiers are not
            // checked here, so they can still be empty after Initialize returns true.
            if (String.IsNullOrEmpty(this.CitizenCollectionIdentifier)) errors.Add("CitizenCollectionIdentifier is not configured");
            if (String.IsNullOrEmpty(this.CompanyCollectionIdentifier)) errors.Add("CompanyCollectionIdentifier is not configured");

            // Rejects zero as well as negative values, so the delay must be at least 1 to pass.
            if (this.DelayTime <= 0) errors.Add("Delay time is not configured");

            if (errors.Count > 0)
            {
                // Writes every collected message into one log entry, separated by commas, before
                // returning false.
                this._logger.Error("Configiration settings are not valid: " + String.Join(", ", errors));
                return false;
            }

            return true;
        }

    }
}
