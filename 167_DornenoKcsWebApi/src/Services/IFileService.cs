/*
 * Contract for the file service. It looks up a stored file by ticket, session, extension and
 * optional folder, with an option to ignore expiry. It also stores the files uploaded in a request
 * and returns a list of upload responses.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Web.Api.Helper;
using Dorneno.Kcs.Web.Api.Models;
using DownloadTicket = Dorneno.Kcs.Web.Api.Models.DownloadTicket;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace Dorneno.Kcs.Web.Api.Services
{
    public interface IFileService
    {
        Task<DownloadTicket> FindFromTicket(string guid, string sessionId, bool ignoreExpiry = false, string extension = ".*", string filePath = "");
        Task<List<FileUploadRespose>> UploadFile(HttpContext context, FileUploadSource source, string sessionId);
    }
}
