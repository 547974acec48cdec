/*
 * Contract for fetching one object's contact-history feed as a download ticket.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Web.Api.Models;

namespace Dorneno.Kcs.Web.Api.Services
{
    internal interface IContactHistoryRss
    {
        Task<DownloadTicket> getContactHistoryRss(string objecType, string objectId);
    }
}
