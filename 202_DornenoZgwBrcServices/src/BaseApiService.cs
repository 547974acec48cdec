/*
 * Holds the per-request state shared by the decision services: the App, the requested API version
 * and a dictionary of ZGW root URLs built from configuration. InitServiceFromController sets all
 * of these and must run before any member reads zgwUriDict or App.
 */
using Dorneno.DornenoApp;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Microsoft.Web.Http;
using System.Collections.Generic;
using System.Threading;

namespace Dorneno.Zgw.Brc.Services
{
    public class BaseApiService : IBaseApiService
    {
        public Dictionary<string, string> zgwUriDict = new Dictionary<string, string>();

        public virtual App App { get; set; }
        /// <summary>
        /// AsyncLocal keeps one value per async flow, so concurrent requests do not see each
        /// other's version even though the property is static.
        /// </summary>
        private static readonly AsyncLocal<ApiVersion> requestedVersion = new AsyncLocal<ApiVersion>();
        public static ApiVersion RequestedVersion { get { return requestedVersion.Value; } private set { requestedVersion.Value = value; } }

        public virtual void InitServiceFromController(Dorneno.Zgw.Base.ServiceContext serviceContext)
        {
            App = serviceContext.App;
            RequestedVersion = serviceContext.ApiVersion != null ? serviceContext.ApiVersion : new ApiVersion(1, 0);
            InitUriDictionary();
        }

        /// <summary>
        /// Because the dictionary is filled only once per instance, a later call with another
        /// version keeps the URLs built for the first one.
        /// </summary>
        private void InitUriDictionary()
        {
            // Only set zgw urls if they were not queried before.
            if (zgwUriDict.Count == 0)
            {
                // Each root URL gets "v" plus the version text. A null BaseUrl or ApiRootUrl
                // stores null under its key.
                string apiVersion = $@"v{RequestedVersion}/";
                string drcRootUri = App.Config.BaseUrl?.BuildUrl(apiVersion, "drcapi");
                zgwUriDict.Add("drcRootUri", drcRootUri);

                string zaaktypenUrl = App.Config.ZgwZtcExternalApi.ApiRootUrl?.BuildUrl(apiVersion);
                zgwUriDict.Add("zaaktypenUrl", zaaktypenUrl);

                string zrcRootUri = App.Config.BaseUrl?.BuildUrl(apiVersion, "zrcapi");
                zgwUriDict.Add("zrcRootUri", zrcRootUri);

                string brcRootUri = App.Config.BaseUrl?.BuildUrl(apiVersion, "brcapi");
                zgwUriDict.Add("brcRootUri", brcRootUri);
            }
        }
    }
}
