using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Zrc.Headers;
using Dorneno.Zgw.Drc.Services;
using Dorneno.Zgw.Drc.Services.Interfaces;
using Dorneno.Zgw.Exceptions;
using Microsoft.Web.Http;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

namespace Dorneno.Zgw.Drc.Web.Controllers
{
    [ApiVersion("1.0")]
    public class BestandsdeelController : DrcBaseController, IBestandsdeelController
    {
        /// <summary>
        /// The Bestandsdeel specific service
        /// </summary>
        private IBestandsdeelService m_Svc = null;

        //DRC Authorization service
        private IDRCAuthorizationService _drcAuthSvc = null;

        /// <summary>
        /// The Bestandsdeel process service
        /// </summary>
        private IBestandsdeelService BestandsdeelService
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
        public BestandsdeelController(IBestandsdeelService svc, IDRCAuthorizationService authSvc) 
        {
            this.m_Svc = svc;
            _drcAuthSvc = authSvc;
        }

        /// <summary>
        /// Update a file part with content from the request.
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="content_Type"></param>
        [HttpPut]
        [Route("drcapi/v{api-version:apiVersion}/bestandsdelen/{uuid}")]
        [Dorneno.Zgw.Audit.Filters.SkipAuditFilter]
        public async Task<BestandsDeel> UpdateAsync(Guid uuid, [FromHeader(Name = "Content-Type")] string content_Type)
        {
            if (!Request.Content.IsMimeMultipartContent()) throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);

            //fetch the request size from the Content-Length header
            long lockRequestSize = Convert.ToInt64(Request.Content.Headers.ContentLength);
            //validate the the file part request size first
            this.BestandsdeelService.ValidateFilePart(uuid, lockRequestSize);

            //Authorize the user to update bestandsdeel
            DrcAuthService.AuthorizeBestandsdeelUpdateAsync(uuid);

            //Get the temporary location for the file part
            string tempPath = this.BestandsdeelService.PartFileTempPath(uuid);

            //throw in case no temp path is configured
            if (string.IsNullOrEmpty(tempPath))
            {
                throw new BadRequestException("No file part location is configured in DORRITIA");
            }

            var provider = new CustomMultipartFormDataStreamProvider(tempPath);

            // Read all the contents into multipart form and file data 
            await Request.Content.ReadAsMultipartAsync(provider, 1000000);

            //Read the value of key lock
            string lockRequest = provider.FormData["lock"];

            //Validate the lock
            this.BestandsdeelService.ValidateFileLock(uuid, lockRequest);

            //Update db with the part detail
            string bytesWrtn = provider.FileData.Select(x => x.LocalFileName).FirstOrDefault();
            return await this.BestandsdeelService.UpdateFilePartAsync(uuid, bytesWrtn);
        }
    }

    /// <summary>
    /// Class extends MultipartFormDataStreamProvider to change the local file name generation.
    /// </summary>
    class CustomMultipartFormDataStreamProvider : MultipartFormDataStreamProvider
    {
        public CustomMultipartFormDataStreamProvider(string path) : base(path) { }

        /// <summary>
        /// Gets the local file name from the content headers
        /// </summary>
        /// <param name="headers"></param>
        public override string GetLocalFileName(System.Net.Http.Headers.HttpContentHeaders headers)
        {
            if (headers != null && headers.ContentDisposition != null)
            {
                return System.IO.Path.GetFileName(headers.ContentDisposition.FileName.TrimEnd('"').TrimStart('"'));
            }
            return base.GetLocalFileName(headers);
        }
    }
}
