/*
 * Downloads and uploads files through FileService. A GET looks a file up by ticket, first with the
 * caller's sessionToken header and then with an empty session id, and streams it as an attachment.
 * A POST hands the current request's uploaded files to the service and returns its list of upload
 * responses.
 */
using Dorneno.Kcs.Web.Api.Models;
using Dorneno.Kcs.Web.Api.Security;
using Dorneno.Kcs.Web.Api.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.Http;
using Dorneno.Kcs.Web.Api.Helper;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Web.Api.Controllers
{
    [KcsAuthorize]
    public class FileController : BaseController
    {
        private FileService _fileService;

        public FileController()
        {
            _fileService = new FileService();
        }

        [HttpGetAttribute]
        public async Task<IHttpActionResult> Get(string ticketId, string extension = ".*", string source = "")
        {
            string path = "";
            // Only the source value employeePicture, in any letter case, points the lookup at the
            // configured picture cache folder. Otherwise path stays empty and the service picks
            // the location.
            if(string.Compare(source, "employeePicture", StringComparison.OrdinalIgnoreCase) == 0)
            {
                path = Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath;
            }

            // Read from the raw ASP.NET request headers; it is null when the header is absent.
            string sessionToken = HttpContext.Current.Request.Headers["sessionToken"];
            DownloadTicket p;
            // The lookup with the caller's session runs first, and the lookup with an empty
            // session id runs only if that one returns null. Both lookups pass true for
            // ignoreExpiry.
            DownloadTicket ticket = (p = await _fileService.FindFromTicket(ticketId, sessionToken, true, extension, path)) ?? await _fileService.FindFromTicket(ticketId, "", true, extension, path);
            if (ticket != null)
            {
                string contentType = "application/octet-stream";
                // A plain substring test picks the type, so any name containing png anywhere, such
                // as a.png or pngnotes.txt, is sent as image/png; all others go as octet-stream.
                if (!String.IsNullOrEmpty(ticket.OriginalFileName) && ticket.OriginalFileName.ToLowerInvariant().Contains("png"))
                {
                    contentType = "image/png";
                }

                var fileMemoryStream = new MemoryStream(ticket.FileContent);
                return new DownloadResult(fileMemoryStream, Request, ticket.OriginalFileName, contentType);
            }
            return NotFound();
        }

        [HttpPost]
        public async Task<IHttpActionResult> Post(FileUploadSource source, string sessionId)
        {        
            HttpContext context = HttpContext.Current;
            // An upload with no files is rejected with 400 before the service is called.
            if (context.Request.Files.Count == 0)
            {
                return BadRequest();
            }
            List<FileUploadRespose> ticketIds = await _fileService.UploadFile(context, source, sessionId);
            return Ok(ticketIds);
        }
    }
}
