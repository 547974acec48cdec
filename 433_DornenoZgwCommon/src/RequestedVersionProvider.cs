using Microsoft.Web.Http;
using System.Net.Http;
using System.Web.Http;

/// <summary>
/// Dorneno.Zgw.Common
/// </summary>
namespace Dorneno.Zgw.Common
{
    /// <summary>
    /// Version provider class
    /// </summary>
    public static class RequestedVersionProvider
    {
        /// <summary>
        /// Get formated version of Api from HttpRequestMessage. e.g 1.0 , 1.2
        /// </summary>
        /// <param name="httpRequestMessage">Http request message</param>
        /// <param name="minorVersion">Minor version incase it is not passed by calling service. e.g. svcs/zgw/Drc/Enkelvoudiginformatieobject/v1 - no mention of .0/.1 etc</param>
        /// <returns>Formated Api version</returns>
        public static string GetFormatedRequestedApiVersion(this HttpRequestMessage httpRequestMessage, string minorVersion = "0")
        {
            // GetRequestedApiVersion can return null when no version is resolved; the default
            // version 1.0 (the versioning library's default, which no site changes) is used then.
            ApiVersion currentRequestApiVersion = httpRequestMessage.GetRequestedApiVersion() ?? new ApiVersion(1, 0);

            // When the request carries only a major version, the caller's minorVersion is used,
            // e.g. "v1" with the default gives "1.0".
            return $"{currentRequestApiVersion.MajorVersion}." + (!currentRequestApiVersion.MinorVersion.HasValue ? minorVersion : currentRequestApiVersion.MinorVersion.ToString());
        }
    }
}
