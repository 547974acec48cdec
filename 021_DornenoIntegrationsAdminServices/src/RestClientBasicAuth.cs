/*
 * Sends item requests to the API at ItemsUrl using HTTP Basic authentication. The constructor
 * builds the credential once and gives it to a private HttpService, and every later request goes
 * through that instance. GetAsync returns a related-item list as a string, or null on any failure.
 * DeleteEntity reports success as a bool and lets exceptions reach the caller.
 */
using log4net;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Dorneno.Integrations.Admin.Services
{
    public class RestClientBasicAuth : RestClientBase, IRESTClientBasicAuth
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RestClientBasicAuth));

        private IHttpService httpService;        

        public RestClientBasicAuth(string systemId, string password, ServiceContext context) : base(context)
        {
            // The credential is the Base64 of "systemId:password" encoded as ASCII, so "sys:pw"
            // becomes "c3lzOnB3".
            string base64Authstring = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{systemId}:{password}"));
            httpService = new HttpService();
            httpService.SetBasicAuthorization(base64Authstring);
        }

        public async Task<string> GetAsync(string itemKey, string relItemType, string filter = null)
        {
            string result = null;
            try
            {
                // The "?" is added only for a non-blank filter, and a null filter adds nothing to
                // the string. So ("A1", "docs") gives ItemsUrl + "A1/docs", and a filter of "x=1"
                // gives ItemsUrl + "A1/docs?x=1".
                if (!string.IsNullOrWhiteSpace(filter)) filter = "?" + filter;
                string Url = ItemsUrl + itemKey + "/" + relItemType + filter;
                Logger.DebugFormat("Sending request to get : {0}", Url);
                HttpResponseMessage response = httpService.GetAsync(Url);
                // Only a success status sets result to the body; any other status or a caught
                // exception leaves it null, so null is the caller's only failure signal.
                if (response?.IsSuccessStatusCode == true) result = response.Content.ReadAsStringAsync().Result;
                else Logger.WarnFormat("Request to get {0} returned non-success status code {1}", Url, response.StatusCode);
            }
            catch (Exception ex)
            {
                Logger.Error("Error getting result");
                Logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Returns true only for a success status code; there is no try block, so exceptions from
        /// the request reach the caller.
        /// </summary>
        public bool DeleteEntity(string identifier)
        {
            bool isDeleted = false;
            string Url = ItemsUrl + identifier;
            HttpResponseMessage response = httpService.DeleteAsync(Url);
            if (response.IsSuccessStatusCode)
                isDeleted = true;
            return isDeleted;
        }
    }
}
