/*
 * Serves read-only audit trail records for one case over two versioned HTTP routes. Each action
 * first rejects an empty identifier, then has the authorization service authorize audit trail
 * access for the case, and only then passes the read to the audit service. Both services come in
 * through the constructor. Each is initialized against the controller's ServiceContext on first
 * use, through a lazy property.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Dorneno.Zgw.Audit;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Services;
using Microsoft.Web.Http;

namespace Dorneno.Zgw.Zrc.Web.Controllers
{
    /// <summary>
    /// Declares API version 1.0, which the apiVersion constraint in both route templates is checked
    /// against.
    /// </summary>
    [ApiVersion("1.0")]
    public class AudittrailController : ZrcBaseController, IAudittrailController
    {
        private IZgwAuditService m_Svc;
        /// <summary>
        /// The actions use this property rather than the field, so the service is bound to this
        /// controller's ServiceContext before it is used. A null App marks a service that is not
        /// yet initialized, so later calls skip the setup.
        /// </summary>
        private IZgwAuditService AuditService
        {
            get
            {
                if (m_Svc.App == null)
                    m_Svc.InitServiceFromController(ServiceContext);
                return m_Svc;
            }
        }

        private IZRCAuthorizationService _zrcAuthSvc;
        /// <summary>
        /// Same lazy initialization as AuditService, applied to the authorization service.
        /// </summary>
        private IZRCAuthorizationService ZrcAuthService
        {
            get
            {
                if (_zrcAuthSvc.App == null)
                    _zrcAuthSvc.InitServiceFromController(ServiceContext);
                return _zrcAuthSvc;
            }
        }

        /// <summary>
        /// The resolver supplies both services from the bindings in
        /// WebApiConfig.InitDependencyInjection. Their initialization is deferred to the
        /// properties.
        /// </summary>
        public AudittrailController(IZgwAuditService svc, IZRCAuthorizationService authSvc)
        {
            m_Svc = svc;
            _zrcAuthSvc = authSvc;
        }

        /// <summary>
        /// Returns a list of audit trail records.
        /// </summary>
        /// <remarks>
        /// <para>
        /// <strong>Claims</strong>: {"DOCUMENTEN","scopes",["documenten.lezen"] }, {"DOCUMENTEN.ZAAK","zaaktypes",["*"] }, {{"DOCUMENTEN.ZAAK","confidentialities",["Vertrouwelijk","Openbaar","Beperkt openbaar","Intern","Zaakvertrouwelijk","Confidentieel","Geheim","Zeer geheim"] }
        /// </para>
        /// </remarks>
        /// <param name="zaak_uuid" example="3fa85f64-5717-4562-b3fc-2c963f66afa6">Unique resource identifier of the Case</param>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{zaak_uuid}/audittrail")]
        public Task<List<Dorneno.Zgw.Base.Models.AuditTrail>> ListAsync(Guid zaak_uuid)
        {
            // Validation and authorization run synchronously before any task is returned, so a
            // BadRequestException here comes from the call itself and not from the awaited task.
            if (zaak_uuid == Guid.Empty)
                throw new BadRequestException("Unique resource identifier for Case is missing");
            ZrcAuthService.AuthorizeCaseAudittrail(zaak_uuid);
            return AuditService.AuditReadListAsync(zaak_uuid);
        }


        /// <summary>
        /// Retrieves a single audittrail item.
        /// </summary>
        /// <remarks>
        /// <para>
        /// <strong>Claims</strong>: {"DOCUMENTEN","scopes",["documenten.lezen"] }, {"DOCUMENTEN.ZAAK","zaaktypes",["*"] }, {"DOCUMENTEN.ZAAK","confidentialities",["Vertrouwelijk","Openbaar","Beperkt openbaar","Intern","Zaakvertrouwelijk","Confidentieel","Geheim","Zeer geheim"] }
        /// </para>
        /// </remarks>
        /// <param name="zaak_uuid" example="3fa85f64-5717-4562-b3fc-2c963f66afa6">Unique resource identifier of the Case</param>
        /// <param name="uuid" example="3fa85f64-5717-4562-b3fc-2c963f66afa6">Unique resource identifier of the AudittrailRecord</param>
        [HttpGet]
        [Route("zrcapi/v{api-version:apiVersion}/zaken/{zaak_uuid}/audittrail/{uuid}")]
        public Task<Dorneno.Zgw.Base.Models.AuditTrail> ReadAsync(Guid zaak_uuid, Guid uuid)
        {
            if (zaak_uuid == Guid.Empty)
                throw new BadRequestException("Unique resource identifier for Case is missing");
            if (uuid == Guid.Empty)
                throw new BadRequestException("Unique resource identifier missing");
            // Only the case is authorized. The record identifier goes to the audit service
            // together with the case identifier.
            ZrcAuthService.AuthorizeCaseAudittrail(zaak_uuid);
            return AuditService.AuditReadAsync(zaak_uuid, uuid);
        }
    }
}
