using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Exceptions;
using Newtonsoft.Json;

namespace Dorneno.Zgw.Base.Clients
{
    /// <summary>
    /// The client of the authorization component (AC) at the application's ZGWACAPIROOTURL: the application of a client id,
    /// asked with SecurityToken; null when the component knows no application for it.
    /// </summary>
    public class AcClient : IAcClient
    {
        private readonly IHttpService _httpSvc;

        public AcClient(IHttpService httpSvc)
        {
            _httpSvc = httpSvc;
        }

        public string SecurityToken { get; set; }

        public async Task<Response> GetClaimsForApplicatieAsync(string clientId)
        {
            string root = EvdaBex.CommonWeb.DornenoApp.Config.ZgwAcExternalApi.ApiRootUrl;
            string requestUri = root.TrimEnd('/') + "/applicaties/consumer?clientId=" + Uri.EscapeDataString(clientId ?? string.Empty);
            HttpResponseMessage response = await _httpSvc.GetAsync(requestUri, SecurityToken, CancellationToken.None).ConfigureAwait(false);
            if (response == null)
            {
                throw new Exception(string.Format("Unable to fetch response for applicatie:'{0}'.", requestUri));
            }
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    return JsonConvert.DeserializeObject<Response>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    throw new ForbiddenException(string.Format("Unauthorized to access applicatie:'{0}'.", requestUri));
                default:
                    return null;
            }
        }
    }
}
