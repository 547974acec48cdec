using System.Net.Http;
using System.Web.Http.Controllers;

namespace SydaFen.RestApi.Filters
{
    /// <summary>
    /// Implementations return null for a valid request, or a 401 response to send back.
    /// </summary>
    interface IRequestAuthentication
    {
        /// <summary>
        /// Validate the incoming request. 
        /// </summary>
        /// <returns>Returns the unauthorized response if the request is invalid</returns>
        HttpResponseMessage ValidateRequest(HttpActionContext actionContext);
    }
}
