using Dorneno.Zgw.Zrc.ActionFilters;
using Dorneno.Zgw.Zrc.Headers;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Services.Interface;
using Dorneno.Zgw.Exceptions;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using Microsoft.Web.Http;
using Microsoft.Web.Http.Description;
using Dorneno.Zgw.Zrc.Services;
using Dorneno.Zgw.Common;

namespace Dorneno.Zgw.Zrc.Web.Controllers
{
    /// <summary>
    ///	        Gerelateerde resultaten weergeven, toevoegen, wijzigen of verwijderen.
	///
	///		    Eindgebruikers en softwareproducten worden geacht de volledige lijst van resultaten te tonen, zodra deze bekend is, tenzij het resultaat vertrouwelijk is.
	///
	///		    **Opmerking:** Het aantal resultaten per zaak zal doorgaans nul of hooguit één zijn. In de praktijk heeft één zaak in Open Zaak maximaal één resultaat tot stand gebracht, ook al omdat Open Zaak niet kan vaststellen wat het resultaat is gezien er geen functionaliteit is om het verzamelen en vaststellen ervan te faciliteren. Het resultaat geeft aan wat het gevolg is van de behandeling van de zaak; het zegt nog niets over hoe het gevolg juridisch en materieel beoordeeld moet worden. Indien meerdere resultaten tot stand komen (zoals grond laten opreden en deze niet reinigen) doet zich vrijwel altijd toch ook de situatie voor dat één bepalend resultaat is vast te stellen. In Open Zaak wordt derhalve geadviseerd om altijd slechts één resultaat aan de zaak toe te kennen.
	///</summary>
    [ApiVersion("1.0")]
    public class ResultatenController : ZrcBaseController, IResultaatController
    {
        private IResultatenService m_Svc;
        private IZRCAuthorizationService _zrcAuthSvc;

        private IResultatenService ResultService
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
        /// Constructor
        /// </summary>
        /// <param name="svc"></param>
        public ResultatenController(IResultatenService svc, IZRCAuthorizationService authSvc)
        {
            m_Svc = svc;
            _zrcAuthSvc = authSvc;
        }

        #region IResultaatController Implementation

        [HttpPost]
        [Route("zrcapi/v{api-version:apiVersion}/resultaten")]
        public async Task<IHttpActionResult> CreateAsync(Resultaat body, [FromHeader("Content-Type")] string content_Type, [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            //API Performs validation on the passed arguments
            if (body == null)
            {
                throw new BadRequestException("Empty request body.");
            }

            if (!content_Type?.Equals("application/json", StringComparison.OrdinalIgnoreCase) ?? true)
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            //API Performs authorization checking for whether the Resultaat can be created for a given Zaak or not
            ZrcAuthService.AuthorizeResultUpdateAsync(body.Zaak);

            Resultaat entity = await ResultService.UpdateAsync(body, null);

            return Created(entity.Url, entity);
        }

        /// <inheritdoc cref="IResultaatController.ListAsync(Uri, Uri?, int?)"/>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/resultaten")]
        public async Task<ResultaatListAsyncResponse> ListAsync(Uri zaak, Uri resultaattype = null, int? page = null)
        {
            if (zaak == null)
            {
                throw new BadRequestException("Zaak Url is mandatory");
            }

            Guid zaak_uuid = Utility.GetUuidFromUrl(((ResultatenService)ResultService).zgwUriDict["zrcRootUri"], zaak, "/zaken/");

            //API Performs authorization checking for whether the Resultaat can be read for a given Zaak or not
            ZrcAuthService.AuthorizeResultReadAsync(zaak_uuid);

            return await ResultService.ListAsync(zaak_uuid, resultaattype, page);
        }

        /// <summary>
        /// If the <paramref name="uuid"/> cannot be parsed into a valid UUID, a bad request exception is raised
        /// </summary>
        /// <param name="uuid">Unieke resource identifier (UUID4)</param>
        /// <returns>Resultaat</returns>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/resultaten/{uuid}")]
        public async Task<Resultaat> ReadAsync(Guid uuid)
        {
            //Performs validation on the passed arguments
            if (uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier passed is not valid");
            }

            //API Performs authorization checking for whether the Resultaat can be read for a given Zaak or not
            ZrcAuthService.AuthorizeResultReadAsync(uuid);

            return await ResultService.ReadAsync(uuid);
        }

        [HttpPut]
        [Route("zrcapi/v{api-version:apiVersion}/resultaten/{uuid}")]
        public async Task<Resultaat> UpdateAsync(Resultaat body, Guid uuid, [FromHeader("Content-Type")] string content_Type, [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            //API Performs validation on the passed arguments
            if (body == null)
            {
                throw new BadRequestException("Empty request body.");
            }

            if (!content_Type?.Equals("application/json", StringComparison.OrdinalIgnoreCase) ?? true)
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            //API Performs authorization checking for whether the Resultaat can be created for a given Zaak or not
            ZrcAuthService.AuthorizeResultUpdateAsync(body.Zaak);

            return await ResultService.UpdateAsync(body, uuid);
        }

        [HttpPatch]
        [Route("zrcapi/v{api-version:apiVersion}/resultaten/{uuid}")]
        public async Task<Resultaat> PartialUpdateAsync(Resultaat body, Guid uuid, [FromHeader("Content-Type")] string content_Type, [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            //API Performs validation on the passed arguments
            if (body == null)
            {
                throw new BadRequestException("Empty request body.");
            }

            if (!content_Type?.Equals("application/json", StringComparison.OrdinalIgnoreCase) ?? true)
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            //API Performs authorization checking for whether the Resultaat can be created for a given Zaak or not
            ZrcAuthService.AuthorizeResultUpdateAsync(body.Zaak);

            return await ResultService.UpdateAsync(body, uuid);
        }

        #endregion //IResultaatController Implementation
    }
}
