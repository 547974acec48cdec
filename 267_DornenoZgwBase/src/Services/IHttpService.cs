/*
 * HTTP abstraction for the clients: GET and POST to a URL string with a token, returning the raw
 * response for status handling.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Base.Services
{
    public interface IHttpService
    {
        Task<HttpResponseMessage> GetAsync(string requestUri, string securityToken, CancellationToken cancellationToken);

        Task<HttpResponseMessage> PostAsync(string requestUri, string securityToken, object requestContent, CancellationToken cancellationToken);
    }
}
