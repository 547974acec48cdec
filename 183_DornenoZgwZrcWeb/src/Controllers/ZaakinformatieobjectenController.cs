using Dorneno.Zgw.Zrc.ActionFilters;
using Dorneno.Zgw.Zrc.Headers;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Services;
using Dorneno.Zgw.Zrc.Services.Interface;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Microsoft.Web.Http;

namespace Dorneno.Zgw.Zrc.Web.Controllers
{
    /// <summary>
    /// Koppelen zaak aan informatieobject inzien wijzigen of verwijderen.
    ///
	///Eindgebruikers en softwareproducten worden geacht de volledige lijst van gekoppelde informatieobjecten te tonen, tenzij ze een informatieobject als vertrouwelijk kenmerken.
    /// </summary>
    [ApiVersion("1.0")]
    public class ZaakinformatieobjectenController : ZrcBaseController, IZaakinformatieobjectController
    {
        private IZaakinformatieobjectenService m_Svc;
        private IZRCAuthorizationService _zrcAuthSvc;

        private IZaakinformatieobjectenService ZaakinformatieobjectenService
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
        public ZaakinformatieobjectenController(IZaakinformatieobjectenService svc, IZRCAuthorizationService authSvc)
        {
            m_Svc = svc;
            _zrcAuthSvc = authSvc;
        }

        /// <summary>
        /// Create a new ZaakInformatieObject based on ZaakInformatieObject object passed, establishing a link between ZAAK and INFORMATIEOBJECT resources
        /// </summary>
        /// <param name="body">Payload passed with information about the new entity</param>
        /// <param name="content_Type">Header value (application/json) signifies that the request body is JSON encoded (preferably)</param>
        /// <exception cref="BadRequestException">Exception will be thrown if <paramref name="content_Type"/> or <paramref name="body"/> is missing</exception>
        [HttpPost]
        [Route("zrcapi/v{api-version:apiVersion}/zaakinformatieobjecten")]
        public async Task<IHttpActionResult> CreateAsync(ZaakInformatieObject body, [FromHeader("Content-Type")] string content_Type, [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }

            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            //API Performs authorization checking for whether the ZaakInformatieObject can be created for a given Zaak
            ZrcAuthService.AuthorizeLinkCaseToCaseDocumentCreateAsync(body.Zaak);

            ZaakInformatieObject entity = await ZaakinformatieobjectenService.CreateAsync(body);

            return Created(entity.Url, entity);
        }

        /// <summary>
        /// If the <paramref name="uuid"/> cannot be parsed into a valid UUID, a bad request exception is raised
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="x_NLX_Logrecord_ID">Additional issue resolution data</param>
        /// <param name="x_Audit_Toelichting">Een open toelichting op de actie. Deze wordt gelogd.</param>
        /// <returns>Task</returns>
        [HttpDelete]
        [Route("zrcapi/v{api-version:apiVersion}/zaakinformatieobjecten/{uuid}")]
        public async Task DeleteAsync(Guid uuid,  [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            //Performs validation on the passed arguments
            if (uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier missing");
            }

            //API Performs authorization checking for whether the ZaakInformatieObject can be deleted for a given Zaak or not.
            //Casetype owner only authorization is not allowed for this case hence we will use AuthorizeZaakInformatieObjectDeleteAsync
            ZrcAuthService.AuthorizeZaakInformatieObjectDeleteAsync(uuid);

            await ZaakinformatieobjectenService.DeleteAsync(uuid);
        }

        /// <inheritdoc cref="IZaakinformatieobjectController.ListAsync(Uri, Uri)"/>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaakinformatieobjecten")]
        public async Task<ICollection<ZaakInformatieObject>> ListAsync(Uri zaak = null, Uri informatieobject = null)
        {
            //Informatieobject is not mandatory and hence it is not part of the exception condition
            if (zaak == null)
            {
                throw new BadRequestException("We expected the Zaak Url as mandatry. Please fectch the list of all zaak and then try to fetch its related informatieobject by passing its Url");
            }

            //API Performs authorization checking for whether the ZaakInformatieObject can be read for a given Zaak or not by any user
            //Also this method checks whether the Zaak is Closed and the user does not have the required scope for that
            ZrcAuthService.AuthorizeCaseReadAsync(zaak);

            return await ZaakinformatieobjectenService.ListAsync(zaak, informatieobject);
        }

        /// <summary>
        /// If the <paramref name="uuid"/> cannot be parsed into a valid UUID, a bad request exception is raised
        /// </summary>
        /// <param name="uuid">Unique identifier used for resource identification</param>
        /// <returns>ZaakObject entity (nullable)</returns>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaakinformatieobjecten/{uuid}")]
        public async Task<ZaakInformatieObject> ReadAsync(Guid uuid)
        {
            //Performs validation on the passed arguments
            if (uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier passed as Empty GUID");
            }

            ZaakInformatieObject entity = await ZaakinformatieobjectenService.ReadAsync(uuid);

            //API Performs authorization checking for whether the Zaak of this ZaakInformatieObject can be read by the user
            if (entity != null)
            {
                ZrcAuthService.AuthorizeCaseReadAsync(entity.Zaak);
            }

            return entity;
        }

        [HttpPut]
        [Route("zrcapi/v{api-version:apiVersion}/zaakinformatieobjecten/{uuid}")]
        public async Task<ZaakInformatieObject> UpdateAsync(ZaakInformatieObject body, Guid uuid, [FromHeader("Content-Type")] string content_Type, [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            //API Performs validation on the passed arguments
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }

            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            //API Performs authorization checking for whether the ZaakInformatieObject can be updated for a given Zaak or not
            ZrcAuthService.AuthorizeLinkCaseToCaseDocumentUpdateAsync(body.Zaak);

            return await ZaakinformatieobjectenService.UpdateAsync(body);
        }

        [HttpPatch]
        [Route("zrcapi/v{api-version:apiVersion}/zaakinformatieobjecten/{uuid}")]
        public async Task<ZaakInformatieObject> PartialUpdateAsync(ZaakInformatieObject body, Guid uuid, [FromHeader("Content-Type")] string content_Type, [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            //API Performs validation on the passed arguments
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }

            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            //API Performs authorization checking for whether the ZaakInformatieObject can be updated for a given Zaak or not
            ZrcAuthService.AuthorizeLinkCaseToCaseDocumentUpdateAsync(body.Zaak);

            return await ZaakinformatieobjectenService.UpdateAsync(body);
        }
    }
}
