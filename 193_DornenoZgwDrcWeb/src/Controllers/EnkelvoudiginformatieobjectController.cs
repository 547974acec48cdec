using System.Web;
using System.Web.Http;
using Swashbuckle.Swagger.Annotations;
using System.Net;
using System.Net.Http;
using System;
using Dorneno.Zgw.Exceptions;
using System.Threading.Tasks;
using Microsoft.Web.Http;
using Dorneno.Zgw.Drc.Services;
using Dorneno.Zgw.Drc.Services.Interfaces;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Drc.Interfaces;
using Dorneno.Zgw.Zrc.Headers;
using Dorneno.Zgw.Base.Models;

namespace Dorneno.Zgw.Drc.Web.Controllers
{
    /// <summary>
    /// EnkelvoudigInformatieObject controller
    /// </summary>
    [ApiVersion("1.0")]
    public class EnkelvoudiginformatieobjectController : DrcBaseController, IEnkelvoudiginformatieobjectController
    {
        IEnkelvoudiginformatieobjectService m_Svc = null;
        IDRCAuthorizationService _drcAuthSvc = null;

        IEnkelvoudiginformatieobjectService DocumentService
        {
            get 
            {
                if (m_Svc.App == null) m_Svc.InitServiceFromController(ServiceContext);
                return m_Svc;
            }
        }

        IDRCAuthorizationService DrcAuthService
        {
            get
            {
                if (_drcAuthSvc.App == null) _drcAuthSvc.InitServiceFromController(ServiceContext);
                {
                    return _drcAuthSvc;
                }
            }
        }
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="svc"></param>
        /// <param name="authSvc"></param>
        public EnkelvoudiginformatieobjectController(IEnkelvoudiginformatieobjectService svc, IDRCAuthorizationService authSvc)
        {
            m_Svc = svc;
            _drcAuthSvc = authSvc;
        }

