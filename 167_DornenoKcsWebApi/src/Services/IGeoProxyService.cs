/*
 * Contract for handling a proxied geo request on the current HttpContext, reporting success as a
 * bool.
 */
using System.Threading.Tasks;
using System.Web;

namespace Dorneno.Kcs.Web.Api.Services
{
    internal interface IGeoProxyService
    {
        Task<bool> ProcessRequest(HttpContext context);
    }
}
