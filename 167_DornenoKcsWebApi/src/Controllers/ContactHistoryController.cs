/*
 * Serves a contact-history feed for one object, given by type and id, as an XML file download. The
 * feed is fetched through ContactHistoryRss and streamed back through DownloadResult.
 */
using Dorneno.Kcs.Web.Api.Models;
using Dorneno.Kcs.Web.Api.Security;
using Dorneno.Kcs.Web.Api.Services;
using System;
using System.Net;
using System.IO;
using System.Web;
using System.Web.Http;
using Dorneno.Kcs.Web.Api.Helper;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Web.Api.Controllers
{
    [BasicAuth]
    public class ContactHistoryController : BaseController
    {
        private readonly ContactHistoryRss _contactHistoryRss;

        public ContactHistoryController()
        {
            // Each controller instance builds its own service, and Web API creates a controller
            // per request.
            _contactHistoryRss = new ContactHistoryRss();
        }

        [HttpGet]
        public async Task<IHttpActionResult> Get(string objectType, string objectId)
        {
            // Both values are required; missing either gives 400 before any lookup runs.
            if (string.IsNullOrEmpty(objectType) || string.IsNullOrEmpty(objectId))
            {
                return BadRequest();  
            }
            else
            {
                DownloadTicket ticket = await _contactHistoryRss.getContactHistoryRss(objectType, objectId);
                if (ticket != null)
                {
                    string contentType = "text/xml";
                    // The stream wraps the ticket's byte array and becomes the response body
                    // through DownloadResult.
                    var fileMemoryStream = new MemoryStream(ticket.FileContent);
                    return new DownloadResult(fileMemoryStream, Request, ticket.OriginalFileName, contentType);
                }
            }
            // Reached only when the service returns no ticket; the reply is then 408 Request
            // Timeout rather than 404.
            return StatusCode(HttpStatusCode.RequestTimeout);
        }
    }
}
