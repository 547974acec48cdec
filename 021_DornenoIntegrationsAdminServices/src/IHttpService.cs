/*
 * Declares GET, POST and DELETE calls that return an HttpResponseMessage directly rather than a
 * Task despite their names, plus setters for an OAuth or Basic authorization header and access to
 * the base request URL.
 */
using System.Net.Http;

namespace Dorneno.Integrations.Admin.Services
{
    public interface IHttpService
    {
        HttpResponseMessage GetAsync(string url);
        HttpResponseMessage PostAsync(string url, HttpContent content);
        HttpResponseMessage DeleteAsync(string url);

        void SetOAuthHeader(string token);
        void SetBasicAuthorization(string credentials);

        string GetBaseRequestUrl();
    }
}
