using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Zrc.Headers;
using Dorneno.Zgw.Drc.Services;
using Dorneno.Zgw.Drc.Services.Interfaces;
using Dorneno.Zgw.Exceptions;
using Microsoft.Web.Http;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;

namespace Dorneno.Zgw.Drc.Web.Controllers
{
    [ApiVersion("1.0")]
    public class ObjectinformatieobjectController : DrcBaseController, IObjectinformatieobjectController
    {
        /// <summary>
        /// The process service
        /// </summary>
        private IObjectinformatieobjectService m_Svc = null;

        //DRC Authorization service
        private IDRCAuthorizationService _drcAuthSvc = null;

        /// <summary>
        /// The process service
        /// </summary>
        private IObjectinformatieobjectService ObjectinformatieobjectService
        {
            get
            {
                if (this.m_Svc.App == null)
                {
                    //Pass the service context, this is required to setup the service container and database connections
                    this.m_Svc.InitServiceFromController(ServiceContext); 
                }
                return m_Svc;
            }
        }

        /// <summary>
        /// The DRC authorization service
        /// </summary>
        private IDRCAuthorizationService DrcAuthService
        {
            get
            {
                if (this._drcAuthSvc.App == null)
                {
                    //Pass the service context, this is required to setup the service container and database connections
                    this._drcAuthSvc.InitServiceFromController(ServiceContext); 
                }
                return _drcAuthSvc;
            }
        }

        /// <summary>
        /// Instantiate the controller with the service
        /// </summary>
        /// <param name="svc"></param>
        public ObjectinformatieobjectController(IObjectinformatieobjectService svc, IDRCAuthorizationService authSvc) 
        {
            this.m_Svc = svc;
            _drcAuthSvc = authSvc;
        }

        /// <summary>
        ///Retrieving all ObjecteninformatieObject objects for INFORMATIEOBJECT or OBJECT.
        /// </summary>
        /// <returns>A list of existing Object Information Objects</returns>
        [HttpGet]
        [Route("drcapi/v{api-version:apiVersion}/objectinformatieobjecten")]
        public async Task<ICollection<ObjectInformatieObjectResponse>> ListAsync([FromUri(Name = "object")] Uri @object =null, [FromUri] string informatieobject =null)
        {
            if (string.IsNullOrEmpty(informatieobject))
            {
                throw new BadRequestException("Informatieobject Url is mandatry. It is either passed as empty or Null");
            }
            //Validate the Informatieobject Url
            Uri infoUri;
            if (!Uri.TryCreate(informatieobject, UriKind.Absolute, out infoUri))
            {
                throw new BadRequestException("Informatieobject Url passed is not in valid URI format");
            }

            //Authorize the user for reading the Informatie Object list
            DrcAuthService.AuthorizeObjectInformatieObjectListAsync(infoUri);

            return await this.ObjectinformatieobjectService.ListAsync(@object, infoUri);
        }

        /// <summary>
        /// Creates an Object Informatie Object
        /// </summary>
        /// <returns>The newly created Object Informatie Object</returns>
        [HttpPost]
        [Route("drcapi/v{api-version:apiVersion}/objectinformatieobjecten")]
        public async Task<System.Web.Http.IHttpActionResult> CreateAsync([FromBody] ObjectInformatieObject body, [FromHeader(Name = "Content-Type")] string content_Type)
        {
            //If Object details are missing, return the HTTP Error - 400
            if (body == null)
            {
                throw new BadRequestException("Object details are missing.");
            }

            //Validate the Versioning Headers
            this.ValidateContentTypeHeader(content_Type);

            //Check the user authorization for objectinformatieobject create
            DrcAuthService.AuthorizeObjectinformatieObjectCreateAsync(body.Informatieobject);
            var response = await ObjectinformatieobjectService.CreateAsync(body);
            return Created(response.Url, response);
        }

        /// <summary>
        /// Retrieve a single Object Informatie Object
        /// </summary>
        /// <returns>The requested Object Informatie Object</returns>
        [HttpGet]
        [Route("drcapi/v{api-version:apiVersion}/objectinformatieobjecten/{uuid}")]
        public async Task<ObjectInformatieObjectResponse> ReadAsync(Guid uuid)
        {
            //If the requested resource is an empty GUID, return 400
            if (uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier passed as Empty GUID");
            }

            DrcAuthService.AuthorizeInformatieObjectReadAsync(uuid);
            return await this.ObjectinformatieobjectService.ReadAsync(uuid);

        }
        /// <summary>
        /// Deletes an Object Informatie Object
        /// </summary>
        /// <param name="uuid"></param>
        [HttpDelete]
        [Route("drcapi/v{api-version:apiVersion}/objectinformatieobjecten/{uuid}")]
        public async Task DeleteAsync(Guid uuid)
        {
            //If the requested resource is an empty GUID, return Http Status code 400 - Bad Request
            if (uuid == Guid.Empty)
            {
                throw new BadRequestException("Unique resource identifier missing");
            }

            DrcAuthService.AuthorizeObjectInformatieObjectDeleteAsync(uuid);

           await this.ObjectinformatieobjectService.DeleteAsync(uuid);
        }
    }
}
