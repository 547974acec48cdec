/*
 * Serves read-only audit-trail entries of a besluit over two GET routes: one lists all entries and
 * one reads a single entry. Each action rejects empty identifiers, asks the authorization service
 * about the besluit, and only then hands the read to the audit service. Both services come in
 * through the constructor and are bound to this controller's ServiceContext on first use through
 * the private properties. Actions therefore go through those properties rather than the raw
 * fields.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Threading.Tasks;
using System.Collections.Generic;

using Dorneno.Zgw;
using Dorneno.Zgw.Zrc.Headers;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Brc.Interfaces;
using Dorneno.Zgw.Brc.Services;
using Dorneno.Zgw.Brc.Services.Interfaces;
using Dorneno.Zgw.Audit;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;

namespace Dorneno.Zgw.Brc.Web.Controllers
{
	[Microsoft.Web.Http.ApiVersion("1.0")]
	public class AudittrailController : BrcBaseController, IAudittrailController
	{
		#region Member variables
		private IZgwAuditService m_Svc;
		private IBRCAuthorizationService _brcAuthSvc;

		#endregion Member variables

		/// <summary>
		/// Gets the Audit service.
		/// </summary>
		/// <value>The Audit service.</value>
		private IZgwAuditService AuditService
		{
			get
			{
				// A null App marks a service not yet bound, so the first access initializes it
				// from ServiceContext and later accesses reuse it.
				if (m_Svc.App == null)
					m_Svc.InitServiceFromController(ServiceContext);
				return m_Svc;
			}
		}

		/// <summary>
		/// Gets the BRC authorization service.
		/// </summary>
		/// <value>The BRC authorization service.</value>
		private IBRCAuthorizationService BrcAuthService
		{
			get
			{
				if (_brcAuthSvc.App == null)
					_brcAuthSvc.InitServiceFromController(ServiceContext);
				return _brcAuthSvc;

			}
		}

		public AudittrailController(
			IZgwAuditService svc, IBRCAuthorizationService authSvc
		)
		{
			m_Svc = svc;
			_brcAuthSvc = authSvc;
		}

		#region Methods
		[HttpGet]
        [Route("brcapi/v{api-version:apiVersion}/besluiten/{besluit_uuid}/audittrail")]
        public Task<List<AuditTrail>> ListAsync(Guid besluit_uuid)
		{
			// An all-empty Guid is rejected with a BadRequestException before any authorization or
			// lookup runs.
			if (besluit_uuid == Guid.Empty)
			{
				throw new BadRequestException("Unique resource identifier for besluiten is missing");
			}
			// The read only starts after this authorization call returns.
			BrcAuthService.AuthorizeBesluitAudittrail(besluit_uuid);
			return AuditService.AuditReadListAsync(besluit_uuid);
		}

		[HttpGet]
		[Route("brcapi/v{api-version:apiVersion}/besluiten/{besluit_uuid}/audittrail/{uuid}")]
		public Task<AuditTrail> ReadAsync(Guid besluit_uuid, Guid uuid)
		{
			if (besluit_uuid == Guid.Empty)
			{
				throw new BadRequestException("Unique resource identifier for besluiten is missing");
			}
			// The entry id is checked separately from the besluit id so the error message says
			// which identifier was empty.
			if (uuid == Guid.Empty)
			{
				throw new BadRequestException("Unique resource identifier missing");
			}

			// Access is checked against the besluit only, not the individual entry uuid.
			BrcAuthService.AuthorizeBesluitAudittrail(besluit_uuid);
			return AuditService.AuditReadAsync(besluit_uuid, uuid);
		}
		#endregion Methods

	}
}
