/*
 * Base class for REST clients that need the API address and client credentials from configuration.
 * The base URL is cached under the key apiBaseUrl with a 24-hour sliding expiry. The client id and
 * secret are read from configuration on every access. ItemsUrl builds the items endpoint from the
 * cached base URL.
 */
using Dorneno.Integrations.Common.Caching;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Runtime;
using Newtonsoft.Json;
using Dorneno.Integrations.Admin.Utility;
using log4net;
using System.Net;
using Dorneno.Integrations.Admin.Common;
using Dorneno.Integrations.Admin.Dtos;

namespace Dorneno.Integrations.Admin.Services
{
    public abstract class RestClientBase
    {
        ConfigurationService configurationService;
        string apiBaseUrl;

        public RestClientBase(ServiceContext context) : this(new ConfigurationService(context)) { }
        /// <summary>
        /// Each construction sets ServicePointManager.SecurityProtocol, a process-wide setting, to
        /// TLS 1.2 alone, which affects every connection the process opens afterwards.
        /// </summary>
        public RestClientBase(ConfigurationService service)
        {
            //This enables TLS 1.2
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            configurationService = service;
        }

        internal string ApiBaseUrl
        {
            get
            {

                apiBaseUrl = CacheManager.Get<string>("apiBaseUrl");
                // The cache key is shared by every client, so once one instance loads the URL, all
                // others reuse it. An empty or whitespace cached value triggers a fresh read of
                // the APIUrl setting.
                if (string.IsNullOrWhiteSpace(apiBaseUrl))
                {
                    apiBaseUrl = configurationService.GetStringSettingValue("APIUrl", true);
                    CacheManager.SetWithSlidingExpiration("apiBaseUrl", apiBaseUrl, new TimeSpan(24, 0, 0));
                }

                return apiBaseUrl;

            }
        }
        public string ClientId
        {
            get
            {
                return configurationService.GetStringSettingValue("ConnectSystem", true);
            }
        }

        public string ClientSecret
        {
            get
            {
                return configurationService.GetStringSettingValue("ConnectClientSecret", false);
            }
        }

        protected string ItemsUrl
        {
            get
            {
                // A base of {base} gives {base}/api/v1/items/, and a base that ends in '/'
                // produces a double slash.
                return $"{ApiBaseUrl}/api/v1/items/";
            }
        }

    }
}
