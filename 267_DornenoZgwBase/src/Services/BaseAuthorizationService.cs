using System;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Common;

namespace Dorneno.Zgw.Base.Services
{
    /// <summary>
    /// The base of the ZRC, DRC and BRC authorization services: builds what a request asks to be allowed (the calling application,
    /// the component and its scopes, the resource type and its confidentiality) and hands it to the claims authorization service,
    /// which refuses it with an exception.
    /// </summary>
    public class BaseAuthorizationService : BaseApiService
    {
        private const string VERTROUWELIJKHEIDAANDUIDING = "vertrouweiljkheidaanduiding";

        protected IClaimsAuthorizationService _claimsAuthorizationService;
        protected ITokenService _tokenService;

        public BaseAuthorizationService(IClaimsAuthorizationService claimsAuthsvc, ITokenService tokenSvc, IZgwItemService itemSvc)
        {
            _claimsAuthorizationService = claimsAuthsvc;
            _tokenService = tokenSvc;
            _zgwItemSvc = itemSvc;
        }

        /// <summary>The calling application: the client of the request's token.</summary>
        protected string GetAppicationId()
        {
            return ClientId;
        }

        /// <summary>Asks the claims authorization service whether the caller may use the component with these scopes on the model's resource.</summary>
        protected void Authorize(ClaimsAuthorizationModel model, string zgwComponent, params string[] scopes)
        {
            model.ApplicationId = GetAppicationId();
            model.ZgwComponent = zgwComponent;
            model.Claims = scopes;
            _claimsAuthorizationService.Authorize(model);
        }

        /// <summary>The model for an item of the given type: its confidentiality is the item's mapped value, else public (as the mappers report it).</summary>
        protected ClaimsAuthorizationModel GetAuthorizationModel(IGaltaNia item, string typeUrl)
        {
            string confidentiality = MappersCommon.GetStringDornenoFieldValueFromFieldMap(item, VERTROUWELIJKHEIDAANDUIDING);
            if (string.IsNullOrEmpty(confidentiality))
            {
                confidentiality = Vertrouwelijkheidaanduiding.openbaar.ToString();
            }
            return new ClaimsAuthorizationModel(confidentiality.Replace(' ', '_').ToLowerInvariant(), typeUrl);
        }
    }
}
