using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http.Filters;

namespace Dorneno.Zgw.Zrc.ActionFilters
{
    /// The ETagActionFilter, implements an Etag for the Http get and head requests.
    /// The ETag is always added to the response; when the request's If-None-Match header holds the same ETag, a 304 Not Modified response 
    /// is returned instead of a 200 response with the complete result.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class ETagActionFilterAttribute : ActionFilterAttribute
    {
        /// <summary>The client's cache duration</summary>
        private readonly TimeSpan _clientCache;

        /// <summary>The supported request methods</summary>
        private readonly HttpMethod[] _supportedRequestMethods =
        {
            HttpMethod.Get,
            HttpMethod.Head
        };

        /// <summary>Creates an instance of ETagActionFilterAttribute.</summary>
        public ETagActionFilterAttribute(int clientCacheInSeconds)
        {
            // Negative values make a negative max-age; the value is fixed per attribute instance
            // and applies to every response this filter touches.
            _clientCache = TimeSpan.FromSeconds(clientCacheInSeconds);
        }

        /// <summary>Action filter OnActionExecuted 
        /// Post processes the executed action, </summary>
        public override async Task OnActionExecutedAsync(HttpActionExecutedContext actionExecutedContext, CancellationToken cancellationToken)
        {
            // Only evaluate the supported request methods, to prevent being triggered by i.e. a HttpPost
            if (!_supportedRequestMethods.Contains(actionExecutedContext.Request.Method))
                return;

            // Responses without content, including those from failed actions, get neither an ETag
            // nor a Cache-Control header.
            if (actionExecutedContext.Response?.Content == null)
                return;

            // The whole body is buffered as text so it can be hashed, so the tag changes whenever
            // any byte of the serialized result changes.
            string content = await actionExecutedContext.Response.Content.ReadAsStringAsync();

            if (content == null)
                return;

            string eTag = GetETag(Encoding.UTF8.GetBytes(content));
            // Quotes and backslashes are stripped so the client's quoted tags compare against the
            // bare hex hash; null when the header is absent.
            IEnumerable<string> ifNoneMatchEtags = actionExecutedContext.Request.Headers.IfNoneMatch?.Select(t => t.Tag.Replace(@"\", "").Replace("\"", ""));

            if (ifNoneMatchEtags !=null && ifNoneMatchEtags.Contains(eTag))
            {
                // The ETag and Cache-Control headers below are still set on the 304, so the client
                // keeps the same tag for its next request.
                actionExecutedContext.Response.StatusCode = HttpStatusCode.NotModified;
                actionExecutedContext.Response.Content = null;
            }

            var cacheHeader = new CacheControlHeaderValue { Private = true, MaxAge = _clientCache };
            actionExecutedContext.Response.Headers.ETag = new EntityTagHeaderValue("\"" + eTag + "\"");
            actionExecutedContext.Response.Headers.CacheControl = cacheHeader;
        }

        /// <summary>Retrieves the entity tag from the given bytes.</summary>
        private static string GetETag(byte[] contentBytes)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Produces 32 uppercase hex characters, e.g. a 16-byte hash 0A-1B-... becomes
                // "0A1B...".
                return BitConverter.ToString(md5.ComputeHash(contentBytes)).Replace("-", "");
            }
        }
    }
}
