/*
 * Serves the rol endpoints under zrcapi/v{version}/rollen: create, filtered list and read by UUID.
 * Every endpoint reaches its dependencies through properties that bind the injected role and
 * authorization services to the controller's ServiceContext on first use. Create checks the body
 * and Content-Type, authorizes against the body's Zaak and then hands off to the role service.
 * List builds a Rol search template whose concrete subtype follows betrokkeneType, and read passes
 * the UUID straight to the service.
 */
using Dorneno.Zgw.Zrc.ActionFilters;
using Dorneno.Zgw.Common;
using System.Web.Http;
using Microsoft.Web.Http;
using Dorneno.Zgw.Zrc.Interfaces;
using System;
using System.Threading.Tasks;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Services;
using Dorneno.Zgw.Zrc.Headers;
using System.Net.Http;
using Dorneno.Zgw.Zrc.Services.Interface;

namespace Dorneno.Zgw.Zrc.Web.Controllers
{
    /// <summary>
    /// Alle details van een ROL bij een ZAAK
    /// </summary>
    [ApiVersion("1.0")]
    public class RollenController : ZrcBaseController, IRolController
    {
        /// <summary>
        /// Injected role service; reach it through RoleService so that it is initialised before any
        /// call.
        /// </summary>
        private IRollenService m_Svc;
        private IZRCAuthorizationService _zrcAuthSvc;

        /// <summary>
        /// When App is still null, the service is initialised once from ServiceContext; later reads
        /// return the same already-bound instance.
        /// </summary>
        private IRollenService RoleService
        {
            get
            {
                if (m_Svc.App == null)
                {
                    m_Svc.InitServiceFromController(ServiceContext);
                }
                return m_Svc;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="svc"></param>
        public RollenController(IRollenService svc, IZRCAuthorizationService authSvc)
        {
            // Only stored here, because ServiceContext is used for initialisation lazily through
            // the properties rather than in the constructor.
            m_Svc = svc;
            _zrcAuthSvc = authSvc;
        }

        /// <summary>
        /// Same lazy initialisation as RoleService, applied to the authorization service.
        /// </summary>
        private IZRCAuthorizationService ZrcAuthService
        {
            get
            {
                if (_zrcAuthSvc.App == null)
                {
                    _zrcAuthSvc.InitServiceFromController(ServiceContext);
                }
                return _zrcAuthSvc;
            }
        }

        /// <summary>
        /// Create a new Rol for a certian Zaak
        /// </summary>
        [HttpPost]
        [Route("zrcapi/v{api-version:apiVersion}/rollen")]
        public async Task<IHttpActionResult> CreateAsync(Rol body, [FromHeader("Content-Type")] string content_Type, [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            if (body == null)
            {
                throw new BadRequestException("Request Body passed is empty");
            }

            // Testing for null first keeps Equals from being called on null. The comparison
            // ignores case, so "Application/JSON" passes, but it needs an exact match, so a value
            // that carries parameters such as a charset is rejected.
            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            //API Performs authorization checking for whether the Rol can be created in a given Zaak
            Utility.LogZgwActivity("Begin: AuthorizeCaseCustomPropertyCreateAsync", "Authorize Rollen-CreateAsync request");
            // body.Zaak is a string here, so it is wrapped in a Uri first; a null or malformed
            // value makes the Uri constructor throw before authorization runs.
            ZrcAuthService.AuthorizeCaseCustomPropertyCreateAsync(new Uri(body.Zaak));
            Utility.LogZgwActivity("End: AuthorizeCaseCustomPropertyCreateAsync", "Authorize Rollen-CreateAsync request");

            // Reached only after the body, header and authorization checks above have passed.
            Rol entity = await RoleService.CreateAsync(body);

            // Created yields a 201 response with entity.Url as the location and the saved entity
            // as the body.
            return Created(entity.Url, entity);
        }

        /// <inheritdoc cref="IRolController.ListAsync(BetrokkeneType, Uri, Uri, string, string, string, string, string, string, string, string, string, Uri, string, OmschrijvingGeneriek?, int?)"/>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/rollen")]
        public async Task<RolListAsyncResponse> ListAsync(BetrokkeneType betrokkeneType, Uri zaak = null, Uri betrokkene = null, string betrokkeneIdentificatie__natuurlijkPersoon__inpBsn = null, string betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie = null, string betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer = null, string betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId = null, string betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie = null, string betrokkeneIdentificatie__vestiging__vestigingsNummer = null, string betrokkeneIdentificatie__organisatorischeEenheid__identificatie = null, string betrokkeneIdentificatie__medewerker__identificatie = null, Uri roltype = null, string omschrijving = null, OmschrijvingGeneriek? omschrijvingGeneriek = null, int? page = null)
        {
            // Plain Rol is kept as the template when betrokkeneType matches none of the branches
            // below, so then only the shared filters are set.
            Rol searchValues = new Rol();

            //Since the list service in unique on type basis hence we check the behaviour type here so as to handle incorrect details passed to
            //search the correct data. This api does not perform maximum authorization checks since it is expected that the role type resources can be accessed without authorization restrictions
            if (betrokkeneType == BetrokkeneType.NatuurlijkPersoon)
            {
                // Each branch swaps in the matching subtype and copies only its own identification
                // query values into a fresh identification object.
                searchValues = new Natuurlijk_persoon();
                (searchValues as Natuurlijk_persoon).BetrokkeneIdentificatie = new RolNatuurlijkPersoon();
                (searchValues as Natuurlijk_persoon).BetrokkeneIdentificatie.InpBsn = betrokkeneIdentificatie__natuurlijkPersoon__inpBsn;
                (searchValues as Natuurlijk_persoon).BetrokkeneIdentificatie.AnpIdentificatie = betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie;
                (searchValues as Natuurlijk_persoon).BetrokkeneIdentificatie.InpA_nummer = betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer;
            }
            else if (betrokkeneType == BetrokkeneType.Vestiging)
            {
                searchValues = new Vestiging();
                (searchValues as Vestiging).BetrokkeneIdentificatie = new RolVestiging();
                (searchValues as Vestiging).BetrokkeneIdentificatie.VestigingsNummer = betrokkeneIdentificatie__vestiging__vestigingsNummer;
            }
            else if (betrokkeneType == BetrokkeneType.NietNatuurlijkPersoon)
            {
                searchValues = new Niet_natuurlijk_persoon();
                (searchValues as Niet_natuurlijk_persoon).BetrokkeneIdentificatie = new RolNietNatuurlijkPersoon();
                (searchValues as Niet_natuurlijk_persoon).BetrokkeneIdentificatie.InnNnpId = betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId;
            }

            // Shared filters go on whichever subtype was chosen; absent query values stay null,
            // and omschrijvingGeneriek becomes its enum name as a string.
            searchValues.Zaak = zaak?.ToString();
            searchValues.Betrokkene = betrokkene?.ToString();
            searchValues.OmschrijvingGeneriek = omschrijvingGeneriek?.ToString();
            searchValues.Omschrijving = omschrijving;
            searchValues.Roltype = roltype?.ToString();

            // betrokkeneType is passed alongside the template so that the service can treat the
            // search per type.
            return await RoleService.ListAsync(searchValues, betrokkeneType, page);
        }

        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/rollen/{uuid}")]
        public async Task<Rol> ReadAsync(Guid uuid)
        {
            // The service result is returned exactly as it comes back.
            return await RoleService.ReadAsync(uuid);
        }
    }
}
