using System;
using System.Linq;
using System.Net.Http;
using System.Web;

namespace Dorneno.Join.Management.Common
{
    public class ValidateClient
    {
        private const string API_KEY = "00000000-0000-0000-0000-000000000000";

        private const string FIXED_IPADDRESS = "|203.0.113.1|203.0.113.2|203.0.113.3|203.0.113.4|203.0.113.5|203.0.113.6||";

        /// <summary>
        /// To Check 1. API key and 2. Whitelist IP if present.
        /// </summary>
        /// <param name="whiteListedIPs"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        public static bool IsAuthorized(string whiteListedIPs, HttpRequestMessage request)
        {
            bool isClientAuthorized = false;

            // Check for API Key first if details is there then only check the IP
            // No need to check IP if key it self is gone then.
            if (IsAPIKeyValid(request))
                isClientAuthorized = ValidateIP(whiteListedIPs, request);

            return isClientAuthorized;
        }

        /// <summary>
        /// To check if IP is in WhiteList, If whitelisting is configured
        /// </summary>
        /// <param name="whiteListedIPs"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        private static bool ValidateIP(string whiteListedIPs, HttpRequestMessage request)
        {
            bool isRequestFromValidIP = false;
            string clientIPAddress = GetClientIpAddress(request);
            if (whiteListedIPs == null)
                whiteListedIPs = String.Empty;

            whiteListedIPs += FIXED_IPADDRESS;

            if (!String.IsNullOrEmpty(whiteListedIPs) && !String.IsNullOrEmpty(clientIPAddress))
            {
                if (!whiteListedIPs.StartsWith("|"))
                    whiteListedIPs = "|" + whiteListedIPs;
                if (!whiteListedIPs.EndsWith("|"))
                    whiteListedIPs = whiteListedIPs + "|";

                isRequestFromValidIP = whiteListedIPs.Contains("|" + clientIPAddress + "|");
            }

            return isRequestFromValidIP;
        }

        /// <summary>
        /// To get Clients IP address.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private static string GetClientIpAddress(HttpRequestMessage request)
        {
            if (request.Properties.ContainsKey("MS_HttpContext"))
            {
                return ((HttpContextBase)request.Properties["MS_HttpContext"]).Request.UserHostAddress;
            }
            else if (HttpContext.Current != null)
            {
                return HttpContext.Current.Request.UserHostAddress;
            }

            return "";
        }

        /// <summary>
        /// To verify API key
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private static bool IsAPIKeyValid(HttpRequestMessage request)
        {
            if (request.Headers.Contains("api_key"))
                return string.Equals(request.Headers.GetValues("api_key").First(), API_KEY, StringComparison.OrdinalIgnoreCase);
            else return false;
        }
    }
}
