using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Headers;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Services;
using Dorneno.Zgw.Zrc.Services.Interface;
using Microsoft.Web.Http;
using System;
using System.Threading.Tasks;
using System.Web.Http;

namespace Dorneno.Zgw.Zrc.Web.Controllers
{
    /// <summary>
    /// Methods for zaakobjecten.
    /// </summary>
    [ApiVersion("1.0")]
    public class ZaakobjectenController : ZrcBaseController, IZaakobjectController
    {
        IZaakobjectenService m_Svc;
        /// <summary>
        /// Wrapper for base service application
        /// </summary>
        private IZaakobjectenService ZaakobjectenService
        {
            get
            {
                if (m_Svc.App == null)
                {
                    m_Svc.InitServiceFromController(this.ServiceContext);
                }
                return m_Svc;
            }
        }

        private IZRCAuthorizationService _zrcAuthSvc;

        private IZRCAuthorizationService ZrcAuthService
        {
            get
            {
                if (_zrcAuthSvc.App == null)
                {
                    _zrcAuthSvc.InitServiceFromController(this.ServiceContext);
                }
                return _zrcAuthSvc;
            }
        }


        public ZaakobjectenController(IZaakobjectenService svc, IZRCAuthorizationService authSvc)
        {
            m_Svc = svc;
            _zrcAuthSvc = authSvc;
        }
        /// <summary>
        /// Create a ZaakObject.
        /// </summary>
        /// <param name="body"></param>
        /// <param name="content_Type"></param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        [HttpPost]
        [Route("zrcapi/v{api-version:apiVersion}/zaakobjecten")]
        public async Task<IHttpActionResult> CreateAsync(ZaakObject body,
            [FromHeader("Content-Type")] string content_Type,
            [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null,
            [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null
            )
        {
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }

            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }

            ZrcAuthService.AuthorizeResultUpdateAsync(body.Zaak);

            var res = await ZaakobjectenService.CreateAsync(body);
            return Created(res.Url, res);
        }

        /// <summary>
        /// 
        ///Deze functie is voor het geheel aan objecten die gerelateerd zijn aan een bepaalde zaak.
        ///Het is alleen toegestaan om objecten te vinden die gerelateerd zijn aan uitvoerbare zaken en waar je zelf in dezelfde Vertrouweljkheid of hoger zit van de Zaak zelf (als niet uitvoerend medewerker).
        ///
        /// </summary>
        /// <param name="zaak">Url naar de zaak die je wilt opvragen.</param>
        /// <param name="object">Url naar het object waar je de zaak voor wil zien.</param>
        /// <param name="objectType">Het type object waarvoor de lijst opgevraagd moet worden</param>
        /// <param name="page">Een pagina uit de lijst van alle rollen van een zaak.</param>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaakobjecten")]
        public async Task<ZaakobjectListAsyncResponse> ListAsync(Uri zaak = null, Uri @object = null, ObjectType? objectType = null, int? page = null)
        {
            if (page < 0)
            {
                throw new BadRequestException("Page value can not be less than 0");
            }
            return await ZaakobjectenService.ListAsync(zaak, @object, objectType, page);
        }

        /// <summary>
        /// 
        ///Met deze functie kun je een specifiek Zaakobject opvragen voor een zaak.
        ///Je kunt dit alleen voor uitvoerbare zaken opvragen en alleen als je dezelfde Vertrouwelijkheid of Hoger zit in klasse dan de zaak zelf.
        ///
        /// </summary>
        /// <param name="uuid">.</param>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaakobjecten/{uuid}")]
        public async Task<ZaakObject> ReadAsync(Guid uuid)
        {
            return await ZaakobjectenService.ReadAsync(uuid);
        }

        /// <summary>
        ///Deze actie is voor het volledig bewerken van het ZaakObject
        /// </summary>
        /// <param name="uuid">.</param>
        /// <param name="body"></param>
        /// <param name="content_Type"></param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        [HttpPut]
        [Route("zrcapi/v{api-version:apiVersion}/zaakobjecten/{uuid}")]
        public async Task<ZaakObject> UpdateAsync(Guid uuid, ZaakObject body,
            [FromHeader("Content-Type")] string content_Type,
            [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null,
            [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null
            )
        {
            if (uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier passed is not valid");
            }
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }

            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }
            ZrcAuthService.AuthorizeResultUpdateAsync(body.Zaak);
            return await ZaakobjectenService.UpdateAsync(uuid, body, false);
        }

        /// <summary>
        /// Deze actie is voor het bewerken van de ZaakObject
        /// 
        /// </summary>
        /// <param name="uuid">.</param>
        /// <param name="body"></param>
        /// <param name="content_Type"></param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        [HttpPatch]
        [Route("zrcapi/v{api-version:apiVersion}/zaakobjecten/{uuid}")]
        public async Task<ZaakObject> PartialUpdateAsync(Guid uuid, object body,
            [FromHeader("Content-Type")] string content_Type,
            [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null,
            [FromHeader("X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            if (uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier passed is not valid");
            }
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }

            if (content_Type == null || !content_Type.Equals("application/json", StringComparison.OrdinalIgnoreCase))
            {
                throw new BadRequestException("Content-Type Header is missing or incorrect. Expected value: application/json");
            }
            var zaakObject = ConvertObjectTo<ZaakObject>(body);
            ZrcAuthService.AuthorizeResultUpdateAsync(zaakObject.Zaak);
            return await ZaakobjectenService.UpdateAsync(uuid, zaakObject, true);
        }

        /// <summary>
        ///Met deze actie kun je een ZaakObject verwijderen
        ///Je kunt alleen zaakobjecten verwijderen voor uitvoerbare zaken en als je dezelfde of hogere Vertrouwelijkheid hebt in je klasse.
        ///
        /// </summary>
        /// <param name="uuid">De unieke identifier van het ZaakObject zoals opgenomen in de url</param>
        /// <param name="x_NLX_Logrecord_ID"></param>
        /// <param name="x_Audit_Toelichting"></param>
        [HttpDelete]
        [Route("zrcapi/v{api-version:apiVersion}/zaakobjecten/{uuid}")]
        public async Task DeleteAsync(Guid uuid,
                [FromHeader("X-NLX-Logrecord-ID")] string x_NLX_Logrecord_ID = null, 
                string x_Audit_Toelichting = null
            )
        {
            ZrcAuthService.AuthorizeZaakObjectDeleteAsync(uuid);
            await ZaakobjectenService.DeleteAsync(uuid);
        }
    }
}