        /// <summary>
        /// Create an enkelvoudiginformatieobject.
        /// </summary>
        /// <remarks>Create an enkelvoudiginformatieobject from a binary file.</remarks>
        /// <param name="body">Json object passed.</param>
        /// <param name="content_Type">Content Type.</param>
        /// <param name="x_NLX_Logrecord_Id">NLX Logrecord ID.</param>
        /// <param name="x_Audit_Toelichting">X Audit Toelichting.</param>
        [HttpPost, Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten")]
        public async Task<IHttpActionResult> CreateAsync(
            [FromBody] EnkelvoudigInformatieObjectData body,
            [FromHeader(Name = "Content-Type")] string content_Type,
            [FromHeader(Name = "X-NLX-Logrecord-ID")] string x_NLX_Logrecord_Id = null,
            [FromHeader(Name = "X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            if (body == null) throw new BadRequestException("Object details are missing.");
            ValidateContentTypeHeader(content_Type);

            Utility.LogZgwActivity("Begin: AuthorizeInformatieObjectCreateAsync", "Authorize InformatieObject CreateAsync request");
            await DrcAuthService.AuthorizeInformatieObjectCreateAsync(body.Informatieobjecttype);
            Utility.LogZgwActivity("End: AuthorizeInformatieObjectCreateAsync", "Authorize InformatieObject CreateAsync request");
            var result = await DocumentService.CreateAsync(body);
            return Created(result.Url, result);
        }

        /// <summary>
        /// Delete the enkelvoudiginformatieobject.
        /// </summary>
        /// <param name="uuid">UUID of enkelvoudiginformatieobject.</param>
        /// <param name="x_NLX_Logrecord_Id">NLX Logrecord ID.</param>
        /// <param name="x_Audit_Toelichting">X Audit Toelichting.</param>
        [HttpDelete, Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten/{uuid}")]
        public Task DeleteAsync(Guid uuid,
            [FromHeader(Name = "X-NLX-Logrecord-ID")] string x_NLX_Logrecord_Id = null,
            [FromHeader(Name = "X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            if (uuid == Guid.Empty) throw new BadRequestException("Unique resource identifier missing"); //2.3
            DrcAuthService.AuthorizeInformatieObjectDeleteAsync(uuid);
            return DocumentService.DeleteAsync(uuid);
        }


        /// <summary>
        /// Download the EnkelvoudigInformatieObject.
        /// </summary>
        /// <remarks>
        /// Downloads the EnkelvoudigInformatieObject identified by 'uuid'.
        /// </remarks>
        /// <param name="uuid">UUID of EnkelvoudigInformatieObject</param>
        /// <param name="versie">Version of Document</param>
        /// <param name="registratieOp"></param>
        [HttpGet, SwaggerResponse(HttpStatusCode.OK), SwaggerResponse(HttpStatusCode.InternalServerError, "Internal server error")
        , SwaggerResponse(HttpStatusCode.BadRequest, "Bad Request"), SwaggerResponse(HttpStatusCode.Unauthorized)
        , SwaggerResponse(HttpStatusCode.NotFound, "File not found")]
        [Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten/{uuid}/download")]
        public async Task<IHttpActionResult> DownloadAsync(Guid uuid, [FromUri] int? versie = null, [FromUri] string registratieOp = null)
        {
            DrcAuthService.AuthorizeInformatieObjectReadAsync(uuid);
            var result = await DocumentService.DownloadAsync(uuid, versie, registratieOp);
            return ReturnFileResponse(result);
        }

        /// <summary>
        /// Lock the EnkelvoudigInformatieObject.
        /// </summary>
        /// <remarks>
        /// Locks the EnkelvoudigInformatieObject identified by '{uuid}' with a lock.
        /// </remarks>
        /// <param name="uuid"></param>
        /// <param name="content_Type">Content Type.</param>
        [HttpPost, Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten/{uuid}/lock")]
        public async Task<LockEnkelvoudigInformatieObject> LockAsync(Guid uuid, [FromHeader(Name = "Content-Type")] string content_Type)
        {
            if (uuid == Guid.Empty) throw new BadRequestException("Unique resource identifier passed is not valid"); //2.1
            ValidateContentTypeHeader(content_Type);
            return await DocumentService.LockAsync(uuid);
        }

        /// <summary>
        /// Read EnkelvoudigInformatieObject.
        /// </summary>
        /// <remarks>
        /// Gets the EnkelvoudigInformatieObject identified by '{uuid}'.
        /// </remarks>
        /// <param name="uuid">UUID for enkelvoudiginformatieobject.</param>
        /// <param name="versie">Version For Enkelvoudiginformatieobject.</param>
        /// <param name="registratieOp">register Operator.</param>
        /// <param name="expand">expand</param>
        [HttpGet]
        [Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten/{uuid}")]
        public async Task<EnkelvoudigInformatieObjectExpanded> ReadAsync(Guid uuid, [FromUri] int? versie = null, [FromUri] string registratieOp = null, [FromUri] string expand = null)
        {
            if (uuid == Guid.Empty) throw new BadRequestException("Unique resource identifier passed is not valid"); //2.1
            DrcAuthService.AuthorizeInformatieObjectReadAsync(uuid);
            return await DocumentService.ReadAsync(uuid, versie, registratieOp, expand);
        }

        /// <summary>
        /// Unlock the EnkelvoudigInformatieObject.
        /// </summary>
        /// <remarks>
        /// Unlocks the EnkelvoudigInformatieObject identified by '{uuid}' after verifying the '{lock}'.
        /// </remarks>
        /// <param name="body">Json object.</param>
        /// <param name="uuid">UUID for Enkelxoduginformatieobject.</param>
        /// <param name="content_Type">Content Type.</param>
        [HttpPost, Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten/{uuid}/unlock")]
        public async Task<IHttpActionResult> UnlockAsync([FromBody] UnlockEnkelvoudigInformatieObject body, Guid uuid, [FromHeader(Name = "Content-Type")] string content_Type)
        {
            if (uuid == Guid.Empty) throw new BadRequestException("Unique resource identifier passed is not valid"); //2.1
            ValidateContentTypeHeader(content_Type);
            DocumentService.UnlockAsync(body, uuid);
            return StatusCode(System.Net.HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Update the EnkelvoudigInformatieObject.
        /// </summary>
        /// <remarks>
        /// Updates the EnkelvoudigInformatieObject identified by '{uuid}'.
        /// </remarks>
        /// <param name="uuid">UUID of EnkelvoudigInformatieObject.</param>
        /// <param name="body">Json object.</param>
        /// <param name="content_Type">Content Type.</param>
        /// <param name="x_NLX_Logrecord_Id">NLX Logrecord ID.</param>
        /// <param name="x_Audit_Toelichting">X Audit Toelichting.</param>
        [HttpPut, Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten/{uuid}")]
        public async Task<EnkelvoudigInformatieObject> UpdateAsync(
            Guid uuid,
            [FromBody] EnkelvoudigInformatieObjectWithLockData body,
            [FromHeader(Name = "Content-Type")] string content_Type,
            [FromHeader(Name = "X-NLX-Logrecord-ID")] string x_NLX_Logrecord_Id = null,
            [FromHeader(Name = "X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            if (uuid == Guid.Empty) throw new BadRequestException("Unique resource identifier passed is not valid"); //2.3
            if (body == null) throw new BadRequestException("Object details are missing.");
            ValidateContentTypeHeader(content_Type);

            DrcAuthService.AuthorizeInformatieObjectUpdateAsync(uuid);
            return await DocumentService.UpdateAsync(uuid, body, false);
        }

        /// <summary>
        /// Partial Update the EnkelvoudigInformatieObject.
        /// </summary>
        /// <remarks>
        /// Partially Updates the EnkelvoudigInformatieObject identified by '{uuid}'.
        /// </remarks>
        /// <param name="uuid">UUID of EnkelvoudigInformatieObject.</param>
        /// <param name="body">Json object.</param>
        /// <param name="content_Type">Content Type.</param>
        /// <param name="x_NLX_Logrecord_Id">NLX Logrecord ID.</param>
        /// <param name="x_Audit_Toelichting">X Audit Toelichting.</param>
        [HttpPatch, Route("drcapi/v{api-version:apiVersion}/enkelvoudiginformatieobjecten/{uuid}")]
        public async Task<EnkelvoudigInformatieObject> PartialUpdateAsync(
            Guid uuid,
            [FromBody] object body,
            [FromHeader(Name = "Content-Type")] string content_Type,
            [FromHeader(Name = "X-NLX-Logrecord-ID")] string x_NLX_Logrecord_Id = null,
            [FromHeader(Name = "X-Audit-Toelichting")] string x_Audit_Toelichting = null)
        {
            if (uuid == Guid.Empty) throw new BadRequestException("Unique resource identifier passed is not valid"); //2.3
            if (body == null) throw new BadRequestException("Object details are missing.");
            ValidateContentTypeHeader(content_Type);

            DrcAuthService.AuthorizeInformatieObjectUpdateAsync(uuid);
            EnkelvoudigInformatieObjectWithLockData doc = ConvertObjectTo<EnkelvoudigInformatieObjectWithLockData>(body);
            if (string.IsNullOrEmpty(doc.Lock)) throw new BadRequestException("nonFieldErrors", "Lock value is missing.", "incorrect-lock-id");

            return await DocumentService.UpdateAsync(uuid, doc, true);
        }

        #region private methods

        IHttpActionResult ReturnFileResponse(FileResponse fileInfo)
        {
            const int bufferSize = 65536;
            var buffer = new byte[bufferSize];
            var response = Request.CreateResponse();
            var streamFile = fileInfo.Stream;
            int iBytesRead = 0;
            // Attache a stream to response object

            response.Content = new PushStreamContent((outputStream, content, context) =>
            {
                try
                {
                    while ((iBytesRead = streamFile.Read(buffer, 0, bufferSize)) > 0)
                    {
                        System.Threading.Thread.Sleep(1); // to avoid high memory usage
                        outputStream.Write(buffer, 0, iBytesRead);
                    }
                }
                catch (HttpException ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex, "ERROR");
                    return;
                }
                finally
                {
                    outputStream.Close();
                    streamFile.Close();
                }
            });
            response.Content.Headers.ContentLength = streamFile.Length;
            response.Content.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("inline") { Name = fileInfo.FileName, FileName = fileInfo.FileName, Size = streamFile.Length };
            // Make sure to add a Content-Type header to the response otherwise
            // it might lead to strange errors on the client side
            response.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");

            return ResponseMessage(response);
        }        
        #endregion
    }
}
