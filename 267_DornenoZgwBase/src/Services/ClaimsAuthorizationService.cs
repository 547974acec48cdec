using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Zgw.Base.Clients;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Exceptions;

namespace Dorneno.Zgw.Base.Services
{
    /// <summary>
    /// Checks a request against the authorizations that the authorization component (AC) keeps for the calling application:
    /// an application with all authorizations may do everything; else one of its authorizations must be for the component,
    /// hold every scope asked, be for the type asked (when one is asked) and reach the confidentiality of the resource.
    /// </summary>
    public class ClaimsAuthorizationService : IClaimsAuthorizationService
    {
        /// <summary>The AC's codes of the components that the authorization services name.</summary>
        private static readonly Dictionary<string, string> ComponentCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Zaakregistratiecomponent", "zrc" },
            { "Documentregistratiecomponent", "drc" },
            { "Besluitregistratiecomponent", "brc" },
            { "Zaaktypecatalogus", "ztc" },
            { "Notificatierouteringcomponent", "nrc" },
            { "Autorisatiecomponent", "ac" }
        };

        private readonly IAcClient _acClient;
        private readonly ITokenService _tokenSvc;

        public ClaimsAuthorizationService(IAcClient acClient, ITokenService tokenSvc)
        {
            _acClient = acClient;
            _tokenSvc = tokenSvc;
        }

        public void Authorize(ClaimsAuthorizationModel model)
        {
            Response application = GetApplication(model.ApplicationId);
            if (application.HeeftAlleAutorisaties)
            {
                return;
            }
            Vertrouwelijkheidaanduiding? confidentiality = ParseConfidentiality(model.Vertrouwelijkheidaanduiding);
            bool allowed = Matching(application, model).Any(a =>
                (string.IsNullOrEmpty(model.TypeUrl) || string.Equals(a.TypeUrl, model.TypeUrl, StringComparison.OrdinalIgnoreCase))
                && (confidentiality == null || a.MaxVertrouwelijkheidaanduiding == null || a.MaxVertrouwelijkheidaanduiding >= confidentiality));
            if (!allowed)
            {
                throw new ForbiddenException(string.Format("Application '{0}' is not authorized for {1} on {2}.", model.ApplicationId, string.Join(", ", model.Claims ?? new string[0]), model.TypeUrl ?? model.ZgwComponent));
            }
        }

        public AuthorizedTypesModel GetAuthorizedTypesAgainstClaims(ClaimsAuthorizationModel model)
        {
            Response application = GetApplication(model.ApplicationId);
            var result = new AuthorizedTypesModel { HasAllAuthorizations = application.HeeftAlleAutorisaties };
            if (!result.HasAllAuthorizations)
            {
                foreach (Autorisatie autorisatie in Matching(application, model).Where(a => !string.IsNullOrEmpty(a.TypeUrl)))
                {
                    var type = new Uri(autorisatie.TypeUrl);
                    Vertrouwelijkheidaanduiding max = autorisatie.MaxVertrouwelijkheidaanduiding ?? Vertrouwelijkheidaanduiding.openbaar;
                    if (!result.TypesWithConfidentiality.TryGetValue(type, out Vertrouwelijkheidaanduiding known) || known < max)
                    {
                        result.TypesWithConfidentiality[type] = max;
                    }
                }
            }
            return result;
        }

        /// <summary>The application of the client, asked of the AC with a token of the AC's own client; refused when the AC knows none.</summary>
        private Response GetApplication(string clientId)
        {
            var ac = EvdaBex.CommonWeb.DornenoApp.Config.ZgwAcExternalApi;
            _acClient.SecurityToken = _tokenSvc.GetToken(ac.ClientId, ac.ClientSecret);
            Response application = _acClient.GetClaimsForApplicatieAsync(clientId).GetAwaiter().GetResult();
            if (application == null)
            {
                throw new ForbiddenException(string.Format("No application is registered for client '{0}'.", clientId));
            }
            return application;
        }

        /// <summary>The application's authorizations on the model's component that hold every scope the model asks.</summary>
        private static IEnumerable<Autorisatie> Matching(Response application, ClaimsAuthorizationModel model)
        {
            string component = model.ZgwComponent != null && ComponentCodes.TryGetValue(model.ZgwComponent, out string code) ? code : model.ZgwComponent;
            return application.Autorisaties.Where(a =>
                string.Equals(a.Component, component, StringComparison.OrdinalIgnoreCase)
                && (model.Claims ?? new string[0]).All(c => a.Scopes.Contains(c, StringComparer.OrdinalIgnoreCase)));
        }

        private static Vertrouwelijkheidaanduiding? ParseConfidentiality(string value)
        {
            return Enum.TryParse(value, true, out Vertrouwelijkheidaanduiding parsed) ? parsed : (Vertrouwelijkheidaanduiding?)null;
        }
    }
}
