/*
 * Turns an in-memory stream into a 200 response sent as an attachment with a given file name and
 * media type. Controllers build it from the stream, request and name. Web API then calls
 * ExecuteAsync to produce the message.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace Dorneno.Kcs.Web.Api.Helper
{
    public class DownloadResult : IHttpActionResult
    {
        MemoryStream fileMemoryStream;
        string fileName;
        HttpRequestMessage httpRequestMessage;
        HttpResponseMessage httpResponseMessage;
        string contentType;

        public DownloadResult(MemoryStream data, HttpRequestMessage request, string filename, string contentType)
        {
            fileMemoryStream = data;
            httpRequestMessage = request;
            fileName = filename;
            this.contentType = contentType;
        }
        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            // The response is created from the original request, so it uses that request's
            // configuration.
            httpResponseMessage = httpRequestMessage.CreateResponse(HttpStatusCode.OK);
            // StreamContent reads from the stream's current position; the callers pass a fresh
            // MemoryStream at position 0.
            httpResponseMessage.Content = new StreamContent(fileMemoryStream);
            httpResponseMessage.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
            httpResponseMessage.Content.Headers.ContentDisposition.FileName = fileName;
            // MediaTypeHeaderValue throws on a null or malformed type, so contentType must be a
            // valid media type.
            httpResponseMessage.Content.Headers.ContentType = new MediaTypeHeaderValue(contentType);
            // Without this header, browser script from another origin cannot read
            // Content-Disposition and so cannot see the file name.
            httpResponseMessage.Content.Headers.Add("Access-Control-Expose-Headers", "Content-Disposition");
            return Task.FromResult(httpResponseMessage);
        }
    }
}
