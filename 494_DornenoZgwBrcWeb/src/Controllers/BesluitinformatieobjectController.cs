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
using Dorneno.Zgw.Base.Services;

namespace Dorneno.Zgw.Brc.Web.Controllers
{
	[Microsoft.Web.Http.ApiVersion("1.0")]
	public class BesluitinformatieobjectController : BrcBaseController, IBesluitinformatieobjectController
	{
		#region Member variables
		private IBesluitinformatieobjectService m_Svc;
		private IBRCAuthorizationService _brcAuthSvc;
		#endregion Member variables

		/// <summary>
		/// Gets the Besluitinformatieobject service.
		/// </summary>
		/// <value>The Besluitinformatieobject service.</value>
		private IBesluitinformatieobjectService BesluitinformatieobjectService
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
		public BesluitinformatieobjectController(IBesluitinformatieobjectService svc, IBRCAuthorizationService brcAuthSvc)
		{
			m_Svc = svc;
			_brcAuthSvc = brcAuthSvc;
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Get a list of all the besluitinformatieobject
		/// </summary>
		/// <response code="200">Request was successfull</response>
		/// <response code="400">Something is wrong with the request. Check error for details</response>
		/// <response code="403">Permission needed for this operation.</response>
		/// <param name="besluit">URL referentie naar het BESLUIT.</param>
		/// <param name="informatieobject">URL referentie naar het INFORMATIEOBJECT.</param>
		/// <returns>Collection (IList) of Besluitinformatieobject</returns>
		[HttpGet]
		[Route("brcapi/v{api-version:apiVersion}/besluitinformatieobjecten")]
		public async Task<ICollection<BesluitInformatieObject>> ListAsync([FromUri]Uri besluit = null, [FromUri]Uri informatieobject = null)
		{
			// Listing is scoped to one besluit; informatieobject is an optional extra filter.
			if (besluit == null)
			{
				throw new BadRequestException("We expected the Besluit Url as mandatary. Please fetch the list of all besluit and then try to fetch its related informatieobject by passing its Url.");
			}			
			BrcAuthService.AuthorizeBesluitInformatieObjectListAsync(besluit);

			return await BesluitinformatieobjectService.ListAsync(besluit, informatieobject);
		}

		/// <summary>
		/// Submit new (and valid) information according to the besluitinformatieobject resource schema definition.
		/// </summary>
		/// <response code="201">Created information successfully.</response>
		/// <response code="400">Something is wrong with the request. Check error for details</response>
		/// <response code="403">Permission needed for this operation.</response>
		/// <param name="body">New information (BesluitInformatieObject) to submit/create</param>
		/// <param name="x_NLX_Request_Application_Id">This is used in NLX deployment. It is used to identify the source and/or verify the signature.</param>
		/// <param name="x_NLX_Request_User_Id">When this header is specified it must pass the user identification of an employee.</param>
		/// <param name="x_Audit_Toelichting">When a POST, PUT, PATCH or DELETE call is done on a resource and the modification audit trail is enabled (thus enabled = true at the specific component), this header must be specified with a general explanation.</param>
		/// <returns>Newly created content as ResourceReference</returns>
		[HttpPost]
		[Route("brcapi/v{api-version:apiVersion}/besluitinformatieobjecten")]
		public async Task<BesluitInformatieObject> CreateAsync([FromBody]BesluitInformatieObject body, [FromHeader(Name = "X-NLX-Request-Application-Id")]string x_NLX_Request_Application_Id = null, [FromHeader(Name = "X-NLX-Request-User-Id")]string x_NLX_Request_User_Id = null, [FromHeader(Name = "X-Audit-Toelichting")]string x_Audit_Toelichting = null)
		{
			if (body == null)
			{
				throw new BadRequestException("BesluitInformatie Object details are missing.");
			}
			if (body.Besluit == null)
			{
				throw new BadRequestException("Besluit Uri is missing.");
			}
			if (body.Informatieobject == null)
			{
				throw new BadRequestException("Informatieobject Uri is missing.");
			}
			// Authorization is judged on the parent besluit Url, not the informatieobject.
			BrcAuthService.AuthorizeBesluitInformatieObjectCreateAsync(body.Besluit);

			return await BesluitinformatieobjectService.CreateAsync(body);
		}

		/// <summary>
		/// Read the meta-data and content of a specific information entry.
		/// </summary>
		/// <response code="200">Detail of the requested entry.</response>
		/// <response code="400">Something is wrong with the request. Check error for details</response>
		/// <response code="403">Permission needed for this operation.</response>
		/// <param name="uuid">Uniq identifier for the resource</param>
		/// <returns>BesluitInformatieObject</returns>
		[HttpGet]
		[Route("brcapi/v{api-version:apiVersion}/besluitinformatieobjecten/{uuid}")]
		public async Task<BesluitInformatieObject> ReadAsync(Guid uuid)
		{
			if (uuid == Guid.Empty)
			{
				throw new BadRequestException("Unique resource identifier passed is not valid");
			}

			BrcAuthService.AuthorizeBesluitInformatieObjectReadAsync(uuid);

			return await BesluitinformatieobjectService.ReadAsync(uuid);
		}


		#endregion Methods

	}
}
