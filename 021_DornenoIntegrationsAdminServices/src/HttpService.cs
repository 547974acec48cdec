/*
 * Wraps one HttpClient per instance; every call blocks on its task, and authorization headers set
 * here apply to every later request from the same instance. Also rebuilds the public base URL of
 * the current ASP.NET request.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Dorneno.Integrations.Admin.Services
{
    public class HttpService : IHttpService
    {
        System.Net.Http.HttpClient _client = new HttpClient();
        public virtual HttpResponseMessage GetAsync(string url)
        {
            return _client.GetAsync(url).Result;
        }

        public virtual HttpResponseMessage PostAsync(string url, HttpContent content)
        {
            return _client.PostAsync(url, content).Result;
        }

        public virtual void SetOAuthHeader(string token)
        {
            // Removing the header first keeps a single Authorization value when a token is
            // replaced.
            _client.DefaultRequestHeaders.Remove("Authorization");
            _client.DefaultRequestHeaders.Add("Authorization", "Bearer "+ token);
        }
        public virtual void SetBasicAuthorization(string credentials)
        {
            // The credentials are used as given, so the caller must pass the already encoded
            // value.
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", credentials);
        }
        public virtual HttpResponseMessage DeleteAsync(string url)
        {
            return _client.DeleteAsync(url).Result;
        }

        public virtual string GetBaseRequestUrl()
        {
            var request = System.Web.HttpContext.Current.Request;
            string forwardedHost = request.Headers["X-Forwarded-Host"];
            string baseUrl;
            if (string.IsNullOrWhiteSpace(forwardedHost))
                baseUrl = request.Url.GetLeftPart(UriPartial.Authority);
            else
                baseUrl = request.Headers["X-Forwarded-Proto"] + "://" +request.Headers["X-Forwarded-Host"] + (string.IsNullOrWhiteSpace(request.Headers["X-Forwarded-Port"]) ? "" : ":" + request.Headers["X-Forwarded-Port"]);
            return baseUrl;
        }
    }
}
