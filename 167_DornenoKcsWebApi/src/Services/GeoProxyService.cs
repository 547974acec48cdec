/*
 * Pulls the target request and the systemcode, username and pwd credentials out of an incoming
 * proxy call, then hands them to GeoProxyHelper together with the HttpContext. The credentials
 * come either from the tail of the url query parameter or from the request's own query string. The
 * method returns true when something was forwarded and false when there was nothing to forward.
 * Exceptions from the helper are traced and rethrown.
 */
using Dorneno.Kcs.Web.Api.Helper;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;

namespace Dorneno.Kcs.Web.Api.Services
{
    public class GeoProxyService : IGeoProxyService
    {
        public Task<bool> ProcessRequest(HttpContext context)
        {
            return Task.Run(() =>
            {
                string userName;
                string password;
                string systemCode;
                var requestParams = context.Request.QueryString["url"];

                // These Contains checks are case-sensitive substring tests on the whole url value.
                if (!string.IsNullOrEmpty(requestParams) && 
                    requestParams.Contains("systemcode") && 
                    requestParams.Contains("username") && 
                    requestParams.Contains("pwd"))
                {
                    // Everything from the last "?systemcode" or "&systemcode" is treated as the
                    // credential block and cut off the forwarded URL. For example,
                    // "svc?a=1&systemcode=S&username=u&pwd=p" forwards "svc?a=1" and parses
                    // "systemcode=S&username=u&pwd=p". If neither form is found, Substring with
                    // length -1 throws.
                    var systemCodeIndex = requestParams.LastIndexOf("?systemcode");
                    if (systemCodeIndex < 0)
                    {
                        systemCodeIndex = requestParams.LastIndexOf("&systemcode");
                    }
                    var paramString = requestParams.Substring(systemCodeIndex + 1);
                    requestParams = requestParams.Substring(0, systemCodeIndex);
                    // The placeholder host only lets Uri parse the query, and ParseQueryString
                    // URL-decodes the values.
                    var urlString = "http://placeholder.example?" + paramString;
                    Uri myUri = new Uri(urlString);
                    systemCode = System.Web.HttpUtility.ParseQueryString(myUri.Query).Get("systemcode");
                    userName = System.Web.HttpUtility.ParseQueryString(myUri.Query).Get("username");
                    password = System.Web.HttpUtility.ParseQueryString(myUri.Query).Get("pwd");
                }
                else
                {
                    systemCode = context.Request.QueryString["systemcode"];
                    userName = context.Request.QueryString["username"];
                    password = context.Request.QueryString["pwd"];

                    var request = context.Request.QueryString["request"];
                    if (!string.IsNullOrEmpty(request))
                    {
                        // Appends "&request=GetCapabilities" whenever the request parameter is
                        // non-empty, whatever its value. With no url parameter, requestParams
                        // starts as null, so the result is just "&request=GetCapabilities".
                        requestParams += "&request=GetCapabilities";
                    }
                }

                // With no url parameter and no request parameter, nothing is forwarded and the
                // method returns false.
                if (!string.IsNullOrEmpty(requestParams))
                {
                    try
                    {
                        GeoProxyHelper.ProcessProxyRequest(requestParams, systemCode, userName, password,context);
                    }
                    catch (Exception ex)
                    {
                        Trace.Write(ex);
                        throw;
                    }
                    return true;
                }

                return false;
            });
        }
    }
}
