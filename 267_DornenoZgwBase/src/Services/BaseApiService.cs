using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.Zgw.Common;
using Microsoft.Web.Http;

namespace Dorneno.Zgw.Base.Services
{
    /// <summary>
    /// The base of the ZRC and DRC services: the request's application, API version and client, the root URLs of the ZGW components
    /// for that version, the item service, and the expand strings that nested resources are read with.
    /// </summary>
    public class BaseApiService : IBaseApiService
    {
        public Dictionary<string, string> zgwUriDict = new Dictionary<string, string>();

        protected IZgwItemService _zgwItemSvc;

        public virtual App App { get; set; }

        public string ClientId { get; set; }

        public ApiVersion RequestedVersion { get; private set; }

        public virtual void InitServiceFromController(ServiceContext serviceContext)
        {
            App = serviceContext.App;
            ClientId = serviceContext.ClientId;
            RequestedVersion = serviceContext.ApiVersion ?? new ApiVersion(1, 0);
            InitUriDictionary();
        }

        private void InitUriDictionary()
        {
            if (zgwUriDict.Count == 0)
            {
                string apiVersion = $@"v{RequestedVersion}/";
                zgwUriDict.Add("drcRootUri", App.Config.BaseUrl?.BuildUrl(apiVersion, "drcapi"));
                zgwUriDict.Add("zaaktypenUrl", App.Config.ZgwZtcExternalApi.ApiRootUrl?.BuildUrl(apiVersion));
                zgwUriDict.Add("zrcRootUri", App.Config.BaseUrl?.BuildUrl(apiVersion, "zrcapi"));
                zgwUriDict.Add("brcRootUri", App.Config.BaseUrl?.BuildUrl(apiVersion, "brcapi"));
            }
        }

        /// <summary>The expand entries that start with the prefix (e.g. "rollen." in "rollen,rollen.roltype"), comma-separated.</summary>
        protected string FindTheExpandReferences(string[] expandTypes, string prefix)
        {
            return string.Join(",", (expandTypes ?? new string[0])
                .Select(e => e.Trim())
                .Where(e => e.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && e.Length > prefix.Length));
        }

        /// <summary>The expand string for the nested resource: each entry without its first segment ("rollen.roltype" gives "roltype").</summary>
        protected string CalcNewExpandString(string expandReferences)
        {
            if (string.IsNullOrEmpty(expandReferences))
            {
                return string.Empty;
            }
            return string.Join(",", expandReferences.Split(',')
                .Select(e => e.Trim())
                .Where(e => e.IndexOf('.') > 0)
                .Select(e => e.Substring(e.IndexOf('.') + 1)));
        }
    }
}
