/*
 * Serves stored files over GET /File. Download asks IFileService for a ticket matching the
 * ticketId and sessionId query values, with expiry ignored, and returns the file's bytes, or 404
 * when nothing matches. Errors from the lookup, including a DomainException, propagate to
 * HttpGlobalExceptionFilter.
 */
using System.Threading.Tasks;
using Dorneno.Prinolor.Web.Chat.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace Dorneno.Prinolor.Web.Chat.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class FileController : ControllerBase
    {
        private readonly IFileService _fileService;
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly ILogger<FileController> _logger;

        public FileController(ILogger<FileController> logger, IHttpContextAccessor httpContextAccessor,
            IFileService fileService)
        {
            _logger = logger;
            _httpContextAccessor = httpContextAccessor;
            _fileService = fileService;
        }

        [HttpGet]
        public async Task<IActionResult> Download(string ticketId, string sessionId)
        {
            var result = await _fileService.FindFromTicket(ticketId, sessionId, true);
            // A null sessionId gets one more lookup with an empty string; the service treats both
            // the same and matches by ticket id alone.
            if (string.IsNullOrEmpty(sessionId))
                result ??= await _fileService.FindFromTicket(ticketId, "", true);
            if (result != null)
            {
                // Every result is labelled PDF whatever the stored file's extension, and no
                // download file name is set.
                var contentType = "application/pdf";
                var fileResult = new FileContentResult(result.FileContent, contentType);

                return fileResult;
            }

            return NotFound();
        }
    }
}
