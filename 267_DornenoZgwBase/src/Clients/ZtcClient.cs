/*
 * Reads catalogue resources from the catalogue service. Each call gets a token from ITokenService
 * using the client id and secret in the passed configuration, sends a GET to the given URL through
 * IHttpService, and maps the status. A 200 deserializes the body, 401 or 403 throw
 * ForbiddenException, 404 throws BadRequestException tagged invalid-resource, and a null response
 * throws Exception. Other statuses yield null, except in GetZaakType, which also throws when the
 * result has no Identificatie.
 */
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Exceptions;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Base.Clients
{
    public class ZtcClient : IZtcClient
    {
        #region Private Properties

        private IHttpService _httpSvc;
        private ITokenService _tokenSvc;
        #endregion Private Properties
        #region Public Constructors

        public ZtcClient(IHttpService httpSvc, ITokenService tokenService)
        {
            _httpSvc = httpSvc;
            _tokenSvc = tokenService;
        }
        #endregion Public Constructors

        #region Public Methods

        /// <summary>Reads one of the catalogue's other resources (status, role, result or case object type) by its URL.</summary>
        public async Task<T> GetCatalogueResource<T>(DornenoApp.Config config, Uri requestUri, string resourceName) where T : class
        {
            // A token is requested on every call with the ZTC credentials from the config
            // argument, so a null config or ZgwZtcExternalApi throws NullReferenceException here.
            // The requestUri is used exactly as given.
            string token = _tokenSvc.GetToken(config.ZgwZtcExternalApi.ClientId, config.ZgwZtcExternalApi.ClientSecret);
            HttpResponseMessage response = await _httpSvc
                .GetAsync(requestUri.ToString(), token, CancellationToken.None)
                .ConfigureAwait(continueOnCapturedContext: false);
            if (response == null)
            {
                throw new Exception(string.Format("Unable to fetch response for {0}:'{1}'.", resourceName, requestUri));
            }

            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    string responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                    return JsonConvert.DeserializeObject<T>(responseString);
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    throw new ForbiddenException(string.Format("Unauthorized to access {0}:'{1}'.", resourceName, requestUri));
                case HttpStatusCode.NotFound:
                    // resourceName serves as both the exception's first argument and the message
                    // prefix; for example "statustype" gives "statustype not found for :'…'".
                    throw new BadRequestException(resourceName, string.Format("{0} not found for :'{1}'.", resourceName, requestUri), "invalid-resource");
                default:
                    // Any other status, such as 500, returns null instead of throwing, so callers
                    // must check for null.
                    return null;
            }
        }

        /// <summary>
        /// Follows the same token, GET and status mapping as GetCatalogueResource, but with fixed
        /// resource names in its messages.
        /// </summary>
        public async Task<InformatieObjectType> GetInformatieObjectType(DornenoApp.Config config, Uri requestUri)
        {
            InformatieObjectType retValue = null;

            string clientSecret = config.ZgwZtcExternalApi.ClientSecret;
            string clientId = config.ZgwZtcExternalApi.ClientId;

            string token = _tokenSvc.GetToken(clientId, clientSecret);
            HttpResponseMessage response = await _httpSvc
                .GetAsync(requestUri.ToString(), token, CancellationToken.None)
                .ConfigureAwait(continueOnCapturedContext: false);
            if (response == null)
            {
                throw new Exception(string.Format("Unable to fetch response for casetype:'{0}'.", requestUri));
            }

            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    string responseString = await response.Content
                    .ReadAsStringAsync()
                    .ConfigureAwait(continueOnCapturedContext: false);
                    retValue = JsonConvert.DeserializeObject<InformatieObjectType>(responseString);
                    break;

                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    throw new ForbiddenException(string.Format("Unauthorized to access InformatieObjectType:'{0}'.", requestUri));

                case HttpStatusCode.NotFound:
                    throw new BadRequestException("informatieobjecttype", string.Format("InformatieObjectType not found for :'{0}'.", requestUri), "invalid-resource");

                // Unlisted statuses leave retValue null, and that null is returned to the caller.
                default:
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Same flow as GetInformatieObjectType, with an extra check that the result carries an
        /// identification.
        /// </summary>
        public async Task<ZaakType> GetZaakType(DornenoApp.Config config, Uri requestUri)
        {
            ZaakType retValue = null;

            string clientSecret = config.ZgwZtcExternalApi.ClientSecret;
            string clientId = config.ZgwZtcExternalApi.ClientId;

            string token = _tokenSvc.GetToken(clientId, clientSecret);
            HttpResponseMessage response = await _httpSvc
                .GetAsync(requestUri.ToString(), token, CancellationToken.None)
                .ConfigureAwait(continueOnCapturedContext: false);
            if (response == null)
            {
                throw new Exception(string.Format("Unable to fetch response for casetype:'{0}'.", requestUri));
            }

            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    string responseString = await response.Content
                    .ReadAsStringAsync()
                    .ConfigureAwait(continueOnCapturedContext: false);
                    retValue = JsonConvert.DeserializeObject<ZaakType>(responseString);
                    break;

                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    throw new ForbiddenException(string.Format("Unauthorized to access Zaaktypen:'{0}'.", requestUri));

                case HttpStatusCode.NotFound:
                    throw new BadRequestException("zaaktype", string.Format("Casetype not found for Zaaktypen:'{0}'.", requestUri), "invalid-resource");

                default:
                    break;
            }

            // The null-conditional also covers the unlisted-status path: a 500 leaves retValue
            // null, so this throws instead of returning null, which the other getters do.
            if (string.IsNullOrEmpty(retValue?.Identificatie))
                throw new Exception("Case type version id not found.");

            return retValue;
        }
        #endregion Public Methods
    }
}
