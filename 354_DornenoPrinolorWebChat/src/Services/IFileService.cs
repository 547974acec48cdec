/*
 * Contract for ticket-based file lookup; by default expiry is enforced, any extension matches and
 * the application temp folder is searched.
 */
using System.Threading.Tasks;
using Dorneno.Prinolor.Web.Chat.Models;

namespace Dorneno.Prinolor.Web.Chat.Services
{
    public interface IFileService
    {
        Task<DownloadTicket> FindFromTicket(string guid, string sessionId, bool ignoreExpiry = false, string extension = ".*",
            string filePath = "");
    }
}
