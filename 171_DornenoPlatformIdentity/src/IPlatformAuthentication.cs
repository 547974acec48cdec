/*
 * Supplies callers with an access token string, obtained asynchronously.
 */
using System.Threading.Tasks;

namespace Dorneno.Platform.Identity
{
    public interface IPlatformAuthentication
    {
        Task<string> GetAuthenticationToken();
    }
}
