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
    /// 		Statussen weergeven, toevoegen, wijzigen of verwijderen.
	///
	///         Een status geeft de fase van de zaak in het gehele proces aan op een specifiek moment.
    /// </summary>
    [ApiVersion("1.0")]
    public class StatussenController : ZrcBaseController, IStatusController
    {
        private IStatusService m_Svc;
        private IZRCAuthorizationService _zrcAuthSvc;

        private IStatusService StatusService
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
        public StatussenController(IStatusService svc, IZRCAuthorizationService authSvc)
        {
            m_Svc = svc;
            _zrcAuthSvc = authSvc;
        }

        /// <summary>
        /// Create: Dien een status in - hiermee wordt de zaak doorlopen.
        ///         Status body passed as (Object). It can have following end points:
        ///         1. Zaak     Eigenschappen:
        ///                     url
        ///         2. Statustype  Eigenschappen:
        ///                        omschrijving
        ///                        statustypen
        ///         3. Datum status gezet * Default to the current date
        /// </summary>
        /// <param name="body"></param>
        /// <param name="content_Type"></param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("zrcapi/v{api-version:apiVersion}/statussen")]
        public async Task<IHttpActionResult> CreateAsync(Status body, [FromHeader("Content-Type")] string content_Type, [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            //API Performs authorization checking for whether the Status can be created in a given Zaak
            ZrcAuthService.AuthorizeResultUpdateAsync(body?.Zaak);

            Status entity = await StatusService.UpdateAsync(body);

            return Created(entity.Url, entity);
        }

        /// <inheritdoc cref="IStatusController.ListAsync(Uri, Uri?, int?)"/>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/statussen")]
        public async Task<StatusListAsyncResponse> ListAsync(Uri zaak, Uri statustype = null, int? page = null)
        {
            if (zaak == null)
            {
                throw new BadRequestException("Zaak Url is mandatory");
            }

            Guid zaak_uuid = Utility.GetUuidFromUrl(((Dorneno.Zgw.Zrc.Services.StatusService)StatusService).zgwUriDict["zrcRootUri"], zaak, "/zaken/");

            //API Performs authorization checking for whether the Status can be read for a given Zaak
            ZrcAuthService.AuthorizeStatusReadAsync(zaak_uuid);

            return await StatusService.ListAsync(zaak_uuid, statustype, page);
        }

        /// <summary>
        /// Read: If the <paramref name="uuid"/> cannot be parsed into a valid UUID, a bad request exception is raised
        /// </summary>
        /// <param name="uuid">Unieke resource identifier (UUID4)</param>
        /// <returns>Status</returns>
        [HttpGet]
        [ETagActionFilter(60)]
        [Route("zrcapi/v{api-version:apiVersion}/statussen/{uuid}")]
        public async Task<Status> ReadAsync(Guid uuid)
        {
            //Performs validation on the passed arguments
            if (uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier passed is not valid");
            }

            //API Performs authorization checking for whether the Status can be read for a given Zaak
            ZrcAuthService.AuthorizeStatusReadAsync(uuid);

            return await StatusService.ReadAsync(uuid);
        }
    }
}
