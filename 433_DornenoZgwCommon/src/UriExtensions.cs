using System;
using System.Diagnostics;
using System.Text;


namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// Extension methods on URL strings; every result has no trailing slash after the base part, so
    /// callers add segments with a leading slash.
    /// </summary>
    public static class UriExtensions
    {
        /// <summary>
        /// Builds the URL.
        /// </summary>
        /// <param name="baseUrl">The base URL.</param>
        /// <param name="apiVersionPrefix">The API version prefix.</param>
        /// <param name="componentPrefix">The component prefix.</param>
        /// <returns></returns>
        public static string BuildUrl(this string baseUrl, string apiVersionPrefix, string componentPrefix = null)
        {
            var urlBuilder = new StringBuilder();

            // Append the base URL.
            urlBuilder.Append(baseUrl?.TrimEnd('/') ?? "");

            // Append the component prefix if specified.
            if (!string.IsNullOrEmpty(componentPrefix))
            {
                urlBuilder.Append("/" + componentPrefix);
            }

            // Append the API version prefix if specified.
            if (!string.IsNullOrEmpty(apiVersionPrefix))
            {
                urlBuilder.Append("/" + apiVersionPrefix);
            }

            return urlBuilder.ToString();
        }

        /// <summary>
        /// Builds the URL with query parameter.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="routePath">The route path.</param>
        /// <param name="queryStringParamName">Name of the query string parameter.</param>
        /// <param name="queryStringParamValue">The query string parameter value.</param>
        /// <returns></returns>
        public static string BuildUrlWithQueryParameter(this string url, string routePath, string queryStringParamName = "",
            string queryStringParamValue = "")
        {
            // Build the base URL with the route path.
            url = url.BuildUrl(string.Empty, routePath);

            // Add query string if the parameter name and value are specified.
            if (!string.IsNullOrEmpty(queryStringParamName) && !string.IsNullOrEmpty(queryStringParamValue))
            {
                // Both name and value must be non-empty; an empty value leaves the URL without the
                // parameter rather than adding "name=".
                url = url.AddQueryParameter(queryStringParamName, queryStringParamValue);
            }

            Trace.WriteLine("BuildUrlWithQueryParameter = " + url);
            return url;
        }

        /// <summary>
        /// Adds the query parameter to URL.
        /// </summary>
        /// <param name="url">The URL to which to append the query parameter.</param>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="paramValue">The parameter value.</param>
        /// <returns></returns>
        public static string AddQueryParameter(this string url, string paramName, string paramValue)
        {
            // UriBuilder needs an absolute URL; a relative or empty string throws
            // UriFormatException here.
            var uriBuilder = new UriBuilder(url);
            var queryParams = System.Web.HttpUtility.ParseQueryString(uriBuilder.Query);
            // Setting by key replaces an existing value for the same name rather than adding a
            // duplicate.
            queryParams[paramName] = paramValue;
            uriBuilder.Query = queryParams.ToString();
            return uriBuilder.Uri.ToString();
        }
    }
}
