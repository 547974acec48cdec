using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Threading.Tasks;

using Dorneno.Zgw;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Zrc.Headers;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Brc.Interfaces;
using Dorneno.Zgw.Brc.Services;
using Dorneno.Zgw.Brc.Services.Interfaces;
using Dorneno.Zgw.Base.Services;

namespace Dorneno.Zgw.Brc.Web.Controllers
{
	[Microsoft.Web.Http.ApiVersion("1.0")]
	public class BesluitController : BrcBaseController, IBesluitController
	{
		#region Member variables
		private IBesluitService m_Svc;
		private IBRCAuthorizationService _brcAuthSvc;
		#endregion Member variables

		/// <summary>
		/// Gets the Besluit service.
		/// </summary>
		/// <value>The Besluit service.</value>
		private IBesluitService BesluitService
		{
			get
			{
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

		#region Constructors
		public BesluitController(IBesluitService svc, IBRCAuthorizationService  brcAuthSvc) 
		{
			m_Svc = svc;
			_brcAuthSvc = brcAuthSvc;
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Get a list of all the besluiten
		/// </summary>
		/// <response code="200">Request was successfull</response>
		/// <response code="400">Something is wrong with the request. Check error for details</response>
		/// <response code="403">Permission needed for this operation.</response>
		[HttpGet]
		[Route("brcapi/v{api-version:apiVersion}/besluiten")]
		public async Task<Response> ListAsync([FromUri]int? page = null, [FromUri]string identificatie = null, [FromUri]string verantwoordelijkeOrganisatie = null, [FromUri]Uri besluittype = null, [FromUri]Uri zaak = null)
		{
			if (zaak == null)
			{
				throw new BadRequestException("Zaak Url is mandatory");
			}
			BrcAuthService.AuthorizeBesluitListAsync(zaak);
			return await BesluitService.ListAsync(identificatie, verantwoordelijkeOrganisatie, besluittype, zaak, page);
		}

		/// <summary>
		/// Submit new (and valid) information according to the besluiten resource schema definition.
		/// </summary>
		/// <response code="201">Created information successfully.</response>
		/// <response code="400">Something is wrong with the request. Check error for details</response>
		/// <response code="403">Permission needed for this operation.</response>
		/// <param name="body">New information (besluiten) to submit/create</param>
		/// <param name="x_NLX_Request_Application_Id">This is used in NLX deployment. It is used to identify the source and/or verify the signature.</param>
		/// <param name="x_NLX_Request_User_Id">When this header is specified it must pass the user identification of an employee.</param>
		/// <param name="x_Audit_Toelichting">When a POST, PUT, PATCH or DELETE call is done on a resource and the modification audit trail is enabled (thus enabled = true at the specific component), this header must be specified with a general explanation.</param>
		/// <returns>Newly created content as Besluit</returns>
		[HttpPost]
		[Route("brcapi/v{api-version:apiVersion}/besluiten")]
		public async Task<IHttpActionResult> CreateAsync([FromBody]Besluit body, 
			[FromHeader(Name = "X-NLX-Request-Application-Id")]string x_NLX_Request_Application_Id = null, [FromHeader(Name = "X-NLX-Request-User-Id")]string x_NLX_Request_User_Id = null, [FromHeader(Name = "X-Audit-Toelichting")]string x_Audit_Toelichting = null)
		{
			if (body == null)
			{
				throw new BadRequestException("Object details are missing.");
			}
			if (body.Besluittype == null)
			{
				throw new BadRequestException("No Besluittype provided.");
			}
			if (body.Zaak == null)
			{
				throw new BadRequestException("No Zaak Uri provided.");
			}
			// The date must not lie in the future, compared against current UTC.
			if (body.Datum > DateTimeOffset.UtcNow)
			{
				throw new BadRequestException("'Datum' should be in the past or now.");
			}
			// Runs after validation, so malformed bodies are rejected with 400 before permissions
			// are checked.
			BrcAuthService.AuthorizeBesluitCreateAsync(body);
			var besluit = await BesluitService.CreateAsync(body);


			// Returns 201 with the service-assigned Url as the Location header.
			return Created(besluit.Url, besluit);
		}

		/// <summary>
		/// Read the meta-data and content of a specific information entry.
		/// </summary>
		/// <response code="200">Detail of the requested entry.</response>
		/// <response code="400">Something is wrong with the request. Check error for details</response>
		/// <response code="403">Permission needed for this operation.</response>
		/// <param name="uuid">Uniq identifier for the resource</param>
		/// <returns>Besluit in question</returns>
		[HttpGet]
		[Route("brcapi/v{api-version:apiVersion}/besluiten/{uuid}")]
		public async Task<Besluit> ReadAsync(Guid uuid)
		{
			if (uuid == Guid.Empty)
			{
				throw new BadRequestException("Unique resource identifier passed is not valid");
			}
			BrcAuthService.AuthorizeBesluitReadAsync(uuid);
			return await BesluitService.ReadAsync(uuid);
		}

		/// <summary>
		/// Update an existing information entry.
		/// </summary>
		/// <response code="200">Updated information entry.</response>
		/// <response code="400">Something is wrong with the request. Check error for details</response>
		/// <response code="403">Permission needed for this operation.</response>
		/// <param name="body">Information to replace the old one with.</param>
		/// <param name="uuid">Uniq identifier for the resource</param>
		/// <param name="x_NLX_Request_Application_Id">This is used in NLX deployment. It is used to identify the source and/or verify the signature.</param>
		/// <param name="x_NLX_Request_User_Id">When this header is specified it must pass the user identification of an employee.</param>
		/// <param name="x_Audit_Toelichting">When a POST, PUT, PATCH or DELETE call is done on a resource and the modification audit trail is enabled (thus enabled = true at the specific component), this header must be specified with a general explanation.</param>
		/// <returns>Updated besluit data</returns>
		[HttpPut]
		[Route("brcapi/v{api-version:apiVersion}/besluiten/{uuid}")]
		public async Task<Besluit> UpdateAsync([FromBody]Besluit body, Guid uuid, 
			[FromHeader(Name = "X-NLX-Request-Application-Id")]string x_NLX_Request_Application_Id = null, [FromHeader(Name = "X-NLX-Request-User-Id")]string x_NLX_Request_User_Id = null, [FromHeader(Name = "X-Audit-Toelichting")]string x_Audit_Toelichting = null)
		{
			// Unlike ReadAsync, the uuid is not checked for empty here; that case is left to the
			// authorization check and service.
			if (body == null)
			{
				throw new BadRequestException("Object details are missing.");
			}
			BrcAuthService.AuthorizeBesluitUpdateAsync(uuid);
			// false means a full replace; PartialUpdateAsync passes true for the same service
			// call.
			return await BesluitService.UpdateAsync(body, uuid, false);
		}

		/// <summary>
		/// Delete an existing information entry.
		/// </summary>
		/// <response code="204">Information deleted.</response>
		/// <response code="400">Something is wrong with the request. Check error for details</response>
		/// <response code="403">Permission needed for this operation.</response>
		/// <param name="uuid">Uniq identifier for the resource</param>
		/// <param name="x_NLX_Request_Application_Id">This is used in NLX deployment. It is used to identify the source and/or verify the signature.</param>
		/// <param name="x_NLX_Request_User_Id">When this header is specified it must pass the user identification of an employee.</param>
		/// <param name="x_Audit_Toelichting">When a POST, PUT, PATCH or DELETE call is done on a resource and the modification audit trail is enabled (thus enabled = true at the specific component), this header must be specified with a general explanation.</param>
		/// <returns>void</returns>
		[HttpDelete]
		[Route("brcapi/v{api-version:apiVersion}/besluiten/{uuid}")]
		public async Task DeleteAsync(Guid uuid, 
			[FromHeader(Name = "X-NLX-Request-Application-Id")]string x_NLX_Request_Application_Id = null, [FromHeader(Name = "X-NLX-Request-User-Id")]string x_NLX_Request_User_Id = null, [FromHeader(Name = "X-Audit-Toelichting")]string x_Audit_Toelichting = null)
		{
			// The uuid goes straight to authorization and deletion without an empty check.
			BrcAuthService.AuthorizeBesluitDeleteAsync(uuid);
			await BesluitService.DeleteAsync(uuid);
		}

		/// <summary>
		/// Partially update an existing information entry.
		/// </summary>
		/// <response code="200">Information has been partially updated.</response>
		/// <response code="400">Something is wrong with the request. Check error for details</response>
		/// <response code="403">Permission needed for this operation.</response>
		/// <param name="body">Information to update.</param>
		/// <param name="uuid">Uniq identifier for the resource</param>
		/// <param name="x_NLX_Request_Application_Id">This is used in NLX deployment. It is used to identify the source and/or verify the signature.</param>
		/// <param name="x_NLX_Request_User_Id">When this header is specified it must pass the user identification of an employee.</param>
		/// <param name="x_Audit_Toelichting">When a POST, PUT, PATCH or DELETE call is done on a resource and the modification audit trail is enabled (thus enabled = true at the specific component), this header must be specified with a general explanation.</param>
		/// <returns>Besluit - Updated besluit data</returns>
		[HttpPatch]
		[Route("brcapi/v{api-version:apiVersion}/besluiten/{uuid}")]
		public async Task<Besluit> PartialUpdateAsync([FromBody]Besluit body, Guid uuid, 
			[FromHeader(Name = "X-NLX-Request-Application-Id")]string x_NLX_Request_Application_Id = null, [FromHeader(Name = "X-NLX-Request-User-Id")]string x_NLX_Request_User_Id = null, [FromHeader(Name = "X-Audit-Toelichting")]string x_Audit_Toelichting = null)
		{
			if (body == null)
			{
				throw new BadRequestException("Object details are missing.");
			}
			BrcAuthService.AuthorizeBesluitUpdateAsync(uuid);
			// true makes the service apply only the supplied fields.
			return await BesluitService.UpdateAsync(body, uuid, true);
		}
		#endregion Methods

	}
}
