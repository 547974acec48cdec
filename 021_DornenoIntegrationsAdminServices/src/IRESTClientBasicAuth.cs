/*
 * Declares a Basic-auth REST client that fetches items related to a key as a string, with an
 * optional filter, and deletes an entity by identifier.
 */
using System.Threading.Tasks;
using Dorneno.Integrations.Admin.Dtos;

namespace Dorneno.Integrations.Admin.Services
{
    public interface IRESTClientBasicAuth
    {
        Task<string> GetAsync(string itemKey, string relItemType, string filter = null);

        bool DeleteEntity(string identifier);
    }
}
