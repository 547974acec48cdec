/*
 * Contract for fetching an application's claims by client id, sent with a token the caller sets.
 */
using Dorneno.DornenoApp;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Base.Clients
{
    public interface IAcClient
    {
        Task<Response> GetClaimsForApplicatieAsync(string clientId);

        string SecurityToken { get; set; }
    }
}
